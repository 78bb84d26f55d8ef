/*
 * Shows a borderless printer-settings dialog that loads the current choices from static fields on
 * FormMain, lets the user change them, and on accept writes them both back to those fields and to
 * the data file drsm.prt. The constructor builds the controls, fills every printer list from the
 * installed printers and restores the saved selections through setPrinters. It also creates the
 * two rule files cps.txt and cbps.txt with sample content when they are missing. Separate buttons
 * open those rule files for editing, import bill rules from clipboard text, and reload the edited
 * rules into FormMain's customKPrinters and customBPrinters arrays.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Drawing.Printing;
using System.ComponentModel;

namespace talvozo
{
    /// <summary>
    /// Draws its own border and drop shadow because the form has no standard frame
    /// (FormBorderStyle.None), and is always on top and kept off the taskbar.
    /// </summary>
    public class FormPrint: Form
    {
        private Button buttonAccept;
        private Button buttonCancel;
        private Button buttonConfig;
        private Button buttonApply;
        private Button buttonImport;
        private Button buttonReset;
        private Button buttonConfigB;
        private Button buttonApplyB;
        private Button buttonImportB;
        private Button buttonResetB;
        private Button buttonNum;
        private Button buttonRType;
        private Button buttonClose;
        private ComboBox comboBoxBillPrinter;
        private ComboBox comboBoxKitchenPrinter;
        private ComboBox comboBoxKitchen1;
        private Label labelTitle;
        private Label labelBP;
        private Label labelKP;
        private Label labep1;
        /// <summary>
        /// Window class style bit OR-ed into CreateParams to give the form a drop shadow.
        /// </summary>
        private const int CS_DROPSHADOW = 0x00020000;
        /// <summary>
        /// Bill-number reset type: 0 shows the monthly-reset label and 1 the daily-reset label;
        /// buttonRTypef only toggles between these two values.
        /// </summary>
        private int iRtype = 0;
        /// <summary>
        /// Number of bill copies to print, cycled 1, 2, 3 by buttonNumf.
        /// </summary>
        private int billN = 1;
        private ComboBox comboBoxKitchen2;
        private Label labep2;
        private Label label1;
        private Button buttonBPS;
        /// <summary>
        /// Bill paper width in millimetres; 148 is displayed as A5, and buttonBPf cycles 80, 58,
        /// 148.
        /// </summary>
        private int iWidth = 80;
        private ComboBox comboBoxKitchen4;
        private Label labep4;
        private ComboBox comboBoxKitchen3;
        private Label labep3;
        private ComboBox comboBoxKitchen5;
        private int iKWidth = 80;
        private ComboBox comboBoxKitchenMode;
        private Panel panel1;
        private Label label2;
        private Label label3;
        private Label label4;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        #region Contructor
        public FormPrint()
        {
            // Must run first, since every line below reads or fills controls that
            // InitializeComponent creates.
            InitializeComponent();
            this.labelTitle.Text = this.labelTitle.Text + " - " + FormMain.accessName;
            ToolTip toolTip = new ToolTip();
            toolTip.AutoPopDelay = 10000;
            toolTip.InitialDelay = 200;
            toolTip.ReshowDelay = 300;
            toolTip.SetToolTip(comboBoxKitchenMode, "Lưu ý: Sẽ bỏ qua không in món vào bếp nếu món đó không chọn loại món!");
                // Runs after the event handlers are attached, so setting the mode index here also
                // fires comboBoxKitchenMode_SelectedIndexChanged and applies the matching control
                // visibility.
                setPrinters();

                // Sample rule files are written only when absent, so a file the user has already
                // edited is never overwritten here.
                if (!File.Exists(FormMain.DataPath + "cps.txt"))
                    createCPSFile();

                if (!File.Exists(FormMain.DataPath + "cbps.txt"))
                    createCBPSFile();
        }
        #endregion

        #region Buttons and Events
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Keeps the base style bits and adds the shadow bit on top of them.
                cp.ClassStyle |= CS_DROPSHADOW;
                return cp;
            }
        }

        /// <summary>
        /// Paints a one-pixel gray frame around the client area, replacing the missing window
        /// border.
        /// </summary>
        private void Form_Paint(Object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            Pen p = new Pen(Color.Gray, 1);
            Rectangle r = ((Form)sender).ClientRectangle;
            // Uses Width - 1 and Height - 1 because the last visible pixel sits one short of the
            // size; for a 401 x 610 client area the right edge is x = 400 and the bottom is y =
            // 609.
            g.DrawLine(p, 0, 0, r.Width - 1, 0);
            g.DrawLine(p, 0, 0, 0, r.Height - 1);
            g.DrawLine(p, r.Width - 1, r.Height - 1, 0, r.Height - 1);
            g.DrawLine(p, r.Width - 1, 0, r.Width - 1, r.Height - 1);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Methods
        /// <summary>
        /// Accept handler: writes eleven lines to drsm.prt in a fixed order (bill printer, paper
        /// width, single kitchen printer, kitchen printers 1 to 5, kitchen mode index, copies,
        /// reset type) and copies each value into FormMain as it goes. Changing the order of the
        /// WriteLine calls changes the file layout.
        /// </summary>
        private void saveSettings(Object sender, EventArgs e)
        {
            try
            {
                // Lưu vào tập tin dữ liệu
                using (StreamWriter sw = new StreamWriter(FormMain.DataPath + "drsm.prt"))
                {
                    // Máy in hóa đơn
                    String bpPrinter = (comboBoxBillPrinter.SelectedIndex == 0 ? "default" : comboBoxBillPrinter.Text);
                    String bpPrinter_width = iWidth.ToString();
                    sw.WriteLine(bpPrinter);
                    sw.WriteLine(bpPrinter_width);
                    FormMain.billPrinter = bpPrinter;
                    FormMain.billPaper_width = iWidth;

                    // Máy in bếp - Pha chế
                    String kpPrinter = (comboBoxKitchenPrinter.SelectedIndex == 0 ? "default" : comboBoxKitchenPrinter.Text);
                    sw.WriteLine(kpPrinter);
                    FormMain.kitchenPrinter = kpPrinter;
                    String kpPrinter1 = (comboBoxKitchen1.SelectedIndex == 0 ? "default" : comboBoxKitchen1.Text);
                    sw.WriteLine(kpPrinter1);
                    FormMain.kitchenPrinter1 = kpPrinter1;
                    String kpPrinter2 = (comboBoxKitchen2.SelectedIndex == 0 ? "default" : comboBoxKitchen2.Text);
                    sw.WriteLine(kpPrinter2);
                    FormMain.kitchenPrinter2 = kpPrinter2;
                    String kpPrinter3 = (comboBoxKitchen3.SelectedIndex == 0 ? "default" : comboBoxKitchen3.Text);
                    sw.WriteLine(kpPrinter3);
                    FormMain.kitchenPrinter3 = kpPrinter3;
                    String kpPrinter4 = (comboBoxKitchen4.SelectedIndex == 0 ? "default" : comboBoxKitchen4.Text);
                    sw.WriteLine(kpPrinter4);
                    FormMain.kitchenPrinter4 = kpPrinter4;
                    String kpPrinter5 = (comboBoxKitchen5.SelectedIndex == 0 ? "default" : comboBoxKitchen5.Text);
                    sw.WriteLine(kpPrinter5);
                    FormMain.kitchenPrinter5 = kpPrinter5;
                    // Stores the index, not the text, so it follows the fixed order of the four
                    // mode items.
                    sw.WriteLine(comboBoxKitchenMode.SelectedIndex.ToString());
                    FormMain.kitchenPrintMode = comboBoxKitchenMode.SelectedIndex;

                    // Các tùy chọn in hóa đơn
                    sw.WriteLine(billN.ToString());
                    FormMain.billNum = billN;
                    sw.WriteLine(iRtype.ToString());
                    FormMain.billReset = iRtype;
                }
            }
            catch
            {
                // On any write failure the dialog stays open so the user can retry; on success it
                // closes after the using block has flushed and closed the file.
                MessageBox.Show("Lỗi thiết lập thông tin!");
                return;
            }

            Close();
        }

        /// <summary>
        /// Reloads the kitchen rules: skips blank lines and lines starting with ';', joins the rest
        /// with newlines and splits them into FormMain.customKPrinters, one rule per element.
        /// </summary>
        private void openCPS(Object sender, EventArgs e)
        {
            try
            {
                using (StreamReader sr = new StreamReader(FormMain.DataPath + "cps.txt"))
                {
                    String line, quantity = "";
                    while ((line = sr.ReadLine()) != null)
                    {
                        // For a file of seven comment lines, one blank line and six rule lines,
                        // only the six rule lines are kept, giving a six-element array.
                        if (line != "")
                            if (!line.StartsWith(";"))
                            {
                                if (quantity != "")
                                    quantity += "\n";
                                quantity += line;
                            }
                    }
                    // If no rule lines remain, quantity is empty and Split returns a
                    // single-element array holding an empty string, not an empty array.
                    FormMain.customKPrinters = quantity.Split('\n');
                }

                // Disabled after a successful load so Apply is only active again after openConfig;
                // if reading fails, the exception is swallowed and the button stays enabled.
                buttonApply.Enabled = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same loading steps as openCPS, but for the bill rule file cbps.txt, filling
        /// FormMain.customBPrinters.
        /// </summary>
        private void openCPSB(Object sender, EventArgs e)
        {
            try
            {
                using (StreamReader sr = new StreamReader(FormMain.DataPath + "cbps.txt"))
                {
                    String line, quantity = "";
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line != "")
                            if (!line.StartsWith(";"))
                            {
                                if (quantity != "")
                                    quantity += "\n";
                                quantity += line;
                            }
                    }
                    FormMain.customBPrinters = quantity.Split('\n');
                }

                buttonApplyB.Enabled = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Cycles the paper width 80 → 58 → 148 → 80; any other starting value, such as one loaded
        /// from settings, goes straight to 80.
        /// </summary>
        private void buttonBPf(Object sender, EventArgs e)
        {
            if (iWidth == 80)
                iWidth = 58;
            else
                if (iWidth == 58)
                    iWidth = 148;
                else
                    iWidth = 80;

            // 148 is labelled A5; any other width is shown as its number followed by mm, for
            // example 58mm.
            buttonBPS.Text = "Khổ giấy " + ((iWidth == 148) ? "A5" : (iWidth.ToString() + "mm"));
        }

        private void cancelSettings(Object sender, EventArgs e)
        {
            Close();
        }

        private void openConfig(Object sender, EventArgs e)
        {
            try
            {
                // Opens the rule file in whatever program the system associates with .txt, and
                // enables Apply so the edits can then be loaded with openCPS.
                Process.Start(FormMain.DataPath + "cps.txt");
                buttonApply.Enabled = true;
            }
            catch
            {
            }
        }

        private void openConfigB(Object sender, EventArgs e)
        {
            try
            {
                Process.Start(FormMain.DataPath + "cbps.txt");
                buttonApplyB.Enabled = true;
            }
            catch
            {
            }
        }

        private void buttonImportf(Object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Replaces cbps.txt with rules built from tab-separated clipboard text, such as cells
        /// copied from a spreadsheet, after the user confirms; Cancel is the default button.
        /// </summary>
        private void buttonImportBf(Object sender, EventArgs e)
        {
            if (MessageBox.Show("Nhập dữ liệu từ Excel\nBảng dữ liệu có 2 cột lần lượt là:\nĐiểm bán (1/Nhiều/[Còn lại]), Máy in\n\n1. Bôi đen bảng dữ liệu trong Excel rồi bấm CTRL+C để copy.\n2. Nhấn nút [OK] để bắt đầu nhập dữ liệu.", "CMS Cafe", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                return;
            
            String txtCopy = string.Empty;

            if (Clipboard.ContainsText(TextDataFormat.UnicodeText))
                txtCopy = Clipboard.GetText(TextDataFormat.UnicodeText);

            // An empty clipboard and a clipboard with no Unicode text are treated alike: nothing
            // is written.
            if (txtCopy == string.Empty)
                MessageBox.Show("Chưa copy dữ liệu phù hợp!", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                char[] delimiterChars = { '\r', '\n' };
                // Splitting on both CR and LF with RemoveEmptyEntries makes Windows CRLF line ends
                // yield no blank rows, so each element is one copied row.
                string[] words = txtCopy.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);

                int found = 0;

                // Lists installed printer names after default, comma-separated, for the help
                // comment in the file header.
                String printerStr = "default";
                foreach (String str in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                    printerStr += "," + str;

                // The file is rewritten even when no row turns out to be valid, leaving only the
                // header lines.
                using (StreamWriter sw = new StreamWriter(FormMain.DataPath + "cbps.txt"))
                {
                    sw.WriteLine("; Đây là file thiết lập tùy chọn máy in hóa đơn theo điểm bán");
                    sw.WriteLine("; Mỗi dòng là một điều kiện để chọn máy in (Thứ tự ưu tiên từ trên xuống dưới)");
                    sw.WriteLine("; Mỗi dòng gồm có 2 trường sau: Điểm bán|Máy in (Được phân cách bởi dấu |)");
                    sw.WriteLine("; + Điểm bán: Có thể là 1 hoặc nhiều bàn/phòng/điểm được ngăn cách bởi dấu , (Hoặc dùng kí hiệu [Còn lại] để xét tất cả phần còn lại)");
                    sw.WriteLine("; + Máy in: Tên máy in sẽ dùng để in hóa đơn nếu thỏa mãn điều kiện điểm bán");
                    sw.WriteLine("; Máy in ở dòng đầu tiên sẽ dùng để mở két đựng tiền, in các báo cáo và phiếu khác");
                    sw.WriteLine("; Một số máy in đã có: " + printerStr);
                    sw.WriteLine();

                    foreach (String c in words)
                    {
                        String[] keys = c.Split(new char[] { '\t' });
                        // Only rows with exactly two tab-separated cells become a point|printer
                        // rule; others are skipped but still counted in words.Length.
                        if (keys.Length == 2)
                        {
                            sw.WriteLine(keys[0] + "|" + keys[1]);
                            found++;
                        }
                    }
                }

                // With three copied rows of which one has three cells, the message reports 2/3
                // rows imported.
                String abc = (found > 0 ? "Đã nhập thành công " + found + "/" + words.Length + " dòng dữ liệu!" : "Không có dữ liệu nào được nhập!");
                MessageBox.Show(abc, "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Enabled so the newly written rules can be loaded through openCPSB.
                buttonApplyB.Enabled = true;
            }
        }

        /// <summary>
        /// Cycles the copy count 1 → 2 → 3 → 1; a value of 3 or more returns to 1.
        /// </summary>
        private void buttonNumf(Object sender, EventArgs e)
        {
            if (billN < 3)
                billN++;
            else
                billN = 1;

            buttonNum.Text = "In " + billN.ToString() + " liên";
        }

        private void buttonResetKitchenPrint(Object sender, EventArgs e)
        {
            // Asks for confirmation with No as the default, and calls the reset only on Yes.
            if (MessageBox.Show("Xóa bộ đếm số lần nhận món bếp trong ngày để bắt đầu đếm lại.\nBạn có muốn tiếp tục không?", "CMS Cafe", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            FormMain.db.checkResetKitchenPrintVars(true);

            MessageBox.Show("Đã xóa bộ đếm!", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void buttonResetBill(Object sender, EventArgs e)
        {
            if (MessageBox.Show("Reset số hóa đơn để bắt đầu đếm lại.\nBạn có muốn tiếp tục không?", "CMS Cafe", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            FormMain.db.checkResetBillPrintNum(true);

            MessageBox.Show("Đã reset số hóa đơn!", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Holding Ctrl while clicking asks to reset the bill number through buttonResetBill
        /// instead of changing the reset type.
        /// </summary>
        private void buttonRTypef(Object sender, EventArgs e)
        {
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                buttonResetBill(null, null);
            else
            {
                // Any value other than 0 becomes 0, so the field is brought back to 0 or 1 after
                // one click.
                if (iRtype == 0)
                    iRtype = 1;
                else
                    iRtype = 0;

                buttonRType.Text = (iRtype == 0 ? "Số HĐ reset tháng" : "Số HĐ reset ngày");
            }
        }

        private void showHideControlsA(Object sender, EventArgs e)
        {
            // Shows the bill-number reset button only while the rule-file option is chosen,
            // matched by the start of its item text.
            buttonResetB.Visible = comboBoxBillPrinter.Text.StartsWith("<Tự chọn");
        }

        private void comboBoxKitchenMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When FormMain.iStatusMode is 0, any mode other than the first is refused and the
            // selection is put back to 0.
            if (FormMain.iStatusMode == 0 && comboBoxKitchenMode.SelectedIndex > 0)
            {
                DialogResult result = MessageBox.Show("In bếp không có hiệu lực trong chế độ 1 trạng thái!", "Cảnh báo",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Setting the index raises this handler again with index 0, which passes the check
                // and hides the mode-dependent controls before this call returns.
                comboBoxKitchenMode.SelectedIndex = 0;
                return;
            }

            // Mode 1 shows the single kitchen printer, mode 2 the four numbered kitchen printers
            // with their labels, mode 3 the counter-reset button; mode 0 hides all of them.
            comboBoxKitchenPrinter.Visible = comboBoxKitchenMode.SelectedIndex == 1;
            labelKP.Visible = comboBoxKitchenMode.SelectedIndex == 1;
            comboBoxKitchen1.Visible = comboBoxKitchenMode.SelectedIndex == 2;
            labep1.Visible = comboBoxKitchenMode.SelectedIndex == 2;
            comboBoxKitchen2.Visible = comboBoxKitchenMode.SelectedIndex == 2;
            labep2.Visible = comboBoxKitchenMode.SelectedIndex == 2;
            comboBoxKitchen3.Visible = comboBoxKitchenMode.SelectedIndex == 2;
            labep3.Visible = comboBoxKitchenMode.SelectedIndex == 2;
            comboBoxKitchen4.Visible = comboBoxKitchenMode.SelectedIndex == 2;
            labep4.Visible = comboBoxKitchenMode.SelectedIndex == 2;
            buttonReset.Visible = comboBoxKitchenMode.SelectedIndex == 3;
        }



        /// <summary>
        /// Writes a sample kitchen rule file: ';' header lines that describe the item|point|printer
        /// format for whoever edits it, then example rules. openCPS skips the header lines because
        /// they start with ';'.
        /// </summary>
        private void createCPSFile()
        {
            try
            {
                // Any failure, such as a missing data folder, is swallowed, and the constructor
                // goes on without the file.
                using (StreamWriter sw = new StreamWriter(FormMain.DataPath + "cps.txt"))
                {
                    String printerStr = "default";
                    foreach (String str in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                        printerStr += "," + str;
                    sw.WriteLine("; Đây là file thiết lập tùy chọn máy in chế biến theo món và điểm bán");
                    sw.WriteLine("; Mỗi dòng là một điều kiện để chọn máy in (Thứ tự ưu tiên từ trên xuống dưới)");
                    sw.WriteLine("; Mỗi dòng gồm có 3 trường sau: Món|Điểm bán|Máy in (Được phân cách bởi dấu |)");
                    sw.WriteLine("; + Món: Có thể là mã/tên món hoặc {nhóm món} hoặc 1 trong 3 loại món: [Ăn], [Uống], [Khác]");
                    sw.WriteLine("; + Điểm bán: Có thể là 1 hoặc nhiều bàn/phòng/điểm được ngăn cách bởi dấu , (Để trống nếu không xét)");
                    sw.WriteLine("; + Máy in: Tên máy in sẽ dùng để in chế biến nếu thỏa mãn điều kiện món và điểm bán (có thể đặt tối đa 2 máy in ngăn cách bởi dấu ,) (dùng KhongIn nếu muốn không in)");
                    sw.WriteLine("; Một số máy in đã có: " + printerStr);
                    sw.WriteLine();
                    sw.WriteLine("Sữa nóng|10,11,12,13,14,15|PRP-085-2");
                    sw.WriteLine("CFS||PRP-085-3");
                    sw.WriteLine("[Ăn]||PRP-085-1");
                    sw.WriteLine("[Uống]|50,51,52,53,54,55,56,57,58,59,60|PRP-085-3");
                    sw.WriteLine("[Uống]||PRP-085-2");
                    sw.WriteLine("[Khác]||PRP-085-2");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes a sample bill rule file in the point|printer format, with the same ';' header
        /// style that openCPSB skips.
        /// </summary>
        private void createCBPSFile()
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(FormMain.DataPath + "cbps.txt"))
                {
                    String printerStr = "default";
                    foreach (String str in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                        printerStr += "," + str;
                    sw.WriteLine("; Đây là file thiết lập tùy chọn máy in hóa đơn theo điểm bán");
                    sw.WriteLine("; Mỗi dòng là một điều kiện để chọn máy in (Thứ tự ưu tiên từ trên xuống dưới)");
                    sw.WriteLine("; Mỗi dòng gồm có 2 trường sau: Điểm bán|Máy in (Được phân cách bởi dấu |)");
                    sw.WriteLine("; + Điểm bán: Có thể là 1 hoặc nhiều bàn/phòng/điểm được ngăn cách bởi dấu , (Hoặc dùng kí hiệu [Còn lại] để xét tất cả phần còn lại)");
                    sw.WriteLine("; + Máy in: Tên máy in sẽ dùng để in hóa đơn nếu thỏa mãn điều kiện điểm bán");
                    sw.WriteLine("; Máy in ở dòng đầu tiên sẽ dùng để mở két đựng tiền, in các báo cáo và phiếu khác");
                    sw.WriteLine("; Một số máy in đã có: " + printerStr);
                    sw.WriteLine();
                    sw.WriteLine("20|PRP-085-2");
                    sw.WriteLine("50,51,52,53,54,55,56,57,58,59,60|PRP-085-3");
                    sw.WriteLine("[Còn lại]|PRP-085-1");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds every printer list with the placeholder at index 0 followed by the installed
        /// printers in system order; the bill list alone has the rule-file option at index 1, so
        /// its installed printers start at index 2 and the others at index 1.
        /// </summary>
        private void setPrinters()
        {
            comboBoxBillPrinter.Items.Clear();
            comboBoxBillPrinter.Items.Add("<Máy in mặc định>");
            comboBoxBillPrinter.Items.Add("<Tự chọn theo điểm bán (cbps.txt)>");
            comboBoxKitchenPrinter.Items.Clear();
            comboBoxKitchenPrinter.Items.Add("<Máy in mặc định>");
            comboBoxKitchen1.Items.Clear();
            comboBoxKitchen1.Items.Add("<Máy in mặc định>");
            comboBoxKitchen2.Items.Clear();
            comboBoxKitchen2.Items.Add("<Máy in mặc định>");
            comboBoxKitchen3.Items.Clear();
            comboBoxKitchen3.Items.Add("<Máy in mặc định>");
            comboBoxKitchen4.Items.Clear();
            comboBoxKitchen4.Items.Add("<Máy in mặc định>");
            comboBoxKitchen5.Items.Clear();
            comboBoxKitchen5.Items.Add("<Máy in mặc định>");
            foreach (String str in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                comboBoxBillPrinter.Items.Add(str);
                comboBoxKitchenPrinter.Items.Add(str);
                comboBoxKitchen1.Items.Add(str);
                comboBoxKitchen2.Items.Add(str);
                comboBoxKitchen3.Items.Add(str);
                comboBoxKitchen4.Items.Add(str);
                comboBoxKitchen5.Items.Add(str);
            }

            // A saved name is restored only when it is still in the list; a printer that has since
            // been removed, or the word default, falls back to index 0.
            if (FormMain.billPrinter != "default" && comboBoxBillPrinter.Items.Contains(FormMain.billPrinter))
                comboBoxBillPrinter.Text = FormMain.billPrinter;
            else
                comboBoxBillPrinter.SelectedIndex = 0;

            // Paper width, copies and reset type are copied from FormMain before their button
            // captions are refreshed, so the captions match the values that saveSettings will
            // write.
            iWidth = FormMain.billPaper_width;
            buttonBPS.Text = "Khổ giấy " + ((iWidth == 148) ? "A5" : (iWidth.ToString() + "mm"));

            billN = FormMain.billNum;
            buttonNum.Text = "In " + billN.ToString() + " liên";

            iRtype = FormMain.billReset;
            buttonRType.Text = (iRtype == 0 ? "Số HĐ reset tháng" : "Số HĐ reset ngày");

            if (FormMain.kitchenPrinter != "default" && comboBoxKitchenPrinter.Items.Contains(FormMain.kitchenPrinter))
                comboBoxKitchenPrinter.Text = FormMain.kitchenPrinter;
            else
                comboBoxKitchenPrinter.SelectedIndex = 0;

            if (FormMain.kitchenPrinter1 != "default" && comboBoxKitchen1.Items.Contains(FormMain.kitchenPrinter1))
                comboBoxKitchen1.Text = FormMain.kitchenPrinter1;
            else
                comboBoxKitchen1.SelectedIndex = 0;

            if (FormMain.kitchenPrinter2 != "default" && comboBoxKitchen2.Items.Contains(FormMain.kitchenPrinter2))
                comboBoxKitchen2.Text = FormMain.kitchenPrinter2;
            else
                comboBoxKitchen2.SelectedIndex = 0;

            if (FormMain.kitchenPrinter3 != "default" && comboBoxKitchen3.Items.Contains(FormMain.kitchenPrinter3))
                comboBoxKitchen3.Text = FormMain.kitchenPrinter3;
            else
                comboBoxKitchen3.SelectedIndex = 0;

            if (FormMain.kitchenPrinter4 != "default" && comboBoxKitchen4.Items.Contains(FormMain.kitchenPrinter4))
                comboBoxKitchen4.Text = FormMain.kitchenPrinter4;
            else
                comboBoxKitchen4.SelectedIndex = 0;

            if (FormMain.kitchenPrinter5 != "default" && comboBoxKitchen5.Items.Contains(FormMain.kitchenPrinter5))
                comboBoxKitchen5.Text = FormMain.kitchenPrinter5;
            else
                comboBoxKitchen5.SelectedIndex = 0;

            // Set last, after the kitchen lists are filled, because the change event it raises
            // adjusts their visibility and may reset the mode to 0.
            comboBoxKitchenMode.SelectedIndex = FormMain.kitchenPrintMode;
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelBP = new System.Windows.Forms.Label();
            this.comboBoxBillPrinter = new System.Windows.Forms.ComboBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonAccept = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.comboBoxKitchenPrinter = new System.Windows.Forms.ComboBox();
            this.labelKP = new System.Windows.Forms.Label();
            this.labep1 = new System.Windows.Forms.Label();
            this.comboBoxKitchen2 = new System.Windows.Forms.ComboBox();
            this.labep2 = new System.Windows.Forms.Label();
            this.buttonConfig = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonImport = new System.Windows.Forms.Button();
            this.buttonReset = new System.Windows.Forms.Button();
            this.buttonImportB = new System.Windows.Forms.Button();
            this.buttonResetB = new System.Windows.Forms.Button();
            this.buttonApplyB = new System.Windows.Forms.Button();
            this.buttonConfigB = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonBPS = new System.Windows.Forms.Button();
            this.buttonNum = new System.Windows.Forms.Button();
            this.buttonRType = new System.Windows.Forms.Button();
            this.labep3 = new System.Windows.Forms.Label();
            this.comboBoxKitchen4 = new System.Windows.Forms.ComboBox();
            this.labep4 = new System.Windows.Forms.Label();
            this.comboBoxKitchen3 = new System.Windows.Forms.ComboBox();
            this.comboBoxKitchen5 = new System.Windows.Forms.ComboBox();
            this.comboBoxKitchenMode = new System.Windows.Forms.ComboBox();
            this.comboBoxKitchen1 = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelBP
            // 
            this.labelBP.AutoSize = true;
            this.labelBP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelBP.Location = new System.Drawing.Point(16, 48);
            this.labelBP.Name = "labelBP";
            this.labelBP.Size = new System.Drawing.Size(113, 16);
            this.labelBP.TabIndex = 0;
            this.labelBP.Text = "Máy in hóa đơn";
            // 
            // comboBoxBillPrinter
            // 
            this.comboBoxBillPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBillPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxBillPrinter.FormattingEnabled = true;
            this.comboBoxBillPrinter.Location = new System.Drawing.Point(12, 79);
            this.comboBoxBillPrinter.Name = "comboBoxBillPrinter";
            this.comboBoxBillPrinter.Size = new System.Drawing.Size(373, 24);
            this.comboBoxBillPrinter.TabIndex = 1;
            this.comboBoxBillPrinter.SelectedIndexChanged += new System.EventHandler(this.showHideControlsA);
            // 
            // labelTitle
            // 
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(2, 2);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(397, 32);
            this.labelTitle.TabIndex = 16;
            this.labelTitle.Text = "Thiết lập máy in";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonClose
            // 
            this.buttonClose.BackColor = System.Drawing.Color.Red;
            this.buttonClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonClose.FlatAppearance.BorderSize = 0;
            this.buttonClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.buttonClose.ForeColor = System.Drawing.Color.White;
            this.buttonClose.Location = new System.Drawing.Point(365, 2);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(34, 32);
            this.buttonClose.TabIndex = 17;
            this.buttonClose.Text = "X";
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.cancelSettings);
            // 
            // buttonAccept
            // 
            this.buttonAccept.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonAccept.BackColor = System.Drawing.Color.Transparent;
            this.buttonAccept.BackgroundImage = global::talvozo.Properties.Resources.bb2d3;
            this.buttonAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonAccept.FlatAppearance.BorderSize = 0;
            this.buttonAccept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAccept.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAccept.ForeColor = System.Drawing.Color.White;
            this.buttonAccept.Location = new System.Drawing.Point(102, 564);
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.Size = new System.Drawing.Size(95, 34);
            this.buttonAccept.TabIndex = 18;
            this.buttonAccept.Text = "Đồng ý";
            this.buttonAccept.UseVisualStyleBackColor = false;
            this.buttonAccept.Click += new System.EventHandler(this.saveSettings);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.BackgroundImage = global::talvozo.Properties.Resources.bb2d3;
            this.buttonCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.ForeColor = System.Drawing.Color.White;
            this.buttonCancel.Location = new System.Drawing.Point(203, 564);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(95, 34);
            this.buttonCancel.TabIndex = 19;
            this.buttonCancel.Text = "Bỏ qua";
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // comboBoxKitchenPrinter
            // 
            this.comboBoxKitchenPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxKitchenPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxKitchenPrinter.FormattingEnabled = true;
            this.comboBoxKitchenPrinter.Location = new System.Drawing.Point(105, 365);
            this.comboBoxKitchenPrinter.Name = "comboBoxKitchenPrinter";
            this.comboBoxKitchenPrinter.Size = new System.Drawing.Size(280, 24);
            this.comboBoxKitchenPrinter.TabIndex = 22;
            this.comboBoxKitchenPrinter.Visible = false;
            // 
            // labelKP
            // 
            this.labelKP.AutoSize = true;
            this.labelKP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelKP.Location = new System.Drawing.Point(16, 368);
            this.labelKP.Name = "labelKP";
            this.labelKP.Size = new System.Drawing.Size(78, 16);
            this.labelKP.TabIndex = 21;
            this.labelKP.Text = "Máy in oder";
            this.labelKP.Visible = false;
            // 
            // labep1
            // 
            this.labep1.AutoSize = true;
            this.labep1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labep1.Location = new System.Drawing.Point(16, 368);
            this.labep1.Name = "labep1";
            this.labep1.Size = new System.Drawing.Size(88, 16);
            this.labep1.TabIndex = 25;
            this.labep1.Text = "Máy in oder 1";
            this.labep1.Visible = false;
            // 
            // comboBoxKitchen2
            // 
            this.comboBoxKitchen2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxKitchen2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxKitchen2.FormattingEnabled = true;
            this.comboBoxKitchen2.Location = new System.Drawing.Point(105, 402);
            this.comboBoxKitchen2.Name = "comboBoxKitchen2";
            this.comboBoxKitchen2.Size = new System.Drawing.Size(280, 24);
            this.comboBoxKitchen2.TabIndex = 29;
            // 
            // labep2
            // 
            this.labep2.AutoSize = true;
            this.labep2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labep2.Location = new System.Drawing.Point(16, 405);
            this.labep2.Name = "labep2";
            this.labep2.Size = new System.Drawing.Size(88, 16);
            this.labep2.TabIndex = 28;
            this.labep2.Text = "Máy in oder 2";
            // 
            // buttonConfig
            // 
            this.buttonConfig.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonConfig.Location = new System.Drawing.Point(357, 544);
            this.buttonConfig.Name = "buttonConfig";
            this.buttonConfig.Size = new System.Drawing.Size(49, 23);
            this.buttonConfig.TabIndex = 32;
            this.buttonConfig.Text = "Tùy chọn máy in bếp";
            this.buttonConfig.UseVisualStyleBackColor = true;
            this.buttonConfig.Visible = false;
            this.buttonConfig.Click += new System.EventHandler(this.openConfig);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonApply.Enabled = false;
            this.buttonApply.Location = new System.Drawing.Point(405, 552);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(10, 23);
            this.buttonApply.TabIndex = 34;
            this.buttonApply.Text = "Áp dụng thay đổi";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Visible = false;
            this.buttonApply.Click += new System.EventHandler(this.openCPS);
            // 
            // buttonImport
            // 
            this.buttonImport.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonImport.Location = new System.Drawing.Point(405, 552);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(10, 23);
            this.buttonImport.TabIndex = 33;
            this.buttonImport.Text = "Nhập dữ liệu từ Excel";
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Visible = false;
            this.buttonImport.Click += new System.EventHandler(this.buttonImportf);
            // 
            // buttonReset
            // 
            this.buttonReset.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonReset.Location = new System.Drawing.Point(339, 544);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(48, 23);
            this.buttonReset.TabIndex = 38;
            this.buttonReset.Text = "Xóa bộ đếm in";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonResetKitchenPrint);
            // 
            // buttonImportB
            // 
            this.buttonImportB.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonImportB.Location = new System.Drawing.Point(405, 552);
            this.buttonImportB.Name = "buttonImportB";
            this.buttonImportB.Size = new System.Drawing.Size(10, 23);
            this.buttonImportB.TabIndex = 40;
            this.buttonImportB.Text = "Nhập dữ liệu từ Excel";
            this.buttonImportB.UseVisualStyleBackColor = true;
            this.buttonImportB.Visible = false;
            this.buttonImportB.Click += new System.EventHandler(this.buttonImportBf);
            // 
            // buttonResetB
            // 
            this.buttonResetB.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonResetB.Location = new System.Drawing.Point(339, 544);
            this.buttonResetB.Name = "buttonResetB";
            this.buttonResetB.Size = new System.Drawing.Size(48, 23);
            this.buttonResetB.TabIndex = 42;
            this.buttonResetB.Text = "Reset số HĐ";
            this.buttonResetB.UseVisualStyleBackColor = true;
            this.buttonResetB.Click += new System.EventHandler(this.buttonResetBill);
            // 
            // buttonApplyB
            // 
            this.buttonApplyB.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonApplyB.Enabled = false;
            this.buttonApplyB.Location = new System.Drawing.Point(367, 544);
            this.buttonApplyB.Name = "buttonApplyB";
            this.buttonApplyB.Size = new System.Drawing.Size(39, 23);
            this.buttonApplyB.TabIndex = 41;
            this.buttonApplyB.Text = "Áp dụng thay đổi";
            this.buttonApplyB.UseVisualStyleBackColor = true;
            this.buttonApplyB.Visible = false;
            this.buttonApplyB.Click += new System.EventHandler(this.openCPSB);
            // 
            // buttonConfigB
            // 
            this.buttonConfigB.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonConfigB.Location = new System.Drawing.Point(367, 544);
            this.buttonConfigB.Name = "buttonConfigB";
            this.buttonConfigB.Size = new System.Drawing.Size(39, 23);
            this.buttonConfigB.TabIndex = 39;
            this.buttonConfigB.Text = "Tùy chọn máy in hóa đơn";
            this.buttonConfigB.UseVisualStyleBackColor = true;
            this.buttonConfigB.Visible = false;
            this.buttonConfigB.Click += new System.EventHandler(this.openConfigB);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label1.Location = new System.Drawing.Point(9, 293);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(153, 16);
            this.label1.TabIndex = 43;
            this.label1.Text = "Máy in bếp - Pha chế";
            // 
            // buttonBPS
            // 
            this.buttonBPS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonBPS.Location = new System.Drawing.Point(105, 109);
            this.buttonBPS.Name = "buttonBPS";
            this.buttonBPS.Size = new System.Drawing.Size(280, 26);
            this.buttonBPS.TabIndex = 47;
            this.buttonBPS.Text = "Khổ giấy 80mm";
            this.buttonBPS.UseVisualStyleBackColor = true;
            this.buttonBPS.Click += new System.EventHandler(this.buttonBPf);
            // 
            // buttonNum
            // 
            this.buttonNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonNum.Location = new System.Drawing.Point(105, 138);
            this.buttonNum.Name = "buttonNum";
            this.buttonNum.Size = new System.Drawing.Size(280, 26);
            this.buttonNum.TabIndex = 48;
            this.buttonNum.Text = "In 1 liên";
            this.buttonNum.UseVisualStyleBackColor = true;
            this.buttonNum.Click += new System.EventHandler(this.buttonNumf);
            // 
            // buttonRType
            // 
            this.buttonRType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRType.Location = new System.Drawing.Point(105, 167);
            this.buttonRType.Name = "buttonRType";
            this.buttonRType.Size = new System.Drawing.Size(280, 26);
            this.buttonRType.TabIndex = 49;
            this.buttonRType.Text = "Số HĐ reset tháng";
            this.buttonRType.UseVisualStyleBackColor = true;
            this.buttonRType.Click += new System.EventHandler(this.buttonRTypef);
            // 
            // labep3
            // 
            this.labep3.AutoSize = true;
            this.labep3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labep3.Location = new System.Drawing.Point(16, 443);
            this.labep3.Name = "labep3";
            this.labep3.Size = new System.Drawing.Size(88, 16);
            this.labep3.TabIndex = 50;
            this.labep3.Text = "Máy in oder 3";
            // 
            // comboBoxKitchen4
            // 
            this.comboBoxKitchen4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxKitchen4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxKitchen4.FormattingEnabled = true;
            this.comboBoxKitchen4.Location = new System.Drawing.Point(105, 478);
            this.comboBoxKitchen4.Name = "comboBoxKitchen4";
            this.comboBoxKitchen4.Size = new System.Drawing.Size(280, 24);
            this.comboBoxKitchen4.TabIndex = 53;
            // 
            // labep4
            // 
            this.labep4.AutoSize = true;
            this.labep4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labep4.Location = new System.Drawing.Point(16, 481);
            this.labep4.Name = "labep4";
            this.labep4.Size = new System.Drawing.Size(88, 16);
            this.labep4.TabIndex = 52;
            this.labep4.Text = "Máy in oder 4";
            // 
            // comboBoxKitchen3
            // 
            this.comboBoxKitchen3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxKitchen3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxKitchen3.FormattingEnabled = true;
            this.comboBoxKitchen3.Location = new System.Drawing.Point(105, 440);
            this.comboBoxKitchen3.Name = "comboBoxKitchen3";
            this.comboBoxKitchen3.Size = new System.Drawing.Size(280, 24);
            this.comboBoxKitchen3.TabIndex = 51;
            // 
            // comboBoxKitchen5
            // 
            this.comboBoxKitchen5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxKitchen5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxKitchen5.FormattingEnabled = true;
            this.comboBoxKitchen5.Location = new System.Drawing.Point(102, 245);
            this.comboBoxKitchen5.Name = "comboBoxKitchen5";
            this.comboBoxKitchen5.Size = new System.Drawing.Size(280, 24);
            this.comboBoxKitchen5.TabIndex = 55;
            // 
            // comboBoxKitchenMode
            // 
            this.comboBoxKitchenMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxKitchenMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxKitchenMode.FormattingEnabled = true;
            this.comboBoxKitchenMode.Items.AddRange(new object[] {
            "Không sử dụng máy in bếp",
            "Dùng 1 máy in bếp cho tất cả món",
            "Dùng nhiều máy in bếp theo nhóm oder",
            "Dùng máy in bếp theo món và điểm bán (cps.txt)"});
            this.comboBoxKitchenMode.Location = new System.Drawing.Point(19, 322);
            this.comboBoxKitchenMode.Name = "comboBoxKitchenMode";
            this.comboBoxKitchenMode.Size = new System.Drawing.Size(366, 24);
            this.comboBoxKitchenMode.TabIndex = 24;
            this.comboBoxKitchenMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxKitchenMode_SelectedIndexChanged);
            // 
            // comboBoxKitchen1
            // 
            this.comboBoxKitchen1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxKitchen1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxKitchen1.FormattingEnabled = true;
            this.comboBoxKitchen1.Location = new System.Drawing.Point(105, 365);
            this.comboBoxKitchen1.Name = "comboBoxKitchen1";
            this.comboBoxKitchen1.Size = new System.Drawing.Size(280, 24);
            this.comboBoxKitchen1.TabIndex = 26;
            this.comboBoxKitchen1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(142)))), ((int)(((byte)(215)))));
            this.panel1.Controls.Add(this.buttonClose);
            this.panel1.Controls.Add(this.labelTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(2);
            this.panel1.Size = new System.Drawing.Size(401, 36);
            this.panel1.TabIndex = 56;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(16, 141);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 16);
            this.label2.TabIndex = 59;
            this.label2.Text = "Số liên";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(16, 112);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 16);
            this.label3.TabIndex = 58;
            this.label3.Text = "Khổ giấy";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label4.Location = new System.Drawing.Point(12, 216);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 16);
            this.label4.TabIndex = 60;
            this.label4.Text = "Máy in tem";
            // 
            // FormPrint
            // 
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(401, 610);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.comboBoxKitchen5);
            this.Controls.Add(this.comboBoxKitchen4);
            this.Controls.Add(this.labep4);
            this.Controls.Add(this.comboBoxKitchen3);
            this.Controls.Add(this.labep3);
            this.Controls.Add(this.buttonRType);
            this.Controls.Add(this.buttonNum);
            this.Controls.Add(this.buttonBPS);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonResetB);
            this.Controls.Add(this.buttonImportB);
            this.Controls.Add(this.buttonApplyB);
            this.Controls.Add(this.buttonConfigB);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.buttonImport);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonConfig);
            this.Controls.Add(this.comboBoxKitchen2);
            this.Controls.Add(this.labep2);
            this.Controls.Add(this.comboBoxKitchen1);
            this.Controls.Add(this.labep1);
            this.Controls.Add(this.comboBoxKitchenMode);
            this.Controls.Add(this.comboBoxKitchenPrinter);
            this.Controls.Add(this.labelKP);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonAccept);
            this.Controls.Add(this.comboBoxBillPrinter);
            this.Controls.Add(this.labelBP);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormPrint";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Thiết lập máy in";
            this.TopMost = true;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form_Paint);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
