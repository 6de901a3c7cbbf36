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
