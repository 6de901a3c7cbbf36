-- Database schema (MariaDB). Table and column names are plain names chosen for the data layer,
-- except UDicValue / DicID, which the code names (MainForm.cs: the RadarId feature row).

-- System settings as key/value rows (ESSysSettingRepo).
CREATE TABLE es_sys_setting (
  setting_key VARCHAR(100) NOT NULL PRIMARY KEY,
  setting_value TEXT NOT NULL
) DEFAULT CHARSET = utf8mb4;

-- System log (ESSysLogRepo).
CREATE TABLE es_sys_log (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  log_time DATETIME NOT NULL,
  app_no INT NOT NULL,
  log_type INT NOT NULL,
  source VARCHAR(500) NOT NULL,
  detail TEXT NOT NULL,
  extra VARCHAR(500) NOT NULL,
  KEY ix_es_sys_log_time (log_time)
) DEFAULT CHARSET = utf8mb4;

-- Dictionary values read with SelectTable(table, "DicID='...'"), value in field 0.
CREATE TABLE UDicValue (
  DicValue VARCHAR(500) NOT NULL,
  DicID VARCHAR(100) NOT NULL PRIMARY KEY
) DEFAULT CHARSET = utf8mb4;

-- sync (issue 7): sync settings of application databases (ESSyncSettingRepo), the distribution servers, the sub
-- servers a main database knows (added by the main sync server) and their subscribed scopes (sub_server_id 0: a sub
-- database's own scopes).
CREATE TABLE es_dist_server (
  dist_server_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  dist_server_name VARCHAR(100) NOT NULL UNIQUE,
  dist_server_ip VARCHAR(100) NOT NULL,
  dist_server_port INT NOT NULL,
  win_login VARCHAR(100) NOT NULL,
  win_pwd VARCHAR(500) NOT NULL,
  root_path VARCHAR(500) NOT NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE es_sync_setting (
  sync_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  db VARCHAR(100) NOT NULL UNIQUE,
  use_sync TINYINT NOT NULL,
  sync_role INT NOT NULL,
  listen_port INT NOT NULL,
  main_server_ip VARCHAR(100) NOT NULL,
  main_server_port INT NOT NULL,
  sub_server_name VARCHAR(100) NOT NULL,
  sub_server_no VARCHAR(4) NOT NULL,
  dist_server_id INT NOT NULL,
  schedule TEXT NOT NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE es_sync_sub_server (
  sub_server_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  sync_id INT NOT NULL,
  sub_server_no VARCHAR(4) NOT NULL,
  sub_server_name VARCHAR(100) NOT NULL,
  KEY ix_es_sync_sub_server_sync (sync_id)
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE es_subscribe_scope (
  ss_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  sync_id INT NOT NULL,
  sub_server_id INT NOT NULL,
  rt_id VARCHAR(50) NOT NULL,
  rt_name VARCHAR(200) NOT NULL,
  filter_spec TEXT NOT NULL,
  filter_desc TEXT NOT NULL,
  direction INT NOT NULL,
  KEY ix_es_subscribe_scope_sync (sync_id)
) DEFAULT CHARSET = utf8mb4;

-- Templates of an application database and their fields (cTmpRepo: the scope picker; cExpressionWrapper: the
-- operands of a scope filter, data_type an Enum_ExpDataType value).
CREATE TABLE es_tmp (
  rt_id VARCHAR(50) NOT NULL PRIMARY KEY,
  rt_no VARCHAR(50) NOT NULL,
  rt_name VARCHAR(200) NOT NULL,
  path VARCHAR(500) NOT NULL,
  class_full_name VARCHAR(500) NOT NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE es_tmp_field (
  rt_id VARCHAR(50) NOT NULL,
  field_name VARCHAR(100) NOT NULL,
  data_type INT NOT NULL,
  PRIMARY KEY (rt_id, field_name)
) DEFAULT CHARSET = utf8mb4;
