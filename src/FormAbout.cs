/*
 * Fixed dialog that shows the values of FormMain.fm.TenWan, DiachiWan and DT_Wan and the static
 * ID_wan and Ten_goi_cuoc in one label. Enter and Escape both close it, because its single button
 * is both AcceptButton and CancelButton.
 */
namespace talvozo
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormAbout : Form
    {
        private IContainer components = null;
        private Label labelTitle;
        private Label labelInfo;
        private Button buttonClose;

        public FormAbout()
        {
            this.InitializeComponent();
            // FormMain.fm must already be set before this form is built, because the text is read
            // from it here.
            this.labelInfo.Text = "Lordevio V302T\n\nTên: " + FormMain.fm.TenWan + "\n\nĐịa chỉ: " + FormMain.fm.DiachiWan + "\n\nĐiện thoại: " + FormMain.fm.DT_Wan + "\n\nMã số: " + FormMain.ID_wan + "\n\nGói: " + FormMain.Ten_goi_cuoc;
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
            this.labelInfo = new Label();
            this.buttonClose = new Button();
            base.SuspendLayout();
            this.labelTitle.Dock = DockStyle.Top;
            this.labelTitle.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0xa3);
            this.labelTitle.ForeColor = Color.SaddleBrown;
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(420, 23);
            this.labelTitle.Text = "Thông tin người dùng";
            this.labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.labelInfo.Location = new Point(12, 35);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new Size(396, 170);
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new Point(158, 215);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(104, 30);
            this.buttonClose.Text = "Đóng";
            base.AcceptButton = this.buttonClose;
            base.CancelButton = this.buttonClose;
            this.BackColor = Color.White;
            base.ClientSize = new Size(420, 257);
            base.Controls.Add(this.buttonClose);
            base.Controls.Add(this.labelInfo);
            base.Controls.Add(this.labelTitle);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "FormAbout";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Thông tin người dùng";
            base.ResumeLayout(false);
        }
    }
}
