/*
 * Runs the software activation dialog. The constructor fills a read-only box with the machine id.
 * The user types a key, and the accept button posts both values as a form-encoded body to
 * register.php under the configured licence server address. The server's reply text is shown, or a
 * fixed message if any step of the request throws.
 */
namespace talvozo
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Windows.Forms;

    public class FormRegister : Form
    {
        private IContainer components = null;
        private Label labelTitle;
        private Label label1;
        private Label label2;
        private TextBox textBoxMachine;
        private TextBox textBoxKey;
        private Button buttonAccept;
        private Button buttonClose;

        public FormRegister()
        {
            this.InitializeComponent();
            // This must come after InitializeComponent, because the text box does not exist until
            // then.
            this.textBoxMachine.Text = a.e.getHarddriveId();
        }

        /// <summary>
        /// Sends the machine id and the key to the licence server (config "licenseserver") and
        /// shows its answer. Nothing is written here.
        /// </summary>
        private void buttonAccept_Click(object sender, EventArgs e)
        {
            string result;
            try
            {
                WebClient client = new WebClient();
                client.Encoding = Encoding.UTF8;
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                result = client.UploadString(new Uri(new Uri(FormMain.db.getConfigString("licenseserver")), "register.php"), "mamay=" + Uri.EscapeDataString(this.textBoxMachine.Text) + "&key=" + Uri.EscapeDataString(this.textBoxKey.Text.Trim()));
            }
            catch
            {
                // This catch also covers a missing or malformed "licenseserver" setting, not just
                // network failures.
                result = "Không kết nối được máy chủ kích hoạt.";
            }
            MessageBox.Show(result, "Kích hoạt phần mềm");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelTitle = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.textBoxMachine = new TextBox();
            this.textBoxKey = new TextBox();
            this.buttonAccept = new Button();
            this.buttonClose = new Button();
            base.SuspendLayout();
            this.labelTitle.Dock = DockStyle.Top;
            this.labelTitle.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0xa3);
            this.labelTitle.ForeColor = Color.SaddleBrown;
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(420, 23);
            this.labelTitle.Text = "Kích hoạt phần mềm";
            this.labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.label1.Location = new Point(12, 42);
            this.label1.Name = "label1";
            this.label1.Size = new Size(100, 20);
            this.label1.Text = "Mã máy";
            this.textBoxMachine.Location = new Point(115, 40);
            this.textBoxMachine.Name = "textBoxMachine";
            this.textBoxMachine.ReadOnly = true;
            this.textBoxMachine.Size = new Size(290, 20);
            this.label2.Location = new Point(12, 75);
            this.label2.Name = "label2";
            this.label2.Size = new Size(100, 20);
            this.label2.Text = "Mã kích hoạt";
            this.textBoxKey.Location = new Point(115, 73);
            this.textBoxKey.Name = "textBoxKey";
            this.textBoxKey.Size = new Size(290, 20);
            this.buttonAccept.Location = new Point(100, 115);
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.Size = new Size(104, 30);
            this.buttonAccept.Text = "Kích hoạt";
            this.buttonAccept.Click += new EventHandler(this.buttonAccept_Click);
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new Point(216, 115);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(104, 30);
            this.buttonClose.Text = "Đóng";
            base.CancelButton = this.buttonClose;
            this.BackColor = Color.White;
            base.ClientSize = new Size(420, 160);
            base.Controls.Add(this.buttonClose);
            base.Controls.Add(this.buttonAccept);
            base.Controls.Add(this.textBoxKey);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.textBoxMachine);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.labelTitle);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "FormRegister";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Kích hoạt phần mềm";
            base.ResumeLayout(false);
        }
    }
}
