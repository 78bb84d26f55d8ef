/*
 * Shows store items in a sortable list and records stock movements against them: stock in, stock
 * out (optionally discarding), stock adjustment, plus adding new items. The panel caption set by
 * buttonBuy, buttonOut or buttonSet acts as the mode flag. buttonAccept_Click reads that caption
 * to choose how it writes the transaction, the money records, the log and an optional printed
 * slip. While either side panel is open, closePanelNew and closePanelStore disable the action
 * buttons, and moving focus out of a panel closes it. List sub-item positions (0 name, 1 unit, 2
 * price, 3 stock, 4 last activity) are shared by every method that reads or writes a row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace talvozo
{
    public class FormReportStore : Form
    {
        /// <summary>
        /// Container for designer components; Dispose releases it only when it was created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Win32 window class style that gives the borderless form a drop shadow; CreateParams ORs
        /// it in.
        /// </summary>
        private const int CS_DROPSHADOW = 0x00020000;

        private Button buttonAccept;
        private Button buttonBuy;
        private Button buttonCancel;
        private Button buttonC;
        private Button buttonClose;
        private Button buttonExcel;
        private Button buttonNew;
        private Button buttonOut;
        private Button buttonRefresh;
        private Button buttonSet;
        private Button buttonX;
        private CheckBox checkBoxDebt;
        private CheckBox checkBoxDestroy;
        private CheckBox checkBoxPrint;
        private ColumnHeader columnHeader20;
        private ColumnHeader columnHeader21;
        private ColumnHeader columnHeader22;
        private ColumnHeader columnHeader23;
        private ColumnHeader columnHeader24;
        private Label label1;
        private Label label10;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label labelCaption;
        private Label labelName;
        private Label labelNote;
        private Label labelStoreCaption;
        private Label labelTitle;
        private Label labelTotal;
        private Label labelUnit;
        private ListView listViewStore;
        private Panel panelNewAction;
        private Panel panelStoreAction;
        private TextBox textBoxAmount;
        private TextBox textBoxFind;
        private TextBox textBoxMoney;
        private TextBox textBoxN;
        private TextBox textBoxP;
        private TextBox textBoxPrice;
        private TextBox textBoxSupp;
        private TextBox textBoxU;

        /// <summary>
        /// Sort state kept across column clicks: the current column, its value type and the
        /// direction.
        /// </summary>
        private ListViewColumnSorter lvwColumnSorter = new ListViewColumnSorter(-1);

        /// <summary>
        /// Standard designer dispose: owned components go only on an explicit dispose, then the
        /// base form cleans up its controls.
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
        /// Builds every control; panelStoreAction and panelNewAction start hidden, and the in, out
        /// and adjust buttons start disabled until a row is selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.listViewStore = new ListView();
            this.columnHeader22 = new ColumnHeader();
            this.columnHeader20 = new ColumnHeader();
            this.columnHeader21 = new ColumnHeader();
            this.columnHeader23 = new ColumnHeader();
            this.columnHeader24 = new ColumnHeader();
            this.buttonRefresh = new Button();
            this.buttonNew = new Button();
            this.labelNote = new Label();
            this.panelStoreAction = new Panel();
            this.checkBoxDestroy = new CheckBox();
            this.textBoxPrice = new TextBox();
            this.label6 = new Label();
            this.label5 = new Label();
            this.checkBoxPrint = new CheckBox();
            this.textBoxSupp = new TextBox();
            this.label3 = new Label();
            this.checkBoxDebt = new CheckBox();
            this.label2 = new Label();
            this.textBoxMoney = new TextBox();
            this.label4 = new Label();
            this.labelUnit = new Label();
            this.labelName = new Label();
            this.labelStoreCaption = new Label();
            this.buttonCancel = new Button();
            this.buttonAccept = new Button();
            this.textBoxAmount = new TextBox();
            this.label1 = new Label();
            this.buttonBuy = new Button();
            this.buttonOut = new Button();
            this.buttonSet = new Button();
            this.labelTitle = new Label();
            this.buttonExcel = new Button();
            this.labelTotal = new Label();
            this.panelNewAction = new Panel();
            this.buttonC = new Button();
            this.buttonX = new Button();
            this.label7 = new Label();
            this.textBoxP = new TextBox();
            this.label8 = new Label();
            this.textBoxU = new TextBox();
            this.label9 = new Label();
            this.labelCaption = new Label();
            this.textBoxFind = new TextBox();
            this.label10 = new Label();
            this.textBoxN = new TextBox();
            this.buttonClose = new Button();
            this.panelStoreAction.SuspendLayout();
            this.panelNewAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewStore
            // 
            this.listViewStore.Activation = ItemActivation.OneClick;
            this.listViewStore.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader22,
            this.columnHeader20,
            this.columnHeader21,
            this.columnHeader23,
            this.columnHeader24});
            this.listViewStore.FullRowSelect = true;
            this.listViewStore.HideSelection = false;
            this.listViewStore.Location = new Point(5, 31);
            this.listViewStore.MultiSelect = false;
            this.listViewStore.Name = "listViewStore";
            this.listViewStore.Size = new Size(606, 706);
            this.listViewStore.TabIndex = 0;
            this.listViewStore.UseCompatibleStateImageBehavior = false;
            this.listViewStore.View = View.Details;
            this.listViewStore.ColumnClick += new ColumnClickEventHandler(this.listViewStore_ColumnClick);
            this.listViewStore.SelectedIndexChanged += new EventHandler(this.listViewStore_SelectedIndexChanged);
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = "Mặt hàng";
            this.columnHeader22.Width = 150;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "ĐVT";
            // 
            // columnHeader21
            // 
            this.columnHeader21.Tag = "1";
            this.columnHeader21.Text = "Đơn giá (đ)";
            this.columnHeader21.TextAlign = HorizontalAlignment.Right;
            this.columnHeader21.Width = 70;
            // 
            // columnHeader23
            // 
            this.columnHeader23.Tag = "2";
            this.columnHeader23.Text = "Tồn kho";
            this.columnHeader23.TextAlign = HorizontalAlignment.Right;
            this.columnHeader23.Width = 80;
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "Hoạt động gần nhất";
            this.columnHeader24.Width = 240;
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.BackgroundImage = talvozo.Properties.Resources.bb2d3;
            this.buttonRefresh.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonRefresh.FlatAppearance.BorderSize = 0;
            this.buttonRefresh.FlatStyle = FlatStyle.Flat;
            this.buttonRefresh.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonRefresh.ForeColor = Color.White;
            this.buttonRefresh.Location = new Point(737, 119);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new Size(111, 32);
            this.buttonRefresh.TabIndex = 1;
            this.buttonRefresh.Text = "Làm tươi";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new EventHandler(this.buttonRefresh_Click);
            // 
            // buttonNew
            // 
            this.buttonNew.BackgroundImage = talvozo.Properties.Resources.bb2d3;
            this.buttonNew.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonNew.FlatAppearance.BorderSize = 0;
            this.buttonNew.FlatStyle = FlatStyle.Flat;
            this.buttonNew.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonNew.ForeColor = Color.White;
            this.buttonNew.Location = new Point(737, 81);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new Size(111, 32);
            this.buttonNew.TabIndex = 2;
            this.buttonNew.Text = "Thêm mặt hàng";
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new EventHandler(this.buttonNew_Click);
            // 
            // labelNote
            // 
            this.labelNote.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
            this.labelNote.ForeColor = Color.Maroon;
            this.labelNote.Location = new Point(609, 656);
            this.labelNote.Name = "labelNote";
            this.labelNote.Size = new Size(236, 41);
            this.labelNote.TabIndex = 3;
            this.labelNote.Text = "Lưu ý: Nên kiểm tra dữ liệu nhập chính xác khi thao tác nhập/xuất kho (Sau khi thực hiện xong sẽ không thay đổi được!)";
            // 
            // panelStoreAction
            // 
            this.panelStoreAction.BorderStyle = BorderStyle.FixedSingle;
            this.panelStoreAction.Controls.Add(this.checkBoxDestroy);
            this.panelStoreAction.Controls.Add(this.textBoxPrice);
            this.panelStoreAction.Controls.Add(this.label6);
            this.panelStoreAction.Controls.Add(this.label5);
            this.panelStoreAction.Controls.Add(this.checkBoxPrint);
            this.panelStoreAction.Controls.Add(this.textBoxSupp);
            this.panelStoreAction.Controls.Add(this.label3);
            this.panelStoreAction.Controls.Add(this.checkBoxDebt);
            this.panelStoreAction.Controls.Add(this.label2);
            this.panelStoreAction.Controls.Add(this.textBoxMoney);
            this.panelStoreAction.Controls.Add(this.label4);
            this.panelStoreAction.Controls.Add(this.labelUnit);
            this.panelStoreAction.Controls.Add(this.labelName);
            this.panelStoreAction.Controls.Add(this.labelStoreCaption);
            this.panelStoreAction.Controls.Add(this.buttonCancel);
            this.panelStoreAction.Controls.Add(this.buttonAccept);
            this.panelStoreAction.Controls.Add(this.textBoxAmount);
            this.panelStoreAction.Controls.Add(this.label1);
            this.panelStoreAction.Location = new Point(617, 224);
            this.panelStoreAction.Name = "panelStoreAction";
            this.panelStoreAction.Size = new Size(234, 254);
            this.panelStoreAction.TabIndex = 11;
            this.panelStoreAction.Visible = false;
            this.panelStoreAction.Leave += new EventHandler(this.panelStoreAction_Leave);
            // 
            // checkBoxDestroy
            // 
            this.checkBoxDestroy.AutoSize = true;
            this.checkBoxDestroy.Location = new Point(166, 108);
            this.checkBoxDestroy.Name = "checkBoxDestroy";
            this.checkBoxDestroy.Size = new Size(61, 17);
            this.checkBoxDestroy.TabIndex = 2;
            this.checkBoxDestroy.Text = "Loại bỏ";
            this.checkBoxDestroy.UseVisualStyleBackColor = true;
            this.checkBoxDestroy.Visible = false;
            this.checkBoxDestroy.CheckedChanged += new EventHandler(this.checkBoxDestroy_CheckedChanged);
            // 
            // textBoxPrice
            // 
            this.textBoxPrice.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxPrice.Location = new Point(89, 70);
            this.textBoxPrice.Name = "textBoxPrice";
            this.textBoxPrice.Size = new Size(70, 20);
            this.textBoxPrice.TabIndex = 0;
            this.textBoxPrice.TextChanged += new EventHandler(this.SumUpdate);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(23, 72);
            this.label6.Name = "label6";
            this.label6.Size = new Size(60, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Đơn giá (đ)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(54, 49);
            this.label5.Name = "label5";
            this.label5.Size = new Size(29, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "ĐVT";
            // 
            // checkBoxPrint
            // 
            this.checkBoxPrint.AutoSize = true;
            this.checkBoxPrint.Location = new Point(89, 186);
            this.checkBoxPrint.Name = "checkBoxPrint";
            this.checkBoxPrint.Size = new Size(64, 17);
            this.checkBoxPrint.TabIndex = 6;
            this.checkBoxPrint.Text = "In phiếu";
            this.checkBoxPrint.UseVisualStyleBackColor = true;
            this.checkBoxPrint.Visible = false;
            // 
            // textBoxSupp
            // 
            this.textBoxSupp.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxSupp.Location = new Point(89, 158);
            this.textBoxSupp.Name = "textBoxSupp";
            this.textBoxSupp.Size = new Size(128, 20);
            this.textBoxSupp.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(9, 160);
            this.label3.Name = "label3";
            this.label3.Size = new Size(75, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Nhà cung cấp";
            // 
            // checkBoxDebt
            // 
            this.checkBoxDebt.AutoSize = true;
            this.checkBoxDebt.Location = new Point(166, 134);
            this.checkBoxDebt.Name = "checkBoxDebt";
            this.checkBoxDebt.Size = new Size(57, 17);
            this.checkBoxDebt.TabIndex = 4;
            this.checkBoxDebt.Text = "Ghi nợ";
            this.checkBoxDebt.UseVisualStyleBackColor = true;
            this.checkBoxDebt.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(31, 26);
            this.label2.Name = "label2";
            this.label2.Size = new Size(52, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Mặt hàng";
            // 
            // textBoxMoney
            // 
            this.textBoxMoney.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxMoney.Location = new Point(89, 132);
            this.textBoxMoney.Name = "textBoxMoney";
            this.textBoxMoney.Size = new Size(70, 20);
            this.textBoxMoney.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(27, 134);
            this.label4.Name = "label4";
            this.label4.Size = new Size(56, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Số tiền (đ)";
            // 
            // labelUnit
            // 
            this.labelUnit.AutoSize = true;
            this.labelUnit.ForeColor = Color.Navy;
            this.labelUnit.Location = new Point(86, 49);
            this.labelUnit.Name = "labelUnit";
            this.labelUnit.Size = new Size(38, 13);
            this.labelUnit.TabIndex = 6;
            this.labelUnit.Text = "Đơn vị";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.ForeColor = Color.Navy;
            this.labelName.Location = new Point(86, 26);
            this.labelName.Name = "labelName";
            this.labelName.Size = new Size(52, 13);
            this.labelName.TabIndex = 5;
            this.labelName.Text = "Mặt hàng";
            // 
            // labelStoreCaption
            // 
            this.labelStoreCaption.BackColor = Color.FromArgb(17, 147, 234);
            this.labelStoreCaption.Dock = DockStyle.Top;
            this.labelStoreCaption.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelStoreCaption.ForeColor = Color.White;
            this.labelStoreCaption.Location = new Point(0, 0);
            this.labelStoreCaption.Name = "labelStoreCaption";
            this.labelStoreCaption.Size = new Size(232, 26);
            this.labelStoreCaption.TabIndex = 4;
            this.labelStoreCaption.Text = "Thao tác kho";
            this.labelStoreCaption.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackgroundImage = talvozo.Properties.Resources.bb2d3;
            this.buttonCancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatStyle = FlatStyle.Flat;
            this.buttonCancel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.ForeColor = Color.White;
            this.buttonCancel.Location = new Point(119, 213);
            this.buttonCancel.Name = "btnCancel";
            this.buttonCancel.Size = new Size(74, 25);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "Bỏ qua";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // buttonAccept
            // 
            this.buttonAccept.BackgroundImage = talvozo.Properties.Resources.bb2d3;
            this.buttonAccept.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonAccept.FlatAppearance.BorderSize = 0;
            this.buttonAccept.FlatStyle = FlatStyle.Flat;
            this.buttonAccept.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonAccept.ForeColor = Color.White;
            this.buttonAccept.Location = new Point(39, 213);
            this.buttonAccept.Name = "btnAccept";
            this.buttonAccept.Size = new Size(74, 25);
            this.buttonAccept.TabIndex = 7;
            this.buttonAccept.Text = "Đồng ý";
            this.buttonAccept.UseVisualStyleBackColor = true;
            this.buttonAccept.Click += new EventHandler(this.buttonAccept_Click);
            // 
            // textBoxAmount
            // 
            this.textBoxAmount.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxAmount.Location = new Point(89, 106);
            this.textBoxAmount.Name = "textBoxAmount";
            this.textBoxAmount.Size = new Size(70, 20);
            this.textBoxAmount.TabIndex = 1;
            this.textBoxAmount.TextChanged += new EventHandler(this.SumUpdate);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(34, 108);
            this.label1.Name = "label1";
            this.label1.Size = new Size(49, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Số lượng";
            // 
            // buttonBuy
            // 
            this.buttonBuy.BackgroundImage = talvozo.Properties.Resources.bb2d3;
            this.buttonBuy.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonBuy.Enabled = false;
            this.buttonBuy.FlatAppearance.BorderSize = 0;
            this.buttonBuy.FlatStyle = FlatStyle.Flat;
            this.buttonBuy.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonBuy.ForeColor = Color.White;
            this.buttonBuy.Location = new Point(615, 81);
            this.buttonBuy.Name = "buttonIn";
            this.buttonBuy.Size = new Size(111, 32);
            this.buttonBuy.TabIndex = 12;
            this.buttonBuy.Text = "Nhập kho";
            this.buttonBuy.UseVisualStyleBackColor = true;
            this.buttonBuy.Click += new EventHandler(this.buttonBuy_Click);
            // 
            // buttonOut
            // 
            this.buttonOut.BackgroundImage = talvozo.Properties.Resources.bb2d3;
            this.buttonOut.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonOut.Enabled = false;
            this.buttonOut.FlatAppearance.BorderSize = 0;
            this.buttonOut.FlatStyle = FlatStyle.Flat;
            this.buttonOut.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonOut.ForeColor = Color.White;
            this.buttonOut.Location = new Point(615, 119);
            this.buttonOut.Name = "buttonOut";
            this.buttonOut.Size = new Size(111, 32);
            this.buttonOut.TabIndex = 13;
            this.buttonOut.Text = "Xuất kho";
            this.buttonOut.UseVisualStyleBackColor = true;
            this.buttonOut.Click += new EventHandler(this.buttonOut_Click);
            // 
            // buttonSet
            // 
            this.buttonSet.BackgroundImage = talvozo.Properties.Resources.bb2d3;
            this.buttonSet.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonSet.Enabled = false;
            this.buttonSet.FlatAppearance.BorderSize = 0;
            this.buttonSet.FlatStyle = FlatStyle.Flat;
            this.buttonSet.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonSet.ForeColor = Color.White;
            this.buttonSet.Location = new Point(614, 157);
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.Size = new Size(111, 32);
            this.buttonSet.TabIndex = 14;
            this.buttonSet.Text = "Hiệu chỉnh";
            this.buttonSet.UseVisualStyleBackColor = true;
            this.buttonSet.Click += new EventHandler(this.buttonSet_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.BackColor = Color.FromArgb(17, 147, 234);
            this.labelTitle.Dock = DockStyle.Top;
            this.labelTitle.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.labelTitle.ForeColor = Color.White;
            this.labelTitle.Location = new Point(0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(860, 28);
            this.labelTitle.TabIndex = 19;
            this.labelTitle.Text = "Kho hàng";
            this.labelTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            this.buttonClose.BackColor = Color.FromArgb(192, 0, 0);
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.FlatAppearance.BorderSize = 0;
            this.buttonClose.FlatStyle = FlatStyle.Flat;
            this.buttonClose.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.buttonClose.ForeColor = Color.White;
            this.buttonClose.Location = new Point(832, 1);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(26, 26);
            this.buttonClose.TabIndex = 29;
            this.buttonClose.Text = "X";
            this.buttonClose.UseVisualStyleBackColor = false;
            // 
            // buttonExcel
            // 
            this.buttonExcel.BackgroundImage = talvozo.Properties.Resources.bb2d3;
            this.buttonExcel.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonExcel.FlatAppearance.BorderColor = Color.Gray;
            this.buttonExcel.FlatAppearance.BorderSize = 0;
            this.buttonExcel.FlatStyle = FlatStyle.Flat;
            this.buttonExcel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonExcel.ForeColor = Color.White;
            this.buttonExcel.Location = new Point(758, 700);
            this.buttonExcel.Name = "buttonExcel";
            this.buttonExcel.Size = new Size(95, 30);
            this.buttonExcel.TabIndex = 24;
            this.buttonExcel.Text = "Xuất ra Excel";
            this.buttonExcel.UseVisualStyleBackColor = false;
            this.buttonExcel.Click += new EventHandler(this.buttonExcel_Click);
            // 
            // labelTotal
            // 
            this.labelTotal.AutoSize = true;
            this.labelTotal.Location = new Point(634, 208);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new Size(59, 13);
            this.labelTotal.TabIndex = 25;
            this.labelTotal.Text = "Tổng cộng";
            this.labelTotal.Visible = false;
            // 
            // panelNewAction
            // 
            this.panelNewAction.BorderStyle = BorderStyle.FixedSingle;
            this.panelNewAction.Controls.Add(this.buttonC);
            this.panelNewAction.Controls.Add(this.buttonX);
            this.panelNewAction.Controls.Add(this.label7);
            this.panelNewAction.Controls.Add(this.textBoxP);
            this.panelNewAction.Controls.Add(this.label8);
            this.panelNewAction.Controls.Add(this.textBoxU);
            this.panelNewAction.Controls.Add(this.label9);
            this.panelNewAction.Controls.Add(this.textBoxN);
            this.panelNewAction.Controls.Add(this.labelCaption);
            this.panelNewAction.Location = new Point(619, 484);
            this.panelNewAction.Name = "panelNewAction";
            this.panelNewAction.Size = new Size(234, 159);
            this.panelNewAction.TabIndex = 26;
            this.panelNewAction.Visible = false;
            this.panelNewAction.Leave += new EventHandler(this.panelNewAction_Leave);
            // 
            // buttonC
            // 
            this.buttonC.BackgroundImage = talvozo.Properties.Resources.bb2d3;
            this.buttonC.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonC.FlatAppearance.BorderSize = 0;
            this.buttonC.FlatStyle = FlatStyle.Flat;
            this.buttonC.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonC.ForeColor = Color.White;
            this.buttonC.Location = new Point(119, 118);
            this.buttonC.Name = "buttonC";
            this.buttonC.Size = new Size(74, 25);
            this.buttonC.TabIndex = 18;
            this.buttonC.Text = "Bỏ qua";
            this.buttonC.UseVisualStyleBackColor = true;
            this.buttonC.Click += new EventHandler(this.buttonC_Click);
            // 
            // buttonX
            // 
            this.buttonX.BackgroundImage = talvozo.Properties.Resources.bb2d3;
            this.buttonX.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonX.FlatAppearance.BorderSize = 0;
            this.buttonX.FlatStyle = FlatStyle.Flat;
            this.buttonX.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonX.ForeColor = Color.White;
            this.buttonX.Location = new Point(39, 118);
            this.buttonX.Name = "buttonA";
            this.buttonX.Size = new Size(74, 25);
            this.buttonX.TabIndex = 17;
            this.buttonX.Text = "Đồng ý";
            this.buttonX.UseVisualStyleBackColor = true;
            this.buttonX.Click += new EventHandler(this.buttonX_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(27, 84);
            this.label7.Name = "label7";
            this.label7.Size = new Size(60, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "Đơn giá (đ)";
            // 
            // textBoxP
            // 
            this.textBoxP.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxP.Location = new Point(93, 82);
            this.textBoxP.Name = "textBoxP";
            this.textBoxP.Size = new Size(121, 20);
            this.textBoxP.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(27, 58);
            this.label8.Name = "label8";
            this.label8.Size = new Size(60, 13);
            this.label8.TabIndex = 6;
            this.label8.Text = "Đơn vị tính";
            // 
            // textBoxU
            // 
            this.textBoxU.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxU.Location = new Point(93, 56);
            this.textBoxU.Name = "textBoxU";
            this.textBoxU.Size = new Size(121, 20);
            this.textBoxU.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(14, 32);
            this.label9.Name = "label9";
            this.label9.Size = new Size(73, 13);
            this.label9.TabIndex = 4;
            this.label9.Text = "Tên mặt hàng";
            // 
            // labelCaption
            // 
            this.labelCaption.BackColor = Color.FromArgb(17, 147, 234);
            this.labelCaption.Dock = DockStyle.Top;
            this.labelCaption.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelCaption.ForeColor = Color.White;
            this.labelCaption.Location = new Point(0, 0);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new Size(232, 27);
            this.labelCaption.TabIndex = 0;
            this.labelCaption.Text = "Thêm mặt hàng mới";
            this.labelCaption.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // textBoxFind
            // 
            this.textBoxFind.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFind.Location = new Point(654, 51);
            this.textBoxFind.Name = "textBoxFind";
            this.textBoxFind.Size = new Size(195, 24);
            this.textBoxFind.TabIndex = 27;
            this.textBoxFind.TextChanged += new EventHandler(this.textBoxFind_TextChanged);
            this.textBoxFind.Enter += new EventHandler(this.textBoxFind_Enter);
            this.textBoxFind.KeyUp += new KeyEventHandler(this.textBoxFind_KeyUp);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new Point(614, 51);
            this.label10.Name = "label10";
            this.label10.Size = new Size(33, 18);
            this.label10.TabIndex = 28;
            this.label10.Text = "Tìm";
            this.label10.Click += new EventHandler(this.label10_Click);
            // 
            // textBoxN
            // 
            this.textBoxN.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxN.Location = new Point(93, 30);
            this.textBoxN.Name = "textBoxN";
            this.textBoxN.Size = new Size(121, 20);
            this.textBoxN.TabIndex = 3;
            // 
            // FormReportStore
            // 
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(860, 742);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.textBoxFind);
            this.Controls.Add(this.panelNewAction);
            this.Controls.Add(this.labelTotal);
            this.Controls.Add(this.buttonExcel);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.buttonSet);
            this.Controls.Add(this.buttonOut);
            this.Controls.Add(this.buttonBuy);
            this.Controls.Add(this.panelStoreAction);
            this.Controls.Add(this.labelNote);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.listViewStore);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormReportStore";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new EventHandler(this.FormReportStore_Load);
            this.Paint += new PaintEventHandler(this.FormReportStore_Paint);
            this.panelStoreAction.ResumeLayout(false);
            this.panelStoreAction.PerformLayout();
            this.panelNewAction.ResumeLayout(false);
            this.panelNewAction.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Adds the shadow style before the window handle is created, since class styles apply only
        /// at creation.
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
        /// <summary>
        /// InitializeComponent must run first, because every later line touches controls it
        /// creates.
        /// </summary>
        public FormReportStore()
        {
            this.InitializeComponent();
            this.labelTitle.Text += " - " + FormMain.accessName;
            // Fills the list and the stock total before the form is shown.
            this.updateListView();
            // Moves the new-item panel onto the store panel's spot, overriding the designer
            // position of 484 with 224.
            panelNewAction.Top = panelStoreAction.Top;
        }
        /// <summary>
        /// Commits the open store panel for the selected row. It runs in this order: validate the
        /// inputs, check for stale stock, save a price change, build the transaction for the
        /// caption's mode, insert it, refresh the row and total, then write money, print and log.
        /// </summary>
        private void buttonAccept_Click(object sender, EventArgs e)
        {
            int cost;
            try
            {
                // These conversions only validate the input. Any parse failure ends the click
                // silently and leaves the panel open. The money box is skipped for a correction
                // or a discard, because both disable it.
                Convert.ToDecimal(textBoxAmount.Text, AppConfig.vnCulture);
                if (!labelStoreCaption.Text.Contains("Hiệu chỉnh") && !checkBoxDestroy.Checked)
                    Convert.ToInt32(textBoxMoney.Text.Replace(".", "").Replace(",", ""));
                Convert.ToInt32(textBoxPrice.Text.Replace(".", "").Replace(",", ""));
            }
            catch
            {
                return;
            }

            // Tag holds the item code set by updateListView or buttonX_Click; a selection is
            // assumed because the panel only opens with one.
            int store = Convert.ToInt32(listViewStore.SelectedItems[0].Tag);
            StoreTran curtran = FormMain.db.getLastStoreTran(store);
            // Both this string and column 3 use format 0.00 under vnCulture, so equal stock gives
            // identical text. A mismatch means the stock changed after the list was loaded.
            string diffstr = curtran.shave.ToString("0.00", AppConfig.vnCulture);
            if (diffstr != listViewStore.SelectedItems[0].SubItems[3].Text)
            {
                if (MessageBox.Show("Đã có sự thay đổi lượng tồn kho của '" + listViewStore.SelectedItems[0].Text +
                    "'.\nHãy nhấn [Cancel] rồi [Làm tươi] để cập nhật lại hoặc [OK] để làm tiếp!",
                    "CMS Cafe", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel)
                {
                    // Cancel abandons the operation without touching the database.
                    closePanelStore(false);
                    return;
                }
            }
            string note = "";
            string fc = "";
            decimal start = curtran.shave;
            decimal fimp = 0; decimal fexp = 0;
            decimal fset = start;
            decimal famount = Convert.ToDecimal(textBoxAmount.Text, AppConfig.vnCulture);
            string fsuppname = textBoxSupp.Text.Trim();
            DateTime timex = DateTime.Now;

            bool tranGood = false;

            int subType = -1; int moneyid = -1;

            // A debt entry needs a supplier name; the check sits before any database write, so
            // nothing is saved.
            if (checkBoxDebt.Checked && fsuppname == "")
            {
                MessageBox.Show("Cần ghi rõ tên nhà cung cấp khi ghi nợ!", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Textual comparison: input like 12000 against a column showing 12.000 counts as a
            // change and is saved again.
            if (textBoxPrice.Text != listViewStore.SelectedItems[0].SubItems[2].Text)
            {
                cost = Convert.ToInt32(textBoxPrice.Text.Replace(".", "").Replace(",", ""));
                FormMain.db.updateStoreItem(store, null, null, cost, -1, false);
                listViewStore.SelectedItems[0].SubItems[2].Text = cost.ToString("#,0", AppConfig.vnCulture);
            }

            //Nhập kho
            if (labelStoreCaption.Text.Contains("Nhập kho"))
            {
                // Stock in: the new level is start plus amount, e.g. 10 + 2.5 gives 12.5; fexp
                // stays 0.
                fimp = famount;
                fset += famount;

                note = "Nhập kho " + famount.ToString(AppConfig.vnCulture) + " " + labelUnit.Text + " [" + listViewStore.SelectedItems[0].Text + "]";
                if (fsuppname != "")
                {
                    note += " từ [" + fsuppname + "]";
                    fc = "Nhập từ " + fsuppname;
                }

                // Only the in and out branches set subType, so only they can create a money record
                // below.
                subType = 1; moneyid = FormMain.db.getMoneySubTypeId(subType, "Nhập kho");
                tranGood = true;
            }
            //Xuat kho
            else if (labelStoreCaption.Text.Contains("Xuất kho"))
            {
                // Stock out: the new level is start minus amount, e.g. 10 − 2.5 gives 7.5.
                fexp = famount;
                fset -= famount;

                note = "Xuất kho " + famount.ToString(AppConfig.vnCulture) + " " + labelUnit.Text + " [" + listViewStore.SelectedItems[0].Text + "]";
                if (fsuppname != "")
                {
                    note += " cho [" + fsuppname + "]";
                    fc = "Xuất cho " + fsuppname;
                }
                // A discard replaces both texts and leaves subType at -1, so no money record and
                // no slip follow.
                if (checkBoxDestroy.Checked)
                {
                    note = "Loại bỏ " + famount.ToString(AppConfig.vnCulture) + " " + labelUnit.Text + " [" + listViewStore.SelectedItems[0].Text + "]";
                    fc = "Loại bỏ";
                }
                else
                {
                    subType = 0; moneyid = FormMain.db.getMoneySubTypeId(subType, "Xuất kho");
                }
                tranGood = true;
            }
            //Hieu chinh kho
            else if (labelStoreCaption.Text.Contains("Hiệu chỉnh"))
            {
                // An adjustment sets the level to the typed amount whatever the start value; fimp
                // and fexp stay 0 and no money record follows.
                fset = famount;
                note = "Hiệu chỉnh lượng tồn kho của [" + listViewStore.SelectedItems[0].Text + "] từ " + diffstr +
                    " thành " + famount.ToString(AppConfig.vnCulture) + " " + labelUnit.Text;

                tranGood = true;
            }

            if (tranGood)
            {
                // If the insert fails, the panel closes and the row keeps its old values.
                if (!FormMain.db.insertStoreTran(store, start, fimp, fexp, fset, timex, fc))
                {
                    closePanelStore(false);
                    return;
                }
                // Written in the same 0.00 format the stale check compares against on the next
                // commit.
                listViewStore.SelectedItems[0].SubItems[3].Text = fset.ToString("0.00", AppConfig.vnCulture);
                listViewStore.SelectedItems[0].SubItems[4].Text = FormMain.db.getStoreItemAccess(store);

                updateShaveSum();

                // The money box was validated at the top only in these modes, so parsing it here
                // follows that check.
                if (subType != -1 && moneyid != -1)
                {
                    int amount = Convert.ToInt32(textBoxMoney.Text.Replace(".", "").Replace(",", ""));
                    string datestr = timex.ToString("yyyy-MM-dd HH:mm:ss");
                    int access = FormMain.accessCode;
                    if (FormMain.db.insertMoney(subType, moneyid, amount, note, datestr, access, 0))
                    {
                        if (labelStoreCaption.Text.Contains("Nhập kho") && checkBoxDebt.Checked)
                        {
                            // Fetches the largest moneys id whose subtype equals moneyid and whose
                            // amount matches. It is passed as the last argument of the second
                            // insertMoney, where the first call passed 0.
                            int rl = FormMain.db.ExecuteGetInt("select max(id) from moneys where subtype=" + moneyid + " and money=" + amount + ";", 0);
                            // Trace of the note: "Nhập kho 5 kg [X]" is stored as "Nợ tiền nhập 5
                            // kg [X]", then becomes "Nhập kho ghi nợ 5 kg [X]" for the log and the
                            // slip.
                            note = note.Replace("Nhập kho", "Nợ tiền nhập");

                            subType = 0; moneyid = FormMain.db.getMoneySubTypeId(subType, "Quán mua nợ");
                            FormMain.db.insertMoney(subType, moneyid, amount, note, datestr, access, rl);

                            note = note.Replace("Nợ tiền nhập", "Nhập kho ghi nợ");
                        }
                    }

                    // The slip is built inside the money block, so it prints only when a money
                    // record was attempted.
                    if (checkBoxPrint.Checked)
                    {
                        string title = "PHIẾU XUẤT KHO";
                        if (labelStoreCaption.Text.Contains("Nhập kho"))
                            title = "PHIẾU NHẬP KHO";

                        List<string> ls = new List<string>();
                        ls.Add("Thời gian: " + timex.ToString("dd/MM/yyyy hh:mm tt"));
                        ls.Add("Diễn giải: ");
                        ls.Add(note);
                        ls.Add("Số tiền: " + amount.ToString("#,0 đ", AppConfig.vnCulture));
                        ls.Add("");
                        string signn = "NGƯỜI NHẬN";
                        if (labelStoreCaption.Text.Contains("Nhập kho"))
                            signn = "NGƯỜI GIAO";
                        // Signature line: the first label depends on the mode, the second is
                        // fixed.
                        ls.Add(signn + "                    NGƯỜI LẬP");
                        ls.Add(""); ls.Add(""); ls.Add(""); ls.Add(""); ls.Add("");
                        ls.Add(""); ls.Add(""); ls.Add(""); ls.Add(""); ls.Add(""); ls.Add(".");

                        FormMain.fm.printDataText(ls, title, "Ngày " + timex.ToString("dd/MM/yyyy") + " - " + FormMain.accessName);
                    }
                }

                // Logging covers every successful mode, including discards and adjustments, which
                // write no money record.
                FormMain.fm.WriteImpLogs((int)LogType.Store, note, FormMain.accessCode);
                FormMain.fm.showTodayLogs();
            }

            closePanelStore(false);
        }
        /// <summary>
        /// Closes the store panel without saving.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            closePanelStore(false);
        }
        /// <summary>
        /// Closes the new-item panel without saving.
        /// </summary>
        private void buttonC_Click(object sender, EventArgs e)
        {
            closePanelNew(false);
        }
        /// <summary>
        /// Adds an item from textBoxN, textBoxU and textBoxP. Empty fields or a price that does not
        /// parse end the click with the panel left open.
        /// </summary>
        private void buttonX_Click(object sender, EventArgs e)
        {
            string name = textBoxN.Text.Trim();
            string nameS = name;
            string unit = textBoxU.Text.Trim();
            if (nameS == "" || unit == "")
                return;

            int cost;
            try
            {
                // Dots and commas are removed so grouped input parses, e.g. 15.000 becomes 15000.
                cost = Convert.ToInt32(textBoxP.Text.Replace(".", "").Replace(",", ""));
            }
            catch
            {
                return;
            }

            if (FormMain.db.getStoreItemCode(nameS, true) > 0) //khong cho phep trung ten
            {
                MessageBox.Show("Tên mặt hàng này đã có!", "Thêm mặt hàng mới");
                return;
            }

            // A false second argument gives a different lookup than the duplicate check above; a
            // result of 0 means a new row is inserted with zero stock.
            int code = FormMain.db.getStoreItemCode(nameS, false);
            if(code == 0) //mã chưa có trong store
            {
                code = FormMain.db.insertStoreItemGetCode(nameS, unit, cost, 0.0m);
            }
            else//đã có, chỉ lắp vào là dược
            {
                // An existing code is reused by updating its name, unit and price with zero stock.
                FormMain.db.updateStoreItem(code, nameS, unit, cost, 0.0m, true); //de dua vao store check
            }

            // A code of 0 or less adds nothing to the list, but the panel still closes.
            if (code > 0)
            {
                // Sub-items follow the shared column layout, with zero stock and an empty last
                // activity.
                ListViewItem x = new ListViewItem(); x.Tag = code; x.Text = name;
                ListViewItem item = x;
                item.SubItems.Add(unit);
                item.SubItems.Add(cost.ToString("#,0", AppConfig.vnCulture));
                item.SubItems.Add((0).ToString("0.00", AppConfig.vnCulture));
                item.SubItems.Add("");
                listViewStore.Items.Add(item);
                item.Selected = true; listViewStore.Select();
            }
            closePanelNew(false);
        }
        /// <summary>
        /// Exports the list as it is shown, including the current sort order, to a fixed relative
        /// path; a false result shows no message.
        /// </summary>
        private void buttonExcel_Click(object sender, EventArgs e)
        {
            string header = "Kho hàng cập nhật lúc " + DateTime.Now.ToString("dd/MM/yyyy hh:mm tt");
            if (ExcelAdapter.ToFormattedExcel(header, new ListView[] { listViewStore }, @"Report\KhoHang.xls", false))
            {
                MessageBox.Show("Đã xuất dữ liệu ra Excel thành công!\nFile: Report\\KhoHang.xls",
                          "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Opens the store panel in stock-in mode; only here is the debt option visible.
        /// </summary>
        private void buttonBuy_Click(object sender, EventArgs e)
        {
            if (listViewStore.SelectedItems.Count == 0) return;
            // The label shows && as a single ampersand, while Contains checks still match the
            // plain mode word.
            labelStoreCaption.Text = "Nhập kho && Ghi sổ thu chi";
            textBoxAmount.Clear();
            textBoxMoney.Clear(); textBoxMoney.Enabled = true;
            textBoxSupp.Clear(); textBoxSupp.Enabled = true;
            checkBoxDestroy.Visible = false;
            checkBoxDebt.Visible = true;
            checkBoxPrint.Visible = true;
            closePanelStore(true);
        }
        /// <summary>
        /// Clears the new-item fields before showing the panel.
        /// </summary>
        private void buttonNew_Click(object sender, EventArgs e)
        {
            textBoxN.Clear();
            textBoxU.Clear();
            textBoxP.Clear();
            closePanelNew(true);
        }
        /// <summary>
        /// Opens the store panel in stock-out mode with the discard option visible.
        /// </summary>
        private void buttonOut_Click(object sender, EventArgs e)
        {
            if (listViewStore.SelectedItems.Count == 0) return;
            labelStoreCaption.Text = "Xuất kho && Ghi sổ thu chi";
            textBoxAmount.Clear();
            textBoxMoney.Clear(); textBoxMoney.Enabled = true;
            textBoxSupp.Clear(); textBoxSupp.Enabled = true;
            checkBoxDestroy.Visible = true;
            checkBoxDebt.Visible = false;
            checkBoxPrint.Visible = true;
            closePanelStore(true);
        }
        /// <summary>
        /// A plain click reloads the list. Holding Ctrl asks to wipe all stock history instead,
        /// with No as the default button.
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            if ((ModifierKeys & Keys.Control) == Keys.Control)
            {
                if (MessageBox.Show("Xóa toàn bộ dữ liệu xuất nhập tồn\n(xóa cả thu chi và nhật ký có liên quan)!\n\nBạn có thật sự muốn xóa?",
                    "CMS Cafe", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                    == DialogResult.Yes)
                {
                    // One BEGIN…COMMIT batch clears the related money rows, logs and transactions
                    // and zeroes the item counters. On failure the form stays open and nothing is
                    // logged.
                    if (!FormMain.db.ExecuteNonQuery("BEGIN; delete from moneys where subtype=18 or subtype=19; delete from logs where type=13; delete from storetrans; update storeitems set shave=0,sin=0,sout=0,ssell=0,sioaccess='',sync=0; COMMIT;"))
                        return;

                    FormMain.fm.WriteImpLogs((int)LogType.Store, "Xóa toàn bộ dữ liệu xuất nhập tồn", FormMain.accessCode);
                    FormMain.fm.showTodayLogs();
                    MessageBox.Show("Xóa dữ liệu thành công!",
                       "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The form closes instead of reloading after a wipe.
                    this.Close();
                    return;
                }
                return;
            }
           
            updateListView();
        }
        /// <summary>
        /// Opens the store panel in adjustment mode; any accessType other than 1 or 2 gets a
        /// message instead.
        /// </summary>
        private void buttonSet_Click(object sender, EventArgs e)
        {
            if (listViewStore.SelectedItems.Count == 0) return;
            if (FormMain.accessType != 1 && FormMain.accessType != 2)
            {
                MessageBox.Show("Hiệu chỉnh tồn kho chỉ dành cho cấp quản lý trở lên!", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            labelStoreCaption.Text = "Hiệu chỉnh tồn kho";
            textBoxAmount.Clear();
            // Disabling the money box also makes SumUpdate stop filling it, and the commit skips
            // validating it.
            textBoxMoney.Clear(); textBoxMoney.Enabled = false;
            textBoxSupp.Clear(); textBoxSupp.Enabled = false;
            checkBoxDestroy.Visible = false;
            checkBoxDebt.Visible = false;
            checkBoxPrint.Visible = false;
            closePanelStore(true);
        }

        /// <summary>
        /// Acts only in stock-out mode. A discard takes no money, supplier or slip, so those
        /// controls follow the checkbox.
        /// </summary>
        private void checkBoxDestroy_CheckedChanged(object sender, EventArgs e)
        {
            if (!labelStoreCaption.Text.Contains("Xuất kho")) return;
            this.textBoxMoney.Enabled = !checkBoxDestroy.Checked;
            textBoxSupp.Enabled = !checkBoxDestroy.Checked;
            checkBoxPrint.Visible = !checkBoxDestroy.Checked;
        }
        /// <summary>
        /// Sorts by the clicked column; a second click on the same column flips the direction.
        /// </summary>
        private void listViewStore_ColumnClick(object sender, ColumnClickEventArgs e)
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
                // Columns 2 and 3 carry Tags "1" and "2"; untagged columns give null, which
                // Convert.ToInt32 turns into 0.
                lvwColumnSorter.TypeColumn = Convert.ToInt32(listViewStore.Columns[e.Column].Tag);
                lvwColumnSorter.Order = SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            if (this.listViewStore.ListViewItemSorter == null)
                this.listViewStore.ListViewItemSorter = lvwColumnSorter;
            else
                this.listViewStore.Sort();
        }
        /// <summary>
        /// Copies the selected row into the store panel labels and price box, and enables the three
        /// item buttons only while a row is selected.
        /// </summary>
        private void listViewStore_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool state = listViewStore.SelectedItems.Count > 0;
            if (state)
            {
                labelName.Text = listViewStore.SelectedItems[0].Text;
                labelUnit.Text = listViewStore.SelectedItems[0].SubItems[1].Text;
                // Setting the price fires SumUpdate, which recomputes the money box.
                textBoxPrice.Text = listViewStore.SelectedItems[0].SubItems[2].Text;
            }

            if (buttonBuy.Enabled != state) buttonBuy.Enabled = state;
            if (buttonOut.Enabled != state) buttonOut.Enabled = state;
            if (buttonSet.Enabled != state) buttonSet.Enabled = state;
        }
        /// <summary>
        /// Focus leaving the panel cancels it, the same as its cancel button.
        /// </summary>
        private void panelNewAction_Leave(object sender, EventArgs e)
        {
            closePanelNew(false);
        }
        private void panelStoreAction_Leave(object sender, EventArgs e)
        {
            closePanelStore(false);
        }
        /// <summary>
        /// open = true shows the panel and disables the five action buttons; false hides it and
        /// enables all five again.
        /// </summary>
        private void closePanelNew(bool open)
        {
            buttonRefresh.Enabled = !open;
            buttonNew.Enabled = !open;
            buttonBuy.Enabled = !open;
            buttonOut.Enabled = !open;
            buttonSet.Enabled = !open;
            panelNewAction.Visible = open;
            if (open) textBoxN.Focus();
        }
        /// <summary>
        /// Same toggle for the store panel. On opening it also unchecks the three options, so no
        /// choice carries over between operations.
        /// </summary>
        private void closePanelStore(bool open)
        {
            buttonRefresh.Enabled = !open;
            buttonNew.Enabled = !open;
            buttonBuy.Enabled = !open;
            buttonOut.Enabled = !open;
            buttonSet.Enabled = !open;
            panelStoreAction.Visible = open;
            if (!open) return;
            checkBoxDestroy.Checked = false;
            checkBoxDebt.Checked = false;
            checkBoxPrint.Checked = false;
            textBoxAmount.Focus();
        }
        /// <summary>
        /// Fills the money box with price × amount whenever either input changes, e.g. 12.000 and 2
        /// give 24000 formatted as #,0. Input that does not parse clears it.
        /// </summary>
        private void SumUpdate(object sender, EventArgs e)
        {
            // Skipped for adjustments and discards, whose money box is disabled.
            if (!textBoxMoney.Enabled) return;

            try
            {
                Convert.ToInt32(textBoxPrice.Text.Replace(".", "").Replace(",", ""));
                Convert.ToDecimal(textBoxAmount.Text, AppConfig.vnCulture);
            }
            catch
            {
                textBoxMoney.Clear();
                return;
            }

            int orgPrice = Convert.ToInt32(textBoxPrice.Text.Replace(".", "").Replace(",", ""));
            decimal newAmount = Convert.ToDecimal(textBoxAmount.Text, AppConfig.vnCulture);

            decimal totalCost = newAmount * (decimal)orgPrice;
            textBoxMoney.Text = totalCost.ToString("#,0", AppConfig.vnCulture);
        }

        /// <summary>
        /// Focusing the search box clears it, so each search starts empty.
        /// </summary>
        private void textBoxFind_Enter(object sender, EventArgs e)
        {
            textBoxFind.Clear();
        }

        /// <summary>
        /// On Enter, a row already selected whose normalized name equals the typed text opens the
        /// stock-in panel. Otherwise the text is taken as a menu item code.
        /// </summary>
        private void textBoxFind_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            if (textBoxFind.Text == "" || panelStoreAction.Visible) return;
            if (!(listViewStore.SelectedIndices.Count == 1 &&
                SpecCal.toUnSign(listViewStore.SelectedItems[0].Text.ToLower()) == SpecCal.toUnSign(textBoxFind.Text.ToLower())))
            {
                // Looks up the store item used at amount 1 by that menu item; single quotes are
                // doubled to stay inside the SQL literal.
                int ware_code = FormMain.db.ExecuteGetInt("select storeitem_code from ingredients where amount=1 and menuitem_code='" + textBoxFind.Text.Replace("'", "''") + "';", 0);
                bool found_ware = false;
                foreach (ListViewItem item in listViewStore.Items)
                {
                    if (Convert.ToInt32(item.Tag) == ware_code)
                    {
                        found_ware = true; item.Selected = true; listViewStore.TopItem = item;
                        // Clicking the in button through code reuses its checks and panel setup.
                        buttonBuy.PerformClick();
                        break;
                    }
                }
                if (!found_ware)
                {
                    MessageBox.Show("Mã " + textBoxFind.Text + " chưa có định lượng 1-1!");
                    textBoxFind.Clear();
                }
                return;
            }
            buttonBuy.PerformClick();
        }

        /// <summary>
        /// Selects and scrolls to the first row whose normalized, lower-cased name contains the
        /// typed text; empty text clears the selection.
        /// </summary>
        private void textBoxFind_TextChanged(object sender, EventArgs e)
        {
            string find = SpecCal.toUnSign(textBoxFind.Text.ToLower());
            if (find == "")
            {
                listViewStore.SelectedItems.Clear();
                return;
            }
            foreach (ListViewItem item in listViewStore.Items)
            {
                if (SpecCal.toUnSign(item.Text.ToLower()).Contains(find))
                {
                    item.Selected = true; listViewStore.TopItem = item;
                    break;
                }
            }
        }
        /// <summary>
        /// Rebuilds every row from the database, discarding unsaved sort placement and selection,
        /// then recomputes the total.
        /// </summary>
        private void updateListView()
        {
            listViewStore.Items.Clear();

            DataTable dt = FormMain.db.getStoreItemCNUHIOSAs(null);
            if (dt.Rows.Count > 0)
                foreach (DataRow row in dt.Rows)
                {
                    var itemAdd = new ListViewItem();
                    // Row fields 0, 1, 2, 9, 3 and 7 map to tag, name, unit, price, stock and last
                    // activity, in that order.
                    itemAdd.Tag = row[0];
                    itemAdd.Text = row[1].ToString();
                    ListViewItem item = itemAdd;
                    item.SubItems.Add(row[2].ToString()); //dvt
                    int cost = Convert.ToInt32(row[9]);
                    item.SubItems.Add(cost.ToString("#,0", AppConfig.vnCulture));
                    decimal amount = Convert.ToDecimal(row[3]);
                    item.SubItems.Add(amount.ToString("0.00", AppConfig.vnCulture));
                    item.SubItems.Add(row[7].ToString());
                    listViewStore.Items.Add(item);
                }
            updateShaveSum();
        }
        /// <summary>
        /// Sums price × stock over all rows into labelTotal, e.g. 12.000 × 2,50 adds 30000. Prices
        /// have only dots removed before parsing.
        /// </summary>
        private void updateShaveSum()
        {
            if (listViewStore.Items.Count > 0)
            {
                decimal sum = 0.0m;
                foreach (ListViewItem item in listViewStore.Items)
                {
                    int cost = Convert.ToInt32(item.SubItems[2].Text.Replace(".", ""));
                    sum += (decimal)cost * Convert.ToDecimal(item.SubItems[3].Text, AppConfig.vnCulture);
                }
                labelTotal.Text = "Tiền hàng tồn kho: " + sum.ToString("#,0 đ", AppConfig.vnCulture);
            }
            else
                labelTotal.Text = "";
        }

        private void label10_Click(object sender, EventArgs e)
        {

        }

        private void FormReportStore_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Draws a one-pixel gray frame on the four client edges, since the form has no border of
        /// its own.
        /// </summary>
        private void FormReportStore_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (Pen p = new Pen(Color.Gray, 1))
            {
                Form form = (Form)sender;
                Rectangle window = form.ClientRectangle;
                g.DrawLine(p, 0, 0, window.Width - 1, 0);
                g.DrawLine(p, 0, 0, 0, window.Height - 1);
                g.DrawLine(p, window.Right - 1, window.Bottom - 1, 0, window.Bottom - 1);
                g.DrawLine(p, window.Right - 1, 0, window.Right - 1, window.Bottom - 1);
            }
        }
    }
}
