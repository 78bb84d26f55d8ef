/*
 * Edits the parts of one combo in a borderless, topmost dialog. The left list shows every menu
 * item from FormMain.db, and the right list shows the detail rows stored under ComboCode. The
 * caller must set ComboCode and ComboName before the form loads, because FormcomboLoad fills the
 * right list and the labels from them. Clicking a list row copies its code, name and unit into
 * hidden labels. The "->" and "<-" buttons then pass those labels to updatecombo_detail or
 * deletecombo_detail and redraw the right list. The export and import handlers move ingredient
 * quantities between the ingredients table and tab-separated text.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

#endregion

namespace talvozo {
  public class Formcombo : System.Windows.Forms.Form {
    /// <summary>
    /// Key for every combo-detail read and write in this form; set it before the form is shown.
    /// </summary>
    public string ComboCode = "";
    public string ComboName = "";
    private string item_del = "";
    /// <summary>
    /// Null whenever the menu list has no selection, which stops ButtonTangClick from adding a row.
    /// </summary>
    private string menu_code;

    private const int CS_NOCLOSE = 0x20000;
    /// <summary>
    /// Adds the Win32 CS_NOCLOSE class style, which disables Close on the window menu.
    /// </summary>
    protected override CreateParams CreateParams
    {
      get
      {
        CreateParams myCp = base.CreateParams;
        myCp.ClassStyle |= CS_NOCLOSE;
        return myCp;
      }
    }

    /***
     * Hàm khởi tạo và hiển thị nội dung của danh mục
     */
    public Formcombo() {

      // The InitializeComponent() call is required for Windows Forms designer support.
      InitializeComponent();
       
      #region Hiển thị danh mục món
      listViewMenu.Items.Clear();
      MenuItem[] ds = FormMain.db.getMenuItems(0, null);
      if (ds != null) {
        foreach (MenuItem d in ds) {
          ListViewItem item1 = new ListViewItem();
          item1.Text = d.name;
          item1.SubItems.Add(d.unit);
          item1.SubItems.Add(FormMain.db.isIngredientExist(d.code, 0)?"●":"");
          // The menu item's code is kept in Tag so ListViewsClick can copy it into menu_code.
          item1.Tag = d.code;
          listViewMenu.Items.Add(item1);
        }
      }
      #endregion
    }

    void ButtonTangClick(object sender, EventArgs e) {
      if (menu_code != null) {
        int n = 0;
        // Sends the code and name from the hidden labels, plus the unit taken from the menu list's
        // second column, then redraws the combo's rows.
        n = FormMain.db.updatecombo_detail(ComboCode, lb_child_code.Text, lb_child_name.Text, listViewMenu.SelectedItems[0].SubItems[1].Text);
        showCombo(ComboCode);
      }
    }

    void ButtonGiamClick(object sender, EventArgs e) {
    }

    void ButtonXoaClick(object sender, EventArgs e) {
      // Deletes using the child code, name and unit that ListViewsStoreClick put in the labels;
      // results 0 and 2 also clear those labels and disable "<-", and any other result only
      // redraws.
      int n = FormMain.db.deletecombo_detail(ComboCode, lb_child_code.Text, lb_child_name.Text, lb_child_unit.Text);
      switch (n) {
        case 0: 
        case 2: 
          btn_xoa.Enabled = false;
          this.lb_child_name.Text = "";
          this.lb_child_unit.Text = "";
          showCombo(ComboCode);
          break;
        default: 
          showCombo(ComboCode);
          break;
      }
    }

    void ButtonOclockClick(object sender, EventArgs e) {
      if (menu_code == null || listViewStore.SelectedItems.Count == 0) {
        return;
      }
    }

    void ButtonExportClick(object sender, EventArgs e) {
      List<string> lines = new List<string>();
      int i = 0;
      lines.Add("[Món thực đơn]\t[ĐVT]\t[Mặt hàng kho]\t[ĐVT]");
      string sql = "select name,unit from menuitems where del=0 order by name;";
      DataTable menuTable = FormMain.db.ExecuteGetData(sql);
      sql = "select name,unit from storeitems where del=0 order by name;";
      DataTable storeTable = FormMain.db.ExecuteGetData(sql);
      // Places menu items and store items side by side, row by row, padding the shorter list; with
      // 3 menu rows and 5 store rows, rows 4 and 5 start with two empty cells before the store
      // name and unit.
      while (i < menuTable.Rows.Count || i < storeTable.Rows.Count) {
        string menuPart;
        if (i < menuTable.Rows.Count) {
          menuPart = string.Concat(menuTable.Rows[i][0], "\t", menuTable.Rows[i][1]);
        } else {
          menuPart = "\t";
        }
        string storePart;
        if (i < storeTable.Rows.Count) {
          storePart = string.Concat(storeTable.Rows[i][0], "\t", storeTable.Rows[i][1]);
        } else {
          storePart = "\t";
        }
        lines.Add(menuPart + "\t" + storePart);
        i++;
      }

      int count = 0;
      lines.Add("[Món thực đơn]\t[Lượng dùng]\t[Mặt hàng kho]");
      // Ordering by menuitem_code keeps each dish's rows together, so the dish name is written
      // only on its first row; that blank-name layout is what the import reads back.
      sql = "select menuitem_code,storeitem_code,name,amount from ingredients i inner join storeitems s on i.storeitem_code = s.code order by i.menuitem_code;";
      DataTable ingredientTable = FormMain.db.ExecuteGetData(sql);
      if (ingredientTable.Rows.Count > 0) {
        string lastCode = "";
        foreach (DataRow row in ingredientTable.Rows) {
          string code = row[0].ToString();
          string name;
          if (code != lastCode) {
            name = FormMain.db.getMenuItemName(code, true);
            // An unknown dish skips the row without updating lastCode, so every later row with
            // that code looks it up again and is skipped too.
            if (name == "") {
              continue;
            }
            lastCode = code;
          } else {
            name = "";
          }
          // The invariant culture writes '.' as the decimal separator whatever the system locale
          // is.
          decimal amount = Convert.ToDecimal(row[3], CultureInfo.InvariantCulture);
          lines.Add(string.Concat(name, "\t", amount.ToString(CultureInfo.InvariantCulture), "\t", row[2]));
          count++;
        }
      }

      // If the workbook write returns false, the method leaves without a message; count holds only
      // ingredient rows, not the item-list section.
      if (!ExcelAdapter.ToIngredientExcel(string.Format("Dữ liệu định lượng lúc {0}", DateTime.Now.ToString("dd/MM/yyyy hh:mm tt")), lines, "Report\\DinhLuong.xls")) {
        return;
      }
      MessageBox.Show("Xuất dữ liệu định lượng ra Excel thành công!\n" + count + " dòng dữ liệu.\nFile: Report\\DinhLuong.xls", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    void ButtonImportClick(object sender, EventArgs e) {
      // Button2 (Cancel) is the default, and any result other than OK aborts.
      if (MessageBox.Show("Nhập định lượng từ Excel\nBảng dữ liệu có 3 cột lần lượt là: Món t/đơn, Lượng dùng, Mặt hàng.\nChú ý chỉ các dữ liệu định lượng giữa món và mặt hàng đang tồn tại (theo tên chính xác HOA-thường) mới có hiệu lực.\n\n1. Bôi đen bảng dữ liệu trong Excel rồi bấm CTRL+C để copy.\n2. Nhấn nút [OK] để bắt đầu nhập định lượng. (Giữ phím CTRL trong khi nhấn nếu muốn xóa toàn bộ định lượng cũ trước khi nhập)", "CMS Cafe", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) != DialogResult.OK) {
        return;
      }

      string text = string.Empty;
      if (Clipboard.ContainsText(TextDataFormat.UnicodeText)) {
        text = Clipboard.GetText(TextDataFormat.UnicodeText);
      }
      if (text == string.Empty) {
        MessageBox.Show("Chưa copy dữ liệu phù hợp!", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }

      // ModifierKeys is read after the message box closes, so Ctrl must still be held when OK is
      // released; the wipe happens before parsing, even if no line later imports.
      bool clearOld = (Control.ModifierKeys & Keys.Control) == Keys.Control;
      if (clearOld) {
        FormMain.db.ExecuteNonQuery("delete from ingredients;");
      }

      // Blank lines are dropped here, so the total shown in the summary counts only non-empty
      // lines.
      string[] lines = text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
      string lastMenuCode = "";
      int imported = 0;
      foreach (string line in lines) {
        string[] cells = line.Split('\t');
        // Rows that do not have exactly three tab-separated cells, such as header or padded rows,
        // are ignored.
        if (cells.Length != 3) {
          continue;
        }

        string menuName = cells[0];
        string menuCode;
        // A blank dish cell reuses the dish code of the row above, and is skipped when that dish was not found.
        if (menuName != "") {
          menuCode = FormMain.db.getMenuItemCode(menuName, true);
          if (menuCode == "") {
            // Resetting lastMenuCode makes the following blank-dish rows skip instead of attaching
            // to an earlier dish.
            lastMenuCode = "";
            continue;
          }
          lastMenuCode = menuCode;
        } else {
          menuCode = lastMenuCode;
          if (string.IsNullOrEmpty(menuCode)) {
            continue;
          }
        }

        string storeName = cells[2];
        if (storeName == "") {
          continue;
        }
        int storeCode = FormMain.db.getStoreItemCode(storeName, true);
        // A store item code of 0 means the name was not found.
        if (storeCode == 0) {
          continue;
        }

        decimal amount;
        try {
          // A comma becomes a dot, so "1,5" reads as 1.5, but "1,000.5" becomes "1.000.5", fails
          // to parse, and the row is skipped.
          amount = Convert.ToDecimal(cells[1].Replace(',', '.'), CultureInfo.InvariantCulture);
        } catch {
          continue;
        }

        // Doubling single quotes keeps the dish code a valid SQL string literal; storeCode is an
        // int and the amount is written in the invariant format.
        string codeSql = (menuCode ?? "").Replace("'", "''");
        // Updates an existing dish and store pair, otherwise inserts it, so importing the same
        // text twice leaves one row per pair.
        if (FormMain.db.isIngredientExist(menuCode, storeCode)) {
          FormMain.db.ExecuteNonQuery("update ingredients set amount=" + amount.ToString(CultureInfo.InvariantCulture) + " where menuitem_code='" + codeSql + "' and storeitem_code=" + storeCode + ";");
        } else {
          FormMain.db.ExecuteNonQuery("insert into ingredients (menuitem_code,storeitem_code,amount) values ('" + codeSql + "'," + storeCode + "," + amount.ToString(CultureInfo.InvariantCulture) + ");");
        }
        imported++;
      }

      string message;
      if (imported > 0) {
        // For example, 7 imported out of 10 non-empty lines shows "7/10".
        message = "Đã nhập thành công " + imported + "/" + lines.Length + " dòng dữ liệu!\nNhấn [OK] để thoát.";
      } else {
        message = "Không có dữ liệu nào được nhập!";
      }
      MessageBox.Show(message, "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Information);
      // The dialog closes whenever the data changed, including a wipe with nothing imported.
      if (imported > 0 || clearOld) {
        Close();
      }
    }

    void ListViewsStoreClick(object sender, EventArgs e) {
      // Selecting in the combo list disables "->", and ListViewsClick disables "<-", so only the
      // button for the last-clicked list stays enabled.
      button3.Enabled = false;

      if (listViewStore.SelectedItems.Count == 0) {
        btn_xoa.Enabled = false;
        return;
      }

      // Subitem positions follow showCombo: 0 is the name, 2 the unit and 3 the child code.
      this.item_del = listViewStore.SelectedItems[0].SubItems[3].Text;
      lb_child_code.Text = listViewStore.SelectedItems[0].Tag.ToString();
      this.lb_child_name.Text = listViewStore.SelectedItems[0].SubItems[0].Text;
      this.lb_child_unit.Text = listViewStore.SelectedItems[0].SubItems[2].Text;
      btn_xoa.Enabled = true;
    }

    void ListViewsClick(object sender, EventArgs e) {
      btn_xoa.Enabled = false;

      if (listViewMenu.SelectedItems.Count == 0) {
        this.menu_code = null;
        button3.Enabled = false;
        return;
      }

      this.menu_code = listViewMenu.SelectedItems[0].Tag.ToString();
      lb_child_code.Text = menu_code;
      lb_child_name.Text = listViewMenu.SelectedItems[0].Text;
      // The hidden unit label gets the menu unit wrapped in parentheses, for example "(ly)".
      lb_child_unit.Text = "(" + listViewMenu.SelectedItems[0].SubItems[1].Text + ")";
      button3.Enabled = true;
    }
    
    void GroupBox1Enter(object sender, EventArgs e)
    {
      
    }
    
    void Lb_child_nameClick(object sender, EventArgs e)
    {
      
    }
    void FormcomboPaint(object sender, PaintEventArgs e)
    {
      Graphics g = e.Graphics;
      // The form has no border style, so a one-pixel gray frame is drawn; Width-1 and Height-1 are
      // the last visible pixels.
      Pen pen = new Pen(Color.Gray, 1);
      Rectangle r = ((Form)sender).ClientRectangle;
      g.DrawLine(pen, 0, 0, r.Width - 1, 0);
      g.DrawLine(pen, 0, 0, 0, r.Height - 1);
      g.DrawLine(pen, r.Width - 1, r.Height - 1, 0, r.Height - 1);
      g.DrawLine(pen, r.Width - 1, 0, r.Width - 1, r.Height - 1);
    }
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private ListViewColumnSorter lvwColumnSorter1 = new ListViewColumnSorter(-1);
    void Listview1ColumnClick(object sender, ColumnClickEventArgs e) {
      // Clicking the same column flips the order, and a new column starts ascending.
      if (e.Column == lvwColumnSorter1.SortColumn) {
        if (lvwColumnSorter1.Order == SortOrder.Ascending) {
          lvwColumnSorter1.Order = SortOrder.Descending;
        } else {
          lvwColumnSorter1.Order = SortOrder.Ascending;
        }
      } else {
        lvwColumnSorter1.SortColumn = e.Column;
        // The column type comes from the header's Tag, and a null Tag converts to 0.
        lvwColumnSorter1.TypeColumn = Convert.ToInt32(listViewMenu.Columns[e.Column].Tag);
        lvwColumnSorter1.Order = SortOrder.Ascending;
      }

      // The sorter is attached once, and later clicks only re-sort with its updated settings.
      if (listViewMenu.ListViewItemSorter == null) {
        listViewMenu.ListViewItemSorter = lvwColumnSorter1;
      }
      listViewMenu.Sort();
    }

    /***
     * Hàm hiển thị thành phần của combo
     */
    private ColumnHeader child_name;
    private ColumnHeader child_num;
    /// <summary>
    /// Rebuilds the right list from the detail rows of the ComboCode field. Each item gets a fourth
    /// subitem holding the child code, which ListViewsStoreClick reads back.
    /// </summary>
    void showCombo(string combocode) {
      listViewStore.Items.Clear();
      Combo_detail[] ds = FormMain.db.getCombo_details(ComboCode);
      if (ds != null) {
        foreach (Combo_detail d in ds) {
          ListViewItem item1 = new ListViewItem();
          item1.Text = d.combo_child_nam;
          ListViewItem item = item1;
          item.SubItems.Add(d.combo_child_num.ToString());
          item.SubItems.Add(d.combo_unit);
          item.SubItems.Add(d.combo_child_code);
          item.Tag = d.combo_child_code;
          listViewStore.Items.Add(item);
        }
      }
    }

    void FormcomboLoad(object sender, EventArgs e) {
      // Load runs after the caller has set ComboCode and ComboName, so the list and labels reflect
      // that combo.
      showCombo(ComboCode);
      labelIngredient.Text = ComboName;
      lb_combocode.Text = ComboCode;
    }

    #region Windows Forms Designer generated code

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Button btnAccept;
    private System.Windows.Forms.Button button3;
    private System.Windows.Forms.Button btn_xoa;
    private System.Windows.Forms.ColumnHeader child_unit;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ListView listViewStore;
    private System.Windows.Forms.Label labelIngredient;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label lb_child_name;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label lb_child_code;
    private System.Windows.Forms.ColumnHeader menu_name;
    private System.Windows.Forms.ColumnHeader menu_unit;
    private System.Windows.Forms.ListView listViewMenu;
    private System.Windows.Forms.Label lb_combocode;
    private System.Windows.Forms.Label lb_child_unit;
    private System.Windows.Forms.Panel panel1;

    /// <summary>
    /// btnAccept returns DialogResult.Cancel and is the form's CancelButton, so both it and Escape
    /// close the dialog.
    /// </summary>
    private void InitializeComponent()
    {
      this.label1 = new System.Windows.Forms.Label();
      this.listViewStore = new System.Windows.Forms.ListView();
      this.child_name = new System.Windows.Forms.ColumnHeader();
      this.child_num = new System.Windows.Forms.ColumnHeader();
      this.child_unit = new System.Windows.Forms.ColumnHeader();
      this.btn_xoa = new System.Windows.Forms.Button();
      this.button3 = new System.Windows.Forms.Button();
      this.btnAccept = new System.Windows.Forms.Button();
      this.labelIngredient = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.lb_child_name = new System.Windows.Forms.Label();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.lb_child_unit = new System.Windows.Forms.Label();
      this.lb_child_code = new System.Windows.Forms.Label();
      this.menu_name = new System.Windows.Forms.ColumnHeader();
      this.menu_unit = new System.Windows.Forms.ColumnHeader();
      this.listViewMenu = new System.Windows.Forms.ListView();
      this.lb_combocode = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.groupBox1.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
      this.label1.ForeColor = System.Drawing.Color.White;
      this.label1.Location = new System.Drawing.Point(25, 7);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(129, 18);
      this.label1.TabIndex = 2;
      this.label1.Text = "Thiết lập combo";
      // 
      // listViewStore
      // 
      this.listViewStore.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.child_name,
        this.child_num,
        this.child_unit});
      this.listViewStore.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.listViewStore.FullRowSelect = true;
      this.listViewStore.GridLines = true;
      this.listViewStore.HideSelection = false;
      this.listViewStore.Location = new System.Drawing.Point(348, 338);
      this.listViewStore.MultiSelect = false;
      this.listViewStore.Name = "listViewStore";
      this.listViewStore.Size = new System.Drawing.Size(276, 274);
      this.listViewStore.TabIndex = 3;
      this.listViewStore.UseCompatibleStateImageBehavior = false;
      this.listViewStore.View = System.Windows.Forms.View.Details;
      this.listViewStore.Click += new System.EventHandler(this.ListViewsStoreClick);
      // 
      // child_name
      // 
      this.child_name.Text = "Tên Món con";
      this.child_name.Width = 140;
      // 
      // child_num
      // 
      this.child_num.Text = "Số lượng";
      this.child_num.Width = 70;
      // 
      // child_unit
      // 
      this.child_unit.Text = "ĐVT";
      // 
      // btn_xoa
      // 
      this.btn_xoa.BackgroundImage = global::talvozo.Properties.Resources.bb2d3;
      this.btn_xoa.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.btn_xoa.Enabled = false;
      this.btn_xoa.FlatAppearance.BorderSize = 0;
      this.btn_xoa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btn_xoa.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btn_xoa.ForeColor = System.Drawing.Color.Lime;
      this.btn_xoa.Location = new System.Drawing.Point(7, 160);
      this.btn_xoa.Name = "btngiam";
      this.btn_xoa.Size = new System.Drawing.Size(80, 42);
      this.btn_xoa.TabIndex = 8;
      this.btn_xoa.Text = "<-";
      this.btn_xoa.UseVisualStyleBackColor = true;
      this.btn_xoa.Click += new System.EventHandler(this.ButtonXoaClick);
      // 
      // button3
      // 
      this.button3.BackgroundImage = global::talvozo.Properties.Resources.bb2d3;
      this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.button3.Enabled = false;
      this.button3.FlatAppearance.BorderSize = 0;
      this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.button3.ForeColor = System.Drawing.Color.Lime;
      this.button3.Location = new System.Drawing.Point(7, 13);
      this.button3.Name = "btntang";
      this.button3.Size = new System.Drawing.Size(80, 42);
      this.button3.TabIndex = 10;
      this.button3.Text = "->";
      this.button3.UseVisualStyleBackColor = true;
      this.button3.Click += new System.EventHandler(this.ButtonTangClick);
      // 
      // btnAccept
      // 
      this.btnAccept.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
      this.btnAccept.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnAccept.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnAccept.FlatAppearance.BorderSize = 2;
      this.btnAccept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnAccept.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnAccept.ForeColor = System.Drawing.Color.White;
      this.btnAccept.Location = new System.Drawing.Point(596, 2);
      this.btnAccept.Name = "btnAccept";
      this.btnAccept.Size = new System.Drawing.Size(31, 28);
      this.btnAccept.TabIndex = 2;
      this.btnAccept.Text = "X";
      this.btnAccept.UseVisualStyleBackColor = false;
      // 
      // labelIngredient
      // 
      this.labelIngredient.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
      this.labelIngredient.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
      this.labelIngredient.Location = new System.Drawing.Point(284, 246);
      this.labelIngredient.Name = "labelIngredient";
      this.labelIngredient.Size = new System.Drawing.Size(308, 30);
      this.labelIngredient.TabIndex = 4;
      this.labelIngredient.Text = "Thành phần";
      this.labelIngredient.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
      this.label2.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
      this.label2.Location = new System.Drawing.Point(294, 228);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(248, 18);
      this.label2.TabIndex = 12;
      this.label2.Text = "Thiết lập thành phần của combo";
      // 
      // lb_child_name
      // 
      this.lb_child_name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lb_child_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
      this.lb_child_name.ForeColor = System.Drawing.Color.Black;
      this.lb_child_name.Location = new System.Drawing.Point(7, 58);
      this.lb_child_name.Name = "lb_child_name";
      this.lb_child_name.Size = new System.Drawing.Size(80, 99);
      this.lb_child_name.TabIndex = 13;
      this.lb_child_name.Text = "xxxx";
      this.lb_child_name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.lb_child_name.Click += new System.EventHandler(this.Lb_child_nameClick);
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.button3);
      this.groupBox1.Controls.Add(this.lb_child_name);
      this.groupBox1.Controls.Add(this.btn_xoa);
      this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.groupBox1.Location = new System.Drawing.Point(250, 382);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(91, 210);
      this.groupBox1.TabIndex = 14;
      this.groupBox1.TabStop = false;
      this.groupBox1.Enter += new System.EventHandler(this.GroupBox1Enter);
      // 
      // lb_child_unit
      // 
      this.lb_child_unit.AutoSize = true;
      this.lb_child_unit.Location = new System.Drawing.Point(364, 79);
      this.lb_child_unit.Name = "lb_child_unit";
      this.lb_child_unit.Size = new System.Drawing.Size(13, 13);
      this.lb_child_unit.TabIndex = 14;
      this.lb_child_unit.Text = "--";
      this.lb_child_unit.Visible = false;
      // 
      // lb_child_code
      // 
      this.lb_child_code.AutoSize = true;
      this.lb_child_code.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
      this.lb_child_code.ForeColor = System.Drawing.Color.Blue;
      this.lb_child_code.Location = new System.Drawing.Point(495, 79);
      this.lb_child_code.Name = "lb_child_code";
      this.lb_child_code.Size = new System.Drawing.Size(31, 15);
      this.lb_child_code.TabIndex = 14;
      this.lb_child_code.Text = "CFD";
      this.lb_child_code.Visible = false;
      // 
      // menu_name
      // 
      this.menu_name.Text = "Món thực đơn";
      this.menu_name.Width = 130;
      // 
      // menu_unit
      // 
      this.menu_unit.Text = "ĐVT";
      // 
      // listViewMenu
      // 
      this.listViewMenu.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.menu_name,
        this.menu_unit});
      this.listViewMenu.FullRowSelect = true;
      this.listViewMenu.GridLines = true;
      this.listViewMenu.HideSelection = false;
      this.listViewMenu.Location = new System.Drawing.Point(2, 38);
      this.listViewMenu.MultiSelect = false;
      this.listViewMenu.Name = "listViewMenu";
      this.listViewMenu.Size = new System.Drawing.Size(242, 574);
      this.listViewMenu.TabIndex = 1;
      this.listViewMenu.UseCompatibleStateImageBehavior = false;
      this.listViewMenu.View = System.Windows.Forms.View.Details;
      this.listViewMenu.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.Listview1ColumnClick);
      this.listViewMenu.Click += new System.EventHandler(this.ListViewsClick);
      // 
      // lb_combocode
      // 
      this.lb_combocode.AutoSize = true;
      this.lb_combocode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
      this.lb_combocode.ForeColor = System.Drawing.Color.Red;
      this.lb_combocode.Location = new System.Drawing.Point(495, 64);
      this.lb_combocode.Name = "lb_combocode";
      this.lb_combocode.Size = new System.Drawing.Size(31, 15);
      this.lb_combocode.TabIndex = 15;
      this.lb_combocode.Text = "CFD";
      this.lb_combocode.Visible = false;
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.Color.FromArgb(53, 142, 215);
      this.panel1.Controls.Add(this.label1);
      this.panel1.Controls.Add(this.btnAccept);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Padding = new System.Windows.Forms.Padding(2);
      this.panel1.Size = new System.Drawing.Size(629, 32);
      this.panel1.TabIndex = 16;
      // 
      // Formcombo
      // 
      this.CancelButton = this.btnAccept;
      this.ClientSize = new System.Drawing.Size(629, 616);
      this.Controls.Add(this.lb_child_unit);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.lb_combocode);
      this.Controls.Add(this.lb_child_code);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.labelIngredient);
      this.Controls.Add(this.listViewStore);
      this.Controls.Add(this.listViewMenu);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "Formcombo";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.TopMost = true;
      this.Load += new System.EventHandler(this.FormcomboLoad);
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormcomboPaint);
      this.groupBox1.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
