/*
 * A Windows Forms editor for a cafe menu, with two lists: up to 20 main category names, stored in
 * the database as one '|'-separated config string, and the menu items read from and written to
 * FormMain.db. The constructor builds menucats with index 0 reserved for an unknown entry, so a
 * group's list position plus one is its category number; loadMenu then fills the item list. The
 * Add, Edit and Delete buttons all open the same panelMenuAction, and btnAccept_Click picks the
 * database action from the caption those buttons set. Category renames are saved by btnSave_Click,
 * while clipboard import, automatic ingredient creation and Excel export act on the database
 * directly. On close, version counters are bumped and a notice is sent through FormMain.fm when
 * the menuVChanged or catVChanged flags were set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace talvozo
{
	public class FormManagerMenu : Form
	{
		/// <summary>
		/// Windows class style bit that CreateParams ORs in to give the window a drop shadow.
		/// </summary>
		private const int CS_DROPSHADOW = 131072;

		private IContainer components = null;

		/// <summary>
		/// Set by btnAccept_Click; together with isEdit it makes FormClosing run the
		/// auto-ingredient routine.
		/// </summary>
		private bool confirmClose;

		private Button bgrCancel;

		private Button buttonAutoIngredient;

		private Button buttonImport;

		/// <summary>
		/// Set only by buttonAdd_Click and never cleared, so one opened Add panel is enough for the
		/// closing check.
		/// </summary>
		private bool isEdit;

		private Button buttonAccept;

		private Button buttonDelete;

		private Button buttonEdit;

		private Button buttonAdd;

		private Button btnDelGroup;

		private Button btnEditGroup;

		private Button btnAddGroup;

		private Button buttonSave;

		private Button buttonClose;

		private Button buttonExcel;

		/// <summary>
		/// Category list rebuilt by each clipboard import. Index 0 holds a "&lt;NULL&gt;"
		/// placeholder so positions match category numbers as in menucats; getCategory and
		/// addNewCategory search and grow it.
		/// </summary>
		private List<string> menuCat;

		private ComboBox comboBoxKind;

		private Label label1;

		private Label label2;

		private Label label3;

		private Label label4;

		private Label label5;

		private Label label6;

		private Label label7;

		private Label label8;

		private Label label9;

		private Label labelCaption;

		private Label label11;

		private Label labelTitle;

		private ListView listViewGroup;

		private ListView listViewMenu;

		/// <summary>
		/// Created to start on column 2 (item code); it is attached to listViewMenu on the first
		/// header click.
		/// </summary>
		private ListViewColumnSorter lvwColumnSorter;

		/// <summary>
		/// Category names indexed by category number: element 0 is the fixed unknown entry, and
		/// empty entries are unused slots shown as "&lt;Không dùng&gt;".
		/// </summary>
		private string[] menucats;

		/// <summary>
		/// Label text captured before an in-place group rename and compared afterwards to decide
		/// whether Save is needed.
		/// </summary>
		private string nameCatOld;

		private Panel panelMenuAction;

		/// <summary>
		/// Holds the item code, not the name, of the item being edited; btnCombo_Click passes it to
		/// Formcombo as ComboCode.
		/// </summary>
		private string oldName = "";

		private TextBox textBoxCode;

		private TextBox textBoxName;

		private TextBox textBoxPrice1;

		private TextBox textBoxPrice2;

		private TextBox textBoxPrice3;

		private TextBox textBoxTag;

		private TextBox textBoxUnit;

		private ColumnHeader columnHeader1;

		private ColumnHeader columnHeader2;

		private ColumnHeader columnHeader3;

		private ColumnHeader columnHeader4;

		private ColumnHeader columnHeader5;

		private ColumnHeader columnHeader6;

		private ColumnHeader columnHeader7;

		private ColumnHeader columnHeader8;

		private ColumnHeader columnHeader9;

		private GroupBox group1;

		private GroupBox groupBox1;

		private Button btnCombo;

		private Panel panel1;

		private ComboBox comboBoxCategory;

		private Button button1;

		private PictureBox pictureBox_sp;

		private Label label10;

		private ColumnHeader colImage;

		/// <summary>
		/// Normalized code of the item being edited; btnAccept_Click compares against it to detect
		/// a code change.
		/// </summary>
		private string oldCode;

		/// <summary>
		/// Item name as it was when the edit panel opened, passed to Formcombo as ComboName.
		/// </summary>
		private string newName = "";

		/// <summary>
		/// Set after any accepted item action; makes FormManagerMenu_FormClosed increment
		/// menuversion.
		/// </summary>
		private bool menuVChanged;

		/// <summary>
		/// Set when category names are saved or imported; makes FormManagerMenu_FormClosed
		/// increment categoryversion.
		/// </summary>
		private bool catVChanged;

		private OpenFileDialog ofdialog;

		/// <summary>
		/// True from the moment an image is picked in button1_Click until Copy_Luu writes it to
		/// disk.
		/// </summary>
		private bool boIsNewPath;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Column order of listViewMenu fixes the SubItems indices used everywhere else: 0
		/// category, 1 tag (width 0, hidden), 2 code, 3 name, 4 unit, 5 to 7 prices, 8 print group,
		/// 9 image file.
		/// </summary>
		private void InitializeComponent()
		{
			this.listViewMenu = new ListView();
			this.columnHeader1 = new ColumnHeader();
			this.columnHeader2 = new ColumnHeader();
			this.columnHeader3 = new ColumnHeader();
			this.columnHeader4 = new ColumnHeader();
			this.columnHeader5 = new ColumnHeader();
			this.columnHeader6 = new ColumnHeader();
			this.columnHeader7 = new ColumnHeader();
			this.columnHeader8 = new ColumnHeader();
			this.columnHeader9 = new ColumnHeader();
			this.panelMenuAction = new Panel();
			this.button1 = new Button();
			this.pictureBox_sp = new PictureBox();
			this.label10 = new Label();
			this.btnCombo = new Button();
			this.label7 = new Label();
			this.textBoxPrice3 = new TextBox();
			this.label6 = new Label();
			this.textBoxPrice2 = new TextBox();
			this.label11 = new Label();
			this.textBoxTag = new TextBox();
			this.bgrCancel = new Button();
			this.buttonAccept = new Button();
			this.label9 = new Label();
			this.comboBoxCategory = new ComboBox();
			this.label8 = new Label();
			this.comboBoxKind = new ComboBox();
			this.label5 = new Label();
			this.textBoxPrice1 = new TextBox();
			this.label4 = new Label();
			this.textBoxUnit = new TextBox();
			this.label3 = new Label();
			this.textBoxName = new TextBox();
			this.label2 = new Label();
			this.textBoxCode = new TextBox();
			this.labelCaption = new Label();
			this.buttonAdd = new Button();
			this.buttonEdit = new Button();
			this.buttonDelete = new Button();
			this.buttonSave = new Button();
			this.buttonClose = new Button();
			this.labelTitle = new Label();
			this.buttonExcel = new Button();
			this.listViewGroup = new ListView();
			this.btnDelGroup = new Button();
			this.btnEditGroup = new Button();
			this.btnAddGroup = new Button();
			this.label1 = new Label();
			this.buttonImport = new Button();
			this.buttonAutoIngredient = new Button();
			this.group1 = new GroupBox();
			this.groupBox1 = new GroupBox();
			this.panel1 = new Panel();
			this.colImage = new ColumnHeader();
			this.panelMenuAction.SuspendLayout();
			((ISupportInitialize)this.pictureBox_sp).BeginInit();
			this.group1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			this.listViewMenu.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.listViewMenu.Columns.AddRange(new ColumnHeader[]
            {
			    this.columnHeader1,
			    this.columnHeader2,
			    this.columnHeader3,
			    this.columnHeader4,
			    this.columnHeader5,
			    this.columnHeader6,
			    this.columnHeader7,
			    this.columnHeader8,
			    this.columnHeader9,
                this.colImage
            });
			this.listViewMenu.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.listViewMenu.FullRowSelect = true;
			this.listViewMenu.GridLines = true;
			this.listViewMenu.HideSelection = false;
			this.listViewMenu.Location = new Point(6, 65);
			this.listViewMenu.MultiSelect = false;
			this.listViewMenu.Name = "listViewMenu";
			this.listViewMenu.Size = new System.Drawing.Size(1018, 481);
			this.listViewMenu.TabIndex = 0;
			this.listViewMenu.UseCompatibleStateImageBehavior = false;
			this.listViewMenu.View = System.Windows.Forms.View.Details;
			this.listViewMenu.ColumnClick += new ColumnClickEventHandler(this.listViewMenu_ColumnClick);
			this.listViewMenu.MouseClick += new MouseEventHandler(this.listViewMenu_MouseClick);
			this.columnHeader1.Text = "Nhóm chính";
			this.columnHeader1.Width = 112;
			this.columnHeader2.Text = "Nhóm con";
			this.columnHeader2.Width = 0;
			this.columnHeader3.Text = "Mã món";
			this.columnHeader4.Text = "Tên món";
			this.columnHeader4.Width = 250;
			this.columnHeader5.Text = "ĐVT";
			this.columnHeader6.Text = "Giá 1";
			this.columnHeader6.TextAlign = HorizontalAlignment.Right;
			this.columnHeader6.Width = 66;
			this.columnHeader7.Text = "Giá 2";
			this.columnHeader7.TextAlign = HorizontalAlignment.Right;
			this.columnHeader7.Width = 66;
			this.columnHeader8.Text = "Giá 3";
			this.columnHeader8.TextAlign = HorizontalAlignment.Right;
			this.columnHeader8.Width = 66;
			this.columnHeader9.Text = "Nhóm in oder";
			this.columnHeader9.TextAlign = HorizontalAlignment.Center;
			this.columnHeader9.Width = 170;
			this.panelMenuAction.BackColor = System.Drawing.Color.White;
			this.panelMenuAction.BorderStyle = BorderStyle.FixedSingle;
			this.panelMenuAction.Controls.Add(this.button1);
			this.panelMenuAction.Controls.Add(this.pictureBox_sp);
			this.panelMenuAction.Controls.Add(this.label10);
			this.panelMenuAction.Controls.Add(this.btnCombo);
			this.panelMenuAction.Controls.Add(this.label7);
			this.panelMenuAction.Controls.Add(this.textBoxPrice3);
			this.panelMenuAction.Controls.Add(this.label6);
			this.panelMenuAction.Controls.Add(this.textBoxPrice2);
			this.panelMenuAction.Controls.Add(this.label11);
			this.panelMenuAction.Controls.Add(this.textBoxTag);
			this.panelMenuAction.Controls.Add(this.bgrCancel);
			this.panelMenuAction.Controls.Add(this.buttonAccept);
			this.panelMenuAction.Controls.Add(this.label9);
			this.panelMenuAction.Controls.Add(this.comboBoxCategory);
			this.panelMenuAction.Controls.Add(this.label8);
			this.panelMenuAction.Controls.Add(this.comboBoxKind);
			this.panelMenuAction.Controls.Add(this.label5);
			this.panelMenuAction.Controls.Add(this.textBoxPrice1);
			this.panelMenuAction.Controls.Add(this.label4);
			this.panelMenuAction.Controls.Add(this.textBoxUnit);
			this.panelMenuAction.Controls.Add(this.label3);
			this.panelMenuAction.Controls.Add(this.textBoxName);
			this.panelMenuAction.Controls.Add(this.label2);
			this.panelMenuAction.Controls.Add(this.textBoxCode);
			this.panelMenuAction.Controls.Add(this.labelCaption);
			this.panelMenuAction.Location = new Point(166, 88);
			this.panelMenuAction.Name = "panelMenuAction";
			this.panelMenuAction.Size = new System.Drawing.Size(531, 386);
			this.panelMenuAction.TabIndex = 1;
			this.panelMenuAction.Visible = false;
			this.panelMenuAction.Leave += new EventHandler(this.panelMenuAction_Leave);
			this.button1.Location = new Point(381, 259);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 24;
			this.button1.Text = "Chọn ảnh";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.button1_Click);
			this.pictureBox_sp.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBox_sp.Location = new Point(348, 121);
			this.pictureBox_sp.Name = "pictureBox_sp";
			this.pictureBox_sp.Size = new System.Drawing.Size(141, 118);
			this.pictureBox_sp.TabIndex = 23;
			this.pictureBox_sp.TabStop = false;
			this.label10.AutoSize = true;
			this.label10.Location = new Point(363, 93);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(100, 16);
			this.label10.TabIndex = 22;
			this.label10.Text = "Hình Sản Phẩm";
			this.btnCombo.BackColor = System.Drawing.Color.Transparent;
			this.btnCombo.BackgroundImage = Properties.Resources.bb2d3;
			this.btnCombo.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnCombo.FlatAppearance.BorderSize = 0;
			this.btnCombo.FlatStyle = FlatStyle.Flat;
			this.btnCombo.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btnCombo.ForeColor = System.Drawing.Color.Yellow;
			this.btnCombo.Location = new Point(444, 33);
			this.btnCombo.Name = "btnCombo";
			this.btnCombo.Size = new System.Drawing.Size(82, 30);
			this.btnCombo.TabIndex = 21;
			this.btnCombo.Text = "Combo ...";
			this.btnCombo.UseVisualStyleBackColor = false;
			this.btnCombo.Click += new EventHandler(this.btnCombo_Click);
			this.label7.AutoSize = true;
			this.label7.Location = new Point(39, 270);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(64, 16);
			this.label7.TabIndex = 16;
			this.label7.Text = "Đơn giá 3";
			this.textBoxPrice3.BorderStyle = BorderStyle.FixedSingle;
			this.textBoxPrice3.Location = new Point(133, 263);
			this.textBoxPrice3.Name = "textBoxPrice3";
			this.textBoxPrice3.Size = new System.Drawing.Size(160, 22);
			this.textBoxPrice3.TabIndex = 15;
			this.label6.AutoSize = true;
			this.label6.Location = new Point(39, 237);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(64, 16);
			this.label6.TabIndex = 14;
			this.label6.Text = "Đơn giá 2";
			this.textBoxPrice2.BorderStyle = BorderStyle.FixedSingle;
			this.textBoxPrice2.Location = new Point(133, 231);
			this.textBoxPrice2.Name = "textBoxPrice2";
			this.textBoxPrice2.Size = new System.Drawing.Size(160, 22);
			this.textBoxPrice2.TabIndex = 13;
			this.label11.AutoSize = true;
			this.label11.Location = new Point(332, 306);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(69, 16);
			this.label11.TabIndex = 4;
			this.label11.Text = "Nhóm con";
			this.label11.Visible = false;
			this.textBoxTag.BorderStyle = BorderStyle.FixedSingle;
			this.textBoxTag.Location = new Point(381, 304);
			this.textBoxTag.MaxLength = 30;
			this.textBoxTag.Name = "textBoxTag";
			this.textBoxTag.Size = new System.Drawing.Size(108, 22);
			this.textBoxTag.TabIndex = 3;
			this.textBoxTag.Visible = false;
			this.bgrCancel.BackColor = System.Drawing.Color.Transparent;
			this.bgrCancel.BackgroundImage = Properties.Resources.bb2d3;
			this.bgrCancel.BackgroundImageLayout = ImageLayout.Stretch;
			this.bgrCancel.FlatAppearance.BorderSize = 0;
			this.bgrCancel.FlatStyle = FlatStyle.Flat;
			this.bgrCancel.ForeColor = System.Drawing.Color.White;
			this.bgrCancel.Location = new Point(290, 342);
			this.bgrCancel.Name = "btnCancel";
			this.bgrCancel.Size = new System.Drawing.Size(73, 30);
			this.bgrCancel.TabIndex = 20;
			this.bgrCancel.Text = "Bỏ qua";
			this.bgrCancel.UseVisualStyleBackColor = false;
			this.bgrCancel.Click += new EventHandler(this.bnCancel_Click);
			this.buttonAccept.BackColor = System.Drawing.Color.Transparent;
			this.buttonAccept.BackgroundImage = Properties.Resources.bb2d3;
			this.buttonAccept.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonAccept.FlatAppearance.BorderSize = 0;
			this.buttonAccept.FlatStyle = FlatStyle.Flat;
			this.buttonAccept.ForeColor = System.Drawing.Color.White;
			this.buttonAccept.Location = new Point(202, 342);
			this.buttonAccept.Name = "btnAccept";
			this.buttonAccept.Size = new System.Drawing.Size(73, 30);
			this.buttonAccept.TabIndex = 19;
			this.buttonAccept.Text = "Đồng ý";
			this.buttonAccept.UseVisualStyleBackColor = false;
			this.buttonAccept.Click += new EventHandler(this.btnAccept_Click);
			this.label9.AutoSize = true;
			this.label9.Location = new Point(39, 61);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(69, 16);
			this.label9.TabIndex = 2;
			this.label9.Text = "Hạng mục";
			this.comboBoxCategory.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxCategory.FormattingEnabled = true;
			this.comboBoxCategory.Location = new Point(133, 59);
			this.comboBoxCategory.Name = "comboBoxCategory";
			this.comboBoxCategory.Size = new System.Drawing.Size(160, 24);
			this.comboBoxCategory.TabIndex = 1;
			this.label8.AutoSize = true;
			this.label8.Location = new Point(39, 303);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(88, 16);
			this.label8.TabIndex = 18;
			this.label8.Text = "Nhóm in oder";
			this.comboBoxKind.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxKind.FormattingEnabled = true;
			this.comboBoxKind.Location = new Point(133, 295);
			this.comboBoxKind.Name = "comboBoxKind";
			this.comboBoxKind.Size = new System.Drawing.Size(160, 24);
			this.comboBoxKind.TabIndex = 17;
			this.label5.AutoSize = true;
			this.label5.Location = new Point(39, 204);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(57, 16);
			this.label5.TabIndex = 12;
			this.label5.Text = "Đơn giá ";
			this.textBoxPrice1.BorderStyle = BorderStyle.FixedSingle;
			this.textBoxPrice1.Location = new Point(133, 199);
			this.textBoxPrice1.Name = "textBoxPrice1";
			this.textBoxPrice1.Size = new System.Drawing.Size(160, 22);
			this.textBoxPrice1.TabIndex = 11;
			this.textBoxPrice1.TextChanged += new EventHandler(this.textBoxPrice1_TextChanged);
			this.label4.AutoSize = true;
			this.label4.Location = new Point(39, 171);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(68, 16);
			this.label4.TabIndex = 10;
			this.label4.Text = "Đơn vị tính";
			this.textBoxUnit.BorderStyle = BorderStyle.FixedSingle;
			this.textBoxUnit.Location = new Point(133, 167);
			this.textBoxUnit.Name = "textBoxUnit";
			this.textBoxUnit.Size = new System.Drawing.Size(160, 22);
			this.textBoxUnit.TabIndex = 9;
			this.label3.AutoSize = true;
			this.label3.Location = new Point(39, 138);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(61, 16);
			this.label3.TabIndex = 8;
			this.label3.Text = "Tên món";
			this.textBoxName.BorderStyle = BorderStyle.FixedSingle;
			this.textBoxName.Location = new Point(133, 135);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(160, 22);
			this.textBoxName.TabIndex = 7;
			this.label2.AutoSize = true;
			this.label2.Location = new Point(39, 105);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 16);
			this.label2.TabIndex = 6;
			this.label2.Text = "Mã món";
			this.textBoxCode.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxCode.BorderStyle = BorderStyle.FixedSingle;
			this.textBoxCode.Location = new Point(133, 103);
			this.textBoxCode.Name = "textBoxCode";
			this.textBoxCode.Size = new System.Drawing.Size(160, 22);
			this.textBoxCode.TabIndex = 5;
			this.labelCaption.BackColor = System.Drawing.Color.FromArgb(28, 157, 213);
			this.labelCaption.Dock = DockStyle.Top;
			this.labelCaption.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.labelCaption.ForeColor = System.Drawing.Color.White;
			this.labelCaption.Location = new Point(0, 0);
			this.labelCaption.Name = "labelCaption";
			this.labelCaption.Size = new System.Drawing.Size(529, 29);
			this.labelCaption.TabIndex = 0;
			this.labelCaption.Text = "Thao tác thực đơn";
			this.labelCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonAdd.BackColor = System.Drawing.Color.Transparent;
			this.buttonAdd.BackgroundImage = Properties.Resources.bb2d3;
			this.buttonAdd.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonAdd.FlatAppearance.BorderSize = 0;
			this.buttonAdd.FlatStyle = FlatStyle.Flat;
			this.buttonAdd.ForeColor = System.Drawing.Color.White;
			this.buttonAdd.Location = new Point(8, 29);
			this.buttonAdd.Name = "btnAdd";
			this.buttonAdd.Size = new System.Drawing.Size(73, 30);
			this.buttonAdd.TabIndex = 2;
			this.buttonAdd.Text = "Thêm";
			this.buttonAdd.UseVisualStyleBackColor = false;
			this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
			this.buttonEdit.BackColor = System.Drawing.Color.Transparent;
			this.buttonEdit.BackgroundImage = Properties.Resources.bb2d3;
			this.buttonEdit.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonEdit.Enabled = false;
			this.buttonEdit.FlatAppearance.BorderSize = 0;
			this.buttonEdit.FlatStyle = FlatStyle.Flat;
			this.buttonEdit.ForeColor = System.Drawing.Color.White;
			this.buttonEdit.Location = new Point(112, 29);
			this.buttonEdit.Name = "btnEdit";
			this.buttonEdit.Size = new System.Drawing.Size(73, 30);
			this.buttonEdit.TabIndex = 3;
			this.buttonEdit.Text = "Sửa";
			this.buttonEdit.UseVisualStyleBackColor = false;
			this.buttonEdit.Click += new EventHandler(this.buttonEdit_Click);
			this.buttonDelete.BackColor = System.Drawing.Color.Transparent;
			this.buttonDelete.BackgroundImage = Properties.Resources.bb2d3;
			this.buttonDelete.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonDelete.Enabled = false;
			this.buttonDelete.FlatAppearance.BorderSize = 0;
			this.buttonDelete.FlatStyle = FlatStyle.Flat;
			this.buttonDelete.ForeColor = System.Drawing.Color.White;
			this.buttonDelete.Location = new Point(216, 29);
			this.buttonDelete.Name = "btnDelete";
			this.buttonDelete.Size = new System.Drawing.Size(73, 30);
			this.buttonDelete.TabIndex = 0;
			this.buttonDelete.Text = "Xóa";
			this.buttonDelete.UseVisualStyleBackColor = false;
			this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
			this.buttonSave.BackColor = System.Drawing.Color.Transparent;
			this.buttonSave.BackgroundImage = Properties.Resources.bb2d3;
			this.buttonSave.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonSave.FlatAppearance.BorderSize = 0;
			this.buttonSave.FlatStyle = FlatStyle.Flat;
			this.buttonSave.ForeColor = System.Drawing.Color.White;
			this.buttonSave.Location = new Point(808, 21);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(73, 30);
			this.buttonSave.TabIndex = 19;
			this.buttonSave.Text = "Lưu";
			this.buttonSave.UseVisualStyleBackColor = false;
			this.buttonSave.Click += new EventHandler(this.btnSave_Click);
			this.buttonClose.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
			this.buttonClose.DialogResult = DialogResult.Cancel;
			this.buttonClose.Dock = DockStyle.Right;
			this.buttonClose.FlatAppearance.BorderSize = 0;
			this.buttonClose.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 163);
			this.buttonClose.ForeColor = System.Drawing.Color.Transparent;
			this.buttonClose.Location = new Point(1013, 2);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(31, 28);
			this.buttonClose.TabIndex = 18;
			this.buttonClose.Text = "X";
			this.buttonClose.UseVisualStyleBackColor = false;
			this.labelTitle.Dock = DockStyle.Fill;
			this.labelTitle.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 163);
			this.labelTitle.ForeColor = System.Drawing.Color.White;
			this.labelTitle.Location = new Point(2, 2);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(1042, 28);
			this.labelTitle.TabIndex = 17;
			this.labelTitle.Text = "Thực đơn";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.buttonExcel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.buttonExcel.BackColor = System.Drawing.Color.White;
			this.buttonExcel.BackgroundImage = Properties.Resources.bb2d3;
			this.buttonExcel.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonExcel.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.buttonExcel.FlatAppearance.BorderSize = 0;
			this.buttonExcel.FlatStyle = FlatStyle.Flat;
			this.buttonExcel.ForeColor = System.Drawing.Color.White;
			this.buttonExcel.Location = new Point(6, 552);
			this.buttonExcel.Name = "buttonExcel";
			this.buttonExcel.Size = new System.Drawing.Size(97, 37);
			this.buttonExcel.TabIndex = 23;
			this.buttonExcel.Text = "Xuất  Excel";
			this.buttonExcel.UseVisualStyleBackColor = false;
			this.buttonExcel.Click += new EventHandler(this.buttonExcel_Click);
			this.listViewGroup.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.listViewGroup.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.listViewGroup.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
			this.listViewGroup.HideSelection = false;
			this.listViewGroup.LabelEdit = true;
			this.listViewGroup.Location = new Point(3, 57);
			this.listViewGroup.MultiSelect = false;
			this.listViewGroup.Name = "listViewGroup";
			this.listViewGroup.Size = new System.Drawing.Size(1024, 77);
			this.listViewGroup.TabIndex = 24;
			this.listViewGroup.UseCompatibleStateImageBehavior = false;
			this.listViewGroup.View = View.SmallIcon;
			this.listViewGroup.AfterLabelEdit += new LabelEditEventHandler(this.lvwGroup_AfterLabelEdit);
			this.listViewGroup.BeforeLabelEdit += new LabelEditEventHandler(this.lvwGroup_BeforeLabelEdit);
			this.listViewGroup.SelectedIndexChanged += new EventHandler(this.lvwGroup_SelectedIndexChanged);
			this.listViewGroup.Leave += new EventHandler(this.listViewGroup_Leave);
			this.btnDelGroup.BackColor = System.Drawing.Color.Transparent;
			this.btnDelGroup.BackgroundImage = Properties.Resources.bb2d3;
			this.btnDelGroup.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnDelGroup.FlatAppearance.BorderSize = 0;
			this.btnDelGroup.FlatStyle = FlatStyle.Flat;
			this.btnDelGroup.ForeColor = System.Drawing.Color.White;
			this.btnDelGroup.Location = new Point(215, 21);
			this.btnDelGroup.Name = "bgrDelete";
			this.btnDelGroup.Size = new System.Drawing.Size(73, 30);
			this.btnDelGroup.TabIndex = 25;
			this.btnDelGroup.Text = "Xóa";
			this.btnDelGroup.UseVisualStyleBackColor = false;
			this.btnDelGroup.Click += new EventHandler(this.bgrDelete_Click);
			this.btnEditGroup.BackColor = System.Drawing.Color.Transparent;
			this.btnEditGroup.BackgroundImage = Properties.Resources.bb2d3;
			this.btnEditGroup.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnEditGroup.FlatAppearance.BorderSize = 0;
			this.btnEditGroup.FlatStyle = FlatStyle.Flat;
			this.btnEditGroup.ForeColor = System.Drawing.Color.White;
			this.btnEditGroup.Location = new Point(111, 21);
			this.btnEditGroup.Name = "bgrEdit";
			this.btnEditGroup.Size = new System.Drawing.Size(73, 30);
			this.btnEditGroup.TabIndex = 27;
			this.btnEditGroup.Text = "Sửa";
			this.btnEditGroup.UseVisualStyleBackColor = false;
			this.btnEditGroup.Click += new EventHandler(this.bgrEdit_Click);
			this.btnAddGroup.BackColor = System.Drawing.Color.Transparent;
			this.btnAddGroup.BackgroundImage = Properties.Resources.bb2d3;
			this.btnAddGroup.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnAddGroup.FlatAppearance.BorderSize = 0;
			this.btnAddGroup.FlatStyle = FlatStyle.Flat;
			this.btnAddGroup.ForeColor = System.Drawing.Color.White;
			this.btnAddGroup.Location = new Point(7, 21);
			this.btnAddGroup.Name = "bgrAdd";
			this.btnAddGroup.Size = new System.Drawing.Size(73, 30);
			this.btnAddGroup.TabIndex = 26;
			this.btnAddGroup.Text = "Thêm";
			this.btnAddGroup.UseVisualStyleBackColor = false;
			this.btnAddGroup.Click += new EventHandler(this.bgrAdd_Click);
			this.label1.AutoSize = true;
			this.label1.Location = new Point(21, 31);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(134, 13);
			this.label1.TabIndex = 28;
			this.label1.Text = "Các hạng mục - nhóm món";
			this.label1.Visible = false;
			this.buttonImport.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.buttonImport.BackColor = System.Drawing.Color.White;
			this.buttonImport.BackgroundImage = Properties.Resources.bb2d3;
			this.buttonImport.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonImport.FlatAppearance.BorderSize = 0;
			this.buttonImport.FlatStyle = FlatStyle.Flat;
			this.buttonImport.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.buttonImport.ForeColor = System.Drawing.Color.White;
			this.buttonImport.Location = new Point(257, 552);
			this.buttonImport.Name = "buttonImport";
			this.buttonImport.Size = new System.Drawing.Size(97, 37);
			this.buttonImport.TabIndex = 30;
			this.buttonImport.Text = "Nhập Excel";
			this.buttonImport.UseVisualStyleBackColor = false;
			this.buttonImport.Click += new EventHandler(this.btnImportExcel_Click);
			this.buttonAutoIngredient.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.buttonAutoIngredient.FlatAppearance.BorderSize = 0;
			this.buttonAutoIngredient.FlatStyle = FlatStyle.Flat;
			this.buttonAutoIngredient.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
			this.buttonAutoIngredient.ForeColor = System.Drawing.Color.Red;
			this.buttonAutoIngredient.Location = new Point(755, 564);
			this.buttonAutoIngredient.Name = "buttonAutoSI";
			this.buttonAutoIngredient.Size = new System.Drawing.Size(268, 27);
			this.buttonAutoIngredient.TabIndex = 31;
			this.buttonAutoIngredient.Text = "Tự động tạo mặt hàng và định lượng";
			this.buttonAutoIngredient.UseVisualStyleBackColor = false;
			this.buttonAutoIngredient.Click += new EventHandler(this.buttonAutoIngredient_Click);
			this.group1.Controls.Add(this.panelMenuAction);
			this.group1.Controls.Add(this.buttonExcel);
			this.group1.Controls.Add(this.listViewMenu);
			this.group1.Controls.Add(this.buttonDelete);
			this.group1.Controls.Add(this.buttonEdit);
			this.group1.Controls.Add(this.buttonImport);
			this.group1.Controls.Add(this.buttonAdd);
			this.group1.Controls.Add(this.buttonAutoIngredient);
			this.group1.FlatStyle = FlatStyle.Popup;
			this.group1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.group1.ForeColor = System.Drawing.Color.Black;
			this.group1.Location = new Point(4, 187);
			this.group1.Name = "labelMenuCaption";
			this.group1.Size = new System.Drawing.Size(1030, 593);
			this.group1.TabIndex = 32;
			this.group1.TabStop = false;
			this.group1.Text = "Danh sách món -  thực đơn";
			this.groupBox1.Controls.Add(this.btnDelGroup);
			this.groupBox1.Controls.Add(this.btnAddGroup);
			this.groupBox1.Controls.Add(this.listViewGroup);
			this.groupBox1.Controls.Add(this.btnEditGroup);
			this.groupBox1.Controls.Add(this.buttonSave);
			this.groupBox1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.groupBox1.ForeColor = System.Drawing.Color.Black;
			this.groupBox1.Location = new Point(4, 47);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(1030, 141);
			this.groupBox1.TabIndex = 33;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Các nhóm món chính trong thực đơn";
			this.panel1.BackColor = System.Drawing.Color.FromArgb(53, 142, 215);
			this.panel1.Controls.Add(this.buttonClose);
			this.panel1.Controls.Add(this.labelTitle);
			this.panel1.Dock = DockStyle.Top;
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new Padding(2);
			this.panel1.Size = new System.Drawing.Size(1046, 32);
			this.panel1.TabIndex = 34;
			this.colImage.Text = "Url Hình";
			this.colImage.TextAlign = HorizontalAlignment.Right;
			this.colImage.Width = 120;
			base.CancelButton = this.buttonClose;
			base.ClientSize = new Size(1046, 784);
			base.ControlBox = false;
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.groupBox1);
			base.Controls.Add(this.group1);
			base.Controls.Add(this.label1);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Name = "FormManagerMenu";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.TopMost = true;
			base.FormClosing += new FormClosingEventHandler(this.FormManagerMenu_FormClosing);
			base.FormClosed += new FormClosedEventHandler(this.FormManagerMenu_FormClosed);
			base.Load += new EventHandler(this.FormManagerMenu_Load);
			this.panelMenuAction.ResumeLayout(false);
			this.panelMenuAction.PerformLayout();
			((ISupportInitialize)this.pictureBox_sp).EndInit();
			this.group1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		public FormManagerMenu()
		{
			this.InitializeComponent();
			// Appends the current user's name from FormMain to the title bar text.
			this.labelTitle.Text = this.labelTitle.Text + " - " + FormMain.accessName;
			this.lvwColumnSorter = new ListViewColumnSorter(2);
			// The stored string lists category names separated by '|'. Prepending the unknown
			// entry shifts each stored name at position k to menucats index k+1.
			string configString = FormMain.db.getConfigString("menucategorys");
			if (configString != "")
			{
				this.menucats = ("Không rõ|" + configString).Split(new char[]
				{
                    '|'
				});
			}
			else
			{
				// Used when nothing is stored; the trailing '|' yields a final empty entry, which
				// counts as an unused slot.
				this.menucats = "Không rõ|Cà phê|Lipton - Trà|Nước đóng chai|Nước hộp lon|Sinh tố|Điểm tâm|Hải sản|Thứ khác|".Split(new char[]
				{
                    '|'
				});
			}
			// Starts at 1 to skip the unknown entry, so group list position i stands for category
			// i+1. Example: stored "A||B" gives menucats {unknown, "A", "", "B"} and a group list
			// of A, <Không dùng>, B.
			for (int i = 1; i < this.menucats.Length; i++)
			{
				string text = this.menucats[i];
				if (text == "")
				{
					text = "<Không dùng>";
				}
				this.listViewGroup.Items.Add(text);
			}
			// Save stays disabled until a group is added, renamed or cleared.
			this.buttonSave.Enabled = false;
			this.comboBoxKind.Items.Clear();
			// comboBoxKind positions equal the kind numbers written with each item and used to
			// index menuKind in loadMenu.
			string[] array = AppGlobals.Current.menuKind;
			for (int j = 0; j < array.Length; j++)
			{
				string text2 = array[j];
				this.comboBoxKind.Items.Add(text2);
			}
			this.group1.Text = this.group1.Text + " [Tất cả]";
			// Group 0 means all categories, and this call also fills comboBoxCategory.
			this.loadMenu(0);
		}

		private void bgrAdd_Click(object sender, EventArgs e)
		{
			// A new group starts as the placeholder text in label edit; btnSave_Click stores it as
			// an empty slot unless it is renamed. Adding the 20th group saves at once.
			if (this.listViewGroup.Items.Count != 20)
			{
				this.listViewGroup.Items.Add("<Không dùng>").BeginEdit();
				this.buttonSave.Enabled = true;
				if (this.listViewGroup.Items.Count == 20)
				{
					this.buttonSave.PerformClick();
					return;
				}
			}
			else
			{
				MessageBox.Show("Phần mềm chỉ hỗ trợ 20 hạng mục nhóm chính thực đơn.");
			}
		}

		private void bgrDelete_Click(object sender, EventArgs e)
		{
			// Deleting only blanks the name back to the placeholder, which keeps slot positions so
			// items in later categories keep their numbers.
			if (this.listViewGroup.SelectedItems.Count == 0 || this.listViewGroup.SelectedItems[0].Text == "<Không dùng>")
			{
				MessageBox.Show("Vui lòng chọn một mục trong danh sách.", "Xóa tên nhóm thực đơn");
				return;
			}
			this.listViewGroup.SelectedItems[0].Text = "<Không dùng>";
			this.buttonSave.Enabled = true;
		}

		private void bgrEdit_Click(object sender, EventArgs e)
		{
			if (this.listViewGroup.SelectedItems.Count == 0)
			{
				MessageBox.Show("Vui lòng chọn một mục trong danh sách.", "Sửa tên nhóm thực đơn");
				return;
			}
			// lvwGroup_BeforeLabelEdit and lvwGroup_AfterLabelEdit decide whether this rename
			// enables Save.
			this.listViewGroup.SelectedItems[0].BeginEdit();
		}

		/// <summary>
		/// Applies the panel's Add, Edit or Delete, chosen by the word the caption contains.
		/// Copy_Luu runs before any check, and the image name it sets replaces the tag value used
		/// for the rest of the method.
		/// </summary>
		private void btnAccept_Click(object sender, EventArgs e)
		{
			this.confirmClose = true;
			// The code is upper-cased and stripped of quotes and commas; the name is kept as typed.
			string text = this.textBoxCode.Text.Trim().ToUpper().Replace("'", "").Replace(",", "");
			string text2 = this.textBoxName.Text.Trim();
			string text3 = text2;
			string text4 = this.textBoxUnit.Text.Trim();
			string text5 = this.textBoxTag.Text.Trim();
			// An empty tag defaults to the code, so the tag and the image file name follow the
			// code.
			if (text5 == "")
			{
				text5 = text;
			}
			this.Copy_Luu(text5);
			// The tag is now code_sp plus "1" when a new image was saved, otherwise the tag
			// itself. Example: tag "CF01" with a new image becomes "CF011".
			text5 = FormMain.fm.image_name;
			// A missing code, name or unit returns without a message and leaves the panel open.
			if (text == "" || text3 == "" || text4 == "")
			{
				return;
			}
			int price;
			int price2;
			int price3;
			try
			{
				// Dots and commas are removed so display-formatted prices parse: "25.000" becomes
				// 25000. An empty or non-numeric price throws and ends the method silently.
				price = System.Convert.ToInt32(this.textBoxPrice1.Text.Replace(".", "").Replace(",", ""));
				price2 = System.Convert.ToInt32(this.textBoxPrice2.Text.Replace(".", "").Replace(",", ""));
				price3 = System.Convert.ToInt32(this.textBoxPrice3.Text.Replace(".", "").Replace(",", ""));
			}
			catch
			{
				return;
			}
			int selectedIndex = this.comboBoxKind.SelectedIndex;
			int num = this.comboBoxCategory.SelectedIndex;
			// Kind 0 with the combo enabled asks for confirmation, with No as the default button;
			// answering No cancels the accept.
			if (selectedIndex == 0 && this.comboBoxKind.Enabled && MessageBox.Show("Sẽ bỏ qua không in món vào bếp nếu loại món không chọn!\nBạn có chắc chắn?", "CMS Cafe", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
			{
				return;
			}
			if (this.labelCaption.Text.Contains("Thêm"))
			{
				// Two lookups with different flags: a hit with true rejects the code, and a miss
				// with false chooses insert over update. A code that only the false lookup finds
				// is therefore overwritten through updateMenuItem.
				string menuItemName = FormMain.db.getMenuItemName(text, true);
				if (menuItemName != "")
				{
					MessageBox.Show(string.Concat(new string[]
					{
						"Mã món ",
						text,
						" đã được dùng cho món ",
						menuItemName,
						"!"
					}), "Thêm món");
					return;
				}
				// Names must also be unique; a hit from the name-to-code lookup rejects the item.
				if (FormMain.db.getMenuItemCode(text3, true) != "")
				{
					MessageBox.Show("Tên món này đã có rồi!", "Thêm món");
					return;
				}
				bool flag10 = FormMain.db.getMenuItemName(text, false) == "";
				bool flag11;
				if (flag10)
				{
					flag11 = FormMain.db.insertMenuItem(text, text3, text4, price, price2, price3, selectedIndex, num, text5);
				}
				else
				{
					flag11 = FormMain.db.updateMenuItem(text, text3, text4, price, price2, price3, selectedIndex, num, text5, true);
				}
				if (flag11)
				{
					// The new row follows loadMenu's column order, with the category text taken
					// from menucats at the chosen index.
					ListViewItem listViewItem = new ListViewItem();
					listViewItem.Text = ((this.menucats[num] == "") ? "<Không dùng>" : this.menucats[num]);
					listViewItem.SubItems.Add(text5);
					listViewItem.SubItems.Add(text);
					listViewItem.SubItems.Add(text2);
					listViewItem.SubItems.Add(text4);
					listViewItem.SubItems.Add(price.ToString("#,0", AppGlobals.Current.vnCulture));
					listViewItem.SubItems.Add(price2.ToString("#,0", AppGlobals.Current.vnCulture));
					listViewItem.SubItems.Add(price3.ToString("#,0", AppGlobals.Current.vnCulture));
					listViewItem.SubItems.Add(AppGlobals.Current.menuKind[selectedIndex]);
					this.listViewMenu.Items.Add(listViewItem);
				}
			}
			else
			{
				if (this.labelCaption.Text.Contains("Sửa"))
				{
					// A changed name is rejected if it already exists; keeping the original name
					// skips the check.
					if (text2 != this.listViewMenu.SelectedItems[0].SubItems[3].Text && FormMain.db.getMenuItemCode(text3, true) != "")
					{
						MessageBox.Show("Chọn tên khác vì tên món này đã có!", "Sửa món");
						return;
					}
					// A changed code needs confirmation: No restores the old code, Yes checks that
					// the new code is unused and then rewrites it in menuitems, orderitems and
					// ingredients in one batch so references follow the item.
					if (text != this.oldCode)
					{
						if (MessageBox.Show("Mã món đã thay đổi và sẽ ảnh hưởng đến thống kê món đã bán, bạn có chắc chắn muốn thực hiện điều này?\n\nNhấn [Yes] để sửa đổi mã món và tiếp tục.\nNhấn [No] để bỏ qua và phục hồi về mã cũ.", "CMS Cafe", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
						{
							this.textBoxCode.Text = this.oldCode;
							return;
						}
						string menuItemName2 = FormMain.db.getMenuItemName(text, false);
						if (menuItemName2 != "")
						{
							MessageBox.Show(string.Concat(new string[]
							{
								"Mã món ",
								text,
								" đã được dùng cho món ",
								menuItemName2,
								"!"
							}), "Sửa món");
							return;
						}
						string[] obj = new string[]
						{
							"update menuitems set code='",
							text,
							"' where code='",
							this.oldCode,
							"';",
							"update orderitems set menuitem_code='",
							text,
							"' where menuitem_code='",
							this.oldCode,
							"';",
							"update ingredients set menuitem_code='",
							text,
							"' where menuitem_code='",
							this.oldCode,
							"';"
						};
						if (!FormMain.db.ExecuteNonQuery(string.Concat(obj)))
						{
							return;
						}
						// The row and oldCode move to the new code only after the batch reports
						// success.
						this.listViewMenu.SelectedItems[0].SubItems[2].Text = text;
						this.oldCode = text;
					}
					// On success each column of the selected row is refreshed, using the same
					// SubItems indices as loadMenu.
					if (FormMain.db.updateMenuItem(text, text3, text4, price, price2, price3, selectedIndex, num, text5, false))
					{
						this.listViewMenu.SelectedItems[0].Text = ((this.menucats[num] == "") ? "<Không dùng>" : this.menucats[num]);
						this.listViewMenu.SelectedItems[0].SubItems[1].Text = text5;
						this.listViewMenu.SelectedItems[0].SubItems[3].Text = text2;
						this.listViewMenu.SelectedItems[0].SubItems[4].Text = text4;
						this.listViewMenu.SelectedItems[0].SubItems[5].Text = price.ToString("#,0", AppGlobals.Current.vnCulture);
						this.listViewMenu.SelectedItems[0].SubItems[6].Text = price2.ToString("#,0", AppGlobals.Current.vnCulture);
						this.listViewMenu.SelectedItems[0].SubItems[7].Text = price3.ToString("#,0", AppGlobals.Current.vnCulture);
						this.listViewMenu.SelectedItems[0].SubItems[8].Text = AppGlobals.Current.menuKind[selectedIndex];
					}
				}
				else
				{
					if (this.labelCaption.Text.Contains("Xóa"))
					{
						// The row is removed only if the database delete returns true.
						if (FormMain.db.deleteMenuItem(text))
						{
							this.listViewMenu.SelectedItems[0].Remove();
						}
					}
				}
			}
			// Reached after every branch, whatever the database call returned, so closing will
			// bump menuversion.
			this.menuVChanged = true;
			this.panelMenuShow(false);
		}

		/// <summary>
		/// Clears and enables every field. The combo button is off because the item does not exist
		/// yet. Category preselection follows the selected group: list position 2 gives
		/// SelectedIndex 3, the matching menucats index.
		/// </summary>
		private void buttonAdd_Click(object sender, EventArgs e)
		{
			this.btnCombo.Enabled = false;
			this.isEdit = true;
			this.labelCaption.Text = "Thêm món";
			this.textBoxCode.Clear();
			this.textBoxCode.Enabled = true;
			this.textBoxName.Clear();
			this.textBoxName.Enabled = true;
			this.textBoxUnit.Clear();
			this.textBoxUnit.Enabled = true;
			this.textBoxPrice1.Clear();
			this.textBoxPrice1.Enabled = true;
			this.textBoxPrice2.Clear();
			this.textBoxPrice2.Enabled = true;
			this.textBoxPrice3.Clear();
			this.textBoxPrice3.Enabled = true;
			// Kind 0 is preselected, which triggers the confirmation in btnAccept_Click unless it
			// is changed.
			this.comboBoxKind.SelectedIndex = 0;
			this.comboBoxKind.Enabled = true;
			this.comboBoxCategory.SelectedIndex = ((this.listViewGroup.SelectedIndices.Count == 0) ? 0 : (this.listViewGroup.SelectedIndices[0] + 1));
			this.comboBoxCategory.Enabled = true;
			this.textBoxTag.Clear();
			this.textBoxTag.Enabled = true;
			this.panelMenuShow(true);
		}

		private void bnCancel_Click(object sender, EventArgs e)
		{
			this.panelMenuShow(false);
		}

		private void buttonDelete_Click(object sender, EventArgs e)
		{
			// Copies the selected row into disabled fields so Accept deletes exactly the code
			// shown.
			if (this.listViewMenu.SelectedItems.Count != 0)
			{
				this.btnCombo.Enabled = false;
				this.labelCaption.Text = "Xóa món";
				this.textBoxCode.Text = this.listViewMenu.SelectedItems[0].SubItems[2].Text;
				this.textBoxCode.Enabled = false;
				this.textBoxName.Text = this.listViewMenu.SelectedItems[0].SubItems[3].Text;
				this.textBoxName.Enabled = false;
				this.textBoxUnit.Text = this.listViewMenu.SelectedItems[0].SubItems[4].Text;
				this.textBoxUnit.Enabled = false;
				this.textBoxPrice1.Text = this.listViewMenu.SelectedItems[0].SubItems[5].Text;
				this.textBoxPrice1.Enabled = false;
				this.textBoxPrice2.Text = this.listViewMenu.SelectedItems[0].SubItems[6].Text;
				this.textBoxPrice2.Enabled = false;
				this.textBoxPrice3.Text = this.listViewMenu.SelectedItems[0].SubItems[7].Text;
				this.textBoxPrice3.Enabled = false;
				this.comboBoxKind.Text = this.listViewMenu.SelectedItems[0].SubItems[8].Text;
				this.comboBoxKind.Enabled = false;
				this.comboBoxCategory.Text = this.listViewMenu.SelectedItems[0].Text;
				this.comboBoxCategory.Enabled = false;
				this.textBoxTag.Text = this.listViewMenu.SelectedItems[0].SubItems[1].Text;
				this.textBoxTag.Enabled = false;
				this.panelMenuShow(true);
			}
		}

		private void buttonEdit_Click(object sender, EventArgs e)
		{
			if (this.listViewMenu.SelectedItems.Count != 0)
			{
				// The combo button is enabled only here, for an existing item.
				this.btnCombo.Enabled = true;
				this.labelCaption.Text = "Sửa món";
				this.textBoxCode.Text = this.listViewMenu.SelectedItems[0].SubItems[2].Text;
				this.textBoxCode.Enabled = false;
				// The code box is disabled, so the code is shown for reference and captured for
				// the combo form and for change detection.
				this.oldName = this.textBoxCode.Text.Trim();
				this.oldCode = this.textBoxCode.Text.Trim().ToUpper().Replace("'", "").Replace(",", "");
				this.textBoxName.Text = this.listViewMenu.SelectedItems[0].SubItems[3].Text;
				this.textBoxName.Enabled = true;
				this.newName = this.textBoxName.Text.Trim();
				this.textBoxUnit.Text = this.listViewMenu.SelectedItems[0].SubItems[4].Text;
				this.textBoxUnit.Enabled = true;
				this.textBoxPrice1.Text = this.listViewMenu.SelectedItems[0].SubItems[5].Text;
				this.textBoxPrice1.Enabled = true;
				this.textBoxPrice2.Text = this.listViewMenu.SelectedItems[0].SubItems[6].Text;
				this.textBoxPrice2.Enabled = true;
				this.textBoxPrice3.Text = this.listViewMenu.SelectedItems[0].SubItems[7].Text;
				this.textBoxPrice3.Enabled = true;
				this.comboBoxKind.Text = this.listViewMenu.SelectedItems[0].SubItems[8].Text;
				this.comboBoxKind.Enabled = true;
				// The category is read from the database rather than the row text, since several
				// slots can share the placeholder text. A stored number beyond the combo falls
				// back to 0: with 5 entries, category 7 selects index 0.
				int menuItemCategory = FormMain.db.getMenuItemCategory(this.textBoxCode.Text);
				this.comboBoxCategory.SelectedIndex = menuItemCategory < this.comboBoxCategory.Items.Count ? menuItemCategory : 0;
				this.comboBoxCategory.Enabled = true;
				string text = this.listViewMenu.SelectedItems[0].SubItems[1].Text;
				this.textBoxTag.Text = text;
				this.textBoxTag.Enabled = true;
				try
				{
					// The image is loaded from folder_path + tag + ".jpg" through a memory copy of
					// the bytes. A missing or unreadable file is ignored and the picture box keeps
					// its current image.
					this.pictureBox_sp.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(FormMain.fm.folder_path + text + ".jpg")));
					this.pictureBox_sp.SizeMode = PictureBoxSizeMode.StretchImage;
				}
				catch
				{
				}
				this.panelMenuShow(true);
			}
		}

		private void buttonAutoIngredient_Click(object sender, EventArgs e)
		{
			// For each matching item without ingredients, finds or creates a store item with the
			// same name and unit and links it at quantity 1. Holding Ctrl widens the filter to
			// every item with a non-empty unit.
			if (MessageBox.Show("Sẽ tự động tạo mặt hàng kho và định lượng theo mặt hàng đó (1:1) đối với các món có ĐVT là Chai/Lon/Hộp/Gói/Bộ/Cái/Điếu/Túi,Con.\n\nLưu ý: Sẽ bỏ qua các món đã có định lượng từ trước.", "CMS Cafe", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				MenuItem[] menuItems = FormMain.db.getMenuItems(0, " where " + (((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control) ? "unit!=''" : "lower(unit) in ('chai','lon','hộp','gói','bộ','cái','điếu','túi','con')"));
				if (menuItems != null)
				{
					int num = 0;
					int num2 = 0;
					MenuItem[] array = menuItems;
					for (int i = 0; i < array.Length; i++)
					{
						MenuItem menuItem = array[i];
						if (!FormMain.db.isIngredientExist(menuItem.code, 0))
						{
							int num3 = FormMain.db.getStoreItemCode(menuItem.name, true);
							// A code of zero or less from the name lookup means no store item
							// exists, so one is created with zero values.
							if (num3 <= 0)
							{
								num3 = FormMain.db.insertStoreItemGetCode(menuItem.name, menuItem.unit, 0, 0m);
							}
							if (FormMain.db.insertIngredientGetId(menuItem.code, num3, 1m) > 0)
							{
								num++;
							}
						}
						else
						{
							num2++;
						}
					}
					// Example: 10 matched items, 3 of them with existing ingredients, and 7
					// inserts returning ids above 0 report 7 updated and 3 skipped.
					string text = "Có " + num + " [mặt hàng kho - định lượng món] được cập nhật.";
					if (num2 > 0)
					{
						string text2 = text;
						text = string.Concat(new object[]
						{
							text2,
							"\nBỏ qua ",
							num2,
							" món vì đã có sẵn định lượng."
						});
					}
					MessageBox.Show(text, "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}

		private void buttonExcel_Click(object sender, EventArgs e)
		{
			string str = string.Format("Thực đơn cập nhật ngày {0}", System.DateTime.Today.ToString("dd/MM/yyyy"));
			// Exports the whole list under a title carrying today's date; success is shown only
			// when ToFormattedExcel returns true.
			bool flag = !ExcelAdapter.ToFormattedExcel(str, new ListView[]
			{
				this.listViewMenu
			}, "Report\\ThucDon.xls", false);
			if (!flag)
			{
				MessageBox.Show("Đã xuất dữ liệu ra Excel thành công!\nFile: Report\\ThucDon.xls", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void btnImportExcel_Click(object sender, EventArgs e)
		{
			// Imports tab-separated rows copied from Excel to the clipboard, in the nine-column
			// order given in the prompt. Ctrl is read when OK is pressed.
			bool flag = MessageBox.Show("Cách nhập dữ liệu từ Excel\n\n\n1. Tạo bảng dữ liệu có 9 cột theo thứ tự :\nHạng mục, Nhóm con, Mã món, Tên món, ĐVT, Đơn giá, Đơn giá 2, Đơn giá 3, Nhóm in oder (Oder 1/Oder 2/Oder 3/Oder 4/Oder 5)\n\n2. Copy dữ liệu trong bảng excel.\n\n3. Nhấn nút [OK] để nhập dữ liệu. (Nếu muốn xóa hết dữ liệu cũ trước khi nhập mới thì nhấn và giữ phím CTRL trong khi nhấn [OK])", "CMS Cafe", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) != DialogResult.OK;
			if (!flag)
			{
				string text = string.Empty;
				if (Clipboard.ContainsText(TextDataFormat.UnicodeText))
				{
					text = Clipboard.GetText(TextDataFormat.UnicodeText);
				}
				if (text == string.Empty)
				{
					MessageBox.Show("Không thấy dữ liệu thích hợp để nhập từ excel!", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					this.menuCat = new List<string>();
					this.menuCat.Add("<NULL>");
					// With Ctrl, all menu items and order items are deleted first, and the import
					// is refused while getOrderItems(-1) returns anything. menuCat then holds only
					// the placeholder, so categories are rebuilt from the rows in first-seen
					// order.
					bool delAll = (System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Control) == Keys.Control;
					if (delAll)
					{
						if (FormMain.db.getOrderItems(-1) != null)
						{
							MessageBox.Show("Phải thanh toán hoặc hủy các Oder trước khi nhập dữ liệu!", "CMS Cafe");
							return;
						}
						FormMain.db.deleteOrderItems(-1);
						FormMain.db.ExecuteNonQuery("delete from menuitems;");
					}
					else
					{
						// Without Ctrl, the existing names keep their positions, so configured
						// name k sits at menuCat index k+1, the same category number used
						// elsewhere.
						string configString = FormMain.db.getConfigString("menucategorys");
						if (configString == "")
						{
							configString = "Cà phê|Lipton - Trà|Nước đóng chai|Nước hộp lon|Sinh tố|Điểm tâm|Kem|Thứ khác|";
						}
						string[] array = configString.Split(new char[]
						{
	                        '|'
						});
						for (int i = 0; i < array.Length; i++)
						{
							this.menuCat.Add(array[i]);
						}
					}
					// Splitting on both CR and LF with empty entries removed gives one entry per
					// row for CRLF text; array2.Length is the row total shown in the final
					// message.
					string[] array2 = text.Split(new char[]
					{
                        '\r',
                        '\n'
					}, StringSplitOptions.RemoveEmptyEntries);
					int num = 0;
					string[] array3 = array2;
					int j = 0;
					while (j < array3.Length)
					{
						string text2 = array3[j];
						string[] array4 = text2.Split(new char[]
						{
                            '\t'
						});
						// Rows with any cell count other than exactly nine are skipped without
						// notice.
						if (array4.Length == 9)
						{
							string text3 = array4[0];
							string text4 = array4[1];
							string text5 = array4[2].Trim().ToUpper().Replace("'", "").Replace(",", "");
							string text6 = array4[3];
							string text7 = array4[4];
							string text8 = array4[8];
							int price;
							int price2;
							int price3;
							try
							{
								price = System.Convert.ToInt32(array4[5].Replace(".", "").Replace(",", ""));
								price2 = System.Convert.ToInt32(array4[6].Replace(".", "").Replace(",", ""));
								price3 = System.Convert.ToInt32(array4[7].Replace(".", "").Replace(",", ""));
							}
							catch
							{
								// An unparsable price skips the row; the index must advance here
								// because continue bypasses the increment at the loop's end.
								j++;
								continue;
							}
							// The group tag (column 1) may be empty; category, code, name, unit
							// and print group are required.
							if (text3 != "" && text5 != "" && text6 != "" && text7 != "" && text8 != "")
							{
								int kind = this.getKindIndex(text8);
								// An unknown category name takes the first empty slot or a new one
								// through addNewCategory.
								int num2 = this.getCategory(text3);
								if (num2 == -1)
								{
									num2 = this.addNewCategory(text3);
								}
								if (FormMain.db.getMenuItemName(text5, false) == "")
								{
									FormMain.db.insertMenuItem(text5, text6, text7, price, price2, price3, kind, num2, text4);
								}
								else
								{
									FormMain.db.updateMenuItem(text5, text6, text7, price, price2, price3, kind, num2, text4, true);
								}
								num++;
							}
						}
						j++;
					}
					// Rebuilds the config string from menuCat without index 0. Example: {"<NULL>",
					// "A", "", "B"} gives "A", then "A|", then "A||B".
					string text9 = "";
					for (int k = 1; k < this.menuCat.Count; k++)
					{
						if (text9 == "")
						{
							text9 += this.menuCat[k];
						}
						else
						{
							text9 = text9 + "|" + this.menuCat[k];
						}
					}
					FormMain.db.updateConfigString("menucategorys", text9);
					this.menuVChanged = true;
					this.catVChanged = true;
					FormMain.fm.LoadMenuCategorys();
					string text10 = (num <= 0) ? "Không có dữ liệu nào được nhập!" : string.Concat(new object[]
					{
						"Đã nhập thành công ",
						num,
						"/",
						array2.Length,
						" dòng dữ liệu!\nNhấn [OK] để thoát."
					});
					MessageBox.Show(text10, "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					// A successful import without Ctrl closes the form; with Ctrl it stays open.
					if (num > 0 && !delAll)
					{
						this.Close();
					}
				}
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// Joins the group list texts with '|', storing any text that starts with "<" as empty
			// so slot positions persist. Example: A, <Không dùng>, B is saved as "A||B".
			string text = "";
			foreach (ListViewItem listViewItem in this.listViewGroup.Items)
			{
				string text2 = listViewItem.Text.StartsWith("<") ? "" : listViewItem.Text;
				if (listViewItem.Index == 0)
				{
					text += text2;
				}
				else
				{
					text = text + "|" + text2;
				}
			}
			if (FormMain.db.updateConfigString("menucategorys", text))
			{
				// menucats is rebuilt the same way as in the constructor, then the reload at 0
				// refreshes both the item list and comboBoxCategory.
				this.menucats = ("Không rõ|" + text).Split(new char[]
				{
                    '|'
				});
				this.loadMenu(0);
				this.catVChanged = true;
				FormMain.fm.LoadMenuCategorys();
				this.buttonSave.Enabled = false;
			}
		}

		private void FormManagerMenu_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Holding Ctrl while closing calls setOrderItemsPriceOff(0, true, false) and forces
			// the notice at the end.
			bool somethingChanged = false;
			if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Control) == Keys.Control)
			{
				FormMain.db.setOrderItemsPriceOff(0, true, false);
				somethingChanged = true;
			}
			if (this.catVChanged)
			{
				// Each flag increments its counter by one, so a stored menuversion of 41 becomes
				// 42.
				int num = FormMain.db.getConfigInt("categoryversion") + 1;
				FormMain.db.updateConfigInt("categoryversion", num);
			}
			if (this.menuVChanged)
			{
				int num2 = FormMain.db.getConfigInt("menuversion") + 1;
				FormMain.db.updateConfigInt("menuversion", num2);
			}
			if (this.catVChanged || this.menuVChanged)
			{
				// The log text names category data, item data or both, joined by " và ".
				string text = this.catVChanged ? "hạng mục" : "";
				text += ((this.catVChanged && this.menuVChanged) ? " và " : "");
				text += (this.menuVChanged ? "món" : "");
				FormMain.fm.WriteImpLogs((int)LogType.Menu, "Cập nhật thực đơn (thay đổi dữ liệu " + text + ")", FormMain.accessCode);
				FormMain.fm.showTodayLogs();
			}
			if (this.catVChanged || this.menuVChanged || somethingChanged)
			{
				// Sends the "NMC" message through FormMain.fm whenever anything above changed.
				FormMain.fm.SendMessage(null, "NMC");
			}
		}

		private int getKindIndex(string value)
		{
			// Returns the first digit from 1 to 5 found, checked in that order: "Oder 3" gives 3,
			// "Oder 12" gives 1, and text without these digits gives 0.
			string text = value.ToLower();
			bool flag = text.Contains("1");
			int result;
			if (flag)
			{
				result = 1;
			}
			else
			{
				if (text.Contains("2"))
				{
					result = 2;
				}
				else
				{
					if (text.Contains("3"))
					{
						result = 3;
					}
					else
					{
						if (text.Contains("4"))
						{
							result = 4;
						}
						else
						{
							if (text.Contains("5"))
							{
								result = 5;
							}
							else
							{
								result = 0;
							}
						}
					}
				}
			}
			return result;
		}

		private int getCategory(string name)
		{
			// Exact, case-sensitive match against menuCat; returns -1 when absent.
			return this.menuCat.IndexOf(name);
		}

		private int addNewCategory(string name)
		{
			int result;
			// Reuses the first empty slot before appending. Example: {"<NULL>", "A", "", "B"} plus
			// "C" fills index 2; with no gap, "C" would go to index 4.
			for (int i = 0; i < this.menuCat.Count; i++)
			{
				if (this.menuCat[i] == "")
				{
					this.menuCat[i] = name;
					result = i;
					return result;
				}
			}
			this.menuCat.Add(name);
			result = this.menuCat.Count - 1;
			return result;
		}

		private void lvwGroup_AfterLabelEdit(object sender, LabelEditEventArgs e)
		{
			// An empty new name cancels the edit and keeps the old text; any other label that
			// differs from nameCatOld enables Save.
			if (e.Label == "")
			{
				e.CancelEdit = true;
			}
			else
			{
				if (e.Label != this.nameCatOld)
				{
					this.buttonSave.Enabled = true;
				}
			}
		}

		private void lvwGroup_BeforeLabelEdit(object sender, LabelEditEventArgs e)
		{
			this.nameCatOld = e.Label;
		}

		private void lvwGroup_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Item buttons are disabled because the item list is reloaded. No selection shows all
			// categories, and list position i loads category i+1.
			this.buttonEdit.Enabled = false;
			this.buttonDelete.Enabled = false;
			this.group1.Text = "Các món thực đơn ";
			if (this.listViewGroup.SelectedIndices.Count == 0)
			{
				this.group1.Text = this.group1.Text + "[Tất cả]";
				this.loadMenu(0);
			}
			else
			{
				this.group1.Text = this.group1.Text + "[" + this.listViewGroup.SelectedItems[0].Text + "]";
				this.loadMenu(this.listViewGroup.SelectedIndices[0] + 1);
			}
		}

		private void listViewMenu_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// Clicking the same column toggles the sort order; a new column sorts ascending and
			// takes its type from the header Tag. None of the headers set a Tag here, so
			// Convert.ToInt32 yields 0.
			if (e.Column == this.lvwColumnSorter.SortColumn)
			{
				if (this.lvwColumnSorter.Order == SortOrder.Ascending)
				{
					this.lvwColumnSorter.Order = SortOrder.Descending;
				}
				else
				{
					this.lvwColumnSorter.Order = SortOrder.Ascending;
				}
			}
			else
			{
				this.lvwColumnSorter.SortColumn = e.Column;
				this.lvwColumnSorter.TypeColumn = System.Convert.ToInt32(this.listViewMenu.Columns[e.Column].Tag);
				this.lvwColumnSorter.Order = SortOrder.Ascending;
			}
			if (this.listViewMenu.ListViewItemSorter == null)
			{
				this.listViewMenu.ListViewItemSorter = this.lvwColumnSorter;
			}
			this.listViewMenu.Sort();
		}

		private void listViewGroup_Leave(object sender, EventArgs e)
		{
			// PerformClick has no effect while buttonSave is disabled, so leaving the group list
			// only saves pending edits.
			this.buttonSave.PerformClick();
		}

		private void listViewMenu_MouseClick(object sender, MouseEventArgs e)
		{
			// Edit and Delete are enabled only by a click that leaves a selection; panelMenuShow
			// turns them off again.
			if (this.listViewMenu.SelectedItems.Count != 0)
			{
				this.buttonDelete.Enabled = true;
				this.buttonEdit.Enabled = true;
			}
		}

		private void loadMenu(int groupIndex = 0)
		{
			// Only group 0 rebuilds comboBoxCategory, so combo positions always equal menucats
			// indexes.
			if (groupIndex == 0)
			{
				this.comboBoxCategory.Items.Clear();
				string[] array = this.menucats;
				for (int i = 0; i < array.Length; i++)
				{
					string text = array[i];
					bool flag2 = text == "";
					string item;
					if (flag2)
					{
						item = "<Không dùng>";
					}
					else
					{
						item = text;
					}
					this.comboBoxCategory.Items.Add(item);
				}
			}
			this.listViewMenu.Items.Clear();
			MenuItem[] menuItems = FormMain.db.getMenuItems(groupIndex, null);
			if (menuItems != null)
			{
				MenuItem[] array2 = menuItems;
				for (int j = 0; j < array2.Length; j++)
				{
					MenuItem menuItem = array2[j];
					ListViewItem listViewItem = new ListViewItem();
					// A category number beyond menucats is reset to 0 on the loaded item only,
					// which shows it under the unknown entry.
					if (menuItem.category >= this.menucats.Length)
					{
						menuItem.category = 0;
					}
					listViewItem.Text = ((this.menucats[menuItem.category] == "") ? "<Không dùng>" : this.menucats[menuItem.category]);
					listViewItem.SubItems.Add(menuItem.tag);
					listViewItem.SubItems.Add(menuItem.code);
					listViewItem.SubItems.Add(menuItem.name);
					listViewItem.SubItems.Add(menuItem.unit);
					listViewItem.SubItems.Add(menuItem.price1.ToString("#,0", AppGlobals.Current.vnCulture));
					listViewItem.SubItems.Add(menuItem.price2.ToString("#,0", AppGlobals.Current.vnCulture));
					listViewItem.SubItems.Add(menuItem.price3.ToString("#,0", AppGlobals.Current.vnCulture));
					listViewItem.SubItems.Add(AppGlobals.Current.menuKind[menuItem.kind]);
					// Tags of two or more characters get ".jpg" appended for the image column;
					// shorter tags are shown as they are.
					if (menuItem.tag.Length >= 2)
					{
						listViewItem.SubItems.Add(menuItem.tag + ".jpg");
					}
					else
					{
						listViewItem.SubItems.Add(menuItem.tag);
					}
					this.listViewMenu.Items.Add(listViewItem);
				}
			}
		}

		private void panelMenuShow(bool show)
		{
			// Add is enabled only while the panel is hidden. Edit and Delete stay off either way
			// until the list is clicked again.
			this.buttonAdd.Enabled = !show;
			this.buttonEdit.Enabled = false;
			this.buttonDelete.Enabled = false;
			this.panelMenuAction.Visible = show;
			if (show)
			{
				// Focus goes inside the panel so that its Leave event fires when focus moves
				// elsewhere.
				if (this.comboBoxCategory.Enabled)
				{
					this.comboBoxCategory.Focus();
				}
				else
				{
					this.panelMenuAction.Focus();
				}
			}
		}

		private void panelMenuAction_Leave(object sender, EventArgs e)
		{
			// Leaving the panel hides it without applying anything, the same as Cancel.
			this.panelMenuShow(false);
		}

		private void textBoxPrice1_TextChanged(object sender, EventArgs e)
		{
			// In Add mode, prices 2 and 3 copy price 1 while it is typed; in Edit mode the three
			// prices stay independent.
			if (this.labelCaption.Text.Contains("Thêm"))
			{
				this.textBoxPrice3.Text = (this.textBoxPrice2.Text = this.textBoxPrice1.Text);
			}
		}

		/// <summary>
		/// Adds the drop-shadow class style CS_DROPSHADOW.
		/// </summary>
		protected override System.Windows.Forms.CreateParams CreateParams
		{
			get
			{
				System.Windows.Forms.CreateParams createParams = base.CreateParams;
				createParams.ClassStyle |= CS_DROPSHADOW;
				return createParams;
			}
		}

		private void FormManagerMenu_Load(object sender, EventArgs e)
		{
		}

		private void FormManagerMenu_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Once an Add panel has been opened and Accept pressed, closing offers the
			// auto-ingredient pass, forwarding the closing arguments to the click handler.
			if (this.confirmClose && this.isEdit)
			{
				this.buttonAutoIngredient_Click(sender, e);
			}
		}

		private void btnCombo_Click(object sender, EventArgs e)
		{
			// Opens the combo editor for the edited item, identified by its code in ComboCode and
			// its name in ComboName.
			Formcombo formcombo = new Formcombo();
			formcombo.ComboCode = this.oldName;
			formcombo.ComboName = this.newName;
			FormMain.showForm(formcombo);
		}

		public void Copy_Luu(string code_sp)
		{
			// A newly picked image is saved as JPEG to folder_path + code_sp + "1" + ".jpg",
			// creating the folder if needed. Example: "CF01" writes CF011.jpg and sets image_name
			// to "CF011".
			if (this.boIsNewPath)
			{
				string text = code_sp;
				text = code_sp + "1";
				FormMain.fm.image_name = text;
				string filename = FormMain.fm.folder_path + text + ".jpg";
				if (!Directory.Exists(FormMain.fm.folder_path))
				{
					Directory.CreateDirectory(FormMain.fm.folder_path);
				}
				// File.Create replaces an existing file of that name, and using closes the stream
				// after the save.
				using (FileStream stream = File.Create(filename))
					this.pictureBox_sp.Image.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
				// Clears the flag and the preview so the next accept reuses the code as the image
				// name.
				this.boIsNewPath = false;
				this.pictureBox_sp.Image = null;
			}
			else
			{
				// Without a new image, image_name is simply the code or tag passed in.
				FormMain.fm.image_name = code_sp;
			}
		}

		private void button1_Click(object sender, EventArgs e)
		{
			this.ofdialog = new OpenFileDialog();
			this.ofdialog.Filter = "Image files (*.jpg, *.png) | *.jpg; *.png";
			if (this.ofdialog.ShowDialog() == DialogResult.OK)
			{
				this.pictureBox_sp.SizeMode = PictureBoxSizeMode.StretchImage;
				// Image.FromFile keeps the source file open while this image is held; Copy_Luu
				// re-encodes it as JPEG whatever its source format.
				this.pictureBox_sp.Image = Image.FromFile(this.ofdialog.FileName);
				this.boIsNewPath = true;
			}
		}
	}
}
