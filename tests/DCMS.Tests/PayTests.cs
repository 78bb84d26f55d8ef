/*
 * Pays, prints and routes orders for one seeded table through FormPay and FormMain. The tests
 * check the saved pays and moneys rows, the text captured by TestData.PrintedText, the stock left
 * over, and the bytes that reach a loopback TCP listener. TableWithTwoDishes builds the table from
 * a service percentage and a discount, and sets static FormMain values that persist between tests.
 * Some tests reset other statics they change, such as kitchenPrintMode, customKPrinters and
 * nPrinttem, after printing. Private handlers are invoked by reflection, and modal forms are
 * driven through TestData.Answering.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using talvozo;
using Xunit;

public class PayTests
{
	private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

	// Table 1 with 2 × Cà phê đá 25.000 and 1 × Trà đào 30.000, opened by user 1 for 2 guests.
	private static void TableWithTwoDishes(int service, int off)
	{
		TestData.NewDataFolder();
		InfoAdapter db = FormMain.db;
		db.ExecuteNonQuery("insert into areas (name,unitmode) values ('Sân',0);");
		// service and off land in the table's servicemoney and offprice, which FormPay reads when
		// totalling. Status 4 is the ordered state, and timein is half an hour ago.
		db.ExecuteNonQuery("insert into tables (area_code,name,status,timein,users,compo,customer,devices,servicemoney,offprice) values (1,'1',4,@p0,'1;2;','','','',@p1,@p2);", DateTime.Now.AddMinutes(-30).ToString("yyyy-MM-dd HH:mm:ss"), service, off);
		db.ExecuteNonQuery("insert into menuitems (code,name,unit,price1,kind,category) values ('CFD','Cà phê đá','ly',25000,1,1),('TD','Trà đào','ly',30000,2,2);");
		// Each line's new value equals its count, so every ordered unit is still new.
		db.ExecuteNonQuery("insert into orderitems (table_code,menuitem_code,price,count,new) values (1,'CFD',25000,2,2),(1,'TD',30000,1,1);");
		// loginCode and nPrintBill are static and carry over between tests; a test that needs
		// another print count sets it after this call.
		FormMain.loginCode = 1;
		FormMain.nPrintBill = 2;
	}

	[Fact]
	public void PayingATableSavesItsBillWithTheNextNumber()
	{
		TableWithTwoDishes(10, 5000);
		// A bill numbered 7 from today makes 8 the next number.
		FormMain.db.ExecuteNonQuery("insert into pays (pay_id,time,money) values (7,@p0,1000);", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
		// A bill from before the last BillPrintReset does not count.
		FormMain.db.ExecuteNonQuery("insert into pays (pay_id,time,money) values (50,'2000-01-01 10:00:00',1000);");
		FormPay pay = new FormPay(1, "Tiền bàn 1", 0, "");
		// 80.000 of items, 10% service, 5.000 off
		Assert.Equal(83000, pay.money);
		// given is the cash handed over; it is saved as offmoney 100 000.
		pay.given = 100000;
		pay.savePay();
		Assert.Equal(8, pay.billNo);
		DataRow row = FormMain.db.ExecuteGetData("select pay_id,rawmoney,servicemoney,offprice,money,paytype,table_code,item_codes,item_counts,item_prices,guestnum,offmoney,del from pays where id=@p0;", pay.payId).Rows[0];
		// SQLite integers come back as long. Item codes, counts and prices are saved as bracketed
		// lists in line order, and guestnum 2 comes from the table's users "1;2;".
		Assert.Equal(new object[] { 8L, 80000L, 10L, 5000L, 83000L, 0L, 1L, "[CFD,TD]", "[2,1]", "[25000,30000]", 2L, 100000L, 0L }, row.ItemArray);
	}

	[Fact]
	public void ADebtBillGoesIntoTheCashBook()
	{
		TableWithTwoDishes(0, 0);
		FormMain.db.ExecuteNonQuery("insert into customers (uid,name) values ('KH1','Lan');");
		FormMain.db.ExecuteNonQuery("update tables set customer='KH1' where code=1;");
		FormPay pay = new FormPay(1, "Tiền bàn 1", 0, "");
		((System.Windows.Forms.ComboBox)pay.Controls.Find("comboBoxPayType", false)[0]).SelectedIndex = 7; // Ghi nợ
		// Index 7 of comboBoxPayType becomes payType 7, and saving writes the cash-book entry.
		pay.savePay();
		Assert.Equal(7, pay.payType);
		DataRow row = FormMain.db.ExecuteGetData("select type,subtype,money,orgid from moneys;").Rows[0];
		// The entry is type 1 with subtype "Khách mua nợ", for the full 80 000 (service and
		// discount are 0), and orgid points back to the pay's id.
		Assert.Equal(new object[] { 1L, (long)FormMain.db.getMoneySubTypeId(1, "Khách mua nợ"), 80000L, (long)pay.payId }, row.ItemArray);
	}

	[Fact]
	public void PayingATablePrintsItsBillFreesItAndTakesOnlyTickedDishesOutOfStock()
	{
		TableWithTwoDishes(0, 0);
		InfoAdapter db = FormMain.db;
		// both dishes have an ingredient; only Cà phê đá is ticked "Xuất kho theo định lượng"
		db.ExecuteNonQuery("insert into storeitems (name,unit,shave) values ('Cà phê hạt','kg',10),('Đào','kg',10);");
		// Cà phê đá uses 0.1 of store item 1 per cup, and Trà đào uses 0.5 of store item 2.
		db.ExecuteNonQuery("insert into ingredients (menuitem_code,storeitem_code,amount) values ('CFD',1,0.1),('TD',2,0.5);");
		db.ExecuteNonQuery("update menuitems set store=1 where code='CFD';");
		FormMain form = new FormMain();
		form.Show();
		FormMain.nPrintBill = 1;
		// The payment dialog opened by ThanhToan gets 100.000 typed in and is submitted through
		// HandleSubmit; PrintedText captures the bill that follows.
		string printed = TestData.PrintedText(() => TestData.Answering(f =>
		{
			((TextBox)f.Controls.Find("textBoxGive", false)[0]).Text = "100.000";
			f.GetType().GetMethod("HandleSubmit", Private).Invoke(f, new object[] { null, EventArgs.Empty });
		}, () => form.ThanhToan(1)));
		Assert.Matches(@"Cà phê đá\s+2ly\s+25\.000\s+50\.000", printed);
		Assert.Matches(@"TỔNG CỘNG:\s+80\.000", printed);
		// Traced: 100 000 given against 80 000 due leaves 20 000 change.
		Assert.Matches(@"Nhận: 100\.000 Thừa: 20\.000", printed);
		Assert.Equal(0, db.getTableStatus(1));
		// A null result means the paid table has no order lines left.
		Assert.Null(db.getOMItems(1, true, 0));
		// Only the ticked dish is taken out: 10 − 2 × 0.1 = 9.8. Trà đào's item stays at 10 even
		// though it has an ingredient.
		Assert.Equal(new object[] { 9.8, 10.0 }, Array.ConvertAll(db.ExecuteGetData("select shave from storeitems order by code;").Select(), r => r[0]));
		form.Dispose();
	}

	[Fact]
	public void TheDrawerKickGoesToTheConfiguredAddress()
	{
		TestData.NewDataFolder();
		FormMain form = new FormMain();
		FormMain.loginType = 1;
		// a stored code of 8 is drawer code 2
		FormMain.db.updateConfigInt("CashDrawerCode", 8);
		// open runs the menu handler, answers each dialog with OK, and returns the list of dialogs
		// shown.
		Func<List<string>> open = () => TestData.Answering(f => f.DialogResult = DialogResult.OK,
			() => typeof(FormMain).GetMethod("hỗTrợHủyBillKhỏiDầnhDầnhThanhToánToolStripMenuItem_Click", Private).Invoke(form, new object[] { null, EventArgs.Empty }));
		// With no CashDrawerAddress set, exactly one dialog captioned "Thông báo" appears.
		Assert.EndsWith(" Thông báo", Assert.Single(open()));
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		FormMain.db.ExecuteNonQuery("insert into configs (key,number,string) values ('CashDrawerAddress',0,@p0);", "localhost:" + ((IPEndPoint)listener.LocalEndpoint).Port);
		// Once the address points at the listener, no dialog appears and the handler connects and
		// writes.
		Assert.Empty(open());
		byte[] kick = new byte[8];
		using (TcpClient client = listener.AcceptTcpClient())
		{
			int n = client.GetStream().Read(kick, 0, kick.Length);
			// Only the n bytes returned by a single Read are compared, against exactly these five.
			Assert.Equal(new byte[] { 27, 112, 1, 25, 250 }, new ArraySegment<byte>(kick, 0, n));
		}
		listener.Stop();
	}

	[Fact]
	public void KitchenSlipsGoToThePrinterOfTheFirstRuleThatFitsTheItemAndTable()
	{
		TableWithTwoDishes(0, 0);
		FormMain form = new FormMain();
		FormMain.curTableSelect = 1;
		FormMain.kitchenPrintMode = 3;
		// Trà đào's own rule is tied to 5 rather than this table, so it does not fit, and a later
		// group rule sends the item to PDF. Cà phê đá is expected to meet a KhongIn rule and stay
		// out of the printed text.
		FormMain.customKPrinters = new string[] { "Trà đào|5|KhongIn", "[Uống]||PDF", "[Ăn]||KhongIn" };
		string printed = TestData.PrintedText(() => form.GetType().GetMethod("buttonPrintKitchen_Click", Private).Invoke(form, new object[] { null, EventArgs.Empty }));
		// Both statics are put back so later tests print with the default kitchen mode.
		FormMain.kitchenPrintMode = 0;
		FormMain.customKPrinters = new string[0];
		Assert.Contains("Trà đào", printed);
		Assert.DoesNotContain("Cà phê đá", printed);
		form.Dispose();
	}

	[Fact]
	public void ThePreBillPrintsTheTablesLinesAndTotalAndMarksTheTable()
	{
		TableWithTwoDishes(0, 0);
		FormMain form = new FormMain();
		FormMain.curTableSelect = 1;
		string printed = TestData.PrintedText(() => typeof(FormMain).GetMethod("PrePrintBtn_Click", Private).Invoke(form, new object[] { null, EventArgs.Empty }));
		Assert.Contains("PHIẾU TẠM TÍNH", printed);
		Assert.Matches(@"Cà phê đá\s+2ly\s+25\.000\s+50\.000", printed);
		Assert.Matches(@"Trà đào\s+1ly\s+30\.000\s+30\.000", printed);
		Assert.Matches(@"TỔNG CỘNG:\s+80\.000", printed);
		// The pre-bill appends ";@IT" to the users field "1;2;", and that mark stays on the table.
		Assert.Equal("1;2;;@IT", FormMain.db.ExecuteGetString("select users from tables where code=1;"));
		form.Dispose();
	}

	[Fact]
	public void TheTicketButtonOfANumberedTablePrintsTheOrderAndTheCustomersNumberSlip()
	{
		TableWithTwoDishes(0, 0);
		// unitmode 6 on the area makes table 1 a numbered table, printed as "Số 1".
		FormMain.db.ExecuteNonQuery("update areas set unitmode=6;");
		FormMain form = new FormMain();
		FormMain.curTableSelect = 1;
		// kitchenPrintMode 1 is set only for this print and reset right after.
		FormMain.kitchenPrintMode = 1;
		string printed = TestData.PrintedText(() => typeof(FormMain).GetMethod("buttonPrintTicket_Click", Private).Invoke(form, new object[] { null, EventArgs.Empty }));
		FormMain.kitchenPrintMode = 0;
		// the order as ticket "Số 1", then the customer's slip: the big 1 and the whole order
		Assert.Matches(@"Số 1 \(.*\)\s+Giờ Vào:[^\n]+2 khách\s+Giờ in:[^\n]+\s+2\s+Cà phê đá \[ly\]\s+1\s+Trà đào \[ly\]\s+1\s+Vui lòng đặt phiếu này lên bàn nơi dễ thấy!", printed);
		// The customer's slip shows "Admin" (login 1) and repeats both lines, ending with the
		// notice about a lost slip.
		Assert.Matches(@"Admin\s+2\s+Cà phê đá \[ly\]\s+1\s+Trà đào \[ly\]\s+Quán không chịu trách nhiệm khi khách mất phiếu này", printed);
		form.Dispose();
	}

	[Fact]
	public void PayingWithItemLabelsOnPrintsOneLabelPerCup()
	{
		TableWithTwoDishes(0, 0);
		// intem_checked already exists as a config row, so it is updated to 1 to turn item labels
		// on.
		FormMain.db.ExecuteNonQuery("update configs set number=1 where key='intem_checked';");
		FormMain form = new FormMain();
		form.Show();
		FormMain.nPrintBill = 1;
		string printed = TestData.PrintedText(() => TestData.Answering(f =>
		{
			((TextBox)f.Controls.Find("textBoxGive", false)[0]).Text = "100.000";
			f.GetType().GetMethod("HandleSubmit", Private).Invoke(f, new object[] { null, EventArgs.Empty });
		}, () => form.ThanhToan(1)));
		// nPrinttem is reset to 0 for later tests.
		FormMain.nPrinttem = 0;
		// There are three cups in all, 2 Cà phê đá and 1 Trà đào, numbered 1/3 to 3/3 under bill
		// 00001, the first bill in the new folder.
		Assert.Matches(@"HĐ 00001\s+\(1/3\)\s+Cà phê đá", printed);
		Assert.Matches(@"HĐ 00001\s+\(2/3\)\s+Cà phê đá", printed);
		Assert.Matches(@"HĐ 00001\s+\(3/3\)\s+Trà đào", printed);
		form.Dispose();
	}
}
