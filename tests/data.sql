-- Test catalogue for tests/run, loaded after www/App_Data/shop.sql.
update DB_Shopconfig set shoppage=2;
insert into DB_Productclass (classid,classname,parentid,classpic,classorder) values
 (1,'诺基亚',0,'',1),(2,'诺基亚N系列',1,'',1),(3,'三星',0,'',2),
 (267,'报价单',0,'',8),(270,'千元以下',267,'',1),
 (268,'配件',0,'',9),(280,'电池',268,'pei_battery.gif',1),(281,'耳机',268,'pei_ear.gif',2),(282,'蓝牙耳机',281,'',1);
insert into DB_Shuxinvalue (shuxinvalueid,shuxinid,shuxinname) values
 (1,1,'1000-2000元'),(2,2,'直板'),(3,3,'320万像素'),(4,4,'GSM/WCDMA'),(5,5,'64和弦'),(6,6,'1600万色'),(7,7,'Symbian'),(8,3,'无摄像头');
insert into DB_Shoppro (proid,typeid,protype,proname,propinpai,prokey,promark,proprice1,proprice4,proscore1,propic1,propic2,proorder,
  iscuxao,proisnew1,proisnew2,parameter_1,parameter_2,parameter_3,parameter_4,parameter_5,parameter_6,parameter_7,para_1,para_01,para_3,para_03) values
 (101,2,0,'诺基亚N73',1,'中文','电池x2',1999,1899,20,'n73.jpg','n73s.jpg',1,true,false,true,1,2,3,4,5,6,7,1,'蓝牙2.0',1,'支持MP3播放'),
 (102,1,0,'诺基亚6300',1,'英文','电池x1',1500,0,10,'6300.jpg','6300s.jpg',2,false,false,false,1,2,8,4,5,6,7,0,'',0,''),
 (105,1,0,'诺基亚E63',1,'中文','',1200,0,10,'e63.jpg','e63s.jpg',3,false,false,false,0,0,0,0,0,0,0,0,'',0,''),
 (103,3,0,'三星E908',2,'中文','',2300,0,30,'e908.jpg','e908s.jpg',4,false,false,false,0,2,3,0,0,0,0,1,'蓝牙',0,''),
 (104,270,0,'诺基亚2610',1,'','',599,0,0,'','',5,false,false,false,0,0,0,0,0,0,0,0,'',0,''),
 (201,280,1,'诺基亚BL-5C电池',0,'','',50,0,1,'bl5c.jpg','bl5cs.jpg',1,false,true,false,0,0,0,0,0,0,0,0,'',0,''),
 (202,282,1,'蓝牙耳机BH-208',0,'','',199,0,2,'bh208.jpg','bh208s.jpg',2,false,true,false,0,0,0,0,0,0,0,0,'',0,'');
insert into DB_Spe (speid,proid,spename,speprice) values (1,103,'黑色',2300),(2,103,'白色',2400);
insert into DB_Shoppic (proid,picurl,content) values (101,'product/n73_2.jpg','侧面');
insert into DB_Flash (modelid,flashpic,flashurl) values (1,'flash\a.jpg','topic.aspx'),(1,'flash\b.jpg','hotpro.aspx'),(2,'flash\old.jpg','index.aspx');
insert into DB_Newsclass (classid,classname,classcontent,parentid) values (2,'新闻中心','',0),(3,'行业新闻','',2),(4,'公司简介','<p>本店专营正品行货手机。</p>',0);
insert into DB_News (typeid,newsname,newscontent,author,updatetime,newsorder) values
 (3,'诺基亚发布N73音乐版','<p>N73音乐版正式上市。</p>','小编','2026/12/1 10:00:00',1),
 (2,'本店圣诞促销开始','<p>全场九折。</p>','店长','2026/12/2 10:00:00',2);
insert into DB_Class (classid,classname,classcontent,parentid) values (1,'关于我们','<p>手机商城成立于2006年。</p>',0),(5,'联系我们','<p>电话：010-12345678</p>',1);
insert into DB_Shipping (shippingid,shippingname,shippingpay) values (1,'快递',10),(2,'EMS',20);
insert into DB_Card (cardid,cardcode,cardpas,types,cards1) values (1,'CARD001','1234',0,50);
insert into DB_Msgtype (msgtypeid,msgtype) values (1,'咨询'),(2,'建议');
