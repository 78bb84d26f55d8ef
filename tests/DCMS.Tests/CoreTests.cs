using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using talvozo;
using Xunit;

public class CoreTests
{
	private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

	private static T Get<T>(object o, string field)
	{
		return (T)o.GetType().GetField(field, Private).GetValue(o);
	}

	private static int CountTiles(Control parent)
	{
		return parent.Controls.Cast<Control>().Sum(c => (c is ControlTable ? 1 : 0) + CountTiles(c));
	}

	[Fact]
	public void MainWindowOpensWithTheShopLineAndTheTables()
	{
		string dir = TestData.NewDataFolder();
		File.WriteAllLines(Path.Combine(dir, "dcms.lic"), new[] { "Quán Gió", "12 Lê Lợi" });
		int area = FormMain.db.insertAreaGetCode("Sân", 0);
		FormMain.db.insertTableGetCode(area, "1");
		FormMain.db.insertTableGetCode(area, "2");
		using (FormMain form = new FormMain())
		{
			form.Show();
			Assert.Equal("Quán Gió  -  12 Lê Lợi", Get<Label>(form, "labelResInfo").Text);
			Assert.Equal(2, CountTiles(Get<FlowLayoutPanel>(form, "PanelAreaTable")));
			Assert.True(Get<MenuStrip>(form, "menuStripMain").Enabled);
			Assert.Equal("Chưa đăng nhập", Get<ToolStripStatusLabel>(form, "toolStripStatusLabelUser").Text);
		}
	}

	[Fact]
	public void LoginShowsTheUserAndLogoutClearsIt()
	{
		TestData.NewDataFolder();
		using (FormMain form = new FormMain())
		{
			form.Show();
			MethodInfo logwork = typeof(FormMain).GetMethod("button_logwork_Click", Private);
			int logins = 0;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms)
				{
					FormLogin login = f as FormLogin;
					if (login != null && login.Visible && login.DialogResult == DialogResult.None)
					{
						// The first login dialog logs admin in; the one logout opens again is cancelled.
						if (logins++ > 0)
						{
							login.DialogResult = DialogResult.Cancel;
							break;
						}
						Get<TextBox>(login, "textBoxUser").Text = "admin";
						Get<TextBox>(login, "textBoxPass").Text = "admin";
						login.GetType().GetMethod("buttonLogin_Click", Private).Invoke(login, new object[] { null, EventArgs.Empty });
						break;
					}
					if (f.GetType().FullName.Contains("MessageBox"))
					{
						f.DialogResult = DialogResult.Yes;
						break;
					}
				}
			};
			timer.Start();
			try
			{
				logwork.Invoke(form, new object[] { null, EventArgs.Empty });
				Assert.Equal(1, FormMain.loginCode);
				Assert.Equal("Admin (Quản trị)", Get<ToolStripStatusLabel>(form, "toolStripStatusLabelUser").Text);
				Assert.True(Get<ToolStripMenuItem>(form, "managementToolStripMenuItem").Enabled);

				logwork.Invoke(form, new object[] { null, EventArgs.Empty });
				Assert.Equal(-1, FormMain.loginCode);
				Assert.Equal(2, logins);
				Assert.Equal("Chưa đăng nhập", Get<ToolStripStatusLabel>(form, "toolStripStatusLabelUser").Text);
				Assert.False(Get<ToolStripMenuItem>(form, "managementToolStripMenuItem").Enabled);
			}
			finally
			{
				timer.Dispose();
			}
		}
	}

	[Fact]
	public void OldDatabaseIsUpgradedOnce()
	{
		TestData.NewDataFolder();
		InfoAdapter db = FormMain.db;
		db.ExecuteNonQuery("pragma user_version=12;");
		db.ExecuteNonQuery("insert into pays (pay_id,time,money,user_code,paytype) values (5,@p0,30000,1,7);", new DateTime(2024, 1, 2, 10, 0, 0));
		db.ExecuteNonQuery("insert into storeitems (name,shave) values ('Sữa',3);");
		FormMain.upgradeDatabase();
		FormMain.upgradeDatabase();
		Assert.Equal(FormMain.databaseVersion, db.ExecuteGetInt("pragma user_version;"));
		Assert.Equal(1, db.ExecuteGetInt("select count() from moneys where money=30000;"));
		Assert.Equal(1, db.ExecuteGetInt("select count() from storetrans where shave=3;"));
	}

	[Fact]
	public void ActivityLogAndTimeWindowsOfTheMainWindow()
	{
		TestData.NewDataFolder();
		FormMain form = new FormMain();
		FormMain.bUpdateLog = false;
		form.WriteImpLogs(4, "Cập nhật thực đơn", 1);
		Assert.True(FormMain.bUpdateLog);
		Assert.Equal(1, FormMain.db.ExecuteGetInt("select count() from logs where type=4 and user=1 and content='Cập nhật thực đơn';"));

		// gold hour 22:00-02:00 at price level 2 runs past midnight
		FormMain.db.updateConfigInt("GoldHour_1", 2);
		FormMain.startHour1 = 2200;
		FormMain.endHour1 = 200;
		FormMain.startHour2 = FormMain.endHour2 = 0;
		form.updateTimeStatus(new DateTime(2024, 1, 2, 23, 30, 0));
		Assert.Equal(2, FormMain.goldStatus);
		form.updateTimeStatus(new DateTime(2024, 1, 3, 1, 59, 0));
		Assert.Equal(2, FormMain.goldStatus);
		form.updateTimeStatus(new DateTime(2024, 1, 3, 12, 0, 0));
		Assert.Equal(0, FormMain.goldStatus);

		// a daily event frame compares the time of day only
		FormMain.startTime = new DateTime(2024, 1, 1, 8, 0, 0);
		FormMain.endTime = new DateTime(2024, 1, 1, 10, 0, 0);
		FormMain.frameTime = true;
		form.updateTimeStatus(new DateTime(2024, 3, 5, 9, 0, 0));
		Assert.True(FormMain.eventStatus);
		FormMain.frameTime = false;
		form.updateTimeStatus(new DateTime(2024, 3, 5, 9, 0, 0));
		Assert.False(FormMain.eventStatus);
		form.Dispose();
	}

	[Fact]
	public void ShopNameLosesItsMarks()
	{
		Assert.Equal("Quan Ca Phe Duc Anh", FormMain.getASCIIOnly("Quán Cà Phê Đức Ảnh"));
		Assert.Equal("", FormMain.getASCIIOnly(null));
	}

	[Fact]
	public void AutomaticBackupCopiesDataIntoASlot()
	{
		string dir = TestData.NewDataFolder();
		string backup = Path.Combine(dir, "bk");
		File.WriteAllText(Path.Combine(dir, "drsm.dat"), backup + "\n1\n");
		FileAdapter.CheckDoBackup();
		string slot = Path.Combine(backup, FormMain.ID_wan + "_autobackup_1.dat");
		for (int i = 0; i < 50 && !File.Exists(slot); i++)
			Thread.Sleep(100);
		Thread.Sleep(300);
		Assert.True((File.GetLastWriteTime(Path.Combine(dir, "data.db")) - File.GetLastWriteTime(slot)).Duration() < TimeSpan.FromMilliseconds(1));
	}
}
