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
