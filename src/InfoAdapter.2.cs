using System;
using System.Data;
using System.Globalization;

namespace talvozo
{
  public partial class InfoAdapter
  {
    private static string EscapeSql(string value)
    {
      return value == null ? null : value.Replace("'", "''");
    }

    public ControlOItem[] getControlOItems(int c, bool n = false)
    {
      string s1 = "SELECT o.code,menuitem_code,name,unit,kind,category,store,extrainfo,price,offprice,count,service,new,accept,time,_offgold as point FROM orderitems o INNER JOIN menuitems m ON o.menuitem_code = m.code WHERE o.table_code = " + c + ";";
      DataTable dataTable = this.sx.ExecuteGetData(s1);
      if (dataTable.Rows.Count == 0)
        return null;
      ControlOItem[] controlOitemArray = new ControlOItem[dataTable.Rows.Count];
      int index = 0;
      foreach (DataRow row in dataTable.Rows)
      {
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
        controlOitem1.Count = Convert.ToDecimal(row[10], CultureInfo.InvariantCulture);
        controlOitem1.Service = Convert.ToDecimal(row[11], CultureInfo.InvariantCulture);
        controlOitem1.New = Convert.ToDecimal(row[12], CultureInfo.InvariantCulture);
        controlOitem1.Accept = Convert.ToDecimal(row[13], CultureInfo.InvariantCulture);
        controlOitem1.Time = row[14] is DBNull ? null : row[14];
        controlOitem1.Point = Convert.ToInt32(row[15]);
        controlOitemArray[index++] = controlOitem1;
      }
      return controlOitemArray;
    }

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
      if (s != null && s == "PHONECODE")
        customer = "phone='" + EscapeSql(n) + "'";
      DataTable dataTable = this.sx.ExecuteGetData("select id,uid,name,gender,birthday,address,phone,email,point,amount,level,type,seri,code,pin,expire,note from customers where " + customer + ";");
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

    public int getCustomerExist(string c, string n)
    {
      c = c.Replace(".", "").Replace("-", "").Replace(" ", "");
      return (c == "" ? 0 : this.ExecuteGetInt("select id from customers where replace(phone,'.','')='" + EscapeSql(c) + "';", 0)) + (c == "" ? 0 : this.ExecuteGetInt("select id from customers where replace(phone,'-','')='" + EscapeSql(c) + "';", 0)) + (c == "" ? 0 : this.ExecuteGetInt("select id from customers where replace(phone,' ','')='" + EscapeSql(c) + "';", 0)) + (n == "" ? 0 : this.ExecuteGetInt("select id from customers where email='" + EscapeSql(n) + "';", 0));
    }

    public int getCustomerKey(string c, string n)
    {
      return this.ExecuteGetInt("select " + n + " from customers where uid='" + EscapeSql(c) + "';", 0);
    }

    public string getCustomerName(string c)
    {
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
      DataTable dataTable = this.sx.ExecuteGetData("select id,uid,name,gender,birthday,address,phone,email,point,amount,level,type,seri,code,pin,expire,note from customers where del=0" + (c == null ? "" : " and " + word) + ";");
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
      DataTable dataTable = this.sx.ExecuteGetData("select id,uid,name,gender,birthday,address,phone,email,point,amount,level,type,seri,code,pin,expire,note,del from customers" + c + ";");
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
      return this.ExecuteGetString("select " + n + " from customers where uid='" + EscapeSql(c) + "';");
    }

    public DataTable getDebtCustomers()
    {
      DataTable dataTable = this.sx.ExecuteGetData("select uid,name,address,phone,email,c.note,count(money),sum(money) from customers c inner join pays p on c.uid = p.customer where p.del=0 and p.paytype=" + 7 + " group by customer order by customer;");
      return dataTable.Rows.Count == 0 ? null : dataTable;
    }

    public DataTable getDebtPays(string c)
    {
      DataTable dataTable = this.sx.ExecuteGetData("select id,pay_id,time,user_code,rawmoney,servicemoney,timemoney,offprice,vatprice,money,item_codes,item_counts,note from pays where del=0 and paytype=" + 7 + " and customer='" + EscapeSql(c) + "' order by time;");
      return dataTable.Rows.Count == 0 ? null : dataTable;
    }

    public string getIngredientMICode(int c)
    {
      string s = this.ExecuteGetString("select menuitem_code from ingredients where storeitem_code=" + c + ";");
      return this.ExecuteGetInt("select del from menuitems where code='" + EscapeSql(s) + "';", 0) != 1 ? s : "";
    }

    public ISItem[] getISItems(string c)
    {
      DataTable dataTable = this.sx.ExecuteGetData("select id,name,unit,price,amount from ingredients i inner join storeitems s on i.storeitem_code = s.code where i.menuitem_code = '" + EscapeSql(c) + "';");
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
      DataTable dataTable = this.sx.ExecuteGetData("select s.price,i.amount from ingredients i inner join storeitems s on i.storeitem_code = s.code where i.menuitem_code = '" + EscapeSql(c) + "';");
      if (dataTable.Rows.Count == 0)
        return 0;
      Decimal d = new Decimal(0);
      foreach (DataRow row in dataTable.Rows)
        d += Convert.ToDecimal(row[1], CultureInfo.InvariantCulture) * (Decimal) Convert.ToInt32(row[0]);
      return Convert.ToInt32(d);
    }

    public Pay getLastPay()
    {
      DataTable dataTable = this.sx.ExecuteGetData("select id,pay_id,time,user_code,rawmoney,servicemoney,timemoney,offprice,vatprice,money,paytype,area_code,table_code,item_codes,item_counts,note,del from pays where id=(select max(id) from pays);");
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
      DataTable dataTable = this.sx.ExecuteGetData("select code,time,slast,sin,sout,ssell,shave,snote from storetrans where code=" + c + " order by id desc limit 1;");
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

    public Log[] getLogs(string c)
    {
      DataTable dataTable = this.sx.ExecuteGetData("select id,time,type,content,user from logs" + c + ";");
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
      n = this.ExecuteGetInt("select count() from logs where " + c + " and (type=0 or type=1);", 0);
      s = this.ExecuteGetInt("select count() from logs where " + c + " and (type=2 or type=3);", 0);
    }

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
      return this.sx.ExecuteGetData("select code,name,unit,category,kind from menuitems where del=0" + (c ? " order by category" : "") + ";");
    }

    public DataTable getMenuItemCNUs(bool c, string n = "")
    {
      string word = n != "" ? "word like '%" + EscapeSql(n) + "%'" : "kind!=3";
      return this.sx.ExecuteGetData("select code,name,unit from menuitems where del=0 and " + (c ? "kind=3" : word) + " order by name;");
    }

    public string getMenuItemCode(string c, bool n = false)
    {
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
      string str1 = "select code,name,unit,price1,price2,price3,kind,category,store,del,tag from menuitems";
      if (n == null)
      {
        string str2 = c == 0 ? "" : " and category=" + c;
        str1 = str1 + " where del=0" + str2 + " order by tag,name;";
      }
      else
        str1 += n;
      DataTable dataTable = this.sx.ExecuteGetData(str1);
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
  }
}
