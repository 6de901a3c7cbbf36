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
