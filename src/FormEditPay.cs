/*
 * Loads one pays row by id and pay_id, splits its bracketed item lists into parallel arrays, and
 * keeps an editable count per item in newCounts. Selecting a row loads its count into
 * numericCount. Changing that count stores the new value and recomputes the total through
 * SpecCal.efMoney from rawMoney plus the stored time money, with the service, discount and VAT
 * values unchanged. The total box stays editable, and the save writes its parsed value as money
 * rather than the computed one.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace talvozo
{
    /// <summary>
    /// "Sửa hóa đơn": changes the counts of a stored bill's items and its total. Saving logs an
    /// edit, moves stock by the changed counts and closes with DialogResult.Yes.
    /// </summary>
    public class FormEditPay : Form
    {
        private IContainer components = null;
        private Label labelTitle;
        private ListView listViewItems;
        private ColumnHeader columnHeaderName;
        private ColumnHeader columnHeaderPrice;
        private ColumnHeader columnHeaderOff;
        private ColumnHeader columnHeaderCount;
        private Label labelCount;
        private NumericUpDown numericCount;
        private Label labelMoney;
        private TextBox textBoxMoney;
        private Button buttonAccept;
        private Button buttonCancel;

        private int payId, billNo;
        /// <summary>
        /// Parallel arrays taken from the pays row, each indexed like the list rows; counts keeps
        /// the stored counts so the save can work out each difference.
        /// </summary>
        private string[] codes, counts, prices, offs;
        /// <summary>
        /// Edited counts, starting from counts; index i matches list row i.
        /// </summary>
        private decimal[] newCounts;
        /// <summary>
        /// Read once at load. The first four are passed unchanged to SpecCal.efMoney, while
        /// oldMoney seeds the total box and the log text.
        /// </summary>
        private int timeMoney, serviceMoney, offPrice, vatPrice, oldMoney;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labelTitle = new Label();
            listViewItems = new ListView();
            columnHeaderName = new ColumnHeader();
            columnHeaderPrice = new ColumnHeader();
            columnHeaderOff = new ColumnHeader();
            columnHeaderCount = new ColumnHeader();
            labelCount = new Label();
            numericCount = new NumericUpDown();
            labelMoney = new Label();
            textBoxMoney = new TextBox();
            buttonAccept = new Button();
            buttonCancel = new Button();
            ((ISupportInitialize)numericCount).BeginInit();
            SuspendLayout();
            labelTitle.AutoSize = true;
            labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Bold);
            labelTitle.ForeColor = System.Drawing.Color.SaddleBrown;
            labelTitle.Location = new System.Drawing.Point(12, 9);
            labelTitle.Text = "Sửa hóa đơn";
            listViewItems.Columns.AddRange(new ColumnHeader[] { columnHeaderName, columnHeaderPrice, columnHeaderOff, columnHeaderCount });
            listViewItems.FullRowSelect = true;
            listViewItems.GridLines = true;
            listViewItems.HideSelection = false;
            listViewItems.MultiSelect = false;
            listViewItems.Location = new System.Drawing.Point(15, 35);
            listViewItems.Size = new System.Drawing.Size(400, 220);
            listViewItems.View = View.Details;
            listViewItems.SelectedIndexChanged += listViewItems_SelectedIndexChanged;
            columnHeaderName.Text = "Món";
            columnHeaderName.Width = 200;
            columnHeaderPrice.Text = "Đơn giá";
            columnHeaderPrice.TextAlign = HorizontalAlignment.Right;
            columnHeaderPrice.Width = 80;
            columnHeaderOff.Text = "Giảm";
            columnHeaderOff.TextAlign = HorizontalAlignment.Right;
            columnHeaderOff.Width = 50;
            columnHeaderCount.Text = "SL";
            columnHeaderCount.TextAlign = HorizontalAlignment.Right;
            columnHeaderCount.Width = 60;
            labelCount.AutoSize = true;
            labelCount.Location = new System.Drawing.Point(12, 268);
            labelCount.Text = "Số lượng:";
            numericCount.DecimalPlaces = 1;
            numericCount.Maximum = 10000;
            numericCount.Location = new System.Drawing.Point(90, 265);
            numericCount.Size = new System.Drawing.Size(80, 20);
            numericCount.Enabled = false;
            numericCount.ValueChanged += numericCount_ValueChanged;
            labelMoney.AutoSize = true;
            labelMoney.Location = new System.Drawing.Point(190, 268);
            labelMoney.Text = "Thành tiền:";
            textBoxMoney.Location = new System.Drawing.Point(270, 265);
            textBoxMoney.Size = new System.Drawing.Size(145, 20);
            textBoxMoney.TextAlign = HorizontalAlignment.Right;
            buttonAccept.Location = new System.Drawing.Point(185, 300);
            buttonAccept.Size = new System.Drawing.Size(111, 35);
            buttonAccept.Text = "Lưu";
            buttonAccept.Click += buttonAccept_Click;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new System.Drawing.Point(304, 300);
            buttonCancel.Size = new System.Drawing.Size(111, 35);
            buttonCancel.Text = "Bỏ qua";
            AcceptButton = buttonAccept;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(430, 350);
            Controls.Add(labelTitle);
            Controls.Add(listViewItems);
            Controls.Add(labelCount);
            Controls.Add(numericCount);
            Controls.Add(labelMoney);
            Controls.Add(textBoxMoney);
            Controls.Add(buttonAccept);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "FormEditPay";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Sửa hóa đơn";
            TopMost = true;
            ((ISupportInitialize)numericCount).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        public FormEditPay(int payId, int billNo)
        {
            InitializeComponent();
            this.payId = payId;
            this.billNo = billNo;
            labelTitle.Text += " số " + billNo.ToString("D5") + " - " + FormMain.accessName;
            // The id and bill number must match a pays row, otherwise Rows[0] throws.
            DataRow pay = FormMain.db.ExecuteGetData("select item_codes,item_counts,item_prices,item_offs,timemoney,servicemoney,offprice,vatprice,money from pays where id=@p0 and pay_id=@p1;", payId, billNo).Rows[0];
            codes = split(pay[0].ToString());
            counts = split(pay[1].ToString());
            prices = split(pay[2].ToString());
            offs = split(pay[3].ToString());
            timeMoney = Convert.ToInt32(pay[4]);
            serviceMoney = Convert.ToInt32(pay[5]);
            offPrice = Convert.ToInt32(pay[6]);
            vatPrice = Convert.ToInt32(pay[7]);
            oldMoney = Convert.ToInt32(pay[8]);
            newCounts = new decimal[codes.Length];
            for (int i = 0; i < codes.Length; i++)
            {
                // Counts are stored in invariant culture, so "1.5" reads as 1.5 even though the
                // list shows it in vi-VN format.
                newCounts[i] = Convert.ToDecimal(counts[i], CultureInfo.InvariantCulture);
                ListViewItem itm = new ListViewItem(FormMain.db.getMenuItemName(codes[i], false));
                itm.SubItems.Add(Convert.ToInt32(prices[i]).ToString("#,0", AppConfig.vnCulture));
                itm.SubItems.Add(offs[i] + "%");
                itm.SubItems.Add(newCounts[i].ToString(AppConfig.vnCulture));
                listViewItems.Items.Add(itm);
            }
            textBoxMoney.Text = oldMoney.ToString("#,0", AppConfig.vnCulture);
        }

        /// <summary>
        /// "[a,b]" → {a, b}; "[]" → {}.
        /// </summary>
        private static string[] split(string list)
        {
            // Example: "[A1,B2]" has length 7, so Substring(1, 5) gives "A1,B2". Any string of
            // length 2 or less yields an empty array.
            return list.Length > 2 ? list.Substring(1, list.Length - 2).Split(',') : new string[0];
        }

        private void listViewItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected and index 0 is the edited row.
            numericCount.Enabled = listViewItems.SelectedItems.Count > 0;
            if (numericCount.Enabled)
                numericCount.Value = newCounts[listViewItems.SelectedIndices[0]];
        }

        private void numericCount_ValueChanged(object sender, EventArgs e)
        {
            if (listViewItems.SelectedItems.Count == 0)
                return;
            int i = listViewItems.SelectedIndices[0];
            // This guard stops the reload in listViewItems_SelectedIndexChanged, which sets Value
            // to the stored count, from counting as an edit and recomputing the total.
            if (newCounts[i] == numericCount.Value)
                return;
            newCounts[i] = numericCount.Value;
            listViewItems.Items[i].SubItems[3].Text = newCounts[i].ToString(AppConfig.vnCulture);
            // Replaces any total the user typed by hand.
            textBoxMoney.Text = SpecCal.efMoney(rawMoney() + timeMoney, serviceMoney, offPrice, vatPrice).ToString("#,0", AppConfig.vnCulture);
        }

        private int rawMoney()
        {
            decimal raw = 0;
            for (int i = 0; i < codes.Length; i++)
                raw += newCounts[i] * Convert.ToInt32(prices[i]) * (100 - Convert.ToInt32(offs[i])) / 100m;
            return (int)raw;
        }

        private void buttonAccept_Click(object sender, EventArgs e)
        {
            int money;
            // Both separators are stripped, so a typed "1.234.000" parses as 1234000.
            if (!int.TryParse(textBoxMoney.Text.Replace(".", "").Replace(",", ""), out money) || money < 0)
            {
                MessageBox.Show("Thành tiền không hợp lệ!", "Sửa hóa đơn", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Rebuilds the counts in the same bracketed, comma-separated, invariant-culture form
            // that split reads.
            string newList = "";
            for (int i = 0; i < codes.Length; i++)
                newList += (i > 0 ? "," : "") + newCounts[i].ToString(CultureInfo.InvariantCulture);
            // rawmoney is recomputed from newCounts, while money takes the typed total.
            FormMain.db.ExecuteNonQuery("update pays set item_counts=@p0,rawmoney=@p1,money=@p2,sync=0 where id=@p3 and pay_id=@p4;",
                "[" + newList + "]", rawMoney(), money, payId, billNo);
            // As on delete, the store follows the sold counts.
            for (int i = 0; i < codes.Length; i++)
            {
                // Example: a stored count of 3 and a new count of 1 give a diff of -2. Items whose
                // count is unchanged are skipped.
                decimal diff = newCounts[i] - Convert.ToDecimal(counts[i], CultureInfo.InvariantCulture);
                if (diff != 0)
                    FormMain.db.upinStoreTranSell(codes[i], diff);
            }
            FormMain.fm.WriteImpLogs((int)LogType.EditBill, "Sửa hóa đơn số " + billNo.ToString("D5") + " (thành tiền " + oldMoney.ToString("#,0", AppConfig.vnCulture) + " đ -> " + money.ToString("#,0", AppConfig.vnCulture) + " đ)", FormMain.accessCode);
            FormMain.fm.showTodayLogs();
            // Setting DialogResult closes the modal form with Yes, so the caller can tell a save
            // from "Bỏ qua".
            DialogResult = DialogResult.Yes;
        }
    }
}
