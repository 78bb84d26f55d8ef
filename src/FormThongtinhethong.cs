/*
 * Shows four system details: IP, connected device, printer and date-time. The caller must set them
 * in the public fields before the form is shown, because the label text is built only once, on
 * Load.
 */
namespace talvozo
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormThongtinhethong : Form
    {
        public string thongtin_ip;
        public string thongtin_tablet;
        public string thongtin_mayin;
        public string thongtin_ngaygio;
        private IContainer components = null;
        private Label labelTitle;
        private Label labelInfo;
        private Button buttonClose;

        public FormThongtinhethong()
        {
            this.InitializeComponent();
        }

        private void FormThongtinhethong_Load(object sender, EventArgs e)
        {
            // A field left null appears blank, since string concatenation treats null as empty.
            this.labelInfo.Text = "Địa chỉ IP: " + this.thongtin_ip + "\n\nThiết bị kết nối: " + this.thongtin_tablet + "\n\nMáy in: " + this.thongtin_mayin + "\n\nNgày giờ: " + this.thongtin_ngaygio;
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
            this.labelTitle.Text = "Thông tin hệ thống";
            this.labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.labelInfo.Location = new Point(12, 35);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new Size(396, 150);
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new Point(158, 195);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(104, 30);
            this.buttonClose.Text = "Đóng";
            base.AcceptButton = this.buttonClose;
            base.CancelButton = this.buttonClose;
            this.BackColor = Color.White;
            base.ClientSize = new Size(420, 237);
            base.Controls.Add(this.buttonClose);
            base.Controls.Add(this.labelInfo);
            base.Controls.Add(this.labelTitle);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "FormThongtinhethong";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Thông tin hệ thống";
            base.Load += new EventHandler(this.FormThongtinhethong_Load);
            base.ResumeLayout(false);
        }
    }
}
