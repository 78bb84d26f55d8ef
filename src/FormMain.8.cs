using System;
using Newtonsoft.Json;
using System.Windows.Forms;

namespace talvozo
{
    public partial class FormMain : Form
    {
        private void bzb_Selected(object sender, EventArgs e)
        {
            // On tab 0, cav mirrors cau's enabled state; every other tab always enables it.
            this.cav.Enabled = this.bzb.SelectedIndex == 0 ? this.cau.Enabled : true;
            if (this.bzb.SelectedIndex == 2)
            {
                this.cak.Visible = true;
                this.cad.Visible = false;
            }
            // Tab 2 shows cak and hides cad, tabs 0 and 1 show cad and hide cak, and any tab above
            // 2 hides both.
            switch (this.bzb.SelectedIndex)
            {
                case 0:
                case 1:
                    this.cak.Visible = false;
                    this.cad.Visible = true;
                    break;
            }
            if (this.bzb.SelectedIndex > 2)
            {
                this.cak.Visible = false;
                this.cad.Visible = false;
            }
        }

        private void CapNhatBtn_Click(object sender, EventArgs e)
        {
            NhanYeuCauTatCa(curTableSelect, -1);
        }

        private void OrderTableBtn_Click(object sender, EventArgs e)
        {
            // A table without time charging, or with a total of zero now, is simply cleared and
            // nothing is billed.
            if (!curTableUnit.timecal || db.getTotalPay(curTableSelect, DateTime.Now) == 0)
            {
                bzb.SelectedIndex = 0;
                HuyBan(curTableSelect);
                return;
            }

            // No is the default button, so pressing Enter clears the table without charging for
            // time.
            if (MessageBox.Show(curTableUnit.uName + @" này không gọi món." + "\n" + "Có thanh toán tiền giờ không?", @"CMS Cafe", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                HuyBan(curTableSelect);
                bzb.SelectedIndex = 0;
            }
            else
            {
                ThanhToan(curTableSelect);
                bzb.SelectedIndex = 0;
                // Lets the form repaint after the tab switch before the report is sent.
                Application.DoEvents();
                SendReportAuto();
            }
        }

        private void BackBtn_Click(object sender, EventArgs e)
        {
            bzb.SelectedIndex = 0;
        }

        private void PrePrintBtn_Click(object sender, EventArgs e)
        {
            bzb.SelectedIndex = 0;
            DateTime now = DateTime.Now;

            // The flag is set before the empty-page check, so it stays set even when nothing is
            // printed.
            flag_billpreview = true;
            string page= db.usersTablePrePrint(curTableSelect);
           
            // An empty page from the pre-print query stops here, before printing or updating the
            // table info.
            if (page == "")
            {
              return;
            }
            bte = loginName;
            printBill(curTableSelect, 0, 0, 0, 0);
            UpdateTableInfo(curTableSelect, null, null, -1, -1, -1, -1, page, "-1");
            ShowTableInfoAndMore(curTableSelect, null, now.ToString("hh:mm"));
        }

        private void SuaPhieuBtn_EnabledChanged(object sender, EventArgs e)
        {
            this.caw.Enabled = this.cax.Enabled;
        }

        private void ChuyenBanPhieuBtn_EnabledChanged(object sender, EventArgs e)
        {
            // Outside tab 0, cav is only copied from cau when cau is enabled, so a disabled cau
            // never disables cav there.
            if (this.cau.Enabled || this.bzb.SelectedIndex == 0)
                this.cav.Enabled = this.cau.Enabled;
        }

        private void ShowLeftMenuBtn_Click(object sender, EventArgs e)
        {
            this.bxb.Visible = this.bxu.Visible;
        }

        private void HomeBtn_Paint(object sender, PaintEventArgs e)
        {

        }

        private void OutBtn_Click(object sender, EventArgs e)
        {

        }

        private void PowerBtn_Paint(object sender, PaintEventArgs e)
        {

        }

        private void PowerBtn_Click(object sender, EventArgs e)
        {

        }

        private void textBoxFind_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void textBoxFind_KeyUp(object sender, KeyEventArgs e)
        {

        }

        private void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Only F3 moves focus to the search box; all other keys are ignored.
            if (e.KeyCode != Keys.F3)
                return;
            this.textBoxFind.Focus();
        }

        private void FormMain_FormClosing(object sender, EventArgs e)
        {
        
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && bud != null)
                this.bud.Dispose();
            base.Dispose(disposing);
        }

    }
}
