/*
 * Handles the end-of-shift cash handover in the main form, plus the menu handlers around it.
 * autoEndSessionCommand reads the previous close time from a config row, then counts and totals
 * the paid bills between that time and now. It shows the figures for confirmation and, on OK,
 * stores the new close time, prints through EndSession, writes a log entry and logs the user out.
 * Most menu handlers pass a numeric code to UIAction. The report entry points first try with the
 * current login; if that returns false, they ask for a login through FormLogin and retry with that
 * identity. showTodaySummarization totals the selected rows of listViewPays from their displayed
 * text and merges item quantities fetched per bill.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace talvozo
{
    public partial class FormMain
    {
        /// <summary>
        /// The session window runs from the stored last-close time (exclusive) to now (inclusive).
        /// Because each close stores its own upper bound as the next lower bound, consecutive
        /// closes never count the same bill twice. The "EndSessCom" config picks between a
        /// system-wide close and a close for the logged-in user.
        /// </summary>
        private void autoEndSessionCommand(object sender, EventArgs e)
        {
            // thực hiện kết ca giao tiền - ca kết thúc vào lúc này
            bool endByTime = db.getConfigInt("EndSessCom") == 1;
            // In time mode the config key is "0_Staff", a single last-close time shared by
            // everyone. Otherwise each login code has its own row, e.g. "5_Staff" for login code
            // 5.
            int staffCode = endByTime ? 0 : loginCode;
            var timeNow = DateTime.Now;
            // This layout must match the ParseExact format used on lasttime below. It also keeps
            // the time values in the SQL condition in the same year-first order.
            var endtime = timeNow.ToString("yyyy-MM-dd HH:mm:ss");
            var lasttime = db.getConfigString(staffCode + "_Staff");
            // An empty result is treated as "no row yet". The window then starts at today's
            // midnight, and the row is inserted so the update after OK has a row to change.
            if (lasttime == "")
            {
                lasttime = DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss");
                db.ExecuteNonQuery("insert into configs (key,number,string) values ('" + staffCode + "_Staff',0,'" + lasttime + "')");
            }

            // đếm số bill thanh toán và tổng tiền
            string condition;
            // Time mode takes bills of every user code except 0. Per-user mode takes only the
            // logged-in user's code.
            if (endByTime)
                condition = "user_code!=0";
            else
                condition = "user_code=" + staffCode;
            // Example: a last close at 08:00 and now 17:30 give "user_code=5 and time > '...
            // 08:00:00' and time <= '... 17:30:00'".
            condition += " and time > '" + lasttime + "' and time <= '" + endtime + "'";
            long itemMoney = 0;
            int p1Bill = 0, p2Bill = 0, p3Bill = 0, p4Bill = 0, p5Bill = 0, p6Bill = 0, pPromoBill = 0, pDebitBill = 0, p7Bill = 0, pDiscountBill = 0, pGiftBill = 0, pBillNum = 0;
            // The ref arguments are not in numeric order: p6Bill comes after p7Bill, and the promo
            // and debit counts sit between p5 and p7. The same holds for the money call below.
            // Match the parameter order of the db methods when editing.
            db.getPaySessionNum(condition, ref itemMoney,
                ref p1Bill, ref p2Bill, ref p3Bill, ref p4Bill, ref p5Bill,
                ref pPromoBill, ref pDebitBill, ref p7Bill, ref p6Bill,
                ref pDiscountBill, ref pGiftBill, ref pBillNum);
            int p1Money = 0, p2Money = 0, p3Money = 0, p4Money = 0, p5Money = 0, p6Money = 0, pPromoMoney = 0, pDebitMoney = 0, p7Money = 0;
            db.getPaySessionMoney(condition, ref p1Money, ref p2Money, ref p3Money, ref p4Money, ref p5Money, ref pPromoMoney, ref pDebitMoney, ref p7Money, ref p6Money);
            int logChanges = 0;
            int logDeletes = 0;
            // The same condition is reused on the log table by renaming the column. This also
            // turns "user_code!=0" into "user!=0".
            db.getLogSessionNum(condition.Replace("user_code", "user"), ref logChanges, ref logDeletes);
            int tableCount = 0, tableMoney = 0;
            // This takes no condition, so the unpaid-table figure is not limited to the time
            // window or the staff member.
            db.getTableMoneyNum(ref tableCount, ref tableMoney);
            // Sum of adjustment-type payments in the window. When it is positive, the dialog also
            // shows the total minus this sum, e.g. 5,000,000 minus 800,000 shows 4,200,000.
            long adjustamount = db.getPaySumMoney(condition + " and paytype=" + ((int)PayType.AdjustMent));
            var time_Last = DateTime.ParseExact(lasttime, "yyyy-MM-dd HH:mm:ss", null);
            // When LockSumBill is 1, the money breakdown is left out of the dialog and EndSession
            // is not called. The counts are still shown, and the close is still recorded and
            // logged.
            bool lockSumBill = db.getConfigInt("LockSumBill") == 1;
            string mode;
            if (endByTime)
                mode = "Kết ca theo thời gian";
            else
                mode = "Kết ca cho nhân viên [" + loginName + "]";
            // "hh ... tt" gives a 12-hour clock with an AM/PM designator from the default culture.
            string inf = mode + "\n\nThời điểm kết ca lần trước:\t" + time_Last.ToString("dd/MM/yyyy hh:mm tt") + "\nSố hóa đơn đến lúc này:\t" + pBillNum;
            string money = "\nSố tiền đến lúc này:\t\t" + String.Format(AppConfig.vnCulture, "{0:#,0} đ", itemMoney);
            if (adjustamount > 0)
                money += "\nThực thu sau khi trừ " + pDebitBill + " hóa đơn nợ: " + String.Format(AppConfig.vnCulture, "{0:#,0} đ", itemMoney - adjustamount);
            money += "\n\nHóa đơn tiền mặt:\t\t" + p1Bill + "\t" + p1Money.ToString("#,0", AppConfig.vnCulture) +
                "\nHóa đơn thẻ ngân hàng:\t" + p2Bill + "\t" + p2Money.ToString("#,0", AppConfig.vnCulture) +
                "\nHóa đơn thẻ trả trước:\t" + p3Bill + "\t" + p3Money.ToString("#,0", AppConfig.vnCulture) +
                "\nHóa đơn thẻ tích điểm:\t" + p4Bill + "\t" + p4Money.ToString("#,0", AppConfig.vnCulture) +
                "\nHóa đơn dùng voucher:\t" + p5Bill + "\t" + p5Money.ToString("#,0", AppConfig.vnCulture) +
                "\nHóa đơn giảm thẻ VIP:\t" + pPromoBill + "\t" + pPromoMoney.ToString("#,0", AppConfig.vnCulture) +
                "\nHóa đơn tiếp khách:\t\t" + p6Bill + "\t" + p6Money.ToString("#,0", AppConfig.vnCulture) +
                "\nHóa đơn ghi nợ:\t\t" + pDebitBill + "\t" + pDebitMoney.ToString("#,0", AppConfig.vnCulture) +
                "\nHóa đơn nạp tiền:\t\t" + p7Bill + "\t" + p7Money.ToString("#,0", AppConfig.vnCulture);
            string counts = "\n\nCó " + pDiscountBill + " hóa đơn giảm giá, " + pGiftBill +
                " hóa đơn tặng món\nCó " + logChanges + " lần trả/hủy món, " + logDeletes + " lần sửa/xóa hóa đơn";
            // The unpaid line appears only when both the count and the money are positive.
            if (tableCount > 0 && tableMoney > 0)
                counts += "\n\nHóa đơn chưa thanh toán:\t" + tableCount + "\t" + tableMoney.ToString("#,0", AppConfig.vnCulture);
            if (!lockSumBill)
                inf += money;
            inf += counts + "\n\nNhấn [OK] để kết ca và in báo cáo. Nhấn [Cancel] để bỏ qua.\nGiữ phím CTRL trong khi nhấn [OK] để in chi tiết món và tiêu hao kho.";
            // Cancel leaves the config row untouched, so the next attempt starts from the same
            // last-close time.
            if (MessageBox.Show(inf, "Kết ca - Giao tiền", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                // kết ca
                db.ExecuteNonQuery("update configs set number=" + itemMoney + ",string='" + endtime + "' where key='" + staffCode + "_Staff'");
                // Ctrl is read right after the dialog returns, so it has to be held while OK is
                // pressed.
                bool printBillDetails = (ModifierKeys & Keys.Control) == Keys.Control;
                // in báo cáo
                string by, markTime;
                if (endByTime)
                    by = "hệ thống";
                else
                    by = "nhân viên " + loginName;
                // In time mode markTime is the window start; otherwise it is the user's name. It
                // goes to EndSession together with the same condition and timeNow that produced
                // the dialog figures.
                if (endByTime)
                    markTime = time_Last.ToString("dd/MM/yyyy hh:mm tt");
                else
                    markTime = loginName;
                if (!lockSumBill)
                    EndSession(true, printBillDetails, condition, markTime, timeNow);
                // thêm log "Kết ca bởi nhân viên XXX"
                string auAt;
                if (adjustamount > 0)
                    auAt = ", Thực thu sau khi trừ " + pDebitBill + " hóa đơn nợ: " + String.Format(AppConfig.vnCulture, "{0:#,0} đ", itemMoney - adjustamount);
                else
                    auAt = "";
                // The log entry is written with loginCode before the logout below resets it, so
                // these steps must stay in this order.
                WriteImpLogs((int)LogType.Sesscom, "Kết ca " + by + " (" + time_Last.ToString("dd/MM/yyyy hh:mm tt") + " - " + timeNow.ToString("dd/MM/yyyy hh:mm tt") + ") Số hóa đơn: " + pBillNum + ", Số tiền: " + String.Format(AppConfig.vnCulture, "{0:#,0} đ", itemMoney) + auAt, loginCode);
                showTodayLogs();
                // gỡ cài đặt máy chủ đồng bộ
                if (!endByTime && db.getConfigString("syncserver") != "")
                {
                    db.updateConfigString("syncserver", "");
                }
                // đăng xuất
                loginCode = -1;
                loginType = -1;
                loginName = "";
                toolStripStatusLabelUser.Text = "Chưa đăng nhập";
                buttonReflesh(true, true);
                databaseMenu(false);
                reportToolStripMenuItem.Enabled = false;
                managementToolStripMenuItem.Enabled = false;
                settingsToolStripMenuItem.Enabled = false;
                string password = db.getConfigString("codepass");
                // Waits 400 ms before reopening login when the stored "codepass" string has no "@"
                // or sysPackage is a multiple of 10.
                if (!password.Contains("@") || sysPackage % 10 == 0)
                {
                    Thread.Sleep(400);
                }
                // Opens the login step only after every login field and menu state above has been
                // cleared.
                toolStripMenuItemSystem_Login.PerformClick();
            }
        }

        private void menuMainSessAuto_Click(object sender, EventArgs e)
        {
            UIAction(22, null);
        }

        private void menuMainDeleteTodayBill_Click(object sender, EventArgs e)
        {
        }

        private void menuMainDataMory_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The database menu is switched off before showForm and switched back on once it returns.
        /// </summary>
        private void menuMainRegis_Click(object sender, EventArgs e)
        {
            Form fm = new FormRegister();
            buttonReflesh(true, true);
            databaseMenu(false);
            showForm(fm);
            buttonReflesh(true, true);
            databaseMenu(true);
        }

        private void menuMainDatabase_Click(object sender, EventArgs e)
        {
        }

        private void menuMainSession_Click(object sender, EventArgs e)
        {
            UIAction(6, sender);
        }

        private void menuReportSesscom_Click(object sender, EventArgs e)
        {
            UIAction(20, sender);
        }

        private void menuMainSessionAuto_Click(object sender, EventArgs e)
        {
            UIAction(4, sender);
        }

        private void menuMainItem_Click(object sender, EventArgs e)
        {
            UIAction(8, sender);
        }

        private void menuMainKitchen_Click(object sender, EventArgs e)
        {
            UIAction(11, sender);
        }

        private void menuMainGuest_Click(object sender, EventArgs e)
        {
            UIAction(14, sender);
        }

        private void menuMainCoupon_Click(object sender, EventArgs e)
        {
            UIAction(15, sender);
        }

        private void subMenuAccountPass_Click(object sender, EventArgs e)
        {
            showForm(new FormChangePass());
        }

        private void menuMainAbout_Click(object sender, EventArgs e)
        {
            showForm(new FormAbout());
        }

        /// <summary>
        /// Recomputes the label and enabled state of the system menu items on every click, from
        /// whether loginCode is -1.
        /// </summary>
        private void menuMain_Click(object sender, EventArgs e)
        {
            toolStripMenuItemSystem_Login.Text = loginCode == -1 ? "Đăng nhập" : "Đăng xuất";
            toolStripMenuItemSystem_LogoutCashoutPay.Enabled = loginCode != -1;
            toolStripMenuItemSystem_UserSwitchPassword.Enabled = loginCode != -1;
            toolStripMenuItemSystem_MoneyPayCustomer.Enabled = loginCode != -1;
            toolStripMenuItemSystem_BoxOpen.Enabled = loginCode != -1;
            toolStripMenuItemSystem_PrinterSetting.Enabled = toolStripMenuItemSystem_MaintenanceData.Enabled = toolStripMenuItemSystem_AuthorizationUse.Enabled = toolStripMenuItemSystem_HistoryActivity.Enabled = loginCode != -1;
        }

        private void menuMainDebit_Click(object sender, EventArgs e)
        {
            UIAction(13, sender);
        }

        private void menuMainDataManual_Click(object sender, EventArgs e)
        {
            UIAction(23, null);
        }

        private void menuMainDataFile_Click(object sender, EventArgs e)
        {
            UIAction(3, sender);
        }

        private void menuMainSpy_Click(object sender, EventArgs e)
        {
            UIAction(9, null);
        }

        private void menuMainShortkey_Click(object sender, EventArgs e)
        {
            UIAction(0, null);
        }

        private void menuMainSeparateFile_Click(object sender, EventArgs e)
        {
            UIAction(2, null);
        }

        private void menuMainAppProp_Click(object sender, EventArgs e)
        {
            UIAction(1, null);
        }

        private void menuMainGuestCount_Click(object sender, EventArgs e)
        {
            // Labels sit in the even slots and values in the odd ones. String.Concat turns each
            // value into text. Item-count arguments 0 to 3 line up with the total, food, drink and
            // other labels.
            object[] data = new object[14];
            data[0] = "Số điểm bán có khách / Tổng số điểm bán:  ";
            data[1] = db.getTableActiveCount(-1);
            data[2] = "\nSố khách hiện có / Tổng số khách hôm nay:  ";
            data[3] = db.getTodayGuestCount();
            data[4] = "\nSố món đang bán / Tổng số món bán hôm nay:  ";
            data[5] = db.getTodayItemCount(0);
            data[6] = "\n+ Đồ ăn:  ";
            data[7] = db.getTodayItemCount(1);
            data[8] = "\n+ Thức uống:  ";
            data[9] = db.getTodayItemCount(2);
            data[10] = "\n+ Loại khác:  ";
            data[11] = db.getTodayItemCount(3);
            data[12] = "\nSố lượt nhận món bếp hôm nay:  ";
            // The kitchen figure is read from a config counter, not counted from bills.
            data[13] = db.getConfigInt("kitchenprintout");
            MessageBox.Show(String.Concat(data), "Lượng khách hôm nay", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void menuMainAppInfo_Click(object sender, EventArgs e)
        {
            UIAction(databaseVersion, sender);
        }

        private void menuTodayBillSummary_Click(object sender, EventArgs e)
        {
            showTodaySummarization();
        }

        /// <summary>
        /// The access fields hold the identity the report runs under, separate from the login
        /// fields, so a substitute login does not replace the logged-in user. If
        /// showSessionReport(false) returns true, nothing more happens. Otherwise a login dialog
        /// supplies another identity, the report is shown with true, and DoEvents processes pending
        /// UI messages before SendReportAuto.
        /// </summary>
        private void EndLoginSession()
        {
            accessCode = loginCode;
            accessType = loginType;
            accessName = loginName;
            if (showSessionReport(false))
                return;
            using (var frm = new FormLogin(true))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    accessCode = frm.lgCode;
                    accessType = frm.lgType;
                    accessName = frm.lgName;
                    showSessionReport(true);
                    System.Windows.Forms.Application.DoEvents();
                    SendReportAuto();
                }
            }
        }

        /// <summary>
        /// Same flow as EndLoginSession for the schedule view, without sending a report.
        /// </summary>
        private void menuMainScheduleView()
        {
            accessCode = loginCode;
            accessType = loginType;
            accessName = loginName;
            if (showScheduleView(false))
                return;
            using (var frm = new FormLogin(true))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    accessCode = frm.lgCode;
                    accessType = frm.lgType;
                    accessName = frm.lgName;
                    showScheduleView(true);
                }
            }
        }

        /// <summary>
        /// Needs at least one selected row, because SelectedItems[0] is read directly. The row Tag
        /// holds the pay code. The title combines the unit name for the bill's table mode, subitem
        /// 11 and the bill number text.
        /// </summary>
        private void showTodayPayBill()
        {
            var itm = listViewPays.SelectedItems[0];
            int pay_code = Convert.ToInt32(itm.Tag);
            showForm(new FormPay(-1, "Tiền " + AppConfig.unitConfig[db.getTableUnitMode(db.getPayTableCode(pay_code))].uname
                + " " + itm.SubItems[11].Text + " (HĐ " + itm.Text + ")", db.getPayMoney(pay_code), elapsedText));
        }

        /// <summary>
        /// Per row: a adds item money (col 3) and b adds time money (col 4). d, f and e count
        /// surcharge, discount and VAT (cols 5 to 7). l sums the total (col 8). c counts
        /// hospitality bills. g and h give the debit count and debit money, and n counts top-ups
        /// (col 9).
        /// </summary>
        private void showTodaySummarization()
        {
            List<string> itemname = new List<string>();
            List<decimal> itemamout = new List<decimal>();
            int a = 0, b = 0, c = 0, d = 0, e = 0, f = 0, g = 0, h = 0, l = 0, n = 0;
            foreach (ListViewItem itm in listViewPays.SelectedItems)
            {
                int pay_code = Convert.ToInt32(itm.Tag);
                // A total containing "(" marks a hospitality bill. It is counted in c and skips
                // the money totals, but its items are still merged below.
                if (itm.SubItems[8].Text.Contains("("))
                {
                    c++;
                }
                else
                {
                    // Both "." and "," are removed before parsing, so "1.250.000" becomes 1250000.
                    // The money totals are int.
                    a += Convert.ToInt32(itm.SubItems[3].Text.Replace(".", "").Replace(",", ""));
                    b += Convert.ToInt32(itm.SubItems[4].Text.Replace(".", "").Replace(",", ""));
                    if (itm.SubItems[5].Text != "") d++;
                    if (itm.SubItems[6].Text != "") f++;
                    if (itm.SubItems[7].Text != "") e++;
                    int renqi = Convert.ToInt32(itm.SubItems[8].Text.Replace(".", "").Replace(",", ""));
                    l += renqi;
                    if (itm.SubItems[9].Text == "Ghi nợ") { g++; h += renqi; }
                    else if (itm.SubItems[9].Text == "Nạp tiền") { n++; }
                }
                // The first and last characters of the code and count strings are dropped and the
                // rest is split on commas. The length check makes sure something is left. Codes
                // and counts are paired by index.
                string key = db.getPayItemCodes(pay_code, 0);
                string value = db.getPayItemCounts(pay_code, 0);
                if (key.Length > 2 && value.Length > 2)
                {
                    string[] keys = key.Substring(1, key.Length - 2).Split(',');
                    string[] vals = value.Substring(1, value.Length - 2).Split(',');
                    for (int i = 0; i < keys.Length; i++)
                    {
                        // Counts are parsed with the invariant culture, so "1.5" means one and a
                        // half whatever the display culture.
                        decimal v = Convert.ToDecimal(vals[i], CultureInfo.InvariantCulture);
                        // Two parallel lists keep item codes and summed quantities aligned by
                        // index. A code with 2 in one bill and 1 in another ends at 3.
                        if (!itemname.Contains(keys[i]))
                        {
                            itemname.Add(keys[i]);
                            itemamout.Add(v);
                        }
                        else
                        {
                            int fi = itemname.IndexOf(keys[i]);
                            itemamout[fi] = itemamout[fi] + v;
                        }
                    }
                }
            }
            string inf;
            // One selected bill shows its number; several show their count.
            if (listViewPays.SelectedItems.Count == 1)
                inf = "Hóa đơn " + listViewPays.SelectedItems[0].Text;
            else
                inf = listViewPays.SelectedItems.Count + " hóa đơn";
            if (c > 0) inf += "  (" + c + " tiếp khách)";
            if (g > 0) inf += "  (" + g + " ghi nợ)";
            if (n > 0) inf += "  (" + n + " nạp tiền)";
            inf += "\n\n";
            if (a > 0) inf += "Tiền món:\t\t" + a.ToString("#,0 đ", AppConfig.vnCulture) + "\n";
            if (b > 0) inf += "Tiền giờ:\t\t" + b.ToString("#,0 đ", AppConfig.vnCulture) + "\n";
            if (d > 0) inf += "Phụ thu:\t\t" + d + " hóa đơn\n";
            if (f > 0) inf += "Giảm giá:\t\t" + f + " hóa đơn\n";
            if (e > 0) inf += "VAT:\t\t" + e + " hóa đơn\n";
            inf += "Thành tiền:\t" + l.ToString("#,0 đ", AppConfig.vnCulture) + "\n";
            // Actual takings are the total minus the debit bills' totals, shown only when some
            // debit is present.
            if (h > 0) inf += "Thực thu:\t\t" + (l - h).ToString("#,0 đ", AppConfig.vnCulture) + "\n";
            if (itemname.Count > 0) inf += "\nCác món đã bán:\n";
            for (int i = 0; i < itemname.Count; i++)
                inf += "+ " + db.getMenuItemName(itemname[i], false) + " :  " + itemamout[i].ToString(AppConfig.vnCulture) + " " + db.getMenuItemUnit(itemname[i]) + "\n";
            // The note and customer details are added only for a single selection. A null customer
            // skips the customer block, and empty fields are left out.
            if (listViewPays.SelectedItems.Count == 1)
            {
                int pay_Code = Convert.ToInt32(listViewPays.SelectedItems[0].Tag);
                string note = db.getPayNote(pay_Code);
                if (note != "")
                    inf += "\n" + note + "\n";
                Customer cus = db.getCustomer(db.getPayCustomer(pay_Code), null, null);
                if (cus != null)
                {
                    inf += "\nKhách hàng:\t" + cus.name;
                    if (cus.address != "")
                        inf += "\n+ Địa chỉ:\t\t" + cus.address;
                    if (cus.phone != "")
                        inf += "\n+ Điện thoại:\t" + cus.phone;
                    if (cus.email != "")
                        inf += "\n+ Email:\t\t" + cus.email;
                }
            }
            MessageBox.Show(inf, "Tổng hợp hóa đơn", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Same try, then log in, then retry flow as EndLoginSession, for the sales report,
        /// followed by the automatic report send.
        /// </summary>
        private void menuSaleReport()
        {
            accessCode = loginCode;
            accessType = loginType;
            accessName = loginName;
            if (showSaleReport(false))
                return;
            using (var frm = new FormLogin(true))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    accessCode = frm.lgCode;
                    accessType = frm.lgType;
                    accessName = frm.lgName;
                    showSaleReport(true);
                    System.Windows.Forms.Application.DoEvents();
                    SendReportAuto();
                }
            }
        }

    }
}
