/*
 * Lists paid bills for a date range, filtered by staff, pay type, area and sale point, with a
 * summary line, optional paging of 100 rows, column sorting, Excel export and per-bill actions.
 * ReportPaySession turns the filter controls into a SQL condition, loads the matching Pay records
 * into payinfos, fills the summary label and page count, and then calls setReportView to render
 * the current page. Each filter combo box keeps a placeholder at index 0, so the selected index
 * minus one points into the lookup data loaded in the constructor. The static reprintPay,
 * removePay and editPay check a privilege character, act on a row through fixed column positions
 * and its Tag, and refresh FormMain afterwards.
 */
using System;
using System.IO;
using System.Drawing;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using System.Collections.Generic;

namespace talvozo
{
    /// <summary>
    /// Form for inquiring pay-report in a chosen period by day/month-year.
    /// </summary>
    public partial class FormReportPay : Form {

        /// <summary>
        /// Window class style bit that CreateParams ORs in, so the borderless form casts a shadow.
        /// </summary>
        private const int CS_DROPSHADOW = 0x00020000;
        /// <summary>
        /// Row count of one page when paging is on; setReportView and ReportPaySession both compute
        /// page bounds from it.
        /// </summary>
        private const int PAGE_SIZE = 100;  // Records per page

        // Sorting feature
        private ListViewColumnSorter listViewReportColumnSorter = new ListViewColumnSorter(11);

        /// <summary>
        /// Same order as comboBoxKV after its placeholder, so comboBoxKV index i maps to areas[i -
        /// 1].
        /// </summary>
        private Area[] areas;               // List of areas
        /// <summary>
        /// Column 0 holds the table code used in the filter, and column 1 the name shown in
        /// comboBoxB; rows follow the combo order after the placeholder.
        /// </summary>
        private DataTable tablecns;         // All tables for chosing
        /// <summary>
        /// Column 0 holds the user code used in the filter, and column 1 the name shown in
        /// comboBoxNV; rows follow the combo order after the placeholder.
        /// </summary>
        private DataTable usercns;          // All users for chosing

        /// <summary>
        /// 0 when the query returns null, 1 when paging is off, otherwise the result of rounding up
        /// length / PAGE_SIZE.
        /// </summary>
        private int pagenum;                // Number of record pages
        /// <summary>
        /// 0 means there is nothing to show, and setReportView then leaves the list empty.
        /// </summary>
        private int curpage;                // Current record page [1..pagenum]
        /// <summary>
        /// Replaced on every ReportPaySession call; setReportView reads a slice of it by index.
        /// </summary>
        private Pay[] payinfos;             // Pay records of the current report

        /// <summary>
        /// Builds the form, logs that the report was opened, fills the filters, and runs a first
        /// report for today.
        /// </summary>
        public FormReportPay()
        {
            InitializeComponent();
            // The title gets the logged-in user's name appended after the designer's text.
            labelTitle.Text += " - " + FormMain.accessName;
            FormMain.fm.WriteImpLogs((int)LogType.Report, FormMain.accessName + " xem báo cáo hóa đơn thanh toán", FormMain.accessCode);

            // Date picker settings
            DateTime dtm = DateTime.Today;
            // Both ends are set to today, so the first report covers a single day.
            dateTimePickerFrom.Value = dtm;
            dateTimePickerTo.Value = dtm;

            // All users
            usercns = FormMain.db.getUserCNs();
            // Placeholder at index 0 means "no staff filter"; ReportPaySession only adds a
            // condition when the index is above 0.
            comboBoxNV.Items.Add("<Nhân viên>");
            if (usercns.Rows.Count > 0)
            {
                foreach (DataRow drow in usercns.Rows)
                    comboBoxNV.Items.Add(drow[1].ToString());
            }
            // Selecting index 0 here and in the other combo boxes leaves every filter off for the
            // first report.
            comboBoxNV.SelectedIndex = 0;

            // All pay types
            comboBoxKTT.Items.Add("<Kiểu thanh toán>");
            // The combo positions follow AppConfig.payType, so index minus one equals the paytype
            // number that ReportPaySession writes into the filter.
            foreach (string paytype in AppConfig.payType)
                comboBoxKTT.Items.Add(paytype);
            comboBoxKTT.SelectedIndex = 0;

            // All areas
            areas = FormMain.db.getAreas();
            comboBoxKV.Items.Add("<Khu vực>");
            // With no areas only the placeholder remains, so no area filter can be chosen.
            if (areas != null)
            {
                foreach (Area area in areas)
                    comboBoxKV.Items.Add(area.name);
            }
            // Setting this fires comboBoxKV_SelectedIndexChanged, which returns at once because
            // the index is 0.
            comboBoxKV.SelectedIndex = 0;

            // All tables
            tablecns = FormMain.db.getTableCNs();
            comboBoxB.Items.Add("<Điểm bán>");
            if (tablecns.Rows.Count > 0)
            {
                foreach (DataRow drow in tablecns.Rows)
                    comboBoxB.Items.Add(drow[1].ToString());
            }
            comboBoxB.SelectedIndex = 0;

            // Runs last, after every combo box has a selection, because it reads all of them.
            ReportPaySession();
        }

        #region Drop shadow
        /// <summary>
        /// Adds CS_DROPSHADOW to the class style when the window handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= CS_DROPSHADOW;
                return cp;
            }
        }
        #endregion

        #region Draw form border
        /// <summary>
        /// With FormBorderStyle.None the form has no frame of its own, so this draws a 1-pixel gray
        /// line along all four edges of the client area.
        /// </summary>
        private void FormReportPay_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Pen pen = new Pen(Color.Gray, 1.0f);
            Rectangle rect = ((Form)sender).ClientRectangle;
            // Width - 1 and Height - 1 keep the right and bottom lines inside the drawable area;
            // for the 777 x 726 client size they fall on x = 776 and y = 725.
            g.DrawLine(pen, 0, 0, rect.Width - 1, 0);
            g.DrawLine(pen, 0, 0, 0, rect.Height - 1);
            g.DrawLine(pen, rect.Width - 1, rect.Height - 1, 0, rect.Height - 1);
            g.DrawLine(pen, rect.Width - 1, 0, rect.Width - 1, rect.Height - 1);
        }
        #endregion

        /// <summary>
        /// Export infomation into Excel file.
        /// </summary>
        private void buttonExcel_Click(object sender, EventArgs e)
        {
            // The prefix names the page (for example "Trang 2/3 - ") only when paging shows more
            // than one page, because only the rows currently in the list are exported.
            string prefix = (pagenum > 1 ? labelPage.Text + " - " : ""),
                message = "", filter = "";
            // Each filter whose combo box is past its placeholder adds its own part to the
            // heading, so the sheet states the exact selection behind the data.
            if (comboBoxNV.SelectedIndex > 0)
                filter = " - Nhân viên: " + comboBoxNV.Text;
            if (comboBoxKTT.SelectedIndex > 0)
                filter += " - Kiểu thanh toán: " + comboBoxKTT.Text;
            if (comboBoxKV.SelectedIndex > 0)
                filter += " - Khu vực: " + comboBoxKV.Text;
            if (comboBoxB.SelectedIndex > 0)
                filter += " - Điểm bán: " + comboBoxB.Text;

            // Example heading for page 1 of 3 with a staff filter: "Trang 1/3 - Hóa đơn từ ngày
            // 01/05/2023 đến ngày 31/05/2023 - Nhân viên: <name>".
            message = prefix + "Hóa đơn từ ngày " +
                dateTimePickerFrom.Value.ToString("dd/MM/yyyy") + " đến ngày " +
                dateTimePickerTo.Value.ToString("dd/MM/yyyy") + filter;

            ListView[] listViews = new ListView[] { listViewReport };
            // A false result returns without a message box; the success message shows the same
            // relative path.
            bool isOk = ExcelAdapter.ToFormattedExcel(message, listViews, "Report\\HoaDon.xls", false);
            if (isOk == false) return;
            MessageBox.Show("Đã xuất dữ liệu ra Excel thành công!" + "\n" + "File: " + @"Report\HoaDon.xls",
                "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Each navigation handler checks its bound before moving, so clicks at the first or last
        /// page do not redraw the list.
        /// </summary>
        private void buttonFirst_Click(object sender, EventArgs e)
        {
            if (curpage <= 1) return;
            this.curpage = 1;
            this.setReportView();
        }

        private void buttonLast_Click(object sender, EventArgs e)
        {
            if (curpage >= pagenum) return;
            this.curpage = pagenum;
            this.setReportView();
        }

        /// <summary>
        /// Moves one page forward and redraws only if a further page exists.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            if (curpage >= pagenum) return; else this.curpage++;
            this.setReportView();
        }

        private void buttonPrev_Click(object sender, EventArgs e)
        {
            if (curpage <= 1) return; else this.curpage--;
            this.setReportView();
        }

        /// <summary>
        /// Update info to ListView ReportView
        /// </summary>
        private void buttonReport_Click(object sender, EventArgs e)
        {
            // Reloads from the database using the current filters, which also sends the view back
            // to page 1.
            ReportPaySession();
        }

        /// <summary>
        /// Remove pagination when no page selected
        /// </summary>
        private void cbxNoPage_CheckedChanged(object sender, EventArgs e)
        {
            // Checking or unchecking changes how ReportPaySession counts pages, so the whole
            // report is rebuilt rather than only redrawn.
            ReportPaySession();
        }

        /// <summary>
        /// Select only one filter when Table is chosen.
        /// </summary>
        private void comboBoxB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Area and sale point are mutually exclusive: choosing a point resets the area to its
            // placeholder. The index-0 guard stops the reset from bouncing back through
            // comboBoxKV_SelectedIndexChanged.
            if (comboBoxB.SelectedIndex <= 0) return;
            comboBoxKV.SelectedIndex = 0;
        }

        private void comboBoxKV_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirror of comboBoxB_SelectedIndexChanged: choosing an area clears the sale point
            // filter.
            if (comboBoxKV.SelectedIndex <= 0) return;
            comboBoxB.SelectedIndex = 0;
        }

        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling the menu when no row is selected lets the menu handlers read
            // SelectedItems[0] without a count check; MultiSelect is off, so at most one row is
            // selected.
            if (e == null) return;
            e.Cancel = (listViewReport.SelectedItems.Count == 0);
        }

        /// <summary>
        /// The row passes through unchanged; reprintPay reads the bill number and table from its
        /// columns.
        /// </summary>
        private void inLạiHóaĐơnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reprintPay(listViewReport.SelectedItems[0]);
        }

        /// <summary>
        /// Reprint, delete and edit work on a row of the bill list: Text is the bill number, Tag
        /// the pay record id, [8] the total, [9] the pay type and [11] the table. FormMain's list
        /// of today's bills has the same columns and calls these too.
        /// </summary>
        internal static void reprintPay(ListViewItem lvItem)
        {
            // Position 1 in the privilege string of the current access type controls this action;
            // here '1' or '3' allows reprinting, while remove and edit accept '1' or '2' at the
            // same position.
            int level = 01;
            char privilege = FormMain.UserPrivilege[FormMain.accessType][level];
            if (privilege != '1' && privilege != '3')
            {
                MessageBox.Show("Chức năng này chỉ dành cho người dùng cấp cao hơn.\nHãy kiểm tra lại thông tin xác thực!",
                    "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Reprint the selected bill
            // Tag holds the pay record id, and Text holds the zero-padded bill number shown in the
            // first column.
            int payid = Convert.ToInt32(lvItem.Tag);
            int orderid = Convert.ToInt32(lvItem.Text);
            // The default button is No (Button2), so pressing Enter does not start a reprint. The
            // question names the table's unit, looked up through its unit mode, and the table text
            // in column 11.
            if (MessageBox.Show("In lại hóa đơn số " + orderid.ToString("D5") +
                " (" + AppConfig.unitConfig[FormMain.db.getTableUnitMode(FormMain.db.getPayTableCode(payid))].uName + " " + lvItem.SubItems[11].Text + ") ?",
                "In lại hóa đơn", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            // Table, pay type and the customer-given amount are read again from the database by
            // pay id and handed to FormMain's printBill together with the bill number.
            int tablecode = FormMain.db.getPayTableCode(payid);
            int paytype = FormMain.db.getPayType(payid);
            int wasteMoney = FormMain.db.getPayCustGive(payid);
            FormMain.fm.printBill(tablecode, orderid, paytype, payid, wasteMoney);
            FormMain.fm.WriteImpLogs((int)LogType.PrinterReset, "In lại hóa đơn số " + orderid.ToString("D5"), FormMain.accessCode);
            FormMain.fm.showTodayLogs();
        }

        /// <summary>
        /// Pop up the information about the selected pay. 
        /// </summary>
        private void xemThôngTinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Also reached through a double-click, which skips the context menu check, so the
            // handler checks the selection itself.
            if (listViewReport.SelectedItems.Count != 1) return;
            ListViewItem lvItem = listViewReport.SelectedItems[0];

            // Bill ID of a serving bill
            int billid = Convert.ToInt32(lvItem.Tag);

            // Unit + Table, or recharged money
            string unitandtable;
            // A pay type shown as "Nạp tiền" marks a recharge row, which is labelled as such
            // without a unit or table lookup.
            if (lvItem.SubItems[9].Text != "Nạp tiền")
            {
                unitandtable = AppConfig.unitConfig[FormMain.db.getTableUnitMode(FormMain.db.getPayTableCode(billid))].uName +
                    " " + lvItem.SubItems[11].Text;
            }
            else
                unitandtable = "Nạp tiền";

            // Current infoamtion about the bill
            string message = "HĐ " + lvItem.Text + " (" + unitandtable + ")" + "\n";
            // Both strings come in the form "[a,b,...]"; order id 0 is passed here, whereas
            // removePayRecord passes the real order id.
            string codes = FormMain.db.getPayItemCodes(billid, 0),
                counts = FormMain.db.getPayItemCounts(billid, 0);

            // First and the last comma including strings "[" and "]"
            // all codes and counts have a same pattern
            if (codes.Length > 2 && counts.Length > 2)
            {
                // Stripping the first and last characters and splitting gives arrays that line up
                // by position; for "[12,15]" and "[1,0.5]" this gives item 12 × 1 and item 15 ×
                // 0,5 after the dot is turned into a comma.
                string[] itemcodes = codes.Substring(1, codes.Length - 2).Split(new char[] { ',' });
                string[] itemcounts = counts.Substring(1, counts.Length - 2).Split(new char[] { ',' });
                message += "\n" + "Các món:" + "\n";
                for (int i = 0; i < itemcodes.Length; i++)
                    message += "+ " + FormMain.db.getMenuItemName(itemcodes[i], false) + " :  "
                        + itemcounts[i].Replace('.', ',') + " " + FormMain.db.getMenuItemUnit(itemcodes[i]) + "\n";
            }

            // The note of this bill
            string notepay = FormMain.db.getPayNote(billid);
            // A note appears only when it is not empty, set off by blank lines.
            if (notepay != "") message += "\n" + notepay + "\n";

            // Find customer infomation
            Customer cus = FormMain.db.getCustomer(FormMain.db.getPayCustomer(billid), null, null);
            // Customer lines are added only when a customer record is found, and each optional
            // field only when it is not empty.
            if (cus != null)
            {
                message += "\n" + "Khách hàng:\t" + cus.name;
                if (cus.address != "")
                    message += "\n" + "+ Địa chỉ:\t\t" + cus.address;
                if (cus.phone != "")
                    message += "\n" + "+ Điện thoại:\t" + cus.phone;
                if (cus.email != "")
                    message += "\n" + "+ Email:\t\t" + cus.email;
            }

            // View all information about the bill
            MessageBox.Show(message, "Thông tin", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Remove a selected pay record.
        /// </summary>
        private void xóaHóaĐơnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The report reloads only when the deletion really happened; a refused or cancelled
            // delete keeps the current list and page.
            if (removePay(listViewReport.SelectedItems[0]))
                ReportPaySession();
        }

        /// <summary>
        /// Returns true only after the user confirms and removePayRecord succeeds; every earlier
        /// exit returns false without changes.
        /// </summary>
        internal static bool removePay(ListViewItem lvItem)
        {
            int level = 01;
            char privilege = FormMain.UserPrivilege[FormMain.accessType][level];
            if (privilege != '1' && privilege != '2')
            {
                MessageBox.Show("Chức năng xóa hóa đơn chỉ dành cho người dùng cấp cao hơn!",
                    "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // Recharge rows cannot be deleted; this is checked before any database lookup.
            if (lvItem.SubItems[9].Text == "Nạp tiền")
            {
                MessageBox.Show("Không xóa được hóa đơn nạp tiền!", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            int billid, orderid;
            string payprice;
            billid = Convert.ToInt32(lvItem.Tag);
            orderid = Convert.ToInt32(lvItem.Text);
            // The total is taken as displayed text from column 8 so the log entry shows the same
            // amount the user saw.
            payprice = lvItem.SubItems[8].Text;
            string unitandtable = AppConfig.unitConfig[FormMain.db.getTableUnitMode(FormMain.db.getPayTableCode(billid))].uName +
                " " + lvItem.SubItems[11].Text;
            if (MessageBox.Show("Sẽ xóa hóa đơn số " + orderid.ToString("D5") + " (" +
                unitandtable + ")" + "\nBạn có xác nhận không?", "Xóa hóa đơn - " + FormMain.accessName,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return false;
            // Logging and the refresh of FormMain's logs and today's pays happen only after a
            // successful removal.
            if (!removePayRecord(billid, orderid))
                return false;
            FormMain.fm.WriteImpLogs((int)LogType.DeleteBill, string.Format("Xóa hóa đơn số {0} (thành tiền {1} đ)", orderid.ToString("D5"), payprice), FormMain.accessCode);
            FormMain.fm.showTodayLogs();
            FormMain.fm.showTodayPays(-1);
            return true;
        }

        /// <summary>
        /// Marks the pay record deleted, gives its items back to the store and drops its debt.
        /// </summary>
        internal static bool removePayRecord(int billid, int orderid)
        {
            // The pay is marked deleted first; if that fails, stock and debt stay as they are.
            if (FormMain.db.deletePay(billid, orderid, false) == false)
                return false;

            // Return the items of the deleted bill to the store
            string codes = FormMain.db.getPayItemCodes(billid, orderid),
                counts = FormMain.db.getPayItemCounts(billid, orderid);
            // Items are parsed in the same "[a,b]" format as elsewhere; counts use
            // InvariantCulture because they are stored with a dot, for example "0.5" → 0.5.
            if (codes.Length > 2 && counts.Length > 2)
            {
                string[] itemcodes = codes.Substring(1, codes.Length - 2).Split(new char[] { ',' });
                string[] itemcounts = counts.Substring(1, counts.Length - 2).Split(new char[] { ',' });
                for (int i = 0; i < itemcodes.Length; i++)
                {
                    decimal count = Convert.ToDecimal(itemcounts[i], CultureInfo.InvariantCulture);
                    // Zero or negative counts are skipped, so only positive quantities are
                    // returned to the store through a negative sale amount.
                    if (count <= 0) continue;
                    FormMain.db.upinStoreTranSell(itemcodes[i], -count);
                }
            }
            // Runs after the stock update and is not reached when deletePay fails.
            FormMain.db.deleteMoneyDebt(billid, true);
            return true;
        }

        /// <summary>
        /// Open a window that let the user change the amount in Bill.
        /// </summary>
        private void sửaHóaĐơnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The current page and the bill id are kept because ReportPaySession resets curpage to
            // 1 and rebuilds every row object.
            ListViewItem lvItem = listViewReport.SelectedItems[0];
            // The current page is saved before the reload, and the bill is reselected by its id.
            int page = curpage, billid = Convert.ToInt32(lvItem.Tag);
            if (!editPay(lvItem)) return;
            ReportPaySession();
            // Returns to the saved page only if it still exists after the reload; for example page
            // 3 is kept when pagenum is still 3, but if the list shrinks to 2 pages the view stays
            // on page 1.
            if (page <= pagenum && page != curpage)
            {
                curpage = page;
                setReportView();
            }
            // Items are matched by Tag (the pay id) rather than by position, since the reload can
            // change order and contents; TopItem scrolls the edited bill into view.
            foreach (ListViewItem item in listViewReport.Items)
            {
                if (Convert.ToInt32(item.Tag) != billid) continue;
                item.Selected = true;
                listViewReport.TopItem = item;
                break;
            }
        }

        /// <summary>
        /// Opens FormEditPay as a modal dialog and reports true only if it closes with
        /// DialogResult.Yes.
        /// </summary>
        internal static bool editPay(ListViewItem lvItem)
        {
            int level = 01;
            char privilege = FormMain.UserPrivilege[FormMain.accessType][level];
            if (privilege != '1' && privilege != '2')
            {
                MessageBox.Show("Chức năng sửa hóa đơn chỉ dành cho người dùng cấp cao hơn!",
                    "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // Recharge rows are refused before the dialog opens, just as removePay refuses them.
            if (lvItem.SubItems[9].Text == "Nạp tiền")
            {
                MessageBox.Show("Không sửa được hóa đơn nạp tiền!",
                    "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            int billid = Convert.ToInt32(lvItem.Tag);
            int orderid = Convert.ToInt32(lvItem.Text);
            FormEditPay fEditPay = new FormEditPay(billid, orderid);
            bool saved = fEditPay.ShowDialog() == DialogResult.Yes;
            // The dialog is disposed straight after its result is read, because ShowDialog does
            // not dispose the form itself.
            fEditPay.Dispose();
            if (!saved) return false;
            FormMain.fm.showTodayPays(-1);
            return true;
        }

        /// <summary>
        /// Each item clicked will SORT AS ASC or DESC.
        /// </summary>
        private void listViewReport_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking the sorted column again flips the order; clicking another column sorts it
            // ascending.
            if (e.Column == listViewReportColumnSorter.SortColumn)
            {
                if (listViewReportColumnSorter.Order == SortOrder.Ascending)
                    listViewReportColumnSorter.Order = SortOrder.Descending;
                else
                    listViewReportColumnSorter.Order = SortOrder.Ascending;
            }
            else
            {
                listViewReportColumnSorter.SortColumn = e.Column;
                // The header Tag gives the sorter its value type ("1" for id and money columns,
                // "3" for time); headers without a Tag give 0.
                listViewReportColumnSorter.TypeColumn = Convert.ToInt32(listViewReport.Columns[e.Column].Tag);
                listViewReportColumnSorter.Order = SortOrder.Ascending;
            }
            // The first click assigns the sorter, which already sorts the list; later clicks must
            // call Sort explicitly because the sorter object stays the same.
            if (listViewReport.ListViewItemSorter == null)
                listViewReport.ListViewItemSorter = listViewReportColumnSorter; else listViewReport.Sort();
        }

        /// <summary>
        /// View information (see above)
        /// </summary>
        private void listViewReport_DoubleClick(object sender, EventArgs e)
        {
            // Reuses the menu handler so a double-click and "Xem thông tin" show the same details.
            xemThôngTinToolStripMenuItem.PerformClick();
        }
        #region Set ReportView

        /// <summary>
        /// Rebuilds the list from payinfos for curpage; with paging off it shows every record.
        /// </summary>
        void setReportView()
        {
            // The page label is updated before the curpage check, so an empty result shows "Trang
            // 0/0".
            labelPage.Text = "Trang " + curpage.ToString() + "/" + pagenum.ToString();
            listViewReport.Items.Clear();
            if (curpage <= 0) return;
            int I_start;                // Begin of pay segment
            int I_end;                  // End of pay segment
            if (cbxNoPage.Checked == false)
            {
                // Example: 250 records on page 3 gives start 200 and end 299, which is clamped to
                // 249.
                I_start = (curpage - 1) * PAGE_SIZE;
                I_end = (curpage - 1) * PAGE_SIZE + PAGE_SIZE - 1;
                if (I_end > payinfos.Length - 1) I_end = payinfos.Length - 1;
            }
            else
            {
                I_start = 0;
                I_end = payinfos.Length - 1;
            }
            // BeginUpdate/EndUpdate keep the list from redrawing once for each of up to 100 or
            // more added rows.
            listViewReport.BeginUpdate();
            for (int I = I_start; I <= I_end; I++)
            {
                Pay subpay = payinfos[I];
                ListViewItem lvItem = new ListViewItem();

                // The first column shows the bill number from payid, padded to 5 digits, which
                // reprintPay, removePay and editPay read back through Convert.ToInt32.
                lvItem.Text = subpay.payid.ToString("D5");
                // The time uses a 12-hour clock with an AM/PM marker.
                lvItem.SubItems.Add(((DateTime)subpay.time).ToString("dd/MM/yyyy hh:mm tt"));
                string subUserName = FormMain.db.getUserName(subpay.usercode);
                lvItem.SubItems.Add(subUserName);
                string subPayPrice = subpay.rawmoney.ToString("#,0", AppConfig.vnCulture);
                lvItem.SubItems.Add(subPayPrice);
                lvItem.SubItems.Add(subpay.timemoney.ToString("#,0", AppConfig.vnCulture));
                // Values from 1 to 100 are treated as a percentage and shown as "10%"; other
                // values are shown as an amount, and "#,#" turns 0 into an empty cell.
                if (subpay.servicemoney > 0 && subpay.servicemoney <= 100)
                    subPayPrice = subpay.servicemoney + "%";
                else
                    subPayPrice = subpay.servicemoney.ToString("#,#", AppConfig.vnCulture);
                lvItem.SubItems.Add(subPayPrice);
                // Discounts follow the same rule as the service charge: 1–100 is a percent, 0
                // shows blank, anything else is an amount.
                if (subpay.offprice > 0 && subpay.offprice <= 100)
                    subPayPrice = subpay.offprice + "%";
                else
                    subPayPrice = subpay.offprice.ToString("#,#", AppConfig.vnCulture);
                lvItem.SubItems.Add(subPayPrice);
                // A VAT of 0 leaves the cell empty; any other value is shown as a percentage.
                if (subpay.vatprice == 0)
                    subPayPrice = "";
                else
                    subPayPrice = subpay.vatprice + "%";
                lvItem.SubItems.Add(subPayPrice);
                subPayPrice = subpay.money.ToString("#,0", AppConfig.vnCulture);
                lvItem.SubItems.Add(subPayPrice);
                // Column 9 gets the pay type name by index; the "Nạp tiền" check in the action
                // handlers reads this text.
                subPayPrice = AppConfig.payType[subpay.paytype];
                lvItem.SubItems.Add(subPayPrice);
                string subAreaName = FormMain.db.getAreaName(subpay.areacode);
                lvItem.SubItems.Add(subAreaName);
                string subTableName = FormMain.db.getTableName(subpay.tablecode);
                lvItem.SubItems.Add(subTableName);

                // Print list of menu items => Show their info.
                string codes = subpay.itemcodes, counts = subpay.itemcounts,
                    menuItems = "";
                // The codes and counts lists are parsed the same way as in the details pop-up;
                // cbxShowName picks names instead of codes, and it starts unchecked and hidden.
                if (codes.Length > 2 && counts.Length > 2)
                {
                    codes = codes.Substring(1, codes.Length - 2);
                    counts = counts.Substring(1, counts.Length - 2);
                    string[] arrayCode = codes.Split(new char[] { ',' });
                    string[] arrayCount = counts.Split(new char[] { ',' });
                    for (int I2 = 0; I2 < arrayCode.Length; I2++)
                    {
                        if (I2 > 0) menuItems += ", ";
                        if (cbxShowName.Checked == true)
                            menuItems += FormMain.db.getMenuItemName(arrayCode[I2], false);
                        else
                            menuItems += arrayCode[I2];
                        menuItems += " (" +
                            arrayCount[I2].Replace('.', ',') + ")";
                    }
                }
                // The " - " separator is added only when both the item list and the note are
                // present.
                if (subpay.note != "" && menuItems != "") menuItems += " - ";
                menuItems += subpay.note;
                lvItem.SubItems.Add(menuItems);

                // BillID can use as a pay-tag
                lvItem.Tag = subpay.id;
                listViewReport.Items.Add(lvItem);
            }
            listViewReport.EndUpdate();
        }

		/// <summary>
		/// Update and refresh pay-report table in ListView
		/// </summary>
        void ReportPaySession()
        {
            #region Filter sentence in SQL DB
            // The WHERE condition is built as text; the date range uses only the calendar date of
            // each picker and includes both ends.
            String filter;
            filter = "date(time) between '" + dateTimePickerFrom.Value.ToString("yyyy-MM-dd") +
                "' and '" + dateTimePickerTo.Value.ToString("yyyy-MM-dd") + "'";
            int selectedIndex = comboBoxNV.SelectedIndex;
            // Each filter adds a condition only when its combo box is past the placeholder,
            // mapping index i to row or entry i - 1 of the data loaded in the constructor.
            if (selectedIndex > 0)
            {
                // All user
                filter += " and user_code=" + usercns.Rows[selectedIndex - 1][0];
            }
            selectedIndex = comboBoxKTT.SelectedIndex;
            // For pay type the value written is the index itself minus one, which matches its
            // position in AppConfig.payType.
            if (selectedIndex > 0)
            {
                // All pay type
                filter += " and paytype=" + (selectedIndex - 1);
            }
            selectedIndex = comboBoxKV.SelectedIndex;
            if (selectedIndex > 0)
            {
                // All area
                filter += " and area_code=" + areas[selectedIndex - 1].code;
            }
            selectedIndex = comboBoxB.SelectedIndex;
            if (selectedIndex > 0)
            {
                // All table
                filter += " and table_code=" + tablecns.Rows[selectedIndex - 1][0];
            }
            #endregion

            // infoList as [1..N] will be displayed in the ListView
            payinfos = FormMain.db.getPaysOn(" where del<=0 and " + filter);

            #region Display as text output
            // These counters are filled through ref parameters by getPaySessionNum, which receives
            // the same filter.
            long paytotal = 0;
            int paycount = 0;
            int typeCount1 = 0, typeCount2 = 0, typeCount3 = 0, typeCount4 = 0, typeCount5 = 0;
            int dcount = 0, giftBills = 0, guestBills = 0, voucher = 0, vip = 0, charge = 0;
            FormMain.db.getPaySessionNum(filter, ref paytotal, ref typeCount1, ref typeCount2, ref typeCount3, ref typeCount4,
                ref voucher, ref vip, ref typeCount5, ref charge, ref guestBills, ref dcount, ref giftBills, ref paycount);
            labelSum.Text = paycount + " hóa đơn, doanh thu: " + string.Format(AppConfig.vnCulture, "{0:#,0} đ", paytotal);
            // The per-category breakdown is added only when no pay type filter is active.
            if (comboBoxKTT.SelectedIndex == 0)
                labelSum.Text += "  (" + (
                (dcount > 0) ? dcount + " giảm giá, " : "") + (
                (giftBills > 0) ? giftBills + " tặng món, " : "") + (
                (voucher > 0) ? voucher + " voucher, " : "") + (
                (vip > 0) ? vip + " thẻ VIP, " : "") + (
                (guestBills > 0) ? guestBills + " tiếp khách, " : "") + (
                (charge > 0) ? charge + " nạp tiền, " : "") + ")";
            #endregion

            // Pay-report management
            if (payinfos != null)
            {
                if (cbxNoPage.Checked == false)
                {
                    // Pages round up: 250 records give 250 / 100 = 2, plus 1 for the remaining 50,
                    // so 3 pages.
                    this.pagenum = (payinfos.Length / PAGE_SIZE);
                    if (payinfos.Length % PAGE_SIZE > 0) this.pagenum++; // Trang le
                }
                else
                    this.pagenum = 1;
            }
            else
                this.pagenum = 0;
            // Every reload starts at page 1, or at 0 when the query returned null.
            this.curpage = payinfos != null ? 1 : 0;
            // Navigation buttons and the page label appear only when there is more than one page,
            // which is never the case with paging off.
            buttonFirst.Visible = buttonPrev.Visible = buttonNext.Visible = buttonLast.Visible
                = labelPage.Visible = (this.pagenum > 1);

            // List pay items in ListView
            this.setReportView();
        }
        #endregion

        #region Form Load, Paint, Unload
        private void FormReportPay_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer's component container, which owns the context menu, before the
        /// base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
