/*
 * Shows one menu item as a clickable tile with its name and its price per unit in vi-VN format. A
 * click on the tile or on either label sends the stored item code to FormMain.fm.OrderMenuItem
 * with an empty second argument.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace talvozo
{
	/// <summary>
	/// One dish tile in the menu tab; a click adds the dish to the selected table.
	/// </summary>
	public class ControlMItem : UserControl
	{
		private IContainer components = null;

		private Label labelName;

		private Label labelPrice;

		/// <summary>
		/// Kept from the constructor because the click handler has no other link to the item.
		/// </summary>
		public string Code = "";

		public ControlMItem(MenuItem item, int price)
		{
			InitializeComponent();
			Code = item.code;
			labelName.Text = item.name;
			// Example: a price of 25000 shows as "25.000 đ / " followed by item.unit, using vi-VN
			// grouping.
			labelPrice.Text = price.ToString("#,0 đ", AppConfig.vnCulture) + " / " + item.unit;
		}

		private void ControlMItem_Click(object sender, EventArgs e)
		{
			FormMain.fm.OrderMenuItem(Code, "");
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
			labelPrice = new Label();
			SuspendLayout();
			labelName.AutoEllipsis = true;
			labelName.BackColor = Color.Transparent;
			labelName.Dock = DockStyle.Fill;
			labelName.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 163);
			labelName.ForeColor = Color.Black;
			labelName.Name = "labelName";
			labelName.Text = "Tên món";
			labelName.TextAlign = ContentAlignment.MiddleCenter;
			labelName.Click += ControlMItem_Click;
			labelPrice.BackColor = Color.Transparent;
			labelPrice.Dock = DockStyle.Bottom;
			labelPrice.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 163);
			labelPrice.ForeColor = Color.DarkRed;
			labelPrice.Name = "labelPrice";
			labelPrice.Size = new Size(110, 16);
			labelPrice.Text = "Đơn giá";
			labelPrice.TextAlign = ContentAlignment.MiddleCenter;
			labelPrice.Click += ControlMItem_Click;
			BackColor = Color.LightYellow;
			BorderStyle = BorderStyle.FixedSingle;
			Controls.Add(labelName);
			Controls.Add(labelPrice);
			Cursor = Cursors.Hand;
			Margin = new Padding(3);
			Name = "ControlMItem";
			Size = new Size(110, 60);
			Click += ControlMItem_Click;
			ResumeLayout(false);
		}
	}
}
