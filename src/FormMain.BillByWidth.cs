/*
 * Draws one sales receipt onto a Graphics surface, in a narrow layout or, when the width argument
 * is 148, a wider layout whose columns and centre line are shifted right. A single running y
 * coordinate goes down the page: each block (logo and venue header, title, table and time,
 * customer, item lines, totals, paid amount, footer notes) draws at y and then advances it by a
 * fixed step or by a measured text height. The figures come either from the live open table
 * printTableId (when printPayId is 0) or from the stored payment printPayId, and that choice is
 * made again in each later block. A Recharge pay type skips the table line, the item list and the
 * subtotal lines, and prints the stored payment amount as the total. The fields printPayId,
 * printTableId, printBillNo, printPayType, printAmountGiven and printStaffOrTable must be set
 * before the call.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;

namespace talvozo
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Lays out the whole receipt using c and n only for drawing and layout; every figure is
        /// read from the database or from form fields.
        /// </summary>
        private void drawBillForWidth( Graphics c, Int32 n )
        {
            Font f_bconlogo = new Font("Arial", (12), FontStyle.Italic, GraphicsUnit.Point);
            // Only n == 148 selects the wide layout; any other value leaves every offset below at
            // 0.
            Boolean wide = n == 148;
            // In the wide layout, top shifts both the start of y and the left margin by 30, and
            // extra widens the centre and the right edge. For example, the centre x is cury + 134
            // + extra, which is 5 + 134 = 139 when narrow and 35 + 134 + 110 = 279 when wide.
            Int32 top = wide ? 30 : 0;
            Int32 extra = wide ? 110 : 0;
            Int32 gap = wide ? 2 : 0;
            // colQty and colPrice move the quantity and unit-price columns right in the wide
            // layout only.
            Int32 colQty = wide ? 149 : 0;
            Int32 colPrice = wide ? 185 : 0;

            // cury is used as the left x margin throughout, not as a y value.
            int cury = 5 + top;
            Int32 y = top;
            Pen pn = new Pen(Color.Black);
            StringFormat pf1 = new StringFormat();
            // pf1 right-aligns text so that the x given is the column's right edge, which is used
            // for numbers. pf2 centres text on the x given.
            pf1.Alignment = System.Drawing.StringAlignment.Far;
            StringFormat pf2 = new StringFormat();
            pf2.Alignment = System.Drawing.StringAlignment.Center;
            Font f8;
            SizeF sz;

            if (sysLogo != null && printlogo)
            {
                // Centres the logo on the header centre line. y then moves past the logo's pixel
                // height plus 15.
                c.DrawImage(sysLogo, new Point(cury + 134 + extra - sysLogo.Width / 2, y));
                y += sysLogo.Height + 15;
            }
            //Ten quan
            f8 = new Font("Arial", (14), FontStyle.Bold, GraphicsUnit.Point);
            c.DrawString(TenWan, f8, Brushes.Black, cury + 134 + extra, y, pf2);
            y += 24;
            //Dia chi quan
            f8 = new Font("Arial", (7), FontStyle.Italic, GraphicsUnit.Point);
            // The measured height of the wrapped address sets how far y advances, so a long
            // address pushes everything below it down.
            sz = c.MeasureString(DiachiWan, f8, 190 + extra);
            c.DrawString(DiachiWan, f8, Brushes.Black, new Rectangle(0, y, 300 + extra, 100), pf2);
            y += (Int32)sz.Height + 6;
            //So dien thoai quan
            f8 = new Font("Arial", (7), FontStyle.Italic, GraphicsUnit.Point);
            c.DrawString(SpecCal.sLang("ĐT") + ": " + DT_Wan, f8, Brushes.Black, cury + 134 + extra, y, pf2);
            y += 25;

            f8 = new Font("Arial", (10), FontStyle.Bold, GraphicsUnit.Point);
            // The title is measured once for its height, whichever of the two titles
            // flag_billpreview selects.
            sz = c.MeasureString("PHIẾU TẠM TÍNH", f8, 174);
            if (flag_billpreview)
            {
                c.DrawString("PHIẾU TẠM TÍNH", f8, Brushes.Black, cury + 134 + extra, y, pf2);
            }
            else
            {
                c.DrawString(SpecCal.sLang("PHIẾU THANH TOÁN"), f8, Brushes.Black, cury + 134 + extra, y, pf2);
            }
            y += (Int32)sz.Height + 6;

            String pay_note = "";
            String ttban;
            Object timein;
            Object timeout;
            Int32 serv;
            Int32 offp;
            Int32 vatp;
            Int32 hourp;
            String pay_uname;
            Boolean pay_vip;
            UnitInfo u_mod;
            String pay_aname;
            String pay_cus;
            // printPayId == 0 reads live data from the open table printTableId; any other printPayId reads the stored
            // payment record printPayId. Later steps branch on printPayId the same way.
            if (printPayId == 0)
            {
                //Lay thong tin Ban.
                ttban = db.getTableName(this.printTableId);
                // timein and timeout are held as Object and cast to DateTime when the time line is
                // printed, so each source must return a DateTime there.
                timein = db.getTableTimein(this.printTableId);
                // printBillNo != 0 takes the stored checkout time and cashier; printBillNo == 0 uses the current
                // time and this.printStaffOrTable.
                if (printBillNo != 0)
                {
                    // A billed table prints its stored checkout time. An unbilled one prints the
                    // current time.
                    timeout = db.getTableTimeout(this.printTableId);
                }
                else
                {
                    timeout = DateTime.Now;
                }
                serv = db.getTableServicemoney(this.printTableId);
                offp = db.getTableOffprice(this.printTableId);
                vatp = db.getTableVatprice(this.printTableId);
                hourp = db.getTableHourprice(this.printTableId);
                if (printBillNo != 0)
                {
                    pay_uname = db.getTablePayUser(this.printTableId);
                }
                else
                {
                    pay_uname = this.printStaffOrTable;
                }
                String pay_users = db.getTableUsers(this.printTableId);
                pay_vip = false;
                u_mod = AppConfig.unitConfig[db.getTableUnitMode(this.printTableId)];
                pay_aname = db.getTableAreaName(this.printTableId);
                // A users string that contains ';' is split. Field 0 is read as a user id to look
                // up the name, field 2 becomes the note, and ";@TV" anywhere marks VIP. For
                // example, "12;x;abc" gives note "abc" and the name of user 12. Fewer than three
                // fields makes txtl[2] throw.
                if (pay_users.Contains(";"))
                {
                    char[] chr3 = { ';' };
                    String[] txtl = pay_users.Split(chr3);
                    pay_note = txtl[2];
                    pay_vip = pay_users.Contains(";@TV");
                    pay_users = db.getUserName(Convert.ToInt32(txtl[0]));
                }
                pay_cus = db.getTableCustomer(this.printTableId);
                // On a billed table where the recorded user differs from the paying user, both are
                // shown as "users - payer".
                if (printBillNo != 0 && pay_users != pay_uname)
                {
                    pay_uname = pay_users + " - " + pay_uname;
                }
            }
            else
            {
                ttban = db.getPayTableName(printPayId);
                timein = db.getPayTimein(printPayId);
                timeout = db.getPayTime(printPayId);
                serv = db.getPayServicemoney(printPayId);
                offp = db.getPayOffprice(printPayId);
                vatp = db.getPayVatprice(printPayId);
                hourp = db.getPayHourprice(printPayId);
                pay_uname = db.getPayUserName(printPayId);
                pay_note = db.getPayNote(printPayId);
                // On a stored bill, VIP comes only from the pay mode printPayType == 5, not from the user
                // string.
                pay_vip = printPayType == (int)PayType.VipCard;
                u_mod = AppConfig.unitConfig[db.getPayUnitMode(printPayId)];
                pay_aname = db.getPayAreaName(printPayId);
                pay_cus = db.getPayCustomer(printPayId);
            }
            // The customer's level is read here and used later to decide whether the discount is
            // labelled as a member discount.
            Int32 level = db.getCustomerKey(pay_cus, "level");
            // A Recharge receipt has no table, so this line with the unit name, table and area is
            // skipped for it.
            if (printPayType != (int)PayType.Recharge)
            {
                f8 = new Font(fontName, 12 + gap, FontStyle.Regular, GraphicsUnit.Point);
                c.DrawString(SpecCal.sLang(u_mod.uName) + "  " + ttban + " (" + pay_aname + ")", f8, Brushes.Black, cury, y);
                y += 25 + gap;
            }
            //Thoi gian, nhan vien
            f8 = new Font(fontName, 8 + gap, GraphicsUnit.Point);
            // Times are printed in 12-hour form with AM/PM. Only the start time carries the date.
            c.DrawString(SpecCal.sLang("Thời gian") + ": " +
                ((DateTime)timein).ToString("dd/MM/yyyy hh:mm tt") + " - " + ((DateTime)timeout).ToString("hh:mm tt"), f8, Brushes.Black, cury, y);
            y += 14;
            c.DrawString(SpecCal.sLang("Nhân viên") + ": " + pay_uname, f8, Brushes.Black, cury, y);
            // The bill number is zero-padded to five digits, so 42 prints as "00042",
            // right-aligned on the receipt's right edge.
            c.DrawString("Số HĐ: " + printBillNo.ToString("D5"), f8, Brushes.Black, cury + 268 + 2 * extra, y, pf1);
            //Khach mua
            if (pay_cus != "")
            {
                y += 18 + gap;
                // namecus stays empty, so appending it to the customer strings adds nothing.
                String namecus = "";
                f8 = new Font("Calibri", 8 + gap, GraphicsUnit.Point);
                c.DrawString(SpecCal.sLang("Khách hàng") + ": " + db.getCustomerName(pay_cus) + namecus, f8, Brushes.Black, cury, y);
                y += 14;
                String tcdc = db.getCustomerdc(pay_cus) + namecus;
                // The address is split on single spaces. With seven or more words, the first seven
                // go on the "Address" line and the rest on a second line; for example, nine words
                // print as 7 + 2. Shorter addresses take one line.
                String[] tcdcp = tcdc.Split(' ');
                if (tcdcp.Length >= 7)
                {
                    String tcdn1 = "";
                    String tcdn2 = "";
                    for (Int32 i = 0; i < tcdcp.Length; i++)
                    {
                        if (i < 7)
                        {
                            tcdn1 = tcdn1 + tcdcp[i] + " ";
                        }
                        else
                        {
                            tcdn2 = tcdn2 + tcdcp[i] + " ";
                        }
                    }
                    c.DrawString(SpecCal.sLang("Địa chỉ") + ": " + tcdn1, f8, Brushes.Black, cury, y);
                    y += 13;
                    c.DrawString(tcdn2, f8, Brushes.Black, cury, y);
                    y += 13;
                }
                else
                {
                    c.DrawString(SpecCal.sLang("Địa chỉ") + ": " + tcdc, f8, Brushes.Black, cury, y);
                    y += 13;
                }
                c.DrawString(SpecCal.sLang("Điện thoại") + ": " + db.getCustomersdt(pay_cus) + namecus, f8, Brushes.Black, cury, y);
                // Unit mode 4 adds the customer's address and phone tags, plus the note tag when
                // it is not empty.
                if (u_mod.umode == 4)
                {
                    y += 15 + gap;
                    c.DrawString(" + " + db.getCustomerTag(pay_cus, "address"), f8, Brushes.Black, cury, y);
                    y += 15 + gap;
                    c.DrawString(" + " + db.getCustomerTag(pay_cus, "phone"), f8, Brushes.Black, cury, y);
                    String note = db.getCustomerTag(pay_cus, "note");
                    if (note != "")
                    {
                        y += 13 + gap;
                        c.DrawString(" + " + note, f8, Brushes.Black, cury, y);
                    }
                }
            }
            y += 12 + gap;
            //HAng ban
            Decimal rmoney = 0;
            Int32 tgmoney = 0;
            Int32 total;
            // For a recharge, the total is the stored payment amount. Prefixing pay_note with "&"
            // routes the footer to print this note instead of the saleoff text.
            if (printPayType == (int)PayType.Recharge)
            {
                total = db.getPayMoney(printPayId);
                pay_note = "&" + pay_note;
            }
            else
            {
                f8 = new Font(fontName, 9.5f + gap, GraphicsUnit.Point);
                y += 32 + gap;
                // Unit mode 4 prints the item header in capitals.
                String str7 = (u_mod.umode == 4) ? "MẶT HÀNG" : "Mặt Hàng";
                c.DrawString(SpecCal.sLang(str7), f8, Brushes.Black, cury, y);
                // The quantity, unit price and amount headers are right-aligned at the same x
                // positions that the item rows use.
                c.DrawString(SpecCal.sLang("SL"), f8, Brushes.Black, cury + 167 + colQty - 15, y, pf1);
                c.DrawString(SpecCal.sLang("Đ.GIÁ"), f8, Brushes.Black, cury + 217 + colPrice, y, pf1);
                c.DrawString(SpecCal.sLang("T.TIỀN"), f8, Brushes.Black, cury + 268 + 2 * extra, y, pf1);
                y += 18 + gap;
                c.DrawLine(pn, cury, y, cury + 269 + 2 * extra, y);
                y += 4 + gap;

                //Hiển thị Item
                Boolean hidezero = db.getConfigInt("HideZero") == 1;
                if (printPayId == 0)
                {
                    OMItem[] items = db.getOMItems(this.printTableId, true, 0);
                    if (items != null)
                    {
                        foreach (OMItem item in items)
                        {
                            if (item.price == 0 && hidezero)
                            {
                                continue;
                            }
                            Combo_detail[] combos = db.getCombo_details(item.mcode);
                            // Line amount = count × price × (100 − off) / 100. For example, 2 ×
                            // 15,000 at 10% off gives 27,000, which is added to the running
                            // subtotal rmoney.
                            Decimal redprice = item.count * (Decimal)item.price * (100 - item.off) / 100;
                            rmoney += redprice;
                            // NameSub receives the name by reference and returns a second text.
                            // When that text is not empty, it is printed on an extra line under
                            // the item name.
                            String name2 = SpecCal.NameSub(ref item.name);
                            if (item.off > 0)
                            {
                                // The discount tag is appended after NameSub has run, so it stays
                                // on the first name line.
                                item.name = item.name + " (-" + item.off + "%)";
                            }
                            f8 = new Font(fontName, 9.5f + gap, GraphicsUnit.Point);
                            // The name wraps within 142 + colQty pixels, and its measured height
                            // is later used to move y past the row.
                            SizeF zc = c.MeasureString(item.name, f8, 142 + colQty);
                            c.DrawString(item.name, f8, Brushes.Black, new Rectangle(cury, y, 142 + colQty, 40));
                            f8 = new Font(fontName, 7.5f + gap, GraphicsUnit.Point);
                            // The quantity is right-aligned 22 pixels left of the quantity
                            // header's column, leaving room for the unit text drawn just to its
                            // right.
                            c.DrawString(item.count.ToString(AppConfig.vnCulture), f8, Brushes.Black, cury + 167 - 22 + colQty, y, pf1);
                            f8 = new Font(fontName, 6.5f + gap, GraphicsUnit.Point);
                            c.DrawString(item.unit, f8, Brushes.Black, new Rectangle(cury + 167 + colQty - 22, y + 1, 30, 10));
                            f8 = new Font(fontName, 7.5f + gap, GraphicsUnit.Point);
                            c.DrawString(item.price.ToString("#,0", AppConfig.vnCulture), f8, Brushes.Black, cury + 217 + colPrice, y, pf1);
                            c.DrawString(redprice.ToString("#,0", AppConfig.vnCulture), f8, Brushes.Black, cury + 268 + 2 * extra, y, pf1);
                            if (name2 != "")
                            {
                                y += (Int32)zc.Height - 1 + gap;
                                zc = c.MeasureString(name2, f8, 142 + colQty);
                                c.DrawString(name2, f8, Brushes.Black, new Rectangle(cury, y, 142 + colQty, 40));
                            }
                            if (combos != null)
                            {
                                foreach (Combo_detail detail in combos)
                                {
                                    // Each combo component moves y down by one height of the
                                    // current 7.5-point font and prints a star at x = top,
                                    // followed by the component name, count and unit.
                                    y += f8.Height;
                                    c.DrawString("   *", f_bconlogo, Brushes.Black, top, y + 2f);
                                    c.DrawString("        " + detail.combo_child_nam, f8, Brushes.Black, 10f, y + 2f);
                                    c.DrawString(detail.combo_child_num.ToString(), f8, Brushes.Black, cury + 167 - 15, y + 2f, pf1);
                                    c.DrawString(detail.combo_unit, f8, Brushes.Black, cury + 167 + colQty - 15, y + 2f);
                                }
                            }
                            // Moves past the last measured text (the name, or its second line)
                            // plus an 8-pixel row gap. Combo lines only add their own steps.
                            y += (Int32)zc.Height + 8 + gap;
                        }
                    }
                }
                else
                {
                    // A stored bill keeps codes, counts, prices and discounts as four parallel
                    // comma lists, each wrapped in one character at both ends. The outer
                    // characters are dropped before splitting, and index i of each list describes
                    // the same item.
                    String icodes = db.getPayItemCodes(printPayId, 0);
                    String icounts = db.getPayItemCounts(printPayId, 0);
                    String iprices = db.getPayItemPrices(printPayId, 0);
                    String ioffs = db.getPayItemOffs(printPayId, 0);
                    // A list of two characters or fewer has no entries, so no item rows are
                    // printed.
                    if (icodes.Length > 2 && icounts.Length > 2 && iprices.Length > 2 && ioffs.Length > 2)
                    {
                        String[] ci = icodes.Substring(1, icodes.Length - 2).Split(',');
                        String[] cc = icounts.Substring(1, icounts.Length - 2).Split(',');
                        String[] cp = iprices.Substring(1, iprices.Length - 2).Split(',');
                        String[] co = ioffs.Substring(1, ioffs.Length - 2).Split(',');
                        for (Int32 i = 0; i < ci.Length; i++)
                        {
                            Int32 price = Convert.ToInt32(cp[i]);
                            if (price == 0 && hidezero)
                            {
                                continue;
                            }
                            // Counts are parsed with the invariant culture, so a fractional count
                            // uses '.' in the stored text.
                            Decimal count = Convert.ToDecimal(cc[i], CultureInfo.InvariantCulture);
                            // Zero-count entries are skipped and add nothing to the subtotal.
                            if (count == 0)
                            {
                                continue;
                            }
                            String iname1 = db.getMenuItemName(ci[i], false);
                            Int32 off = Convert.ToInt32(co[i]);
                            // Same discount formula as the live-table rows.
                            Decimal itemred = count * (Decimal)price * (100 - off) / 100;
                            rmoney += itemred;
                            String iname2 = SpecCal.NameSub(ref iname1);
                            if (off > 0)
                            {
                                iname1 = iname1 + " (-" + off + "%)";
                            }
                            // The name is measured in the current f8, which is the 9.5-point font
                            // set for the header on the first row and reset after each row.
                            SizeF zc = c.MeasureString(iname1, f8, 142 + colQty);
                            c.DrawString(iname1, f8, Brushes.Black, new Rectangle(cury, y, 142 + colQty, 40));
                            f8 = new Font(fontName, 8f + gap, GraphicsUnit.Point);
                            c.DrawString(count.ToString(AppConfig.vnCulture), f8, Brushes.Black, cury + 167 + colQty - 15, y, pf1);
                            c.DrawString(price.ToString("#,0", AppConfig.vnCulture), f8, Brushes.Black, cury + 217 + colPrice - 1, y, pf1);
                            c.DrawString(itemred.ToString("#,0", AppConfig.vnCulture), f8, Brushes.Black, cury + 268 + 2 * extra, y, pf1);
                            f8 = new Font(fontName, 9.5f + gap, GraphicsUnit.Point);
                            if (iname2 != "")
                            {
                                y += (Int32)zc.Height - 1 + gap;
                                zc = c.MeasureString(iname2, f8, 142 + colQty);
                                c.DrawString(iname2, f8, Brushes.Black, new Rectangle(cury, y, 142 + colQty, 40));
                            }

                            // Stored rows advance with a 2-pixel gap, where live rows use 8.
                            y += (Int32)zc.Height + 2 + gap;
                        }
                    }
                }
                //Thoi gian, Tien thoi gian
                if (printPayId == 0)
                {
                    if (u_mod.timecal)
                    {
                        // Time charge for a live table: whole elapsed minutes × hourly price / 60.
                        // For example, 95.7 minutes at 30,000 per hour gives 95 × 500 = 47,500,
                        // truncated to an Int32.
                        Double untime = ((DateTime)timeout).Subtract((DateTime)timein).TotalMinutes;
                        Decimal pricePerMinute = (Decimal)hourp / 60;
                        Decimal timemoney = (Int32)untime * pricePerMinute;
                        tgmoney = (Int32)timemoney;
                    }
                }
                else
                {
                    // A stored bill reuses its saved time charge instead of recomputing it.
                    tgmoney = db.getPayTimemoney(printPayId);
                }
                //Vat va Service
                Int32 servmoney = 0;
                Int32 offmoney = 0;
                Int32 vatmoney = 0;
                // calMoney takes the truncated item subtotal plus the time charge together with
                // the service, discount and VAT settings. It returns the final total and fills in
                // the three computed amounts through the ref arguments.
                total = SpecCal.calMoney((Int32)rmoney + tgmoney, serv, offp, vatp, ref servmoney, ref offmoney, ref vatmoney);
                y += 1 + gap;
                c.DrawLine(pn, cury, y, cury + 269 + 2 * extra, y);
                y += 5 + gap;
                f8 = new Font(fontName, 9 + gap, FontStyle.Bold, GraphicsUnit.Point);
                String vipmark = pay_vip ? " (VIP)" : "";
                c.DrawString(SpecCal.sLang("TỔNG CỘNG") + vipmark + ":", f8, Brushes.Black, cury, y);
                String rawmark = "";
                // For a stored bill, a saved raw amount that differs from the recomputed subtotal
                // is shown in parentheses after it.
                if (printPayId != 0)
                {
                    Int32 imoney = db.getPayRawmoney(printPayId);
                    if (imoney != (Int32)rmoney)
                    {
                        rawmark = " (" + imoney.ToString("#,0", AppConfig.vnCulture) + ")";
                    }
                }
                Int32 raw = (Int32)rmoney;
                c.DrawString(raw.ToString("#,0", AppConfig.vnCulture) + rawmark, f8, Brushes.Black, cury + 268 + 2 * extra, y, pf1);
                y += 1;
                // The time-charge line appears only for units that charge by time, even if tgmoney
                // is 0.
                if (u_mod.timecal)
                {
                    y += 15 + gap;
                    c.DrawString(SpecCal.sLang("TIỀN GIỜ") + ":", f8, Brushes.Black, cury, y);
                    c.DrawString(tgmoney.ToString("#,0", AppConfig.vnCulture), f8, Brushes.Black, cury + 268 + 2 * extra, y, pf1);
                }
                f8 = new Font(fontName, 9 + gap, FontStyle.Italic, GraphicsUnit.Point);
                if (serv > 0)
                {
                    y += 17 + gap;
                    c.DrawString(SpecCal.sLang("Phí ship") + ":", f8, Brushes.Black, cury, y);
                    String servtext;
                    // A service value above 100 is printed as a fixed amount. A value of 100 or
                    // less is printed as a percentage together with the computed servmoney.
                    if (serv > 100)
                    {
                        servtext = serv.ToString("#,0", AppConfig.vnCulture);
                    }
                    else
                    {
                        servtext = serv + "%     " + servmoney.ToString("#,0", AppConfig.vnCulture);
                    }
                    c.DrawString(servtext, f8, Brushes.Black, cury + 268 + 2 * extra, y, pf1);
                }
                if (offp > 0)
                {
                    y += 15 + gap;
                    String name;
                    // The discount is labelled as a member benefit when the configured discount
                    // for this customer's level equals offp; otherwise it is a plain discount.
                    if (db.getConfigInt("Customer_" + level) == offp)
                    {
                        name = SpecCal.sLang("Ưu đãi thành viên");
                    }
                    else
                    {
                        name = SpecCal.sLang("Giảm giá");
                    }
                    c.DrawString(name + ":", f8, Brushes.Black, cury, y);
                    String offtext;
                    // Same rule as the service line: above 100 is a fixed amount, otherwise a
                    // percentage with its computed money.
                    if (offp > 100)
                    {
                        offtext = offp.ToString("#,0", AppConfig.vnCulture);
                    }
                    else
                    {
                        offtext = offp + "%     " + offmoney.ToString("#,0", AppConfig.vnCulture);
                    }
                    c.DrawString(offtext, f8, Brushes.Black, cury + 268 + 2 * extra, y, pf1);
                }
                if (vatp > 0)
                {
                    y += 15 + gap;
                    c.DrawString("VAT:", f8, Brushes.Black, cury, y);
                    c.DrawString(vatp + "%     " + vatmoney.ToString("#,0", AppConfig.vnCulture), f8, Brushes.Black, cury + 268 + 2 * extra, y, pf1);
                }
            }
            y += 25 + gap;
            String paidmark = "";
            if (printPayId != 0)
            {
                // For a stored bill, a saved paid amount that differs from the computed total is
                // appended in parentheses.
                Int32 imoney = db.getPayMoney(printPayId);
                if (imoney != total)
                {
                    paidmark = " (" + imoney.ToString("#,0", AppConfig.vnCulture) + ")";
                }
            }
            f8 = new Font(fontName, 11 + gap, FontStyle.Bold, GraphicsUnit.Point);
            // The total's label comes from payBill indexed by the pay mode printPayType.
            c.DrawString(SpecCal.sLang(AppConfig.payBill[printPayType]) + " (" + SpecCal.sLang("đ") + "):", f8, Brushes.Black, cury, y);
            c.DrawString(total.ToString("#,0", AppConfig.vnCulture) + paidmark, f8, Brushes.Black, cury + 268 + 2 * extra, y, pf1);
            // Cash received and change are printed only when printAmountGiven exceeds the total.
            if (printAmountGiven > total)
            {
                y += 22 + gap;
                f8 = new Font(fontName, 10 + gap, GraphicsUnit.Point);
                // Change = amount given − total; for example, 200,000 given on a 175,000 total
                // shows 25,000. The line is centred.
                c.DrawString(SpecCal.sLang("Nhận") + ": " + printAmountGiven.ToString("#,0", AppConfig.vnCulture) + "   " + SpecCal.sLang("Thừa") + ": " + (printAmountGiven - total).ToString("#,0", AppConfig.vnCulture), f8, Brushes.Black, cury + 134 + extra, y, pf2);
            }
            y += 24 + gap;
            c.DrawLine(pn, cury, y, cury + 269 + 2 * extra, y);
            //Nguoi thanh toan
            y += 20 + gap;
            f8 = new Font("Arial", 8 + gap, FontStyle.Italic, GraphicsUnit.Point);
            if (pay_cus != "")
            {
                // Loyalty points gained are taken from the labelVtRewardPoint_Value text and shown only for live
                // tables, not for stored bills.
                if (labelVtRewardPoint_Value.Text.Trim() != "0" && printPayId == 0)
                {
                    c.DrawString("Bạn được +" + labelVtRewardPoint_Value.Text.Trim() + " điểm tích lũy vào thẻ!", f8, Brushes.Black, cury + 134 + extra, y, pf2);
                    y += 15 + gap;
                }
                Int32 money1 = db.getCustomerKey(pay_cus, "amount");
                // The balance is shown when it is positive, or always for a prepaid-card payment,
                // even at 0.
                if (money1 > 0 || printPayType == (int)PayType.PrepaidCard)
                {
                    c.DrawString("Số dư hiện tại của bạn là: " + money1.ToString("#,0", AppConfig.vnCulture), f8, Brushes.Black, cury + 134 + extra, y, pf2);
                    y += 15 + gap;
                }
                y += 4;
            }
            // An unbilled receipt carries the "not valid for payment" notice only when the
            // PrevBillCust config is 1.
            if (printBillNo == 0 && db.getConfigInt("PrevBillCust") == 1)
            {
                c.DrawString("Phiếu tạm tính, không có giá trị thanh toán!", f8, Brushes.Black, cury + 134 + extra, y, pf2);
                y += 19 + gap;
            }
            if (pay_note.StartsWith("&"))
            {
                // Prints the note without its leading "&", cut off before ", Mở lúc" when that
                // text occurs. For example, "&abc, Mở lúc 9h" prints "abc".
                Int32 getsaleEndIndex = pay_note.IndexOf(", Mở lúc");
                Int32 len = (getsaleEndIndex == -1) ? pay_note.Length : getsaleEndIndex;
                c.DrawString(pay_note.Substring(1, len - 1), f8, Brushes.Black, cury + 134 + extra, y, pf2);
                y += 19 + gap;
            }
            else
            {
                // Without an "&" note, the configured saleoff text is printed instead, wrapped
                // within the full receipt width, and its measured height advances y.
                String tq_info = db.getConfigString("saleoff");
                if (tq_info != "")
                {
                    sz = c.MeasureString(tq_info, f8, 280 + 2 * extra);
                    c.DrawString(tq_info, f8, Brushes.Black, new Rectangle(cury, y, 280 + 2 * extra, 60));
                    y += (Int32)sz.Height + 6 + gap;
                }
            }
            // The closing thanks line is always printed last, centred.
            c.DrawString(SpecCal.sLang("HÂN HẠNH ĐƯỢC PHỤC VỤ QUÝ KHÁCH") + "!", f8, Brushes.Black, cury + 134 + extra, y, pf2);
        }
    }
}
