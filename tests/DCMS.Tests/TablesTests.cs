/*
 * Runs FormMain's order, table and billing workflows on a fresh area with two tables, and reads
 * the results back from the tables, orderitems and logs rows and from private labels.
 * NewMainWindow seeds the data, builds the table tiles with CreateTableAndArea, and selects table
 * 1 through the static curTableSelect, which the later FormMain calls act on. The table status
 * values these tests rely on are 0 free, 1 reserved, 3 opened, 4 ordered, and 5 and 6 after
 * kitchen steps. Dialogs are answered through TestData.Answering, while Int and Lines read values
 * and order lines straight from the database.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using talvozo;
using Xunit;

public class TablesTests
{
	private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

	// A main window on a fresh data folder with area "Sân" (tier 0) holding tables 1 and 2, three
	// dishes, and admin logged in with table 1 selected.
	private static FormMain NewMainWindow(out int table1, out int table2)
	{
		TestData.NewDataFolder();
		InfoAdapter db = FormMain.db;
		// The area is created with tier 0, so dishes are priced from price1 unless _menuprice is
		// changed.
		int area = db.insertAreaGetCode("Sân", 0);
		table1 = db.insertTableGetCode(area, "1");
		table2 = db.insertTableGetCode(area, "2");
		// TD carries an _offprice of 10 percent, which is copied onto its order line. Only CF has
		// a second price, 17 000.
		db.ExecuteNonQuery("insert into menuitems (code,name,unit,price1,price2,price3,category,_offprice) values ('CF','Cà phê','ly',15000,17000,0,1,0),('TD','Trà đào','ly',25000,0,0,2,10),('NS','Nước suối','chai',10000,0,0,3,0);");
		FormMain form = new FormMain();
		// Builds the tiles that showTableStatusBallonNoti later returns for a table.
		form.CreateTableAndArea(false);
		FormMain.loginCode = 1;
		// iStatusMode 1 is the mode the ordering tests run in; the kitchen test switches it to 2
		// and back.
		FormMain.iStatusMode = 1;
		FormMain.curTableSelect = table1;
		return form;
	}

	private static T Get<T>(object o, string field)
	{
		return (T)o.GetType().GetField(field, Private).GetValue(o);
	}

	private static int Int(string sql, params object[] values)
	{
		// Convert.ToInt32 accepts both the long and the double values SQLite returns, and only the
		// first cell of the first row is read.
		return Convert.ToInt32(FormMain.db.ExecuteGetData(sql, values).Rows[0][0]);
	}

	// The order lines of a table as "dish count".
	private static string[] Lines(int table)
	{
		// Lines are ordered by menuitem_code so comparisons are stable. Each is code, a space and
		// the stored count, e.g. "CF 2".
		return FormMain.db.ExecuteGetData("select menuitem_code,count from orderitems where table_code=@p0 order by menuitem_code;", table).Rows.Cast<DataRow>().Select(row => row[0] + " " + row[1]).ToArray();
	}

	[Fact]
	public void OrderingADishOpensTheTableAndCountsUpItsLine()
	{
		int table1, table2;
		FormMain form = NewMainWindow(out table1, out table2);
		form.OrderMenuItem("CF", "");
		form.OrderMenuItem("TD", "");
		// A repeated dish adds to its existing line rather than adding a row: 2 lines in all, with
		// CF at count 2 and new 2.
		form.OrderMenuItem("CF", "");
		Assert.Equal(4, FormMain.db.getTableStatus(table1));
		Assert.IsType<DateTime>(FormMain.db.getTableTimein(table1));
		Assert.Equal(2, Int("select count() from orderitems where table_code=@p0;", table1));
		Assert.Equal(2, Int("select count from orderitems where table_code=@p0 and menuitem_code='CF';", table1));
		Assert.Equal(2, Int("select new from orderitems where table_code=@p0 and menuitem_code='CF';", table1));
		// TD's offprice 10 comes from the dish's _offprice.
		Assert.Equal(10, Int("select offprice from orderitems where menuitem_code='TD';"));
		// The tile's Status mirrors the stored table status.
		ControlTable tile = form.showTableStatusBallonNoti(table1, null);
		Assert.Equal(4, tile.Status);
		form.Dispose();
	}

	[Fact]
	public void TheTablesPriceTierPicksTheDishPrice()
	{
		int table1, table2;
		FormMain form = NewMainWindow(out table1, out table2);
		// With _menuprice=1 on the area, lines take price2 when the dish has one.
		FormMain.db.ExecuteNonQuery("update areas set _menuprice=1;");
		form.OrderMenuItem("CF", "");
		form.OrderMenuItem("TD", "");
		// tier 2 has price2 17000; a dish without a price in the tier falls back to price1
		Assert.Equal(17000, Int("select price from orderitems where menuitem_code='CF';"));
		Assert.Equal(25000, Int("select price from orderitems where menuitem_code='TD';"));
		// applyTableMenuPrice(table1, 0) puts the table back on price1 for dishes ordered
		// afterwards.
		FormMain.db.applyTableMenuPrice(table1, 0);
		form.OrderMenuItem("CF", "ít đường");
		// A note makes a separate line, found here by extrainfo, priced at price1's 15 000 instead
		// of 17 000.
		Assert.Equal(15000, Int("select price from orderitems where extrainfo='ít đường';"));
		form.Dispose();
	}

	[Fact]
	public void SearchShowsTheDishesWhoseNameHasTheTextWithoutAccents()
	{
		int table1, table2;
		FormMain form = NewMainWindow(out table1, out table2);
		// Setting Text runs the search: "dao" matches "Trà đào" without its accents, but neither
		// "Cà phê" nor "Nước suối".
		form.textBoxFind.Text = "dao";
		FlowLayoutPanel menu = (FlowLayoutPanel)typeof(FormMain).GetField("flowLayoutPanelMenu", Private).GetValue(form);
		Assert.Equal(new[] { "TD" }, menu.Controls.Cast<ControlMItem>().Select(item => item.Code));
		form.Dispose();
	}

	[Fact]
	public void ReservingAFreeTableAndCancellingTheReservation()
	{
		int table1, table2;
		FormMain form = NewMainWindow(out table1, out table2);
		MethodInfo toggle = typeof(FormMain).GetMethod("ButtonReserveToggle_Click", Private);
		form.showTableSelected();
		// On a free table the toggle reserves it (status 1); pressed again after
		// showTableSelected, it frees it (status 0).
		toggle.Invoke(form, new object[] { null, EventArgs.Empty });
		Assert.Equal(1, FormMain.db.getTableStatus(table1));
		form.showTableSelected();
		toggle.Invoke(form, new object[] { null, EventArgs.Empty });
		Assert.Equal(0, FormMain.db.getTableStatus(table1));
		form.Dispose();
	}

	[Fact]
	public void KitchenStepsMoveQuantitiesAndTheTableStatus()
	{
		int table1, table2;
		FormMain form = NewMainWindow(out table1, out table2);
		form.OrderMenuItem("CF", "");
		int line = Int("select code from orderitems where table_code=@p0;", table1);
		FormMain.iStatusMode = 2;
		// Serving 1 unit in status mode 2 and recomputing gives status 6; marking it done then
		// gives 5.
		form.ServiceOItem(line, 1);
		form.UpdateTableStatus(table1, -1, null, false);
		Assert.Equal(6, FormMain.db.getTableStatus(table1));
		form.DoneOItem(line, 1);
		form.UpdateTableStatus(table1, -1, null, false);
		Assert.Equal(5, FormMain.db.getTableStatus(table1));
		form.OrderMenuItem("CF", "");
		FormMain.iStatusMode = 1;
		// The second CF raises the same line to 2. Accepting everything for the table in mode 1
		// sets the line's service to 2 while the status stays 5.
		form.NhanYeuCauTatCa(table1, -1);
		Assert.Equal(2, Int("select service from orderitems where code=@p0;", line));
		Assert.Equal(5, FormMain.db.getTableStatus(table1));
		form.Dispose();
	}

	[Fact]
	public void EditingALineTakesBackNewBeforeAcceptedAndLogsIt()
	{
		int table1, table2;
		FormMain form = NewMainWindow(out table1, out table2);
		form.OrderMenuItem("CF", "");
		form.OrderMenuItem("CF", "");
		int line = Int("select code from orderitems;");
		// The line has count 2 and new 2; this update makes it 1 new and 1 accepted.
		FormMain.db.ExecuteNonQuery("update orderitems set new=1,accept=1 where code=@p0;", line);
		FormOrder order = new FormOrder(line, table1, "CF", "Cà phê", "ly", "", 2m, 0m, 15000, 0);
		((NumericUpDown)order.Controls["numericCount"]).Value = 0.5m;
		// Going from 2 to 0.5 takes back 1.5: the 1 new unit first, then 0.5 of the accepted one,
		// leaving count 0.5, new 0 and accept 0.5, plus one type-1 log.
		typeof(FormOrder).GetMethod("buttonAccept_Click", Private).Invoke(order, new object[] { null, EventArgs.Empty });
		Assert.Equal(new object[] { 0.5, 0.0, 0.5 }, FormMain.db.ExecuteGetData("select count,new,accept from orderitems where code=@p0;", line).Rows[0].ItemArray);
		Assert.Equal(1, Int("select count() from logs where type=1;"));
		order = new FormOrder(line, table1, "CF", "Cà phê", "ly", "", 0.5m, 0m, 15000, 0);
		((NumericUpDown)order.Controls["numericCount"]).Value = 0m;
		// A count of 0 deletes the line, and with no lines left the table falls back to status 3.
		typeof(FormOrder).GetMethod("buttonAccept_Click", Private).Invoke(order, new object[] { null, EventArgs.Empty });
		Assert.Equal(0, Int("select count() from orderitems;"));
		Assert.Equal(3, FormMain.db.getTableStatus(table1));
		form.Dispose();
	}

	[Fact]
	public void MovingAnOrderOpensTheFreeTargetAndFreesTheSource()
	{
		int table1, table2;
		FormMain form = NewMainWindow(out table1, out table2);
		form.OrderMenuItem("CF", "");
		// Gives table 1 the users "1;3;cửa sổ" and VAT 8; both are expected on table 2 after the
		// move.
		form.UpdateTableInfo(table1, null, null, -1, 10, 8, -1, "1;3;cửa sổ", "-1");
		// the kitchen printer that had the table's slip gets the move slip and follows the order
		FormMain.kitchenPrintMode = 1;
		// Records "default" under the config key "<table>_kprinters" for table 1.
		FormMain.db.addKPrinter(table1, "default");
		form.showTableSelected();
		// Only the dialog titled "Chuyển/gộp oder" is accepted; any other form gets
		// DialogResult.None.
		TestData.Answering(f => f.DialogResult = f.Text == "Chuyển/gộp oder" ? DialogResult.OK : DialogResult.None,
			() => typeof(FormMain).GetMethod("TransferOrder_Click", Private).Invoke(form, new object[] { null, EventArgs.Empty }));
		// doTableAction on the target table completes the move, with its confirmation answered
		// Yes.
		TestData.Answering(f => f.DialogResult = DialogResult.Yes, () => form.doTableAction(table2, 0));
		FormMain.kitchenPrintMode = 0;
		// The kprinters entry moves with the order: empty for table 1 and "default" for table 2.
		Assert.Equal("", FormMain.db.getConfigString(table1 + "_kprinters"));
		Assert.Equal("default", FormMain.db.getConfigString(table2 + "_kprinters"));
		Assert.Equal(0, FormMain.db.getTableStatus(table1));
		Assert.Equal(4, FormMain.db.getTableStatus(table2));
		Assert.Equal(table2, FormMain.curTableSelect);
		Assert.Equal("1;3;cửa sổ", FormMain.db.getTableUsers(table2));
		Assert.Equal(8, Int("select vatprice from tables where code=@p0;", table2));
		Assert.Equal(1, Int("select count() from orderitems where table_code=@p0;", table2));
		// A move logs type 9, a merge type 10 and a split type 11.
		Assert.Equal(1, Int("select count() from logs where type=9;"));
		form.Dispose();
	}

	[Fact]
	public void CancellingAnOpenTableFreesIt()
	{
		int table1, table2;
		FormMain form = NewMainWindow(out table1, out table2);
		// MoBan opens a free table with status 3; HuyBan frees it again and clears timein to
		// DBNull.
		form.MoBan(table1, null);
		Assert.Equal(3, FormMain.db.getTableStatus(table1));
		Assert.Equal(3, form.showTableStatusBallonNoti(table1, null).Status);
		form.HuyBan(table1);
		Assert.Equal(0, FormMain.db.getTableStatus(table1));
		Assert.Equal(DBNull.Value, FormMain.db.getTableTimein(table1));
		Assert.Equal(0, form.showTableStatusBallonNoti(table1, null).Status);
		form.Dispose();
	}

	[Fact]
	public void SplittingMovesTheChosenLinesToTheOtherTable()
	{
		int table1, table2;
		FormMain form = NewMainWindow(out table1, out table2);
		form.OrderMenuItem("CF", "");
		form.OrderMenuItem("CF", "");
		form.OrderMenuItem("TD", "");
		form.showTableSelected();
		// one of the two new cà phê goes to "2", the only other table
		TestData.Answering(f =>
		{
			// Finds the CF row among the split rows in the dialog's only FlowLayoutPanel.
			ControlOderSplit line = f.Controls.OfType<FlowLayoutPanel>().Single().Controls.Cast<ControlOderSplit>().First(l => l.MenuItemCode == "CF");
			// OnMouseUp is protected, so it is called by reflection to give labelNew a left click;
			// button_cong is then clicked once.
			typeof(Control).GetMethod("OnMouseUp", Private).Invoke(line.Controls["labelNew"], new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
			((Button)line.Controls["button_cong"]).PerformClick();
			f.DialogResult = DialogResult.OK;
		}, () => typeof(FormMain).GetMethod("buttonSplit_Click", Private).Invoke(form, new object[] { null, EventArgs.Empty }));
		// Table 1 keeps CF 1 and TD 1, while table 2 gets CF 1 as a new unit with status 4.
		Assert.Equal(new[] { "CF 1", "TD 1" }, Lines(table1));
		Assert.Equal(new[] { "CF 1" }, Lines(table2));
		Assert.Equal(1, Int("select new from orderitems where table_code=@p0;", table2));
		Assert.Equal(4, FormMain.db.getTableStatus(table2));
		Assert.Equal(1, Int("select count() from logs where type=11;"));
		form.Dispose();
	}

	[Fact]
	public void MovingAnOrderOntoAnOpenTableMergesTheOrders()
	{
		int table1, table2;
		FormMain form = NewMainWindow(out table1, out table2);
		FormMain.curTableSelect = table2;
		form.OrderMenuItem("TD", "");
		// Table 2 is opened first with TD, users "1;2;" and VAT 5, so the move lands on an open
		// table.
		form.UpdateTableInfo(table2, null, null, -1, -1, 5, -1, "1;2;", "-1");
		FormMain.curTableSelect = table1;
		form.OrderMenuItem("CF", "");
		form.OrderMenuItem("CF", "");
		form.showTableSelected();
		TestData.Answering(f => f.DialogResult = f.Text == "Chuyển/gộp oder" ? DialogResult.OK : DialogResult.None,
			() => typeof(FormMain).GetMethod("TransferOrder_Click", Private).Invoke(form, new object[] { null, EventArgs.Empty }));
		TestData.Answering(f => f.DialogResult = DialogResult.Yes, () => form.doTableAction(table2, 0));
		// Both CF units join table 2 next to its TD, and table 1 is left with no lines and freed.
		Assert.Equal(new[] { "CF 2", "TD 1" }, Lines(table2));
		Assert.Equal(0, Int("select count() from orderitems where table_code=@p0;", table1));
		Assert.Equal(0, FormMain.db.getTableStatus(table1));
		Assert.Equal(4, FormMain.db.getTableStatus(table2));
		// the open target keeps its own guests and VAT
		Assert.Equal("1;2;", FormMain.db.getTableUsers(table2));
		Assert.Equal(5, Int("select vatprice from tables where code=@p0;", table2));
		Assert.Equal(1, Int("select count() from logs where type=10;"));
		form.Dispose();
	}

	[Fact]
	public void TheCustomerDialogStoresTheCustomerGuestsAndNote()
	{
		int table1, table2;
		FormMain form = NewMainWindow(out table1, out table2);
		FormMain.db.ExecuteNonQuery("insert into customers (uid,name,phone) values ('KH01','Lan','0901');");
		form.OrderMenuItem("CF", "");
		TestData.Answering(f =>
		{
			// The single inserted customer, KH01, sits at index 1 of the dialog's only combo box.
			f.Controls.OfType<ComboBox>().Single().SelectedIndex = 1;
			f.Controls.OfType<NumericUpDown>().Single().Value = 4;
			f.Controls.OfType<TextBox>().Single().Text = "cửa sổ";
			f.DialogResult = DialogResult.OK;
		}, () => typeof(FormMain).GetMethod("TimeOrder_Click", Private).Invoke(form, new object[] { null, EventArgs.Empty }));
		// Users are stored as login;guests;note, giving "1;4;cửa sổ".
		Assert.Equal("1;4;cửa sổ", FormMain.db.getTableUsers(table1));
		Assert.Equal("KH01", FormMain.db.ExecuteGetData("select customer from tables where code=@p0;", table1).Rows[0][0]);
		// The labels show the customer's name with the guest count, then the user name with the
		// note.
		Assert.Equal("Lan (4 người)", Get<Label>(form, "labelCustomer_Value").Text);
		Assert.Equal("Admin  |  cửa sổ", Get<Label>(form, "labelRequest_Value").Text);
		form.Dispose();
	}

	[Fact]
	public void SurchargeDiscountAndVatGiveTheTablesTotal()
	{
		int table1, table2;
		FormMain form = NewMainWindow(out table1, out table2);
		form.OrderMenuItem("CF", "");
		form.OrderMenuItem("CF", "");
		form.OrderMenuItem("TD", "");
		// a 10% surcharge, 5 000 đ off and 10% VAT
		TestData.Answering(f =>
		{
			// The three numeric inputs are taken in control order: surcharge percent, amount off,
			// then VAT percent.
			NumericUpDown[] inputs = f.Controls.OfType<NumericUpDown>().ToArray();
			inputs[0].Value = 10;
			inputs[1].Value = 5000;
			inputs[2].Value = 10;
			f.DialogResult = DialogResult.OK;
		}, () => typeof(FormMain).GetMethod("labelPointOrder_Click", Private).Invoke(form, new object[] { null, EventArgs.Empty }));
		// The three values are stored on the table row as given.
		Assert.Equal(new object[] { 10L, 5000L, 10L }, FormMain.db.ExecuteGetData("select servicemoney,offprice,vatprice from tables where code=@p0;", table1).Rows[0].ItemArray);
		// dishes 2 × 15 000 + 25 000 × 90% = 52 500; + 10% = 57 750; − 5 000 = 52 750; + 10% VAT = 58 025
		Assert.Equal("THÀNH TIỀN: 58.025 đ  (V10)", Get<Label>(form, "labelVTMoney").Text);
		// The surcharge label shows the percent and the discount as an amount, both taken from the
		// table row.
		Assert.Equal("Phụ thu: 10%    Giảm giá: 5.000 đ", Get<Label>(form, "labelSOPrice_Value").Text);
		form.Dispose();
	}
}
