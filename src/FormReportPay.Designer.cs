namespace talvozo
{
    partial class FormReportPay
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listViewReport = new System.Windows.Forms.ListView();
            this.columnHeaderId = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTime = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderUser = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderItemMoney = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTimeMoney = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderService = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDiscount = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderVat = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTotal = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPayType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderArea = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTable = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderItems = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.xemThôngTinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inLạiHóaĐơnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sửaHóaĐơnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xóaHóaĐơnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.comboBoxNV = new System.Windows.Forms.ComboBox();
            this.comboBoxKTT = new System.Windows.Forms.ComboBox();
            this.comboBoxKV = new System.Windows.Forms.ComboBox();
            this.comboBoxB = new System.Windows.Forms.ComboBox();
            this.buttonReport = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonExcel = new System.Windows.Forms.Button();
            this.buttonPrev = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.labelPage = new System.Windows.Forms.Label();
            this.buttonLast = new System.Windows.Forms.Button();
            this.buttonFirst = new System.Windows.Forms.Button();
            this.cbxNoPage = new System.Windows.Forms.CheckBox();
            this.cbxShowName = new System.Windows.Forms.CheckBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.labelSum = new System.Windows.Forms.Label();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewReport
            // 
            this.listViewReport.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.listViewReport.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.columnHeaderId,
                this.columnHeaderTime,
                this.columnHeaderUser,
                this.columnHeaderItemMoney,
                this.columnHeaderTimeMoney,
                this.columnHeaderService,
                this.columnHeaderDiscount,
                this.columnHeaderVat,
                this.columnHeaderTotal,
                this.columnHeaderPayType,
                this.columnHeaderArea,
                this.columnHeaderTable,
                this.columnHeaderItems});
            this.listViewReport.ContextMenuStrip = this.contextMenuStrip;
            this.listViewReport.FullRowSelect = true;
            this.listViewReport.GridLines = true;
            this.listViewReport.HideSelection = false;
            this.listViewReport.Location = new System.Drawing.Point(5, 92);
            this.listViewReport.MultiSelect = false;
            this.listViewReport.Name = "listViewReport";
            this.listViewReport.Size = new System.Drawing.Size(766, 599);
            this.listViewReport.TabIndex = 0;
            this.listViewReport.UseCompatibleStateImageBehavior = false;
            this.listViewReport.View = System.Windows.Forms.View.Details;
            this.listViewReport.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewReport_ColumnClick);
            this.listViewReport.DoubleClick += new System.EventHandler(this.listViewReport_DoubleClick);
            // 
            // columnHeaderId
            // 
            this.columnHeaderId.Tag = "1";
            this.columnHeaderId.Text = "Số HĐ";
            this.columnHeaderId.Width = 45;
            // 
            // columnHeaderTime
            // 
            this.columnHeaderTime.Tag = "3";
            this.columnHeaderTime.Text = "Thời gian";
            this.columnHeaderTime.Width = 125;
            // 
            // columnHeaderUser
            // 
            this.columnHeaderUser.Text = "Nhân viên";
            this.columnHeaderUser.Width = 80;
            // 
            // columnHeaderItemMoney
            // 
            this.columnHeaderItemMoney.Tag = "1";
            this.columnHeaderItemMoney.Text = "Tiền món";
            this.columnHeaderItemMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeaderTimeMoney
            // 
            this.columnHeaderTimeMoney.Tag = "1";
            this.columnHeaderTimeMoney.Text = "Tiền giờ";
            this.columnHeaderTimeMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeaderService
            // 
            this.columnHeaderService.Text = "Phụ thu";
            this.columnHeaderService.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeaderDiscount
            // 
            this.columnHeaderDiscount.Text = "Giảm giá";
            this.columnHeaderDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeaderVat
            // 
            this.columnHeaderVat.Text = "VAT";
            this.columnHeaderVat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderVat.Width = 40;
            // 
            // columnHeaderTotal
            // 
            this.columnHeaderTotal.Tag = "1";
            this.columnHeaderTotal.Text = "Thành tiền";
            this.columnHeaderTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderTotal.Width = 70;
            // 
            // columnHeaderPayType
            // 
            this.columnHeaderPayType.Text = "Kiểu thanh toán";
            this.columnHeaderPayType.Width = 0;
            // 
            // columnHeaderArea
            // 
            this.columnHeaderArea.Text = "Khu vực";
            this.columnHeaderArea.Width = 80;
            // 
            // columnHeaderTable
            // 
            this.columnHeaderTable.Text = "Điểm bán";
            this.columnHeaderTable.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeaderItems
            // 
            this.columnHeaderItems.Text = "Các món - Ghi chú";
            this.columnHeaderItems.Width = 0;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.xemThôngTinToolStripMenuItem,
                this.inLạiHóaĐơnToolStripMenuItem,
                this.sửaHóaĐơnToolStripMenuItem,
                this.xóaHóaĐơnToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(151, 92);
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // xemThôngTinToolStripMenuItem
            // 
            this.xemThôngTinToolStripMenuItem.Name = "xemThôngTinToolStripMenuItem";
            this.xemThôngTinToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.xemThôngTinToolStripMenuItem.Text = "Xem thông tin";
            this.xemThôngTinToolStripMenuItem.Click += new System.EventHandler(this.xemThôngTinToolStripMenuItem_Click);
            // 
            // inLạiHóaĐơnToolStripMenuItem
            // 
            this.inLạiHóaĐơnToolStripMenuItem.Name = "inLạiHóaĐơnToolStripMenuItem";
            this.inLạiHóaĐơnToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.inLạiHóaĐơnToolStripMenuItem.Text = "In lại hóa đơn";
            this.inLạiHóaĐơnToolStripMenuItem.Click += new System.EventHandler(this.inLạiHóaĐơnToolStripMenuItem_Click);
            // 
            // sửaHóaĐơnToolStripMenuItem
            // 
            this.sửaHóaĐơnToolStripMenuItem.Name = "sửaHóaĐơnToolStripMenuItem";
            this.sửaHóaĐơnToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.sửaHóaĐơnToolStripMenuItem.Text = "Sửa hóa đơn";
            this.sửaHóaĐơnToolStripMenuItem.Click += new System.EventHandler(this.sửaHóaĐơnToolStripMenuItem_Click);
            // 
            // xóaHóaĐơnToolStripMenuItem
            // 
            this.xóaHóaĐơnToolStripMenuItem.Name = "xóaHóaĐơnToolStripMenuItem";
            this.xóaHóaĐơnToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.xóaHóaĐơnToolStripMenuItem.Text = "Xóa hóa đơn";
            this.xóaHóaĐơnToolStripMenuItem.Click += new System.EventHandler(this.xóaHóaĐơnToolStripMenuItem_Click);
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.CustomFormat = "dd/MM/yyyy";
            this.dateTimePickerFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(60, 39);
            this.dateTimePickerFrom.MinDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(116, 22);
            this.dateTimePickerFrom.TabIndex = 1;
            // 
            // comboBoxNV
            // 
            this.comboBoxNV.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNV.FormattingEnabled = true;
            this.comboBoxNV.Location = new System.Drawing.Point(447, 65);
            this.comboBoxNV.Name = "comboBoxNV";
            this.comboBoxNV.Size = new System.Drawing.Size(99, 21);
            this.comboBoxNV.TabIndex = 3;
            // 
            // comboBoxKTT
            // 
            this.comboBoxKTT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxKTT.FormattingEnabled = true;
            this.comboBoxKTT.Location = new System.Drawing.Point(471, 33);
            this.comboBoxKTT.Name = "comboBoxKTT";
            this.comboBoxKTT.Size = new System.Drawing.Size(112, 21);
            this.comboBoxKTT.TabIndex = 4;
            this.comboBoxKTT.Visible = false;
            // 
            // comboBoxKV
            // 
            this.comboBoxKV.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxKV.FormattingEnabled = true;
            this.comboBoxKV.Location = new System.Drawing.Point(556, 66);
            this.comboBoxKV.Name = "comboBoxKV";
            this.comboBoxKV.Size = new System.Drawing.Size(99, 21);
            this.comboBoxKV.TabIndex = 5;
            this.comboBoxKV.SelectedIndexChanged += new System.EventHandler(this.comboBoxKV_SelectedIndexChanged);
            // 
            // comboBoxB
            // 
            this.comboBoxB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxB.FormattingEnabled = true;
            this.comboBoxB.Location = new System.Drawing.Point(665, 66);
            this.comboBoxB.Name = "comboBoxB";
            this.comboBoxB.Size = new System.Drawing.Size(99, 21);
            this.comboBoxB.TabIndex = 6;
            this.comboBoxB.SelectedIndexChanged += new System.EventHandler(this.comboBoxB_SelectedIndexChanged);
            // 
            // buttonReport
            // 
            this.buttonReport.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonReport.BackgroundImage = global::talvozo.Properties.Resources.bb2d3;
            this.buttonReport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonReport.FlatAppearance.BorderSize = 0;
            this.buttonReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.buttonReport.ForeColor = System.Drawing.Color.White;
            this.buttonReport.Location = new System.Drawing.Point(671, 32);
            this.buttonReport.Name = "buttonReport";
            this.buttonReport.Size = new System.Drawing.Size(95, 30);
            this.buttonReport.TabIndex = 8;
            this.buttonReport.Text = "Thống kê";
            this.buttonReport.UseVisualStyleBackColor = true;
            this.buttonReport.Click += new System.EventHandler(this.buttonReport_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.Location = new System.Drawing.Point(12, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 16);
            this.label1.TabIndex = 9;
            this.label1.Text = "Từ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.Location = new System.Drawing.Point(182, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 16);
            this.label2.TabIndex = 11;
            this.label2.Text = "Đến";
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.CustomFormat = "dd/MM/yyyy";
            this.dateTimePickerTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTo.Location = new System.Drawing.Point(227, 38);
            this.dateTimePickerTo.MinDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(114, 22);
            this.dateTimePickerTo.TabIndex = 2;
            // 
            // labelTitle
            // 
            this.labelTitle.BackColor = System.Drawing.Color.FromArgb(53, 142, 215);
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(777, 28);
            this.labelTitle.TabIndex = 19;
            this.labelTitle.Text = "Hóa đơn thanh toán";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonExcel
            // 
            this.buttonExcel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonExcel.BackgroundImage = global::talvozo.Properties.Resources.bb2d3;
            this.buttonExcel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonExcel.FlatAppearance.BorderSize = 0;
            this.buttonExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonExcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.buttonExcel.ForeColor = System.Drawing.Color.White;
            this.buttonExcel.Location = new System.Drawing.Point(3, 694);
            this.buttonExcel.Name = "buttonExcel";
            this.buttonExcel.Size = new System.Drawing.Size(95, 30);
            this.buttonExcel.TabIndex = 21;
            this.buttonExcel.Text = "Xuất ra Excel";
            this.buttonExcel.UseVisualStyleBackColor = false;
            this.buttonExcel.Click += new System.EventHandler(this.buttonExcel_Click);
            // 
            // buttonPrev
            // 
            this.buttonPrev.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonPrev.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.buttonPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPrev.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.buttonPrev.Location = new System.Drawing.Point(233, 694);
            this.buttonPrev.Name = "buttonPrev";
            this.buttonPrev.Size = new System.Drawing.Size(98, 25);
            this.buttonPrev.TabIndex = 22;
            this.buttonPrev.TabStop = false;
            this.buttonPrev.Text = "< Trang trước";
            this.buttonPrev.UseVisualStyleBackColor = true;
            this.buttonPrev.Visible = false;
            this.buttonPrev.Click += new System.EventHandler(this.buttonPrev_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonNext.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.buttonNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.buttonNext.Location = new System.Drawing.Point(445, 694);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(98, 25);
            this.buttonNext.TabIndex = 23;
            this.buttonNext.TabStop = false;
            this.buttonNext.Text = "Trang sau >";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Visible = false;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // labelPage
            // 
            this.labelPage.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelPage.Location = new System.Drawing.Point(339, 694);
            this.labelPage.Name = "labelPage";
            this.labelPage.Size = new System.Drawing.Size(98, 25);
            this.labelPage.TabIndex = 24;
            this.labelPage.Text = "Trang 0/0";
            this.labelPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelPage.Visible = false;
            // 
            // buttonLast
            // 
            this.buttonLast.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonLast.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.buttonLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.buttonLast.Location = new System.Drawing.Point(551, 694);
            this.buttonLast.Name = "buttonLast";
            this.buttonLast.Size = new System.Drawing.Size(98, 25);
            this.buttonLast.TabIndex = 26;
            this.buttonLast.TabStop = false;
            this.buttonLast.Text = "Cuối";
            this.buttonLast.UseVisualStyleBackColor = true;
            this.buttonLast.Visible = false;
            this.buttonLast.Click += new System.EventHandler(this.buttonLast_Click);
            // 
            // buttonFirst
            // 
            this.buttonFirst.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonFirst.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.buttonFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.buttonFirst.Location = new System.Drawing.Point(127, 694);
            this.buttonFirst.Name = "buttonFirst";
            this.buttonFirst.Size = new System.Drawing.Size(98, 25);
            this.buttonFirst.TabIndex = 25;
            this.buttonFirst.TabStop = false;
            this.buttonFirst.Text = "Đầu";
            this.buttonFirst.UseVisualStyleBackColor = true;
            this.buttonFirst.Visible = false;
            this.buttonFirst.Click += new System.EventHandler(this.buttonFirst_Click);
            // 
            // cbxNoPage
            // 
            this.cbxNoPage.AutoSize = true;
            this.cbxNoPage.Checked = true;
            this.cbxNoPage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxNoPage.Location = new System.Drawing.Point(538, 41);
            this.cbxNoPage.Name = "cbxNoPage";
            this.cbxNoPage.Size = new System.Drawing.Size(111, 17);
            this.cbxNoPage.TabIndex = 7;
            this.cbxNoPage.Text = "Không phân trang";
            this.cbxNoPage.UseVisualStyleBackColor = true;
            this.cbxNoPage.CheckedChanged += new System.EventHandler(this.cbxNoPage_CheckedChanged);
            // 
            // cbxShowName
            // 
            this.cbxShowName.AutoSize = true;
            this.cbxShowName.Location = new System.Drawing.Point(443, 41);
            this.cbxShowName.Name = "cbxShowName";
            this.cbxShowName.Size = new System.Drawing.Size(89, 17);
            this.cbxShowName.TabIndex = 28;
            this.cbxShowName.Text = "Hiện tên món";
            this.cbxShowName.UseVisualStyleBackColor = true;
            this.cbxShowName.Visible = false;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonClose.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.FlatAppearance.BorderSize = 0;
            this.buttonClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
            this.buttonClose.ForeColor = System.Drawing.Color.White;
            this.buttonClose.Location = new System.Drawing.Point(742, 0);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(33, 28);
            this.buttonClose.TabIndex = 29;
            this.buttonClose.Text = "X";
            this.buttonClose.UseVisualStyleBackColor = false;
            // 
            // labelSum
            // 
            this.labelSum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelSum.Location = new System.Drawing.Point(12, 62);
            this.labelSum.Name = "labelSum";
            this.labelSum.Size = new System.Drawing.Size(426, 25);
            this.labelSum.TabIndex = 27;
            this.labelSum.Text = "Tổng cộng";
            this.labelSum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormReportPay
            // 
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(777, 726);
            this.Controls.Add(this.listViewReport);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.cbxShowName);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.cbxNoPage);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonLast);
            this.Controls.Add(this.labelSum);
            this.Controls.Add(this.buttonFirst);
            this.Controls.Add(this.labelPage);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.dateTimePickerTo);
            this.Controls.Add(this.buttonPrev);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxB);
            this.Controls.Add(this.comboBoxNV);
            this.Controls.Add(this.buttonExcel);
            this.Controls.Add(this.buttonReport);
            this.Controls.Add(this.comboBoxKV);
            this.Controls.Add(this.comboBoxKTT);
            this.Controls.Add(this.dateTimePickerFrom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormReportPay";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormReportPay_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormReportPay_Paint);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonExcel;
        private System.Windows.Forms.Button buttonFirst;
        private System.Windows.Forms.Button buttonLast;
        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.Button buttonPrev;
        private System.Windows.Forms.Button buttonReport;
        private System.Windows.Forms.CheckBox cbxNoPage;
        private System.Windows.Forms.CheckBox cbxShowName;
        private System.Windows.Forms.ColumnHeader columnHeaderId;
        private System.Windows.Forms.ColumnHeader columnHeaderTime;
        private System.Windows.Forms.ColumnHeader columnHeaderUser;
        private System.Windows.Forms.ColumnHeader columnHeaderPayType;
        private System.Windows.Forms.ColumnHeader columnHeaderArea;
        private System.Windows.Forms.ColumnHeader columnHeaderItems;
        private System.Windows.Forms.ColumnHeader columnHeaderItemMoney;
        private System.Windows.Forms.ColumnHeader columnHeaderTotal;
        private System.Windows.Forms.ColumnHeader columnHeaderTable;
        private System.Windows.Forms.ColumnHeader columnHeaderDiscount;
        private System.Windows.Forms.ColumnHeader columnHeaderService;
        private System.Windows.Forms.ColumnHeader columnHeaderTimeMoney;
        private System.Windows.Forms.ColumnHeader columnHeaderVat;
        private System.Windows.Forms.ComboBox comboBoxB;
        private System.Windows.Forms.ComboBox comboBoxKTT;
        private System.Windows.Forms.ComboBox comboBoxKV;
        private System.Windows.Forms.ComboBox comboBoxNV;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.DateTimePicker dateTimePickerTo;
        private System.Windows.Forms.ToolStripMenuItem inLạiHóaĐơnToolStripMenuItem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelPage;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.ListView listViewReport;
        private System.Windows.Forms.ToolStripMenuItem sửaHóaĐơnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem xemThôngTinToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem xóaHóaĐơnToolStripMenuItem;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Label labelSum;
    }
}
