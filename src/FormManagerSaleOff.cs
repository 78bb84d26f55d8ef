/*
 * Lets a user edit pricing and discount settings: the menu and hour price tiers of each area,
 * per-item discount percent and points, loyalty conversion amounts, membership levels, hourly
 * prices, time ranges for two schedules, and the invoice surcharge, discount and VAT. The
 * constructor reads everything from FormMain.db into the controls and into mirror fields.
 * TextChanged and ValueChanged handlers then check the inputs and enable the matching save button.
 * Each save handler writes only the values that differ from the mirror, then updates the mirror
 * and the FormMain statics. Clicking a row in a list shows its edit panel and hides the others.
 * areaChanged and menuChanged collect changes during the session, and
 * FormManagerSaleOff_FormClosed turns them into version bumps and a message to FormMain.fm.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Collections.Generic;
using System.Globalization;

namespace talvozo
{
public class FormManagerSaleOff : Form
{
 /// <summary>
 /// This value is ORed into the window class style by the CreateParams override each time the
 /// window handle is created.
 /// </summary>
 private const int CP_NOCLOSE_BUTTON = 0x20000;
 /// <summary>
 /// Set only after a successful area update in buttonSet_Click. On close it increments the
 /// areaversion config value.
 /// </summary>
 bool areaChanged;
 /// <summary>
 /// Set after a successful discount update in buttonEdit_Click. On close it increments the
 /// menuversion config value.
 /// </summary>
 bool menuChanged;
 Button buttonAccept;
 Button buttonChange;
 Button buttonClose;
 Button buttonEdit;
 Button buttonHour;
 Button buttonHourOK;
 Button buttonImport;
 Button buttonOK;
 Button buttonScript;
 Button buttonSet;
 Button buttonYes;
 CheckBox checkBoxFrame;
 CheckBox checkBoxPointMode;
 ColumnHeader columnHeader1;
 ColumnHeader columnHeader10;
 ColumnHeader columnHeader2;
 ColumnHeader columnHeader3;
 ColumnHeader columnHeader4;
 ColumnHeader columnHeader5;
 ColumnHeader columnHeader6;
 ColumnHeader columnHeader7;
 ColumnHeader columnHeader8;
 ColumnHeader columnHeader9;
 ComboBox comboBoxGold1;
 ComboBox comboBoxGold2;
 ComboBox comboBoxHour1;
 ComboBox comboBoxHour2;
 ComboBox comboBoxHourprice;
 ComboBox comboBoxOff;
 ComboBox comboBoxOffprice;
 ComboBox comboBoxServicemoney;
 ComboBox comboBoxType;
 ComboBox comboBoxVatprice;
 DateTimePicker dateTimePickerEnd;
 DateTimePicker dateTimePickerStart;
 GroupBox groupBox1;
 /// <summary>
 /// Indexed by an area's stored hour tier and by comboBoxHourprice.SelectedIndex, so those values
 /// must stay in 0..3.
 /// </summary>
 private string[] hourPriceNames;
 /// <summary>
 /// Comes from the Tag of the radio button passed to ButtonBaseoff_CheckedChanged. A value of 0
 /// makes LoadMenuItems and buttonImport_Click stop early. The values 2 and 3 pick other labels and
 /// another import column.
 /// </summary>
 int m_discountmode;
 Label label10;
 Label label11;
 Label label12;
 Label label14;
 Label label15;
 Label label16;
 Label label2;
 Label label4;
 Label label5;
 Label label_ggType;
 Label label7;
 Label label8;
 Label label9;
 Label labelHourprice;
 Label labelMoneyNeed;
 Label labelTitle;
 ListView listViewArea;
 ListView listViewMembership;
 ListView listViewMenu;
 /// <summary>
 /// Built with -1 so that no column starts out as sorted, and the first header click always counts
 /// as choosing a new column.
 /// </summary>
 ListViewColumnSorter columnSorter;
 /// <summary>
 /// Indexed directly by the category number stored on each menu item. Entry 0 is always the fixed
 /// first name, so category 0 always has a label.
 /// </summary>
 string[] menuCategories;
 string[] menuPriceNames;
 /// <summary>
 /// Mirror the stored hourly prices so that buttonHourOK_Click writes only the values the user
 /// changed.
 /// </summary>
 int hourPrice1;
 int hourPrice2;
 int hourPrice3;
 int hourPrice4;
 /// <summary>
 /// Mirror of the config value for money per redeemed point, compared in buttonOK_Click so that it
 /// writes only on change.
 /// </summary>
 int loyaltyEarn;
 /// <summary>
 /// Mirror of the config value for the invoice amount that earns one point.
 /// </summary>
 int loyaltyNeed;
 int offPrice;
 int pointMode;
 int serviceMoney;
 int vatPrice;
 Panel panelMembership;
 Panel panelMenuprice;
 Panel panelOffprice;
 RadioButton ButtonBaseoff;
 RadioButton ButtonGoldof;
 RadioButton ButtonVipof;
 TextBox textBoxGold1;
 TextBox textBoxGold2;
 TextBox textBoxHour1;
 TextBox textBoxHour2;
 TextBox textBoxHourprice1;
 TextBox textBoxHourprice2;
 TextBox textBoxHourprice3;
 TextBox textBoxLevel;
 TextBox textBoxMoneyEarn;
 TextBox textBoxMoneyNeed;
 TextBox textBoxOffprice;
 TextBox textBoxPoint;
 TextBox textBoxHourprice4;
 Label label17;
 TabControl tabControl2;
 TabPage tabPage4;
 TabPage tabPage5;
 TabPage tabPage6;
 TabPage tabPage7;
 TabControl tabControl1;
 TabPage tabPage2;
 TabPage tabPage3;
 TabPage tabPage10;
 Label label1_areaName_setprice;
 Label label3;
 Label label1;
 Button btn_huyPrice;
 ComboBox comboBoxMenuprice;
 Label label1_nameGiamgia;
 Label label18;
 Label label13;
 Label label19;
 Label label21;
 Label label6;
 GroupBox groupBox2;
 Button button2;
 Button button3;
 Panel panel1;
 Label label22;
 TextBox textBox_point;
 ColumnHeader columnHeader11;
 Label label20;
 private System.ComponentModel.IContainer components=null;

    /// <summary>
    /// Frees designer components before the base form releases its own handles.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if(disposing && (this.components!=null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Several controls start hidden and are shown only by the click handlers. The three surcharge,
    /// discount and VAT combos and both date pickers share one validator,
    /// comboBoxServicemoney_TextChanged. The gold-hour and hour-range boxes each share a validator
    /// with their combos.
    /// </summary>
    private void InitializeComponent()
    {
      this.labelTitle = new System.Windows.Forms.Label();
      this.buttonClose = new System.Windows.Forms.Button();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.buttonScript = new System.Windows.Forms.Button();
      this.comboBoxServicemoney = new System.Windows.Forms.ComboBox();
      this.checkBoxFrame = new System.Windows.Forms.CheckBox();
      this.label9 = new System.Windows.Forms.Label();
      this.buttonAccept = new System.Windows.Forms.Button();
      this.comboBoxVatprice = new System.Windows.Forms.ComboBox();
      this.label8 = new System.Windows.Forms.Label();
      this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
      this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
      this.label5 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.comboBoxOffprice = new System.Windows.Forms.ComboBox();
      this.label2 = new System.Windows.Forms.Label();
      this.panelOffprice = new System.Windows.Forms.Panel();
      this.label22 = new System.Windows.Forms.Label();
      this.textBox_point = new System.Windows.Forms.TextBox();
      this.button2 = new System.Windows.Forms.Button();
      this.ButtonBaseoff = new System.Windows.Forms.RadioButton();
      this.label18 = new System.Windows.Forms.Label();
      this.label13 = new System.Windows.Forms.Label();
      this.ButtonVipof = new System.Windows.Forms.RadioButton();
      this.label1_nameGiamgia = new System.Windows.Forms.Label();
      this.ButtonGoldof = new System.Windows.Forms.RadioButton();
      this.comboBoxType = new System.Windows.Forms.ComboBox();
      this.label_ggType = new System.Windows.Forms.Label();
      this.buttonEdit = new System.Windows.Forms.Button();
      this.textBoxOffprice = new System.Windows.Forms.TextBox();
      this.listViewMenu = new System.Windows.Forms.ListView();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
      this.buttonImport = new System.Windows.Forms.Button();
      this.listViewArea = new System.Windows.Forms.ListView();
      this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
      this.panelMenuprice = new System.Windows.Forms.Panel();
      this.btn_huyPrice = new System.Windows.Forms.Button();
      this.label3 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.label1_areaName_setprice = new System.Windows.Forms.Label();
      this.comboBoxHourprice = new System.Windows.Forms.ComboBox();
      this.comboBoxMenuprice = new System.Windows.Forms.ComboBox();
      this.label7 = new System.Windows.Forms.Label();
      this.buttonSet = new System.Windows.Forms.Button();
      this.panelMembership = new System.Windows.Forms.Panel();
      this.button3 = new System.Windows.Forms.Button();
      this.textBoxMoneyNeed = new System.Windows.Forms.TextBox();
      this.label12 = new System.Windows.Forms.Label();
      this.labelMoneyNeed = new System.Windows.Forms.Label();
      this.listViewMembership = new System.Windows.Forms.ListView();
      this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
      this.checkBoxPointMode = new System.Windows.Forms.CheckBox();
      this.label19 = new System.Windows.Forms.Label();
      this.label21 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.textBoxPoint = new System.Windows.Forms.TextBox();
      this.textBoxLevel = new System.Windows.Forms.TextBox();
      this.comboBoxOff = new System.Windows.Forms.ComboBox();
      this.label10 = new System.Windows.Forms.Label();
      this.buttonChange = new System.Windows.Forms.Button();
      this.textBoxMoneyEarn = new System.Windows.Forms.TextBox();
      this.label11 = new System.Windows.Forms.Label();
      this.textBoxGold1 = new System.Windows.Forms.TextBox();
      this.comboBoxGold1 = new System.Windows.Forms.ComboBox();
      this.comboBoxGold2 = new System.Windows.Forms.ComboBox();
      this.textBoxGold2 = new System.Windows.Forms.TextBox();
      this.buttonYes = new System.Windows.Forms.Button();
      this.buttonOK = new System.Windows.Forms.Button();
      this.textBoxHourprice1 = new System.Windows.Forms.TextBox();
      this.labelHourprice = new System.Windows.Forms.Label();
      this.textBoxHourprice2 = new System.Windows.Forms.TextBox();
      this.label14 = new System.Windows.Forms.Label();
      this.textBoxHourprice3 = new System.Windows.Forms.TextBox();
      this.label15 = new System.Windows.Forms.Label();
      this.buttonHour = new System.Windows.Forms.Button();
      this.comboBoxHour2 = new System.Windows.Forms.ComboBox();
      this.textBoxHour2 = new System.Windows.Forms.TextBox();
      this.comboBoxHour1 = new System.Windows.Forms.ComboBox();
      this.textBoxHour1 = new System.Windows.Forms.TextBox();
      this.label16 = new System.Windows.Forms.Label();
      this.buttonHourOK = new System.Windows.Forms.Button();
      this.textBoxHourprice4 = new System.Windows.Forms.TextBox();
      this.label17 = new System.Windows.Forms.Label();
      this.tabControl2 = new System.Windows.Forms.TabControl();
      this.tabPage4 = new System.Windows.Forms.TabPage();
      this.tabPage5 = new System.Windows.Forms.TabPage();
      this.tabPage6 = new System.Windows.Forms.TabPage();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.label20 = new System.Windows.Forms.Label();
      this.tabPage7 = new System.Windows.Forms.TabPage();
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabPage2 = new System.Windows.Forms.TabPage();
      this.tabPage3 = new System.Windows.Forms.TabPage();
      this.tabPage10 = new System.Windows.Forms.TabPage();
      this.panel1 = new System.Windows.Forms.Panel();
      this.groupBox1.SuspendLayout();
      this.panelOffprice.SuspendLayout();
      this.panelMenuprice.SuspendLayout();
      this.panelMembership.SuspendLayout();
      this.tabControl2.SuspendLayout();
      this.tabPage4.SuspendLayout();
      this.tabPage5.SuspendLayout();
      this.tabPage6.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.tabPage7.SuspendLayout();
      this.tabControl1.SuspendLayout();
      this.tabPage2.SuspendLayout();
      this.tabPage10.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // labelTitle
      // 
      this.labelTitle.BackColor = System.Drawing.Color.Transparent;
      this.labelTitle.Dock = System.Windows.Forms.DockStyle.Left;
      this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
      this.labelTitle.ForeColor = System.Drawing.Color.White;
      this.labelTitle.Location = new System.Drawing.Point(0, 0);
      this.labelTitle.Name = "labelTitle";
      this.labelTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
      this.labelTitle.Size = new System.Drawing.Size(319, 28);
      this.labelTitle.TabIndex = 18;
      this.labelTitle.Text = "Cài đặt giá món - giá giờ";
      this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // buttonClose
      // 
      this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonClose.BackColor = System.Drawing.Color.Transparent;
      this.buttonClose.BackgroundImage = global::talvozo.Properties.Resources.bb2d2;
      this.buttonClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonClose.FlatAppearance.BorderSize = 0;
      this.buttonClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
      this.buttonClose.ForeColor = System.Drawing.Color.White;
      this.buttonClose.Location = new System.Drawing.Point(732, 0);
      this.buttonClose.Name = "buttonClose";
      this.buttonClose.Size = new System.Drawing.Size(40, 28);
      this.buttonClose.TabIndex = 0;
      this.buttonClose.Text = "X";
      this.buttonClose.UseVisualStyleBackColor = false;
      this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.buttonScript);
      this.groupBox1.Controls.Add(this.comboBoxServicemoney);
      this.groupBox1.Controls.Add(this.checkBoxFrame);
      this.groupBox1.Controls.Add(this.label9);
      this.groupBox1.Controls.Add(this.buttonAccept);
      this.groupBox1.Controls.Add(this.comboBoxVatprice);
      this.groupBox1.Controls.Add(this.label8);
      this.groupBox1.Controls.Add(this.dateTimePickerEnd);
      this.groupBox1.Controls.Add(this.dateTimePickerStart);
      this.groupBox1.Controls.Add(this.label5);
      this.groupBox1.Controls.Add(this.label4);
      this.groupBox1.Controls.Add(this.comboBoxOffprice);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Location = new System.Drawing.Point(6, 30);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(315, 218);
      this.groupBox1.TabIndex = 21;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Chương trình - Sự kiện";
      this.groupBox1.Visible = false;
      // 
      // buttonScript
      // 
      this.buttonScript.Location = new System.Drawing.Point(16, 166);
      this.buttonScript.Name = "buttonScript";
      this.buttonScript.Size = new System.Drawing.Size(120, 29);
      this.buttonScript.TabIndex = 30;
      this.buttonScript.Text = "Nạp kiểm kịch bản";
      this.buttonScript.UseVisualStyleBackColor = true;
      this.buttonScript.Click += new System.EventHandler(this.buttonScript_Click);
      // 
      // comboBoxServicemoney
      // 
      this.comboBoxServicemoney.FormattingEnabled = true;
      this.comboBoxServicemoney.Items.AddRange(new object[] {
      "0",
      "5",
      "10",
      "15",
      "20",
      "25",
      "30",
      "35",
      "40",
      "45",
      "50"});
      this.comboBoxServicemoney.Location = new System.Drawing.Point(170, 23);
      this.comboBoxServicemoney.MaxDropDownItems = 12;
      this.comboBoxServicemoney.MaxLength = 8;
      this.comboBoxServicemoney.Name = "comboBoxServicemoney";
      this.comboBoxServicemoney.Size = new System.Drawing.Size(125, 26);
      this.comboBoxServicemoney.TabIndex = 22;
      this.comboBoxServicemoney.TextChanged += new System.EventHandler(this.comboBoxServicemoney_TextChanged);
      // 
      // checkBoxFrame
      // 
      this.checkBoxFrame.AutoSize = true;
      this.checkBoxFrame.Location = new System.Drawing.Point(20, 137);
      this.checkBoxFrame.Name = "checkBoxFrame";
      this.checkBoxFrame.Size = new System.Drawing.Size(188, 22);
      this.checkBoxFrame.TabIndex = 27;
      this.checkBoxFrame.Text = "Kiểu khung giờ mỗi ngày";
      this.checkBoxFrame.UseVisualStyleBackColor = true;
      this.checkBoxFrame.CheckedChanged += new System.EventHandler(this.checkBoxFrame_CheckedChanged);
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.ForeColor = System.Drawing.Color.DarkGray;
      this.label9.Location = new System.Drawing.Point(17, 121);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(185, 18);
      this.label9.TabIndex = 36;
      this.label9.Text = "(Đặt trùng nhau để vô hiệu)";
      // 
      // buttonAccept
      // 
      this.buttonAccept.Location = new System.Drawing.Point(202, 171);
      this.buttonAccept.Name = "buttonAccept";
      this.buttonAccept.Size = new System.Drawing.Size(100, 29);
      this.buttonAccept.TabIndex = 29;
      this.buttonAccept.Text = "Thiết lập";
      this.buttonAccept.UseVisualStyleBackColor = true;
      this.buttonAccept.Click += new System.EventHandler(this.buttonAccept_Click);
      // 
      // comboBoxVatprice
      // 
      this.comboBoxVatprice.FormattingEnabled = true;
      this.comboBoxVatprice.Items.AddRange(new object[] {
      "0",
      "5",
      "10",
      "15",
      "20",
      "25",
      "30",
      "35",
      "40",
      "45",
      "50"});
      this.comboBoxVatprice.Location = new System.Drawing.Point(170, 77);
      this.comboBoxVatprice.MaxDropDownItems = 12;
      this.comboBoxVatprice.MaxLength = 3;
      this.comboBoxVatprice.Name = "comboBoxVatprice";
      this.comboBoxVatprice.Size = new System.Drawing.Size(125, 26);
      this.comboBoxVatprice.TabIndex = 24;
      this.comboBoxVatprice.TextChanged += new System.EventHandler(this.comboBoxServicemoney_TextChanged);
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(17, 80);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(149, 18);
      this.label8.TabIndex = 30;
      this.label8.Text = "VAT trên hóa đơn (%)";
      // 
      // dateTimePickerEnd
      // 
      this.dateTimePickerEnd.CustomFormat = "dd/MM/yyyy HH:mm";
      this.dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dateTimePickerEnd.Location = new System.Drawing.Point(170, 130);
      this.dateTimePickerEnd.Name = "dateTimePickerEnd";
      this.dateTimePickerEnd.Size = new System.Drawing.Size(125, 24);
      this.dateTimePickerEnd.TabIndex = 26;
      this.dateTimePickerEnd.ValueChanged += new System.EventHandler(this.comboBoxServicemoney_TextChanged);
      // 
      // dateTimePickerStart
      // 
      this.dateTimePickerStart.CustomFormat = "dd/MM/yyyy HH:mm";
      this.dateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dateTimePickerStart.Location = new System.Drawing.Point(170, 104);
      this.dateTimePickerStart.Name = "dateTimePickerStart";
      this.dateTimePickerStart.Size = new System.Drawing.Size(125, 24);
      this.dateTimePickerStart.TabIndex = 25;
      this.dateTimePickerStart.ValueChanged += new System.EventHandler(this.comboBoxServicemoney_TextChanged);
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(17, 107);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(124, 18);
      this.label5.TabIndex = 28;
      this.label5.Text = "Thời gian áp dụng";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(17, 26);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(193, 18);
      this.label4.TabIndex = 26;
      this.label4.Text = "Phụ thu trên hóa đơn (% | đ)";
      // 
      // comboBoxOffprice
      // 
      this.comboBoxOffprice.FormattingEnabled = true;
      this.comboBoxOffprice.Items.AddRange(new object[] {
      "0",
      "5",
      "10",
      "15",
      "20",
      "25",
      "30",
      "35",
      "40",
      "45",
      "50"});
      this.comboBoxOffprice.Location = new System.Drawing.Point(170, 50);
      this.comboBoxOffprice.MaxDropDownItems = 12;
      this.comboBoxOffprice.MaxLength = 8;
      this.comboBoxOffprice.Name = "comboBoxOffprice";
      this.comboBoxOffprice.Size = new System.Drawing.Size(125, 26);
      this.comboBoxOffprice.TabIndex = 23;
      this.comboBoxOffprice.TextChanged += new System.EventHandler(this.comboBoxServicemoney_TextChanged);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(17, 53);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(202, 18);
      this.label2.TabIndex = 24;
      this.label2.Text = "Giảm giá trên hóa đơn (% | đ)";
      // 
      // panelOffprice
      // 
      this.panelOffprice.BackColor = System.Drawing.Color.Transparent;
      this.panelOffprice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panelOffprice.Controls.Add(this.label22);
      this.panelOffprice.Controls.Add(this.textBox_point);
      this.panelOffprice.Controls.Add(this.button2);
      this.panelOffprice.Controls.Add(this.ButtonBaseoff);
      this.panelOffprice.Controls.Add(this.label18);
      this.panelOffprice.Controls.Add(this.label13);
      this.panelOffprice.Controls.Add(this.ButtonVipof);
      this.panelOffprice.Controls.Add(this.label1_nameGiamgia);
      this.panelOffprice.Controls.Add(this.ButtonGoldof);
      this.panelOffprice.Controls.Add(this.comboBoxType);
      this.panelOffprice.Controls.Add(this.label_ggType);
      this.panelOffprice.Controls.Add(this.buttonEdit);
      this.panelOffprice.Controls.Add(this.textBoxOffprice);
      this.panelOffprice.Dock = System.Windows.Forms.DockStyle.Right;
      this.panelOffprice.Location = new System.Drawing.Point(477, 3);
      this.panelOffprice.Name = "panelOffprice";
      this.panelOffprice.Size = new System.Drawing.Size(280, 640);
      this.panelOffprice.TabIndex = 39;
      this.panelOffprice.Visible = false;
      // 
      // label22
      // 
      this.label22.AutoSize = true;
      this.label22.Location = new System.Drawing.Point(7, 102);
      this.label22.Name = "label22";
      this.label22.Size = new System.Drawing.Size(75, 18);
      this.label22.TabIndex = 48;
      this.label22.Text = "Điểm tặng";
      // 
      // textBox_point
      // 
      this.textBox_point.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBox_point.Location = new System.Drawing.Point(115, 100);
      this.textBox_point.MaxLength = 3;
      this.textBox_point.Name = "textBox_point";
      this.textBox_point.Size = new System.Drawing.Size(144, 24);
      this.textBox_point.TabIndex = 47;
      // 
      // button2
      // 
      this.button2.BackgroundImage = global::talvozo.Properties.Resources.bb2d3;
      this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.button2.FlatAppearance.BorderSize = 0;
      this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.button2.ForeColor = System.Drawing.Color.White;
      this.button2.Location = new System.Drawing.Point(144, 200);
      this.button2.Name = "button2";
      this.button2.Size = new System.Drawing.Size(84, 37);
      this.button2.TabIndex = 46;
      this.button2.Text = "Hủy";
      this.button2.UseVisualStyleBackColor = true;
      this.button2.Click += new System.EventHandler(this.button2_Click);
      // 
      // ButtonBaseoff
      // 
      this.ButtonBaseoff.Checked = true;
      this.ButtonBaseoff.Enabled = false;
      this.ButtonBaseoff.Location = new System.Drawing.Point(39, 380);
      this.ButtonBaseoff.Name = "ButtonBaseoff";
      this.ButtonBaseoff.Size = new System.Drawing.Size(173, 28);
      this.ButtonBaseoff.TabIndex = 16;
      this.ButtonBaseoff.TabStop = true;
      this.ButtonBaseoff.Tag = "1";
      this.ButtonBaseoff.Text = "Thiết lập danh sách giảm giá";
      this.ButtonBaseoff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.ButtonBaseoff.UseVisualStyleBackColor = true;
      this.ButtonBaseoff.Visible = false;
      this.ButtonBaseoff.CheckedChanged += new System.EventHandler(this.ButtonBaseoff_CheckedChanged);
      // 
      // label18
      // 
      this.label18.AutoSize = true;
      this.label18.Location = new System.Drawing.Point(7, 138);
      this.label18.Name = "label18";
      this.label18.Size = new System.Drawing.Size(61, 18);
      this.label18.TabIndex = 45;
      this.label18.Text = "Áp dụng";
      // 
      // label13
      // 
      this.label13.AutoSize = true;
      this.label13.Location = new System.Drawing.Point(7, 73);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(90, 18);
      this.label13.TabIndex = 44;
      this.label13.Text = "Mức giảm %";
      // 
      // ButtonVipof
      // 
      this.ButtonVipof.Enabled = false;
      this.ButtonVipof.Location = new System.Drawing.Point(65, 581);
      this.ButtonVipof.Name = "ButtonVipof";
      this.ButtonVipof.Size = new System.Drawing.Size(126, 28);
      this.ButtonVipof.TabIndex = 18;
      this.ButtonVipof.Tag = "3";
      this.ButtonVipof.Text = "Giảm giá Thẻ VIP";
      this.ButtonVipof.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.ButtonVipof.UseVisualStyleBackColor = true;
      this.ButtonVipof.Visible = false;
      // 
      // label1_nameGiamgia
      // 
      this.label1_nameGiamgia.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1_nameGiamgia.Location = new System.Drawing.Point(-1, 32);
      this.label1_nameGiamgia.Name = "label1_nameGiamgia";
      this.label1_nameGiamgia.Size = new System.Drawing.Size(277, 18);
      this.label1_nameGiamgia.TabIndex = 43;
      this.label1_nameGiamgia.Text = "Tên";
      this.label1_nameGiamgia.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.label1_nameGiamgia.Click += new System.EventHandler(this.label1_nameGiamgia_Click);
      // 
      // ButtonGoldof
      // 
      this.ButtonGoldof.Enabled = false;
      this.ButtonGoldof.Location = new System.Drawing.Point(79, 590);
      this.ButtonGoldof.Name = "ButtonGoldof";
      this.ButtonGoldof.Size = new System.Drawing.Size(170, 28);
      this.ButtonGoldof.TabIndex = 17;
      this.ButtonGoldof.Tag = "2";
      this.ButtonGoldof.Text = "Giảm giá Giờ vàng";
      this.ButtonGoldof.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.ButtonGoldof.UseVisualStyleBackColor = true;
      this.ButtonGoldof.Visible = false;
      // 
      // comboBoxType
      // 
      this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.comboBoxType.FormattingEnabled = true;
      this.comboBoxType.Items.AddRange(new object[] {
      "Món đang chọn",
      "Món cùng nhóm",
      "Món cùng loại",
      "Tất cả các món"});
      this.comboBoxType.Location = new System.Drawing.Point(115, 130);
      this.comboBoxType.Name = "comboBoxType";
      this.comboBoxType.Size = new System.Drawing.Size(144, 26);
      this.comboBoxType.TabIndex = 40;
      this.comboBoxType.SelectedIndexChanged += new System.EventHandler(this.comboBoxType_SelectedIndexChanged);
      // 
      // label_ggType
      // 
      this.label_ggType.AutoSize = true;
      this.label_ggType.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
      this.label_ggType.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label_ggType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.label_ggType.Location = new System.Drawing.Point(28, 359);
      this.label_ggType.Name = "label_ggType";
      this.label_ggType.Size = new System.Drawing.Size(106, 18);
      this.label_ggType.TabIndex = 2;
      this.label_ggType.Text = "Giảm giá (%)";
      this.label_ggType.Visible = false;
      // 
      // buttonEdit
      // 
      this.buttonEdit.BackgroundImage = global::talvozo.Properties.Resources.bb2d3;
      this.buttonEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.buttonEdit.FlatAppearance.BorderSize = 0;
      this.buttonEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonEdit.ForeColor = System.Drawing.Color.White;
      this.buttonEdit.Location = new System.Drawing.Point(38, 200);
      this.buttonEdit.Name = "buttonEdit";
      this.buttonEdit.Size = new System.Drawing.Size(84, 37);
      this.buttonEdit.TabIndex = 41;
      this.buttonEdit.Text = "Đồng ý";
      this.buttonEdit.UseVisualStyleBackColor = true;
      this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
      // 
      // textBoxOffprice
      // 
      this.textBoxOffprice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxOffprice.Location = new System.Drawing.Point(115, 70);
      this.textBoxOffprice.MaxLength = 3;
      this.textBoxOffprice.Name = "textBoxOffprice";
      this.textBoxOffprice.Size = new System.Drawing.Size(144, 24);
      this.textBoxOffprice.TabIndex = 39;
      // 
      // listViewMenu
      // 
      this.listViewMenu.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
      this.columnHeader1,
      this.columnHeader2,
      this.columnHeader9,
      this.columnHeader3,
      this.columnHeader11});
      this.listViewMenu.FullRowSelect = true;
      this.listViewMenu.GridLines = true;
      this.listViewMenu.HideSelection = false;
      this.listViewMenu.Location = new System.Drawing.Point(1, 36);
      this.listViewMenu.MultiSelect = false;
      this.listViewMenu.Name = "listViewMenu";
      this.listViewMenu.Size = new System.Drawing.Size(478, 610);
      this.listViewMenu.TabIndex = 19;
      this.listViewMenu.UseCompatibleStateImageBehavior = false;
      this.listViewMenu.View = System.Windows.Forms.View.Details;
      this.listViewMenu.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewMenu_ColumnClick);
      this.listViewMenu.Click += new System.EventHandler(this.listViewMenu_Click);
      // 
      // columnHeader1
      // 
      this.columnHeader1.Text = "Tên món";
      this.columnHeader1.Width = 115;
      // 
      // columnHeader2
      // 
      this.columnHeader2.Text = "Loại món";
      this.columnHeader2.Width = 125;
      // 
      // columnHeader9
      // 
      this.columnHeader9.Text = "Nhóm món";
      this.columnHeader9.Width = 106;
      // 
      // columnHeader3
      // 
      this.columnHeader3.Tag = "1";
      this.columnHeader3.Text = "% Giảm";
      this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.columnHeader3.Width = 82;
      // 
      // columnHeader11
      // 
      this.columnHeader11.Text = "Điểm";
      this.columnHeader11.Width = 80;
      // 
      // buttonImport
      // 
      this.buttonImport.BackColor = System.Drawing.Color.Maroon;
      this.buttonImport.Enabled = false;
      this.buttonImport.FlatAppearance.BorderSize = 0;
      this.buttonImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonImport.ForeColor = System.Drawing.Color.White;
      this.buttonImport.Location = new System.Drawing.Point(216, 337);
      this.buttonImport.Name = "buttonImport";
      this.buttonImport.Size = new System.Drawing.Size(157, 25);
      this.buttonImport.TabIndex = 20;
      this.buttonImport.Text = "Nhập dữ liệu từ Excel";
      this.buttonImport.UseVisualStyleBackColor = false;
      this.buttonImport.Visible = false;
      this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
      // 
      // listViewArea
      // 
      this.listViewArea.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
      this.columnHeader4,
      this.columnHeader5,
      this.columnHeader10});
      this.listViewArea.Dock = System.Windows.Forms.DockStyle.Left;
      this.listViewArea.FullRowSelect = true;
      this.listViewArea.GridLines = true;
      this.listViewArea.HideSelection = false;
      this.listViewArea.Location = new System.Drawing.Point(3, 3);
      this.listViewArea.MultiSelect = false;
      this.listViewArea.Name = "listViewArea";
      this.listViewArea.Size = new System.Drawing.Size(392, 640);
      this.listViewArea.TabIndex = 1;
      this.listViewArea.UseCompatibleStateImageBehavior = false;
      this.listViewArea.View = System.Windows.Forms.View.Details;
      this.listViewArea.SelectedIndexChanged += new System.EventHandler(this.listViewArea_SelectedIndexChanged);
      this.listViewArea.Click += new System.EventHandler(this.listViewArea_Click);
      // 
      // columnHeader4
      // 
      this.columnHeader4.Text = "Khu vực";
      this.columnHeader4.Width = 101;
      // 
      // columnHeader5
      // 
      this.columnHeader5.Text = "Áp dụng giá món";
      this.columnHeader5.Width = 145;
      // 
      // columnHeader10
      // 
      this.columnHeader10.Text = "Áp dụng giá giờ";
      this.columnHeader10.Width = 132;
      // 
      // panelMenuprice
      // 
      this.panelMenuprice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panelMenuprice.Controls.Add(this.btn_huyPrice);
      this.panelMenuprice.Controls.Add(this.label3);
      this.panelMenuprice.Controls.Add(this.label1);
      this.panelMenuprice.Controls.Add(this.label1_areaName_setprice);
      this.panelMenuprice.Controls.Add(this.comboBoxHourprice);
      this.panelMenuprice.Controls.Add(this.comboBoxMenuprice);
      this.panelMenuprice.Controls.Add(this.label7);
      this.panelMenuprice.Controls.Add(this.buttonSet);
      this.panelMenuprice.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelMenuprice.Location = new System.Drawing.Point(395, 3);
      this.panelMenuprice.Name = "panelMenuprice";
      this.panelMenuprice.Size = new System.Drawing.Size(362, 640);
      this.panelMenuprice.TabIndex = 36;
      this.panelMenuprice.Visible = false;
      this.panelMenuprice.Paint += new System.Windows.Forms.PaintEventHandler(this.panelMenuprice_Paint);
      // 
      // btn_huyPrice
      // 
      this.btn_huyPrice.BackgroundImage = global::talvozo.Properties.Resources.bb2d3;
      this.btn_huyPrice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.btn_huyPrice.FlatAppearance.BorderSize = 0;
      this.btn_huyPrice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btn_huyPrice.ForeColor = System.Drawing.Color.White;
      this.btn_huyPrice.Location = new System.Drawing.Point(218, 129);
      this.btn_huyPrice.Name = "btn_huyPrice";
      this.btn_huyPrice.Size = new System.Drawing.Size(84, 37);
      this.btn_huyPrice.TabIndex = 43;
      this.btn_huyPrice.Text = "Hủy";
      this.btn_huyPrice.UseVisualStyleBackColor = true;
      this.btn_huyPrice.Click += new System.EventHandler(this.btn_huyPrice_Click);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(65, 99);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(55, 18);
      this.label3.TabIndex = 42;
      this.label3.Text = "Giá giờ";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(65, 64);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(65, 18);
      this.label1.TabIndex = 41;
      this.label1.Text = "Giá món";
      // 
      // label1_areaName_setprice
      // 
      this.label1_areaName_setprice.AutoSize = true;
      this.label1_areaName_setprice.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1_areaName_setprice.Location = new System.Drawing.Point(142, 25);
      this.label1_areaName_setprice.Name = "label1_areaName_setprice";
      this.label1_areaName_setprice.Size = new System.Drawing.Size(99, 18);
      this.label1_areaName_setprice.TabIndex = 40;
      this.label1_areaName_setprice.Text = "Thiết lập giá";
      // 
      // comboBoxHourprice
      // 
      this.comboBoxHourprice.BackColor = System.Drawing.SystemColors.InactiveCaption;
      this.comboBoxHourprice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxHourprice.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.comboBoxHourprice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.comboBoxHourprice.FormattingEnabled = true;
      this.comboBoxHourprice.Items.AddRange(new object[] {
      "Giá giờ 1",
      "Giá giờ 2",
      "Giá giờ 3"});
      this.comboBoxHourprice.Location = new System.Drawing.Point(145, 99);
      this.comboBoxHourprice.Name = "comboBoxHourprice";
      this.comboBoxHourprice.Size = new System.Drawing.Size(180, 24);
      this.comboBoxHourprice.TabIndex = 37;
      // 
      // comboBoxMenuprice
      // 
      this.comboBoxMenuprice.BackColor = System.Drawing.SystemColors.InactiveCaption;
      this.comboBoxMenuprice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxMenuprice.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.comboBoxMenuprice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.comboBoxMenuprice.FormattingEnabled = true;
      this.comboBoxMenuprice.Items.AddRange(new object[] {
      "Đơn giá 1",
      "Đơn giá 2",
      "Đơn giá 3"});
      this.comboBoxMenuprice.Location = new System.Drawing.Point(145, 63);
      this.comboBoxMenuprice.Name = "comboBoxMenuprice";
      this.comboBoxMenuprice.Size = new System.Drawing.Size(180, 24);
      this.comboBoxMenuprice.TabIndex = 36;
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
      this.label7.Location = new System.Drawing.Point(0, 7);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(86, 18);
      this.label7.TabIndex = 2;
      this.label7.Text = "Thiết lập giá";
      this.label7.Visible = false;
      // 
      // buttonSet
      // 
      this.buttonSet.BackgroundImage = global::talvozo.Properties.Resources.bb2d3;
      this.buttonSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.buttonSet.FlatAppearance.BorderSize = 0;
      this.buttonSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonSet.ForeColor = System.Drawing.Color.White;
      this.buttonSet.Location = new System.Drawing.Point(68, 129);
      this.buttonSet.Name = "buttonSet";
      this.buttonSet.Size = new System.Drawing.Size(84, 37);
      this.buttonSet.TabIndex = 38;
      this.buttonSet.Text = "Đồng ý";
      this.buttonSet.UseVisualStyleBackColor = true;
      this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
      // 
      // panelMembership
      // 
      this.panelMembership.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panelMembership.Controls.Add(this.button3);
      this.panelMembership.Controls.Add(this.textBoxMoneyNeed);
      this.panelMembership.Controls.Add(this.label12);
      this.panelMembership.Controls.Add(this.labelMoneyNeed);
      this.panelMembership.Controls.Add(this.listViewMembership);
      this.panelMembership.Controls.Add(this.checkBoxPointMode);
      this.panelMembership.Controls.Add(this.buttonImport);
      this.panelMembership.Controls.Add(this.label19);
      this.panelMembership.Controls.Add(this.label21);
      this.panelMembership.Controls.Add(this.label6);
      this.panelMembership.Controls.Add(this.textBoxPoint);
      this.panelMembership.Controls.Add(this.textBoxLevel);
      this.panelMembership.Controls.Add(this.comboBoxOff);
      this.panelMembership.Controls.Add(this.label10);
      this.panelMembership.Controls.Add(this.buttonChange);
      this.panelMembership.Location = new System.Drawing.Point(125, 333);
      this.panelMembership.Name = "panelMembership";
      this.panelMembership.Size = new System.Drawing.Size(532, 291);
      this.panelMembership.TabIndex = 42;
      this.panelMembership.Visible = false;
      // 
      // button3
      // 
      this.button3.BackgroundImage = global::talvozo.Properties.Resources.bb2d3;
      this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.button3.FlatAppearance.BorderSize = 0;
      this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.button3.ForeColor = System.Drawing.Color.White;
      this.button3.Location = new System.Drawing.Point(197, 271);
      this.button3.Name = "button3";
      this.button3.Size = new System.Drawing.Size(82, 36);
      this.button3.TabIndex = 49;
      this.button3.Text = "Hủy";
      this.button3.UseVisualStyleBackColor = true;
      this.button3.Click += new System.EventHandler(this.button3_Click);
      // 
      // textBoxMoneyNeed
      // 
      this.textBoxMoneyNeed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxMoneyNeed.Location = new System.Drawing.Point(317, 32);
      this.textBoxMoneyNeed.MaxLength = 7;
      this.textBoxMoneyNeed.Multiline = true;
      this.textBoxMoneyNeed.Name = "textBoxMoneyNeed";
      this.textBoxMoneyNeed.Size = new System.Drawing.Size(68, 26);
      this.textBoxMoneyNeed.TabIndex = 32;
      this.textBoxMoneyNeed.TextChanged += new System.EventHandler(this.textBoxMoney_TextChanged);
      // 
      // label12
      // 
      this.label12.AutoSize = true;
      this.label12.Enabled = false;
      this.label12.Location = new System.Drawing.Point(121, 362);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(16, 18);
      this.label12.TabIndex = 58;
      this.label12.Text = "0";
      this.label12.Visible = false;
      // 
      // labelMoneyNeed
      // 
      this.labelMoneyNeed.AutoSize = true;
      this.labelMoneyNeed.Location = new System.Drawing.Point(21, 36);
      this.labelMoneyNeed.Name = "labelMoneyNeed";
      this.labelMoneyNeed.Size = new System.Drawing.Size(251, 18);
      this.labelMoneyNeed.TabIndex = 56;
      this.labelMoneyNeed.Text = "Số tiền hóa đơn quy đổi thành 1 điểm";
      // 
      // listViewMembership
      // 
      this.listViewMembership.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
      this.columnHeader6,
      this.columnHeader7,
      this.columnHeader8});
      this.listViewMembership.FullRowSelect = true;
      this.listViewMembership.GridLines = true;
      this.listViewMembership.HideSelection = false;
      this.listViewMembership.Location = new System.Drawing.Point(243, 425);
      this.listViewMembership.MultiSelect = false;
      this.listViewMembership.Name = "listViewMembership";
      this.listViewMembership.Size = new System.Drawing.Size(180, 51);
      this.listViewMembership.TabIndex = 31;
      this.listViewMembership.UseCompatibleStateImageBehavior = false;
      this.listViewMembership.View = System.Windows.Forms.View.Details;
      this.listViewMembership.SelectedIndexChanged += new System.EventHandler(this.listViewMembership_SelectedIndexChanged);
      // 
      // columnHeader6
      // 
      this.columnHeader6.Text = "Phân nhóm thành viên";
      this.columnHeader6.Width = 165;
      // 
      // columnHeader7
      // 
      this.columnHeader7.Text = "Mức giảm (%)";
      this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.columnHeader7.Width = 145;
      // 
      // columnHeader8
      // 
      this.columnHeader8.Text = "Điểm cần tích lũy trước";
      this.columnHeader8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.columnHeader8.Width = 175;
      // 
      // checkBoxPointMode
      // 
      this.checkBoxPointMode.Enabled = false;
      this.checkBoxPointMode.Location = new System.Drawing.Point(36, 454);
      this.checkBoxPointMode.Name = "checkBoxPointMode";
      this.checkBoxPointMode.Size = new System.Drawing.Size(201, 22);
      this.checkBoxPointMode.TabIndex = 35;
      this.checkBoxPointMode.Text = "Tích điểm theo ưu đãi t/viên thay vì theo tiền h/đơn";
      this.checkBoxPointMode.UseVisualStyleBackColor = true;
      this.checkBoxPointMode.Visible = false;
      this.checkBoxPointMode.CheckedChanged += new System.EventHandler(this.checkBoxPointMode_CheckedChanged);
      // 
      // label19
      // 
      this.label19.AutoSize = true;
      this.label19.Location = new System.Drawing.Point(7, 105);
      this.label19.Name = "label19";
      this.label19.Size = new System.Drawing.Size(79, 18);
      this.label19.TabIndex = 48;
      this.label19.Text = "Thành viên";
      // 
      // label21
      // 
      this.label21.AutoSize = true;
      this.label21.Location = new System.Drawing.Point(3, 230);
      this.label21.Name = "label21";
      this.label21.Size = new System.Drawing.Size(130, 18);
      this.label21.TabIndex = 47;
      this.label21.Text = "Điểm tích lũy trước";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(66, 164);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(67, 18);
      this.label6.TabIndex = 47;
      this.label6.Text = "Giảm giá";
      // 
      // textBoxPoint
      // 
      this.textBoxPoint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxPoint.Location = new System.Drawing.Point(226, 205);
      this.textBoxPoint.MaxLength = 20;
      this.textBoxPoint.Multiline = true;
      this.textBoxPoint.Name = "textBoxPoint";
      this.textBoxPoint.Size = new System.Drawing.Size(112, 24);
      this.textBoxPoint.TabIndex = 44;
      // 
      // textBoxLevel
      // 
      this.textBoxLevel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxLevel.Location = new System.Drawing.Point(216, 137);
      this.textBoxLevel.MaxLength = 20;
      this.textBoxLevel.Name = "textBoxLevel";
      this.textBoxLevel.Size = new System.Drawing.Size(112, 24);
      this.textBoxLevel.TabIndex = 42;
      // 
      // comboBoxOff
      // 
      this.comboBoxOff.FormattingEnabled = true;
      this.comboBoxOff.Items.AddRange(new object[] {
      "0",
      "5",
      "10",
      "15",
      "20",
      "25",
      "30",
      "35",
      "40",
      "45",
      "50"});
      this.comboBoxOff.Location = new System.Drawing.Point(226, 183);
      this.comboBoxOff.MaxLength = 3;
      this.comboBoxOff.Name = "comboBoxOff";
      this.comboBoxOff.Size = new System.Drawing.Size(112, 26);
      this.comboBoxOff.TabIndex = 43;
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.Location = new System.Drawing.Point(21, 87);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(133, 18);
      this.label10.TabIndex = 2;
      this.label10.Text = "Thiết lập thành viên";
      // 
      // buttonChange
      // 
      this.buttonChange.BackgroundImage = global::talvozo.Properties.Resources.bb2d3;
      this.buttonChange.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.buttonChange.FlatAppearance.BorderSize = 0;
      this.buttonChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonChange.ForeColor = System.Drawing.Color.White;
      this.buttonChange.Location = new System.Drawing.Point(24, 289);
      this.buttonChange.Name = "buttonChange";
      this.buttonChange.Size = new System.Drawing.Size(82, 36);
      this.buttonChange.TabIndex = 45;
      this.buttonChange.Text = "Đồng ý";
      this.buttonChange.UseVisualStyleBackColor = true;
      this.buttonChange.Click += new System.EventHandler(this.buttonChange_Click);
      // 
      // textBoxMoneyEarn
      // 
      this.textBoxMoneyEarn.Location = new System.Drawing.Point(390, 23);
      this.textBoxMoneyEarn.MaxLength = 7;
      this.textBoxMoneyEarn.Name = "textBoxMoneyEarn";
      this.textBoxMoneyEarn.Size = new System.Drawing.Size(68, 24);
      this.textBoxMoneyEarn.TabIndex = 33;
      this.textBoxMoneyEarn.Text = "0";
      this.textBoxMoneyEarn.TextChanged += new System.EventHandler(this.textBoxMoney_TextChanged);
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.Location = new System.Drawing.Point(10, 59);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(336, 18);
      this.label11.TabIndex = 44;
      this.label11.Text = "Giá món giờ vàng  (Đặt về 00:00-00:00 để vô hiệu)";
      this.label11.Visible = false;
      // 
      // textBoxGold1
      // 
      this.textBoxGold1.Location = new System.Drawing.Point(13, 78);
      this.textBoxGold1.MaxLength = 11;
      this.textBoxGold1.Multiline = true;
      this.textBoxGold1.Name = "textBoxGold1";
      this.textBoxGold1.Size = new System.Drawing.Size(85, 21);
      this.textBoxGold1.TabIndex = 2;
      this.textBoxGold1.Visible = false;
      this.textBoxGold1.TextChanged += new System.EventHandler(this.textBoxGold_TextChanged);
      // 
      // comboBoxGold1
      // 
      this.comboBoxGold1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxGold1.FormattingEnabled = true;
      this.comboBoxGold1.Items.AddRange(new object[] {
      "Giảm giá Giờ vàng",
      "Dùng Đơn giá 1",
      "Dùng Đơn giá 2",
      "Dùng Đơn giá 3"});
      this.comboBoxGold1.Location = new System.Drawing.Point(104, 78);
      this.comboBoxGold1.MaxLength = 3;
      this.comboBoxGold1.Name = "comboBoxGold1";
      this.comboBoxGold1.Size = new System.Drawing.Size(117, 26);
      this.comboBoxGold1.TabIndex = 3;
      this.comboBoxGold1.Visible = false;
      this.comboBoxGold1.SelectedIndexChanged += new System.EventHandler(this.textBoxGold_TextChanged);
      // 
      // comboBoxGold2
      // 
      this.comboBoxGold2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxGold2.FormattingEnabled = true;
      this.comboBoxGold2.Items.AddRange(new object[] {
      "Giảm giá Giờ vàng",
      "Dùng Đơn giá 1",
      "Dùng Đơn giá 2",
      "Dùng Đơn giá 3"});
      this.comboBoxGold2.Location = new System.Drawing.Point(104, 105);
      this.comboBoxGold2.MaxLength = 3;
      this.comboBoxGold2.Name = "comboBoxGold2";
      this.comboBoxGold2.Size = new System.Drawing.Size(117, 26);
      this.comboBoxGold2.TabIndex = 5;
      this.comboBoxGold2.Visible = false;
      this.comboBoxGold2.SelectedIndexChanged += new System.EventHandler(this.textBoxGold_TextChanged);
      // 
      // textBoxGold2
      // 
      this.textBoxGold2.Location = new System.Drawing.Point(13, 105);
      this.textBoxGold2.MaxLength = 11;
      this.textBoxGold2.Multiline = true;
      this.textBoxGold2.Name = "textBoxGold2";
      this.textBoxGold2.Size = new System.Drawing.Size(85, 21);
      this.textBoxGold2.TabIndex = 4;
      this.textBoxGold2.Visible = false;
      this.textBoxGold2.TextChanged += new System.EventHandler(this.textBoxGold_TextChanged);
      // 
      // buttonYes
      // 
      this.buttonYes.Location = new System.Drawing.Point(226, 77);
      this.buttonYes.Name = "buttonYes";
      this.buttonYes.Size = new System.Drawing.Size(31, 50);
      this.buttonYes.TabIndex = 6;
      this.buttonYes.Text = "OK";
      this.buttonYes.UseVisualStyleBackColor = true;
      this.buttonYes.Visible = false;
      this.buttonYes.Click += new System.EventHandler(this.buttonYes_Click);
      // 
      // buttonOK
      // 
      this.buttonOK.BackgroundImage = global::talvozo.Properties.Resources.bb2d3;
      this.buttonOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.buttonOK.FlatAppearance.BorderSize = 0;
      this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonOK.ForeColor = System.Drawing.Color.White;
      this.buttonOK.Location = new System.Drawing.Point(390, 53);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(68, 36);
      this.buttonOK.TabIndex = 34;
      this.buttonOK.Text = "OK";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // textBoxHourprice1
      // 
      this.textBoxHourprice1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxHourprice1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBoxHourprice1.Location = new System.Drawing.Point(376, 205);
      this.textBoxHourprice1.MaxLength = 7;
      this.textBoxHourprice1.Multiline = true;
      this.textBoxHourprice1.Name = "textBoxHourprice1";
      this.textBoxHourprice1.Size = new System.Drawing.Size(117, 23);
      this.textBoxHourprice1.TabIndex = 12;
      this.textBoxHourprice1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.textBoxHourprice1.TextChanged += new System.EventHandler(this.textBoxHourprice_TextChanged);
      // 
      // labelHourprice
      // 
      this.labelHourprice.AutoSize = true;
      this.labelHourprice.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelHourprice.ForeColor = System.Drawing.Color.Black;
      this.labelHourprice.Location = new System.Drawing.Point(293, 207);
      this.labelHourprice.Name = "labelHourprice";
      this.labelHourprice.Size = new System.Drawing.Size(67, 18);
      this.labelHourprice.TabIndex = 62;
      this.labelHourprice.Text = "Giá giờ 1";
      // 
      // textBoxHourprice2
      // 
      this.textBoxHourprice2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxHourprice2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBoxHourprice2.Location = new System.Drawing.Point(376, 239);
      this.textBoxHourprice2.MaxLength = 7;
      this.textBoxHourprice2.Multiline = true;
      this.textBoxHourprice2.Name = "textBoxHourprice2";
      this.textBoxHourprice2.Size = new System.Drawing.Size(117, 23);
      this.textBoxHourprice2.TabIndex = 13;
      this.textBoxHourprice2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.textBoxHourprice2.TextChanged += new System.EventHandler(this.textBoxHourprice_TextChanged);
      // 
      // label14
      // 
      this.label14.AutoSize = true;
      this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label14.ForeColor = System.Drawing.Color.Black;
      this.label14.Location = new System.Drawing.Point(293, 242);
      this.label14.Name = "label14";
      this.label14.Size = new System.Drawing.Size(67, 18);
      this.label14.TabIndex = 64;
      this.label14.Text = "Giá giờ 2";
      // 
      // textBoxHourprice3
      // 
      this.textBoxHourprice3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxHourprice3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBoxHourprice3.Location = new System.Drawing.Point(376, 273);
      this.textBoxHourprice3.MaxLength = 7;
      this.textBoxHourprice3.Multiline = true;
      this.textBoxHourprice3.Name = "textBoxHourprice3";
      this.textBoxHourprice3.Size = new System.Drawing.Size(117, 23);
      this.textBoxHourprice3.TabIndex = 14;
      this.textBoxHourprice3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.textBoxHourprice3.TextChanged += new System.EventHandler(this.textBoxHourprice_TextChanged);
      // 
      // label15
      // 
      this.label15.AutoSize = true;
      this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label15.ForeColor = System.Drawing.Color.Black;
      this.label15.Location = new System.Drawing.Point(293, 277);
      this.label15.Name = "label15";
      this.label15.Size = new System.Drawing.Size(67, 18);
      this.label15.TabIndex = 66;
      this.label15.Text = "Giá giờ 3";
      // 
      // buttonHour
      // 
      this.buttonHour.Location = new System.Drawing.Point(221, 153);
      this.buttonHour.Name = "buttonHour";
      this.buttonHour.Size = new System.Drawing.Size(31, 50);
      this.buttonHour.TabIndex = 11;
      this.buttonHour.Text = "OK";
      this.buttonHour.UseVisualStyleBackColor = true;
      this.buttonHour.Visible = false;
      this.buttonHour.Click += new System.EventHandler(this.buttonHour_Click);
      // 
      // comboBoxHour2
      // 
      this.comboBoxHour2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxHour2.FormattingEnabled = true;
      this.comboBoxHour2.Items.AddRange(new object[] {
      "Dùng Giá giờ 1",
      "Dùng Giá giờ 2",
      "Dùng Giá giờ 3"});
      this.comboBoxHour2.Location = new System.Drawing.Point(104, 189);
      this.comboBoxHour2.MaxLength = 3;
      this.comboBoxHour2.Name = "comboBoxHour2";
      this.comboBoxHour2.Size = new System.Drawing.Size(117, 26);
      this.comboBoxHour2.TabIndex = 10;
      this.comboBoxHour2.Visible = false;
      this.comboBoxHour2.SelectedIndexChanged += new System.EventHandler(this.textBoxHour_TextChanged);
      // 
      // textBoxHour2
      // 
      this.textBoxHour2.Location = new System.Drawing.Point(13, 189);
      this.textBoxHour2.MaxLength = 11;
      this.textBoxHour2.Multiline = true;
      this.textBoxHour2.Name = "textBoxHour2";
      this.textBoxHour2.Size = new System.Drawing.Size(85, 21);
      this.textBoxHour2.TabIndex = 9;
      this.textBoxHour2.Visible = false;
      this.textBoxHour2.TextChanged += new System.EventHandler(this.textBoxHour_TextChanged);
      // 
      // comboBoxHour1
      // 
      this.comboBoxHour1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxHour1.FormattingEnabled = true;
      this.comboBoxHour1.Items.AddRange(new object[] {
      "Dùng Giá giờ 1",
      "Dùng Giá giờ 2",
      "Dùng Giá giờ 3"});
      this.comboBoxHour1.Location = new System.Drawing.Point(99, 154);
      this.comboBoxHour1.MaxLength = 3;
      this.comboBoxHour1.Name = "comboBoxHour1";
      this.comboBoxHour1.Size = new System.Drawing.Size(117, 26);
      this.comboBoxHour1.TabIndex = 8;
      this.comboBoxHour1.Visible = false;
      this.comboBoxHour1.SelectedIndexChanged += new System.EventHandler(this.textBoxHour_TextChanged);
      // 
      // textBoxHour1
      // 
      this.textBoxHour1.Location = new System.Drawing.Point(8, 154);
      this.textBoxHour1.MaxLength = 11;
      this.textBoxHour1.Multiline = true;
      this.textBoxHour1.Name = "textBoxHour1";
      this.textBoxHour1.Size = new System.Drawing.Size(85, 21);
      this.textBoxHour1.TabIndex = 7;
      this.textBoxHour1.Visible = false;
      this.textBoxHour1.TextChanged += new System.EventHandler(this.textBoxHour_TextChanged);
      // 
      // label16
      // 
      this.label16.AutoSize = true;
      this.label16.Location = new System.Drawing.Point(5, 135);
      this.label16.Name = "label16";
      this.label16.Size = new System.Drawing.Size(326, 18);
      this.label16.TabIndex = 67;
      this.label16.Text = "Giá giờ giờ vàng  (Đặt về 00:00-00:00 để vô hiệu)";
      this.label16.Visible = false;
      // 
      // buttonHourOK
      // 
      this.buttonHourOK.BackgroundImage = global::talvozo.Properties.Resources.bb2d3;
      this.buttonHourOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.buttonHourOK.FlatAppearance.BorderSize = 0;
      this.buttonHourOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonHourOK.Location = new System.Drawing.Point(376, 353);
      this.buttonHourOK.Name = "buttonHourOK";
      this.buttonHourOK.Size = new System.Drawing.Size(102, 39);
      this.buttonHourOK.TabIndex = 15;
      this.buttonHourOK.Text = "Lưu";
      this.buttonHourOK.UseVisualStyleBackColor = true;
      this.buttonHourOK.Click += new System.EventHandler(this.buttonHourOK_Click);
      // 
      // textBoxHourprice4
      // 
      this.textBoxHourprice4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBoxHourprice4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBoxHourprice4.Location = new System.Drawing.Point(376, 307);
      this.textBoxHourprice4.MaxLength = 7;
      this.textBoxHourprice4.Multiline = true;
      this.textBoxHourprice4.Name = "textBoxHourprice4";
      this.textBoxHourprice4.Size = new System.Drawing.Size(117, 23);
      this.textBoxHourprice4.TabIndex = 68;
      this.textBoxHourprice4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.textBoxHourprice4.Visible = false;
      this.textBoxHourprice4.TextChanged += new System.EventHandler(this.textBoxHourprice_TextChanged);
      // 
      // label17
      // 
      this.label17.AutoSize = true;
      this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label17.ForeColor = System.Drawing.Color.Black;
      this.label17.Location = new System.Drawing.Point(293, 312);
      this.label17.Name = "label17";
      this.label17.Size = new System.Drawing.Size(67, 18);
      this.label17.TabIndex = 69;
      this.label17.Text = "Giá giờ 4";
      this.label17.Visible = false;
      // 
      // tabControl2
      // 
      this.tabControl2.Appearance = System.Windows.Forms.TabAppearance.Buttons;
      this.tabControl2.Controls.Add(this.tabPage4);
      this.tabControl2.Controls.Add(this.tabPage5);
      this.tabControl2.Controls.Add(this.tabPage6);
      this.tabControl2.Controls.Add(this.tabPage7);
      this.tabControl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tabControl2.Location = new System.Drawing.Point(4, 46);
      this.tabControl2.Name = "tabControl2";
      this.tabControl2.SelectedIndex = 0;
      this.tabControl2.Size = new System.Drawing.Size(768, 680);
      this.tabControl2.TabIndex = 71;
      this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
      // 
      // tabPage4
      // 
      this.tabPage4.Controls.Add(this.panelMenuprice);
      this.tabPage4.Controls.Add(this.listViewArea);
      this.tabPage4.Location = new System.Drawing.Point(4, 30);
      this.tabPage4.Name = "tabPage4";
      this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage4.Size = new System.Drawing.Size(760, 646);
      this.tabPage4.TabIndex = 0;
      this.tabPage4.Text = "Giá bán theo khu vực";
      this.tabPage4.UseVisualStyleBackColor = true;
      // 
      // tabPage5
      // 
      this.tabPage5.Controls.Add(this.listViewMenu);
      this.tabPage5.Controls.Add(this.panelOffprice);
      this.tabPage5.Location = new System.Drawing.Point(4, 30);
      this.tabPage5.Name = "tabPage5";
      this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage5.Size = new System.Drawing.Size(760, 646);
      this.tabPage5.TabIndex = 1;
      this.tabPage5.Text = "Tích điểm/giảm giá";
      this.tabPage5.UseVisualStyleBackColor = true;
      this.tabPage5.Enter += new System.EventHandler(this.tabPage5_Enter);
      // 
      // tabPage6
      // 
      this.tabPage6.Controls.Add(this.groupBox2);
      this.tabPage6.Controls.Add(this.panelMembership);
      this.tabPage6.Location = new System.Drawing.Point(4, 30);
      this.tabPage6.Name = "tabPage6";
      this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage6.Size = new System.Drawing.Size(760, 646);
      this.tabPage6.TabIndex = 2;
      this.tabPage6.Text = "Quy đổi điểm thành tiền";
      this.tabPage6.UseVisualStyleBackColor = true;
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.buttonOK);
      this.groupBox2.Controls.Add(this.label20);
      this.groupBox2.Controls.Add(this.textBoxMoneyEarn);
      this.groupBox2.Location = new System.Drawing.Point(125, 39);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(490, 99);
      this.groupBox2.TabIndex = 59;
      this.groupBox2.TabStop = false;
      // 
      // label20
      // 
      this.label20.AutoSize = true;
      this.label20.Location = new System.Drawing.Point(22, 26);
      this.label20.Name = "label20";
      this.label20.Size = new System.Drawing.Size(314, 18);
      this.label20.TabIndex = 57;
      this.label20.Text = "Số tiền khách hàng có được khi qui đổi 1 điểm ";
      // 
      // tabPage7
      // 
      this.tabPage7.BackColor = System.Drawing.Color.Transparent;
      this.tabPage7.Controls.Add(this.tabControl1);
      this.tabPage7.Controls.Add(this.labelHourprice);
      this.tabPage7.Controls.Add(this.label15);
      this.tabPage7.Controls.Add(this.textBoxHourprice2);
      this.tabPage7.Controls.Add(this.buttonHourOK);
      this.tabPage7.Controls.Add(this.textBoxHourprice4);
      this.tabPage7.Controls.Add(this.textBoxHourprice1);
      this.tabPage7.Controls.Add(this.textBoxHourprice3);
      this.tabPage7.Controls.Add(this.label17);
      this.tabPage7.Controls.Add(this.label14);
      this.tabPage7.ForeColor = System.Drawing.Color.White;
      this.tabPage7.Location = new System.Drawing.Point(4, 30);
      this.tabPage7.Name = "tabPage7";
      this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage7.Size = new System.Drawing.Size(760, 646);
      this.tabPage7.TabIndex = 3;
      this.tabPage7.Text = "Thiết lập giá tiền giờ";
      this.tabPage7.Click += new System.EventHandler(this.tabPage7_Click);
      // 
      // tabControl1
      // 
      this.tabControl1.Controls.Add(this.tabPage2);
      this.tabControl1.Controls.Add(this.tabPage3);
      this.tabControl1.Controls.Add(this.tabPage10);
      this.tabControl1.Location = new System.Drawing.Point(25, 307);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(251, 287);
      this.tabControl1.TabIndex = 68;
      this.tabControl1.Visible = false;
      // 
      // tabPage2
      // 
      this.tabPage2.Controls.Add(this.comboBoxGold1);
      this.tabPage2.Controls.Add(this.label11);
      this.tabPage2.Controls.Add(this.comboBoxHour2);
      this.tabPage2.Controls.Add(this.buttonYes);
      this.tabPage2.Controls.Add(this.textBoxGold1);
      this.tabPage2.Controls.Add(this.comboBoxGold2);
      this.tabPage2.Controls.Add(this.textBoxHour1);
      this.tabPage2.Controls.Add(this.textBoxHour2);
      this.tabPage2.Controls.Add(this.comboBoxHour1);
      this.tabPage2.Controls.Add(this.buttonHour);
      this.tabPage2.Controls.Add(this.textBoxGold2);
      this.tabPage2.Controls.Add(this.label16);
      this.tabPage2.Location = new System.Drawing.Point(4, 27);
      this.tabPage2.Name = "tabPage2";
      this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage2.Size = new System.Drawing.Size(243, 256);
      this.tabPage2.TabIndex = 0;
      this.tabPage2.Text = "tabPage2";
      this.tabPage2.UseVisualStyleBackColor = true;
      // 
      // tabPage3
      // 
      this.tabPage3.Location = new System.Drawing.Point(4, 22);
      this.tabPage3.Name = "tabPage3";
      this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage3.Size = new System.Drawing.Size(557, 525);
      this.tabPage3.TabIndex = 1;
      this.tabPage3.Text = "tabPage3";
      this.tabPage3.UseVisualStyleBackColor = true;
      // 
      // tabPage10
      // 
      this.tabPage10.Controls.Add(this.groupBox1);
      this.tabPage10.Location = new System.Drawing.Point(4, 22);
      this.tabPage10.Name = "tabPage10";
      this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage10.Size = new System.Drawing.Size(557, 525);
      this.tabPage10.TabIndex = 2;
      this.tabPage10.Text = "tabPage10";
      this.tabPage10.UseVisualStyleBackColor = true;
      // 
      // panel1
      // 
      this.panel1.BackgroundImage = global::talvozo.Properties.Resources.bb2d4;
      this.panel1.Controls.Add(this.labelTitle);
      this.panel1.Controls.Add(this.buttonClose);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(1, 1);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(772, 28);
      this.panel1.TabIndex = 72;
      // 
      // FormManagerSaleOff
      // 
      this.CancelButton = this.buttonClose;
      this.ClientSize = new System.Drawing.Size(774, 728);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.tabControl2);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "FormManagerSaleOff";
      this.Padding = new System.Windows.Forms.Padding(1);
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.TopMost = true;
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormManagerSaleOff_FormClosed);
      this.Load += new System.EventHandler(this.FormManagerSaleOff_Load);
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormManagerSaleOff_Paint);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.panelOffprice.ResumeLayout(false);
      this.panelOffprice.PerformLayout();
      this.panelMenuprice.ResumeLayout(false);
      this.panelMenuprice.PerformLayout();
      this.panelMembership.ResumeLayout(false);
      this.panelMembership.PerformLayout();
      this.tabControl2.ResumeLayout(false);
      this.tabPage4.ResumeLayout(false);
      this.tabPage5.ResumeLayout(false);
      this.tabPage6.ResumeLayout(false);
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.tabPage7.ResumeLayout(false);
      this.tabPage7.PerformLayout();
      this.tabControl1.ResumeLayout(false);
      this.tabPage2.ResumeLayout(false);
      this.tabPage2.PerformLayout();
      this.tabPage10.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    public
    FormManagerSaleOff()
    {
      // These defaults are overwritten from config later in the constructor. They only matter if
      // code runs between here and that point.
      this.loyaltyNeed=10000;
      this.loyaltyEarn=1000;
      this.menuPriceNames=new string[]{"Đơn giá 1","Đơn giá 2","Đơn giá 3"};
      this.hourPriceNames=new string[]{"Giá giờ 1","Giá giờ 2","Giá giờ 3","Giá giờ 4"};
      // The sorter is only attached to listViewMenu on the first header click, in
      // listViewMenu_ColumnClick.
      this.columnSorter=new ListViewColumnSorter(-1);
      // Every control must exist before the loading below. Assigning Text or SelectedIndex after
      // this point fires the handlers wired here, so the save buttons end up enabled or disabled
      // to match the loaded values.
      this.InitializeComponent();
      this.labelTitle.Text+=" - "+FormMain.accessName;
      Area[]arrayOfArea=FormMain.db.getAreas();
      // A null result from getAreas leaves the area list empty instead of failing.
      if(arrayOfArea!=null)
      {
      foreach(Area area in arrayOfArea)
      {
        ListViewItem listViewItem=new ListViewItem(area.name);
        // An area's menu tier must be 0..2 and its hour tier 0..3, or the array lookup throws.
        listViewItem.SubItems.Add(this.menuPriceNames[area.menuprice]);
        listViewItem.SubItems.Add(this.hourPriceNames[area.hourprice]);
        // buttonSet_Click unboxes this Tag with an (int) cast, so area.code must be a boxed int.
        listViewItem.Tag=area.code;
        this.listViewArea.Items.Add(listViewItem);
      }
      }
      // Each range config holds the range text in its string column and the combo index in its
      // number column. A stored number outside -1..3 makes the SelectedIndex setter throw.
      this.textBoxGold1.Text=FormMain.db.getConfigString("GoldHour_1");
      this.comboBoxGold1.SelectedIndex=FormMain.db.getConfigInt("GoldHour_1");
      this.textBoxGold2.Text=FormMain.db.getConfigString("GoldHour_2");
      this.comboBoxGold2.SelectedIndex=FormMain.db.getConfigInt("GoldHour_2");
      this.textBoxHour1.Text=FormMain.db.getConfigString("HourHour_1");
      this.comboBoxHour1.SelectedIndex=FormMain.db.getConfigInt("HourHour_1");
      this.textBoxHour2.Text=FormMain.db.getConfigString("HourHour_2");
      this.comboBoxHour2.SelectedIndex=FormMain.db.getConfigInt("HourHour_2");
      // Loads five fixed membership levels. Customer_i holds the name and the discount, and
      // Levelup_i holds the points needed. Tag i is later used to rebuild these keys.
      for(int i=1;i<=5;++i)
      {
         ListViewItem listViewItem=new ListViewItem(FormMain.db.getConfigString("Customer_"+i));
         listViewItem.SubItems.Add(FormMain.db.getConfigInt("Customer_"+i).ToString());
         listViewItem.SubItems.Add(FormMain.db.getConfigInt("Levelup_"+i).ToString());
         listViewItem.Tag=i;
         this.listViewMembership.Items.Add(listViewItem);
      }
      this.loyaltyNeed=FormMain.db.getConfigInt("Loyalty_N");
      this.textBoxMoneyNeed.Text=this.loyaltyNeed.ToString();
      this.loyaltyEarn=FormMain.db.getConfigInt("Loyalty_E");
      this.textBoxMoneyEarn.Text=this.loyaltyEarn.ToString();
      this.pointMode=FormMain.db.getConfigInt("PointMode");
      // Checking the box fires checkBoxPointMode_CheckedChanged, which disables textBoxMoneyNeed.
      // Both money boxes are already filled at this point, so its revalidation sees the loaded
      // values.
      this.checkBoxPointMode.Checked=this.pointMode==1;
      String str2=FormMain.db.getConfigString("menucategorys");
      // A stored list gets a fixed first entry prepended, so stored category numbers map
      // one-for-one. For example, "A|B" becomes three entries, and category 2 shows "B". The
      // built-in fallback ends with '|', which leaves an empty last entry.
      if(str2!="")
      {
        this.menuCategories=("Không rõ|"+str2).Split('|');
      }
      else
      {
        this.menuCategories="Không rõ|Cà phê|Lipton - Trà|Nước đóng chai|Nước hộp lon|Sinh tố|Điểm tâm|Hải sản|Thứ khác|".Split('|');
      }
      this.serviceMoney=FormMain.db.getConfigInt("servicemoney");
      this.comboBoxServicemoney.Text=this.serviceMoney.ToString();
      this.offPrice=FormMain.db.getConfigInt("offprice");
      this.comboBoxOffprice.Text=this.offPrice.ToString();
      this.vatPrice=FormMain.db.getConfigInt("vatprice");
      this.comboBoxVatprice.Text=this.vatPrice.ToString();
      this.hourPrice1=FormMain.db.getConfigInt("hourprice1");
      this.textBoxHourprice1.Text=this.hourPrice1.ToString();
      this.hourPrice2=FormMain.db.getConfigInt("hourprice2");
      this.textBoxHourprice2.Text=this.hourPrice2.ToString();
      this.hourPrice3=FormMain.db.getConfigInt("hourprice3");
      this.textBoxHourprice3.Text=this.hourPrice3.ToString();
      this.hourPrice4=FormMain.db.getConfigInt("hourprice4");
      this.textBoxHourprice4.Text=this.hourPrice4.ToString();
      // These are set before checkBoxFrame. When frameTime is true, its CheckedChanged handler
      // moves these loaded times onto today's date and switches to a time-only format.
      this.dateTimePickerStart.Value=FormMain.startTime;
      this.dateTimePickerEnd.Value=FormMain.endTime;
      this.checkBoxFrame.Checked=FormMain.frameTime;
    }

    private
    void buttonAccept_Click(Object sender,EventArgs e)
    {
      // nGetPosInt and nGetPercent return -1 on bad input. The button is only enabled when
      // comboBoxServicemoney_TextChanged found all three values at 0 or above. Each value is
      // written only if it differs from its mirror.
      int service=SpecCal.nGetPosInt(this.comboBoxServicemoney.Text,-1);if(service!=this.serviceMoney){FormMain.db.updateConfigInt("servicemoney",service);this.serviceMoney=service;}
      int off=SpecCal.nGetPosInt(this.comboBoxOffprice.Text,-1);if(off!=this.offPrice){FormMain.db.updateConfigInt("offprice",off);this.offPrice=off;}
      int vat=SpecCal.nGetPercent(this.comboBoxVatprice.Text,-1);if(vat!=this.vatPrice){FormMain.db.updateConfigInt("vatprice",vat);this.vatPrice=vat;}
      // Times are stored as invariant-culture "dd/MM/yyyy HH:mm" strings. The FormMain statics are
      // updated too, so the rest of the program uses the new range without reloading config.
      if(this.dateTimePickerStart.Value!=FormMain.startTime ||this.dateTimePickerEnd.Value!=FormMain.endTime)
      {
        String start=this.dateTimePickerStart.Value.ToString("dd/MM/yyyy HH:mm",CultureInfo.InvariantCulture);String end=this.dateTimePickerEnd.Value.ToString("dd/MM/yyyy HH:mm",CultureInfo.InvariantCulture);
        FormMain.db.updateConfigString("starttime",start);
        FormMain.db.updateConfigString("endtime",end);
        FormMain.startTime=this.dateTimePickerStart.Value;
        FormMain.endTime=this.dateTimePickerEnd.Value;
      }
      if(this.checkBoxFrame.Checked!=FormMain.frameTime)
      {
        // The daily-frame flag is stored as 1 or 0, and FormMain.frameTime is updated alongside
        // it.
        int frame=this.checkBoxFrame.Checked?1:0;
        FormMain.db.updateConfigInt("starttime",frame);
        FormMain.frameTime=this.checkBoxFrame.Checked;
      }
      // The button stays disabled until an edit fires the shared validator again.
      this.buttonAccept.Enabled=false;
    }

    private
    void buttonChange_Click(Object sender,EventArgs e)
    {
      if(this.listViewMembership.SelectedItems.Count!=1)
        return;
      // The Tag set in the constructor (1..5) picks which Customer_ and Levelup_ keys are updated.
      int level=(int)this.listViewMembership.SelectedItems[0].Tag;
      String name=this.textBoxLevel.Text.Trim();
      // Unparsable discount or points become 0. Single quotes in the name are doubled so that it
      // stays one SQL string literal.
      int off=SpecCal.nGetPercent(this.comboBoxOff.Text,0);
      int point=SpecCal.nGetPosInt(this.textBoxPoint.Text,0);
      String sql="update configs set string='"+name.Replace("'","''")+"',number="+off+" where key='Customer_"+level+"';";
      // There are two separate updates. If the second one fails, the first stays written, the
      // panel stays open, and the list row is not updated.
      if(!FormMain.db.ExecuteNonQuery(sql))
        return;
      sql="update configs set number="+point+" where key='Levelup_"+level+"';";
      if(!FormMain.db.ExecuteNonQuery(sql))
        return;
      this.panelMembership.Hide();
      // The row is refreshed in place only after both writes succeed, so it matches the database
      // without a reload.
      this.listViewMembership.SelectedItems[0].Text=name;
      this.listViewMembership.SelectedItems[0].SubItems[1].Text=off.ToString();
      this.listViewMembership.SelectedItems[0].SubItems[2].Text=point.ToString();
    }

    private
    void buttonClose_Click(Object sender,EventArgs e)
    {
      this.Close();
    }

    private
    void buttonEdit_Click(Object sender,EventArgs e)
    {
      if(this.listViewMenu.SelectedItems.Count!=1 || this.comboBoxType.SelectedIndex==-1)
        return;
      String code=this.listViewMenu.SelectedItems[0].Tag.ToString();
      // The discount goes through nGetPercent and the points through nGetPosInt, both with a
      // default of 0, so unparsable input sets them to 0 rather than aborting.
      int off=SpecCal.nGetPercent(this.textBoxOffprice.Text,0);
      int point=SpecCal.nGetPosInt(this.textBox_point.Text,0);
      // The comboBoxType index follows its item order: 0 is the selected item, 1 is the same
      // category, 2 is the same kind, and 3 is every item. Index 3 updates every row of menuitems
      // with no filter.
      if(this.comboBoxType.SelectedIndex==3)
      {
        if(FormMain.db.ExecuteNonQuery("update menuitems set _offprice="+off+",_offgold="+point+";"))
        {
          this.menuChanged=true;
          this.panelOffprice.Hide();
          this.LoadMenuItems();
        }
        return;
      }
      String where;
      // The category or kind of the selected item is looked up and inserted unquoted, so this one
      // change reaches every item sharing that value.
      if(this.comboBoxType.SelectedIndex==1)
        where="category="+FormMain.db.getMenuItemCategory(code);
      else if(this.comboBoxType.SelectedIndex==2)
        where="kind="+FormMain.db.getMenuItemKind(code);
      else
        where="code='"+code.Replace("'","''")+"'";
      if(!FormMain.db.ExecuteNonQuery("update menuitems set _offprice="+off+",_offgold="+point+" where "+where+";"))
        return;
      this.menuChanged=true;
      this.panelOffprice.Hide();
      // Only the single-item change is patched in place. Group changes alter other rows too, so
      // the whole list is reloaded.
      if(this.comboBoxType.SelectedIndex==0)
      {
        this.listViewMenu.SelectedItems[0].ForeColor=off>0?System.Drawing.Color.DarkRed:System.Drawing.Color.Black;
        this.listViewMenu.SelectedItems[0].SubItems[3].Text=off.ToString();
        this.listViewMenu.SelectedItems[0].SubItems[4].Text=point.ToString();
      }
      else
      {
        this.LoadMenuItems();
      }
    }

    private
    void buttonHour_Click(Object sender,EventArgs e)
    {
      // Saves both hour ranges as text, plus the chosen combo index, before parsing them. The
      // button is only enabled when textBoxHour_TextChanged accepted both boxes.
      FormMain.db.ExecuteNonQuery("update configs set string='"+this.textBoxHour1.Text.Replace("'","''")+"',number="+this.comboBoxHour1.SelectedIndex+" where key='HourHour_1';");
      FormMain.db.ExecuteNonQuery("update configs set string='"+this.textBoxHour2.Text.Replace("'","''")+"',number="+this.comboBoxHour2.SelectedIndex+" where key='HourHour_2';");
      // Removing the colons turns "HH:mm-HH:mm" into "HHmm-HHmm". The first four characters give
      // the start and characters 5 to 8 give the end. For example, "08:30-17:00" gives 830 and
      // 1700.
      String hours=this.textBoxHour1.Text.Replace(":","");
      FormMain.startTime1=Convert.ToInt32(hours.Substring(0,4));
      FormMain.endTime1=Convert.ToInt32(hours.Substring(5,4));
      hours=this.textBoxHour2.Text.Replace(":","");
      FormMain.startTime2=Convert.ToInt32(hours.Substring(0,4));
      FormMain.endTime2=Convert.ToInt32(hours.Substring(5,4));
      this.buttonHour.Enabled=false;
    }

    private
    void buttonHourOK_Click(Object sender,EventArgs e)
    {
      // Dots and commas are stripped first, so "25.000" is read as 25000. Bad input becomes 0.
      // Only the first three price boxes are read here.
      int price=SpecCal.nGetPosInt(this.textBoxHourprice1.Text.Replace(".","").Replace(",",""),0);if(price!=this.hourPrice1){FormMain.db.updateConfigInt("hourprice1",price);this.hourPrice1=price;}
      price=SpecCal.nGetPosInt(this.textBoxHourprice2.Text.Replace(".","").Replace(",",""),0);if(price!=this.hourPrice2){FormMain.db.updateConfigInt("hourprice2",price);this.hourPrice2=price;}
      price=SpecCal.nGetPosInt(this.textBoxHourprice3.Text.Replace(".","").Replace(",",""),0);if(price!=this.hourPrice3){FormMain.db.updateConfigInt("hourprice3",price);this.hourPrice3=price;}
      this.buttonHourOK.Enabled=false;
    }

    private
    void buttonImport_Click(Object sender,EventArgs e)
    {
      this.panelOffprice.Hide();
      String column;
      // The mode picks the target column: 2 gives _offgold, 3 gives _offcase, and any other
      // nonzero mode gives _offprice. Mode 0 imports nothing.
      if(this.m_discountmode==0)
        return;
      else if(this.m_discountmode==2)
        column="_offgold";
      else if(this.m_discountmode==3)
        column="_offcase";
      else
        column="_offprice";
      // The default button is the second one (Cancel), so pressing Enter does not start an import.
      if(System.Windows.Forms.MessageBox.Show("Nhập dữ liệu từ Excel\n"
        +"Bảng dữ liệu có 2 cột lần lượt là: Mã món, Giảm giá (%)\n"
        +"\n1. Bôi đen bảng dữ liệu trong Excel rồi bấm CTRL+C để copy."
        +"\n2. Nhấn nút [OK] để bắt đầu nhập dữ liệu."
        +" (Giữ phím CTRL trong khi nhấn nếu muốn đặt giảm giá tất cả các món về 0 trước khi nhập)",
        "CMS Cafe",MessageBoxButtons.OKCancel,MessageBoxIcon.Information,
        MessageBoxDefaultButton.Button2)==System.Windows.Forms.DialogResult.OK)
      {
      String text=String.Empty;
      if(System.Windows.Forms.Clipboard.ContainsText(TextDataFormat.UnicodeText))
        text=System.Windows.Forms.Clipboard.GetText(TextDataFormat.UnicodeText);
      if(text==String.Empty)
        System.Windows.Forms.MessageBox.Show("Chưa copy dữ liệu phù hợp!","CMS Cafe",MessageBoxButtons.OK,MessageBoxIcon.Information);
      else
      {
        // ModifierKeys is read right after the dialog returns, so Ctrl must still be held when OK
        // is pressed for the column to be reset to 0 on every row first.
        if((System.Windows.Forms.Control.ModifierKeys&System.Windows.Forms.Keys.Control)==System.Windows.Forms.Keys.Control)
          FormMain.db.ExecuteNonQuery("update menuitems set "+column+"=0;");
        char[]separators={'\r','\n'};
        // Each clipboard line is one row. Blank lines left by CRLF pairs are dropped.
        String[] lines=(text.Split(separators,System.StringSplitOptions.RemoveEmptyEntries));
        int imported=0;
        foreach(String line in lines)
        {
          String[] cells=line.Split('\t');
          // Only rows with exactly two tab-separated cells are used. Rows with a non-integer
          // second cell, such as a header, are skipped by the catch.
          if(cells.Length==2)
          {
            String code=cells[0];
            int value=0;
            try
            {
            value=Convert.ToInt32(cells[1]);
            }
            catch
            {
              continue;
            }
            // A row is applied only when the code is non-empty, the value is 0..100, and
            // getMenuItemName finds a name for the code. For example, the lines "Code\tOff",
            // "A1\t10" and "B2\tx" report 1/3 when A1 exists.
            if(code!="" && value>=0 && value<=100 && FormMain.db.getMenuItemName(code,false)!="")
            {
              FormMain.db.ExecuteNonQuery("update menuitems set "+column+"="+value+" where code='"+code.Replace("'","''")+"';");
              ++imported;
            }
          }
        }
        String message;
        if(imported<=0)
          message="Không có dữ liệu nào được nhập!";
        else
          message="Đã nhập thành công "+imported+"/"+lines.Length+" dòng dữ liệu!";
        System.Windows.Forms.MessageBox.Show(message,"CMS Cafe",MessageBoxButtons.OK,MessageBoxIcon.Information);
        LoadMenuItems();
      }
      }
    }

    private
    void buttonOK_Click(Object sender,EventArgs e)
    {
      // A value is written only when it differs from its mirror. buttonOK is only enabled when
      // textBoxMoney_TextChanged saw both values above 0.
      int need=SpecCal.nGetPosInt(this.textBoxMoneyNeed.Text,-1);if(need!=this.loyaltyNeed){FormMain.db.updateConfigInt("Loyalty_N",need);this.loyaltyNeed=need;}
      int earn=SpecCal.nGetPosInt(this.textBoxMoneyEarn.Text,-1);if(earn!=this.loyaltyEarn){FormMain.db.updateConfigInt("Loyalty_E",earn);this.loyaltyEarn=earn;}
      this.buttonOK.Enabled=false;
    }

    private
    void buttonScript_Click(Object sender,EventArgs e)
    {
      // Blocks the feature when sysPackage is at least 1010 and sysType has no "8". The message
      // shows only the first comma-separated part of Ten_goi_cuoc.
      if(FormMain.sysPackage>=1010 && !FormMain.sysType.Contains("8"))
      {
        String[] package=FormMain.Ten_goi_cuoc.Split(',');
        System.Windows.Forms.MessageBox.Show("Tính năng này bị giới hạn theo gói cước hiện tại ("+package[0]+").\n"+
        "Hãy liên hệ chúng tôi nếu bạn muốn nâng cấp lên gói khác!","CMS Cafe",MessageBoxButtons.OK,MessageBoxIcon.Information);
        return;
      }
      // CheckLoadScript fills FormMain.aScript, and a null result means no script file.
      FormMain.fm.CheckLoadScript();
      if(FormMain.aScript!=null)
      {
        int events=0;
        int commands=0;
        // This only counts lines and runs nothing. The two exact event lines count as events. Any
        // other line needs eight '|' fields with a command of time, count or total in field 1, the
        // new or free keyword in field 4, no space in field 5, and an integer in field 6. The
        // Convert calls only throw on bad numbers, which skips the line. For example,
        // "x|time|08:00|10:00|new|A1|2|y" counts as a command.
        foreach(String line in FormMain.aScript)
        {
          if(line=="OnUnitOpen()" || line=="OnItemInc()")
          { ++events;continue; }
          String[] parts=line.Split('|');
          if(parts.Length!=8)
            continue;
          try
          {
            String command=parts[1];
            if(command==null)
              continue;
            else
            if(command=="time")
            {
              String[]time=parts[2].Split(':');Convert.ToInt32(time[0]);Convert.ToInt32(time[1]);
              time=parts[3].Split(':');Convert.ToInt32(time[0]);Convert.ToInt32(time[1]);
            }
            else
            if(command=="count")
            {
              if(parts[2].Contains(" "))
                continue;
              else
                Convert.ToInt32(parts[3]);
            }
            else
            if(command=="total")
            {
              if(parts[2]!="ALL")
                continue;
              else
                Convert.ToInt32(parts[3]);
            }
            else
              continue;
            if((parts[4]=="new" || parts[4]=="free") && (!parts[5].Contains(" ")))
            {
               Convert.ToInt32(parts[6]);
            }
            else
            {
              continue;
            }
          }
          catch
          {
            continue;
          }
          ++commands;
        }
        if(System.Windows.Forms.MessageBox.Show("File kịch bản đã được nạp với "+events+" hàm sự kiện và "+commands+" dòng lệnh hợp lệ!\n"
              +"Các dòng có lỗi sẽ được bỏ qua khi thực thi kịch bản.\n\n"
              +"Bạn có muốn mở file để xem hoặc sửa đổi?","CMS Cafe",MessageBoxButtons.YesNo,MessageBoxIcon.Information)==System.Windows.Forms.DialogResult.Yes)
        {
          try
          {
          // Opens script.qs with its associated program. Any failure, such as a missing
          // association, is ignored.
          System.Diagnostics.Process.Start("script.qs");
          }
          catch
          {
          }
        }
      }
      else
      {
        System.Windows.Forms.MessageBox.Show("Chưa có file kịch bản!\n\n"+
        "Để kích hoạt chế độ chạy kịch bản sự kiện, hãy tạo file (chứa các dòng lệnh dạng text)"+
        " có tên là [script.qs] trong thư mục phần mềm ["+FormMain.AppPath+"]."+
        " Có thể vận dụng file mẫu có sẵn là [script_tpl.qs].",
        "CMS Cafe",MessageBoxButtons.OK,MessageBoxIcon.Information);
      }
    }

    private
    void buttonSet_Click(Object sender,EventArgs e)
    {
      if(this.listViewArea.SelectedItems.Count!=1)
        return;
      // The selected tiers are written to _menuprice and _serviceprice. The row's subitems are
      // then set from the name arrays, so the list matches without a reload.
      int code=(int)this.listViewArea.SelectedItems[0].Tag;
      int menuprice=this.comboBoxMenuprice.SelectedIndex;
      int hourprice=this.comboBoxHourprice.SelectedIndex;
      if(FormMain.db.ExecuteNonQuery("update areas set _menuprice="+menuprice+",_serviceprice="+hourprice+" where code="+code+";"))
      {
        this.areaChanged=true;
        this.panelMenuprice.Hide();
        this.listViewArea.SelectedItems[0].SubItems[1].Text=this.menuPriceNames[menuprice];
        this.listViewArea.SelectedItems[0].SubItems[2].Text=this.hourPriceNames[hourprice];
      }
    }

    private
    void buttonYes_Click(Object sender,EventArgs e)
    {
      // Saves both gold-hour ranges with their combo indexes, then parses them the same way as
      // buttonHour_Click, but into FormMain.startHour and endHour. buttonYes is only enabled by
      // textBoxGold_TextChanged.
      FormMain.db.ExecuteNonQuery("update configs set string='"+this.textBoxGold1.Text.Replace("'","''")+"',number="+this.comboBoxGold1.SelectedIndex+" where key='GoldHour_1';");
      FormMain.db.ExecuteNonQuery("update configs set string='"+this.textBoxGold2.Text.Replace("'","''")+"',number="+this.comboBoxGold2.SelectedIndex+" where key='GoldHour_2';");
      String hours=this.textBoxGold1.Text.Replace(":","");
      FormMain.startHour1=Convert.ToInt32(hours.Substring(0,4));
      FormMain.endHour1=Convert.ToInt32(hours.Substring(5,4));
      hours=this.textBoxGold2.Text.Replace(":","");
      FormMain.startHour2=Convert.ToInt32(hours.Substring(0,4));
      FormMain.endHour2=Convert.ToInt32(hours.Substring(5,4));
      this.buttonYes.Enabled=false;
    }

    private
    void checkBoxFrame_CheckedChanged(Object sender,EventArgs e)
    {
      // Daily-frame mode keeps only the time of day of each picker, moved onto today, and shows a
      // time-only spinner. Unchecking restores the full format but keeps today's date. Each Value
      // change fires the shared validator.
      if(this.checkBoxFrame.Checked)
      {
        this.dateTimePickerStart.Value=DateTime.Today.AddHours(this.dateTimePickerStart.Value.Hour).AddMinutes(this.dateTimePickerStart.Value.Minute);
        this.dateTimePickerEnd.Value=DateTime.Today.AddHours(this.dateTimePickerEnd.Value.Hour).AddMinutes(this.dateTimePickerEnd.Value.Minute);
        this.dateTimePickerStart.CustomFormat="HH:mm";
        this.dateTimePickerEnd.CustomFormat="HH:mm";
      }
      else
      {
        this.dateTimePickerStart.CustomFormat="dd/MM/yyyy HH:mm";
        this.dateTimePickerEnd.CustomFormat="dd/MM/yyyy HH:mm";
      }
      this.dateTimePickerStart.ShowUpDown=this.dateTimePickerEnd.ShowUpDown=this.checkBoxFrame.Checked;
    }

    private
    void checkBoxPointMode_CheckedChanged(Object sender,EventArgs e)
    {
      // Revalidates before disabling. textBoxMoney_TextChanged still requires a positive amount in
      // the disabled box.
      this.textBoxMoney_TextChanged(sender,e);
      this.textBoxMoneyNeed.Enabled=this.labelMoneyNeed.Enabled=!this.checkBoxPointMode.Checked;
    }

    private
    void FormManagerSaleOff_FormClosed(Object sender,FormClosedEventArgs e)
    {
      bool priceReset=false;
      // Unless Ctrl is held while the form closes, setOrderItemsPriceOff(0,true,true) runs and
      // counts as a change.
      if((System.Windows.Forms.Control.ModifierKeys&System.Windows.Forms.Keys.Control)!=System.Windows.Forms.Keys.Control)
      {
        FormMain.db.setOrderItemsPriceOff(0,true,true);
        priceReset=true;
      }
      if(this.areaChanged)
      {
        // Each version value is incremented by one on every close with changes, no matter how many
        // edits were made.
        int areaVersion=FormMain.db.getConfigInt("areaversion")+1;
        FormMain.db.updateConfigInt("areaversion",areaVersion);
      }
      if(this.menuChanged)
      {
        int menuVersion=FormMain.db.getConfigInt("menuversion")+1;
        FormMain.db.updateConfigInt("menuversion",menuVersion);
      }
      // The "NMC" message is sent only when some change or reset happened. updateTimeStatus runs
      // on every close.
      if(this.areaChanged || this.menuChanged || priceReset)
      {
        FormMain.fm.SendMessage(null,"NMC");
      }
      FormMain.fm.updateTimeStatus(DateTime.Now);
    }

    private
    void FormManagerSaleOff_Load(Object sender,EventArgs e)
    {
      // Requests a click on ButtonBaseoff, whose Tag "1" is the default mode used by
      // ButtonBaseoff_CheckedChanged. tabPage5_Enter calls that handler directly.
      this.ButtonBaseoff.PerformClick();
    }

    private
    void listViewArea_SelectedIndexChanged(Object sender,EventArgs e)
    {
    }

    private
    void listViewMembership_SelectedIndexChanged(Object sender,EventArgs e)
    {
      // The panel shows only for exactly one selected row, and the other edit panels are always
      // hidden. Its editors are then filled from that row's name, discount and points.
      this.panelMembership.Visible=this.listViewMembership.SelectedItems.Count==1;
      this.panelMenuprice.Visible=this.panelOffprice.Visible=false;
      if(this.listViewMembership.SelectedItems.Count!=1)
        return;
      System.Windows.Forms.ListView.SelectedListViewItemCollection items=this.listViewMembership.SelectedItems;
      this.textBoxLevel.Text=items[0].Text;
      this.comboBoxOff.Text=this.listViewMembership.SelectedItems[0].SubItems[1].Text;
      this.textBoxPoint.Text=this.listViewMembership.SelectedItems[0].SubItems[2].Text;
    }

    private
    void listViewMenu_ColumnClick(Object sender,ColumnClickEventArgs e)
    {
      // Clicking the current sort column flips the order. Clicking another column sorts ascending
      // by it, using the column Tag as the value type. Only the discount column has a Tag, and a
      // null Tag converts to 0.
      if(e.Column==this.columnSorter.SortColumn)
      {
        if(this.columnSorter.Order==System.Windows.Forms.SortOrder.Ascending)
        {
          this.columnSorter.Order=System.Windows.Forms.SortOrder.Descending;
        }
        else
        {
          this.columnSorter.Order=System.Windows.Forms.SortOrder.Ascending;
        }
      }
      else
      {
        this.columnSorter.SortColumn=e.Column;
        this.columnSorter.TypeColumn=Convert.ToInt32(this.listViewMenu.Columns[e.Column].Tag);
        this.columnSorter.Order=System.Windows.Forms.SortOrder.Ascending;
      }
      // Assigning the sorter sorts at once, but a sorter that is already attached needs Sort().
      // LoadMenuItems detaches it, while columnSorter keeps its column and order across reloads.
      if(this.listViewMenu.ListViewItemSorter==null)
        this.listViewMenu.ListViewItemSorter=this.columnSorter;
      else
        this.listViewMenu.Sort();
    }

    private
    void ButtonBaseoff_CheckedChanged(Object sender,EventArgs e)
    {
      // Each mode switch resets the scope to the selected item and hides the edit panel before
      // relabeling and reloading the list.
      this.comboBoxType.SelectedIndex=0;
      this.panelOffprice.Hide();
      // Reads the mode from the sender's Tag, so the radio buttons carry 1, 2 and 3. Mode 2 and
      // mode 3 get their own label, and anything else uses the default label.
      this.m_discountmode=Convert.ToInt32(((RadioButton)sender).Tag);
      String modeName;
      if(this.m_discountmode==2)
      modeName="Giờ vàng";
      else
      if(this.m_discountmode==3)
      modeName="Thẻ VIP";
      else
        modeName="Mặc định";
      this.label_ggType.Text="Thiết lập giảm giá "+modeName;
      this.listViewMenu.Columns[0].Text="Món giảm - "+modeName;
      this.buttonImport.Text="Nhập dữ liệu Giảm giá "+modeName+" từ Excel";
      this.LoadMenuItems();
    }

    private
    void textBoxGold_TextChanged(Object sender,EventArgs e)
    {
      bool valid=true;
      try
      {
        // Both boxes are checked whatever the sender is. Each must be 11 characters with '-' at
        // index 5 and ':' at indexes 2 and 8. For example, "08:30-17:00" strips to "08301700",
        // which parses. The digit values themselves are not range-checked.
        if(this.textBoxGold1.Text.Length!=11)
          valid=false;
        if(this.textBoxGold2.Text.Length!=11)
          valid=false;
        if(this.textBoxGold1.Text.IndexOf('-')!=5 || this.textBoxGold1.Text.IndexOf(':')!=2 || this.textBoxGold1.Text.LastIndexOf(':')!=8)
          valid=false;
        if(this.textBoxGold2.Text.IndexOf('-')!=5 || this.textBoxGold2.Text.IndexOf(':')!=2 || this.textBoxGold2.Text.LastIndexOf(':')!=8)
          valid=false;
        Convert.ToInt32(this.textBoxGold1.Text.Replace("-","").Replace(":",""));
        Convert.ToInt32(this.textBoxGold2.Text.Replace("-","").Replace(":",""));
      }
      catch
      {
        valid=false;
      }
      this.buttonYes.Enabled=valid;
    }

    private
    void textBoxHour_TextChanged(Object sender,EventArgs e)
    {
      bool valid=true;
      try
      {
        // Same format check as textBoxGold_TextChanged, applied to the hour-range boxes. It drives
        // buttonHour instead.
        if(this.textBoxHour1.Text.Length!=11)
          valid=false;
        if(this.textBoxHour2.Text.Length!=11)
          valid=false;
        if(this.textBoxHour1.Text.IndexOf('-')!=5 || this.textBoxHour1.Text.IndexOf(':')!=2 || this.textBoxHour1.Text.LastIndexOf(':')!=8)
          valid=false;
        if(this.textBoxHour2.Text.IndexOf('-')!=5 || this.textBoxHour2.Text.IndexOf(':')!=2 || this.textBoxHour2.Text.LastIndexOf(':')!=8)
          valid=false;
        Convert.ToInt32(this.textBoxHour1.Text.Replace("-","").Replace(":",""));
        Convert.ToInt32(this.textBoxHour2.Text.Replace("-","").Replace(":",""));
      }
      catch
      {
        valid=false;
      }
      this.buttonHour.Enabled=valid;
    }

    private
    void textBoxHourprice_TextChanged(Object sender,EventArgs e)
    {
      // All three prices must parse to 0 or above. The result enables buttonHourOK.
      int price1=SpecCal.nGetPosInt(this.textBoxHourprice1.Text,-1);
      int price2=SpecCal.nGetPosInt(this.textBoxHourprice2.Text,-1);
      int price3=SpecCal.nGetPosInt(this.textBoxHourprice3.Text,-1);
      this.buttonHourOK.Enabled=(price1>=0 && price2>=0 && price3>=0);
    }

    private
    void textBoxMoney_TextChanged(Object sender,EventArgs e)
    {
      int need=SpecCal.nGetPosInt(this.textBoxMoneyNeed.Text,-1);
      int earn=SpecCal.nGetPosInt(this.textBoxMoneyEarn.Text,-1);
      // Both amounts must be strictly positive, so 0 disables saving.
      this.buttonOK.Enabled=(need>0 && earn>0);
    }

    private
    void comboBoxServicemoney_TextChanged(Object sender,EventArgs e)
    {
      // Shared by the three combos and both date pickers. It also requires start not after end. In
      // daily-frame mode both dates are today, so this compares times of day.
      int service=SpecCal.nGetPosInt(this.comboBoxServicemoney.Text,-1);
      int off=SpecCal.nGetPosInt(this.comboBoxOffprice.Text,-1);
      int vat=SpecCal.nGetPercent(this.comboBoxVatprice.Text,-1);
      this.buttonAccept.Enabled=(service>=0 && off>=0 && vat>=0 && this.dateTimePickerStart.Value<=this.dateTimePickerEnd.Value);
    }

    private
    void LoadMenuItems()
    {
      // The sorter is removed first so that the rows keep the SQL order, with discounted items
      // first, until a header is clicked again.
      this.listViewMenu.ListViewItemSorter=null;
      this.listViewMenu.Items.Clear();
      if(this.m_discountmode==0)
        return;
      // Deleted items are excluded. Fields 0 to 5 are code, name, kind, category, discount and
      // points, read by position below.
      String sql="select code,name,kind,category,_offprice,_offgold as point"+
          " from menuitems where del=0"+
          " order by _offprice desc,_offgold desc, category asc, kind asc, name asc;";
      DataTable table=FormMain.db.ExecuteGetData(sql);
      if(table.Rows.Count>0)
      {
      foreach(DataRow row in table.Rows)
      {
        ListViewItem item=new ListViewItem(row[1].ToString());
        int index=Convert.ToInt32(row[2]);
        // A kind or category number outside its name list throws here and stops the loading.
        item.SubItems.Add(Globals.param.menuKind[index]);
        index=Convert.ToInt32(row[3]);
        item.SubItems.Add(this.menuCategories[index]);
        int off=Convert.ToInt32(row[4]);
        item.SubItems.Add(off.ToString());
        int point=Convert.ToInt32(row[5]);
        item.SubItems.Add(point.ToString());
        if(point>0 || off>0)
          item.ForeColor=System.Drawing.Color.DarkRed;
        // The Tag keeps the raw code value, which buttonEdit_Click reads with ToString.
        item.Tag=row[0];
        this.listViewMenu.Items.Add(item);
      }
      }
    }

    protected override
    CreateParams CreateParams
    {
      get
      {
        CreateParams createParams=base.CreateParams;
        // Adds the constant's bit to the base class style instead of replacing the whole style.
        createParams.ClassStyle|=CP_NOCLOSE_BUTTON;
        return createParams;
      }
    }

    private
    void button3_Click(Object sender,EventArgs e)
    {
      // Hides the panel without saving. The editors are refilled on the next row click.
      this.panelMembership.Hide();
    }

    private
    void listViewArea_Click(Object sender,EventArgs e)
    {
      // Same panel logic as listViewMembership_SelectedIndexChanged. Setting Text on a
      // drop-down-list combo selects the item with that text, which is why the names in the arrays
      // must match the combo items.
      this.panelMenuprice.Visible=this.listViewArea.SelectedItems.Count==1;
      this.panelMembership.Visible=this.panelOffprice.Visible=false;
      if(this.listViewArea.SelectedItems.Count!=1)
        return;
      System.Windows.Forms.ListView.SelectedListViewItemCollection items=this.listViewArea.SelectedItems;
      this.comboBoxMenuprice.Text=items[0].SubItems[1].Text;
      this.comboBoxHourprice.Text=this.listViewArea.SelectedItems[0].SubItems[2].Text;
      this.label1_areaName_setprice.Text=this.listViewArea.SelectedItems[0].SubItems[0].Text;
    }

    private
    void btn_huyPrice_Click(Object sender,EventArgs e)
    {
      // Hides the panel without writing anything.
      this.panelMenuprice.Hide();
    }

    private
    void listViewMenu_Click(Object sender,EventArgs e)
    {
      // Shows the discount panel only for one selection, fills it from the row, and resets the
      // scope to the selected item, so group scopes must be chosen again for each edit.
      this.panelOffprice.Visible=this.listViewMenu.SelectedItems.Count==1;
      this.panelMenuprice.Visible=this.panelMembership.Visible=false;
      if(this.listViewMenu.SelectedItems.Count!=1)
        return;
      System.Windows.Forms.ListView.SelectedListViewItemCollection items=this.listViewMenu.SelectedItems;
      this.textBoxOffprice.Text=items[0].SubItems[3].Text;
      this.textBox_point.Text=this.listViewMenu.SelectedItems[0].SubItems[4].Text;
      this.label1_nameGiamgia.Text=this.listViewMenu.SelectedItems[0].SubItems[0].Text;
      this.comboBoxType.SelectedIndex=0;
    }

    private
    void comboBoxType_SelectedIndexChanged(Object sender,EventArgs e)
    {
    }

    private
    void button2_Click(Object sender,EventArgs e)
    {
      // Hides the panel without writing anything.
      this.panelOffprice.Hide();
    }

    private
    void label1_nameGiamgia_Click(Object sender,EventArgs e)
    {
    }

    private
    void tabPage5_Enter(Object sender,EventArgs e)
    {
      // Under Mono a click on the list leaves the focus outside the page, so the page is only
      // entered when a box of the open discount panel is clicked: that must not reset the panel.
      if(this.panelOffprice.Contains(this.ActiveControl))
        return;
      // Passing ButtonBaseoff as sender makes its Tag the mode, so entering the page reloads the
      // list in the default mode.
      ButtonBaseoff_CheckedChanged(this.ButtonBaseoff,e);
    }

    private
    void tabControl2_SelectedIndexChanged(Object sender,EventArgs e)
    {
    }

    private
    void panelMenuprice_Paint(Object sender,PaintEventArgs e)
    {
    }

    private
    void tabPage7_Click(Object sender,EventArgs e)
    {
    }

    private
    void FormManagerSaleOff_Paint(Object sender,PaintEventArgs e)
    {
      Graphics graphics=e.Graphics;
      // The form has no border and 1-pixel padding, so these four lines draw a gray frame along
      // the client edges, inside that padding.
      System.Drawing.Pen pen=new System.Drawing.Pen(System.Drawing.Color.Gray,1);
      System.Drawing.Rectangle rect=((Form)sender).ClientRectangle;
      graphics.DrawLine(pen,0,0,rect.Width-1,0);
      graphics.DrawLine(pen,0,0,0,rect.Height-1);
      graphics.DrawLine(pen,rect.Width-1,rect.Height-1,0,rect.Height-1);
      graphics.DrawLine(pen,rect.Width-1,0,rect.Width-1,rect.Height-1);
    }
}
}
