-- Schema and seed rows of start.db, the starter database that InfoAdapter copies to data.db on first run.
-- The build makes start.db next to DCMS.exe from this file. DATETIME columns hold 'yyyy-MM-dd HH:mm:ss' text or NULL.
PRAGMA user_version = 21;            -- FormMain.databaseVersion: upgradeDatabase skips the fixes on a new database
CREATE TABLE configs (key TEXT NOT NULL PRIMARY KEY, number INTEGER NOT NULL DEFAULT 0, string TEXT);
CREATE TABLE users (code INTEGER PRIMARY KEY AUTOINCREMENT, user TEXT NOT NULL DEFAULT '', pass TEXT NOT NULL DEFAULT '',
  name TEXT NOT NULL DEFAULT '', phone TEXT NOT NULL DEFAULT '', type INTEGER NOT NULL DEFAULT 0, areas TEXT NOT NULL DEFAULT 'ALL');
CREATE TABLE areas (code INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT NOT NULL DEFAULT '',
  _menuprice INTEGER NOT NULL DEFAULT 0, _serviceprice INTEGER NOT NULL DEFAULT 0, unitmode INTEGER NOT NULL DEFAULT 0);
CREATE TABLE tables (code INTEGER PRIMARY KEY AUTOINCREMENT, area_code INTEGER NOT NULL DEFAULT 0, name TEXT NOT NULL DEFAULT '',
  compo TEXT, timein DATETIME, timeout DATETIME, servicemoney INTEGER NOT NULL DEFAULT 0, timemoney INTEGER NOT NULL DEFAULT 0,
  offprice INTEGER NOT NULL DEFAULT 0, vatprice INTEGER NOT NULL DEFAULT 0, users TEXT, status INTEGER NOT NULL DEFAULT 0,
  customer TEXT, devices TEXT);
CREATE TABLE menuitems (code TEXT NOT NULL PRIMARY KEY, name TEXT NOT NULL DEFAULT '', unit TEXT NOT NULL DEFAULT '',
  price1 INTEGER NOT NULL DEFAULT 0, price2 INTEGER NOT NULL DEFAULT 0, price3 INTEGER NOT NULL DEFAULT 0,
  kind INTEGER NOT NULL DEFAULT 0, category INTEGER NOT NULL DEFAULT 0, store INTEGER NOT NULL DEFAULT 0,
  tag TEXT NOT NULL DEFAULT '', word TEXT NOT NULL DEFAULT '', _offprice INTEGER NOT NULL DEFAULT 0,
  _offgold INTEGER NOT NULL DEFAULT 0, _offcase INTEGER NOT NULL DEFAULT 0, del INTEGER NOT NULL DEFAULT 0, sync INTEGER NOT NULL DEFAULT 0);
CREATE TABLE orderitems (code INTEGER PRIMARY KEY AUTOINCREMENT, table_code INTEGER NOT NULL DEFAULT 0,
  menuitem_code TEXT NOT NULL DEFAULT '', extrainfo TEXT NOT NULL DEFAULT '', price INTEGER NOT NULL DEFAULT 0,
  offprice INTEGER NOT NULL DEFAULT 0, count REAL NOT NULL DEFAULT 0, service REAL NOT NULL DEFAULT 0,
  new REAL NOT NULL DEFAULT 0, accept REAL NOT NULL DEFAULT 0, time DATETIME);
CREATE TABLE pays (id INTEGER PRIMARY KEY AUTOINCREMENT, pay_id INTEGER NOT NULL DEFAULT 0, time DATETIME,
  user_code INTEGER NOT NULL DEFAULT 0, timein DATETIME, rawmoney INTEGER NOT NULL DEFAULT 0,
  servicemoney INTEGER NOT NULL DEFAULT 0, timemoney INTEGER NOT NULL DEFAULT 0, offprice INTEGER NOT NULL DEFAULT 0,
  vatprice INTEGER NOT NULL DEFAULT 0, money INTEGER NOT NULL DEFAULT 0, paytype INTEGER NOT NULL DEFAULT 0,
  area_code INTEGER NOT NULL DEFAULT 0, table_code INTEGER NOT NULL DEFAULT 0, item_codes TEXT NOT NULL DEFAULT '[]',
  item_counts TEXT NOT NULL DEFAULT '[]', guestnum INTEGER NOT NULL DEFAULT 0, note TEXT NOT NULL DEFAULT '',
  printer TEXT NOT NULL DEFAULT '', customer TEXT NOT NULL DEFAULT '', prefer INTEGER NOT NULL DEFAULT 0,
  adiff INTEGER NOT NULL DEFAULT 0, pdiff INTEGER NOT NULL DEFAULT 0, del INTEGER NOT NULL DEFAULT 0,
  sync INTEGER NOT NULL DEFAULT 0, hourprice INTEGER NOT NULL DEFAULT 0, offmoney INTEGER NOT NULL DEFAULT 0,
  item_prices TEXT NOT NULL DEFAULT '[]', item_offs TEXT NOT NULL DEFAULT '[]');
CREATE TABLE logs (id INTEGER PRIMARY KEY AUTOINCREMENT, time DATETIME NOT NULL DEFAULT (datetime('now','localtime')),
  type INTEGER NOT NULL DEFAULT 0, content TEXT NOT NULL DEFAULT '', user INTEGER NOT NULL DEFAULT 0);
CREATE TABLE customers (id INTEGER PRIMARY KEY AUTOINCREMENT, uid TEXT NOT NULL DEFAULT '', name TEXT NOT NULL DEFAULT '',
  gender INTEGER NOT NULL DEFAULT 0, birthday DATETIME, address TEXT NOT NULL DEFAULT '', phone TEXT NOT NULL DEFAULT '',
  email TEXT NOT NULL DEFAULT '', point INTEGER NOT NULL DEFAULT 0, amount INTEGER NOT NULL DEFAULT 0,
  level INTEGER NOT NULL DEFAULT 0, type INTEGER NOT NULL DEFAULT 0, seri TEXT, code TEXT, pin TEXT, expire DATETIME,
  note TEXT NOT NULL DEFAULT '', word TEXT NOT NULL DEFAULT '', del INTEGER NOT NULL DEFAULT 0, sync INTEGER NOT NULL DEFAULT 0);
CREATE TABLE ingredients (id INTEGER PRIMARY KEY AUTOINCREMENT, menuitem_code TEXT NOT NULL DEFAULT '',
  storeitem_code INTEGER NOT NULL DEFAULT 0, amount REAL NOT NULL DEFAULT 0);
CREATE TABLE storeitems (code INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT NOT NULL DEFAULT '', unit TEXT NOT NULL DEFAULT '',
  price INTEGER NOT NULL DEFAULT 0, warnhave REAL NOT NULL DEFAULT 0, shave REAL NOT NULL DEFAULT 0,
  sin REAL NOT NULL DEFAULT 0, sout REAL NOT NULL DEFAULT 0, ssell REAL NOT NULL DEFAULT 0,
  sioaccess TEXT NOT NULL DEFAULT '', del INTEGER NOT NULL DEFAULT 0, sync INTEGER NOT NULL DEFAULT 0);
CREATE TABLE storetrans (id INTEGER PRIMARY KEY AUTOINCREMENT, code INTEGER NOT NULL DEFAULT 0,
  time DATETIME NOT NULL DEFAULT (datetime('now','localtime')), slast REAL NOT NULL DEFAULT 0, sin REAL NOT NULL DEFAULT 0,
  sout REAL NOT NULL DEFAULT 0, ssell REAL NOT NULL DEFAULT 0, shave REAL NOT NULL DEFAULT 0, snote TEXT NOT NULL DEFAULT '');
CREATE TABLE moneys (id INTEGER PRIMARY KEY AUTOINCREMENT, type INTEGER NOT NULL DEFAULT 0, subtype INTEGER NOT NULL DEFAULT 0,
  money INTEGER NOT NULL DEFAULT 0, comment TEXT NOT NULL DEFAULT '', time DATETIME NOT NULL DEFAULT (datetime('now','localtime')),
  user_code INTEGER NOT NULL DEFAULT 0, orgid INTEGER NOT NULL DEFAULT 0, del INTEGER NOT NULL DEFAULT 0, sync INTEGER NOT NULL DEFAULT 0);
CREATE TABLE moneytypes (id INTEGER PRIMARY KEY AUTOINCREMENT, type INTEGER NOT NULL DEFAULT 0, name TEXT NOT NULL DEFAULT '',
  del INTEGER NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS combo (menuid TEXT NOT NULL, mamoncon TEXT NOT NULL, tenmoncon TEXT NOT NULL DEFAULT '',
  soluong INTEGER NOT NULL DEFAULT 1, donvi TEXT NOT NULL DEFAULT '');   -- column ORDER matters (positional insert)
CREATE INDEX idx_orderitems_table ON orderitems(table_code);
CREATE INDEX idx_pays_time ON pays(time);
CREATE INDEX idx_storetrans_code ON storetrans(code, id);
CREATE INDEX idx_ingredients_menu ON ingredients(menuitem_code);
CREATE INDEX idx_moneys_org ON moneys(orgid, subtype);

BEGIN;
INSERT INTO users (code,user,pass,name,phone,type,areas) VALUES (1,'admin','admin','Admin','',1,'ALL');
INSERT INTO areas (code,name,unitmode) VALUES (1,'Khu A',0);
INSERT INTO tables (area_code,name) VALUES (1,'1'),(1,'2'),(1,'3'),(1,'4'),(1,'5'),(1,'6'),(1,'7'),(1,'8');
INSERT INTO moneytypes (id,type,name) VALUES (1,1,'Khách mua nợ');
INSERT INTO moneytypes (id,type,name) VALUES (4,0,'Khách trả nợ');
INSERT INTO moneytypes (id,type,name) VALUES (7,0,'Quán mua nợ');
INSERT INTO moneytypes (id,type,name) VALUES (16,1,'Quán trả nợ');
INSERT INTO moneytypes (id,type,name) VALUES (18,1,'Nhập kho');
INSERT INTO moneytypes (id,type,name) VALUES (19,0,'Xuất kho');
INSERT INTO configs (key,number,string) VALUES ('statusmode',1,NULL);
INSERT INTO configs (key,number,string) VALUES ('StartHour',0,NULL);
INSERT INTO configs (key,number,string) VALUES ('GoldHour_1',0,'00:00-00:00');
INSERT INTO configs (key,number,string) VALUES ('GoldHour_2',0,'00:00-00:00');
INSERT INTO configs (key,number,string) VALUES ('HourHour_1',0,'00:00-00:00');
INSERT INTO configs (key,number,string) VALUES ('HourHour_2',0,'00:00-00:00');
INSERT INTO configs (key,number,string) VALUES ('Customer_1',0,'Hạng 1');
INSERT INTO configs (key,number,string) VALUES ('Customer_2',0,'Hạng 2');
INSERT INTO configs (key,number,string) VALUES ('Customer_3',0,'Hạng 3');
INSERT INTO configs (key,number,string) VALUES ('Customer_4',0,'Hạng 4');
INSERT INTO configs (key,number,string) VALUES ('Customer_5',0,'Hạng 5');
INSERT INTO configs (key,number,string) VALUES ('Levelup_1',0,NULL);
INSERT INTO configs (key,number,string) VALUES ('Levelup_2',0,NULL);
INSERT INTO configs (key,number,string) VALUES ('Levelup_3',0,NULL);
INSERT INTO configs (key,number,string) VALUES ('Levelup_4',0,NULL);
INSERT INTO configs (key,number,string) VALUES ('Levelup_5',0,NULL);
INSERT INTO configs (key,number,string) VALUES ('intem_checked',0,NULL);
INSERT INTO configs (key,number,string) VALUES ('Loyalty_N',10000,NULL);
INSERT INTO configs (key,number,string) VALUES ('Loyalty_E',1000,NULL);
INSERT INTO configs (key,number,string) VALUES ('menucategorys',0,'Cà phê|Lipton - Trà|Nước đóng chai|Nước hộp lon|Sinh tố|Điểm tâm|Hải sản|Thứ khác|');
INSERT INTO configs (key,number,string) VALUES ('MenuItemExtra',1,'Ít|Nhiều|Không|Có|Đá|Sữa|Đường|Gừng|Nóng|Lạnh|Ngọt|Chua');
COMMIT;
