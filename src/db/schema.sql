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

-- Users and departments (ESDeptRepo, ESUserRepo). The root department has the number '0'.
CREATE TABLE es_dept (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  dept_no VARCHAR(100) NOT NULL,
  name VARCHAR(200) NOT NULL,
  super_id INT NOT NULL DEFAULT 0,
  ord_num INT NOT NULL DEFAULT 0,
  is_org TINYINT(1) NOT NULL DEFAULT 0,
  is_outer TINYINT(1) NOT NULL DEFAULT 0,
  UNIQUE KEY ux_es_dept_no (dept_no)
) DEFAULT CHARSET = utf8mb4;
INSERT INTO es_dept (id, dept_no, name, super_id, ord_num) VALUES (1, '0', '', 0, 1);

CREATE TABLE es_user (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  dept_id INT NOT NULL DEFAULT 0,
  login VARCHAR(100) NOT NULL,
  name VARCHAR(100) NOT NULL,
  disp_name VARCHAR(100) NOT NULL DEFAULT '',
  first_name VARCHAR(100) NOT NULL DEFAULT '',
  last_name VARCHAR(100) NOT NULL DEFAULT '',
  email VARCHAR(200) NOT NULL DEFAULT '',
  mobile_phone VARCHAR(50) NOT NULL DEFAULT '',
  wx_account VARCHAR(100) NOT NULL DEFAULT '',
  wx_user_id VARCHAR(100) NOT NULL DEFAULT '',
  ding_user_id VARCHAR(100) NOT NULL DEFAULT '',
  fs_user_id VARCHAR(100) NOT NULL DEFAULT '',
  ip_list TEXT NOT NULL,
  mac_list TEXT NOT NULL,
  acc_state INT NOT NULL DEFAULT 0,
  pwd_no_change TINYINT(1) NOT NULL DEFAULT 0,
  syn_login TINYINT(1) NOT NULL DEFAULT 0,
  exit_on_new_login TINYINT(1) NOT NULL DEFAULT 0,
  no_agent TINYINT(1) NOT NULL DEFAULT 0,
  sms_verify TINYINT(1) NOT NULL DEFAULT 0,
  email_verify TINYINT(1) NOT NULL DEFAULT 0,
  link_id INT NOT NULL DEFAULT 0,
  role_names VARCHAR(500) NOT NULL DEFAULT '',
  u_type INT NOT NULL DEFAULT 0,
  pass_word VARCHAR(100) NOT NULL DEFAULT '',
  UNIQUE KEY ux_es_user_login (login)
) DEFAULT CHARSET = utf8mb4;

-- Departments linked to applications.
CREATE TABLE es_dept_app (
  dept_id INT NOT NULL,
  app_id INT NOT NULL,
  PRIMARY KEY (dept_id, app_id)
) DEFAULT CHARSET = utf8mb4;

-- Applications area (issue 5): the applications (ESApplicationRepo) and the company information (ESHomeRepo, one row id 1).
CREATE TABLE es_application (
  app_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  app_name VARCHAR(100) NOT NULL,
  alias VARCHAR(100) NOT NULL,
  db VARCHAR(100) NOT NULL,
  db_path VARCHAR(500) NOT NULL,
  icon LONGBLOB NULL,
  max_un INT NOT NULL,
  multi_pwd TINYINT NOT NULL,
  cre_time DATETIME NOT NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE es_home (
  id INT NOT NULL PRIMARY KEY,
  company_name VARCHAR(200) NOT NULL,
  address VARCHAR(500) NOT NULL,
  zip VARCHAR(20) NOT NULL,
  tel VARCHAR(50) NOT NULL,
  fax VARCHAR(50) NOT NULL,
  email VARCHAR(200) NOT NULL,
  web_url VARCHAR(500) NOT NULL,
  bank_name VARCHAR(200) NOT NULL,
  bank_account VARCHAR(100) NOT NULL,
  tax_no VARCHAR(100) NOT NULL,
  j_person VARCHAR(100) NOT NULL,
  acct_month INT NOT NULL,
  acct_day INT NOT NULL,
  acct_time INT NOT NULL,
  use_sms TINYINT NOT NULL,
  use_smtp TINYINT NOT NULL,
  acct_month_type INT NOT NULL DEFAULT 0
) DEFAULT CHARSET = utf8mb4;

-- plans (issue 6): scheduled tasks, among them the backup and log-backup plans (ESBKPlanRepo, ESLogBKPlanRepo, ESAutoTaskRepo),
-- with their schedule (ESSchedule), and the task run log (ESAutoTaskRepo.GetTaskScheLog).
CREATE TABLE es_auto_task (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  task_type INT NOT NULL,
  task_name VARCHAR(200) NOT NULL,
  enable TINYINT NOT NULL DEFAULT 1,
  last_time DATETIME NULL,
  path VARCHAR(500) NOT NULL DEFAULT '',
  file_path VARCHAR(500) NOT NULL DEFAULT '',
  app_ids VARCHAR(1000) NOT NULL DEFAULT '',
  del_old TINYINT NOT NULL DEFAULT 0,
  del_num INT NOT NULL DEFAULT 0,
  del_unit INT NOT NULL DEFAULT 0,
  bk_nfs_file TINYINT NOT NULL DEFAULT 0,
  clear_log TINYINT NOT NULL DEFAULT 0,
  log_scope INT NOT NULL DEFAULT 0,
  cycle INT NOT NULL DEFAULT 0,
  cycle_num INT NOT NULL DEFAULT 1,
  wks VARCHAR(7) NOT NULL DEFAULT '',
  month_day INT NOT NULL DEFAULT 1,
  months VARCHAR(20) NOT NULL DEFAULT '',
  times_one_day INT NOT NULL DEFAULT 1,
  start_time DATETIME NULL,
  end_time DATETIME NULL,
  interval_num INT NOT NULL DEFAULT 0,
  val_unit INT NOT NULL DEFAULT 0,
  times INT NOT NULL DEFAULT 0,
  KEY ix_es_auto_task_type (task_type)
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE es_task_sche_log (
  sch_no INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  task_id INT NOT NULL DEFAULT 0,
  task_name VARCHAR(200) NOT NULL,
  task_type INT NOT NULL,
  state INT NOT NULL,
  msg VARCHAR(1000) NOT NULL DEFAULT '',
  app_name VARCHAR(500) NOT NULL DEFAULT '',
  p_time DATETIME NOT NULL,
  KEY ix_es_task_sche_log_time (p_time)
) DEFAULT CHARSET = utf8mb4;

-- The folders of applications on NFS file servers (NFSFolderRepo; read in an application's database); use_for 1: the application's files.
CREATE TABLE es_nfs_folder (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  app_id INT NOT NULL,
  server_id INT NOT NULL,
  server_name VARCHAR(200) NOT NULL,
  ip VARCHAR(100) NOT NULL,
  port INT NOT NULL,
  win_user VARCHAR(100) NOT NULL DEFAULT '',
  win_user_pwd VARCHAR(200) NOT NULL DEFAULT '',
  folder_name VARCHAR(200) NOT NULL,
  path VARCHAR(500) NOT NULL,
  use_for INT NOT NULL DEFAULT 1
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

-- Services area: the mail queue (ESMailQ; state 0 waiting, 1 sent, 2 failed) and the SMS service
-- settings (ESSmsSettingRepo, one row). The other service settings are es_sys_setting keys.
CREATE TABLE es_mail_q (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  app_id INT NOT NULL DEFAULT 0,
  state INT NOT NULL DEFAULT 0,
  mail_from VARCHAR(200) NOT NULL DEFAULT '',
  mail_to VARCHAR(1000) NOT NULL DEFAULT '',
  subject VARCHAR(500) NOT NULL DEFAULT '',
  body TEXT NOT NULL DEFAULT '',
  create_time DATETIME NOT NULL,
  send_time DATETIME NULL,
  err_desc VARCHAR(1000) NOT NULL DEFAULT '',
  KEY ix_es_mail_q_state (state, create_time)
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE es_sms_setting (
  id INT NOT NULL PRIMARY KEY,
  if_use TINYINT NOT NULL DEFAULT 0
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

-- Logs area: SMS queue, IM queue, users' sessions (also the login log and the login statistics).
-- SMS queue (ESSmsQ); state: CESEnum_SmState (1 waiting, 2 sent, 3 failed, 4 received).
CREATE TABLE es_sms (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  state INT NOT NULL,
  user_name VARCHAR(100) NOT NULL DEFAULT '',
  mobile_phone VARCHAR(50) NOT NULL,
  sm_text TEXT NOT NULL,
  create_time DATETIME NOT NULL,
  send_time DATETIME NULL,
  err_desc VARCHAR(500) NOT NULL DEFAULT ''
) DEFAULT CHARSET = utf8mb4;

-- IM queue (ImQuery); state: CESEnum_ImQSendState (1 waiting, 2 sent, 3 failed); target: CESEnum_ImQTarget (1 normal, 2 WeChat).
CREATE TABLE es_im_queue (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  state INT NOT NULL,
  target INT NOT NULL,
  sender VARCHAR(100) NOT NULL DEFAULT '',
  receiver VARCHAR(100) NOT NULL DEFAULT '',
  content TEXT NOT NULL,
  create_time DATETIME NOT NULL,
  send_time DATETIME NULL,
  KEY ix_es_im_queue_time (create_time)
) DEFAULT CHARSET = utf8mb4;

-- Users' sessions in the applications (ESSessionRepo, LoginSession, ESLoginStatsRepo); open while end_time is NULL.
CREATE TABLE es_session (
  id VARCHAR(64) NOT NULL PRIMARY KEY,
  app_id INT NOT NULL,
  db VARCHAR(100) NOT NULL DEFAULT '',
  app_name VARCHAR(200) NOT NULL DEFAULT '',
  user_name VARCHAR(100) NOT NULL DEFAULT '',
  begin_time DATETIME NOT NULL,
  last_act_time DATETIME NOT NULL,
  end_time DATETIME NULL,
  login_type VARCHAR(100) NOT NULL DEFAULT '',
  computer VARCHAR(100) NOT NULL DEFAULT '',
  ip VARCHAR(50) NOT NULL DEFAULT '',
  server_name VARCHAR(100) NOT NULL DEFAULT ''
) DEFAULT CHARSET = utf8mb4;

-- AI model and Coze parameters (ESAiModelParamRepo, ESAiCozeParamRepo).
CREATE TABLE es_ai_model_param (
  id VARCHAR(36) NOT NULL PRIMARY KEY,
  name VARCHAR(200) NOT NULL,
  model_name VARCHAR(200) NOT NULL,
  base_url VARCHAR(500) NOT NULL,
  api_key VARCHAR(500) NOT NULL,
  api_id VARCHAR(200) NOT NULL,
  is_default TINYINT NOT NULL DEFAULT 0,
  builtin_id VARCHAR(36) NOT NULL DEFAULT ''
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE es_ai_coze_param (
  bot_id VARCHAR(100) NOT NULL PRIMARY KEY,
  name VARCHAR(200) NOT NULL,
  pat VARCHAR(500) NOT NULL
) DEFAULT CHARSET = utf8mb4;
