using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Net.Sockets;
using System.Windows.Forms;

namespace talvozo
{
	public partial class FormMain : Form
	{
		private Pay[] labelPays;

		private int labelIndex;

		private void buttonAction_Click(object sender, EventArgs e)
		{
			ThanhToan(curTableSelect);
			tabControl1.SelectedIndex = 0;
			// Lets the form repaint after the tab switch before the report is sent.
			Application.DoEvents();
			SendReportAuto();
		}

		private void buttonPrintTicket_Click(object sender, EventArgs e)
		{
			// The order slip of the new items goes to the kitchen. A numbered ticket (unit mode 6)
			// prints the whole order and the customer's number slip on the bill printer.
			printKitchenAndBill(curTableSelect, loginCode, db.getTableUnitMode(curTableSelect) == 6);
			NhanYeuCauTatCa(curTableSelect, loginCode);
		}

		private void buttonPrintKitchen_Click(object sender, EventArgs e)
		{
			// The new items go to the kitchen: printed, then taken as sent.
			printKitchenAndBill(curTableSelect, loginCode);
			NhanYeuCauTatCa(curTableSelect, loginCode);
		}

		/// <summary>
		/// Pays the table through FormPay. The pays row is saved by FormPay; the bill is drawn
		/// from the table, so the checkout time is set before printing and the order is cleared
		/// after it.
		/// </summary>
		public void ThanhToan(int table)
		{
			DateTime now = DateTime.Now;
			int amount = db.getTotalPay(table, now);
			// An empty table has nothing to pay: no items and no time charge.
			if (db.getOMItems(table, true, 0) == null && amount == 0)
			{
				MessageBox.Show(AppConfig.unitConfig[db.getTableUnitMode(table)].uName + " này chưa gọi món!", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			fPay = new FormPay(table, "Tiền " + AppConfig.unitConfig[db.getTableUnitMode(table)].uname + " " + db.getTableName(table), amount, elapsedText);
			DialogResult result = fPay.ShowDialog();
			fPay.Dispose();
			if (result != DialogResult.OK)
			{
				return;
			}
			db.ExecuteNonQuery("update tables set timeout=@p0 where code=@p1;", now.ToString("yyyy-MM-dd HH:mm:ss"), table);
			// Drawer codes from 6 up open the drawer by themselves after a cash pay.
			int drawerCode = db.getConfigInt("CashDrawerCode");
			if (drawerCode >= 6 && fPay.payType == (int)PayType.Cash)
			{
				openCashDrawer(drawerCode - 6);
			}
			if (fPay.printBill)
			{
				if (!db.existprintcheck())
				{
					db.insert_configs20();
				}
				nPrinttem = db.getConfigInt("intem_checked");
				flag_billpreview = false;
				printStaffOrTable = loginName;
				printBill(table, fPay.billNo, fPay.payType, 0, fPay.given);
			}
			WriteImpLogs(17, db.getTableName(table) + ", HĐ " + fPay.billNo.ToString("D5") + ", Số tiền: " + fPay.money.ToString("#,0", AppConfig.vnCulture), loginCode);
			showTodayLogs();
			db.deleteOrderItems(table);
			db.delKPrinters(table);
			db.ExecuteNonQuery("update tables set timein=null,users=@p0,servicemoney=0,timemoney=0,offprice=0,vatprice=0,customer='',devices='' where code=@p1;", " - " + loginName, table);
			UpdateTableStatus(table, 0, null, false);
			ShowTableInfoAndMore(table, null, null);
			showTodayPays(-1);
		}

		private void drawTestPageAfter(Graphics c)
		{
			drawBill58(c);
		}

		private void drawTestCustomBill(Graphics c, int n)
		{
			drawBillForWidth(c, n);
		}

		/// <summary>
		/// The café layout of printCafeAndBill: the shop header, then the bill (cafePrintBill) or the drink
		/// slip (cafePrintDrink) of table printStaffOrTable in area cafeAreaName at time cafeTime, with the items of that table.
		/// </summary>
		private void drawTestPageAfter1(Graphics c)
		{
			StringFormat center = new StringFormat();
			center.Alignment = StringAlignment.Center;
			StringFormat far = new StringFormat();
			far.Alignment = StringAlignment.Far;
			Pen pen = new Pen(Color.Black);
			int y = 0;
			Font font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point);
			c.DrawString(TenWan, font, Brushes.Black, 88f, y, center);
			y += 19;
			font = new Font("Arial", 7f, FontStyle.Italic, GraphicsUnit.Point);
			c.DrawString(DiachiWan, font, Brushes.Black, new Rectangle(1, y, 174, 30), center);
			y += (int)c.MeasureString(DiachiWan, font, 174).Height + 6;
			font = new Font("Arial", 10f, FontStyle.Bold, GraphicsUnit.Point);
			c.DrawString(cafePrintBill ? SpecCal.sLang("PHIẾU THANH TOÁN") : "PHIẾU PHA CHẾ", font, Brushes.Black, 88f, y, center);
			y += 22;
			font = new Font(fontName, 8f, GraphicsUnit.Point);
			c.DrawString(printStaffOrTable + " (" + cafeAreaName + ")", font, Brushes.Black, 1f, y);
			y += 14;
			c.DrawString(SpecCal.sLang("Lúc") + ": " + cafeTime.ToString("dd/MM/yyyy hh:mm tt"), font, Brushes.Black, 1f, y);
			y += 16;
			c.DrawLine(pen, 1, y, 176, y);
			y += 4;
			int total = 0;
			OMItem[] items = db.getOMItems(printTableId, true, 0);
			if (items != null)
			{
				foreach (OMItem item in items)
				{
					int money = (int)(item.count * item.price * (100 - item.off) / 100m);
					total += money;
					c.DrawString(item.count.ToString(AppConfig.vnCulture) + "  " + item.name, font, Brushes.Black, 1f, y);
					if (cafePrintBill)
					{
						c.DrawString(money.ToString("#,0", AppConfig.vnCulture), font, Brushes.Black, 175f, y, far);
					}
					y += 14;
					if (cafePrintDrink && item.extrainfo != "")
					{
						c.DrawString("   " + item.extrainfo, font, Brushes.Black, 1f, y);
						y += 14;
					}
				}
			}
			if (cafePrintBill)
			{
				c.DrawLine(pen, 1, y, 176, y);
				y += 4;
				font = new Font(fontName, 9.5f, FontStyle.Bold, GraphicsUnit.Point);
				c.DrawString(SpecCal.sLang("TỔNG CỘNG") + ":", font, Brushes.Black, 1f, y);
				c.DrawString(total.ToString("#,0", AppConfig.vnCulture), font, Brushes.Black, 175f, y, far);
			}
		}

		/// <summary>
		/// Prints one label ("tem") per cup of bill idhoadon_intem on the label printer
		/// (kitchenPrinter5, "Máy in tem").
		/// </summary>
		private void printLabel()
		{
			labelPays = db.getPaysOn(" where del<=0 and id=(select max(id) from pays where pay_id=@p0)", idhoadon_intem);
			if (labelPays == null || kitchenPrinter5 == "KhongIn")
			{
				return;
			}
			labelIndex = 0;
			printDocument2.PrintPage -= drawLabelPage;
			printDocument2.PrintPage += drawLabelPage;
			if (kitchenPrinter5 != "default")
			{
				printDocument2.PrinterSettings.PrinterName = kitchenPrinter5;
			}
			try
			{
				printDocument2.Print();
			}
			catch
			{
			}
		}

		private void drawLabelPage(object sender, PrintPageEventArgs e)
		{
			Pay pay = labelPays[0];
			string[] codes = pay.itemcodes.Trim('[', ']').Split(',');
			string[] counts = pay.itemcounts.Trim('[', ']').Split(',');
			// Every whole unit of every item gets its own label; labelIndex runs over them all.
			int all = 0;
			foreach (string count in counts)
			{
				all += (int)Math.Ceiling(Convert.ToDecimal(count, CultureInfo.InvariantCulture));
			}
			int n = labelIndex;
			int item = 0;
			while (n >= (int)Math.Ceiling(Convert.ToDecimal(counts[item], CultureInfo.InvariantCulture)))
			{
				n -= (int)Math.Ceiling(Convert.ToDecimal(counts[item], CultureInfo.InvariantCulture));
				item++;
			}
			Graphics c = e.Graphics;
			if (Type.GetType("Mono.Runtime") != null)
			{
				c.PageUnit = GraphicsUnit.Point;
			}
			Font font = new Font("Arial", 8f, FontStyle.Bold, GraphicsUnit.Point);
			c.DrawString(TenWan, font, Brushes.Black, 2f, 0f);
			c.DrawString("HĐ " + pay.payid.ToString("D5") + "  (" + (labelIndex + 1) + "/" + all + ")", font, Brushes.Black, 2f, 14f);
			font = new Font(fontName, 10f, FontStyle.Bold, GraphicsUnit.Point);
			c.DrawString(db.getMenuItemName(codes[item], false), font, Brushes.Black, new Rectangle(2, 30, 180, 40));
			font = new Font(fontName, 7f, GraphicsUnit.Point);
			c.DrawString(((DateTime)pay.time).ToString("dd/MM/yyyy hh:mm tt"), font, Brushes.Black, 2f, 72f);
			labelIndex++;
			e.HasMorePages = labelIndex < all;
		}

		/// <summary>
		/// Kicks the cash drawer through the receipt printer's raw port, named "host:port" by the
		/// config CashDrawerAddress. code picks the kick sequence of the option list: the default
		/// code, then codes 1 to 5.
		/// </summary>
		private bool openCashDrawer(int code)
		{
			byte[][] kicks = new byte[][]
			{
				new byte[] { 27, 112, 0, 25, 250 },
				new byte[] { 27, 112, 0, 50, 250 },
				new byte[] { 27, 112, 1, 25, 250 },
				new byte[] { 27, 112, 0, 100, 250 },
				new byte[] { 16, 20, 1, 0, 5 },
				new byte[] { 7 }
			};
			string[] address = db.getConfigString("CashDrawerAddress").Split(':');
			if (code < 0 || code >= kicks.Length || address.Length != 2)
			{
				return false;
			}
			try
			{
				using (TcpClient client = new TcpClient(address[0], Convert.ToInt32(address[1])))
				{
					client.GetStream().Write(kicks[code], 0, kicks[code].Length);
				}
				return true;
			}
			catch
			{
				return false;
			}
		}
	}
}
