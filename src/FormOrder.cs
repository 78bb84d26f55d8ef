/*
 * Seeds the edit controls from the constructor arguments, and on accept re-reads the line from
 * FormMain.db by its code instead of trusting those arguments. A decrease is logged, then the line
 * is deleted at zero or rewritten with its count split over the new, accept and service parts. The
 * main form then refreshes the table status, the table panel and today's logs, in that order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace talvozo
{
	/// <summary>
	/// Edits one order line: count, note, price and discount. The count may not go below
	/// minCount (quantities already served/accepted without the right to cancel them).
	/// </summary>
	public class FormOrder : Form
	{
		private IContainer components = null;

		private int code;

		private int tableCode;

		private string name;

		private string unit;

		private Label labelName;

		private Label labelCount;

		private Label labelExtra;

		private Label labelPrice;

		private Label labelOff;

		private NumericUpDown numericCount;

		private TextBox textBoxExtra;

		private NumericUpDown numericPrice;

		private NumericUpDown numericOff;

		private Button buttonAccept;

		private Button buttonCancel;

		public FormOrder(int code, int tableCode, string menuItemCode, string name, string unit, string extraInfo, decimal count, decimal minCount, int price, int off)
		{
			InitializeComponent();
			this.code = code;
			this.tableCode = tableCode;
			this.name = name;
			this.unit = unit;
			labelName.Text = name + " (" + menuItemCode + ")";
			labelCount.Text = "Số lượng (" + unit + "):";
			// Minimum is set before Value because NumericUpDown throws when Value falls outside
			// its range; a count below the minimum is raised to it.
			numericCount.Minimum = (minCount > 0m) ? minCount : 0m;
			numericCount.Value = (count < numericCount.Minimum) ? numericCount.Minimum : count;
			textBoxExtra.Text = extraInfo;
			numericPrice.Value = price;
			// numericOff keeps the default Maximum of 100, so a larger discount is capped here
			// rather than throwing.
			numericOff.Value = (off > 100) ? 100 : off;
		}

		private void buttonAccept_Click(object sender, EventArgs e)
		{
			OrderItem item = FormMain.db.findOrderItem(tableCode, "", "", code);
			// If the line is not found, the dialog closes without writing anything and without an
			// OK result.
			if (item == null)
			{
				Close();
				return;
			}
			decimal newCount = inputValue(numericCount);
			// Example: count 5 with new 2; lowering to 4 removes 1, which is at most 2, and logs a
			// return, while lowering to 2 removes 3 and logs a cancel.
			if (newCount < item.count)
			{
				// Taking back a quantity the kitchen has not received is "Trả món", otherwise "Hủy món".
				int logType = (item.count - newCount <= item._new) ? (int)LogType.ReturnItem : (int)LogType.CancelItem;
				FormMain.fm.WriteImpLogs(logType, name + ": -" + (item.count - newCount).ToString(AppConfig.vnCulture) + " " + unit + " (" + FormMain.db.getTableName(tableCode) + ")", FormMain.loginCode);
			}
			if (newCount == 0m)
			{
				FormMain.db.deleteOrderItem(code);
			}
			else
			{
				// An increase is a new request; a decrease is taken from the new quantity first,
				// then from the accepted one, then from the served one.
				decimal diff = newCount - item.count;
				if (diff > 0m)
				{
					item._new += diff;
				}
				else
				{
					// Example: 5 = new 1 + accept 2 + service 2, lowered to 2 (diff -3): new gives
					// 1, accept gives 2, diff reaches 0 and service stays 2. Max(…, 0) keeps a
					// negative part from counting as available.
					decimal take = Math.Min(-diff, Math.Max(item._new, 0m));
					item._new -= take;
					diff += take;
					take = Math.Min(-diff, Math.Max(item.accept, 0m));
					item.accept -= take;
					diff += take;
					item.service += diff;
				}
				// Price and discount are cut to int before saving; the count keeps its decimal.
				FormMain.db.ExecuteNonQuery("update orderitems set count=@p0,new=@p1,accept=@p2,service=@p3,extrainfo=@p4,price=@p5,offprice=@p6 where code=@p7;", newCount, item._new, item.accept, item.service, textBoxExtra.Text.Trim(), (int)inputValue(numericPrice), (int)inputValue(numericOff), code);
			}
			FormMain.fm.UpdateTableStatus(tableCode, -1, null, false);
			FormMain.fm.ShowTableInfoAndMore(tableCode, null, null);
			FormMain.fm.showTodayLogs();
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// The number typed in a NumericUpDown, also when it has not been validated yet.
		/// </summary>
		private static decimal inputValue(NumericUpDown input)
		{
			decimal value;
			// Unparsable text falls back to Value; parsed text is clamped, e.g. 1 with Minimum 2
			// gives 2.
			return decimal.TryParse(input.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value) ? Math.Max(input.Minimum, Math.Min(input.Maximum, value)) : input.Value;
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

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
			labelName = new Label();
			labelCount = new Label();
			labelExtra = new Label();
			labelPrice = new Label();
			labelOff = new Label();
			numericCount = new NumericUpDown();
			textBoxExtra = new TextBox();
			numericPrice = new NumericUpDown();
			numericOff = new NumericUpDown();
			buttonAccept = new Button();
			buttonCancel = new Button();
			((ISupportInitialize)numericCount).BeginInit();
			((ISupportInitialize)numericPrice).BeginInit();
			((ISupportInitialize)numericOff).BeginInit();
			SuspendLayout();
			labelName.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 163);
			labelName.Location = new Point(12, 9);
			labelName.Name = "labelName";
			labelName.Size = new Size(300, 20);
			labelName.Text = "Tên món";
			labelCount.Location = new Point(12, 42);
			labelCount.Name = "labelCount";
			labelCount.Size = new Size(110, 20);
			labelCount.Text = "Số lượng:";
			numericCount.DecimalPlaces = 1;
			numericCount.Location = new Point(130, 40);
			numericCount.Maximum = 100000m;
			numericCount.Name = "numericCount";
			numericCount.Size = new Size(180, 20);
			labelExtra.Location = new Point(12, 72);
			labelExtra.Name = "labelExtra";
			labelExtra.Size = new Size(110, 20);
			labelExtra.Text = "Ghi chú:";
			textBoxExtra.Location = new Point(130, 70);
			textBoxExtra.Name = "textBoxExtra";
			textBoxExtra.Size = new Size(180, 20);
			labelPrice.Location = new Point(12, 102);
			labelPrice.Name = "labelPrice";
			labelPrice.Size = new Size(110, 20);
			labelPrice.Text = "Đơn giá:";
			numericPrice.Increment = 1000m;
			numericPrice.Location = new Point(130, 100);
			numericPrice.Maximum = 1000000000m;
			numericPrice.Name = "numericPrice";
			numericPrice.Size = new Size(180, 20);
			numericPrice.ThousandsSeparator = true;
			labelOff.Location = new Point(12, 132);
			labelOff.Name = "labelOff";
			labelOff.Size = new Size(110, 20);
			labelOff.Text = "Giảm giá (%):";
			numericOff.Location = new Point(130, 130);
			numericOff.Name = "numericOff";
			numericOff.Size = new Size(180, 20);
			buttonAccept.BackgroundImage = global::talvozo.Properties.Resources.bb2d3;
			buttonAccept.BackgroundImageLayout = ImageLayout.Stretch;
			buttonAccept.Location = new Point(130, 166);
			buttonAccept.Name = "buttonAccept";
			buttonAccept.Size = new Size(87, 30);
			buttonAccept.Text = "Đồng ý";
			buttonAccept.Click += buttonAccept_Click;
			buttonCancel.BackgroundImage = global::talvozo.Properties.Resources.bb2d3;
			buttonCancel.BackgroundImageLayout = ImageLayout.Stretch;
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(223, 166);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new Size(87, 30);
			buttonCancel.Text = "Hủy";
			buttonCancel.Click += buttonCancel_Click;
			AcceptButton = buttonAccept;
			CancelButton = buttonCancel;
			ClientSize = new Size(324, 208);
			Controls.Add(labelName);
			Controls.Add(labelCount);
			Controls.Add(numericCount);
			Controls.Add(labelExtra);
			Controls.Add(textBoxExtra);
			Controls.Add(labelPrice);
			Controls.Add(numericPrice);
			Controls.Add(labelOff);
			Controls.Add(numericOff);
			Controls.Add(buttonAccept);
			Controls.Add(buttonCancel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormOrder";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Sửa món";
			((ISupportInitialize)numericCount).EndInit();
			((ISupportInitialize)numericPrice).EndInit();
			((ISupportInitialize)numericOff).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
