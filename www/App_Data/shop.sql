-- 商城数据库（SQLite）：代码读写的全部表和列。
-- 布尔列写作 BOOLEAN，时间列写作 TEXT（代码以文本写入）。

create table DB_Shopconfig (shoppage INTEGER default 12, shopwidth1 INTEGER default 300, shopheight1 INTEGER default 300, modelid INTEGER default 1);
insert into DB_Shopconfig default values;

-- 游客购物车编号计数器
create table DB_Temp (tempid INTEGER default 0);
insert into DB_Temp default values;

create table DB_Productclass (classid INTEGER primary key, classname TEXT default '', parentid INTEGER default 0, classpic TEXT default '', classorder INTEGER default 0, visible BOOLEAN default true);

-- 产品属性取值：shuxinid 为属性序号，对应 DB_Shoppro.parameter_1..parameter_7
create table DB_Shuxinvalue (shuxinvalueid INTEGER primary key, shuxinid INTEGER default 0, shuxinname TEXT default '', shuxinorder INTEGER default 0);

-- protype：0 手机，1 配件；para_1..para_9：0/1 是否支持，para_01..para_09 为说明
create table DB_Shoppro (proid INTEGER primary key, typeid INTEGER default 0, protype INTEGER default 0, proname TEXT default '', procode TEXT default '', propinpai INTEGER default 0,
  procontent TEXT default '', procontenten TEXT default '', promsg TEXT default '', prokey TEXT default '', promark TEXT default '',
  proprice1 INTEGER default 0, proprice4 INTEGER default 0, proscore1 INTEGER default 0, propic1 TEXT default '', propic2 TEXT default '',
  proweight1 TEXT default '', proweight2 TEXT default '', clicks INTEGER default 0, proorder INTEGER default 0, languages INTEGER default 1,
  visible BOOLEAN default true, proisshow BOOLEAN default true, proisp BOOLEAN default true, iscuxao BOOLEAN default false, proisnew1 BOOLEAN default false, proisnew2 BOOLEAN default false,
  parameter_1 INTEGER default 0, parameter_2 INTEGER default 0, parameter_3 INTEGER default 0, parameter_4 INTEGER default 0, parameter_5 INTEGER default 0, parameter_6 INTEGER default 0, parameter_7 INTEGER default 0,
  para_1 INTEGER default 0, para_2 INTEGER default 0, para_3 INTEGER default 0, para_4 INTEGER default 0, para_5 INTEGER default 0, para_6 INTEGER default 0, para_7 INTEGER default 0, para_8 INTEGER default 0, para_9 INTEGER default 0,
  para_01 TEXT default '', para_02 TEXT default '', para_03 TEXT default '', para_04 TEXT default '', para_05 TEXT default '', para_06 TEXT default '', para_07 TEXT default '', para_08 TEXT default '', para_09 TEXT default '');

create table DB_Spe (speid INTEGER primary key, proid INTEGER default 0, spename TEXT default '', speprice INTEGER default 0);
create table DB_Shoppic (picid INTEGER primary key, proid INTEGER default 0, picurl TEXT default '', content TEXT default '');
create table DB_Flash (flashid INTEGER primary key, modelid INTEGER default 1, flashpic TEXT default '', flashurl TEXT default '');

create table DB_Newsclass (classid INTEGER primary key, classname TEXT default '', classcontent TEXT default '', parentid INTEGER default 0);
create table DB_News (newsid INTEGER primary key, typeid INTEGER default 0, newsname TEXT default '', newscontent TEXT default '', author TEXT default '', updatetime TEXT default '',
  newsorder INTEGER default 0, languages INTEGER default 1, visible BOOLEAN default true, isnew BOOLEAN default true);

create table DB_Class (classid INTEGER primary key, classname TEXT default '', classcontent TEXT default '', parentid INTEGER default 0);

create table DB_Member (memberid INTEGER primary key, memberlogin TEXT default '', memberpwd TEXT default '', membername TEXT default '', sex TEXT default '',
  tel1 TEXT default '', phone TEXT default '', post TEXT default '', address TEXT default '', email TEXT default '', qq TEXT default '', msn TEXT default '',
  rankid INTEGER default 1, score1 INTEGER default 0, score2 INTEGER default 0, score3 INTEGER default 0, xinprice INTEGER default 0,
  videcode TEXT default '', updatetime TEXT default '', state BOOLEAN default true);
create table DB_Score (scoreid INTEGER primary key, memberid INTEGER default 0, scorename TEXT default '', scoreprice INTEGER default 0, content TEXT default '', updatetime TEXT default '', scoretype INTEGER default 0);

-- 购物车：flag 为 true 时已转入订单 orderid
create table DB_Car (carid INTEGER primary key, productid INTEGER default 0, memberid INTEGER default 0, temp INTEGER default 0, orderid INTEGER default 0,
  pronum INTEGER default 1, price INTEGER default 0, sumprice INTEGER default 0, score INTEGER default 0, sumscore INTEGER default 0,
  contents TEXT default '', types INTEGER default 0, spe INTEGER default 0, state BOOLEAN default false, flag BOOLEAN default false);

create table DB_Shipping (shippingid INTEGER primary key, shippingname TEXT default '', shippingcontent TEXT default '', shippingpay INTEGER default 0, flag BOOLEAN default true);
create table DB_Pay (payid INTEGER primary key, payname TEXT default '', payauthor TEXT default '', paycontent TEXT default '', pay INTEGER default 0, flag BOOLEAN default true);
insert into DB_Pay (payname,payauthor,paycontent) values ('银行转账','银行转账','');
insert into DB_Pay (payname,payauthor,paycontent) values ('在线支付','在线支付','');

-- 优惠卡：types 0 抵扣 cards1 元，否则打 cards1 折扣（百分比）；states 1 为已使用
create table DB_Card (cardid INTEGER primary key, cardcode TEXT default '', cardpas TEXT default '', types INTEGER default 0, cards1 INTEGER default 0, states INTEGER default 0, memberid INTEGER default 0);

create table DB_Order (orderid INTEGER primary key, ordercode TEXT default '', memberid INTEGER default 0, pay INTEGER default 0, ship INTEGER default 0, states INTEGER default 0,
  cname TEXT default '', tel TEXT default '', phone TEXT default '', post TEXT default '', address TEXT default '', email TEXT default '', content TEXT default '',
  cname1 TEXT default '', tel1 TEXT default '', phone1 TEXT default '', post1 TEXT default '', address1 TEXT default '', email1 TEXT default '', content1 TEXT default '',
  ordertime TEXT default '', paytime TEXT default '', shiptime TEXT default '', languages INTEGER default 1,
  totalprice INTEGER default 0, cardprice INTEGER default 0, scoreprice INTEGER default 0, cardid INTEGER default 0, orderscore INTEGER default 0);

create table DB_Msgtype (msgtypeid INTEGER primary key, msgtype TEXT default '');
create table DB_Msg (msgid INTEGER primary key, msgtypeid INTEGER default 0, memberid INTEGER default 0, title TEXT default '', content TEXT default '', replay TEXT default '', updatetime TEXT default '');
