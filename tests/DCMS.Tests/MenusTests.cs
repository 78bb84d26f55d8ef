/*
 * Opens the program's management, report and settings forms on a fresh data folder, fills their
 * private controls, and calls their private handlers through reflection. Each test then checks the
 * resulting database rows, configs, files or list contents. Get reads a private field by name, and
 * Call invokes a private handler with a sender and EventArgs.Empty. Modal dialogs are answered
 * inside TestData.Answering. The report tests reuse HistoryTests' bills through PaidBills, and the
 * expected texts use dot thousands and comma decimals.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using IRow = NPOI.SS.UserModel.IRow;
using talvozo;
using Xunit;

public class MenusTests
{
	private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

	private static T Get<T>(object o, string field)
	{
		// The lookup uses the object's runtime type. An unknown name leaves GetField null, so the
		// call fails at GetValue, and a wrong T fails at the cast.
		return (T)o.GetType().GetField(field, Private).GetValue(o);
	}

	private static void Call(object o, string method, object sender = null)
	{
		// Every handler is passed two arguments, so only methods taking (sender, EventArgs) can be
		// called this way; sender defaults to null.
		o.GetType().GetMethod(method, Private).Invoke(o, new object[] { sender, EventArgs.Empty });
	}

	[Fact]
	public void AnAreaGetsARangeOfTablesAndDevicesAreToldOnClose()
	{
		TestData.NewDataFolder();
		// Binding to port 0 lets the system pick a free port. The listener is then stopped so that
		// its number can be written to the deviceport config for FormMain to use.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		FormMain.db.ExecuteNonQuery("insert or replace into configs (key,number,string) values ('deviceport',@p0,'');", port);
		using (FormMain main = new FormMain())
		using (TcpClient device = new TcpClient())
		using (FormManagerAreaTable form = new FormManagerAreaTable())
		{
			main.Show();
			device.Connect("127.0.0.1", port);
			// Messages are pumped until the main form's DSDT list holds the connected client.
			while (Get<List<DoiTuong_Socket>>(main, "DSDT").Count == 0)
				Application.DoEvents();
			form.Show();
			Call(form, "btnAddArea_Click");
			Get<TextBox>(form, "textBoxArea").Text = "Sân vườn";
			Call(form, "btnAcceptArea_Click");
			ListView areas = Get<ListView>(form, "listViewArea");
			areas.Items[0].Selected = true;
			Call(form, "btnAddTable_Click");
			// The text "1-3" becomes three tables named 1, 2 and 3.
			Get<TextBox>(form, "textBoxTable").Text = "1-3";
			Call(form, "btnAcceptTable_Click");
			Table[] tables = FormMain.db.getTables(FormMain.db.getAreaCode("Sân vườn"));
			Assert.Equal(new[] { "1", "2", "3" }, Array.ConvertAll(tables, t => t.name));
			form.Close();
			byte[] buffer = new byte[16];
			device.ReceiveTimeout = 5000;
			// Closing the area form sends "NMC" to the connected device. Up to 16 bytes are read,
			// waiting at most five seconds.
			Assert.Equal("NMC", Encoding.UTF8.GetString(buffer, 0, device.GetStream().Read(buffer, 0, buffer.Length)));
		}
	}

	[Fact]
	public void ChangingThePasswordRefusesAPasscodeOfAnotherUser()
	{
		TestData.NewDataFolder();
		// The new user's passcode is "1234", and codepass is set to 1 before the form opens.
		FormMain.db.insertUserGetCode("Thu ngân", "", 4, "ALL", "tn", "1234");
		FormMain.db.updateConfigInt("codepass", 1);
		FormMain.loginCode = 1;
		using (FormChangePass form = new FormChangePass())
		{
			Get<TextBox>(form, "textBoxOld").Text = "admin";
			Get<TextBox>(form, "textBoxNew").Text = Get<TextBox>(form, "textBoxConfirm").Text = "1234";
			// "1234" already belongs to the other user, so the change is refused and admin/admin
			// still logs in.
			TestData.Answering(f => f.DialogResult = DialogResult.OK, () => Call(form, "HandleSubmit"));
			Assert.NotNull(FormMain.db.getUserInfo("admin", "admin"));
			Get<TextBox>(form, "textBoxNew").Text = Get<TextBox>(form, "textBoxConfirm").Text = "5678";
			TestData.Answering(f => f.DialogResult = DialogResult.OK, () => Call(form, "HandleSubmit"));
			// The old password box still holds "admin", and the unused passcode 5678 is accepted.
			Assert.NotNull(FormMain.db.getUserInfo("admin", "5678"));
		}
	}

	[Fact]
	public void ADishIsAddedWithItsPrice()
	{
		TestData.NewDataFolder();
		using (new FormMain())
		using (FormManagerMenu form = new FormManagerMenu())
		{
			Call(form, "buttonAdd_Click");
			// The code is typed in lowercase and stored as CF01.
			Get<TextBox>(form, "textBoxCode").Text = "cf01";
			Get<TextBox>(form, "textBoxName").Text = "Cà phê đen";
			Get<TextBox>(form, "textBoxUnit").Text = "ly";
			// "25.000" with a dot for thousands is stored as 25000.
			Get<TextBox>(form, "textBoxPrice1").Text = "25.000";
			Get<ComboBox>(form, "comboBoxKind").SelectedIndex = 1;
			Call(form, "btnAccept_Click");
			Assert.Equal("Cà phê đen", FormMain.db.getMenuItemName("CF01", true));
			Assert.Equal(25000, FormMain.db.ExecuteGetInt("select price1 from menuitems where code='CF01';"));
			// a deleted first group keeps its empty slot, so the later groups keep their numbers
			ListView groups = Get<ListView>(form, "listViewGroup");
			string second = groups.Items[1].Text;
			form.Show();
			groups.Items[0].Selected = true;
			Call(form, "bgrDelete_Click");
			Call(form, "btnSave_Click");
			// Groups are stored in a "|"-separated string, which here starts with the empty slot
			// left by the deleted first group.
			Assert.StartsWith("|" + second + "|", FormMain.db.getConfigString("menucategorys"));
		}
	}

	[Fact]
	public void AStockItemIsAdded()
	{
		TestData.NewDataFolder();
		using (FormManagerStore form = new FormManagerStore())
		{
			Call(form, "buttonAdd_Click");
			Get<TextBox>(form, "textBoxName").Text = "Sữa đặc";
			Get<TextBox>(form, "textBoxUnit").Text = "hộp";
			// "18.000" is stored as 18000.
			Get<TextBox>(form, "textBoxPrice").Text = "18.000";
			Call(form, "buttonAccept_Click");
			// An added item gets a code above 0.
			int code = FormMain.db.getStoreItemCode("Sữa đặc", true);
			Assert.True(code > 0);
			Assert.Equal(18000, FormMain.db.ExecuteGetInt("select price from storeitems where code=" + code + ";"));
		}
	}

	[Fact]
	public void AnAdministratorAddsACashier()
	{
		TestData.NewDataFolder();
		// accessType 1 is set before the form is built.
		FormMain.accessType = 1;
		using (FormManagerUser form = new FormManagerUser())
		{
			Call(form, "buttonAdd_Click");
			Get<TextBox>(form, "textBoxUser").Text = "tn";
			Get<TextBox>(form, "textBoxPass").Text = "1234";
			Get<TextBox>(form, "textBoxName").Text = "Thu ngân";
			// Index 4 of the type list is stored as user type 4.
			Get<ComboBox>(form, "comboBoxType").SelectedIndex = 4;
			Call(form, "buttonAccept_Click");
			Assert.Equal(4, FormMain.db.getUserInfo("tn", "1234").type);
		}
	}

	[Fact]
	public void AnAreaIsSetToTheSecondSalePrice()
	{
		TestData.NewDataFolder();
		int area = FormMain.db.insertAreaGetCode("Lầu", 0);
		using (new FormMain())
		using (FormManagerSaleOff form = new FormManagerSaleOff())
		{
			form.Show();
			Get<ListView>(form, "listViewArea").Items[0].Selected = true;
			Get<ComboBox>(form, "comboBoxMenuprice").SelectedIndex = 1;
			Get<ComboBox>(form, "comboBoxHourprice").SelectedIndex = 0;
			Call(form, "buttonSet_Click");
			// Index 1 of the menu price list is stored as _menuprice 1 on the area.
			Assert.Equal(1, FormMain.db.ExecuteGetInt("select _menuprice from areas where code=" + area + ";"));
		}
	}

	[Fact]
	public void ADishGetsADiscountAndMoreThanAHundredPoints()
	{
		TestData.NewDataFolder();
		FormMain.db.insertMenuItem("CF01", "Cà phê đen", "ly", 25000, 25000, 25000, 1, 1, "CF01");
		using (new FormMain())
		using (FormManagerSaleOff form = new FormManagerSaleOff())
		{
			form.Show();
			Get<TabControl>(form, "tabControl2").SelectedTab = Get<TabPage>(form, "tabPage5");
			// The tab's Enter handler is called directly to fill listViewMenu.
			Call(form, "tabPage5_Enter");
			Get<ListView>(form, "listViewMenu").Items[0].Selected = true;
			Call(form, "listViewMenu_Click");
			Get<TextBox>(form, "textBoxOffprice").Text = "10";
			Get<TextBox>(form, "textBox_point").Text = "150";
			Call(form, "buttonEdit_Click");
		}
		// The checks run after the forms are disposed, so they read what buttonEdit_Click stored.
		Assert.Equal(10, FormMain.db.ExecuteGetInt("select _offprice from menuitems where code='CF01';"));
		Assert.Equal(150, FormMain.db.ExecuteGetInt("select _offgold from menuitems where code='CF01';"));
	}

	[Fact]
	public void SaleStatisticsOpenBeforeAnyDishOrTableExists()
	{
		TestData.NewDataFolder();
		using (new FormMain())
		using (FormReportOperation form = new FormReportOperation())
			Assert.Empty(Get<ListView>(form, "listViewMon").Items);
	}

	[Fact]
	public void OptionsAreSaved()
	{
		TestData.NewDataFolder();
		using (FormOption form = new FormOption())
		{
			Get<TextBox>(form, "txt_saleoff").Text = "Hẹn gặp lại";
			Get<CheckBox>(form, "CheckBox1").Checked = true;
			// The text box feeds the saleoff config, and CheckBox1 sets FastOrder to 1.
			Call(form, "Button3_Click");
		}
		Assert.Equal("Hẹn gặp lại", FormMain.db.getConfigString("saleoff"));
		Assert.Equal(1, FormMain.db.getConfigInt("FastOrder"));
	}

	[Fact]
	public void DataIsBackedUpAndRestored()
	{
		string dir = TestData.NewDataFolder();
		using (FormBackupRestore form = new FormBackupRestore())
		{
			Get<TextBox>(form, "textBoxPath").Text = Path.Combine(dir, "Backup");
			TestData.Answering(f => f.DialogResult = DialogResult.OK, () => Call(form, "buttonBackup_Click"));
			// The backup is written as _manubackup.dat in the chosen folder.
			Assert.True(File.Exists(Path.Combine(dir, "Backup", "_manubackup.dat")));
			FormMain.db.insertAreaGetCode("Sau sao lưu", 0);
			form.Show();
			Get<ListView>(form, "listViewBackupRestore").Items[0].Selected = true;
			TestData.Answering(f => f.DialogResult = DialogResult.Yes, () => Call(form, "buttonRestore_Click"));
		}
		// The restore drops the area added after the backup, and getAreas gives null when there
		// are no areas.
		Assert.Null(FormMain.db.getAreas());
	}

	[Fact]
	public void TheStockReportIsExportedToExcel()
	{
		TestData.NewDataFolder();
		int sugar = FormMain.db.insertStoreItemGetCode("Đường", "kg", 20000, 0m);
		FormMain.db.insertStoreTran(sugar, 0m, 5m, 0m, 5m, DateTime.Now, "");
		// The export goes to a fixed path under the test's base folder, so any old file is removed
		// first; that way the file read below comes from this run.
		string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Report", "XuatNhapTon.xls");
		if (File.Exists(file))
			File.Delete(file);
		using (new FormMain())
		using (FormReportStorehave form = new FormReportStorehave())
		{
			TestData.Answering(f => f.DialogResult = DialogResult.OK, () => Call(form, "buttonExcel_Click"));
		}
		using (FileStream stream = File.OpenRead(file))
		{
			IRow row = new HSSFWorkbook(stream).GetSheetAt(0).GetRow(3);
			// Row index 3 holds the sugar line: name, unit, then 0, 5, 0, 0 and a balance of 5.
			Assert.Equal(new[] { "Đường", "kg", "0", "5", "0", "0", "5" }, row.Cells.Select(c => c.ToString()));
		}
	}

	// HistoryTests' two bills paid today (00001 = 55.000, 00002 = 15.000) and 00003 (1 Cà phê = 20.000) paid a month ago.
	private static FormMain PaidBills()
	{
		FormMain form = HistoryTests.TwoPaidBills();
		// Bill 3 is dated one month back, so the daily views leave it out and the monthly view
		// shows it.
		FormMain.db.ExecuteNonQuery("insert into pays (pay_id,time,user_code,rawmoney,money,paytype,area_code,table_code,item_codes,item_counts,item_prices,item_offs) values (3,@p0,1,20000,20000,0,1,1,'[CF]','[1]','[20000]','[0]');",
			DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd HH:mm:ss"));
		return form;
	}

	// Each row of a list as its cells joined by spaces.
	private static string[] Rows(ListView list)
	{
		// Every row is flattened to one string, which makes the assertions whole-row comparisons.
		return list.Items.Cast<ListViewItem>().Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
	}

	[Fact]
	public void TheBillReportListsTheDaysBillsAndADeletedBillGivesItsStockBack()
	{
		using (PaidBills())
		using (FormReportPay form = new FormReportPay())
		{
			// the list keeps its selection only once it has a window
			form.Show();
			ListView bills = Get<ListView>(form, "listViewReport");
			Label sum = Get<Label>(form, "labelSum");
			Assert.Equal(new[] { "00001 55.000", "00002 15.000" }, bills.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[8].Text));
			// 55.000 + 15.000 = 70.000 over 2 bills.
			Assert.Equal("2 hóa đơn, doanh thu: 70.000 đ  ()", sum.Text);
			bills.Items[0].Selected = true;
			TestData.Answering(f => f.DialogResult = DialogResult.Yes, () => Call(form, "xóaHóaĐơnToolStripMenuItem_Click"));
			Assert.Equal("00002", bills.Items.Cast<ListViewItem>().Single().Text);
			// After deleting 00001, only the 15.000 card bill remains.
			Assert.Equal("1 hóa đơn, doanh thu: 15.000 đ  ()", sum.Text);
			// the two cups of the deleted bill go back to the store
			Assert.Equal(5.04m, Convert.ToDecimal(FormMain.db.ExecuteGetData("select shave from storeitems;").Rows[0][0]));
		}
	}

	[Fact]
	public void RevenueSumsTheDayAndTheMonth()
	{
		using (PaidBills())
		using (FormReportRevenue form = new FormReportRevenue())
		{
			ListView revenue = Get<ListView>(form, "listViewRevenue");
			Label total = Get<Label>(form, "labelTotal");
			// The default view groups by day, and only today's two bills fall in it.
			Assert.Equal(new[] { DateTime.Today.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + " 2 70.000" }, Rows(revenue));
			Assert.Equal("Tổng số hóa đơn: 2, Tổng doanh thu: 70.000 đ", total.Text);
			Get<ComboBox>(form, "comboBoxType").SelectedIndex = 1;
			Call(form, "buttonReport_Click");
			// With index 1, rows are grouped by month, giving 1 bill of 20.000 last month and 2
			// bills of 70.000 this month; the total becomes 3 bills and 90.000.
			Assert.Equal(new[] { DateTime.Today.AddMonths(-1).ToString("MM/yyyy", CultureInfo.InvariantCulture) + " 1 20.000",
				DateTime.Today.ToString("MM/yyyy", CultureInfo.InvariantCulture) + " 2 70.000" }, Rows(revenue));
			Assert.Equal("Tổng số hóa đơn: 3, Tổng doanh thu: 90.000 đ", total.Text);
		}
	}

	[Fact]
	public void SaleStatisticsCountAndSumEachDishOfTheDaysBills()
	{
		using (PaidBills())
		using (FormReportOperation form = new FormReportOperation())
		{
			// CF: 2 cups from bill 00001 = 40.000. TR: one cup in each of the two bills = 30.000.
			// Last month's CF is not counted.
			Assert.Equal(new[] { "CF Cà phê ly 2 0 0 40.000", "TR Trà ly 2 0 0 30.000" }, Rows(Get<ListView>(form, "listViewMon")));
			Assert.Equal("Số hóa đơn: 2, Doanh thu thuần: 70.000 đ", Get<Label>(form, "labelSum").Text);
		}
	}

	[Fact]
	public void AStockReceiptRaisesTheItemsBalance()
	{
		TestData.NewDataFolder();
		int sugar = FormMain.db.insertStoreItemGetCode("Đường", "kg", 20000, 0m);
		FormMain.db.insertStoreTran(sugar, 0m, 5m, 0m, 5m, DateTime.Now, "");
		using (new FormMain())
		using (FormReportStore form = new FormReportStore())
		{
			form.Show();
			ListView items = Get<ListView>(form, "listViewStore");
			items.Items[0].Selected = true;
			Call(form, "buttonBuy_Click");
			// "2,5" uses a comma decimal: 5 + 2.5 = 7.5, shown as "7,50".
			Get<TextBox>(form, "textBoxAmount").Text = "2,5";
			Call(form, "buttonAccept_Click");
			Assert.Equal("7,50", items.Items[0].SubItems[3].Text);
			Assert.Equal(7.5m, Convert.ToDecimal(FormMain.db.ExecuteGetData("select shave from storeitems;").Rows[0][0]));
			// a discard ticked before the amount is entered is booked
			Call(form, "buttonOut_Click");
			Get<CheckBox>(form, "checkBoxDestroy").Checked = true;
			Get<TextBox>(form, "textBoxAmount").Text = "1";
			// Discarding 1 takes the balance from 7.5 to 6.5.
			Call(form, "buttonAccept_Click");
			Assert.Equal("6,50", items.Items[0].SubItems[3].Text);
		}
	}

	[Fact]
	public void MenuItemsAskForALoginAndTheRightOfTheirTag()
	{
		TestData.NewDataFolder();
		using (FormMain form = new FormMain())
		{
			FormMain.loginCode = FormMain.loginType = -1;
			form.Show();
			ToolStripMenuItem shiftBook = Get<ToolStripMenuItem>(form, "toolStripMenuItemManagement_BookDaily");
			ToolStripMenuItem bills = Get<ToolStripMenuItem>(form, "toolStripMenuItemReports_ReportBill");
			Func<string, ToolStripMenuItem, string> opened = (handler, item) =>
				string.Join(",", TestData.Answering(f => f.DialogResult = DialogResult.Cancel, () => Call(form, handler, item)).ConvertAll(d => d.Split(' ')[0]));
			// nobody is logged in: "Sổ kết ca" asks for a login first and does not open without one
			Assert.Equal("FormLogin", opened("menuMainSession_Click", shiftBook));
			// a cashier without the report right opens "Sổ kết ca" but is asked for another login for "Hóa đơn"
			FormMain.loginCode = 2;
			FormMain.loginType = 4;
			// The nine flags for user type 4 are set directly, with the report right left at 0.
			FormMain.UserPrivilege[4] = "110000000";
			Assert.Equal("FormSession", opened("menuMainSession_Click", shiftBook));
			Assert.Equal("FormLogin", opened("toolStripMenuItemReports_ReportBill_Click", bills));
			// The login statics are reset so that later tests start with nobody logged in.
			FormMain.loginCode = FormMain.loginType = -1;
		}
	}

	[Fact]
	public void ARightTickedForAUserTypeIsSavedInItsPrivilegeConfig()
	{
		TestData.NewDataFolder();
		using (new FormMain())
		using (FormPrivilege form = new FormPrivilege())
		{
			// Thu ngân (row 4, "110000000" at the start) gets "Xem báo cáo bán hàng"
			Get<CheckBox>(form, "checkBox43").Checked = true;
			Call(form, "buttonAccept_Click");
		}
		// The third flag is now set: "110000000" becomes "111000000".
		Assert.Equal("111000000", FormMain.db.getConfigString("4_Privilege"));
	}

	[Fact]
	public void TheChosenPrintersAndKitchenModeAreSavedToTheirFile()
	{
		string dir = TestData.NewDataFolder();
		using (new FormMain())
		using (FormPrint form = new FormPrint())
		{
			Get<ComboBox>(form, "comboBoxBillPrinter").Text = "PDF";
			Get<ComboBox>(form, "comboBoxKitchenMode").SelectedIndex = 1;
			Get<ComboBox>(form, "comboBoxKitchenPrinter").Text = "PDF";
			Call(form, "saveSettings");
		}
		// The printer statics that the form changed are reset to their defaults.
		FormMain.billPrinter = FormMain.kitchenPrinter = "default";
		FormMain.kitchenPrintMode = 0;
		// line 1 the bill printer, 3 the kitchen printer, 4-8 kitchen printers 1-5, 9 the kitchen mode
		string[] lines = File.ReadAllLines(Path.Combine(dir, "drsm.prt"));
		Assert.Equal("PDF", lines[0]);
		Assert.Equal(new[] { "PDF", "default", "default", "default", "default", "default", "1" }, lines.Skip(2).Take(7));
	}

	[Fact]
	public void AComboKeepsItsDishesAndTheirCounts()
	{
		TestData.NewDataFolder();
		FormMain.db.insertMenuItem("CB01", "Combo sáng", "phần", 40000, 40000, 40000, 1, 1, "CB01");
		FormMain.db.insertMenuItem("CF01", "Cà phê đen", "ly", 25000, 25000, 25000, 1, 1, "CF01");
		FormMain.db.insertMenuItem("TR01", "Trà đào", "ly", 30000, 30000, 30000, 1, 1, "TR01");
		using (new FormMain())
		using (FormManagerMenu form = new FormManagerMenu())
		{
			form.Show();
			// Editing the first menu row makes btnCombo_Click open the combo dialog for that dish.
			Get<ListView>(form, "listViewMenu").Items[0].Selected = true;
			Call(form, "buttonEdit_Click");
			// in Formcombo: "->" adds Cà phê đen twice and Trà đào once, then "X" closes it
			TestData.Answering(f =>
			{
				ListView dishes = Get<ListView>(f, "listViewMenu");
				foreach (int dish in new[] { 1, 1, 2 })
				{
					// Clearing first keeps exactly one dish selected on each pass.
					dishes.SelectedItems.Clear();
					dishes.Items[dish].Selected = true;
					Call(f, "ListViewsClick");
					Call(f, "ButtonTangClick");
				}
				f.DialogResult = DialogResult.Cancel;
			}, () => Call(form, "btnCombo_Click"));
		}
		Combo_detail[] lines = FormMain.db.getCombo_details("CB01");
		// Two clicks on Cà phê đen give it a count of 2, and Trà đào gets 1.
		Assert.Equal(new[] { "CF01 Cà phê đen 2 ly", "TR01 Trà đào 1 ly" }, Array.ConvertAll(lines, l => l.combo_child_code + " " + l.combo_child_nam + " " + l.combo_child_num + " " + l.combo_unit));
	}
}
