/*
 * Sends the day's sales to a report server and drives the main window's panel and tab switching.
 * sendTodayreport reads today's pays from db and builds a URL-encoded form body, which
 * sendreport_server posts along with the machine's drive id and the send time. sendpaysync_server
 * posts pending pay records one at a time to sync_pay.php. sendstatus_sync_server posts a day
 * summary from sync_tongquan_table together with the table list. The buttons that start these two
 * run them on background threads, so their label updates go through Invoke. The remaining handlers
 * toggle panelBill, tableLayoutPanelBillMain and the tabControl1 pages, and reserve or free the
 * selected table through db.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace talvozo
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Returns a body shaped as report=&lt;encoded
        /// JSON&gt;&amp;tongbill=&lt;count&gt;&amp;tongtien=&lt;total&gt;. If anything throws, the
        /// catch leaves report empty, while tongbill and tongtien keep whatever was summed before
        /// the failure.
        /// </summary>
        public string sendTodayreport()
        {
            double tron = 0;
            double tong = 0;
            int totalbill = 0;
            string sende = "";
            try
            {
                // With LockSumBill set to 1, only the logged-in user's bills are read. Otherwise
                // code stays -1 and is passed to getTodayPays unchanged.
                int locksumbill = db.getConfigInt("LockSumBill");

                int code = -1;
                if (locksumbill == 1)
                {
                    code = loginCode;
                }

                Pay[] bills = db.getTodayPays(db.getConfigInt("StartHour"), code);

                // The array is sized to the bill count and filled through kq in the same order, so
                // the JSON array has one entry per bill.
                Payreport[] updateTable = new Payreport[bills.Length];
                int kq = 0;
                foreach (Pay p in bills)
                {
                    // Values in (0, 100] are shown as a percent and other values as an amount, so
                    // 10 gives "10%" and 20000 gives a grouped amount. With the "#,#" format a
                    // zero formats as an empty string, so a zero shows blank.
                    string strMS = (p.servicemoney <= 0 || p.servicemoney > 100)?p.servicemoney.ToString("#,#", AppConfig.vnCulture):p.servicemoney + "%";
                    string strPD = (p.offprice <= 0 || p.offprice > 100) ? p.offprice.ToString("#,#", AppConfig.vnCulture) : p.offprice + "%";

                    // A zero VAT shows blank. Any other value, including one above 100, is shown
                    // as a percent.
                    string strVAT = (p.vatprice == 0)? "" : p.vatprice + "%";

                    // D5 pads the id to five digits, so 42 becomes "00042".
                    string id = p.payid.ToString("D5");
                    // hh with tt is a 12-hour clock with an AM/PM marker.
                    string time = ((DateTime)p.time).ToString("hh:mm tt").ToString();
                    string username = db.getUserName(p.usercode);
                    // Bills with del == -1 have their amounts wrapped in parentheses. For service,
                    // discount and VAT this happens only when the value is above zero.
                    string rawmoney = (p.del == -1)? "(" + p.rawmoney.ToString("#,0", AppConfig.vnCulture) + ")" : p.rawmoney.ToString("#,0", AppConfig.vnCulture);

                    string timemoney = (p.del == -1) ? "("+p.timemoney.ToString("#,0", AppConfig.vnCulture)+")" : p.timemoney.ToString("#,0", AppConfig.vnCulture);

                    string servicemoney = ( p.del == -1 && p.servicemoney > 0) ? "("+strMS+")" : strMS;

                    string offprice = ( p.del == -1 && p.offprice > 0) ? "("+strPD+")" : strPD;

                    string vatprice = (p.del == -1 && p.vatprice >0)? "(" + strVAT + ")" : strVAT;

                    string money = (p.del == -1) ? "("+p.money.ToString("#,0", AppConfig.vnCulture)+")" : p.money.ToString("#,0", AppConfig.vnCulture);

                    // The running total adds each bill's final money, matching the money column.
                    // del == -1 bills are left out.
                    tron = (p.del == -1) ? 0 : p.money;
                    tong = tong + tron;
                    // totalbill counts every row, including del == -1 rows that add nothing to
                    // tong.
                    totalbill = totalbill + 1;
                    string areaname = db.getAreaName(p.areacode);
                    string tablename = db.getTableName(p.tablecode);
                    string itemcodes = p.itemcodes;
                    string itemcodes_cut = p.itemcodes;

                    string itemcounts = p.itemcounts;
                    string arrmon = "";

                    string[] itemcodes_arr = null;
                    string[] itemcounts_arr = null;

                    // Substring strips one character from each end of the code and count lists,
                    // and Split then gives two parallel arrays. For example, "[3,7]" with "[2,1]"
                    // yields codes 3 and 7 with counts 2 and 1. Both strings must be longer than
                    // two characters, otherwise arrmon stays empty.
                    if (itemcodes_cut.Length > 2 && itemcounts.Length > 2)
                    {
                        itemcodes_arr = itemcodes_cut.Substring(1, itemcodes_cut.Length - 2).Split(new char[] { ',' });
                        itemcounts_arr = itemcounts.Substring(1, itemcounts.Length - 2).Split(new char[] { ',' });
                        // Counts are read at each code's position, so a count list shorter than
                        // the code list throws and sends the method to its catch. Each item adds
                        // text such as "  2 unit  name;" to arrmon.
                        for (int i = 0; i < itemcodes_arr.Length; i++)
                        {
                            arrmon = arrmon + "  " + itemcounts_arr[i];  //count
                            arrmon = arrmon + " " + db.getMenuItemUnit(itemcodes_arr[i]) + "  ";   // don_ vi_tinh
                            arrmon = arrmon + db.getMenuItemName(itemcodes_arr[i],false) + ";"; //name
                        }
                    }

                    Payreport rowreport = new Payreport { payid = id, time = time, username = username, rawmoney = rawmoney, timemoney = timemoney, servicemoney = servicemoney, offprice = offprice, vatprice = vatprice, money = money, areaname = areaname, tablename = tablename, arrmon = arrmon };
                    updateTable[kq++] = rowreport;
                }
                // The array is serialized once, after every bill has been formatted.
                sende = Newtonsoft.Json.JsonConvert.SerializeObject(updateTable);
            }
            catch
            {

            }
            // The JSON is URL-encoded in the form body, so any '&' or '=' inside item names stays
            // part of the value.
            return "report=" + WebUtility.UrlEncode(sende) + "&tongbill=" + totalbill + "&tongtien=" + tong.ToString("#,0", AppConfig.vnCulture);
        }

        public void sendreport_server()
        {
            // The body from sendTodayreport is already form-encoded, so mamay and time are simply
            // appended to it as extra fields.
            string jsontext = sendTodayreport();

            DateTime thoigianhientai = DateTime.Now;

            // "HH" is a 24-hour clock, so 01:00 and 13:00 produce different text.
            string thoigiangui = thoigianhientai.ToString("yyyy-MM-dd HH:mm:ss");

            string result = string.Empty;
            // The failure text is set first, so it stays on the label if the send or the reading
            // of the response throws.
            labelReports_Last.Text = "Báo cáo lần cuối thất bại.";
            try
            {
                byte[] postData = Encoding.UTF8.GetBytes(jsontext + "&mamay="+ a.e.getHarddriveId()+ "&time="+thoigiangui);
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(db.getConfigString("reportserver") + "/API_Report2020/API_report_desktop.php");

                // Each call makes one request with a 30-second timeout, and KeepAlive false closes
                // the connection after the response.
                request.KeepAlive = false;
                request.Timeout = 30000;
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = postData.Length;
                // The request stream is disposed before GetResponse is called, which finishes the
                // upload.
                Stream stream = request.GetRequestStream();
                try
                {
                    stream.Write(postData, 0, postData.Length);
                }
                finally
                {
                    if (stream != null)
                        stream.Dispose();
                }
                StreamReader myreader = new StreamReader(request.GetResponse().GetResponseStream());
                try
                {
                    result = myreader.ReadToEnd();

                    // The server reply is shown as is after the label prefix. The color is set to
                    // black only here, so a failure keeps the label's previous color.
                    labelReports_Last.Text = "Báo cáo lần cuối: " + result;
                    labelReports_Last.ForeColor = Color.Black;
                }
                finally
                {
                    if (myreader != null)
                        myreader.Dispose();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends pending payments one at a time. A record counts as sent only when the server
        /// replies with exactly its id. Otherwise the same record is posted again after a pause,
        /// and the run stops after 5 failed attempts.
        /// </summary>
        public void sendpaysync_server()
        {
            // getPaysync_json gives the record to send, and a null result ends the run at once.
            Paysync pay_sync = db.getPaysync_json();
            if (pay_sync == null)
                return;
            string pay_sync_json;
            // failures is never reset after a success, so the limit of five counts failures over
            // the whole run, not failures in a row.
            int failures = 0;
            while (true)
            {
                // The record is serialized again on each pass, because pay_sync changes after
                // every acknowledged send.
                pay_sync_json = JsonConvert.SerializeObject(pay_sync);
                string result = string.Empty;
                bool sent = false;
                try
                {
                    Encoding encoding = Encoding.UTF8;

                    // The record's JSON is URL-encoded in value. The id goes in as plain text and
                    // is the value the server must echo back.
                    byte[] postData = encoding.GetBytes("action=paysync&id=" + pay_sync.id + "&value=" + WebUtility.UrlEncode(pay_sync_json)+ "&mamay="+ a.e.getHarddriveId());

                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(
                        db.getConfigString("reportserver") + "/sync_pay.php");

                    request.KeepAlive = false;
                    request.Timeout = 30000;
                    request.Method = "POST";
                    request.ContentType = "application/x-www-form-urlencoded";
                    request.ContentLength = postData.Length;

                    Stream stream = request.GetRequestStream();
                    try
                    {
                        stream.Write(postData, 0, postData.Length);
                    }
                    finally
                    {
                        if (stream != null)
                            stream.Dispose();
                    }

                    StreamReader myreader = new StreamReader(request.GetResponse().GetResponseStream());

                    try
                    {
                        result = myreader.ReadToEnd();

                        // Trim allows surrounding whitespace or a trailing newline in the reply.
                        // On a match the record is flagged before the next one is fetched, and
                        // doneTimeCallback then runs on the label's UI thread through Invoke.
                        if (result.Trim() == pay_sync.id)
                        {
                            db.setflagPaysync(pay_sync.id);
                            pay_sync = db.getPaysync_json();
                            sent = true;
                            labelReports_Last.Invoke(doneTimeCallback, null);
                        }
                    }
                    finally
                    {
                        if (myreader != null)
                            myreader.Dispose();
                    }
                }
                catch
                {
                }
                // pay_sync becomes null only after a success that leaves no record. A failed pass
                // keeps the same record for the retry.
                if (pay_sync == null)
                {
                    break;
                }
                // Successful sends move on at once, and only failures wait three seconds. For
                // example, fail, succeed, then fail three times: the fifth failure breaks without
                // a final pause.
                if (!sent)
                {
                    if (++failures == 5)
                    {
                        break;
                    }
                    Thread.Sleep(3000);
                }
            }
        }

        public string sync_tongquan_table()
        {
            // The report day starts at StartHour. With StartHour 6, at 14:30 on day D the range is
            // D 06:00:00 to D+1 06:00:00, and at 03:20 on day D it is D-1 06:00:00 to D 06:00:00.
            int startHour = db.getConfigInt("StartHour");
            DateTime now = DateTime.Now;
            string hourText = " " + startHour.ToString("00") + ":00:00";
            DateTime fromTime;
            string fromText;
            string toText;
            if (now.Hour >= startHour)
            {
                fromText = now.ToString("yyyy-MM-dd") + hourText;
                // fromTime is used only for display. At 14:30 with StartHour 6 it shifts by -8
                // hours and -30 minutes to 06:00, and the seconds stay but are not shown.
                fromTime = now.AddHours(-now.Hour + startHour).AddMinutes(-now.Minute);
                toText = now.AddDays(1).ToString("yyyy-MM-dd") + hourText;
            }
            else
            {
                fromText = now.AddDays(-1).ToString("yyyy-MM-dd") + hourText;
                fromTime = now.AddDays(-1).AddHours(-now.Hour + startHour).AddMinutes(-now.Minute);
                toText = now.ToString("yyyy-MM-dd") + hourText;
            }
            // Both bounds are text in yyyy-MM-dd HH:mm:ss form, which sorts in time order. The
            // range includes the start and excludes the end.
            string condition = "time >= '" + fromText + "' and time < '" + toText + "'";

            long totalMoney = 0;
            int cashBills = 0;
            int sessionNum2 = 0;
            int sessionNum3 = 0;
            int sessionNum4 = 0;
            int sessionNum5 = 0;
            int sessionNum6 = 0;
            int sessionNum7 = 0;
            int sessionNum8 = 0;
            int sessionNum9 = 0;
            int discountBills = 0;
            int sessionNum11 = 0;
            int totalBills = 0;
            // The ref arguments are filled by position, so their order must match the db method's
            // parameters.
            db.getPaySessionNum(condition, ref totalMoney, ref cashBills, ref sessionNum2, ref sessionNum3, ref sessionNum4, ref sessionNum5, ref sessionNum6, ref sessionNum7, ref sessionNum8, ref sessionNum9, ref discountBills, ref sessionNum11, ref totalBills);

            int cashMoney = 0;
            int sessionMoney2 = 0;
            int sessionMoney3 = 0;
            int sessionMoney4 = 0;
            int sessionMoney5 = 0;
            int sessionMoney6 = 0;
            int sessionMoney7 = 0;
            int sessionMoney8 = 0;
            int sessionMoney9 = 0;
            db.getPaySessionMoney(condition, ref cashMoney, ref sessionMoney2, ref sessionMoney3, ref sessionMoney4, ref sessionMoney5, ref sessionMoney6, ref sessionMoney7, ref sessionMoney8, ref sessionMoney9);

            int canceledItems = 0;
            int editedBills = 0;
            db.getLogSessionNum(condition, ref canceledItems, ref editedBills);

            int unpaidBills = 0;
            int unpaidMoney = 0;
            db.getTableMoneyNum(ref unpaidBills, ref unpaidMoney);

            // Debt amounts come from the money subtype ids found by name, type 1 for debt bought
            // and type 0 for debt paid.
            int debtBought = db.getMoneySumMoney(condition, db.getMoneySubTypeId(1, "Khách mua nợ"));
            int debtPaid = db.getMoneySumMoney(condition, db.getMoneySubTypeId(0, "Khách trả nợ"));

            // The start line appears only when StartHour is above zero. With 0 the window runs
            // from midnight to midnight, and the summary mixes </br> breaks with \n.
            string text = (startHour > 0) ? "Tính từ thời điểm:  " + fromTime.ToString("dd/MM/yyyy hh:mm tt") + "\n" : "";
            text = text + "</br>Tính tới thời điểm:</br> " + now.ToString("dd/MM/yyyy hh:mm tt") + "</br></br></br>Tổng hóa đơn:  " + totalBills + "</br>Tổng số tiền:  " + string.Format(AppConfig.vnCulture, "{0:#,0} d", totalMoney);

            if (debtBought > 0 || debtPaid > 0)
            {
                // The collected amount is total minus debt bought plus debt paid. For example,
                // 1,000,000 with 200,000 bought and 50,000 paid gives 850,000.
                text = text + "</br>Số tiền thực thu: " + string.Format(AppConfig.vnCulture, "{0:#,0} d", totalMoney - debtBought + debtPaid) + "\n";
            }

            text = text + "</br>Hóa đơn tiền mặt: " + cashBills + " " + cashMoney.ToString("#,0", AppConfig.vnCulture) + "</br></br>" + discountBills + " hóa đơn giảm giá </br>" + canceledItems + " lần trả hủy món </br>" + editedBills + " lần sửa/xóa hóa đơn";

            // Unpaid tables are listed only when both the count and the money are above zero.
            if (unpaidBills > 0 && unpaidMoney > 0)
            {
                text = text + "</br></br>" + unpaidBills + " hóa đơn chưa thanh toán: " + unpaidMoney.ToString("#,0", AppConfig.vnCulture);
            }
            return text;
        }

        public void sendstatus_sync_server()
        {
            Table_sync[] tables = db.getTables_sync();
            string tables_json = JsonConvert.SerializeObject(tables);
            // The summary text and the tables JSON are joined with the marker !@!, and the whole
            // value is URL-encoded below so the breaks and the JSON stay inside one form field.
            string value = sync_tongquan_table() + "!@!" + tables_json;
            string result = string.Empty;
            try
            {
                byte[] postData = Encoding.UTF8.GetBytes("action=status_table&value=" + WebUtility.UrlEncode(value) + "&mamay=" + a.e.getHarddriveId());
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(db.getConfigString("reportserver") + "/sync_pay.php");

                request.KeepAlive = false;
                request.Timeout = 30000;
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = postData.Length;

                Stream stream = request.GetRequestStream();
                try
                {
                    stream.Write(postData, 0, postData.Length);
                }
                finally
                {
                    if (stream != null)
                        stream.Dispose();
                }

                StreamReader myreader = new StreamReader(request.GetResponse().GetResponseStream());
                try
                {
                    result = myreader.ReadToEnd();
                    // doneTimeCallback runs for any reply from the server, because the response
                    // text is not checked.
                    labelReports_Last.Invoke(doneTimeCallback, null);
                }
                finally
                {
                    if (myreader != null)
                        myreader.Dispose();
                }
            }
            catch
            {
                // Any failure, from building the request to reading the reply, shows this one
                // message box.
                MessageBox.Show("Loi ket noi");
            }
        }

        private void LoadAreaWideConfig()
        {
            // -1 is the default when the row is missing, and the row is then inserted with 0.
            // Area_wide_pixel_final follows only non-negative values, so a stored negative other
            // than -1 leaves it unchanged.
            Area_wide_pixel = db.ExecuteGetInt("select number from configs where key='Area_wide_pixel';", -1);
            if (Area_wide_pixel == -1)
            {
                db.ExecuteNonQuery("insert into configs (key,number) values('Area_wide_pixel',0);");
                Area_wide_pixel = 0;
            }
            if (Area_wide_pixel >= 0)
            {
                Area_wide_pixel_final = Area_wide_pixel;
            }

            // The key text must match exactly as spelled in both the read and the insert.
            Table_wide_level = db.ExecuteGetInt("select number from configs where key='Tble_wide_lelvel';", -1);
            if (Table_wide_level == -1)
            {
                db.ExecuteNonQuery("insert into configs (key,number) values('Tble_wide_lelvel',0);");
                Table_wide_level = 0;
            }
        }

        private void EmptyHandler1(object sender, EventArgs e)
        {
        }

        private void EmptyLayoutUpdate(bool value, bool option = false)
        {
        }

        /// <summary>
        /// is_huy is not used, and this always restores the home state: tab 3 with both bill panels
        /// hidden.
        /// </summary>
        private void SwitchMenu3(bool is_huy)
        {
            this.SwitchMenu2(false, false, false, false, false, false);
        }

        /// <summary>
        /// The first true flag among pnl_movetable, is_dattruoc and is_Bill picks tab 0, 1 or 2,
        /// and with none of them set tab 3 is chosen. is_huy rebuilds the table and area view using
        /// FormMain.BoolUseTabArea.
        /// </summary>
        public void SwitchMenu2(bool is_huy, bool pnl_order, bool cbthuphucvu, bool pnl_movetable, bool is_dattruoc, bool is_Bill)
        {
            this.panelBill.Visible = pnl_order;
            this.tableLayoutPanelBillMain.Visible = cbthuphucvu;
            if (is_huy)
            {
                this.CreateTableAndArea(FormMain.BoolUseTabArea);
            }

            if (pnl_movetable)
            {
                this.tabControl1.SelectedIndex = 0;
            }
            else if (is_dattruoc)
            {
                this.tabControl1.SelectedIndex = 1;
            }
            else if (is_Bill)
            {
                this.tabControl1.SelectedIndex = 2;
            }
            else
            {
                this.tabControl1.SelectedIndex = 3;
            }
        }

        public void SwitchMenu(bool is_huy)
        {
            // Does nothing when already in the requested state. A false request only resets the
            // flag.
            if (this.menuShown == is_huy)
            {
                return;
            }
            if (is_huy)
            {
                // Tables with status 0 or 1 go through MoBan before the menu opens. Other statuses
                // are left as they are.
                switch (FormMain.db.getTableStatus(FormMain.curTableSelect))
                {
                    case 0:
                    case 1:
                        this.MoBan(FormMain.curTableSelect, null);
                        break;
                }
                if (!this.panelMenuCategory.Visible)
                {
                    this.panelMenuCategory.Show();
                }
                if (!this.panelMenuContent.Visible)
                {
                    this.panelMenuContent.Show();
                }
                // Returning to category page 0 resets the pager text to "< 1 >" and calls
                // MoveArea. buttonPage1's click then loads the first page.
                if (this.categoryPage != 0)
                {
                    this.categoryPage = 0;
                    this.buttonPage9.Text = "< 1 >";
                    this.MoveArea();
                }

                this.buttonPage1.PerformClick();
                this.menuShown = true;
            }
            this.menuShown = is_huy;
        }

        /// <summary>
        /// Switch the table show menu.
        /// </summary>
        public void Switch_Table_showmenu()
        {
            // Unlike SwitchMenu there is no early return on menuShown and the category panels are
            // not shown here, and tab 1 is selected before buttonPage1 is clicked.
            switch (FormMain.db.getTableStatus(FormMain.curTableSelect))
            {
                case 0:
                case 1:
                    this.MoBan(FormMain.curTableSelect, null);
                    break;
            }

            if (this.categoryPage != 0)
            {
                this.categoryPage = 0;
                this.buttonPage9.Text = "< 1 >";
                this.MoveArea();
            }
            tabControl1.SelectedIndex = 1;
            this.buttonPage1.PerformClick();

            this.menuShown = true;
        }

        private void ButtonHome_Click(object sender, EventArgs e)
        {
            Bool_pulic_showbill_and_commnd = false;
            // All flags are false, so both bill panels hide and tab 3 is shown without a rebuild.
            SwitchMenu2(false, false, false, false, false, false);
        }

        private void ButtonMoveTable_Click(object sender, EventArgs e)
        {
            // The flag is cleared before the call, so cbthuphucvu is false and the bill layout
            // hides while the table view is rebuilt on tab 0.
            Bool_pulic_showbill_and_commnd = false;
            SwitchMenu2(true, true, Bool_pulic_showbill_and_commnd, true, false, false);
        }

        private void ButtonBill_Click(object sender, EventArgs e)
        {
            // Tab 2 is shown with both bill panels visible.
            SwitchMenu2(false, true, true, false, false, true);
        }

        private void ButtonReserveMenu_Click(object sender, EventArgs e)
        {
            // The bill layout on the reserve tab follows whatever Show_panel_Bill_andcommand_table
            // last set.
            SwitchMenu2(false, true, Bool_pulic_showbill_and_commnd, false, true, false);
        }

        public void Show_panel_Bill_andcommand_table(bool show)
        {
            tableLayoutPanelBillMain.Visible = show;
            // Keeps the flag in step with the visibility that ButtonReserveMenu_Click reads.
            Bool_pulic_showbill_and_commnd = show;
        }

        private void ButtonReserveToggle_Click(object sender, EventArgs e)
        {
            // The action depends on buttonMergeOrder's current text: it reserves only a status 0
            // table and cancels only a status 1 table, and any other pairing does nothing. A
            // reservation stores loginName with "-1" and sets status 1, and cancelling clears both
            // fields and sets status 0.
            int status = db.getTableStatus(curTableSelect);
            if (buttonMergeOrder.Text == "Đặt chỗ")
            {
                if (status == 0)
                {
                    UpdateTableInfo(curTableSelect, null, null, 0, 0, 0, 0, loginName, "-1");
                    UpdateTableStatus(curTableSelect, 1, null, false);
                    ShowTableInfoAndMore(curTableSelect, null, "");
                }
                return;
            }
            if (buttonMergeOrder.Text == "Hủy đặt")
            {
                if (status == 1)
                {
                    UpdateTableInfo(curTableSelect, null, null, 0, 0, 0, 0, "", "");
                    UpdateTableStatus(curTableSelect, 0, null, false);
                    ShowTableInfoAndMore(curTableSelect, null, null);
                }
            }
        }

        private void EmptyHandler2(object sender, EventArgs e)
        {
        }

        private void ButtonFirstTab_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 0;
            // After switching to tab 0, the kitchen print runs through buttonPrintKitchen's own
            // click handler, but only when that button is enabled.
            if (buttonPrintKitchen.Enabled)
            {
                buttonPrintKitchen.PerformClick();
            }
        }

        private void ButtonThirdTab_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 2;
        }

        private void MenuList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The history panel is enabled when a row is selected, but it is not disabled here
            // when the selection clears.
            if (listViewPays.SelectedItems.Count > 0)
            {
                panel_history_action.Enabled = true;
            }
        }

        private void SystemInfo_Click(object sender, EventArgs e)
        {
            // The form receives copies of the four status texts as they read at the moment of the
            // click.
            FormThongtinhethong form = new FormThongtinhethong();
            form.thongtin_ip = toolStripStatusLabelIP.Text;
            form.thongtin_tablet = label_trangthai_ketnoi_dienthoai.Text;
            form.thongtin_mayin = toolStripStatusLabelPrinter.Text;
            form.thongtin_ngaygio = toolStripStatusLabelClock.Text;
            showForm(form);
        }

        private void EmptyHandler3(object sender, EventArgs e)
        {
        }

        private void EmptyHandler4(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Gets and sets areaClickHandler directly.
        /// </summary>
        public EventHandler are_click
        {
            get { return areaClickHandler; }
            set { areaClickHandler = value; }
        }

        private void ButtonSyncPay_Click(object sender, EventArgs e)
        {
            // Running sendpaysync_server on a background thread keeps its network waits and pauses
            // off the UI thread, and the thread does not keep the process alive at exit.
            Thread thread = new Thread(new ThreadStart(sendpaysync_server));
            thread.IsBackground = true;
            thread.Start();
        }

        private void ButtonResetSync_Click(object sender, EventArgs e)
        {
            db.setdefaultflagPaysync0();
        }

        private void ButtonSyncStatus_Click(object sender, EventArgs e)
        {
            // Uses the same background-thread pattern as ButtonSyncPay_Click, here for the status
            // post.
            Thread thread = new Thread(new ThreadStart(sendstatus_sync_server));
            thread.IsBackground = true;
            thread.Start();
        }

        private void EmptyHandler5(object sender, EventArgs e)
        {
        }

        private void EmptyHandler6(object sender, EventArgs e)
        {
        }

        private void ToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        private void Panel_Paint(object sender, PaintEventArgs e)
        {
        }

        private void EmptyHandler7(object sender, EventArgs e)
        {
        }
    }
}
