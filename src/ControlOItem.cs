/*
 * A WinForms tile that shows one ordered item of a table: its name, note, unit price with
 * discount, points and up to three coloured quantity labels (Service, Accept, New). The
 * constructor fixes the click mode. In split mode, left and right clicks on the quantity labels
 * step the sp* fields within bounds taken from the item's own quantities. Otherwise clicks on the
 * tile or any child label go to ControlOItem_Click, which shows the item's log, opens FormOrder or
 * confirms a receive/done step through FormMain. Callers fill the public fields and then call
 * showInfo to refresh the labels.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace talvozo
{
	public class ControlOItem : UserControl
	{
		private bool optionFlag = false;

		private bool splitMode = false;

		/// <summary>
		/// Table the item belongs to; used for FormOrder and for the table refreshes after a
		/// receive/done step.
		/// </summary>
		private int tableCode = 0;

		public decimal Accept = 0;

		public int Category = 0;

		public int Code = 0;

		public decimal Count = 0m;

		public string ExtraInfo = "";

		public int Kind = 0;

		public string MenuItemCode = "";

		public string Name = "";

		public decimal New = 0m;

		public int Off = 0;

		public int Price = 0;

		public decimal Service = 0m;

		/// <summary>
		/// Split-mode counterparts of Service, Accept and New; showInfo displays these instead of
		/// the full values when splitMode is set.
		/// </summary>
		public decimal spAccept = 0m;

		public decimal spNew = 0m;

		public decimal spService = 0m;

		public int Store = 0;

		public object Time = "";

		public string Unit = "";

		public int Point = 0;

		private System.ComponentModel.IContainer components;

		private Label labelAccept;

		private Label labelExtra;

		private Label labelName;

		private Label labelNew;

		private Label labelPrice;

		private Label labelService;

		private Label labelUnit;

		private Label labelPoint;

		/// <summary>
		/// In split mode only the three quantity labels get a handler, and the early return skips
		/// the loop; otherwise every label added by InitializeComponent forwards MouseClick so a
		/// click on a label acts like a click on the tile.
		/// </summary>
		public ControlOItem(int tableCode, bool first, bool splitMode)
		{
			InitializeComponent();
			this.tableCode = tableCode;
			optionFlag = first;
			this.splitMode = splitMode;
			if (splitMode)
			{
				labelService.MouseClick += label_MouseClick;
				labelAccept.MouseClick += label_MouseClick;
				labelNew.MouseClick += label_MouseClick;
				return;
			}
			foreach (Control control in Controls)
			{
				control.MouseClick += ControlOItem_Click;
			}
		}

		/// <summary>
		/// Steps by 1, or by 0.1 while Ctrl is held, then clamps to [min, max]; e.g. value 2.5, max
		/// 3, step 1 gives 3.5, clamped to 3.
		/// </summary>
		private void AdjustValue(ref decimal value, bool increase, decimal min, decimal max)
		{
			decimal step = ((ModifierKeys & Keys.Control) == Keys.Control) ? 0.1m : 1m;
			if (increase)
			{
				if (value < max)
				{
					value += step;
				}
				if (value > max)
				{
					value = max;
				}
			}
			else
			{
				// A decrease is applied only while the three split values sum to more than zero;
				// otherwise the value changes only if it lies below min.
				if (value > min && spService + spAccept + spNew > 0m)
				{
					value -= step;
				}
				if (value < min)
				{
					value = min;
				}
			}
		}

		/// <summary>
		/// Left click increases, right click decreases and other buttons are ignored; the sender
		/// picks which split field moves, then showInfo redraws.
		/// </summary>
		private void label_MouseClick(object sender, MouseEventArgs e)
		{
			bool increase;
			if (e.Button == MouseButtons.Left)
			{
				increase = true;
			}
			else if (e.Button == MouseButtons.Right)
			{
				increase = false;
			}
			else
			{
				return;
			}
			if ((Label)sender == labelService)
			{
				AdjustValue(ref spService, increase, 0m, Service);
			}
			else if ((Label)sender == labelAccept)
			{
				// A negative quantity flips the range, e.g. Accept = -2 lets spAccept move between
				// -2 and 0.
				if (Accept >= 0m)
				{
					AdjustValue(ref spAccept, increase, 0m, Accept);
				}
				else
				{
					AdjustValue(ref spAccept, increase, Accept, 0m);
				}
			}
			else if ((Label)sender == labelNew)
			{
				if (New >= 0m)
				{
					AdjustValue(ref spNew, increase, 0m, New);
				}
				else
				{
					AdjustValue(ref spNew, increase, New, 0m);
				}
			}
			showInfo();
		}

		private void ControlOItem_Click(object sender, EventArgs e)
		{
			if (splitMode)
			{
				return;
			}
			// Ctrl+click shows the item's log lines, if file logging is on, instead of any other
			// action.
			if ((ModifierKeys & Keys.Control) == Keys.Control)
			{
				if (FormMain.bTextLog)
				{
					try
					{
						string text = "";
						using (StreamReader streamReader = new StreamReader("log.txt"))
						{
							string line;
							while ((line = streamReader.ReadLine()) != null)
							{
								// Keeps only lines tagged with this item's Code, e.g. " (15)" for
								// Code 15, and strips that tag before display.
								if (line.Contains(" (" + Code + ")"))
								{
									text = text + line.Replace(" (" + Code + ")", "") + "\n";
								}
							}
						}
						if (text == "")
						{
							text = "Chưa có hoặc đã xóa dữ liệu!";
						}
						MessageBox.Show(text, "Nhật ký gọi món", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					catch
					{
					}
				}
				else
				{
					MessageBox.Show("Để xem nhật ký gọi món, hãy bật tính năng ghi file log.txt!", "Thông tin", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				return;
			}
			if (((MouseEventArgs)e).Button == MouseButtons.Right)
			{
				// The amount passed to FormOrder is Service + Accept only when the first privilege
				// character of the current login type is '0', else 0.
				decimal amount = (FormMain.UserPrivilege[FormMain.loginType][0] == '0') ? (Service + Accept) : 0m;
				FormMain.showForm(new FormOrder(Code, tableCode, MenuItemCode, Name, Unit, ExtraInfo, Count, amount, Price, Off));
				return;
			}
			// Plain left clicks act only when FormMain.iStatusMode is 2.
			if (FormMain.iStatusMode != 2)
			{
				return;
			}
			// Goes on only when Accept or New is nonzero, or Count is zero; otherwise the item is
			// reported as already handled.
			if (!(Accept != 0m || New != 0m || Count == 0m))
			{
				MessageBox.Show("Món này đã nhận/xong!", "Nhận/Xong món", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			// A nonzero New or a zero Count means a receive of New; otherwise it is a done step
			// for Accept. The same test picks DoneOItem or ServiceOItem below.
			string text2 = (New != 0m || Count == 0m) ? ("Nhận " + New.ToString(AppConfig.vnCulture)) : ("Xong " + Accept.ToString(AppConfig.vnCulture));
			string text3 = (New != 0m || Count == 0m) ? "Nhận" : "Xong";
			string[] obj = new string[6] { text2, " ", Unit, " ", Name, ".\nBạn có đồng ý?" };
			if (MessageBox.Show(string.Concat(obj), text3 + " món", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
			{
				return;
			}
			if (New == 0m && Count != 0m)
			{
				FormMain.fm.DoneOItem(Code, FormMain.loginCode);
			}
			else
			{
				FormMain.fm.ServiceOItem(Code, FormMain.loginCode);
			}
			// After the update, the table status is recomputed, the selected-table view is redrawn
			// if this table is shown and a balloon notice is raised.
			FormMain.fm.UpdateTableStatus(tableCode, -1, null, false);
			if (tableCode == FormMain.curTableSelect)
			{
				FormMain.fm.showTableSelected();
			}
			FormMain.fm.showTableStatusBallonNoti(tableCode, null, null, FormMain.BoolUseTabArea);
		}

		private void ControlOItem_Paint(object sender, PaintEventArgs e)
		{
		}

		/// <summary>
		/// Quantity labels are laid out left to right from labelPrice.Left, each starting Width - 4
		/// after the previous one, with the unit one pixel after the last. A "+" is prefixed only
		/// when an earlier label is shown, e.g. Service 2 and Accept 1 show "2" then "+1".
		/// Visibility follows the full values, even in split mode.
		/// </summary>
		public void showInfo()
		{
			labelName.Text = Name;
			labelExtra.Text = ((ExtraInfo.Length != 0) ? ExtraInfo : "Bình thường");
			int left = labelPrice.Left;
			decimal value;
			string sign;
			if (Service > 0m)
			{
				value = splitMode ? spService : Service;
				labelService.Text = value.ToString(AppConfig.vnCulture);
				labelService.Left = left;
				labelService.Visible = true;
				left += labelService.Width - 4;
			}
			if (Accept != 0m)
			{
				value = splitMode ? spAccept : Accept;
				sign = (value >= 0m) ? "+" : "";
				labelAccept.Text = ((Service > 0m) ? sign : "") + value.ToString(AppConfig.vnCulture);
				labelAccept.Left = left;
				labelAccept.Visible = true;
				left += labelAccept.Width - 4;
			}
			if (New != 0m || Count == 0m)
			{
				value = splitMode ? spNew : New;
				sign = (value >= 0m) ? "+" : "";
				labelNew.Text = ((Service > 0m || Accept != 0m) ? sign : "") + value.ToString(AppConfig.vnCulture);
				labelNew.Left = left;
				labelNew.Visible = true;
				left += labelNew.Width - 4;
			}
			labelUnit.Text = Unit;
			labelUnit.Left = left + 1;
			labelPrice.Text = Price.ToString("#,0 đ", AppConfig.vnCulture);
			if (Off > 0)
			{
				// A positive Off appends the discount, e.g. Off 10 adds " - 10%".
				labelPrice.Text = labelPrice.Text + " - " + Off + "%";
			}
			labelPoint.Text = Point.ToString();
		}

		private void labelExtra_Click(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Places the labels at fixed positions, with the three quantity labels hidden until
		/// showInfo reveals them.
		/// </summary>
		private void InitializeComponent()
		{
			labelName = new Label();
			labelExtra = new Label();
			labelPrice = new Label();
			labelService = new Label();
			labelNew = new Label();
			labelUnit = new Label();
			labelAccept = new Label();
			labelPoint = new Label();
			SuspendLayout();
			labelName.AutoEllipsis = true;
			labelName.BackColor = Color.Transparent;
			labelName.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 163);
			labelName.Location = new System.Drawing.Point(4, 4);
			labelName.Name = "labelName";
			labelName.Size = new Size(181, 16);
			labelName.TabIndex = 0;
			labelName.Text = "Tên món";
			labelExtra.AutoEllipsis = true;
			labelExtra.BackColor = Color.Transparent;
			labelExtra.Location = new System.Drawing.Point(4, 31);
			labelExtra.Name = "labelExtra";
			labelExtra.Size = new Size(178, 14);
			labelExtra.TabIndex = 1;
			labelExtra.Text = "Ghi chú thêm";
			labelExtra.Click += labelExtra_Click;
			labelPrice.AutoSize = true;
			labelPrice.BackColor = Color.Transparent;
			labelPrice.Location = new System.Drawing.Point(188, 30);
			labelPrice.Name = "labelPrice";
			labelPrice.Size = new Size(44, 13);
			labelPrice.TabIndex = 3;
			labelPrice.Text = "Đơn giá";
			labelService.AutoSize = true;
			labelService.BackColor = Color.Transparent;
			labelService.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 163);
			labelService.ForeColor = Color.Green;
			labelService.Location = new System.Drawing.Point(188, 4);
			labelService.Margin = new Padding(0);
			labelService.Name = "labelService";
			labelService.Size = new Size(20, 13);
			labelService.TabIndex = 4;
			labelService.Text = "+s";
			labelService.Visible = false;
			labelNew.AutoSize = true;
			labelNew.BackColor = Color.Transparent;
			labelNew.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 163);
			labelNew.ForeColor = Color.Red;
			labelNew.Location = new System.Drawing.Point(225, 4);
			labelNew.Margin = new Padding(0);
			labelNew.Name = "labelNew";
			labelNew.Size = new Size(21, 13);
			labelNew.TabIndex = 6;
			labelNew.Text = "+n";
			labelNew.Visible = false;
			labelUnit.AutoSize = true;
			labelUnit.BackColor = Color.Transparent;
			labelUnit.Location = new System.Drawing.Point(245, 4);
			labelUnit.Name = "labelUnit";
			labelUnit.Size = new Size(13, 13);
			labelUnit.TabIndex = 7;
			labelUnit.Text = "u";
			labelAccept.AutoSize = true;
			labelAccept.BackColor = Color.Transparent;
			labelAccept.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 163);
			labelAccept.ForeColor = Color.Orange;
			labelAccept.Location = new System.Drawing.Point(206, 4);
			labelAccept.Margin = new Padding(0);
			labelAccept.Name = "labelAccept";
			labelAccept.Size = new Size(21, 13);
			labelAccept.TabIndex = 8;
			labelAccept.Text = "+a";
			labelAccept.Visible = false;
			labelPoint.AutoSize = true;
			labelPoint.BackColor = Color.Transparent;
			labelPoint.Font = new Font("Microsoft Sans Serif", 6f);
			labelPoint.ForeColor = Color.Gold;
			labelPoint.Location = new System.Drawing.Point(3, 19);
			labelPoint.Name = "label_point";
			labelPoint.Size = new Size(9, 9);
			labelPoint.TabIndex = 9;
			labelPoint.Text = "p";
			BackgroundImage = global::talvozo.Properties.Resources.bill_detail;
			BackgroundImageLayout = ImageLayout.Stretch;
			base.Controls.Add(labelExtra);
			base.Controls.Add(labelAccept);
			base.Controls.Add(labelUnit);
			base.Controls.Add(labelNew);
			base.Controls.Add(labelService);
			base.Controls.Add(labelPrice);
			base.Controls.Add(labelName);
			base.Controls.Add(labelPoint);
			base.DoubleBuffered = true;
			base.Margin = new Padding(0);
			Name = "ControlOItem";
			base.Size = new Size(283, 49);
			base.Click += ControlOItem_Click;
			base.Paint += ControlOItem_Paint;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
