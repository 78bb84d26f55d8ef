/*
 * Draws a shift-close or end-of-day report onto a Graphics surface, moving a vertical cursor y
 * down after each printed row. It first reads counts and sums per payment kind from db, all
 * filtered by the SQL condition fragment sqlT, and prints the summary lines. It then tallies menu
 * items sold by parsing the item lists of each non-deleted pay. When reportMenuDetail is off, it
 * prints only the configured items and returns. Otherwise it prints a sales table grouped by
 * category, a grand total, and store-item consumption computed from the ingredients table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Data.SQLite;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Management;
using talvozo.Properties;
using static talvozo.Globals;

namespace talvozo
{
    public partial class FormMain : Form
    {
		// Ve bao cao ket ca / cuoi ngay
		void drawSessionReport(Graphics c)
		{
			// fb is used for every summary row; the item table further down uses the smaller fn.
			Font fb = new Font(fontName, 8.5f, GraphicsUnit.Point);
			
			// x is the fixed left margin and y the running vertical offset; body rows add 17 and
			// section gaps add 27.
			int x = 4, y = 0;
			Pen p = new Pen(Color.Black);
			// With Far alignment, the x passed to DrawString is the right edge of the text, so
			// numbers line up on the right.
			StringFormat fc = new StringFormat() { Alignment = StringAlignment.Far };

			long nMoney = 0; int eMNums = 0, ePNums = 0, eONums = 0, eYNums = 0, eVNums = 0, eTNums = 0, eINums = 0, eYInNums = 0, eSNums = 0, eFNums = 0, eUNums = 0, nNum = 0;
			// One call fills every counter by ref; nNum and nMoney are the bill count and total
			// printed under the header.
			db.getPaySessionNum(sqlT, ref nMoney, ref eMNums, ref ePNums, ref eONums, ref eYNums, ref eVNums, ref eTNums, ref eINums, ref eYInNums, ref eSNums, ref eFNums, ref eUNums, ref nNum);
			int eMoney = 0, ePMoney = 0, eOMoney = 0, eYMoney = 0, eVMoney = 0, eTMoney = 0, eIMoney = 0, eYInMoney = 0, eSMoney = 0;
			db.getPaySessionMoney(sqlT, ref eMoney, ref ePMoney, ref eOMoney, ref eYMoney, ref eVMoney, ref eTMoney, ref eIMoney, ref eYInMoney, ref eSMoney);

			int nSessionLog = 0, nSessionSwitch = 0;
			// The log table's filter column is "user" rather than "user_code", so the same
			// condition is reused by text replacement of every "user_code" occurrence.
			db.getLogSessionNum(sqlT.Replace("user_code", "user"), ref nSessionLog, ref nSessionSwitch);

			int mCountOrders = 0, mCountMoney = 0;
			// Unpaid table orders are read only for a shift report, or for an end-of-day report
			// whose date sqlTF is today.
			if (!useCurrentTime || sqlTF.Date == DateTime.Today) db.getTableMoneyNum(ref mCountOrders, ref mCountMoney);

			Font fm = new Font("Arial", 12.5f, FontStyle.Bold, GraphicsUnit.Point);
			
			c.DrawString("BÁO CÁO " + (useCurrentTime ? "CUỐI NGÀY" : "KẾT CA"), fm, Brushes.Black, x, y);
			y += 30;
			
			// In shift mode, a sqlScd that contains both '/' and ':' is labelled as a handover
			// time; otherwise it is labelled as a staff shift.
			c.DrawString((useCurrentTime ? "Người báo cáo" : sqlScd.IndexOf("/") < 0 || sqlScd.IndexOf(":") < 0 ? "Ca nhân viên" : "Ca trước giao lúc") + ":", fb, Brushes.Black, x, y);
			
			c.DrawString(sqlScd, fb, Brushes.Black, x + 90, y);
			y += 17;
			if (!useCurrentTime) {
				c.DrawString("Thời điểm kết ca:", fb, Brushes.Black, x, y);
				c.DrawString(sqlTF.ToString("dd/MM/yyyy hh:mm tt"), fb, Brushes.Black, x + 90, y);
			} else
			{
				DateTime cNow = DateTime.Now;
				c.DrawString("Báo cáo lúc:", fb, Brushes.Black, x, y);
				c.DrawString(cNow.ToString("dd/MM/yyyy hh:mm tt"), fb, Brushes.Black, x + 90, y);

				y += 27;
				// A non-zero StartHour moves the business-day boundary away from midnight.
				int startHour = db.getConfigInt("StartHour");
				if(startHour == 0) //Tu 00:00 toi 23:59
				{
					c.DrawString("Ngày:", fb, Brushes.Black, x, y);
					c.DrawString(sqlTF.ToString("dd/MM/yyyy"), fb, Brushes.Black, x + 90, y);
				}					
				else
				{
					DateTime dS, dF;
					// Example with startHour 6: sqlTF 14:30 gives dS = 06:00 that day and dF =
					// 06:00 the next day; sqlTF 03:15 gives dS = 06:00 the previous day and dF =
					// 06:00 that day.
					if (sqlTF.Hour >= startHour)
					{
						dS = sqlTF.AddHours(-sqlTF.Hour + startHour).AddMinutes(-sqlTF.Minute);
						dF = sqlTF.AddDays(1).AddHours(-sqlTF.Hour + startHour).AddMinutes(-sqlTF.Minute).AddSeconds(-sqlTF.Second);
					} else
					{
						dS = sqlTF.AddDays(-1).AddHours(-sqlTF.Hour + startHour).AddMinutes(-sqlTF.Minute);
						dF = sqlTF.AddHours(-sqlTF.Hour + startHour).AddMinutes(-sqlTF.Minute).AddSeconds(-sqlTF.Second);
					}
					c.DrawString("Bắt đầu từ:", fb, Brushes.Black, x, y);
					c.DrawString(dS.ToString("dd/MM/yyyy hh:mm tt"), fb, Brushes.Black, x + 90, y);
					// The end line is printed only once the business day has already closed at
					// report time.
					if (dF <= cNow)
					{
						y += 17;
						c.DrawString("Kết thúc lúc:", fb, Brushes.Black, x, y);
						c.DrawString(dF.ToString("dd/MM/yyyy hh:mm tt"), fb, Brushes.Black, x + 90, y);
					}
				}
			}
			y += 17;
			c.DrawString("Số hóa đơn:", fb, Brushes.Black, x, y);
			c.DrawString(nNum.ToString(), fb, Brushes.Black, x + 90, y);
			y += 17;
			c.DrawString("Số tiền:", fb, Brushes.Black, x, y);
			c.DrawString(String.Format(vnCulture, "{0:#,0} đ", nMoney), fb, Brushes.Black, x + 90, y);
			// finish starts as the total money and is adjusted below; the item table later
			// compares it with the sum of item money.
			long finish = nMoney;
			if (!useCurrentTime)
			{
				// In shift mode, the sum of AdjustMent pays is subtracted, and the label reports
				// eINums as the count of debt bills.
				long dislong = db.getPaySumMoney("" + sqlT + " and paytype=" + (int)PayType.AdjustMent);
				if (dislong > 0)
				{
					finish = nMoney - dislong;
					y += 17;
					c.DrawString("Thực thu sau khi trừ " + eINums + " hóa đơn nợ: " + String.Format(vnCulture, "{0:#,0} đ", finish), fb, Brushes.Black, x, y);
				}
			}
			else
			{
				// In end-of-day mode, money records under the "customer buys on credit" subtype
				// are subtracted and those under "customer pays debt" are added. For example,
				// 1,000,000 - 200,000 + 50,000 = 850,000.
				int nm = db.getMoneySumMoney(sqlT, db.getMoneySubTypeId(1, "Khách mua nợ"));
				int np = db.getMoneySumMoney(sqlT, db.getMoneySubTypeId(0, "Khách trả nợ"));
				if (nm > 0 || np > 0)
				{
					finish = nMoney - nm + np;
					y += 17;
					c.DrawString("Số tiền thực thu:", fb, Brushes.Black, x, y);
					c.DrawString(String.Format(vnCulture, "{0:#,0} đ", finish), fb, Brushes.Black, x + 90, y);
					string sdp = "";
					if (nm > 0) sdp += "(Khách nợ: " + String.Format(vnCulture, "{0:#,0} đ", nm) + ") ";
					if (np > 0) sdp += "(Khách trả nợ: " + String.Format(vnCulture, "{0:#,0} đ", np) + ")";
					y += 17;
					c.DrawString(sdp, fb, Brushes.Black, x, y);
				}
			}

			y += 27;
			c.DrawString("Hóa đơn tiền mặt:", fb, Brushes.Black, x, y);
			// The count goes at x+126 and the amount at x+150. The cash row is always printed;
			// every other payment row appears only when its count is positive.
			c.DrawString(eMNums.ToString(), fb, Brushes.Black, x + 126, y);
			c.DrawString(eMoney.ToString("#,0", vnCulture), fb, Brushes.Black, x + 150, y);
			if (ePNums > 0)
			{
				y += 17;
				c.DrawString("Hóa đơn thẻ ngân hàng:", fb, Brushes.Black, x, y);
				c.DrawString(ePNums.ToString(), fb, Brushes.Black, x + 126, y);
				c.DrawString(ePMoney.ToString("#,0", vnCulture), fb, Brushes.Black, x + 150, y);
			}
			if (eONums > 0)
			{
				y += 17;
				c.DrawString("Hóa đơn thẻ trả trước:", fb, Brushes.Black, x, y);
				c.DrawString(eONums.ToString(), fb, Brushes.Black, x + 126, y);
				c.DrawString(eOMoney.ToString("#,0", vnCulture), fb, Brushes.Black, x + 150, y);
			}
			if (eYNums > 0)
			{
				y += 17;
				c.DrawString("Hóa đơn thẻ tích điểm:", fb, Brushes.Black, x, y);
				c.DrawString(eYNums.ToString(), fb, Brushes.Black, x + 126, y);
				c.DrawString(eYMoney.ToString("#,0", vnCulture), fb, Brushes.Black, x + 150, y);
			}
			if (eVNums > 0)
			{
				y += 17;
				c.DrawString("Hóa đơn dùng voucher:", fb, Brushes.Black, x, y);
				c.DrawString(eVNums.ToString(), fb, Brushes.Black, x + 126, y);
				c.DrawString(eVMoney.ToString("#,0", vnCulture), fb, Brushes.Black, x + 150, y);
			}
			if (eTNums > 0)
			{
				y += 17;
				c.DrawString("Hóa đơn thẻ VIP:", fb, Brushes.Black, x, y);
				c.DrawString(eTNums.ToString(), fb, Brushes.Black, x + 126, y);
				c.DrawString(eTMoney.ToString("#,0", vnCulture), fb, Brushes.Black, x + 150, y);
			}
			if (eSNums > 0)
			{
				y += 17;
				c.DrawString("Hóa đơn tiếp khách:", fb, Brushes.Black, x, y);
				c.DrawString(eSNums.ToString(), fb, Brushes.Black, x + 126, y);
				c.DrawString(eSMoney.ToString("#,0", vnCulture), fb, Brushes.Black, x + 150, y);
			}
			if (eINums > 0)
			{
				y += 17;
				c.DrawString("Hóa đơn ghi nợ:", fb, Brushes.Black, x, y);
				c.DrawString(eINums.ToString(), fb, Brushes.Black, x + 126, y);
				c.DrawString(eIMoney.ToString("#,0", vnCulture), fb, Brushes.Black, x + 150, y);
			}
			if (eYInNums > 0)
			{
				y += 17;
				c.DrawString("Hóa đơn nạp tiền:", fb, Brushes.Black, x, y);
				c.DrawString(eYInNums.ToString(), fb, Brushes.Black, x + 126, y);
				c.DrawString(eYInMoney.ToString("#,0", vnCulture), fb, Brushes.Black, x + 150, y);
			}
			if (eFNums > 0 || eUNums > 0 || nSessionLog > 0 || nSessionSwitch > 0)
			{
				// A single 10-unit gap is added before the notes block, and only when at least one
				// note line follows.
				y += 10;
			}
			if (eFNums > 0 || eUNums > 0)
			{
				y += 17;
				c.DrawString("Có " + eFNums + " hóa đơn giảm giá, " + eUNums + " hóa đơn tặng món", fb, Brushes.Black, x, y);
			}
			if (nSessionLog > 0 || nSessionSwitch > 0)
			{
				y += 17;
				c.DrawString("Có " + nSessionLog + " lần trả/hủy món, " + nSessionSwitch + " lần sửa/xóa hóa đơn", fb, Brushes.Black, x, y);
			}
			if (mCountOrders > 0 || mCountMoney > 0)
			{
				y += 27;
				c.DrawString("Hóa đơn chưa thu:", fb, Brushes.Black, x, y);
				c.DrawString(mCountOrders.ToString(), fb, Brushes.Black, x + 126, y);
				c.DrawString(mCountMoney.ToString("#,0", vnCulture), fb, Brushes.Black, x + 150, y);
			}

			// Tinh menu items
			DataTable dtItems = db.getMenuItemCNUa(true);
			// Rows hold code, name, unit and category in that order. The category grouping below
			// assumes items of the same category are adjacent in this order.
			ReportItem[] sqlIs;
			if (dtItems.Rows.Count > 0)
			{
				sqlIs = new ReportItem[dtItems.Rows.Count];
				int k = 0;
				foreach (DataRow row in dtItems.Rows)
				{
					sqlIs[k++] = new ReportItem() { code = row[0].ToString(), name = row[1].ToString(), unit = row[2].ToString(), category = Convert.ToInt32(row[3]), count = 0, noff = 0, money = 0 };
				}
			}
			else sqlIs = new ReportItem[0];

			dtItems = db.getStoreItemCNUPDs();
			ReportStoreItem[] sqlSs;
			if (dtItems.Rows.Count > 0)
			{
				sqlSs = new ReportStoreItem[dtItems.Rows.Count];
				int k = 0;
				foreach (DataRow row in dtItems.Rows)
				{
					sqlSs[k++] = new ReportStoreItem() { code = Convert.ToInt32(row[0]), name = row[1].ToString(), unit = row[2].ToString(), sell = 0 };
				}
			}
			else sqlSs = null;

			// Only pays with del<=0 that also match sqlT are counted.
			Pay[] pays = db.getPaysOn(" where del<=0 and " + sqlT);
			if (pays != null)
			{
				foreach (Pay pay in pays)
				{
					string codes = pay.itemcodes, counts = pay.itemcounts, prices = pay.itemprices, offs = pay.itemoffs;
					// Each list is a comma-separated string wrapped in one leading and one
					// trailing character, which Substring strips. A length of 2 or less means an
					// empty list, and that pay is skipped. For example, "[A1,B2]" becomes
					// {"A1","B2"}. Index k pairs the four arrays, so they must have equal lengths.
					if (codes.Length <= 2 || counts.Length <= 2 || prices.Length <= 2 || offs.Length <= 2) continue;
					string[] aCodes = codes.Substring(1, codes.Length - 2).Split(',');
					string[] aCounts = counts.Substring(1, counts.Length - 2).Split(',');
					string[] aPrices = prices.Substring(1, prices.Length - 2).Split(',');
					string[] aOffs = offs.Substring(1, offs.Length - 2).Split(',');
					for (int k = 0; k < aCodes.Length; k++)
					{
						// Counts may be fractional and are parsed with a '.' decimal point; the
						// price is an integer and the discount an integer percentage.
						decimal iCount = Convert.ToDecimal(aCounts[k], CultureInfo.InvariantCulture);
						int iPrice = Convert.ToInt32(aPrices[k]);
						int iOff = Convert.ToInt32(aOffs[k]);
						// Example: count 2, price 35000, off 10 gives 2*35000*90/100 = 63000. The
						// cast truncates any fractional remainder.
						int iMoney = (int)(iCount * iPrice * (100 - iOff) / 100);
						// Linear search by code: only the first match is updated, and codes
						// missing from the menu list are ignored.
						for (int jj = 0; jj < sqlIs.Length; jj++)
						{
							if (sqlIs[jj].code == aCodes[k])
							{
								sqlIs[jj].count += iCount;
								if (iOff > 0) sqlIs[jj].noff += iCount;
								sqlIs[jj].money += iMoney;
								break;
							}
						}
					}
				}
			}

			if (!reportMenuDetail)
			{
				string alwaysItems = db.getConfigString("ItemAlwayReport");
				// Asterisks are removed only in end-of-day mode. In shift mode ",*A1," does not
				// match the code A1, so starred items are listed only on end-of-day reports.
				if (useCurrentTime) alwaysItems = alwaysItems.Replace("*", "");
				if (alwaysItems != "" && alwaysItems != "EMPTY")
				{
					// The surrounding commas make each code match whole; for example ",A1,B2,"
					// contains ",A1," but not ",A,".
					alwaysItems = "," + alwaysItems + ",";
					y += 10;
					for (int ii = 0; ii < sqlIs.Length; ii++)
					{
						if (sqlIs[ii].count > 0 && alwaysItems.Contains("," + sqlIs[ii].code + ","))
						{
							y += 17;
							c.DrawString(sqlIs[ii].name + ": " + sqlIs[ii].count.ToString(vnCulture) + " " + sqlIs[ii].unit, fb, Brushes.Black, x, y);
						}
					}
				}
				return;
			}

			// On 58-wide paper the count column ends at x+124 and the money column and rules at
			// x+176; every other width uses 204 and 268.
			y += 27; int usePaper = billPaper_width == 58 ? 124 : 204, lineLength = billPaper_width == 58 ? 176 : 268;
			Font fn = new Font(fontName, 8f, GraphicsUnit.Point);
			c.DrawString("MÓN BÁN", fn, Brushes.Black, x, y);
			c.DrawString("SL (GG)", fn, Brushes.Black, x + usePaper, y, fc);
			c.DrawString("T.TIỀN", fn, Brushes.Black, x + lineLength, y, fc);
			y += 17;
			c.DrawLine(p, x, y, x + lineLength + 1, y);
			y += 4;
			decimal sellNum = 0, discountNum = 0, totalCount = 0, totalDiscount = 0;
			int catMoney = 0, totalMoney = 0, countPDLines = 0, countItems = 0;
			// A single pass prints the sold items, accumulates category and grand totals, and
			// closes a category when the next item's category differs or the list ends. A category
			// whose items all sold zero still gets a footer showing zeros.
			for (int ii = 0; ii < sqlIs.Length; ii++)
			{
				if (sqlIs[ii].count > 0)
				{
					c.DrawString(sqlIs[ii].name, fn, Brushes.Black, x, y);
					c.DrawString(sqlIs[ii].count.ToString(vnCulture) + " (" + sqlIs[ii].noff.ToString(vnCulture) + ")",
						fn, Brushes.Black, x + usePaper, y, fc);
					c.DrawString(sqlIs[ii].money.ToString("#,0", vnCulture), fn, Brushes.Black, x + lineLength, y, fc);
					y += 15;
					sellNum += sqlIs[ii].count; discountNum += sqlIs[ii].noff;
					catMoney += sqlIs[ii].money;

					totalCount += sqlIs[ii].count; totalDiscount += sqlIs[ii].noff;
					totalMoney += sqlIs[ii].money;
					countItems++;

					// Each ingredient amount is per unit sold, so it is multiplied by the item
					// count and added to the matching store item. Quotes in the code are doubled
					// inside the SQL literal.
					DataTable dt = db.ExecuteGetData("select s.code,i.amount from ingredients i inner join storeitems s on i.storeitem_code = s.code " +
						"where i.menuitem_code = '" + sqlIs[ii].code.Replace("'", "''") + "';");
					if (dt.Rows.Count > 0)
					{
						foreach (DataRow row in dt.Rows)
						{
							int nSCode = Convert.ToInt32(row[0]);
							decimal nSCount = Convert.ToDecimal(row[1], CultureInfo.InvariantCulture) * sqlIs[ii].count;
							for (int jj = 0; jj < sqlSs.Length; jj++)
							{
								if (sqlSs[jj].code == nSCode)
								{
									sqlSs[jj].sell += nSCount;
									break;
								}
							}
						}
						// Counts sold items that have at least one ingredient row, for the ratio
						// printed at the end.
						countPDLines ++;
					}
				}

				if (ii + 1 == sqlIs.Length || sqlIs[ii + 1].category != sqlIs[ii].category)
				{
					// Category 0 prints "[]"; category n takes its name from sqlCs[n-1].
					c.DrawString("[" + (sqlIs[ii].category != 0 ? sqlCs[sqlIs[ii].category - 1].ToUpper() : "") + "]", fn, Brushes.Black, x, y);
					c.DrawString(sellNum.ToString(vnCulture) + " (" + discountNum.ToString(vnCulture) + ")",
						fn, Brushes.Black, x + usePaper, y, fc);
					c.DrawString(catMoney.ToString("#,0", vnCulture), fn, Brushes.Black, x + lineLength, y, fc);
					y += 17; c.DrawLine(p, x, y, x + lineLength + 1, y);
					y += 4;
					sellNum = 0; discountNum = 0; catMoney = 0;//Category
				}
			}

			c.DrawString("TỔNG CỘNG", fn, Brushes.Black, x, y);
			c.DrawString(totalCount.ToString(vnCulture) + " (" + totalDiscount.ToString(vnCulture) + ")",
				fn, Brushes.Black, x + usePaper, y, fc);
			c.DrawString(totalMoney.ToString("#,0", vnCulture), fn, Brushes.Black, x + lineLength, y, fc);
			// An extra line appears when the money computed in the summary differs from the sum of
			// item money.
			if (finish != totalMoney)
			{
				y += 15;
				c.DrawString("THỰC THU (Có +/- khác)", fn, Brushes.Black, x, y);
				c.DrawString(finish.ToString("#,0", vnCulture), fn, Brushes.Black, x + lineLength, y, fc);
			}

			// Kho
			if (countPDLines > 0)
			{
				// Store consumption is printed only when some sold item had ingredients, and only
				// store items with positive consumption are listed.
				y += 27;
				c.DrawString("MẶT HÀNG KHO", fn, Brushes.Black, x, y);
				c.DrawString("TIÊU HAO", fn, Brushes.Black, x + lineLength, y, fc);
				y += 17;
				c.DrawLine(p, x, y, x + lineLength + 1, y);
				y += 4;
				for (int ss = 0; ss < sqlSs.Length; ss++)
				{
					if (sqlSs[ss].sell <= 0) continue;
					c.DrawString(sqlSs[ss].name + " (" + sqlSs[ss].unit + ")", fn, Brushes.Black, x, y);
					c.DrawString(sqlSs[ss].sell.ToString(vnCulture), fn, Brushes.Black, x + lineLength, y, fc);
					y += 15;
				}
				y += 2;
				c.DrawLine(p, x, y, x + lineLength + 1, y);
				y += 4;
				// Example: "3/5" means 3 of the 5 sold items had ingredient rows.
				c.DrawString(countPDLines + "/" + countItems + " MÓN BÁN RA CÓ ĐỊNH LƯỢNG", fn, Brushes.Black, x, y);
			}
		}
	}
}
