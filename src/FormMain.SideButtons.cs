/*
 * Handles the main form's side buttons and context-menu items, and prints bills. Bill commands
 * first check that listViewPays has a selected row, then hand off to the form's bill routines. The
 * login button toggles between login and logout, keyed on loginCode == -1, and turns the report,
 * management and settings menus on or off to match. Many buttons only call showConnectform with a
 * numeric code. getPrinterList builds the status-bar printer text, and printBill chooses a
 * printer, possibly per table, and prints billNum copies.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Management;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Drawing.Printing;
using System.Linq;
using System.Threading;
using Newtonsoft.Json;

namespace talvozo
{
    public partial class FormMain : Form
    {
        private void bookTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no row selected in listViewPays, a message is shown and nothing else runs. The
            // other bill menu items below use the same guard.
            if (listViewPays.SelectedItems.Count == 0)
            {
                MessageBox.Show("Chưa có bill nào được chọn", "Sửa bill");
                return;
            }
            bill_modify_click();
        }

        private void cancelBillToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewPays.SelectedItems.Count == 0)
            {
                MessageBox.Show("Chưa có bill nào được chọn", "Xóa bill");
                return;
            }
            bill_delete_click();
        }

        private void daReprintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewPays.SelectedItems.Count == 0)
            {
                MessageBox.Show("Chưa có bill nào được chọn", "In lại bill");
                return;
            }
            bill_reprint_click();
        }

        /// <summary>
        /// Several selected bills are accepted here, not just one.
        /// </summary>
        private void showBillDetail_Click(object sender, EventArgs e)
        {
            if (listViewPays.SelectedItems.Count == 0)
            {
                MessageBox.Show("Hãy chọn 1 hoặc nhiều bill để xem tổng hợp món bán.", "Xem món bán bill");
                return;
            }

            showTodaySummarization();
        }

        /// <summary>
        /// Unlike the menu item above, this button skips the selection check and opens the summary
        /// directly.
        /// </summary>
        private void button_bill_list_Click(object sender, EventArgs e)
        {
            showTodaySummarization();
        }

        /// <summary>
        /// The access fields start as the logged-in user. If SwitchAccess(false) returns true, they
        /// stay that way. Otherwise FormLogin(true) asks for credentials, and on OK the access
        /// fields take the entered user before SwitchAccess(true) runs.
        /// </summary>
        private void unlockAccess()
        {
            accessCode = loginCode;
            accessType = loginType;
            accessName = loginName;

            if (SwitchAccess(false))
                return;
            using (var i = new FormLogin(true))
            {
                if (i.ShowDialog() != DialogResult.OK)
                    return;
                accessCode = i.lgCode;
                accessType = i.lgType;
                accessName = i.lgName;
                SwitchAccess(true);
                // Pending window messages are processed before SendReportAuto runs.
                Application.DoEvents();
                SendReportAuto();
            }
        }

        /// <summary>
        /// The selected bill is only checked for existence; unlockAccess receives nothing about
        /// which bill it is.
        /// </summary>
        private void hỗTrợMởLạiBillToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewPays.SelectedItems.Count == 0)
            {
                MessageBox.Show("Chưa có bill nào được chọn", "Hoàn tác thanh toán.");
                return;
            }
            unlockAccess();
        }

        private void eXTERNALDISPLAYClock_DoubleClick(object sender, EventArgs e)
        {
        }

        private void hỗTrợHủyBillKhỏiDầnhDầnhThanhToánToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only loginType values 1 and 2 pass. The handler then opens the cash drawer and does
            // not touch any bill.
            if (loginType != 1 && loginType != 2)
            {
                MessageBox.Show("Chỉ dành cho cấp quản lý trở lên!", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            int drawerCode = db.getConfigInt("CashDrawerCode");
            // Codes 6 and above are lowered by 6. For example, 7 becomes 1 and 3 stays 3.
            if (drawerCode >= 6)
            {
                drawerCode -= 6;
            }

            if (!openCashDrawer(drawerCode))
            {
                DialogResult rs = MessageBox.Show("Lỗi khi mở két đựng tiền!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        private void button_logwork_Click(object sender, EventArgs e)
        {
            // loginCode -1 means nobody is logged in, so the click logs in; any other value means
            // it logs out.
            if (loginCode == -1)
            {
                // The menus are disabled before the dialog opens and stay disabled if the dialog
                // is cancelled.
                reportToolStripMenuItem.Enabled = false;
                managementToolStripMenuItem.Enabled = false;
                settingsToolStripMenuItem.Enabled = false;
                using (var f = new FormLogin(false))
                {
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        loginCode = f.lgCode;
                        loginType = f.lgType;
                        loginName = f.lgName;
                        // loginType is used as an index into CONST.userType, so it must be a valid
                        // index after login.
                        toolStripStatusLabelUser.Text = loginName + " (" + CONST.userType[loginType] + ")";
                        showTodayPays(-1);
                        Bool_pulic_showbill_and_commnd = false;
                        SwitchMenu2(true, true, Bool_pulic_showbill_and_commnd, true, false, false);
                        reportToolStripMenuItem.Enabled = true;
                        managementToolStripMenuItem.Enabled = true;
                        settingsToolStripMenuItem.Enabled = true;

                    }

                }
            }
            else
            {
                // Logout needs an explicit Yes. The default button is the second one, so pressing
                // Enter keeps the session.
                if (MessageBox.Show("Đăng thoát khỏi phiên làm việc?", "Đăng thoát - Ra ca", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    return;
                // These are the same sentinel values tested at the top of the handler.
                loginCode = -1;
                loginType = -1;
                loginName = "";
                toolStripStatusLabelUser.Text = "Chưa đăng nhập";
                SwitchEntryButtons(on: false, showmode: false);
                SwitchMenu(false);
                reportToolStripMenuItem.Enabled = false;
                managementToolStripMenuItem.Enabled = false;
                settingsToolStripMenuItem.Enabled = false;
                // After a short pause, toolStripMenuItemSystem_Login's click handler runs as if the user had pressed it.
                System.Threading.Thread.Sleep(400);
                toolStripMenuItemSystem_Login.PerformClick();
            }
        }

        private void button_automatic_Click(object sender, EventArgs e)
        {
            showConnectform(19, sender);
            return;
        }

        private void button_payment_Click(object sender, EventArgs e)
        {
            // Unlike most buttons here, no sender is passed to showConnectform.
            showConnectform(5, null);
            return;

        }

        private void button_client_Click(object sender, EventArgs e)
        {
            showConnectform(12, sender);
            return;
        }

        private void button_settings_Click(object sender, EventArgs e)
        {
            showConnectform(18, sender);


        }

        private void button_kiosk_check_Click(object sender, EventArgs e)
        {
            showConnectform(16, sender);
        }

        private void button_lic_Click(object sender, EventArgs e)
        {
            // The balloon only appears when the warning label is DarkRed. It shows storeWarnText
            // at the right edge of the status strip for 12000 ms.
            if (toolStripStatusLabelWarn.ForeColor == Color.DarkRed)
            {
                ToolTip tt = new ToolTip();
                tt.IsBalloon = true;
                tt.ShowAlways = true;
                tt.ToolTipTitle = toolStripStatusLabelWarn.Text;
                tt.Show(storeWarnText, statusStrip, statusStrip.Width, 0, 12000);
            }
        }

        private void button_printer_Click(object sender, EventArgs e)
        {
            showConnectform(10, null);
            // The status label is rebuilt after the printer form call, so changed printer fields
            // show up.
            toolStripStatusLabelPrinter.Text = getPrinterList();
        }

        private void button_exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button_server_Click(object sender, EventArgs e)
        {
            showConnectform(17, sender);
        }

        public string getPrinterList()
        {

            // Builds the one-line printer summary shown in toolStripStatusLabelPrinter. "default" is swapped for a
            // readable label.
            string billcfg = (billPrinter == "default" ? "Máy in mặc định" : billPrinter);
            string kitchencfg = (kitchenPrinter == "default" ? "Mặc định" : kitchenPrinter);
            string kitchencfg1 = (kitchenPrinter1 == "default" ? "Mặc định" : kitchenPrinter1);
            string kitchencfg2 = (kitchenPrinter2 == "default" ? "Mặc định" : kitchenPrinter2);
            // Mode 0 shows only the bill printer, 1 adds the kitchen printer, and 2 adds two
            // kitchen printers joined by " + ". Any other mode shows "<Tùy chỉnh>". For example,
            // mode 1 with billPrinter "default" and kitchenPrinter "K" gives "Máy in mặc định |
            // K".
            string kitchencfg3 = (kitchenPrintMode == 0 ? (billcfg)
                : (kitchenPrintMode == 1
                    ? (billcfg + " | " + kitchencfg)
                    : (kitchenPrintMode == 2
                        ? (billcfg + " | " + kitchencfg1 + " + " + kitchencfg2)
                        : (billcfg + " | <Tùy chỉnh>")
                        )));
            return kitchencfg3;
        }

        /// <summary>
        /// Sends a bill to the printer. It stores the arguments in fields first, so the print
        /// handler of printDocument can read them. When billPrinter is "default", printDocument keeps the printer it
        /// already has.
        /// </summary>
        public void printBill(int tableId, int billId, int billType, int payMode, int extra = 0)
        {
            // This is set before printLabel runs. The label is only printed when nPrinttem is 1.
            idhoadon_intem = billId;
            if (nPrinttem == 1)
                printLabel();

            // The layout is reset to 0 on every call.
            billLayout = 0;
            printTableId = tableId;
            printBillNo = billId;
            printPayType = billType;
            printPayId = payMode;
            printAmountGiven = extra;

            if (billPrinter != "default")
            {
                // A name starting with "<Tự chọn" switches to a per-table lookup in
                // customBPrinters instead of a fixed printer name.
                if (!billPrinter.StartsWith("<Tự chọn"))
                {
                    printDocument.PrinterSettings.PrinterName = billPrinter;
                }
                else
                {
                    // Commas around the name make the match work on whole names. For table "A2",
                    // the key ",A2," is found in ",A1,A2,", but table "A" would not match there.
                    // Table 0 gives the key ",", which every well-formed entry contains, so the
                    // first such entry wins.
                    string tableKey = (tableId == 0 ? "," : "," + db.getTableName(tableId) + ",");
                    string printerName = "default";
                    // Entries are checked in order and the first hit wins. "[Còn lại]" catches
                    // every table, so it should come last. If nothing matches, the default
                    // printer is used.
                    foreach (string entry in customBPrinters)
                    {
                        string[] parts = entry.Split('|');
                        bool skip;
                        // Entries that do not split into exactly two parts on '|' are skipped.
                        if (parts.Length != 2)
                            skip = true;
                        else if (parts[0] == "[Còn lại]")
                            skip = false;
                        else
                            skip = !("," + parts[0] + ",").Contains(tableKey);

                        if (!skip)
                        {
                            printerName = parts[1];
                            break;
                        }
                    }
                    // A new PrinterSettings carries the system default printer's name, so
                    // "default" resolves to that printer.
                    printDocument.PrinterSettings.PrinterName = (printerName == "default" ? new PrinterSettings().PrinterName : printerName);
                }
            }

            try
            {
                // billNum sets the number of copies; with 0 or less, nothing is printed.
                for (int copy = 0; copy < billNum; copy++)
                {
                    printDocument.Print();
                    // A bill numbered 0, or any payMode above 0, stops after the first copy.
                    if (billId == 0 || payMode > 0)
                        return;
                }
            }
            catch
            {
            }
        }
    }
}
