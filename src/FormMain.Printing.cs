/*
 * Prints restaurant bills, plain text reports, kitchen order slips, merge slips and customer
 * number tickets through two print documents. Callers never pass data to the page drawers
 * directly: each print method first fills shared form fields (billLayout, the printText fields,
 * the kitchen fields, the cafe fields), picks a printer name, then calls Print. The page code
 * reads those fields while drawing, so the fields must be set before Print runs. The bill printer
 * name is resolved in three places with the same rule: "default", a "<Tự chọn" entry taken from
 * customBPrinters, or a literal printer name. Kitchen routing comes from config-driven printer
 * fields and from the rules in customKPrinters.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections.Generic;
namespace talvozo
{
	public partial class FormMain : Form
	{
		/// <summary>
		/// Prints a plain text report on the bill printer: a bold title, a subtitle, then one line
		/// per list entry. billLayout = 2 tells the shared PrintPage handler which layout to draw.
		/// </summary>
		public void printDataText(List<string> dataList, string top, string mid)
		{
			billLayout = 2;
			// The list reference is stored, not copied, so drawTestPage draws whatever the list
			// holds when Print runs.
			printTextLines = dataList;
			printTextTitle = top;
			printTextSubtitle = mid;
			// With "default" the printer name is left untouched, so the printer set by any earlier
			// call on printDocument stays in effect.
			if (FormMain.billPrinter != "default")
			{
				// A "<Tự chọn" setting picks the first customBPrinters entry of the form
				// "x|printer". If no entry has exactly two parts, the default printer is used.
				if (FormMain.billPrinter.StartsWith("<Tự chọn"))
				{
					string printerName = "default";
					string[] array = FormMain.customBPrinters;
					foreach (string item in array)
					{
						string[] array2 = item.Split('|');
						if (array2.Length == 2)
						{
							printerName = array2[1];
							break;
						}
					}
					// An entry whose printer part is literally "default" also resolves to the
					// system default printer, through a fresh PrinterSettings.
					printDocument.PrinterSettings.PrinterName = (printerName == "default" ? new PrinterSettings().PrinterName : printerName);
				}
				else
				{
					printDocument.PrinterSettings.PrinterName = FormMain.billPrinter;
				}
			}
			// Any exception from Print, such as one for an invalid printer name, is swallowed, so
			// the caller gets no sign that nothing printed.
			try
			{
				printDocument.Print();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Draws layout 2. The title is at y 0 and the subtitle at y 20. Because row grows before
		/// each line is drawn, the first list line lands at 50 and the next at 65, which leaves a
		/// 15-unit gap under the subtitle.
		/// </summary>
		private void drawTestPage(Graphics gd)
		{
			int left = 4;
			int row = 0;
			Font font = new Font("Arial", 13f, FontStyle.Bold, GraphicsUnit.Point);
			gd.DrawString(printTextTitle, font, Brushes.Black, left, row);
			row += 20;
			font = new Font("Arial", 9f, GraphicsUnit.Point);
			gd.DrawString(printTextSubtitle, font, Brushes.Black, left, row);
			row += 15;
			font = new Font(fontName, 9f, GraphicsUnit.Point);
			foreach (string item in printTextLines)
			{
				row += 15;
				gd.DrawString(item, font, Brushes.Black, left, row);
			}
		}

		/// <summary>
		/// A single bill document serves three layouts chosen by billLayout. Only the customer bill (0)
		/// goes on to record its printer.
		/// </summary>
		private void printDocumentEx_PrintPage(object sender, PrintPageEventArgs e)
		{
			// Mono places DrawString in points but shapes in 1/100 inch with the default
			// PageUnit, and drops text drawn into layout rectangles: points for everything.
			if (Type.GetType("Mono.Runtime") != null)
			{
				e.Graphics.PageUnit = GraphicsUnit.Point;
			}
			string printerName;
			// Cases 1 and 2 return at once, so only the customer bill reaches the
			// printer-recording code below; any other value draws an empty page.
			switch (billLayout)
			{
			case 0:
				// Both SpecCal flags are reloaded from config on every page, before either bill
				// drawer runs, so a config change applies to the next bill.
				SpecCal.bSplitSub = (db.getConfigInt("SplitSub") == 1);
				SpecCal.bEnglish = (db.getConfigInt("InEnglish") == 1);
				// A 58 mm paper width uses the fixed drawTestPageAfter layout; any other width is
				// passed to drawTestCustomBill.
				if (FormMain.billPaper_width == 58)
				{
					drawTestPageAfter(e.Graphics);
				}
				else
				{
					drawTestCustomBill(e.Graphics, FormMain.billPaper_width);
				}
				// "PHIẾU TẠM TÍNH" holds for the one bill printed after PrePrintBtn_Click only.
				flag_billpreview = false;
				break;
			case 1:
				drawTestPageAfter1(e.Graphics);
				return;
			case 2:
				drawTestPage(e.Graphics);
				return;
			default:
				return;
			}
			// The pay row only gets a printer recorded when the bill printer is a "<Tự chọn"
			// selection.
			if (!FormMain.billPrinter.StartsWith("<Tự chọn"))
			{
				return;
			}
			int print;
			// When no pay id was set, the newest live pay row (del<=0) is taken as the one just
			// printed; if printPayId is zero or negative, that id is used.
			if (printPayId <= 0)
			{
				print = db.ExecuteGetInt("select max(id) from pays where del<=0;", 0);
			}
			else
			{
				print = printPayId;
			}
			// The recorded name is the one the caller set on printDocument before calling Print.
			printerName = printDocument.PrinterSettings.PrinterName;
			db.updatePayPrinter(print, printBillNo, printerName);
		}

		/// <summary>
		/// Draws one kitchen page. When kitchenMergeSlip is set it draws a merge slip from kitchenMergeTitle as "title,table"
		/// instead. The fixed 269–271 px widths fit a roll about 280 px wide.
		/// </summary>
		private void drawTestPageBack(object sender, PrintPageEventArgs e)
		{
			int startY = 4;
			int row = 0;
			// startY, which is 4, serves as the left margin x throughout; row is the vertical
			// position.
			Graphics graphics = e.Graphics;
			if (Type.GetType("Mono.Runtime") != null)
			{
				graphics.PageUnit = GraphicsUnit.Point;
			}
			Pen pen = new Pen(Color.Black);
			// front right-aligns text ending at the x given, so startY + 271 is the right edge.
			// stringFormat centres text on x, so startY + 134 is the middle of the roll.
			StringFormat front = new StringFormat
			{
				Alignment = StringAlignment.Far
			};
			StringFormat stringFormat = new StringFormat
			{
				Alignment = StringAlignment.Center
			};
			// The name comes from printDocumentTemp as the caller set it before Print. It is used
			// for the counter, the footer and the recorded printer.
			string printerName = printDocumentTemp.PrinterSettings.PrinterName;
			string userName = db.getUserName(kitchenUserId);
			Font font;

			if (kitchenMergeSlip)
			{
				// Part 0 of the title heads the slip next to the user name; part 1 is drawn large
				// and centred.
				string[] mergeInfo = kitchenMergeTitle.Split(',');
				font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point);
				graphics.DrawString(mergeInfo[0] + "  -  " + userName, font, Brushes.Black, startY, row);
				font = new Font(fontName, 9f, GraphicsUnit.Point);
				row += 25;
				graphics.DrawString("Giờ in:\t " + DateTime.Now.ToString("dd/MM/yyyy hh:mm tt"), font, Brushes.Black, startY + 2, row);
				row += 21;
				graphics.DrawLine(pen, startY, row, startY + 269, row);
				row += 14;
				font = new Font(fontName, 16f, FontStyle.Bold, GraphicsUnit.Point);
				graphics.DrawString(mergeInfo[1], font, Brushes.Black, startY + 134, row, stringFormat);
				row += 36;
				font = new Font(fontName, 9f, GraphicsUnit.Point);
				graphics.DrawString(printerName, font, Brushes.Black, startY + 271, row, front);
				// The merge slip ends here, so it advances no counter and records no printer.
				return;
			}

			// Runs once for each non-merge page, before any drawing, and the value becomes the
			// footer's first number.
			int mKNum = db.incKitchenPrintVar(printerName);
			int areaMode = db.getTableUnitMode(kitchenTable);
			// Area mode 6 changes four things: the heading becomes "Số" plus the slip number, the
			// area name can come from the users string, counts come from count instead of _new,
			// and the footer number is dropped.
			bool isGD = areaMode == 6;
			// The shown number skips 13. Slip 12 shows 12, slip 13 shows 14, and slip 20 shows 21.
			int kid = (kitchenSlipNo >= 13) ? (kitchenSlipNo + 1) : kitchenSlipNo;
			string taName = (!isGD) ? (Common.unitConfig[areaMode].uName + " " + db.getTableName(kitchenTable)) : ("Số " + kid);
			string areaName = db.getTableAreaName(kitchenTable);
			int numUsers = 0;
			// With a ';' in the users string, field 1 is the guest count and, in mode 6, field 2
			// replaces the area name. For example, "x;3;Tầng 2" gives 3 guests.
			string users = db.getTableUsers(kitchenTable);
			if (users.Contains(";"))
			{
				string[] tableUsers = users.Split(';');
				numUsers = Convert.ToInt32(tableUsers[1]);
				if (isGD)
				{
					areaName = tableUsers[2];
				}
			}
			// The number ticket stacks a centred note, the slip number in 110 pt, an optional
			// random quote, a rule line, then area, time and user.
			if (kitchenNumberTicket)
			{
				font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point);
				graphics.DrawString("Vui lòng đặt phiếu này lên bàn nơi dễ thấy!", font, Brushes.Black, startY + 134, row, stringFormat);
				string stt = kid.ToString();
				font = new Font("Arial", 110f, FontStyle.Bold, GraphicsUnit.Point);
				graphics.DrawString(stt, font, Brushes.Black, startY + 134, row - 4, stringFormat);
				SizeF quoteSize = graphics.MeasureString(stt, font);
				// The row moves down by the measured height of the large number minus 43, which
				// pulls the next line up under the glyph.
				row += (int)quoteSize.Height - 43;
				if (aQuote != null)
				{
					// A new Random picks the quote for each page. The quote wraps inside a
					// 280-wide, 60-high box, and the row moves down by its measured height plus 9.
					int index = new Random().Next(aQuote.Count);
					font = new Font("Arial", 9f, FontStyle.Italic, GraphicsUnit.Point);
					string cau = "“" + aQuote[index] + "”";
					quoteSize = graphics.MeasureString(cau, font, 280);
					graphics.DrawString(cau, font, Brushes.Black, new Rectangle(startY + 1, row, 280, 60));
					row += (int)quoteSize.Height + 9;
				}
				graphics.DrawLine(pen, startY, row, startY + 269, row);
				row += 11;
				font = new Font(fontName, 9f, GraphicsUnit.Point);
				graphics.DrawString(areaName.ToUpper() + " - " + DateTime.Now.ToString("dd/MM/yyyy hh:mm tt") + " - " + userName, font, Brushes.Black, startY + 1, row);
				row += 20;
			}
			else
			{
				font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point);
				graphics.DrawString(taName + " (" + areaName + ")", font, Brushes.Black, startY, row);
				// kitchenAddition marks a follow-up order: a "+" at the header's right edge and
				// before every non-negative count.
				if (kitchenAddition)
				{
					graphics.DrawString("+", font, Brushes.Black, startY + 271, row, front);
				}
				row += 8;
				font = new Font(fontName, 9f, GraphicsUnit.Point);
				// Trace: the header is at 0 and row becomes 8. With guests, the entry time is at
				// 25, the print time at 42, the rule at 64 and items start at 71. Without guests,
				// the print time is at 25, the rule at 47 and items start at 54.
				if (numUsers > 0)
				{
					row += 17;
					graphics.DrawString("Giờ Vào:\t" + ((DateTime)db.getTableTimein(kitchenTable)).ToString("dd/MM/yyyy hh:mm tt"), font, Brushes.Black, startY + 1, row);
					graphics.DrawString(numUsers + " khách", font, Brushes.Black, startY + 181, row);
				}
				row += 17;
				graphics.DrawString("Giờ in:\t" + DateTime.Now.ToString("dd/MM/yyyy hh:mm tt"), font, Brushes.Black, startY + 1, row);
				graphics.DrawString(userName, font, Brushes.Black, startY + 181, row);
				row += 22;
				graphics.DrawLine(pen, startY, row, startY + 269, row);
				row += 7;
			}

			string sign = kitchenAddition ? "+" : "";
			Font fontCount = new Font(fontName, 12f, GraphicsUnit.Point);
			Font fontNote = new Font(fontName, 12f, FontStyle.Italic, GraphicsUnit.Point);
			Font fontReturn = new Font(fontName, 13f, FontStyle.Bold, GraphicsUnit.Point);
			Font fontStar = new Font(fontName, 16f, FontStyle.Bold, GraphicsUnit.Point);
			Font fontCombo = new Font(fontName, 10f, FontStyle.Italic, GraphicsUnit.Point);
			// Mode 3 prints only the items whose kitchenItemPrinters slot matches kitchenSlotPrinter, then clears that slot so a
			// later page for another printer does not print the same item again.
			if (kitchenPrintMode == 3)
			{
				for (int i = 0; i < kitchenItemPrinters.Length; i++)
				{
					if (kitchenItemPrinters[i] != kitchenSlotPrinter)
					{
						continue;
					}
					// A negative count is a returned item. It is drawn in 13 pt bold white on a
					// black bar, with no "+" prefix and no note.
					decimal omiCount = isGD ? kitchenItems[i].count : kitchenItems[i]._new;
					// With kitchenAddition set, a _new of 2 prints "+2" and -1 prints "-1", both
					// in Vietnamese number format.
					string formattedCount = (omiCount >= 0m) ? (sign + omiCount.ToString(Common.vnCulture)) : omiCount.ToString(Common.vnCulture);
					font = (omiCount >= 0m) ? fontCount : fontReturn;
					Brush fontColor = (omiCount >= 0m) ? Brushes.Black : Brushes.White;
					if (omiCount < 0m)
					{
						// The bar starts one unit above and left of the text, is 271 wide, and is
						// three units taller than the font.
						graphics.FillRectangle(Brushes.Black, startY - 1, row - 1, 271, font.Height + 3);
					}
					graphics.DrawString(formattedCount, font, fontColor, startY, row);
					graphics.DrawString(kitchenItems[i].name + " [" + kitchenItems[i].unit + "]", font, fontColor, startY + 35, row);
					if (kitchenItems[i].extrainfo != "" && omiCount >= 0m)
					{
						row += font.Height;
						graphics.DrawString(kitchenItems[i].extrainfo, fontNote, fontColor, startY + 35, row);
					}
					// Each item takes its font height plus 4; a note adds one more font height
					// before that.
					row += font.Height + 4;
					kitchenItemPrinters[i] = "";
				}
			}
			else
			{
				// Outside mode 3 every item in kitchenItems is printed. Names sit at x + 30 here,
				// against x + 35 in mode 3, and combo children are listed under each item.
				foreach (OMItem oMItem in kitchenItems)
				{
					decimal omiCount = isGD ? oMItem.count : oMItem._new;
					string formattedCount = (omiCount >= 0m) ? (sign + omiCount.ToString(Common.vnCulture)) : omiCount.ToString(Common.vnCulture);
					font = (omiCount >= 0m) ? fontCount : fontReturn;
					Brush fontColor = (omiCount >= 0m) ? Brushes.Black : Brushes.White;
					if (omiCount < 0m)
					{
						graphics.FillRectangle(Brushes.Black, startY - 1, row - 1, 271, font.Height + 3);
					}
					graphics.DrawString(formattedCount, font, fontColor, startY, row);
					graphics.DrawString(oMItem.name + " [" + oMItem.unit + "]", font, fontColor, startY + 30, row);
					if (oMItem.extrainfo != "" && omiCount >= 0m)
					{
						row += font.Height;
						graphics.DrawString(oMItem.extrainfo, fontNote, fontColor, startY + 35, row);
					}
					// Each combo child gets its own line: a 16 pt star and then the child's name,
					// quantity and unit. The child text is offset 2 down so it lines up with the
					// larger star.
					Combo_detail[] comboDetails = db.getCombo_details(oMItem.mcode);
					if (comboDetails != null)
					{
						foreach (Combo_detail detail in comboDetails)
						{
							row += font.Height;
							graphics.DrawString("     *", fontStar, fontColor, startY, row);
							graphics.DrawString("   " + detail.combo_child_nam + " (" + detail.combo_child_num.ToString() + " " + detail.combo_unit + ")", fontCombo, fontColor, startY + 35, row + 2f);
						}
					}
					row += font.Height + 4;
				}
			}
			if (kitchenNumberTicket)
			{
				row += 7;
				font = new Font(fontName, 8f, FontStyle.Italic, GraphicsUnit.Point);
				graphics.DrawString("Quán không chịu trách nhiệm khi khách mất phiếu này", font, Brushes.Black, startY + 134, row, stringFormat);
			}
			// In the footer, mKNum is padded to five digits, so 42 becomes "00042". The slip
			// number is appended unless the mode is 0 or 1 and both numbers match. For example, 42
			// and 57 give "00042 / 00057".
			if (!isGD)
			{
				row += 7;
				font = new Font(fontName, 9f, GraphicsUnit.Point);
				string finalNum = mKNum.ToString("D5");
				bool sameNum = kitchenPrintMode <= 1 && kitchenSlipNo == mKNum;
				if (!sameNum)
				{
					finalNum = finalNum + " / " + kitchenSlipNo.ToString("D5");
				}
				graphics.DrawString(printerName + "  :  " + finalNum, font, Brushes.Black, startY + 271, row, front);
			}
			// Every non-merge page, number tickets included, records this printer against
			// kitchenTable.
			db.addKPrinter(kitchenTable, printerName);
		}

		private void printKitchenAndBill(int table, int userid, bool noStatus = false)
		{
			// The slip counter advances on every call, even when mode 0 returns right after, and a
			// mode-0 call also skips the number ticket.
			kitchenSlipNo = db.incKitchenPrintVar("kitchenprintout");
			if (kitchenPrintMode == 0)
			{
				return;
			}
			// These fields must be reset here because drawTestPageBack reads them during each
			// Print below.
			kitchenMergeSlip = false;
			kitchenTable = table;
			kitchenUserId = userid;
			// The "+" marking applies only when noStatus is false and the table already has an
			// order-item service value above zero.
			kitchenAddition = !noStatus && db.getOrderItemService(table) > 0m;
			kitchenNumberTicket = false;
			if (kitchenPrintMode == 1)
			{
				// Mode 1 sends group 0 items to the single kitchenPrinter. A null list or
				// "KhongIn" skips printing.
				kitchenItems = db.getOMItems(kitchenTable, noStatus, 0);
				if (kitchenItems != null && kitchenPrinter != "KhongIn")
				{
					if (kitchenPrinter != "default")
					{
						printDocumentTemp.PrinterSettings.PrinterName = kitchenPrinter;
					}
					else
					{
						printDocumentTemp.PrinterSettings.PrinterName = new PrinterSettings().PrinterName;
					}
					try
					{
						printDocumentTemp.Print();
					}
					catch
					{
					}
				}
			}
			else if (kitchenPrintMode == 2)
			{
				// Mode 2 prints groups 1 to 5, each on kitchenPrinter1 to kitchenPrinter5 in turn.
				// Each printer gets one Print, or none when its list is null or it is set to
				// "KhongIn".
				kitchenItems = db.getOMItems(kitchenTable, noStatus, 1);
				if (kitchenItems != null && kitchenPrinter1 != "KhongIn")
				{
					if (kitchenPrinter1 != "default")
					{
						printDocumentTemp.PrinterSettings.PrinterName = kitchenPrinter1;
					}
					else
					{
						printDocumentTemp.PrinterSettings.PrinterName = new PrinterSettings().PrinterName;
					}
					try
					{
						printDocumentTemp.Print();
					}
					catch
					{
					}
				}
				kitchenItems = db.getOMItems(kitchenTable, noStatus, 2);
				if (kitchenItems != null && kitchenPrinter2 != "KhongIn")
				{
					if (kitchenPrinter2 != "default")
					{
						printDocumentTemp.PrinterSettings.PrinterName = kitchenPrinter2;
					}
					else
					{
						printDocumentTemp.PrinterSettings.PrinterName = new PrinterSettings().PrinterName;
					}
					try
					{
						printDocumentTemp.Print();
					}
					catch
					{
					}
				}
				kitchenItems = db.getOMItems(kitchenTable, noStatus, 3);
				if (kitchenItems != null && kitchenPrinter3 != "KhongIn")
				{
					if (kitchenPrinter3 != "default")
					{
						printDocumentTemp.PrinterSettings.PrinterName = kitchenPrinter3;
					}
					else
					{
						printDocumentTemp.PrinterSettings.PrinterName = new PrinterSettings().PrinterName;
					}
					try
					{
						printDocumentTemp.Print();
					}
					catch
					{
					}
				}
				kitchenItems = db.getOMItems(kitchenTable, noStatus, 4);
				if (kitchenItems != null && kitchenPrinter4 != "KhongIn")
				{
					if (kitchenPrinter4 != "default")
					{
						printDocumentTemp.PrinterSettings.PrinterName = kitchenPrinter4;
					}
					else
					{
						printDocumentTemp.PrinterSettings.PrinterName = new PrinterSettings().PrinterName;
					}
					try
					{
						printDocumentTemp.Print();
					}
					catch
					{
					}
				}
				kitchenItems = db.getOMItems(kitchenTable, noStatus, 5);
				if (kitchenItems != null && kitchenPrinter5 != "KhongIn")
				{
					if (kitchenPrinter5 != "default")
					{
						printDocumentTemp.PrinterSettings.PrinterName = kitchenPrinter5;
					}
					else
					{
						printDocumentTemp.PrinterSettings.PrinterName = new PrinterSettings().PrinterName;
					}
					try
					{
						printDocumentTemp.Print();
					}
					catch
					{
					}
				}
			}
			else if (kitchenPrintMode == 3)
			{
				kitchenItems = db.getOMItems(kitchenTable, noStatus, 0);
				if (kitchenItems != null)
				{
					// kitchenItemPrinters is indexed in step with kitchenItems, so slot i is the
					// target printer of item i.
					kitchenItemPrinters = new string[kitchenItems.Length];
					string tableName = db.getTableName(table);
					// A rule may name two printers ("P1,P2"): the first round prints on the first
					// ones, the second round on the second ones.
					for (int round = 0; round < 2; round++)
					{
						for (int i = 0; i < kitchenItems.Length; i++)
						{
							string[] rulePrinters = kitchenRulePrinters(kitchenItems[i], tableName).Split(',');
							kitchenItemPrinters[i] = (rulePrinters.Length > round) ? rulePrinters[round].Trim() : "";
						}
						// A clone is iterated because entries are cleared inside the loop, and
						// IndexOf skips names already printed. With slots A, B, A: A prints items
						// 0 and 2, then B prints, and the third A is skipped because no A remains.
						foreach (string slot in (string[])kitchenItemPrinters.Clone())
						{
							if (slot == "" || Array.IndexOf(kitchenItemPrinters, slot) < 0)
							{
								continue;
							}
							kitchenSlotPrinter = slot;
							if (kitchenSlotPrinter != "KhongIn")
							{
								if (kitchenSlotPrinter != "default")
								{
									printDocumentTemp.PrinterSettings.PrinterName = kitchenSlotPrinter;
								}
								else
								{
									printDocumentTemp.PrinterSettings.PrinterName = new PrinterSettings().PrinterName;
								}
								try
								{
									printDocumentTemp.Print();
								}
								catch
								{
								}
							}
							// This clears the slot again so that "KhongIn" items, for which no
							// page was drawn, and failed prints are not treated as pending in this
							// round.
							for (int i = 0; i < kitchenItemPrinters.Length; i++)
							{
								if (kitchenItemPrinters[i] == kitchenSlotPrinter)
								{
									kitchenItemPrinters[i] = "";
								}
							}
						}
					}
				}
			}
			// With noStatus set, a customer number ticket (kitchenNumberTicket) holding all items is also printed
			// on the bill printer, using the kitchen document.
			if (noStatus)
			{
				kitchenNumberTicket = true;
				// The ticket lists every item (group 0), whatever the kitchen mode was.
				kitchenItems = db.getOMItems(kitchenTable, noStatus, 0);
				if (kitchenItems != null)
				{
					// This uses the same bill printer resolution as printDataText, except that
					// "default" is set explicitly on printDocumentTemp.
					if (billPrinter != "default")
					{
						if (billPrinter.StartsWith("<Tự chọn"))
						{
							string ticketPrinter = "default";
							foreach (string item in FormMain.customBPrinters)
							{
								string[] parts = item.Split('|');
								if (parts.Length == 2)
								{
									ticketPrinter = parts[1];
									break;
								}
							}
							printDocumentTemp.PrinterSettings.PrinterName = (ticketPrinter == "default" ? new PrinterSettings().PrinterName : ticketPrinter);
						}
						else
						{
							printDocumentTemp.PrinterSettings.PrinterName = billPrinter;
						}
					}
					else
					{
						printDocumentTemp.PrinterSettings.PrinterName = new PrinterSettings().PrinterName;
					}
					try
					{
						printDocumentTemp.Print();
					}
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// The printers of the first cps.txt rule "Món|Điểm bán|Máy in" that fits the item and
		/// the table, or "" when none fits. Món is the item's code or name, a {category}, or
		/// [Ăn] (order group 1), [Uống] (group 2) or [Khác] (any other group); an empty Điểm bán
		/// fits every table.
		/// </summary>
		private string kitchenRulePrinters(OMItem item, string tableName)
		{
			foreach (string rule in customKPrinters)
			{
				// A rule with any other number of '|' parts is skipped.
				string[] parts = rule.Split('|');
				if (parts.Length != 3)
				{
					continue;
				}
				string what = parts[0];
				// A category n matches "{" + sqlCs[n - 1] + "}". Categories of 0 or below, or
				// above sqlCs.Length, never match by category.
				bool itemFits = what == item.mcode || what == item.name
					|| (item.category > 0 && item.category <= sqlCs.Length && what == "{" + sqlCs[item.category - 1] + "}")
					|| (what == "[Ăn]" && item.kind == 1) || (what == "[Uống]" && item.kind == 2) || (what == "[Khác]" && item.kind > 2);
				// Commas are wrapped around both sides so whole names are matched. For example,
				// the list "1,12" with table "12" checks ",1,12," for ",12,", while table "2" does
				// not match.
				if (itemFits && (parts[1] == "" || ("," + parts[1] + ",").Contains("," + tableName + ",")))
				{
					return parts[2];
				}
			}
			return "";
		}

		private void printMergeTable(int printTable, int userid, string title, int optUserid = -1)
		{
			// With kitchen printing off, no merge slip is printed and no printer record is
			// touched.
			if (kitchenPrintMode == 0)
			{
				return;
			}
			kitchenMergeSlip = true;
			kitchenTable = printTable;
			// An optUserid of -1 means the logged-in user's code heads the slip.
			kitchenUserId = ((optUserid == -1) ? loginCode : optUserid);
			kitchenMergeTitle = title;
			// The printer list for a table is read from the config key built from the table
			// number, such as "7_kprinters", and split on commas.
			string[] printers = db.getConfigString($"{printTable}_kprinters").Split(',');
			foreach (string printer in printers)
			{
				if (printer != "default")
				{
					printDocumentTemp.PrinterSettings.PrinterName = printer;
				}
				else
				{
					printDocumentTemp.PrinterSettings.PrinterName = new PrinterSettings().PrinterName;
				}
				try
				{
					printDocumentTemp.Print();
				}
				catch
				{
				}
				// Each printer is recorded under the userid argument whether or not Print
				// succeeded. The table's own list is cleared once the loop ends.
				db.addKPrinter(userid, printer);
			}
			db.delKPrinters(printTable);
		}

		private void printCafeAndBill(bool bill, bool drink, string areaName, string tableName, DateTime dateTime)
		{
			// billLayout 1 makes the shared PrintPage handler call drawTestPageAfter1, which reads
			// the cafe fields set below.
			billLayout = 1;
			cafePrintBill = bill;
			cafePrintDrink = drink;
			cafeAreaName = areaName;
			printStaffOrTable = tableName;
			cafeTime = dateTime;
			// The printer is chosen by the same rule as in printDataText, so "default" again
			// leaves printDocument's current printer in place.
			if (FormMain.billPrinter != "default")
			{
				if (FormMain.billPrinter.StartsWith("<Tự chọn"))
				{
					string printerName = "default";
					string[] array = FormMain.customBPrinters;
					foreach (string item in array)
					{
						string[] array2 = item.Split('|');
						if (array2.Length == 2)
						{
							printerName = array2[1];
							break;
						}
					}
					printDocument.PrinterSettings.PrinterName = (printerName == "default" ? new PrinterSettings().PrinterName : printerName);
				}
				else
				{
					printDocument.PrinterSettings.PrinterName = FormMain.billPrinter;
				}
			}
			try
			{
				printDocument.Print();
			}
			catch
			{
			}
		}
	}
}
