/*
 * Starts the Windows Forms app on one main form and lets only one instance run at a time, using a
 * named system mutex.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using talvozo;

internal static class Program
{
	[STAThread]
	private static void Main()
	{
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(defaultValue: false);
		bool createdNew;
		using (Mutex mutex = new Mutex(initiallyOwned: true, "DCMS_Manager", out createdNew))
		{
			// On a second launch the mutex already exists, so this copy shows an error box and
			// exits without opening the form.
			if (!createdNew)
			{
				MessageBox.Show("Một ứng dụng tương tự đang hoạt động.\n\r Vui lòng kiểm tra lại!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Application.Exit();
			}
			else
			{
				Application.Run(new FormMain());
			}
		}
	}
}
