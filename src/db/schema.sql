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

-- login area: temporary-delete protection (ESTmpSafeRepo), account policy and access policy (ESGlobalSafeRepo), one row each (id 1).
-- The system password is the es_sys_setting key SysPwd (SM3 hash, empty = none set).
CREATE TABLE es_tmp_safe (
  id INT NOT NULL PRIMARY KEY,
  del_tmp_need_pwd TINYINT NOT NULL,
  del_tmp_data_need_pwd TINYINT NOT NULL,
  del_app_need_pwd TINYINT NOT NULL,
  allow_unprotect TINYINT NOT NULL,
  pwd VARCHAR(200) NOT NULL,
  del_pwd_type INT NOT NULL,
  del_pwd VARCHAR(200) NOT NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE es_login_rule (
  id INT NOT NULL PRIMARY KEY,
  err_times_allowed INT NOT NULL,
  awake_automatically TINYINT NOT NULL,
  sleep_minutes INT NOT NULL,
  awake_manually TINYINT NOT NULL,
  pwd_min_len INT NOT NULL,
  pwd_max_day INT NOT NULL,
  pwd_case_mixed TINYINT NOT NULL,
  pwd_num_char_mixed TINYINT NOT NULL,
  pwd_has_special_char TINYINT NOT NULL,
  reset_pwd_by_sms TINYINT NOT NULL,
  pwd_cycle INT NOT NULL,
  chg_pwd_at_fst_login TINYINT NOT NULL,
  pwd_exp_not_login TINYINT NOT NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE es_acl_rule (
  id INT NOT NULL PRIMARY KEY,
  rw_scope INT NOT NULL,
  rw_dept_set INT NOT NULL,
  rw_role_set INT NOT NULL,
  rw_has_design_auth TINYINT NOT NULL,
  dgn_scope INT NOT NULL,
  dgn_dept_set INT NOT NULL,
  exclude_admin TINYINT NOT NULL,
  design_all_user_ids TEXT NULL,
  design_all_view_user_ids TEXT NULL,
  design_all_api_user_ids TEXT NULL
) DEFAULT CHARSET = utf8mb4;
