/*
 * Shows store items from FormMain.db in a four-column list inside a borderless, topmost window,
 * and lets the user add, edit or delete one item through a shared action panel. The Add, Edit and
 * Delete buttons fill the panel's text boxes and write a mode word into labelCaption.
 * buttonAccept_Click reads that caption back to choose the database call, then patches the
 * matching list row so the list does not need reloading. showAction opens and closes the panel,
 * and column clicks sort through one shared ListViewColumnSorter. The list can also be exported to
 * Excel, and a hidden button imports tab-separated clipboard rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace talvozo
{
	public class FormManagerStore : Form
	{
		/// <summary>
		/// ORed into the window class style in CreateParams to give the borderless form a drop
		/// shadow.
		/// </summary>
		private const int CS_DROPSHADOW = 131072;

		private Button buttonAccept;

		private Button buttonAdd;

		private Button buttonCancel;

		private Button buttonDelete;

		private Button buttonEdit;

		private Button buttonClose;

		private Button buttonExcel;

		private Button buttonImport;

		private ColumnHeader columnHeaderWarn;

		private ColumnHeader columnHeaderName;

		private ColumnHeader columnHeaderUnit;

		private ColumnHeader columnHeaderPrice;

		private Label labelWarn;

		private Label labelName;

		private Label labelUnit;

		private Label labelPrice;

		private Label labelCaption;

		private Label labelTitle;

		private ListView listViewStore;

		private Panel panelStoreAction;

		private TextBox textBoxName;

		private TextBox textBoxPrice;

		private TextBox textBoxUnit;

		private TextBox textBoxWarn;

		private Panel panel1;

		private IContainer components = null;

		/// <summary>
		/// Kept across clicks so that clicking the same column again can flip the sort order
		/// instead of starting over.
		/// </summary>
		private ListViewColumnSorter columnSorter = new ListViewColumnSorter(-1);

		public FormManagerStore()
		{
			InitializeComponent();
			labelTitle.Text += " - " + FormMain.accessName;
			listViewStore.Items.Clear();
			// A null result skips the loop and leaves the list empty.
			StoreItem[] storeItems = FormMain.db.getStoreItems();
			if (storeItems != null)
			{
				foreach (StoreItem current in storeItems)
				{
					ListViewItem listViewItem = new ListViewItem();
					listViewItem.Text = current.name;
					listViewItem.SubItems.Add(current.unit);
					// Price is shown with group separators and read back by the edit and accept
					// handlers, which strip both '.' and ','. So "25.000" or "25,000" becomes
					// 25000 again.
					listViewItem.SubItems.Add(current.price.ToString("#,0", AppConfig.vnCulture));
					listViewItem.SubItems.Add(current.warnhave.ToString("0.00", AppConfig.vnCulture));
					// The item code in Tag is what Edit and Delete pass back to the database, so
					// each row must keep it.
					listViewItem.Tag = current.code;
					listViewStore.Items.Add(listViewItem);
				}
			}
		}

		/// <summary>
		/// The mode comes from labelCaption's text. An empty name or unit does nothing and leaves
		/// the panel open.
		/// </summary>
		private void buttonAccept_Click(object sender, EventArgs e)
		{
			string text = textBoxName.Text.Trim();
			string text2 = text;
			string text3 = textBoxUnit.Text.Trim();
			bool flag = text2 != "";
			if (flag && text3 != "")
			{
				int num;
				decimal num2;
				try
				{
					// If price or warn text fails to convert, the handler returns without a
					// message and the panel stays open for correction.
					num = Convert.ToInt32(textBoxPrice.Text.Replace(".", "").Replace(",", ""));
					num2 = Convert.ToDecimal(textBoxWarn.Text.Replace('.', ','), AppConfig.vnCulture);
				}
				catch
				{
					return;
				}
				// "Thêm" is the caption set by buttonAdd_Click.
				flag = labelCaption.Text.Contains("Thêm");
				if (flag)
				{
					// A positive code from the lookup with true means the name is taken, so it is
					// rejected. Otherwise the lookup with false picks between inserting a new row
					// (result 0) and updating the existing code, with the last argument set to
					// true.
					flag = (FormMain.db.getStoreItemCode(text2, true) <= 0);
					if (flag)
					{
						int storeItemCode = FormMain.db.getStoreItemCode(text2, false);
						if (storeItemCode == 0)
						{
							storeItemCode = FormMain.db.insertStoreItemGetCode(text2, text3, num, num2);
						}
						else
						{
							FormMain.db.updateStoreItem(storeItemCode, text2, text3, num, num2, true);
						}
						// A row is added to the list only when a positive code came back.
						flag = (storeItemCode > 0);
						if (flag)
						{
							ListViewItem listViewItem = new ListViewItem();
							listViewItem.Text = text;
							listViewItem.SubItems.Add(text3);
							listViewItem.SubItems.Add(num.ToString("#,0", AppConfig.vnCulture));
							listViewItem.SubItems.Add(num2.ToString("0.00", AppConfig.vnCulture));
							listViewItem.Tag = storeItemCode;
							listViewStore.Items.Add(listViewItem);
						}
					}
					else
					{
						MessageBox.Show("Tên mặt hàng này đã có!", "Thêm mặt hàng");
						return;
					}
				}
				else
				{
					flag = labelCaption.Text.Contains("Sửa");
					if (flag)
					{
						// The name is checked for duplicates only when it was changed, so saving
						// an item under its own name does not collide with itself. The code
						// assumes a selected row, which buttonEdit_Click requires before opening
						// the panel.
						bool flag3 = text != listViewStore.SelectedItems[0].SubItems[0].Text;
						if (!flag3 || FormMain.db.getStoreItemCode(text2, true) <= 0)
						{
							int code = Convert.ToInt32(listViewStore.SelectedItems[0].Tag);
							flag = FormMain.db.updateStoreItem(code, text2, text3, num, num2, false);
							if (flag)
							{
								listViewStore.SelectedItems[0].SubItems[0].Text = text;
								listViewStore.SelectedItems[0].SubItems[1].Text = text3;
								listViewStore.SelectedItems[0].SubItems[2].Text = num.ToString("#,0", AppConfig.vnCulture);
								listViewStore.SelectedItems[0].SubItems[3].Text = num2.ToString("0.00", AppConfig.vnCulture);
							}
						}
						else
						{
							MessageBox.Show("Hãy chọn tên khác!", "Sửa mặt hàng");
							return;
						}
					}
					else
					{
						flag = labelCaption.Text.Contains("Xóa");
						if (flag)
						{
							int num3 = Convert.ToInt32(listViewStore.SelectedItems[0].Tag);
							// A non-empty code means this item is used in a menu item's ingredient
							// list. Deletion is refused and that menu item's name is shown.
							string ingredientMICode = FormMain.db.getIngredientMICode(num3);
							flag = (ingredientMICode != "");
							if (flag)
							{
								MessageBox.Show("Mặt hàng này đang được khai báo trong phần định lượng món\n[" + FormMain.db.getMenuItemName(ingredientMICode, false) + "]. Hãy xóa phần định lượng này trước đã!", "Xóa mặt hàng");
								return;
							}
							else
							{
								flag = FormMain.db.deleteStoreItem(num3);
								if (flag)
								{
									listViewStore.SelectedItems[0].Remove();
								}
							}
						}
					}
				}
				// Every early return above skips this call, so the panel stays open after a
				// rejected name, a refused delete or a parse failure.
				showAction(false);
			}
		}

		/// <summary>
		/// textBoxWarn is hidden in InitializeComponent, so a new item always keeps the "0" set
		/// here.
		/// </summary>
		private void buttonAdd_Click(object sender, EventArgs e)
		{
			labelCaption.Text = "Thêm mặt hàng";
			textBoxName.Clear();
			textBoxName.Enabled = true;
			textBoxUnit.Clear();
			textBoxUnit.Enabled = true;
			textBoxPrice.Clear();
			textBoxPrice.Enabled = true;
			textBoxWarn.Text = "0";
			textBoxWarn.Enabled = true;
			showAction(true);
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			showAction(false);
		}

		/// <summary>
		/// The fields are filled but disabled, so showAction puts focus on the panel instead of the
		/// name box.
		/// </summary>
		private void buttonDelete_Click(object sender, EventArgs e)
		{
			if (listViewStore.SelectedItems.Count != 0)
			{
				labelCaption.Text = "Xóa mặt hàng";
				textBoxName.Text = listViewStore.SelectedItems[0].SubItems[0].Text;
				textBoxName.Enabled = false;
				textBoxUnit.Text = listViewStore.SelectedItems[0].SubItems[1].Text;
				textBoxUnit.Enabled = false;
				textBoxPrice.Text = listViewStore.SelectedItems[0].SubItems[2].Text;
				textBoxPrice.Enabled = false;
				textBoxWarn.Text = listViewStore.SelectedItems[0].SubItems[3].Text;
				textBoxWarn.Enabled = false;
				showAction(true);
			}
		}

		private void buttonEdit_Click(object sender, EventArgs e)
		{
			if (listViewStore.SelectedItems.Count != 0)
			{
				labelCaption.Text = "Sửa mặt hàng";
				textBoxName.Text = listViewStore.SelectedItems[0].SubItems[0].Text;
				textBoxName.Enabled = true;
				textBoxUnit.Text = listViewStore.SelectedItems[0].SubItems[1].Text;
				textBoxUnit.Enabled = true;
				textBoxPrice.Text = listViewStore.SelectedItems[0].SubItems[2].Text;
				textBoxPrice.Enabled = true;
				textBoxWarn.Text = listViewStore.SelectedItems[0].SubItems[3].Text;
				textBoxWarn.Enabled = true;
				showAction(true);
			}
		}

		/// <summary>
		/// Draws a 1-pixel gray frame on the client edges. The -1 offsets keep the right and bottom
		/// lines inside the drawable area.
		/// </summary>
		private void FormManagerStore_Paint(object sender, PaintEventArgs e)
		{
			Graphics graphics = e.Graphics;
			Pen pen = new Pen(Color.Gray, 1f);
			Rectangle clientRectangle = ((Form)sender).ClientRectangle;
			graphics.DrawLine(pen, 0, 0, clientRectangle.Width - 1, 0);
			graphics.DrawLine(pen, 0, 0, 0, clientRectangle.Height - 1);
			graphics.DrawLine(pen, clientRectangle.Width - 1, clientRectangle.Height - 1, 0, clientRectangle.Height - 1);
			graphics.DrawLine(pen, clientRectangle.Width - 1, 0, clientRectangle.Width - 1, clientRectangle.Height - 1);
		}

		private void buttonExcel_Click(object sender, EventArgs e)
		{
			string caption = string.Format("Mặt hàng cập nhật ngày {0}", DateTime.Today.ToString("dd/MM/yyyy"));
			ListView[] sheets = new ListView[]
			{
				listViewStore
			};
			// The path is relative, so the file lands under the current directory. The success
			// message appears only when the adapter returns true.
			if (ExcelAdapter.ToFormattedExcel(caption, sheets, "Report\\MatHang.xls", false))
			{
				MessageBox.Show("Đã xuất dữ liệu ra Excel thành công!\nFile: Report\\MatHang.xls", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Expects rows of exactly three tab-separated fields: name, unit and price. buttonImport
		/// is hidden by InitializeComponent.
		/// </summary>
		private void buttonImport_Click(object sender, EventArgs e)
		{
			bool flag = MessageBox.Show("Nhập dữ liệu từ Excel\nBảng dữ liệu có 3 cột lần lượt là:\nTên mặt hàng, ĐVT, Giá nhập\n\n1. Bôi đen bảng dữ liệu trong Excel rồi bấm CTRL+C để copy.\n2. Nhấn nút [OK] để bắt đầu nhập dữ liệu. (Giữ phím CTRL trong khi nhấn nếu muốn xóa toàn bộ dữ liệu cũ trước khi nhập)", "CMS Cafe", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.OK;
			if (flag)
			{
				string text = string.Empty;
				flag = Clipboard.ContainsText(TextDataFormat.UnicodeText);
				if (flag)
				{
					text = Clipboard.GetText(TextDataFormat.UnicodeText);
				}
				flag = (text == string.Empty);
				if (flag)
				{
					MessageBox.Show("Chưa copy dữ liệu phù hợp!", "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					// The Ctrl key is read after the dialog closes. If it is held, every
					// storeitems row is deleted before the import.
					bool flag2 = (Control.ModifierKeys & Keys.Control) == Keys.Control;
					if (flag2)
					{
						FormMain.db.ExecuteNonQuery("delete from storeitems;");
					}
					char[] separator = new char[]
					{
						'\r',
						'\n'
					};
					// RemoveEmptyEntries drops the blank piece between "\r" and "\n", so
					// array.Length counts only real lines. It is used as the denominator in the
					// summary message.
					string[] array = text.Split(separator, StringSplitOptions.RemoveEmptyEntries);
					int num = 0;
					string[] array2 = array;
					for (int i = 0; i < array2.Length; i++)
					{
						string text2 = array2[i];
						char[] separator2 = new char[]
						{
							'\t'
						};
						string[] array3 = text2.Split(separator2);
						// Lines with any other field count, an empty name or unit, or a price that
						// does not parse are skipped without a message.
						flag = (array3.Length == 3);
						if (flag)
						{
							string text3 = array3[0];
							string text4 = array3[1];
							int price;
							try
							{
								price = Convert.ToInt32(array3[2].Replace(".", "").Replace(",", ""));
							}
							catch
							{
								continue;
							}
							flag = (text3 != "");
							if (flag)
							{
								flag = (text4 != "");
								if (flag)
								{
									int storeItemCode = FormMain.db.getStoreItemCode(text3, false);
									flag = (storeItemCode == 0);
									if (flag)
									{
										// New items get a warn value of 0. Existing items are
										// updated with -1m in that position.
										FormMain.db.insertStoreItemGetCode(text3, text4, price, 0m);
									}
									else
									{
										FormMain.db.updateStoreItem(storeItemCode, text3, text4, price, -1m, true);
									}
									num++;
								}
							}
						}
					}
					MessageBox.Show((num <= 0) ? "Không có dữ liệu nào được nhập!" : ("Đã nhập thành công " + num + "/" + array.Length + " dòng dữ liệu!\nNhấn [OK] để thoát."), "CMS Cafe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					// The list is not reloaded here, so the form closes whenever data changed,
					// including after a delete-all with no rows imported.
					flag = (num > 0 || flag2);
					if (flag)
					{
						Close();
					}
				}
			}
		}

		/// <summary>
		/// Clicking the current sort column flips the order. Clicking a new column sorts it
		/// ascending, with TypeColumn read from the header Tag: "1" for price, "2" for warn, and 0
		/// for columns with a null Tag. The sorter is attached once and reused.
		/// </summary>
		private void listViewStore_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			bool flag = e.Column == columnSorter.SortColumn;
			if (flag)
			{
				flag = (columnSorter.Order == SortOrder.Ascending);
				if (flag)
				{
					columnSorter.Order = SortOrder.Descending;
				}
				else
				{
					columnSorter.Order = SortOrder.Ascending;
				}
			}
			else
			{
				columnSorter.SortColumn = e.Column;
				columnSorter.TypeColumn = Convert.ToInt32(listViewStore.Columns[e.Column].Tag);
				columnSorter.Order = SortOrder.Ascending;
			}
			flag = (listViewStore.ListViewItemSorter == null);
			if (flag)
			{
				listViewStore.ListViewItemSorter = columnSorter;
			}
			listViewStore.Sort();
		}

		/// <summary>
		/// Moving focus off the panel cancels the pending action, just like the Cancel button.
		/// </summary>
		private void panelStoreAction_Leave(object sender, EventArgs e)
		{
			showAction(false);
		}

		/// <summary>
		/// Add, Edit and Delete are disabled while the panel is shown, so the caption, and with it
		/// the mode, cannot change in the middle of an action.
		/// </summary>
		private void showAction(bool show)
		{
			buttonAdd.Enabled = !show;
			buttonEdit.Enabled = !show;
			buttonDelete.Enabled = !show;
			panelStoreAction.Visible = show;
			bool flag = !show;
			if (!flag)
			{
				flag = !textBoxName.Enabled;
				if (flag)
				{
					panelStoreAction.Focus();
				}
				else
				{
					textBoxName.Focus();
				}
			}
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams createParams = base.CreateParams;
				createParams.ClassStyle |= CS_DROPSHADOW;
				return createParams;
			}
		}

		/// <summary>
		/// Disposes the designer container only during explicit disposal, then lets Form release
		/// its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Hides the warn column (width 0), the warn box and its label, and the import button.
		/// buttonClose returns DialogResult.Cancel and is the form's CancelButton, so pressing Esc
		/// closes the window.
		/// </summary>
		private void InitializeComponent()
		{
			listViewStore = new ListView();
			columnHeaderName = new ColumnHeader();
			columnHeaderUnit = new ColumnHeader();
			columnHeaderPrice = new ColumnHeader();
			columnHeaderWarn = new ColumnHeader();
			buttonDelete = new Button();
			buttonEdit = new Button();
			buttonAdd = new Button();
			panelStoreAction = new Panel();
			textBoxWarn = new TextBox();
			labelWarn = new Label();
			buttonCancel = new Button();
			buttonAccept = new Button();
			labelPrice = new Label();
			textBoxPrice = new TextBox();
			labelUnit = new Label();
			textBoxUnit = new TextBox();
			labelName = new Label();
			textBoxName = new TextBox();
			labelCaption = new Label();
			labelTitle = new Label();
			buttonClose = new Button();
			buttonExcel = new Button();
			buttonImport = new Button();
			panel1 = new Panel();
			panelStoreAction.SuspendLayout();
			panel1.SuspendLayout();
			base.SuspendLayout();
			this.listViewStore.Columns.AddRange(new ColumnHeader[]
			{
				columnHeaderName,
				columnHeaderUnit,
				columnHeaderPrice,
				columnHeaderWarn
			});
			this.listViewStore.FullRowSelect = true;
			this.listViewStore.GridLines = true;
			this.listViewStore.HideSelection = false;
			this.listViewStore.Location = new Point(9, 43);
			this.listViewStore.MultiSelect = false;
			this.listViewStore.Name = "listViewStore";
			this.listViewStore.Size = new Size(311, 689);
			this.listViewStore.TabIndex = 1;
			this.listViewStore.UseCompatibleStateImageBehavior = false;
			this.listViewStore.View = View.Details;
			this.listViewStore.ColumnClick += new ColumnClickEventHandler(listViewStore_ColumnClick);
			this.columnHeaderName.Text = "Tên mặt hàng";
			this.columnHeaderName.Width = 155;
			this.columnHeaderUnit.Text = "ĐVT";
			this.columnHeaderUnit.Width = 70;
			this.columnHeaderPrice.Tag = "1";
			this.columnHeaderPrice.Text = "Giá nhập (đ)";
			this.columnHeaderPrice.TextAlign = HorizontalAlignment.Right;
			this.columnHeaderPrice.Width = 80;
			this.columnHeaderWarn.Tag = "2";
			this.columnHeaderWarn.Text = "Cảnh báo tồn";
			this.columnHeaderWarn.TextAlign = HorizontalAlignment.Right;
			this.columnHeaderWarn.Width = 0;
			this.buttonDelete.BackgroundImage = talvozo.Properties.Resources.bb2d3;
			this.buttonDelete.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonDelete.FlatAppearance.BorderSize = 0;
			this.buttonDelete.FlatStyle = FlatStyle.Flat;
			this.buttonDelete.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.buttonDelete.ForeColor = Color.White;
			this.buttonDelete.Location = new Point(428, 43);
			this.buttonDelete.Name = "btnDelete";
			this.buttonDelete.Size = new Size(85, 27);
			this.buttonDelete.TabIndex = 4;
			this.buttonDelete.Text = "Xóa";
			this.buttonDelete.UseVisualStyleBackColor = true;
			this.buttonDelete.Click += new EventHandler(buttonDelete_Click);
			this.buttonEdit.BackgroundImage = talvozo.Properties.Resources.bb2d3;
			this.buttonEdit.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonEdit.FlatAppearance.BorderSize = 0;
			this.buttonEdit.FlatStyle = FlatStyle.Flat;
			this.buttonEdit.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.buttonEdit.ForeColor = Color.White;
			this.buttonEdit.Location = new Point(522, 43);
			this.buttonEdit.Name = "btnEdit";
			this.buttonEdit.Size = new Size(85, 27);
			this.buttonEdit.TabIndex = 7;
			this.buttonEdit.Text = "Sửa";
			this.buttonEdit.UseVisualStyleBackColor = true;
			this.buttonEdit.Click += new EventHandler(buttonEdit_Click);
			this.buttonAdd.BackgroundImage = talvozo.Properties.Resources.bb2d3;
			this.buttonAdd.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonAdd.FlatAppearance.BorderSize = 0;
			this.buttonAdd.FlatStyle = FlatStyle.Flat;
			this.buttonAdd.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.buttonAdd.ForeColor = Color.White;
			this.buttonAdd.Location = new Point(331, 43);
			this.buttonAdd.Name = "btnAdd";
			this.buttonAdd.Size = new Size(85, 27);
			this.buttonAdd.TabIndex = 6;
			this.buttonAdd.Text = "Thêm";
			this.buttonAdd.UseVisualStyleBackColor = true;
			this.buttonAdd.Click += new EventHandler(buttonAdd_Click);
			this.panelStoreAction.BorderStyle = BorderStyle.FixedSingle;
			this.panelStoreAction.Controls.Add(this.textBoxWarn);
			this.panelStoreAction.Controls.Add(this.labelWarn);
			this.panelStoreAction.Controls.Add(this.buttonCancel);
			this.panelStoreAction.Controls.Add(this.buttonAccept);
			this.panelStoreAction.Controls.Add(this.labelPrice);
			this.panelStoreAction.Controls.Add(this.textBoxPrice);
			this.panelStoreAction.Controls.Add(this.labelUnit);
			this.panelStoreAction.Controls.Add(this.textBoxUnit);
			this.panelStoreAction.Controls.Add(this.labelName);
			this.panelStoreAction.Controls.Add(this.textBoxName);
			this.panelStoreAction.Controls.Add(this.labelCaption);
			this.panelStoreAction.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.panelStoreAction.Location = new Point(326, 174);
			this.panelStoreAction.Name = "panelStoreAction";
			this.panelStoreAction.Size = new Size(289, 199);
			this.panelStoreAction.TabIndex = 5;
			this.panelStoreAction.Visible = false;
			this.panelStoreAction.Leave += new EventHandler(panelStoreAction_Leave);
			this.textBoxWarn.BorderStyle = BorderStyle.FixedSingle;
			this.textBoxWarn.Location = new Point(118, 175);
			this.textBoxWarn.Name = "textBoxWarn";
			this.textBoxWarn.Size = new Size(40, 22);
			this.textBoxWarn.TabIndex = 9;
			this.textBoxWarn.Visible = false;
			this.labelWarn.AutoSize = true;
			this.labelWarn.Location = new Point(110, 141);
			this.labelWarn.Name = "label1";
			this.labelWarn.Size = new Size(87, 16);
			this.labelWarn.TabIndex = 10;
			this.labelWarn.Text = "Cảnh báo tồn";
			this.labelWarn.Visible = false;
			this.buttonCancel.BackgroundImage = talvozo.Properties.Resources.bb2d3;
			this.buttonCancel.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonCancel.FlatAppearance.BorderSize = 0;
			this.buttonCancel.FlatStyle = FlatStyle.Flat;
			this.buttonCancel.ForeColor = Color.White;
			this.buttonCancel.Location = new Point(181, 157);
			this.buttonCancel.Name = "btnCancel";
			this.buttonCancel.Size = new Size(68, 26);
			this.buttonCancel.TabIndex = 18;
			this.buttonCancel.Text = "Hủy";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new EventHandler(buttonCancel_Click);
			this.buttonAccept.BackgroundImage = talvozo.Properties.Resources.bb2d3;
			this.buttonAccept.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonAccept.FlatAppearance.BorderSize = 0;
			this.buttonAccept.FlatStyle = FlatStyle.Flat;
			this.buttonAccept.ForeColor = Color.White;
			this.buttonAccept.Location = new Point(37, 157);
			this.buttonAccept.Name = "btnAccept";
			this.buttonAccept.Size = new Size(68, 26);
			this.buttonAccept.TabIndex = 17;
			this.buttonAccept.Text = "Đồng ý";
			this.buttonAccept.UseVisualStyleBackColor = true;
			this.buttonAccept.Click += new EventHandler(buttonAccept_Click);
			this.labelPrice.AutoSize = true;
			this.labelPrice.Location = new Point(5, 122);
			this.labelPrice.Name = "label5";
			this.labelPrice.Size = new Size(81, 16);
			this.labelPrice.TabIndex = 8;
			this.labelPrice.Text = "Giá nhập (đ)";
			this.textBoxPrice.BorderStyle = BorderStyle.FixedSingle;
			this.textBoxPrice.Location = new Point(96, 118);
			this.textBoxPrice.Name = "textBoxPrice";
			this.textBoxPrice.Size = new Size(187, 22);
			this.textBoxPrice.TabIndex = 7;
			this.labelUnit.AutoSize = true;
			this.labelUnit.Location = new Point(5, 78);
			this.labelUnit.Name = "label4";
			this.labelUnit.Size = new Size(68, 16);
			this.labelUnit.TabIndex = 6;
			this.labelUnit.Text = "Đơn vị tính";
			this.textBoxUnit.BorderStyle = BorderStyle.FixedSingle;
			this.textBoxUnit.Location = new Point(96, 74);
			this.textBoxUnit.Name = "textBoxUnit";
			this.textBoxUnit.Size = new Size(187, 22);
			this.textBoxUnit.TabIndex = 5;
			this.labelName.AutoSize = true;
			this.labelName.Location = new Point(5, 34);
			this.labelName.Name = "label3";
			this.labelName.Size = new Size(90, 16);
			this.labelName.TabIndex = 4;
			this.labelName.Text = "Tên mặt hàng";
			this.textBoxName.BorderStyle = BorderStyle.FixedSingle;
			this.textBoxName.Location = new Point(96, 30);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new Size(187, 22);
			this.textBoxName.TabIndex = 3;
			this.labelCaption.BackColor = Color.FromArgb(53, 142, 215);
			this.labelCaption.Dock = DockStyle.Top;
			this.labelCaption.ForeColor = Color.White;
			this.labelCaption.Location = new Point(0, 0);
			this.labelCaption.Name = "labelCaption";
			this.labelCaption.Size = new Size(287, 18);
			this.labelCaption.TabIndex = 0;
			this.labelCaption.Text = "Thao tác mặt hàng (để định lượng)";
			this.labelCaption.TextAlign = ContentAlignment.MiddleLeft;
			this.labelTitle.Dock = DockStyle.Fill;
			this.labelTitle.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 163);
			this.labelTitle.ForeColor = Color.White;
			this.labelTitle.Location = new Point(0, 0);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new Size(622, 28);
			this.labelTitle.TabIndex = 18;
			this.labelTitle.Text = "Mặt hàng";
			this.labelTitle.TextAlign = ContentAlignment.MiddleCenter;
			this.buttonClose.BackColor = Color.FromArgb(192, 0, 0);
			this.buttonClose.DialogResult = DialogResult.Cancel;
			this.buttonClose.Dock = DockStyle.Right;
			this.buttonClose.FlatAppearance.BorderSize = 0;
			this.buttonClose.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 163);
			this.buttonClose.ForeColor = Color.White;
			this.buttonClose.Location = new Point(589, 0);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new Size(33, 28);
			this.buttonClose.TabIndex = 19;
			this.buttonClose.Text = "X";
			this.buttonClose.UseVisualStyleBackColor = false;
			this.buttonExcel.BackgroundImage = talvozo.Properties.Resources.bb2d3;
			this.buttonExcel.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonExcel.FlatAppearance.BorderColor = Color.Gray;
			this.buttonExcel.FlatAppearance.BorderSize = 0;
			this.buttonExcel.FlatStyle = FlatStyle.Flat;
			this.buttonExcel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.buttonExcel.ForeColor = Color.White;
			this.buttonExcel.Location = new Point(490, 692);
			this.buttonExcel.Name = "buttonExcel";
			this.buttonExcel.Size = new Size(117, 40);
			this.buttonExcel.TabIndex = 23;
			this.buttonExcel.Text = "Xuất ra Excel";
			this.buttonExcel.UseVisualStyleBackColor = true;
			this.buttonExcel.Click += new EventHandler(buttonExcel_Click);
			this.buttonImport.BackgroundImage = talvozo.Properties.Resources.bb2d3;
			this.buttonImport.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonImport.FlatAppearance.BorderSize = 0;
			this.buttonImport.FlatStyle = FlatStyle.Flat;
			this.buttonImport.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.buttonImport.ForeColor = Color.White;
			this.buttonImport.Location = new Point(335, 692);
			this.buttonImport.Name = "buttonImport";
			this.buttonImport.Size = new Size(117, 40);
			this.buttonImport.TabIndex = 31;
			this.buttonImport.Text = "Nhập từ Excel";
			this.buttonImport.UseVisualStyleBackColor = false;
			this.buttonImport.Visible = false;
			this.buttonImport.Click += new EventHandler(buttonImport_Click);
			this.panel1.BackColor = Color.FromArgb(53, 142, 215);
			this.panel1.Controls.Add(this.buttonClose);
			this.panel1.Controls.Add(this.labelTitle);
			this.panel1.Dock = DockStyle.Top;
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(622, 28);
			this.panel1.TabIndex = 32;
			base.CancelButton = this.buttonClose;
			base.ClientSize = new Size(622, 744);
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.buttonImport);
			base.Controls.Add(this.buttonExcel);
			base.Controls.Add(this.buttonDelete);
			base.Controls.Add(this.buttonEdit);
			base.Controls.Add(this.buttonAdd);
			base.Controls.Add(this.panelStoreAction);
			base.Controls.Add(this.listViewStore);
			this.FormBorderStyle = FormBorderStyle.None;
			base.Name = "FormManagerStore";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			base.TopMost = true;
			this.Paint += new PaintEventHandler(FormManagerStore_Paint);
			this.panelStoreAction.ResumeLayout(false);
			this.panelStoreAction.PerformLayout();
			this.panel1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
