/*
 * Shows customers who owe money and, for the one selected, the bills behind that debt, and marks a
 * chosen bill as paid. showDebtCustomers fills the upper list and stores each customer's key in
 * the item Tag. Selecting a customer uses that key to fill the lower list, whose Tags hold bill
 * ids. The pay button confirms, calls clearPayDebt with bill id, customer key and
 * FormMain.accessCode, then reloads both lists.
 */
namespace talvozo
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormManagerDebt : Form
    {
        private IContainer components = null;
        private Label labelTitle;
        private ListView listViewCustomer;
        private ListView listViewPay;
        private Button btnClear;
        private Button buttonClose;

        public FormManagerDebt()
        {
            this.InitializeComponent();
            this.labelTitle.Text = this.labelTitle.Text + " - " + FormMain.accessName;
            this.showDebtCustomers();
        }

        private void showDebtCustomers()
        {
            // Both lists are emptied because the reload drops the customer selection, and bills of
            // a customer no longer selected would otherwise stay visible.
            this.listViewCustomer.Items.Clear();
            this.listViewPay.Items.Clear();
            DataTable dt = FormMain.db.getDebtCustomers();
            if (dt == null)
            {
                return;
            }
            foreach (DataRow row in dt.Rows)
            {
                ListViewItem item = new ListViewItem(row[1].ToString());
                // Column 3 is added before column 2 so the subitems follow the header order:
                // phone, then address.
                item.SubItems.Add(row[3].ToString());
                item.SubItems.Add(row[2].ToString());
                item.SubItems.Add(row[6].ToString());
                item.SubItems.Add(Convert.ToInt64(row[7]).ToString("#,0", AppConfig.vnCulture));
                // The customer key is kept as a string; the selection handler and the pay button
                // both read it back with ToString.
                item.Tag = row[0].ToString();
                this.listViewCustomer.Items.Add(item);
            }
        }

        private void listViewCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared first, so a deselection, which also raises this event, leaves the bill list
            // empty.
            this.listViewPay.Items.Clear();
            if (this.listViewCustomer.SelectedItems.Count == 0)
            {
                return;
            }
            DataTable dt = FormMain.db.getDebtPays(this.listViewCustomer.SelectedItems[0].Tag.ToString());
            if (dt == null)
            {
                return;
            }
            foreach (DataRow row in dt.Rows)
            {
                // D5 pads the bill number, e.g. 42 becomes 00042.
                ListViewItem item = new ListViewItem(Convert.ToInt32(row[1]).ToString("D5"));
                item.SubItems.Add(((DateTime)row[2]).ToString("dd/MM/yyyy hh:mm tt"));
                item.SubItems.Add(FormMain.db.getUserName(Convert.ToInt32(row[3])));
                item.SubItems.Add(Convert.ToInt32(row[9]).ToString("#,0", AppConfig.vnCulture));
                item.SubItems.Add(row[12].ToString());
                // Stored as a boxed int because btnClear_Click unboxes it with an int cast; any
                // other type there would throw.
                item.Tag = Convert.ToInt32(row[0]);
                this.listViewPay.Items.Add(item);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            if (this.listViewPay.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem item = this.listViewPay.SelectedItems[0];
            if (MessageBox.Show("Khách trả nợ hóa đơn số " + item.Text + " (" + item.SubItems[3].Text + " đ)?", "Công nợ", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            // A bill row can only be selected while a customer is selected, since the bill list is
            // cleared whenever the customer selection empties.
            FormMain.db.clearPayDebt((int)item.Tag, this.listViewCustomer.SelectedItems[0].Tag.ToString(), FormMain.accessCode);
            this.showDebtCustomers();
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
            this.listViewCustomer = new ListView();
            this.listViewPay = new ListView();
            this.btnClear = new Button();
            this.buttonClose = new Button();
            base.SuspendLayout();
            this.labelTitle.Dock = DockStyle.Top;
            this.labelTitle.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0xa3);
            this.labelTitle.ForeColor = Color.SaddleBrown;
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(760, 23);
            this.labelTitle.Text = " Công nợ khách hàng";
            this.labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.listViewCustomer.Columns.Add("Khách hàng", 150);
            this.listViewCustomer.Columns.Add("Điện thoại", 90);
            this.listViewCustomer.Columns.Add("Địa chỉ", 150);
            this.listViewCustomer.Columns.Add("Số hóa đơn", 70);
            this.listViewCustomer.Columns.Add("Tổng nợ", 90);
            this.listViewCustomer.FullRowSelect = true;
            this.listViewCustomer.GridLines = true;
            this.listViewCustomer.HideSelection = false;
            this.listViewCustomer.Location = new Point(3, 28);
            this.listViewCustomer.MultiSelect = false;
            this.listViewCustomer.Name = "listViewCustomer";
            this.listViewCustomer.Size = new Size(754, 180);
            this.listViewCustomer.View = View.Details;
            this.listViewCustomer.SelectedIndexChanged += new EventHandler(this.listViewCustomer_SelectedIndexChanged);
            this.listViewPay.Columns.Add("Số HĐ", 70);
            this.listViewPay.Columns.Add("Thời gian", 140);
            this.listViewPay.Columns.Add("Thu ngân", 120);
            this.listViewPay.Columns.Add("Thành tiền", 90);
            this.listViewPay.Columns.Add("Ghi chú", 200);
            this.listViewPay.FullRowSelect = true;
            this.listViewPay.GridLines = true;
            this.listViewPay.HideSelection = false;
            this.listViewPay.Location = new Point(3, 214);
            this.listViewPay.MultiSelect = false;
            this.listViewPay.Name = "listViewPay";
            this.listViewPay.Size = new Size(754, 180);
            this.listViewPay.View = View.Details;
            this.btnClear.Location = new Point(3, 402);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(120, 30);
            this.btnClear.Text = "Trả nợ";
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new Point(657, 402);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(100, 30);
            this.buttonClose.Text = "Đóng";
            base.CancelButton = this.buttonClose;
            this.BackColor = Color.White;
            base.ClientSize = new Size(760, 442);
            base.Controls.AddRange(new Control[] { this.buttonClose, this.btnClear, this.listViewPay, this.listViewCustomer, this.labelTitle });
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "FormManagerDebt";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Công nợ";
            base.ResumeLayout(false);
        }
    }
}
