/*
 * Builds the main point-of-sale window. The constructor loads state in a fixed order: shop details
 * from a license file, then printer settings, then custom printer lists, then values from the
 * configs table. The table values are privilege strings, tablet rights, two pairs of hour ranges,
 * a start/end time frame and connection flags. It then fills the status bar with local IP
 * addresses and connection state. Every file read sits in its own try block with an empty catch,
 * so a missing or malformed file leaves the matching fields at their earlier values and startup
 * carries on. The click handlers put the shared table control into pick modes through static
 * ControlTable fields and curTableUnit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Net;
using System.Net.Sockets;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using System.Data.SQLite;
using System.Threading;
using Newtonsoft.Json;

namespace talvozo
{
    public partial class FormMain : Form
    {
        private const int defaultLimit = 10;
        public const int databaseVersion = 21;
        /// <summary>
        /// Pipe-separated list that ends with a pipe, so String.Split('|') on it gives an empty
        /// last element after the eight names.
        /// </summary>
        public const string defaultCategorys = "Cà phê|Lipton - Trà|Nước đóng chai|Nước hộp lon|Sinh tố|Điểm tâm|Hải sản|Thứ khác|";
        /// <summary>
        /// Pipe-separated with no trailing pipe, so splitting on '|' gives exactly twelve entries.
        /// </summary>
        public const string defaultExtras = "Ít|Nhiều|Không|Có|Đá|Sữa|Đường|Gừng|Nóng|Lạnh|Ngọt|Chua";
        public const string defaultRights = "0|123|123456|123456789";
        private String stringField1;
        private int intField1;
        public Boolean fastOrder = false;
        public static int Area_wide_pixel;
        public static int Area_wide_pixel_final;
        public static int Table_wide_level;
        public static Boolean fast_showmenu = false;
        public static Boolean fast_printoder = false;

        private Socket outcomingSocket;
        List<DoiTuong_Socket> DSDT;
        /// <summary>
        /// Shared across the application; TransferOrder_Click and SelectTableForAction_Click read
        /// its uname and umode, so it must be set before either handler runs or they throw
        /// NullReferenceException.
        /// </summary>
        public static UnitInfo curTableUnit;

        /// <summary>
        /// Filled from the PrintBillSave config row in the constructor; a stored 0 is replaced by 2
        /// and written back.
        /// </summary>
        public static int nPrintBill;
        public static int nPrinttem;

        private String stringField13 = "";
        /// <summary>
        /// The initializer runs before the constructor body and uses the static AppPath, so AppPath
        /// must already be valid; the trailing backslash lets a file name be appended directly.
        /// </summary>
        public string folder_path = (AppPath + "\\img_cms\\");
        private IContainer components = null;
        private Button button1;
        private Button button2;
        private Button button3;
        private Button button4;
        private Button button5;
        private Button button6;
        private Button button7;
        private Button button8;
        private Button button9;
        private Button button10;
        private Button button11;
        private Button button12;
        private Button button13;
        private Button button14;
        private Button button15;
        private ToolStripMenuItem menuItem1;
        private ToolStripMenuItem menuItem2;
        private ToolStripMenuItem menuItem3;
        private ToolStripMenuItem menuItem4;
        private ToolStripMenuItem menuItem5;
        private ToolStripMenuItem menuItem6;
        private ToolStripMenuItem menuItem7;
        private ToolStripMenuItem menuItem8;
        private ToolStripMenuItem menuItem9;
        private ToolStripMenuItem menuItem10;

        public FormMain()
        {
            licenseField5 = "";
            licenseField6 = "";
            stringField9 = "";
            // Default value that is kept only when the adminverify config string is empty;
            // otherwise it is replaced by the EncryptDecryptCMS result further down.
            adminVerify = "users from tables";
            // Starting font, checked later by building test fonts; any exception there switches it
            // to Tahoma.
            fontName = "Times New Roman";
            DSDT = new List<DoiTuong_Socket>();
            flag5 = true;
            stringArray2 = new string[10];
            stringField6 = 1.ToString();
            stringField3 = "";
            // Records when this form instance was created.
            startupTime = DateTime.Now;
            intField9 = -1;
            intField14 = -1;
            stringField11 = "";
            stringField12 = "";
            stringField10 = "";
            // Must come after the field defaults above and before any use of statusStrip, mainMenu
            // or the labels, which exist only once the designer code has run.
            InitializeComponent();
            // Publishes this instance through the static fm so other classes can reach the form; a
            // second FormMain would overwrite it.
            fm = this;
            
            
            // The socket and UI delegates are created once here and kept in fields for the accept,
            // receive and UI-update paths.
            asyncCallback1 = new AsyncCallback(DeviceAccepted);
            asyncCallback2 = new AsyncCallback(DeviceDataReceived);
            uiCallback1 = new DeviceCountHandler(ShowDeviceCount);
            doneTimeCallback = new DoneTimeHandler(ShowDoneTime);
            uiCallback2 = new DeviceMessageHandler(ShowDeviceMessage);

            // A newly built form is enabled, so this starts the main menu disabled.
            mainMenu.Enabled = !this.Enabled;


            String line;
            int printerLine;
            StreamReader configReader;
            int licenseLine;
            StreamReader fileReader;

            // Copies the left padding into the right slot, so the status strip gets equal side
            // padding while top and bottom stay unchanged.
            statusStrip.Padding = new Padding
                (
                statusStrip.Padding.Left,
                statusStrip.Padding.Top,
                statusStrip.Padding.Left,
                statusStrip.Padding.Bottom
                );

            // Any failure opening or reading the license file is swallowed, so TenWan and the
            // other shop fields keep whatever they held and startup continues.
            try
            {
                // DataPath is joined by plain concatenation, so it must already end with a
                // directory separator.
                fileReader = new StreamReader(DataPath + "dcms.lic");
                try
                {
                    licenseLine = 0;
                    // Only the first eight lines are used, in order: shop name, address, phone,
                    // author contact, two license fields, ID and plan name; reading line nine
                    // stops the loop.
                    while ((line = fileReader.ReadLine()) != null)
                    {
                        licenseLine++;
                        if (licenseLine <= 8)
                        {
                            switch (licenseLine)
                            {
                                case 1:
                                    {
                                        TenWan = line;
                                        continue;
                                    }
                                case 2:
                                    {
                                        DiachiWan = line;
                                        continue;
                                    }
                                case 3:
                                    {
                                        DT_Wan = line;
                                        continue;
                                    }
                                case 4:
                                    {
                                        CellPhone_connetAuthor = line;
                                        continue;
                                    }
                                case 5:
                                    {
                                        licenseField5 = line;
                                        continue;
                                    }
                                case 6:
                                    {
                                        licenseField6 = line;
                                        continue;
                                    }
                                case 7:
                                    {
                                        ID_wan = line;
                                        continue;
                                    }
                                case 8:
                                    {
                                        Ten_goi_cuoc = line;
                                        continue;
                                    }
                                default:
                                    {
                                        continue;
                                    }
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                finally
                {
                    if (fileReader != null)
                    {
                        fileReader.Dispose();
                    }
                }
            }
            catch
            {
            }
            // The ASCII-only form of the shop name is later passed as the key argument to
            // EncryptDecryptCMS for the adminverify value, so the license's first line feeds that
            // call.
            shopNameAscii = getASCIIOnly(TenWan);

            try
            {
                // A missing or unreadable logo.png leaves sysLogo unchanged.
                sysLogo = System.Drawing.Image.FromFile(Path.Combine(FormMain.AppPath, "logo.png"));
            }
            catch
            {
                ;
            }

            try
            {
                configReader = new StreamReader(DataPath + "drsm.prt");
                try
                {
                    printerLine = 0;
                    while ((line = configReader.ReadLine()) != null)
                    {
                        printerLine++;
                        if (printerLine <= 11)
                        {
                            switch (printerLine)
                            {
                                case 1:
                                    {
                                        billPrinter = line;
                                        continue;
                                    }
                                case 2:
                                    {
                                        billPaper_width = Convert.ToInt32(line);
                                        continue;
                                    }
                                case 3:
                                    {
                                        kitchenPrinter = line;
                                        continue;
                                    }
                                case 4:
                                    {
                                        kitchenPrinter1 = line;
                                        continue;
                                    }
                                case 5:
                                    {
                                        kitchenPrinter2 = line;
                                        continue;
                                    }
                                case 6:
                                    {
                                        kitchenPrinter3 = line;
                                        continue;
                                    }
                                case 7:
                                    {
                                        kitchenPrinter4 = line;
                                        continue;
                                    }
                                case 8:
                                    {
                                        kitchenPrinter5 = line;
                                        continue;
                                    }
                                case 9:
                                    {
                                        kitchenPrintMode = Convert.ToInt32(line);
                                        continue;
                                    }
                                case 10:
                                    {
                                        billNum = Convert.ToInt32(line);
                                        continue;
                                    }
                                case 11:
                                    {
                                        billReset = Convert.ToInt32(line);
                                        continue;
                                    }
                                default:
                                    {
                                        continue;
                                    }
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                finally
                {
                    if (configReader != null)
                    {
                        configReader.Dispose();
                    }
                }
            }
            catch
            {
            }
            // Shared buffer that is reset before each of the two printer-list reads.
            String printerList = "";
            
            try
            {
                // Blank lines and lines starting with ';' are skipped, and the rest are joined
                // with '\n' and then split. For example, "A", ";note", "", "B" gives ["A","B"]. A
                // file with no usable lines yields a single empty string, and lines of only spaces
                // are kept.
                fileReader = new StreamReader(DataPath + "cbps.txt");
                try
                {
                    printerList = "";
                    while ((line = fileReader.ReadLine()) != null)
                    {
                        if (line == "" || line.StartsWith(";"))
                        {
                            continue;
                        }
                        if (printerList != "")
                        {
                            printerList = printerList + "\n";
                        }
                        printerList = printerList + line;
                    }
                    customBPrinters = printerList.Split(new char[] { '\n' });
                }
                finally
                {
                    if (fileReader != null)
                    {
                        fileReader.Dispose();
                    }
                }
            }
            catch
            {
            }


            try
            {
                // Same filtering as the bill-printer list, applied to cps.txt and stored in
                // customKPrinters; a missing file leaves customKPrinters untouched.
                configReader = new StreamReader(DataPath + "cps.txt");
                try
                {
                    printerList = "";
                    while ((line = configReader.ReadLine()) != null)
                    {
                        if (line == "" || line.StartsWith(";"))
                        {
                            continue;
                        }
                        if (printerList != "")
                        {
                            printerList = printerList + "\n";
                        }
                        printerList = printerList + line;
                    }
                    customKPrinters = printerList.Split(new char[] { '\n' });
                }
                finally
                {
                    if (configReader != null)
                    {
                        configReader.Dispose();
                    }
                }
            }
            catch
            {
            }

            // check this computer had installed this font ?
            try
            {
                // Builds both a regular and a bold font at 8pt and disposes them at once; only an
                // exception from either one triggers the Tahoma fallback.
                using (Font testFont = new Font(fontName, 8f, FontStyle.Regular, GraphicsUnit.Point))
                {
                    using (Font testFont2 = new Font(fontName, 8f, FontStyle.Bold, GraphicsUnit.Point))
                    {
                    }
                }
            }
            catch
            {
                fontName = "Tahoma";
            }
            db.checkResetBillPrintNum(false);

            db.checkResetKitchenPrintVars(false);

            iStatusMode = db.ExecuteGetInt("select number from configs where key='statusmode';", 1);

            // check config
            nPrintBill = db.ExecuteGetInt("select number from configs where key='PrintBillSave';", 0);
            // A value of 0 is treated as unset: a PrintBillSave row with number 2 is inserted and
            // used for this run.
            if (nPrintBill == 0)
            {
                db.ExecuteNonQuery("insert into configs (key,number) values('PrintBillSave',2);");
                nPrintBill = 2;
            }

            // Slot 0 is always all zeros and is never stored; slots 1 to 6 hold nine-character
            // strings of '0' and '1'.
            UserPrivilege[0] = "000000000";
            // On first run (PrivilegeVersion 0), defaults for slots 1 to 6 are written as rows
            // keyed "1_Privilege" to "6_Privilege", with i=3 giving key '3_Privilege' and
            // '111110000'. PrivilegeVersion is then set to 1 so later starts take the else branch.
            if (db.getConfigInt("PrivilegeVersion") == 0)
            {
                UserPrivilege[1] = "111111111";
                UserPrivilege[2] = "111111100";
                UserPrivilege[3] = "111110000";
                UserPrivilege[4] = "110000000";
                UserPrivilege[5] = "000000000";
                UserPrivilege[6] = "000000000";

                for (int i = 1; i <= 6; i++)
                {
                    db.ExecuteNonQuery("insert into configs (key,number,string) values('" + i + "_Privilege',0,'" + UserPrivilege[i] + "');");
                }
                db.ExecuteNonQuery("insert into configs (key,number,string) values('PrivilegeVersion',1,NULL);");
            }
            else
            {
                // Stored strings are taken as they are, with no length or character check.
                UserPrivilege[1] = db.getConfigString("1_Privilege");
                UserPrivilege[2] = db.getConfigString("2_Privilege");
                UserPrivilege[3] = db.getConfigString("3_Privilege");
                UserPrivilege[4] = db.getConfigString("4_Privilege");
                UserPrivilege[5] = db.getConfigString("5_Privilege");
                UserPrivilege[6] = db.getConfigString("6_Privilege");
            }
            
// Tablets
            String tabletRights = db.getConfigString("Tablet_Privilege");
            // An empty value is replaced by five zeros and saved, so the indexing below has a
            // string to work on.
            if ( tabletRights == "" )
            {
                tabletRights = "00000";
                db.ExecuteNonQuery("insert into configs (key,number,string) values('Tablet_Privilege',0,'" + tabletRights + "');");
            }
            
            // Characters 0 to 3 are read without a length check, so a stored string must have at
            // least four characters. Only index 4 is guarded, and a four-character string gives
            // false for the fifth flag.
            TabletPrivilege[0] = (tabletRights[0] == '1');
            TabletPrivilege[1] = (tabletRights[1] == '1');
            TabletPrivilege[2] = (tabletRights[2] == '1');
            TabletPrivilege[3] = (tabletRights[3] == '1');
            TabletPrivilege[4] = (tabletRights.Length < 5) ? false : (tabletRights[4] == '1');

            // Captured once, so the default start/end times and updateTimeStatus all see the same
            // instant.
            DateTime now = DateTime.Now;


            // hour
            String hourRange = db.getConfigString("GoldHour_1").Replace(":", "");
            if (hourRange == "")
            {
                startHour2 = endHour2 = startHour1 = endHour1 = 0;
            }
            else
            {
                startHour1 = Convert.ToInt32(hourRange.Substring(0, 4));
                endHour1 = Convert.ToInt32(hourRange.Substring(5, 4));
                // Read only when GoldHour_1 is set, so GoldHour_2 must then be present and at
                // least nine characters long after the colons are removed, or Substring throws out
                // of the constructor.
                hourRange = db.getConfigString("GoldHour_2").Replace(":", "");
                startHour2 = Convert.ToInt32(hourRange.Substring(0, 4));
                endHour2 = Convert.ToInt32(hourRange.Substring(5, 4));
            }
                
            // time
            hourRange = db.getConfigString("HourHour_1").Replace(":", "");
            if (hourRange == "")
            {
                startTime1 = endTime1 = startTime2 = endTime2 = 0;
            }
            else
            {
                startTime1 = Convert.ToInt32(hourRange.Substring(0, 4));
                endTime1 = Convert.ToInt32(hourRange.Substring(5, 4));
                hourRange = db.getConfigString("HourHour_2").Replace(":", "");
                startTime2 = Convert.ToInt32(hourRange.Substring(0, 4));
                endTime2 = Convert.ToInt32(hourRange.Substring(5, 4));
            }

            // time long
            String start_t = db.getConfigString("starttime");
            String end_t = db.getConfigString("endtime");
            // If either string is empty, both ends of the frame collapse to the current time.
            if (start_t == "" || end_t == "")
            {
                startTime = endTime = now;
            }
            else
            {
                // Both strings must match "dd/MM/yyyy HH:mm" exactly; any other layout makes
                // ParseExact throw a FormatException out of the constructor.
                startTime = DateTime.ParseExact(start_t, "dd/MM/yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture);
                endTime = DateTime.ParseExact(end_t, "dd/MM/yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture);
            }

            // Uses the number column of the same "starttime" row whose string column holds the
            // start time; only a value of exactly 1 sets frameTime.
            frameTime = db.getConfigInt("starttime") == 1;
            // Called only after all hour ranges, times and frameTime are loaded, so it works on
            // this run's values.
            updateTimeStatus(now);
            // Shows the first two license lines joined by "  -  "; if the license file was
            // missing, whatever TenWan and DiachiWan held is shown.
            labelShopInfo.Text = TenWan + "  -  " + DiachiWan;
            String adminVerifyConfig = db.getConfigString("adminverify");
            if (adminVerifyConfig != "")
            {
                adminVerify = EncryptDecryptCMS(adminVerifyConfig, shopNameAscii, false);
            }
            String ipText;
            try
            {
                ipText = "IP";
                IPAddress[] addressArray = Dns.GetHostAddresses(Dns.GetHostName());
                int index = 0;
                while (true)
                {
                    if (index >= addressArray.Length)
                    {
                        break;
                    }
                    IPAddress address = addressArray[index];
                    String addressText = address.ToString();
                    if (addressText.Length > 6 && addressText.Length < 16)
                    {
                        ipText = ipText + " " + addressText;
                    }
                    index++;
                }
            }
            catch
            {
                // Any DNS failure replaces the whole list with an error text instead of a partial
                // list.
                ipText = "Lỗi nhận IP";
            }
            statusLabelIP.Text = ipText;
            // The multiconnect row supplies two values: its number column goes to nMultiConnect
            // and its string column to sPubnubData.
            syncServer = db.getConfigInt("syncserver");
            nMultiConnect = db.getConfigInt("multiconnect");
            sPubnubData = db.getConfigString("multiconnect");
            // syncServer wins over nMultiConnect; when both are 0 the label keeps its designer
            // text.
            if (syncServer > 0)
            {
                statusLabelConnect.Text = "Đã kích hoạt quản lý qua mạng";
            }
            else if (nMultiConnect > 0)
            {
                statusLabelConnect.Text = "Đã kích hoạt kết nối mở rộng";
            }
        }

        /// <summary>
        /// Runs through doneTimeCallback and stamps the label with the time at the moment of the
        /// call; the prefix has no space before the time.
        /// </summary>
        private void ShowDoneTime()
        {
            labelDoneTime.Text = "Xong luc" + DateTime.Now.ToLongTimeString();
        }

        private void FilterButton_Click(object sender, EventArgs e)
        {
            // The cast assumes the handler is attached only to Button controls; any other sender
            // throws InvalidCastException.
            Button button = (Button)sender;
            // Clears the search box only when it holds text, then gives it focus before the
            // category menu for the clicked button is shown.
            if (textBoxFind.TextLength > 0)
            {
                textBoxFind.Clear();
            }
            textBoxFind.Focus();
            showCategoryMenu(button);
        }

        private void BackToMenu_Click(object sender, EventArgs e)
        {
            SwitchMenu(false);
        }

        /// <summary>
        /// OK puts the table control into pick mode with action 0 and switches to the first tab, so
        /// the next table chosen becomes the target. Cancel calls cancelTableAction instead.
        /// </summary>
        private void TransferOrder_Click(object sender, EventArgs e)
        {
            // The prompt is built from curTableUnit, so a table must already be selected when this
            // runs.
            String message = "Hãy chọn " + curTableUnit.uname + " cần chuyển / nhập vào";
            DialogResult result = MessageBox.Show(message, "Chuyển/gộp oder", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (result == DialogResult.OK)
            {
                ControlTable.activeTable = curTableSelect;
                ControlTable.activeMode = curTableUnit.umode;
                // Action 0 marks a transfer/merge pick, which tells it apart from the action 1 set
                // by SelectTableForAction_Click.
                ControlTable.tableAction = 0;
                tabControl1.SelectedIndex = 0;
            }
            else
            {
                cancelTableAction();
            }
        }

        /// <summary>
        /// Same setup as the OK path of TransferOrder_Click, but with action 1, no confirmation
        /// dialog and no tab switch.
        /// </summary>
        private void SelectTableForAction_Click(object sender, EventArgs e)
        {
            ControlTable.activeTable = curTableSelect;
            ControlTable.activeMode = curTableUnit.umode;
            ControlTable.tableAction = 1;
        }

        private void EmptyAction_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Set in the constructor to the newest instance and read by other code as the
        /// application's main form.
        /// </summary>
        public static FormMain fm;

        private ToolStripMenuItem menuItem15;
        private ToolStripMenuItem menuItem16;
        private ToolStripMenuItem menuItem17;
        private ToolStripMenuItem menuItem18;
        private ToolStripMenuItem menuItem19;
        private ToolStripMenuItem menuItem20;
        private ToolStripMenuItem menuItem21;
        private ToolStripMenuItem menuItem22;
        private ToolStripMenuItem menuItem23;
        private ToolStripMenuItem menuItem24;
        private ToolStripMenuItem menuItem25;
        private ToolStripMenuItem menuItem26;
        private ToolStripMenuItem menuItem27;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        /// <summary>
        /// This and the other arrow members below are read-only aliases that return the designer
        /// controls under the names the constructor uses; each read returns the current designer
        /// field.
        /// </summary>
        private Label labelShopInfo => labelResInfo;
        private Label label9;
        private Label label10;
        private ListView listView1;
        private ToolStripMenuItem menuItem28;
        private ToolStripMenuItem menuItem29;
        private MenuStrip mainMenu => menuStripMain;
        private ToolStripMenuItem menuItem30;
        private ToolStripMenuItem menuItem31;
        private ToolStripMenuItem menuItem32;
        private ToolStripMenuItem menuItem33;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private Panel panel6;
        private Panel panel7;
        private ToolStripMenuItem menuItem34;
        private ToolStripMenuItem menuItem35;
        private PrintDocument printDocument1;
        private PrintDocument printDocument2;
        private ToolStripMenuItem menuItem36;
        private ToolStripMenuItem menuItem37;
        private ToolStripMenuItem menuItem38;
        private ToolStripMenuItem menuItem39;
        private ToolStripMenuItem menuItem40;
        private ToolStripMenuItem menuItem41;
        private SplitContainer splitContainer;
        private StatusStrip statusStrip;
        private ToolStripMenuItem menuItem42;
        private TableLayoutPanel tableLayoutPanel;
        public TextBox textBoxFind;
        private ToolStripMenuItem menuItem43;
        private ToolStripMenuItem menuItem44;
        private System.Windows.Forms.Timer timer;
        private ToolStripMenuItem menuItem45;
        private ToolStripMenuItem menuItem46;
        private ToolStripSeparator separator1;
        private ToolStripSeparator separator2;
        private ToolStripSeparator separator3;
        private ToolStripSeparator separator4;
        private ToolStripSeparator separator5;
        private ToolStripSeparator separator6;
        private ToolStripSeparator separator7;
        private ToolStripSeparator separator8;
        private ToolStripSeparator separator9;
        private ToolStripSeparator separator10;
        private ToolStripStatusLabel statusLabel1;
        private ToolStripStatusLabel statusLabel2;
        private ToolStripStatusLabel statusLabelConnect => toolStripStatusLabelSync;
        private ToolStripStatusLabel statusLabel3;
        private ToolStripStatusLabel statusLabel4;
        private ToolStripMenuItem menuItem47;
        private ToolStripMenuItem menuItem48;
        private CheckBox checkBox1;
        private PrintDocument printDocument3;
        private PrintDocument printDocument4;
        private Label labelDoneTime => labelReports_Last;
        private Panel panel8;
        private ToolStripMenuItem menuItem49;
        private ToolStripMenuItem menuItem50;
        private ToolStripMenuItem menuItem51;
        private ToolStripMenuItem menuItem52;
        private ToolStripMenuItem menuItem53;
        private TabControl tabControlMain;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private Button button16;
        private TabPage tabPage4;
        private Button button17;
        private Panel panel9;
        private ToolStripMenuItem menuItem54;
        private ToolStripStatusLabel statusLabel5;
        private ToolStripStatusLabel statusLabelIP => toolStripStatusLabelIP;
        private TabPage tabPage5;
        private TabControl tabControl2;
        private TabPage tabPage6;
        private TabControl tabControl3;
        private TabPage tabPage7;
        private Panel panel10;
        private Panel panel11;
        private Panel panel12;
        private Panel panel13;
        private Label label11;
        private Button button18;
        private Panel panel14;
        private Button button19;
        private Label label12;
        private Button button20;
        private Button button21;
        private Button button22;
        private Panel panel15;
        private Button button23;
        private Button button24;
        private Button button25;
        private Button button26;
        private Button button27;
        private Button button28;
        private System.Windows.Forms.Panel panel16;
        private Button button29;
        private System.Windows.Forms.ImageList imageList;
        private ToolStripMenuItem menuItem55;
        private Label label13;
        private Label label14;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private FlowLayoutPanel flowPanel3;
        private Panel panel17;
        private Button button30;
        private Button button31;
        private Button button32;
        private Button button33;
        private Label label15;
        private ListView listView2;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader15;
        private ColumnHeader columnHeader16;
        private ColumnHeader columnHeader17;
        private Button button34;
        private CheckBox checkBox2;
        /// <summary>
        /// The delegate fields below are assigned once in the constructor and hold the socket
        /// callbacks and the UI handlers.
        /// </summary>
        private EventHandler areaClickHandler;
        private System.AsyncCallback asyncCallback1;
        private System.AsyncCallback asyncCallback2;
        private DeviceCountHandler uiCallback1;
        private DeviceMessageHandler uiCallback2;
        private DoneTimeHandler doneTimeCallback;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private Boolean flag1;
        private int syncServer;
        private int intField2;
        private int intField3;
        private int intField4;
        private int intField5;
        private int intField6;
        private int intField7;
        private int intField8;
        private String stringField2;
        private Boolean flag2;
        private Boolean flag3;
        private Boolean flag4;
        private Thread workerThread;
        private Boolean flag5;
        private Boolean flag6;
        private Boolean flag7;
        private int intField9;
        private Boolean flag8;
        private int intField10;
        private int intField11;
        private int intField12;
        private int intField13;
        private string[] stringArray1;
        private String[] stringArray2;
        private string stringField3;
        private Boolean flag9;
        private Boolean flag10;
        private DateTime cafeTime;
        private String stringField4, stringField5;
        /// <summary>
        /// The start and end hour fields hold times as HHMM integers, with 8:00 stored as 800 and
        /// 11:30 as 1130. All four in each group are 0 when the config is empty.
        /// </summary>
        public static int startHour1;
        public static int startHour2;
        /// <summary>
        /// Start of the configured time frame, or the construction time when either frame string is
        /// missing; paired with endTime.
        /// </summary>
        public static DateTime startTime;
        public static int startTime1;
        public static int startTime2;
        private String stringField6;
        private List<String> printTextLines;
        private String stringField7, stringField8, stringField9, licenseField5, adminVerify;
        private int intField14;
        private String stringField10, shopNameAscii, licenseField6;
        private int intField15;
        private DateTime startupTime;
        public static int endHour1;
        public static int endHour2;
        public static DateTime endTime;
        public static int endTime1;
        public static int endTime2;
        public static Boolean eventStatus;
        public FormPay fPay;
        public static int goldStatus;
        public static int hourStatus;
        /// <summary>
        /// True only when the starttime row's number column is 1; set before updateTimeStatus is
        /// called.
        /// </summary>
        public static Boolean frameTime;
        private int intField16;
        private String stringField11;
        private String[] stringArray3;
        private OMItem[] kitchenItems;
        private string stringField12;

        private int intField17;
        private ControlOItem[] tableOrderItems;
        private ControlMItem menuItemControl;
        public string image_name;
        
        private string[] stringArray4;
        private ControlOItem orderItemControl;
        public int idhoadon_intem;
        
        private string fontName;
        private ToolStripMenuItem menuItem11;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem menuItem12;
        private ToolStripMenuItem menuItem13;
        private ToolStripMenuItem menuItem14;
        private FlowLayoutPanel flowPanel1;
        private FlowLayoutPanel flowPanel2;
    }
}
