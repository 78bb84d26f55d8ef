/*
 * Shows and saves the program's general settings, all kept as rows of a `configs` key table
 * reached through `FormMain.db`. The constructor reads each key into a control; any missing key is
 * first inserted with a default. It also keeps snapshots of a few values. `Button3_Click` writes
 * everything back, comparing with those snapshots to decide which extra updates and `FormMain`
 * refreshes to run. The check-box handlers keep dependent controls consistent and confirm risky
 * changes while the dialog is open.
 */
namespace talvozo
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormOption : Form
    {
        private const int CS_DROPSHADOW = 0x20000;
        private Button Button3;
        private Button Button4;
        private CheckBox CheckBoxAltVat;
        private CheckBox checkBoxEndSessCom;
        private CheckBox CheckBox1;
        private CheckBox CheckBoxHideResAddr;
        private CheckBox CheckBoxHideResName;
        private CheckBox CheckBoxHideZero;
        private CheckBox CheckBoxInEnglish;
        private CheckBox CheckBoxLockSumBill;
        private CheckBox CheckBoxShowPrevBill;
        private CheckBox CheckBoxShowResTel;
        private CheckBox CheckBoxSplitSub;
        private CheckBox CheckBoxToCust;
        private CheckBox CheckBoxToModi;
        private ComboBox ComboBox2;
        private ComboBox ComboBox4;
        private ComboBox cbbStatusMode;
        private GroupBox GroupBox1;
        private Label Label2;
        private Label Label3;
        private Label Label4;
        private Label Label12;
        /// <summary>
        /// Holds the twelve note boxes joined with '|' as loaded, so saving can skip the
        /// `MenuItemExtra` update when nothing changed.
        /// </summary>
        private string oldItem;
        /// <summary>
        /// Values as loaded; `Button3_Click` compares against these to decide which `FormMain`
        /// views to refresh and whether to reset shift records.
        /// </summary>
        private int oldStartHour;
        private bool oldEndSessCom;
        private bool oldLockSumBill;
        private bool oldFastShowMenu;
        private bool oldFastPrintOrder;
        private bool oldLogoPrint;
        private TextBox TextBox1;
        private TextBox TextBox10;
        private TextBox TextBox11;
        private TextBox TextBox12;
        private TextBox TextBox2;
        private TextBox TextBox3;
        private TextBox TextBox4;
        private TextBox TextBox5;
        private TextBox TextBox6;
        private TextBox TextBox7;
        private TextBox TextBox8;
        private TextBox TextBox9;
        private TextBox TextBoxTopreport;
        private ComboBox TextBox21;
        private GroupBox GroupBox3;
        private Label Label6;
        private Label Label5;
        private Label Label7;
        private ComboBox ComboBox10;
        private TextBox txt_saleoff;
        private Label Label1;
        private Label Label8;
        private Label Label9;
        private Label Label10;
        private CheckBox checkBoxfastShowmenu;
        private Label Label11;
        private CheckBox checkBoxfastPrintODer;
        private Label LabelFastPrintOrder;
        private CheckBox checkBox_Logoprint;
        private Label Label13;
        private PictureBox pictureBox1;
        private Label label1_warnlogo;
        /// <summary>
        /// Last logo image loaded for the preview box; stays null until a load succeeds.
        /// </summary>
        private Image img_logo = null;
        private IContainer components = null;

        public FormOption()
        {
            this.InitializeComponent();
            // Appends the current `FormMain.accessName` to the title label.
            this.Label12.Text = this.Label12.Text + " - " + FormMain.accessName;
            // Setting `SelectedIndex` here already raises `cbbStatusMode_SelectedIndexChanged`,
            // because the handler was attached in `InitializeComponent`.
            this.cbbStatusMode.SelectedIndex = FormMain.iStatusMode;
            this.TextBox21.Text = FormMain.Area_wide_pixel.ToString();
            this.ComboBox10.SelectedIndex = FormMain.Table_wide_level;
            string localString = FormMain.db.ExecuteGetString("select string from configs where key='MenuItemExtra';");
            // An empty result is taken to mean the key row is absent, so twelve default notes are
            // inserted with counter 1.
            if (localString == "")
            {
                localString = "Ít|Nhiều|Không|Có|Đá|Sữa|Đường|Gừng|Nóng|Lạnh|Ngọt|Chua";
                FormMain.db.ExecuteNonQuery("insert into configs (key,number,string) values('MenuItemExtra',1,'" + localString + "');");
            }
            string[] strArray = localString.Split('|');
            // Fewer than twelve '|'-separated parts leaves the boxes with their designer text,
            // such as "it" in `TextBox10`.
            if (strArray.Length >= 12)
            {
                TextBox1.Text = strArray[0];
                TextBox2.Text = strArray[1];
                TextBox3.Text = strArray[2];
                TextBox4.Text = strArray[3];
                TextBox5.Text = strArray[4];
                TextBox6.Text = strArray[5];
                TextBox7.Text = strArray[6];
                TextBox8.Text = strArray[7];
                TextBox9.Text = strArray[8];
                TextBox10.Text = strArray[9];
                TextBox11.Text = strArray[10];
                TextBox12.Text = strArray[11];
            }
            // Flags use three values: 0 is the default for a missing row, 1 means on, 2 means off.
            // On 0 a row with 2 is inserted, so the box shows unchecked and later saves can use
            // plain updates.
            int num = FormMain.db.ExecuteGetInt("select number from configs where key='FastOrder';", 0);
            if (num == 0)
            {
                FormMain.db.ExecuteNonQuery("insert into configs (key,number) values('FastOrder',2);");
            }
            // Only the value 1 checks the box; both 0 and 2 leave it unchecked.
            CheckBox1.Checked = num == 1;
            int num2 = FormMain.db.ExecuteGetInt("select number from configs where key='HideResName';", 0);
            if (num2 == 0)
            {
                FormMain.db.ExecuteNonQuery("insert into configs (key,number) values('HideResName',2);");
            }
            CheckBoxHideResName.Checked = num2 == 1;
            int num3 = FormMain.db.ExecuteGetInt("select number from configs where key='HideResAddr';", 0);
            if (num3 == 0)
            {
                FormMain.db.ExecuteNonQuery("insert into configs (key,number) values('HideResAddr',2);");
            }
            CheckBoxHideResAddr.Checked = num3 == 1;
            int num4 = FormMain.db.ExecuteGetInt("select number from configs where key='ShowResTel';", 0);
            if (num4 == 0)
            {
                FormMain.db.ExecuteNonQuery("insert into configs (key,number) values('ShowResTel',2);");
            }
            CheckBoxShowResTel.Checked = num4 == 1;
            int num5 = FormMain.db.ExecuteGetInt("select number from configs where key='AltVat';", 0);
            if (num5 == 0)
            {
                FormMain.db.ExecuteNonQuery("insert into configs (key,number) values('AltVat',2);");
            }
            // Checking this box also raises `CheckBoxAltVat_CheckedChanged`, which disables and
            // clears `CheckBoxSplitSub` before its own value is loaded below.
            CheckBoxAltVat.Checked = num5 == 1;
            int num6 = FormMain.db.ExecuteGetInt("select number from configs where key='SplitSub';", 0);
            if (num6 == 0)
            {
                FormMain.db.ExecuteNonQuery("insert into configs (key,number) values('SplitSub',2);");
            }
            CheckBoxSplitSub.Checked = num6 == 1;
            int num7 = FormMain.db.ExecuteGetInt("select number from configs where key='HideZero';", 0);
            if (num7 == 0)
            {
                FormMain.db.ExecuteNonQuery("insert into configs (key,number) values('HideZero',2);");
            }
            CheckBoxHideZero.Checked = num7 == 1;
            int num8 = FormMain.db.ExecuteGetInt("select number from configs where key='InEnglish';", 0);
            if (num8 == 0)
            {
                FormMain.db.ExecuteNonQuery("insert into configs (key,number) values('InEnglish',2);");
            }
            CheckBoxInEnglish.Checked = num8 == 1;
            // A missing `CashDrawerCode` row reads as 0 and selects the first entry. Index 6 and
            // above are the "+ Tự mở" variants.
            this.ComboBox2.SelectedIndex = FormMain.db.ExecuteGetInt("select number from configs where key='CashDrawerCode';", 0);
            // The index is the hour itself, from 0 to 23. For example, 5 selects "5 AM".
            this.ComboBox4.SelectedIndex = FormMain.db.ExecuteGetInt("select number from configs where key='StartHour';", 0);
            this.oldStartHour = this.ComboBox4.SelectedIndex;
            int num9 = FormMain.db.ExecuteGetInt("select number from configs where key='ShowPrevBill';", 0);
            if (num9 == 0)
            {
                FormMain.db.ExecuteNonQuery("insert into configs (key,number) values('ShowPrevBill',2);");
            }
            // Raises `CheckBoxShowPrevBill_CheckedChanged`, which enables the two dependent boxes
            // only when this one is checked.
            CheckBoxShowPrevBill.Checked = num9 == 1;
            int num10 = FormMain.db.ExecuteGetInt("select number from configs where key='PrevBillCust';", 0);
            if (num10 == 0)
            {
                FormMain.db.ExecuteNonQuery("insert into configs (key,number) values('PrevBillCust',2);");
            }
            CheckBoxToCust.Checked = num10 == 1;
            int num11 = FormMain.db.ExecuteGetInt("select number from configs where key='PrevBillModi';", 0);
            if (num11 == 0)
            {
                FormMain.db.ExecuteNonQuery("insert into configs (key,number) values('PrevBillModi',2);");
            }
            CheckBoxToModi.Checked = num11 == 1;
            int num12 = FormMain.db.ExecuteGetInt("select number from configs where key='LockSumBill';", 0);
            if (num12 == 0)
            {
                FormMain.db.ExecuteNonQuery("insert into configs (key,number) values('LockSumBill',2);");
            }
            this.oldLockSumBill = num12 == 1;
            this.CheckBoxLockSumBill.Checked = this.oldLockSumBill;
            // Reuses `num7` for the `EndSessCom` value; `HideZero` was already applied above.
            num7 = FormMain.db.ExecuteGetInt("select number from configs where key='EndSessCom';", 0);
            if (num7 == 0)
            {
                FormMain.db.ExecuteNonQuery("insert into configs (key,number) values('EndSessCom',2);");
            }
            this.oldEndSessCom = num7 == 1;
            // This raises `CheckBoxEndSessCom_Click`, but Checked equals the snapshot just set, so
            // no prompt appears.
            this.checkBoxEndSessCom.Checked = this.oldEndSessCom;
            int num13 = FormMain.db.ExecuteGetInt("select number from configs where key='fastshowmenu';", 0);
            if (num13 == 0)
            {
                FormMain.db.ExecuteNonQuery("insert into configs (key,number) values('fastshowmenu',2);");
            }
            this.oldFastShowMenu = num13 == 1;
            this.checkBoxfastShowmenu.Checked = this.oldFastShowMenu;
            int num14 = FormMain.db.ExecuteGetInt("select number from configs where key='fastsprintOder';", 0);
            if (num14 == 0)
            {
                FormMain.db.ExecuteNonQuery("insert into configs (key,number) values('fastsprintOder',2);");
            }
            this.oldFastPrintOrder = num14 == 1;
            this.checkBoxfastPrintODer.Checked = this.oldFastPrintOrder;
            int num15 = FormMain.db.ExecuteGetInt("select number from configs where key='logoPrint';", 0);
            if (num15 == 0)
            {
                FormMain.db.ExecuteNonQuery("insert into configs (key,number) values('logoPrint',2);");
            }
            this.oldLogoPrint = num15 == 1;
            // Checking this box raises `checkBox_Logoprint_CheckedChanged`, which loads the logo
            // preview as soon as the dialog opens.
            this.checkBox_Logoprint.Checked = this.oldLogoPrint;
            string str2 = FormMain.db.ExecuteGetString("select string from configs where key='ItemAlwayReport';");
            if (str2 == "")
            {
                // The row is created with the text "EMPTY" rather than an empty string, because an
                // empty read is how a missing row is detected.
                FormMain.db.ExecuteNonQuery("insert into configs (key,number,string) values('ItemAlwayReport',0,'EMPTY');");
            }
            else if (str2 == "EMPTY")
            {
                TextBoxTopreport.Text = "";
            }
            else
            {
                TextBoxTopreport.Text = str2;
            }
            ToolTip toolTip = new ToolTip();
            // Delays are in milliseconds: the tip appears after 0.1 s and stays for 10 s.
            toolTip.AutoPopDelay = 10000;
            toolTip.InitialDelay = 100;
            toolTip.ReshowDelay = 100;
            toolTip.SetToolTip(this.TextBoxTopreport, "Nhập các mã món sẽ luôn thống kê khi in báo cáo kết ca, cuối ngày (cách nhau bởi dấu phẩy).\nThêm dấu * vào trước mã món nếu chỉ muốn in cuối ngày mà không in kết ca");
            // Built with exactly the same joining as in `Button3_Click`, so an unchanged form
            // compares equal.
            this.oldItem = this.TextBox1.Text + "|" + this.TextBox2.Text + "|" + this.TextBox3.Text + "|" + this.TextBox4.Text + "|" + this.TextBox5.Text + "|" + this.TextBox6.Text + "|" + this.TextBox7.Text + "|" + this.TextBox8.Text + "|" + this.TextBox9.Text + "|" + this.TextBox10.Text + "|" + this.TextBox11.Text + "|" + this.TextBox12.Text;
        }

        /// <summary>
        /// Shows a fixed explanation dialog about shop details and the logo file; it changes no
        /// state.
        /// </summary>
        private void Button2_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("+ Thông tin quán (gồm tên, địa chỉ, số điện thoại) được lưu theo mã đăng ký nên chỉ thay đổi được lúc kích hoạt bản quyền hoặc liên hệ vendor.example để đổi trực tiếp trên server.\n\n+ Để thay đổi logo, đầu tiên hãy thoát phần mềm, sau đó copy file hình loại png rồi chép đè lên file logor.png trong thư mục cài CMS Cafe. (Khuyến nghị file đơn sắc và kích thước trong phạm vi 160x80 pixel). Nếu không muốn in logo thì xóa file này.", "Thay đổi thông tin và logo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Saves all settings, runs the refreshes that changed values need in the main form, then
        /// closes. Keys that must keep their row absent, or that depend on a prior value, are
        /// handled one at a time; the plain on/off flags go in one batch.
        /// </summary>
        private void Button3_Click(object sender, EventArgs e)
        {
            // The receipt footer text is written every time, whether or not it changed.
            FormMain.db.updateConfigString("saleoff", this.txt_saleoff.Text);
            int num = this.ComboBox10.SelectedIndex;
            if (this.cbbStatusMode.SelectedIndex != FormMain.iStatusMode)
            {
                FormMain.db.ExecuteNonQuery("update configs set number=" + this.cbbStatusMode.SelectedIndex + " where key='statusmode';");
                FormMain.iStatusMode = this.cbbStatusMode.SelectedIndex;
            }
            if (this.TextBox21.Text != FormMain.Area_wide_pixel.ToString())
            {
                // The chosen width is written into the SQL as a number; the list only offers
                // values from "0" to "700".
                FormMain.db.ExecuteNonQuery("update configs set number=" + this.TextBox21.Text.Trim() + " where key='Area_wide_pixel';");
                short num2 = short.Parse(this.TextBox21.Text);
                // Both `FormMain` width fields receive the new value. For example, choosing "400"
                // sets each to 400.
                FormMain.Area_wide_pixel_final = num2;
                FormMain.Area_wide_pixel = num2;
            }
            if (this.ComboBox10.SelectedIndex != FormMain.Table_wide_level)
            {
                FormMain.db.ExecuteNonQuery("update configs set number=" + num + " where key='Tble_wide_lelvel';");
                FormMain.Table_wide_level = num;
            }
            string str = this.TextBox1.Text + "|" + this.TextBox2.Text + "|" + this.TextBox3.Text + "|" + this.TextBox4.Text + "|" + this.TextBox5.Text + "|" + this.TextBox6.Text + "|" + this.TextBox7.Text + "|" + this.TextBox8.Text + "|" + this.TextBox9.Text + "|" + this.TextBox10.Text + "|" + this.TextBox11.Text + "|" + this.TextBox12.Text;
            if (str != this.oldItem)
            {
                // The stored number acts as a change counter: a value of 3 becomes 4 on each edit
                // of the notes. Single quotes are doubled so the text stays inside the SQL
                // literal.
                int num3 = FormMain.db.ExecuteGetInt("select number from configs where key='MenuItemExtra';", 0) + 1;
                FormMain.db.ExecuteNonQuery(string.Concat(new object[] { "update configs set string='", str.Replace("'", "''"), "',number=", num3, " where key='MenuItemExtra';" }));
            }
            // Encodes each box as 1 for checked and 2 for unchecked, matching what the constructor
            // reads.
            int number = this.CheckBox1.Checked ? 1 : 2;
            int num5 = this.CheckBoxHideResName.Checked ? 1 : 2;
            int num6 = this.CheckBoxHideResAddr.Checked ? 1 : 2;
            int num7 = this.CheckBoxShowResTel.Checked ? 1 : 2;
            int num8 = this.CheckBoxAltVat.Checked ? 1 : 2;
            int num9 = this.CheckBoxSplitSub.Checked ? 1 : 2;
            int num10 = this.CheckBoxHideZero.Checked ? 1 : 2;
            int num11 = this.CheckBoxInEnglish.Checked ? 1 : 2;
            int num12 = this.CheckBoxShowPrevBill.Checked ? 1 : 2;
            int num13 = this.CheckBoxToCust.Checked ? 1 : 2;
            int num14 = this.CheckBoxToModi.Checked ? 1 : 2;
            int num15 = this.CheckBoxLockSumBill.Checked ? 1 : 2;
            int num16 = this.checkBoxEndSessCom.Checked ? 1 : 2;
            int num17 = this.checkBoxfastShowmenu.Checked ? 1 : 2;
            int num18 = this.checkBoxfastPrintODer.Checked ? 1 : 2;
            int num19 = this.checkBox_Logoprint.Checked ? 1 : 2;
            // All 16 flag updates run in one BEGIN/COMMIT batch, so they are applied together.
            // They are plain updates, which rely on the constructor having inserted any missing
            // row.
            FormMain.db.ExecuteNonQuery(string.Concat(new object[] { "BEGIN;update configs set number=", number, " where key='FastOrder';update configs set number=", num5, " where key='HideResName';update configs set number=", num6, " where key='HideResAddr';update configs set number=", num7, " where key='ShowResTel';update configs set number=", num8, " where key='AltVat';update configs set number=", num9, " where key='SplitSub';update configs set number=", num10, " where key='HideZero';update configs set number=", num11, " where key='InEnglish';update configs set number=", num12, " where key='ShowPrevBill';update configs set number=", num13, " where key='PrevBillCust';update configs set number=", num14, " where key='PrevBillModi';update configs set number=", num15, " where key='LockSumBill';update configs set number=", num16, " where key='EndSessCom';update configs set number=", num17, " where key='fastshowmenu';update configs set number=", num18, " where key='fastsprintOder';update configs set number=", num19, " where key='logoPrint';COMMIT;" }));
            // Index 0 deletes the row, because a missing row already reads back as 0. A non-zero
            // index updates an existing row or inserts one if the read returns 0.
            if (this.ComboBox2.SelectedIndex <= 0)
            {
                FormMain.db.ExecuteNonQuery("delete from configs where key='CashDrawerCode';");
            }
            else if (FormMain.db.ExecuteGetInt("select number from configs where key='CashDrawerCode';", 0) == 0)
            {
                FormMain.db.ExecuteNonQuery("insert into configs (key,number) values('CashDrawerCode'," + this.ComboBox2.SelectedIndex + ");");
            }
            else
            {
                FormMain.db.ExecuteNonQuery("update configs set number=" + this.ComboBox2.SelectedIndex + " where key='CashDrawerCode';");
            }
            // `flag` requests a refresh of today's payments, `flag2` a refresh of today's logs. A
            // start-hour change needs both; a lock change needs only payments.
            bool flag = false;
            bool flag2 = false;
            if (this.ComboBox4.SelectedIndex != this.oldStartHour)
            {
                FormMain.db.ExecuteNonQuery("update configs set number=" + this.ComboBox4.SelectedIndex + " where key='StartHour';");
                flag = true;
                flag2 = true;
            }
            if (this.CheckBoxLockSumBill.Checked != this.oldLockSumBill)
            {
                flag = true;
            }
            if (this.checkBoxEndSessCom.Checked != this.oldEndSessCom)
            {
                // Switching shift mode resets every key ending in "_Staff" to number 0 and to
                // today at 00:00:00, then writes a log entry for the reset.
                FormMain.db.ExecuteNonQuery("update configs set number = 0, string = '" + DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss") + "' where key like '%_Staff'");
                FormMain.fm.WriteImpLogs((int)LogType.Sesscom, "Thiết lập lại mốc tính kết ca về " + DateTime.Today.ToString("dd/MM/yyyy hh:mm tt") + " do chuyển đổi chế độ kết ca", FormMain.accessCode);
                flag2 = true;
            }
            if (flag)
            {
                FormMain.fm.showTodayPays(-1);
            }
            if (flag2)
            {
                FormMain.fm.showTodayLogs();
            }
            // All spaces are removed, so "A1, *B2" is stored as "A1,*B2". An empty list is stored
            // as "EMPTY", which the constructor turns back into an empty box.
            string text = this.TextBoxTopreport.Text.Replace(" ", "");
            if (text == "")
            {
                text = "EMPTY";
            }
            FormMain.db.ExecuteNonQuery("update configs set string='" + text.Replace("'", "''") + "' where key='ItemAlwayReport';");
            this.Close();
        }

        /// <summary>
        /// Closes without writing anything to the database.
        /// </summary>
        private void Button4_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Alternate VAT printing and split sub-names cannot both be on: checking this box disables
        /// `CheckBoxSplitSub` and clears it.
        /// </summary>
        private void CheckBoxAltVat_CheckedChanged(object sender, EventArgs e)
        {
            this.CheckBoxSplitSub.Enabled = !this.CheckBoxAltVat.Checked;
            if (this.CheckBoxAltVat.Checked)
            {
                this.CheckBoxSplitSub.Checked = false;
            }
        }

        /// <summary>
        /// Attached to CheckedChanged. When the new state differs from the loaded one, the user
        /// must confirm; answering No restores the old state. That re-raises this handler, but the
        /// states then match, so no second prompt appears.
        /// </summary>
        private void CheckBoxEndSessCom_Click(object sender, EventArgs e)
        {
            if (this.checkBoxEndSessCom.Checked != this.oldEndSessCom && System.Windows.Forms.MessageBox.Show("Chuyển đổi chế độ kết ca sẽ thiết lập lại thông số ca và lấy mốc tính là bắt đầu ngày hôm nay! Bạn có muốn tiếp tục?", "Cảnh báo", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.No)
            {
                this.checkBoxEndSessCom.Checked = this.oldEndSessCom;
            }
        }

        /// <summary>
        /// The two dependent options are usable only while `CheckBoxShowPrevBill` is checked; the
        /// designer starts them disabled.
        /// </summary>
        private void CheckBoxShowPrevBill_CheckedChanged(object sender, EventArgs e)
        {
            this.CheckBoxToCust.Enabled = this.CheckBoxShowPrevBill.Checked;
            this.CheckBoxToModi.Enabled = this.CheckBoxShowPrevBill.Checked;
        }

        /// <summary>
        /// While `FormMain.kitchenPrintMode` is above 0, the single-state mode (index 0) is refused
        /// and the selection returns to `FormMain.iStatusMode`.
        /// </summary>
        private void cbbStatusMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            int num = FormMain.kitchenPrintMode;
            if ((num > 0) && (this.cbbStatusMode.SelectedIndex == 0))
            {
                System.Windows.Forms.MessageBox.Show("Không được chọn chế độ 1 trạng thái khi đang cấu hình in bếp!", "Cảnh báo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                this.cbbStatusMode.SelectedIndex = FormMain.iStatusMode;
            }
        }

        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams createParams = base.CreateParams;
                // CS_DROPSHADOW gives this borderless window a drop shadow.
                createParams.ClassStyle |= CS_DROPSHADOW;
                return createParams;
            }
        }

        /// <summary>
        /// Fills the receipt footer text when the form loads, after the constructor has set the
        /// other controls.
        /// </summary>
        private void FormOption_Load(object sender, EventArgs e)
        {
            this.txt_saleoff.Text = FormMain.db.getConfigString("saleoff");
        }

        /// <summary>
        /// Draws a 1-pixel gray border along the client edges, since the form has no border style.
        /// Width-1 and Height-1 keep the right and bottom lines inside the area.
        /// </summary>
        private void FormOption_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            Pen pen = new Pen(Color.Gray, 1f);
            Rectangle clientRectangle = this.ClientRectangle;
            graphics.DrawLine(pen, 0, 0, clientRectangle.Width - 1, 0);
            graphics.DrawLine(pen, 0, 0, 0, clientRectangle.Height - 1);
            graphics.DrawLine(pen, clientRectangle.Width - 1, clientRectangle.Height - 1, 0, clientRectangle.Height - 1);
            graphics.DrawLine(pen, clientRectangle.Width - 1, 0, clientRectangle.Width - 1, clientRectangle.Height - 1);
        }

        /// <summary>
        /// Empty handler, attached to the Click events of `Label5`, `Label9` and `Label10`.
        /// </summary>
        private void label10_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs on a user click alongside `checkBox_Logoprint_CheckedChanged`. If the logo file
        /// can't be loaded, it shows a dialog naming the install folder and unchecks the box.
        /// </summary>
        private void checkBox_Logo_Click(object sender, EventArgs e)
        {
            if (this.checkBox_Logoprint.Checked)
            {
                try
                {
                    this.img_logo = System.Drawing.Image.FromFile(System.IO.Path.Combine(FormMain.AppPath, "logo.png"));
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("Không tìm thấy logo trong thư mục cài đặt! \n Vui lòng tạo file logo.png màu đen-trắng, kích thước 160x80 \nt" +
                        "rong thư mục :\n" + FormMain.AppPath,
                                            "Cài đặt logo trên bill thanh toán", System.Windows.Forms.MessageBoxButtons.OK,
                                            System.Windows.Forms.MessageBoxIcon.Warning);
                    this.checkBox_Logoprint.Checked = false;
                }
                this.pictureBox1.Image = this.img_logo;
            }
            else
            {
                this.pictureBox1.Image = null;
            }
        }

        /// <summary>
        /// Loads the logo into the preview when the box becomes checked. A load failure shows a
        /// short inline warning instead of a dialog; unchecking clears the preview and the warning.
        /// </summary>
        private void checkBox_Logoprint_CheckedChanged(object sender, EventArgs e)
        {
            this.label1_warnlogo.Text = "";
            if (this.checkBox_Logoprint.Checked)
            {
                try
                {
                    this.img_logo = System.Drawing.Image.FromFile(System.IO.Path.Combine(FormMain.AppPath, "logo.png"));
                }
                catch
                {
                    this.label1_warnlogo.Text = "Không thấy logo!";
                }
                this.pictureBox1.Image = this.img_logo;
            }
            else
            {
                this.pictureBox1.Image = null;
                this.label1_warnlogo.Text = "";
            }
        }

        /// <summary>
        /// Disposes the designer component container, if one was created, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places every control, attaches the event handlers, and sets the form to
        /// borderless, centred, topmost and hidden from the taskbar. `GroupBox1` and its nested
        /// boxes are hidden, yet the constructor still loads their values and `Button3_Click` still
        /// saves them. `TextBox21` is a drop-down list, so only its listed widths can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormOption));
            this.Label12 = new Label();
            this.TextBox1 = new TextBox();
            this.TextBox2 = new TextBox();
            this.TextBox3 = new TextBox();
            this.TextBox4 = new TextBox();
            this.TextBox5 = new TextBox();
            this.TextBox6 = new TextBox();
            this.TextBox7 = new TextBox();
            this.TextBox8 = new TextBox();
            this.TextBox9 = new TextBox();
            this.TextBox10 = new TextBox();
            this.TextBox11 = new TextBox();
            this.TextBox12 = new TextBox();
            this.CheckBoxHideResName = new CheckBox();
            this.Button3 = new Button();
            this.Button4 = new Button();
            this.CheckBoxAltVat = new CheckBox();
            this.CheckBoxHideResAddr = new CheckBox();
            this.CheckBoxShowResTel = new CheckBox();
            this.GroupBox1 = new GroupBox();
            this.Label6 = new Label();
            this.cbbStatusMode = new ComboBox();
            this.GroupBox3 = new GroupBox();
            this.TextBoxTopreport = new TextBox();
            this.Label4 = new Label();
            this.CheckBoxToCust = new CheckBox();
            this.ComboBox4 = new ComboBox();
            this.Label3 = new Label();
            this.Label2 = new Label();
            this.ComboBox2 = new ComboBox();
            this.CheckBoxShowPrevBill = new CheckBox();
            this.CheckBoxLockSumBill = new CheckBox();
            this.CheckBoxSplitSub = new CheckBox();
            this.checkBoxEndSessCom = new CheckBox();
            this.CheckBoxInEnglish = new CheckBox();
            this.CheckBoxHideZero = new CheckBox();
            this.CheckBoxToModi = new CheckBox();
            this.CheckBox1 = new CheckBox();
            this.Label5 = new Label();
            this.TextBox21 = new ComboBox();
            this.ComboBox10 = new ComboBox();
            this.Label7 = new Label();
            this.txt_saleoff = new TextBox();
            this.Label1 = new Label();
            this.Label8 = new Label();
            this.Label9 = new Label();
            this.Label10 = new Label();
            this.checkBoxfastShowmenu = new CheckBox();
            this.Label11 = new Label();
            this.checkBoxfastPrintODer = new CheckBox();
            this.LabelFastPrintOrder = new Label();
            this.checkBox_Logoprint = new CheckBox();
            this.Label13 = new Label();
            this.pictureBox1 = new PictureBox();
            this.label1_warnlogo = new Label();
            this.GroupBox1.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // Label12
            // 
            this.Label12.Dock = DockStyle.Top;
            this.Label12.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.Label12.ForeColor = Color.White;
            this.Label12.Image = global::talvozo.Properties.Resources.bb2d4;
            this.Label12.Location = new Point(0, 0);
            this.Label12.Name = "labelTitle";
            this.Label12.Size = new Size(278, 30);
            this.Label12.TabIndex = 24;
            this.Label12.Text = "CÀI ĐẶT CHUNG";
            this.Label12.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // TextBox1
            // 
            this.TextBox1.Anchor = AnchorStyles.Left;
            this.TextBox1.BackColor = Color.FromArgb(255, 255, 192);
            this.TextBox1.BorderStyle = BorderStyle.FixedSingle;
            this.TextBox1.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TextBox1.ForeColor = SystemColors.ActiveCaptionText;
            this.TextBox1.Location = new Point(31, 352);
            this.TextBox1.MaxLength = 6;
            this.TextBox1.Multiline = true;
            this.TextBox1.Name = "textBox1";
            this.TextBox1.Size = new Size(60, 40);
            this.TextBox1.TabIndex = 1;
            this.TextBox1.TextAlign = HorizontalAlignment.Center;
            // 
            // TextBox2
            // 
            this.TextBox2.Anchor = AnchorStyles.Left;
            this.TextBox2.BackColor = Color.FromArgb(255, 255, 192);
            this.TextBox2.BorderStyle = BorderStyle.FixedSingle;
            this.TextBox2.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TextBox2.ForeColor = SystemColors.ActiveCaptionText;
            this.TextBox2.Location = new Point(94, 352);
            this.TextBox2.MaxLength = 6;
            this.TextBox2.Multiline = true;
            this.TextBox2.Name = "textBox2";
            this.TextBox2.Size = new Size(60, 40);
            this.TextBox2.TabIndex = 2;
            this.TextBox2.TextAlign = HorizontalAlignment.Center;
            // 
            // TextBox3
            // 
            this.TextBox3.Anchor = AnchorStyles.Left;
            this.TextBox3.BackColor = Color.FromArgb(255, 255, 192);
            this.TextBox3.BorderStyle = BorderStyle.FixedSingle;
            this.TextBox3.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TextBox3.ForeColor = SystemColors.ActiveCaptionText;
            this.TextBox3.Location = new Point(31, 223);
            this.TextBox3.MaxLength = 6;
            this.TextBox3.Multiline = true;
            this.TextBox3.Name = "textBox3";
            this.TextBox3.Size = new Size(60, 40);
            this.TextBox3.TabIndex = 3;
            this.TextBox3.TextAlign = HorizontalAlignment.Center;
            // 
            // TextBox4
            // 
            this.TextBox4.Anchor = AnchorStyles.Left;
            this.TextBox4.BackColor = Color.FromArgb(255, 255, 192);
            this.TextBox4.BorderStyle = BorderStyle.FixedSingle;
            this.TextBox4.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TextBox4.ForeColor = SystemColors.ActiveCaptionText;
            this.TextBox4.Location = new Point(31, 266);
            this.TextBox4.MaxLength = 6;
            this.TextBox4.Multiline = true;
            this.TextBox4.Name = "textBox4";
            this.TextBox4.Size = new Size(60, 40);
            this.TextBox4.TabIndex = 4;
            this.TextBox4.TextAlign = HorizontalAlignment.Center;
            // 
            // TextBox5
            // 
            this.TextBox5.Anchor = AnchorStyles.Left;
            this.TextBox5.BackColor = Color.FromArgb(255, 255, 192);
            this.TextBox5.BorderStyle = BorderStyle.FixedSingle;
            this.TextBox5.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TextBox5.ForeColor = SystemColors.ActiveCaptionText;
            this.TextBox5.Location = new Point(31, 309);
            this.TextBox5.MaxLength = 6;
            this.TextBox5.Multiline = true;
            this.TextBox5.Name = "textBox5";
            this.TextBox5.Size = new Size(60, 40);
            this.TextBox5.TabIndex = 5;
            this.TextBox5.TextAlign = HorizontalAlignment.Center;
            // 
            // TextBox6
            // 
            this.TextBox6.Anchor = AnchorStyles.Left;
            this.TextBox6.BackColor = Color.FromArgb(255, 255, 192);
            this.TextBox6.BorderStyle = BorderStyle.FixedSingle;
            this.TextBox6.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TextBox6.ForeColor = SystemColors.ActiveCaptionText;
            this.TextBox6.Location = new Point(157, 309);
            this.TextBox6.MaxLength = 6;
            this.TextBox6.Multiline = true;
            this.TextBox6.Name = "textBox6";
            this.TextBox6.Size = new Size(60, 40);
            this.TextBox6.TabIndex = 6;
            this.TextBox6.TextAlign = HorizontalAlignment.Center;
            // 
            // TextBox7
            // 
            this.TextBox7.Anchor = AnchorStyles.Left;
            this.TextBox7.BackColor = Color.FromArgb(255, 255, 192);
            this.TextBox7.BorderStyle = BorderStyle.FixedSingle;
            this.TextBox7.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TextBox7.ForeColor = SystemColors.ActiveCaptionText;
            this.TextBox7.Location = new Point(94, 223);
            this.TextBox7.MaxLength = 6;
            this.TextBox7.Multiline = true;
            this.TextBox7.Name = "textBox7";
            this.TextBox7.Size = new Size(60, 40);
            this.TextBox7.TabIndex = 7;
            this.TextBox7.TextAlign = HorizontalAlignment.Center;
            // 
            // TextBox8
            // 
            this.TextBox8.Anchor = AnchorStyles.Left;
            this.TextBox8.BackColor = Color.FromArgb(255, 255, 192);
            this.TextBox8.BorderStyle = BorderStyle.FixedSingle;
            this.TextBox8.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TextBox8.ForeColor = SystemColors.ActiveCaptionText;
            this.TextBox8.Location = new Point(94, 266);
            this.TextBox8.MaxLength = 6;
            this.TextBox8.Multiline = true;
            this.TextBox8.Name = "textBox8";
            this.TextBox8.Size = new Size(60, 40);
            this.TextBox8.TabIndex = 8;
            this.TextBox8.TextAlign = HorizontalAlignment.Center;
            // 
            // TextBox9
            // 
            this.TextBox9.Anchor = AnchorStyles.Left;
            this.TextBox9.BackColor = Color.FromArgb(255, 255, 192);
            this.TextBox9.BorderStyle = BorderStyle.FixedSingle;
            this.TextBox9.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TextBox9.ForeColor = SystemColors.ActiveCaptionText;
            this.TextBox9.Location = new Point(94, 309);
            this.TextBox9.MaxLength = 6;
            this.TextBox9.Multiline = true;
            this.TextBox9.Name = "textBox9";
            this.TextBox9.Size = new Size(60, 40);
            this.TextBox9.TabIndex = 9;
            this.TextBox9.TextAlign = HorizontalAlignment.Center;
            // 
            // TextBox10
            // 
            this.TextBox10.Anchor = AnchorStyles.Left;
            this.TextBox10.BackColor = Color.FromArgb(255, 255, 192);
            this.TextBox10.BorderStyle = BorderStyle.FixedSingle;
            this.TextBox10.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TextBox10.ForeColor = SystemColors.ActiveCaptionText;
            this.TextBox10.Location = new Point(157, 352);
            this.TextBox10.MaxLength = 6;
            this.TextBox10.Multiline = true;
            this.TextBox10.Name = "textBox10";
            this.TextBox10.Size = new Size(60, 40);
            this.TextBox10.TabIndex = 10;
            this.TextBox10.Text = "it";
            this.TextBox10.TextAlign = HorizontalAlignment.Center;
            this.TextBox10.WordWrap = false;
            // 
            // TextBox11
            // 
            this.TextBox11.Anchor = AnchorStyles.Left;
            this.TextBox11.BackColor = Color.FromArgb(255, 255, 192);
            this.TextBox11.BorderStyle = BorderStyle.FixedSingle;
            this.TextBox11.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TextBox11.ForeColor = SystemColors.ActiveCaptionText;
            this.TextBox11.Location = new Point(157, 223);
            this.TextBox11.MaxLength = 6;
            this.TextBox11.Multiline = true;
            this.TextBox11.Name = "textBox11";
            this.TextBox11.Size = new Size(60, 40);
            this.TextBox11.TabIndex = 11;
            this.TextBox11.TextAlign = HorizontalAlignment.Center;
            // 
            // TextBox12
            // 
            this.TextBox12.Anchor = AnchorStyles.Left;
            this.TextBox12.BackColor = Color.FromArgb(255, 255, 192);
            this.TextBox12.BorderStyle = BorderStyle.FixedSingle;
            this.TextBox12.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TextBox12.ForeColor = SystemColors.ActiveCaptionText;
            this.TextBox12.Location = new Point(157, 266);
            this.TextBox12.MaxLength = 6;
            this.TextBox12.Multiline = true;
            this.TextBox12.Name = "textBox12";
            this.TextBox12.Size = new Size(60, 40);
            this.TextBox12.TabIndex = 12;
            this.TextBox12.TextAlign = HorizontalAlignment.Center;
            // 
            // CheckBoxHideResName
            // 
            this.CheckBoxHideResName.AutoSize = true;
            this.CheckBoxHideResName.ForeColor = Color.Black;
            this.CheckBoxHideResName.Location = new Point(62, 253);
            this.CheckBoxHideResName.Name = "checkBoxHideResName";
            this.CheckBoxHideResName.Size = new Size(113, 17);
            this.CheckBoxHideResName.TabIndex = 13;
            this.CheckBoxHideResName.Text = "Không in tên quán";
            this.CheckBoxHideResName.UseVisualStyleBackColor = true;
            // 
            // Button3
            // 
            this.Button3.Anchor = AnchorStyles.Left;
            this.Button3.BackgroundImage = ((Image)(resources.GetObject("buttonAccept.BackgroundImage")));
            this.Button3.BackgroundImageLayout = ImageLayout.Stretch;
            this.Button3.FlatAppearance.BorderSize = 0;
            this.Button3.FlatStyle = FlatStyle.Flat;
            this.Button3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Button3.ForeColor = Color.White;
            this.Button3.Location = new Point(26, 499);
            this.Button3.Name = "buttonAccept";
            this.Button3.Size = new Size(69, 38);
            this.Button3.TabIndex = 26;
            this.Button3.Text = "Lưu lại";
            this.Button3.UseVisualStyleBackColor = true;
            this.Button3.Click += new EventHandler(this.Button3_Click);
            // 
            // Button4
            // 
            this.Button4.Anchor = AnchorStyles.Left;
            this.Button4.BackgroundImage = ((Image)(resources.GetObject("buttonCancel.BackgroundImage")));
            this.Button4.BackgroundImageLayout = ImageLayout.Stretch;
            this.Button4.FlatAppearance.BorderSize = 0;
            this.Button4.FlatStyle = FlatStyle.Flat;
            this.Button4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Button4.ForeColor = Color.White;
            this.Button4.Location = new Point(177, 499);
            this.Button4.Name = "buttonCancel";
            this.Button4.Size = new Size(69, 38);
            this.Button4.TabIndex = 0;
            this.Button4.Text = "Bỏ qua";
            this.Button4.UseVisualStyleBackColor = true;
            this.Button4.Click += new EventHandler(this.Button4_Click);
            // 
            // CheckBoxAltVat
            // 
            this.CheckBoxAltVat.AutoSize = true;
            this.CheckBoxAltVat.ForeColor = Color.Black;
            this.CheckBoxAltVat.Location = new Point(62, 270);
            this.CheckBoxAltVat.Name = "checkBoxAltVat";
            this.CheckBoxAltVat.Size = new Size(190, 17);
            this.CheckBoxAltVat.TabIndex = 17;
            this.CheckBoxAltVat.Text = "In món dạng 2 dòng với khổ 58mm";
            this.CheckBoxAltVat.UseVisualStyleBackColor = true;
            this.CheckBoxAltVat.CheckedChanged += new EventHandler(this.CheckBoxAltVat_CheckedChanged);
            // 
            // CheckBoxHideResAddr
            // 
            this.CheckBoxHideResAddr.AutoSize = true;
            this.CheckBoxHideResAddr.ForeColor = Color.Black;
            this.CheckBoxHideResAddr.Location = new Point(62, 219);
            this.CheckBoxHideResAddr.Name = "checkBoxHideResAddr";
            this.CheckBoxHideResAddr.Size = new Size(130, 17);
            this.CheckBoxHideResAddr.TabIndex = 14;
            this.CheckBoxHideResAddr.Text = "Không in địa chỉ quán";
            this.CheckBoxHideResAddr.UseVisualStyleBackColor = true;
            // 
            // CheckBoxShowResTel
            // 
            this.CheckBoxShowResTel.AutoSize = true;
            this.CheckBoxShowResTel.ForeColor = Color.Black;
            this.CheckBoxShowResTel.Location = new Point(62, 181);
            this.CheckBoxShowResTel.Name = "checkBoxShowResTel";
            this.CheckBoxShowResTel.Size = new Size(126, 17);
            this.CheckBoxShowResTel.TabIndex = 15;
            this.CheckBoxShowResTel.Text = "In số điện thoại quán";
            this.CheckBoxShowResTel.UseVisualStyleBackColor = true;
            // 
            // GroupBox1
            // 
            this.GroupBox1.Anchor = AnchorStyles.Left;
            this.GroupBox1.Controls.Add(this.Label6);
            this.GroupBox1.Controls.Add(this.cbbStatusMode);
            this.GroupBox1.Controls.Add(this.GroupBox3);
            this.GroupBox1.Controls.Add(this.CheckBoxShowPrevBill);
            this.GroupBox1.Controls.Add(this.CheckBoxLockSumBill);
            this.GroupBox1.Controls.Add(this.CheckBoxSplitSub);
            this.GroupBox1.Controls.Add(this.checkBoxEndSessCom);
            this.GroupBox1.Controls.Add(this.CheckBoxInEnglish);
            this.GroupBox1.Controls.Add(this.CheckBoxHideZero);
            this.GroupBox1.Controls.Add(this.CheckBoxHideResName);
            this.GroupBox1.Controls.Add(this.CheckBoxAltVat);
            this.GroupBox1.Controls.Add(this.CheckBoxToModi);
            this.GroupBox1.Controls.Add(this.CheckBoxShowResTel);
            this.GroupBox1.Controls.Add(this.CheckBoxHideResAddr);
            this.GroupBox1.ForeColor = Color.Red;
            this.GroupBox1.Location = new Point(235, 251);
            this.GroupBox1.Name = "groupBox1";
            this.GroupBox1.Size = new Size(31, 115);
            this.GroupBox1.TabIndex = 24;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Trên phiếu thanh toán";
            this.GroupBox1.Visible = false;
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.ForeColor = SystemColors.ActiveCaptionText;
            this.Label6.Location = new Point(212, 77);
            this.Label6.Name = "label6";
            this.Label6.Size = new Size(78, 13);
            this.Label6.TabIndex = 29;
            this.Label6.Text = "Trạng thái màu";
            // 
            // cbbStatusMode
            // 
            this.cbbStatusMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbStatusMode.ForeColor = SystemColors.ActiveCaptionText;
            this.cbbStatusMode.FormattingEnabled = true;
            this.cbbStatusMode.Items.AddRange(new object[] {
                "Chế độ 1 trạng thái : Đỏ",
                "Chế độ 2 trạng thái : Đỏ + Xanh",
                "Chế độ 3 trạng thái : Đỏ + Vàng + Xanh"});
            this.cbbStatusMode.Location = new Point(62, 198);
            this.cbbStatusMode.Name = "comboBoxSMode";
            this.cbbStatusMode.Size = new Size(89, 21);
            this.cbbStatusMode.TabIndex = 25;
            this.cbbStatusMode.SelectedIndexChanged += new EventHandler(this.cbbStatusMode_SelectedIndexChanged);
            // 
            // GroupBox3
            // 
            this.GroupBox3.Controls.Add(this.TextBoxTopreport);
            this.GroupBox3.Controls.Add(this.Label4);
            this.GroupBox3.Controls.Add(this.CheckBoxToCust);
            this.GroupBox3.Controls.Add(this.ComboBox4);
            this.GroupBox3.Controls.Add(this.Label3);
            this.GroupBox3.Controls.Add(this.Label2);
            this.GroupBox3.Controls.Add(this.ComboBox2);
            this.GroupBox3.ForeColor = Color.Red;
            this.GroupBox3.Location = new Point(249, 41);
            this.GroupBox3.Name = "groupBox3";
            this.GroupBox3.Size = new Size(41, 49);
            this.GroupBox3.TabIndex = 35;
            this.GroupBox3.TabStop = false;
            this.GroupBox3.Text = "Tùy chọn khác";
            // 
            // TextBoxTopreport
            // 
            this.TextBoxTopreport.ForeColor = SystemColors.ActiveCaptionText;
            this.TextBoxTopreport.Location = new Point(6, 19);
            this.TextBoxTopreport.Name = "textBoxAlwayItem";
            this.TextBoxTopreport.Size = new Size(222, 20);
            this.TextBoxTopreport.TabIndex = 20;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.ForeColor = SystemColors.ActiveCaptionText;
            this.Label4.Location = new Point(6, 26);
            this.Label4.Name = "label4";
            this.Label4.Size = new Size(227, 13);
            this.Label4.TabIndex = 32;
            this.Label4.Text = "Các mã món luôn in báo cáo kết ca, cuối ngày";
            // 
            // CheckBoxToCust
            // 
            this.CheckBoxToCust.AutoSize = true;
            this.CheckBoxToCust.Enabled = false;
            this.CheckBoxToCust.ForeColor = SystemColors.ActiveCaptionText;
            this.CheckBoxToCust.Location = new Point(6, 22);
            this.CheckBoxToCust.Name = "checkBoxToCust";
            this.CheckBoxToCust.Size = new Size(76, 17);
            this.CheckBoxToCust.TabIndex = 22;
            this.CheckBoxToCust.Text = "Rõ trên bill";
            this.CheckBoxToCust.UseVisualStyleBackColor = true;
            // 
            // ComboBox4
            // 
            this.ComboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBox4.ForeColor = SystemColors.ActiveCaptionText;
            this.ComboBox4.FormattingEnabled = true;
            this.ComboBox4.Items.AddRange(new object[] {
                "0 AM",
                "1 AM",
                "2 AM",
                "3 AM",
                "4 AM",
                "5 AM",
                "6 AM",
                "7 AM",
                "8 AM",
                "9 AM",
                "10 AM",
                "11 AM",
                "12 PM",
                "1 PM",
                "2 PM",
                "3 PM",
                "4 PM",
                "5 PM",
                "6 PM",
                "7 PM",
                "8 PM",
                "9 PM",
                "10 PM",
                "11 PM"});
            this.ComboBox4.Location = new Point(6, 18);
            this.ComboBox4.MaxDropDownItems = 24;
            this.ComboBox4.Name = "comboBoxHour";
            this.ComboBox4.Size = new Size(75, 21);
            this.ComboBox4.TabIndex = 19;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.ForeColor = SystemColors.ActiveCaptionText;
            this.Label3.Location = new Point(6, 26);
            this.Label3.Name = "label3";
            this.Label3.Size = new Size(75, 13);
            this.Label3.TabIndex = 31;
            this.Label3.Text = "Giờ sang ngày";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.ForeColor = SystemColors.ActiveCaptionText;
            this.Label2.Location = new Point(6, 26);
            this.Label2.Name = "label2";
            this.Label2.Size = new Size(88, 13);
            this.Label2.TabIndex = 29;
            this.Label2.Text = "Mở két đựng tiền";
            // 
            // ComboBox2
            // 
            this.ComboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBox2.ForeColor = SystemColors.ActiveCaptionText;
            this.ComboBox2.FormattingEnabled = true;
            this.ComboBox2.Items.AddRange(new object[] {
                "Mã mặc định",
                "Mã mở két 1",
                "Mã mở két 2",
                "Mã mở két 3",
                "Mã mở két 4",
                "Mã mở két 5",
                "Mã mặc định + Tự mở",
                "Mã mở két 1 + Tự mở",
                "Mã mở két 2 + Tự mở",
                "Mã mở két 3 + Tự mở",
                "Mã mở két 4 + Tự mở",
                "Mã mở két 5 + Tự mở"});
            this.ComboBox2.Location = new Point(6, 18);
            this.ComboBox2.Name = "comboBoxCashCode";
            this.ComboBox2.Size = new Size(139, 21);
            this.ComboBox2.TabIndex = 18;
            // 
            // CheckBoxShowPrevBill
            // 
            this.CheckBoxShowPrevBill.Anchor = AnchorStyles.Left;
            this.CheckBoxShowPrevBill.AutoSize = true;
            this.CheckBoxShowPrevBill.CheckAlign = ContentAlignment.MiddleRight;
            this.CheckBoxShowPrevBill.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CheckBoxShowPrevBill.ForeColor = SystemColors.ActiveCaptionText;
            this.CheckBoxShowPrevBill.Location = new Point(275, 21);
            this.CheckBoxShowPrevBill.Name = "checkBoxShowPrevBill";
            this.CheckBoxShowPrevBill.Size = new Size(15, 14);
            this.CheckBoxShowPrevBill.TabIndex = 21;
            this.CheckBoxShowPrevBill.UseVisualStyleBackColor = true;
            this.CheckBoxShowPrevBill.Visible = false;
            this.CheckBoxShowPrevBill.CheckedChanged += new EventHandler(this.CheckBoxShowPrevBill_CheckedChanged);
            // 
            // CheckBoxLockSumBill
            // 
            this.CheckBoxLockSumBill.AutoSize = true;
            this.CheckBoxLockSumBill.ForeColor = SystemColors.ActiveCaptionText;
            this.CheckBoxLockSumBill.Location = new Point(61, 73);
            this.CheckBoxLockSumBill.Name = "checkBoxLockSumBill";
            this.CheckBoxLockSumBill.Size = new Size(229, 17);
            this.CheckBoxLockSumBill.TabIndex = 24;
            this.CheckBoxLockSumBill.Text = "Khóa tổng hợp hóa đơn và xem tiền kết ca";
            this.CheckBoxLockSumBill.UseVisualStyleBackColor = true;
            // 
            // CheckBoxSplitSub
            // 
            this.CheckBoxSplitSub.AutoSize = true;
            this.CheckBoxSplitSub.ForeColor = Color.Black;
            this.CheckBoxSplitSub.Location = new Point(62, 164);
            this.CheckBoxSplitSub.Name = "checkBoxSplitSub";
            this.CheckBoxSplitSub.Size = new Size(199, 17);
            this.CheckBoxSplitSub.TabIndex = 18;
            this.CheckBoxSplitSub.Text = "In xuống dòng tên phụ trong cặp (...)";
            this.CheckBoxSplitSub.UseVisualStyleBackColor = true;
            // 
            // checkBoxEndSessCom
            // 
            this.checkBoxEndSessCom.AutoSize = true;
            this.checkBoxEndSessCom.ForeColor = SystemColors.ActiveCaptionText;
            this.checkBoxEndSessCom.Location = new Point(68, 73);
            this.checkBoxEndSessCom.Name = "checkBoxEndSessCom";
            this.checkBoxEndSessCom.Size = new Size(222, 17);
            this.checkBoxEndSessCom.TabIndex = 33;
            this.checkBoxEndSessCom.Text = "Kết ca chung thay vì theo từng nhân viên";
            this.checkBoxEndSessCom.UseVisualStyleBackColor = true;
            this.checkBoxEndSessCom.CheckedChanged += new EventHandler(this.CheckBoxEndSessCom_Click);
            // 
            // CheckBoxInEnglish
            // 
            this.CheckBoxInEnglish.AutoSize = true;
            this.CheckBoxInEnglish.ForeColor = Color.Black;
            this.CheckBoxInEnglish.Location = new Point(147, 73);
            this.CheckBoxInEnglish.Name = "checkBoxInEnglish";
            this.CheckBoxInEnglish.Size = new Size(143, 17);
            this.CheckBoxInEnglish.TabIndex = 19;
            this.CheckBoxInEnglish.Text = "Thể hiện bằng tiếng Anh";
            this.CheckBoxInEnglish.UseVisualStyleBackColor = true;
            // 
            // CheckBoxHideZero
            // 
            this.CheckBoxHideZero.AutoSize = true;
            this.CheckBoxHideZero.ForeColor = Color.Black;
            this.CheckBoxHideZero.Location = new Point(149, 73);
            this.CheckBoxHideZero.Name = "checkBoxHideZero";
            this.CheckBoxHideZero.Size = new Size(141, 17);
            this.CheckBoxHideZero.TabIndex = 16;
            this.CheckBoxHideZero.Text = "Không in món có giá = 0";
            this.CheckBoxHideZero.UseVisualStyleBackColor = true;
            // 
            // CheckBoxToModi
            // 
            this.CheckBoxToModi.AutoSize = true;
            this.CheckBoxToModi.Enabled = false;
            this.CheckBoxToModi.ForeColor = SystemColors.ActiveCaptionText;
            this.CheckBoxToModi.Location = new Point(62, 236);
            this.CheckBoxToModi.Name = "checkBoxToModi";
            this.CheckBoxToModi.Size = new Size(203, 17);
            this.CheckBoxToModi.TabIndex = 23;
            this.CheckBoxToModi.Text = "Cho thay đổi sau khi in tính tiền trước";
            this.CheckBoxToModi.UseVisualStyleBackColor = true;
            // 
            // CheckBox1
            // 
            this.CheckBox1.Anchor = AnchorStyles.Left;
            this.CheckBox1.AutoSize = true;
            this.CheckBox1.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CheckBox1.ForeColor = SystemColors.ActiveCaptionText;
            this.CheckBox1.Location = new Point(251, 148);
            this.CheckBox1.Name = "checkBoxFastOrder";
            this.CheckBox1.Size = new Size(15, 14);
            this.CheckBox1.TabIndex = 26;
            this.CheckBox1.UseVisualStyleBackColor = true;
            // 
            // Label5
            // 
            this.Label5.Anchor = AnchorStyles.Left;
            this.Label5.AutoSize = true;
            this.Label5.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Label5.ForeColor = SystemColors.ActiveCaptionText;
            this.Label5.Location = new Point(13, 49);
            this.Label5.Name = "label5";
            this.Label5.Size = new Size(130, 18);
            this.Label5.TabIndex = 28;
            this.Label5.Text = "Độ rộng điểm bán ";
            this.Label5.Click += new EventHandler(this.label10_Click);
            // 
            // TextBox21
            // 
            this.TextBox21.Anchor = AnchorStyles.Left;
            this.TextBox21.DropDownStyle = ComboBoxStyle.DropDownList;
            this.TextBox21.FlatStyle = FlatStyle.Popup;
            this.TextBox21.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TextBox21.ForeColor = SystemColors.ActiveCaptionText;
            this.TextBox21.FormattingEnabled = true;
            this.TextBox21.Items.AddRange(new object[] {
                "0",
                "300",
                "400",
                "500",
                "600",
                "700"});
            this.TextBox21.Location = new Point(146, 73);
            this.TextBox21.Name = "cbbArea_wide";
            this.TextBox21.Size = new Size(120, 26);
            this.TextBox21.TabIndex = 27;
            // 
            // ComboBox10
            // 
            this.ComboBox10.Anchor = AnchorStyles.Left;
            this.ComboBox10.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBox10.FlatStyle = FlatStyle.Popup;
            this.ComboBox10.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ComboBox10.ForeColor = SystemColors.ActiveCaptionText;
            this.ComboBox10.FormattingEnabled = true;
            this.ComboBox10.Items.AddRange(new object[] {
                "Lớn nhất",
                "Lớn",
                "Vừa",
                "Nhỏ"});
            this.ComboBox10.Location = new Point(146, 41);
            this.ComboBox10.Name = "cbb_table_widthLevel";
            this.ComboBox10.Size = new Size(120, 26);
            this.ComboBox10.TabIndex = 30;
            // 
            // Label7
            // 
            this.Label7.Anchor = AnchorStyles.Left;
            this.Label7.AutoSize = true;
            this.Label7.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Label7.ForeColor = SystemColors.ActiveCaptionText;
            this.Label7.Location = new Point(13, 81);
            this.Label7.Name = "label7";
            this.Label7.Size = new Size(121, 18);
            this.Label7.TabIndex = 31;
            this.Label7.Text = "Độ rộng khu vực ";
            // 
            // txt_saleoff
            // 
            this.txt_saleoff.Anchor = AnchorStyles.Left;
            this.txt_saleoff.BorderStyle = BorderStyle.FixedSingle;
            this.txt_saleoff.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txt_saleoff.Location = new Point(4, 426);
            this.txt_saleoff.Multiline = true;
            this.txt_saleoff.Name = "textBoxComment";
            this.txt_saleoff.ScrollBars = ScrollBars.Both;
            this.txt_saleoff.Size = new Size(275, 56);
            this.txt_saleoff.TabIndex = 35;
            // 
            // Label1
            // 
            this.Label1.Anchor = AnchorStyles.Left;
            this.Label1.AutoSize = true;
            this.Label1.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Label1.Location = new Point(14, 395);
            this.Label1.Name = "label1";
            this.Label1.Size = new Size(171, 18);
            this.Label1.TabIndex = 36;
            this.Label1.Text = "Thông điệp cuối hóa đơn";
            // 
            // Label8
            // 
            this.Label8.Anchor = AnchorStyles.Left;
            this.Label8.AutoSize = true;
            this.Label8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Label8.ForeColor = Color.Red;
            this.Label8.Location = new Point(13, 41);
            this.Label8.Name = "label8";
            this.Label8.Size = new Size(108, 13);
            this.Label8.TabIndex = 37;
            this.Label8.Text = "Màn hình nhỏ chọn 0";
            this.Label8.Visible = false;
            // 
            // Label9
            // 
            this.Label9.Anchor = AnchorStyles.Left;
            this.Label9.AutoSize = true;
            this.Label9.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Label9.ForeColor = SystemColors.ActiveCaptionText;
            this.Label9.Location = new Point(91, 202);
            this.Label9.Name = "label9";
            this.Label9.Size = new Size(93, 18);
            this.Label9.TabIndex = 28;
            this.Label9.Text = "Ghi chú món";
            this.Label9.Click += new EventHandler(this.label10_Click);
            // 
            // Label10
            // 
            this.Label10.Anchor = AnchorStyles.Left;
            this.Label10.AutoSize = true;
            this.Label10.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Label10.ForeColor = SystemColors.ActiveCaptionText;
            this.Label10.Location = new Point(14, 144);
            this.Label10.Name = "label10";
            this.Label10.Size = new Size(131, 18);
            this.Label10.TabIndex = 28;
            this.Label10.Text = "Gọi món nhanh +1";
            this.Label10.Click += new EventHandler(this.label10_Click);
            // 
            // checkBoxfastShowmenu
            // 
            this.checkBoxfastShowmenu.Anchor = AnchorStyles.Left;
            this.checkBoxfastShowmenu.AutoSize = true;
            this.checkBoxfastShowmenu.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxfastShowmenu.ForeColor = SystemColors.ActiveCaptionText;
            this.checkBoxfastShowmenu.Location = new Point(251, 178);
            this.checkBoxfastShowmenu.Name = "checkBoxfastShowmenu";
            this.checkBoxfastShowmenu.Size = new Size(15, 14);
            this.checkBoxfastShowmenu.TabIndex = 38;
            this.checkBoxfastShowmenu.UseVisualStyleBackColor = true;
            // 
            // Label11
            // 
            this.Label11.Anchor = AnchorStyles.Left;
            this.Label11.AutoSize = true;
            this.Label11.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Label11.ForeColor = SystemColors.ActiveCaptionText;
            this.Label11.Location = new Point(14, 175);
            this.Label11.Name = "label11";
            this.Label11.Size = new Size(121, 18);
            this.Label11.TabIndex = 39;
            this.Label11.Text = "Mở menu 1_click";
            // 
            // checkBoxfastPrintODer
            // 
            this.checkBoxfastPrintODer.Anchor = AnchorStyles.Left;
            this.checkBoxfastPrintODer.AutoSize = true;
            this.checkBoxfastPrintODer.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxfastPrintODer.ForeColor = SystemColors.ActiveCaptionText;
            this.checkBoxfastPrintODer.Location = new Point(128, 512);
            this.checkBoxfastPrintODer.Name = "checkBoxfastPrintODer";
            this.checkBoxfastPrintODer.Size = new Size(15, 14);
            this.checkBoxfastPrintODer.TabIndex = 40;
            this.checkBoxfastPrintODer.UseVisualStyleBackColor = true;
            this.checkBoxfastPrintODer.Visible = false;
            // 
            // LabelFastPrintOrder
            // 
            this.LabelFastPrintOrder.Anchor = AnchorStyles.Left;
            this.LabelFastPrintOrder.AutoSize = true;
            this.LabelFastPrintOrder.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.LabelFastPrintOrder.ForeColor = Color.Black;
            this.LabelFastPrintOrder.Location = new Point(12, 478);
            this.LabelFastPrintOrder.Name = "label12";
            this.LabelFastPrintOrder.Size = new Size(205, 18);
            this.LabelFastPrintOrder.TabIndex = 41;
            this.LabelFastPrintOrder.Text = "In bill pha chế sau khi gọi món";
            this.LabelFastPrintOrder.Visible = false;
            // 
            // checkBox_Logoprint
            // 
            this.checkBox_Logoprint.Anchor = AnchorStyles.Left;
            this.checkBox_Logoprint.AutoSize = true;
            this.checkBox_Logoprint.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_Logoprint.ForeColor = SystemColors.ActiveCaptionText;
            this.checkBox_Logoprint.Location = new Point(251, 117);
            this.checkBox_Logoprint.Name = "checkBox_Logoprint";
            this.checkBox_Logoprint.Size = new Size(15, 14);
            this.checkBox_Logoprint.TabIndex = 42;
            this.checkBox_Logoprint.UseVisualStyleBackColor = true;
            this.checkBox_Logoprint.CheckedChanged += new EventHandler(this.checkBox_Logoprint_CheckedChanged);
            this.checkBox_Logoprint.Click += new EventHandler(this.checkBox_Logo_Click);
            // 
            // Label13
            // 
            this.Label13.Anchor = AnchorStyles.Left;
            this.Label13.AutoSize = true;
            this.Label13.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Label13.ForeColor = Color.Black;
            this.Label13.Location = new Point(14, 113);
            this.Label13.Name = "label13";
            this.Label13.Size = new Size(102, 18);
            this.Label13.TabIndex = 43;
            this.Label13.Text = "In logo trên bill";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new Point(176, 121);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(57, 50);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 44;
            this.pictureBox1.TabStop = false;
            // 
            // label1_warnlogo
            // 
            this.label1_warnlogo.Anchor = AnchorStyles.Left;
            this.label1_warnlogo.AutoSize = true;
            this.label1_warnlogo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1_warnlogo.ForeColor = Color.Maroon;
            this.label1_warnlogo.Location = new Point(125, 115);
            this.label1_warnlogo.Name = "label1_warnlogo";
            this.label1_warnlogo.Size = new Size(93, 16);
            this.label1_warnlogo.TabIndex = 45;
            this.label1_warnlogo.Text = "In logo trên bill";
            this.label1_warnlogo.TextAlign = ContentAlignment.MiddleRight;
            // 
            // FormOption
            // 
            this.ClientSize = new Size(278, 549);
            this.Controls.Add(this.label1_warnlogo);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.checkBox_Logoprint);
            this.Controls.Add(this.Label13);
            this.Controls.Add(this.checkBoxfastPrintODer);
            this.Controls.Add(this.LabelFastPrintOrder);
            this.Controls.Add(this.checkBoxfastShowmenu);
            this.Controls.Add(this.Label11);
            this.Controls.Add(this.TextBox1);
            this.Controls.Add(this.Label8);
            this.Controls.Add(this.TextBox2);
            this.Controls.Add(this.txt_saleoff);
            this.Controls.Add(this.TextBox3);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.TextBox4);
            this.Controls.Add(this.CheckBox1);
            this.Controls.Add(this.TextBox8);
            this.Controls.Add(this.Label7);
            this.Controls.Add(this.TextBox7);
            this.Controls.Add(this.ComboBox10);
            this.Controls.Add(this.TextBox6);
            this.Controls.Add(this.TextBox5);
            this.Controls.Add(this.TextBox12);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.TextBox11);
            this.Controls.Add(this.Label10);
            this.Controls.Add(this.Label9);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.TextBox10);
            this.Controls.Add(this.Button4);
            this.Controls.Add(this.TextBox9);
            this.Controls.Add(this.TextBox21);
            this.Controls.Add(this.Button3);
            this.Controls.Add(this.Label12);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormOption";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Options";
            this.TopMost = true;
            this.Load += new EventHandler(this.FormOption_Load);
            this.Paint += new PaintEventHandler(this.FormOption_Paint);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.GroupBox3.ResumeLayout(false);
            this.GroupBox3.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
