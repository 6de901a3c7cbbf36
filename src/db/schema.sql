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
