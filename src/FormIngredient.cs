/*
 * Edits the ingredient list of menu items. The left list shows menu items, filtered by a search
 * word, and the right list shows the selected item's ingredients, its cost and its store checkbox.
 * All reads and writes go through FormMain.db, keyed by the selected menu item's code, which is
 * read from the row Tag through menuCode. showMenuItems refills the menu list and then calls
 * showIngredients, which clears the right side and stops when no menu item is selected.
 */
namespace talvozo
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    public class FormIngredient : Form
    {
        private IContainer components = null;
        private Label labelTitle;
        private TextBox textBoxFind;
        private Button btnFind;
        private ListView listViewMenu;
        private ListView listViewIngredient;
        private Label labelCost;
        private CheckBox checkBoxStore;
        private ComboBox comboBoxStore;
        private TextBox textBoxAmount;
        private Button btnAdd;
        private Button btnDelete;
        private Button buttonClose;
        /// <summary>
        /// Kept in the same order as the comboBoxStore entries, so btnAdd_Click can index it with
        /// SelectedIndex; when it is null the combo stays empty and adding never gets that far.
        /// </summary>
        private StoreItem[] storeItems;

        public FormIngredient()
        {
            this.InitializeComponent();
            this.labelTitle.Text = this.labelTitle.Text + " - " + FormMain.accessName;
            this.storeItems = FormMain.db.getStoreItems();
            if (this.storeItems != null)
            {
                foreach (StoreItem s in this.storeItems)
                {
                    this.comboBoxStore.Items.Add(s.name + " (" + s.unit + ")");
                }
            }
            this.showMenuItems("");
        }

        private string menuCode
        {
            // Null while no row is selected; otherwise the code stored in the Tag by
            // showMenuItems.
            get { return this.listViewMenu.SelectedItems.Count == 0 ? null : this.listViewMenu.SelectedItems[0].Tag.ToString(); }
        }

        private void showMenuItems(string word)
        {
            this.listViewMenu.Items.Clear();
            foreach (DataRow row in FormMain.db.getMenuItemCNUs(false, word).Rows)
            {
                // Column 1 fills "Món" and column 2 fills "ĐVT"; column 0 is kept only in the Tag.
                ListViewItem item = new ListViewItem(row[1].ToString());
                item.SubItems.Add(row[2].ToString());
                item.Tag = row[0].ToString();
                this.listViewMenu.Items.Add(item);
            }
            // No row of the refilled list is selected, so this only empties the ingredient side.
            this.showIngredients();
        }

        private void showIngredients()
        {
            this.listViewIngredient.Items.Clear();
            this.labelCost.Text = "";
            if (this.menuCode == null)
            {
                return;
            }
            ISItem[] items = FormMain.db.getISItems(this.menuCode);
            if (items != null)
            {
                foreach (ISItem i in items)
                {
                    ListViewItem item = new ListViewItem(i.name);
                    item.SubItems.Add(i.amount.ToString("0.###", AppConfig.vnCulture));
                    item.SubItems.Add(i.unit);
                    item.SubItems.Add(i.price.ToString("#,0", AppConfig.vnCulture));
                    // btnDelete_Click unboxes this with (int).
                    item.Tag = i.id;
                    this.listViewIngredient.Items.Add(item);
                }
            }
            this.labelCost.Text = "Giá vốn: " + FormMain.db.getISMenuItemCost(this.menuCode).ToString("#,0", AppConfig.vnCulture) + " đ";
            // The handler is detached while the box is set from the database, so loading an item
            // does not write its own value back through changeMenuStore.
            this.checkBoxStore.CheckedChanged -= new EventHandler(this.checkBoxStore_CheckedChanged);
            this.checkBoxStore.Checked = FormMain.db.getMenuItemStore(this.menuCode) == 1;
            this.checkBoxStore.CheckedChanged += new EventHandler(this.checkBoxStore_CheckedChanged);
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            // The word is trimmed, passed through SpecCal.toUnSign and lowercased before it
            // filters the list.
            this.showMenuItems(SpecCal.toUnSign(this.textBoxFind.Text.Trim()).ToLower());
        }

        private void listViewMenu_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.showIngredients();
        }

        private void checkBoxStore_CheckedChanged(object sender, EventArgs e)
        {
            if (this.menuCode != null)
            {
                FormMain.db.changeMenuStore(this.menuCode, this.checkBoxStore.Checked ? 1 : 0, false);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            decimal amount;
            // A comma becomes a dot before an invariant parse, so "1,5" and "1.5" both give 1.5;
            // zero, negative or unreadable amounts, or a missing selection, return silently.
            if (this.menuCode == null || this.comboBoxStore.SelectedIndex == -1 || !decimal.TryParse(this.textBoxAmount.Text.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out amount) || amount <= 0)
            {
                return;
            }
            int storeCode = this.storeItems[this.comboBoxStore.SelectedIndex].code;
            // One store item may appear only once in a menu item's ingredients.
            if (FormMain.db.isIngredientExist(this.menuCode, storeCode))
            {
                MessageBox.Show("Mặt hàng này đã có trong định lượng của món!", "Định lượng");
                return;
            }
            FormMain.db.insertIngredientGetId(this.menuCode, storeCode, amount);
            this.textBoxAmount.Text = "";
            // Reloading also recomputes the cost label and re-reads the checkbox.
            this.showIngredients();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.listViewIngredient.SelectedItems.Count == 0)
            {
                return;
            }
            // MultiSelect is off, so only the first selected ingredient is removed.
            FormMain.db.deleteIngredient((int)this.listViewIngredient.SelectedItems[0].Tag);
            this.showIngredients();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelTitle = new Label();
            this.textBoxFind = new TextBox();
            this.btnFind = new Button();
            this.listViewMenu = new ListView();
            this.listViewIngredient = new ListView();
            this.labelCost = new Label();
            this.checkBoxStore = new CheckBox();
            this.comboBoxStore = new ComboBox();
            this.textBoxAmount = new TextBox();
            this.btnAdd = new Button();
            this.btnDelete = new Button();
            this.buttonClose = new Button();
            base.SuspendLayout();
            this.labelTitle.Dock = DockStyle.Top;
            this.labelTitle.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0xa3);
            this.labelTitle.ForeColor = Color.SaddleBrown;
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(760, 23);
            this.labelTitle.Text = " Định lượng món";
            this.labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.textBoxFind.Location = new Point(3, 28);
            this.textBoxFind.Name = "textBoxFind";
            this.textBoxFind.Size = new Size(220, 20);
            this.btnFind.Location = new Point(229, 26);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new Size(70, 24);
            this.btnFind.Text = "Tìm";
            this.btnFind.Click += new EventHandler(this.btnFind_Click);
            this.listViewMenu.Columns.Add("Món", 220);
            this.listViewMenu.Columns.Add("ĐVT", 70);
            this.listViewMenu.FullRowSelect = true;
            this.listViewMenu.GridLines = true;
            this.listViewMenu.HideSelection = false;
            this.listViewMenu.Location = new Point(3, 55);
            this.listViewMenu.MultiSelect = false;
            this.listViewMenu.Name = "listViewMenu";
            this.listViewMenu.Size = new Size(320, 350);
            this.listViewMenu.View = View.Details;
            this.listViewMenu.SelectedIndexChanged += new EventHandler(this.listViewMenu_SelectedIndexChanged);
            this.listViewIngredient.Columns.Add("Mặt hàng", 180);
            this.listViewIngredient.Columns.Add("Lượng dùng", 80);
            this.listViewIngredient.Columns.Add("ĐVT", 60);
            this.listViewIngredient.Columns.Add("Giá nhập", 80);
            this.listViewIngredient.FullRowSelect = true;
            this.listViewIngredient.GridLines = true;
            this.listViewIngredient.HideSelection = false;
            this.listViewIngredient.Location = new Point(330, 55);
            this.listViewIngredient.MultiSelect = false;
            this.listViewIngredient.Name = "listViewIngredient";
            this.listViewIngredient.Size = new Size(427, 240);
            this.listViewIngredient.View = View.Details;
            this.labelCost.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0xa3);
            this.labelCost.Location = new Point(330, 300);
            this.labelCost.Name = "labelCost";
            this.labelCost.Size = new Size(200, 20);
            this.checkBoxStore.Location = new Point(540, 300);
            this.checkBoxStore.Name = "checkBoxStore";
            this.checkBoxStore.Size = new Size(217, 20);
            this.checkBoxStore.Text = "Xuất kho theo định lượng";
            this.checkBoxStore.CheckedChanged += new EventHandler(this.checkBoxStore_CheckedChanged);
            this.comboBoxStore.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxStore.Location = new Point(330, 330);
            this.comboBoxStore.Name = "comboBoxStore";
            this.comboBoxStore.Size = new Size(250, 21);
            this.textBoxAmount.Location = new Point(587, 330);
            this.textBoxAmount.Name = "textBoxAmount";
            this.textBoxAmount.Size = new Size(80, 20);
            this.btnAdd.Location = new Point(330, 365);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(100, 30);
            this.btnAdd.Text = "Thêm";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnDelete.Location = new Point(436, 365);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(100, 30);
            this.btnDelete.Text = "Xóa";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new Point(657, 412);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(100, 30);
            this.buttonClose.Text = "Đóng";
            base.CancelButton = this.buttonClose;
            this.BackColor = Color.White;
            base.ClientSize = new Size(760, 450);
            base.Controls.AddRange(new Control[] { this.buttonClose, this.btnDelete, this.btnAdd, this.textBoxAmount, this.comboBoxStore, this.checkBoxStore, this.labelCost, this.listViewIngredient, this.listViewMenu, this.btnFind, this.textBoxFind, this.labelTitle });
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "FormIngredient";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Định lượng";
            base.ResumeLayout(false);
        }
    }
}
