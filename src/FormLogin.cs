/*
 * A borderless, topmost login dialog checks the typed user name and password against FormMain.db.
 * On success it exposes the user's code, type and name and closes with DialogResult.OK. In
 * authorization mode (bPass true) it shows a "remember" checkbox and pre-fills both fields from a
 * stored "user|password" config value. On success it rewrites or clears that value to match the
 * checkbox. In plain login mode the checkbox is hidden and the form shrinks to close the gap.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace talvozo
{
    public class FormLogin : Form
    {
        private IContainer components = null;
        private Button button_exit;
        private CheckBox checkBoxSave;
        private Label label1;
        private Label label2;
        private Label labelTitle;
        /// <summary>
        /// lgCode, lgName and lgType are the caller's results. They keep -1, "" and -1 unless a
        /// login succeeds.
        /// </summary>
        public int lgCode = -1;
        public string lgName = "";
        public int lgType = -1;
        private string lgUser = "";
        /// <summary>
        /// This is the Win32 class style that gives the window a drop shadow. CreateParams applies
        /// it.
        /// </summary>
        private const int CS_DROPSHADOW = 0x00020000;
        private Button buttonLogin;
        private string syncServer;
        private TextBox textBoxUser;
        private TextBox textBoxPass;
        private Panel panel_usr;
        private Panel panel;
        private PictureBox pictureBox1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (null != components))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            textBoxUser = new TextBox();
            textBoxPass = new TextBox();
            label2 = new Label();
            checkBoxSave = new CheckBox();
            panel_usr = new Panel();
            panel = new Panel();
            button_exit = new Button();
            pictureBox1 = new PictureBox();
            labelTitle = new Label();
            buttonLogin = new Button();
            panel_usr.SuspendLayout();
            panel.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Font = new Font("Calibri", 12.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.ForeColor = SystemColors.ButtonShadow;
            label1.Location = new Point(215, 90);
            label1.Name = "label1";
            label1.Size = new Size(80, 21);
            label1.TabIndex = 0;
            label1.Text = "Nhân viên";
            textBoxUser.BorderStyle = BorderStyle.None;
            textBoxUser.Font = new Font("Calibri", 12.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBoxUser.Location = new Point(14, 10);
            textBoxUser.Name = "textBoxUser";
            textBoxUser.Size = new Size(187, 21);
            textBoxUser.TabIndex = 1;
            textBoxUser.Text = "";
            textBoxUser.TextChanged += new EventHandler(textBoxUser_TextChanged);
            textBoxPass.BackColor = Color.White;
            textBoxPass.BorderStyle = BorderStyle.None;
            textBoxPass.Font = new Font("Calibri", 12.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBoxPass.Location = new Point(10, 11);
            textBoxPass.Name = "textBoxPass";
            textBoxPass.Size = new Size(194, 21);
            textBoxPass.TabIndex = 3;
            textBoxPass.UseSystemPasswordChar = true;
            textBoxPass.TextChanged += new EventHandler(textBoxPass_TextChanged);
            label2.AutoSize = true;
            label2.Font = new Font("Calibri", 12.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.ForeColor = SystemColors.ButtonShadow;
            label2.Location = new Point(218, 187);
            label2.Name = "label2";
            label2.Size = new Size(77, 21);
            label2.TabIndex = 2;
            label2.Text = "Mật khẩu";
            checkBoxSave.AutoSize = true;
            checkBoxSave.Font = new Font("Calibri", 12.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkBoxSave.Location = new Point(215, 299);
            checkBoxSave.Name = "checkBoxSave";
            checkBoxSave.Size = new Size(202, 25);
            checkBoxSave.TabIndex = 4;
            checkBoxSave.Text = "Ghi nhớ tên và mật khẩu";
            checkBoxSave.UseVisualStyleBackColor = true;
            checkBoxSave.CheckedChanged += new EventHandler(checkBoxSave_CheckedChanged);
            panel_usr.BorderStyle = BorderStyle.FixedSingle;
            panel_usr.Controls.Add(textBoxUser);
            panel_usr.Location = new Point(216, 113);
            panel_usr.Name = "panel_usr";
            panel_usr.Size = new Size(216, 49);
            panel_usr.TabIndex = 10;

            panel_usr.Click += new EventHandler(panel_usr_Click);
            panel.BorderStyle = BorderStyle.FixedSingle;
            panel.Controls.Add(textBoxPass);
            panel.Location = new Point(216, 210);
            panel.Name = "panel_pw";
            panel.Size = new Size(216, 50);
            panel.TabIndex = 11;
            panel.Click += new EventHandler(panel_Click);
            button_exit.BackColor = Color.FromArgb(65, 88, 141);
            button_exit.BackgroundImage = Properties.Resources.bb2d3;
            button_exit.BackgroundImageLayout = ImageLayout.Stretch;
            button_exit.DialogResult = DialogResult.Cancel;
            button_exit.FlatStyle = FlatStyle.Flat;
            button_exit.Font = new Font("Calibri", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button_exit.ForeColor = Color.White;
            button_exit.Location = new Point(255, 371);
            button_exit.Name = "buttonCancel";
            button_exit.Size = new Size(151, 50);
            button_exit.TabIndex = 6;
            button_exit.Text = "HỦY";
            button_exit.UseVisualStyleBackColor = false;
            pictureBox1.Image = Properties.Resources.unnamed;
            pictureBox1.Location = new Point(12, 86);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(197, 186);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 12;
            pictureBox1.TabStop = false;
            labelTitle.BackColor = Color.Transparent;
            labelTitle.Dock = DockStyle.Top;
            labelTitle.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 163);
            labelTitle.ForeColor = Color.SteelBlue;
            labelTitle.Location = new Point(0, 0);
            labelTitle.Name = "labelTitle";
            labelTitle.Padding = new Padding(3);
            labelTitle.Size = new Size(471, 45);
            labelTitle.TabIndex = 7;
            labelTitle.Text = " ";
            labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            labelTitle.Click += new EventHandler(labelTitle_Click);
            buttonLogin.BackColor = Color.FromArgb(65, 88, 141);
            buttonLogin.BackgroundImage = Properties.Resources.bb2d3;
            buttonLogin.BackgroundImageLayout = ImageLayout.Stretch;
            buttonLogin.Enabled = false;
            buttonLogin.FlatStyle = FlatStyle.Flat;
            buttonLogin.Font = new Font("Calibri", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonLogin.ForeColor = Color.White;
            buttonLogin.Location = new Point(64, 371);
            buttonLogin.Name = "buttonLogin";
            buttonLogin.Size = new Size(151, 50);
            buttonLogin.TabIndex = 8;
            buttonLogin.Text = "ĐĂNG NHẬP";
            buttonLogin.UseVisualStyleBackColor = false;
            buttonLogin.Click += new EventHandler(buttonLogin_Click);
            BackColor = SystemColors.Window;
            CancelButton = button_exit;
            ClientSize = new Size(471, 457);
            Controls.Add(pictureBox1);
            Controls.Add(panel);
            Controls.Add(panel_usr);
            Controls.Add(buttonLogin);
            Controls.Add(button_exit);
            Controls.Add(checkBoxSave);
            Controls.Add(labelTitle);
            Controls.Add(label1);
            Controls.Add(label2);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FormLogin";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            Load += new EventHandler(FormLogin_Load);
            Paint += new PaintEventHandler(FormLogin_Paint);
            panel_usr.ResumeLayout(false);
            panel_usr.PerformLayout();
            panel.ResumeLayout(false);
            panel.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        public FormLogin(bool bPass)
        {
            InitializeComponent();
            labelTitle.Text = bPass ? "Yêu cầu quyền hạn" : "Đăng nhập";
            buttonLogin.Text = bPass ? "XÁC THỰC" : "ĐĂNG NHẬP";
            if (!bPass)
            {
                checkBoxSave.Visible = false;
                // Moving both buttons and the form's bottom edge up by the checkbox height plus 3
                // pixels removes the space the hidden checkbox would use.
                buttonLogin.Top -= checkBoxSave.Height + 3;
                button_exit.Top = buttonLogin.Top;
                Height -= checkBoxSave.Height + 3;
                return;
            }

            // syncServer is set only in authorization mode. In plain login mode it stays null, but
            // the save branch that reads it never runs there.
            syncServer = FormMain.db.getConfigString("syncserver");
            if (syncServer.Contains("|"))
            {
                // Only the first two parts are used, as user name and password.
                string[] user = syncServer.Split('|');
                textBoxUser.Text = user[0];
                textBoxPass.Text = user[1];
                checkBoxSave.Checked = true;
                ActiveControl = buttonLogin;
            }
        }

        private void buttonLogin_Click(object sender, EventArgs e)
        {
            FormMain.db.checkComboTable();
            // The button is normally disabled while either field is empty. This check also covers
            // activation by other means.
            if (textBoxUser.Text == "" || textBoxPass.Text == "")
                return;
            User user = FormMain.db.getUserInfo(textBoxUser.Text, textBoxPass.Text);
            if (user != null)
            {
                lgCode = user.code;
                lgType = user.type;
                lgName = user.name;
                // Visible is true only in authorization mode. The stored value is written only
                // when it changes, and cleared only when it is not already empty.
                if (checkBoxSave.Visible)
                {
                    if (checkBoxSave.Checked)
                    {
                        string user_pass = textBoxUser.Text + "|" + textBoxPass.Text;
                        if (user_pass != syncServer)
                        {
                            FormMain.db.updateConfigString("syncserver", user_pass);
                        }
                    }
                    else if (syncServer != "")
                    {
                        FormMain.db.updateConfigString("syncserver", "");
                    }
                }

                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                string caption = buttonLogin.Text;
                string describe = " thất bại.\nHãy kiểm tra lại tên truy cập và mật khẩu!";
                // The extra hint about default credentials is added only when the database reports
                // a default user and FormMain.bPatch is false.
                string instruct = (FormMain.db.existUserDefault() && !FormMain.bPatch)
                    ? "\n\nLưu ý:\nTên truy cập và mật khẩu mặc định đều là \"admin\".\nSau khi vào hệ thống hãy đổi mật khẩu để tăng bảo mật."
                    : "";
                MessageBox.Show((caption + describe + instruct), "CMS Cafe", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                // Only the password is cleared after a failure, so the user name can be retried.
                textBoxPass.Clear();
                textBoxPass.Focus();
            }
        }

        private void checkBoxSave_CheckedChanged(object sender, EventArgs e)
        {
            // Focus moves to the first empty field, or to the login button once both are filled.
            if (textBoxUser.Text == "")
            {
                textBoxUser.Focus();
            }
            else if (textBoxPass.Text == "")
            {
                textBoxPass.Focus();
            }
            else
            {
                buttonLogin.Focus();
            }
        }

        private void CheckOKButtonEnable()
        {
            Button okButton = buttonLogin;
            bool enable;
            string pass;
            // The login button is enabled only when both fields are non-empty. These two
            // TextChanged handlers call this check.
            if (textBoxUser.Text != "" && (pass = textBoxPass.Text) != "")
                enable = pass != "";
            else
                enable = false;
            okButton.Enabled = enable;
        }

        private void buttonDel_Click(object sender, EventArgs e)
        {
            textBoxPass.Visible = true;
            textBoxPass.Focus();
        }

        private void FormLogin_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The form has no border style, so its client rectangle is outlined by hand with a
            // 1-pixel gray line.
            var pen = new Pen(Color.Gray, 1);
            Rectangle r = ClientRectangle;
            g.DrawLine(pen, 0, 0, r.Width - 1, 0);
            g.DrawLine(pen, 0, 0, 0, r.Height - 1);
            g.DrawLine(pen, r.Width - 1, r.Height - 1, 0, r.Height - 1);
            g.DrawLine(pen, r.Width - 1, 0, r.Width - 1, r.Height - 1);
        }

        private void textBoxPass_TextChanged(object sender, EventArgs e)
        {
            CheckOKButtonEnable();
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
        }



        private void textBoxUser_TextChanged(object sender, EventArgs e)
        {
            CheckOKButtonEnable();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= CS_DROPSHADOW;
                return cp;
            }
        }

        private void panel_usr_Click(object sender, EventArgs e)
        {
            textBoxUser.Focus();
        }

        private void panel_Click(object sender, EventArgs e)
        {
            textBoxPass.Focus();
        }

        private void FormLogin_Load(object sender, EventArgs e)
        {
        }

        private void labelTitle_Click(object sender, EventArgs e)
        {
        }
    }
}
