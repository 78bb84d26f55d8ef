using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using talvozo;
using Xunit;

public class SharedTests
{
	private static string TempFile(string name)
	{
		return Path.Combine(Path.GetTempPath(), "dcms_shared_" + Guid.NewGuid().ToString("N"), name);
	}

	[Fact]
	public void ExportedSheetHoldsTheListRowsAndNumbers()
	{
		ListView lv = new ListView { View = View.Details };
		lv.Columns.Add("Món", 100);
		lv.Columns.Add("Ẩn", 0);
		lv.Columns.Add("Số lượng", 60).Tag = "2";
		lv.Columns.Add("Thành tiền", 80).Tag = "1";
		ListViewItem item = new ListViewItem("Cà phê");
		item.SubItems.AddRange(new string[] { "x", "2,5", "1.234.567" });
		lv.Items.Add(item);
		TabPage page = new TabPage("Khu vực");
		page.Controls.Add(lv);
		string file = TempFile("T.xls");

		Assert.True(ExcelAdapter.ToFormattedExcel("Tiêu đề", new ListView[] { lv, new ListView() }, file, false));

		using (FileStream stream = File.OpenRead(file))
		{
			HSSFWorkbook book = new HSSFWorkbook(stream);
			Assert.Equal(2, book.NumberOfSheets);
			ISheet sheet = book.GetSheetAt(0);
			Assert.Equal("Khu vực", sheet.SheetName);
			Assert.Equal("Tiêu đề", sheet.GetRow(0).GetCell(0).StringCellValue);
			Assert.Equal(new[] { "Món", "Số lượng", "Thành tiền" }, sheet.GetRow(2).Cells.Select(c => c.StringCellValue));
			IRow row = sheet.GetRow(3);
			Assert.Equal("Cà phê", row.GetCell(0).StringCellValue);
			Assert.Equal(2.5, row.GetCell(1).NumericCellValue);
			Assert.Equal(1234567, row.GetCell(2).NumericCellValue);
			Assert.Equal(3, sheet.LastRowNum);
		}
	}

	[Fact]
	public void IngredientExportSplitsLinesIntoCells()
	{
		string file = TempFile(@"Report\DinhLuong.xls");
		Assert.True(ExcelAdapter.ToIngredientExcel("Định lượng", new List<string> { "Cà phê\t0.5\tĐường" }, file));
		using (FileStream stream = File.OpenRead(file.Replace('\\', Path.DirectorySeparatorChar)))
		{
			IRow row = new HSSFWorkbook(stream).GetSheetAt(0).GetRow(2);
			Assert.Equal(new[] { "Cà phê", "0.5", "Đường" }, row.Cells.Select(c => c.StringCellValue));
		}
	}

	[Fact]
	public void SettingsKeepTheIndexesTheCodeReliesOn()
	{
		Assert.Equal("Ghi nợ", a.p.payType[(int)PayType.AdjustMent]);
		Assert.Equal("Nạp tiền", a.p.payType[8]);
		Assert.Equal(a.p.payType.Length, a.p.payBill.Length);
		Assert.Equal("Kết ca", a.p.logType[(int)LogType.Sesscom]);
		Assert.Equal(a.p.logType.Length, a.p.logColor.Length);
		Assert.Equal(a.p.tableStatus.Length, a.p.tableStatusColor.Length);
		Assert.Equal(a.p.areaMode.Length, a.p.unitConfig.Length);
		Assert.All(a.p.areaMode2, m => Assert.Contains(m, a.p.areaMode));
		Assert.Equal(1234567.5m, Convert.ToDecimal("1.234.567,5", AppConfig.vnCulture));
		Assert.False(string.IsNullOrEmpty(a.e.getHarddriveId()));
	}

	[Fact]
	public void FormResourcesLoad()
	{
		ComponentResourceManager main = new ComponentResourceManager(typeof(FormMain));
		Assert.NotNull((Icon)main.GetObject("$this.Icon"));
		ImageList list = new ImageList();
		list.ImageStream = (ImageListStreamer)main.GetObject("imageList1.ImageStream");
		Assert.Equal(13, list.Images.Count);
		foreach (Type form in new[] { typeof(FormPrivilege), typeof(FormOption) })
			Assert.NotNull((Image)new ComponentResourceManager(form).GetObject("buttonAccept.BackgroundImage"));
	}
}
