-- The Sobctdhdh database: run by the PostgreSQL superuser (see README); it starts anew.
DROP DATABASE IF EXISTS sobctdhdh;
DROP ROLE IF EXISTS sobctdhdh;
CREATE ROLE sobctdhdh LOGIN PASSWORD 'sobctdhdh';
CREATE DATABASE sobctdhdh OWNER sobctdhdh;
\c sobctdhdh
SET ROLE sobctdhdh;

CREATE TABLE users (user_name text PRIMARY KEY, password text NOT NULL, df_unit text);
CREATE TABLE messages (sysid text, id text, text text, text2 text, PRIMARY KEY (sysid, id));
CREATE TABLE options (name text PRIMARY KEY, text text, text2 text);
CREATE TABLE reports (sysid text, rep_id text, rep_name text, rep_name2 text, rep_title text, rep_title2 text,
  rep_file text, merge_yn int, PRIMARY KEY (sysid, rep_id));
CREATE TABLE dmkh (ma_kh text PRIMARY KEY, ten_kh text, nh_kh1 text);
CREATE TABLE dmnhkh (ma_nh text PRIMARY KEY, ten_nh text, loai_nh int);
CREATE TABLE dmdvcs (ma_dvcs text PRIMARY KEY, ten_dvcs text);
CREATE TABLE dmvt (ma_vt text PRIMARY KEY, ten_vt text, dvt text);
CREATE TABLE ctdh (ma_dvcs text, so_po text, ma_kh text, ma_vt text, orig_date date, plan_date date,
  so_lan int, status text, so_luong numeric, rcv numeric, rcvd_date date);

CREATE TYPE sobctdhdh_row AS (so_po text, ma_kh text, ten_kh text, ma_vt text, ten_vt text, dvt text,
  orig_date date, plan_date date, so_lan int, status text, so_luong numeric, rcv numeric, rcvd_date date,
  chenh_lech int);

-- Delivery rounds of the orders; dates come as MM/DD/YYYY and an empty argument filters
-- nothing. Refills the session's so_lan_temp with the rounds of the result, in order.
CREATE FUNCTION sobctdhdh(orig_date1 text, orig_date2 text, plan_date1 text, plan_date2 text,
  so_po text, ma_kh text, nh_kh1 text, ma_dvcs text) RETURNS SETOF sobctdhdh_row AS $$
#variable_conflict use_variable
BEGIN
  DROP TABLE IF EXISTS sobctdhdh_temp, so_lan_temp;
  CREATE TEMP TABLE sobctdhdh_temp AS
    SELECT d.so_po, d.ma_kh, k.ten_kh, d.ma_vt, v.ten_vt, v.dvt, d.orig_date, d.plan_date, d.so_lan, d.status,
      d.so_luong, d.rcv, d.rcvd_date, d.rcvd_date - d.plan_date AS chenh_lech
    FROM ctdh d LEFT JOIN dmkh k ON k.ma_kh = d.ma_kh LEFT JOIN dmvt v ON v.ma_vt = d.ma_vt
    WHERE (orig_date1 = '' OR d.orig_date >= to_date(orig_date1, 'MM/DD/YYYY'))
      AND (orig_date2 = '' OR d.orig_date <= to_date(orig_date2, 'MM/DD/YYYY'))
      AND (plan_date1 = '' OR d.plan_date >= to_date(plan_date1, 'MM/DD/YYYY'))
      AND (plan_date2 = '' OR d.plan_date <= to_date(plan_date2, 'MM/DD/YYYY'))
      AND (so_po = '' OR d.so_po = so_po) AND (ma_kh = '' OR d.ma_kh = ma_kh)
      AND (nh_kh1 = '' OR k.nh_kh1 = nh_kh1) AND (ma_dvcs = '' OR d.ma_dvcs = ma_dvcs);
  CREATE TEMP TABLE so_lan_temp AS SELECT DISTINCT t.so_lan FROM sobctdhdh_temp t ORDER BY 1;
  RETURN QUERY SELECT * FROM sobctdhdh_temp;
END $$ LANGUAGE plpgsql;

INSERT INTO users VALUES ('admin', md5('admin'), 'CTY');
INSERT INTO dmdvcs VALUES ('CTY', 'Công ty');
INSERT INTO reports VALUES
  ('Sobctdhdh', '001', 'Mẫu chuẩn', 'Standard', 'BÁO CÁO TIẾN ĐỘ GIAO HÀNG', 'DELIVERY PROGRESS REPORT', 'Sobctdhdh', 1),
  ('Sobctdhdh', '002', 'Mẫu một dòng tiêu đề', 'One header row', 'TIẾN ĐỘ GIAO HÀNG THEO ĐƠN', 'DELIVERY PROGRESS BY ORDER', 'Sobctdhdh2', 0);
INSERT INTO messages VALUES
  ('Sobctdhdh', '000', 'Báo cáo tiến độ giao hàng theo đơn hàng', 'Sales order delivery progress report'),
  ('Sobctdhdh', '001', '&Nhận', '&OK'),
  ('Sobctdhdh', '002', '&Hủy', '&Cancel'),
  ('Sobctdhdh', '003', 'Mẫu báo cáo', 'Template'),
  ('Sobctdhdh', '004', 'Tiêu đề', 'Title'),
  ('Sobctdhdh', '005', 'Ngày đơn hàng', 'Order date'),
  ('Sobctdhdh', '006', 'Ngày kế hoạch', 'Plan date'),
  ('Sobctdhdh', '007', 'Số đơn hàng', 'Order number'),
  ('Sobctdhdh', '008', 'Mã khách hàng', 'Customer'),
  ('Sobctdhdh', '009', 'Nhóm khách hàng 1', 'Customer group 1'),
  ('Sobctdhdh', '010', 'Mã đơn vị', 'Unit'),
  ('Sobctdhdh', '100', 'Điều kiện lọc', 'Filter');
INSERT INTO options VALUES
  ('m_process', 'Đang xử lý...', 'Processing...'),
  ('m_empty', 'Chưa nhập dữ liệu!', 'This field must be filled in!'),
  ('m_login', 'Sai tên hoặc mật khẩu!', 'Wrong user name or password!'),
  ('m_menu0', 'Tìm', 'Find'),
  ('m_menu1', 'Làm mới', 'Refresh'),
  ('m_menu2', 'In', 'Print'),
  ('m_menu3', 'Xem', 'Preview'),
  ('m_menu4', 'Làm mới 4', 'Refresh 4'),
  ('m_menu5', 'Làm mới 5', 'Refresh 5'),
  ('m_menu6', 'Làm mới 6', 'Refresh 6'),
  ('m_menu7', 'Làm mới 7', 'Refresh 7'),
  ('m_menu8', 'Làm mới 8', 'Refresh 8'),
  ('m_menu9', 'Làm mới 9', 'Refresh 9');
