/*
 * A fixed dialog for managing areas and the sale points that belong to each area, with changes
 * read from and written to the database object held by FormMain. The constructor fills the area
 * list; selecting an area loads its points into the second list and picks the unit noun used in
 * the captions. The Add, Edit and Delete buttons only open an action panel and set its caption
 * text; the matching Accept handler then branches on that caption to decide what to write. Two
 * change flags are set by accepted actions and by the clipboard import, and on close they bump
 * version counters in the config and send a message to FormMain.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using talvozo;
using System.Management;

namespace talvozo
{
    public class FormManagerAreaTable : Form
    {		
        /// <summary>
        /// ORed into the window class style in the CreateParams override when the window handle is
        /// created.
        /// </summary>
        private const int WS_EX_COMPOSITED = (0x20000);
        /// <summary>
        /// Set once any area action is accepted or an import runs, and read at close to decide
        /// whether the "areaversion" counter is incremented.
        /// </summary>
        private bool blChangeArea = false;
        /// <summary>
        /// Set by accepted table actions, the Ctrl bulk delete and the import, and read at close to
        /// decide whether the "tableversion" counter is incremented.
        /// </summary>
        private bool blChangeTable = false;
        #region Khai bao cac bien
        private System.Windows.Forms.Button btnAcceptArea;
        private System.Windows.Forms.Button btnAcceptTable;
        private System.Windows.Forms.Button btnAddArea;
        private System.Windows.Forms.Button btnEditArea;
        private System.Windows.Forms.Button btnDeleteArea;
        private Button btnAddTable;
        private Button btnEditTable;
        private Button btnDeleteTable;
        private Button btnCancelArea;
        private Button btnCancelTable;
        private Button buttonClose;
        private Button buttonImport;
        private ColumnHeader columnHeaderSTT1;
        private ColumnHeader columnHeaderNameArea;
        private ColumnHeader columnHeaderSTT2;
        private ColumnHeader columnHeaderSTT3;
        private ColumnHeader columnHeaderNameTable;
        private Label label1;
        private Label labelAreaCaption;
        private Label labelAreaHeader;
        private Label labelNameUnit;
        private Label labelTableCaption;
        private Label labelTableHeader;
        private Label labelTitle;
        private ListView listViewArea;
        private ListView listViewTable;
        private Panel panelAreaAction;
        private Panel panelTableAction;
        private TextBox textBoxArea;
        private TextBox textBoxTable;
        private ComboBox comboBoxMode;
        private ComboBox comboBox1;
        private Label label2;
        private Panel panel1;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the managed component container is released here; the controls themselves are
            // disposed through the base Form.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelAreaHeader = new System.Windows.Forms.Label();
            this.listViewArea = new System.Windows.Forms.ListView();
            this.columnHeaderSTT1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderNameArea = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSTT2 = new System.Windows.Forms.ColumnHeader();
            this.listViewTable = new System.Windows.Forms.ListView();
            this.columnHeaderSTT3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderNameTable = new System.Windows.Forms.ColumnHeader();
            this.btnAddArea = new System.Windows.Forms.Button();
            this.btnDeleteArea = new System.Windows.Forms.Button();
            this.btnDeleteTable = new System.Windows.Forms.Button();
            this.btnEditTable = new System.Windows.Forms.Button();
            this.panelAreaAction = new System.Windows.Forms.Panel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxMode = new System.Windows.Forms.ComboBox();
            this.labelAreaCaption = new System.Windows.Forms.Label();
            this.textBoxArea = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAcceptArea = new System.Windows.Forms.Button();
            this.btnCancelArea = new System.Windows.Forms.Button();
            this.btnEditArea = new System.Windows.Forms.Button();
            this.panelTableAction = new System.Windows.Forms.Panel();
            this.textBoxTable = new System.Windows.Forms.TextBox();
            this.labelNameUnit = new System.Windows.Forms.Label();
            this.labelTableCaption = new System.Windows.Forms.Label();
            this.btnCancelTable = new System.Windows.Forms.Button();
            this.btnAcceptTable = new System.Windows.Forms.Button();
            this.btnAddTable = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonImport = new System.Windows.Forms.Button();
            this.labelTableHeader = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelAreaAction.SuspendLayout();
            this.panelTableAction.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelAreaHeader
            // 
            this.labelAreaHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.labelAreaHeader.Location = new System.Drawing.Point(3, 53);
            this.labelAreaHeader.Name = "labelAreaHeader";
            this.labelAreaHeader.Size = new System.Drawing.Size(230, 15);
            this.labelAreaHeader.TabIndex = 0;
            this.labelAreaHeader.Text = "Khu vực";
            this.labelAreaHeader.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // listViewArea
            // 
            this.listViewArea.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderSTT1,
            this.columnHeaderNameArea,
            this.columnHeaderSTT2});
            this.listViewArea.FullRowSelect = true;
            this.listViewArea.GridLines = true;
            this.listViewArea.HideSelection = false;
            this.listViewArea.Location = new System.Drawing.Point(2, 71);
            this.listViewArea.MultiSelect = false;
            this.listViewArea.Name = "listViewArea";
            this.listViewArea.Size = new System.Drawing.Size(232, 427);
            this.listViewArea.TabIndex = 1;
            this.listViewArea.UseCompatibleStateImageBehavior = false;
            this.listViewArea.View = System.Windows.Forms.View.Details;
            this.listViewArea.SelectedIndexChanged += new System.EventHandler(this.listViewArea_SelectedIndexChanged);
            // 
            // columnHeaderSTT1
            // 
            this.columnHeaderSTT1.Text = "STT";
            this.columnHeaderSTT1.Width = 35;
            // 
            // columnHeaderNameArea
            // 
            this.columnHeaderNameArea.Text = "Tên khu vực";
            this.columnHeaderNameArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderNameArea.Width = 100;
            // 
            // columnHeaderSTT2
            // 
            this.columnHeaderSTT2.Text = "Loại hình";
            this.columnHeaderSTT2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderSTT2.Width = 90;
            // 
            // listViewTable
            // 
            this.listViewTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderSTT3,
            this.columnHeaderNameTable});
            this.listViewTable.FullRowSelect = true;
            this.listViewTable.GridLines = true;
            this.listViewTable.HideSelection = false;
            this.listViewTable.Location = new System.Drawing.Point(243, 71);
            this.listViewTable.MultiSelect = false;
            this.listViewTable.Name = "listViewTable";
            this.listViewTable.Size = new System.Drawing.Size(199, 427);
            this.listViewTable.TabIndex = 5;
            this.listViewTable.UseCompatibleStateImageBehavior = false;
            this.listViewTable.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderSTT3
            // 
            this.columnHeaderSTT3.Text = "STT";
            this.columnHeaderSTT3.Width = 35;
            // 
            // columnHeaderNameTable
            // 
            this.columnHeaderNameTable.Text = "Tên điểm bán";
            this.columnHeaderNameTable.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderNameTable.Width = 122;
            // 
            // btnAddArea
            // 
            this.btnAddArea.BackgroundImage = global::talvozo.Properties.Resources.bb2d3;
            this.btnAddArea.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddArea.FlatAppearance.BorderSize = 0;
            this.btnAddArea.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddArea.ForeColor = System.Drawing.Color.White;
            this.btnAddArea.Location = new System.Drawing.Point(6, 510);
            this.btnAddArea.Name = "btnAddArea";
            this.btnAddArea.Size = new System.Drawing.Size(66, 31);
            this.btnAddArea.TabIndex = 2;
            this.btnAddArea.Text = "Thêm";
            this.btnAddArea.UseVisualStyleBackColor = false;
            this.btnAddArea.Click += new System.EventHandler(this.btnAddArea_Click);
            // 
            // btnDeleteArea
            // 
            this.btnDeleteArea.BackgroundImage = global::talvozo.Properties.Resources.bb2d3;
            this.btnDeleteArea.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDeleteArea.FlatAppearance.BorderSize = 0;
            this.btnDeleteArea.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteArea.ForeColor = System.Drawing.Color.White;
            this.btnDeleteArea.Location = new System.Drawing.Point(168, 510);
            this.btnDeleteArea.Name = "btnDeleteArea";
            this.btnDeleteArea.Size = new System.Drawing.Size(66, 31);
            this.btnDeleteArea.TabIndex = 4;
            this.btnDeleteArea.Text = "Xóa";
            this.btnDeleteArea.UseVisualStyleBackColor = false;
            this.btnDeleteArea.Click += new System.EventHandler(this.btnDeleteArea_Click);
            // 
            // btnDeleteTable
            // 
            this.btnDeleteTable.BackgroundImage = global::talvozo.Properties.Resources.bb2d3;
            this.btnDeleteTable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDeleteTable.FlatAppearance.BorderSize = 0;
            this.btnDeleteTable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteTable.ForeColor = System.Drawing.Color.White;
            this.btnDeleteTable.Location = new System.Drawing.Point(376, 510);
            this.btnDeleteTable.Name = "btnDeleteTable";
            this.btnDeleteTable.Size = new System.Drawing.Size(66, 31);
            this.btnDeleteTable.TabIndex = 8;
            this.btnDeleteTable.Text = "Xóa";
            this.btnDeleteTable.UseVisualStyleBackColor = false;
            this.btnDeleteTable.Click += new System.EventHandler(this.btnDeleteTable_Click);
            // 
            // btnEditTable
            // 
            this.btnEditTable.BackgroundImage = global::talvozo.Properties.Resources.bb2d3;
            this.btnEditTable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEditTable.FlatAppearance.BorderSize = 0;
            this.btnEditTable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditTable.ForeColor = System.Drawing.Color.White;
            this.btnEditTable.Location = new System.Drawing.Point(310, 510);
            this.btnEditTable.Name = "btnEditTable";
            this.btnEditTable.Size = new System.Drawing.Size(66, 31);
            this.btnEditTable.TabIndex = 7;
            this.btnEditTable.Text = "Sửa";
            this.btnEditTable.UseVisualStyleBackColor = false;
            this.btnEditTable.Click += new System.EventHandler(this.btnEditTable_Click);
            // 
            // panelAreaAction
            // 
            this.panelAreaAction.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelAreaAction.Controls.Add(this.comboBox1);
            this.panelAreaAction.Controls.Add(this.label2);
            this.panelAreaAction.Controls.Add(this.comboBoxMode);
            this.panelAreaAction.Controls.Add(this.labelAreaCaption);
            this.panelAreaAction.Controls.Add(this.textBoxArea);
            this.panelAreaAction.Controls.Add(this.label1);
            this.panelAreaAction.Controls.Add(this.btnAcceptArea);
            this.panelAreaAction.Controls.Add(this.btnCancelArea);
            this.panelAreaAction.Location = new System.Drawing.Point(2, 406);
            this.panelAreaAction.Name = "panelAreaAction";
            this.panelAreaAction.Size = new System.Drawing.Size(232, 135);
            this.panelAreaAction.TabIndex = 10;
            this.panelAreaAction.Visible = false;
            this.panelAreaAction.Leave += new System.EventHandler(this.panelAreaAction_Leave);
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(93, 30);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 21);
            this.comboBox1.TabIndex = 21;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Loại hình";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // comboBoxMode
            // 
            this.comboBoxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMode.FormattingEnabled = true;
            this.comboBoxMode.Location = new System.Drawing.Point(99, 96);
            this.comboBoxMode.Name = "comboBoxMode";
            this.comboBoxMode.Size = new System.Drawing.Size(49, 21);
            this.comboBoxMode.TabIndex = 11;
            this.comboBoxMode.Visible = false;
            // 
            // labelAreaCaption
            // 
            this.labelAreaCaption.BackColor = System.Drawing.SystemColors.Highlight;
            this.labelAreaCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelAreaCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAreaCaption.ForeColor = System.Drawing.Color.White;
            this.labelAreaCaption.Location = new System.Drawing.Point(0, 0);
            this.labelAreaCaption.Name = "labelAreaCaption";
            this.labelAreaCaption.Size = new System.Drawing.Size(230, 17);
            this.labelAreaCaption.TabIndex = 4;
            this.labelAreaCaption.Text = "Thao tác khu vực";
            this.labelAreaCaption.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textBoxArea
            // 
            this.textBoxArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxArea.Location = new System.Drawing.Point(93, 57);
            this.textBoxArea.Multiline = true;
            this.textBoxArea.Name = "textBoxArea";
            this.textBoxArea.Size = new System.Drawing.Size(121, 21);
            this.textBoxArea.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Tên khu vực";
            // 
            // btnAcceptArea
            // 
            this.btnAcceptArea.BackgroundImage = global::talvozo.Properties.Resources.bb2d3;
            this.btnAcceptArea.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAcceptArea.FlatAppearance.BorderSize = 0;
            this.btnAcceptArea.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAcceptArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAcceptArea.ForeColor = System.Drawing.Color.White;
            this.btnAcceptArea.Location = new System.Drawing.Point(15, 91);
            this.btnAcceptArea.Name = "btnAcceptArea";
            this.btnAcceptArea.Size = new System.Drawing.Size(66, 31);
            this.btnAcceptArea.TabIndex = 12;
            this.btnAcceptArea.Text = "Đồng ý";
            this.btnAcceptArea.UseVisualStyleBackColor = false;
            this.btnAcceptArea.Click += new System.EventHandler(this.btnAcceptArea_Click);
            // 
            // btnCancelArea
            // 
            this.btnCancelArea.BackgroundImage = global::talvozo.Properties.Resources.bb2d3;
            this.btnCancelArea.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancelArea.FlatAppearance.BorderSize = 0;
            this.btnCancelArea.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelArea.ForeColor = System.Drawing.Color.White;
            this.btnCancelArea.Location = new System.Drawing.Point(154, 91);
            this.btnCancelArea.Name = "btnCancelArea";
            this.btnCancelArea.Size = new System.Drawing.Size(66, 31);
            this.btnCancelArea.TabIndex = 13;
            this.btnCancelArea.Text = "Bỏ qua";
            this.btnCancelArea.UseVisualStyleBackColor = false;
            this.btnCancelArea.Click += new System.EventHandler(this.btnCancelArea_Click);
            // 
            // btnEditArea
            // 
            this.btnEditArea.BackgroundImage = global::talvozo.Properties.Resources.bb2d3;
            this.btnEditArea.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEditArea.FlatAppearance.BorderSize = 0;
            this.btnEditArea.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditArea.ForeColor = System.Drawing.Color.White;
            this.btnEditArea.Location = new System.Drawing.Point(85, 510);
            this.btnEditArea.Name = "btnEditArea";
            this.btnEditArea.Size = new System.Drawing.Size(66, 31);
            this.btnEditArea.TabIndex = 3;
            this.btnEditArea.Text = "Sửa";
            this.btnEditArea.UseVisualStyleBackColor = false;
            this.btnEditArea.Click += new System.EventHandler(this.btnEditArea_Click);
            // 
            // panelTableAction
            // 
            this.panelTableAction.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTableAction.Controls.Add(this.textBoxTable);
            this.panelTableAction.Controls.Add(this.labelNameUnit);
            this.panelTableAction.Controls.Add(this.labelTableCaption);
            this.panelTableAction.Controls.Add(this.btnCancelTable);
            this.panelTableAction.Controls.Add(this.btnAcceptTable);
            this.panelTableAction.Location = new System.Drawing.Point(243, 409);
            this.panelTableAction.Name = "panelTableAction";
            this.panelTableAction.Size = new System.Drawing.Size(199, 134);
            this.panelTableAction.TabIndex = 12;
            this.panelTableAction.Visible = false;
            this.panelTableAction.Leave += new System.EventHandler(this.panelTableAction_Leave);
            // 
            // textBoxTable
            // 
            this.textBoxTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxTable.Location = new System.Drawing.Point(14, 58);
            this.textBoxTable.Name = "textBoxTable";
            this.textBoxTable.Size = new System.Drawing.Size(171, 20);
            this.textBoxTable.TabIndex = 10;
            // 
            // labelNameUnit
            // 
            this.labelNameUnit.AutoSize = true;
            this.labelNameUnit.Location = new System.Drawing.Point(11, 31);
            this.labelNameUnit.Name = "labelNameUnit";
            this.labelNameUnit.Size = new System.Drawing.Size(73, 13);
            this.labelNameUnit.TabIndex = 1;
            this.labelNameUnit.Text = "Tên điểm bán";
            // 
            // labelTableCaption
            // 
            this.labelTableCaption.BackColor = System.Drawing.SystemColors.Highlight;
            this.labelTableCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTableCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTableCaption.ForeColor = System.Drawing.Color.White;
            this.labelTableCaption.Location = new System.Drawing.Point(0, 0);
            this.labelTableCaption.Name = "labelTableCaption";
            this.labelTableCaption.Size = new System.Drawing.Size(197, 17);
            this.labelTableCaption.TabIndex = 0;
            this.labelTableCaption.Text = "Thao tác điểm bán";
            this.labelTableCaption.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnCancelTable
            // 
            this.btnCancelTable.BackgroundImage = global::talvozo.Properties.Resources.bb2d3;
            this.btnCancelTable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancelTable.FlatAppearance.BorderSize = 0;
            this.btnCancelTable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelTable.ForeColor = System.Drawing.Color.White;
            this.btnCancelTable.Location = new System.Drawing.Point(128, 88);
            this.btnCancelTable.Name = "btnCancelTable";
            this.btnCancelTable.Size = new System.Drawing.Size(66, 31);
            this.btnCancelTable.TabIndex = 12;
            this.btnCancelTable.Text = "Bỏ qua";
            this.btnCancelTable.UseVisualStyleBackColor = false;
            this.btnCancelTable.Click += new System.EventHandler(this.btnCancelTable_Click);
            // 
            // btnAcceptTable
            // 
            this.btnAcceptTable.BackgroundImage = global::talvozo.Properties.Resources.bb2d3;
            this.btnAcceptTable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAcceptTable.FlatAppearance.BorderSize = 0;
            this.btnAcceptTable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAcceptTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAcceptTable.ForeColor = System.Drawing.Color.White;
            this.btnAcceptTable.Location = new System.Drawing.Point(11, 88);
            this.btnAcceptTable.Name = "btnAcceptTable";
            this.btnAcceptTable.Size = new System.Drawing.Size(66, 31);
            this.btnAcceptTable.TabIndex = 11;
            this.btnAcceptTable.Text = "Đồng ý";
            this.btnAcceptTable.UseVisualStyleBackColor = false;
            this.btnAcceptTable.Click += new System.EventHandler(this.btnAcceptTable_Click);
            // 
            // btnAddTable
            // 
            this.btnAddTable.BackgroundImage = global::talvozo.Properties.Resources.bb2d3;
            this.btnAddTable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddTable.FlatAppearance.BorderSize = 0;
            this.btnAddTable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddTable.ForeColor = System.Drawing.Color.White;
            this.btnAddTable.Location = new System.Drawing.Point(244, 510);
            this.btnAddTable.Name = "btnAddTable";
            this.btnAddTable.Size = new System.Drawing.Size(66, 31);
            this.btnAddTable.TabIndex = 6;
            this.btnAddTable.Text = "Thêm";
            this.btnAddTable.UseVisualStyleBackColor = false;
            this.btnAddTable.Click += new System.EventHandler(this.btnAddTable_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonClose.FlatAppearance.BorderSize = 0;
            this.buttonClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.buttonClose.ForeColor = System.Drawing.Color.White;
            this.buttonClose.Location = new System.Drawing.Point(416, 2);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(36, 28);
            this.buttonClose.TabIndex = 16;
            this.buttonClose.Text = "X";
            this.buttonClose.UseVisualStyleBackColor = false;
            // 
            // labelTitle
            // 
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(2, 2);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(414, 28);
            this.labelTitle.TabIndex = 15;
            this.labelTitle.Text = "Khu vực - Điểm bán";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonImport
            // 
            this.buttonImport.BackColor = System.Drawing.Color.Maroon;
            this.buttonImport.FlatAppearance.BorderSize = 0;
            this.buttonImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonImport.ForeColor = System.Drawing.Color.White;
            this.buttonImport.Location = new System.Drawing.Point(168, 40);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(117, 25);
            this.buttonImport.TabIndex = 20;
            this.buttonImport.Text = "Nhập dữ liệu từ Excel";
            this.buttonImport.UseVisualStyleBackColor = false;
            this.buttonImport.Visible = false;
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // labelTableHeader
            // 
            this.labelTableHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.labelTableHeader.Location = new System.Drawing.Point(240, 56);
            this.labelTableHeader.Name = "labelTableHeader";
            this.labelTableHeader.Size = new System.Drawing.Size(201, 16);
            this.labelTableHeader.TabIndex = 2;
            this.labelTableHeader.Text = "Khu vực";
            this.labelTableHeader.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelTableHeader.UseMnemonic = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(142)))), ((int)(((byte)(215)))));
            this.panel1.Controls.Add(this.labelTitle);
            this.panel1.Controls.Add(this.buttonClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(2);
            this.panel1.Size = new System.Drawing.Size(454, 32);
            this.panel1.TabIndex = 22;
            // 
            // FormManagerAreaTable
            // 
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(454, 544);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonImport);
            this.Controls.Add(this.panelTableAction);
            this.Controls.Add(this.panelAreaAction);
            this.Controls.Add(this.listViewTable);
            this.Controls.Add(this.labelTableHeader);
            this.Controls.Add(this.listViewArea);
            this.Controls.Add(this.labelAreaHeader);
            this.Controls.Add(this.btnAddTable);
            this.Controls.Add(this.btnDeleteTable);
            this.Controls.Add(this.btnEditTable);
            this.Controls.Add(this.btnEditArea);
            this.Controls.Add(this.btnDeleteArea);
            this.Controls.Add(this.btnAddArea);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormManagerAreaTable";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormManagerAreaTable_FormClosed);
            this.Load += new System.EventHandler(this.FormManagerAreaTable_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormManagerAreaTable_Paint);
            this.panelAreaAction.ResumeLayout(false);
            this.panelAreaAction.PerformLayout();
            this.panelTableAction.ResumeLayout(false);
            this.panelTableAction.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Code of the area selected in listViewArea, taken from the item's Tag; -1 means no area
        /// is selected, and the table Add, Edit and Delete handlers do nothing in that state.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private int intArea = -1;
        /// <summary>
        /// Unit noun for the selected area, looked up from AppConfig.unitConfig by the area's unit
        /// mode, and spliced into captions and messages such as "Thêm " + noun.
        /// </summary>
        private string strNameUnit = "";
        #region Cac ham xu ly
        public FormManagerAreaTable()
        {
            this.InitializeComponent();
            // The title gets FormMain.accessName appended after a dash.
            this.labelTitle.Text = labelTitle.Text + " - " + FormMain.accessName;
            // comboBoxMode holds areaMode, so its SelectedIndex is the same number that is stored
            // as an area's mode and used to index areaMode for display.
            comboBoxMode.Items.AddRange(global::talvozo.AppConfig.areaMode);
            comboBox1.Items.AddRange(global::talvozo.AppConfig.areaMode2);
            //---
            listViewArea.Items.Clear();
            Area[] list = FormMain.db.getAreas();
            // When getAreas gives null, the constructor returns here, before the tooltips below
            // are attached.
            if (list == null) return;
            int stt = 0;
            foreach (Area record in list)
            {
                ListViewItem item = new ListViewItem();
                stt++;
                // The first column is a 1-based row number computed here, not read from the
                // database; the area code travels in Tag instead.
                item.Text = stt.ToString();
                item.SubItems.Add(record.name);
                // The stored unitmode is used directly as an index into areaMode, so it must lie
                // within that array's range.
                item.SubItems.Add(global::talvozo.AppConfig.areaMode[record.unitmode]);
                item.Tag = record.code;
                listViewArea.Items.Add(item);
            }
            ToolTip tips = new ToolTip();
            tips.InitialDelay = 100;
            tips.ReshowDelay = 100; tips.AutoPopDelay = 10000;
            tips.SetToolTip(textBoxTable, "Có thể nhập dạng n-m (khi thêm) để tự động thêm các điểm bán có số từ n đến m");
            tips.SetToolTip(btnDeleteTable, "Giữ thêm phím CTRL để xóa tất cả");
        }
        private void btnAcceptArea_Click(object sender, System.EventArgs e)
        {
            string strNameArea = textBoxArea.Text.Trim();
            // In Add mode this index was set to 0; in Edit and Delete it comes from setting
            // comboBoxMode.Text to the row's mode text.
            int mode = comboBoxMode.SelectedIndex;
            if (strNameArea != "")
            {
                // Quotes, commas and periods are stripped before any lookup or write, so "Hall,
                // A." is saved and checked for duplicates as "Hall A".
                strNameArea = strNameArea.Replace("'", "").Trim();
                //---
                strNameArea = strNameArea.Replace("\"", "");
                strNameArea = strNameArea.Replace(",", "");
                strNameArea = strNameArea.Replace(".", "");
                //---
                if (labelAreaCaption.Text.Contains("Thêm"))
                {
                    // A lookup result of zero or less is taken to mean the name is not in use yet.
                    if (FormMain.db.getAreaCode(strNameArea) <= 0)
                    {
                        int code = FormMain.db.insertAreaGetCode(strNameArea, mode);
                        if (code > 0)
                        {
                            ListViewItem item = new ListViewItem();
                            // The new row's number is the current count plus one, which matches
                            // the 1-based numbering of the rows already loaded.
                            item.Text = (listViewArea.Items.Count + 1).ToString();
                            item.SubItems.Add(strNameArea);
                            item.SubItems.Add(global::talvozo.AppConfig.areaMode[mode]);
                            item.Tag = code;
                            listViewArea.Items.Add(item);
                        }
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Tên khu vực này đã có!", "Thêm khu vực");
                        return;
                    }
                }
                else if (labelAreaCaption.Text.Contains("Sửa"))
                {
                    //Ten da co o khu vuc khac -> khong cho sua
                    if (FormMain.db.getAreaCode(strNameArea) > 0 && strNameArea != listViewArea.SelectedItems[0].SubItems[1].Text)
                    {
                        MessageBox.Show("Chọn tên khu vực khác!", "Sửa khu vực");
                        return;
                    }

                    int areaCode = Convert.ToInt32(listViewArea.SelectedItems[0].Tag);
                    if (FormMain.db.updateAreaName(areaCode, strNameArea, mode))
                    {
                        listViewArea.SelectedItems[0].SubItems[1].Text = strNameArea;
                        listViewArea.SelectedItems[0].SubItems[2].Text = global::talvozo.AppConfig.areaMode[mode];
                    }
                }
                else if (labelAreaCaption.Text.Contains("Xóa"))
                {
                    int areaCode = Convert.ToInt32(listViewArea.SelectedItems[0].Tag);
                    // Any non-null table list blocks the delete; the user has to remove the area's
                    // points first.
                    if (FormMain.db.getTables(areaCode) != null)    //khac thi xoa tat ca ban trong khu vuc truoc
                    {
                        MessageBox.Show("Phải xóa các " + strNameUnit + " thuộc khu vực này trước đã!", "Xóa khu vực");
                        return;
                    }

                    if (FormMain.db.deleteArea(areaCode))
                    {
                        listViewArea.SelectedItems[0].Remove();
                        // After the removal the remaining rows are renumbered from 1, so deleting
                        // row 2 of 4 turns rows 3 and 4 into 2 and 3.
                        for (int i = 0; i < listViewArea.Items.Count; i++)
                            listViewArea.Items[i].Text = (i + 1).ToString();
                    }
                }
                //---
                blChangeArea = true;
                PanelAreaAction(false);
            }
        }

        private void btnAcceptTable_Click(object sender, System.EventArgs e)
        {
            string strNameTable = textBoxTable.Text.Trim();
            if (strNameTable != "")
            {
                // As with areas, the caption text chooses the operation; the captions combine
                // "Sửa", "Xóa" or "Thêm" with strNameUnit.
                if (labelTableCaption.Text.Contains("Sửa"))
                {
                    // The name must not exist anywhere, so in Edit mode submitting the unchanged
                    // name shows the "choose another name" message.
                    if (FormMain.db.getTableCode(strNameTable) <= 0)    //khong co tinh trung lap
                    {
                        int idPoint = Convert.ToInt32(listViewTable.SelectedItems[0].Tag);
                        if (FormMain.db.updateTableName(idPoint, strNameTable))
                            listViewTable.SelectedItems[0].SubItems[1].Text = strNameTable;
                    }
                    else    //co tinh trung lap thong bao
                    {
                        MessageBox.Show("Chọn tên " + strNameUnit + " khác!", "Sửa " + strNameUnit);
                        return;
                    }
                }
                else if (labelTableCaption.Text.Contains("Xóa"))
                {
                    int idPoint = Convert.ToInt32(listViewTable.SelectedItems[0].Tag);
                    //kiem tra xem co ban_an nao dung ko??
                    if (FormMain.db.getOrderItems(idPoint) != null)
                    {
                        MessageBox.Show("Phải làm trống " + strNameUnit + " này trước đã!", "Xóa " + strNameUnit);
                        return;
                    }

                    // The false argument goes with a single point's code; the Ctrl bulk delete
                    // calls the same method with true and the area code.
                    if (FormMain.db.deleteTable(idPoint, false))      //xoa ban_an tuong ung
                    {
                        listViewTable.SelectedItems[0].Remove();
                        for (int i = 0; i < listViewTable.Items.Count; i++)
                            listViewTable.Items[i].Text = (i + 1).ToString();
                    }
                }
                else if (labelTableCaption.Text.Contains("Thêm"))
                {
                    if (FormMain.db.getTableCode(strNameTable) > 0)
                    {
                        MessageBox.Show("Tên " + strNameUnit + " này đã có!", "Thêm " + strNameUnit);
                        return;
                    }
                    FormMain.db.getNumOfTables();
                    // Input of the form n-m adds a range. "3-5" splits into {"3","5"} and adds
                    // points named 3, 4 and 5; a plain name splits into one part and is added
                    // as-is.
                    string[] sp = strNameTable.Split(new char[] { '-' });
                    int nFrom = 0, nTo = 0;
                    try
                    {
                        // Only the first two parts are read, so "1-2-3" is treated as the range 1
                        // to 2.
                        if (sp.Length == 1)    //chi nhap 1 ten
                        {
                            nFrom = 0;
                            nTo = 0;
                        }
                        else
                        {
                            nFrom = Convert.ToInt32(sp[0]);
                            nTo = Convert.ToInt32(sp[1]);
                        }
                    }
                    catch { return; }

                    #region Them 1 ban an
                    // Both ends at zero also routes here, so "0-0" is inserted as one point
                    // literally named "0-0".
                    if (nFrom == 0 && nTo == 0)
                    {
                        // Them 1 ban
                        int idPoint = FormMain.db.insertTableGetCode(intArea, strNameTable);
                        if (idPoint > 0)
                        {
                            ListViewItem item = new ListViewItem();
                            item.Text = (listViewTable.Items.Count + 1).ToString();
                            item.SubItems.Add(strNameTable);
                            item.Tag = idPoint;
                            listViewTable.Items.Add(item);
                        }
                    }
                    #endregion
                    #region Them nhieu ban an
                    else
                    {
                        //Them nhieu ban
                        for (int i = nFrom; i <= nTo; i++)
                        {
                            // Numbers that already exist as point names are skipped silently, so
                            // "1-5" with 2 present adds 1, 3, 4 and 5.
                            if (FormMain.db.getTableCode(i.ToString()) <= 0)
                            {
                                int idPoint = FormMain.db.insertTableGetCode(intArea, i.ToString());
                                if (idPoint > 0)
                                {
                                    ListViewItem item = new ListViewItem();
                                    item.Text = (listViewTable.Items.Count + 1).ToString();
                                    item.SubItems.Add(i.ToString());
                                    item.Tag = idPoint;
                                    listViewTable.Items.Add(item);
                                }
                            }
                        }
                    }
                    #endregion
                }
                //---
                blChangeTable = true;
                PanelTableAction(false);
            }
        }

        private void btnAddArea_Click(object sender, System.EventArgs e)
        {
            labelAreaCaption.Text = "Thêm khu vực";
            textBoxArea.Clear();
            textBoxArea.Enabled = true;
            comboBoxMode.SelectedIndex = 0;
            // The visible comboBox1 is given the text of the first mode so both pickers start on
            // the same entry.
            comboBox1.Text = comboBoxMode.Text;
            comboBoxMode.Enabled = true;
            PanelAreaAction(true);
        }

        private void btnAddTable_Click(object sender, System.EventArgs e)
        {
            // Without a selected area there is no area code to attach a new point to, so the
            // button does nothing.
            if (this.intArea != -1)
            {
                this.labelTableCaption.Text = "Thêm " + strNameUnit;
                textBoxTable.Clear();
                textBoxTable.Enabled = true;
                PanelTableAction(true);
            }
        }

        private void btnCancelArea_Click(object sender, System.EventArgs e)
        {
            PanelAreaAction(false);
        }

        private void btnCancelTable_Click(object sender, System.EventArgs e)
        {
            PanelTableAction(false);
        }

        private void btnDeleteArea_Click(object sender, System.EventArgs e)
        {
            if (listViewArea.SelectedItems.Count != 0)
            {
                labelAreaCaption.Text = "Xóa khu vực";
                textBoxArea.Text = listViewArea.SelectedItems[0].SubItems[1].Text;
                // Delete mode shows the name and mode but locks both fields; PanelAreaAction then
                // focuses the panel instead of the text box.
                textBoxArea.Enabled = false;
                comboBoxMode.Text = listViewArea.SelectedItems[0].SubItems[2].Text;
                comboBoxMode.Enabled = false;
                PanelAreaAction(true);
            }
        }

        private void btnDeleteTable_Click(object sender, System.EventArgs e)
        {
            if (intArea != -1)
            {
                // Holding Ctrl while clicking switches to deleting every point in the selected
                // area without opening the panel.
                if ((ModifierKeys & Keys.Control) != Keys.None)
                {
                    // The bulk delete is refused while any point in the area is still active.
                    if (FormMain.db.haveTablesActive(intArea))
                    {
                        MessageBox.Show("Phải làm trống các " + strNameUnit + " thuộc khu vực " + listViewArea.SelectedItems[0].SubItems[1].Text + " trước đã!", "TALDAREN Cafe", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    DialogResult ret = MessageBox.Show("Sẽ xóa tất cả các " + strNameUnit + " thuộc khu vực " + listViewArea.SelectedItems[0].SubItems[1].Text + ".\nCó xác nhận xóa không?"
                        , "TALDAREN Cafe", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (ret == DialogResult.Yes)
                    {
                        if (!FormMain.db.deleteTable(intArea, true))
                        {
                            MessageBox.Show("Phải làm trống các " + strNameUnit + " thuộc khu vực " + listViewArea.SelectedItems[0].SubItems[1].Text + " trước đã?", "TALDAREN Cafe", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        // The list is cleared only after deleteTable reports success.
                        listViewTable.Items.Clear();
                        blChangeTable = true;
                    }
                    return;
                }

                // Without Ctrl, a selected point is needed to open the panel in Delete mode.
                if (listViewTable.SelectedItems.Count != 0)
                {
                    labelTableCaption.Text = "Xóa " + strNameUnit;
                    textBoxTable.Text = listViewTable.SelectedItems[0].SubItems[1].Text;
                    textBoxTable.Enabled = false;
                    PanelTableAction(true);
                }
            }
        }

        private void btnEditArea_Click(object sender, System.EventArgs e)
        {
            if (listViewArea.SelectedItems.Count != 0)
            {
                labelAreaCaption.Text = "Sửa khu vực";
                textBoxArea.Text = listViewArea.SelectedItems[0].SubItems[1].Text;
                textBoxArea.Enabled = true;
                // Setting Text on a drop-down-list combo selects the item with that text, which is
                // how the row's mode is turned back into comboBoxMode.SelectedIndex.
                comboBoxMode.Text = listViewArea.SelectedItems[0].SubItems[2].Text;
                // comboBox1 is filled from areaMode2; its SelectedIndexChanged copies its text
                // into comboBoxMode.
                comboBox1.Text = listViewArea.SelectedItems[0].SubItems[2].Text;
                comboBoxMode.Enabled = true;
                PanelAreaAction(true);
            }
        }

        private void btnEditTable_Click(object sender, System.EventArgs e)
        {
            // Editing needs both a selected area and a selected point.
            if (this.intArea != -1 && listViewTable.SelectedItems.Count != 0)
            {
                this.labelTableCaption.Text = "Sửa " + strNameUnit;
                textBoxTable.Text = listViewTable.SelectedItems[0].SubItems[1].Text;
                textBoxTable.Enabled = true;
                PanelTableAction(true);
            }
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            // The import runs only when OK is clicked; Cancel is the default button.
            if (MessageBox.Show("Nhập dữ liệu từ Excel\nBảng dữ liệu có 2 cột lần lượt là:\nTên khu vực, Tên điểm bán" +
                "\n\n1. Bôi đen bảng dữ liệu trong Excel rồi bấm CTRL+C để copy." +
                "\n2. Nhấn nút [OK] để bắt đầu nhập dữ liệu. (Giữ phím CTRL trong khi nhấn nếu muốn xóa toàn bộ dữ liệu cũ trước khi nhập)", "TALDAREN Cafe"
                , MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) != DialogResult.OK) return;

            string value = string.Empty;
            // Only Unicode clipboard text is read; anything else leaves the value empty and the
            // import stops with a message.
            if (Clipboard.ContainsText(TextDataFormat.UnicodeText))
                value = Clipboard.GetText(TextDataFormat.UnicodeText);
            if (value == string.Empty) { MessageBox.Show("Chưa copy dữ liệu phù hợp!", "TALDAREN Cafe", MessageBoxButtons.OK, MessageBoxIcon.Information); return; }

            // The Ctrl state is read after the message box closes, so it reflects the keys held
            // when OK was clicked.
            bool bl = (ModifierKeys & Keys.Control) == Keys.Control;
            if (bl)
            {
                // The -1 argument is passed when checking before a full wipe; the wipe is refused
                // while getOrderItems(-1) gives a non-null result.
                if (FormMain.db.getOrderItems(-1) != null)
                {
                    MessageBox.Show("Phải thanh toán hoặc hủy các món đã gọi trước đã!", "TALDAREN Cafe");
                    return;
                }

                // Both tables are emptied with one raw SQL batch before the rows are imported.
                FormMain.db.ExecuteNonQuery("delete from areas; delete from tables;");
            }

            // Empty lines are dropped, so CRLF endings do not produce extra blank lines.
            string[] lines = value.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            int count = 0;
            foreach (string line in lines)
            {
                string[] itm = line.Split(new char[] { '\t' });
                // Each row must split into exactly two tab-separated cells; three columns or one
                // column skips the row.
                if (itm.Length != 2) continue;
                //---
                string areaName = itm[0];
                string pointName = itm[1];
                //---
                if (itm[1] != "")
                {
                    if (areaName != "")
                    {
                        // An area lookup result of zero means the area is missing, and it is
                        // created with mode 0.
                        int areaCode = FormMain.db.getAreaCode(areaName);
                        if (areaCode == 0)
                            areaCode = FormMain.db.insertAreaGetCode(areaName, 0);    //insert new area
                        //---
                        int poitCode = FormMain.db.getTableCode(pointName);
                        if (poitCode == 0)
                            FormMain.db.insertTableGetCode(areaCode, pointName);    //insert new point
                        else
                            FormMain.db.updateTableArea(poitCode, areaCode);    //update area for point
                        count++;
                    }
                }
            }

            blChangeArea = true;
            blChangeTable = true;
            // The count is compared with all non-empty lines. For "A\t1", "A\t2" and "B", the
            // third line has one cell and the message reads 2/3.
            string msg = (count > 0) ? "Đã nhập thành công " + count + "/" + lines.Length + " dòng dữ liệu!\nNhấn [OK] để thoát." : "Không có dữ liệu nào được nhập!";
            MessageBox.Show(msg, "TALDAREN Cafe", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The form closes after a successful import or a wipe, so the close handler sends the
            // change notice.
            if (count > 0 || bl)
                Close();
        }

        #endregion
        #region Cac ham bo tro
        private void FormManagerAreaTable_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (blChangeArea)
            {
                // Each counter is read, incremented by one and written back.
                int nVersion = FormMain.db.getConfigInt("areaversion") + 1;
                FormMain.db.updateConfigInt("areaversion", nVersion);
            }
            if (blChangeTable)
            {
                int nVersion = FormMain.db.getConfigInt("tableversion") + 1;
                FormMain.db.updateConfigInt("tableversion", nVersion);
            }
            // One message goes to FormMain when either kind of data changed.
            if (blChangeArea || blChangeTable) FormMain.fm.SendMessage(null, "NMC");
        }
        private void listViewArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewArea.SelectedItems.Count != 0)
            {
                intArea = Convert.ToInt32(listViewArea.SelectedItems[0].Tag);
                // The area's unit mode is read from the database again rather than from the row
                // text, and it indexes AppConfig.unitConfig.
                strNameUnit = global::talvozo.AppConfig.unitConfig[FormMain.db.getAreaUnitMode(intArea)].uname;
                labelTableHeader.Text = listViewArea.SelectedItems[0].SubItems[1].Text;
                columnHeaderNameTable.Text = "Tên " + strNameUnit;
                labelNameUnit.Text = "Tên " + strNameUnit;
                showTableInArea(intArea);
            }
            else { this.intArea = -1; labelTableHeader.Text = " "; columnHeaderNameTable.Text = "Tên điểm bán"; listViewTable.Items.Clear(); }
        }
        /// <summary>
        /// Moving focus out of the action panel closes it the same way Cancel does; clicking Accept
        /// inside the panel does not trigger this.
        /// </summary>
        private void panelAreaAction_Leave(object sender, EventArgs e)
        {
            PanelAreaAction(false);
        }
        private void panelTableAction_Leave(object sender, EventArgs e)
        {
            PanelTableAction(false);
        }
        private void showTableInArea(int intArea)
        {
            // The list is cleared before the null check, so an area with no points shows an empty
            // list.
            listViewTable.Items.Clear();

            Table[] list = FormMain.db.getTables(intArea);
            if (list == null) return;
            int stt = 0;
            foreach (Table record in list)
            {
                ListViewItem item = new ListViewItem();
                stt++;
                item.Text = stt.ToString();
                item.SubItems.Add(record.name);
                item.Tag = record.code;
                listViewTable.Items.Add(item);
            }
        }
        /// <summary>
        /// Opening the panel disables the three area buttons so only one action can be pending at a
        /// time, and closing it enables them again.
        /// </summary>
        private void PanelAreaAction(bool bl)
        {
            btnAddArea.Enabled = !bl;
            btnEditArea.Enabled = !bl;
            btnDeleteArea.Enabled = !bl;
            panelAreaAction.Visible = bl;
            // When the text box is locked in Delete mode, the panel itself takes focus so its
            // Leave event can still close it.
            if (bl) if (textBoxArea.Enabled) textBoxArea.Focus(); else panelAreaAction.Focus();
        }
        private void PanelTableAction(bool bl)
        {
            btnAddTable.Enabled = !bl;
            btnEditTable.Enabled = !bl;
            btnDeleteTable.Enabled = !bl;
            panelTableAction.Visible = bl;
            if (bl) if (textBoxTable.Enabled) textBoxTable.Focus(); else panelTableAction.Focus();
        }
        #endregion
        protected override CreateParams CreateParams
        {
            get
            {
                // The class style is added every time the handle is created, on top of the base
                // form's parameters.
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= WS_EX_COMPOSITED;
                return cp;
            }
        }
        #region Chức năng từ FormConfigUnit
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The choice made in comboBox1 is carried over as text, so it lands on a comboBoxMode
            // item only when an entry with the same text exists there.
            comboBoxMode.Text = comboBox1.Text;
        }
        private void label2_Click(object sender, EventArgs e)
        {

        }
        private void FormManagerAreaTable_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// A one-pixel gray frame is drawn on the client edges, since the form has no control box.
        /// </summary>
        private void FormManagerAreaTable_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Pen pen = new Pen(Color.Gray, 1f);
            Rectangle rec = ClientRectangle;
            // The far edges use Width - 1 and Height - 1, so with the 454 by 544 client area the
            // right line sits at x 453 and the bottom line at y 543, inside the visible pixels.
            g.DrawLine(pen, 0, 0, rec.Width - 1, 0);
            g.DrawLine(pen, 0, 0, 0, rec.Height - 1);
            g.DrawLine(pen, rec.Width - 1, rec.Height - 1, 0, rec.Height - 1);
            g.DrawLine(pen, rec.Width - 1, 0, rec.Width - 1, rec.Height - 1);
        }
        #endregion

    }
}
