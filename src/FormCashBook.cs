/*
 * Cash book dialog. It lists the non-deleted rows of the moneys table between two picked dates,
 * totals them by type, and lets the user add or delete entries. After a successful add or delete,
 * showMoneys runs again, so the list and totals are rebuilt from the database rather than patched.
 * The index of comboBoxType serves both as the stored type (0 or 1) and as the filter that loads
 * sub-types from moneytypes.
 */
namespace talvozo
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormCashBook : Form
    {
        private IContainer components = null;
        private Label labelTitle;
        private DateTimePicker dateFrom;
        private DateTimePicker dateTo;
        private Button btnView;
        private ListView listViewMoney;
        private Label labelSum;
        private ComboBox comboBoxType;
        private ComboBox comboBoxSubType;
        private TextBox textBoxMoney;
        private TextBox textBoxNote;
        private Button btnAdd;
        private Button btnDelete;
        private Button buttonClose;

        public FormCashBook()
        {
            this.InitializeComponent();
            this.labelTitle.Text = this.labelTitle.Text + " - " + FormMain.accessName;
            this.comboBoxType.Items.AddRange(new object[] { "Thu", "Chi" });
            // Setting the index fires comboBoxType_SelectedIndexChanged, which fills the sub-type
            // list before the form is shown.
            this.comboBoxType.SelectedIndex = 0;
            this.showMoneys();
        }

        private void showMoneys()
        {
            this.listViewMoney.Items.Clear();
            // Indexed by the stored type, so each row adds its money into sums[0] or sums[1].
            int[] sums = new int[2];
            string from = this.dateFrom.Value.ToString("yyyy-MM-dd");
            // The end date is moved one day forward and compared with <. This includes every entry
            // made on the To day itself: a To day D queries times before midnight at the start of
            // D+1.
            string to = this.dateTo.Value.AddDays(1).ToString("yyyy-MM-dd");
            DataTable dt = FormMain.db.ExecuteGetData("select m.id,m.time,m.type,t.name,m.money,m.comment,m.user_code from moneys m left join moneytypes t on m.subtype=t.id where m.del=0 and m.time>=@p0 and m.time<@p1 order by m.time;", from, to);
            foreach (DataRow row in dt.Rows)
            {
                ListViewItem item = new ListViewItem(((DateTime)row[1]).ToString("dd/MM/yyyy hh:mm tt"));
                item.SubItems.Add(Convert.ToInt32(row[2]) == 0 ? "Thu" : "Chi");
                item.SubItems.Add(row[3].ToString());
                item.SubItems.Add(Convert.ToInt32(row[4]).ToString("#,0", AppConfig.vnCulture));
                item.SubItems.Add(row[5].ToString());
                item.SubItems.Add(FormMain.db.getUserName(Convert.ToInt32(row[6])));
                item.ForeColor = Convert.ToInt32(row[2]) == 0 ? Color.Black : Color.DarkRed;
                // The row id is stored in Tag so btnDelete_Click can delete the row without a
                // second lookup.
                item.Tag = Convert.ToInt32(row[0]);
                this.listViewMoney.Items.Add(item);
                sums[Convert.ToInt32(row[2])] += Convert.ToInt32(row[4]);
            }
            // Example: 500000 in and 200000 out display a remainder of 300.000 with vi-VN
            // grouping.
            this.labelSum.Text = string.Format(AppConfig.vnCulture, "Tổng thu: {0:#,0}   Tổng chi: {1:#,0}   Còn lại: {2:#,0}", sums[0], sums[1], sums[0] - sums[1]);
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            this.showMoneys();
        }

        private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.comboBoxSubType.Items.Clear();
            // SelectedIndex is passed as the type, so index 0 loads the type 0 sub-types and index
            // 1 loads the type 1 sub-types.
            DataTable dt = FormMain.db.ExecuteGetData("select name from moneytypes where del=0 and type=@p0 order by id;", this.comboBoxType.SelectedIndex);
            foreach (DataRow row in dt.Rows)
            {
                this.comboBoxSubType.Items.Add(row[0].ToString());
            }
            if (this.comboBoxSubType.Items.Count > 0)
            {
                this.comboBoxSubType.SelectedIndex = 0;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Both separators are stripped before parsing, so "1.500.000" and "1,500,000" both
            // give 1500000.
            int money = SpecCal.nGetPosInt(this.textBoxMoney.Text.Replace(",", "").Replace(".", "").Trim());
            // An amount of 0 or less, or no chosen sub-type, returns without any message.
            if (money <= 0 || this.comboBoxSubType.SelectedIndex == -1)
            {
                return;
            }
            int type = this.comboBoxType.SelectedIndex;
            // The sub-type is stored by its id, looked up from the shown name together with the
            // type.
            int subtype = FormMain.db.getMoneySubTypeId(type, this.comboBoxSubType.Text);
            // The inputs are cleared and the list reloaded only when insertMoney reports success.
            if (FormMain.db.insertMoney(type, subtype, money, this.textBoxNote.Text.Trim(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), FormMain.accessCode, 0))
            {
                this.textBoxMoney.Text = "";
                this.textBoxNote.Text = "";
                this.showMoneys();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.listViewMoney.SelectedItems.Count == 0)
            {
                return;
            }
            // The prompt quotes the selected row's item and amount columns.
            if (MessageBox.Show("Xóa khoản " + this.listViewMoney.SelectedItems[0].SubItems[2].Text + " " + this.listViewMoney.SelectedItems[0].SubItems[3].Text + "?", "Sổ thu chi", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            // Tag holds the moneys id that showMoneys stored.
            FormMain.db.deleteMoney((int)this.listViewMoney.SelectedItems[0].Tag);
            this.showMoneys();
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
            this.dateFrom = new DateTimePicker();
            this.dateTo = new DateTimePicker();
            this.btnView = new Button();
            this.listViewMoney = new ListView();
            this.labelSum = new Label();
            this.comboBoxType = new ComboBox();
            this.comboBoxSubType = new ComboBox();
            this.textBoxMoney = new TextBox();
            this.textBoxNote = new TextBox();
            this.btnAdd = new Button();
            this.btnDelete = new Button();
            this.buttonClose = new Button();
            base.SuspendLayout();
            this.labelTitle.Dock = DockStyle.Top;
            this.labelTitle.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0xa3);
            this.labelTitle.ForeColor = Color.SaddleBrown;
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(760, 23);
            this.labelTitle.Text = " Sổ thu chi";
            this.labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.dateFrom.Format = DateTimePickerFormat.Short;
            this.dateFrom.Location = new Point(3, 28);
            this.dateFrom.Name = "dateFrom";
            this.dateFrom.Size = new Size(120, 20);
            this.dateTo.Format = DateTimePickerFormat.Short;
            this.dateTo.Location = new Point(130, 28);
            this.dateTo.Name = "dateTo";
            this.dateTo.Size = new Size(120, 20);
            this.btnView.Location = new Point(257, 26);
            this.btnView.Name = "btnView";
            this.btnView.Size = new Size(80, 24);
            this.btnView.Text = "Xem";
            this.btnView.Click += new EventHandler(this.btnView_Click);
            this.listViewMoney.Columns.Add("Thời gian", 140);
            this.listViewMoney.Columns.Add("Thu/Chi", 50);
            this.listViewMoney.Columns.Add("Khoản", 120);
            this.listViewMoney.Columns.Add("Số tiền", 90);
            this.listViewMoney.Columns.Add("Ghi chú", 230);
            this.listViewMoney.Columns.Add("Người ghi", 110);
            this.listViewMoney.FullRowSelect = true;
            this.listViewMoney.GridLines = true;
            this.listViewMoney.HideSelection = false;
            this.listViewMoney.Location = new Point(3, 55);
            this.listViewMoney.MultiSelect = false;
            this.listViewMoney.Name = "listViewMoney";
            this.listViewMoney.Size = new Size(754, 300);
            this.listViewMoney.View = View.Details;
            this.labelSum.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0xa3);
            this.labelSum.Location = new Point(3, 360);
            this.labelSum.Name = "labelSum";
            this.labelSum.Size = new Size(754, 20);
            this.comboBoxType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxType.Location = new Point(3, 388);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new Size(60, 21);
            this.comboBoxType.SelectedIndexChanged += new EventHandler(this.comboBoxType_SelectedIndexChanged);
            this.comboBoxSubType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSubType.Location = new Point(70, 388);
            this.comboBoxSubType.Name = "comboBoxSubType";
            this.comboBoxSubType.Size = new Size(150, 21);
            this.textBoxMoney.Location = new Point(227, 388);
            this.textBoxMoney.Name = "textBoxMoney";
            this.textBoxMoney.Size = new Size(100, 20);
            this.textBoxNote.Location = new Point(334, 388);
            this.textBoxNote.Name = "textBoxNote";
            this.textBoxNote.Size = new Size(300, 20);
            this.btnAdd.Location = new Point(3, 418);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(100, 30);
            this.btnAdd.Text = "Thêm";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnDelete.Location = new Point(109, 418);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(100, 30);
            this.btnDelete.Text = "Xóa";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new Point(657, 418);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(100, 30);
            this.buttonClose.Text = "Đóng";
            base.CancelButton = this.buttonClose;
            this.BackColor = Color.White;
            base.ClientSize = new Size(760, 458);
            base.Controls.AddRange(new Control[] { this.buttonClose, this.btnDelete, this.btnAdd, this.textBoxNote, this.textBoxMoney, this.comboBoxSubType, this.comboBoxType, this.labelSum, this.listViewMoney, this.btnView, this.dateTo, this.dateFrom, this.labelTitle });
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "FormCashBook";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Sổ thu chi";
            base.ResumeLayout(false);
        }
    }
}
