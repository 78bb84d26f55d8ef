/*
 * Drives the main window and its dialogs by reflecting on their private fields and handlers, over
 * a fixed set of two paid bills built by TwoPaidBills; MenusTests reuses that set. The tests cover
 * the today's bill list, undoing a payment, editing a bill, ending the shift, the shift book,
 * reprinting and the day report. Modal dialogs are answered inside TestData.Answering, which hands
 * back a list of strings, each starting with the dialog's type name. Printed output is captured as
 * text through TestData.PrintedText.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using talvozo;
using Xunit;

public class HistoryTests
{
	/// <summary>
	/// These flags are used for every lookup of a private instance field or handler.
	/// </summary>
	private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

	// Area "Sân" with free table 1, Cà phê (0,02 kg of "Cà phê bột" a cup, taken from stock when sold) and Trà, and two bills paid today:
	// 00001 by user 1 (2 Cà phê + 1 Trà = 55.000, cash, 2 guests) and 00002 by user 2 (1 Trà = 15.000, card).
	// Admin is logged in.
	internal static FormMain TwoPaidBills()
	{
		// The fresh data folder has to exist before FormMain.db is used.
		TestData.NewDataFolder();
		InfoAdapter db = FormMain.db;
		db.ExecuteNonQuery("insert into areas (name) values ('Sân');");
		db.ExecuteNonQuery("insert into tables (area_code,name,status,users,compo,customer,devices) values (1,'1',0,'','','','');");
		db.ExecuteNonQuery("insert into menuitems (code,name,unit,price1,category,store) values ('CF','Cà phê','ly',20000,1,1),('TR','Trà','ly',15000,2,0);");
		// The stock starts at 5 kg, and the ingredient row takes 0.02 kg of it per CF.
		db.ExecuteNonQuery("insert into storeitems (name,unit,shave) values ('Cà phê bột','kg',5);");
		db.ExecuteNonQuery("insert into ingredients (menuitem_code,storeitem_code,amount) values ('CF',1,0.02);");
		// Both bills share the same pay time and a timein 40 minutes earlier. Item lists are
		// stored as bracketed text such as '[CF,TR]'.
		db.ExecuteNonQuery("insert into pays (pay_id,time,user_code,timein,rawmoney,money,paytype,area_code,table_code,item_codes,item_counts,item_prices,item_offs,guestnum) values " +
			"(1,@p0,1,@p1,55000,55000,0,1,1,'[CF,TR]','[2,1]','[20000,15000]','[0,0]',2),(2,@p0,2,@p1,15000,15000,1,1,1,'[TR]','[1]','[15000]','[0]',1);",
			DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), DateTime.Now.AddMinutes(-40).ToString("yyyy-MM-dd HH:mm:ss"));
		// The login and access statics are set to admin (code 1, type 1) after the form is built.
		FormMain form = new FormMain();
		FormMain.loginCode = FormMain.accessCode = 1;
		FormMain.loginType = FormMain.accessType = 1;
		FormMain.loginName = FormMain.accessName = "Admin";
		return form;
	}

	private static decimal Stock()
	{
		// Reads the balance of the single store item.
		return Convert.ToDecimal(FormMain.db.ExecuteGetData("select shave from storeitems;").Rows[0][0]);
	}

	[Fact]
	public void TodaysBillsAreListedAndLockSumBillShowsOnlyTheUsersOwn()
	{
		FormMain form = TwoPaidBills();
		ListView list = (ListView)typeof(FormMain).GetField("listViewPays", Private).GetValue(form);
		// -1 is the argument used for listing every user's bills.
		form.showTodayPays(-1);
		Assert.Equal(2, list.Items.Count);
		ListViewItem bill = list.Items[0];
		// The bill number is pay_id padded to five digits, money uses dot thousands, paytype 0
		// shows as "Tiền mặt", and column 11 reads 1.
		Assert.Equal(new[] { "00001", "55.000", "Tiền mặt", "1" }, new[] { bill.Text, bill.SubItems[8].Text, bill.SubItems[9].Text, bill.SubItems[11].Text });
		// With LockSumBill at 1, only the bill of user 1, who is logged in, stays in the list.
		FormMain.db.ExecuteNonQuery("insert into configs (key,number) values ('LockSumBill',1);");
		form.showTodayPays(-1);
		Assert.Single(list.Items);
		Assert.Equal("00001", list.Items[0].Text);
		form.Dispose();
	}

	[Fact]
	public void UndoingAPaymentPutsTheOrderBackOnItsTable()
	{
		FormMain form = TwoPaidBills();
		form.Show();
		ListView list = (ListView)typeof(FormMain).GetField("listViewPays", Private).GetValue(form);
		// the list keeps its selection only once it has a window
		IntPtr handle = list.Handle;
		list.Items[0].Selected = true;
		// Yes answers the confirmation that the handler opens.
		TestData.Answering(f => f.DialogResult = DialogResult.Yes,
			() => typeof(FormMain).GetMethod("hỗTrợMởLạiBillToolStripMenuItem_Click", Private).Invoke(form, new object[] { null, EventArgs.Empty }));
		// The bill is kept and marked del=1.
		Assert.Equal(1L, FormMain.db.ExecuteGetData("select del from pays where id=1;").Rows[0][0]);
		OMItem[] items = FormMain.db.getOMItems(1, true, 0);
		Assert.Equal(new[] { "CF 2 20000", "TR 1 15000" }, Array.ConvertAll(items, i => i.mcode + " " + i.count + " " + i.price));
		Assert.Equal("1;2;", FormMain.db.ExecuteGetString("select users from tables where code=1;"));
		Assert.True(FormMain.db.getTableStatus(1) >= 3);
		// The two cups of the undone bill go back to the store.
		Assert.Equal(5.04m, Stock());
		form.Dispose();
	}

	[Fact]
	public void EditingABillChangesItsCountsTotalAndStockAndIsLogged()
	{
		FormMain form = TwoPaidBills();
		// The form is built for pay 1.
		FormEditPay edit = new FormEditPay(1, 1);
		ListView items = (ListView)typeof(FormEditPay).GetField("listViewItems", Private).GetValue(edit);
		NumericUpDown count = (NumericUpDown)typeof(FormEditPay).GetField("numericCount", Private).GetValue(edit);
		// The list keeps its selection only once it has a window.
		edit.Show();
		items.Items[0].Selected = true;
		// The first line, CF, is raised from 2 cups to 3.
		count.Value = 3;
		typeof(FormEditPay).GetMethod("buttonAccept_Click", Private).Invoke(edit, new object[] { null, EventArgs.Empty });
		Assert.Equal(DialogResult.Yes, edit.DialogResult);
		edit.Dispose();
		// 3 × 20000 + 1 × 15000 = 75000, and both rawmoney and money change.
		Assert.Equal(new object[] { "[3,1]", 75000L, 75000L }, FormMain.db.ExecuteGetData("select item_counts,rawmoney,money from pays where id=1;").Rows[0].ItemArray);
		// Only the extra cup is taken from stock: 5 − 0.02 = 4.98.
		Assert.Equal(4.98m, Stock());
		// Log type 2 records the bill number with its old and new totals.
		Assert.Equal("Sửa hóa đơn số 00001 (thành tiền 55.000 đ -> 75.000 đ)", FormMain.db.ExecuteGetString("select content from logs where type=2;"));
		form.Dispose();
	}

	[Fact]
	public void EndingTheShiftPrintsTheStaffsTakingsAndLogsOut()
	{
		FormMain form = TwoPaidBills();
		form.Show();
		MethodInfo end = typeof(FormMain).GetMethod("autoEndSessionCommand", Private);
		List<string> dialogs = null;
		// OK to the figures, then Cancel to the login that the logout opens
		string printed = TestData.PrintedText(() => dialogs = TestData.Answering(f => f.DialogResult = f is FormLogin ? DialogResult.Cancel : DialogResult.OK,
			() => end.Invoke(form, new object[] { null, EventArgs.Empty })));
		Assert.Contains("BÁO CÁO KẾT CA", printed);
		// Only the 55.000 bill of user 1 is counted; the 15.000 card bill of user 2 is not.
		Assert.Matches(@"Số tiền:\s+55\.000 đ", printed);
		Assert.Matches(@"Hóa đơn tiền mặt:\s+1\s+55\.000", printed);
		Assert.DoesNotContain("70.000", printed);
		// Logging out leaves loginCode at -1.
		Assert.Equal(-1, FormMain.loginCode);
		Assert.Equal(2, dialogs.Count);
		Assert.EndsWith(" Kết ca - Giao tiền", dialogs[0]);
		Assert.StartsWith("FormLogin ", dialogs[1]);
		form.Dispose();
	}

	[Fact]
	public void TheShiftBookShowsEachStaffsTakingsSinceTheLastShiftEnd()
	{
		FormMain form = TwoPaidBills();
		FormSession session = new FormSession();
		ListView staff = (ListView)typeof(FormSession).GetField("listViewStaff", Private).GetValue(session);
		Assert.Equal("Admin", staff.Items[0].Text);
		// Column 3 holds admin's takings since the last shift end: bill 00001 only.
		Assert.Equal("55.000 đ", staff.Items[0].SubItems[3].Text);
		// a bill paid while the shift-end question is open goes into the next shift
		session.Show();
		staff.Items[0].Selected = true;
		TestData.Answering(f =>
		{
			// The sleeps sit on both sides of the insert, so the new bill's whole-second time
			// differs from both when the question opened and when it was answered.
			System.Threading.Thread.Sleep(1100);
			FormMain.db.ExecuteNonQuery("insert into pays (pay_id,time,user_code,money,paytype,item_codes,item_counts) values (3,@p0,1,10000,0,'[]','[]');", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
			System.Threading.Thread.Sleep(1100);
			f.DialogResult = DialogResult.Yes;
		}, () => typeof(FormSession).GetMethod("buttonResetStaff_Click", Private).Invoke(session, new object[] { null, EventArgs.Empty }));
		// After the reset, only the 10.000 bill paid during the question is counted.
		Assert.Equal("10.000 đ", staff.Items[0].SubItems[3].Text);
		session.Dispose();
		form.Dispose();
	}

	[Fact]
	public void ReprintPrintsTheChosenBillAgainAndLogsIt()
	{
		FormMain form = TwoPaidBills();
		form.Show();
		ListView list = (ListView)typeof(FormMain).GetField("listViewPays", Private).GetValue(form);
		// the list keeps its selection only once it has a window
		IntPtr handle = list.Handle;
		list.Items[0].Selected = true;
		List<string> dialogs = null;
		string printed = TestData.PrintedText(() => dialogs = TestData.Answering(f => f.DialogResult = DialogResult.Yes,
			() => typeof(FormMain).GetMethod("daReprintToolStripMenuItem_Click", Private).Invoke(form, new object[] { null, EventArgs.Empty })));
		Assert.EndsWith(" In lại hóa đơn", Assert.Single(dialogs));
		Assert.Contains("Số HĐ: 00001", printed);
		// Each line shows name, count, price and amount: 2 × 20.000 = 40.000.
		Assert.Matches(@"Cà phê\s+2\s+20\.000\s+40\.000", printed);
		Assert.Matches(@"Trà\s+1\s+15\.000\s+15\.000", printed);
		Assert.Matches(@"TỔNG CỘNG:\s+55\.000", printed);
		// Log type 14 records the reprint with the bill number.
		Assert.Equal("In lại hóa đơn số 00001", FormMain.db.ExecuteGetString("select content from logs where type=14;"));
		form.Dispose();
	}

	[Fact]
	public void TheDayReportPrintsTheDaysBillCountAndTakings()
	{
		FormMain form = TwoPaidBills();
		form.Show();
		List<string> dialogs = null;
		string printed = TestData.PrintedText(() => dialogs = TestData.Answering(f => f.DialogResult = DialogResult.OK,
			() => typeof(FormMain).GetMethod("addtionReportToolStripMenuItem_Click", Private).Invoke(form, new object[] { null, EventArgs.Empty })));
		Assert.EndsWith(" Báo cáo cuối ngày", Assert.Single(dialogs));
		Assert.Contains("BÁO CÁO CUỐI NGÀY", printed);
		Assert.Matches(@"Số hóa đơn:\s+2\s", printed);
		// Both of today's bills count: 55.000 + 15.000 = 70.000, split into one cash and one card
		// bill.
		Assert.Matches(@"Số tiền:\s+70\.000 đ", printed);
		Assert.Matches(@"Hóa đơn tiền mặt:\s+1\s+55\.000", printed);
		Assert.Matches(@"Hóa đơn thẻ ngân hàng:\s+1\s+15\.000", printed);
		form.Dispose();
	}
}
