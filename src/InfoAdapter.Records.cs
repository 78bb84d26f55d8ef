using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;

namespace talvozo
{
  public partial class InfoAdapter
  {
    /// <summary>
    /// Returns the items ordered at table c joined with their menu data, or null when the table has
    /// none, so callers must test for null rather than for an empty array.
    /// </summary>
    public ControlOItem[] getControlOItems(int c, bool n = false)
    {
      // c is an int, so concatenation yields a plain number in the SQL; column 15 is read from the
      // menu's _offgold and aliased point.
      string s1 = "SELECT o.code,menuitem_code,name,unit,kind,category,store,extrainfo,price,offprice,count,service,new,accept,time,_offgold as point FROM orderitems o INNER JOIN menuitems m ON o.menuitem_code = m.code WHERE o.table_code = " + c + ";";
      DataTable dataTable = this.sqlite.ExecuteGetData(s1);
      if (dataTable.Rows.Count == 0)
        return null;
      ControlOItem[] controlOitemArray = new ControlOItem[dataTable.Rows.Count];
      int index = 0;
      foreach (DataRow row in dataTable.Rows)
      {
        // Only the first row gets true for the second constructor argument; n is passed unchanged
        // to every item.
        ControlOItem controlOitem1 = new ControlOItem(c, index == 0, n);
        controlOitem1.Code = Convert.ToInt32(row[0]);
        controlOitem1.MenuItemCode = row[1].ToString();
        controlOitem1.Name = row[2].ToString();
        controlOitem1.Unit = row[3].ToString();
        controlOitem1.Kind = Convert.ToInt32(row[4]);
        controlOitem1.Category = Convert.ToInt32(row[5]);
        controlOitem1.Store = Convert.ToInt32(row[6]);
        controlOitem1.ExtraInfo = row[7].ToString();
        controlOitem1.Price = Convert.ToInt32(row[8]);
        controlOitem1.Off = Convert.ToInt32(row[9]);
        // Quantities are read as decimals with the invariant culture, so fractional counts such as
        // 0.5 keep their fraction.
        controlOitem1.Count = Convert.ToDecimal(row[10], CultureInfo.InvariantCulture);
        controlOitem1.Service = Convert.ToDecimal(row[11], CultureInfo.InvariantCulture);
        controlOitem1.New = Convert.ToDecimal(row[12], CultureInfo.InvariantCulture);
        controlOitem1.Accept = Convert.ToDecimal(row[13], CultureInfo.InvariantCulture);
        // A NULL time stays null on the item; any other value is stored as the raw object with no
        // conversion.
        controlOitem1.Time = row[14] is DBNull ? null : row[14];
        controlOitem1.Point = Convert.ToInt32(row[15]);
        controlOitemArray[index++] = controlOitem1;
      }
      return controlOitemArray;
    }

    /// <summary>
    /// Builds one where clause. A non-null c looks up by uid. Otherwise the lookup uses the seri
    /// and code pair from n and s. Only the first matching row is returned, and null when there is
    /// none.
    /// </summary>
    public Customer getCustomer(string c, string n = null, string s = null)
    {
      string customer;
      if (c != null)
      {
        customer = "uid='" + EscapeSql(c) + "'";
      }
      else
      {
        string[] strArray = new string[5]
        {
          "seri='",
          EscapeSql(n),
          "' and code='",
          EscapeSql(s),
          "'"
        };
        customer = string.Concat(strArray);
      }
      // The phone lookup replaces whatever clause was built above, including a uid one, so with s
      // set to PHONECODE the n argument is read as the phone number.
      if (s != null && s == "PHONECODE")
        customer = "phone='" + EscapeSql(n) + "'";
      DataTable dataTable = this.sqlite.ExecuteGetData("select id,uid,name,gender,birthday,address,phone,email,point,amount,level,type,seri,code,pin,expire,note from customers where " + customer + ";");
      if (dataTable.Rows.Count == 0)
        return null;
      DataRow row = dataTable.Rows[0];
      return new Customer()
      {
        id = Convert.ToInt32(row[0]),
        uid = row[1].ToString(),
        name = row[2].ToString(),
        gender = Convert.ToInt32(row[3]),
        birthday = row[4],
        address = row[5].ToString(),
        phone = row[6].ToString(),
        email = row[7].ToString(),
        point = Convert.ToInt32(row[8]),
        amount = Convert.ToInt32(row[9]),
        level = Convert.ToInt32(row[10]),
        type = Convert.ToInt32(row[11]),
        seri = row[12].ToString(),
        code = row[13].ToString(),
        pin = row[14].ToString(),
        expire = row[15],
        note = row[16].ToString()
      };
    }

    /// <summary>
    /// c has dots, dashes and spaces removed and must not be null, since Replace is called on it.
    /// Each of the three phone queries strips only one separator from the stored phone. The ids
    /// found are summed with the id from the email query, with 0 passed as the fallback. So the
    /// result only tells whether some match exists and is not itself an id. Example: input "090
    /// 123-45" becomes "09012345". A stored "0901.2345" matches once, but a stored "09012345"
    /// matches all three queries and adds its id three times. An empty c or n skips its queries.
    /// </summary>
    public int getCustomerExist(string c, string n)
    {
      c = c.Replace(".", "").Replace("-", "").Replace(" ", "");
      return (c == "" ? 0 : this.ExecuteGetInt("select id from customers where replace(phone,'.','')='" + EscapeSql(c) + "';", 0)) + (c == "" ? 0 : this.ExecuteGetInt("select id from customers where replace(phone,'-','')='" + EscapeSql(c) + "';", 0)) + (c == "" ? 0 : this.ExecuteGetInt("select id from customers where replace(phone,' ','')='" + EscapeSql(c) + "';", 0)) + (n == "" ? 0 : this.ExecuteGetInt("select id from customers where email='" + EscapeSql(n) + "';", 0));
    }

    public int getCustomerKey(string c, string n)
    {
      // n becomes the selected column name, so it must name a customers column whose value reads
      // as an int; only c goes through EscapeSql.
      return this.ExecuteGetInt("select " + n + " from customers where uid='" + EscapeSql(c) + "';", 0);
    }

    public string getCustomerName(string c)
    {
      // Reads the name for uid c through ExecuteGetString; the two methods below do the same for
      // phone and address.
      return this.ExecuteGetString("select name from customers where uid='" + EscapeSql(c) + "';");
    }

    public string getCustomersdt(string c)
    {
      return this.ExecuteGetString("select phone from customers where uid='" + EscapeSql(c) + "';");
    }

    public string getCustomerdc(string c)
    {
      return this.ExecuteGetString("select address from customers where uid='" + EscapeSql(c) + "';");
    }

    /// <summary>
    /// Lists customers that are not deleted, optionally filtered. The n argument picks the filter:
    /// 0 matches c anywhere in word or as a seri pattern, 1 matches a seri pattern only, and 2
    /// fixes seri to the literal SERI. Any other n adds no filter.
    /// </summary>
    public Customer[] getCustomers(string c = null, int n = -1)
    {
      string word = "";
      switch (n)
      {
        case 0:
          word = "(word like '%" + EscapeSql(c) + "%' or seri like '" + EscapeSql(c) + "')";
          break;
        case 1:
          word = "seri like '" + EscapeSql(c) + "'";
          break;
        case 2:
          word = "seri='SERI'";
          break;
      }
      // The filter is only appended when c is non-null, so n = 2 with c left null lists every
      // customer that is not deleted. Null is returned instead of an empty array.
      DataTable dataTable = this.sqlite.ExecuteGetData("select id,uid,name,gender,birthday,address,phone,email,point,amount,level,type,seri,code,pin,expire,note from customers where del=0" + (c == null || word == "" ? "" : " and " + word) + ";");
      if (dataTable.Rows.Count == 0)
        return null;
      Customer[] customerArray = new Customer[dataTable.Rows.Count];
      int index = 0;
      foreach (DataRow row in dataTable.Rows)
      {
        Customer customer1 = new Customer();
        customer1.id = Convert.ToInt32(row[0]);
        customer1.uid = row[1].ToString();
        customer1.name = row[2].ToString();
        customer1.gender = Convert.ToInt32(row[3]);
        customer1.birthday = row[4];
        customer1.address = row[5].ToString();
        customer1.phone = row[6].ToString();
        customer1.email = row[7].ToString();
        customer1.point = Convert.ToInt32(row[8]);
        customer1.amount = Convert.ToInt32(row[9]);
        customer1.level = Convert.ToInt32(row[10]);
        customer1.type = Convert.ToInt32(row[11]);
        customer1.seri = row[12].ToString();
        customer1.code = row[13].ToString();
        customer1.pin = row[14].ToString();
        customer1.expire = row[15];
        customer1.note = row[16].ToString();
        customerArray[index++] = customer1;
      }
      return customerArray;
    }

    public Customer[] getCustomersOn(string c)
    {
      // c is appended straight after the table name, so it must begin with a space, e.g. " where
      // del=0". With an empty c, deleted customers are included too, and del is mapped so callers
      // can tell them apart.
      DataTable dataTable = this.sqlite.ExecuteGetData("select id,uid,name,gender,birthday,address,phone,email,point,amount,level,type,seri,code,pin,expire,note,del from customers" + c + ";");
      if (dataTable.Rows.Count == 0)
        return null;
      Customer[] customerArray = new Customer[dataTable.Rows.Count];
      int index = 0;
      foreach (DataRow row in dataTable.Rows)
      {
        Customer customer1 = new Customer();
        customer1.id = Convert.ToInt32(row[0]);
        customer1.uid = row[1].ToString();
        customer1.name = row[2].ToString();
        customer1.gender = Convert.ToInt32(row[3]);
        customer1.birthday = row[4];
        customer1.address = row[5].ToString();
        customer1.phone = row[6].ToString();
        customer1.email = row[7].ToString();
        customer1.point = Convert.ToInt32(row[8]);
        customer1.amount = Convert.ToInt32(row[9]);
        customer1.level = Convert.ToInt32(row[10]);
        customer1.type = Convert.ToInt32(row[11]);
        customer1.seri = row[12].ToString();
        customer1.code = row[13].ToString();
        customer1.pin = row[14].ToString();
        customer1.expire = row[15];
        customer1.note = row[16].ToString();
        customer1.del = Convert.ToInt32(row[17]);
        customerArray[index++] = customer1;
      }
      return customerArray;
    }

    public string getCustomerTag(string c, string n)
    {
      // Same shape as getCustomerKey but returns the column as a string; n must be a customers
      // column.
      return this.ExecuteGetString("select " + n + " from customers where uid='" + EscapeSql(c) + "';");
    }

    public DataTable getDebtCustomers()
    {
      // Groups non-deleted adjustment pays per customer. Columns 6 and 7 hold the number of such
      // pays and their money total, and only customers with at least one such pay appear.
      DataTable dataTable = this.sqlite.ExecuteGetData("select uid,name,address,phone,email,c.note,count(money),sum(money) from customers c inner join pays p on c.uid = p.customer where p.del=0 and p.paytype=" + (int)PayType.AdjustMent + " group by customer order by customer;");
      return dataTable.Rows.Count == 0 ? null : dataTable;
    }

    public DataTable getDebtPays(string c)
    {
      // Lists the non-deleted adjustment pays of customer c, oldest first, or null when there are
      // none.
      DataTable dataTable = this.sqlite.ExecuteGetData("select id,pay_id,time,user_code,rawmoney,servicemoney,timemoney,offprice,vatprice,money,item_codes,item_counts,note from pays where del=0 and paytype=" + (int)PayType.AdjustMent + " and customer='" + EscapeSql(c) + "' order by time;");
      return dataTable.Rows.Count == 0 ? null : dataTable;
    }

    public string getIngredientMICode(int c)
    {
      // Finds the menu item that uses store item c as an ingredient.
      string s = this.ExecuteGetString("select menuitem_code from ingredients where storeitem_code=" + c + ";");
      // Any del value other than 1 returns the code, including the fallback 0 when the menu item
      // row is missing. Only del = 1 yields "".
      return this.ExecuteGetInt("select del from menuitems where code='" + EscapeSql(s) + "';", 0) != 1 ? s : "";
    }

    public ISItem[] getISItems(string c)
    {
      // Joins ingredient rows with their store items. amount is the ingredient quantity per
      // portion and comes back as a decimal.
      DataTable dataTable = this.sqlite.ExecuteGetData("select id,name,unit,price,amount from ingredients i inner join storeitems s on i.storeitem_code = s.code where i.menuitem_code = '" + EscapeSql(c) + "';");
      if (dataTable.Rows.Count == 0)
        return null;
      ISItem[] isItemArray = new ISItem[dataTable.Rows.Count];
      int index1 = 0;
      foreach (DataRow row in dataTable.Rows)
      {
        ISItem isItem1 = new ISItem();
        isItem1.id = Convert.ToInt32(row[0]);
        isItem1.name = row[1].ToString();
        isItem1.unit = row[2].ToString();
        isItem1.price = Convert.ToInt32(row[3]);
        isItem1.amount = Convert.ToDecimal(row[4], CultureInfo.InvariantCulture);
        isItemArray[index1++] = isItem1;
      }
      return isItemArray;
    }

    public int getISMenuItemCost(string c)
    {
      // Cost of one portion is the sum of ingredient amount times store price. Example: 0.25 ×
      // 20000 plus 2 × 1500 gives 5000 + 3000 = 8000. No ingredients gives 0.
      DataTable dataTable = this.sqlite.ExecuteGetData("select s.price,i.amount from ingredients i inner join storeitems s on i.storeitem_code = s.code where i.menuitem_code = '" + EscapeSql(c) + "';");
      if (dataTable.Rows.Count == 0)
        return 0;
      Decimal d = new Decimal(0);
      foreach (DataRow row in dataTable.Rows)
        d += Convert.ToDecimal(row[1], CultureInfo.InvariantCulture) * (Decimal) Convert.ToInt32(row[0]);
      // Convert.ToInt32 on a decimal rounds to the nearest int, with halves going to the even
      // neighbour, so 7.5 becomes 8 and 6.5 becomes 6.
      return Convert.ToInt32(d);
    }

    public Pay getLastPay()
    {
      // Takes the row with the highest id whatever its del value; null only when pays is empty.
      DataTable dataTable = this.sqlite.ExecuteGetData("select id,pay_id,time,user_code,rawmoney,servicemoney,timemoney,offprice,vatprice,money,paytype,area_code,table_code,item_codes,item_counts,note,del from pays where id=(select max(id) from pays);");
      if (dataTable.Rows.Count == 0)
        return null;
      DataRow row = dataTable.Rows[0];
      return new Pay()
      {
        id = Convert.ToInt32(row[0]),
        payid = Convert.ToInt32(row[1]),
        time = row[2],
        usercode = Convert.ToInt32(row[3]),
        rawmoney = Convert.ToInt32(row[4]),
        servicemoney = Convert.ToInt32(row[5]),
        timemoney = Convert.ToInt32(row[6]),
        offprice = Convert.ToInt32(row[7]),
        vatprice = Convert.ToInt32(row[8]),
        money = Convert.ToInt32(row[9]),
        paytype = Convert.ToInt32(row[10]),
        areacode = Convert.ToInt32(row[11]),
        tablecode = Convert.ToInt32(row[12]),
        itemcodes = row[13].ToString(),
        itemcounts = row[14].ToString(),
        note = row[15].ToString(),
        del = Convert.ToInt32(row[16])
      };
    }

    public StoreTran getLastStoreTran(int c)
    {
      StoreTran storeTran = new StoreTran();
      // Latest history row of store item c by id.
      DataTable dataTable = this.sqlite.ExecuteGetData("select code,time,slast,sin,sout,ssell,shave,snote from storetrans where code=" + c + " order by id desc limit 1;");
      // With no history the new StoreTran is returned unfilled rather than null, so callers such
      // as upinStoreTranSell can read its shave directly.
      if (dataTable.Rows.Count != 0)
      {
        DataRow row = dataTable.Rows[0];
        storeTran.code = Convert.ToInt32(row[0]);
        storeTran.time = row[1];
        storeTran.slast = Convert.ToDecimal(row[2], CultureInfo.InvariantCulture);
        storeTran.sin = Convert.ToDecimal(row[3], CultureInfo.InvariantCulture);
        storeTran.sout = Convert.ToDecimal(row[4], CultureInfo.InvariantCulture);
        storeTran.ssell = Convert.ToDecimal(row[5], CultureInfo.InvariantCulture);
        storeTran.shave = Convert.ToDecimal(row[6], CultureInfo.InvariantCulture);
        storeTran.snote = row[7].ToString();
      }
      return storeTran;
    }

    public Log[] getLogs(string c, params object[] values)
    {
      // c is appended after "logs" and values bind to @p0, @p1…; getTodayLogs passes a where and
      // order clause this way.
      DataTable dataTable = this.sqlite.ExecuteGetData("select id,time,type,content,user from logs" + c + ";", values);
      if (dataTable.Rows.Count == 0)
        return null;
      Log[] logArray = new Log[dataTable.Rows.Count];
      int index = 0;
      foreach (DataRow row in dataTable.Rows)
      {
        Log log1 = new Log();
        log1.id = Convert.ToInt32(row[0]);
        log1.time = row[1];
        log1.type = Convert.ToInt32(row[2]);
        log1.content = row[3].ToString();
        log1.user = Convert.ToInt32(row[4]);
        logArray[index++] = log1;
      }
      return logArray;
    }

    public void getLogSessionNum(string c, ref int n, ref int s)
    {
      // c is a bare condition placed after "where", with no leading keyword. n counts log types 0
      // and 1, and s counts types 2 and 3.
      n = this.ExecuteGetInt("select count() from logs where " + c + " and (type=0 or type=1);", 0);
      s = this.ExecuteGetInt("select count() from logs where " + c + " and (type=2 or type=3);", 0);
    }

    /// <summary>
    /// Averages only the positive prices among price1 to price3 with integer division. Example:
    /// 30000, 0 and 25000 give 55000 / 2 = 27500; 10, 0 and 5 give 15 / 2 = 7. If none is positive
    /// the result is 0. It runs three separate queries.
    /// </summary>
    public int getMenuItemAPrice(string c)
    {
      int num1 = 0;
      int num2 = 0;
      for (int index = 1; index <= 3; ++index)
      {
        int num3 = this.ExecuteGetInt("select price" + index + " from menuitems where code='" + EscapeSql(c) + "';", 0);
        if (num3 > 0)
        {
          num1 += num3;
          ++num2;
        }
      }
      return !(num2 > 0) ? 0 : num1 / num2;
    }

    public int getMenuItemCategory(string c)
    {
      return this.ExecuteGetInt("select category from menuitems where code='" + EscapeSql(c) + "';", 0);
    }

    public DataTable getMenuItemCNUa(bool c = false)
    {
      // Every menu item that is not deleted, ordered by category when c is true, otherwise in
      // table order.
      return this.sqlite.ExecuteGetData("select code,name,unit,category,kind from menuitems where del=0" + (c ? " order by category" : "") + ";");
    }

    public DataTable getMenuItemCNUs(bool c, string n = "")
    {
      // When c is true only kind 3 items are listed and n is ignored. Otherwise a non-empty n
      // searches the word column as given, and an empty n lists everything except kind 3.
      string word = n != "" ? "word like '%" + EscapeSql(n) + "%'" : "kind!=3";
      return this.sqlite.ExecuteGetData("select code,name,unit from menuitems where del=0 and " + (c ? "kind=3" : word) + " order by name;");
    }

    public string getMenuItemCode(string c, bool n = false)
    {
      // Looks up a code by exact name; n limits the search to items that are not deleted.
      return this.ExecuteGetString("select code from menuitems where " + (n ? "del=0 and " : "") + "name='" + EscapeSql(c) + "';");
    }

    public int getMenuItemKind(string c)
    {
      return this.ExecuteGetInt("select kind from menuitems where code='" + EscapeSql(c) + "';", 0);
    }

    public string getMenuItemName(string c, bool n = false)
    {
      return this.ExecuteGetString("select name from menuitems where " + (n ? "del=0 and " : "") + "code='" + EscapeSql(c) + "';");
    }

    public MenuItem[] getMenuItems(int c, string n = null)
    {
      // With n null, lists items that are not deleted, filtered by category when c is not 0 and
      // ordered by tag then name. A non-null n is appended verbatim after "from menuitems"
      // instead, and c is then ignored.
      string str1 = "select code,name,unit,price1,price2,price3,kind,category,store,del,tag from menuitems";
      if (n == null)
      {
        string str2 = c == 0 ? "" : " and category=" + c;
        str1 = str1 + " where del=0" + str2 + " order by tag,name;";
      }
      else
        str1 += n;
      DataTable dataTable = this.sqlite.ExecuteGetData(str1);
      if (dataTable.Rows.Count == 0)
        return null;
      MenuItem[] menuItemArray = new MenuItem[dataTable.Rows.Count];
      int index = 0;
      foreach (DataRow row in dataTable.Rows)
      {
        MenuItem menuItem = new MenuItem()
        {
          code = row[0].ToString(),
          name = row[1].ToString(),
          unit = row[2].ToString(),
          price1 = Convert.ToInt32(row[3]),
          price2 = Convert.ToInt32(row[4]),
          price3 = Convert.ToInt32(row[5]),
          kind = Convert.ToInt32(row[6]),
          category = Convert.ToInt32(row[7]),
          store = Convert.ToInt32(row[8]),
          del = Convert.ToInt32(row[9]),
          tag = row[10].ToString()
        };
        menuItemArray[index++] = menuItem;
      }
      return menuItemArray;
    }

    public int getMenuItemStore(string c)
    {
      return this.ExecuteGetInt("select store from menuitems where code='" + EscapeSql(c) + "';", 0);
    }

    public string getMenuItemUnit(string c)
    {
      return this.ExecuteGetString("select unit from menuitems where code='" + EscapeSql(c) + "';");
    }

    public int getMoneySubTypeId(int type, string name)
    {
      // -1 is passed as the fallback value, so callers can tell a missing subtype from id 0.
      return this.ReadInt("select id from moneytypes where del=0 and type=@p0 and name=@p1;", -1, type, name);
    }

    public int getMoneySumMoney(string c, int n)
    {
      // c is a raw condition joined with "and"; n binds to @p0 as the subtype.
      return this.ReadInt("select sum(money) from moneys where del=0 and subtype=@p0 and " + c + ";", 0, n);
    }

    public int getNumOfTables()
    {
      return this.ReadInt("select count() from tables;", 0);
    }

    /// <summary>
    /// Mon dat cua ban kem thong tin menu; all=false chi lay mon moi chua in bep, kind=0 moi nhom in
    /// </summary>
    public OMItem[] getOMItems(int c, bool all, int kind)
    {
      // With all set, rows with any non-zero count are taken; otherwise only rows with a non-zero
      // new quantity. A non-zero kind keeps that kind only. kind 0 without all drops kind 0 items.
      // Example: all = false and kind = 0 selects new<>0 and m.kind<>0. kind is bound as @p1 even
      // when the SQL does not use it.
      string where = all ? " and o.count<>0" : " and o.new<>0";
      if (kind != 0)
        where += " and m.kind=@p1";
      else if (!all)
        where += " and m.kind<>0";
      DataTable dataTable = this.sqlite.ExecuteGetData("select o.code,o.menuitem_code,m.name,m.unit,m.kind,m.category,m.store,o.extrainfo,o.price,o.offprice,o.count,o.new from orderitems o inner join menuitems m on o.menuitem_code=m.code where o.table_code=@p0" + where + " order by o.code;", c, kind);
      if (dataTable.Rows.Count == 0)
        return null;
      OMItem[] omItemArray = new OMItem[dataTable.Rows.Count];
      int index = 0;
      foreach (DataRow row in dataTable.Rows)
      {
        omItemArray[index++] = new OMItem()
        {
          ocode = Convert.ToInt32(row[0]),
          mcode = row[1].ToString(),
          name = row[2].ToString(),
          unit = row[3].ToString(),
          kind = Convert.ToInt32(row[4]),
          category = Convert.ToInt32(row[5]),
          store = Convert.ToInt32(row[6]),
          extrainfo = row[7].ToString(),
          price = Convert.ToInt32(row[8]),
          off = Convert.ToInt32(row[9]),
          count = Convert.ToDecimal(row[10], CultureInfo.InvariantCulture),
          _new = Convert.ToDecimal(row[11], CultureInfo.InvariantCulture)
        };
      }
      return omItemArray;
    }

    public Decimal getOrderItemService(int c)
    {
      // A null from ReadValue becomes 0, so a table with no items reports no service.
      object value = this.ReadValue("select sum(service) from orderitems where table_code=@p0;", new object[] { c });
      return value == null ? 0m : Convert.ToDecimal(value, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Mon dat cua ban c, hoac cua moi ban khi c = -1
    /// </summary>
    public OrderItem[] getOrderItems(int c)
    {
      // c = -1 drops the where clause so every table's items come back. c is still passed as @p0
      // and is then unused. Rows are ordered by item code and a NULL time stays null.
      DataTable dataTable = this.sqlite.ExecuteGetData("select code,table_code,menuitem_code,extrainfo,price,offprice,count,service,new,accept,time from orderitems" + (c == -1 ? "" : " where table_code=@p0") + " order by code;", c);
      if (dataTable.Rows.Count == 0)
        return null;
      OrderItem[] orderItemArray = new OrderItem[dataTable.Rows.Count];
      int index = 0;
      foreach (DataRow row in dataTable.Rows)
      {
        orderItemArray[index++] = new OrderItem()
        {
          code = Convert.ToInt32(row[0]),
          tablecode = Convert.ToInt32(row[1]),
          menuitemcode = row[2].ToString(),
          extrainfo = row[3].ToString(),
          price = Convert.ToInt32(row[4]),
          off = Convert.ToInt32(row[5]),
          count = Convert.ToDecimal(row[6], CultureInfo.InvariantCulture),
          service = Convert.ToDecimal(row[7], CultureInfo.InvariantCulture),
          _new = Convert.ToDecimal(row[8], CultureInfo.InvariantCulture),
          accept = Convert.ToDecimal(row[9], CultureInfo.InvariantCulture),
          time = row[10] is DBNull ? null : row[10]
        };
      }
      return orderItemArray;
    }

    public string getPayAreaName(int c)
    {
      // Area name of the area stored on pay c.
      return this.ReadString("select a.name from areas a inner join pays p on p.area_code=a.code where p.id=@p0;", c);
    }

    /// <summary>
    /// Tien khach dua (hoac tien giam tru voucher) cua hoa don, luu o cot offmoney
    /// </summary>
    public int getPayCustGive(int c)
    {
      return this.ReadInt("select offmoney from pays where id=@p0;", 0, c);
    }

    public string getPayCustomer(int c)
    {
      return this.ReadString("select customer from pays where id=@p0;", c);
    }

    public int getPayHourprice(int c)
    {
      return this.ReadInt("select hourprice from pays where id=@p0;", 0, c);
    }

    public string getPayItemCodes(int c, int n)
    {
      // A positive n also requires pay_id to match. n of 0 or less looks up by id alone. The next
      // three getters follow the same rule.
      return this.ReadString("select item_codes from pays where id=@p0" + (n > 0 ? " and pay_id=@p1" : "") + ";", c, n);
    }

    public string getPayItemCounts(int c, int n)
    {
      return this.ReadString("select item_counts from pays where id=@p0" + (n > 0 ? " and pay_id=@p1" : "") + ";", c, n);
    }

    public string getPayItemOffs(int c, int n)
    {
      return this.ReadString("select item_offs from pays where id=@p0" + (n > 0 ? " and pay_id=@p1" : "") + ";", c, n);
    }

    public string getPayItemPrices(int c, int n)
    {
      return this.ReadString("select item_prices from pays where id=@p0" + (n > 0 ? " and pay_id=@p1" : "") + ";", c, n);
    }

    public int getPayMoney(int c)
    {
      return this.ReadInt("select money from pays where id=@p0;", 0, c);
    }

    public string getPayNote(int c)
    {
      return this.ReadString("select note from pays where id=@p0;", c);
    }

    public int getPayOffprice(int c)
    {
      return this.ReadInt("select offprice from pays where id=@p0;", 0, c);
    }

    public int getPayPointDiff(int c)
    {
      return this.ReadInt("select pdiff from pays where id=@p0;", 0, c);
    }

    public int getPayRawmoney(int c)
    {
      return this.ReadInt("select rawmoney from pays where id=@p0;", 0, c);
    }

    public int getPayServicemoney(int c)
    {
      return this.ReadInt("select servicemoney from pays where id=@p0;", 0, c);
    }

    /// <summary>
    /// Tong tien theo loai thanh toan; hoa don tiep khach (del=-1) tinh rieng o guest
    /// </summary>
    public void getPaySessionMoney(string c, ref int cash, ref int bank, ref int prepaid, ref int points, ref int voucher, ref int vip, ref int debt, ref int recharge, ref int guest)
    {
      // Builds one select holding eight conditional sums, one per paytype 0, 1, 2, 3, 4, 5, 7 and
      // 8; paytype 6 is not summed. c is a raw condition joined with "and", and rows with del
      // above 0 are excluded.
      string sql = "select ";
      foreach (int type in new int[] { 0, 1, 2, 3, 4, 5, 7, 8 })
        sql += "sum(case when del=0 and paytype=" + type + " then money else 0 end),";
      // The ninth sum takes the money of del = -1 rows only. An aggregate without group by returns
      // a single row even when nothing matches, with NULL sums that the loop turns into 0.
      DataTable dataTable = this.sqlite.ExecuteGetData(sql + "sum(case when del=-1 then money else 0 end) from pays where del<=0 and " + c + ";");
      if (dataTable.Rows.Count == 0)
        return;
      DataRow row = dataTable.Rows[0];
      int[] sums = new int[9];
      for (int i = 0; i < 9; i++)
        sums[i] = row[i] is DBNull ? 0 : Convert.ToInt32(row[i]);
      // Values go by position: sums[6] comes from paytype 7 and goes to debt, and sums[7] comes
      // from paytype 8 and goes to recharge. If no row came back, the ref arguments keep what the
      // caller passed.
      cash = sums[0]; bank = sums[1]; prepaid = sums[2]; points = sums[3]; voucher = sums[4]; vip = sums[5]; debt = sums[6]; recharge = sums[7]; guest = sums[8];
    }

    /// <summary>
    /// Doanh thu va so hoa don theo loai thanh toan, so hoa don tiep khach, giam gia, tang mon va tong so
    /// </summary>
    public void getPaySessionNum(string c, ref long money, ref int cash, ref int bank, ref int prepaid, ref int points, ref int voucher, ref int vip, ref int debt, ref int recharge, ref int guest, ref int discount, ref int gift, ref int total)
    {
      // Column 0 is revenue from del = 0 pays, read as a long. It is followed by one count per
      // paytype in the same order as getPaySessionMoney.
      string sql = "select sum(case when del=0 then money else 0 end),";
      foreach (int type in new int[] { 0, 1, 2, 3, 4, 5, 7, 8 })
        sql += "sum(case when del=0 and paytype=" + type + " then 1 else 0 end),";
      // The gift test drops the first and last characters of item_offs, wraps the rest in commas
      // and looks for ",100,". Example: a value enclosing "0,100,50" becomes ",0,100,50," and
      // matches, while "0,1000" becomes ",0,1000," and does not. The final count() covers every
      // del<=0 row.
      sql += "sum(case when del=-1 then 1 else 0 end),sum(case when del=0 and offprice>0 then 1 else 0 end)," +
        "sum(case when del=0 and (','||substr(item_offs,2,length(item_offs)-2)||',') like '%,100,%' then 1 else 0 end),count() from pays where del<=0 and " + c + ";";
      DataTable dataTable = this.sqlite.ExecuteGetData(sql);
      if (dataTable.Rows.Count == 0)
        return;
      DataRow row = dataTable.Rows[0];
      money = row[0] is DBNull ? 0 : Convert.ToInt64(row[0]);
      int[] nums = new int[12];
      // Column i + 1 feeds nums[i], because column 0 was already read as money.
      for (int i = 0; i < 12; i++)
        nums[i] = row[i + 1] is DBNull ? 0 : Convert.ToInt32(row[i + 1]);
      cash = nums[0]; bank = nums[1]; prepaid = nums[2]; points = nums[3]; voucher = nums[4]; vip = nums[5]; debt = nums[6]; recharge = nums[7]; guest = nums[8]; discount = nums[9]; gift = nums[10]; total = nums[11];
    }

    public long getPaySumMoney(string c)
    {
      // Revenue of non-deleted pays under the raw condition c; a null result becomes 0.
      object value = this.ReadValue("select sum(money) from pays where del=0 and " + c + ";", null);
      return value == null ? 0L : Convert.ToInt64(value);
    }

    public int getPayTableCode(int c)
    {
      return this.ReadInt("select table_code from pays where id=@p0;", 0, c);
    }

    public string getPayTableName(int c)
    {
      return this.ReadString("select t.name from tables t inner join pays p on p.table_code=t.code where p.id=@p0;", c);
    }

    public object getPayTime(int c)
    {
      // Returns DBNull.Value rather than null when nothing is read, so callers need test only for
      // DBNull. getPayTimein works the same way.
      return this.ReadValue("select time from pays where id=@p0;", new object[] { c }) ?? DBNull.Value;
    }

    public object getPayTimein(int c)
    {
      return this.ReadValue("select timein from pays where id=@p0;", new object[] { c }) ?? DBNull.Value;
    }

    public int getPayTimemoney(int c)
    {
      return this.ReadInt("select timemoney from pays where id=@p0;", 0, c);
    }

    public int getPayType(int c)
    {
      return this.ReadInt("select paytype from pays where id=@p0;", 0, c);
    }

    public int getPayUnitMode(int c)
    {
      // Reads the unitmode of the area that pay c was made in.
      return this.ReadInt("select unitmode from areas where code=(select area_code from pays where id=@p0);", 0, c);
    }

    public string getPayUserName(int c)
    {
      return this.ReadString("select u.name from users u inner join pays p on p.user_code=u.code where p.id=@p0;", c);
    }

    public int getPayVatprice(int c)
    {
      return this.ReadInt("select vatprice from pays where id=@p0;", 0, c);
    }

    public Pay[] getPaysOn(string c, params object[] values)
    {
      // c sits between the table name and " order by id", so it must start with a space and cannot
      // carry its own order by. values bind to @p0 onward.
      DataTable dataTable = this.sqlite.ExecuteGetData("select id,pay_id,time,user_code,rawmoney,servicemoney,timemoney,offprice,vatprice,money,paytype,area_code,table_code,item_codes,item_counts,item_prices,item_offs,note,del from pays" + c + " order by id;", values);
      if (dataTable.Rows.Count == 0)
        return null;
      Pay[] payArray = new Pay[dataTable.Rows.Count];
      int index = 0;
      foreach (DataRow row in dataTable.Rows)
      {
        payArray[index++] = new Pay()
        {
          id = Convert.ToInt32(row[0]),
          payid = Convert.ToInt32(row[1]),
          time = row[2],
          usercode = Convert.ToInt32(row[3]),
          rawmoney = Convert.ToInt32(row[4]),
          servicemoney = Convert.ToInt32(row[5]),
          timemoney = Convert.ToInt32(row[6]),
          offprice = Convert.ToInt32(row[7]),
          vatprice = Convert.ToInt32(row[8]),
          money = Convert.ToInt32(row[9]),
          paytype = Convert.ToInt32(row[10]),
          areacode = Convert.ToInt32(row[11]),
          tablecode = Convert.ToInt32(row[12]),
          itemcodes = row[13].ToString(),
          itemcounts = row[14].ToString(),
          itemprices = row[15].ToString(),
          itemoffs = row[16].ToString(),
          note = row[17].ToString(),
          del = Convert.ToInt32(row[18])
        };
      }
      return payArray;
    }

    /// <summary>
    /// Hoa don dau tien chua dong bo (sync=0), moi cot thanh chuoi; null khi khong con
    /// </summary>
    public Paysync getPaysync_json()
    {
      // Takes the lowest-id pay with sync = 0. Until setflagPaysync marks it, each call returns
      // the same row.
      DataTable dataTable = this.sqlite.ExecuteGetData("select * from pays where sync=0 order by id limit 1;");
      if (dataTable.Rows.Count == 0)
        return null;
      DataRow row = dataTable.Rows[0];
      Paysync paysync = new Paysync();
      // Copies each public field of Paysync whose name matches a pays column. Every field must
      // accept a string, because DateTime values are formatted as yyyy-MM-dd HH:mm:ss and
      // everything else goes through ToString, which turns DBNull into "".
      foreach (FieldInfo field in typeof(Paysync).GetFields())
      {
        if (!dataTable.Columns.Contains(field.Name))
          continue;
        object value = row[field.Name];
        field.SetValue(paysync, value is DateTime ? ((DateTime) value).ToString("yyyy-MM-dd HH:mm:ss") : value.ToString());
      }
      return paysync;
    }

    /// <summary>
    /// Doanh thu theo ngay/thang/nam (mode 0/1/2): [0] ky, [1] so hoa don, [2] doanh thu, [3] nhan khung gio khi co hours
    /// </summary>
    public DataTable getRevenues(int mode, DateTime from, DateTime to, List<string> hours, List<string> labels)
    {
      // formats gives the visible period label and keys gives a sortable key for day, month or
      // year. Any mode outside 0 to 2 falls back to day.
      string[] formats = new string[3] { "%d/%m/%Y", "%m/%Y", "%Y" };
      string[] keys = new string[3] { "%Y-%m-%d", "%Y-%m", "%Y" };
      if (mode < 0 || mode > 2)
        mode = 0;
      // {0} optionally inserts a bound label column and {1} an extra time condition. Without hours
      // each row has four columns: label, count, sum and k. With hours the range label is column 3
      // and k moves to column 4.
      string select = "select strftime('" + formats[mode] + "',time),count(),sum(money),{0}strftime('" + keys[mode] + "',time) as k from pays where del=0 and date(time) between @p0 and @p1{1} group by k";
      // from and to are bound as yyyy-MM-dd and compared with date(time), so both end days are
      // included in full.
      List<object> values = new List<object>() { from.ToString("yyyy-MM-dd"), to.ToString("yyyy-MM-dd") };
      List<string> parts = new List<string>();
      if (hours == null || hours.Count == 0)
      {
        parts.Add(string.Format(select, "", ""));
      }
      else
      {
        // Each range adds its label as @p(i + 2) and splices hours[i] raw after "between". labels
        // needs at least as many entries as hours, and hours[i] must complete the between clause,
        // e.g. "'08:00' and '11:59'".
        for (int i = 0; i < hours.Count; i++)
        {
          values.Add(labels[i]);
          parts.Add(string.Format(select, "@p" + (i + 2) + ",", " and strftime('%H:%M',time) between " + hours[i]));
        }
      }
      // The parts are joined with union all and sorted by k, so rows for the same period from
      // different ranges sort next to each other.
      return this.sqlite.ExecuteGetData("select * from (" + string.Join(" union all ", parts) + ") order by k;", values.ToArray());
    }

    public string getStoreItemAccess(int c)
    {
      return this.ReadString("select sioaccess from storeitems where code=@p0;", c);
    }

    public DataTable getStoreItemCNUHIOSAs(string c)
    {
      // c, when not null, is an extra raw condition joined with "and"; deleted items are left out.
      return this.sqlite.ExecuteGetData("select code,name,unit,shave,sin,sout,ssell,sioaccess,warnhave,price from storeitems where del=0" + (c == null ? "" : " and " + c) + " order by name;");
    }

    public DataTable getStoreItemCNUPDs()
    {
      return this.sqlite.ExecuteGetData("select code,name,unit,price,del from storeitems order by name;");
    }

    public int getStoreItemCode(string c, bool n)
    {
      // Code of the store item named c; n restricts the search to items that are not deleted.
      return this.ReadInt("select code from storeitems where " + (n ? "del=0 and " : "") + "name=@p0;", 0, c);
    }

    public StoreItem[] getStoreItems()
    {
      DataTable dataTable = this.sqlite.ExecuteGetData("select code,name,unit,price,warnhave from storeitems where del=0 order by name;");
      if (dataTable.Rows.Count == 0)
        return null;
      StoreItem[] storeItemArray = new StoreItem[dataTable.Rows.Count];
      int index = 0;
      foreach (DataRow row in dataTable.Rows)
      {
        storeItemArray[index++] = new StoreItem()
        {
          code = Convert.ToInt32(row[0]),
          name = row[1].ToString(),
          unit = row[2].ToString(),
          price = Convert.ToInt32(row[3]),
          warnhave = Convert.ToDecimal(row[4], CultureInfo.InvariantCulture)
        };
      }
      return storeItemArray;
    }

    public StoreTran[] getStoreTrans(int c, DateTime from, DateTime to)
    {
      // History rows of store item c whose date lies within the inclusive range, in insertion
      // order; null when there are none.
      DataTable dataTable = this.sqlite.ExecuteGetData("select code,time,slast,sin,sout,ssell,shave,snote from storetrans where code=@p0 and date(time) between @p1 and @p2 order by id;", c, from.ToString("yyyy-MM-dd"), to.ToString("yyyy-MM-dd"));
      if (dataTable.Rows.Count == 0)
        return null;
      StoreTran[] storeTranArray = new StoreTran[dataTable.Rows.Count];
      int index = 0;
      foreach (DataRow row in dataTable.Rows)
      {
        storeTranArray[index++] = new StoreTran()
        {
          code = Convert.ToInt32(row[0]),
          time = row[1],
          slast = Convert.ToDecimal(row[2], CultureInfo.InvariantCulture),
          sin = Convert.ToDecimal(row[3], CultureInfo.InvariantCulture),
          sout = Convert.ToDecimal(row[4], CultureInfo.InvariantCulture),
          ssell = Convert.ToDecimal(row[5], CultureInfo.InvariantCulture),
          shave = Convert.ToDecimal(row[6], CultureInfo.InvariantCulture),
          snote = row[7].ToString()
        };
      }
      return storeTranArray;
    }

    /// <summary>
    /// Ton dau ky (slast), tong nhap/xuat/ban va ton cuoi ky (shave) cua mat hang trong khoang ngay
    /// </summary>
    public StoreTran getSumStoreTran(int c, DateTime from, DateTime to)
    {
      // Opening stock is the last shave recorded before the range. slast comes from the first row
      // inside the range and shave from the last one, and each falls back to opening when the
      // range has no rows. Example: shave 10 before the range, then rows (slast 10, sin 5, shave
      // 15) and (slast 15, ssell 3, shave 12) give slast 10, sin 5, ssell 3 and shave 12. An empty
      // range gives 10, 0, 0, 0 and 10.
      string f = from.ToString("yyyy-MM-dd"), t = to.ToString("yyyy-MM-dd");
      StoreTran storeTran = new StoreTran() { code = c };
      object open = this.ReadValue("select shave from storetrans where code=@p0 and date(time)<@p1 order by id desc limit 1;", new object[] { c, f });
      object first = this.ReadValue("select slast from storetrans where code=@p0 and date(time) between @p1 and @p2 order by id limit 1;", new object[] { c, f, t });
      object last = this.ReadValue("select shave from storetrans where code=@p0 and date(time) between @p1 and @p2 order by id desc limit 1;", new object[] { c, f, t });
      Decimal opening = open == null ? 0m : Convert.ToDecimal(open, CultureInfo.InvariantCulture);
      storeTran.slast = first == null ? opening : Convert.ToDecimal(first, CultureInfo.InvariantCulture);
      storeTran.shave = last == null ? opening : Convert.ToDecimal(last, CultureInfo.InvariantCulture);
      // The aggregate always yields one row, so Rows[0] is read without a count check, and ifnull
      // turns an empty range into zeros.
      DataRow row = this.sqlite.ExecuteGetData("select ifnull(sum(sin),0),ifnull(sum(sout),0),ifnull(sum(ssell),0) from storetrans where code=@p0 and date(time) between @p1 and @p2;", c, f, t).Rows[0];
      storeTran.sin = Convert.ToDecimal(row[0], CultureInfo.InvariantCulture);
      storeTran.sout = Convert.ToDecimal(row[1], CultureInfo.InvariantCulture);
      storeTran.ssell = Convert.ToDecimal(row[2], CultureInfo.InvariantCulture);
      return storeTran;
    }

    /// <summary>
    /// "so ban co khach/tong so ban" cua khu vuc c, hoac moi khu vuc khi c = -1
    /// </summary>
    public string getTableActiveCount(int c)
    {
      // Tables with status above 1 count as occupied. "@p0=-1 or" lets one query serve both a
      // single area and all areas. Example result: "3/12".
      return this.ReadString("select ifnull(sum(case when status>1 then 1 else 0 end),0)||'/'||count() from tables where @p0=-1 or area_code=@p0;", c);
    }

    public string getTableAreaName(int c)
    {
      return this.ReadString("select a.name from areas a inner join tables t on t.area_code=a.code where t.code=@p0;", c);
    }

    public DataTable getTableCNs()
    {
      return this.sqlite.ExecuteGetData("select code,name from tables order by code;");
    }

    public int getTableCode(string c)
    {
      return this.ReadInt("select code from tables where name=@p0;", 0, c);
    }

    public string getTableCompo(int c)
    {
      return this.ReadString("select compo from tables where code=@p0;", c);
    }

    public string getTableCustomer(int c)
    {
      return this.ReadString("select customer from tables where code=@p0;", c);
    }

    /// <summary>
    /// Maps the select list shared by getTableFixTime and getTables, so all three must keep the
    /// same column order. Column 7 is timemoney and fills hourprice, and a NULL timein becomes null
    /// while timeout stays raw.
    /// </summary>
    private Table toTable(DataRow row)
    {
      return new Table()
      {
        code = Convert.ToInt32(row[0]),
        areacode = Convert.ToInt32(row[1]),
        name = row[2].ToString(),
        compo = row[3].ToString(),
        timein = row[4] is DBNull ? null : row[4],
        timeout = row[5],
        servicemoney = Convert.ToInt32(row[6]),
        hourprice = Convert.ToInt32(row[7]),
        offprice = Convert.ToInt32(row[8]),
        vatprice = Convert.ToInt32(row[9]),
        users = row[10].ToString(),
        status = Convert.ToInt32(row[11]),
        customer = row[12].ToString(),
        devices = row[13].ToString()
      };
    }

    /// <summary>
    /// Thong tin ban; ban dang co khach ma chua co gio vao thi ghi gio vao la bay gio
    /// </summary>
    public Table getTableFixTime(int c)
    {
      DataTable dataTable = this.sqlite.ExecuteGetData("select code,area_code,name,compo,timein,timeout,servicemoney,timemoney,offprice,vatprice,users,status,customer,devices from tables where code=@p0;", c);
      if (dataTable.Rows.Count == 0)
        return null;
      Table table = this.toTable(dataTable.Rows[0]);
      // An occupied table without a start time gets the current time, written both to the row and
      // to the returned object.
      if (table.status > 1 && table.timein == null)
      {
        DateTime now = DateTime.Now;
        // Drops the sub-second ticks so the in-memory time equals the second-precision text that
        // is stored.
        now = now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond));
        this.sqlite.ExecuteNonQuery("update tables set timein=@p0 where code=@p1;", now.ToString("yyyy-MM-dd HH:mm:ss"), c);
        table.timein = now;
      }
      return table;
    }

    /// <summary>
    /// Gia gio cua ban dang mo, luu o cot timemoney
    /// </summary>
    public int getTableHourprice(int c)
    {
      return this.ReadInt("select timemoney from tables where code=@p0;", 0, c);
    }

    /// <summary>
    /// So ban dang co khach chua thanh toan va tong tien cua chung
    /// </summary>
    public void getTableMoneyNum(ref int count, ref int money)
    {
      // Both outputs restart at 0. A single now is shared so every table is priced at the same
      // instant, and only tables whose total is positive are counted.
      count = 0;
      money = 0;
      DateTime now = DateTime.Now;
      foreach (DataRow row in this.sqlite.ExecuteGetData("select code from tables where status>1;").Rows)
      {
        int total = this.getTotalPay(Convert.ToInt32(row[0]), now);
        if (total > 0)
        {
          ++count;
          money += total;
        }
      }
    }

    public string getTableName(int c)
    {
      return this.ReadString("select name from tables where code=@p0;", c);
    }

    public int getTableOffprice(int c)
    {
      return this.ReadInt("select offprice from tables where code=@p0;", 0, c);
    }

    /// <summary>
    /// Ten nhan vien phu trach ban (truong dau cua users)
    /// </summary>
    public string getTablePayUser(int c)
    {
      string users = this.getTableUsers(c);
      // When users holds a ";", its first field is parsed as a user code and turned into that
      // user's name; Convert.ToInt32 throws if that field is not numeric. Without ";" the whole
      // trimmed string is returned as the name.
      return users.Contains(";") ? this.getUserName(Convert.ToInt32(users.Split(';')[0])) : users.Trim();
    }

    public int getTableServicemoney(int c)
    {
      return this.ReadInt("select servicemoney from tables where code=@p0;", 0, c);
    }

    public int getTableStatus(int c)
    {
      return this.ReadInt("select status from tables where code=@p0;", 0, c);
    }

    public object getTableTimein(int c)
    {
      return this.ReadValue("select timein from tables where code=@p0;", new object[] { c }) ?? DBNull.Value;
    }

    public object getTableTimeout(int c)
    {
      return this.ReadValue("select timeout from tables where code=@p0;", new object[] { c }) ?? DBNull.Value;
    }

    public int getTableUnitMode(int c)
    {
      return this.ReadInt("select unitmode from areas where code=(select area_code from tables where code=@p0);", 0, c);
    }

    public string getTableUsers(int c)
    {
      return this.ReadString("select users from tables where code=@p0;", c);
    }

    public int getTableVatprice(int c)
    {
      return this.ReadInt("select vatprice from tables where code=@p0;", 0, c);
    }

    public Table[] getTables(int c)
    {
      // Tables of area c ordered by code, mapped through toTable; null when the area has none.
      DataTable dataTable = this.sqlite.ExecuteGetData("select code,area_code,name,compo,timein,timeout,servicemoney,timemoney,offprice,vatprice,users,status,customer,devices from tables where area_code=@p0 order by code;", c);
      if (dataTable.Rows.Count == 0)
        return null;
      Table[] tableArray = new Table[dataTable.Rows.Count];
      int index = 0;
      foreach (DataRow row in dataTable.Rows)
        tableArray[index++] = this.toTable(row);
      return tableArray;
    }

    /// <summary>
    /// Dau ngay kinh doanh: hom nay luc startHour, hoac hom qua khi chua toi gio do
    /// </summary>
    private string getDayStart(int startHour)
    {
      DateTime now = DateTime.Now;
      // Example with startHour 6: at 03:00 the day began yesterday at 06:00, and at 10:00 it began
      // today at 06:00. The text format matches how time is compared in pays and logs.
      return (now.Hour < startHour ? now.Date.AddDays(-1) : now.Date).AddHours(startHour).ToString("yyyy-MM-dd HH:mm:ss");
    }

    /// <summary>
    /// "so khach dang ngoi/tong so khach hom nay"
    /// </summary>
    public string getTodayGuestCount()
    {
      int current = 0;
      // Guests now seated are read from the second ";" field of each occupied table's users.
      // Example: "5;4;@IT" adds 4. A field that is missing or not numeric adds nothing.
      foreach (DataRow row in this.sqlite.ExecuteGetData("select users from tables where status>1;").Rows)
      {
        string[] parts = row[0].ToString().Split(';');
        int guests;
        if (parts.Length > 1 && int.TryParse(parts[1], out guests))
          current += guests;
      }
      // The day's total adds the guestnum of pays since the business day start, including del = -1
      // pays because the filter is del<=0.
      int total = current + this.ReadInt("select sum(guestnum) from pays where del<=0 and time>=@p0;", 0, this.getDayStart(this.getConfigInt("StartHour")));
      return current + "/" + total;
    }

    /// <summary>
    /// "so mon dang ban/tong so mon ban hom nay"; n: 0 tat ca, 1 do an (in bep 1), 2 thuc uong (in bep 2), 3 loai khac
    /// </summary>
    public string getTodayItemCount(int n)
    {
      // selling counts portions still on order at every table. kinds 1 and 2 keep their own group
      // and any other kind falls into group 3, while n = 0 takes all kinds.
      Decimal selling = 0m;
      Decimal sold = 0m;
      foreach (DataRow row in this.sqlite.ExecuteGetData("select o.count,m.kind from orderitems o inner join menuitems m on o.menuitem_code=m.code;").Rows)
      {
        int kind = Convert.ToInt32(row[1]);
        if (n == 0 || (kind == 1 || kind == 2 ? kind : 3) == n)
          selling += Convert.ToDecimal(row[0], CultureInfo.InvariantCulture);
      }
      foreach (Pay pay in this.getTodayPays(this.getConfigInt("StartHour"), -1))
      {
        // Skips del = -1 pays and lists of two characters or fewer, which hold nothing between
        // their enclosing characters.
        if (pay.del == -1 || pay.itemcodes.Length <= 2 || pay.itemcounts.Length <= 2)
          continue;
        // Codes and counts are paired by position after the first and last characters are
        // stripped. The loop stops at the shorter list, and each code costs one query to find its
        // kind.
        string[] codes = pay.itemcodes.Substring(1, pay.itemcodes.Length - 2).Split(',');
        string[] counts = pay.itemcounts.Substring(1, pay.itemcounts.Length - 2).Split(',');
        for (int i = 0; i < codes.Length && i < counts.Length; i++)
        {
          int kind = this.getMenuItemKind(codes[i]);
          if (n == 0 || (kind == 1 || kind == 2 ? kind : 3) == n)
            sold += Convert.ToDecimal(counts[i], CultureInfo.InvariantCulture);
        }
      }
      // Both figures use the "0.##" format, so 3.5 and 13.5 keep one decimal and whole numbers
      // print without decimals.
      return selling.ToString("0.##", AppConfig.vnCulture) + "/" + (selling + sold).ToString("0.##", AppConfig.vnCulture);
    }

    public Log[] getTodayLogs(int startHour)
    {
      // The where clause and order by go in as the raw fragment, and the day start binds to @p0.
      return this.getLogs(" where time >= @p0 order by id", this.getDayStart(startHour));
    }

    /// <summary>
    /// Hoa don trong ngay kinh doanh, cua nhan vien userCode hoac cua tat ca khi userCode = -1
    /// </summary>
    public Pay[] getTodayPays(int startHour, int userCode)
    {
      // userCode is bound as @p1 even when -1 leaves it unused. A null from getPaysOn becomes an
      // empty array, so callers can loop without a null check.
      return this.getPaysOn(" where del<=0 and time >= @p0" + (userCode == -1 ? "" : " and user_code=@p1"), this.getDayStart(startHour), userCode) ?? new Pay[0];
    }

    /// <summary>
    /// Tong tien hien tai cua ban: tien mon, tien gio, phu thu, giam gia va VAT
    /// </summary>
    public int getTotalPay(int c, DateTime now)
    {
      int total = 0;
      // Each line is count × price × (100 − off) / 100, truncated per line by the int cast.
      // Example: 1.5 × 30000 × 90 / 100 = 40500.
      foreach (DataRow row in this.sqlite.ExecuteGetData("select count,price,offprice from orderitems where table_code=@p0;", c).Rows)
        total += (int) (Convert.ToDecimal(row[0], CultureInfo.InvariantCulture) * Convert.ToInt32(row[1]) * (100 - Convert.ToInt32(row[2])) / 100);
      object timein = this.getTableTimein(c);
      // The time charge applies only when timein is a DateTime (getTableTimein gives DBNull when
      // it is unset) and the area's unit config has timecal set.
      if (timein is DateTime && AppConfig.unitConfig[this.getTableUnitMode(c)].timecal)
        total += (int) ((int) (now - (DateTime) timein).TotalMinutes * ((Decimal) this.getTableHourprice(c) / 60m));
      // The item and time subtotal is then handed to SpecCal.efMoney with the table's service,
      // discount and VAT values.
      return SpecCal.efMoney(total, this.getTableServicemoney(c), this.getTableOffprice(c), this.getTableVatprice(c));
    }

    public DataTable getUserCNs()
    {
      return this.sqlite.ExecuteGetData("select code,name from users order by code;");
    }

    public int getUserCode(string c, bool n)
    {
      // n true matches the display name, false matches the login user column.
      return this.ReadInt("select code from users where " + (n ? "name" : "user") + "=@p0;", 0, c);
    }

    private User toUser(DataRow row)
    {
      // Column order must match the select lists in getUserInfo and getUsers.
      return new User()
      {
        code = Convert.ToInt32(row[0]),
        user = row[1].ToString(),
        pass = row[2].ToString(),
        name = row[3].ToString(),
        phone = row[4].ToString(),
        type = Convert.ToInt32(row[5]),
        areas = row[6].ToString()
      };
    }

    public User getUserInfo(string c, string n)
    {
      // Matches user and pass exactly as passed; null when no row matches.
      DataTable dataTable = this.sqlite.ExecuteGetData("select code,user,pass,name,phone,type,areas from users where user=@p0 and pass=@p1;", c, n);
      return dataTable.Rows.Count == 0 ? null : this.toUser(dataTable.Rows[0]);
    }

    public string getUserName(int c)
    {
      return this.ReadString("select name from users where code=@p0;", c);
    }

    public string getUserPass(int c)
    {
      return this.ReadString("select pass from users where code=@p0;", c);
    }

    public User[] getUsers()
    {
      DataTable dataTable = this.sqlite.ExecuteGetData("select code,user,pass,name,phone,type,areas from users order by code;");
      if (dataTable.Rows.Count == 0)
        return null;
      User[] userArray = new User[dataTable.Rows.Count];
      int index = 0;
      foreach (DataRow row in dataTable.Rows)
        userArray[index++] = this.toUser(row);
      return userArray;
    }

    public bool haveTablesActive(int c)
    {
      // Any non-zero status counts here, unlike the status>1 test used by the other table counts.
      return this.ReadInt("select count() from tables where area_code=@p0 and status!=0;", 0, c) > 0;
    }

    /// <summary>
    /// Tang bo dem phieu bep cua may in c (tao moi bang 1); checkResetKitchenPrintVars xoa cac bo dem nay hang ngay
    /// </summary>
    public int incKitchenPrintVar(string c)
    {
      // The update runs first. If it touches no row, the counter is created at 1 and tagged
      // KitchenPrintVar in the string column. Either way the value is read back, so the first call
      // returns 1 and the next returns 2.
      if (this.sqlite.ExecuteNonQuery("update configs set number=number+1 where key=@p0;", c) <= 0)
        this.sqlite.ExecuteNonQuery("insert into configs (key,number,string) values (@p0,1,'KitchenPrintVar');", c);
      return this.getConfigInt(c);
    }

    public int insertAreaGetCode(string c, int n)
    {
      // The insert and last_insert_rowid run in one call, so the returned value is the new area's
      // code, with 0 as the fallback.
      return this.ReadInt("insert into areas (name,unitmode) values (@p0,@p1); select last_insert_rowid();", 0, c, n);
    }

    public int insertIngredientGetId(string c, int n, Decimal amount)
    {
      // The decimal amount is bound as a double; the result is the new ingredient row id.
      return this.ReadInt("insert into ingredients (menuitem_code,storeitem_code,amount) values (@p0,@p1,@p2); select last_insert_rowid();", 0, c, n, (double) amount);
    }

    public bool insertMenuItem(string code, string name, string unit, int price1, int price2, int price3, int kind, int category, string tag)
    {
      // word is filled from SpecCal.toUnSign of name and code, lowercased; it is the column that
      // the word like searches run against.
      return this.sqlite.ExecuteNonQuery("insert into menuitems (code,name,unit,price1,price2,price3,kind,category,tag,word) values (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9);", code, name, unit, price1, price2, price3, kind, category, tag, SpecCal.toUnSign(name + " " + code).ToLower()) > 0;
    }

    public bool insertMoney(int type, int subtype, int money, string note, string time, int user, int orgid)
    {
      return this.sqlite.ExecuteNonQuery("insert into moneys (type,subtype,money,comment,time,user_code,orgid) values (@p0,@p1,@p2,@p3,@p4,@p5,@p6);", type, subtype, money, note, time, user, orgid) > 0;
    }

    public int insertStoreItemGetCode(string name, string unit, int price, Decimal warnhave)
    {
      return this.ReadInt("insert into storeitems (name,unit,price,warnhave) values (@p0,@p1,@p2,@p3); select last_insert_rowid();", 0, name, unit, price, (double) warnhave);
    }

    /// <summary>
    /// Ghi mot lan nhap/xuat/hieu chinh kho va cap nhat ton kho cua mat hang
    /// </summary>
    public bool insertStoreTran(int code, Decimal slast, Decimal sin, Decimal sout, Decimal shave, DateTime time, string note)
    {
      // The history row always records ssell as 0. If this insert fails, storeitems is left
      // unchanged.
      if (this.sqlite.ExecuteNonQuery("insert into storetrans (code,time,slast,sin,sout,ssell,shave,snote) values (@p0,@p1,@p2,@p3,@p4,0,@p5,@p6);", code, time.ToString("yyyy-MM-dd HH:mm:ss"), (double) slast, (double) sin, (double) sout, (double) shave, note) <= 0)
        return false;
      // shave is overwritten with the given value while sin and sout are added to the running
      // totals. sioaccess gets the time in a 12-hour "dd/MM/yyyy hh:mm tt" form, unlike the
      // history row's format.
      return this.sqlite.ExecuteNonQuery("update storeitems set shave=@p0,sin=sin+@p1,sout=sout+@p2,sioaccess=@p3,sync=0 where code=@p4;", (double) shave, (double) sin, (double) sout, time.ToString("dd/MM/yyyy hh:mm tt"), code) > 0;
    }

    public int insertTableGetCode(int c, string n)
    {
      return this.ReadInt("insert into tables (area_code,name) values (@p0,@p1); select last_insert_rowid();", 0, c, n);
    }

    public int insertUserGetCode(string name, string phone, int type, string areas, string user, string pass)
    {
      return this.ReadInt("insert into users (name,phone,type,areas,user,pass) values (@p0,@p1,@p2,@p3,@p4,@p5); select last_insert_rowid();", 0, name, phone, type, areas, user, pass);
    }

    public bool isIngredientExist(string c, int n)
    {
      // n = 0 asks whether menu item c has any ingredient at all; a non-zero n checks that one
      // store item.
      return this.ReadInt("select count() from ingredients where menuitem_code=@p0" + (n != 0 ? " and storeitem_code=@p1" : "") + ";", 0, c, n) > 0;
    }

    public bool isUserExist(int c, string n)
    {
      // True when code c exists with exactly the password n.
      return this.ReadInt("select count() from users where code=@p0 and pass=@p1;", 0, c, n) > 0;
    }

    /// <summary>
    /// Ap lai giam gia mon (va gia theo bang gia khu vuc khi offOnly = false) cho cac mon dang dat
    /// </summary>
    public void setOrderItemsPriceOff(int c, bool all, bool offOnly)
    {
      // all covers every order item and ignores c; otherwise only table c is touched.
      string where = all ? "" : " where table_code=@p0";
      // The discount is copied from the menu's _offprice. ifnull keeps the current value when the
      // subquery finds no row.
      this.sqlite.ExecuteNonQuery("update orderitems set offprice=ifnull((select _offprice from menuitems m where m.code=orderitems.menuitem_code),offprice)" + where + ";", c);
      if (!offOnly)
        this.sqlite.ExecuteNonQuery("update orderitems set price=ifnull((select case a._menuprice when 1 then m.price2 when 2 then m.price3 else m.price1 end from menuitems m, tables t, areas a where m.code=orderitems.menuitem_code and t.code=orderitems.table_code and a.code=t.area_code),price)" + where + ";", c);
    }

    public void setdefaultflagPaysync0()
    {
      // Marks every pay unsynced, so getPaysync_json starts again from the lowest id.
      this.sqlite.ExecuteNonQuery("update pays set sync=0;");
    }

    public void setflagPaysync(string c)
    {
      // Marks only pay c, letting getPaysync_json move on to the next unsynced pay.
      this.sqlite.ExecuteNonQuery("update pays set sync=1 where id=@p0;", c);
    }

    public bool updateAreaName(int c, string n, int unitmode)
    {
      return this.sqlite.ExecuteNonQuery("update areas set name=@p0,unitmode=@p1 where code=@p2;", n, unitmode, c) > 0;
    }

    /// <summary>
    /// Ghi cot number cua khoa c (them dong neu chua co), khong dung toi cot string
    /// </summary>
    public bool updateConfigInt(string c, int n)
    {
      // Falls back to an insert only when the update changed no row. Example: a new key gets a row
      // with number n and a NULL string, and an existing key keeps its string.
      return this.sqlite.ExecuteNonQuery("update configs set number=@p1 where key=@p0;", c, n) > 0 || this.sqlite.ExecuteNonQuery("insert into configs (key,number) values (@p0,@p1);", c, n) > 0;
    }

    /// <summary>
    /// Ghi cot string cua khoa c (them dong neu chua co), khong dung toi cot number
    /// </summary>
    public bool updateConfigString(string c, string n)
    {
      // Mirror of updateConfigInt for the string column; an existing key keeps its number.
      return this.sqlite.ExecuteNonQuery("update configs set string=@p1 where key=@p0;", c, n) > 0 || this.sqlite.ExecuteNonQuery("insert into configs (key,string) values (@p0,@p1);", c, n) > 0;
    }

    public bool updateMenuItem(string code, string name, string unit, int price1, int price2, int price3, int kind, int category, string tag, bool restore)
    {
      // word is rebuilt the same way as on insert, sync resets to 0, and restore also clears del.
      return this.sqlite.ExecuteNonQuery("update menuitems set name=@p1,unit=@p2,price1=@p3,price2=@p4,price3=@p5,kind=@p6,category=@p7,tag=@p8,word=@p9,sync=0" + (restore ? ",del=0" : "") + " where code=@p0;", code, name, unit, price1, price2, price3, kind, category, tag, SpecCal.toUnSign(name + " " + code).ToLower()) > 0;
    }

    public void updateMoneyCommentAppend(int c, string n)
    {
      // Appends n to the existing comment; sync resets so the row is sent again.
      this.sqlite.ExecuteNonQuery("update moneys set comment=comment||@p1,sync=0 where id=@p0;", c, n);
    }

    public bool updatePayPrinter(int c, int n, string printer)
    {
      // A positive n also requires pay_id to match; sync resets to 0.
      return this.sqlite.ExecuteNonQuery("update pays set printer=@p2,sync=0 where id=@p0" + (n > 0 ? " and pay_id=@p1" : "") + ";", c, n, printer) > 0;
    }

    /// <summary>
    /// Sua mat hang kho; name/unit null va warnhave am thi giu nguyen, restore lay lai mat hang da xoa
    /// </summary>
    public bool updateStoreItem(int code, string name, string unit, int price, Decimal warnhave, bool restore)
    {
      // price is always written. Example: name null, unit "kg" and warnhave -1 give
      // "price=@p1,sync=0,unit=@p3". All parameters are bound even when the SQL does not use them.
      string sets = "price=@p1,sync=0";
      if (name != null)
        sets += ",name=@p2";
      if (unit != null)
        sets += ",unit=@p3";
      if (warnhave >= 0m)
        sets += ",warnhave=@p4";
      if (restore)
        sets += ",del=0";
      return this.sqlite.ExecuteNonQuery("update storeitems set " + sets + " where code=@p0;", code, price, name, unit, (double) warnhave) > 0;
    }

    public bool updateTableArea(int c, int n)
    {
      // Moves table c to area n; true when a row changed.
      return this.sqlite.ExecuteNonQuery("update tables set area_code=@p1 where code=@p0;", c, n) > 0;
    }

    public bool updateTableName(int c, string n)
    {
      return this.sqlite.ExecuteNonQuery("update tables set name=@p1 where code=@p0;", c, n) > 0;
    }

    public bool updateUser(int code, string name, string phone, int type, string areas, string user, string pass)
    {
      return this.sqlite.ExecuteNonQuery("update users set name=@p1,phone=@p2,type=@p3,areas=@p4,user=@p5,pass=@p6 where code=@p0;", code, name, phone, type, areas, user, pass) > 0;
    }

    public bool updateUserPass(int c, string n)
    {
      return this.sqlite.ExecuteNonQuery("update users set pass=@p1 where code=@p0;", c, n) > 0;
    }

    /// <summary>
    /// Tru kho theo cong thuc khi ban count phan mon c (chi mon danh dau xuat kho theo dinh luong); count am la hoan lai kho
    /// </summary>
    public void upinStoreTranSell(string c, Decimal count)
    {
      // Only menu items whose store value is 1 take stock from ingredients; others return at once.
      if (this.getMenuItemStore(c) != 1)
        return;
      // One timestamp is shared by every ingredient row of this sale.
      string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
      foreach (DataRow row in this.sqlite.ExecuteGetData("select storeitem_code,amount from ingredients where menuitem_code=@p0;", c).Rows)
      {
        int code = Convert.ToInt32(row[0]);
        // Example: amount 0.2 per portion and count 3 give sell 0.6. A count of -2 gives -0.4, so
        // stock goes up and ssell goes down.
        Decimal sell = Convert.ToDecimal(row[1], CultureInfo.InvariantCulture) * count;
        // The history row starts from the latest storetrans shave, while the storeitems update
        // subtracts from that item's own shave column.
        Decimal slast = this.getLastStoreTran(code).shave;
        this.sqlite.ExecuteNonQuery("insert into storetrans (code,time,slast,ssell,shave) values (@p0,@p1,@p2,@p3,@p4);", code, time, (double) slast, (double) sell, (double) (slast - sell));
        this.sqlite.ExecuteNonQuery("update storeitems set ssell=ssell+@p1,shave=shave-@p1,sync=0 where code=@p0;", code, (double) sell);
      }
    }

    /// <summary>
    /// Chuoi users cua ban danh dau da in tam tinh (;@IT); "" khi ban khong co thong tin
    /// </summary>
    public string usersTablePrePrint(int c)
    {
      string users = this.getTableUsers(c);
      // An empty users value stays empty.
      if (users == "")
        return "";
      if (!users.Contains(";"))
      {
        // A plain name is replaced by "code;0;" using the user with that name, or code 1 when none
        // is found. Example: a name with no user row becomes "1;0;".
        int userCode = this.ReadInt("select code from users where name=@p0;", 0, users);
        users = (userCode == 0 ? 1 : userCode) + ";0;";
      }
      // The marker is added only once, so "3;2;" becomes "3;2;;@IT" and a second call returns it
      // unchanged. The first and second fields stay where getTablePayUser and getTodayGuestCount
      // read them.
      if (!users.Contains(";@IT"))
        users += ";@IT";
      return users;
    }
  }
}
