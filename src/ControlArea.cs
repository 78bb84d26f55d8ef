/*
 * Shows one area as a header label over a flow panel of ControlTable children, using the Area's
 * code, name and unit mode copied in the constructor. updateTableList rebuilds the children from
 * FormMain.db and writes an "active/total" count into the header. updateHeaderInfo refreshes only
 * the header text from a count the database computes, without rebuilding any children.
 */
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;

namespace talvozo
{
    public class ControlArea : UserControl
    {
        private IContainer components = null;
        public FlowLayoutPanel flowLayoutPanel;
        private int iCode;
        private string strName;
        private int iUnitMode;
        private Panel panel;
        private TableLayoutPanel tableLayoutPanel;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Label btn_tenKV;

        public ControlArea(Area area, int wide)
        {
            InitializeComponent();
            iCode = area.code;
            strName = area.name;
            iUnitMode = area.unitmode;
            // The header panel gets the caller's width. The flow panel below it sizes itself to
            // its tables.
            panel.Width = wide;
        }

        public int getCode()
        {
            return iCode;
        }

        public void updateHeaderInfo()
        {
            btn_tenKV.Text = strName.ToUpper() + "  (" + FormMain.db.getTableActiveCount(iCode) + ")";
        }

        public void updateTableList()
        {
            // In this mode combination the header shows an error text, and the existing table
            // controls are left untouched.
            if (iUnitMode == 6 && FormMain.iStatusMode == 1)
            {
                btn_tenKV.Text = strName.ToUpper() + "  (Sai tùy chọn)";
            }
            else
            {
                int num = 0;
                int num1 = 0;
                Table[] tables = FormMain.db.getTables(iCode);
                flowLayoutPanel.SuspendLayout();
                // Disposing a child removes it from the Controls collection, so this loop ends
                // once the panel is empty.
                while (flowLayoutPanel.Controls.Count > 0)
                    flowLayoutPanel.Controls[0].Dispose();
                flowLayoutPanel.Controls.Clear();
                if (tables != null)
                {
                    num = tables.Length;
                    foreach (Table t in tables)
                    {
                        ControlTable ctable = new ControlTable(t, iUnitMode, FormMain.Table_wide_level);
                        ctable.setupShow();
                        flowLayoutPanel.Controls.Add(ctable);
                        // A table counts as active when its status is above 1. For example, 3 such
                        // tables out of 10 show "(3/10)". When getTables returns null, the header
                        // shows "(0/0)".
                        if (ctable.Status > 1)
                        {
                            num1++;
                        }
                    }
                }

                flowLayoutPanel.ResumeLayout();
                btn_tenKV.Text = strName.ToUpper() + "  (" + num1 + "/" + num + ")";
            }
        }

        private void flowLayoutPanel_Paint(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panel = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_tenKV = new System.Windows.Forms.Label();
            this.tableLayoutPanel.SuspendLayout();
            this.panel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.BackColor =  System.Drawing.Color.Transparent;
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.panel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.flowLayoutPanel, 0, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(276, 76);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.AutoSize = true;
            this.flowLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel.ForeColor =
                 System.Drawing.Color.Transparent;
            this.flowLayoutPanel.Location = new System.Drawing.Point(0, 30);
            this.flowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(0, 0);
            this.flowLayoutPanel.TabIndex = 1;
            // 
            // panel
            // 
            this.panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel.Controls.Add(this.panel1);
            this.panel.Controls.Add(this.panel2);
            this.panel.Controls.Add(this.panel3);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Margin = new System.Windows.Forms.Padding(0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(276, 30);
            this.panel.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.BackgroundImage =
                 talvozo.Properties.Resources.bb2d2b;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Controls.Add(this.btn_tenKV);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(276, 30);
            this.panel3.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.BackgroundImage =
                 talvozo.Properties.Resources.bb2d2a;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(264, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(12, 30);
            this.panel2.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage =
                 talvozo.Properties.Resources.bb2d2c;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(12, 30);
            this.panel1.TabIndex = 2;
            // 
            // btn_tenKV
            // 
            this.btn_tenKV.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btn_tenKV.BackColor = System.Drawing.Color.Transparent;
            this.btn_tenKV.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_tenKV.ForeColor = System.Drawing.Color.White;
            this.btn_tenKV.Location = new System.Drawing.Point(27, 2);
            this.btn_tenKV.Name = "btn_tenKV";
            this.btn_tenKV.Size = new System.Drawing.Size(222, 27);
            this.btn_tenKV.TabIndex = 2;
            this.btn_tenKV.Text = "label1";
            this.btn_tenKV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ControlArea
            // 
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ControlArea";
            this.Size = new System.Drawing.Size(276, 76);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.panel.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
