using System;
using System.IO;
using talvozo;
using Xunit;

// The tests share FormMain's static state (FormMain.db, AppPath, loginCode …), so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class TestData
{
	// Points FormMain.AppPath/DataPath at a new temporary data folder holding a fresh copy of start.db,
	// and opens FormMain.db on it. Returns the folder.
	public static string NewDataFolder()
	{
		string bin = AppDomain.CurrentDomain.BaseDirectory;
		string dir = Path.Combine(Path.GetTempPath(), "dcms_test_" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		File.Copy(Path.Combine(bin, "start.db"), Path.Combine(dir, "data.db"));
		FormMain.AppPath = dir;
		FormMain.DataPath = dir + Path.DirectorySeparatorChar;
		FormMain.db = new InfoAdapter();
		// The tests lay out their own areas and tables.
		FormMain.db.ExecuteNonQuery("delete from tables; delete from areas; delete from sqlite_sequence where name in ('tables','areas');");
		return dir;
	}
}
