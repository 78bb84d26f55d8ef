/*
 * Draws a receipt or pre-payment preview top to bottom onto a caller-supplied Graphics surface,
 * inside a 174-unit-wide column, using one running vertical cursor that every drawn block moves
 * down. The shop header comes from form fields. The bill data comes either from the open table
 * (printPayId == 0, keyed by printTableId) or from a stored payment (keyed by printPayId), read
 * through the db accessor methods. Item rows use one of two column layouts, chosen by the AltVat
 * config value. Their discounted totals are summed, the time charge is added, and the result goes
 * to SpecCal.calMoney with the service, discount and VAT rates to get the amount due. The footer
 * shows change or voucher deduction, customer points, a preview notice, and a note or promotional
 * text, so printPayId, printTableId, printBillNo, printPayType and printAmountGiven must all be
 * set before the call.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Timers;
using System.Management;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Media;

namespace talvozo
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Every x is written as 1 + offset and every y as 0 + num5, so the receipt sits one unit
        /// in from the left edge, and num5 is the single source of vertical position. Each block
        /// draws at the current num5 and then adds its own height, so the order of the blocks below
        /// is the order on paper.
        /// </summary>
        private void drawBill58(Graphics c)
        {
            // Right-aligned format: text drawn at a point ends at that x. The amount columns (x
            // 1+110, 1+174, 1+174+10) use this format.
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Far;
            // Centred format: with x = 1 + 87, text is centred on the middle of the 174-wide
            // column (174 / 2 = 87).
            StringFormat stringFormat2 = new StringFormat();
            stringFormat2.Alignment = StringAlignment.Center;
            // num is the left indent for bullets and labels and is not changed in this method.
            // num5 is the y cursor and starts at the top.
            int    num         = 0;
            int    num5        = 0;
            // Pen used for the horizontal rules under the column headings and above the totals.
            Pen    pen         = new Pen(Color.Black);
            // The logo is drawn only when an image is loaded and printlogo is set. It is centred
            // by subtracting half its width from the middle, so a 100-wide logo starts at x 1 + 87
            // - 50 = 38. A 10-unit gap follows it.
            if (this.sysLogo != null && this.printlogo)
            {
                c.DrawImage(this.sysLogo, new Point(1 + 87 - this.sysLogo.Width / 2, num5));
                num5 += this.sysLogo.Height + 10;
            }
            // The shop name is drawn as a single centred line, so the cursor moves by a fixed 19
            // rather than a measured height.
            Font   font        = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point);
            SizeF  sizeF;
            c.DrawString(this.TenWan, font, Brushes.Black, (float)(1 + 87), (float)(0 + num5), stringFormat2);
            num5 += 19;
            font  = new Font("Arial", 7f, FontStyle.Italic, GraphicsUnit.Point);
            // The address is measured at width 174 so that wrapped lines move the cursor by their
            // real height. The 100-high rectangle clips anything taller.
            sizeF = c.MeasureString(this.DiachiWan, font, 174);
            c.DrawString(this.DiachiWan, font, Brushes.Black, new Rectangle(1, 0 + num5, 174, 100), stringFormat2);
            num5 += (int)sizeF.Height;
            font  = new Font("Arial", 7f, FontStyle.Italic, GraphicsUnit.Point);
            c.DrawString(SpecCal.sLang("ĐT") + ": " + this.DT_Wan, font, Brushes.Black, (float)(1 + 87), (float)(0 + num5), stringFormat2);
            num5 += 16;
            font  = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point);
            // Only the preview title is measured, and its height is used whichever title is drawn,
            // so both titles move the cursor by the same amount plus 10.
            sizeF = c.MeasureString("PHIẾU TẠM TÍNH", font, 174);
            // flag_billpreview picks the title. The payment title goes through SpecCal.sLang,
            // while the preview title is drawn as written.
            if (!this.flag_billpreview)
            {
                c.DrawString(SpecCal.sLang("PHIẾU THANH TOÁN"), font, Brushes.Black, (float)(1 + 87), (float)(0 + num5), stringFormat2);
            }
            else
            {
                c.DrawString("PHIẾU TẠM TÍNH", font, Brushes.Black, new Rectangle(1, 0 + num5, 174, 40), stringFormat2);
            }
            num5 += (int)sizeF.Height + 10;
            // Both data-source branches below fill every one of these locals, so the drawing code
            // that follows does not depend on where the bill came from.
            string       text;
            UnitInfo     umodeCon;
            string       Area;
            string       text4;
            object       obj;
            object       time;
            int          service;
            int          discount;
            int          vat;
            int          hour;
            string       staff;
            string       text3;
            bool         vip;
            bool         dis;
            bool         coffee;
            // printPayId == 0 means the data comes from the open table printTableId. Any other value reads a
            // stored payment record with that number.
            if (this.printPayId == 0)
            {
                text4          = db.getTableName(this.printTableId);
                obj            = db.getTableTimein(this.printTableId);
                int    unit    = this.printBillNo;
                // A nonzero bill number printBillNo means the table has been checked out, so the stored
                // timeout is used. Otherwise the end time is taken as now.
                if (unit != 0)
                {
                    time = db.getTableTimeout(this.printTableId);
                }
                else
                {
                    time = DateTime.Now;
                }
                service        = db.getTableServicemoney(this.printTableId);
                discount       = db.getTableOffprice(this.printTableId);
                vat            = db.getTableVatprice(this.printTableId);
                hour           = db.getTableHourprice(this.printTableId);
                // Before checkout the current user printStaffOrTable is shown as staff. After checkout the user
                // who took payment is shown.
                staff          = unit != 0 ? db.getTablePayUser(this.printTableId) : this.printStaffOrTable;
                // text2 is the table's users string. When it holds ';'-separated fields, it also
                // carries the note and the marker flags read below.
                string text2   = db.getTableUsers(this.printTableId);
                text           = "";
                vip            = false;
                dis            = false;
                coffee         = false;
                umodeCon = AppConfig.unitConfig[db.getTableUnitMode(this.printTableId)];
                Area     = db.getTableAreaName(this.printTableId);
                // The split needs at least three fields, because array[2] (the third field) is
                // taken as the note. A string with ';' but fewer than three fields would throw
                // IndexOutOfRangeException.
                if (text2.Contains(";"))
                {
                    string[] array = text2.Split(new char[]
                    {
                        ';'
                    });
                    text   = array[2];
                    // vip and dis are set only by the presence of the ";@TV" and ";@TD" markers
                    // anywhere in the string, not by the note field.
                    vip    = text2.Contains(";@TV");
                    dis    = text2.Contains(";@TD");
                    // coffee needs the ";@GG" marker and a percent-style note of at most three
                    // characters. For example, "%10" sets it and "%100" (four characters) does
                    // not.
                    if (text2.Contains(";@GG") && text.StartsWith("%"))
                    {
                        if (text.Length <= 3)
                        {
                            coffee = true;
                        }
                    }
                }
                text3 = db.getTableCustomer(this.printTableId);
            }
            else
            {
                // Stored-payment branch: every value is read by printPayId, and the end time is
                // the recorded payment time rather than now.
                text4          = db.getPayTableName(this.printPayId);
                obj            = db.getPayTimein(this.printPayId);
                time           = db.getPayTime(this.printPayId);
                service        = db.getPayServicemoney(this.printPayId);
                discount       = db.getPayOffprice(this.printPayId);
                vat            = db.getPayVatprice(this.printPayId);
                hour           = db.getPayHourprice(this.printPayId);
                staff          = db.getPayUserName(this.printPayId);
                text           = db.getPayNote(this.printPayId);
                // For a stored payment, vip comes from the pay type being VipCard, and dis from a
                // positive point difference on the record.
                vip            = (this.printPayType == (int)PayType.VipCard);
                dis            = (db.getPayPointDiff(this.printPayId) > 0);
                // Same short-percent-note test as the open-table branch, but here it also needs a
                // positive discount. For example, discount 5 with note "%5" gives true.
                coffee         = discount > 0 && text.StartsWith("%") && text.Length <= 3;
                umodeCon = AppConfig.unitConfig[db.getPayUnitMode(this.printPayId)];
                Area     = db.getPayAreaName(this.printPayId);
                text3    = db.getPayCustomer(this.printPayId);
            }
            // The customer's level is read once here. It is used near the end to decide which
            // label the discount line gets.
            int num6 = db.getCustomerKey(text3, "level");
            font = new Font(this.fontName, 8f, FontStyle.Regular, GraphicsUnit.Point);
            if (this.printPayType != (int)PayType.Recharge)
            {
                string[] array2 = new string[6];
                array2[0] = SpecCal.sLang(umodeCon.uName);
                array2[1] = " ";
                array2[2] = text4;
                array2[3] = " (";
                array2[4] = Area;
                array2[5] = ")";
                // The line reads as the translated unit name, the table name, then the area in
                // parentheses, for example "<unit> T5 (Area)".
                c.DrawString(string.Concat(array2), font, Brushes.Black, (float)(1 + num), (float)(0 + num5));
                num5 += 17;
            }
            font = new Font(this.fontName, 7f, GraphicsUnit.Point);
            string[] array3 = new string[5];
            array3[0] = SpecCal.sLang("Lúc");
            array3[1] = ": ";
            // obj and time are unboxed to DateTime, so the accessors must return DateTime values.
            // The start shows date and 12-hour time with AM/PM; the end shows only the time.
            array3[2] = ((DateTime)obj).ToString("dd/MM/yyyy hh:mm tt");
            array3[3] = " - ";
            array3[4] = ((DateTime)time).ToString("hh:mm tt");
            c.DrawString(string.Concat(array3), font, Brushes.Black, (float)(1 + num), (float)(0 + num5));
            // The customer block is drawn only when a customer key is present. An empty key skips
            // the name and the points section further down.
            if (text3 != "")
            {
                num5 += 13;
                c.DrawString(SpecCal.sLang("Khách") + ": " + db.getCustomerName(text3), font, Brushes.Black, (float)(1 + num), (float)(0 + num5));
                // Unit mode 4 adds address and phone lines from customer tags. It adds the note
                // line only when that tag is not empty.
                if (umodeCon.umode == 4)
                {
                    num5 += 13;
                    c.DrawString(" + " + db.getCustomerTag(text3, "address"), font, Brushes.Black, (float)(1 + num), (float)(0 + num5));
                    num5 += 13;
                    c.DrawString(" + " + db.getCustomerTag(text3, "phone"), font, Brushes.Black, (float)(1 + num), (float)(0 + num5));
                    string note = db.getCustomerTag(text3, "note");
                    if (note != "")
                    {
                        num5 += 13;
                        c.DrawString(" + " + note, font, Brushes.Black, (float)(1 + num), (float)(0 + num5));
                    }
                }
            }
            num5 += 13;
            c.DrawString(SpecCal.sLang("Nhân viên") + ": " + staff, font, Brushes.Black, (float)(1 + num), (float)(0 + num5));
            // Drawn on the same row as the staff name. The bill number is zero-padded to five
            // digits (42 becomes "00042") and right-aligned at x 185, which is 10 units past the
            // 174 column.
            c.DrawString("Số HĐ: " + this.printBillNo.ToString("D5"), font, Brushes.Black, (float)(1 + num + 174 + 10), (float)(0 + num5), stringFormat);
            // num7 accumulates the discounted item totals. It stays 0 for recharge bills.
            decimal num7 = new decimal(0);
            int     num19;
            // A recharge prints no items or totals: the amount due is the stored payment amount,
            // the point flags are cleared, and the note gets an "&" prefix so the footer prints it
            // as a note line.
            if (this.printPayType == (int)PayType.Recharge)
            {
                num19  = db.getPayMoney(this.printPayId);
                dis    = false;
                coffee = false;
                text   = "&" + text;
            }
            else
            {
                // AltVat = 1 chooses the two-row item layout. HideZero = 1 drops items whose price
                // is 0 from both the printout and the sum.
                bool       alt      = db.getConfigInt("AltVat") == 1;
                bool       hideZero = db.getConfigInt("HideZero") == 1;
                // Two-row layout: the name goes on the first row and the count, price and line
                // total on the second, under a three-column heading.
                if (alt)
                {
                    string text5 = this.fontName;
                    font = new Font(text5, 8f, GraphicsUnit.Point);
                    num5 += 23;
                    string           text6;
                    // Unit mode 4 changes only the wording of the first column heading.
                    if (umodeCon.umode == 4)
                    {
                        text6 = "HÀNG";
                    }
                    else
                    {
                        text6 = "MÓN";
                    }
                    c.DrawString(SpecCal.sLang(text6), font, Brushes.Black, (float)(1 + 10), (float)(0 + num5));
                    font = new Font(this.fontName, 7f, GraphicsUnit.Point);
                    c.DrawString(SpecCal.sLang("Đ.GIÁ"), font, Brushes.Black, (float)(1 + 110), (float)(0 + num5), stringFormat);
                    c.DrawString(SpecCal.sLang("T.TIỀN"), font, Brushes.Black, (float)(1 + 174), (float)(0 + num5), stringFormat);
                    ++num5;
                    c.DrawLine(pen, 1, 0 + num5, 1 + 175, 0 + num5);
                    num5 += 4;
                    if (this.printPayId == 0)
                    {
                        // Open-table items come as OMItem objects. A null result leaves the item
                        // section empty and num7 at 0.
                        OMItem[] omitems = db.getOMItems(this.printTableId, true, 0);
                        if (omitems != null)
                        {
                            OMItem[] array4 = omitems;
                            for (int i = 0; i < array4.Length; i++)
                            {
                                OMItem        oM  = array4[i];
                                bool quantity = oM.price == 0 && hideZero;
                                if (quantity)
                                {
                                    continue;
                                }
                                // Line total = count × price × (100 − off) / 100, computed in
                                // decimal. For example, 2 × 25,000 at 10% off gives 2 × 25,000 ×
                                // 90 / 100 = 45,000.
                                decimal d     = oM.count * (decimal)oM.price * (decimal)(100 - oM.off) / new decimal(100);
                                num7 += d;
                                // Names are upper-cased with the configured culture, and a percent
                                // suffix is appended when the item has a discount, as in "TRÀ
                                // (-10%)".
                                string text7  = oM.name.ToUpper(AppConfig.vnCulture);
                                if (oM.off > 0)
                                {
                                    object name = text7;
                                    text7 = string.Concat(new object[]
                                    {
                                        name,
                                        " (-",
                                        oM.off,
                                        "%)"
                                    });
                                }
                                // Each item takes 13 units for the name row and 15 for the figures
                                // row.
                                c.DrawString("+", font, Brushes.Black, (float)(1 + num), (float)(0 + num5));
                                c.DrawString(text7, font, Brushes.Black, (float)(1 + 10), (float)(0 + num5));
                                num5 += 13;
                                c.DrawString(oM.count.ToString(AppConfig.vnCulture) + " " + oM.unit, font, Brushes.Black, (float)(1 + 10), (float)(0 + num5));
                                c.DrawString(oM.unit.ToString(AppConfig.vnCulture) + " " + oM.unit, font, Brushes.Black, (float)(1 + 110), (float)(0 + num5));
                                c.DrawString(oM.price.ToString("#,0", AppConfig.vnCulture), font, Brushes.Black, (float)(1 + 110), (float)(0 + num5), stringFormat);
                                c.DrawString(d.ToString("#,0", AppConfig.vnCulture), font, Brushes.Black, (float)(1 + 174), (float)(0 + num5), stringFormat);
                                num5 += 15;
                            }
                        }
                    }
                    else
                    {
                        // Stored items come as four parallel strings (codes, counts, prices,
                        // offs). The Length > 2 check makes sure something lies between the first
                        // and last characters before they are stripped.
                        string text8 = db.getPayItemCodes(this.printPayId, 0);
                        string text9 = db.getPayItemCounts(this.printPayId, 0);
                        string text10 = db.getPayItemPrices(this.printPayId, 0);
                        string text11 = db.getPayItemOffs(this.printPayId, 0);
                        if (text8.Length > 2 && text9.Length > 2 && text10.Length > 2 && text11.Length > 2)
                        {
                            // Substring(1, Length − 2) drops the first and last character, and the
                            // rest is split on commas. A string whose outer characters enclose
                            // "A1,B2" gives ["A1", "B2"].
                            string[] array5 = text8.Substring(1, text8.Length - 2).Split(new char[]
                            {
                                ','
                            });
                            string[] array6 = text9.Substring(1, text9.Length - 2).Split(new char[]
                            {
                                ','
                            });
                            string[] array7 = text10.Substring(1, text10.Length - 2).Split(new char[]
                            {
                                ','
                            });
                            string[] array8 = text11.Substring(1, text11.Length - 2).Split(new char[]
                            {
                                ','
                            });
                            // The loop runs over the codes list, so the counts, prices and offs
                            // lists must each have at least as many entries, or indexing throws.
                            for (int j = 0; j < array5.Length; j++)
                            {
                                // quantity2 is read from the prices list (array7) and is the unit
                                // price. The count comes from array6 as num12 below.
                                int quantity2 = Convert.ToInt32(array7[j]);
                                bool quantity = quantity2 == 0 && hideZero;
                                if (quantity)
                                {
                                    continue;
                                }
                                // The count is parsed with the invariant culture, so fractional
                                // counts use '.' (for example "0.5"), independent of the display
                                // culture.
                                decimal num12 = Convert.ToDecimal(array6[j], CultureInfo.InvariantCulture);
                                // Entries with a zero count are skipped entirely and add nothing
                                // to num7.
                                bool   res   = num12 == 0m;
                                if (!res)
                                {
                                    string menuItemUnit = db.getMenuItemUnit(array5[j]);
                                    string menuItemName = db.getMenuItemName(array5[j], false);
                                    int    num13        = Convert.ToInt32(array8[j]);
                                    // Same line-total formula as the open-table case: count ×
                                    // price × (100 − off) / 100.
                                    decimal d2          = num12 * (decimal)quantity2 * (decimal)(100 - num13) / new decimal(100);
                                    num7 += d2;
                                    string text12 = menuItemName.ToUpper(AppConfig.vnCulture);
                                    if (num13 > 0)
                                    {
                                        object name = text12;
                                        text12 = string.Concat(new object[]
                                        {
                                            name,
                                            " (-",
                                            num13,
                                            "%)"
                                        });
                                    }
                                    c.DrawString("+", font, Brushes.Black, (float)(1 + num), (float)(0 + num5));
                                    c.DrawString(text12, font, Brushes.Black, (float)(1 + 10), (float)(0 + num5));
                                    num5 += 13;
                                    // The figures row shows count and unit, then the unit price
                                    // right-aligned at x 111, then the line total at x 175.
                                    c.DrawString(num12.ToString(AppConfig.vnCulture) + " " + menuItemUnit, font, Brushes.Black, (float)(1 + 10), (float)(0 + num5));
                                    c.DrawString(quantity2.ToString("#,0", AppConfig.vnCulture), font, Brushes.Black, (float)(1 + 110), (float)(0 + num5), stringFormat);
                                    c.DrawString(d2.ToString("#,0", AppConfig.vnCulture), font, Brushes.Black, (float)(1 + 174), (float)(0 + num5), stringFormat);
                                    num5 += 15;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Four-column layout: name on the left, then count (SL), unit price and total,
                    // right-aligned at x 106, 145 and 184.
                    font = new Font(this.fontName, 7.5f, GraphicsUnit.Point);
                    num5 += 23;
                    string           text13;
                    if (umodeCon.umode == 4)
                    {
                        text13 = "MẶT HÀNG";
                    }
                    else
                    {
                        text13 = "TÊN MÓN";
                    }
                    c.DrawString(SpecCal.sLang(text13), font, Brushes.Black, (float)(1 + 0), (float)(0 + num5));
                    c.DrawString(SpecCal.sLang("SL"), font, Brushes.Black, (float)(1 + 97 + 8), (float)(0 + num5), stringFormat);
                    c.DrawString(SpecCal.sLang("Đ.GIÁ"), font, Brushes.Black, (float)(1 + 135 + 9), (float)(0 + num5), stringFormat);
                    c.DrawString(SpecCal.sLang("T.TIỀN"), font, Brushes.Black, (float)(1 + 174 + 9), (float)(0 + num5), stringFormat);
                    num5 += 14;
                    // The rule spans x 1 to 176, just past the 174 column.
                    c.DrawLine(pen, 1, num5, 1 + 175, num5);
                    num5 += 3;
                    if (this.printPayId == 0)
                    {
                        OMItem[] omitems2 = db.getOMItems(this.printTableId, true, 0);
                        if (omitems2 != null)
                        {
                            OMItem[] array9 = omitems2;
                            for (int k = 0; k < array9.Length; k++)
                            {
                                OMItem        oM2 = array9[k];
                                bool quantity3 = oM2.price == 0 && hideZero;
                                if (quantity3)
                                {
                                    continue;
                                }
                                decimal d3     = oM2.count * (decimal)oM2.price * (decimal)(100 - oM2.off) / new decimal(100);
                                num7 += d3;
                                // NameSub receives the item name by reference and returns a second
                                // string. Whatever it leaves in oM2.name is printed as the name,
                                // and a non-empty return value is printed on its own line beneath.
                                string CulName = SpecCal.NameSub(ref oM2.name);
                                if (oM2.off > 0)
                                {
                                    string name = oM2.name;
                                    // The discount suffix is added after NameSub, so it ends up on
                                    // the main name, not on the secondary line.
                                    oM2.name = name + " (-" + oM2.off + "%)";
                                }
                                // The name wraps inside an 88-wide, 48-high box, and its measured
                                // height is what moves the cursor.
                                SizeF sizeF2 = c.MeasureString(oM2.name, font, 88);
                                c.DrawString(oM2.name, font, Brushes.Black, new Rectangle(1 + 0, 0 + num5, 88, 48));
                                c.DrawString(oM2.count.ToString(AppConfig.vnCulture), font, Brushes.Black, (float)(1 + 97 - 1), (float)(0 + num5), stringFormat);
                                string text14 = this.fontName;
                                // Price and total use a smaller 6.5pt font one unit lower. The
                                // 7.5pt font is restored before the secondary line and the next
                                // item, so the change stays local to these two cells.
                                font = new Font(text14, 6.5f, GraphicsUnit.Point);
                                c.DrawString(oM2.price.ToString("#,0", AppConfig.vnCulture), font, Brushes.Black, (float)(1 + 135 + 7), (float)(0 + num5 + 1), stringFormat);
                                c.DrawString(d3.ToString("#,0", AppConfig.vnCulture), font, Brushes.Black, (float)(1 + 174 + 10), (float)(0 + num5 + 1), stringFormat);
                                font = new Font(this.fontName, 7.5f, GraphicsUnit.Point);
                                // When there is a secondary line, the cursor first moves past the
                                // name, and sizeF2 is replaced by the secondary line's height. The
                                // step below then uses that height.
                                if (CulName != "")
                                {
                                    num5   = 0 + num5 + (int)sizeF2.Height;
                                    sizeF2 = c.MeasureString(CulName, font, 100);
                                    c.DrawString(CulName, font, Brushes.Black, new Rectangle(1 + 0, 0 + num5, 80, 48));
                                }
                                // For example, a one-line name 12 units high with no secondary
                                // line moves the cursor by 12 + 7 = 19.
                                num5 += (int)sizeF2.Height + 7;
                                // A combo item lists its child items under it with a dash and a
                                // count in the SL column, 15 units per child. Combo children add
                                // nothing to num7.
                                Combo_detail[] combo_details = db.getCombo_details(oM2.mcode);
                                if (combo_details != null)
                                {
                                    Combo_detail[] array10 = combo_details;
                                    for (int l = 0; l < array10.Length; l++)
                                    {
                                        Combo_detail combo_detail = array10[l];
                                        c.DrawString(" -", font, Brushes.Black, (float)(1 + 0), (float)(0 + num5) - 1f);
                                        c.DrawString("    " + combo_detail.combo_child_nam, font, Brushes.Black, (float)(1 + 0), (float)(0 + num5) - 1f);
                                        c.DrawString(combo_detail.combo_child_num.ToString(), font, Brushes.Black, (float)(1 + 97), (float)(0 + num5), stringFormat);
                                        num5 += 15;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Stored-payment version of the four-column layout. It uses the same
                        // parallel-string parsing but expands no combos.
                        string payItemCodes = db.getPayItemCodes(this.printPayId, 0);
                        string payItemCounts = db.getPayItemCounts(this.printPayId, 0);
                        string payItemPrices = db.getPayItemPrices(this.printPayId, 0);
                        string payItemOffs = db.getPayItemOffs(this.printPayId, 0);
                        if (payItemCodes.Length > 2 && payItemCounts.Length > 2 && payItemPrices.Length > 2 && payItemOffs.Length > 2)
                        {
                            string[] array11 = payItemCodes.Substring(1, payItemCodes.Length - 2).Split(new char[]
                            {
                                ','
                            });
                            string[] array12 = payItemCounts.Substring(1, payItemCounts.Length - 2).Split(new char[]
                            {
                                ','
                            });
                            string[] array13 = payItemPrices.Substring(1, payItemPrices.Length - 2).Split(new char[]
                            {
                                ','
                            });
                            string[] array14 = payItemOffs.Substring(1, payItemOffs.Length - 2).Split(new char[]
                            {
                                ','
                            });
                            for (int m = 0; m < array11.Length; m++)
                            {
                                // As in the two-row layout, quantity4 comes from the prices list
                                // and is the unit price, and num14 from the counts list is the
                                // count.
                                int quantity4 = Convert.ToInt32(array13[m]);
                                bool quantity3 = quantity4 == 0 && hideZero;
                                if (quantity3)
                                {
                                    continue;
                                }
                                decimal num14 = Convert.ToDecimal(array12[m], CultureInfo.InvariantCulture);
                                bool res     = num14 == 0m;
                                if (!res)
                                {
                                    string menuItemName = db.getMenuItemName(array11[m], false);
                                    int    num15 = Convert.ToInt32(array14[m]);
                                    decimal d4   = num14 * (decimal)quantity4 * (decimal)(100 - num15) / new decimal(100);
                                    num7 += d4;
                                    string CulName2 = SpecCal.NameSub(ref menuItemName);
                                    if (num15 > 0)
                                    {
                                        string name = menuItemName;
                                        menuItemName = name + " (-" + num15 + "%)";
                                    }
                                    // The name box here is 80 wide, narrower than the 88 used for
                                    // open-table items.
                                    SizeF sizeF2 = c.MeasureString(menuItemName, font, 80);
                                    c.DrawString(menuItemName, font, Brushes.Black, new Rectangle(1 + 0, 0 + num5, 80, 48));
                                    c.DrawString(num14.ToString(AppConfig.vnCulture), font, Brushes.Black, (float)(1 + 97 - 1), (float)(0 + num5), stringFormat);
                                    string text15 = this.fontName;
                                    // The price and total cells use 6pt here instead of 6.5pt, and
                                    // the font is reset to 7.5pt afterwards.
                                    font = new Font(text15, 6f, GraphicsUnit.Point);
                                    c.DrawString(quantity4.ToString("#,0", AppConfig.vnCulture), font, Brushes.Black, (float)(1 + 135 + 10), (float)(0 + num5 + 1), stringFormat);
                                    c.DrawString(d4.ToString("#,0", AppConfig.vnCulture), font, Brushes.Black, (float)(1 + 174 + 10), (float)(0 + num5 + 1), stringFormat);
                                    font = new Font(this.fontName, 7.5f, GraphicsUnit.Point);
                                    if (CulName2 != "")
                                    {
                                        num5   = 0 + num5 + (int)sizeF2.Height;
                                        sizeF2 = c.MeasureString(CulName2, font, 80);
                                        c.DrawString(CulName2, font, Brushes.Black, new Rectangle(1 + 0, 0 + num5, 80, 48));
                                    }
                                    // Stored items are separated by 2 units instead of the 7 used
                                    // for open-table items.
                                    num5 += (int)sizeF2.Height + 2;
                                }
                            }
                        }
                    }
                }
                // num18 holds the time charge: it is computed for an open table and read as stored
                // for a payment.
                int num18 = 0;
                if (this.printPayId == 0)
                {
                    // The time charge applies only when the unit configuration has timecal set.
                    // Otherwise it stays 0.
                    if (umodeCon.timecal)
                    {
                        // Elapsed minutes are truncated to a whole number before pricing. For
                        // example, 95.7 minutes at an hourly price of 60,000 gives 95 × (60,000 /
                        // 60) = 95,000.
                        double num16 = ((DateTime)time).Subtract((DateTime)obj).TotalMinutes;
                        decimal num17 = (decimal)hour / new decimal(60);
                        decimal d5 = (decimal)((int)num16) * num17;
                        num18 = (int)d5;
                    }
                }
                else
                {
                    num18 = db.getPayTimemoney(this.printPayId);
                }
                int service2 = 0;
                int discount2 = 0;
                int vat2 = 0;
                // The item sum is truncated to int and added to the time charge. calMoney returns
                // the amount due and fills service2, discount2 and vat2 through ref parameters for
                // the lines below.
                num19 = SpecCal.calMoney((int)num7 + num18, service, discount, vat, ref service2, ref discount2, ref vat2);
                num5++;
                c.DrawLine(pen, 1, 0 + num5, 1 + 175, 0 + num5);
                num5 += 3;
                font = new Font(this.fontName, 8.5f, FontStyle.Bold, GraphicsUnit.Point);
                string text16 = "";
                // The VIP marker only changes the total label.
                if (vip)
                {
                    text16 = " (VIP)";
                }
                c.DrawString(SpecCal.sLang("TỔNG CỘNG") + text16 + ":", font, Brushes.Black, (float)(1 + 0), (float)(0 + num5));
                string text18;
                if (this.printPayId == 0)
                {
                    text18 = "";
                }
                else
                {
                    // The stored raw amount is compared with the recomputed item total. When they
                    // differ, the stored value follows in parentheses, as in "120,000 (125,000)".
                    int payRawmoney = db.getPayRawmoney(this.printPayId);
                    string arg = (payRawmoney == (int)num7) ? "" : (" (" + payRawmoney.ToString("#,0", AppConfig.vnCulture) + ")");
                    text18 = arg;
                }
                // This total is the item sum only. The time charge appears on its own line below.
                int    rawMoney = (int)num7;
                c.DrawString(rawMoney.ToString("#,0", AppConfig.vnCulture) + text18, font, Brushes.Black, (float)(1 + 174 + 10), (float)(0 + num5), stringFormat);
                num5++;
                if (umodeCon.timecal)
                {
                    num5 = 0 + num5 + 13;
                    c.DrawString(SpecCal.sLang("TIỀN GIỜ") + ":", font, Brushes.Black, (float)(1 + 0), (float)(0 + num5));
                    c.DrawString(num18.ToString("#,0", AppConfig.vnCulture), font, Brushes.Black, (float)(1 + 174 + 10), (float)(0 + num5), stringFormat);
                }
                font = new Font(this.fontName, 8.5f, FontStyle.Italic, GraphicsUnit.Point);
                // Service values above 100 are printed as a fixed amount on their own. Values of
                // 100 or less are printed as a percent followed by the amount from calMoney, as in
                // "5%    " and then service2.
                if (service > 0)
                {
                    num5 = 0 + num5 + 13;
                    c.DrawString(SpecCal.sLang("Phụ thu") + ":", font, Brushes.Black, (float)(1 + 0), (float)(0 + num5));
                    string text19 = (service > 100) ? service.ToString("#,0", AppConfig.vnCulture) : (service.ToString() + "%    " + service2.ToString("#,0", AppConfig.vnCulture));
                    c.DrawString(text19, font, Brushes.Black, (float)(1 + 174 + 10), (float)(0 + num5), stringFormat);
                }
                if (discount > 0)
                {
                    num5 = 0 + num5 + 13;
                    // The member-benefit label is used when the config value "Customer_<level>"
                    // equals the discount (for level 2, key "Customer_2"). Otherwise the generic
                    // discount label is used.
                    string arg2 = (db.getConfigInt("Customer_" + num6) == discount) ? SpecCal.sLang("Ưu đãi thành viên") : SpecCal.sLang("Giảm giá");
                    c.DrawString(arg2 + ":", font, Brushes.Black, (float)(1 + 0), (float)(0 + num5));
                    // Same rule as the service line: values above 100 are an amount, otherwise a
                    // percent plus discount2.
                    string text20 = (discount > 100) ? discount.ToString("#,0", AppConfig.vnCulture) : (discount.ToString() + "%    " + discount2.ToString("#,0", AppConfig.vnCulture));
                    c.DrawString(text20, font, Brushes.Black, (float)(1 + 174 + 10), (float)(0 + num5), stringFormat);
                }
                // VAT is printed as a percent followed by vat2 from calMoney.
                if (vat > 0)
                {
                    num5 = 0 + num5 + 13;
                    c.DrawString("VAT:", font, Brushes.Black, (float)(1 + 0), (float)(0 + num5));
                    c.DrawString(vat.ToString() + "%    " + vat2.ToString("#,0", AppConfig.vnCulture), font, Brushes.Black, (float)(1 + 174 + 10), (float)(0 + num5), stringFormat);
                }
            }
            num5 += 20;
            string text17;
            if (this.printPayId == 0)
            {
                text17 = "";
            }
            else
            {
                // For a stored payment, the recorded amount is shown in parentheses when it
                // differs from the amount due computed here.
                int payMoney = db.getPayMoney(this.printPayId);
                string arg3 = (payMoney == num19) ? "" : (" (" + payMoney.ToString("#,0", AppConfig.vnCulture) + ")");
                text17 = arg3;
            }
            font = new Font(this.fontName, 9.5f, FontStyle.Bold, GraphicsUnit.Point);
            // The label is looked up in AppConfig.payBill by printPayType, so the pay type must be
            // a valid key there.
            c.DrawString(SpecCal.sLang(AppConfig.payBill[this.printPayType]) + " (" + SpecCal.sLang("đ") + "):", font, Brushes.Black, (float)(1 + 0), (float)(0 + num5));
            c.DrawString(num19.ToString("#,0", AppConfig.vnCulture) + text17, font, Brushes.Black, (float)(1 + 174 + 10), (float)(0 + num5), stringFormat);
            // Change is shown only when the amount received printAmountGiven exceeds the amount due. For pay
            // type 4, printAmountGiven is instead subtracted as a deduction.
            if (this.printAmountGiven > num19)
            {
                // Change = received − due. For example, 200,000 received for 185,000 due gives
                // 15,000.
                num5 = 0 + num5 + 17;
                font = new Font(this.fontName, 8f, GraphicsUnit.Point);
                string[] array15 = new string[7];
                array15[0] = SpecCal.sLang("Nhận");
                array15[1] = ": ";
                array15[2] = this.printAmountGiven.ToString("#,0", AppConfig.vnCulture);
                array15[3] = "   ";
                array15[4] = SpecCal.sLang("Thừa");
                array15[5] = ": ";
                int change = this.printAmountGiven - num19;
                array15[6] = change.ToString("#,0", AppConfig.vnCulture);
                c.DrawString(string.Concat(array15), font, Brushes.Black, (float)(1 + 87), (float)(0 + num5), stringFormat2);
            }
            else
            {
                // In this branch the amount given does not exceed the amount due, so for a voucher
                // the cash remainder printed below is zero or positive.
                if (this.printPayType == (int)PayType.Voucher)
                {
                    num5 = 0 + num5 + 16;
                    font = new Font(this.fontName, 8f, FontStyle.Italic, GraphicsUnit.Point);
                    c.DrawString("Tiền giảm trừ:", font, Brushes.Black, (float)(1 + 0), (float)(0 + num5));
                    c.DrawString(this.printAmountGiven.ToString("#,0", AppConfig.vnCulture), font, Brushes.Black, (float)(1 + 174 + 10), (float)(0 + num5), stringFormat);
                    num5 += 14;
                    font = new Font(this.fontName, 9.5f, FontStyle.Bold, GraphicsUnit.Point);
                    c.DrawString("TIỀN MẶT (đ):", font, Brushes.Black, (float)(1 + 0), (float)(0 + num5));
                    c.DrawString((num19 - this.printAmountGiven).ToString("#,0", AppConfig.vnCulture), font, Brushes.Black, (float)(1 + 174 + 10), (float)(0 + num5), stringFormat);
                }
            }
            num5 += 29;
            font = new Font("Arial", 6f, FontStyle.Italic, GraphicsUnit.Point);
            // The points section is printed only for bills with a customer key.
            if (text3 != "")
            {
                int payNo = this.printPayId;
                // Earned points are read from a form label and printed only for open-table bills,
                // and only when that label does not read "0".
                if (payNo == 0 && this.labelVtRewardPoint_Value.Text.Trim() != "0")
                {
                    c.DrawString("Bạn được +" + this.labelVtRewardPoint_Value.Text.Trim() + " điểm tích lũy vào thẻ!", font, Brushes.Black, (float)(1 + 87), (float)(0 + num5), stringFormat2);
                    num5 += 12;
                }
                int num9 = db.getCustomerKey(text3, "point");
                // The current balance is printed when it is positive, when either point flag is
                // set, or when the bill was paid by point card.
                if (num9 > 0 || dis || coffee || this.printPayType == (int)PayType.PointCard)
                {
                    c.DrawString("Số điểm tích lũy hiện tại của bạn là: " + num9, font, Brushes.Black, (float)(1 + 87), (float)(0 + num5), stringFormat2);
                    num5 += 12;
                }
                num5  += 3;
            }
            // Bill number 0 marks an unsettled bill. The PrevBillCust config value 1 adds a notice
            // that the slip is not a valid payment.
            if (this.printBillNo == 0)
            {
                int num20 = db.getConfigInt("PrevBillCust");
                if (num20 == 1)
                {
                    c.DrawString("Phiếu tạm tính, không có giá trị thanh toán!", font, Brushes.Black, (float)(1 + 87), (float)(0 + num5), stringFormat2);
                    num5 += 15;
                }
            }
            // A note starting with "&" is printed centred without the "&" and is cut before ", Mở
            // lúc" if present. For example, "&Gift, Mở lúc 10:00" prints "Gift".
            if (text.StartsWith("&"))
            {
                int num21 = text.IndexOf(", Mở lúc");
                if (num21 == -1)
                {
                    num21 = text.Length;
                }
                c.DrawString(text.Substring(1, num21 - 1), font, Brushes.Black, (float)(1 + 87), (float)(0 + num5), stringFormat2);
                num5 = 0 + num5 + 13;
            }
            else
            {
                // Without such a note, the configured "saleoff" text is printed wrapped at width
                // 180 when it is not empty, and the cursor moves by its measured height plus 5.
                string text23 = db.getConfigString("saleoff");
                if (text23 != "")
                {
                    sizeF = c.MeasureString(text23, font, 180);
                    c.DrawString(text23, font, Brushes.Black, new Rectangle(1, 0 + num5, 180, 60));
                    num5 = 0 + num5 + (int)sizeF.Height + 5;
                }
            }
            // The closing line is drawn on every receipt, after all optional footer lines.
            font = new Font("Arial", 7f, FontStyle.Italic, GraphicsUnit.Point);
            c.DrawString(SpecCal.sLang("Hân hạnh được phục vụ quý khách") + "!", font, Brushes.Black, (float)(1 + 87), (float)(0 + num5), stringFormat2);
            // When stringField6 is not "0", the position and font are moved on, but nothing more is drawn
            // after this point.
            if (this.stringField6 != "0")
            {
                num5 = 0 + (num5 + 13);
                string fontName = "Arial";
                float em = 6f;
                font = new Font(fontName, em, FontStyle.Italic, GraphicsUnit.Point);
            }
        }
    }
}
