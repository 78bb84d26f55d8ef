/*
 * A borderless dialog lets the logged-in user change their password. Typing in any of the three
 * boxes re-decides whether the accept button is enabled. Clicking it validates the entries, checks
 * the current password through FormMain.db.isUserExist, then saves the new one and closes. The
 * "codepass" setting is read once, in the constructor, and lets submit reject numeric passwords
 * that clash with another user.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace talvozo;

public class FormChangePass : Form
{
	private const int CS_DROPSHADOW = 131072;

	private IContainer components = null;

	private Button buttonAccept;

	private Button buttonCancel;

	private bool isCodePass;

	private Label label1;

	private Label label2;

	private Label label3;

	private Label labelTitle;

	private TextBox textBoxConfirm;

	private TextBox textBoxNew;

	private TextBox textBoxOld;

	protected override CreateParams CreateParams
	{
		get
		{
			CreateParams createParams = base.CreateParams;
			// A frameless form has no border of its own, so the class style adds a shadow instead.
			createParams.ClassStyle |= CS_DROPSHADOW;
			return createParams;
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		buttonCancel = new System.Windows.Forms.Button();
		buttonAccept = new System.Windows.Forms.Button();
		textBoxNew = new System.Windows.Forms.TextBox();
		label2 = new System.Windows.Forms.Label();
		textBoxOld = new System.Windows.Forms.TextBox();
		label1 = new System.Windows.Forms.Label();
		textBoxConfirm = new System.Windows.Forms.TextBox();
		label3 = new System.Windows.Forms.Label();
		labelTitle = new System.Windows.Forms.Label();
		SuspendLayout();
		buttonCancel.BackgroundImage = talvozo.Properties.Resources.bb2d3;
		buttonCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		buttonCancel.FlatAppearance.BorderSize = 0;
		buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		buttonCancel.ForeColor = System.Drawing.Color.White;
		buttonCancel.Location = new System.Drawing.Point(145, 189);
		buttonCancel.Name = "buttonCancel";
		buttonCancel.Size = new System.Drawing.Size(111, 35);
		buttonCancel.TabIndex = 7;
		buttonCancel.Text = "Bỏ qua";
		buttonCancel.UseVisualStyleBackColor = true;
		buttonAccept.BackgroundImage = talvozo.Properties.Resources.bb2d3;
		buttonAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		buttonAccept.Enabled = false;
		buttonAccept.FlatAppearance.BorderSize = 0;
		buttonAccept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		buttonAccept.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		buttonAccept.ForeColor = System.Drawing.Color.White;
		buttonAccept.Location = new System.Drawing.Point(28, 189);
		buttonAccept.Name = "buttonAccept";
		buttonAccept.Size = new System.Drawing.Size(111, 35);
		buttonAccept.TabIndex = 6;
		buttonAccept.Text = "Xác nhận";
		buttonAccept.UseVisualStyleBackColor = true;
		buttonAccept.Click += new System.EventHandler(HandleSubmit);
		textBoxNew.Location = new System.Drawing.Point(25, 98);
		textBoxNew.Name = "textBoxNew";
		textBoxNew.Size = new System.Drawing.Size(230, 20);
		textBoxNew.TabIndex = 3;
		textBoxNew.UseSystemPasswordChar = true;
		textBoxNew.TextChanged += new System.EventHandler(HandleTextChange);
		label2.AutoSize = true;
		label2.Location = new System.Drawing.Point(23, 82);
		label2.Name = "label2";
		label2.Size = new System.Drawing.Size(71, 13);
		label2.TabIndex = 2;
		label2.Text = "Mật khẩu mới";
		textBoxOld.Location = new System.Drawing.Point(25, 54);
		textBoxOld.Name = "textBoxOld";
		textBoxOld.Size = new System.Drawing.Size(230, 20);
		textBoxOld.TabIndex = 1;
		textBoxOld.UseSystemPasswordChar = true;
		textBoxOld.TextChanged += new System.EventHandler(HandleTextChange);
		label1.AutoSize = true;
		label1.Location = new System.Drawing.Point(23, 38);
		label1.Name = "label1";
		label1.Size = new System.Drawing.Size(89, 13);
		label1.TabIndex = 0;
		label1.Text = "Mật khẩu hiện tại";
		textBoxConfirm.Location = new System.Drawing.Point(25, 142);
		textBoxConfirm.Name = "textBoxConfirm";
		textBoxConfirm.Size = new System.Drawing.Size(230, 20);
		textBoxConfirm.TabIndex = 5;
		textBoxConfirm.UseSystemPasswordChar = true;
		textBoxConfirm.TextChanged += new System.EventHandler(HandleTextChange);
		label3.AutoSize = true;
		label3.Location = new System.Drawing.Point(23, 126);
		label3.Name = "label3";
		label3.Size = new System.Drawing.Size(112, 13);
		label3.TabIndex = 4;
		label3.Text = "Nhắc lại mật khẩu mới";
		labelTitle.BackColor = System.Drawing.Color.FromArgb(53, 151, 223);
		labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
		labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
		labelTitle.ForeColor = System.Drawing.Color.White;
		labelTitle.Location = new System.Drawing.Point(1, 1);
		labelTitle.Name = "labelTitle";
		labelTitle.Size = new System.Drawing.Size(278, 26);
		labelTitle.TabIndex = 8;
		labelTitle.Text = "Đổi mật khẩu";
		labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		AcceptButton = buttonAccept;
		CancelButton = buttonCancel;
		base.ClientSize = new System.Drawing.Size(280, 236);
		base.Controls.Add(labelTitle);
		base.Controls.Add(textBoxConfirm);
		base.Controls.Add(label3);
		base.Controls.Add(buttonCancel);
		base.Controls.Add(buttonAccept);
		base.Controls.Add(textBoxNew);
		base.Controls.Add(label2);
		base.Controls.Add(textBoxOld);
		base.Controls.Add(label1);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		base.Name = "FormChangePass";
		base.Padding = new System.Windows.Forms.Padding(1);
		base.ShowInTaskbar = false;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		base.TopMost = true;
		base.Paint += new System.Windows.Forms.PaintEventHandler(HandleFormPaint);
		ResumeLayout(performLayout: false);
		PerformLayout();
	}

	public FormChangePass()
	{
		InitializeComponent();
		labelTitle.Text = labelTitle.Text + " - " + FormMain.loginName;
		isCodePass = FormMain.db.getConfigInt("codepass") == 1;
	}

	private void HandleSubmit(object sender, EventArgs e)
	{
		// The confirm box is not tested here; an empty confirm with a filled new password fails
		// the equality check below.
		if (textBoxOld.Text == "" || textBoxNew.Text == "")
		{
			return;
		}
		if (textBoxNew.Text != textBoxConfirm.Text)
		{
			MessageBox.Show("Mật khẩu mới và mật khẩu nhắc lại không trùng khớp!", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		if (isCodePass && textBoxNew.Text != textBoxOld.Text)
		{
			try
			{
				// This throws on non-numeric or overflowing text such as "12a" or "99999999999".
				// The empty catch then skips the conflict check, and the password is still saved.
				Convert.ToInt32(textBoxNew.Text);
				// A true result means the number already belongs to another user.
				if (FormMain.db.conflitUserPasscode(textBoxNew.Text))
				{
					MessageBox.Show("Mật khẩu mới (dạng số) trùng với người dùng khác!", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
			}
			catch
			{
			}
		}
		if (FormMain.db.isUserExist(FormMain.loginCode, textBoxOld.Text))
		{
			if (FormMain.db.updateUserPass(FormMain.loginCode, textBoxNew.Text))
			{
				// The form moves off-screen before the modal message, and it closes after the
				// message.
				Location = new System.Drawing.Point(-base.Width - 100, -base.Height - 100);
				MessageBox.Show("Thay đổi mật khẩu thành công!", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				Close();
			}
		}
		else
		{
			MessageBox.Show("Mật khẩu cũ không hợp lệ!", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	}

	private void HandleFormPaint(object sender, PaintEventArgs e)
	{
		Graphics graphics = e.Graphics;
		Pen pen = new Pen(System.Drawing.Color.Gray);
		pen.Width = 1f;
		// Using Width-1 and Height-1 keeps each line on the last visible pixel: x=279 and y=235
		// for a 280x236 client area.
		Rectangle clientRectangle = ((Form)sender).ClientRectangle;
		graphics.DrawLine(pen, 0, 0, clientRectangle.Width - 1, 0);
		graphics.DrawLine(pen, 0, 0, 0, clientRectangle.Height - 1);
		graphics.DrawLine(pen, clientRectangle.Width - 1, clientRectangle.Height - 1, 0, clientRectangle.Height - 1);
		graphics.DrawLine(pen, clientRectangle.Width - 1, 0, clientRectangle.Width - 1, clientRectangle.Height - 1);
	}

	private void HandleTextChange(object sender, EventArgs e)
	{
		buttonAccept.Enabled = textBoxOld.Text != "" && textBoxNew.Text != "" && textBoxConfirm.Text != "";
	}
}
