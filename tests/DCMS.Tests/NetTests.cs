/*
 * Drives the customer, debt, cash-book, ingredient, log, register and main windows through their
 * private controls and handlers by reflection, then checks both the widgets and the database rows.
 * Each test starts with TestData.NewDataFolder, either directly or through DebtBill. Get reads a
 * private instance field, and Call invokes a private handler with (null, EventArgs.Empty). Serve
 * starts a loopback HttpListener that records each request's path and body, so the report,
 * pay-sync, status and licence posts can be checked without an outside server. Dialogs raised by
 * the handlers are answered through TestData.Answering.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using talvozo;
using Xunit;

public class NetTests
{
	/// <summary>
	/// Covers only non-public instance members, so Get and Call cannot reach static private
	/// members.
	/// </summary>
	private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

	private static T Get<T>(object o, string field)
	{
		// GetField returns null for an unknown name, so a renamed field surfaces here as a
		// NullReferenceException rather than as a failed assertion.
		return (T)o.GetType().GetField(field, Private).GetValue(o);
	}

	private static void Call(object o, string method)
	{
		// Passes the (sender, EventArgs) pair of a designer-wired handler; a handler with any
		// other parameter list makes Invoke throw.
		o.GetType().GetMethod(method, Private).Invoke(o, new object[] { null, EventArgs.Empty });
	}

	// A customer with one bill paid on debt ("Ghi nợ", paytype 7) and its "Khách mua nợ" entry.
	private static void DebtBill()
	{
		TestData.NewDataFolder();
		FormMain.accessCode = 1;
		FormMain.db.ExecuteNonQuery("insert into customers (uid,name,phone) values ('KH1','Lan','0901');");
		// pay_id 3 is why the debt list shows the bill as "00003"; its 50 000 matches the
		// cash-book entry inserted below.
		FormMain.db.ExecuteNonQuery("insert into pays (pay_id,time,user_code,money,paytype,customer) values (3,@p0,1,50000,7,'KH1');", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
		// The entry's subtype id is looked up by the name "Khách mua nợ", and the entry is dated
		// now like the pay.
		FormMain.db.insertMoney(1, FormMain.db.getMoneySubTypeId(1, "Khách mua nợ"), 50000, "Khách [Lan] mua nợ hóa đơn số 3", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 1, 1);
	}

	// Answers each post with answer(body) on a loopback port and keeps the bodies.
	private static string Serve(Func<string, string> answer, StringBuilder bodies)
	{
		// A TcpListener on port 0 gets a free port from the OS and is stopped at once, so
		// HttpListener can bind the same port number.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		string prefix = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		HttpListener listener = new HttpListener();
		// HttpListener needs a prefix ending in '/'; the prefix returned to callers has no
		// trailing slash.
		listener.Prefixes.Add(prefix + "/");
		listener.Start();
		// The loop runs on a background thread, so it does not keep the test process alive once
		// the tests finish.
		new Thread(() =>
		{
			while (true)
			{
				HttpListenerContext c = listener.GetContext();
				// The body is read as UTF-8 and is still URL-encoded, both here and when it is
				// passed to answer.
				string body = new StreamReader(c.Request.InputStream, Encoding.UTF8).ReadToEnd();
				// Each request appends exactly one "path body" line, and the lock guards the
				// builder against the test thread. PaySyncGivesUpAfterFiveWrongAnswers counts
				// posts by counting these lines.
				lock (bodies) bodies.AppendLine(c.Request.Url.AbsolutePath + " " + body);
				byte[] data = Encoding.UTF8.GetBytes(answer(body));
				c.Response.OutputStream.Write(data, 0, data.Length);
				// Closing the response completes the request, so the client's call returns with
				// the answer text.
				c.Response.Close();
			}
		}) { IsBackground = true }.Start();
		return prefix;
	}

	[Fact]
	public void CustomersAreAddedAndDeleted()
	{
		TestData.NewDataFolder();
		FormManagerCustomer form = new FormManagerCustomer();
		form.Show();
		Get<TextBox>(form, "textBoxName").Text = "Nguyễn Lan";
		Get<TextBox>(form, "textBoxPhone").Text = "0901";
		// The add handler reads name and phone from the text boxes and refreshes listViewCustomer,
		// so the only customer becomes item 0.
		Call(form, "btnAdd_Click");
		ListView list = Get<ListView>(form, "listViewCustomer");
		Assert.Equal("Nguyễn Lan", list.Items[0].Text);
		// A positive result from getCustomerExist with phone "0901" means the row was stored.
		Assert.True(FormMain.db.getCustomerExist("0901", "") > 0);
		list.Items[0].Selected = true;
		// The delete confirmation is answered Yes, after which the default list hides the
		// customer.
		TestData.Answering(f => f.DialogResult = DialogResult.Yes, () => Call(form, "btnDelete_Click"));
		Assert.Empty(list.Items);
		// Ticking checkBoxDeleted brings deleted customers back into the list, drawn in gray.
		Get<CheckBox>(form, "checkBoxDeleted").Checked = true;
		Assert.Equal(Color.Gray, list.Items[0].ForeColor);
	}

	[Fact]
	public void DebtBillIsListedAndItsRepaymentGoesToTheCashBook()
	{
		DebtBill();
		FormManagerDebt debt = new FormManagerDebt();
		debt.Show();
		ListView customers = Get<ListView>(debt, "listViewCustomer");
		Assert.Equal("Lan", customers.Items[0].Text);
		// Selecting the customer fills listViewPay with that customer's debt bills.
		customers.Items[0].Selected = true;
		ListView pays = Get<ListView>(debt, "listViewPay");
		Assert.Equal("00003", pays.Items[0].Text);
		pays.Items[0].Selected = true;
		// btnClear_Click settles the selected bill after a Yes. With her only debt cleared, Lan
		// drops out of the customer list.
		TestData.Answering(f => f.DialogResult = DialogResult.Yes, () => Call(debt, "btnClear_Click"));
		Assert.Empty(customers.Items);

		// The cash book is read without Show, so its list must already be filled by the
		// constructor.
		FormCashBook book = new FormCashBook();
		ListView moneys = Get<ListView>(book, "listViewMoney");
		// There are two rows: the original "Khách mua nợ" entry, now ending "(Đã trả)", and the
		// new "Khách trả nợ" repayment at index 1.
		Assert.Equal(2, moneys.Items.Count);
		Assert.Equal("Khách trả nợ", moneys.Items[1].SubItems[2].Text);
		Assert.EndsWith("(Đã trả)", moneys.Items[0].SubItems[4].Text);
	}

	[Fact]
	public void CashBookAddsDeletesAndSums()
	{
		TestData.NewDataFolder();
		FormCashBook book = new FormCashBook();
		book.Show();
		// Index 1 of comboBoxType is the expense kind, which column 1 shows as "Chi".
		Get<ComboBox>(book, "comboBoxType").SelectedIndex = 1;
		// The amount uses '.' as the thousands separator, the same format labelSum shows, so
		// "20.000" is twenty thousand.
		Get<TextBox>(book, "textBoxMoney").Text = "20.000";
		Call(book, "btnAdd_Click");
		ListView moneys = Get<ListView>(book, "listViewMoney");
		Assert.Equal("Chi", moneys.Items[0].SubItems[1].Text);
		Assert.Contains("Tổng chi: 20.000", Get<Label>(book, "labelSum").Text);
		moneys.Items[0].Selected = true;
		TestData.Answering(f => f.DialogResult = DialogResult.Yes, () => Call(book, "btnDelete_Click"));
		Assert.Empty(moneys.Items);
		// labelSum is recomputed after the delete and drops to 0.
		Assert.Contains("Tổng chi: 0", Get<Label>(book, "labelSum").Text);
	}

	[Fact]
	public void IngredientQuantitySetsTheDishCost()
	{
		TestData.NewDataFolder();
		FormMain.db.ExecuteNonQuery("insert into menuitems (code,name,unit,price1) values ('CF','Cà phê','ly',20000);");
		FormMain.db.ExecuteNonQuery("insert into storeitems (name,unit,price) values ('Cà phê bột','g',200);");
		FormIngredient form = new FormIngredient();
		form.Show();
		Get<ListView>(form, "listViewMenu").Items[0].Selected = true;
		Get<ComboBox>(form, "comboBoxStore").SelectedIndex = 0;
		// A decimal comma is used here. Traced: 20,5 g at a price of 200 per g gives 4 100, shown
		// as "4.100 đ".
		Get<TextBox>(form, "textBoxAmount").Text = "20,5";
		Call(form, "btnAdd_Click");
		Assert.Equal("Giá vốn: 4.100 đ", Get<Label>(form, "labelCost").Text);
		// Ticking checkBoxStore stores store=1 on the selected dish, which getMenuItemStore then
		// reads back.
		Get<CheckBox>(form, "checkBoxStore").Checked = true;
		Assert.Equal(1, FormMain.db.getMenuItemStore("CF"));
	}

	[Fact]
	public void ActivityLogListsTodaysEntries()
	{
		TestData.NewDataFolder();
		// The entry is timed now, so it falls in today's range, which FormReportLog lists on
		// construction.
		FormMain.db.ExecuteNonQuery("insert into logs (time,type,content,user) values (@p0,4,'Sửa thực đơn',1);", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
		ListView list = Get<ListView>(new FormReportLog(), "listViewLog");
		Assert.Equal("Sửa thực đơn", list.Items[0].SubItems[2].Text);
	}

	[Fact]
	public void LowStockShowsOnTheStatusStrip()
	{
		TestData.NewDataFolder();
		FormMain form = new FormMain();
		// shave 2 is below warnhave 5, so the item counts as low. The row is added after the form
		// is built, which is why checkStoreWarn is called explicitly.
		FormMain.db.ExecuteNonQuery("insert into storeitems (name,unit,shave,warnhave) values ('Sữa','hộp',2,5);");
		form.checkStoreWarn();
		ToolStripStatusLabel warn = Get<ToolStripStatusLabel>(form, "toolStripStatusLabelWarn");
		Assert.Equal("Sắp hết 1 mặt hàng", warn.Text);
		Assert.Equal(Color.DarkRed, warn.ForeColor);
	}

	[Fact]
	public void PaymentSendsThePayRecordsAndTheDayReport()
	{
		TestData.NewDataFolder();
		FormMain form = new FormMain();
		// Reading Handle creates the window handle without showing the form; the DoEvents loop
		// below then pumps messages until the label changes.
		IntPtr handle = form.Handle;
		Label label = Get<Label>(form, "labelReports_Last");
		StringBuilder bodies = new StringBuilder();
		// A paysync post gets its own id echoed back. For "action=paysync&id=2&value=..." the
		// substring between "&id=" and "&value=" is "2". Every other post gets "10:30:00", which
		// is expected in labelReports_Last.
		string server = Serve(b => b.StartsWith("action=paysync") ? b.Substring(b.IndexOf("&id=") + 4, b.IndexOf("&value=") - b.IndexOf("&id=") - 4) : "10:30:00", bodies);
		// "insert or replace" keeps a single reportserver row pointing at the fake server.
		FormMain.db.ExecuteNonQuery("insert or replace into configs (key,number,string) values ('reportserver',0,@p0);", server);
		FormMain.db.ExecuteNonQuery("insert into menuitems (code,name,unit,price1) values ('TS','Trà & Sữa','ly',5000);");
		// The two pays come to 45 000 + 5 000 = 50 000, sent as tongbill=2&tongtien=50.000. Only
		// bill 2 carries items, including the dish whose name contains '&'.
		FormMain.db.ExecuteNonQuery("insert into pays (pay_id,time,user_code,money,rawmoney,paytype,item_codes,item_counts) values (1,@p0,1,45000,45000,0,'[]','[]'),(2,@p0,1,5000,5000,0,'[TS]','[1]');", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
		// SendReportAuto finishes asynchronously, so the label is polled for up to 20 seconds.
		form.GetType().GetMethod("SendReportAuto", Private).Invoke(form, null);
		DateTime end = DateTime.Now.AddSeconds(20);
		while (label.Text != "Báo cáo lần cuối: 10:30:00" && DateTime.Now < end)
			Application.DoEvents();
		Assert.Equal("Báo cáo lần cuối: 10:30:00", label.Text);
		// No unsynced pays left means each pay's post was answered with its own id.
		Assert.Equal(0, FormMain.db.ExecuteGetInt("select count() from pays where sync=0;"));
		Assert.Contains("/sync_pay.php action=paysync&id=2&value=%7B", bodies.ToString());
		Assert.Contains("&tongbill=2&tongtien=50.000&mamay=", bodies.ToString());
		// a dish name with '&' stays inside the report field
		Assert.Contains("Trà & Sữa", WebUtility.UrlDecode(Array.Find(bodies.ToString().Split('\n'), l => l.StartsWith("/API_Report2020")).Split('&')[0]));
		// The reset marks every pay unsynced again, so both pays count.
		Call(form, "ButtonResetSync_Click");
		Assert.Equal(2, FormMain.db.ExecuteGetInt("select count() from pays where sync=0;"));

		// Nothing listens on loopback port 1, and sendreport_server runs synchronously, so the
		// failure text is there immediately.
		FormMain.db.ExecuteNonQuery("update configs set string='http://127.0.0.1:1' where key='reportserver';");
		form.sendreport_server();
		Assert.Equal("Báo cáo lần cuối thất bại.", label.Text);
	}

	[Fact]
	public void PaySyncGivesUpAfterFiveWrongAnswers()
	{
		TestData.NewDataFolder();
		FormMain form = new FormMain();
		StringBuilder bodies = new StringBuilder();
		// Every post is answered "ERR", which never equals a pay id, so no pay is accepted.
		FormMain.db.ExecuteNonQuery("insert or replace into configs (key,number,string) values ('reportserver',0,@p0);", Serve(b => "ERR", bodies));
		FormMain.db.ExecuteNonQuery("insert into pays (pay_id,time,money) values (1,@p0,1000);", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
		form.sendpaysync_server();
		// Split leaves one empty string after the last newline, hence the minus one; five lines
		// means five posts for the single pay.
		Assert.Equal(5, bodies.ToString().Split('\n').Length - 1);
		// After the five refused posts the pay stays unsynced.
		Assert.Equal(1, FormMain.db.ExecuteGetInt("select count() from pays where sync=0;"));
	}

	[Fact]
	public void TableStatusIsSentWithTheDebtFigures()
	{
		DebtBill();
		FormMain form = new FormMain();
		IntPtr handle = form.Handle;
		StringBuilder bodies = new StringBuilder();
		FormMain.db.ExecuteNonQuery("insert or replace into configs (key,number,string) values ('reportserver',0,@p0);", Serve(b => "OK", bodies));
		// sendstatus_sync_server is expected to make a single post whose body starts with the
		// status_table action.
		form.sendstatus_sync_server();
		Assert.StartsWith("/sync_pay.php action=status_table&value=", bodies.ToString());
		// The only pay is the 50 000 debt bill from DebtBill, and the status reports 0 as actually
		// collected.
		Assert.Contains("Số tiền thực thu: 0 d", WebUtility.UrlDecode(bodies.ToString()));
	}

	[Fact]
	public void ARefusedActivationWritesNoLicenceAndShowsTheRefusal()
	{
		// The folder path is kept so the test can check that no dcms.lic was written into it.
		string dir = TestData.NewDataFolder();
		// what stubs/licence_server.py answers
		const string refusal = "Kích hoạt không thành công: mã kích hoạt không hợp lệ.";
		StringBuilder bodies = new StringBuilder();
		FormMain.db.ExecuteNonQuery("insert or replace into configs (key,number,string) values ('licenseserver',0,@p0);", Serve(b => refusal, bodies));
		FormRegister form = new FormRegister();
		string shown = null;
		// Answering returns one entry per dialog shown, as type name and caption. The callback
		// captures msgbox_text before closing the dialog with OK.
		List<string> dialogs = TestData.Answering(f =>
		{
			shown = Get<string>(f, "msgbox_text");
			f.DialogResult = DialogResult.OK;
		}, () => Call(form, "buttonAccept_Click"));
		Assert.Equal("MessageBoxForm Kích hoạt phần mềm", Assert.Single(dialogs));
		Assert.Equal(refusal, shown);
		// Since no key was typed, the post carries mamay and an empty key.
		Assert.Equal("/register.php mamay=" + Uri.EscapeDataString(a.e.getHarddriveId()) + "&key=", bodies.ToString().Trim());
		Assert.False(File.Exists(Path.Combine(dir, "dcms.lic")));
	}
}
