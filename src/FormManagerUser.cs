/*
 * Lists the users returned by FormMain.db and lets an administrator add, edit or delete them
 * through one panel that lies over the list. The Add, Edit and Delete handlers fill the panel's
 * fields and set its caption. buttonAccept_Click then picks the action by searching that caption,
 * writes to the database and updates the matching list row by hand. switchPanelAction shows or
 * hides the panel and refuses to open it unless FormMain.accessType is 1. The "codepass" setting
 * is read when the form opens, checked for clashes when it is turned on, and written back on close
 * only if it changed.
 */
namespace talvozo
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    public class FormManagerUser : Form
    {
        private const int CP_NOCLOSE_BUTTON = 0x20000;
        private IContainer components = null;
        private Button btnAccept;
        private Button btnAdd;
        private Button btnCancel;
        private Button btnDelete;
        private Button btnEdit;
        private Button buttonClose;
        private Button btnTip;
        private CheckBox checkBoxCode;
        /// <summary>
        /// Holds the "codepass" setting as read in the constructor. The check box handler and the
        /// close handler compare against it, so the setting is written only when the user ends with
        /// a different state.
        /// </summary>
        private bool codeStatusBeforeChange;
        private ColumnHeader columnHeader0;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label labelTitle;
        private ListView listViewUser;
        /// <summary>
        /// Starts with sort column -1, which matches no real column. The first header click
        /// therefore always takes the new-column branch, which sets the column type and ascending
        /// order.
        /// </summary>
        private ListViewColumnSorter lvwColumnSorter = new ListViewColumnSorter(-1);
        private string oldPassword;
        private Panel panelUserAction;
        private TextBox textBoxArea;
        private TextBox textBoxName;
        private TextBox textBoxPass;
        private TextBox textBoxPhone;
        private TextBox textBoxUser;
        private Label labelCaption;
        private ComboBox comboBoxType;

        /// <summary>
        /// Builds the list once from FormMain.db.getUsers(). Later adds, edits and deletes are
        /// mirrored into the rows by buttonAccept_Click instead of reloading the list. A null
        /// result leaves the list empty.
        /// </summary>
        public FormManagerUser()
        {
            this.InitializeComponent();
            this.labelTitle.Text = this.labelTitle.Text + " - " + FormMain.accessName;
            this.listViewUser.Items.Clear();
            User[] users = FormMain.db.getUsers();
            if (users != null)
            {
                foreach (User user in users)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = user.code.ToString();
                    ListViewItem item2 = item;
                    item2.SubItems.Add(user.user);
                    // The list holds only the masked form from SpecCal.sPassword, so the edit and
                    // delete paths fetch the real password again with getUserPass.
                    item2.SubItems.Add(SpecCal.sPassword(user.pass));
                    item2.SubItems.Add(user.name);
                    item2.SubItems.Add(user.phone);
                    // Types above 4 are shown as 4, so the lookup into AppConfig.userType stays within
                    // five entries. Only the displayed copy of the user is changed here.
                    if (user.type > 4)
                    {
                        user.type = 4 ;
                    }
                    item2.SubItems.Add(AppConfig.userType[user.type]);
                    item2.SubItems.Add(user.areas);
                    this.listViewUser.Items.Add(item2);
                }
            }
            // The combo box holds AppConfig.userType in order, so a SelectedIndex is the same
            // number as the stored type and as the index used to get its display text.
            foreach (string str in AppConfig.userType)
            {
                this.comboBoxType.Items.Add(str);
            }
            // The field is set before Checked. If assigning true raises CheckedChanged, the
            // handler sees no change from the starting state and shows no message.
            this.codeStatusBeforeChange = FormMain.db.getConfigInt("codepass") == 1;
            this.checkBoxCode.Checked = this.codeStatusBeforeChange;
        }

        /// <summary>
        /// Applies the action named by labelCaption. If the login name, password or full name is
        /// empty, or no role is chosen, it returns without a message and leaves the panel open; the
        /// duplicate and admin refusals do the same. Every other path, including a failed database
        /// call, closes the panel at the end.
        /// </summary>
        private void buttonAccept_Click(object sender, EventArgs e)
        {
            int num2;
            string text = this.textBoxUser.Text.Trim();
            string password = this.textBoxPass.Text.Trim();
            // Every ';' is removed from the full name, and this stripped form is the one checked
            // for duplicates, stored and shown.
            string nameStaff = this.textBoxName.Text.Trim().Replace(";", "");
            string phone = this.textBoxPhone.Text.Trim();
            int type = this.comboBoxType.SelectedIndex;
            string areas = this.textBoxArea.Text.Trim();
            if (((text == "") || (password == "")) || (nameStaff == ""))
            {
                return;
            }
            if (type == -1)
            {
                return;
            }
            // The caption set by buttonAdd_Click contains "Thêm", the one from buttonEdit_Click
            // "Sửa", and the one from buttonDelete_Click "Xóa". The designer's default caption
            // matches none of them, so nothing is written but the panel still closes.
            if (this.labelCaption.Text.Contains("Thêm"))
            {
                // Looks up both the login name and the full name, and treats a positive sum of the
                // two codes as a name already in use. For example, codes 0 and 7 give 7, so the
                // add is refused.
                int code = FormMain.db.getUserCode(text, false) + FormMain.db.getUserCode(nameStaff, true);
                if (code > 0)
                {
                    MessageBox.Show("Tên truy cập / họ tên này đã có!", "Thêm người dùng");
                    return;
                }
                // Only a positive code from insertUserGetCode adds a row. The row is built in the
                // same column order the constructor uses.
                num2 = FormMain.db.insertUserGetCode(nameStaff, phone, type, areas, text, password);
                if (num2 > 0)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = num2.ToString();
                    ListViewItem item2 = item;
                    item2.SubItems.Add(text);
                    item2.SubItems.Add(SpecCal.sPassword(password));
                    item2.SubItems.Add(nameStaff);
                    item2.SubItems.Add(phone);
                    item2.SubItems.Add(AppConfig.userType[type]);
                    item2.SubItems.Add(areas);
                    this.listViewUser.Items.Add(item2);
                }
            }
            else if (this.labelCaption.Text.Contains("Sửa"))
            {
                // The duplicate check runs only when the login name differs from the selected
                // row's, so a user saved under its own name is not refused because of its own
                // record.
                if (text != this.listViewUser.SelectedItems[0].SubItems[1].Text)
                {
                    int num4 = FormMain.db.getUserCode(text, false) + FormMain.db.getUserCode(nameStaff, true);
                    if (num4 > 0)
                    {
                        MessageBox.Show("Chọn tên truy cập / họ tên khác!", "Sửa người dùng");
                        return;
                    }
                }
                // The login "admin" must keep role index 1, the same value switchPanelAction
                // requires of FormMain.accessType before it opens this panel.
                if (text == "admin" && type != 1)
                {
                    MessageBox.Show("Admin có quyền hạn quản trị!", "Sửa người dùng");
                    return;
                }
                // The row's first column holds the user code that identifies the record. The row
                // is changed in place only if updateUser reports success.
                int num = Convert.ToInt32(this.listViewUser.SelectedItems[0].Text);
                if (FormMain.db.updateUser(num, nameStaff, phone, type, areas, text, password))
                {
                    this.listViewUser.SelectedItems[0].SubItems[1].Text = text;
                    this.listViewUser.SelectedItems[0].SubItems[2].Text = SpecCal.sPassword(password);
                    this.listViewUser.SelectedItems[0].SubItems[3].Text = nameStaff;
                    this.listViewUser.SelectedItems[0].SubItems[4].Text = phone;
                    this.listViewUser.SelectedItems[0].SubItems[5].Text = AppConfig.userType[type];
                    this.listViewUser.SelectedItems[0].SubItems[6].Text = areas;
                }
            }
            else if (this.labelCaption.Text.Contains("Xóa"))
            {
                // The "admin" login can't be deleted. For any other user, the code in the selected
                // row is deleted and, on success, that row is removed from the list.
                if (text == "admin")
                {
                    MessageBox.Show("Không thể xóa admin!", "Xóa người dùng");
                    return;
                }
                num2 = Convert.ToInt32(this.listViewUser.SelectedItems[0].Text);
                if (FormMain.db.deleteUser(num2))
                {
                    this.listViewUser.SelectedItems[0].Remove();
                }
            }
            this.switchPanelAction(false);
        }

        /// <summary>
        /// Clears and enables every field for a new user, with role index 0 and area "ALL" as
        /// defaults.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            this.labelCaption.Text = "Thêm người dùng";
            this.textBoxUser.Clear();
            this.textBoxUser.Enabled = true ;
            this.textBoxPass.Clear();
            this.oldPassword = "";
            this.textBoxPass.Enabled = true ;
            this.textBoxName.Clear();
            this.textBoxName.Enabled = true ;
            this.textBoxPhone.Clear();
            this.textBoxPhone.Enabled = true ;
            this.comboBoxType.SelectedIndex = 0;
            this.comboBoxType.Enabled = true ;
            this.textBoxArea.Text = "ALL";
            this.textBoxArea.Enabled = true ;
            this.switchPanelAction(true );
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.switchPanelAction(false );
        }

        /// <summary>
        /// Shows the selected user with every field disabled, so Accept deletes exactly what is
        /// displayed. Nothing happens when no row is selected.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (this.listViewUser.SelectedItems.Count != 0)
            {
                int num = Convert.ToInt32(this.listViewUser.SelectedItems[0].Text);
                this.labelCaption.Text = "Xóa người dùng";
                this.textBoxUser.Text = this.listViewUser.SelectedItems[0].SubItems[1].Text;
                this.textBoxUser.Enabled = false ;
                // The password is read from the database by code because the list holds only the
                // masked text.
                this.textBoxPass.Text = FormMain.db.getUserPass(num);
                this.oldPassword = this.textBoxPass.Text.Trim();
                this.textBoxPass.Enabled = false ;
                this.textBoxName.Text = this.listViewUser.SelectedItems[0].SubItems[3].Text;
                this.textBoxName.Enabled = false ;
                this.textBoxPhone.Text = this.listViewUser.SelectedItems[0].SubItems[4].Text;
                this.textBoxPhone.Enabled = false ;
                // The role is chosen by its display text, so it must match an entry in
                // AppConfig.userType.
                this.comboBoxType.Text = this.listViewUser.SelectedItems[0].SubItems[5].Text;
                this.comboBoxType.Enabled = false ;
                this.textBoxArea.Text = this.listViewUser.SelectedItems[0].SubItems[6].Text;
                this.textBoxArea.Enabled = false ;
                this.switchPanelAction(true );
            }
        }

        /// <summary>
        /// Works like the delete path but leaves every field except the login name editable.
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            if (this.listViewUser.SelectedItems.Count != 0)
            {
                int num = Convert.ToInt32(this.listViewUser.SelectedItems[0].Text);
                this.labelCaption.Text = "Sửa thông tin người dùng";
                this.textBoxUser.Text = this.listViewUser.SelectedItems[0].SubItems[1].Text;
                this.textBoxUser.Enabled = false ;
                this.textBoxPass.Text = FormMain.db.getUserPass(num);
                this.oldPassword = this.textBoxPass.Text.Trim();
                this.textBoxPass.Enabled = true ;
                this.textBoxName.Text = this.listViewUser.SelectedItems[0].SubItems[3].Text;
                this.textBoxName.Enabled = true ;
                this.textBoxPhone.Text = this.listViewUser.SelectedItems[0].SubItems[4].Text;
                this.textBoxPhone.Enabled = true ;
                this.comboBoxType.Text = this.listViewUser.SelectedItems[0].SubItems[5].Text;
                this.comboBoxType.Enabled = true ;
                this.textBoxArea.Text = this.listViewUser.SelectedItems[0].SubItems[6].Text;
                this.textBoxArea.Enabled = true ;
                this.switchPanelAction(true );
            }
        }

        /// <summary>
        /// Builds a help text that lists each area as "+ name : code" on its own line, or a fixed
        /// note when getAreas returns null. It shows this after the instructions for the area
        /// format.
        /// </summary>
        private void buttonTip_Click(object sender, EventArgs e)
        {
            string text = "";
            Area[] areas = FormMain.db.getAreas();
            if (areas != null)
            {
                foreach (Area area in areas)
                {
                    object obj2 = text;
                    text = string.Concat(new object[] { obj2, "\n+ ", area.name, " : ", area.code });
                }
            }
            else
            {
                text = "Chưa có khu vực!";
            }
            string[] textArray2 = new string[] { "Các khu vực được phép quản lý trên thiết bị tablet/smartphone\n\nNhập theo dạng: -a-b-c-...-d-\nVới a, b, c, d là các mã khu vực\n(Hoặc đặt là ALL để cho phép truy cập tất cả các khu vực)\n\nMã các khu vực như sau:", text };
            MessageBox.Show(string.Concat(textArray2), "Hướng dẫn", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
        }

        /// <summary>
        /// Acts only when the box is turned on from an off starting state. If conflitUserPasscode
        /// reports clashing numeric passwords, the box is unchecked again; that raises this handler
        /// once more, but with Checked false it does nothing.
        /// </summary>
        private void checkBoxCode_CheckedChanged(object sender, EventArgs e)
        {
            if ((this.checkBoxCode.Checked != this.codeStatusBeforeChange) && this.checkBoxCode.Checked )
            {
                bool conflict = FormMain.db.conflitUserPasscode(null);
                string text = "Muốn chỉ cần nhập mật khẩu để truy cập thì các người dùng\nphải đặt mật khẩu dạng số và không trùng mật khẩu với nhau!";
                string detail = conflict ? "\n\nPhát hiện có mật khẩu dạng số trùng nhau giữa các người dùng.\nHãy sửa mật khẩu cho khác nhau trước đã!" : "";
                MessageBox.Show(text + detail, "Thông tin", MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (conflict)
                {
                    this.checkBoxCode.Checked = false ;
                }
            }
        }

        /// <summary>
        /// Writes "codepass" as 1 or 0, and only when the final check box state differs from the
        /// one read when the form opened.
        /// </summary>
        private void FormManagerUser_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.checkBoxCode.Checked != this.codeStatusBeforeChange)
            {
                int code = 0;
                if (this.checkBoxCode.Checked )
                {
                    code = 1;
                }
                FormMain.db.updateConfigInt("codepass", code);
            }
        }

        /// <summary>
        /// Clicking the current sort column flips its order, and clicking another column sorts that
        /// column ascending.
        /// </summary>
        private void listViewUser_ColumnClick(object sender, ColumnClickEventArgs e)
        {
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
                // Only the ID header has a Tag ("1"). The others have none, and Convert.ToInt32 of
                // a null object gives 0, so the ID column sorts with type 1 and every other column
                // with type 0.
                this.lvwColumnSorter.TypeColumn = Convert.ToInt32(this.listViewUser.Columns[e.Column].Tag);
                this.lvwColumnSorter.Order = SortOrder.Ascending;
            }
            // Assigning ListViewItemSorter sorts the list at once, so the first click needs no
            // Sort call. Later clicks reuse the same sorter and call Sort explicitly.
            if (this.listViewUser.ListViewItemSorter == null)
            {
                this.listViewUser.ListViewItemSorter = this.lvwColumnSorter;
            }
            else
            {
                this.listViewUser.Sort();
            }
        }

        /// <summary>
        /// Moving focus out of the panel closes it the way Cancel does, and any unsaved input is
        /// dropped.
        /// </summary>
        private void panelUserAction_Leave(object sender, EventArgs e)
        {
            this.switchPanelAction(false );
        }

        /// <summary>
        /// Opening is refused with a message unless FormMain.accessType is 1, and the buttons and
        /// panel stay as they were. Closing is always allowed. The Add, Edit and Delete buttons are
        /// disabled while the panel is shown.
        /// </summary>
        private void switchPanelAction(bool on)
        {
            if (on && (FormMain.accessType != 1))
            {
                MessageBox.Show("Chỉ có quyền quản trị mới thực hiện chức năng này!", "Thông tin");
            }
            else
            {
                this.btnAdd.Enabled = !on;
                this.btnEdit.Enabled = !on;
                this.btnDelete.Enabled = !on;
                this.panelUserAction.Visible = on;
                if (on)
                {
                    // Focus goes inside the panel in both cases, onto the panel itself when the
                    // login box is disabled. That way, leaving it later raises the Leave event
                    // that closes it.
                    if (!this.textBoxUser.Enabled)
                    {
                        this.panelUserAction.Focus();
                    }
                    else
                    {
                        this.textBoxUser.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Adds the class style bit 0x20000, the same value as CP_NOCLOSE_BUTTON, to the base
        /// parameters each time the window handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.ClassStyle |= 0x20000;
                return createParams;
            }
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
        /// Headers are added in the order 0, 1, 2, 3, 5, 4, 6, so display position 4 is the phone
        /// column and 5 the role column, matching the sub-item order the other methods use. The
        /// areas column has width 0 and stays hidden. The edit panel starts hidden at 0,0 and is
        /// nearly the size of the client area, so it covers the list when shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.listViewUser = new ListView();
            this.columnHeader0 = new ColumnHeader();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.btnAdd = new Button();
            this.btnEdit = new Button();
            this.btnDelete = new Button();
            this.panelUserAction = new Panel();
            this.checkBoxCode = new CheckBox();
            this.textBoxPhone = new TextBox();
            this.label1 = new Label();
            this.btnCancel = new Button();
            this.btnAccept = new Button();
            this.btnTip = new Button();
            this.textBoxArea = new TextBox();
            this.label6 = new Label();
            this.comboBoxType = new ComboBox();
            this.label5 = new Label();
            this.textBoxName = new TextBox();
            this.label4 = new Label();
            this.textBoxPass = new TextBox();
            this.label3 = new Label();
            this.textBoxUser = new TextBox();
            this.label2 = new Label();
            this.labelCaption = new Label();
            this.labelTitle = new Label();
            this.buttonClose = new Button();
            this.panelUserAction.SuspendLayout();
            base.SuspendLayout();
            this.listViewUser.Columns.AddRange(new ColumnHeader[] { this.columnHeader0, this.columnHeader1, this.columnHeader2, this.columnHeader3, this.columnHeader5, this.columnHeader4, this.columnHeader6 });
            this.listViewUser.FullRowSelect = true ;
            this.listViewUser.GridLines = true ;
            this.listViewUser.HideSelection = false;
            this.listViewUser.Location = new Point(3, 0x2a);
            this.listViewUser.MultiSelect = false;
            this.listViewUser.Name = "listViewUser";
            this.listViewUser.Size = new Size(540, 0xef);
            this.listViewUser.TabIndex = 0;
            this.listViewUser.UseCompatibleStateImageBehavior = false;
            this.listViewUser.View = View.Details;
            this.listViewUser.ColumnClick += new ColumnClickEventHandler(this.listViewUser_ColumnClick);
            this.columnHeader0.Tag = "1";
            this.columnHeader0.Text = "ID";
            this.columnHeader0.Width = 40;
            this.columnHeader1.Text = "Tên truy cập";
            this.columnHeader1.Width = 90;
            this.columnHeader2.Text = "Mật khẩu";
            this.columnHeader2.Width = 70;
            this.columnHeader3.Text = "Họ tên";
            this.columnHeader3.Width = 140;
            this.columnHeader5.Text = "Số điện thoại";
            this.columnHeader5.Width = 90;
            this.columnHeader4.Text = "Chức vụ";
            this.columnHeader4.Width = 100;
            this.columnHeader6.Text = "Khu vực quản lý";
            this.columnHeader6.Width = 0;
            this.btnAdd.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.btnAdd.BackgroundImage = talvozo.Properties.Resources.bb2d3;
            this.btnAdd.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatStyle = FlatStyle.Flat;
            this.btnAdd.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnAdd.ForeColor = Color.White;
            this.btnAdd.Location = new Point(0x6d, 0x12e);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(0x59, 0x23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Thêm";
            this.btnAdd.UseVisualStyleBackColor = false ;
            this.btnAdd.Click += new EventHandler(this.buttonAdd_Click);
            this.btnEdit.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.btnEdit.BackgroundImage = talvozo.Properties.Resources.bb2d3;
            this.btnEdit.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnEdit.FlatAppearance.BorderSize = 0;
            this.btnEdit.FlatStyle = FlatStyle.Flat;
            this.btnEdit.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnEdit.ForeColor = Color.White;
            this.btnEdit.Location = new Point(310, 0x12e);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(0x59, 0x23);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "Sửa";
            this.btnEdit.UseVisualStyleBackColor = false ;
            this.btnEdit.Click += new EventHandler(this.buttonEdit_Click);
            this.btnDelete.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.btnDelete.BackgroundImage = talvozo.Properties.Resources.bb2d3;
            this.btnDelete.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = FlatStyle.Flat;
            this.btnDelete.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnDelete.ForeColor = Color.White;
            this.btnDelete.Location = new Point(210, 0x12e);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(0x59, 0x23);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Xóa";
            this.btnDelete.UseVisualStyleBackColor = false ;
            this.btnDelete.Click += new EventHandler(this.buttonDelete_Click);
            this.panelUserAction.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.panelUserAction.BackColor = Color.White;
            this.panelUserAction.BorderStyle = BorderStyle.FixedSingle;
            this.panelUserAction.Controls.Add(this.checkBoxCode);
            this.panelUserAction.Controls.Add(this.textBoxPhone);
            this.panelUserAction.Controls.Add(this.label1);
            this.panelUserAction.Controls.Add(this.btnCancel);
            this.panelUserAction.Controls.Add(this.btnAccept);
            this.panelUserAction.Controls.Add(this.btnTip);
            this.panelUserAction.Controls.Add(this.textBoxArea);
            this.panelUserAction.Controls.Add(this.label6);
            this.panelUserAction.Controls.Add(this.comboBoxType);
            this.panelUserAction.Controls.Add(this.label5);
            this.panelUserAction.Controls.Add(this.textBoxName);
            this.panelUserAction.Controls.Add(this.label4);
            this.panelUserAction.Controls.Add(this.textBoxPass);
            this.panelUserAction.Controls.Add(this.label3);
            this.panelUserAction.Controls.Add(this.textBoxUser);
            this.panelUserAction.Controls.Add(this.label2);
            this.panelUserAction.Controls.Add(this.labelCaption);
            this.panelUserAction.Location = new Point(0, 0);
            this.panelUserAction.Name = "panelUserAction";
            this.panelUserAction.Size = new Size(0x206, 340);
            this.panelUserAction.TabIndex = 4;
            this.panelUserAction.Visible = false ;
            this.panelUserAction.Leave += new EventHandler(this.panelUserAction_Leave);
            this.checkBoxCode.AutoSize = true ;
            this.checkBoxCode.Location = new Point(0x97, 0x1d);
            this.checkBoxCode.Name = "checkBoxCode";
            this.checkBoxCode.Size = new Size(0x120, 0x11);
            this.checkBoxCode.TabIndex = 20;
            this.checkBoxCode.Text = "Cho phép chỉ cần nhập mật khẩu (dạng số) để truy cập";
            this.checkBoxCode.UseVisualStyleBackColor = true ;
            this.checkBoxCode.Visible = false ;
            this.checkBoxCode.CheckedChanged += new EventHandler(this.checkBoxCode_CheckedChanged);
            this.textBoxPhone.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxPhone.Location = new Point(210, 0xc0);
            this.textBoxPhone.Name = "textBoxPhone";
            this.textBoxPhone.Size = new Size(0xa6, 20);
            this.textBoxPhone.TabIndex = 7;
            this.label1.AutoSize = true ;
            this.label1.Location = new Point(0x77, 0xc5);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x46, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Số điện thoại";
            this.btnCancel.Anchor = AnchorStyles.Bottom;
            this.btnCancel.BackgroundImage = talvozo.Properties.Resources.bb2d3;
            this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(0x11c, 0x12a);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x59, 0x23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Bỏ qua";
            this.btnCancel.UseVisualStyleBackColor = false ;
            this.btnCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.btnAccept.Anchor = AnchorStyles.Bottom;
            this.btnAccept.BackgroundImage = talvozo.Properties.Resources.bb2d3;
            this.btnAccept.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnAccept.FlatAppearance.BorderSize = 0;
            this.btnAccept.FlatStyle = FlatStyle.Flat;
            this.btnAccept.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnAccept.ForeColor = Color.White;
            this.btnAccept.Location = new Point(0x90, 0x12a);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new Size(0x59, 0x23);
            this.btnAccept.TabIndex = 11;
            this.btnAccept.Text = "Đồng ý";
            this.btnAccept.UseVisualStyleBackColor = false ;
            this.btnAccept.Click += new EventHandler(this.buttonAccept_Click);
            this.btnTip.Location = new Point(0x75, 0x1a);
            this.btnTip.Name = "buttonTip";
            this.btnTip.Size = new Size(0x1c, 0x16);
            this.btnTip.TabIndex = 10;
            this.btnTip.Text = "?";
            this.btnTip.UseVisualStyleBackColor = true ;
            this.btnTip.Visible = false ;
            this.btnTip.Click += new EventHandler(this.buttonTip_Click);
            this.textBoxArea.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxArea.Location = new Point(0x13d, 0x1a);
            this.textBoxArea.Name = "textBoxArea";
            this.textBoxArea.Size = new Size(0x84, 20);
            this.textBoxArea.TabIndex = 9;
            this.textBoxArea.Visible = false ;
            this.label6.AutoSize = true ;
            this.label6.Location = new Point(0xbc, 30);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x54, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Khu vực quản lý";
            this.label6.Visible = false ;
            this.comboBoxType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxType.FormattingEnabled = true ;
            this.comboBoxType.Location = new Point(210, 0xe3);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new Size(0xa6, 0x15);
            this.comboBoxType.TabIndex = 8;
            this.label5.AutoSize = true ;
            this.label5.Location = new Point(0x77, 0xe9);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x2f, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Bộ phận";
            this.textBoxName.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxName.Location = new Point(210, 0x9d);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new Size(0xa6, 20);
            this.textBoxName.TabIndex = 6;
            this.label4.AutoSize = true ;
            this.label4.Location = new Point(0x77, 0xa1);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x27, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Họ tên";
            this.textBoxPass.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxPass.Location = new Point(210, 0x7a);
            this.textBoxPass.Name = "textBoxPass";
            this.textBoxPass.PasswordChar = '#';
            this.textBoxPass.Size = new Size(0xa6, 20);
            this.textBoxPass.TabIndex = 5;
            this.label3.AutoSize = true ;
            this.label3.Location = new Point(0x77, 0x7d);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x34, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Mật khẩu";
            this.textBoxUser.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxUser.Location = new Point(210, 0x57);
            this.textBoxUser.Name = "textBoxUser";
            this.textBoxUser.Size = new Size(0xa6, 20);
            this.textBoxUser.TabIndex = 4;
            this.label2.AutoSize = true ;
            this.label2.Location = new Point(0x77, 0x59);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x43, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Tên truy cập";
            this.labelCaption.BackColor = Color.Transparent;
            this.labelCaption.Dock = DockStyle.Top;
            this.labelCaption.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelCaption.ForeColor = Color.FromArgb(0x80, 0x40, 0);
            this.labelCaption.Location = new Point(0, 0);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new Size(0x204, 0x1a);
            this.labelCaption.TabIndex = 0;
            this.labelCaption.Text = "Thao tác người dùng";
            this.labelCaption.TextAlign = ContentAlignment.MiddleCenter;
            this.labelTitle.Dock = DockStyle.Top;
            this.labelTitle.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0xa3);
            this.labelTitle.ForeColor = Color.SaddleBrown;
            this.labelTitle.Location = new Point(0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(0x205, 0x17);
            this.labelTitle.TabIndex = 0x12;
            this.labelTitle.Text = " Quản lý người dùng";
            this.labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.FlatAppearance.BorderSize = 0;
            this.buttonClose.FlatStyle = FlatStyle.Flat;
            this.buttonClose.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xa3);
            this.buttonClose.ForeColor = Color.DimGray;
            this.buttonClose.Location = new Point(0x1dc, 4);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(0x18, 0x18);
            this.buttonClose.TabIndex = 0x13;
            this.buttonClose.Text = "X";
            this.buttonClose.UseVisualStyleBackColor = true ;
            this.buttonClose.Visible = false ;
            this.BackColor = Color.White;
            base.CancelButton = this.buttonClose;
            base.ClientSize = new Size(0x205, 0x155);
            base.Controls.Add(this.panelUserAction);
            base.Controls.Add(this.btnDelete);
            base.Controls.Add(this.btnEdit);
            base.Controls.Add(this.btnAdd);
            base.Controls.Add(this.listViewUser);
            base.Controls.Add(this.labelTitle);
            base.Controls.Add(this.buttonClose);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "FormManagerUser";
            this.ShowInTaskbar = false ;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true ;
            base.FormClosed += new FormClosedEventHandler(this.FormManagerUser_FormClosed);
            this.panelUserAction.ResumeLayout(false );
            this.panelUserAction.PerformLayout();
            base.ResumeLayout(false );
        }
    }
}
