/*
 * A WinForms dialog for database maintenance: it copies the application's data.db into a backup
 * folder, restores a listed backup over it, and deletes sales, log or old dated rows through
 * FormMain.db. The constructor loads the backup folder and auto-backup flag from drsm.dat or picks
 * defaults, then fills the list from that folder. Backup and cloud buttons both go through
 * copyFile, which refreshes the list by calling showListViews, and each row's Tag holds the full
 * path that Restore copies back. On close the two settings are written back to drsm.dat if they
 * changed or the file was never read. Holding Ctrl while clicking Restore switches it to running
 * clipboard text as SQL instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace talvozo
{
    /// <summary>
    /// Backup, restore and data-trimming dialog; all database writes go through the shared
    /// FormMain.db and its boolean ExecuteNonQuery result.
    /// </summary>
    public class FormBackupRestore : Form
    {
        /// <summary>
        /// Win32 class style bit (0x20000) OR-ed into CreateParams.ClassStyle below so the window
        /// draws a drop shadow.
        /// </summary>
        private const int CS_DROPSHADOW = 131072;
        /// <summary>
        /// Auto-backup flag as loaded at startup; compared with the checkbox on close to decide
        /// whether drsm.dat must be rewritten.
        /// </summary>
        private bool autoBackup;
        private Button buttonBackup;
        private Button buttonCancel;
        private Button buttonClearData;
        private Button buttonCloud;
        private Button buttonCompactData;
        private Button buttonPath;
        private Button buttonRestore;
        private CheckBox checkBoxAutoBackup;
        private ColumnHeader columnHeaderBackupedFile;
        private ColumnHeader columnHeaderLastAccessed;
        private ColumnHeader columnHeaderModified;
        private ComboBox comboBoxTrimData;
        private IContainer components = null;
        /// <summary>
        /// Default Dropbox folder under the user's home drive and path; its existence picks the
        /// default backup folder and gates the cloud copy.
        /// </summary>
        private string dropboxPath = Environment.ExpandEnvironmentVariables("%HOMEDRIVE%%HOMEPATH%") + @"\Dropbox";
        /// <summary>
        /// Set only when drsm.dat was opened and read without an exception; while false, closing
        /// always writes the settings file.
        /// </summary>
        private bool existsDrsm;
        private FolderBrowserDialog folderBrowserDialog;
        private Label label1;
        private Label label2;
        private Label labelTitle;
        private ListView listViewBackupRestore;
        /// <summary>
        /// Backup folder as loaded or defaulted in the constructor; closing compares it with the
        /// text box to detect a change.
        /// </summary>
        private string oldBackupPath;
        private TextBox textBoxPath;
        private Button fix20;
        private Label label3;

        public FormBackupRestore()
        {
            // The form's controls must exist before the title, path and checkbox are set below.
            this.InitializeComponent();
            this.labelTitle.Text = this.labelTitle.Text + " - " + FormMain.accessName;
            // A missing or unreadable drsm.dat is ignored here; the null check below then supplies
            // defaults.
            try
            {
                StreamReader reader = new StreamReader(FormMain.DataPath + "drsm.dat");
                try
                {
                    this.oldBackupPath = reader.ReadLine();
                    // Second line "1" means auto backup on; any other value, or a missing line,
                    // means off.
                    this.autoBackup = reader.ReadLine() == "1";
                    this.existsDrsm = true;
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Dispose();
                    }
                }
            }
            catch
            {
            }
            // Null when the file could not be read or its first line is absent; defaults become
            // Dropbox\DRSM\Backup when the Dropbox folder exists, else AppPath\Backup, with auto
            // backup turned on.
            if (this.oldBackupPath == null)
            {
                if (Directory.Exists(this.dropboxPath))
                {
                    this.oldBackupPath = this.dropboxPath + @"\DRSM\Backup";
                }
                else
                {
                    this.oldBackupPath = FormMain.AppPath + @"\Backup";
                }
                this.autoBackup = true;
            }
            this.textBoxPath.Text = this.oldBackupPath;
            this.checkBoxAutoBackup.Checked = this.autoBackup;
            this.ActiveControl = this.buttonBackup;
            // Lists the backups in the folder just placed in the text box, so it must follow the
            // assignment above.
            this.showListViews();
        }

        private void buttonBackup_Click(object sender, EventArgs e)
        {
            // The name given here is the destination file name; copyFile always copies
            // AppPath\data.db. It contains no "auto", so showListViews puts it in the manual
            // group.
            string sourceFile = FormMain.ID_wan + "_manubackup.dat";
            string destinationFolder = this.textBoxPath.Text.Trim();
            this.copyFile(sourceFile, destinationFolder, "sao lưu");
        }

        private void buttonClearData_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Xóa toàn bộ dữ liệu gọi món, thanh toán, thu chi, xuất nhập tồn và nhật ký hoạt động!\n\nBạn có thật sự muốn xóa?", "CMS Cafe", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // Every step runs in one transaction: five tables are emptied, every table row is
                // reset to its idle values and store item counters are zeroed. The log and today's
                // views are refreshed only when the call reports success.
                if (FormMain.db.ExecuteNonQuery("BEGIN; delete from pays; delete from moneys; delete from storetrans; delete from logs; delete from orderitems; update tables set compo=null,timein=null,timeout=null,servicemoney=0,timemoney=0,offprice=0,vatprice=0,users=null,devices=null,customer=null,status=0; update storeitems set shave=0,sin=0,sout=0,ssell=0,sioaccess='',sync=0; COMMIT;"))
                {
                    MessageBox.Show("Xóa dữ liệu thành công!", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    FormMain.bUpdateLog = true;
                    FormMain.fm.showTodayPays(-1);
                    FormMain.fm.showTodayLogs();
                }
            }
        }

        private void buttonCloud_Click(object sender, EventArgs e)
        {
            string sourceFile;
            string destinationFolder;
            if (!Directory.Exists(this.dropboxPath))
            {
                MessageBox.Show("Chưa cài đặt dịch vụ Dropbox hoặc đã thay đổi thư mục mặc định!", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Lands in Dropbox\DRSM\Data as ID_wan_data.db; the list refresh in copyFile still
            // reads the text-box folder and only *.dat files.
            sourceFile = FormMain.ID_wan + "_data.db";
            destinationFolder = this.dropboxPath + @"\DRSM\Data";
            this.copyFile(sourceFile, destinationFolder, "gửi file");
        }

        private void buttonCompactData_Click(object sender, EventArgs e)
        {
            // Acts only for accessCode 1 with Ctrl, Alt and Shift all held; otherwise the click
            // does nothing. The button is also created hidden in InitializeComponent.
            if ((FormMain.accessCode == 1) && ((((Control.ModifierKeys & Keys.Control) == Keys.Control) && ((Control.ModifierKeys & Keys.Alt) == Keys.Alt)) && ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)))
            {
                if (MessageBox.Show("Xóa toàn bộ dữ liệu nhật ký hoạt động!\n\nBạn có thật sự muốn xóa?", "CMS Cafe", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    bool notfail = FormMain.db.ExecuteNonQuery("BEGIN; delete from logs; COMMIT;");
                    if (notfail)
                    {
                        MessageBox.Show("Xóa dữ liệu thành công!", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        FormMain.bUpdateLog = true;
                        FormMain.fm.showTodayLogs();
                    }
                }
                return;
            }
        }

        private void buttonPath_Click(object sender, EventArgs e)
        {
            if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.textBoxPath.Text = this.folderBrowserDialog.SelectedPath;
            }
        }

        private void buttonRestore_Click(object sender, EventArgs e)
        {
            string str3;
            string[] strArray2;
            int num2;
            string expr;
            // Without Ctrl the button restores the selected backup; with Ctrl held it runs SQL
            // taken from the clipboard instead.
            if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
            {
                if (this.listViewBackupRestore.SelectedItems.Count == 0)
                {
                    MessageBox.Show("Hãy chọn file dữ liệu cần phục hồi!", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // MultiSelect is off, so at most one item is selected. SubItems 1 and 2 are the
                // modified and accessed times added by showListViews.
                ListViewItem item = this.listViewBackupRestore.SelectedItems[0];
                if (MessageBox.Show(string.Concat(new object[] { "Phục hồi từ file:\t", item.Text, "\nLần cập nhật cuối:\t", item.SubItems[1].Text, "\nLần truy cập cuối:\t", item.SubItems[2].Text, "\n\nDữ liệu hiện tại sẽ bị xóa để chép đè dữ liệu đã sao lưu!\nBạn có thật sự muốn phục hồi dữ liệu?" }), "CMS Cafe", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    try
                    {
                        // Tag holds the full path stored by showListViews; the copy overwrites
                        // AppPath\data.db, and any exception only shows the failure box.
                        File.Copy(item.Tag.ToString(), FormMain.AppPath + @"\data.db", true);
                        MessageBox.Show("Phục hồi dữ liệu thành công!", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    catch
                    {
                        MessageBox.Show("Phục hồi dữ liệu thất bại!", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                return;
            }
            string s = string.Empty;
            if (Clipboard.ContainsText(TextDataFormat.UnicodeText))
            {
                s = Clipboard.GetText(TextDataFormat.UnicodeText);
            }
            if (s == string.Empty)
            {
                MessageBox.Show("Chưa copy dữ liệu phù hợp!", "Thực thi lệnh", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            char[] chArray = new char[] { '\r', '\n' };
            // Splits on CR and LF with empty lines dropped, then joins the lines, adding a ';' to
            // any line lacking one. Example: "delete from logs" and "update t set a=1;" become
            // "delete from logs;update t set a=1;".
            string[] strArray = s.Split(chArray, StringSplitOptions.RemoveEmptyEntries);
            string str = "";
            strArray2 = strArray;
            for (num2 = 0; num2 < strArray2.Length; num2++)
            {
                str3 = strArray2[num2];
                str = str + str3;
                if (!str3.EndsWith(";"))
                {
                    str = str + ";";
                }
            }
            // Used only for the confirmation text: each ';' shows as ".\n", so the example above
            // previews as two lines ending in dots.
            expr = str.Replace(";", ".\n");
            if (MessageBox.Show("Lệnh sẽ thực thi:\n\n" + expr + "\nBạn có thật sự chắc chắn?", "CMS Cafe", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                try
                {
                    // The joined statements run wrapped in BEGIN/COMMIT; a false result and a
                    // thrown exception show different messages.
                    if (FormMain.db.ExecuteNonQuery("BEGIN;" + str + "COMMIT;"))
                    {
                        MessageBox.Show("Thực thi lệnh thành công!", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Thực thi lệnh thất bại!", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show("Thực thi bị lỗi!\n\n" + exception.Message, "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void comboBoxTrimData_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Setting SelectedIndex to -1 at the end fires this handler again; this guard turns
            // that second call into a no-op.
            if (!(this.comboBoxTrimData.SelectedIndex == -1))
            {
                string text = this.comboBoxTrimData.Text;
                DateTime time;
                // Maps the list position to a cutoff: 0 today, 1 seven days ago, 2/3/4 one, three
                // or six months ago, 5 twelve months ago. Any other index returns without asking.
                switch (this.comboBoxTrimData.SelectedIndex)
                {
                    case 0:
                        {
                            time = DateTime.Today;
                            break;
                        }
                    case 1:
                        {
                            time = DateTime.Today.AddDays(-7.0);
                            break;
                        }
                    case 2:
                        {
                            time = DateTime.Today.AddMonths(-1);
                            break;
                        }
                    case 3:
                        {
                            time = DateTime.Today.AddMonths(-3);
                            break;
                        }
                    case 4:
                        {
                            time = DateTime.Today.AddMonths(-6);
                            break;
                        }
                    case 5:
                        {
                            time = DateTime.Today.AddMonths(-12);
                            break;
                        }
                    default:
                        {
                            return;
                        }
                }
                // Compares the time column as text against a yyyy-MM-dd date, so only rows
                // strictly before the cutoff day are deleted. For index 1 that is everything older
                // than seven days before today.
                string str2 = " where time < '" + time.ToString("yyyy-MM-dd") + "'";
                if (MessageBox.Show(text + "!\n(Trước ngày " + time.ToString("dd/MM/yyyy") + ")\n\nBạn có thật sự muốn xóa?", "CMS Cafe", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Four tables are trimmed with the same condition in one transaction; a false
                    // result shows the second message instead of the success message.
                    bool notfail = FormMain.db.ExecuteNonQuery("BEGIN; delete from pays" + str2 + "; delete from moneys" + str2 + "; delete from storetrans" + str2 + "; delete from logs" + str2 + "; COMMIT;");
                    if (notfail)
                    {
                        MessageBox.Show("Xóa dữ liệu thành công!", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Không có dữ liệu cũ để xóa!", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                // Clears the choice so picking the same option again raises SelectedIndexChanged
                // once more.
                this.comboBoxTrimData.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// sourceFile is the destination file name and action is the verb shown in the success
        /// message; the copied file is always data.db from FormMain.AppPath.
        /// </summary>
        private void copyFile(string sourceFile, string destinationFolder, string action)
        {
            string str = "data.db";
            string sourceFileName = Path.Combine(FormMain.AppPath, str);
            string destFileName = Path.Combine(destinationFolder, sourceFile);
            try
            {
                // Creates the destination folder when absent, so a fresh default path such as
                // AppPath\Backup works on first use.
                if (!Directory.Exists(destinationFolder))
                {
                    Directory.CreateDirectory(destinationFolder);
                }
                // Overwrites a file of the same name; directory creation or copy failures all fall
                // to the single catch message.
                File.Copy(sourceFileName, destFileName, true);
                if (File.Exists(destFileName))
                {
                    MessageBox.Show("Đã " + action + " thành công!", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.showListViews();
                }
                return;
            }
            catch
            {
                MessageBox.Show("Lỗi khi sao chép dữ liệu!\nHãy kiểm tra thư mục sao chép và quyền truy cập hệ thống.", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }

        private void formBackupRestore_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Rewrites drsm.dat when it was never read, or when the path text or checkbox differs
            // from what was loaded; otherwise nothing is written.
            if (!(this.existsDrsm && (!(this.textBoxPath.Text != this.oldBackupPath) && (this.checkBoxAutoBackup.Checked == this.autoBackup))))
            {
                try
                {
                    StreamWriter writer = new StreamWriter(FormMain.DataPath + "drsm.dat");
                    try
                    {
                        string str;
                        // The written format matches what the constructor reads: trimmed folder on
                        // line one, then "1" or "0" for auto backup.
                        writer.WriteLine(this.textBoxPath.Text.Trim());
                        if (this.checkBoxAutoBackup.Checked)
                        {
                            str = "1";
                        }
                        else
                        {
                            str = "0";
                        }
                        writer.WriteLine(str);
                    }
                    finally
                    {
                        if (writer != null)
                        {
                            writer.Dispose();
                        }
                    }
                }
                catch
                {
                }
            }
        }

        private void showListViews()
        {
            // When the folder does not exist the method returns without clearing, so the previous
            // items stay listed.
            string path = this.textBoxPath.Text.Trim();
            if (Directory.Exists(path))
            {
                FileInfo[] files = new DirectoryInfo(path).GetFiles("*.dat");
                this.listViewBackupRestore.Items.Clear();
                foreach (FileInfo info in files)
                {
                    ListViewItem item = new ListViewItem();
                    int index;
                    // Any file name containing "auto" goes to Groups[0], all other *.dat files to
                    // Groups[1], following the group order added in InitializeComponent.
                    if (info.Name.Contains("auto"))
                    {
                        index = 0;
                    }
                    else
                    {
                        index = 1;
                    }
                    item.Group = this.listViewBackupRestore.Groups[index];
                    item.Text = info.Name;
                    // Times use a 12-hour clock with an AM/PM marker; Restore shows these texts in
                    // its confirmation box.
                    item.SubItems.Add(info.LastWriteTime.ToString("dd/MM/yyyy hh:mm tt"));
                    item.SubItems.Add(info.LastAccessTime.ToString("dd/MM/yyyy hh:mm tt"));
                    item.Tag = info.FullName;
                    this.listViewBackupRestore.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Adds the drop-shadow class style to the window parameters WinForms uses when the native
        /// window is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.ClassStyle |= CS_DROPSHADOW;
                return createParams;
            }
        }

        private void formBackupRestore_Load(object sender, EventArgs e)
        {
        }

      

        /// <summary>
        /// Adds a configs row with key intem_checked and number 0 only when existprintcheck returns
        /// false; otherwise the click does nothing.
        /// </summary>
        private void fix20_Click(object sender, EventArgs e)
        {
            if (!FormMain.db.existprintcheck())
            {
                FormMain.db.ExecuteNonQuery("insert into configs (key,number) values('intem_checked',0)");
                MessageBox.Show("Đã thêm dòng intemchecked! ");
                return;
            }
        }

        /// <summary>
        /// Disposes the designer components container, which is null unless set elsewhere, and then
        /// the base form.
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
        /// Builds the controls and wires their events. Group order matters: Groups[0] is the
        /// automatic group and Groups[1] the manual one used by showListViews. The cloud and
        /// compact buttons are created hidden, and buttonCancel is the form's CancelButton, so Esc
        /// closes the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            ListViewGroup group1 = new ListViewGroup("Sao lưu tự động", HorizontalAlignment.Left);
            ListViewGroup group2 = new ListViewGroup("Sao lưu bằng tay", HorizontalAlignment.Left);
            this.label1 = new Label();
            this.textBoxPath = new TextBox();
            this.buttonPath = new Button();
            this.checkBoxAutoBackup = new CheckBox();
            this.buttonBackup = new Button();
            this.buttonRestore = new Button();
            this.listViewBackupRestore = new ListView();
            this.columnHeaderBackupedFile = new ColumnHeader();
            this.columnHeaderModified = new ColumnHeader();
            this.columnHeaderLastAccessed = new ColumnHeader();
            this.folderBrowserDialog = new FolderBrowserDialog();
            this.buttonCancel = new Button();
            this.labelTitle = new Label();
            this.label2 = new Label();
            this.comboBoxTrimData = new ComboBox();
            this.buttonCompactData = new Button();
            this.buttonClearData = new Button();
            this.buttonCloud = new Button();
            this.fix20 = new Button();
            this.label3 = new Label();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x11, 0x52);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x59, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Thư mục sao lưu ";
            this.textBoxPath.Location = new Point(20, 0x63);
            this.textBoxPath.Name = "textBoxPath";
            this.textBoxPath.Size = new Size(0x16f, 20);
            this.textBoxPath.TabIndex = 1;
            this.buttonPath.Location = new Point(0x189, 0x61);
            this.buttonPath.Name = "buttonPath";
            this.buttonPath.Size = new Size(0x23, 0x16);
            this.buttonPath.TabIndex = 2;
            this.buttonPath.Text = "...";
            this.buttonPath.UseVisualStyleBackColor = true;
            this.buttonPath.Click += new EventHandler(this.buttonPath_Click);
            this.checkBoxAutoBackup.AutoSize = true;
            this.checkBoxAutoBackup.Location = new Point(20, 0x7e);
            this.checkBoxAutoBackup.Name = "checkBoxAutoBackup";
            this.checkBoxAutoBackup.Size = new Size(380, 0x11);
            this.checkBoxAutoBackup.TabIndex = 3;
            this.checkBoxAutoBackup.Text = "Tự động sao lưu mỗi giờ  (Luân chuyển trong 7 file ứng với 7 ngày thay đổi)";
            this.checkBoxAutoBackup.UseVisualStyleBackColor = true;
            this.buttonBackup.Location = new Point(0xbf, 0x1e6);
            this.buttonBackup.Name = "buttonBackup";
            this.buttonBackup.Size = new Size(0x68, 0x20);
            this.buttonBackup.TabIndex = 5;
            this.buttonBackup.Text = "Sao lưu";
            this.buttonBackup.UseVisualStyleBackColor = true;
            this.buttonBackup.Click += new EventHandler(this.buttonBackup_Click);
            this.buttonRestore.Location = new Point(0x12d, 0x1e6);
            this.buttonRestore.Name = "buttonRestore";
            this.buttonRestore.Size = new Size(0x63, 0x20);
            this.buttonRestore.TabIndex = 6;
            this.buttonRestore.Text = "Phục hồi";
            this.buttonRestore.UseVisualStyleBackColor = true;
            this.buttonRestore.Click += new EventHandler(this.buttonRestore_Click);
            this.listViewBackupRestore.Columns.AddRange(new ColumnHeader[] { this.columnHeaderBackupedFile, this.columnHeaderModified, this.columnHeaderLastAccessed });
            this.listViewBackupRestore.FullRowSelect = true;
            this.listViewBackupRestore.GridLines = true;
            group1.Header = "Sao lưu tự động";
            group1.Name = "listViewGroupAuto";
            group2.Header = "Sao lưu bằng tay";
            group2.Name = "listViewGroupManu";
            this.listViewBackupRestore.Groups.AddRange(new ListViewGroup[] { group1, group2 });
            this.listViewBackupRestore.HideSelection = false;
            this.listViewBackupRestore.Location = new Point(9, 170);
            this.listViewBackupRestore.MultiSelect = false;
            this.listViewBackupRestore.Name = "listViewBackupRestore";
            this.listViewBackupRestore.Size = new Size(0x19c, 0x11b);
            this.listViewBackupRestore.TabIndex = 4;
            this.listViewBackupRestore.UseCompatibleStateImageBehavior = false;
            this.listViewBackupRestore.View = View.Details;
            this.columnHeaderBackupedFile.Text = "File đã sao lưu";
            this.columnHeaderBackupedFile.Width = 0xa0;
            this.columnHeaderModified.Text = "Lần cập nhật gần đây";
            this.columnHeaderModified.Width = 120;
            this.columnHeaderLastAccessed.Text = "Lần truy cập gần đây";
            this.columnHeaderLastAccessed.Width = 120;
            this.folderBrowserDialog.Description = "Chọn thư mục sẽ sao lưu thông tin. Có thể tạo thư mục mới nếu cần.";
            this.folderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatStyle = FlatStyle.Flat;
            this.buttonCancel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xa3);
            this.buttonCancel.ForeColor = Color.DimGray;
            this.buttonCancel.Location = new Point(0x18d, 0x31);
            this.buttonCancel.Name = "buttonClose";
            this.buttonCancel.Size = new Size(0x18, 0x18);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "X";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0xa3);
            this.labelTitle.ForeColor = Color.SteelBlue;
            this.labelTitle.Location = new Point(0x11, 0x37);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(0x61, 15);
            this.labelTitle.TabIndex = 15;
            this.labelTitle.Text = "Bảo trì dữ liệu";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x20, 0x1bb);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x129, 13);
            this.label2.TabIndex = 0x12;
            this.label2.Text = "Tùy chọn xóa dữ liệu (thanh toán, thu chi, nhật ký hoạt động)";
            this.comboBoxTrimData.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxTrimData.FormattingEnabled = true;
            this.comboBoxTrimData.Items.AddRange(new object[] { "Xóa dữ liệu trước ngày hôm nay", "Xóa dữ liệu trước đây 1 tuần", "Xóa dữ liệu trước đây 1 tháng", "Xóa dữ liệu trước đây 3 tháng", "Xóa dữ liệu trước đây 6 tháng", "Xóa dữ liệu trước đây 1 năm" });
            this.comboBoxTrimData.Location = new Point(0x23, 0x1cb);
            this.comboBoxTrimData.Name = "comboBoxTrimData";
            this.comboBoxTrimData.Size = new Size(0x16d, 0x15);
            this.comboBoxTrimData.TabIndex = 7;
            this.comboBoxTrimData.SelectedIndexChanged += new EventHandler(this.comboBoxTrimData_SelectedIndexChanged);
            this.buttonCompactData.Location = new Point(0xa3, 0x31);
            this.buttonCompactData.Name = "buttonCompactData";
            this.buttonCompactData.Size = new Size(0x42, 0x20);
            this.buttonCompactData.TabIndex = 9;
            this.buttonCompactData.Text = "Tinh gọn dữ liệu";
            this.buttonCompactData.UseVisualStyleBackColor = true;
            this.buttonCompactData.Visible = false;
            this.buttonCompactData.Click += new EventHandler(this.buttonCompactData_Click);
            this.buttonClearData.Location = new Point(0x23, 0x1e6);
            this.buttonClearData.Name = "buttonClearData";
            this.buttonClearData.Size = new Size(150, 0x20);
            this.buttonClearData.TabIndex = 8;
            this.buttonClearData.Text = "Xóa hết dữ liệu bán hàng";
            this.buttonClearData.UseVisualStyleBackColor = true;
            this.buttonClearData.Click += new EventHandler(this.buttonClearData_Click);
            this.buttonCloud.Location = new Point(0xeb, 0x31);
            this.buttonCloud.Name = "buttonCloud";
            this.buttonCloud.Size = new Size(0x79, 0x20);
            this.buttonCloud.TabIndex = 0x13;
            this.buttonCloud.Text = "Gửi vào Dropbox";
            this.buttonCloud.UseVisualStyleBackColor = true;
            this.buttonCloud.Visible = false;
            this.buttonCloud.Click += new EventHandler(this.buttonCloud_Click);
            this.fix20.Location = new Point(0x88, 3);
            this.fix20.Name = "fix20";
            this.fix20.Size = new Size(0x30, 0x20);
            this.fix20.TabIndex = 20;
            this.fix20.Text = "Fix ";
            this.fix20.UseVisualStyleBackColor = true;
            this.fix20.Click += new EventHandler(this.fix20_Click);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x11, 13);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x61, 13);
            this.label3.TabIndex = 0x15;
            this.label3.Text = "Fix Database V 2.0";
            this.label3.Click += new EventHandler(this.label3_Click);
            base.CancelButton = this.buttonCancel;
            base.ClientSize = new Size(0x1af, 0x211);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.fix20);
            base.Controls.Add(this.buttonCloud);
            base.Controls.Add(this.buttonClearData);
            base.Controls.Add(this.buttonCompactData);
            base.Controls.Add(this.comboBoxTrimData);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.buttonCancel);
            base.Controls.Add(this.labelTitle);
            base.Controls.Add(this.listViewBackupRestore);
            base.Controls.Add(this.buttonRestore);
            base.Controls.Add(this.buttonBackup);
            base.Controls.Add(this.checkBoxAutoBackup);
            base.Controls.Add(this.buttonPath);
            base.Controls.Add(this.textBoxPath);
            base.Controls.Add(this.label1);
            base.Name = "FormBackupRestore";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            base.TopMost = true;
            base.FormClosed += new FormClosedEventHandler(this.formBackupRestore_FormClosed);
            base.Load += new EventHandler(this.formBackupRestore_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Attached to label3's Click in InitializeComponent; its body is empty, so clicking the
        /// label has no effect.
        /// </summary>
        private void label3_Click(object sender, EventArgs e)
        {

        }
    }
}
