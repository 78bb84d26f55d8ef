using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace talvozo
{
	public partial class FormMain : Form
	{
		/// <summary>
		/// Builds the area blocks and their table tiles, one tab page per area in tabControl2, or all
		/// areas in PanelAreaTable.
		/// </summary>
		public void CreateTableAndArea(bool useTabs)
		{
			while (tabControl2.TabPages.Count > 0)
				tabControl2.TabPages[0].Dispose();
			while (PanelAreaTable.Controls.Count > 0)
				PanelAreaTable.Controls[0].Dispose();
			while (panel4.Controls.Count > 0)
				panel4.Controls[0].Dispose();
			tabControl2.TabPages.Clear();
			PanelAreaTable.Controls.Clear();
			panel4.Controls.Clear();
			tabControl2.Visible = useTabs;
			panel4.Visible = useTabs;
			PanelAreaTable.Visible = !useTabs;
			Area[] areas = db.getAreas();
			if (areas == null)
			{
				return;
			}
			int wide = (Area_wide_pixel_final > 0) ? Area_wide_pixel_final : ((useTabs ? tabControl2.Width : PanelAreaTable.Width) - 30);
			for (int i = 0; i < areas.Length; i++)
			{
				ControlArea controlArea = new ControlArea(areas[i], wide);
				controlArea.updateTableList();
				if (!useTabs)
				{
					PanelAreaTable.Controls.Add(controlArea);
					continue;
				}
				TabPage tabPage = new TabPage(areas[i].name);
				tabPage.AutoScroll = true;
				tabPage.Controls.Add(controlArea);
				tabControl2.TabPages.Add(tabPage);
				Button button = new Button();
				button.Text = areas[i].name;
				button.Tag = i;
				button.Dock = DockStyle.Top;
				button.Height = 56;
				button.BackgroundImage = Properties.Resources.bb2d2;
				button.BackgroundImageLayout = ImageLayout.Stretch;
				button.Click += delegate(object sender, EventArgs e)
				{
					tabControl2.SelectedIndex = (int)((Button)sender).Tag;
				};
				panel4.Controls.Add(button);
				button.BringToFront();
			}
		}

		/// <summary>
		/// A tile click: the table becomes the selected one, with its bill panel and the action
		/// bar. Clicking the selected table again (or any table with fast_showmenu) opens the menu.
		/// </summary>
		public void selectTable(int table)
		{
			// Nobody logged in: the click opens the login instead.
			if (loginCode == -1)
			{
				toolStripMenuItemSystem_Login.PerformClick();
				return;
			}
			int previous = curTableSelect;
			curTableSelect = table;
			if (previous != -1 && previous != table)
			{
				ControlTable previousTile = showTableStatusBallonNoti(previous, null, null, BoolUseTabArea);
				if (previousTile != null)
				{
					previousTile.setupShow();
				}
			}
			ControlTable tile = showTableStatusBallonNoti(table, null, null, BoolUseTabArea);
			if (tile != null)
			{
				tile.setupShow();
			}
			showTableSelected();
			Show_panel_Bill_andcommand_table(true);
			panel9.Visible = true;
			if (previous == table || fast_showmenu)
			{
				Switch_Table_showmenu();
			}
		}

		/// <summary>
		/// Leaves the transfer/merge pick mode.
		/// </summary>
		private void cancelTableAction()
		{
			ControlTable.activeTable = -1;
			ControlTable.activeMode = -1;
			ControlTable.tableAction = -1;
		}

		/// <summary>
		/// Called by a table tile in pick mode: action 0 moves the order of the active table into
		/// the clicked one (merging it when that one is open), action 1 joins the clicked table to
		/// the active one.
		/// </summary>
		public void doTableAction(int target, int unitMode)
		{
			int source = ControlTable.activeTable;
			int action = ControlTable.tableAction;
			int mode = ControlTable.activeMode;
			cancelTableAction();
			if (target == source)
			{
				return;
			}
			if (AppConfig.unitConfig[unitMode].umode != mode && action == 0)
			{
				MessageBox.Show("Không thể chuyển sang " + AppConfig.unitConfig[unitMode].uname + " khác loại!", "Chuyển/gộp oder", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			string sourceName = db.getTableName(source);
			string targetName = db.getTableName(target);
			if (action == 1)
			{
				string compo = db.getTableCompo(source);
				db.ExecuteNonQuery("update tables set compo=@p0 where code=@p1;", (compo == "") ? target.ToString() : (compo + "," + target), source);
				ShowTableInfoAndMore(source, "Đã ghép " + targetName, null);
				return;
			}
			int targetStatus = db.getTableStatus(target);
			if (MessageBox.Show(((targetStatus > 1) ? "Gộp " : "Chuyển ") + sourceName + " vào " + targetName + "?", "Chuyển/gộp oder", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}
			moveOrder(source, target);
			showTableStatusBallonNoti(target, ((targetStatus > 1) ? "Đã gộp " : "Đã chuyển ") + sourceName, null, BoolUseTabArea);
		}

		/// <summary>
		/// Moves the order lines of source into target and frees source. A free target is opened
		/// first and takes over source's time-in, money settings, users and customer.
		/// </summary>
		private void moveOrder(int source, int target)
		{
			string sourceName = db.getTableName(source);
			int targetStatus = db.getTableStatus(target);
			if (targetStatus <= 1)
			{
				MoBan(target, db.getTableTimein(source));
				db.ExecuteNonQuery("update tables set servicemoney=(select servicemoney from tables where code=@p0),offprice=(select offprice from tables where code=@p0),vatprice=(select vatprice from tables where code=@p0),users=(select users from tables where code=@p0),customer=(select customer from tables where code=@p0) where code=@p1;", source, target);
			}
			db.changeOrderItemsTable(source, target);
			// The kitchen printers that had slips of the source table get a move slip, and the target takes over their list.
			if (db.getConfigString(source + "_kprinters") != "")
			{
				printMergeTable(source, target, ((targetStatus > 1) ? "GỘP" : "CHUYỂN") + "," + sourceName + " > " + db.getTableName(target));
			}
			curTableSelect = target;
			HuyBan(source);
			UpdateTableStatus(target, -1, null, false);
			WriteImpLogs((targetStatus > 1) ? 10 : 9, ((targetStatus > 1) ? "Gộp " : "Chuyển ") + sourceName + " vào " + db.getTableName(target), loginCode);
			ShowTableInfoAndMore(target, null, null);
			showTodayLogs();
		}

		/// <summary>
		/// Opens a free or reserved table: time-in, the default surcharge/discount/VAT, the
		/// hour price of its area's tier and the logged-in user.
		/// </summary>
		public void MoBan(int table, object timein)
		{
			if (db.getTableStatus(table) > 1)
			{
				return;
			}
			DataTable area = db.ExecuteGetData("select _serviceprice from areas where code=(select area_code from tables where code=@p0);", table);
			int hourTier = (area.Rows.Count > 0) ? Convert.ToInt32(area.Rows[0][0]) : 0;
			object time = (timein is DateTime) ? timein : DateTime.Now;
			UpdateTableInfo(table, ((DateTime)time).ToString("yyyy-MM-dd HH:mm:ss"), DBNull.Value, db.getConfigInt("servicemoney"), db.getConfigInt("offprice"), db.getConfigInt("vatprice"), db.getConfigInt("hourprice" + (hourTier + 1)), loginCode + ";0;", "");
			UpdateTableStatus(table, 3, null, false);
			ShowTableInfoAndMore(table, null, "");
		}

		/// <summary>
		/// Closes a table: its order lines are removed and it becomes free.
		/// </summary>
		public void HuyBan(int table)
		{
			db.deleteOrderItems(table);
			db.delKPrinters(table);
			db.ExecuteNonQuery("update tables set compo='',timein=null,timeout=@p0,servicemoney=0,timemoney=0,offprice=0,vatprice=0,users='',customer='',devices='',status=0 where code=@p1;", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), table);
			ShowTableInfoAndMore(table, null, "");
		}

		/// <summary>
		/// Stores the table's times, money settings, users text and customer. null keeps a time,
		/// DBNull clears it; -1 keeps a number and "-1" keeps a text.
		/// </summary>
		public void UpdateTableInfo(int table, object timein, object timeout, int serv, int off, int vat, int hour, string users, string customer)
		{
			List<string> sets = new List<string>();
			List<object> values = new List<object>();
			string[] names = new string[] { "timein", "timeout", "servicemoney", "offprice", "vatprice", "timemoney", "users", "customer" };
			object[] given = new object[] { timein, timeout, serv, off, vat, hour, users, customer };
			object[] keep = new object[] { null, null, -1, -1, -1, -1, "-1", "-1" };
			for (int i = 0; i < names.Length; i++)
			{
				if (given[i] == null || given[i].Equals(keep[i]))
				{
					continue;
				}
				sets.Add(names[i] + "=@p" + values.Count);
				values.Add(given[i]);
			}
			if (sets.Count == 0)
			{
				return;
			}
			values.Add(table);
			db.ExecuteNonQuery("update tables set " + string.Join(",", sets) + " where code=@p" + (values.Count - 1) + ";", values.ToArray());
		}

		/// <summary>
		/// Sets the table's status; -1 recomputes it from the order lines (calTableStatus) for an
		/// open table.
		/// </summary>
		public void UpdateTableStatus(int table, int status, object timeout, bool notify)
		{
			if (status == -1)
			{
				if (db.getTableStatus(table) < 3)
				{
					return;
				}
				status = db.calTableStatus(table);
			}
			db.ExecuteNonQuery("update tables set status=@p0 where code=@p1;", status, table);
		}

		public void ShowTableInfoAndMore(int table, string balloon, string notify)
		{
			ControlTable controlTable = showTableStatusBallonNoti(table, balloon, notify, BoolUseTabArea);
			Control parent = (controlTable == null) ? null : controlTable.Parent;
			while (parent != null && !(parent is ControlArea))
			{
				parent = parent.Parent;
			}
			if (parent != null)
			{
				((ControlArea)parent).updateHeaderInfo();
			}
			if (table == curTableSelect)
			{
				showTableSelected();
			}
		}

		/// <summary>
		/// "Xong": the accepted quantity of a line is served.
		/// </summary>
		public void DoneOItem(int itemCode, int user)
		{
			db.ExecuteNonQuery("update orderitems set service=service+accept,accept=0 where code=@p0;", itemCode);
		}

		/// <summary>
		/// "Nhận": the new quantity of a line is accepted by the kitchen.
		/// </summary>
		public void ServiceOItem(int itemCode, int user)
		{
			db.ExecuteNonQuery("update orderitems set accept=accept+new,new=0 where code=@p0;", itemCode);
		}

		/// <summary>
		/// Accepts every new request of a table: into "accepted" in the three-state mode,
		/// otherwise straight to "served".
		/// </summary>
		public void NhanYeuCauTatCa(int table, int user)
		{
			if (iStatusMode == 2)
			{
				db.ExecuteNonQuery("update orderitems set accept=accept+new,new=0 where table_code=@p0;", table);
			}
			else
			{
				db.ExecuteNonQuery("update orderitems set service=service+accept+new,accept=0,new=0 where table_code=@p0;", table);
			}
			UpdateTableStatus(table, -1, null, false);
			ShowTableInfoAndMore(table, null, null);
		}

		/// <summary>
		/// The menu price tier of a table: its ";@AG=n" option, otherwise its area's tier.
		/// </summary>
		private int getTableMenuTier(int table)
		{
			string users = db.getTableUsers(table);
			int index = users.IndexOf(";@AG=");
			if (index > 0 && index + 5 < users.Length && char.IsDigit(users[index + 5]))
			{
				return users[index + 5] - '0';
			}
			DataTable area = db.ExecuteGetData("select _menuprice from areas where code=(select area_code from tables where code=@p0);", table);
			return (area.Rows.Count > 0) ? Convert.ToInt32(area.Rows[0][0]) : 0;
		}

		private static int getTierPrice(int price1, int price2, int price3, int tier)
		{
			int price = (tier == 1) ? price2 : ((tier == 2) ? price3 : price1);
			return (price > 0) ? price : price1;
		}

		/// <summary>
		/// Adds one of a dish to the selected table: +1 on its line with the same note, or a new
		/// line. A free table is opened first.
		/// </summary>
		public void OrderMenuItem(string menuCode, string extraInfo)
		{
			if (curTableSelect == -1)
			{
				MessageBox.Show("Hãy chọn bàn trước khi gọi món!", "Gọi món", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (db.getTableStatus(curTableSelect) <= 1)
			{
				MoBan(curTableSelect, null);
			}
			string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			OrderItem orderItem = db.findOrderItem(curTableSelect, menuCode, extraInfo);
			if (orderItem == null)
			{
				DataTable menu = db.ExecuteGetData("select price1,price2,price3,_offprice from menuitems where code=@p0;", menuCode);
				if (menu.Rows.Count == 0)
				{
					return;
				}
				DataRow row = menu.Rows[0];
				int price = getTierPrice(Convert.ToInt32(row[0]), Convert.ToInt32(row[1]), Convert.ToInt32(row[2]), getTableMenuTier(curTableSelect));
				db.ExecuteNonQuery("insert into orderitems (table_code,menuitem_code,extrainfo,price,offprice,count,service,new,accept,time) values (@p0,@p1,@p2,@p3,@p4,1,0,1,0,@p5);", curTableSelect, menuCode, extraInfo, price, Convert.ToInt32(row[3]), now);
			}
			else
			{
				db.ExecuteNonQuery("update orderitems set count=count+1,new=new+1,time=@p0 where code=@p1;", now, orderItem.code);
			}
			UpdateTableStatus(curTableSelect, -1, null, false);
			ShowTableInfoAndMore(curTableSelect, null, null);
		}

		/// <summary>
		/// Loads the category names ("menucategorys") and shows the first page of them.
		/// </summary>
		public void LoadMenuCategorys()
		{
			string categorys = db.getConfigString("menucategorys");
			sqlCs = ((categorys != "") ? categorys : defaultCategorys).Split('|');
			categoryPage = 0;
			buttonPage9.Text = "< 1 >";
			MoveArea();
		}

		private Button[] categoryButtons
		{
			get { return new Button[] { buttonPage1, buttonPage, buttonPage2, buttonPage3, buttonPage4, buttonPage5, buttonPage6, buttonPage7, buttonPage8 }; }
		}

		/// <summary>
		/// Shows page categoryPage of the category buttons, nine a page.
		/// </summary>
		private void MoveArea()
		{
			Button[] buttons = categoryButtons;
			for (int i = 0; i < buttons.Length; i++)
			{
				int category = categoryPage * buttons.Length + i;
				bool used = category < sqlCs.Length && sqlCs[category] != "";
				buttons[i].Visible = used;
				buttons[i].Text = used ? sqlCs[category] : "";
				buttons[i].Tag = category + 1;
			}
		}

		private void buttonPage_Click(object sender, EventArgs e)
		{
			categoryPage++;
			if (categoryPage * categoryButtons.Length >= sqlCs.Length || sqlCs[categoryPage * categoryButtons.Length] == "")
			{
				categoryPage = 0;
			}
			buttonPage9.Text = "< " + (categoryPage + 1) + " >";
			MoveArea();
			buttonPage1.PerformClick();
		}

		/// <summary>
		/// Shows the dishes of the category of the given button.
		/// </summary>
		private void showCategoryMenu(Button button)
		{
			labelCategory.Text = button.Text;
			buttonCloseMenu.SetBounds(textBoxFind.Right + 1, textBoxFind.Top, panelMenuHeader.ClientSize.Width - textBoxFind.Right - 1, textBoxFind.Height);
			buttonCloseMenu.BringToFront();
			showMenuItems(db.getMenuItems(Convert.ToInt32(button.Tag)));
		}

		private void showMenuItems(MenuItem[] items)
		{
			flowLayoutPanelMenu.SuspendLayout();
			while (flowLayoutPanelMenu.Controls.Count > 0)
			{
				flowLayoutPanelMenu.Controls[0].Dispose();
			}
			if (items != null)
			{
				int tier = (curTableSelect == -1) ? 0 : getTableMenuTier(curTableSelect);
				foreach (MenuItem item in items)
				{
					flowLayoutPanelMenu.Controls.Add(new ControlMItem(item, getTierPrice(item.price1, item.price2, item.price3, tier)));
				}
			}
			flowLayoutPanelMenu.ResumeLayout();
		}

		/// <summary>
		/// Filters the whole menu by name (without accents) or code.
		/// </summary>
		private void textBoxFind_TextChanged(object sender, EventArgs e)
		{
			string text = SpecCal.toUnSign(textBoxFind.Text.Trim()).ToLower();
			if (text == "" || checkBoxBarcode.Checked)
			{
				return;
			}
			labelCategory.Text = textBoxFind.Text;
			MenuItem[] items = db.getMenuItems(0);
			List<MenuItem> found = new List<MenuItem>();
			if (items != null)
			{
				foreach (MenuItem item in items)
				{
					if (SpecCal.toUnSign(item.name).ToLower().Contains(text) || item.code.ToLower().StartsWith(text))
					{
						found.Add(item);
					}
				}
			}
			showMenuItems(found.ToArray());
		}

		/// <summary>
		/// Enter in the search box: a scanned code is ordered in barcode mode, and in fast-order
		/// mode the first dish found is ordered (+1).
		/// </summary>
		private void textBoxFind_EnterKeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Return || textBoxFind.Text.Trim() == "")
			{
				return;
			}
			if (checkBoxBarcode.Checked)
			{
				string code = textBoxFind.Text.Trim().ToUpper();
				if (db.getMenuItemName(code, true) != "")
				{
					OrderMenuItem(code, "");
				}
				textBoxFind.Clear();
				return;
			}
			if (fastOrder && flowLayoutPanelMenu.Controls.Count > 0)
			{
				OrderMenuItem(((ControlMItem)flowLayoutPanelMenu.Controls[0]).Code, "");
				textBoxFind.Clear();
			}
		}

		private void check_mavach_CheckedChanged(object sender, EventArgs e)
		{
			textBoxFind.Clear();
			textBoxFind.Focus();
		}

		private void checkBoxFastOrder_CheckedChanged(object sender, EventArgs e)
		{
			fastOrder = checkBoxFastOrder_Scan.Checked;
			textBoxFind.Focus();
		}

		private void buttonCloseMenu_Click(object sender, EventArgs e)
		{
			SwitchMenu(false);
			tabControl1.SelectedIndex = 0;
		}

		private void NewFoods_Click(object sender, EventArgs e)
		{
			Switch_Table_showmenu();
		}

		/// <summary>
		/// A small dialog laid out in code: one caption and one input a row, then Đồng ý / Hủy.
		/// </summary>
		private static Form tableDialog(string title, string[] captions, Control[] inputs, int top = 12)
		{
			Form form = new Form();
			form.Text = title;
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.MaximizeBox = false;
			form.MinimizeBox = false;
			form.ShowInTaskbar = false;
			form.StartPosition = FormStartPosition.CenterParent;
			int y = top;
			for (int i = 0; i < inputs.Length; i++)
			{
				form.Controls.Add(new Label { Text = captions[i], Location = new Point(12, y + 3), Size = new Size(110, 20) });
				inputs[i].Location = new Point(130, y);
				inputs[i].Width = 200;
				form.Controls.Add(inputs[i]);
				y += 30;
			}
			Button accept = new Button { Text = "Đồng ý", DialogResult = DialogResult.OK, Location = new Point(150, y + 6), Size = new Size(87, 30) };
			Button cancel = new Button { Text = "Hủy", DialogResult = DialogResult.Cancel, Location = new Point(243, y + 6), Size = new Size(87, 30) };
			form.Controls.Add(accept);
			form.Controls.Add(cancel);
			form.AcceptButton = accept;
			form.CancelButton = cancel;
			form.ClientSize = new Size(344, y + 48);
			return form;
		}

		/// <summary>
		/// The number typed in a NumericUpDown, also when it has not been validated yet.
		/// </summary>
		private static int dialogInt(NumericUpDown input)
		{
			decimal value;
			return decimal.TryParse(input.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value) ? (int)Math.Max(input.Minimum, Math.Min(input.Maximum, value)) : (int)input.Value;
		}

		/// <summary>
		/// Surcharge, discount, VAT and menu price tier of the selected open table. Values up to
		/// 100 are percents, larger ones amounts.
		/// </summary>
		private void labelPointOrder_Click(object sender, EventArgs e)
		{
			if (curTableSelect == -1 || db.getTableStatus(curTableSelect) < 3)
			{
				return;
			}
			Table table = db.getTableFixTime(curTableSelect);
			NumericUpDown service = new NumericUpDown { Maximum = 100000000, Increment = 1000, ThousandsSeparator = true, Value = table.servicemoney };
			NumericUpDown off = new NumericUpDown { Maximum = 100000000, Increment = 1000, ThousandsSeparator = true, Value = table.offprice };
			NumericUpDown vat = new NumericUpDown { Maximum = 100, Value = table.vatprice };
			ComboBox tier = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
			tier.Items.AddRange(new object[] { "Giá 1", "Giá 2", "Giá 3" });
			int oldTier = getTableMenuTier(curTableSelect);
			tier.SelectedIndex = (oldTier >= 0 && oldTier < 3) ? oldTier : 0;
			using (Form form = tableDialog("Phụ thu - Giảm giá", new string[] { "Phụ thu:", "Giảm giá:", "VAT (%):", "Bảng giá món:" }, new Control[] { service, off, vat, tier }))
			{
				if (form.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
			}
			UpdateTableInfo(curTableSelect, null, null, dialogInt(service), dialogInt(off), dialogInt(vat), -1, "-1", "-1");
			if (tier.SelectedIndex != oldTier)
			{
				db.applyTableMenuPrice(curTableSelect, tier.SelectedIndex);
				string column = "price" + (tier.SelectedIndex + 1);
				db.ExecuteNonQuery("update orderitems set price=(select case when m." + column + ">0 then m." + column + " else m.price1 end from menuitems m where m.code=orderitems.menuitem_code) where table_code=@p0;", curTableSelect);
			}
			ShowTableInfoAndMore(curTableSelect, null, null);
		}

		/// <summary>
		/// Customer, number of guests, note and time-in of the selected open table. The users
		/// text is "userCode;guests;note" followed by its ";@" flags, which are kept.
		/// </summary>
		private void TimeOrder_Click(object sender, EventArgs e)
		{
			if (curTableSelect == -1 || db.getTableStatus(curTableSelect) < 3)
			{
				return;
			}
			Table table = db.getTableFixTime(curTableSelect);
			string[] parts = table.users.Split(';');
			string user = (parts.Length >= 3) ? parts[0] : loginCode.ToString();
			string flags = "";
			for (int i = 3; i < parts.Length; i++)
			{
				flags = flags + ";" + parts[i];
			}
			ComboBox customer = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
			customer.Items.Add("Khách thường");
			List<string> uids = new List<string> { "" };
			foreach (DataRow row in db.ExecuteGetData("select uid,name,phone from customers where del=0 order by name;").Rows)
			{
				uids.Add(row[0].ToString());
				customer.Items.Add(row[1] + " - " + row[2]);
			}
			customer.SelectedIndex = Math.Max(0, uids.IndexOf(table.customer));
			NumericUpDown guests = new NumericUpDown { Maximum = 1000, Value = (parts.Length >= 3) ? SpecCal.nGetPosInt(parts[1], 0) : 0 };
			TextBox note = new TextBox { Text = (parts.Length >= 3) ? parts[2] : "" };
			DateTimePicker timein = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy HH:mm", Value = (table.timein != null) ? (DateTime)table.timein : DateTime.Now };
			using (Form form = tableDialog("Thông tin khách", new string[] { "Khách hàng:", "Số khách:", "Ghi chú:", "Giờ vào:" }, new Control[] { customer, guests, note, timein }))
			{
				if (form.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
			}
			string users = user + ";" + dialogInt(guests) + ";" + note.Text.Replace(";", ",").Trim() + flags;
			UpdateTableInfo(curTableSelect, timein.Value.ToString("yyyy-MM-dd HH:mm:ss"), null, -1, -1, -1, -1, users, uids[customer.SelectedIndex]);
			ShowTableInfoAndMore(curTableSelect, null, null);
		}

		/// <summary>
		/// "Kiểm bill": the lines and the total of the selected table for checking with the guest.
		/// </summary>
		private void buttonCheckBill_Click(object sender, EventArgs e)
		{
			if (curTableSelect == -1 || tableOrderItems == null)
			{
				return;
			}
			string text = "";
			foreach (ControlOItem item in tableOrderItems)
			{
				text = text + item.Count.ToString(AppConfig.vnCulture) + " " + item.Unit + " " + item.Name + ((item.ExtraInfo != "") ? (" (" + item.ExtraInfo + ")") : "") + " : " + ((int)(item.Count * item.Price * (100 - item.Off) / 100m)).ToString("#,0 đ", AppConfig.vnCulture) + "\n";
			}
			MessageBox.Show(text + "\n" + labelVTMoney.Text, "Kiểm bill - " + labelHeader.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// "Tách": on a free table with joined tables it separates them; on an open table the
		/// chosen quantities of its lines move to another table of the same kind.
		/// </summary>
		private void buttonSplit_Click(object sender, EventArgs e)
		{
			if (curTableSelect == -1)
			{
				return;
			}
			int source = curTableSelect;
			if (db.getTableStatus(source) == 0)
			{
				db.ExecuteNonQuery("update tables set compo='' where code=@p0;", source);
				ShowTableInfoAndMore(source, null, null);
				return;
			}
			OrderItem[] orderItems = db.getOrderItems(source);
			if (orderItems == null)
			{
				return;
			}
			ComboBox target = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
			Form form = tableDialog("Tách " + labelHeader.Text, new string[] { "Sang:" }, new Control[] { target }, 370);
			List<int> codes = new List<int>();
			foreach (DataRow row in db.ExecuteGetData("select t.code,t.name from tables t inner join areas a on t.area_code=a.code where t.code<>@p0 and a.unitmode=(select unitmode from areas where code=(select area_code from tables where code=@p0)) order by t.code;", source).Rows)
			{
				codes.Add(Convert.ToInt32(row[0]));
				target.Items.Add(row[1].ToString());
			}
			if (codes.Count == 0)
			{
				form.Dispose();
				return;
			}
			target.SelectedIndex = 0;
			FlowLayoutPanel lines = new FlowLayoutPanel { Location = new Point(12, 12), Size = new Size(720, 350), AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
			List<ControlOderSplit> splits = new List<ControlOderSplit>();
			for (int i = 0; i < orderItems.Length; i++)
			{
				ControlOderSplit split = new ControlOderSplit(i, orderItems[i]._new != 0m, true);
				split.Code = orderItems[i].code;
				split.Name = db.getMenuItemName(orderItems[i].menuitemcode);
				split.Unit = db.getMenuItemUnit(orderItems[i].menuitemcode);
				split.MenuItemCode = orderItems[i].menuitemcode;
				split.ExtraInfo = orderItems[i].extrainfo;
				split.Price = orderItems[i].price;
				split.Off = orderItems[i].off;
				split.Count = orderItems[i].count;
				split.Service = orderItems[i].service;
				split.Accept = orderItems[i].accept;
				split.New = orderItems[i]._new;
				split.Time = orderItems[i].time;
				split.showInfo();
				splits.Add(split);
				lines.Controls.Add(split);
			}
			form.Controls.Add(lines);
			form.ClientSize = new Size(744, form.ClientSize.Height);
			DialogResult result = form.ShowDialog(this);
			int to = codes[target.SelectedIndex];
			form.Dispose();
			if (result != DialogResult.OK)
			{
				return;
			}
			List<SplitItem> moved = new List<SplitItem>();
			foreach (ControlOderSplit split in splits)
			{
				if (split.spService != 0m || split.spAccept != 0m || split.spNew != 0m)
				{
					moved.Add(new SplitItem { code = split.Code, menuitemcode = split.MenuItemCode, extrainfo = split.ExtraInfo, price = split.Price, off = split.Off, count = split.Count, oservice = split.Service, oaccept = split.Accept, onew = split.New, spservice = split.spService, spaccept = split.spAccept, spnew = split.spNew, time = split.Time });
				}
			}
			if (moved.Count == 0)
			{
				return;
			}
			if (db.getTableStatus(to) <= 1)
			{
				MoBan(to, null);
			}
			foreach (SplitItem item in moved)
			{
				decimal count = item.spservice + item.spaccept + item.spnew;
				if (count == item.count)
				{
					db.deleteOrderItem(item.code);
				}
				else
				{
					db.ExecuteNonQuery("update orderitems set count=@p0,service=@p1,accept=@p2,new=@p3 where code=@p4;", item.count - count, item.oservice - item.spservice, item.oaccept - item.spaccept, item.onew - item.spnew, item.code);
				}
				OrderItem existing = db.findOrderItem(to, item.menuitemcode, item.extrainfo);
				if (existing != null)
				{
					db.ExecuteNonQuery("update orderitems set count=count+@p0,service=service+@p1,accept=accept+@p2,new=new+@p3 where code=@p4;", count, item.spservice, item.spaccept, item.spnew, existing.code);
				}
				else
				{
					db.ExecuteNonQuery("insert into orderitems (table_code,menuitem_code,extrainfo,price,offprice,count,service,new,accept,time) values (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9);", to, item.menuitemcode, item.extrainfo, item.price, item.off, count, item.spservice, item.spnew, item.spaccept, (item.time == null) ? (object)DBNull.Value : ((DateTime)item.time).ToString("yyyy-MM-dd HH:mm:ss"));
				}
			}
			UpdateTableStatus(source, -1, null, false);
			UpdateTableStatus(to, -1, null, false);
			WriteImpLogs(11, "Tách " + db.getTableName(source) + " sang " + db.getTableName(to), loginCode);
			ShowTableInfoAndMore(to, "Đã tách từ " + db.getTableName(source), null);
			ShowTableInfoAndMore(source, null, null);
			showTodayLogs();
		}
	}
}
