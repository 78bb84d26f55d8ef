/*
 * Shows a sales report window that totals paid bills in a chosen date range by staff member,
 * payment type, area, table and menu item. The constructor loads each lookup list once into arrays
 * of UserCN or Menu, sets the range to today and runs reportOperation. Every run clears the
 * counters with initReport, reads the matching Pay rows and adds each bill to the arrays with
 * processSessionMoney and processItemMoney. fillListView and fillMenuListView then rebuild the
 * list views. Changing the dates or the first-column choice enables the report button, and each
 * finished run disables it again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace talvozo
{
    public partial class FormReportOperation : Form
    {
        /// <summary>
        /// Win32 window-class style bit that CreateParams ORs into the class style so the window is
        /// drawn with a drop shadow.
        /// </summary>
        private const int CS_DROPSHADOW = 0x20000;
        private Button buttonExcel;
        private Button buttonReport;
        private ColumnHeader clUserStaff;
        private ColumnHeader clUserSum;
        private ColumnHeader clUserMoney;
        private ColumnHeader clPayKind;
        private ColumnHeader clPaySum;
        private ColumnHeader clPayMoney;
        private ColumnHeader clAreaSessions;
        private ColumnHeader clAreaMoney;
        private ColumnHeader clAreaName;
        private ColumnHeader clSum;
        private ColumnHeader clTableMoney;
        private ColumnHeader clTableName;
        private ColumnHeader clItemId;
        private ColumnHeader clItemName;
        private ColumnHeader clItemUnit;
        private ColumnHeader clItemSum;
        private ColumnHeader clItemNoff;
        private ColumnHeader clItemMoney;
        private ColumnHeader clVoff;
        private ColumnHeader clItemValues;
        private ComboBox comboBoxFirstCol;
        private DateTimePicker dateTimePickerFrom;
        private DateTimePicker dateTimePickerTo;
        private Label labelFrom;
        private Label labelSum;
        private Label labelEqual;
        private Label labelCost;
        private Label labelFilter;
        private Label labelTitle;
        private Label labelFirstCol;
        /// <summary>
        /// One aggregation row shared by staff, payment types, areas and tables: code is the key
        /// matched against the Pay fields, name is the displayed text, and count and money are the
        /// bill count and revenue that reportOperation builds up.
        /// </summary>
        struct UserCN
        {
            public int code;
            public string name;
            public int count;
            public double money;
        }
        /// <summary>
        /// One menu item. code is matched as a string against the codes parsed from each bill.
        /// category indexes menuCategorys and kind indexes AppConfig.menuKind. count and noff are
        /// decimal quantities, so fractional amounts add up exactly, while voff and money are
        /// whole-currency totals.
        /// </summary>
        struct Menu
        {
            public string code;
            public string name;
            public string unit;
            public int category;
            public int kind;
            public decimal count;
            public decimal noff;
            public int voff;
            public int money;
        }
        /// <summary>
        /// These start as empty arrays rather than null, so initReport and fillListView can loop
        /// over them when a lookup query returns no rows; pays is filled unconditionally in the
        /// constructor before the first run.
        /// </summary>
        private UserCN[] users = new UserCN[0];
        private UserCN[] pays = null;
        private UserCN[] areas = new UserCN[0];
        private int[] sum = null;
        private Menu[] menus = new Menu[0];
        private int[] items = null;
        private UserCN[] tables = new UserCN[0];
        private IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the controls and wires the events. Both date pickers and the first-column combo
        /// share blankControl_ValueChanged. Numeric columns carry Tag "1" or "2", which the
        /// ColumnClick handlers pass to the sorter as TypeColumn. Text columns have no Tag, and
        /// Convert.ToInt32 on a null Tag yields 0. listViewKTT is added to the form rather than to
        /// a tab and starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            //Init components
            this.dateTimePickerFrom = new DateTimePicker();
            this.labelFrom = new Label();
            this.labelEqual = new Label();
            this.dateTimePickerTo = new DateTimePicker();
            this.buttonReport = new Button();
            this.listViewNhanVien = new ListView();
            this.clUserStaff = new ColumnHeader();
            this.clUserSum = new ColumnHeader();
            this.clUserMoney = new ColumnHeader();
            this.listViewKhuVuc = new ListView();
            this.clAreaName = new ColumnHeader();
            this.clAreaSessions = new ColumnHeader();
            this.clAreaMoney = new ColumnHeader();
            this.listViewBan_Phong = new ListView();
            this.clTableName = new ColumnHeader();
            this.clSum = new ColumnHeader();
            this.clTableMoney = new ColumnHeader();
            this.listViewMon = new ListView();
            this.clItemId = new ColumnHeader();
            this.clItemName = new ColumnHeader();
            this.clItemUnit = new ColumnHeader();
            this.clItemSum = new ColumnHeader();
            this.clItemNoff = new ColumnHeader();
            this.clVoff = new ColumnHeader();
            this.clItemMoney = new ColumnHeader();
            this.listViewKTT = new ListView();
            this.clPayKind = new ColumnHeader();
            this.clPaySum = new ColumnHeader();
            this.clPayMoney = new ColumnHeader();
            this.labelTitle = new Label();
            this.buttonExcel = new Button();
            this.labelSum = new Label();
            this.labelCost = new Label();
            this.labelFilter = new Label();
            this.comboBoxFirstCol = new ComboBox();
            this.labelFirstCol = new Label();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.tabPage3 = new TabPage();
            this.tabPage4 = new TabPage();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dateTimePickerFrom.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerFrom.Location = new Point(43, 38);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new Size(262, 20);
            this.dateTimePickerFrom.TabIndex = 8;
            this.dateTimePickerFrom.ValueChanged += new EventHandler(blankControl_ValueChanged);
            //
            //labelFrom
            //
            this.labelFrom.AutoSize = true;
            this.labelFrom.Location = new Point(17, 41);
            this.labelFrom.Name = "label1";
            this.labelFrom.Size = new Size(20, 13);
            this.labelFrom.TabIndex = 1;
            this.labelFrom.Text = "Từ";
            //
            //labelEqual
            //
            this.labelEqual.AutoSize = true;
            this.labelEqual.Location = new Point(17, 61);
            this.labelEqual.Name = "label2";
            this.labelEqual.Size = new Size(27, 13);
            this.labelEqual.TabIndex = 3;
            this.labelEqual.Text = "Đến";
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dateTimePickerTo.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerTo.Location = new Point(43, 61);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new Size(262, 20);
            this.dateTimePickerTo.TabIndex = 9;
            this.dateTimePickerTo.ValueChanged += new EventHandler(blankControl_ValueChanged);
            // 
            // buttonReport
            // 
            this.buttonReport.Enabled = false;
            this.buttonReport.Location = new Point(576, 35);
            this.buttonReport.Name = "buttonReport";
            this.buttonReport.Size = new Size(104, 25);
            this.buttonReport.TabIndex = 0;
            this.buttonReport.Text = "Thống kê";
            this.buttonReport.UseVisualStyleBackColor = true;
            this.buttonReport.Click += new EventHandler(report_Click);
            // 
            // listViewNhanVien
            // 
            this.listViewNhanVien.Columns.AddRange(new ColumnHeader[] { this.clUserStaff, this.clUserSum, this.clUserMoney });
            this.listViewNhanVien.FullRowSelect = true;
            this.listViewNhanVien.GridLines = true;
            this.listViewNhanVien.Location = new Point(0, 0);
            this.listViewNhanVien.Name = "listViewNhanVien";
            this.listViewNhanVien.Size = new Size(635, 421);
            this.listViewNhanVien.TabIndex = 3;
            this.listViewNhanVien.UseCompatibleStateImageBehavior = false;
            this.listViewNhanVien.View = View.Details;
            this.listViewNhanVien.ColumnClick += new ColumnClickEventHandler(listViewNhanVien_ColumnClick);
            this.listViewNhanVien.DoubleClick += new EventHandler(listViewNhanVien_DoubleClick);
            // 
            // clUserStaff
            // 
            this.clUserStaff.Text = "Nhân viên";
            this.clUserStaff.Width = 90;
            // 
            // clUserSum
            // 
            this.clUserSum.Tag = "1";
            this.clUserSum.Text = "Số h/đơn";
            this.clUserSum.TextAlign = HorizontalAlignment.Center;
            // 
            // clUserMoney
            // 
            this.clUserMoney.Tag = "1";
            this.clUserMoney.Text = "Doanh thu (đ)";
            this.clUserMoney.TextAlign = HorizontalAlignment.Right;
            this.clUserMoney.Width = 80;
            // 
            // listViewKhuVuc
            // 
            this.listViewKhuVuc.Columns.AddRange(new ColumnHeader[] { 
                this.clAreaName,
                this.clAreaSessions,
                this.clAreaMoney});
            this.listViewKhuVuc.FullRowSelect = true;
            this.listViewKhuVuc.GridLines = true;
            this.listViewKhuVuc.Location = new Point(0, 0);
            this.listViewKhuVuc.Name = "listViewKhuVuc";
            this.listViewKhuVuc.Size = new Size(635, 421);
            this.listViewKhuVuc.TabIndex = 5;
            this.listViewKhuVuc.UseCompatibleStateImageBehavior = false;
            this.listViewKhuVuc.View = View.Details;
            this.listViewKhuVuc.ColumnClick += new ColumnClickEventHandler(listViewKhuVuc_ColumnClick);
            // 
            // clAreaName
            // 
            this.clAreaName.Text = "Khu vực";
            this.clAreaName.Width = 80;
            // 
            // clAreaSessions
            // 
            this.clAreaSessions.Tag = "1";
            this.clAreaSessions.Text = "Số h/đơn";
            this.clAreaSessions.TextAlign = HorizontalAlignment.Center;
            // 
            // clAreaMoney
            // 
            this.clAreaMoney.Tag = "1";
            this.clAreaMoney.Text = "Doanh thu (đ)";
            this.clAreaMoney.TextAlign = HorizontalAlignment.Right;
            this.clAreaMoney.Width = 80;
            // 
            // listViewBan_Phong
            // 
            this.listViewBan_Phong.Columns.AddRange(new ColumnHeader[] { 
                this.clTableName,
                this.clSum,
                this.clTableMoney});
            this.listViewBan_Phong.FullRowSelect = true;
            this.listViewBan_Phong.GridLines = true;
            this.listViewBan_Phong.Location = new Point(0, 0);
            this.listViewBan_Phong.Name = "listViewBan_Phong";
            this.listViewBan_Phong.Size = new Size(635, 421);
            this.listViewBan_Phong.TabIndex = 6;
            this.listViewBan_Phong.UseCompatibleStateImageBehavior = false;
            this.listViewBan_Phong.View = View.Details;
            this.listViewBan_Phong.ColumnClick += new ColumnClickEventHandler(listViewBan_Phong_ColumnClick);
            // 
            // clTableName
            // 
            this.clTableName.Text = "Điểm bán";
            this.clTableName.Width = 80;
            // 
            // clSum
            // 
            this.clSum.Tag = "1";
            this.clSum.Text = "Số h/đơn";
            this.clSum.TextAlign = HorizontalAlignment.Center;
            // 
            // clTableMoney
            // 
            this.clTableMoney.Tag = "1";
            this.clTableMoney.Text = "Doanh thu (đ)";
            this.clTableMoney.TextAlign = HorizontalAlignment.Right;
            this.clTableMoney.Width = 80;
            // 
            // listViewMon
            // 
            this.listViewMon.Columns.AddRange(new ColumnHeader[] { 
                this.clItemId, 
                this.clItemName, 
                this.clItemUnit, 
                this.clItemSum, 
                this.clItemNoff, 
                this.clVoff, 
                this.clItemMoney});
            this.listViewMon.FullRowSelect = true;
            this.listViewMon.GridLines = true;
            this.listViewMon.Location = new Point(0, 0);
            this.listViewMon.Name = "listViewMon";
            this.listViewMon.Size = new Size(635, 421);
            this.listViewMon.TabIndex = 7;
            this.listViewMon.UseCompatibleStateImageBehavior = false;
            this.listViewMon.View = View.Details;
            this.listViewMon.ColumnClick += new ColumnClickEventHandler(listViewMon_ColumnClick);
            // 
            // clItemId
            // 
            this.clItemId.Text = "Mã";
            this.clItemId.Width = 20;
            // 
            // clItemName
            // 
            this.clItemName.Text = "Tên món";
            this.clItemName.Width = 130;
            // 
            // clItemUnit
            // 
            this.clItemUnit.Text = "ĐVT";
            this.clItemUnit.TextAlign = HorizontalAlignment.Center;
            this.clItemUnit.Width = 50;
            // 
            // clItemSum
            // 
            this.clItemSum.Tag = "2";
            this.clItemSum.Text = "Số lượng";
            this.clItemSum.TextAlign = HorizontalAlignment.Center;
            this.clItemSum.Width = 55;
            // 
            // clItemNoff
            // 
            this.clItemNoff.Tag = "2";
            this.clItemNoff.Text = "Số giảm";
            this.clItemNoff.TextAlign = HorizontalAlignment.Center;
            this.clItemNoff.Width = 50;
            // 
            // clVoff
            // 
            this.clVoff.Tag = "1";
            this.clVoff.Text = "Tiền giảm (đ)";
            this.clVoff.TextAlign = HorizontalAlignment.Right;
            this.clVoff.Width = 75;
            // 
            // clItemMoney
            // 
            this.clItemMoney.Tag = "1";
            this.clItemMoney.Text = "Doanh thu (đ)";
            this.clItemMoney.TextAlign = HorizontalAlignment.Right;
            this.clItemMoney.Width = 80;
            // 
            // listViewKTT
            // 
            this.listViewKTT.Columns.AddRange(new ColumnHeader[] { 
                this.clPayKind, 
                this.clPaySum, 
                this.clPayMoney});
            this.listViewKTT.FullRowSelect = true;
            this.listViewKTT.GridLines = true;
            this.listViewKTT.Location = new Point(288, 0);
            this.listViewKTT.Name = "listViewKTT";
            this.listViewKTT.Size = new Size(242, 19);
            this.listViewKTT.TabIndex = 4;
            this.listViewKTT.UseCompatibleStateImageBehavior = false;
            this.listViewKTT.View = View.Details;
            this.listViewKTT.Visible = false;
            this.listViewKTT.ColumnClick += new ColumnClickEventHandler(listViewKTT_ColumnClick);
            // 
            // clPayKind
            // 
            this.clPayKind.Text = "Kiểu thanh toán";
            this.clPayKind.Width = 90;
            // 
            // clPaySum
            // 
            this.clPaySum.Tag = "1";
            this.clPaySum.Text = "Số h/đơn";
            this.clPaySum.TextAlign = HorizontalAlignment.Center;
            // 
            // clPayMoney
            // 
            this.clPayMoney.Tag = "1";
            this.clPayMoney.Text = "Doanh thu (đ)";
            this.clPayMoney.TextAlign = HorizontalAlignment.Right;
            this.clPayMoney.Width = 80;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.labelTitle.ForeColor = Color.SaddleBrown;
            this.labelTitle.Location = new Point(17, 9);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(130, 15);
            this.labelTitle.TabIndex = 18;
            this.labelTitle.Text = "Thống kê bán hàng";
            // 
            // buttonExcel
            // 
            this.buttonExcel.FlatAppearance.BorderColor = Color.Gray;
            this.buttonExcel.Location = new Point(576, 66);
            this.buttonExcel.Name = "buttonExcel";
            this.buttonExcel.Size = new Size(104, 25);
            this.buttonExcel.TabIndex = 23;
            this.buttonExcel.Text = "Xuất ra Excel";
            this.buttonExcel.UseVisualStyleBackColor = true;
            this.buttonExcel.Click += new EventHandler(excel_Click);
            // 
            // labelSum
            // 
            this.labelSum.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelSum.Location = new Point(16, 570);
            this.labelSum.Name = "labelSum";
            this.labelSum.Size = new Size(658, 31);
            this.labelSum.TabIndex = 28;
            this.labelSum.Text = "Tổng cộng";
            this.labelSum.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelCost
            // 
            this.labelCost.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelCost.Location = new Point(15, 549);
            this.labelCost.Name = "labelCost";
            this.labelCost.Size = new Size(659, 21);
            this.labelCost.TabIndex = 29;
            this.labelCost.Text = "Giá vốn";
            this.labelCost.TextAlign = ContentAlignment.BottomLeft;
            // 
            // labelFilter
            // 
            this.labelFilter.AutoSize = true;
            this.labelFilter.ForeColor = Color.Blue;
            this.labelFilter.Location = new Point(501, 61);
            this.labelFilter.Name = "labelFilter";
            this.labelFilter.Size = new Size(29, 13);
            this.labelFilter.TabIndex = 34;
            this.labelFilter.Text = "Filter";
            this.labelFilter.Visible = false;
            this.labelFilter.Click += new EventHandler(labelFilter_Click);
            // 
            // comboBoxFirstCol
            // 
            this.comboBoxFirstCol.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxFirstCol.FormattingEnabled = true;
            this.comboBoxFirstCol.Items.AddRange(new object[] {
            "Mã",
            "Nhóm",
            "Loại"});
            this.comboBoxFirstCol.Location = new Point(489, 37);
            this.comboBoxFirstCol.Name = "comboBoxFirstCol";
            this.comboBoxFirstCol.Size = new Size(57, 21);
            this.comboBoxFirstCol.TabIndex = 35;
            this.comboBoxFirstCol.Visible = false;
            this.comboBoxFirstCol.SelectedIndexChanged += new EventHandler(blankControl_ValueChanged);
            //
            //labelFirstCol
            //
            this.labelFirstCol.AutoSize = true;
            this.labelFirstCol.Location = new Point(362, 41);
            this.labelFirstCol.Name = "label3";
            this.labelFirstCol.Size = new Size(121, 13);
            this.labelFirstCol.TabIndex = 36;
            this.labelFirstCol.Text = "Cột đầu danh sách món";
            this.labelFirstCol.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Location = new Point(20, 90);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(660, 456);
            this.tabControl1.TabIndex = 37;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.listViewNhanVien);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(652, 430);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Nhân viên";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.listViewKhuVuc);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(652, 430);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Khu vực";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.listViewBan_Phong);
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new Size(652, 430);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Điểm bán";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.listViewMon);
            this.tabPage4.Location = new Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new Padding(3);
            this.tabPage4.Size = new Size(652, 430);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Menu(món)";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // FormReportOperation
            // 
            this.ClientSize = new Size(687, 610);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.listViewKTT);
            this.Controls.Add(this.labelFirstCol);
            this.Controls.Add(this.comboBoxFirstCol);
            this.Controls.Add(this.labelFilter);
            this.Controls.Add(this.labelCost);
            this.Controls.Add(this.labelSum);
            this.Controls.Add(this.buttonExcel);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.buttonReport);
            this.Controls.Add(this.labelEqual);
            this.Controls.Add(this.dateTimePickerTo);
            this.Controls.Add(this.labelFrom);
            this.Controls.Add(this.dateTimePickerFrom);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FormReportOperation";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Called by WinForms when the window handle is created; the base parameters are extended
        /// rather than replaced so the usual form styles are kept.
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
        #region Form0
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private ListView listViewNhanVien;
        private ListView listViewKhuVuc;
        private ListView listViewBan_Phong;
        private ListView listViewMon;
        private ListView listViewKTT;
        /// <summary>
        /// Each sorter is created in the constructor but attached to its list view only on the
        /// first header click, so until then rows stay in the order fillListView added them.
        /// </summary>
        private ListViewColumnSorter listViewNhanVienColumnSorter;
        private ListViewColumnSorter listViewMonColumnSorter;
        private ListViewColumnSorter listViewBan_PhongColumnSorter;
        private ListViewColumnSorter listViewKTTColumnSorter;
        private ListViewColumnSorter listViewKhuVucColumnSorter;
        #endregion
        /// <summary>
        /// Indexed by Menu.category. The fixed first entry sits at index 0, so configured
        /// categories start at index 1.
        /// </summary>
        private string[] menuCategorys = null;

        /// <summary>
        /// Runs in a fixed order: sorters before InitializeComponent, lookup data before the first
        /// reportOperation, because the report only adds into entries that already exist.
        /// </summary>
        public FormReportOperation()
        {
            listViewNhanVienColumnSorter = new ListViewColumnSorter(-1);
            listViewKTTColumnSorter = new ListViewColumnSorter(-1);
            listViewKhuVucColumnSorter = new ListViewColumnSorter(-1);
            listViewBan_PhongColumnSorter = new ListViewColumnSorter(0);
            listViewMonColumnSorter = new ListViewColumnSorter(0);
            this.InitializeComponent();
            labelTitle.Text += " - " + FormMain.accessName;
            // Records in the log that the current user opened the sales report.
            FormMain.fm.WriteImpLogs((int)LogType.Report, FormMain.accessName + " xem thống kê bán hàng", FormMain.accessCode);
            UserCN cn;
            DateTime now = DateTime.Today;
            // Setting both pickers fires ValueChanged and enables the report button; the
            // reportOperation call at the end of the constructor disables it again.
            dateTimePickerFrom.Value = new System.DateTime(now.Year, now.Month, now.Day, 0, 0, 0);
            // The default range covers today from 00:00:00 to 23:59:59, both ends inclusive in the
            // BETWEEN clause that reportOperation builds.
            dateTimePickerTo.Value = new System.DateTime(now.Year, now.Month, now.Day, 23, 59, 59);
            // Column 0 is taken as the numeric staff code and column 1 as the display name;
            // getTableCNs is read the same way below.
            DataTable dt = FormMain.db.getUserCNs();
            if (dt.Rows.Count > 0)
            {
                users = new UserCN[dt.Rows.Count];
                int n = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    cn = new UserCN();
                    cn.code = Convert.ToInt32(dr[0]);
                    cn.name = dr[1].ToString();
                    users[n++] = cn;
                }
            }
            // getAreas may return null, in which case areas keeps its empty array.
            Area[] areas1 = FormMain.db.getAreas();
            if (areas1 != null)
            {
                areas = new UserCN[areas1.Length];
                int n = 0;
                foreach (Area area in areas1)
                {
                    cn = new UserCN();
                    cn.code = area.code;
                    cn.name = area.name;
                    areas[n++] = cn;
                }
            }
            dt = FormMain.db.getTableCNs();
            if (dt.Rows.Count > 0)
            {
                this.tables = new UserCN[dt.Rows.Count];
                int n = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    cn = new UserCN();
                    cn.code = Convert.ToInt32(dr[0]);
                    cn.name = dr[1].ToString();
                    tables[n++] = cn;
                }
            }
            // Columns 0 to 4 are code, name, unit, category index and kind index, in that order.
            dt = FormMain.db.getMenuItemCNUa(false);
            if (dt.Rows.Count > 0)
            {
                menus = new Menu[dt.Rows.Count];
                int n = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    Menu m = new Menu();
                    m.code = dr[0].ToString();
                    m.name = dr[1].ToString();
                    m.unit = dr[2].ToString();
                    m.category = Convert.ToInt32(dr[3]);
                    m.kind = Convert.ToInt32(dr[4]);
                    menus[n++] = m;
                }
            }
            //Thanh toán
            pays = new UserCN[AppConfig.payType.Length];
            // The array position is used as the code, so a bill's paytype must equal the index of
            // its entry in AppConfig.payType to be counted.
            int i = 0;
            for (int j = 0; j < AppConfig.payType.Length; j++)
            {
                cn = new UserCN();
                cn.code = j;
                cn.name = AppConfig.payType[j];
                pays[i++] = cn;
            }
            // The setting is a '|'-separated list; for "A|B" the result is the fixed first label,
            // then "A", then "B", which keeps category numbering starting at 1.
            string categorys = FormMain.db.getConfigString("menucategorys");
            if (categorys != "")
                menuCategorys = ("Không rõ|" + categorys).Split('|');
            else
                menuCategorys = "Không rõ|Cà phê|Lipton - Trà|Nước đóng chai|Nước hộp lon|Sinh tố|Điểm tâm|Hải sản|Thứ khác|".Split('|');
            items = new int[AppConfig.menuKind.Length];
            // Setting the index raises SelectedIndexChanged, which also enables the report button
            // before the first run.
            comboBoxFirstCol.SelectedIndex = 0;
            string str1 = "Thống kê trong ô này là thuần theo món (không tính đến tiền giờ, phụ thu, giảm giá, VAT theo hóa đơn)";
            ToolTip tip = new ToolTip();
            tip.AutoPopDelay = 10000;
            tip.InitialDelay = 900;
            tip.ReshowDelay = 900;
            tip.SetToolTip(this.listViewMon, str1);
            tip.SetToolTip(this.listViewNhanVien, "Nhấn đúp chuột vào nhân viên để lọc thống kê bán hàng theo nhân viên đó");
            reportOperation();
        }
        /// <summary>
        /// Exports the staff, area, table and item lists under one title holding the date range
        /// and, when a staff filter is active, the filter text. The success message appears only
        /// when ToFormattedExcel returns true.
        /// </summary>
        private void excel_Click(object sender, EventArgs e)
        {
            string title = string.Format("Thống kê bán hàng từ {0} đến {1}", dateTimePickerFrom.Value.ToString("dd/MM/yyyy HH:mm"), dateTimePickerTo.Value.ToString("dd/MM/yyyy HH:mm"));
            if (labelFilter.Visible)
                title += " - " + labelFilter.Text;
            if (ExcelAdapter.ToFormattedExcel(title, new ListView[] { listViewNhanVien, listViewKhuVuc, listViewBan_Phong, listViewMon }, @"Report\ThongKe.xls", false))
            {
                MessageBox.Show("Đã xuất dữ liệu ra Excel thành công!\nFile: Report\\ThongKe.xls", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Hides the filter label and reruns with no filter, so a plain report click always drops
        /// any staff filter.
        /// </summary>
        private void report_Click(object sender, EventArgs e)
        {
            labelFilter.Hide();
            this.reportOperation(null);
        }
        /// <summary>
        /// Enabling the button marks the shown figures as out of date for the current inputs.
        /// </summary>
        private void blankControl_ValueChanged(object sender, EventArgs e)
        {
            buttonReport.Enabled = true;
        }
        /// <summary>
        /// Clicking the filter text clears the filter by reusing report_Click. Button.PerformClick
        /// does nothing while the button is disabled, which is why the double-click handler
        /// re-enables it.
        /// </summary>
        private void labelFilter_Click(object sender, EventArgs e)
        {
            buttonReport.PerformClick();
        }

        #region Column Sort
        /// <summary>
        /// All five header handlers follow the same pattern. Clicking the column already sorted
        /// flips the direction; clicking another column sorts it ascending, with its Tag telling
        /// the sorter how to compare values. The first click attaches the sorter, and that
        /// assignment itself sorts the list; later clicks call Sort explicitly.
        /// </summary>
        void listViewKhuVuc_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            int iType;
            // Determine if clicked column is already the column that is being sorted.
            if (e.Column == listViewKhuVucColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (listViewKhuVucColumnSorter.Order == SortOrder.Ascending)
                {
                    listViewKhuVucColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    listViewKhuVucColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                listViewKhuVucColumnSorter.SortColumn = e.Column;
                // Tag is "1" or "2" on numeric columns and absent on text columns, giving type 0.
                iType = Convert.ToInt32(listViewKhuVuc.Columns[e.Column].Tag);
                listViewKhuVucColumnSorter.TypeColumn = iType;
                listViewKhuVucColumnSorter.Order = SortOrder.Ascending;
            }
            // Perform the sort with these new sort options.
            if (this.listViewKhuVuc.ListViewItemSorter == null)
                this.listViewKhuVuc.ListViewItemSorter = this.listViewKhuVucColumnSorter;
            else
                this.listViewKhuVuc.Sort();
        }
        /// <summary>
        /// Same toggle-and-sort logic, applied to the payment-type list.
        /// </summary>
        void listViewKTT_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            int iType;
            // Determine if clicked column is already the column that is being sorted.
            if (e.Column == listViewKTTColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (listViewKTTColumnSorter.Order == SortOrder.Ascending)
                {
                    listViewKTTColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    listViewKTTColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                listViewKTTColumnSorter.SortColumn = e.Column;
                iType = Convert.ToInt32(listViewKTT.Columns[e.Column].Tag);
                listViewKTTColumnSorter.TypeColumn = iType;
                listViewKTTColumnSorter.Order = SortOrder.Ascending;
            }
            // Perform the sort with these new sort options.
            if (this.listViewKTT.ListViewItemSorter == null)
                this.listViewKTT.ListViewItemSorter = this.listViewKTTColumnSorter;
            else
                this.listViewKTT.Sort();
        }
        /// <summary>
        /// Same toggle-and-sort logic, applied to the staff list.
        /// </summary>
        void listViewNhanVien_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            int iType;
            // Determine if clicked column is already the column that is being sorted.
            if (e.Column == listViewNhanVienColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (listViewNhanVienColumnSorter.Order == SortOrder.Ascending)
                {
                    listViewNhanVienColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    listViewNhanVienColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                listViewNhanVienColumnSorter.SortColumn = e.Column;
                iType = Convert.ToInt32(listViewNhanVien.Columns[e.Column].Tag);
                listViewNhanVienColumnSorter.TypeColumn = iType;
                listViewNhanVienColumnSorter.Order = SortOrder.Ascending;
            }
            // Perform the sort with these new sort options.
            if (this.listViewNhanVien.ListViewItemSorter == null)
                this.listViewNhanVien.ListViewItemSorter = this.listViewNhanVienColumnSorter;
            else
                this.listViewNhanVien.Sort();
        }
        /// <summary>
        /// Same toggle-and-sort logic, applied to the item list; the first column may show code,
        /// category or kind depending on the combo.
        /// </summary>
        void listViewMon_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            int iType;
            // Determine if clicked column is already the column that is being sorted.
            if (e.Column == listViewMonColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (listViewMonColumnSorter.Order == SortOrder.Ascending)
                {
                    listViewMonColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    listViewMonColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                listViewMonColumnSorter.SortColumn = e.Column;
                iType = Convert.ToInt32(listViewMon.Columns[e.Column].Tag);
                listViewMonColumnSorter.TypeColumn = iType;
                listViewMonColumnSorter.Order = SortOrder.Ascending;
            }
            // Perform the sort with these new sort options.
            if (this.listViewMon.ListViewItemSorter == null)
                this.listViewMon.ListViewItemSorter = this.listViewMonColumnSorter;
            else
                this.listViewMon.Sort();
        }
        /// <summary>
        /// Same toggle-and-sort logic, applied to the table list.
        /// </summary>
        void listViewBan_Phong_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            int iType;
            // Determine if clicked column is already the column that is being sorted.
            if (e.Column == listViewBan_PhongColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (listViewBan_PhongColumnSorter.Order == SortOrder.Ascending)
                {
                    listViewBan_PhongColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    listViewBan_PhongColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                listViewBan_PhongColumnSorter.SortColumn = e.Column;
                iType = Convert.ToInt32(listViewBan_Phong.Columns[e.Column].Tag);
                listViewBan_PhongColumnSorter.TypeColumn = iType;
                listViewBan_PhongColumnSorter.Order = SortOrder.Ascending;
            }
            // Perform the sort with these new sort options.
            if (this.listViewBan_Phong.ListViewItemSorter == null)
                this.listViewBan_Phong.ListViewItemSorter = this.listViewBan_PhongColumnSorter;
            else
                this.listViewBan_Phong.Sort();
        }
        #endregion Column Sort
        #region Filter
        /// <summary>
        /// Reruns the report for one staff member. The row Tag holds the staff code set by
        /// fillListView, and it is added to the query as an extra "user_code=" condition.
        /// </summary>
        private void listViewNhanVien_DoubleClick(object sender, EventArgs e)
        {
            // Multiple or zero selections are ignored, so the filter always names exactly one
            // staff member.
            if (listViewNhanVien.SelectedItems.Count != 1)
                return;
            int code = Convert.ToInt32(listViewNhanVien.SelectedItems[0].Tag);
            labelFilter.Text = "Lọc theo nhân viên: " + FormMain.db.getUserName(code);
            labelFilter.Show();
            reportOperation("user_code=" + code);
            // reportOperation ends by disabling the button, so it is enabled again here to let the
            // filter label's click (PerformClick) clear the filter.
            buttonReport.Enabled = true;
        }
        #endregion Filter

        /// <summary>
        /// Every aggregate array is reset before each run, because the processing only ever adds to
        /// the counts. Users, areas, tables and menus stay empty when their query returns no rows.
        /// </summary>
        private void initReport()
        {
                // Counters are written through the array index because foreach over a struct array
                // yields copies, and the loop variable cannot be assigned.
                int i = 0;
                foreach (UserCN cn in users)
                {
                    users[i].count = 0;
                    users[i].money = 0;
                    i++;
                }
                i = 0;
                foreach (UserCN pay in pays)
                {
                    pays[i].count = 0;
                    pays[i].money = 0;
                    i++;
                }
                i = 0;
                foreach (UserCN cn in areas)
                {
                    areas[i].count = 0;
                    areas[i].money = 0;
                    i++;
                }
                i = 0;
                foreach (UserCN cn in tables)
                {
                    tables[i].count = 0;
                    tables[i].money = 0;
                    i++;
                }
                i = 0;
                foreach (Menu m in menus)
                {
                    menus[i].count = 0;
                    menus[i].noff = 0;
                    menus[i].voff = 0;
                    menus[i].money = 0;
                    i++;
                }
        }
        /// <summary>
        /// Linear search by code. The first matching entry gets one more bill and the given money,
        /// for example a 50000 bill for staff code 3 adds 1 and 50000 to that entry. Codes with no
        /// entry are silently ignored.
        /// </summary>
        private void processSessionMoney(ref UserCN[] s, int code, int money)
        {
            for (int i=0; i<s.Length; i++)
            {
                if (s[i].code == code)
                {
                    s[i].count++;
                    s[i].money += money;
                    return;
                }
            }
        }
        /// <summary>
        /// Same search for menu items by string code, adding quantity, discounted quantity,
        /// discount money and net money to the first match; unknown codes are ignored.
        /// </summary>
        private void processItemMoney(ref Menu[] s, string code, decimal amount, decimal noff, int voff, int money)
        {
            for (int i=0; i<s.Length; i++)
            {
                if (s[i].code == code)
                {
                    s[i].count += amount;
                    s[i].noff += noff;
                    s[i].voff += voff;
                    s[i].money += money;
                    return;
                }
            }
        }
        /// <summary>
        /// Rebuilds every list from the bills in the picked range, optionally narrowed by an extra
        /// SQL condition such as the staff filter.
        /// </summary>
        private void reportOperation(string filter = null)
        {
            initReport();
            // Dates are written as yyyy-MM-dd HH:mm:ss so the text does not depend on the UI
            // culture.
            string s = "time between '" + dateTimePickerFrom.Value.ToString("yyyy-MM-dd HH:mm:ss") + "' and '" + dateTimePickerTo.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'";
            if (filter != null)
                s = s + " and " + filter;
            // Only rows with del of 0 or below are read; pts may be null, in which case all
            // counters stay zero.
            Pay[] pts = FormMain.db.getPaysOn(" where del<=0 and " + s);
            if (pts != null)
            {
                foreach (Pay pt in pts)
                {
                    // A bill with del equal to -1 still counts as one bill everywhere and its item
                    // quantities are still added, but it contributes zero money, zero discount
                    // quantity and zero discount money.
                    int money = 0;
                    if (pt.del != -1)
                        money = pt.money;
                    processSessionMoney(ref users, pt.usercode, money);
                    processSessionMoney(ref pays, pt.paytype, money);
                    processSessionMoney(ref areas, pt.areacode, money);
                    processSessionMoney(ref tables, pt.tablecode, money);
                    string itemCs = pt.itemcodes;
                    String cnItems = pt.itemcounts;
                    String prItems = pt.itemprices;
                    String ofItems = pt.itemoffs;
                    // All four per-item strings must be longer than two characters, otherwise the
                    // bill adds nothing to the item list.
                    if (itemCs.Length > 2)
                    {
                        if (cnItems.Length > 2)
                        {
                            if (prItems.Length > 2)
                            {
                                if (ofItems.Length > 2)
                                {
                                    // Substring(1, Length - 2) drops the first and last character
                                    // of each string; for a 7-character value it keeps characters
                                    // 1 to 5, and the rest is split on commas.
                                    int begin = 1;
                                    int end = itemCs.Length - 2;
                                    cnItems = cnItems.Substring(1, cnItems.Length - 2);
                                    prItems = prItems.Substring(1, prItems.Length - 2);
                                    ofItems = ofItems.Substring(1, ofItems.Length - 2);
                                    string sCodes = itemCs;
                                    string[] itemC = sCodes.Substring(begin, end).Split(',');
                                    string[] itemN = cnItems.Split(',');
                                    string[] itemP = prItems.Split(',');
                                    string[] itemO = ofItems.Split(',');
                                    // The quantity, price and discount lists are indexed by
                                    // position in the code list, so each needs at least as many
                                    // entries as there are codes.
                                    for (int i = 0; i < itemC.Length; i++)
                                    {
                                        // Quantities are parsed with the invariant culture, so
                                        // "1.5" reads as one and a half whatever the machine
                                        // culture; price and percent go through Convert.ToInt32
                                        // using the current culture.
                                        decimal m = Convert.ToDecimal(itemN[i], System.Globalization.CultureInfo.InvariantCulture);
                                        int price = Convert.ToInt32(itemP[i]);
                                        int offPercent = Convert.ToInt32(itemO[i]);
                                        decimal offCount;
                                        // If any percentage discount applies, the whole line
                                        // quantity is counted as discounted.
                                        if (pt.del != -1 && offPercent > 0)
                                            offCount = m;
                                        else
                                            offCount = 0;
                                        // The decimal product is cut toward zero by the int cast.
                                        // For quantity 2, price 30000 and 10 percent off, offMoney
                                        // = 6000 and netMoney = 2 × 30000 × 90 / 100 = 54000.
                                        int offMoney = pt.del != -1 ? (int)(m * (decimal)price * offPercent / 100) : 0;
                                        int netMoney = pt.del != -1 ? (int)(m * (decimal)price * (100 - offPercent) / 100) : 0;
                                        processItemMoney(ref menus, itemC[i], m, offCount, offMoney, netMoney);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The entity lists are rebuilt only after every bill has been processed, so each list
            // shows the totals for the whole range.
            fillListView(ref listViewNhanVien, users);
            fillListView(ref listViewKTT, pays);
            fillListView(ref listViewKhuVuc, areas);
            fillListView(ref listViewBan_Phong, tables);
            fillMenuListView(ref listViewMon, menus);
            long moneyT = 0;
            int cashBills = 0, bankBills = 0, prepaidBills = 0, pointBills = 0, voucherBills = 0, vipBills = 0, debtBills = 0, rechargeBills = 0, guestBills = 0, discountBills = 0, giftBills = 0, billCount = 0;
            // The summary totals come from a separate database call using the same clause s,
            // without the del condition used for the bill query above.
            FormMain.db.getPaySessionNum(s, ref moneyT, ref cashBills, ref bankBills, ref prepaidBills, ref pointBills, ref voucherBills, ref vipBills, ref debtBills, ref rechargeBills, ref guestBills, ref discountBills, ref giftBills, ref billCount);
            // Only billCount and moneyT are shown; money is formatted with the Vietnamese
            // culture's digit grouping and no decimals.
            this.labelSum.Text = "Số hóa đơn: " + billCount + ", Doanh thu thuần: " + String.Format(AppConfig.vnCulture, "{0:#,0} đ", moneyT);
            // Disabling the button marks the shown figures as current until an input changes.
            buttonReport.Enabled = false;
        }
        /// <summary>
        /// Adds one row per entity, including those with no bills; count and money cells are added
        /// only when count is above zero, so idle entries show just their name. The code is stored
        /// in Tag for the double-click filter.
        /// </summary>
        private void fillListView(ref ListView listView, UserCN[] list)
        {
            listView.Items.Clear();
            foreach (UserCN cn in list)
            {
                ListViewItem l = new ListViewItem(cn.name);
                l.Tag = cn.code;
                if (cn.count > 0)
                {
                    l.SubItems.Add(cn.count.ToString());
                    l.SubItems.Add(cn.money.ToString("#,0", AppConfig.vnCulture));
                }
                listView.Items.Add(l);
            }
        }
        /// <summary>
        /// The combo choice sets both the header and the first cell: index 1 shows the category
        /// name, index 2 the kind name, and anything else the item code. category and kind must be
        /// valid indexes into their lookup arrays.
        /// </summary>
        private void fillMenuListView(ref ListView listView, Menu[] list)
        {
            if (comboBoxFirstCol.SelectedIndex == 1)
                clItemId.Text = "Nhóm";
            else if (comboBoxFirstCol.SelectedIndex == 2)
                clItemId.Text = "Loại";
            else
                clItemId.Text = "Mã";
            listView.Items.Clear();
            foreach (Menu m in list)
            {
                string first;
                if (comboBoxFirstCol.SelectedIndex == 1)
                    first = menuCategorys[m.category];
                else if (comboBoxFirstCol.SelectedIndex == 2)
                    first = AppConfig.menuKind[m.kind];
                else
                    first = m.code;
                ListViewItem l = new ListViewItem(first);
                l.SubItems.Add(m.name);
                l.SubItems.Add(m.unit);
                // An item sold only on del -1 bills still passes this test, showing its quantity
                // with zero money.
                if (m.count > 0)
                {
                    l.SubItems.Add(m.count.ToString(AppConfig.vnCulture));
                    l.SubItems.Add(m.noff.ToString(AppConfig.vnCulture));
                    l.SubItems.Add(m.voff.ToString("#,0", AppConfig.vnCulture));
                    l.SubItems.Add(m.money.ToString("#,0", AppConfig.vnCulture));
                }
                listView.Items.Add(l);
            }
        }
 
    }
}
