using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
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

	// Runs a job and hands each dialog it opens to answer, which closes it; returns the dialogs' type names and captions.
	public static List<string> Answering(Action<Form> answer, Action job)
	{
		List<string> dialogs = new List<string>();
		System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
		timer.Tick += (s, e) =>
		{
			foreach (Form f in Application.OpenForms)
				if (f.Modal && f.Visible && f.DialogResult == DialogResult.None)
				{
					dialogs.Add(f.GetType().Name + " " + f.Text);
					answer(f);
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
		return dialogs;
	}

	// The text of what a job prints: the PDF files that the CUPS queue "PDF" (README, "Printers") writes into PDF_DIR.
	public static string PrintedText(Action job)
	{
		string dir = Environment.GetEnvironmentVariable("PDF_DIR") ?? "/tmp/dcms-pdf";
		string[] before = Directory.GetFiles(dir, "*.pdf");
		job();
		for (int i = 0; i < 100 && Run("lpstat", "-o") != ""; i++)
			Thread.Sleep(200);
		string text = "";
		foreach (string file in Directory.GetFiles(dir, "*.pdf").Except(before).OrderBy(File.GetLastWriteTime))
			text += Run("pdftotext", "-layout \"" + file + "\" -");
		return text;
	}

	private static string Run(string command, string arguments)
	{
		using (Process process = Process.Start(new ProcessStartInfo(command, arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
		{
			string output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			return output;
		}
	}
}
