/*
 * Event handlers for FormMain's table view react to tab changes, table buttons, the F3 key and
 * disposal. Most act on the table held in curTableSelect and curTableUnit, look up values through
 * db, and move tabControl1 back to tab 0 once an action is done. Tab changes and Enabled changes
 * keep the print, join and action buttons and the side panels in step with each other.
 */
using System;
using Newtonsoft.Json;
using System.Windows.Forms;

namespace talvozo
{
    public partial class FormMain : Form
    {
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // On tab 0, buttonPrintTicket mirrors buttonPrintKitchen's enabled state; every other tab always enables it.
            this.buttonPrintTicket.Enabled = this.tabControl1.SelectedIndex == 0 ? this.buttonPrintKitchen.Enabled : true;
            if (this.tabControl1.SelectedIndex == 2)
            {
                this.panel_history_action.Visible = true;
                this.panel9.Visible = false;
            }
            // Tab 2 shows panel_history_action and hides panel9, tabs 0 and 1 show panel9 and hide panel_history_action, and any tab above
            // 2 hides both.
            switch (this.tabControl1.SelectedIndex)
            {
                case 0:
                case 1:
                    this.panel_history_action.Visible = false;
                    this.panel9.Visible = true;
                    break;
            }
            if (this.tabControl1.SelectedIndex > 2)
            {
                this.panel_history_action.Visible = false;
                this.panel9.Visible = false;
            }
        }

        private void CapNhatBtn_Click(object sender, EventArgs e)
        {
            NhanYeuCauTatCa(curTableSelect, -1);
        }

        private void OrderTableBtn_Click(object sender, EventArgs e)
        {
            // A table whose unit has timecal off, or whose db.getTotalPay for the current time is
            // zero, goes straight to HuyBan with no prompt. For example, a timed table with a
            // total of 0 is released at once.
            if (!curTableUnit.timecal || db.getTotalPay(curTableSelect, DateTime.Now) == 0)
            {
                tabControl1.SelectedIndex = 0;
                HuyBan(curTableSelect);
                return;
            }

            // The prompt's default button is the second one (No), so pressing Enter takes the
            // HuyBan branch rather than ThanhToan.
            if (MessageBox.Show(curTableUnit.uName + @" này không gọi món." + "\n" + "Có thanh toán tiền giờ không?", @"CMS Cafe", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                HuyBan(curTableSelect);
                tabControl1.SelectedIndex = 0;
            }
            else
            {
                ThanhToan(curTableSelect);
                tabControl1.SelectedIndex = 0;
                // Application.DoEvents lets pending UI messages, such as the redraw from the tab
                // switch, run before SendReportAuto starts.
                Application.DoEvents();
                SendReportAuto();
            }
        }

        private void BackBtn_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 0;
        }

        private void PrePrintBtn_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 0;
            DateTime now = DateTime.Now;

            // flag_billpreview is set before the lookup, so it stays set even when an empty page
            // makes the method return early.
            flag_billpreview = true;
            string page= db.usersTablePrePrint(curTableSelect);
           
            // An empty page from usersTablePrePrint stops the method before anything prints. The
            // tab has already been switched to 0 by then.
            if (page == "")
            {
              return;
            }
            printStaffOrTable = loginName;
            printBill(curTableSelect, 0, 0, 0, 0);
            // The time uses the "hh:mm" 12-hour format, so 14:05 is passed as "02:05", with no
            // AM/PM marker.
            UpdateTableInfo(curTableSelect, null, null, -1, -1, -1, -1, page, "-1");
            ShowTableInfoAndMore(curTableSelect, null, now.ToString("hh:mm"));
        }

        private void SuaPhieuBtn_EnabledChanged(object sender, EventArgs e)
        {
            // buttonJoin copies buttonAction's Enabled value each time this handler runs, whatever
            // the sender is.
            this.buttonJoin.Enabled = this.buttonAction.Enabled;
        }

        private void ChuyenBanPhieuBtn_EnabledChanged(object sender, EventArgs e)
        {
            // Outside tab 0, buttonPrintTicket is only copied from buttonPrintKitchen when buttonPrintKitchen is enabled, so a disabled buttonPrintKitchen
            // never disables buttonPrintTicket there.
            if (this.buttonPrintKitchen.Enabled || this.tabControl1.SelectedIndex == 0)
                this.buttonPrintTicket.Enabled = this.buttonPrintKitchen.Enabled;
        }

        private void ShowLeftMenuBtn_Click(object sender, EventArgs e)
        {
            // This copies tableLayoutPanelBillMain's current visibility onto panelFooter rather
            // than toggling it, so repeated clicks give the same result.
            this.panelFooter.Visible = this.tableLayoutPanelBillMain.Visible;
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
            // F3 is the only key handled here. Any other key returns without doing anything.
            if (e.KeyCode != Keys.F3)
                return;
            this.textBoxFind.Focus();
        }

        private void FormMain_FormClosing(object sender, EventArgs e)
        {
        
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, where disposing is true.
            // base.Dispose runs in both cases.
            if (disposing && components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

    }
}
