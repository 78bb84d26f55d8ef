/*
 * Lists activity log entries between two picked dates, newest id first. The constructor appends
 * FormMain.accessName to the title and loads the list at once, with both pickers at their initial
 * value. The view button reloads it with the current range. Each row is coloured by its log type.
 */
namespace talvozo
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormReportLog : Form
    {
        private IContainer components = null;
        private Label labelTitle;
        private DateTimePicker dateFrom;
        private DateTimePicker dateTo;
        private Button btnView;
        private ListView listViewLog;
        private Button buttonClose;

        public FormReportLog()
        {
            this.InitializeComponent();
            this.labelTitle.Text = this.labelTitle.Text + " - " + FormMain.accessName;
            this.showLogs();
        }

        private void showLogs()
        {
            this.listViewLog.Items.Clear();
            // The upper bound is the day after dateTo and is exclusive, so the whole last day is
            // included. If both pickers show the same day, the query asks for time >= that day and
            // time < the next day.
            Log[] logs = FormMain.db.getLogs(" where time >= @p0 and time < @p1 order by id desc", this.dateFrom.Value.ToString("yyyy-MM-dd"), this.dateTo.Value.AddDays(1).ToString("yyyy-MM-dd"));
            // On a null result the list is simply left empty.
            if (logs == null)
            {
                return;
            }
            foreach (Log log in logs)
            {
                // "hh" together with "tt" gives a 12-hour clock with an AM/PM marker.
                ListViewItem item = new ListViewItem(((DateTime)log.time).ToString("dd/MM/yyyy hh:mm tt"));
                // log.type indexes both logType and logColor, so these two arrays must stay the
                // same length and order.
                item.SubItems.Add(AppConfig.logType[log.type]);
                item.SubItems.Add(log.content);
                // This does one user-name lookup per row.
                item.SubItems.Add(FormMain.db.getUserName(log.user));
                item.ForeColor = AppConfig.logColor[log.type];
                this.listViewLog.Items.Add(item);
            }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            this.showLogs();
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
            this.dateFrom = new DateTimePicker();
            this.dateTo = new DateTimePicker();
            this.btnView = new Button();
            this.listViewLog = new ListView();
            this.buttonClose = new Button();
            base.SuspendLayout();
            this.labelTitle.Dock = DockStyle.Top;
            this.labelTitle.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0xa3);
            this.labelTitle.ForeColor = Color.SaddleBrown;
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(760, 23);
            this.labelTitle.Text = " Nhật ký hoạt động";
            this.labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.dateFrom.Format = DateTimePickerFormat.Short;
            this.dateFrom.Location = new Point(3, 28);
            this.dateFrom.Name = "dateFrom";
            this.dateFrom.Size = new Size(120, 20);
            this.dateTo.Format = DateTimePickerFormat.Short;
            this.dateTo.Location = new Point(130, 28);
            this.dateTo.Name = "dateTo";
            this.dateTo.Size = new Size(120, 20);
            this.btnView.Location = new Point(257, 26);
            this.btnView.Name = "btnView";
            this.btnView.Size = new Size(80, 24);
            this.btnView.Text = "Xem";
            this.btnView.Click += new EventHandler(this.btnView_Click);
            this.listViewLog.Columns.Add("Thời gian", 140);
            this.listViewLog.Columns.Add("Loại", 120);
            this.listViewLog.Columns.Add("Nội dung", 360);
            this.listViewLog.Columns.Add("Người dùng", 110);
            this.listViewLog.FullRowSelect = true;
            this.listViewLog.GridLines = true;
            this.listViewLog.Location = new Point(3, 55);
            this.listViewLog.Name = "listViewLog";
            this.listViewLog.Size = new Size(754, 350);
            this.listViewLog.View = View.Details;
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new Point(657, 412);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(100, 30);
            this.buttonClose.Text = "Đóng";
            base.CancelButton = this.buttonClose;
            this.BackColor = Color.White;
            base.ClientSize = new Size(760, 450);
            base.Controls.AddRange(new Control[] { this.buttonClose, this.listViewLog, this.btnView, this.dateTo, this.dateFrom, this.labelTitle });
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "FormReportLog";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Nhật ký hoạt động";
            base.ResumeLayout(false);
        }
    }
}
