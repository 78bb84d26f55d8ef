/*
 * Draws one table as a tile whose text and colour follow its status, sized by a width level, and
 * sends clicks to FormMain.fm. The three static fields are shared by every tile. Callers change
 * Status, Compo or Users and then call setupShow to repaint the tile.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace talvozo
{
	/// <summary>
	/// One table tile in an area. A click selects the table, or, while activeTable is set by
	/// "Chuyển/gộp", makes the clicked table the target of the action.
	/// </summary>
	public class ControlTable : UserControl
	{
		/// <summary>
		/// Shared by all tiles; -1 means no table action is pending, so a click selects the table
		/// instead.
		/// </summary>
		public static int activeTable = -1;

		public static int activeMode = -1;

		public static int tableAction = -1;

		private IContainer components = null;

		private Label labelName;

		private Label labelStatus;

		private Label labelNotify;

		private ToolTip toolTip;

		private int iCode;

		private string strName;

		private int iUnitMode;

		public int Status { get; set; }

		public string Compo { get; set; }

		public string Users { get; set; }

		public int Code
		{
			get { return iCode; }
		}

		public ControlTable(Table table, int unitMode, int wideLevel)
		{
			InitializeComponent();
			iCode = table.code;
			strName = table.name;
			iUnitMode = unitMode;
			Status = table.status;
			Compo = table.compo;
			Users = table.users;
			// Size levels 0..3 are "Lớn nhất / Lớn / Vừa / Nhỏ".
			int[] widths = new int[] { 120, 100, 86, 72 };
			// Levels outside 0..3 fall back to 0, the widest. Example: level 2 gives a width of 86
			// and a height of 86*3/4 = 64 after integer division.
			int level = (wideLevel < 0 || wideLevel > 3) ? 0 : wideLevel;
			Size = new Size(widths[level], widths[level] * 3 / 4);
		}

		public void setupShow()
		{
			UnitInfo unit = AppConfig.unitConfig[iUnitMode];
			labelName.Text = strName;
			if (Compo != null && Compo != "")
			{
				labelName.Text += " +";
			}
			// Status indexes both AppConfig.tableStatus and tableStatusColor directly, so it must
			// lie within both arrays.
			labelStatus.Text = AppConfig.tableStatus[Status];
			BackColor = AppConfig.tableStatusColor[Status];
			// Only the tile whose code equals FormMain.curTableSelect gets the 3D border, so the
			// previous selection must also be repainted to lose it.
			BorderStyle = (iCode == FormMain.curTableSelect) ? BorderStyle.Fixed3D : BorderStyle.FixedSingle;
			toolTip.SetToolTip(this, unit.uName + " " + strName);
			PerformLayout();
			Refresh();
		}

		public void setNotify(string text)
		{
			labelNotify.Text = text;
		}

		private void ControlTable_Click(object sender, EventArgs e)
		{
			// The table code and unit mode are passed along so FormMain can treat this tile as the
			// target of the pending action.
			if (activeTable != -1)
			{
				FormMain.fm.doTableAction(iCode, iUnitMode);
				return;
			}
			FormMain.fm.selectTable(iCode);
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
			components = new Container();
			labelName = new Label();
			labelStatus = new Label();
			labelNotify = new Label();
			toolTip = new ToolTip(components);
			SuspendLayout();
			labelName.BackColor = Color.Transparent;
			labelName.Dock = DockStyle.Fill;
			labelName.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 163);
			labelName.ForeColor = Color.White;
			labelName.Name = "labelName";
			labelName.Text = "Bàn";
			labelName.TextAlign = ContentAlignment.MiddleCenter;
			labelName.Click += ControlTable_Click;
			labelStatus.BackColor = Color.Transparent;
			labelStatus.Dock = DockStyle.Bottom;
			labelStatus.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 163);
			labelStatus.ForeColor = Color.White;
			labelStatus.Name = "labelStatus";
			labelStatus.Size = new Size(100, 16);
			labelStatus.Text = "Trống";
			labelStatus.TextAlign = ContentAlignment.MiddleCenter;
			labelStatus.Click += ControlTable_Click;
			labelNotify.BackColor = Color.Transparent;
			labelNotify.Dock = DockStyle.Top;
			labelNotify.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 163);
			labelNotify.ForeColor = Color.Yellow;
			labelNotify.Name = "labelNotify";
			labelNotify.Size = new Size(100, 14);
			labelNotify.TextAlign = ContentAlignment.MiddleRight;
			labelNotify.Click += ControlTable_Click;
			Controls.Add(labelName);
			Controls.Add(labelStatus);
			Controls.Add(labelNotify);
			Cursor = Cursors.Hand;
			DoubleBuffered = true;
			Margin = new Padding(3);
			Name = "ControlTable";
			Size = new Size(120, 90);
			Click += ControlTable_Click;
			ResumeLayout(false);
		}
	}
}
