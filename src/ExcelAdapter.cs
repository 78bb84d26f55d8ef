using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace talvozo
{
	/// <summary>
	/// Writes lists to Excel 97 (.xls) files. A relative path is taken from the program folder.
	/// </summary>
	public static class ExcelAdapter
	{
		/// <summary>
		/// One sheet per ListView (named after its tab page): the title on the first row, the shown
		/// column headers on the third, then the rows. Cells of columns tagged "1" (integer) or
		/// "2" (decimal) are read back from their vi-VN text and written as numbers.
		/// </summary>
		public static bool ToFormattedExcel(string title, ListView[] sheets, string path, bool flag)
		{
			HSSFWorkbook book = new HSSFWorkbook();
			ICellStyle bold = book.CreateCellStyle();
			IFont font = book.CreateFont();
			font.IsBold = true;
			bold.SetFont(font);
			ICellStyle intStyle = book.CreateCellStyle();
			intStyle.DataFormat = book.CreateDataFormat().GetFormat("#,##0");
			ICellStyle decStyle = book.CreateCellStyle();
			decStyle.DataFormat = book.CreateDataFormat().GetFormat("#,##0.###");
			for (int i = 0; i < sheets.Length; i++)
			{
				ListView lv = sheets[i];
				ISheet sheet = book.CreateSheet(WorkbookUtil.CreateSafeSheetName((lv.Parent is TabPage) ? lv.Parent.Text : "Sheet" + (i + 1)));
				ICell titleCell = sheet.CreateRow(0).CreateCell(0);
				titleCell.SetCellValue(title);
				titleCell.CellStyle = bold;
				IRow head = sheet.CreateRow(2);
				int c = 0;
				foreach (ColumnHeader col in lv.Columns)
				{
					if (col.Width == 0)
						continue;
					ICell cell = head.CreateCell(c);
					cell.SetCellValue(col.Text);
					cell.CellStyle = bold;
					sheet.SetColumnWidth(c++, Math.Min(255, Math.Abs(col.Width) / 7 + 2) * 256);
				}
				int r = 3;
				foreach (ListViewItem item in lv.Items)
				{
					IRow row = sheet.CreateRow(r++);
					c = 0;
					foreach (ColumnHeader col in lv.Columns)
					{
						if (col.Width == 0)
							continue;
						string text = (col.Index < item.SubItems.Count) ? item.SubItems[col.Index].Text : "";
						string type = Convert.ToString(col.Tag);
						ICell cell = row.CreateCell(c++);
						decimal number;
						if (type == "1" && decimal.TryParse(text.Replace(".", ""), NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
						{
							cell.SetCellValue((double)number);
							cell.CellStyle = intStyle;
						}
						else if (type == "2" && decimal.TryParse(text, NumberStyles.Number, AppConfig.vnCulture, out number))
						{
							cell.SetCellValue((double)number);
							cell.CellStyle = decStyle;
						}
						else
						{
							cell.SetCellValue(text);
						}
					}
				}
			}
			return save(book, path);
		}

		/// <summary>
		/// The title on the first row, then one row per line with its tab-separated cells as text,
		/// so the rows can be copied back into the import.
		/// </summary>
		public static bool ToIngredientExcel(string title, List<string> lines, string path)
		{
			HSSFWorkbook book = new HSSFWorkbook();
			ISheet sheet = book.CreateSheet("Sheet1");
			sheet.CreateRow(0).CreateCell(0).SetCellValue(title);
			for (int i = 0; i < lines.Count; i++)
			{
				IRow row = sheet.CreateRow(i + 2);
				string[] cells = lines[i].Split('\t');
				for (int j = 0; j < cells.Length; j++)
					row.CreateCell(j).SetCellValue(cells[j]);
			}
			return save(book, path);
		}

		private static bool save(HSSFWorkbook book, string path)
		{
			try
			{
				string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path.Replace('\\', Path.DirectorySeparatorChar));
				Directory.CreateDirectory(Path.GetDirectoryName(file));
				using (FileStream stream = new FileStream(file, FileMode.Create, FileAccess.Write))
				{
					book.Write(stream);
				}
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show("Không xuất được dữ liệu ra Excel!\n" + ex.Message, "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
		}
	}
}
