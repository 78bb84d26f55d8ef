/*
 * A report row control that shows a text label docked left and a money amount docked right. When
 * su is true the row is slate gray with white text; otherwise it is white with black text and the
 * name gets a "+ " prefix.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace talvozo
{
    public class ControlReportItem : UserControl
    {
        public ControlReportItem(bool su, string na, long mo = 0)
        {
            InitializeComponent();

            if (su)
            {
                this.BackColor = Color.SlateGray;
                this.ForeColor = Color.White;
            }
            else
            {
                this.BackColor = Color.White;
                this.ForeColor = Color.Black;
            }

            labelType.Text = (su ? "" : "+ ");
            labelType.Text += na;
            // The "#,#" pattern prints no digits for zero, so a zero amount shows only the space
            // and currency sign.
            labelMoney.Text = mo.ToString("#,# đ",AppConfig.vnCulture);
        }

        /// <summary>
        /// Only the amount text changes; the colours and label set by the constructor stay as they
        /// are.
        /// </summary>
        public void setMoney(long mo)
        {
            labelMoney.Text = mo.ToString("#,# đ",AppConfig.vnCulture);
        }

        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelType = new System.Windows.Forms.Label();
            this.labelMoney = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.labelType.Dock = DockStyle.Left;
            this.labelType.Location = new System.Drawing.Point(3, 3);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(31, 14);
            this.labelType.TabIndex = 0;
            this.labelType.Text = "Type";
       
            this.labelMoney.AutoSize = true;
            this.labelMoney.Dock = DockStyle.Right;
            this.labelMoney.Location = new System.Drawing.Point(198, 3);
            this.labelMoney.Name = "labelMoney";
            this.labelMoney.Size = new System.Drawing.Size(39, 13);
            this.labelMoney.TabIndex = 1;
            this.labelMoney.Text = "Money";

            this.Controls.Add(labelMoney);
            this.Controls.Add(labelType);
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "ControlReportItem";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(240, 20);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Label labelType;
        private Label labelMoney;
    }
}
