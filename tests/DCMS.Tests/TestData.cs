using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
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

	// Runs a print page handler of the form onto a white bitmap; returns how many pixel rows got ink.
	public static int InkRows(object form, string printPage, int width, int height)
	{
		Bitmap bitmap = new Bitmap(width, height);
		using (Graphics g = Graphics.FromImage(bitmap))
		{
			g.Clear(Color.White);
			form.GetType().GetMethod(printPage, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, new PrintPageEventArgs(g, new Rectangle(0, 0, width, height), new Rectangle(0, 0, width, height), null) });
		}
		int inkRows = 0;
		for (int y = 0; y < height; y++)
		{
			for (int x = 0; x < width; x++)
			{
				if (bitmap.GetPixel(x, y).GetBrightness() < 0.5f)
				{
					inkRows++;
					break;
				}
			}
		}
		return inkRows;
	}
}
