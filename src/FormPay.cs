/*
 * The constructor works out every amount once: the item total, the time charge, the final money
 * from SpecCal.efMoney and the points. Typing in the given box updates given and the change shown.
 * On accept a table bill is saved through savePay, which relies on t and items loaded by the
 * constructor, and the dialog returns OK in both modes. The caller reads the public fields money,
 * payType, given, billNo, payId and printBill afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace talvozo;

/// <summary>
/// Pays a table (table code) or, with -1, shows a stored bill's amount to work out the change
/// again. On OK for a table it saves the pays row; the caller prints and frees the table.
/// </summary>
public class FormPay : Form
{
	/// <summary>
	/// Win32 class style that gives the borderless window a drop shadow; it is added in
	/// CreateParams.
	/// </summary>
	private const int CS_DROPSHADOW = 131072;

	private IContainer components = null;

	private Button buttonAccept;

	private Button buttonCancel;

	private CheckBox checkBoxPrint;

	private ComboBox comboBoxPayType;

	private Label label1;

	private Label label2;

	private Label label3;

	private Label label4;

	private Label labelChange;

	private Label labelCustomer;

	private Label labelDetail;

	private Label labelMoney;

	private Label labelTitle;

	private TextBox textBoxGive;

	/// <summary>
	/// -1 for a stored bill, in which case t and items stay null and HandleSubmit does not call
	/// savePay.
	/// </summary>
	private int table;

	private Table t;

	private OMItem[] items;

	private int rawMoney;

	private int timeMoney;

	private int points;

	/// <summary>
	/// For a stored bill this is the amount passed in; for a table it is the computed total.
	/// </summary>
	public int money;

	public int payType;

	/// <summary>
	/// Parsed from textBoxGive; it is 0 when the text does not parse.
	/// </summary>
	public int given;

	public int billNo;

	public int payId;

	public bool printBill;

	protected override CreateParams CreateParams
	{
		get
		{
			CreateParams createParams = base.CreateParams;
			createParams.ClassStyle |= CS_DROPSHADOW;
			return createParams;
		}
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
		labelTitle = new System.Windows.Forms.Label();
		labelDetail = new System.Windows.Forms.Label();
		labelMoney = new System.Windows.Forms.Label();
		label1 = new System.Windows.Forms.Label();
		comboBoxPayType = new System.Windows.Forms.ComboBox();
		label2 = new System.Windows.Forms.Label();
		labelCustomer = new System.Windows.Forms.Label();
		label3 = new System.Windows.Forms.Label();
		textBoxGive = new System.Windows.Forms.TextBox();
		label4 = new System.Windows.Forms.Label();
		labelChange = new System.Windows.Forms.Label();
		checkBoxPrint = new System.Windows.Forms.CheckBox();
		buttonAccept = new System.Windows.Forms.Button();
		buttonCancel = new System.Windows.Forms.Button();
		SuspendLayout();
		labelTitle.BackColor = System.Drawing.Color.FromArgb(53, 151, 223);
		labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
		labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
		labelTitle.ForeColor = System.Drawing.Color.White;
		labelTitle.Location = new System.Drawing.Point(1, 1);
		labelTitle.Name = "labelTitle";
		labelTitle.Size = new System.Drawing.Size(358, 26);
		labelTitle.TabIndex = 0;
		labelTitle.Text = "Thanh toán";
		labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		labelDetail.Location = new System.Drawing.Point(16, 36);
		labelDetail.Name = "labelDetail";
		labelDetail.Size = new System.Drawing.Size(330, 84);
		labelDetail.TabIndex = 1;
		labelMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
		labelMoney.ForeColor = System.Drawing.Color.Red;
		labelMoney.Location = new System.Drawing.Point(16, 122);
		labelMoney.Name = "labelMoney";
		labelMoney.Size = new System.Drawing.Size(330, 28);
		labelMoney.TabIndex = 2;
		labelMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		label1.AutoSize = true;
		label1.Location = new System.Drawing.Point(16, 162);
		label1.Name = "label1";
		label1.Size = new System.Drawing.Size(57, 13);
		label1.TabIndex = 3;
		label1.Text = "Hình thức";
		comboBoxPayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		comboBoxPayType.Location = new System.Drawing.Point(116, 158);
		comboBoxPayType.Name = "comboBoxPayType";
		comboBoxPayType.Size = new System.Drawing.Size(230, 21);
		comboBoxPayType.TabIndex = 4;
		label2.AutoSize = true;
		label2.Location = new System.Drawing.Point(16, 192);
		label2.Name = "label2";
		label2.Size = new System.Drawing.Size(62, 13);
		label2.TabIndex = 5;
		label2.Text = "Khách hàng";
		labelCustomer.Location = new System.Drawing.Point(116, 192);
		labelCustomer.Name = "labelCustomer";
		labelCustomer.Size = new System.Drawing.Size(230, 17);
		labelCustomer.TabIndex = 6;
		labelCustomer.Text = "Khách thường";
		label3.AutoSize = true;
		label3.Location = new System.Drawing.Point(16, 222);
		label3.Name = "label3";
		label3.Size = new System.Drawing.Size(58, 13);
		label3.TabIndex = 7;
		label3.Text = "Khách đưa";
		textBoxGive.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
		textBoxGive.Location = new System.Drawing.Point(116, 216);
		textBoxGive.Name = "textBoxGive";
		textBoxGive.Size = new System.Drawing.Size(230, 26);
		textBoxGive.TabIndex = 8;
		textBoxGive.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		textBoxGive.TextChanged += new System.EventHandler(HandleGiveChange);
		label4.AutoSize = true;
		label4.Location = new System.Drawing.Point(16, 256);
		label4.Name = "label4";
		label4.Size = new System.Drawing.Size(53, 13);
		label4.TabIndex = 9;
		label4.Text = "Tiền thối";
		labelChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
		labelChange.ForeColor = System.Drawing.Color.Blue;
		labelChange.Location = new System.Drawing.Point(116, 252);
		labelChange.Name = "labelChange";
		labelChange.Size = new System.Drawing.Size(230, 22);
		labelChange.TabIndex = 10;
		labelChange.Text = "0";
		labelChange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		checkBoxPrint.AutoSize = true;
		checkBoxPrint.Location = new System.Drawing.Point(19, 286);
		checkBoxPrint.Name = "checkBoxPrint";
		checkBoxPrint.Size = new System.Drawing.Size(89, 17);
		checkBoxPrint.TabIndex = 11;
		checkBoxPrint.Text = "In hóa đơn";
		checkBoxPrint.UseVisualStyleBackColor = true;
		buttonAccept.BackgroundImage = talvozo.Properties.Resources.bb2d3;
		buttonAccept.BackColor = System.Drawing.Color.FromArgb(53, 151, 223);
		buttonAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		buttonAccept.FlatAppearance.BorderSize = 0;
		buttonAccept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		buttonAccept.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		buttonAccept.ForeColor = System.Drawing.Color.White;
		buttonAccept.Location = new System.Drawing.Point(116, 316);
		buttonAccept.Name = "buttonAccept";
		buttonAccept.Size = new System.Drawing.Size(111, 35);
		buttonAccept.TabIndex = 12;
		buttonAccept.Text = "Thanh toán";
		buttonAccept.Click += new System.EventHandler(HandleSubmit);
		buttonCancel.BackgroundImage = talvozo.Properties.Resources.bb2d3;
		buttonCancel.BackColor = System.Drawing.Color.FromArgb(53, 151, 223);
		buttonCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		buttonCancel.FlatAppearance.BorderSize = 0;
		buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		buttonCancel.ForeColor = System.Drawing.Color.White;
		buttonCancel.Location = new System.Drawing.Point(235, 316);
		buttonCancel.Name = "buttonCancel";
		buttonCancel.Size = new System.Drawing.Size(111, 35);
		buttonCancel.TabIndex = 13;
		buttonCancel.Text = "Bỏ qua";
		AcceptButton = buttonAccept;
		CancelButton = buttonCancel;
		base.ClientSize = new System.Drawing.Size(360, 364);
		base.Controls.Add(buttonCancel);
		base.Controls.Add(buttonAccept);
		base.Controls.Add(checkBoxPrint);
		base.Controls.Add(labelChange);
		base.Controls.Add(label4);
		base.Controls.Add(textBoxGive);
		base.Controls.Add(label3);
		base.Controls.Add(labelCustomer);
		base.Controls.Add(label2);
		base.Controls.Add(comboBoxPayType);
		base.Controls.Add(label1);
		base.Controls.Add(labelMoney);
		base.Controls.Add(labelDetail);
		base.Controls.Add(labelTitle);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		base.Name = "FormPay";
		base.Padding = new System.Windows.Forms.Padding(1);
		base.ShowInTaskbar = false;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		base.TopMost = true;
		base.Paint += new System.Windows.Forms.PaintEventHandler(HandleFormPaint);
		ResumeLayout(performLayout: false);
		PerformLayout();
	}

	public FormPay(int table, string title, int amount, string timeText)
	{
		InitializeComponent();
		this.table = table;
		labelTitle.Text = title;
		money = amount;
		comboBoxPayType.Items.AddRange(AppConfig.payType);
		// payType is this index and is compared with PayType values, so AppConfig.payType must
		// list the types in that enum's order.
		comboBoxPayType.SelectedIndex = 0;
		// A stored bill (-1) only works out the change again: nothing is chosen or saved.
		if (table == -1)
		{
			labelDetail.Text = "Thời gian: " + timeText;
			comboBoxPayType.Enabled = false;
			checkBoxPrint.Visible = false;
			buttonAccept.Text = "Đồng ý";
		}
		else
		{
			t = FormMain.db.getTableFixTime(table);
			items = FormMain.db.getOMItems(table, true, 0);
			UnitInfo unit = AppConfig.unitConfig[FormMain.db.getTableUnitMode(table)];
			decimal itemsTotal = 0m;
			if (items != null)
			{
				foreach (OMItem item in items)
				{
					// Only lines with a positive count add to the total, e.g. 2 × 30000 at 10% off
					// adds 54000; any fraction of the sum is dropped below.
					if (item.count > 0m)
					{
						itemsTotal += item.count * item.price * (100 - item.off) / 100m;
					}
				}
			}
			rawMoney = (int)itemsTotal;
			// The time charge is whole minutes × hourprice / 60, as on the table panel.
			if (unit.timecal && t.timein != null)
			{
				// Example: 95.8 minutes become 95, and 95 × 60000 / 60 gives 95000.
				timeMoney = (int)((int)(DateTime.Now - (DateTime)t.timein).TotalMinutes * (decimal)t.hourprice / 60m);
			}
			money = SpecCal.efMoney(rawMoney + timeMoney, t.servicemoney, t.offprice, t.vatprice);
			// Points are the sum of count × _offgold over the table's positive-count lines; ifnull
			// gives 0 when there are none.
			points = Convert.ToInt32(FormMain.db.ExecuteGetData("select cast(ifnull(sum(o.count*m._offgold),0) as integer) from orderitems o inner join menuitems m on o.menuitem_code=m.code where o.count>0 and o.table_code=@p0;", table).Rows[0][0]);
			// Service charge and discount above 100 are shown as money, and 100 or below as a
			// percentage.
			labelDetail.Text = "Tiền món: " + rawMoney.ToString("#,0 đ", AppConfig.vnCulture)
				+ (unit.timecal ? ("\nTiền giờ: " + timeMoney.ToString("#,0 đ", AppConfig.vnCulture) + "  (" + t.hourprice.ToString("#,0 đ", AppConfig.vnCulture) + "/giờ," + timeText + ")") : "")
				+ "\nPhụ thu: " + ((t.servicemoney > 100) ? t.servicemoney.ToString("#,0 đ", AppConfig.vnCulture) : (t.servicemoney + "%"))
				+ "    Giảm giá: " + ((t.offprice > 100) ? t.offprice.ToString("#,0 đ", AppConfig.vnCulture) : (t.offprice + "%"))
				+ "    VAT: " + t.vatprice + "%";
			// An empty customer means no customer, and the label keeps its default text.
			if (t.customer != "")
			{
				labelCustomer.Text = FormMain.db.getCustomerName(t.customer);
			}
			// The print choice is kept in PrintBillSave: 1 prints, 2 does not.
			checkBoxPrint.Checked = FormMain.nPrintBill == 1;
		}
		labelMoney.Text = "TỔNG CỘNG: " + money.ToString("#,0 đ", AppConfig.vnCulture);
	}

	private void HandleGiveChange(object sender, EventArgs e)
	{
		// Dots and commas are removed so a grouped entry such as 200.000 reads as 200000; the
		// change stays 0 unless given exceeds money.
		int.TryParse(textBoxGive.Text.Replace(".", "").Replace(",", ""), out given);
		labelChange.Text = (given > money) ? (given - money).ToString("#,0", AppConfig.vnCulture) : "0";
	}

	private void HandleSubmit(object sender, EventArgs e)
	{
		if (table != -1)
		{
			savePay();
		}
		DialogResult = DialogResult.OK;
	}

	/// <summary>
	/// Writes the pays row of the table with the next bill number and takes the items out of the
	/// stock. The table itself is left as it is for printing.
	/// </summary>
	public void savePay()
	{
		payType = comboBoxPayType.SelectedIndex;
		printBill = checkBoxPrint.Checked;
		// The config row is written only when the choice differs from the stored one.
		if (printBill != (FormMain.nPrintBill == 1))
		{
			FormMain.nPrintBill = printBill ? 1 : 2;
			FormMain.db.ExecuteNonQuery("update configs set number=@p0 where key='PrintBillSave';", FormMain.nPrintBill);
		}
		DateTime now = DateTime.Now;
		string codes = "", counts = "", prices = "", offs = "";
		if (items != null)
		{
			foreach (OMItem item in items)
			{
				codes += "," + item.mcode;
				// Invariant culture keeps the decimal point a dot, so counts 2 and 1.5 give
				// [2,1.5] once the leading comma is trimmed.
				counts += "," + item.count.ToString(CultureInfo.InvariantCulture);
				prices += "," + item.price;
				offs += "," + item.off;
			}
		}
		// The users field is "user;guests;note;flags". A "tiếp khách" bill (;@TK or pay type 6)
		// is saved with del=-1: counted as a bill, without revenue.
		string[] users = t.users.Split(';');
		int guests = (users.Length > 1) ? Convert.ToInt32(users[1]) : 0;
		string note = (users.Length > 2) ? users[2] : "";
		int del = (t.users.Contains(";@TK") || payType == (int)PayType.Guest) ? -1 : 0;
		// With a customer, a prepaid card payment subtracts money from the card amount, and the
		// points are added whatever the pay type.
		int adiff = (t.customer != "" && payType == (int)PayType.PrepaidCard) ? -money : 0;
		int pdiff = (t.customer != "") ? points : 0;
		// The bill number counts on from the last reset (BillPrintReset, daily or monthly).
		FormMain.db.checkResetBillPrintNum(false);
		string reset = FormMain.db.ExecuteGetString("select string from configs where key='BillPrintReset';");
		// The number is the highest pay_id since the reset time plus one, so the first bill after
		// a reset is 1; times stored as yyyy-MM-dd HH:mm:ss compare correctly as text.
		billNo = Convert.ToInt32(FormMain.db.ExecuteGetData("select ifnull(max(pay_id),0)+1 from pays where time>=@p0;", reset).Rows[0][0]);
		// Without a time-in, the pay time is stored as timein too; the given amount goes into
		// offmoney.
		FormMain.db.ExecuteNonQuery("insert into pays (pay_id,time,user_code,timein,rawmoney,servicemoney,timemoney,offprice,vatprice,money,paytype,area_code,table_code,item_codes,item_counts,item_prices,item_offs,guestnum,note,customer,adiff,pdiff,del,hourprice,offmoney) values (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13,@p14,@p15,@p16,@p17,@p18,@p19,@p20,@p21,@p22,@p23,@p24);",
			billNo, now.ToString("yyyy-MM-dd HH:mm:ss"), FormMain.loginCode, ((t.timein != null) ? (DateTime)t.timein : now).ToString("yyyy-MM-dd HH:mm:ss"),
			rawMoney, t.servicemoney, timeMoney, t.offprice, t.vatprice, money, payType, t.areacode, table,
			"[" + codes.TrimStart(',') + "]", "[" + counts.TrimStart(',') + "]", "[" + prices.TrimStart(',') + "]", "[" + offs.TrimStart(',') + "]",
			guests, note, t.customer, adiff, pdiff, del, t.hourprice, given);
		// The id is read back right after the insert, and the cash-book entry below links to it.
		payId = FormMain.db.getLastPay().id;
		// A bill on debt goes into the cash book as "Khách mua nợ", as fixDataForV13 does for older bills.
		if (payType == (int)PayType.AdjustMent && t.customer != "")
		{
			FormMain.db.insertMoney(1, FormMain.db.getMoneySubTypeId(1, "Khách mua nợ"), money, "Khách [" + FormMain.db.getCustomerName(t.customer) + "] mua nợ hóa đơn số " + billNo, now.ToString("yyyy-MM-dd HH:mm:ss"), FormMain.loginCode, payId);
		}
		// Customers are updated only when the amount or points change, and sync is set to 0 on
		// each such update.
		if (adiff != 0 || pdiff != 0)
		{
			FormMain.db.ExecuteNonQuery("update customers set amount=amount+@p0,point=point+@p1,sync=0 where uid=@p2;", adiff, pdiff, t.customer);
		}
		if (items != null)
		{
			foreach (OMItem item in items)
			{
				// Every item line is taken out of stock with its count, without the count > 0
				// filter the total used.
				FormMain.db.upinStoreTranSell(item.mcode, item.count);
			}
		}
	}

	private void HandleFormPaint(object sender, PaintEventArgs e)
	{
		// A 1 px gray frame is drawn because the form has no border; the 1 px Padding keeps docked
		// controls off it.
		Graphics graphics = e.Graphics;
		Pen pen = new Pen(System.Drawing.Color.Gray);
		pen.Width = 1f;
		Rectangle clientRectangle = ((Form)sender).ClientRectangle;
		graphics.DrawLine(pen, 0, 0, clientRectangle.Width - 1, 0);
		graphics.DrawLine(pen, 0, 0, 0, clientRectangle.Height - 1);
		graphics.DrawLine(pen, clientRectangle.Width - 1, clientRectangle.Height - 1, 0, clientRectangle.Height - 1);
		graphics.DrawLine(pen, clientRectangle.Width - 1, 0, clientRectangle.Width - 1, clientRectangle.Height - 1);
	}
}
