using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using talvozo;
using Xunit;

public class MenusTests
{
	private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

	private static T Get<T>(object o, string field)
	{
		return (T)o.GetType().GetField(field, Private).GetValue(o);
	}

	private static void Call(object o, string method)
	{
		o.GetType().GetMethod(method, Private).Invoke(o, new object[] { null, EventArgs.Empty });
	}

	// Runs a job and answers each message box it shows with the given button; returns the captions.
	private static List<string> Answering(DialogResult answer, Action job)
	{
		List<string> captions = new List<string>();
		Timer timer = new Timer { Interval = 100 };
		timer.Tick += (s, e) =>
		{
			foreach (Form f in Application.OpenForms)
				if (f.GetType().FullName.Contains("MessageBox"))
				{
					captions.Add(f.Text);
					f.DialogResult = answer;
					break;
				}
		};
		timer.Start();
		try
		{
			job();
		}
		finally
		{
			timer.Dispose();
		}
		return captions;
	}

	[Fact]
	public void AnAreaGetsARangeOfTables()
	{
		TestData.NewDataFolder();
		using (FormManagerAreaTable form = new FormManagerAreaTable())
		{
			form.Show();
			Call(form, "btnAddArea_Click");
			Get<TextBox>(form, "textBoxArea").Text = "Sân vườn";
			Call(form, "btnAcceptArea_Click");
			ListView areas = Get<ListView>(form, "listViewArea");
			areas.Items[0].Selected = true;
			Call(form, "btnAddTable_Click");
			Get<TextBox>(form, "textBoxTable").Text = "1-3";
			Call(form, "btnAcceptTable_Click");
			Table[] tables = FormMain.db.getTables(FormMain.db.getAreaCode("Sân vườn"));
			Assert.Equal(new[] { "1", "2", "3" }, Array.ConvertAll(tables, t => t.name));
		}
	}

	[Fact]
	public void ChangingThePasswordRefusesAPasscodeOfAnotherUser()
	{
		TestData.NewDataFolder();
		FormMain.db.insertUserGetCode("Thu ngân", "", 4, "ALL", "tn", "1234");
		FormMain.db.updateConfigInt("codepass", 1);
		FormMain.loginCode = 1;
		using (FormChangePass form = new FormChangePass())
		{
			Get<TextBox>(form, "textBoxOld").Text = "admin";
			Get<TextBox>(form, "textBoxNew").Text = Get<TextBox>(form, "textBoxConfirm").Text = "1234";
			Answering(DialogResult.OK, () => Call(form, "HandleSubmit"));
			Assert.NotNull(FormMain.db.getUserInfo("admin", "admin"));
			Get<TextBox>(form, "textBoxNew").Text = Get<TextBox>(form, "textBoxConfirm").Text = "5678";
			Answering(DialogResult.OK, () => Call(form, "HandleSubmit"));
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
			Get<TextBox>(form, "textBoxCode").Text = "cf01";
			Get<TextBox>(form, "textBoxName").Text = "Cà phê đen";
			Get<TextBox>(form, "textBoxUnit").Text = "ly";
			Get<TextBox>(form, "textBoxPrice1").Text = "25.000";
			Get<ComboBox>(form, "comboBoxKind").SelectedIndex = 1;
			Call(form, "btnAccept_Click");
			Assert.Equal("Cà phê đen", FormMain.db.getMenuItemName("CF01", true));
			Assert.Equal(25000, FormMain.db.ExecuteGetInt("select price1 from menuitems where code='CF01';"));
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
			Get<TextBox>(form, "textBoxPrice").Text = "18.000";
			Call(form, "buttonAccept_Click");
			int code = FormMain.db.getStoreItemCode("Sữa đặc", true);
			Assert.True(code > 0);
			Assert.Equal(18000, FormMain.db.ExecuteGetInt("select price from storeitems where code=" + code + ";"));
		}
	}

	[Fact]
	public void AnAdministratorAddsACashier()
	{
		TestData.NewDataFolder();
		FormMain.accessType = 1;
		using (FormManagerUser form = new FormManagerUser())
		{
			Call(form, "buttonAdd_Click");
			Get<TextBox>(form, "textBoxUser").Text = "tn";
			Get<TextBox>(form, "textBoxPass").Text = "1234";
			Get<TextBox>(form, "textBoxName").Text = "Thu ngân";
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
			Call(form, "tabPage5_Enter");
			Get<ListView>(form, "listViewMenu").Items[0].Selected = true;
			Call(form, "listViewMenu_Click");
			Get<TextBox>(form, "textBoxOffprice").Text = "10";
			Get<TextBox>(form, "textBox_point").Text = "150";
			Call(form, "buttonEdit_Click");
		}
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
			Answering(DialogResult.OK, () => Call(form, "buttonBackup_Click"));
			Assert.True(File.Exists(Path.Combine(dir, "Backup", "_manubackup.dat")));
			FormMain.db.insertAreaGetCode("Sau sao lưu", 0);
			form.Show();
			Get<ListView>(form, "listViewBackupRestore").Items[0].Selected = true;
			Answering(DialogResult.Yes, () => Call(form, "buttonRestore_Click"));
		}
		Assert.Null(FormMain.db.getAreas());
	}

	[Fact]
	public void TheStockReportIsExportedToExcel()
	{
		TestData.NewDataFolder();
		FormMain.db.insertStoreItemGetCode("Đường", "kg", 20000, 0m);
		string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Report", "XuatNhapTon.xls");
		if (File.Exists(file))
			File.Delete(file);
		using (new FormMain())
		using (FormReportStorehave form = new FormReportStorehave())
		{
			Answering(DialogResult.OK, () => Call(form, "buttonExcel_Click"));
		}
		Assert.True(new FileInfo(file).Length > 0);
	}

	[Fact]
	public void MenuItemsAskForTheRightOfTheirTag()
	{
		TestData.NewDataFolder();
		using (FormMain form = new FormMain())
		{
			FormMain.UserPrivilege[4] = "110000000";
			MethodInfo right = typeof(FormMain).GetMethod("menuPrivilege", Private);
			MethodInfo has = typeof(FormMain).GetMethod("hasPrivilege", BindingFlags.NonPublic | BindingFlags.Static);
			int report = (int)right.Invoke(form, new object[] { Get<ToolStripMenuItem>(form, "toolStripMenuItemReports_ReportBill") });
			int settings = (int)right.Invoke(form, new object[] { Get<ToolStripMenuItem>(form, "toolStripMenuItemSettings_SetMenu") });
			Assert.Equal(2, report);
			Assert.Equal(7, settings);
			Assert.Equal(-1, (int)right.Invoke(form, new object[] { Get<ToolStripMenuItem>(form, "toolStripMenuItemSystem_PrinterSetting") }));
			Assert.True((bool)has.Invoke(null, new object[] { 4, 1 }));
			Assert.False((bool)has.Invoke(null, new object[] { 4, report }));
			Assert.True((bool)has.Invoke(null, new object[] { 1, settings }));
		}
	}
}
