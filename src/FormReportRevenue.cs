/*
 * Shows a revenue report in a borderless window. A period mode (daily, monthly, yearly), a from/to
 * date range and up to three optional time-of-day slots go to FormMain.db.getRevenues, and the
 * returned rows fill listViewRevenue, with a total shown below it. Every filter control re-enables
 * buttonReport when it changes. A report that returns rows disables the button again, so it stays
 * off until some filter changes. The Tag values written on the column headers are read back by the
 * column-click sorter, and the filled list is what the Excel button exports.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace talvozo
{
    public class FormReportRevenue : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button buttonExcel;
        private Button buttonReport;
        private CheckBox checkBoxTime1;
        private CheckBox checkBoxTime2;
        private CheckBox checkBoxTime3;
        private ComboBox comboBoxType;
        private DateTimePicker dateTimePicker1end;
        private DateTimePicker dateTimePicker1start;
        private DateTimePicker dateTimePicker2end;
        private DateTimePicker dateTimePicker2start;
        private DateTimePicker dateTimePicker3end;
        private DateTimePicker dateTimePicker3start;
        private DateTimePicker dateTimePickerFrom;
        private DateTimePicker dateTimePickerTo;
        private Label label1;
        private Label label2;
        private Label labelTitle;
        private Label labelTotal;
        private ListView listViewRevenue;
        private Button buttonClose;

        /// <summary>
        /// Logs a report-view entry through FormMain.fm.WriteImpLogs and appends the access name to
        /// the title before loading anything.
        /// </summary>
        public FormReportRevenue()
        {
            InitializeComponent();

            labelTitle.Text += " - " + FormMain.accessName;

            FormMain.fm.WriteImpLogs((int)LogType.Report, FormMain.accessName + " xem báo cáo doanh thu", FormMain.accessCode);

            // The three slots default to today at 06:00–11:30, 12:00–17:30 and 18:00–23:30. Only
            // their time of day is used later, because ShowReportRevenues formats them as HH:mm.
            DateTime TheDay = DateTime.Today;
            dateTimePicker1start.Value = TheDay + new TimeSpan(6, 0, 0);
            dateTimePicker1end.Value = TheDay + new TimeSpan(11, 30, 0);
            dateTimePicker2start.Value = TheDay + new TimeSpan(12, 0, 0);
            dateTimePicker2end.Value = TheDay + new TimeSpan(17, 30, 0);
            dateTimePicker3start.Value = TheDay + new TimeSpan(18, 0, 0);
            dateTimePicker3end.Value = TheDay + new TimeSpan(23, 30, 0);

            // Moving from -1 to 0 raises comboBoxType_SelectedIndexChanged, which sets both dates
            // to today and enables buttonReport before ShowReportRevenues runs the first daily
            // report. The checkboxes start unchecked, so that report has no hour slots.
            comboBoxType.SelectedIndex = 0;
            ShowReportRevenues();
        }

        /// <summary>
        /// FormBorderStyle is None, so a 1-pixel gray frame is drawn instead. Using Width - 1 and
        /// Height - 1 keeps the right and bottom edges on the last visible pixel row and column of
        /// the client area.
        /// </summary>
        private void FormReport_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Pen p = new Pen(Color.Gray, 1);
            Rectangle r = ((Form)sender).ClientRectangle;
            g.DrawLine(p, 0, 0, r.Width - 1, 0);
            g.DrawLine(p, 0, 0, 0, r.Height - 1);
            g.DrawLine(p, r.Width - 1, r.Height - 1, 0, r.Height - 1);
            g.DrawLine(p, r.Width - 1, 0, r.Width - 1, r.Height - 1);
        }

        /// <summary>
        /// The export title reuses the date range and the mode text, for example "Doanh thu từ ngày
        /// … đến ngày … - Theo tháng". The success message appears only when ToFormattedExcel
        /// returns true.
        /// </summary>
        private void buttonExcel_Click(object sender, EventArgs e)
        {
            string title = "";

            if (comboBoxType.SelectedIndex > -1)
            {
                title += " - " + comboBoxType.Text;
            }
            
            string reportTitle = string.Format("Doanh thu từ ngày {0} đến ngày {1}", dateTimePickerFrom.Value.ToString("dd/MM/yyyy"), dateTimePickerTo.Value.ToString("dd/MM/yyyy")) + title;
            ListView[] listViews = { listViewRevenue };
            if (ExcelAdapter.ToFormattedExcel(reportTitle, listViews, @"Report\DoanhThu.xls", false))
            {
                MessageBox.Show("Đã xuất dữ liệu ra Excel thành công!\nFile: Report\\DoanhThu.xls", "CMS Cafe",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void buttonReport_Click(object sender, EventArgs e)
        {
            ShowReportRevenues();
        }

        /// <summary>
        /// Resets the range to end today and start one period back. In monthly mode, AddMonths
        /// clamps the day, so starting from the 31st and landing in a 30-day month gives the 30th.
        /// Changing the dates here also fires dateTimePickerFrom_ValueChanged.
        /// </summary>
        private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            DateTime today = DateTime.Today;
            switch (comboBoxType.SelectedIndex)
            {
                case 0:
                    dateTimePickerFrom.Value = today;
                    break;

                case 1:
                    dateTimePickerFrom.Value = today.AddMonths(-1);
                    break;

                case 2:
                    dateTimePickerFrom.Value = today.AddYears(-1);
                    break;

                default:
                    dateTimePickerFrom.Value = today;
                    break;
            }
            dateTimePickerTo.Value = today;
            buttonReport.Enabled = true;
        }

        /// <summary>
        /// Shared by both date pickers, all six slot pickers and all three slot checkboxes, so any
        /// filter change makes the current result stale and allows a new report.
        /// </summary>
        private void dateTimePickerFrom_ValueChanged(object sender, EventArgs e)
        {
            buttonReport.Enabled = true;
        }

        // Implementing the IComparer interface.
        private ListViewColumnSorter lvwColumnSorter = new ListViewColumnSorter(-1);

        /// <summary>
        /// Clicking the sorted column again flips its direction. Clicking a different column sorts
        /// it ascending. The sorter is attached on the first click and reused after that.
        /// </summary>
        private void listViewRevenue_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Determine if clicked column is already the column that is being sorted.
            if (e.Column == lvwColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (lvwColumnSorter.Order == SortOrder.Ascending)
                {
                    lvwColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    lvwColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                lvwColumnSorter.SortColumn = e.Column;
                // The type comes from the header Tag set in ShowReportRevenues. The "Trong khoảng"
                // column has no Tag, and Convert.ToInt32 of a null gives 0.
                lvwColumnSorter.TypeColumn = Convert.ToInt32(listViewRevenue.Columns[e.Column].Tag);
                lvwColumnSorter.Order = SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            if (listViewRevenue.ListViewItemSorter == null)
            {
                listViewRevenue.ListViewItemSorter = lvwColumnSorter;
            }
            listViewRevenue.Sort();
        }

        /// <summary>
        /// Win32 class style that asks the system to draw a drop shadow under the window. It is
        /// OR-ed into the class style when the window handle is created.
        /// </summary>
        const int CS_DROPSHADOW = 0x00020000;
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= CS_DROPSHADOW;
                return cp;
            }
        }

        /// <summary>
        /// Builds the optional hour filters, queries the data, then rebuilds the columns and rows.
        /// Nothing runs while no mode is selected.
        /// </summary>
        public void ShowReportRevenues()
        {
            if (comboBoxType.SelectedIndex == -1)
            {
                return;
            }

            // If any slot is checked, the query gets hour lists and the grid gets an extra
            // interval column. If none is checked, both lists stay null.
            bool useHours = checkBoxTime1.Checked || checkBoxTime2.Checked || checkBoxTime3.Checked;

            // Rows and the total are cleared before the query, so an empty result leaves the
            // previous columns with no rows and the default text in labelTotal.
            listViewRevenue.Items.Clear();
            labelTotal.Text = "Tổng cộng";

            // Giờ
            List<string> hours = null;
            List<string> labels = null;
            if (useHours)
            {
                hours = new List<string>();
                labels = new List<string>();

                // hours and labels are filled inside the same checks, so entry i of each describes
                // the same slot. Unchecked slots leave no gap in either list.
                if (checkBoxTime1.Checked)
                {
                    // With the defaults, slot 1 adds the fragment "'06:00' and '11:30'" and a
                    // label such as "06:00 AM - 11:30 AM", using the current culture's AM/PM
                    // designators.
                    hours.Add("'" + dateTimePicker1start.Value.ToString("HH:mm") + "' and '" +
                        dateTimePicker1end.Value.ToString("HH:mm") + "'");
                    labels.Add(dateTimePicker1start.Value.ToString("hh:mm tt") + " - " + dateTimePicker1end.Value.ToString("hh:mm tt"));
                }
                if (checkBoxTime2.Checked)
                {
                    hours.Add("'" + dateTimePicker2start.Value.ToString("HH:mm") + "' and '" +
                        dateTimePicker2end.Value.ToString("HH:mm") + "'");
                    labels.Add(dateTimePicker2start.Value.ToString("hh:mm tt") + " - " + dateTimePicker2end.Value.ToString("hh:mm tt"));
                }
                if (checkBoxTime3.Checked)
                {
                    hours.Add("'" + dateTimePicker3start.Value.ToString("HH:mm") + "' and '" +
                        dateTimePicker3end.Value.ToString("HH:mm") + "'");
                    labels.Add(dateTimePicker3start.Value.ToString("hh:mm tt") + " - " + dateTimePicker3end.Value.ToString("hh:mm tt"));
                }
            }

            // Truy vấn
            DataTable dt = FormMain.db.getRevenues(comboBoxType.SelectedIndex, dateTimePickerFrom.Value, dateTimePickerTo.Value, hours, labels);

            // Hiển thị kết quả
            if (dt.Rows.Count > 0)
            {
                // Runs only when rows came back. The columns are rebuilt each time because the
                // interval column exists only when hour slots are used.
                listViewRevenue.Columns.Clear();

                // Tạo cột
                int displayIndex = 0;
                string title = "";
                // The first header names the grouping unit for the selected mode: day, month or
                // year.
                switch (comboBoxType.SelectedIndex)
                {
                    case 0:
                        title = "Ngày ";
                        break;

                    case 1:
                        title = "Tháng ";
                        break;

                    case 2:
                        title = "Năm ";
                        break;

                    default:
                        break;
                }
                ColumnHeader columnHeader = new ColumnHeader();
                columnHeader.DisplayIndex = displayIndex++;
                columnHeader.Text = title;
                columnHeader.TextAlign = HorizontalAlignment.Left;
                columnHeader.Width = 120;
                // Tags feed listViewRevenue_ColumnClick as the sort type: 4 for this text column
                // and 1 for the two numeric columns below.
                columnHeader.Tag = 4; // text
                listViewRevenue.Columns.Add(columnHeader);

                // Added only with hour slots, so the number of columns (3 or 4) must match the
                // number of subitems added per row.
                if (useHours)
                {
                    columnHeader = new ColumnHeader();
                    columnHeader.DisplayIndex = displayIndex++;
                    columnHeader.Text = "Trong khoảng";
                    columnHeader.TextAlign = HorizontalAlignment.Center;
                    columnHeader.Width = 120;
                    listViewRevenue.Columns.Add(columnHeader);
                }
                
                columnHeader = new ColumnHeader();
                columnHeader.DisplayIndex = displayIndex++;
                columnHeader.Text = "Tổng hóa đơn";
                columnHeader.TextAlign = HorizontalAlignment.Right;
                columnHeader.Width = 90;
                columnHeader.Tag = 1; // number
                listViewRevenue.Columns.Add(columnHeader);
                
                columnHeader = new ColumnHeader();
                columnHeader.DisplayIndex = displayIndex++;
                columnHeader.Text = "Doanh thu (đ)";
                columnHeader.TextAlign = HorizontalAlignment.Right;
                columnHeader.Width = 100;
                columnHeader.Tag = 1; // number
                listViewRevenue.Columns.Add(columnHeader);

                // The totals are summed as long across all rows.
                long billCount = 0, revenueTotal = 0;
                foreach (DataRow r in dt.Rows)
                {
                    // Thời gian lọc
                    ListViewItem item = new ListViewItem();
                    // Row layout: column 0 is the period label, column 1 the bill count, column 2
                    // the revenue, and column 3 the slot label, which is read only when hours are
                    // used.
                    item.Text = r[0].ToString();
                    if (useHours)
                    {
                        item.SubItems.Add(r[3].ToString());
                    }

                    // Hóa đơn
                    long value = Convert.ToInt32(r[1]);
                    billCount += value;
                    // Numbers are grouped by thousands with the separator of MA_HangSo.vnCulture;
                    // the total in labelTotal uses the same format.
                    item.SubItems.Add(string.Format(MA_HangSo.vnCulture, "{0:#,0}", value));

                    // Doanh thu
                    value = Convert.ToInt64(r[2]);
                    revenueTotal += value;
                    item.SubItems.Add(string.Format(MA_HangSo.vnCulture, "{0:#,0}", value));

                    listViewRevenue.Items.Add(item);
                }
                // The bill total is concatenated without grouping, while the revenue total uses
                // the grouped culture format with the currency sign.
                labelTotal.Text = "Tổng số hóa đơn: " + billCount + ", Tổng doanh thu: " + string.Format(MA_HangSo.vnCulture, "{0:#,0} đ", revenueTotal);

                // Disabled only after a non-empty result. An empty result leaves the button
                // enabled so the same filters can be tried again.
                buttonReport.Enabled = false;
            }
        }

        /// <summary>
        /// Standard designer disposal: the container's components are released first, then the form
        /// itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls. buttonReport starts disabled, and buttonClose is both
        /// the CancelButton and returns DialogResult.Cancel, so Escape closes the form. Every date,
        /// time and checkbox control is wired to dateTimePickerFrom_ValueChanged.
        /// </summary>
        private void InitializeComponent()
        {
            comboBoxType = new ComboBox();
            label1 = new Label();
            dateTimePickerFrom = new DateTimePicker();
            dateTimePickerTo = new DateTimePicker();
            label2 = new Label();
            listViewRevenue = new ListView();
            buttonReport = new Button();
            labelTitle = new Label();
            buttonExcel = new Button();
            labelTotal = new Label();
            dateTimePicker1start = new DateTimePicker();
            checkBoxTime1 = new CheckBox();
            dateTimePicker1end = new DateTimePicker();
            dateTimePicker2end = new DateTimePicker();
            checkBoxTime2 = new CheckBox();
            dateTimePicker2start = new DateTimePicker();
            dateTimePicker3end = new DateTimePicker();
            checkBoxTime3 = new CheckBox();
            dateTimePicker3start = new DateTimePicker();
            buttonClose = new Button();
            this.SuspendLayout();
            // 
            // comboBoxType
            // 
            comboBoxType.FormattingEnabled = true;
            comboBoxType.Items.AddRange(new object[] {
                "Theo ngày",
                "Theo tháng",
                "Theo năm"});
            comboBoxType.Location = new Point(20, 36);
            comboBoxType.Name = "comboBoxType";
            comboBoxType.Size = new Size(101, 21);
            comboBoxType.TabIndex = 0;
            comboBoxType.SelectedIndexChanged += new EventHandler(comboBoxType_SelectedIndexChanged);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(133, 40);
            label1.Name = "label1";
            label1.Size = new Size(20, 13);
            label1.TabIndex = 1;
            label1.Text = "Từ";
            // 
            // dateTimePickerFrom
            // 
            dateTimePickerFrom.CustomFormat = "dd/MM/yyyy";
            dateTimePickerFrom.Format = DateTimePickerFormat.Custom;
            dateTimePickerFrom.Location = new Point(157, 37);
            dateTimePickerFrom.Name = "dateTimePickerFrom";
            dateTimePickerFrom.Size = new Size(98, 20);
            dateTimePickerFrom.TabIndex = 1;
            dateTimePickerFrom.ValueChanged += new EventHandler(dateTimePickerFrom_ValueChanged);
            // 
            // dateTimePickerTo
            // 
            dateTimePickerTo.CustomFormat = "dd/MM/yyyy";
            dateTimePickerTo.Format = DateTimePickerFormat.Custom;
            dateTimePickerTo.Location = new Point(296, 37);
            dateTimePickerTo.Name = "dateTimePickerTo";
            dateTimePickerTo.Size = new Size(98, 20);
            dateTimePickerTo.TabIndex = 2;
            dateTimePickerTo.ValueChanged += new EventHandler(dateTimePickerFrom_ValueChanged);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(265, 40);
            label2.Name = "label2";
            label2.Size = new Size(27, 13);
            label2.TabIndex = 3;
            label2.Text = "Đến";
            // 
            // listViewRevenue
            // 
            listViewRevenue.FullRowSelect = true;
            listViewRevenue.GridLines = true;
            listViewRevenue.HideSelection = false;
            listViewRevenue.Location = new Point(10, 148);
            listViewRevenue.Name = "listViewRevenue";
            listViewRevenue.Size = new Size(478, 563);
            listViewRevenue.TabIndex = 13;
            listViewRevenue.UseCompatibleStateImageBehavior = false;
            listViewRevenue.View = View.Details;
            listViewRevenue.ColumnClick += new ColumnClickEventHandler(listViewRevenue_ColumnClick);
            // 
            // buttonReport
            // 
            buttonReport.BackgroundImage = Properties.Resources.bb2d3;
            buttonReport.BackgroundImageLayout = ImageLayout.Stretch;
            buttonReport.Enabled = false;
            buttonReport.FlatAppearance.BorderSize = 0;
            buttonReport.FlatStyle = FlatStyle.Flat;
            buttonReport.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            buttonReport.ForeColor = Color.White;
            buttonReport.Location = new Point(396, 34);
            buttonReport.Name = "buttonReport";
            buttonReport.Size = new Size(94, 30);
            buttonReport.TabIndex = 3;
            buttonReport.Text = "Báo cáo";
            buttonReport.UseVisualStyleBackColor = true;
            buttonReport.Click += new EventHandler(buttonReport_Click);
            // 
            // labelTitle
            // 
            labelTitle.BackColor = Color.FromArgb(53, 142, 215);
            labelTitle.Dock = DockStyle.Top;
            labelTitle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            labelTitle.ForeColor = Color.White;
            labelTitle.Location = new Point(0, 0);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new Size(498, 28);
            labelTitle.TabIndex = 18;
            labelTitle.Text = "Doanh thu (theo thời gian)";
            labelTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // buttonExcel
            // 
            buttonExcel.BackgroundImage = Properties.Resources.bb2d3;
            buttonExcel.BackgroundImageLayout = ImageLayout.Stretch;
            buttonExcel.FlatAppearance.BorderSize = 0;
            buttonExcel.FlatStyle = FlatStyle.Flat;
            buttonExcel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            buttonExcel.ForeColor = Color.White;
            buttonExcel.Location = new Point(396, 717);
            buttonExcel.Name = "buttonExcel";
            buttonExcel.Size = new Size(94, 30);
            buttonExcel.TabIndex = 14;
            buttonExcel.Text = "Xuất ra Excel";
            buttonExcel.UseVisualStyleBackColor = false;
            buttonExcel.Click += new EventHandler(buttonExcel_Click);
            // 
            // labelTotal
            // 
            labelTotal.AutoSize = true;
            labelTotal.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelTotal.Location = new Point(27, 727);
            labelTotal.Name = "labelTotal";
            labelTotal.Size = new Size(73, 16);
            labelTotal.TabIndex = 23;
            labelTotal.Text = "Tổng cộng";
            // 
            // dateTimePicker1start
            // 
            dateTimePicker1start.CustomFormat = "hh:mm tt";
            dateTimePicker1start.Format = DateTimePickerFormat.Custom;
            dateTimePicker1start.Location = new Point(143, 68);
            dateTimePicker1start.Name = "dateTimePicker1start";
            dateTimePicker1start.ShowUpDown = true;
            dateTimePicker1start.Size = new Size(75, 20);
            dateTimePicker1start.TabIndex = 5;
            dateTimePicker1start.ValueChanged += new EventHandler(dateTimePickerFrom_ValueChanged);
            // 
            // checkBoxTime1
            // 
            checkBoxTime1.AutoSize = true;
            checkBoxTime1.Location = new Point(20, 70);
            checkBoxTime1.Name = "checkBoxTime1";
            checkBoxTime1.Size = new Size(113, 17);
            checkBoxTime1.TabIndex = 4;
            checkBoxTime1.Text = "Xem trong khoảng";
            checkBoxTime1.UseVisualStyleBackColor = true;
            checkBoxTime1.CheckedChanged += new EventHandler(dateTimePickerFrom_ValueChanged);
            // 
            // dateTimePicker1end
            // 
            dateTimePicker1end.CustomFormat = "hh:mm tt";
            dateTimePicker1end.Format = DateTimePickerFormat.Custom;
            dateTimePicker1end.Location = new Point(224, 68);
            dateTimePicker1end.Name = "dateTimePicker1end";
            dateTimePicker1end.ShowUpDown = true;
            dateTimePicker1end.Size = new Size(75, 20);
            dateTimePicker1end.TabIndex = 6;
            dateTimePicker1end.ValueChanged += new EventHandler(dateTimePickerFrom_ValueChanged);
            // 
            // dateTimePicker2end
            // 
            dateTimePicker2end.CustomFormat = "hh:mm tt";
            dateTimePicker2end.Format = DateTimePickerFormat.Custom;
            dateTimePicker2end.Location = new Point(224, 91);
            dateTimePicker2end.Name = "dateTimePicker2end";
            dateTimePicker2end.ShowUpDown = true;
            dateTimePicker2end.Size = new Size(75, 20);
            dateTimePicker2end.TabIndex = 9;
            dateTimePicker2end.ValueChanged += new EventHandler(dateTimePickerFrom_ValueChanged);
            // 
            // checkBoxTime2
            // 
            checkBoxTime2.AutoSize = true;
            checkBoxTime2.Location = new Point(20, 93);
            checkBoxTime2.Name = "checkBoxTime2";
            checkBoxTime2.Size = new Size(113, 17);
            checkBoxTime2.TabIndex = 7;
            checkBoxTime2.Text = "Xem trong khoảng";
            checkBoxTime2.UseVisualStyleBackColor = true;
            checkBoxTime2.CheckedChanged += new EventHandler(dateTimePickerFrom_ValueChanged);
            // 
            // dateTimePicker2start
            // 
            dateTimePicker2start.CustomFormat = "hh:mm tt";
            dateTimePicker2start.Format = DateTimePickerFormat.Custom;
            dateTimePicker2start.Location = new Point(143, 91);
            dateTimePicker2start.Name = "dateTimePicker2start";
            dateTimePicker2start.ShowUpDown = true;
            dateTimePicker2start.Size = new Size(75, 20);
            dateTimePicker2start.TabIndex = 8;
            dateTimePicker2start.ValueChanged += new EventHandler(dateTimePickerFrom_ValueChanged);
            // 
            // dateTimePicker3end
            // 
            dateTimePicker3end.CustomFormat = "hh:mm tt";
            dateTimePicker3end.Format = DateTimePickerFormat.Custom;
            dateTimePicker3end.Location = new Point(224, 114);
            dateTimePicker3end.Name = "dateTimePicker3end";
            dateTimePicker3end.ShowUpDown = true;
            dateTimePicker3end.Size = new Size(75, 20);
            dateTimePicker3end.TabIndex = 12;
            dateTimePicker3end.ValueChanged += new EventHandler(dateTimePickerFrom_ValueChanged);
            // 
            // checkBoxTime3
            // 
            checkBoxTime3.AutoSize = true;
            checkBoxTime3.Location = new Point(20, 116);
            checkBoxTime3.Name = "checkBoxTime3";
            checkBoxTime3.Size = new Size(113, 17);
            checkBoxTime3.TabIndex = 10;
            checkBoxTime3.Text = "Xem trong khoảng";
            checkBoxTime3.UseVisualStyleBackColor = true;
            checkBoxTime3.CheckedChanged += new EventHandler(dateTimePickerFrom_ValueChanged);
            // 
            // dateTimePicker3start
            // 
            dateTimePicker3start.CustomFormat = "hh:mm tt";
            dateTimePicker3start.Format = DateTimePickerFormat.Custom;
            dateTimePicker3start.Location = new Point(143, 114);
            dateTimePicker3start.Name = "dateTimePicker3start";
            dateTimePicker3start.ShowUpDown = true;
            dateTimePicker3start.Size = new Size(75, 20);
            dateTimePicker3start.TabIndex = 11;
            dateTimePicker3start.ValueChanged += new EventHandler(dateTimePickerFrom_ValueChanged);
            // 
            // buttonClose
            // 
            buttonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonClose.BackColor = Color.FromArgb(192, 0, 0);
            buttonClose.DialogResult = DialogResult.Cancel;
            buttonClose.FlatAppearance.BorderSize = 0;
            buttonClose.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            buttonClose.ForeColor = Color.White;
            buttonClose.Location = new Point(465, 0);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new Size(33, 28);
            buttonClose.TabIndex = 30;
            buttonClose.Text = "X";
            buttonClose.UseVisualStyleBackColor = false;
            // 
            // FormReportRevenue
            // 
            CancelButton = buttonClose;
            ClientSize = new Size(498, 754);
            this.Controls.Add(buttonClose);
            this.Controls.Add(dateTimePicker3end);
            this.Controls.Add(checkBoxTime3);
            this.Controls.Add(dateTimePicker3start);
            this.Controls.Add(dateTimePicker2end);
            this.Controls.Add(checkBoxTime2);
            this.Controls.Add(dateTimePicker2start);
            this.Controls.Add(dateTimePicker1end);
            this.Controls.Add(checkBoxTime1);
            this.Controls.Add(dateTimePicker1start);
            this.Controls.Add(labelTotal);
            this.Controls.Add(buttonExcel);
            this.Controls.Add(labelTitle);
            this.Controls.Add(buttonReport);
            this.Controls.Add(listViewRevenue);
            this.Controls.Add(dateTimePickerTo);
            this.Controls.Add(label2);
            this.Controls.Add(dateTimePickerFrom);
            this.Controls.Add(label1);
            this.Controls.Add(comboBoxType);
            FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormReportRevenue";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            this.Paint += new PaintEventHandler(FormReport_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
