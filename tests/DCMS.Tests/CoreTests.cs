/*
 * xUnit tests that drive FormMain through reflection, reading private controls by field name and
 * invoking private handlers. Each test first calls TestData.NewDataFolder and then works on
 * FormMain.db. The tests cover the startup screen, login and logout, one-time database upgrade,
 * and hourly automatic backup.
 */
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
		// GetField returns null for an unknown or renamed field, so a rename surfaces as a
		// NullReferenceException here.
		return (T)o.GetType().GetField(field, Private).GetValue(o);
	}

	private static int CountTiles(Control parent)
	{
		// Recurses into every child, so table tiles nested inside inner panels are still counted.
		return parent.Controls.Cast<Control>().Sum(c => (c is ControlTable ? 1 : 0) + CountTiles(c));
	}

	[Fact]
	public void MainWindowOpensWithTheShopLineAndTheTables()
	{
		string dir = TestData.NewDataFolder();
		// The first two lines of dcms.lic are expected back joined by "  -  " in the shop label.
		File.WriteAllLines(Path.Combine(dir, "dcms.lic"), new[] { "Quán Gió", "12 Lê Lợi" });
		int area = FormMain.db.insertAreaGetCode("Sân", 0);
		FormMain.db.insertTableGetCode(area, "1");
		FormMain.db.insertTableGetCode(area, "2");
		using (FormMain form = new FormMain())
		{
			form.Show();
			Assert.Equal("Quán Gió  -  12 Lê Lợi", Get<Label>(form, "labelResInfo").Text);
			// Two tables were inserted into one area, so exactly two tiles are expected.
			Assert.Equal(2, CountTiles(Get<FlowLayoutPanel>(form, "PanelAreaTable")));
			Assert.True(Get<MenuStrip>(form, "menuStripMain").Enabled);
			Assert.Equal("Chưa đăng nhập", Get<ToolStripStatusLabel>(form, "toolStripStatusLabelUser").Text);
			// nobody is logged in: BÁO CÁO, QUẢN LÝ and CÀI ĐẶT are off, as after a logout
			foreach (string menu in new[] { "reportToolStripMenuItem", "managementToolStripMenuItem", "settingsToolStripMenuItem" })
				Assert.False(Get<ToolStripMenuItem>(form, menu).Enabled);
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
			// Counts login dialogs across both invocations.
			int logins = 0;
			// The first login dialog logs admin in; the one logout opens again is cancelled; the logout question is answered yes.
			Action<Form> answer = f =>
			{
				FormLogin login = f as FormLogin;
				if (login == null)
					f.DialogResult = DialogResult.Yes;
				else if (logins++ > 0)
					login.DialogResult = DialogResult.Cancel;
				else
				{
					Get<TextBox>(login, "textBoxUser").Text = "admin";
					Get<TextBox>(login, "textBoxPass").Text = "admin";
					login.GetType().GetMethod("buttonLogin_Click", Private).Invoke(login, new object[] { null, EventArgs.Empty });
				}
			};
			// The first call, made while nobody is logged in, opens the login dialog, which this
			// answer fills with admin/admin and submits.
			TestData.Answering(answer, () => logwork.Invoke(form, new object[] { null, EventArgs.Empty }));
			Assert.Equal(1, FormMain.loginCode);
			Assert.Equal("Admin (Quản trị)", Get<ToolStripStatusLabel>(form, "toolStripStatusLabelUser").Text);
			Assert.True(Get<ToolStripMenuItem>(form, "managementToolStripMenuItem").Enabled);

			// The second call is a logout. The answer returns Yes to the question and cancels the
			// login dialog that follows, so the logins count reaches 2.
			TestData.Answering(answer, () => logwork.Invoke(form, new object[] { null, EventArgs.Empty }));
			Assert.Equal(-1, FormMain.loginCode);
			Assert.Equal(2, logins);
			Assert.Equal("Chưa đăng nhập", Get<ToolStripStatusLabel>(form, "toolStripStatusLabelUser").Text);
			Assert.False(Get<ToolStripMenuItem>(form, "managementToolStripMenuItem").Enabled);
		}
	}

	[Fact]
	public void OldDatabaseIsUpgradedOnce()
	{
		TestData.NewDataFolder();
		InfoAdapter db = FormMain.db;
		// Setting user_version to 12 makes upgradeDatabase run its upgrade steps.
		db.ExecuteNonQuery("pragma user_version=12;");
		db.ExecuteNonQuery("insert into pays (pay_id,time,money,user_code,paytype) values (5,@p0,30000,1,7);", new DateTime(2024, 1, 2, 10, 0, 0));
		db.ExecuteNonQuery("insert into storeitems (name,shave) values ('Sữa',3);");
		FormMain.upgradeDatabase();
		// The second run must change nothing, which the counts of exactly 1 below confirm.
		FormMain.upgradeDatabase();
		Assert.Equal(FormMain.databaseVersion, db.ExecuteGetInt("pragma user_version;"));
		Assert.Equal(1, db.ExecuteGetInt("select count() from moneys where money=30000;"));
		Assert.Equal(1, db.ExecuteGetInt("select count() from storetrans where shave=3;"));
	}

	[Fact]
	public void AutomaticBackupCopiesDataIntoASlotOnceAnHour()
	{
		string dir = TestData.NewDataFolder();
		string backup = Path.Combine(dir, "bk");
		// drsm.dat holds the backup folder on its first line and "1" on its second.
		File.WriteAllText(Path.Combine(dir, "drsm.dat"), backup + "\n1\n");
		using (FormMain form = new FormMain())
		{
			MethodInfo tick = typeof(FormMain).GetMethod("timer1_Tick", Private);
			tick.Invoke(form, new object[] { null, EventArgs.Empty });
			string slot = Path.Combine(backup, FormMain.ID_wan + "_autobackup_1.dat");
			// Polls for up to 5 seconds (50 × 100 ms) for the slot file to appear.
			for (int i = 0; i < 50 && !File.Exists(slot); i++)
				Thread.Sleep(100);
			// Waits a little longer before reading the slot's write time.
			Thread.Sleep(300);
			DateTime copied = File.GetLastWriteTime(slot);
			// The slot must carry data.db's write time to within 1 ms.
			Assert.True((File.GetLastWriteTime(Path.Combine(dir, "data.db")) - copied).Duration() < TimeSpan.FromMilliseconds(1));
			// a change two minutes later is not copied again within the hour
			FormMain.db.insertAreaGetCode("Lầu", 0);
			// Backdating the last check by two minutes lets the tick run its check again. The
			// asserts below then show that no second file appears and the slot's time is
			// unchanged.
			typeof(FormMain).GetField("lastBackupCheck", Private).SetValue(form, DateTime.Now.AddMinutes(-2));
			tick.Invoke(form, new object[] { null, EventArgs.Empty });
			Thread.Sleep(1000);
			Assert.Equal(new[] { slot }, Directory.GetFiles(backup));
			Assert.Equal(copied, File.GetLastWriteTime(slot));
		}
	}
}
