/*
 * Shows a stock report for each item over a chosen date range, with a detail list of the period's
 * transactions for the selected item. The constructor logs the view, sets both date pickers to
 * today and fills the item list. Changing either date enables the report button; clicking it
 * reloads the item list and disables the button again. Selecting an item row queries that item's
 * transactions, using the id kept in the row's Tag. Clicking a column header sorts the item list,
 * and the export button writes the item list to an Excel file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace talvozo
{
    public class FormReportStorehave : Form
    {
        /// <summary>
        /// Same value as the Win32 class style that the CreateParams override ORs in to give the
        /// window a drop shadow.
        /// </summary>
        private const int CS_DROPSHADOW = 0x20000;
        private IContainer components = null;
        private Button buttonClose;
        private Button buttonExcel;
        private Button buttonReport;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader15;
        private ColumnHeader columnHeader16;
        private DateTimePicker dateTimePickerFrom;
        private DateTimePicker dateTimePickerTo;
        private Label label1;
        private Label label2;
        private Label labelHeader;
        private Label labelTitle;
        private Label labelTotal;
        private ListView listViewStore;
        private ListView listViewTran;
        /// <summary>
        /// Attached to listViewStore only on the first header click, so the list stays in load
        /// order until then.
        /// </summary>
        private ListViewColumnSorter lvwColumnSorter = new ListViewColumnSorter(-1);

        public FormReportStorehave()
        {
            // Controls must exist before the title, pickers and list below can be touched.
            this.InitializeComponent();
            labelTitle.Text = labelTitle.Text + " - " + FormMain.accessName;
            FormMain.fm.WriteImpLogs((int)LogType.Report, FormMain.accessName + " xem báo cáo xuất nhập tồn kho", FormMain.accessCode);
            DateTime today = DateTime.Today;
            // If a picker's value changes here, ValueChanged enables the report button, but
            // getStoreStatList at the end disables it again, so the form opens with the button
            // off.
            dateTimePickerFrom.Value = today;
            dateTimePickerTo.Value = today;
            this.getStoreStatList();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Numeric columns carry Tag "2", which the header-click handler passes to the sorter as
        /// the column type; untagged columns convert to 0. buttonReport starts disabled, and
        /// labelTotal is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new Label();
            this.listViewStore = new ListView();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.columnHeader9 = new ColumnHeader();
            this.buttonExcel = new Button();
            this.labelTotal = new Label();
            this.buttonReport = new Button();
            this.dateTimePickerTo = new DateTimePicker();
            this.label2 = new Label();
            this.dateTimePickerFrom = new DateTimePicker();
            this.label1 = new Label();
            this.listViewTran = new ListView();
            this.columnHeader10 = new ColumnHeader();
            this.columnHeader11 = new ColumnHeader();
            this.columnHeader12 = new ColumnHeader();
            this.columnHeader13 = new ColumnHeader();
            this.columnHeader14 = new ColumnHeader();
            this.columnHeader15 = new ColumnHeader();
            this.columnHeader16 = new ColumnHeader();
            this.labelHeader = new Label();
            this.buttonClose = new Button();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.BackColor = Color.FromArgb(17, 147, 234);
            this.labelTitle.Dock = DockStyle.Top;
            this.labelTitle.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.labelTitle.ForeColor = Color.White;
            this.labelTitle.Location = new Point(0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(594, 28);
            this.labelTitle.TabIndex = 20;
            this.labelTitle.Text = "Xuất nhập tồn kho";
            this.labelTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // listViewStore
            // 
            this.listViewStore.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader3,
                this.columnHeader4,
                this.columnHeader5,
                this.columnHeader6,
                this.columnHeader7,
                this.columnHeader8,
                this.columnHeader9});
            this.listViewStore.FullRowSelect = true;
            this.listViewStore.GridLines = true;
            this.listViewStore.HideSelection = false;
            this.listViewStore.Location = new Point(10, 68);
            this.listViewStore.MultiSelect = false;
            this.listViewStore.Name = "listViewStore";
            this.listViewStore.Size = new Size(577, 369);
            this.listViewStore.TabIndex = 22;
            this.listViewStore.UseCompatibleStateImageBehavior = false;
            this.listViewStore.View = View.Details;
            this.listViewStore.ColumnClick += new ColumnClickEventHandler(this.listViewStore_ColumnClick);
            this.listViewStore.SelectedIndexChanged += new EventHandler(this.listViewStore_SelectedIndexChanged);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Mặt hàng";
            this.columnHeader3.Width = 160;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "ĐVT";
            this.columnHeader4.Width = 65;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Tag = "2";
            this.columnHeader5.Text = "Tồn đầu kỳ";
            this.columnHeader5.TextAlign = HorizontalAlignment.Right;
            this.columnHeader5.Width = 70;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Tag = "2";
            this.columnHeader6.Text = "Nhập";
            this.columnHeader6.TextAlign = HorizontalAlignment.Right;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Tag = "2";
            this.columnHeader7.Text = "Xuất";
            this.columnHeader7.TextAlign = HorizontalAlignment.Right;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Tag = "2";
            this.columnHeader8.Text = "Bán";
            this.columnHeader8.TextAlign = HorizontalAlignment.Right;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Tag = "2";
            this.columnHeader9.Text = "Tồn cuối kỳ";
            this.columnHeader9.TextAlign = HorizontalAlignment.Right;
            this.columnHeader9.Width = 70;
            // 
            // buttonExcel
            // 
            this.buttonExcel.BackgroundImage = Properties.Resources.bb2d3;
            this.buttonExcel.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonExcel.FlatAppearance.BorderColor = Color.Gray;
            this.buttonExcel.FlatAppearance.BorderSize = 0;
            this.buttonExcel.FlatStyle = FlatStyle.Flat;
            this.buttonExcel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.buttonExcel.ForeColor = Color.White;
            this.buttonExcel.Location = new Point(492, 445);
            this.buttonExcel.Name = "buttonExcel";
            this.buttonExcel.Size = new Size(95, 31);
            this.buttonExcel.TabIndex = 25;
            this.buttonExcel.Text = "Xuất ra Excel";
            this.buttonExcel.UseVisualStyleBackColor = false;
            this.buttonExcel.Click += new EventHandler(this.buttonExcel_Click);
            // 
            // labelTotal
            // 
            this.labelTotal.AutoSize = true;
            this.labelTotal.Location = new Point(20, 456);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new Size(55, 13);
            this.labelTotal.TabIndex = 26;
            this.labelTotal.Text = "Tiền hàng";
            this.labelTotal.Visible = false;
            // 
            // buttonReport
            // 
            this.buttonReport.BackgroundImage = Properties.Resources.bb2d3;
            this.buttonReport.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonReport.Enabled = false;
            this.buttonReport.FlatAppearance.BorderSize = 0;
            this.buttonReport.FlatStyle = FlatStyle.Flat;
            this.buttonReport.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.buttonReport.ForeColor = Color.White;
            this.buttonReport.Location = new Point(485, 31);
            this.buttonReport.Name = "buttonReport";
            this.buttonReport.Size = new Size(95, 31);
            this.buttonReport.TabIndex = 30;
            this.buttonReport.Text = "Báo cáo";
            this.buttonReport.UseVisualStyleBackColor = true;
            this.buttonReport.Click += new EventHandler(this.buttonReport_Click);
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.CustomFormat = "dd/MM/yyyy";
            this.dateTimePickerTo.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.dateTimePickerTo.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerTo.Location = new Point(285, 31);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new Size(140, 22);
            this.dateTimePickerTo.TabIndex = 29;
            this.dateTimePickerTo.ValueChanged += new EventHandler(this.dateTimePicker_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.label2.Location = new Point(247, 37);
            this.label2.Name = "label2";
            this.label2.Size = new Size(32, 16);
            this.label2.TabIndex = 31;
            this.label2.Text = "Đến";
            this.label2.Click += new EventHandler(this.label2_Click);
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.CustomFormat = "dd/MM/yyyy";
            this.dateTimePickerFrom.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.dateTimePickerFrom.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerFrom.Location = new Point(62, 31);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new Size(170, 22);
            this.dateTimePickerFrom.TabIndex = 27;
            this.dateTimePickerFrom.ValueChanged += new EventHandler(this.dateTimePicker_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.label1.Location = new Point(20, 37);
            this.label1.Name = "label1";
            this.label1.Size = new Size(24, 16);
            this.label1.TabIndex = 28;
            this.label1.Text = "Từ";
            // 
            // listViewTran
            // 
            this.listViewTran.BackColor = SystemColors.Control;
            this.listViewTran.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader16,
                this.columnHeader10,
                this.columnHeader11,
                this.columnHeader12,
                this.columnHeader13,
                this.columnHeader14,
                this.columnHeader15});
            this.listViewTran.FullRowSelect = true;
            this.listViewTran.GridLines = true;
            this.listViewTran.HideSelection = false;
            this.listViewTran.Location = new Point(10, 490);
            this.listViewTran.MultiSelect = false;
            this.listViewTran.Name = "listViewTran";
            this.listViewTran.Size = new Size(577, 172);
            this.listViewTran.TabIndex = 32;
            this.listViewTran.UseCompatibleStateImageBehavior = false;
            this.listViewTran.View = View.Details;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Thời điểm";
            this.columnHeader16.Width = 125;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Tag = "2";
            this.columnHeader10.Text = "Tồn đầu";
            this.columnHeader10.TextAlign = HorizontalAlignment.Right;
            this.columnHeader10.Width = 70;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Tag = "2";
            this.columnHeader11.Text = "Nhập";
            this.columnHeader11.TextAlign = HorizontalAlignment.Right;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Tag = "2";
            this.columnHeader12.Text = "Xuất";
            this.columnHeader12.TextAlign = HorizontalAlignment.Right;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Tag = "2";
            this.columnHeader13.Text = "Bán";
            this.columnHeader13.TextAlign = HorizontalAlignment.Right;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Tag = "2";
            this.columnHeader14.Text = "Tồn cuối";
            this.columnHeader14.TextAlign = HorizontalAlignment.Right;
            this.columnHeader14.Width = 70;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Ghi chú";
            this.columnHeader15.Width = 101;
            // 
            // labelHeader
            // 
            this.labelHeader.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.labelHeader.Location = new Point(17, 471);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new Size(397, 16);
            this.labelHeader.TabIndex = 33;
            this.labelHeader.Text = "Chi tiết trong kỳ";
            this.labelHeader.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonClose.BackColor = Color.FromArgb(192, 0, 0);
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.FlatAppearance.BorderSize = 0;
            this.buttonClose.FlatStyle = FlatStyle.Flat;
            this.buttonClose.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)163);
            this.buttonClose.ForeColor = Color.White;
            this.buttonClose.Location = new Point(567, 1);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(26, 26);
            this.buttonClose.TabIndex = 34;
            this.buttonClose.Text = "X";
            this.buttonClose.UseVisualStyleBackColor = false;
            // 
            // FormReportStorehave
            // 
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(594, 674);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.labelHeader);
            this.Controls.Add(this.listViewTran);
            this.Controls.Add(this.buttonReport);
            this.Controls.Add(this.dateTimePickerTo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateTimePickerFrom);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelTotal);
            this.Controls.Add(this.buttonExcel);
            this.Controls.Add(this.listViewStore);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormReportStorehave";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Paint += new PaintEventHandler(this.FormReportStorehave_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void buttonExcel_Click(object sender, EventArgs e)
        {
            // Dates use dd/MM/yyyy, so a range from 1 to 5 March gives a title ending "01/03/yyyy
            // đến ngày 05/03/yyyy".
            string sheetTitle = string.Format("Xuất nhập tồn kho từ ngày {0} đến ngày {1}", dateTimePickerFrom.Value.ToString("dd/MM/yyyy"), dateTimePickerTo.Value.ToString("dd/MM/yyyy"));
            // Only the item list is exported, not the detail list; the success message appears
            // only when the adapter returns true.
            if (ExcelAdapter.ToFormattedExcel(sheetTitle, new ListView[] { this.listViewStore }, @"Report\XuatNhapTon.xls", false))
            {
                MessageBox.Show("Đã xuất dữ liệu ra Excel thành công!\nFile: Report\\XuatNhapTon.xls", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void buttonReport_Click(object sender, EventArgs e)
        {
            this.getStoreStatList();
        }

        /// <summary>
        /// Shared by both pickers; the lists keep the previous range's figures until the report
        /// button is clicked.
        /// </summary>
        private void dateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            buttonReport.Enabled = true;
        }

        private void listViewStore_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking the current sort column flips its order; for example, clicking column 2
            // twice sorts ascending, then descending.
            if (e.Column == lvwColumnSorter.SortColumn)
            {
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
                // A new column always starts ascending, and its Tag (null becomes 0) tells the
                // sorter how to compare values.
                lvwColumnSorter.SortColumn = e.Column;
                lvwColumnSorter.TypeColumn = Convert.ToInt32(listViewStore.Columns[e.Column].Tag);
                lvwColumnSorter.Order = SortOrder.Ascending;
            }
            // Attached lazily, so the list is never sorted before the first header click.
            if (listViewStore.ListViewItemSorter == null)
            {
                listViewStore.ListViewItemSorter = lvwColumnSorter;
            }
            listViewStore.Sort();
        }

        private void listViewStore_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The header and detail list are reset on every change, so deselecting a row leaves
            // the detail list empty.
            this.labelHeader.Text = "Chi tiết trong kỳ";
            this.listViewTran.Items.Clear();
            if (listViewStore.SelectedItems.Count != 0)
            {
                // The Tag holds row[0] of the item table, set in getStoreStatList.
                int itemID = Convert.ToInt32(this.listViewStore.SelectedItems[0].Tag);
                this.labelHeader.Text = this.labelHeader.Text + " - [" + listViewStore.SelectedItems[0].Text + "]";
                StoreTran[] storeTrans = FormMain.db.getStoreTrans(itemID, dateTimePickerFrom.Value, dateTimePickerTo.Value);
                if (storeTrans != null)
                {
                    foreach (StoreTran tran in storeTrans)
                    {
                        ListViewItem item = new ListViewItem();
                        // Uses a 12-hour clock with an AM/PM marker.
                        item.Text = ((DateTime)tran.time).ToString("dd/MM/yyyy hh:mm tt");
                        item.SubItems.Add(tran.slast.ToString("0.00", Globals.settings.vnCulture));
                        item.SubItems.Add(tran.sin.ToString("0.00", Globals.settings.vnCulture));
                        item.SubItems.Add(tran.sout.ToString("0.00", Globals.settings.vnCulture));
                        item.SubItems.Add(tran.ssell.ToString("0.00", Globals.settings.vnCulture));
                        item.SubItems.Add(tran.shave.ToString("0.00", Globals.settings.vnCulture));
                        string str = "";
                        // A non-empty note wins. Otherwise the label comes from the first positive
                        // value among sin, sout and ssell. A negative ssell gives "Hoàn bán", and
                        // all zeros give "Hiệu chỉnh". For example, sin 0, sout 0 and ssell -2 is
                        // labelled "Hoàn bán".
                        if (tran.snote != "")
                        {
                            str = tran.snote;
                        }
                        else if (tran.sin > 0M)
                        {
                            str = "Nhập";
                        }
                        else if (tran.sout > 0M)
                        {
                            str = "Xuất";
                        }
                        else if (tran.ssell > 0M)
                        {
                            str = "Bán";
                        }
                        else if (tran.ssell < 0M)
                        {
                            str = "Hoàn bán";
                        }
                        else
                        {
                            str = "Hiệu chỉnh";
                        }
                        item.SubItems.Add(str);
                        this.listViewTran.Items.Add(item);
                    }
                }
            }
        }

        //- Báo cáo tồn kho của từng mặt hàng trong kỳ
        private void getStoreStatList()
        {
            // Selection is cleared before the items, so the selection handler empties the detail
            // list too.
            listViewStore.SelectedItems.Clear();
            listViewStore.Items.Clear();
            // Each row is expected to hold id, name, unit and price in columns 0 to 3.
            DataTable stores = FormMain.db.getStoreItemCNUPDs();
            if (stores.Rows.Count > 0)
            {
                decimal num = 0M;
                foreach (DataRow row in stores.Rows)
                {
                    ListViewItem item = new ListViewItem();
                    item.Tag = row[0];
                    item.Text = row[1].ToString();
                    item.SubItems.Add(row[2].ToString());
                    int price = Convert.ToInt32(row[3]);
                    //-Lay ton kho mat hang trong khoang thoi gian
                    StoreTran sumStoreTran = FormMain.db.getSumStoreTran(Convert.ToInt32(row[0]), dateTimePickerFrom.Value, dateTimePickerTo.Value);
                    item.SubItems.Add(sumStoreTran.slast.ToString("0.00", Globals.settings.vnCulture));
                    item.SubItems.Add(sumStoreTran.sin.ToString("0.00", Globals.settings.vnCulture));
                    item.SubItems.Add(sumStoreTran.sout.ToString("0.00", Globals.settings.vnCulture));
                    item.SubItems.Add(sumStoreTran.ssell.ToString("0.00", Globals.settings.vnCulture));
                    item.SubItems.Add(sumStoreTran.shave.ToString("0.00", Globals.settings.vnCulture));
                    // The stock value adds price times shave for each item; for example, price
                    // 20000 with shave 3.5 adds 70000.
                    num += ((decimal)price) * sumStoreTran.shave;
                    this.listViewStore.Items.Add(item);
                }
                // This runs only when rows exist, so an empty table leaves the previous total text
                // in place.
                this.labelTotal.Text = "Tiền hàng tồn kho: " + num.ToString("#,0 đ", Globals.settings.vnCulture);
            }
            // Turns the button off until a picker changes again.
            buttonReport.Enabled = false;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // Adds the drop-shadow class style to the window, which has no border of its own.
                createParams.ClassStyle |= 0x20000;
                return createParams;
            }
        }

        /// <summary>
        /// Draws a 1-pixel gray frame because the form has no border. The right and bottom lines
        /// sit at Width-1 and Height-1 so they stay inside the client area; with a width of 594,
        /// the right edge is drawn at x = 593.
        /// </summary>
        private void FormReportStorehave_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            Pen pen = new Pen(Color.Gray, 1f);
            Rectangle clientRectangle = ((Form)sender).ClientRectangle;
            graphics.DrawLine(pen, 0, 0, clientRectangle.Width - 1, 0);
            graphics.DrawLine(pen, 0, 0, 0, clientRectangle.Height - 1);
            graphics.DrawLine(pen, clientRectangle.Width - 1, clientRectangle.Height - 1, 0, clientRectangle.Height - 1);
            graphics.DrawLine(pen, clientRectangle.Width - 1, 0, clientRectangle.Width - 1, clientRectangle.Height - 1);
        }

        private void label2_Click(object sender, EventArgs e)
        {
        }
    }
}
