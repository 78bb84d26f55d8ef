/*
 * A fixed-size row control that shows one order line (name, note, unit, discounted price) and its
 * quantity parts. In split mode it also lets the user pick one part and step its split amount with
 * the + and - buttons. The owner sets the public fields, then calls showInfo to render them.
 * Clicking a part button records the part in selectedField and enables + and -. Each press goes
 * through ChangeSelected, which clamps the matching sp value through StepValue and redraws with
 * showInfo.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace talvozo
{
    public class ControlOderSplit : UserControl
    {
        public decimal Accept;
        public int Category;
        public int Code;
        public decimal Count;
        public string ExtraInfo;
        public int Kind;
        public string MenuItemCode;
        public decimal New;
        public int Off;
        public int Price;
        public decimal Service;
        /// <summary>
        /// Split amounts changed by the buttons; each stays between zero and its matching Service,
        /// Accept or New total, on the side of that total's sign.
        /// </summary>
        public decimal spAccept;
        public decimal spNew;
        public decimal spService;
        public int Store;
        public object Time;
        public string Unit;
        /// <summary>
        /// Hides Control.Name; showInfo puts this text into labelName.
        /// </summary>
        public new string Name = "";

        private bool newMode;
        private bool splitMode;
        private int index;
        /// <summary>
        /// Which part the buttons change: "s", "a", "n", or empty while none has been picked.
        /// </summary>
        private string selectedField = "";

        private IContainer components = null;
        private Button labelAccept;
        private Label labelUnit;
        private Button labelNew;
        private Label labelPrice;
        private Label labelExtra;
        private Label labelName;
        private Button button_cong;
        private Button button_tru;
        private Button labelService;
        private ErrorProvider errorProvider;

        public ControlOderSplit(int index, bool isNew, bool isSplit)
        {
            InitializeComponent();
            splitMode = isSplit;
            newMode = isNew;
            this.index = index;
            // Outside split mode the part buttons get no MouseUp handler, so selectedField stays
            // empty and + or - only shows a warning.
            if (!splitMode)
                return;
            labelService.MouseUp += new MouseEventHandler(labelService_MouseUp);
            labelNew.MouseUp += new MouseEventHandler(labelNew_MouseUp);
            labelAccept.MouseUp += new MouseEventHandler(labelAccept_MouseUp);
        }

        private void StepValue(ref decimal value, bool increase, decimal min, decimal max)
        {
            // Holding Ctrl while clicking steps by 0.1 instead of 1; the result is then clamped,
            // so with max 3 and value 2.5 a step of 1 gives 3.5, which becomes 3.
            decimal step = (Control.ModifierKeys & Keys.Control) == Keys.Control ? 0.1m : 1m;
            if (increase)
            {
                if (value < max)
                    value += step;
                if (value > max)
                    value = max;
            }
            else
            {
                // A decrease happens only while the three split amounts sum above zero, and the
                // result is then clamped up to min.
                if (value > min && spService + spAccept + spNew > 0)
                    value -= step;
                if (value < min)
                    value = min;
            }
        }

        private void labelService_MouseUp(object sender, MouseEventArgs e)
        {
            button_cong.Enabled = true;
            button_tru.Enabled = true;
            selectedField = "s";
            errorProvider.Clear();
        }

        private void labelAccept_MouseUp(object sender, MouseEventArgs e)
        {
            button_cong.Enabled = true;
            button_tru.Enabled = true;
            selectedField = "a";
            errorProvider.Clear();
        }

        private void labelNew_MouseUp(object sender, MouseEventArgs e)
        {
            button_cong.Enabled = true;
            button_tru.Enabled = true;
            selectedField = "n";
            errorProvider.Clear();
        }

        public void showInfo()
        {
            labelName.Text = Name;
            // An empty note is shown as the default text.
            labelExtra.Text = ExtraInfo.Length == 0 ? "Bình thường" : ExtraInfo;

            decimal value;
            string sign;
            string prefix;

            // Each part label is made visible only when its total is nonzero (for New, also when
            // Count is zero), and showInfo never hides one again. In split mode the label shows
            // the split amount instead of the total.
            if (Service > 0)
            {
                value = splitMode ? spService : Service;
                labelService.Text = value.ToString(AppConfig.vnCulture);
                labelService.Visible = true;
            }

            if (Accept != 0)
            {
                value = splitMode ? spAccept : Accept;
                // A non-negative value gets a "+" only when an earlier part is shown, so Service 2
                // and Accept 1 render as "2" and "+1"; negative values carry their own minus.
                sign = value >= 0 ? "+" : "";
                prefix = Service > 0 ? sign : "";
                labelAccept.Text = prefix + value.ToString(AppConfig.vnCulture);
                labelAccept.Visible = true;
            }

            if (New != 0 || Count == 0)
            {
                value = splitMode ? spNew : New;
                sign = value >= 0 ? "+" : "";
                prefix = (Service > 0 || Accept != 0) ? sign : "";
                labelNew.Text = prefix + value.ToString(AppConfig.vnCulture);
                labelNew.Visible = true;
            }

            labelUnit.Text = Unit;
            // The price is formatted with group separators and a đ suffix; a discount appends a
            // percentage, for example " - 10%".
            labelPrice.Text = Price.ToString("#,0 đ", AppConfig.vnCulture);
            if (Off > 0)
                labelPrice.Text = labelPrice.Text + " - " + Off + "%";
        }

        private void button_cong_Click(object sender, EventArgs e)
        {
            ChangeSelected(true, sender);
        }

        private void button_tru_Click(object sender, EventArgs e)
        {
            ChangeSelected(false, sender);
        }

        private void ChangeSelected(bool increase, object sender)
        {
            // The sender's Tag ("cong" or "tru") decides which button gets the error icon and
            // which message is shown.
            Button button = (Button)sender;
            if (selectedField == "")
            {
                if (button.Tag.ToString() == "cong")
                {
                    errorProvider.SetError(button_cong, "Vui lòng nhấn chọn vào số lượng trước khi ấn (+).");
                    MessageBox.Show("Vui lòng nhấn chọn vào số lượng trước khi ấn (+).", "Tách món ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                if (button.Tag.ToString() == "tru")
                {
                    errorProvider.SetError(button_tru, "Vui lòng nhấn chọn vào số lượng trước khi ấn (-).");
                    MessageBox.Show("Vui lòng nhấn chọn vào số lượng trước khi ấn (-).", "Tách món ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return;
            }

            if (selectedField == "n")
            {
                // A negative total flips the range to [total, 0], so New = -2 lets spNew move
                // between -2 and 0.
                if (New >= 0)
                    StepValue(ref spNew, increase, 0, New);
                else
                    StepValue(ref spNew, increase, New, 0);
            }

            if (selectedField == "a")
            {
                if (Accept >= 0)
                    StepValue(ref spAccept, increase, 0, Accept);
                else
                    StepValue(ref spAccept, increase, Accept, 0);
            }

            if (selectedField == "s")
                StepValue(ref spService, increase, 0, Service);

            // Redraws so the stepped value appears on its label.
            showInfo();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The labels start hidden until showInfo runs; the Tag strings set here are what
        /// ChangeSelected tests.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.labelAccept = new Button();
            this.labelUnit = new Label();
            this.labelNew = new Button();
            this.labelPrice = new Label();
            this.labelExtra = new Label();
            this.labelName = new Label();
            this.button_cong = new Button();
            this.button_tru = new Button();
            this.labelService = new Button();
            this.errorProvider = new ErrorProvider(this.components);
            ((ISupportInitialize)this.errorProvider).BeginInit();
            this.SuspendLayout();
            // 
            // labelAccept
            // 
            this.labelAccept.AutoSize = true;
            this.labelAccept.BackColor = SystemColors.GradientActiveCaption;
            this.labelAccept.FlatStyle = FlatStyle.Popup;
            this.labelAccept.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.labelAccept.ForeColor = Color.Orange;
            this.labelAccept.Location = new Point(321, 4);
            this.labelAccept.Margin = new Padding(0);
            this.labelAccept.Name = "labelAccept";
            this.labelAccept.Size = new Size(37, 32);
            this.labelAccept.TabIndex = 15;
            this.labelAccept.Text = "+a";
            this.labelAccept.UseVisualStyleBackColor = false;
            this.labelAccept.Visible = false;
            // 
            // labelUnit
            // 
            this.labelUnit.AutoSize = true;
            this.labelUnit.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.labelUnit.Location = new Point(85, 38);
            this.labelUnit.Name = "labelUnit";
            this.labelUnit.Size = new Size(18, 20);
            this.labelUnit.TabIndex = 14;
            this.labelUnit.Text = "u";
            this.labelUnit.Visible = false;
            // 
            // labelNew
            // 
            this.labelNew.AutoSize = true;
            this.labelNew.BackColor = SystemColors.GradientActiveCaption;
            this.labelNew.FlatStyle = FlatStyle.Popup;
            this.labelNew.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.labelNew.ForeColor = Color.Red;
            this.labelNew.Location = new Point(358, 4);
            this.labelNew.Margin = new Padding(0);
            this.labelNew.Name = "labelNew";
            this.labelNew.Size = new Size(98, 32);
            this.labelNew.TabIndex = 13;
            this.labelNew.Text = "+n";
            this.labelNew.UseVisualStyleBackColor = false;
            this.labelNew.Visible = false;
            // 
            // labelPrice
            // 
            this.labelPrice.AutoSize = true;
            this.labelPrice.Location = new Point(10, 43);
            this.labelPrice.Name = "labelPrice";
            this.labelPrice.Size = new Size(44, 13);
            this.labelPrice.TabIndex = 11;
            this.labelPrice.Text = "Đơn giá";
            this.labelPrice.Visible = false;
            // 
            // labelExtra
            // 
            this.labelExtra.AutoEllipsis = true;
            this.labelExtra.AutoSize = true;
            this.labelExtra.Location = new Point(6, 20);
            this.labelExtra.Name = "labelExtra";
            this.labelExtra.Size = new Size(70, 13);
            this.labelExtra.TabIndex = 10;
            this.labelExtra.Text = "Ghi chú thêm";
            // 
            // labelName
            // 
            this.labelName.AutoEllipsis = true;
            this.labelName.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)163);
            this.labelName.ForeColor = Color.Maroon;
            this.labelName.Location = new Point(6, 3);
            this.labelName.Name = "labelName";
            this.labelName.Size = new Size(256, 17);
            this.labelName.TabIndex = 9;
            this.labelName.Text = "Tên món";
            // 
            // button_cong
            // 
            this.button_cong.BackgroundImage = global::talvozo.Properties.Resources.bb2d3;
            this.button_cong.BackgroundImageLayout = ImageLayout.Stretch;
            this.button_cong.FlatAppearance.BorderSize = 0;
            this.button_cong.FlatStyle = FlatStyle.Flat;
            this.button_cong.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.button_cong.ForeColor = Color.White;
            this.button_cong.Location = new Point(459, 2);
            this.button_cong.Name = "button_cong";
            this.button_cong.Size = new Size(59, 34);
            this.button_cong.TabIndex = 16;
            this.button_cong.Tag = "cong";
            this.button_cong.Text = "+";
            this.button_cong.UseVisualStyleBackColor = true;
            this.button_cong.Click += new EventHandler(this.button_cong_Click);
            // 
            // button_tru
            // 
            this.button_tru.BackgroundImage = global::talvozo.Properties.Resources.bb2d3;
            this.button_tru.BackgroundImageLayout = ImageLayout.Stretch;
            this.button_tru.FlatAppearance.BorderSize = 0;
            this.button_tru.FlatStyle = FlatStyle.Flat;
            this.button_tru.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.button_tru.ForeColor = Color.White;
            this.button_tru.Location = new Point(533, 2);
            this.button_tru.Name = "button_tru";
            this.button_tru.Size = new Size(59, 34);
            this.button_tru.TabIndex = 17;
            this.button_tru.Tag = "tru";
            this.button_tru.Text = "-";
            this.button_tru.UseVisualStyleBackColor = true;
            this.button_tru.Click += new EventHandler(this.button_tru_Click);
            // 
            // labelService
            // 
            this.labelService.AutoSize = true;
            this.labelService.BackColor = SystemColors.GradientActiveCaption;
            this.labelService.FlatStyle = FlatStyle.Popup;
            this.labelService.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.labelService.ForeColor = Color.Green;
            this.labelService.Location = new Point(265, 4);
            this.labelService.Margin = new Padding(0);
            this.labelService.Name = "labelService";
            this.labelService.Size = new Size(93, 32);
            this.labelService.TabIndex = 12;
            this.labelService.Text = "+s";
            this.labelService.UseVisualStyleBackColor = false;
            this.labelService.Visible = false;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // ControlOderSplit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStyle = BorderStyle.Fixed3D;
            this.Controls.Add(this.button_tru);
            this.Controls.Add(this.button_cong);
            this.Controls.Add(this.labelUnit);
            this.Controls.Add(this.labelNew);
            this.Controls.Add(this.labelService);
            this.Controls.Add(this.labelPrice);
            this.Controls.Add(this.labelExtra);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelAccept);
            this.Margin = new Padding(0);
            this.Name = "ControlOderSplit";
            this.Size = new Size(595, 40);
            ((ISupportInitialize)this.errorProvider).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
