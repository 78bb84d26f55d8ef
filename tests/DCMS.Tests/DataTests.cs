/*
 * Tests the database adapter directly against a fresh copy of the starting database. The areas
 * covered are login and schema version, single-value reads with no row, rollback of a failed
 * batch, daily counters, table totals, combo lines, pay deletion, session sums by pay kind,
 * today's pays and stock balances. Each test calls NewDb first, and then works through the shared
 * static FormMain.db instead of an adapter of its own. As a result, each test only sees its own
 * rows because NewDataFolder has replaced the data underneath that static.
 */
using System;
using talvozo;
using Xunit;

public class DataTests
{
	// FormMain.db on a fresh copy of start.db in a temporary data folder
	private static InfoAdapter NewDb()
	{
		// The folder is replaced before FormMain.db is read, so the adapter handed back points at
		// the new copy.
		TestData.NewDataFolder();
		return FormMain.db;
	}

	private static int NewTable(InfoAdapter db, string users = null, int unitmode = 0)
	{
		// Each call adds a new area named "Khu A" with the given unitmode, and a table named "1"
		// inside it, so two calls give two separate areas; the table's code is returned.
		int table = db.insertTableGetCode(db.insertAreaGetCode("Khu A", unitmode), "1");
		// The parameters bind in order, so @p0 is users and @p1 is the table code; every table
		// made here gets status 4.
		db.ExecuteNonQuery("update tables set status=4,users=@p0 where code=@p1;", users, table);
		return table;
	}

	[Fact]
	public void StartDbHasTheAdminLoginAndSchemaVersion()
	{
		InfoAdapter db = NewDb();
		Assert.True(db.existUserDefault());
		// The right password resolves to user code 1, and a wrong one gives null instead of
		// throwing.
		Assert.Equal(1, db.getUserInfo("admin", "admin").code);
		Assert.Null(db.getUserInfo("admin", "x"));
		Assert.Equal(FormMain.databaseVersion, db.ExecuteGetInt("pragma user_version;"));
	}

	[Fact]
	public void SingleValueReadsFallBackWithoutARowAsCheckResetBillPrintNumExpects()
	{
		InfoAdapter db = NewDb();
		// A missing key and StartHour's string both read back as an empty string.
		Assert.Equal("", db.ExecuteGetString("select string from configs where key='none';"));
		Assert.Equal("", db.ExecuteGetString("select string from configs where key='StartHour';"));
		// The second argument is the value returned when the query yields no row.
		Assert.Equal(-1, db.ExecuteGetInt("select number from configs where key='none';", -1));
		// max over an empty table yields one NULL row, which is read as 0.
		Assert.Equal(0, db.ExecuteGetInt("select max(id) from pays;"));
	}

	[Fact]
	public void FailedBatchIsRolledBackAndLaterWritesStillWork()
	{
		InfoAdapter db = NewDb();
		// The insert targets a missing table and fails, so the update before it in the same
		// BEGIN..COMMIT must not stick; this overload reports success as a bool.
		Assert.False(db.ExecuteNonQuery("BEGIN; update configs set number=5 where key='StartHour'; insert into none values(1); COMMIT;"));
		Assert.Equal(0, db.getConfigInt("StartHour"));
		// The parameterized overload returns the affected row count; getting 1 here shows the
		// failed batch did not leave the connection inside an open transaction.
		Assert.Equal(1, db.ExecuteNonQuery("update configs set number=@p0 where key=@p1;", 6, "StartHour"));
		Assert.Equal(6, db.getConfigInt("StartHour"));
	}

	[Fact]
	public void KitchenCountersCountUpAndResetDaily()
	{
		InfoAdapter db = NewDb();
		db.checkResetKitchenPrintVars(false);
		Assert.Equal(1, db.incKitchenPrintVar("P1"));
		Assert.Equal(2, db.incKitchenPrintVar("P1"));
		// Adding P1 a second time does not repeat it, and the list is kept in insertion order as a
		// comma-joined string under the key "5_kprinters".
		db.addKPrinter(5, "P1");
		db.addKPrinter(5, "P2");
		db.addKPrinter(5, "P1");
		Assert.Equal("P1,P2", db.getConfigString("5_kprinters"));
		db.delKPrinters(5);
		Assert.Equal("", db.getConfigString("5_kprinters"));
		db.checkResetKitchenPrintVars(true);
		Assert.Equal(0, db.getConfigInt("P1"));
	}

	[Fact]
	public void BillNumberResetDateIsCreatedThenMovedToToday()
	{
		InfoAdapter db = NewDb();
		// billReset is set to 1 before the check, and with it the check writes today's date when
		// no reset date is stored.
		FormMain.billReset = 1;
		db.checkResetBillPrintNum(false);
		Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), db.getConfigString("BillPrintReset"));
		// Backdating the stored date makes the next check move it forward to today again.
		db.ExecuteNonQuery("update configs set string='2020-01-01' where key='BillPrintReset';");
		db.checkResetBillPrintNum(false);
		Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), db.getConfigString("BillPrintReset"));
	}

	[Fact]
	public void TableTotalAddsItemsTimeAndSurcharge()
	{
		InfoAdapter db = NewDb();
		// One "now" is used both for timein and for getTotalPay, so the elapsed time is exactly 30
		// minutes.
		DateTime now = DateTime.Now;
		// unitmode 2 ("Bàn tính giờ") charges time, unitmode 0 ("Bàn") does not
		int timed = NewTable(db, null, 2), plain = NewTable(db);
		foreach (int table in new[] { timed, plain })
		{
			db.ExecuteNonQuery("update tables set timein=@p0,timemoney=60000,servicemoney=10 where code=@p1;", now.AddMinutes(-30).ToString("yyyy-MM-dd HH:mm:ss"), table);
			// A: 2 × 20000 less 10% = 36000; B: 0.5 × 10000 = 5000. @p0 is used twice in one
			// statement.
			db.ExecuteNonQuery("insert into orderitems (table_code,menuitem_code,price,offprice,count) values (@p0,'A',20000,10,2),(@p0,'B',10000,0,0.5);", table);
		}
		// (36000 + 5000 + 30 minutes of 60000/h) + 10%
		Assert.Equal(78100, db.getTotalPay(timed, now));
		// The plain table charges no time: (36000 + 5000) × 1.1 = 45100, while the timed one adds
		// 30000 for half an hour before the surcharge.
		Assert.Equal(45100, db.getTotalPay(plain, now));
		int count = 0, money = 0;
		// Both tables have status 4, and both are counted with their totals summed through the ref
		// arguments.
		db.getTableMoneyNum(ref count, ref money);
		Assert.Equal(2, count);
		Assert.Equal(78100 + 45100, money);
	}

	[Fact]
	public void ComboLinesCountUpAndDown()
	{
		InfoAdapter db = NewDb();
		db.checkComboTable();
		// The call returns the line's new count, and a second call for the same combo and child
		// raises it to 2 instead of adding a duplicate line.
		Assert.Equal(1, db.updatecombo_detail("CB", "CF", "Cà phê", "ly"));
		Assert.Equal(2, db.updatecombo_detail("CB", "CF", "Cà phê", "ly"));
		Combo_detail detail = db.getCombo_details("CB")[0];
		Assert.Equal(2, detail.combo_child_num);
		Assert.Equal("Cà phê", detail.combo_child_nam);
		Assert.Equal("ly", detail.combo_unit);
		Assert.Equal(1, db.deletecombo_detail("CB", "CF", "", ""));
		Assert.Equal(2, db.deletecombo_detail("CB", "CF", "", ""));
		Assert.Equal(-1, db.deletecombo_detail("CB", "CF", "", ""));
		// Once no line is left, getCombo_details gives null and not an empty array.
		Assert.Null(db.getCombo_details("CB"));
	}

	[Fact]
	public void DeletingAPayReversesTheCustomerAmountAndPoints()
	{
		InfoAdapter db = NewDb();
		db.ExecuteNonQuery("insert into customers (uid,name,amount,point) values ('K1','Khách',100000,50);");
		// Pay 7 recorded an amount change of -30000 and a point change of 3 for customer K1.
		db.ExecuteNonQuery("insert into pays (id,pay_id,time,money,customer,adiff,pdiff) values (7,3,'2024-01-01 10:00:00',30000,'K1',-30000,3);");
		// Deleting reverses both changes: 100000 − (−30000) = 130000 and 50 − 3 = 47. The row
		// stays and is only marked del=1.
		Assert.True(db.deletePay(7, 3));
		Assert.Equal(130000, db.getCustomerKey("K1", "amount"));
		Assert.Equal(47, db.getCustomerKey("K1", "point"));
		Assert.Equal(1, db.ExecuteGetInt("select del from pays where id=7;"));
	}

	[Fact]
	public void SessionSumsSplitByPayKind()
	{
		InfoAdapter db = NewDb();
		// Rows: cash 50000 with an item off of 100; paytype 7 of 30000 with 10 off; cash 9000 with
		// del -1; cash 7000 with del 1; and 1000 on the next day.
		db.ExecuteNonQuery("insert into pays (time,money,paytype,offprice,item_offs,del) values " +
			"('2024-01-01 10:00:00',50000,0,0,'[0,100]',0),('2024-01-01 11:00:00',30000,7,10,'[0]',0)," +
			"('2024-01-01 12:00:00',9000,0,0,'[0]',-1),('2024-01-01 13:00:00',7000,0,0,'[0]',1),('2024-01-02 10:00:00',1000,1,0,'[0]',0);");
		string day = "date(time)='2024-01-01'";
		long money = 0;
		int cash = 0, bank = 0, prepaid = 0, points = 0, voucher = 0, vip = 0, debt = 0, recharge = 0, guest = 0, discount = 0, gift = 0, total = 0;
		db.getPaySessionNum(day, ref money, ref cash, ref bank, ref prepaid, ref points, ref voucher, ref vip, ref debt, ref recharge, ref guest, ref discount, ref gift, ref total);
		// The del=1 row and the next-day row drop out. Money is 50000 + 30000, and the del -1 row
		// counts as a guest bill outside it. The paytype-7 row counts as debt, the 10-off row as
		// discount and the 100 item off as gift, for a total of 3.
		Assert.Equal(new long[] { 80000, 1, 0, 1, 1, 1, 1, 3 }, new long[] { money, cash, bank, debt, guest, discount, gift, total });
		db.getPaySessionMoney(day, ref cash, ref bank, ref prepaid, ref points, ref voucher, ref vip, ref debt, ref recharge, ref guest);
		Assert.Equal(new[] { 50000, 0, 30000, 9000 }, new[] { cash, bank, debt, guest });
		// The condition string is appended to the query as raw SQL.
		Assert.Equal(30000L, db.getPaySumMoney(day + " and paytype=7"));
	}

	[Fact]
	public void TodayPaysStartAtTheBusinessDayAndFilterByUser()
	{
		InfoAdapter db = NewDb();
		// "yesterday" is one second before today's midnight.
		string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), yesterday = DateTime.Today.AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss");
		db.ExecuteNonQuery("insert into pays (time,user_code,del) values (@p0,1,0),(@p0,2,-1),(@p0,1,1),(@p1,1,0);", now, yesterday);
		// With -1, the live row and the del -1 row are both listed, while the del 1 row and
		// yesterday's row are not.
		Assert.Equal(2, db.getTodayPays(0, -1).Length);
		Assert.Single(db.getTodayPays(0, 1));
		Assert.Empty(db.getTodayPays(0, 3));
	}

	[Fact]
	public void StockMovesAndSalesKeepTheBalance()
	{
		InfoAdapter db = NewDb();
		// 10000 is the price and 2m is a further decimal argument.
		int item = db.insertStoreItemGetCode("Sữa", "hộp", 10000, 2m);
		// Each CF sold takes 0.5 of the item.
		db.insertIngredientGetId("CF", item, 0.5m);
		db.ExecuteNonQuery("insert into menuitems (code,name,store) values ('CF','Cà phê',1);");
		Assert.True(db.insertStoreTran(item, 0m, 10m, 0m, 10m, DateTime.Now, ""));
		// Selling 4 takes 2, and the −1 return gives 0.5 back, so 1.5 is sold in net and the
		// balance is 10 − 1.5 = 8.5.
		db.upinStoreTranSell("CF", 4m);
		db.upinStoreTranSell("CF", -1m);
		StoreTran sum = db.getSumStoreTran(item, DateTime.Today, DateTime.Today);
		Assert.Equal(new[] { 0m, 10m, 1.5m, 8.5m }, new[] { sum.slast, sum.sin, sum.ssell, sum.shave });
		Assert.Equal(8.5m, db.getLastStoreTran(item).shave);
	}
}
