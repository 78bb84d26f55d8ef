using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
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
		db.ExecuteNonQuery("insert into tables (area_code,name,status,timein,users,compo,customer,devices,servicemoney,offprice) values (1,'1',4,@p0,'1;2;','','','',@p1,@p2);", DateTime.Now.AddMinutes(-30).ToString("yyyy-MM-dd HH:mm:ss"), service, off);
		db.ExecuteNonQuery("insert into menuitems (code,name,unit,price1,kind,category) values ('CFD','Cà phê đá','ly',25000,1,1),('TD','Trà đào','ly',30000,2,2);");
		db.ExecuteNonQuery("insert into orderitems (table_code,menuitem_code,price,count,new) values (1,'CFD',25000,2,2),(1,'TD',30000,1,1);");
		FormMain.loginCode = 1;
		FormMain.nPrintBill = 2;
	}

	[Fact]
	public void PayingATableSavesItsBillWithTheNextNumber()
	{
		TableWithTwoDishes(10, 5000);
		FormMain.db.ExecuteNonQuery("insert into pays (pay_id,time,money) values (7,@p0,1000);", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
		// A bill from before the last BillPrintReset does not count.
		FormMain.db.ExecuteNonQuery("insert into pays (pay_id,time,money) values (50,'2000-01-01 10:00:00',1000);");
		FormPay pay = new FormPay(1, "Tiền bàn 1", 0, "");
		// 80.000 of items, 10% service, 5.000 off
		Assert.Equal(83000, pay.money);
		pay.given = 100000;
		pay.savePay();
		Assert.Equal(8, pay.billNo);
		DataRow row = FormMain.db.ExecuteGetData("select pay_id,rawmoney,servicemoney,offprice,money,paytype,table_code,item_codes,item_counts,item_prices,guestnum,offmoney,del from pays where id=@p0;", pay.payId).Rows[0];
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
		pay.savePay();
		Assert.Equal(7, pay.payType);
		DataRow row = FormMain.db.ExecuteGetData("select type,subtype,money,orgid from moneys;").Rows[0];
		Assert.Equal(new object[] { 1L, (long)FormMain.db.getMoneySubTypeId(1, "Khách mua nợ"), 80000L, (long)pay.payId }, row.ItemArray);
	}

	[Fact]
	public void ThePaidBillIsDrawnOntoABitmap()
	{
		TableWithTwoDishes(0, 0);
		FormPay pay = new FormPay(1, "Tiền bàn 1", 0, "");
		pay.given = 100000;
		pay.savePay();
		FormMain form = new FormMain();
		// printBill keeps the bill job (a stored pay) for the print page; without a printer it prints nothing.
		form.printBill(1, pay.billNo, 0, pay.payId, pay.given);
		int inkRows = TestData.InkRows(form, "printDocumentEx_PrintPage", 400, 700);
		Assert.True(inkRows > 100, "rows with ink: " + inkRows);
	}

	[Fact]
	public void TheDrawerKickGoesToTheConfiguredAddress()
	{
		TestData.NewDataFolder();
		FormMain form = new FormMain();
		MethodInfo open = typeof(FormMain).GetMethod("openCashDrawer", Private);
		Assert.False((bool)open.Invoke(form, new object[] { 0 }));
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		FormMain.db.ExecuteNonQuery("insert into configs (key,number,string) values ('CashDrawerAddress',0,@p0);", "localhost:" + ((IPEndPoint)listener.LocalEndpoint).Port);
		Assert.True((bool)open.Invoke(form, new object[] { 2 }));
		byte[] kick = new byte[8];
		using (TcpClient client = listener.AcceptTcpClient())
		{
			int n = client.GetStream().Read(kick, 0, kick.Length);
			Assert.Equal(new byte[] { 27, 112, 1, 25, 250 }, new ArraySegment<byte>(kick, 0, n));
		}
		listener.Stop();
	}

	[Fact]
	public void KitchenRulesPickThePrinterByItemAndTable()
	{
		TestData.NewDataFolder();
		FormMain form = new FormMain();
		FormMain.customKPrinters = new string[] { "Sữa nóng|10,11|P1", "{Sinh tố}||P2,P3", "[Ăn]|5|P4", "[Uống]||P5" };
		MethodInfo rule = typeof(FormMain).GetMethod("kitchenRulePrinters", Private);
		Assert.Equal("P1", rule.Invoke(form, new object[] { new OMItem { name = "Sữa nóng", kind = 2 }, "11" }));
		Assert.Equal("P5", rule.Invoke(form, new object[] { new OMItem { name = "Sữa nóng", kind = 2 }, "1" }));
		Assert.Equal("P2,P3", rule.Invoke(form, new object[] { new OMItem { name = "Bơ", category = 5, kind = 1 }, "1" }));
		Assert.Equal("P4", rule.Invoke(form, new object[] { new OMItem { name = "Phở", kind = 1 }, "5" }));
		Assert.Equal("", rule.Invoke(form, new object[] { new OMItem { name = "Phở", kind = 1 }, "15" }));
	}
}
