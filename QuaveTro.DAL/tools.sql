-- Schema of data/tools.tl: DBProvider runs this script when the data file is missing.
create table Area (id integer primary key, parent_id integer, type integer, name nvarchar, zip nvarchar);
create table Option (id integer primary key, user_id int, supplier_id int, type nvarchar, valid_thru nvarchar, stuff_status nvarchar, city nvarchar, state nvarchar, ems_fee nvarchar, express_fee nvarchar, post_fee nvarchar, taobao_nick nvarchar);
create table Package (id integer primary key autoincrement, package_id int, product_line nvarchar, package_name nvarchar, create_time nvarchar, supplier_id int, status int, fileName nvarchar, month nvarchar);
create table Good (list_time nvarchar, ems_fee decimal, express_fee decimal, post_fee decimal, shop_url nvarchar, freight_payer nvarchar, approve_status nvarchar, location_city nvarchar, location_state nvarchar, title nvarchar, stuff_status smallint, type nvarchar, num int, "desc" nvarchar, sale_props nvarchar, input_str nvarchar, input_pids nvarchar, property_alias nvarchar, binds nvarchar, props nvarchar, image nvarchar, price decimal, member_price decimal, name nvarchar, cid int, outer_id nvarchar not null primary key, seller_cids nvarchar, good_status nvarchar, postage_id int, package_id int, delete_flag int, seller_names nvarchar, postage_name nvarchar);
create table UserInfo (EmailName nvarchar not null, Password nvarchar, SafePassword nvarchar, IsRememberPassword bit, IsAutoLogin bit, CreateDate datetime, LastLoginTime datetime, Mac nvarchar, UserId integer primary key autoincrement);
create table TaoBaoItem (detail_url nvarchar, num_iid integer primary key, title nvarchar, type nvarchar, cid integer not null, seller_cids nvarchar, seller_cid_names nvarchar, num integer not null, valid_thru integer not null, list_time nvarchar, delist_time nvarchar, price nvarchar, post_fee nvarchar, express_fee nvarchar, ems_fee nvarchar, freight_payer nvarchar, has_showcase bit not null, approve_status nvarchar, postage_id integer not null, postage_names nvarchar, outer_id nvarchar, banner nvarchar, edit_flag nvarchar, taobao_nick nvarchar, member_price decimal, edited_Field nvarchar);
create table ShopInfo (shop_id integer primary key autoincrement, type nvarchar, is_xinpin int, valid_thru int, location nvarchar, post_fee decimal, express_fee decimal, ems_fee decimal, taobao_nick nvarchar, IsDel bit);
create table TaoBaoSkuInfo (sku_id integer primary key autoincrement, properties nvarchar, price nvarchar, num_iid integer not null);
insert into Area (id, parent_id, type, name, zip) values
(110000, 1, 2, '北京', '100000'),
(310000, 1, 2, '上海', '200000'),
(320000, 1, 2, '江苏省', null),
(330000, 1, 2, '浙江省', null),
(440000, 1, 2, '广东省', null),
(110100, 110000, 3, '北京市', '100000'),
(310100, 310000, 3, '上海市', '200000'),
(320100, 320000, 3, '南京市', '210000'),
(320500, 320000, 3, '苏州市', '215000'),
(330100, 330000, 3, '杭州市', '310000'),
(330200, 330000, 3, '宁波市', '315000'),
(440100, 440000, 3, '广州市', '510000'),
(440300, 440000, 3, '深圳市', '518000');
