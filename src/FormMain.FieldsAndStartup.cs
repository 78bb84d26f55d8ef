using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Drawing;
using System.IO;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace talvozo
{
    public delegate void DoneTimeHandler();

    public partial class FormMain : Form
    {
        public static string AppPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
        public static string DataPath = AppPath + "\\";
        public static InfoAdapter db = new InfoAdapter();

        public static string ID_wan = "";
        public static string Ten_goi_cuoc = "";
        public static int sysPackage;
        public static string sysType = "";

        public static string billPrinter = "default";
        public static int billPaper_width = 80;
        public static string kitchenPrinter = "default";
        public static string kitchenPrinter1 = "default";
        public static string kitchenPrinter2 = "default";
        public static string kitchenPrinter3 = "default";
        public static string kitchenPrinter4 = "default";
        public static string kitchenPrinter5 = "default";
        public static int kitchenPrintMode;
        public static int billNum = 1;
        public static int billReset;
        public static string[] customBPrinters = new string[0];
        public static string[] customKPrinters = new string[0];

        public static int iStatusMode = 1;
        public static string[] UserPrivilege = new string[7];
        public static bool[] TabletPrivilege = new bool[5];

        public static int loginCode = -1;
        public static int loginType = -1;
        public static string loginName = "";
        public static int accessCode = -1;
        public static int accessType = -1;
        public static string accessName = "";

        public static int curTableSelect = -1;
        public static Table curTable;
        public static bool bUpdateLog = true;
        public static bool BoolUseTabArea;
        public static bool bTextLog;
        public static bool bPatch;
        public static List<string> aScript;

        public string TenWan = "";
        public string DiachiWan = "";
        public string DT_Wan = "";
        public string CellPhone_connetAuthor = "";
        public Image sysLogo;
        public bool printlogo;
        public bool flag_billpreview;
        private int nMultiConnect;
        private string sPubnubData = "";
        public bool Bool_pulic_showbill_and_commnd;
        public List<string> aQuote;

        private int itemsMoney, elapsedMinutes, categoryPage;
        private string elapsedText = "", totalFormat = "", storeWarnText = "";
        private bool menuShown;

        private int billLayout, printTableId, printBillNo, printPayType, printPayId, printAmountGiven;
        private string printStaffOrTable = "", printTextTitle = "", printTextSubtitle = "";
        private bool cafePrintBill, cafePrintDrink;
        private string cafeAreaName = "";

        private int kitchenTable, kitchenUserId, kitchenSlipNo;
        private bool kitchenMergeSlip, kitchenAddition, kitchenNumberTicket;
        private string kitchenMergeTitle = "", kitchenSlotPrinter = "";
        private string[] kitchenItemPrinters;

        private string sqlT = "", sqlScd = "";
        private DateTime sqlTF;
        private string[] sqlCs = defaultCategorys.Split('|');
        private bool useCurrentTime, reportMenuDetail;

            private DateTime lastBackupCheck;

        private void MainForm_Load(object sender, EventArgs e)
        {
            upgradeDatabase();
            LoadAreaWideConfig();
            CreateTableAndArea(BoolUseTabArea);
            LoadMenuCategorys();
            showTodayPays(-1);
            showTodayLogs();
            toolStripStatusLabelPrinter.Text = getPrinterList();
            printlogo = db.getConfigInt("logoPrint") == 1;
            StartNetwork();
            KeyPreview = true;
            // Without a window manager (Mono, Xvfb) Maximized is not applied: take the screen's working area.
            if (WindowState == FormWindowState.Maximized && Width < Screen.FromControl(this).WorkingArea.Width)
                Bounds = Screen.FromControl(this).WorkingArea;
            statusStrip.Visible = true;
            // The menu stays disabled until start-up has finished; nobody is logged in yet, so
            // BÁO CÁO, QUẢN LÝ and CÀI ĐẶT stay off as after a logout.
            mainMenu.Enabled = true;
            reportToolStripMenuItem.Enabled = false;
            managementToolStripMenuItem.Enabled = false;
            settingsToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Upgrades an older data.db once, by the version stored in the file itself.
        /// </summary>
        public static void upgradeDatabase()
        {
            int version = db.ExecuteGetInt("pragma user_version;", 0);
            if (version >= databaseVersion)
                return;
            if (version < 13)
                db.fixDataForV13();
            if (version < 15)
                db.fixDataForV15();
            db.ExecuteNonQuery("pragma user_version=" + databaseVersion + ";");
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            toolStripStatusLabelClock.Text = now.ToString("dd/MM/yyyy hh:mm:ss tt");
            updateTimeStatus(now);
            if ((now - lastBackupCheck).TotalHours >= 1)
            {
                lastBackupCheck = now;
                FileAdapter.CheckDoBackup();
            }
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer1.Stop();
            if (listenSocket != null)
                listenSocket.Close();
        }

        private void MainForm_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            // The areas take their width from the table panel, so they are laid out again.
            if (Created && WindowState != FormWindowState.Minimized && Area_wide_pixel_final <= 0)
                CreateTableAndArea(BoolUseTabArea);
        }

        /// <summary>
        /// Writes one row of the activity log; the log list is rebuilt on its next show.
        /// </summary>
        public void WriteImpLogs(int type, string content, int userCode)
        {
            db.ExecuteNonQuery("insert into logs (time,type,content,user) values (@p0,@p1,@p2,@p3);", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), type, content, userCode);
            bUpdateLog = true;
        }

        /// <summary>
        /// Gold-hour and hour-price levels of the window holding now (0 outside them), and whether
        /// now lies in the event period (time of day only when frameTime is set).
        /// </summary>
        public void updateTimeStatus(DateTime now)
        {
            int hm = now.Hour * 100 + now.Minute;
            if (inHourWindow(hm, startHour1, endHour1))
                goldStatus = db.getConfigInt("GoldHour_1");
            else if (inHourWindow(hm, startHour2, endHour2))
                goldStatus = db.getConfigInt("GoldHour_2");
            else
                goldStatus = 0;
            if (inHourWindow(hm, startTime1, endTime1))
                hourStatus = db.getConfigInt("HourHour_1");
            else if (inHourWindow(hm, startTime2, endTime2))
                hourStatus = db.getConfigInt("HourHour_2");
            else
                hourStatus = 0;
            if (frameTime)
                eventStatus = now.TimeOfDay >= startTime.TimeOfDay && now.TimeOfDay < endTime.TimeOfDay;
            else
                eventStatus = now >= startTime && now < endTime;
        }

        // HHmm window; an end before the start runs past midnight, equal ends mean no window.
        private static bool inHourWindow(int hm, int start, int end)
        {
            if (start == end)
                return false;
            if (start < end)
                return hm >= start && hm < end;
            return hm >= start || hm < end;
        }

        /// <summary>
        /// The text without its Vietnamese marks, keeping only ASCII characters.
        /// </summary>
        public static string getASCIIOnly(string text)
        {
            if (text == null)
                return "";
            string decomposed = text.Replace('đ', 'd').Replace('Đ', 'D').Normalize(NormalizationForm.FormD);
            StringBuilder sb = new StringBuilder();
            foreach (char c in decomposed)
            {
                if (c < 128)
                    sb.Append(c);
            }
            return sb.ToString();
        }

        // The "adminverify" value is kept in the maker's own encoding, which is not decoded here;
        // the text is handed back as stored (nothing reads adminVerify).
        private string EncryptDecryptCMS(string text, string key, bool encrypt)
        {
            return text;
        }

        /// <summary>
        /// Enables or disables the table action buttons; showmode shows or hides the action bar and
        /// the bill detail.
        /// </summary>
        public void SwitchEntryButtons(bool on, bool showmode)
        {
            foreach (Control control in panel9.Controls)
                control.Enabled = on;
            panel9.Visible = showmode;
            tableLayoutPanelBillMain.Visible = showmode;
        }

        private void buttonReflesh(bool tables, bool pays)
        {
            if (tables)
                CreateTableAndArea(BoolUseTabArea);
            if (pays)
                showTodayPays(-1);
        }

        private void databaseMenu(bool on)
        {
            toolStripMenuItemSystem_MaintenanceData.Enabled = on;
        }
    }
}
