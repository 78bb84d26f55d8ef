/*
 * Shows running cash totals since the last shift close, either per staff member or as one
 * system-wide row, and per custom receipt printer. It lets the user close a shift or reset a
 * printer for the selected row. Each row's last-closed amount and last reset time are kept in the
 * configs table under keys ending in "_Staff" or "_Printer". Live totals are summed from payments
 * newer than that time. A confirmed close writes the new amount and time back, logs the event and
 * calls LoadSessions so the lists show the new period.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace talvozo
{
    public class FormSession : Form
    {
        private Label labelTitle;
        private const int CS_DROPSHADOW = 0x20000;
        protected override CreateParams CreateParams
        {
            get
            {
                // The drop-shadow bit is OR-ed into the base parameters so the window styles set
                // by the base class are kept.
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= CS_DROPSHADOW;
                return cp;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.listViewStaff = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.listViewPrinter = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.buttonResetStaff = new System.Windows.Forms.Button();
            this.buttonResetPrinter = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.labelMode = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.labelTitle.ForeColor = System.Drawing.Color.SaddleBrown;
            this.labelTitle.Location = new System.Drawing.Point(17, 9);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(66, 15);
            this.labelTitle.TabIndex = 22;
            this.labelTitle.Text = "Sổ kết ca";
            // 
            // listViewStaff
            // 
            this.listViewStaff.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.listViewStaff.FullRowSelect = true;
            this.listViewStaff.GridLines = true;
            this.listViewStaff.HideSelection = false;
            this.listViewStaff.Location = new System.Drawing.Point(20, 56);
            this.listViewStaff.MultiSelect = false;
            this.listViewStaff.Name = "listViewStaff";
            this.listViewStaff.Size = new System.Drawing.Size(462, 232);
            this.listViewStaff.TabIndex = 24;
            this.listViewStaff.UseCompatibleStateImageBehavior = false;
            this.listViewStaff.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Nhân viên";
            this.columnHeader1.Width = 140;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Tiền lần trước";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader2.Width = 85;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Kết ca lần trước";
            this.columnHeader3.Width = 125;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Tiền lúc này";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader4.Width = 85;
            // 
            // listViewPrinter
            // 
            this.listViewPrinter.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.listViewPrinter.FullRowSelect = true;
            this.listViewPrinter.GridLines = true;
            this.listViewPrinter.HideSelection = false;
            this.listViewPrinter.Location = new System.Drawing.Point(20, 322);
            this.listViewPrinter.MultiSelect = false;
            this.listViewPrinter.Name = "listViewPrinter";
            this.listViewPrinter.Size = new System.Drawing.Size(462, 147);
            this.listViewPrinter.TabIndex = 25;
            this.listViewPrinter.UseCompatibleStateImageBehavior = false;
            this.listViewPrinter.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Máy in hóa đơn";
            this.columnHeader5.Width = 140;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Tiền lần trước";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader6.Width = 85;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Reset lần trước";
            this.columnHeader7.Width = 125;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Tiền lúc này";
            this.columnHeader8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader8.Width = 85;
            // 
            // buttonResetStaff
            // 
            this.buttonResetStaff.Location = new System.Drawing.Point(186, 490);
            this.buttonResetStaff.Name = "buttonResetStaff";
            this.buttonResetStaff.Size = new System.Drawing.Size(145, 35);
            this.buttonResetStaff.TabIndex = 26;
            this.buttonResetStaff.Text = "Kết ca nhân viên";
            this.buttonResetStaff.UseVisualStyleBackColor = true;
            this.buttonResetStaff.Click += new System.EventHandler(this.buttonResetStaff_Click);
            // 
            // buttonResetPrinter
            // 
            this.buttonResetPrinter.Location = new System.Drawing.Point(337, 490);
            this.buttonResetPrinter.Name = "buttonResetPrinter";
            this.buttonResetPrinter.Size = new System.Drawing.Size(145, 35);
            this.buttonResetPrinter.TabIndex = 27;
            this.buttonResetPrinter.Text = "Reset máy in hóa đơn";
            this.buttonResetPrinter.UseVisualStyleBackColor = true;
            this.buttonResetPrinter.Click += new System.EventHandler(this.buttonResetPrinter_Click);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(20, 490);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(101, 35);
            this.buttonRefresh.TabIndex = 28;
            this.buttonRefresh.Text = "Làm tươi";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // labelMode
            // 
            this.labelMode.AutoSize = true;
            this.labelMode.Location = new System.Drawing.Point(17, 37);
            this.labelMode.Name = "labelMode";
            this.labelMode.Size = new System.Drawing.Size(112, 13);
            this.labelMode.TabIndex = 29;
            this.labelMode.Text = "Kết ca theo nhân viên";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 303);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(379, 13);
            this.label2.TabIndex = 30;
            this.label2.Text = "Kết ca theo máy in hóa đơn  (Chỉ hiệu lực với chế độ máy in hóa đơn tùy chọn)";
            // 
            // FormSession
            // 
            this.ClientSize = new System.Drawing.Size(501, 543);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelMode);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonResetPrinter);
            this.Controls.Add(this.buttonResetStaff);
            this.Controls.Add(this.listViewPrinter);
            this.Controls.Add(this.listViewStaff);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormSession";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Set only by LoadSessions and read by buttonResetStaff_Click, so a close uses the mode
        /// read at the last load or refresh, not the current config value.
        /// </summary>
        private bool endSessionByTime;
        private Label label2;
        private Label labelMode;
        private IContainer components = null;
        private Button buttonRefresh;
        private Button buttonResetPrinter;
        private Button buttonResetStaff;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ListView listViewPrinter;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ListView listViewStaff;
        private ColumnHeader columnHeader1;
        /// <summary>
        /// InitializeComponent must run first because the next lines use labelTitle, and
        /// LoadSessions fills the lists it creates.
        /// </summary>
        public FormSession()
        {
            InitializeComponent();
            this.labelTitle.Text += " - " + FormMain.accessName;
            FormMain.fm.WriteImpLogs((int)LogType.Report, FormMain.accessName + " xem kết ca giao tiền", FormMain.accessCode);
            LoadSessions();
        }
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            LoadSessions();
        }
        private void buttonResetPrinter_Click(object sender, EventArgs e)
        {
            if (listViewPrinter.SelectedItems.Count == 0) return;
            // The Tag holds the printer name that LoadSessions stored on the row.
            string printerName = listViewPrinter.SelectedItems[0].Tag.ToString();
            // Single quotes are doubled so the name can sit inside a quoted SQL string literal.
            string printerSql = printerName.Replace("'", "''");
            string lastReset = FormMain.db.getConfigString(printerName + "_Printer");
            // One timestamp is both the window's upper bound and the new stored reset time, so the
            // next period starts exactly where this one ends and no payment is counted twice. The
            // yyyy-MM-dd HH:mm:ss format sorts as text in time order, which is what makes the
            // string comparisons on time work.
            string resetTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            long money = 0; int c1 = 0, c2 = 0, c3 = 0, c4 = 0, c5 = 0, c6 = 0, c7 = 0, c8 = 0, c9 = 0, c10 = 0, c11 = 0, billCount = 0;
            // The call fills every ref counter, but only money and billCount are used here.
            FormMain.db.getPaySessionNum("printer='" + printerSql + "' and time > '" + lastReset + "' and time <= '" + resetTime + "'", ref money, ref c1, ref c2, ref c3, ref c4, ref c5, ref c6, ref c7, ref c8, ref c9, ref c10, ref c11, ref billCount);

            // Nothing is written unless the user answers Yes; the totals shown are the ones that
            // will be stored.
            if (System.Windows.Forms.MessageBox.Show("Máy in hóa đơn:\t" + printerName + "\nSố hóa đơn:\t" + billCount + "\nSố tiền:\t\t" + string.Format(AppConfig.vnCulture, "{0:#,0} đ", money) + "\n\nNhấn [Yes] để reset.\nNhấn [No] để bỏ qua.", "Reset máy in hóa đơn", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes)
            {
                lastReset = resetTime;
                // The stored number and time become the "last amount" and "last reset" columns on
                // the next load.
                FormMain.db.ExecuteNonQuery("update configs set number=" + money + ",string='" + lastReset + "' where key='" + printerSql + "_Printer'");
                FormMain.fm.WriteImpLogs((int)LogType.PrinterReset, "Reset máy in hóa đơn " + printerName + " (Số hóa đơn: " + billCount + ", Số tiền: " + string.Format(AppConfig.vnCulture, "{0:#,0} đ", money) + ")", FormMain.accessCode);
                FormMain.fm.showTodayLogs();
                LoadSessions();
            }
        }
        private void buttonResetStaff_Click(object sender, EventArgs e)
        {
            if (listViewStaff.SelectedItems.Count == 0) return;

            // In time mode the only row is the system row with userCode 0, so its key is
            // "0_Staff".
            int userCode = Convert.ToInt32(listViewStaff.SelectedItems[0].Tag); string userName = listViewStaff.SelectedItems[0].Text;
            string lastReset = FormMain.db.getConfigString(userCode + "_Staff");
            // In time mode the filter takes every payment with a non-zero user_code, whichever row
            // is selected; otherwise it takes only the selected user's payments.
            string filter = endSessionByTime ? "user_code!=0" : "user_code=" + userCode;
            string resetTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            filter += " and time > '" + lastReset + "' and time <= '" + resetTime + "'";

            long money = 0; int c1 = 0, c2 = 0, c3 = 0, c4 = 0, c5 = 0, c6 = 0, debtBillCount = 0, c8 = 0, c9 = 0, c10 = 0, c11 = 0, billCount = 0;
            // The seventh counter is read as the number of debt bills and is used only in the log
            // text.
            FormMain.db.getPaySessionNum(filter, ref money, ref c1, ref c2, ref c3, ref c4, ref c5, ref c6, ref debtBillCount, ref c8, ref c9, ref c10, ref c11, ref billCount);
            // Sums only the adjustment-type payments inside the same window, for the net figure in
            // the log.
            long debtMoney = FormMain.db.getPaySumMoney(filter + " and paytype=" + (int)PayType.AdjustMent);

            if (System.Windows.Forms.MessageBox.Show("Nhân viên:\t" + userName + "\nSố hóa đơn:\t" + billCount + "\nSố tiền:\t\t" + string.Format(AppConfig.vnCulture, "{0:#,0} đ", money) + "\n\nNhấn [Yes] để kết ca.\nNhấn [No] để bỏ qua.", buttonResetStaff.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes)
            {
                lastReset = resetTime;
                FormMain.db.ExecuteNonQuery("update configs set number=" + money + ",string='" + lastReset + "' where key='" + userCode + "_Staff'");

                string target = endSessionByTime ? "hệ thống" : "nhân viên " + userName;
                // The net text is added only when adjustments are positive. For example, money
                // 500,000 and debtMoney 120,000 log a net of 380,000 đ.
                string netText = debtMoney <= 0 ? "" : ", Thực thu sau khi trừ " + debtBillCount + " hóa đơn nợ: " + string.Format(AppConfig.vnCulture, "{0:#,0} đ", money - debtMoney);
                FormMain.fm.WriteImpLogs((int)LogType.Sesscom, "Kết ca " + target + " (Số hóa đơn: " + billCount + ", Số tiền: " + string.Format(AppConfig.vnCulture, "{0:#,0} đ", money) + netText + ")", FormMain.accessCode);
                FormMain.fm.showTodayLogs();
                LoadSessions();
            }
        }
        private void LoadSessions()
        {
            // Only a config value of exactly 1 selects time mode; any other value gives per-staff
            // mode.
            endSessionByTime = FormMain.db.getConfigInt("EndSessCom") == 1;
            labelMode.Text = endSessionByTime ? "Kết ca theo thời gian" : "Kết ca theo nhân viên";
            buttonResetStaff.Text = endSessionByTime ? "Kết ca thời gian" : "Kết ca nhân viên";

            // Cleared before refilling so a refresh does not duplicate rows.
            listViewStaff.Items.Clear();
            if (endSessionByTime)
            {
                ListViewItem item; int userCode = 0; string userName = "Hệ thống";

                long lastMoney = FormMain.db.getConfigInt(userCode + "_Staff");
                string lastReset = FormMain.db.getConfigString(userCode + "_Staff");
                // With no stored reset time, the period starts at today's midnight. A row is
                // inserted so that the later "update configs … where key" in the reset handlers
                // has a row to change.
                if (lastReset == "") { lastReset = DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss"); FormMain.db.ExecuteNonQuery("insert into configs (key,number,string) values ('" + userCode + "_Staff',0,'" + lastReset + "')"); }
                // The live total has no upper time bound, unlike the reset handlers, which stop at
                // the moment of the click.
                string filter = "user_code!=0 and time > '" + lastReset + "'"; long currentMoney = FormMain.db.getPaySumMoney(filter);

                // ParseExact throws if the stored string is not in this exact format, and the
                // reset handlers always write it that way.
                DateTime lastTime = DateTime.ParseExact(lastReset, "yyyy-MM-dd HH:mm:ss", null);
                item = new ListViewItem(); item.Tag = userCode; item.Text = userName;
                item.SubItems.Add(string.Format(AppConfig.vnCulture, "{0:#,0} đ", lastMoney));
                item.SubItems.Add(lastTime.ToString("dd/MM/yyyy hh:mm tt"));
                item.SubItems.Add(string.Format(AppConfig.vnCulture, "{0:#,0} đ", currentMoney));
                listViewStaff.Items.Add(item);
            }
            else
            {
                DataTable users = FormMain.db.getUserCNs();
                // Column 0 of each user row is read as the code and column 1 as the display name.
                if (users.Rows.Count > 0)
                    foreach (DataRow row in users.Rows)
                    {
                        int userCode = Convert.ToInt32(row[0]); string userName = row[1].ToString(); long lastMoney = FormMain.db.getConfigInt(userCode + "_Staff");
                        string lastReset = FormMain.db.getConfigString(userCode + "_Staff");
                        if (lastReset == "") { lastReset = DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss"); FormMain.db.ExecuteNonQuery("insert into configs (key,number,string) values ('" + userCode + "_Staff',0,'" + lastReset + "')"); }
                        string filter = "user_code=" + userCode + " and time > '" + lastReset + "'"; long currentMoney = FormMain.db.getPaySumMoney(filter);

                        DateTime lastTime = DateTime.ParseExact(lastReset, "yyyy-MM-dd HH:mm:ss", null);
                        ListViewItem item = new ListViewItem(); item.Tag = userCode; item.Text = userName;
                        item.SubItems.Add(string.Format(AppConfig.vnCulture, "{0:#,0} đ", lastMoney));
                        item.SubItems.Add(lastTime.ToString("dd/MM/yyyy hh:mm tt"));
                        item.SubItems.Add(string.Format(AppConfig.vnCulture, "{0:#,0} đ", currentMoney));
                        listViewStaff.Items.Add(item);
                    }
            }

            listViewPrinter.Items.Clear();
            // The printer list stays empty unless the bill-printer setting starts with this
            // prefix.
            if (!FormMain.billPrinter.StartsWith("<Tự chọn")) return;
            // Names are kept in a comma-wrapped string so the ",name," check matches whole names
            // only. For example, after A and B it holds ",A,B,", and a second A is skipped.
            string seenPrinters = ",";
            foreach (string entry in FormMain.customBPrinters)
            {
                // Entries are expected as two '|'-separated parts; the second part is the printer
                // name, and anything else is skipped.
                string[] parts = entry.Split(new[] { '|' }); if (parts.Length != 2) continue;
                string printerName = parts[1]; if (seenPrinters.Contains("," + printerName + ",")) continue;
                seenPrinters += printerName + ",";
                string printerSql = printerName.Replace("'", "''");

                long lastMoney = FormMain.db.getConfigInt(printerName + "_Printer");
                string lastReset = FormMain.db.getConfigString(printerName + "_Printer");
                if (lastReset == "") { lastReset = DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss"); FormMain.db.ExecuteNonQuery("insert into configs (key,number,string) values ('" + printerSql + "_Printer',0,'" + lastReset + "')"); }
                string filter = "printer='" + printerSql + "' and time > '" + lastReset + "'"; long currentMoney = FormMain.db.getPaySumMoney(filter);

                DateTime lastTime = DateTime.ParseExact(lastReset, "yyyy-MM-dd HH:mm:ss", null);
                // Tag and Text both hold the raw name; buttonResetPrinter_Click reads the Tag.
                var item = new ListViewItem(); item.Tag = printerName; item.Text = printerName;
                item.SubItems.Add(string.Format(AppConfig.vnCulture, "{0:#,0} đ", lastMoney));
                item.SubItems.Add(lastTime.ToString("dd/MM/yyyy hh:mm tt"));
                item.SubItems.Add(string.Format(AppConfig.vnCulture, "{0:#,0} đ", currentMoney));
                listViewPrinter.Items.Add(item);
            }
        }
    }
}
