using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;

namespace talvozo
{
    public partial class FormMain : Form
    {
        protected override void OnLoad(EventArgs e)
        {
            // The Designer builds the items of the bill list's menu but never wires them.
            printBillsToolStripMenuItem.Click += daReprintToolStripMenuItem_Click;
            computedChangeMoneyToolStripMenuItem.Click += listViewPay_DoubleClick;
            reTableOrderAddSplItemToolStripMenuItem.Click += hỗTrợMởLạiBillToolStripMenuItem_Click;
            updatePayToolStripMenuItem.Click += bookTableToolStripMenuItem_Click;
            deletePayToolStripMenuItem.Click += cancelBillToolStripMenuItem_Click;
            sumByStaffToolStripMenuItem.Click += showBillDetail_Click;
            printDocument1.PrintPage += reportPrintPage;
            base.OnLoad(e);
        }

        /// <summary>
        /// Fills the bill list with today's bills of userCode (-1 = all). With LockSumBill on,
        /// each user sees only his own bills, as in the day report.
        /// </summary>
        public void showTodayPays(int userCode)
        {
            if (userCode == -1 && db.getConfigInt("LockSumBill") == 1)
                userCode = loginCode;
            listViewPays.BeginUpdate();
            listViewPays.Items.Clear();
            Pay[] pays = db.getTodayPays(db.getConfigInt("StartHour"), userCode);
            if (pays != null)
            {
                foreach (Pay p in pays)
                {
                    // Same columns as FormReportPay's list; a "tiếp khách" bill (del -1) shows its
                    // amounts in parentheses.
                    string open = p.del == -1 ? "(" : "", close = p.del == -1 ? ")" : "";
                    ListViewItem itm = new ListViewItem(p.payid.ToString("D5"));
                    itm.SubItems.Add(((DateTime)p.time).ToString("hh:mm tt"));
                    itm.SubItems.Add(db.getUserName(p.usercode));
                    itm.SubItems.Add(open + p.rawmoney.ToString("#,0", AppConfig.vnCulture) + close);
                    itm.SubItems.Add(open + p.timemoney.ToString("#,0", AppConfig.vnCulture) + close);
                    itm.SubItems.Add((p.servicemoney > 0 && p.servicemoney <= 100) ? p.servicemoney + "%" : p.servicemoney.ToString("#,#", AppConfig.vnCulture));
                    itm.SubItems.Add((p.offprice > 0 && p.offprice <= 100) ? p.offprice + "%" : p.offprice.ToString("#,#", AppConfig.vnCulture));
                    itm.SubItems.Add(p.vatprice == 0 ? "" : p.vatprice + "%");
                    itm.SubItems.Add(open + p.money.ToString("#,0", AppConfig.vnCulture) + close);
                    itm.SubItems.Add(AppConfig.payType[p.paytype]);
                    itm.SubItems.Add(db.getAreaName(p.areacode));
                    itm.SubItems.Add(db.getTableName(p.tablecode));
                    string items = "";
                    if (p.itemcodes.Length > 2 && p.itemcounts.Length > 2)
                    {
                        string[] codes = p.itemcodes.Substring(1, p.itemcodes.Length - 2).Split(',');
                        string[] counts = p.itemcounts.Substring(1, p.itemcounts.Length - 2).Split(',');
                        for (int i = 0; i < codes.Length; i++)
                            items += (i > 0 ? ", " : "") + codes[i] + " (" + counts[i].Replace('.', ',') + ")";
                    }
                    if (p.note != "" && items != "") items += " - ";
                    itm.SubItems.Add(items + p.note);
                    itm.Tag = p.id;
                    listViewPays.Items.Add(itm);
                }
            }
            listViewPays.EndUpdate();
        }

        private void listViewPay_DoubleClick(object sender, EventArgs e)
        {
            if (listViewPays.SelectedItems.Count > 0)
                showTodayPayBill();
        }

        private void contextMenuStripPay_Opening(object sender, CancelEventArgs e)
        {
            // The items read SelectedItems[0], so the menu opens only on a selected bill.
            e.Cancel = listViewPays.SelectedItems.Count == 0;
            contextMenuStripPay.Enabled = !e.Cancel;
            foreach (ToolStripItem item in contextMenuStripPay.Items)
                item.Enabled = !e.Cancel;
        }

        /// <summary>
        /// The bill jobs run as the logged-in user; when nobody is logged in a login is asked for.
        /// </summary>
        private bool takeBillAccess()
        {
            accessCode = loginCode;
            accessType = loginType;
            accessName = loginName;
            if (loginType != -1)
                return true;
            using (var frm = new FormLogin(true))
            {
                if (frm.ShowDialog() != DialogResult.OK)
                    return false;
                accessCode = frm.lgCode;
                accessType = frm.lgType;
                accessName = frm.lgName;
                return true;
            }
        }

        private void bill_modify_click()
        {
            if (takeBillAccess())
                FormReportPay.editPay(listViewPays.SelectedItems[0]);
        }

        private void bill_delete_click()
        {
            if (takeBillAccess())
                FormReportPay.removePay(listViewPays.SelectedItems[0]);
        }

        private void bill_reprint_click()
        {
            if (takeBillAccess())
                FormReportPay.reprintPay(listViewPays.SelectedItems[0]);
        }

        /// <summary>
        /// Undoes the payment of the selected bill: the bill is deleted as in "Xóa hóa đơn" and its
        /// items, time and prices go back to its table, which must be free.
        /// </summary>
        private bool SwitchAccess(bool afterLogin)
        {
            if (accessType < 0 || (UserPrivilege[accessType][1] != '1' && UserPrivilege[accessType][1] != '2'))
            {
                if (afterLogin)
                    MessageBox.Show("Chức năng hoàn tác thanh toán chỉ dành cho người dùng cấp cao hơn!", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            ListViewItem itm = listViewPays.SelectedItems[0];
            int payId = Convert.ToInt32(itm.Tag);
            int billNo = Convert.ToInt32(itm.Text);
            if (itm.SubItems[9].Text == "Nạp tiền")
            {
                MessageBox.Show("Không hoàn tác được hóa đơn nạp tiền!", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            int table = db.getPayTableCode(payId);
            string tableName = AppConfig.unitConfig[db.getTableUnitMode(table)].uName + " " + itm.SubItems[11].Text;
            if (db.getOMItems(table, true, 0) != null)
            {
                MessageBox.Show(tableName + " đang có món, không hoàn tác được hóa đơn " + itm.Text + "!", "Hoàn tác thanh toán", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            if (MessageBox.Show("Hoàn tác thanh toán hóa đơn số " + itm.Text + ": các món trở lại " + tableName + ".\nBạn có xác nhận không?", "Hoàn tác thanh toán - " + accessName,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return true;
            if (!reopenPay(payId, billNo, table))
                return true;
            WriteImpLogs((int)LogType.EditBill, "Hoàn tác thanh toán hóa đơn số " + itm.Text + " (" + tableName + ", thành tiền " + itm.SubItems[8].Text + " đ)", accessCode);
            ShowTableInfoAndMore(table, null, null);
            showTodayLogs();
            showTodayPays(-1);
            return true;
        }

        /// <summary>
        /// Deletes pay record payId and gives its items, time and prices back to its table.
        /// </summary>
        private bool reopenPay(int payId, int billNo, int table)
        {
            DataRow pay = db.ExecuteGetData("select timein,servicemoney,offprice,vatprice,hourprice,customer,user_code,guestnum,note,del,item_codes,item_counts,item_prices,item_offs from pays where id=@p0;", payId).Rows[0];
            if (!FormReportPay.removePayRecord(payId, billNo))
                return false;
            string codes = pay["item_codes"].ToString(), counts = pay["item_counts"].ToString(), prices = pay["item_prices"].ToString(), offs = pay["item_offs"].ToString();
            if (codes.Length > 2 && counts.Length > 2)
            {
                string[] aCodes = codes.Substring(1, codes.Length - 2).Split(',');
                string[] aCounts = counts.Substring(1, counts.Length - 2).Split(',');
                string[] aPrices = prices.Length > 2 ? prices.Substring(1, prices.Length - 2).Split(',') : new string[0];
                string[] aOffs = offs.Length > 2 ? offs.Substring(1, offs.Length - 2).Split(',') : new string[0];
                string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                for (int i = 0; i < aCodes.Length; i++)
                {
                    // The items were served before the payment, so they come back as served.
                    decimal count = Convert.ToDecimal(aCounts[i], CultureInfo.InvariantCulture);
                    int price = i < aPrices.Length ? Convert.ToInt32(aPrices[i]) : db.getMenuItemAPrice(aCodes[i]);
                    int off = i < aOffs.Length ? Convert.ToInt32(aOffs[i]) : 0;
                    db.ExecuteNonQuery("insert into orderitems (table_code,menuitem_code,extrainfo,price,offprice,count,service,new,accept,time) values (@p0,@p1,'',@p2,@p3,@p4,@p4,0,0,@p5);",
                        table, aCodes[i], price, off, count, now);
                }
            }
            // The table's users text is "user;guests;note" (";@TK" for a "tiếp khách" table).
            string users = pay["user_code"] + ";" + pay["guestnum"] + ";" + pay["note"] + (Convert.ToInt32(pay["del"]) == -1 ? ";@TK" : "");
            UpdateTableInfo(table, Convert.ToDateTime(pay["timein"]).ToString("yyyy-MM-dd HH:mm:ss"), DBNull.Value, Convert.ToInt32(pay["servicemoney"]), Convert.ToInt32(pay["offprice"]),
                Convert.ToInt32(pay["vatprice"]), Convert.ToInt32(pay["hourprice"]), users, pay["customer"].ToString());
            UpdateTableStatus(table, db.calTableStatus(table), null, false);
            return true;
        }

        /// <summary>
        /// Prints the shift report (drawSessionReport, "BÁO CÁO KẾT CA") of the bills matching sqlCondition;
        /// caption is the previous hand-over time or the staff name.
        /// </summary>
        private void EndSession(bool print, bool menuDetail, string sqlCondition, string caption, DateTime at)
        {
            sqlT = sqlCondition;
            reportMenuDetail = menuDetail;
            sqlScd = caption;
            sqlTF = at;
            useCurrentTime = false;
            if (print)
                printReport();
        }

        /// <summary>
        /// "Báo cáo cuối ngày": prints drawSessionReport for the business day (from StartHour) as the access
        /// user, who needs the right to see sale reports.
        /// </summary>
        private bool showSessionReport(bool afterLogin)
        {
            if (!hasPrivilege(accessType, 2))
            {
                if (afterLogin)
                    MessageBox.Show("Người dùng [" + accessName + "] không có quyền xem báo cáo bán hàng!", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            if (MessageBox.Show("In báo cáo cuối ngày?\nGiữ phím CTRL trong khi nhấn [OK] để in chi tiết món và tiêu hao kho.", "Báo cáo cuối ngày", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return true;
            DateTime now = DateTime.Now;
            int startHour = db.getConfigInt("StartHour");
            DateTime dayStart = now.Date.AddHours(startHour);
            if (now.Hour < startHour)
                dayStart = dayStart.AddDays(-1);
            sqlT = "time >= '" + dayStart.ToString("yyyy-MM-dd HH:mm:ss") + "' and time < '" + dayStart.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss") + "'";
            reportMenuDetail = (ModifierKeys & Keys.Control) == Keys.Control;
            sqlScd = accessName;
            sqlTF = now;
            useCurrentTime = true;
            printReport();
            WriteImpLogs((int)LogType.Report, accessName + " in báo cáo cuối ngày", accessCode);
            showTodayLogs();
            return true;
        }

        /// <summary>
        /// "Phân công": the shift book of the staff, for users who manage staff.
        /// </summary>
        private bool showScheduleView(bool afterLogin)
        {
            if (!hasPrivilege(accessType, 5))
            {
                if (afterLogin)
                    MessageBox.Show("Người dùng [" + accessName + "] không có quyền quản lý nhân viên!", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            showForm(new FormSession());
            return true;
        }

        /// <summary>
        /// The shift and day reports go to the bill printer.
        /// </summary>
        private void printReport()
        {
            if (billPrinter != "default" && !billPrinter.StartsWith("<Tự chọn"))
                printDocument1.PrinterSettings.PrinterName = billPrinter;
            try
            {
                printDocument1.Print();
            }
            catch
            {
            }
        }

        private void reportPrintPage(object sender, PrintPageEventArgs e)
        {
            // Mono places text in points but lines in 1/100 inch; points for both keep them together.
            if (Type.GetType("Mono.Runtime") != null)
                e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Point;
            drawSessionReport(e.Graphics);
        }
    }
}
