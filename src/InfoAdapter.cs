/*
 * Wraps a SQLite data file and gives the application's table, order, menu, stock, payment, money,
 * customer, user and config operations. The constructor creates data.db from start.db when it is
 * missing, then opens the adapter that every other method queries. Most methods build SQL text
 * directly and pass string values through EscapeSql. ExecuteGetData, the params overload of
 * ExecuteNonQuery, delKPrinters and getCombo_details bind values to @p0, @p1 and so on instead.
 * Single-value reads go through ReadValue, ReadInt and ReadString, which return 0 or "" when there
 * is no row or the value is null.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Linq;
using System.Globalization;

namespace talvozo
{
    /// <summary>
    /// Thao tac lien quan den du lieu
    /// </summary>
    public partial class InfoAdapter
    {
        /// <summary>
        /// Created once in the constructor and used by every query method, so no method works
        /// before construction finishes.
        /// </summary>
        private SQLiteAdapter sqlite = null;

        /// <summary>
        /// lay code cua quay truoc do de quay ve
        /// </summary>
        private int lastTableCodeMy = 0;

        public InfoAdapter()
        {
            // On first run the data file is copied from start.db beside the executable. If the
            // copy fails, the process exits rather than continuing without a database.
            if (File.Exists(FormMain.AppPath + "\\data.db") == false)
            {
                try
                {
                    File.Copy(FormMain.AppPath + "\\start.db", FormMain.AppPath + "\\data.db");
                    System.Windows.Forms.MessageBox.Show("Đã tạo dữ liệu ban đầu thành công!\nChú ý: Tên truy cập và Mật khẩu đều là 'admin'.", "Thông tin", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception exp)
                {
                    System.Windows.Forms.MessageBox.Show("Lỗi khi tạo dữ liệu ban đầu!\n" + exp.Message, "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Environment.Exit(0);
                }
            }

            // Element 0 of the command line args is the program itself, so "bypass" counts only as
            // the first real argument. It makes the adapter be built with true.
            string[] aArgs = System.Environment.GetCommandLineArgs();
            bool bBypassSync = (aArgs.Length > 1 && aArgs[1] == "bypass") ? true : false;

            sqlite = new SQLiteAdapter(bBypassSync);
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a '...' SQL literal, for example
        /// "it's" becomes "it''s". A null value stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public void addKPrinter(int code, string printer)
        {
            // Danh sach may in bep da nhan phieu cua ban, luu dang "a,b,c" o configs
            string printers = getConfigString(code + "_kprinters");
            // Adds the printer only if it is not already in the list. For example, with "P1,P2",
            // adding "P3" stores "P1,P2,P3", while adding "P2" changes nothing.
            if (printers == "") updateConfigString(code + "_kprinters", printer);
            else if (Array.IndexOf(printers.Split(','), printer) < 0) updateConfigString(code + "_kprinters", printers + "," + printer);
        }

        /// <summary>
        /// Thay doi gia phuc vu cua ban
        /// </summary>
        /// <param name="orderArea">code ban</param>
        /// <param name="code">Option so moi de cap nhat</param>
        public string applyTableMenuPrice(int orderArea, int code)
        {
            // The users column can hold a bare user name, a semicolon-separated record, or a
            // record that already carries the ";@AG=" marker. Each form is handled below.
            string users = ExecuteGetString("select users from tables where code=" + orderArea + ";");
            int index = users.IndexOf(";@AG=");
            // An index of 0 is treated like a missing marker, so only a marker after some leading
            // text is edited in place.
            if (index <= 0)
            {
                if (!users.Contains(";"))
                {
                    // A value with no ";" is taken as a user name and turned into a full record.
                    // An unknown name falls back to user code 1. For example, user code 2 with
                    // option 1 gives "2;0;;@AG=1".
                    int userCode = ExecuteGetInt("select code from users where name='" + EscapeSql(users) + "';");
                    if (userCode == 0) userCode = 1;
                    users = string.Format("{0};0;;@AG={1}", userCode, code);
                }
                else
                {
                    users = users + ";@AG=" + code;
                }
            }
            else
            {
                char[] aTemp = users.ToCharArray();
                // Overwrites only the single character right after ";@AG=" with the digit
                // character for code. For example, code 3 writes '3'.
                aTemp[index + 5] = (char)(code + 48);
                users = new string(aTemp);
            }

            sqlite.ExecuteNonQuery(string.Format("update tables set users='{0}' where code={1};", EscapeSql(users), orderArea));

            // Returns the stored string so the caller can keep its copy in step with the row.
            return users;
        }

        public Table_sync[] getTables_sync()
        {
            // Only tables whose status is not 0 are read. Of the selected columns, only code,
            // name, the two time strings and status reach the result.
            DataTable table = sqlite.ExecuteGetData("select code,area_code,name,compo,time(timein),time(timeout),servicemoney,timemoney,offprice,vatprice,users,status,customer from tables where status!=0");
            Table_sync[] areaTables;
            // Returns null rather than an empty array when no table matches.
            if (table.Rows.Count == 0) return null;
            areaTables = new Table_sync[table.Rows.Count];

            int n = 0;
            foreach (DataRow row in table.Rows)
            {
                areaTables[n] = new Table_sync()
                {
                    c = Convert.ToInt32(row[0]),
                    n = row[2].ToString(),
                    tin = row[4],
                    tout = row[5],
                    s = Convert.ToInt32(row[11])
                };
                n++;
            }

            return areaTables;
        }

        /// <summary>
        /// Tinh trang thai hien tai cua ban 
        /// </summary>
        /// <param name="code"></param>
        /// <returns>status: số lượng thực=0/không phục vụ=3, nếu không có thì=>4/chờ phục vụ=>5/đã phục vụ=>6</returns>
        public int calTableStatus(int code)
        {
            int status;
            // Every order row of the table is read. The new, service and accept columns decide the
            // status in the priority order below.
            DataTable cTemp = sqlite.ExecuteGetData("select service,new,accept from orderitems where table_code=" + code + ";");
            if (cTemp.Rows.Count==0)
            {
                // A table with no order rows gets status 3.
                status = 3;
            }
            else
            {
                decimal sv = new decimal(0); 
                decimal acc = new decimal(0);

                foreach (DataRow row in cTemp.Rows)
                {                    
                    // Any row with a nonzero new value returns 4 at once, before service or accept
                    // are considered.
                    if (Convert.ToDecimal(row[1], CultureInfo.InvariantCulture) != 0)
                    {
                        status = 4;
                        return status;
                    }                    
                    sv += Convert.ToDecimal(row[0], CultureInfo.InvariantCulture);
                    acc += Convert.ToDecimal(row[2], CultureInfo.InvariantCulture);
                }

                // Accept outranks service. For example, rows with service 2 and 1 and accept 0 and
                // 1 give acc 1, so the status is 6; if every accept were 0, sv 3 would give 5.
                if (acc!=0)
                {
                    status = 6;
                } else if (sv>0)
                {
                    status = 5;
                }
                else
                {
                    status = 3;
                }
            }
            return status;

        }

        /// <summary>
        /// Thay doi suan xuat bo phan
        /// </summary>
        /// <param name="where">Chuoi dieu kien thay doi</param>
        /// <param name="store">Suat xuat can thay doi: 0 - khong hoac 1 - co</param>
        /// <returns>Ket qua trang thai thay doi</returns>
        public bool changeMenuStore(string where, int store, bool both)
        {
            // When both is true, where is ignored and every item whose store is not 0 is updated.
            // Otherwise only the item whose code equals where is updated. Returns true if at least
            // one row changed.
            bool changed = sqlite.ExecuteNonQuery("update menuitems set store=" + store + " where " +
                    (both ? "store!=0" : "code='" + EscapeSql(where) + "'") + ";") > 0;
            return changed;
        }

        /// <summary>
        /// Thay doi ban ghi ban cua danh sach dat mon
        /// </summary>
        /// <param name="from">Ban so goc</param>
        /// <param name="to">Ban so dich</param>
        /// <returns>Ket qua Chuyển đổi</returns>
        public bool changeOrderItemsTable(int from, int to)
        {
            // Moves all order rows from one table code to another. Returns false when the source
            // table had no rows.
            bool success = sqlite.ExecuteNonQuery(string.Format("update orderitems set table_code={0} where table_code={1};", to, from)) > 0;
            return success;
        }

        /// <summary>
        /// Tao bang combo neu chua co; thu tu cot phai giu nguyen vi updatecombo_detail chen theo vi tri
        /// </summary>
        public void checkComboTable()
        {
            sqlite.ExecuteNonQuery("create table if not exists combo (menuid TEXT NOT NULL, mamoncon TEXT NOT NULL, tenmoncon TEXT NOT NULL DEFAULT '', soluong INTEGER NOT NULL DEFAULT 1, donvi TEXT NOT NULL DEFAULT '');");
        }

        public void checkResetBillPrintNum(bool forceUpdate)
        {
            var dateTemp = DateTime.Now;
            DateTime dateNow;
            // billReset 0 means the counter period is a month, so dates are cut to the first of
            // the month; any other value cuts them to the day.
            if (FormMain.billReset == 0)
            {  // hang thang
                dateNow = new DateTime(dateTemp.Year, dateTemp.Month, 1);
            }
            else
            {  // hang ngay
                dateNow = new DateTime(dateTemp.Year, dateTemp.Month, dateTemp.Day);
            }

            string dt = ExecuteGetString("select string from configs where key='BillPrintReset';");
            // A missing config row is created holding the start of the current period.
            if (dt == "") sqlite.ExecuteNonQuery("insert into configs (key,number,string) values('BillPrintReset',0,'" + dateNow.ToString("yyyy-MM-dd") + "');");
            else
            {
                // A forced update stores the full current timestamp, not a period start. Only its
                // first 10 characters are read back later.
                if (forceUpdate) sqlite.ExecuteNonQuery("update configs set string='" + dateTemp.ToString("yyyy-MM-dd HH:mm:ss") + "' where key='BillPrintReset';");
                else
                {
                    // The stored value is parsed from its first 10 characters and cut to the same
                    // period as dateNow. For example, in monthly mode a value from an earlier
                    // month gives an earlier first-of-month, so today's date is written.
                    DateTime dtoCheck = DateTime.ParseExact(dt.Substring(0, 10), "yyyy-MM-dd", null), dtoTemp;
                    if (FormMain.billReset == 0) dtoTemp = new DateTime(dtoCheck.Year, dtoCheck.Month, 1);
                    else dtoTemp = new DateTime(dtoCheck.Year, dtoCheck.Month, dtoCheck.Day);
                    if (dateNow > dtoTemp) sqlite.ExecuteNonQuery("update configs set string='" + dateTemp.ToString("yyyy-MM-dd") + "' where key='BillPrintReset';");
                }
            }
        }

        public void checkResetKitchenPrintVars(bool forceUpdate)
        {
            // The stored reset marker uses dd/MM/yyyy text and is compared as a string, not
            // parsed.
            string dateNow = DateTime.Today.ToString("dd/MM/yyyy");
            string dt = ExecuteGetString("select string from configs where key='KitchenPrintReset';");
            if (dt == "") sqlite.ExecuteNonQuery("insert into configs (key,number,string) values('KitchenPrintReset',0,'" + dateNow + "');");
            else
            {
                // Without forcing, nothing happens if the marker already holds today.
                if (!forceUpdate && dt == dateNow) return;
                // Config rows whose string value is 'KitchenPrintVar' are deleted before the
                // marker moves to today.
                int i = sqlite.ExecuteNonQuery("delete from configs where string='KitchenPrintVar';");
                sqlite.ExecuteNonQuery("update configs set string='" + dateNow + "' where key='KitchenPrintReset';");
            }
        }

        /// <summary>
        /// Kiem tra ton kho co bien dong
        /// </summary>
        /// <returns></returns>
        public DataTable checkStoreItemWarn()
        {
            // Lists only items that are not deleted, have a warning level above 0 and have stock
            // at or below it, sorted by name.
            DataTable dtbl = sqlite.ExecuteGetData("select name,unit,shave from storeitems where del=0 and warnhave>0 and shave<=warnhave order by name;");
            return dtbl;
        }

        public bool clearPayDebt(int id, string uid, int user_code)
        {
            // The pay row must match both id and customer. The money record below is written only
            // when this update changed a row.
            int rtn = sqlite.ExecuteNonQuery("update pays set paytype=" + (int)PayType.Cash + ",sync=0 where id=" + id + " and customer='" + EscapeSql(uid) + "';");
            if (rtn > 0)
            {
                int typeIn = 0;
                // Subtype ids are looked up by name within type 0 (money in here) and type 1 (the
                // debt record).
                var typeId = getMoneySubTypeId(typeIn, "Khách trả nợ");
                string sql1 = "select pay_id from pays where id=" + id + " and customer='" + EscapeSql(uid) + "';";
                int payId = ExecuteGetInt(sql1);
                string sql2 = "select money from pays where id=" + id + " and customer='" + EscapeSql(uid) + "';";
                int money = ExecuteGetInt(sql2);
                var dt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // The income entry uses the pay's money and id. Only after it succeeds is " (Đã
                // trả)" appended to the matching debt entry's comment.
                if (insertMoney(typeIn, typeId, money, "Khách [" + getCustomerName(uid) + "] trả nợ hóa đơn số " + payId, dt, user_code, id))
                {
                    int debtTypeId = getMoneySubTypeId(1, "Khách mua nợ");
                    int moneyId = ExecuteGetInt("select id from moneys where subtype=" + debtTypeId + " and orgid=" + id + ";");
                    updateMoneyCommentAppend(moneyId, " (Đã trả)");
                }
            }

            // The result reflects only the pays update, not whether the money entries were
            // written.
            return rtn > 0;
        }

        /// <summary>
        /// Kiem tra ton tai mat khau in ket qua ban new
        /// </summary>
        /// <param name="compare">Chuoi xac thuc moi nhat cho lan in moi</param>
        /// <returns>Ket qua ton tai</returns>
        public bool conflitUserPasscode(string compare = null)
        {
            // Sorting by pass places equal passwords next to each other, so duplicates are found
            // by comparing each value with the one before it.
            DataTable dtbl = sqlite.ExecuteGetData("select pass from users order by pass;");
            string sTemp = "";
            if (dtbl.Rows.Count == 0) return false;
            foreach (DataRow rTemp in dtbl.Rows)
            {
                try
                {
                    // Values that do not convert to an int are skipped by the empty catch, so only
                    // numeric passcodes are compared.
                    Convert.ToInt32(rTemp[0]);
                    string passCheck = rTemp[0].ToString();
                    if (compare != null)
                    {
                        // With compare given, the result is true if any numeric passcode equals
                        // it. Otherwise it is true when two adjacent numeric passcodes match, for
                        // example "1234" followed by "1234".
                        if (passCheck == compare) return true;
                        continue;
                    }
                    if (passCheck == sTemp) return true;
                    sTemp = passCheck;
                }
                catch
                {
                }
            }
            return false;
        }

        /// <summary>
        /// Xoa khu vuc
        /// </summary>
        /// <param name="areaid"></param>
        /// <returns></returns>
        public bool deleteArea(int areaid)
        {
            bool success = sqlite.ExecuteNonQuery("delete from areas where code=" + areaid + ";") > 0;
            return success;
        }

        /// <summary>
        /// Xoa khach hang
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public bool deleteCustomer(string uid)
        {
            // Soft delete: the row stays but is marked deleted and unsynced, and its type, seri
            // and code are cleared.
            bool deleted = sqlite.ExecuteNonQuery("update customers set type=0,seri=null,code=null,del=1,sync=0 where uid='" + EscapeSql(uid) + "';") > 0;
            return deleted;
        }

        public bool deleteIngredient(int id)
        {
            bool rtn = sqlite.ExecuteNonQuery("delete from ingredients where id=" + id + ";") > 0;
            return rtn;
        }

        /// <summary>
        /// Xoa mon
        /// </summary>
        /// <param name="mcode">Ma mon</param>
        /// <returns>Xoa thanh cong?</returns>
        public bool deleteMenuItem(string mcode)
        {
            // Ingredient rows are removed outright, while the menu item is only flagged deleted.
            // The result reflects the flag update alone.
            sqlite.ExecuteNonQuery("delete from ingredients where menuitem_code='" + EscapeSql(mcode) + "';");
            bool deleted = sqlite.ExecuteNonQuery("update menuitems set del=1,sync=0 where code='" + EscapeSql(mcode) + "';") > 0;
            return deleted;
        }

        public bool deleteMoney(int id)
        {
            bool rtn = sqlite.ExecuteNonQuery("update moneys set del=1,sync=0 where id=" + id + ";") > 0;
            return rtn;
        }

        public bool deleteMoneyDebt(int orgid, bool buy)
        {
            string sql4debt = buy ? "subtype=1 or subtype=4" : "subtype=7 or subtype=16";
            // The parentheses keep the orgid filter applied to both subtype alternatives.
            bool rtn = sqlite.ExecuteNonQuery("update moneys set del=1,sync=0 where orgid=" + orgid + " and (" + sql4debt + ");") > 0;
            return rtn;
        }

        public bool deleteOrderItem(int code)
        {
            bool deleted = sqlite.ExecuteNonQuery("delete from orderitems where code=" + code + ";") > 0;
            return deleted;
        }

        public int deleteOrderItems(int table_code)
        {
            int n = sqlite.ExecuteNonQuery("delete from orderitems where table_code=" + table_code + ";");
            return n;
        }

        public bool deletePay(int id, int pay_id, bool operarDebt = false)
        {
            // Expects the pay row to exist, since Rows[0] is read directly.
            DataRow dtRow = sqlite.ExecuteGetData("select customer,adiff,pdiff from pays where id=" + id + " and pay_id=" + pay_id + ";").Rows[0];
            string customer = dtRow[0].ToString();
            // The saved amount and point differences are negated so that adding them back undoes
            // what the pay applied to the customer.
            int amount = -Convert.ToInt32(dtRow[1]);
            int point = -Convert.ToInt32(dtRow[2]);

            if (customer != "" && !(amount == 0 && point == 0))
            {
                // A negative number already carries its own minus sign, so the operator is left
                // empty. For example, adiff 500 gives "amount=amount-500".
                string amt = (amount < 0) ? "" : "+";
                string pnt = (point < 0) ? "" : "+";
                sqlite.ExecuteNonQuery("update customers set amount=amount" + amt + amount +
                    ",point=point" + pnt + point + ",sync=0 where uid='" + EscapeSql(customer) + "'");
            }

            // del is set to 2 when called for debt handling, otherwise to 1.
            int del = operarDebt ? 2 : 1;
            bool rtn = sqlite.ExecuteNonQuery(string.Format("update pays set del={0},sync=0 where id={1} and pay_id={2};", del, id, pay_id)) > 0;
            return rtn;
        }

        public bool deleteStoreItem(int code)
        {
            bool deleted = sqlite.ExecuteNonQuery("update storeitems set del=1,sync=0 where code=" + code + ";") > 0;
            return deleted;
        }

        /// <summary>
        /// Xoa ban
        /// </summary>
        /// <param name="code">Tren cung xoa onlyArea to end, neu false xoa toan bo quay</param>
        /// <returns></returns>
        public bool deleteTable(int code, bool onlyArea)
        {
            // When onlyArea is true, code is an area code and every table in that area is removed;
            // otherwise a single table is removed by its code.
            string nameTemp = (onlyArea) ? "area_code" : "code";
            bool deleted = sqlite.ExecuteNonQuery("delete from tables where " + nameTemp + "=" + code + ";") > 0;
            return deleted;
        }

        public bool deleteUser(int code)
        {
            bool deleted = sqlite.ExecuteNonQuery("delete from users where code=" + code + ";") > 0;
            return deleted;
        }

        public void delKPrinters(int code)
        {
            // The key is bound as @p0 rather than placed inside the SQL text.
            sqlite.ExecuteNonQuery("delete from configs where key=@p0;", code + "_kprinters");
        }

        /// <summary>
        /// Cac gia tri values gan vao @p0, @p1, ... theo thu tu
        /// </summary>
        public DataTable ExecuteGetData(string sql, params object[] values)
        {
            DataTable data = sqlite.ExecuteGetData(sql, values);
            return data;
        }

        public int ExecuteGetInt(string sql, int defaultValue = 0)
        {
            return ReadInt(sql, defaultValue);
        }

        /// <summary>
        /// Tra ve "" khi khong co dong hoac gia tri null
        /// </summary>
        public string ExecuteGetString(string sql)
        {
            return ReadString(sql);
        }

        /// <summary>
        /// O dau tien cua dong dau tien; null khi khong co dong hoac gia tri null
        /// </summary>
        private object ReadValue(string sql, object[] values)
        {
            DataTable data = sqlite.ExecuteGetData(sql, values);
            // No rows, no columns or a DBNull first cell all return null, which the callers below
            // turn into their defaults.
            if (data.Rows.Count == 0 || data.Columns.Count == 0 || data.Rows[0][0] is DBNull) return null;
            return data.Rows[0][0];
        }

        private int ReadInt(string sql, int defaultValue, params object[] values)
        {
            object value = ReadValue(sql, values);
            if (value == null) return defaultValue;
            try
            {
                // A value that cannot convert to an int also yields defaultValue instead of
                // throwing.
                return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            }
            catch
            {
                return defaultValue;
            }
        }

        private string ReadString(string sql, params object[] values)
        {
            object value = ReadValue(sql, values);
            return value == null ? "" : value.ToString();
        }

        public bool ExecuteNonQuery(string sql)
        {
            // True only when at least one row was affected.
            bool success = sqlite.ExecuteNonQuery(sql) > 0;
            return success;
        }

        /// <summary>
        /// Cac gia tri values gan vao @p0, @p1, ... theo thu tu; tra ve so dong thay doi
        /// </summary>
        public int ExecuteNonQuery(string sql, params object[] values)
        {
            return sqlite.ExecuteNonQuery(sql, values);
        }

        public bool existCustomerSeri(string seri)
        {
            bool e = ExecuteGetInt("select id from customers where del=0 and seri='" + EscapeSql(seri) + "';") > 0;
            return e;
        }

        /// <summary>
        /// 检查数据库是否存在默认账户
        /// </summary>
        /// <returns></returns>
        public bool existUserDefault()
        {
            // Checks whether any user still has both user name and password equal to 'admin'.
            int count = sqlite.ExecuteGetData("select code from users where user='admin' and pass='admin';").Rows.Count;
            return count > 0;
        }

        /// <summary>
        /// Tim kiem danh sach dat mon trong ban cu the
        /// </summary>
        /// <param name="code">Ban cu the</param>
        /// <param name="menuCode">Menu item trong assembly</param>
        /// <param name="extraInfo">Gia tri extraInfo</param>
        /// <returns>Tra ve orderitem tuong ung</returns>
        public OrderItem findOrderItem(int code, string menuCode, string extraInfo, int orderCode = -1)
        {
            // With orderCode left at -1, the row is matched by table, menu code and extrainfo.
            // With orderCode given, only the order code is used and the other arguments are
            // ignored.
            DataTable dtbl = sqlite.ExecuteGetData("select code,table_code,menuitem_code,extrainfo,price,offprice,count,service,new,accept,time from orderitems where " +
                ((orderCode == -1) ? "table_code=" + code + " and menuitem_code='" + EscapeSql(menuCode) + "' and extrainfo='" + EscapeSql(extraInfo) + "'" : "code=" + orderCode) + ";");

            if (dtbl.Rows.Count == 0) return null;

            DataRow rTemp = dtbl.Rows[0];
            OrderItem oi = new OrderItem()
            {
                code = Convert.ToInt32(rTemp[0]),
                tablecode = Convert.ToInt32(rTemp[1]),
                menuitemcode = rTemp[2].ToString(),
                extrainfo = rTemp[3].ToString(),
                price = Convert.ToInt32(rTemp[4]),
                off = Convert.ToInt32(rTemp[5]),
                count = Convert.ToDecimal(rTemp[6], CultureInfo.InvariantCulture),
                service = Convert.ToDecimal(rTemp[7], CultureInfo.InvariantCulture),
                _new = Convert.ToDecimal(rTemp[8], CultureInfo.InvariantCulture),
                accept = Convert.ToDecimal(rTemp[9], CultureInfo.InvariantCulture),
                time = (rTemp[10] as DBNull == null) ? rTemp[10] : null
            };

            return oi;
        }

        public void fixDataForV13()
        {
            // For each live pay of the AdjustMent type, an outgoing "Khách mua nợ" money entry is
            // recorded, carrying the pay's time, money, user and id as orgid.
            string sql = "select id,pay_id,time,money,user_code,customer from pays where del=0 and paytype=" + (int)PayType.AdjustMent + ";";
            DataTable dtbl = sqlite.ExecuteGetData(sql);
            if (dtbl.Rows.Count <= 0) return;
            int typeOut = 1;
            int typeId = getMoneySubTypeId(typeOut, "Khách mua nợ");
            foreach (DataRow rTemp in dtbl.Rows)
            {
                // The time cell is cast straight to DateTime, so it must come back typed as a
                // date.
                var dateTemp = ((DateTime)rTemp[2]).ToString("yyyy-MM-dd HH:mm:ss");
                insertMoney(typeOut, typeId, Convert.ToInt32(rTemp[3]), "Khách [" + getCustomerName(rTemp[5].ToString()) + "] mua nợ hóa đơn số " + rTemp[1], dateTemp, Convert.ToInt32(rTemp[4]), Convert.ToInt32(rTemp[0]));
            }
        }

        public void fixDataForV15()
        {
            string sql = "select code,shave from storeitems where shave<>0;";
            DataTable dtbl = sqlite.ExecuteGetData(sql);
            if (dtbl.Rows.Count <= 0) return;

            // All opening stock transactions share one timestamp. Each records slast 0 and the
            // item's current shave.
            var transTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            foreach (DataRow rTemp in dtbl.Rows)
            {
                var shave_number = Convert.ToDecimal(rTemp[1], CultureInfo.InvariantCulture);
                // Invariant culture keeps the decimal separator as '.' inside the SQL text.
                sqlite.ExecuteNonQuery("insert into storetrans (code,time,slast,shave) values (" + rTemp[0] + ",'" + transTime + "',0," + shave_number.ToString(CultureInfo.InvariantCulture) + ");");
            }
        }

        public int getAreaCode(string areaname)
        {
            // Returns 0 when no area has that name.
            int areaCode = ExecuteGetInt("select code from areas where name='" + EscapeSql(areaname) + "';");
            return areaCode;
        }

        public string getAreaName(int code)
        {
            string areaname = ExecuteGetString("select name from areas where code=" + code + ";");
            return areaname;
        }

        public Area[] getAreas()
        {
            // The _serviceprice column fills the hourprice field.
            DataTable atbl = sqlite.ExecuteGetData("select code,name,_menuprice,_serviceprice,unitmode from areas;");
            Area[] areas;
            // Returns null rather than an empty array when there are no areas.
            if (atbl.Rows.Count == 0) return null;
            areas = new Area[atbl.Rows.Count];

            int n = 0;
            foreach (DataRow atRow in atbl.Rows)
            {
                areas[n] = new Area()
                {
                    code = Convert.ToInt32(atRow[0]),
                    name = atRow[1].ToString(),
                    menuprice = Convert.ToInt32(atRow[2]),
                    hourprice = Convert.ToInt32(atRow[3]),
                    unitmode = Convert.ToInt32(atRow[4])
                };
                n++;
            }

            return areas;
        }

        public int getAreaUnitMode(int code)
        {
            int mode = ExecuteGetInt("select unitmode from areas where code=" + code + ";");
            return mode;
        }

        public Combo_detail[] getCombo_details(string comboCode)
        {
            DataTable dtbl = sqlite.ExecuteGetData("select menuid,mamoncon,tenmoncon,soluong,donvi from combo where menuid=@p0;", comboCode);
            // Returns null when the combo has no child rows.
            if (dtbl.Rows.Count == 0) return null;
            Combo_detail[] details = new Combo_detail[dtbl.Rows.Count];
            int n = 0;
            foreach (DataRow row in dtbl.Rows)
            {
                details[n++] = new Combo_detail()
                {
                    combo_code = row[0].ToString(),
                    combo_child_code = row[1].ToString(),
                    combo_child_nam = row[2].ToString(),
                    combo_child_num = Convert.ToInt32(row[3]),
                    combo_unit = row[4].ToString()
                };
            }
            return details;
        }

        public int getConfigInt(string key)
        {
            // A missing key or a null number yields 0.
            int number = ExecuteGetInt("select number from configs where key='" + EscapeSql(key) + "';");
            return number;
        }

        public string getConfigString(string key)
        {
            // A missing key or a null string yields "", which addKPrinter and the reset checks
            // treat as "not set".
            string sTemp = ExecuteGetString("select string from configs where key='" + EscapeSql(key) + "';");
            return sTemp;
        }
    }
}
