/*
 * Lists customers from FormMain.db in a list view, fills the edit boxes from the selected row, and
 * writes added or edited customers back with parameterized SQL. Each change path (add, edit,
 * delete, toggling the deleted checkbox) ends in showCustomers(null), which rebuilds the whole
 * list, so the current selection and any search filter are dropped. Edit and delete take the
 * customer uid from the selected row's Tag. Edit compares the boxes against that row's sub-item
 * texts to decide which duplicate checks to run.
 */
namespace talvozo
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormManagerCustomer : Form
    {
        private IContainer components = null;
        private Label labelTitle;
        private ListView listViewCustomer;
        private TextBox textBoxFind;
        private Button btnFind;
        private CheckBox checkBoxDeleted;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private TextBox textBoxName;
        private TextBox textBoxPhone;
        private TextBox textBoxAddress;
        private TextBox textBoxEmail;
        private TextBox textBoxSeri;
        private TextBox textBoxNote;
        private Button btnAdd;
        private Button btnEdit;
        private Button btnDelete;
        private Button buttonClose;

        public FormManagerCustomer()
        {
            this.InitializeComponent();
            // Appends FormMain.accessName to the designer title text.
            this.labelTitle.Text = this.labelTitle.Text + " - " + FormMain.accessName;
            this.showCustomers(null);
        }

        /// <summary>
        /// When checkBoxDeleted is checked the search word is ignored and getCustomersOn is called
        /// with an order clause. Otherwise a null word loads getCustomers() and a word goes to
        /// getCustomers(word, 0). A null result leaves the list empty. Sub-item positions are 1
        /// phone, 2 address, 3 email, 4 card number, 5 points, 6 amount, 7 note; the selection and
        /// edit handlers index by these.
        /// </summary>
        private void showCustomers(string word)
        {
            this.listViewCustomer.Items.Clear();
            Customer[] customers = this.checkBoxDeleted.Checked ? FormMain.db.getCustomersOn(" order by name") : (word == null ? FormMain.db.getCustomers() : FormMain.db.getCustomers(word, 0));
            if (customers == null)
            {
                return;
            }
            foreach (Customer c in customers)
            {
                ListViewItem item = new ListViewItem(c.name);
                item.SubItems.Add(c.phone);
                item.SubItems.Add(c.address);
                item.SubItems.Add(c.email);
                item.SubItems.Add(c.seri);
                // "#,0" shows whole numbers with group separators from AppConfig.vnCulture, with
                // no decimal part.
                item.SubItems.Add(c.point.ToString("#,0", AppConfig.vnCulture));
                item.SubItems.Add(c.amount.ToString("#,0", AppConfig.vnCulture));
                item.SubItems.Add(c.note);
                // The uid is kept in Tag because edit and delete need it and no column shows it.
                item.Tag = c.uid;
                // Rows flagged del == 1 appear only in the deleted view and are drawn gray.
                if (c.del == 1)
                {
                    item.ForeColor = Color.Gray;
                }
                this.listViewCustomer.Items.Add(item);
            }
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            // The text is trimmed, unaccented with SpecCal.toUnSign and lowercased, the same
            // transform used for the word column on add and edit. Blank input becomes null, which
            // lists everyone.
            string word = SpecCal.toUnSign(this.textBoxFind.Text.Trim()).ToLower();
            this.showCustomers(word == "" ? null : word);
        }

        private void listViewCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listViewCustomer.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem item = this.listViewCustomer.SelectedItems[0];
            this.textBoxName.Text = item.Text;
            this.textBoxPhone.Text = item.SubItems[1].Text;
            this.textBoxAddress.Text = item.SubItems[2].Text;
            this.textBoxEmail.Text = item.SubItems[3].Text;
            this.textBoxSeri.Text = item.SubItems[4].Text;
            // Index 7 skips points and amount (5 and 6), which this form only displays.
            this.textBoxNote.Text = item.SubItems[7].Text;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string name = this.textBoxName.Text.Trim();
            string phone = this.textBoxPhone.Text.Trim();
            string email = this.textBoxEmail.Text.Trim();
            string seri = this.textBoxSeri.Text.Trim();
            if (name == "")
            {
                return;
            }
            // Any existing match on phone or email blocks the insert. An empty card number skips
            // the card check and is stored as null.
            if (FormMain.db.getCustomerExist(phone, email) > 0)
            {
                MessageBox.Show("Số điện thoại / email này đã có!", "Thêm khách hàng");
                return;
            }
            if (seri != "" && FormMain.db.existCustomerSeri(seri))
            {
                MessageBox.Show("Số thẻ này đã có!", "Thêm khách hàng");
                return;
            }
            // The uid is "KH" plus a 15-digit timestamp down to milliseconds, so it is 17
            // characters long.
            string uid = "KH" + DateTime.Now.ToString("yyMMddHHmmssfff");
            FormMain.db.ExecuteNonQuery("insert into customers (uid,name,phone,address,email,seri,note,word) values (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7);", uid, name, phone, this.textBoxAddress.Text.Trim(), email, seri == "" ? null : seri, this.textBoxNote.Text.Trim(), SpecCal.toUnSign(name + " " + phone).ToLower());
            this.showCustomers(null);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (this.listViewCustomer.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem item = this.listViewCustomer.SelectedItems[0];
            string name = this.textBoxName.Text.Trim();
            string phone = this.textBoxPhone.Text.Trim();
            string email = this.textBoxEmail.Text.Trim();
            string seri = this.textBoxSeri.Text.Trim();
            if (name == "")
            {
                return;
            }
            // Only changed fields are checked, and an unchanged one is passed as "". For example,
            // changing just the email calls getCustomerExist("", newEmail).
            if ((phone != item.SubItems[1].Text || email != item.SubItems[3].Text) && FormMain.db.getCustomerExist(phone != item.SubItems[1].Text ? phone : "", email != item.SubItems[3].Text ? email : "") > 0)
            {
                MessageBox.Show("Số điện thoại / email này đã có!", "Sửa khách hàng");
                return;
            }
            if (seri != "" && seri != item.SubItems[4].Text && FormMain.db.existCustomerSeri(seri))
            {
                MessageBox.Show("Số thẻ này đã có!", "Sửa khách hàng");
                return;
            }
            // Recomputes the search word from the new name and phone and sets sync to 0. The row
            // is matched by the uid stored in Tag.
            FormMain.db.ExecuteNonQuery("update customers set name=@p0,phone=@p1,address=@p2,email=@p3,seri=@p4,note=@p5,word=@p6,sync=0 where uid=@p7;", name, phone, this.textBoxAddress.Text.Trim(), email, seri == "" ? null : seri, this.textBoxNote.Text.Trim(), SpecCal.toUnSign(name + " " + phone).ToLower(), item.Tag.ToString());
            this.showCustomers(null);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.listViewCustomer.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem item = this.listViewCustomer.SelectedItems[0];
            // Nothing is deleted unless the user answers Yes.
            if (MessageBox.Show("Xóa khách hàng " + item.Text + "?", "Xóa khách hàng", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            FormMain.db.deleteCustomer(item.Tag.ToString());
            this.showCustomers(null);
        }

        private void checkBoxDeleted_CheckedChanged(object sender, EventArgs e)
        {
            this.showCustomers(null);
        }

        /// <summary>
        /// Disposes the components container when one exists, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column order here must match the sub-item order in showCustomers. buttonClose returns
        /// Cancel and is the CancelButton, so Escape closes the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new Label();
            this.listViewCustomer = new ListView();
            this.textBoxFind = new TextBox();
            this.btnFind = new Button();
            this.checkBoxDeleted = new CheckBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.textBoxName = new TextBox();
            this.textBoxPhone = new TextBox();
            this.textBoxAddress = new TextBox();
            this.textBoxEmail = new TextBox();
            this.textBoxSeri = new TextBox();
            this.textBoxNote = new TextBox();
            this.btnAdd = new Button();
            this.btnEdit = new Button();
            this.btnDelete = new Button();
            this.buttonClose = new Button();
            base.SuspendLayout();
            this.labelTitle.Dock = DockStyle.Top;
            this.labelTitle.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0xa3);
            this.labelTitle.ForeColor = Color.SaddleBrown;
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(760, 23);
            this.labelTitle.Text = " Quản lý khách hàng";
            this.labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.textBoxFind.Location = new Point(3, 28);
            this.textBoxFind.Name = "textBoxFind";
            this.textBoxFind.Size = new Size(250, 20);
            this.btnFind.Location = new Point(259, 26);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new Size(80, 24);
            this.btnFind.Text = "Tìm";
            this.btnFind.Click += new EventHandler(this.btnFind_Click);
            this.checkBoxDeleted.Location = new Point(360, 28);
            this.checkBoxDeleted.Name = "checkBoxDeleted";
            this.checkBoxDeleted.Size = new Size(200, 20);
            this.checkBoxDeleted.Text = "Cả khách đã xóa";
            this.checkBoxDeleted.CheckedChanged += new EventHandler(this.checkBoxDeleted_CheckedChanged);
            this.listViewCustomer.Columns.Add("Họ tên", 150);
            this.listViewCustomer.Columns.Add("Điện thoại", 90);
            this.listViewCustomer.Columns.Add("Địa chỉ", 150);
            this.listViewCustomer.Columns.Add("Email", 100);
            this.listViewCustomer.Columns.Add("Số thẻ", 70);
            this.listViewCustomer.Columns.Add("Điểm", 50);
            this.listViewCustomer.Columns.Add("Số dư", 70);
            this.listViewCustomer.Columns.Add("Ghi chú", 70);
            this.listViewCustomer.FullRowSelect = true;
            this.listViewCustomer.GridLines = true;
            this.listViewCustomer.HideSelection = false;
            this.listViewCustomer.Location = new Point(3, 55);
            this.listViewCustomer.MultiSelect = false;
            this.listViewCustomer.Name = "listViewCustomer";
            this.listViewCustomer.Size = new Size(754, 280);
            this.listViewCustomer.View = View.Details;
            this.listViewCustomer.SelectedIndexChanged += new EventHandler(this.listViewCustomer_SelectedIndexChanged);
            this.label1.Location = new Point(3, 348);
            this.label1.Size = new Size(70, 20);
            this.label1.Text = "Họ tên";
            this.textBoxName.Location = new Point(75, 345);
            this.textBoxName.Size = new Size(180, 20);
            this.label2.Location = new Point(265, 348);
            this.label2.Size = new Size(70, 20);
            this.label2.Text = "Điện thoại";
            this.textBoxPhone.Location = new Point(337, 345);
            this.textBoxPhone.Size = new Size(140, 20);
            this.label3.Location = new Point(487, 348);
            this.label3.Size = new Size(70, 20);
            this.label3.Text = "Số thẻ";
            this.textBoxSeri.Location = new Point(559, 345);
            this.textBoxSeri.Size = new Size(140, 20);
            this.label4.Location = new Point(3, 378);
            this.label4.Size = new Size(70, 20);
            this.label4.Text = "Địa chỉ";
            this.textBoxAddress.Location = new Point(75, 375);
            this.textBoxAddress.Size = new Size(180, 20);
            this.label5.Location = new Point(265, 378);
            this.label5.Size = new Size(70, 20);
            this.label5.Text = "Email";
            this.textBoxEmail.Location = new Point(337, 375);
            this.textBoxEmail.Size = new Size(140, 20);
            this.label6.Location = new Point(487, 378);
            this.label6.Size = new Size(70, 20);
            this.label6.Text = "Ghi chú";
            this.textBoxNote.Location = new Point(559, 375);
            this.textBoxNote.Size = new Size(140, 20);
            this.btnAdd.Location = new Point(3, 410);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(100, 30);
            this.btnAdd.Text = "Thêm";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnEdit.Location = new Point(109, 410);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(100, 30);
            this.btnEdit.Text = "Sửa";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.btnDelete.Location = new Point(215, 410);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(100, 30);
            this.btnDelete.Text = "Xóa";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new Point(657, 410);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(100, 30);
            this.buttonClose.Text = "Đóng";
            base.CancelButton = this.buttonClose;
            this.BackColor = Color.White;
            base.ClientSize = new Size(760, 450);
            base.Controls.AddRange(new Control[] { this.buttonClose, this.btnDelete, this.btnEdit, this.btnAdd, this.textBoxNote, this.label6, this.textBoxEmail, this.label5, this.textBoxAddress, this.label4, this.textBoxSeri, this.label3, this.textBoxPhone, this.label2, this.textBoxName, this.label1, this.listViewCustomer, this.checkBoxDeleted, this.btnFind, this.textBoxFind, this.labelTitle });
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "FormManagerCustomer";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Khách hàng";
            base.ResumeLayout(false);
        }
    }
}
