/*
 * Edits per-role permission flags kept in FormMain's shared static state and saves changes through
 * FormMain.db. The constructor unpacks six nine-character strings, FormMain.UserPrivilege[1] to
 * [6], and the five-entry FormMain.TabletPrivilege into check boxes, then sets _isDoneLoading.
 * After that point, each CheckedChanged handler serves one row of boxes and only marks that row as
 * edited. Accept repacks just the edited rows into strings, stores them back in FormMain and
 * writes them under keys such as "3_Privilege" or "Tablet_Privilege". Cancel closes the form
 * without writing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace talvozo
{
    public class FormPrivilege : Form
    {
        private const int CP_NOCLOSE_BUTTON = 0x20000;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Edit flags for role rows 1 to 6. Row N's flag decides whether Accept rebuilds and saves
        /// FormMain.UserPrivilege[N].
        /// </summary>
        private bool editing1 = false;
        private bool editing2 = false;
        private bool editing3 = false;
        private bool editing4 = false;
        private bool editing5 = false;

        private bool editing6 = false;
        /// <summary>
        /// Stays false while the constructor fills the boxes. Those assignments raise
        /// CheckedChanged, and this flag stops them from marking rows as edited.
        /// </summary>
        private bool _isDoneLoading = false;
        /// <summary>
        /// Edit flag for the five tablet boxes, which are saved as "Tablet_Privilege".
        /// </summary>
        private bool editing7 = false;

        private Button buttonAccept;
        private Button buttonCancel;
        private Button buttonClose;

        /// <summary>
        /// Box names give position: checkBoxNk is row N (UserPrivilege[N]) and column k, and
        /// checkBoxN2a is the second box sharing character 1. checkBox1 to checkBox5 map
        /// TabletPrivilege[0] to [4]. No code here reads or writes the checkBoxCC boxes.
        /// </summary>
        private CheckBox checkBox1;
        private CheckBox checkBox11;
        private CheckBox checkBox12;
        private CheckBox checkBox12a;
        private CheckBox checkBox13;
        private CheckBox checkBox14;
        private CheckBox checkBox15;
        private CheckBox checkBox16;
        private CheckBox checkBox17;
        private CheckBox checkBox18;
        private CheckBox checkBox19;
        private CheckBox checkBox2;
        private CheckBox checkBox21;
        private CheckBox checkBox22;
        private CheckBox checkBox22a;
        private CheckBox checkBox23;
        private CheckBox checkBox24;
        private CheckBox checkBox25;
        private CheckBox checkBox26;
        private CheckBox checkBox27;
        private CheckBox checkBox28;
        private CheckBox checkBox29;
        private CheckBox checkBox3;
        private CheckBox checkBox31;
        private CheckBox checkBox32;
        private CheckBox checkBox32a;
        private CheckBox checkBox33;
        private CheckBox checkBox34;
        private CheckBox checkBox35;
        private CheckBox checkBox36;
        private CheckBox checkBox37;
        private CheckBox checkBox38;
        private CheckBox checkBox39;
        private CheckBox checkBox4;
        private CheckBox checkBox41;
        private CheckBox checkBox42;
        private CheckBox checkBox42a;
        private CheckBox checkBox43;
        private CheckBox checkBox44;
        private CheckBox checkBox45;
        private CheckBox checkBox46;
        private CheckBox checkBox47;
        private CheckBox checkBox48;
        private CheckBox checkBox49;
        private CheckBox checkBox5;
        private CheckBox checkBox51;
        private CheckBox checkBox52;
        private CheckBox checkBox52a;
        private CheckBox checkBox53;
        private CheckBox checkBox54;
        private CheckBox checkBox55;
        private CheckBox checkBox56;
        private CheckBox checkBox57;
        private CheckBox checkBox58;
        private CheckBox checkBox59;
        private CheckBox checkBox61;
        private CheckBox checkBox62;
        private CheckBox checkBox62a;
        private CheckBox checkBox63;
        private CheckBox checkBox64;
        private CheckBox checkBox65;
        private CheckBox checkBox66;
        private CheckBox checkBox67;
        private CheckBox checkBox68;
        private CheckBox checkBox69;
        private CheckBox checkBoxCC1;
        private CheckBox checkBoxCC2;
        private CheckBox checkBoxCC3;
        private CheckBox checkBoxCC4;
        private CheckBox checkBoxCC5;
        private CheckBox checkBoxCC6;

        private Label label1;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label2;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label labelTitle;

        private Panel panel1;
        private Panel panel2;

        /// <summary>
        /// Runs each time the window handle is created. It keeps the base style bits and ORs
        /// CP_NOCLOSE_BUTTON into ClassStyle.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams myCp = base.CreateParams;

                myCp.ClassStyle = myCp.ClassStyle | CP_NOCLOSE_BUTTON;

                return myCp;
            }
        }

        public FormPrivilege()
        {
            InitializeComponent();

            // Appends " - " and FormMain.accessName to the designer text of the title label.
            labelTitle.Text = labelTitle.Text + " - " + FormMain.accessName;

            // Indices 0 to 8 are read, so each role string needs at least nine characters; a
            // shorter one throws IndexOutOfRangeException here. UserPrivilege[0] is not used by
            // this form.
            var permission = FormMain.UserPrivilege[1];

            checkBox11.Checked = permission[0] == '1';
            // Character 1 packs two boxes. '1' checks both, '2' checks only checkBox12, and '3'
            // checks only checkBox12a. Any other character, such as '0', checks neither. For
            // example, "030000000" leaves checkBox12 clear and checks checkBox12a.
            checkBox12.Checked = permission[1] == '1' || permission[1] == '2';
            checkBox12a.Checked = permission[1] == '1' || permission[1] == '3';
            checkBox13.Checked = permission[2] == '1';
            checkBox14.Checked = permission[3] == '1';
            checkBox15.Checked = permission[4] == '1';
            checkBox16.Checked = permission[5] == '1';
            checkBox17.Checked = permission[6] == '1';
            checkBox18.Checked = permission[7] == '1';
            checkBox19.Checked = permission[8] == '1';

            permission = FormMain.UserPrivilege[2];
            checkBox21.Checked = permission[0] == '1';
            checkBox22.Checked = permission[1] == '1' || permission[1] == '2';
            checkBox22a.Checked = permission[1] == '1' || permission[1] == '3';
            checkBox23.Checked = permission[2] == '1';
            checkBox24.Checked = permission[3] == '1';
            checkBox25.Checked = permission[4] == '1';
            checkBox26.Checked = permission[5] == '1';
            checkBox27.Checked = permission[6] == '1';
            checkBox28.Checked = permission[7] == '1';
            checkBox29.Checked = permission[8] == '1';

            permission = FormMain.UserPrivilege[3];
            checkBox31.Checked = permission[0] == '1';
            checkBox32.Checked = permission[1] == '1' || permission[1] == '2';
            checkBox32a.Checked = permission[1] == '1' || permission[1] == '3';
            checkBox33.Checked = permission[2] == '1';
            checkBox34.Checked = permission[3] == '1';
            checkBox35.Checked = permission[4] == '1';
            checkBox36.Checked = permission[5] == '1';
            checkBox37.Checked = permission[6] == '1';
            checkBox38.Checked = permission[7] == '1';
            checkBox39.Checked = permission[8] == '1';

            permission = FormMain.UserPrivilege[4];
            checkBox41.Checked = permission[0] == '1';
            checkBox42.Checked = permission[1] == '1' || permission[1] == '2';
            checkBox42a.Checked = permission[1] == '1' || permission[1] == '3';
            checkBox43.Checked = permission[2] == '1';
            checkBox44.Checked = permission[3] == '1';
            checkBox45.Checked = permission[4] == '1';
            checkBox46.Checked = permission[5] == '1';
            checkBox47.Checked = permission[6] == '1';
            checkBox48.Checked = permission[7] == '1';
            checkBox49.Checked = permission[8] == '1';

            permission = FormMain.UserPrivilege[5];
            checkBox51.Checked = permission[0] == '1';
            checkBox52.Checked = permission[1] == '1' || permission[1] == '2';
            checkBox52a.Checked = permission[1] == '1' || permission[1] == '3';
            checkBox53.Checked = permission[2] == '1';
            checkBox54.Checked = permission[3] == '1';
            checkBox55.Checked = permission[4] == '1';
            checkBox56.Checked = permission[5] == '1';
            checkBox57.Checked = permission[6] == '1';
            checkBox58.Checked = permission[7] == '1';
            checkBox59.Checked = permission[8] == '1';

            permission = FormMain.UserPrivilege[6];
            checkBox61.Checked = permission[0] == '1';
            checkBox62.Checked = permission[1] == '1' || permission[1] == '2';
            checkBox62a.Checked = permission[1] == '1' || permission[1] == '3';
            checkBox63.Checked = permission[2] == '1';
            checkBox64.Checked = permission[3] == '1';
            checkBox65.Checked = permission[4] == '1';
            checkBox66.Checked = permission[5] == '1';
            checkBox67.Checked = permission[6] == '1';
            checkBox68.Checked = permission[7] == '1';
            checkBox69.Checked = permission[8] == '1';

            // TabletPrivilege must hold at least five entries.
            checkBox1.Checked = FormMain.TabletPrivilege[0];
            checkBox2.Checked = FormMain.TabletPrivilege[1];
            checkBox3.Checked = FormMain.TabletPrivilege[2];
            checkBox4.Checked = FormMain.TabletPrivilege[3];
            checkBox5.Checked = FormMain.TabletPrivilege[4];

            // Set only after every box is loaded, so from here on only later toggles set the edit
            // flags.
            _isDoneLoading = true;
        }

        /// <summary>
        /// Saves rows 1 to 6 in order, then the tablet row, each only if its flag is set, so
        /// unchanged rows keep their stored strings. Toggling a box and toggling it back still
        /// counts as an edit.
        /// </summary>
        private void buttonAccept_Click(object sender, EventArgs e)
        {
            // Row 1's boxes are created disabled, so the user can't toggle them on this form.
            if (editing1)
            {
                // Reverses the constructor's decoding of character 1: both boxes give 1, only
                // checkBox12 gives 2, only checkBox12a gives 3, and neither leaves 0.
                var value = 0;
                if (checkBox12.Checked == true && checkBox12a.Checked == true) value = 1;
                if (checkBox12.Checked == true && checkBox12a.Checked == false) value = 2;
                if (checkBox12.Checked == false && checkBox12a.Checked == true) value = 3;

                // Convert.ToInt32 turns each bool into 0 or 1, and value is a single digit, so the
                // result is nine digits. Example: 11 and 12 checked, with 12a and the rest clear,
                // gives "120000000". The in-memory string is replaced before the database write.
                // If updateConfigString throws, FormMain already holds the new value, later rows
                // go unsaved and the form stays open.
                FormMain.UserPrivilege[1] = "" + Convert.ToInt32(checkBox11.Checked) + value + Convert.ToInt32(checkBox13.Checked) + Convert.ToInt32(checkBox14.Checked) + Convert.ToInt32(checkBox15.Checked) + Convert.ToInt32(checkBox16.Checked) + Convert.ToInt32(checkBox17.Checked) + Convert.ToInt32(checkBox18.Checked) + Convert.ToInt32(checkBox19.Checked);
                FormMain.db.updateConfigString("1_Privilege", FormMain.UserPrivilege[1]);
            }

            if (editing2)
            {
                var value = 0;
                if (checkBox22.Checked == true && checkBox22a.Checked == true) value = 1;
                if (checkBox22.Checked == true && checkBox22a.Checked == false) value = 2;
                if (checkBox22.Checked == false && checkBox22a.Checked == true) value = 3;

                FormMain.UserPrivilege[2] = "" + Convert.ToInt32(checkBox21.Checked) + value + Convert.ToInt32(checkBox23.Checked) + Convert.ToInt32(checkBox24.Checked) + Convert.ToInt32(checkBox25.Checked) + Convert.ToInt32(checkBox26.Checked) + Convert.ToInt32(checkBox27.Checked) + Convert.ToInt32(checkBox28.Checked) + Convert.ToInt32(checkBox29.Checked);
                FormMain.db.updateConfigString("2_Privilege", FormMain.UserPrivilege[2]);
            }

            if (editing3)
            {
                var value = 0;
                if (checkBox32.Checked == true && checkBox32a.Checked == true) value = 1;
                if (checkBox32.Checked == true && checkBox32a.Checked == false) value = 2;
                if (checkBox32.Checked == false && checkBox32a.Checked == true) value = 3;

                FormMain.UserPrivilege[3] = "" + Convert.ToInt32(checkBox31.Checked) + value + Convert.ToInt32(checkBox33.Checked) + Convert.ToInt32(checkBox34.Checked) + Convert.ToInt32(checkBox35.Checked) + Convert.ToInt32(checkBox36.Checked) + Convert.ToInt32(checkBox37.Checked) + Convert.ToInt32(checkBox38.Checked) + Convert.ToInt32(checkBox39.Checked);
                FormMain.db.updateConfigString("3_Privilege", FormMain.UserPrivilege[3]);
            }

            if (editing4)
            {
                var value = 0;
                if (checkBox42.Checked == true && checkBox42a.Checked == true) value = 1;
                if (checkBox42.Checked == true && checkBox42a.Checked == false) value = 2;
                if (checkBox42.Checked == false && checkBox42a.Checked == true) value = 3;

                FormMain.UserPrivilege[4] = "" + Convert.ToInt32(checkBox41.Checked) + value + Convert.ToInt32(checkBox43.Checked) + Convert.ToInt32(checkBox44.Checked) + Convert.ToInt32(checkBox45.Checked) + Convert.ToInt32(checkBox46.Checked) + Convert.ToInt32(checkBox47.Checked) + Convert.ToInt32(checkBox48.Checked) + Convert.ToInt32(checkBox49.Checked);
                FormMain.db.updateConfigString("4_Privilege", FormMain.UserPrivilege[4]);
            }

            if (editing5)
            {
                var value = 0;
                if (checkBox52.Checked == true && checkBox52a.Checked == true) value = 1;
                if (checkBox52.Checked == true && checkBox52a.Checked == false) value = 2;
                if (checkBox52.Checked == false && checkBox52a.Checked == true) value = 3;

                FormMain.UserPrivilege[5] = "" + Convert.ToInt32(checkBox51.Checked) + value + Convert.ToInt32(checkBox53.Checked) + Convert.ToInt32(checkBox54.Checked) + Convert.ToInt32(checkBox55.Checked) + Convert.ToInt32(checkBox56.Checked) + Convert.ToInt32(checkBox57.Checked) + Convert.ToInt32(checkBox58.Checked) + Convert.ToInt32(checkBox59.Checked);
                FormMain.db.updateConfigString("5_Privilege", FormMain.UserPrivilege[5]);
            }

            if (editing6)
            {
                var value = 0;
                if (checkBox62.Checked == true && checkBox62a.Checked == true) value = 1;
                if (checkBox62.Checked == true && checkBox62a.Checked == false) value = 2;
                if (checkBox62.Checked == false && checkBox62a.Checked == true) value = 3;

                FormMain.UserPrivilege[6] = "" + Convert.ToInt32(checkBox61.Checked) + value + Convert.ToInt32(checkBox63.Checked) + Convert.ToInt32(checkBox64.Checked) + Convert.ToInt32(checkBox65.Checked) + Convert.ToInt32(checkBox66.Checked) + Convert.ToInt32(checkBox67.Checked) + Convert.ToInt32(checkBox68.Checked) + Convert.ToInt32(checkBox69.Checked);
                FormMain.db.updateConfigString("6_Privilege", FormMain.UserPrivilege[6]);
            }

            if (editing7)
            {
                // Packs the boxes as five 0/1 digits, e.g. "10010" when boxes 1 and 4 are checked.
                // The digits are stored as a string, while FormMain.TabletPrivilege keeps the
                // bools.
                string value = "" + Convert.ToInt32(checkBox1.Checked) + Convert.ToInt32(checkBox2.Checked) + Convert.ToInt32(checkBox3.Checked) + Convert.ToInt32(checkBox4.Checked) + Convert.ToInt32(checkBox5.Checked);
                FormMain.TabletPrivilege[0] = checkBox1.Checked;
                FormMain.TabletPrivilege[1] = checkBox2.Checked;
                FormMain.TabletPrivilege[2] = checkBox3.Checked;
                FormMain.TabletPrivilege[3] = checkBox4.Checked;
                FormMain.TabletPrivilege[4] = checkBox5.Checked;

                FormMain.db.updateConfigString("Tablet_Privilege", value);
            }

            // Reached only after every edited row has been written.
            Close();
        }

        /// <summary>
        /// Leaves FormMain and the database as they were, even if boxes were toggled.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shared by every box in row 2 (checkBox21 to checkBox29 and checkBox22a), so any toggle
        /// there marks the whole row to be saved.
        /// </summary>
        private void checkBox21_CheckedChanged(object sender, EventArgs e)
        {
            if (!_isDoneLoading) return;

            editing2 = true;
        }

        /// <summary>
        /// Shared by every row 1 box, including checkBox12a.
        /// </summary>
        private void checkBox11_CheckedChanged(object sender, EventArgs e)
        {
            if (!_isDoneLoading) return;

            editing1 = true;
        }

        /// <summary>
        /// Shared by every row 3 box, including checkBox32a.
        /// </summary>
        private void checkBox31_CheckedChanged(object sender, EventArgs e)
        {
            if (!_isDoneLoading) return;

            editing3 = true;
        }

        /// <summary>
        /// Shared by every row 4 box, including checkBox42a.
        /// </summary>
        private void checkBox41_CheckedChanged(object sender, EventArgs e)
        {
            if (!_isDoneLoading) return;

            editing4 = true;
        }

        /// <summary>
        /// Shared by every row 5 box, including checkBox52a.
        /// </summary>
        private void checkBox51_CheckedChanged(object sender, EventArgs e)
        {
            if (!_isDoneLoading) return;

            editing5 = true;
        }

        /// <summary>
        /// Shared by every row 6 box, including checkBox62a.
        /// </summary>
        private void checkBox61_CheckedChanged(object sender, EventArgs e)
        {
            if (!_isDoneLoading) return;

            editing6 = true;
        }

        /// <summary>
        /// Shared by tablet boxes checkBox1 to checkBox5.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (!_isDoneLoading) return;

            editing7 = true;
        }

        /// <summary>
        /// Releases the components container if one was created, then lets the base Form dispose
        /// the child controls.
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
        /// Builds and places every control and wires each box's CheckedChanged to its row handler
        /// before the constructor sets Checked, which is why the load guard is needed. panel1 and
        /// panel2 are created hidden. The boxes they hold, including most of rows 5 and 6 and every
        /// row's 4th and 8th boxes, are still loaded and saved but can't be seen. buttonClose has
        /// no Click handler: it sets DialogResult.Cancel and is the form's CancelButton, so Escape
        /// presses it. The form is borderless, top-most, centred on screen and kept off the
        /// taskbar.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPrivilege));
            buttonClose = new Button();
            labelTitle = new Label();
            label1 = new Label();
            buttonAccept = new Button();
            buttonCancel = new Button();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            label7 = new Label();
            label8 = new Label();
            label9 = new Label();
            label10 = new Label();
            label11 = new Label();
            label12 = new Label();
            label13 = new Label();
            label14 = new Label();
            label15 = new Label();
            label16 = new Label();
            label17 = new Label();
            label18 = new Label();
            label19 = new Label();
            checkBox11 = new CheckBox();
            checkBox12 = new CheckBox();
            checkBox13 = new CheckBox();
            checkBox14 = new CheckBox();
            checkBox15 = new CheckBox();
            checkBox16 = new CheckBox();
            checkBox26 = new CheckBox();
            checkBox25 = new CheckBox();
            checkBox24 = new CheckBox();
            checkBox23 = new CheckBox();
            checkBox22 = new CheckBox();
            checkBox21 = new CheckBox();
            checkBox36 = new CheckBox();
            checkBox35 = new CheckBox();
            checkBox34 = new CheckBox();
            checkBox33 = new CheckBox();
            checkBox32 = new CheckBox();
            checkBox31 = new CheckBox();
            checkBox46 = new CheckBox();
            checkBox45 = new CheckBox();
            checkBox44 = new CheckBox();
            checkBox43 = new CheckBox();
            checkBox42 = new CheckBox();
            checkBox41 = new CheckBox();
            checkBox56 = new CheckBox();
            checkBox55 = new CheckBox();
            checkBox54 = new CheckBox();
            checkBox53 = new CheckBox();
            checkBox52 = new CheckBox();
            checkBox51 = new CheckBox();
            checkBox66 = new CheckBox();
            checkBox65 = new CheckBox();
            checkBox64 = new CheckBox();
            checkBox63 = new CheckBox();
            checkBox62 = new CheckBox();
            checkBox61 = new CheckBox();
            label20 = new Label();
            label21 = new Label();
            label22 = new Label();
            checkBox69 = new CheckBox();
            checkBox68 = new CheckBox();
            checkBox67 = new CheckBox();
            checkBox59 = new CheckBox();
            checkBox58 = new CheckBox();
            checkBox57 = new CheckBox();
            checkBox49 = new CheckBox();
            checkBox48 = new CheckBox();
            checkBox47 = new CheckBox();
            checkBox39 = new CheckBox();
            checkBox38 = new CheckBox();
            checkBox37 = new CheckBox();
            checkBox29 = new CheckBox();
            checkBox28 = new CheckBox();
            checkBox27 = new CheckBox();
            checkBox19 = new CheckBox();
            checkBox18 = new CheckBox();
            checkBox17 = new CheckBox();
            label23 = new Label();
            checkBox1 = new CheckBox();
            checkBox2 = new CheckBox();
            checkBox3 = new CheckBox();
            checkBox4 = new CheckBox();
            label24 = new Label();
            checkBoxCC6 = new CheckBox();
            checkBoxCC5 = new CheckBox();
            checkBoxCC4 = new CheckBox();
            checkBoxCC3 = new CheckBox();
            checkBoxCC2 = new CheckBox();
            checkBoxCC1 = new CheckBox();
            checkBox62a = new CheckBox();
            checkBox52a = new CheckBox();
            checkBox42a = new CheckBox();
            checkBox32a = new CheckBox();
            checkBox22a = new CheckBox();
            checkBox12a = new CheckBox();
            checkBox5 = new CheckBox();
            panel1 = new Panel();
            panel2 = new Panel();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            buttonClose.BackColor = Color.FromArgb(255, 128, 128);
            buttonClose.DialogResult = DialogResult.Cancel;
            buttonClose.FlatStyle = FlatStyle.Flat;
            buttonClose.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            buttonClose.ForeColor = Color.White;
            buttonClose.Location = new Point(615, 16);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new Size(62, 33);
            buttonClose.TabIndex = 18;
            buttonClose.Text = "X";
            buttonClose.UseVisualStyleBackColor = false;
            // 
            // labelTitle
            // 
            labelTitle.AutoSize = true;
            labelTitle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            labelTitle.ForeColor = Color.SteelBlue;
            labelTitle.Location = new Point(17, 9);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new Size(137, 15);
            labelTitle.TabIndex = 17;
            labelTitle.Text = "Phân quyền sử dụng";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(17, 36);
            label1.Name = "label1";
            label1.Size = new Size(176, 13);
            label1.TabIndex = 19;
            label1.Text = "Phân quyền theo vai trò người dùng";
            label1.Visible = false;
            // 
            // buttonAccept
            // 
            buttonAccept.BackgroundImage = ((Image)(resources.GetObject("buttonAccept.BackgroundImage")));
            buttonAccept.BackgroundImageLayout = ImageLayout.Stretch;
            buttonAccept.FlatAppearance.BorderSize = 0;
            buttonAccept.FlatStyle = FlatStyle.Flat;
            buttonAccept.ForeColor = Color.White;
            buttonAccept.Location = new Point(462, 219);
            buttonAccept.Name = "buttonAccept";
            buttonAccept.Size = new Size(100, 36);
            buttonAccept.TabIndex = 20;
            buttonAccept.Text = "Xác nhận";
            buttonAccept.UseVisualStyleBackColor = true;
            buttonAccept.Click += new EventHandler(buttonAccept_Click);
            // 
            // buttonCancel
            // 
            buttonCancel.BackgroundImage = ((Image)(resources.GetObject("buttonCancel.BackgroundImage")));
            buttonCancel.BackgroundImageLayout = ImageLayout.Stretch;
            buttonCancel.FlatAppearance.BorderSize = 0;
            buttonCancel.FlatStyle = FlatStyle.Flat;
            buttonCancel.ForeColor = Color.White;
            buttonCancel.Location = new Point(568, 219);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(100, 36);
            buttonCancel.TabIndex = 21;
            buttonCancel.Text = "Bỏ qua";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            // 
            // label2
            // 
            label2.BackColor = Color.SlateGray;
            label2.ForeColor = Color.White;
            label2.Location = new Point(20, 103);
            label2.Name = "label2";
            label2.Size = new Size(100, 25);
            label2.TabIndex = 22;
            label2.Text = "Quản trị";
            label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            label3.BackColor = Color.SlateGray;
            label3.ForeColor = Color.White;
            label3.Location = new Point(20, 129);
            label3.Name = "label3";
            label3.Size = new Size(100, 25);
            label3.TabIndex = 23;
            label3.Text = "Quản lý";
            label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            label4.BackColor = Color.SlateGray;
            label4.ForeColor = Color.White;
            label4.Location = new Point(20, 155);
            label4.Name = "label4";
            label4.Size = new Size(100, 25);
            label4.TabIndex = 24;
            label4.Text = "Kế toán";
            label4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            label5.BackColor = Color.SlateGray;
            label5.ForeColor = Color.White;
            label5.Location = new Point(20, 181);
            label5.Name = "label5";
            label5.Size = new Size(100, 25);
            label5.TabIndex = 25;
            label5.Text = "Thu ngân";
            label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            label6.BackColor = Color.SlateGray;
            label6.ForeColor = Color.White;
            label6.Location = new Point(3, 12);
            label6.Name = "label6";
            label6.Size = new Size(100, 25);
            label6.TabIndex = 26;
            label6.Text = "Chế biến";
            label6.TextAlign = ContentAlignment.MiddleCenter;
            label6.Visible = false;
            // 
            // label7
            // 
            label7.BackColor = Color.SlateGray;
            label7.ForeColor = Color.White;
            label7.Location = new Point(3, 38);
            label7.Name = "label7";
            label7.Size = new Size(100, 25);
            label7.TabIndex = 27;
            label7.Text = "Phục vụ";
            label7.TextAlign = ContentAlignment.MiddleCenter;
            label7.Visible = false;
            // 
            // label8
            // 
            label8.BackColor = Color.SlateGray;
            label8.ForeColor = Color.White;
            label8.Location = new Point(121, 65);
            label8.Name = "label8";
            label8.Size = new Size(78, 37);
            label8.TabIndex = 28;
            label8.Text = "Hủy món đã nhận/in";
            label8.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            label9.BackColor = Color.SlateGray;
            label9.ForeColor = Color.White;
            label9.Location = new Point(200, 65);
            label9.Name = "label9";
            label9.Size = new Size(78, 37);
            label9.TabIndex = 29;
            label9.Text = "Sửa xóa hoàn - In lại HĐơn";
            label9.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            label10.BackColor = Color.SlateGray;
            label10.ForeColor = Color.White;
            label10.Location = new Point(279, 65);
            label10.Name = "label10";
            label10.Size = new Size(78, 37);
            label10.TabIndex = 30;
            label10.Text = "Xem báo cáo bán hàng";
            label10.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            label11.BackColor = Color.SlateGray;
            label11.ForeColor = Color.White;
            label11.Location = new Point(3, 10);
            label11.Name = "label11";
            label11.Size = new Size(78, 37);
            label11.TabIndex = 31;
            label11.Text = "Quản lý kho, nguyên liệu";
            label11.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            label12.BackColor = Color.SlateGray;
            label12.ForeColor = Color.White;
            label12.Location = new Point(359, 65);
            label12.Name = "label12";
            label12.Size = new Size(78, 37);
            label12.TabIndex = 32;
            label12.Text = "Quản lý thu chi, tiền mặt";
            label12.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            label13.BackColor = Color.SlateGray;
            label13.ForeColor = Color.White;
            label13.Location = new Point(439, 65);
            label13.Name = "label13";
            label13.Size = new Size(78, 37);
            label13.TabIndex = 33;
            label13.Text = "Quản lý nhân viên";
            label13.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            label14.BackColor = Color.White;
            label14.Location = new Point(121, 103);
            label14.Name = "label14";
            label14.Size = new Size(556, 25);
            label14.TabIndex = 34;
            label14.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label15
            // 
            label15.BackColor = Color.White;
            label15.Location = new Point(121, 129);
            label15.Name = "label15";
            label15.Size = new Size(556, 25);
            label15.TabIndex = 35;
            label15.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            label16.BackColor = Color.White;
            label16.Location = new Point(121, 155);
            label16.Name = "label16";
            label16.Size = new Size(556, 25);
            label16.TabIndex = 36;
            label16.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            label17.BackColor = Color.White;
            label17.Location = new Point(121, 181);
            label17.Name = "label17";
            label17.Size = new Size(556, 25);
            label17.TabIndex = 37;
            label17.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            label18.BackColor = Color.White;
            label18.Location = new Point(104, 12);
            label18.Name = "label18";
            label18.Size = new Size(556, 25);
            label18.TabIndex = 38;
            label18.TextAlign = ContentAlignment.MiddleCenter;
            label18.Visible = false;
            // 
            // label19
            // 
            label19.BackColor = Color.White;
            label19.Location = new Point(104, 39);
            label19.Name = "label19";
            label19.Size = new Size(556, 25);
            label19.TabIndex = 39;
            label19.TextAlign = ContentAlignment.MiddleCenter;
            label19.Visible = false;
            // 
            // checkBox11
            // 
            checkBox11.AutoSize = true;
            checkBox11.BackColor = Color.White;
            checkBox11.Enabled = false;
            checkBox11.Location = new Point(154, 109);
            checkBox11.Name = "checkBox11";
            checkBox11.Size = new Size(15, 14);
            checkBox11.TabIndex = 40;
            checkBox11.UseVisualStyleBackColor = false;
            checkBox11.CheckedChanged += new EventHandler(checkBox11_CheckedChanged);
            // 
            // checkBox12
            // 
            checkBox12.AutoSize = true;
            checkBox12.BackColor = Color.White;
            checkBox12.Enabled = false;
            checkBox12.Location = new Point(224, 109);
            checkBox12.Name = "checkBox12";
            checkBox12.Size = new Size(15, 14);
            checkBox12.TabIndex = 41;
            checkBox12.UseVisualStyleBackColor = false;
            checkBox12.CheckedChanged += new EventHandler(checkBox11_CheckedChanged);
            // 
            // checkBox13
            // 
            checkBox13.AutoSize = true;
            checkBox13.BackColor = Color.White;
            checkBox13.Enabled = false;
            checkBox13.Location = new Point(312, 109);
            checkBox13.Name = "checkBox13";
            checkBox13.Size = new Size(15, 14);
            checkBox13.TabIndex = 42;
            checkBox13.UseVisualStyleBackColor = false;
            checkBox13.CheckedChanged += new EventHandler(checkBox11_CheckedChanged);
            // 
            // checkBox14
            // 
            checkBox14.AutoSize = true;
            checkBox14.BackColor = Color.White;
            checkBox14.Enabled = false;
            checkBox14.Location = new Point(36, 54);
            checkBox14.Name = "checkBox14";
            checkBox14.Size = new Size(15, 14);
            checkBox14.TabIndex = 43;
            checkBox14.UseVisualStyleBackColor = false;
            checkBox14.CheckedChanged += new EventHandler(checkBox11_CheckedChanged);
            // 
            // checkBox15
            // 
            checkBox15.AutoSize = true;
            checkBox15.BackColor = Color.White;
            checkBox15.Enabled = false;
            checkBox15.Location = new Point(392, 109);
            checkBox15.Name = "checkBox15";
            checkBox15.Size = new Size(15, 14);
            checkBox15.TabIndex = 44;
            checkBox15.UseVisualStyleBackColor = false;
            checkBox15.CheckedChanged += new EventHandler(checkBox11_CheckedChanged);
            // 
            // checkBox16
            // 
            checkBox16.AutoSize = true;
            checkBox16.BackColor = Color.White;
            checkBox16.Enabled = false;
            checkBox16.Location = new Point(472, 109);
            checkBox16.Name = "checkBox16";
            checkBox16.Size = new Size(15, 14);
            checkBox16.TabIndex = 45;
            checkBox16.UseVisualStyleBackColor = false;
            checkBox16.CheckedChanged += new EventHandler(checkBox11_CheckedChanged);
            // 
            // checkBox26
            // 
            checkBox26.AutoSize = true;
            checkBox26.BackColor = Color.White;
            checkBox26.Location = new Point(472, 135);
            checkBox26.Name = "checkBox26";
            checkBox26.Size = new Size(15, 14);
            checkBox26.TabIndex = 51;
            checkBox26.UseVisualStyleBackColor = false;
            checkBox26.CheckedChanged += new EventHandler(checkBox21_CheckedChanged);
            // 
            // checkBox25
            // 
            checkBox25.AutoSize = true;
            checkBox25.BackColor = Color.White;
            checkBox25.Location = new Point(392, 135);
            checkBox25.Name = "checkBox25";
            checkBox25.Size = new Size(15, 14);
            checkBox25.TabIndex = 50;
            checkBox25.UseVisualStyleBackColor = false;
            checkBox25.CheckedChanged += new EventHandler(checkBox21_CheckedChanged);
            // 
            // checkBox24
            // 
            checkBox24.AutoSize = true;
            checkBox24.BackColor = Color.White;
            checkBox24.Location = new Point(36, 80);
            checkBox24.Name = "checkBox24";
            checkBox24.Size = new Size(15, 14);
            checkBox24.TabIndex = 49;
            checkBox24.UseVisualStyleBackColor = false;
            checkBox24.CheckedChanged += new EventHandler(checkBox21_CheckedChanged);
            // 
            // checkBox23
            // 
            checkBox23.AutoSize = true;
            checkBox23.BackColor = Color.White;
            checkBox23.Location = new Point(312, 135);
            checkBox23.Name = "checkBox23";
            checkBox23.Size = new Size(15, 14);
            checkBox23.TabIndex = 48;
            checkBox23.UseVisualStyleBackColor = false;
            checkBox23.CheckedChanged += new EventHandler(checkBox21_CheckedChanged);
            // 
            // checkBox22
            // 
            checkBox22.AutoSize = true;
            checkBox22.BackColor = Color.White;
            checkBox22.Location = new Point(224, 135);
            checkBox22.Name = "checkBox22";
            checkBox22.Size = new Size(15, 14);
            checkBox22.TabIndex = 47;
            checkBox22.UseVisualStyleBackColor = false;
            checkBox22.CheckedChanged += new EventHandler(checkBox21_CheckedChanged);
            // 
            // checkBox21
            // 
            checkBox21.AutoSize = true;
            checkBox21.BackColor = Color.White;
            checkBox21.Location = new Point(154, 135);
            checkBox21.Name = "checkBox21";
            checkBox21.Size = new Size(15, 14);
            checkBox21.TabIndex = 46;
            checkBox21.UseVisualStyleBackColor = false;
            checkBox21.CheckedChanged += new EventHandler(checkBox21_CheckedChanged);
            // 
            // checkBox36
            // 
            checkBox36.AutoSize = true;
            checkBox36.BackColor = Color.White;
            checkBox36.Location = new Point(472, 161);
            checkBox36.Name = "checkBox36";
            checkBox36.Size = new Size(15, 14);
            checkBox36.TabIndex = 57;
            checkBox36.UseVisualStyleBackColor = false;
            checkBox36.CheckedChanged += new EventHandler(checkBox31_CheckedChanged);
            // 
            // checkBox35
            // 
            checkBox35.AutoSize = true;
            checkBox35.BackColor = Color.White;
            checkBox35.Location = new Point(392, 161);
            checkBox35.Name = "checkBox35";
            checkBox35.Size = new Size(15, 14);
            checkBox35.TabIndex = 56;
            checkBox35.UseVisualStyleBackColor = false;
            checkBox35.CheckedChanged += new EventHandler(checkBox31_CheckedChanged);
            // 
            // checkBox34
            // 
            checkBox34.AutoSize = true;
            checkBox34.BackColor = Color.White;
            checkBox34.Location = new Point(36, 106);
            checkBox34.Name = "checkBox34";
            checkBox34.Size = new Size(15, 14);
            checkBox34.TabIndex = 55;
            checkBox34.UseVisualStyleBackColor = false;
            checkBox34.CheckedChanged += new EventHandler(checkBox31_CheckedChanged);
            // 
            // checkBox33
            // 
            checkBox33.AutoSize = true;
            checkBox33.BackColor = Color.White;
            checkBox33.Location = new Point(312, 161);
            checkBox33.Name = "checkBox33";
            checkBox33.Size = new Size(15, 14);
            checkBox33.TabIndex = 54;
            checkBox33.UseVisualStyleBackColor = false;
            checkBox33.CheckedChanged += new EventHandler(checkBox31_CheckedChanged);
            // 
            // checkBox32
            // 
            checkBox32.AutoSize = true;
            checkBox32.BackColor = Color.White;
            checkBox32.Location = new Point(224, 161);
            checkBox32.Name = "checkBox32";
            checkBox32.Size = new Size(15, 14);
            checkBox32.TabIndex = 53;
            checkBox32.UseVisualStyleBackColor = false;
            checkBox32.CheckedChanged += new EventHandler(checkBox31_CheckedChanged);
            // 
            // checkBox31
            // 
            checkBox31.AutoSize = true;
            checkBox31.BackColor = Color.White;
            checkBox31.Location = new Point(154, 161);
            checkBox31.Name = "checkBox31";
            checkBox31.Size = new Size(15, 14);
            checkBox31.TabIndex = 52;
            checkBox31.UseVisualStyleBackColor = false;
            checkBox31.CheckedChanged += new EventHandler(checkBox31_CheckedChanged);
            // 
            // checkBox46
            // 
            checkBox46.AutoSize = true;
            checkBox46.BackColor = Color.White;
            checkBox46.Location = new Point(472, 187);
            checkBox46.Name = "checkBox46";
            checkBox46.Size = new Size(15, 14);
            checkBox46.TabIndex = 63;
            checkBox46.UseVisualStyleBackColor = false;
            checkBox46.CheckedChanged += new EventHandler(checkBox41_CheckedChanged);
            // 
            // checkBox45
            // 
            checkBox45.AutoSize = true;
            checkBox45.BackColor = Color.White;
            checkBox45.Location = new Point(392, 187);
            checkBox45.Name = "checkBox45";
            checkBox45.Size = new Size(15, 14);
            checkBox45.TabIndex = 62;
            checkBox45.UseVisualStyleBackColor = false;
            checkBox45.CheckedChanged += new EventHandler(checkBox41_CheckedChanged);
            // 
            // checkBox44
            // 
            checkBox44.AutoSize = true;
            checkBox44.BackColor = Color.White;
            checkBox44.Location = new Point(36, 132);
            checkBox44.Name = "checkBox44";
            checkBox44.Size = new Size(15, 14);
            checkBox44.TabIndex = 61;
            checkBox44.UseVisualStyleBackColor = false;
            checkBox44.CheckedChanged += new EventHandler(checkBox41_CheckedChanged);
            // 
            // checkBox43
            // 
            checkBox43.AutoSize = true;
            checkBox43.BackColor = Color.White;
            checkBox43.Location = new Point(312, 187);
            checkBox43.Name = "checkBox43";
            checkBox43.Size = new Size(15, 14);
            checkBox43.TabIndex = 60;
            checkBox43.UseVisualStyleBackColor = false;
            checkBox43.CheckedChanged += new EventHandler(checkBox41_CheckedChanged);
            // 
            // checkBox42
            // 
            checkBox42.AutoSize = true;
            checkBox42.BackColor = Color.White;
            checkBox42.Location = new Point(224, 187);
            checkBox42.Name = "checkBox42";
            checkBox42.Size = new Size(15, 14);
            checkBox42.TabIndex = 59;
            checkBox42.UseVisualStyleBackColor = false;
            checkBox42.CheckedChanged += new EventHandler(checkBox41_CheckedChanged);
            // 
            // checkBox41
            // 
            checkBox41.AutoSize = true;
            checkBox41.BackColor = Color.White;
            checkBox41.Location = new Point(154, 187);
            checkBox41.Name = "checkBox41";
            checkBox41.Size = new Size(15, 14);
            checkBox41.TabIndex = 58;
            checkBox41.UseVisualStyleBackColor = false;
            checkBox41.CheckedChanged += new EventHandler(checkBox41_CheckedChanged);
            // 
            // checkBox56
            // 
            checkBox56.AutoSize = true;
            checkBox56.BackColor = Color.White;
            checkBox56.Location = new Point(455, 18);
            checkBox56.Name = "checkBox56";
            checkBox56.Size = new Size(15, 14);
            checkBox56.TabIndex = 69;
            checkBox56.UseVisualStyleBackColor = false;
            checkBox56.Visible = false;
            checkBox56.CheckedChanged += new EventHandler(checkBox51_CheckedChanged);
            // 
            // checkBox55
            // 
            checkBox55.AutoSize = true;
            checkBox55.BackColor = Color.White;
            checkBox55.Location = new Point(375, 18);
            checkBox55.Name = "checkBox55";
            checkBox55.Size = new Size(15, 14);
            checkBox55.TabIndex = 68;
            checkBox55.UseVisualStyleBackColor = false;
            checkBox55.Visible = false;
            checkBox55.CheckedChanged += new EventHandler(checkBox51_CheckedChanged);
            // 
            // checkBox54
            // 
            checkBox54.AutoSize = true;
            checkBox54.BackColor = Color.White;
            checkBox54.Location = new Point(36, 158);
            checkBox54.Name = "checkBox54";
            checkBox54.Size = new Size(15, 14);
            checkBox54.TabIndex = 67;
            checkBox54.UseVisualStyleBackColor = false;
            checkBox54.CheckedChanged += new EventHandler(checkBox51_CheckedChanged);
            // 
            // checkBox53
            // 
            checkBox53.AutoSize = true;
            checkBox53.BackColor = Color.White;
            checkBox53.Location = new Point(295, 18);
            checkBox53.Name = "checkBox53";
            checkBox53.Size = new Size(15, 14);
            checkBox53.TabIndex = 66;
            checkBox53.UseVisualStyleBackColor = false;
            checkBox53.Visible = false;
            checkBox53.CheckedChanged += new EventHandler(checkBox51_CheckedChanged);
            // 
            // checkBox52
            // 
            checkBox52.AutoSize = true;
            checkBox52.BackColor = Color.White;
            checkBox52.Location = new Point(207, 18);
            checkBox52.Name = "checkBox52";
            checkBox52.Size = new Size(15, 14);
            checkBox52.TabIndex = 65;
            checkBox52.UseVisualStyleBackColor = false;
            checkBox52.Visible = false;
            checkBox52.CheckedChanged += new EventHandler(checkBox51_CheckedChanged);
            // 
            // checkBox51
            // 
            checkBox51.AutoSize = true;
            checkBox51.BackColor = Color.White;
            checkBox51.Location = new Point(137, 18);
            checkBox51.Name = "checkBox51";
            checkBox51.Size = new Size(15, 14);
            checkBox51.TabIndex = 64;
            checkBox51.UseVisualStyleBackColor = false;
            checkBox51.Visible = false;
            checkBox51.CheckedChanged += new EventHandler(checkBox51_CheckedChanged);
            // 
            // checkBox66
            // 
            checkBox66.AutoSize = true;
            checkBox66.BackColor = Color.White;
            checkBox66.Location = new Point(455, 45);
            checkBox66.Name = "checkBox66";
            checkBox66.Size = new Size(15, 14);
            checkBox66.TabIndex = 75;
            checkBox66.UseVisualStyleBackColor = false;
            checkBox66.Visible = false;
            checkBox66.CheckedChanged += new EventHandler(checkBox61_CheckedChanged);
            // 
            // checkBox65
            // 
            checkBox65.AutoSize = true;
            checkBox65.BackColor = Color.White;
            checkBox65.Location = new Point(375, 45);
            checkBox65.Name = "checkBox65";
            checkBox65.Size = new Size(15, 14);
            checkBox65.TabIndex = 74;
            checkBox65.UseVisualStyleBackColor = false;
            checkBox65.Visible = false;
            checkBox65.CheckedChanged += new EventHandler(checkBox61_CheckedChanged);
            // 
            // checkBox64
            // 
            checkBox64.AutoSize = true;
            checkBox64.BackColor = Color.White;
            checkBox64.Location = new Point(36, 184);
            checkBox64.Name = "checkBox64";
            checkBox64.Size = new Size(15, 14);
            checkBox64.TabIndex = 73;
            checkBox64.UseVisualStyleBackColor = false;
            checkBox64.CheckedChanged += new EventHandler(checkBox61_CheckedChanged);
            // 
            // checkBox63
            // 
            checkBox63.AutoSize = true;
            checkBox63.BackColor = Color.White;
            checkBox63.Location = new Point(295, 45);
            checkBox63.Name = "checkBox63";
            checkBox63.Size = new Size(15, 14);
            checkBox63.TabIndex = 72;
            checkBox63.UseVisualStyleBackColor = false;
            checkBox63.Visible = false;
            checkBox63.CheckedChanged += new EventHandler(checkBox61_CheckedChanged);
            // 
            // checkBox62
            // 
            checkBox62.AutoSize = true;
            checkBox62.BackColor = Color.White;
            checkBox62.Location = new Point(207, 45);
            checkBox62.Name = "checkBox62";
            checkBox62.Size = new Size(15, 14);
            checkBox62.TabIndex = 71;
            checkBox62.UseVisualStyleBackColor = false;
            checkBox62.Visible = false;
            checkBox62.CheckedChanged += new EventHandler(checkBox61_CheckedChanged);
            // 
            // checkBox61
            // 
            checkBox61.AutoSize = true;
            checkBox61.BackColor = Color.White;
            checkBox61.Location = new Point(137, 45);
            checkBox61.Name = "checkBox61";
            checkBox61.Size = new Size(15, 14);
            checkBox61.TabIndex = 70;
            checkBox61.UseVisualStyleBackColor = false;
            checkBox61.Visible = false;
            checkBox61.CheckedChanged += new EventHandler(checkBox61_CheckedChanged);
            // 
            // label20
            // 
            label20.BackColor = Color.SlateGray;
            label20.ForeColor = Color.White;
            label20.Location = new Point(599, 65);
            label20.Name = "label20";
            label20.Size = new Size(78, 37);
            label20.TabIndex = 78;
            label20.Text = "Thiết lập hệ thống";
            label20.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label21
            // 
            label21.BackColor = Color.SlateGray;
            label21.ForeColor = Color.White;
            label21.Location = new Point(87, 10);
            label21.Name = "label21";
            label21.Size = new Size(78, 37);
            label21.TabIndex = 77;
            label21.Text = "Cài đặt kinh doanh";
            label21.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label22
            // 
            label22.BackColor = Color.SlateGray;
            label22.ForeColor = Color.White;
            label22.Location = new Point(519, 65);
            label22.Name = "label22";
            label22.Size = new Size(78, 37);
            label22.TabIndex = 76;
            label22.Text = "Quản lý khách hàng";
            label22.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // checkBox69
            // 
            checkBox69.AutoSize = true;
            checkBox69.BackColor = Color.White;
            checkBox69.Location = new Point(615, 45);
            checkBox69.Name = "checkBox69";
            checkBox69.Size = new Size(15, 14);
            checkBox69.TabIndex = 96;
            checkBox69.UseVisualStyleBackColor = false;
            checkBox69.Visible = false;
            checkBox69.CheckedChanged += new EventHandler(checkBox61_CheckedChanged);
            // 
            // checkBox68
            // 
            checkBox68.AutoSize = true;
            checkBox68.BackColor = Color.White;
            checkBox68.Location = new Point(120, 184);
            checkBox68.Name = "checkBox68";
            checkBox68.Size = new Size(15, 14);
            checkBox68.TabIndex = 95;
            checkBox68.UseVisualStyleBackColor = false;
            checkBox68.CheckedChanged += new EventHandler(checkBox61_CheckedChanged);
            // 
            // checkBox67
            // 
            checkBox67.AutoSize = true;
            checkBox67.BackColor = Color.White;
            checkBox67.Location = new Point(535, 45);
            checkBox67.Name = "checkBox67";
            checkBox67.Size = new Size(15, 14);
            checkBox67.TabIndex = 94;
            checkBox67.UseVisualStyleBackColor = false;
            checkBox67.Visible = false;
            checkBox67.CheckedChanged += new EventHandler(checkBox61_CheckedChanged);
            // 
            // checkBox59
            // 
            checkBox59.AutoSize = true;
            checkBox59.BackColor = Color.White;
            checkBox59.Location = new Point(615, 18);
            checkBox59.Name = "checkBox59";
            checkBox59.Size = new Size(15, 14);
            checkBox59.TabIndex = 93;
            checkBox59.UseVisualStyleBackColor = false;
            checkBox59.Visible = false;
            checkBox59.CheckedChanged += new EventHandler(checkBox51_CheckedChanged);
            // 
            // checkBox58
            // 
            checkBox58.AutoSize = true;
            checkBox58.BackColor = Color.White;
            checkBox58.Location = new Point(120, 158);
            checkBox58.Name = "checkBox58";
            checkBox58.Size = new Size(15, 14);
            checkBox58.TabIndex = 92;
            checkBox58.UseVisualStyleBackColor = false;
            checkBox58.CheckedChanged += new EventHandler(checkBox51_CheckedChanged);
            // 
            // checkBox57
            // 
            checkBox57.AutoSize = true;
            checkBox57.BackColor = Color.White;
            checkBox57.Location = new Point(535, 18);
            checkBox57.Name = "checkBox57";
            checkBox57.Size = new Size(15, 14);
            checkBox57.TabIndex = 91;
            checkBox57.UseVisualStyleBackColor = false;
            checkBox57.Visible = false;
            checkBox57.CheckedChanged += new EventHandler(checkBox51_CheckedChanged);
            // 
            // checkBox49
            // 
            checkBox49.AutoSize = true;
            checkBox49.BackColor = Color.White;
            checkBox49.Location = new Point(632, 187);
            checkBox49.Name = "checkBox49";
            checkBox49.Size = new Size(15, 14);
            checkBox49.TabIndex = 90;
            checkBox49.UseVisualStyleBackColor = false;
            checkBox49.CheckedChanged += new EventHandler(checkBox41_CheckedChanged);
            // 
            // checkBox48
            // 
            checkBox48.AutoSize = true;
            checkBox48.BackColor = Color.White;
            checkBox48.Location = new Point(120, 132);
            checkBox48.Name = "checkBox48";
            checkBox48.Size = new Size(15, 14);
            checkBox48.TabIndex = 89;
            checkBox48.UseVisualStyleBackColor = false;
            checkBox48.CheckedChanged += new EventHandler(checkBox41_CheckedChanged);
            // 
            // checkBox47
            // 
            checkBox47.AutoSize = true;
            checkBox47.BackColor = Color.White;
            checkBox47.Location = new Point(552, 187);
            checkBox47.Name = "checkBox47";
            checkBox47.Size = new Size(15, 14);
            checkBox47.TabIndex = 88;
            checkBox47.UseVisualStyleBackColor = false;
            checkBox47.CheckedChanged += new EventHandler(checkBox41_CheckedChanged);
            // 
            // checkBox39
            // 
            checkBox39.AutoSize = true;
            checkBox39.BackColor = Color.White;
            checkBox39.Location = new Point(632, 161);
            checkBox39.Name = "checkBox39";
            checkBox39.Size = new Size(15, 14);
            checkBox39.TabIndex = 87;
            checkBox39.UseVisualStyleBackColor = false;
            checkBox39.CheckedChanged += new EventHandler(checkBox31_CheckedChanged);
            // 
            // checkBox38
            // 
            checkBox38.AutoSize = true;
            checkBox38.BackColor = Color.White;
            checkBox38.Location = new Point(120, 106);
            checkBox38.Name = "checkBox38";
            checkBox38.Size = new Size(15, 14);
            checkBox38.TabIndex = 86;
            checkBox38.UseVisualStyleBackColor = false;
            checkBox38.CheckedChanged += new EventHandler(checkBox31_CheckedChanged);
            // 
            // checkBox37
            // 
            checkBox37.AutoSize = true;
            checkBox37.BackColor = Color.White;
            checkBox37.Location = new Point(552, 161);
            checkBox37.Name = "checkBox37";
            checkBox37.Size = new Size(15, 14);
            checkBox37.TabIndex = 85;
            checkBox37.UseVisualStyleBackColor = false;
            checkBox37.CheckedChanged += new EventHandler(checkBox31_CheckedChanged);
            // 
            // checkBox29
            // 
            checkBox29.AutoSize = true;
            checkBox29.BackColor = Color.White;
            checkBox29.Location = new Point(632, 135);
            checkBox29.Name = "checkBox29";
            checkBox29.Size = new Size(15, 14);
            checkBox29.TabIndex = 84;
            checkBox29.UseVisualStyleBackColor = false;
            checkBox29.CheckedChanged += new EventHandler(checkBox21_CheckedChanged);
            // 
            // checkBox28
            // 
            checkBox28.AutoSize = true;
            checkBox28.BackColor = Color.White;
            checkBox28.Location = new Point(120, 80);
            checkBox28.Name = "checkBox28";
            checkBox28.Size = new Size(15, 14);
            checkBox28.TabIndex = 83;
            checkBox28.UseVisualStyleBackColor = false;
            checkBox28.CheckedChanged += new EventHandler(checkBox21_CheckedChanged);
            // 
            // checkBox27
            // 
            checkBox27.AutoSize = true;
            checkBox27.BackColor = Color.White;
            checkBox27.Location = new Point(552, 135);
            checkBox27.Name = "checkBox27";
            checkBox27.Size = new Size(15, 14);
            checkBox27.TabIndex = 82;
            checkBox27.UseVisualStyleBackColor = false;
            checkBox27.CheckedChanged += new EventHandler(checkBox21_CheckedChanged);
            // 
            // checkBox19
            // 
            checkBox19.AutoSize = true;
            checkBox19.BackColor = Color.White;
            checkBox19.Enabled = false;
            checkBox19.Location = new Point(632, 109);
            checkBox19.Name = "checkBox19";
            checkBox19.Size = new Size(15, 14);
            checkBox19.TabIndex = 81;
            checkBox19.UseVisualStyleBackColor = false;
            checkBox19.CheckedChanged += new EventHandler(checkBox11_CheckedChanged);
            // 
            // checkBox18
            // 
            checkBox18.AutoSize = true;
            checkBox18.BackColor = Color.White;
            checkBox18.Enabled = false;
            checkBox18.Location = new Point(120, 54);
            checkBox18.Name = "checkBox18";
            checkBox18.Size = new Size(15, 14);
            checkBox18.TabIndex = 80;
            checkBox18.UseVisualStyleBackColor = false;
            checkBox18.CheckedChanged += new EventHandler(checkBox11_CheckedChanged);
            // 
            // checkBox17
            // 
            checkBox17.AutoSize = true;
            checkBox17.BackColor = Color.White;
            checkBox17.Enabled = false;
            checkBox17.Location = new Point(552, 109);
            checkBox17.Name = "checkBox17";
            checkBox17.Size = new Size(15, 14);
            checkBox17.TabIndex = 79;
            checkBox17.UseVisualStyleBackColor = false;
            checkBox17.CheckedChanged += new EventHandler(checkBox11_CheckedChanged);
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Location = new Point(224, 11);
            label23.Name = "label23";
            label23.Size = new Size(120, 13);
            label23.TabIndex = 97;
            label23.Text = "Với Tablet/Smartphone:";
            label23.Visible = false;
            // 
            // checkBox1
            // 
            checkBox1.AutoSize = true;
            checkBox1.Location = new Point(410, 3);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new Size(54, 17);
            checkBox1.TabIndex = 98;
            checkBox1.Text = "Khóa ";
            checkBox1.UseVisualStyleBackColor = true;
            checkBox1.Visible = false;
            checkBox1.CheckedChanged += new EventHandler(checkBox1_CheckedChanged);
            // 
            // checkBox2
            // 
            checkBox2.AutoSize = true;
            checkBox2.Location = new Point(410, 20);
            checkBox2.Name = "checkBox2";
            checkBox2.Size = new Size(54, 17);
            checkBox2.TabIndex = 99;
            checkBox2.Text = "Khóa ";
            checkBox2.UseVisualStyleBackColor = true;
            checkBox2.Visible = false;
            checkBox2.CheckedChanged += new EventHandler(checkBox1_CheckedChanged);
            // 
            // checkBox3
            // 
            checkBox3.AutoSize = true;
            checkBox3.Location = new Point(224, 24);
            checkBox3.Name = "checkBox3";
            checkBox3.Size = new Size(54, 17);
            checkBox3.TabIndex = 100;
            checkBox3.Text = "Khóa ";
            checkBox3.UseVisualStyleBackColor = true;
            checkBox3.Visible = false;
            checkBox3.CheckedChanged += new EventHandler(checkBox1_CheckedChanged);
            // 
            // checkBox4
            // 
            checkBox4.AutoSize = true;
            checkBox4.Location = new Point(224, 41);
            checkBox4.Name = "checkBox4";
            checkBox4.Size = new Size(56, 17);
            checkBox4.TabIndex = 102;
            checkBox4.Text = "Ẩn số ";
            checkBox4.UseVisualStyleBackColor = true;
            checkBox4.Visible = false;
            checkBox4.CheckedChanged += new EventHandler(checkBox1_CheckedChanged);
            // 
            // label24
            // 
            label24.BackColor = Color.SlateGray;
            label24.ForeColor = Color.White;
            label24.Location = new Point(171, 10);
            label24.Name = "label24";
            label24.Size = new Size(78, 37);
            label24.TabIndex = 102;
            label24.Text = "Quản trị cao cấp";
            label24.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // checkBoxCC6
            // 
            checkBoxCC6.AutoSize = true;
            checkBoxCC6.BackColor = Color.White;
            checkBoxCC6.Enabled = false;
            checkBoxCC6.Location = new Point(204, 184);
            checkBoxCC6.Name = "checkBoxCC6";
            checkBoxCC6.Size = new Size(15, 14);
            checkBoxCC6.TabIndex = 108;
            checkBoxCC6.UseVisualStyleBackColor = false;
            // 
            // checkBoxCC5
            // 
            checkBoxCC5.AutoSize = true;
            checkBoxCC5.BackColor = Color.White;
            checkBoxCC5.Enabled = false;
            checkBoxCC5.Location = new Point(204, 158);
            checkBoxCC5.Name = "checkBoxCC5";
            checkBoxCC5.Size = new Size(15, 14);
            checkBoxCC5.TabIndex = 107;
            checkBoxCC5.UseVisualStyleBackColor = false;
            // 
            // checkBoxCC4
            // 
            checkBoxCC4.AutoSize = true;
            checkBoxCC4.BackColor = Color.White;
            checkBoxCC4.Enabled = false;
            checkBoxCC4.Location = new Point(204, 132);
            checkBoxCC4.Name = "checkBoxCC4";
            checkBoxCC4.Size = new Size(15, 14);
            checkBoxCC4.TabIndex = 106;
            checkBoxCC4.UseVisualStyleBackColor = false;
            // 
            // checkBoxCC3
            // 
            checkBoxCC3.AutoSize = true;
            checkBoxCC3.BackColor = Color.White;
            checkBoxCC3.Enabled = false;
            checkBoxCC3.Location = new Point(204, 106);
            checkBoxCC3.Name = "checkBoxCC3";
            checkBoxCC3.Size = new Size(15, 14);
            checkBoxCC3.TabIndex = 105;
            checkBoxCC3.UseVisualStyleBackColor = false;
            // 
            // checkBoxCC2
            // 
            checkBoxCC2.AutoSize = true;
            checkBoxCC2.BackColor = Color.White;
            checkBoxCC2.Enabled = false;
            checkBoxCC2.Location = new Point(204, 80);
            checkBoxCC2.Name = "checkBoxCC2";
            checkBoxCC2.Size = new Size(15, 14);
            checkBoxCC2.TabIndex = 104;
            checkBoxCC2.UseVisualStyleBackColor = false;
            // 
            // checkBoxCC1
            // 
            checkBoxCC1.AutoSize = true;
            checkBoxCC1.BackColor = Color.White;
            checkBoxCC1.Checked = true;
            checkBoxCC1.CheckState = CheckState.Checked;
            checkBoxCC1.Enabled = false;
            checkBoxCC1.Location = new Point(204, 54);
            checkBoxCC1.Name = "checkBoxCC1";
            checkBoxCC1.Size = new Size(15, 14);
            checkBoxCC1.TabIndex = 103;
            checkBoxCC1.UseVisualStyleBackColor = false;
            // 
            // checkBox62a
            // 
            checkBox62a.AutoSize = true;
            checkBox62a.BackColor = Color.White;
            checkBox62a.Location = new Point(225, 45);
            checkBox62a.Name = "checkBox62a";
            checkBox62a.Size = new Size(15, 14);
            checkBox62a.TabIndex = 114;
            checkBox62a.UseVisualStyleBackColor = false;
            checkBox62a.Visible = false;
            checkBox62a.CheckedChanged += new EventHandler(checkBox61_CheckedChanged);
            // 
            // checkBox52a
            // 
            checkBox52a.AutoSize = true;
            checkBox52a.BackColor = Color.White;
            checkBox52a.Location = new Point(225, 18);
            checkBox52a.Name = "checkBox52a";
            checkBox52a.Size = new Size(15, 14);
            checkBox52a.TabIndex = 113;
            checkBox52a.UseVisualStyleBackColor = false;
            checkBox52a.Visible = false;
            checkBox52a.CheckedChanged += new EventHandler(checkBox51_CheckedChanged);
            // 
            // checkBox42a
            // 
            checkBox42a.AutoSize = true;
            checkBox42a.BackColor = Color.White;
            checkBox42a.Location = new Point(242, 187);
            checkBox42a.Name = "checkBox42a";
            checkBox42a.Size = new Size(15, 14);
            checkBox42a.TabIndex = 112;
            checkBox42a.UseVisualStyleBackColor = false;
            checkBox42a.CheckedChanged += new EventHandler(checkBox41_CheckedChanged);
            // 
            // checkBox32a
            // 
            checkBox32a.AutoSize = true;
            checkBox32a.BackColor = Color.White;
            checkBox32a.Location = new Point(242, 161);
            checkBox32a.Name = "checkBox32a";
            checkBox32a.Size = new Size(15, 14);
            checkBox32a.TabIndex = 111;
            checkBox32a.UseVisualStyleBackColor = false;
            checkBox32a.CheckedChanged += new EventHandler(checkBox31_CheckedChanged);
            // 
            // checkBox22a
            // 
            checkBox22a.AutoSize = true;
            checkBox22a.BackColor = Color.White;
            checkBox22a.Location = new Point(242, 135);
            checkBox22a.Name = "checkBox22a";
            checkBox22a.Size = new Size(15, 14);
            checkBox22a.TabIndex = 110;
            checkBox22a.UseVisualStyleBackColor = false;
            checkBox22a.CheckedChanged += new EventHandler(checkBox21_CheckedChanged);
            // 
            // checkBox12a
            // 
            checkBox12a.AutoSize = true;
            checkBox12a.BackColor = Color.White;
            checkBox12a.Enabled = false;
            checkBox12a.Location = new Point(242, 109);
            checkBox12a.Name = "checkBox12a";
            checkBox12a.Size = new Size(15, 14);
            checkBox12a.TabIndex = 109;
            checkBox12a.UseVisualStyleBackColor = false;
            checkBox12a.CheckedChanged += new EventHandler(checkBox11_CheckedChanged);
            // 
            // checkBox5
            // 
            checkBox5.AutoSize = true;
            checkBox5.Location = new Point(410, 37);
            checkBox5.Name = "checkBox5";
            checkBox5.Size = new Size(187, 17);
            checkBox5.TabIndex = 101;
            checkBox5.Text = "Khóa giảm giá, thẻ vip, tiếp khách";
            checkBox5.UseVisualStyleBackColor = true;
            checkBox5.Visible = false;
            checkBox5.CheckedChanged += new EventHandler(checkBox1_CheckedChanged);
            // 
            // panel1
            // 
            panel1.BackColor = SystemColors.ActiveCaption;
            panel1.Controls.Add(label11);
            panel1.Controls.Add(checkBox14);
            panel1.Controls.Add(checkBox24);
            panel1.Controls.Add(checkBox34);
            panel1.Controls.Add(checkBox44);
            panel1.Controls.Add(checkBox54);
            panel1.Controls.Add(checkBox64);
            panel1.Controls.Add(label21);
            panel1.Controls.Add(checkBoxCC6);
            panel1.Controls.Add(checkBox18);
            panel1.Controls.Add(checkBoxCC5);
            panel1.Controls.Add(checkBox28);
            panel1.Controls.Add(checkBoxCC4);
            panel1.Controls.Add(checkBox38);
            panel1.Controls.Add(checkBoxCC3);
            panel1.Controls.Add(checkBox48);
            panel1.Controls.Add(checkBoxCC2);
            panel1.Controls.Add(checkBox58);
            panel1.Controls.Add(checkBoxCC1);
            panel1.Controls.Add(checkBox68);
            panel1.Controls.Add(label24);
            panel1.Location = new Point(124, 209);
            panel1.Name = "panel1";
            panel1.Size = new Size(274, 21);
            panel1.TabIndex = 115;
            panel1.Visible = false;
            // 
            // panel2
            // 
            panel2.Controls.Add(label6);
            panel2.Controls.Add(label7);
            panel2.Controls.Add(checkBox62a);
            panel2.Controls.Add(checkBox52a);
            panel2.Controls.Add(checkBox51);
            panel2.Controls.Add(checkBox52);
            panel2.Controls.Add(checkBox53);
            panel2.Controls.Add(checkBox55);
            panel2.Controls.Add(checkBox56);
            panel2.Controls.Add(checkBox61);
            panel2.Controls.Add(checkBox62);
            panel2.Controls.Add(checkBox63);
            panel2.Controls.Add(checkBox65);
            panel2.Controls.Add(checkBox66);
            panel2.Controls.Add(checkBox69);
            panel2.Controls.Add(checkBox57);
            panel2.Controls.Add(checkBox67);
            panel2.Controls.Add(checkBox59);
            panel2.Controls.Add(label19);
            panel2.Controls.Add(label18);
            panel2.Location = new Point(20, 51);
            panel2.Name = "panel2";
            panel2.Size = new Size(50, 49);
            panel2.TabIndex = 116;
            panel2.Visible = false;
            // 
            // FormPrivilege
            // 
            CancelButton = buttonClose;
            ClientSize = new Size(689, 266);
            this.Controls.Add(panel1);
            this.Controls.Add(checkBox5);
            this.Controls.Add(checkBox42a);
            this.Controls.Add(checkBox32a);
            this.Controls.Add(checkBox22a);
            this.Controls.Add(checkBox12a);
            this.Controls.Add(checkBox4);
            this.Controls.Add(checkBox3);
            this.Controls.Add(checkBox2);
            this.Controls.Add(checkBox1);
            this.Controls.Add(label23);
            this.Controls.Add(checkBox49);
            this.Controls.Add(checkBox47);
            this.Controls.Add(checkBox39);
            this.Controls.Add(checkBox37);
            this.Controls.Add(checkBox29);
            this.Controls.Add(checkBox27);
            this.Controls.Add(checkBox19);
            this.Controls.Add(checkBox17);
            this.Controls.Add(label20);
            this.Controls.Add(label22);
            this.Controls.Add(checkBox46);
            this.Controls.Add(checkBox45);
            this.Controls.Add(checkBox43);
            this.Controls.Add(checkBox42);
            this.Controls.Add(checkBox41);
            this.Controls.Add(checkBox36);
            this.Controls.Add(checkBox35);
            this.Controls.Add(checkBox33);
            this.Controls.Add(checkBox32);
            this.Controls.Add(checkBox31);
            this.Controls.Add(checkBox26);
            this.Controls.Add(checkBox25);
            this.Controls.Add(checkBox23);
            this.Controls.Add(checkBox22);
            this.Controls.Add(checkBox21);
            this.Controls.Add(checkBox16);
            this.Controls.Add(checkBox15);
            this.Controls.Add(checkBox13);
            this.Controls.Add(checkBox12);
            this.Controls.Add(checkBox11);
            this.Controls.Add(label17);
            this.Controls.Add(label16);
            this.Controls.Add(label15);
            this.Controls.Add(label14);
            this.Controls.Add(label13);
            this.Controls.Add(label12);
            this.Controls.Add(label10);
            this.Controls.Add(label9);
            this.Controls.Add(label8);
            this.Controls.Add(label5);
            this.Controls.Add(label4);
            this.Controls.Add(label3);
            this.Controls.Add(label2);
            this.Controls.Add(buttonCancel);
            this.Controls.Add(buttonAccept);
            this.Controls.Add(label1);
            this.Controls.Add(buttonClose);
            this.Controls.Add(labelTitle);
            this.Controls.Add(panel2);
            FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormPrivilege";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
