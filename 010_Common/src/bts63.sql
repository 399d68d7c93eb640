-- The server database `bts63` in its plainest form: the tables and columns that the client's SQL
-- (MySql.cs, MySqlHelper9.cs, the history view's queries) reads, for MariaDB from Debian's packages.
--   mysql -u root < 010_Common/src/bts63.sql
-- A channel is named by dev_uid (ValueValidate.MakeDevUid of device type and ID), unit_id and
-- chl_id; a test on it by test_id. The server keeps finished tests in history tables named after
-- the base table with a suffix (h_test<suffix>, h_bts612_chlmap<suffix>, bts_dfdata_finish<suffix>,
-- h_bts85_step<suffix>, h_log_mid<suffix>, dbc<suffix>), each laid out as its base table here.
-- ChlBoxMacBind and tempbox_config_xml are made by the client itself (CREATE TABLE IF NOT EXISTS).

CREATE DATABASE IF NOT EXISTS `bts63` DEFAULT CHARACTER SET utf8;
USE `bts63`;

-- Database version: the newest row tells the client the server version.
CREATE TABLE IF NOT EXISTS `db_ver` (
  `pair_id` INT UNSIGNED NOT NULL AUTO_INCREMENT,
  `version` VARCHAR(64) NOT NULL DEFAULT '',
  `build_version` VARCHAR(64) NOT NULL DEFAULT '',
  PRIMARY KEY (`pair_id`)
) ENGINE=InnoDB;

-- Channels of the devices with their ranges and the test they run.
CREATE TABLE IF NOT EXISTS `channel` (
  `dev_uid` INT UNSIGNED NOT NULL DEFAULT 0,
  `unit_id` TINYINT UNSIGNED NOT NULL DEFAULT 0,
  `chl_id` INT NOT NULL DEFAULT 0,
  `test_id` INT UNSIGNED NOT NULL DEFAULT 0,
  `rng_vol` INT UNSIGNED NOT NULL DEFAULT 0,
  `rng_cur` DOUBLE NOT NULL DEFAULT 0,
  `rng_cur_d` DOUBLE NOT NULL DEFAULT 0,
  PRIMARY KEY (`dev_uid`, `unit_id`, `chl_id`)
) ENGINE=InnoDB;

-- Channel map of the devices: which real channel and which auxiliary channels a channel is.
CREATE TABLE IF NOT EXISTS `bts612_chlmap` (
  `dev_uid` INT UNSIGNED NOT NULL DEFAULT 0,
  `unit_id` TINYINT UNSIGNED NOT NULL DEFAULT 0,
  `chl_id` INT NOT NULL DEFAULT 0,
  `test_id` INT UNSIGNED NOT NULL DEFAULT 0,
  `chl_map_id` INT NOT NULL DEFAULT 0,
  `aux_chl_map_id` INT NOT NULL DEFAULT 0,
  `aux_chl_id` INT NOT NULL DEFAULT 0,
  `real_chl_id` INT NOT NULL DEFAULT 0,
  `chl_type` INT NOT NULL DEFAULT 0,
  `type_id` INT UNSIGNED NOT NULL DEFAULT 0,
  `rng_vol` INT UNSIGNED NOT NULL DEFAULT 0,
  `rng_temp` INT UNSIGNED NOT NULL DEFAULT 0,
  `rng_cur` DOUBLE NOT NULL DEFAULT 0,
  `rng_cur_d` DOUBLE NOT NULL DEFAULT 0,
  `cur_range` VARCHAR(255) NOT NULL DEFAULT '',
  KEY `chl` (`dev_uid`, `unit_id`, `chl_id`, `test_id`)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS `h_bts612_chlmap` LIKE `bts612_chlmap`;

-- Auxiliary channels and their ranges.
CREATE TABLE IF NOT EXISTS `bts612_auxchannel` (
  `dev_uid` INT UNSIGNED NOT NULL DEFAULT 0,
  `unit_id` TINYINT UNSIGNED NOT NULL DEFAULT 0,
  `chl_id` INT NOT NULL DEFAULT 0,
  `aux_chl_map_id` INT NOT NULL DEFAULT 0,
  `chl_type` INT NOT NULL DEFAULT 0,
  `rng_vol` INT UNSIGNED NOT NULL DEFAULT 0,
  `rng_temp` INT UNSIGNED NOT NULL DEFAULT 0,
  KEY `chl` (`dev_uid`, `unit_id`, `chl_id`)
) ENGINE=InnoDB;

-- Versions of the lower machines (XWJ) of a test.
CREATE TABLE IF NOT EXISTS `h_version_xwj` (
  `dev_uid` INT UNSIGNED NOT NULL DEFAULT 0,
  `unit_id` TINYINT UNSIGNED NOT NULL DEFAULT 0,
  `chl_id` INT NOT NULL DEFAULT 0,
  `test_id` INT UNSIGNED NOT NULL DEFAULT 0,
  `cur_range` VARCHAR(255) NOT NULL DEFAULT '',
  KEY `chl` (`dev_uid`, `unit_id`, `chl_id`, `test_id`)
) ENGINE=InnoDB;

-- Tests: one row a test of a channel (running ones in test, finished ones in h_test<suffix>).
CREATE TABLE IF NOT EXISTS `test` (
  `dev_uid` INT UNSIGNED NOT NULL DEFAULT 0,
  `unit_id` TINYINT UNSIGNED NOT NULL DEFAULT 0,
  `chl_id` INT NOT NULL DEFAULT 0,
  `test_id` INT UNSIGNED NOT NULL DEFAULT 0,
  `step_id` INT NOT NULL DEFAULT 0,
  `chl_map_id` INT NOT NULL DEFAULT 0,
  `test_name` VARCHAR(255) NOT NULL DEFAULT '',
  `step_name` VARCHAR(255) NOT NULL DEFAULT '',
  `creator` VARCHAR(255) NOT NULL DEFAULT '',
  `batch_no` VARCHAR(255) NOT NULL DEFAULT '',
  `battery_mass` VARCHAR(64) NOT NULL DEFAULT '',
  `battery_code` VARCHAR(255) NOT NULL DEFAULT '',
  `info` VARCHAR(1024) NOT NULL DEFAULT '',
  `test_guid` VARCHAR(64) NOT NULL DEFAULT '',
  `table_name` VARCHAR(64) NOT NULL DEFAULT '',
  `rng_cur` DOUBLE NOT NULL DEFAULT 0,
  `rng_cur_d` DOUBLE NOT NULL DEFAULT 0,
  `start_time` DATETIME NULL,
  `end_time` DATETIME NULL,
  `rec_num` INT UNSIGNED NOT NULL DEFAULT 0,
  `ndc_path` VARCHAR(1024) NOT NULL DEFAULT '',
  PRIMARY KEY (`dev_uid`, `unit_id`, `chl_id`, `test_id`),
  KEY `battery_code` (`battery_code`)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS `h_test` LIKE `test`;

-- Where a test's rows went: the suffix of its history tables.
CREATE TABLE IF NOT EXISTS `test_table` (
  `dev_uid` INT UNSIGNED NOT NULL DEFAULT 0,
  `unit_id` TINYINT UNSIGNED NOT NULL DEFAULT 0,
  `chl_id` INT NOT NULL DEFAULT 0,
  `test_id` INT UNSIGNED NOT NULL DEFAULT 0,
  `table_name` VARCHAR(64) NOT NULL DEFAULT '',
  PRIMARY KEY (`dev_uid`, `unit_id`, `chl_id`, `test_id`)
) ENGINE=InnoDB;

-- The start data of a test (the newest pair_id counts).
CREATE TABLE IF NOT EXISTS `test_note` (
  `pair_id` INT UNSIGNED NOT NULL AUTO_INCREMENT,
  `dev_uid` INT UNSIGNED NOT NULL DEFAULT 0,
  `unit_id` TINYINT UNSIGNED NOT NULL DEFAULT 0,
  `chl_id` INT NOT NULL DEFAULT 0,
  `test_id` INT UNSIGNED NOT NULL DEFAULT 0,
  `step_id` INT NOT NULL DEFAULT 0,
  `test_name` VARCHAR(255) NOT NULL DEFAULT '',
  `step_name` VARCHAR(255) NOT NULL DEFAULT '',
  `creator` VARCHAR(255) NOT NULL DEFAULT '',
  `batch_no` VARCHAR(255) NOT NULL DEFAULT '',
  `battery_mass` VARCHAR(64) NOT NULL DEFAULT '',
  `battery_code` VARCHAR(255) NOT NULL DEFAULT '',
  `info` VARCHAR(1024) NOT NULL DEFAULT '',
  `test_guid` VARCHAR(64) NOT NULL DEFAULT '',
  `update_time` DATETIME NULL,
  PRIMARY KEY (`pair_id`),
  KEY `chl` (`dev_uid`, `unit_id`, `chl_id`, `test_id`)
) ENGINE=InnoDB;

-- Barcodes of the running tests and of the finished ones.
CREATE TABLE IF NOT EXISTS `barcode_current` (
  `dev_uid` INT UNSIGNED NOT NULL DEFAULT 0,
  `unit_id` TINYINT UNSIGNED NOT NULL DEFAULT 0,
  `chl_id` INT NOT NULL DEFAULT 0,
  `test_id` INT UNSIGNED NOT NULL DEFAULT 0,
  `battery_code` VARCHAR(255) NOT NULL DEFAULT '',
  `creator` VARCHAR(255) NOT NULL DEFAULT '',
  KEY `battery_code` (`battery_code`),
  KEY `chl` (`dev_uid`, `unit_id`, `chl_id`)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS `barcode_history` LIKE `barcode_current`;

-- Steps of a test, as started and as modified while it runs (modify_index counts the changes).
CREATE TABLE IF NOT EXISTS `bts_step_modify` (
  `dev_uid` INT UNSIGNED NOT NULL DEFAULT 0,
  `unit_id` TINYINT UNSIGNED NOT NULL DEFAULT 0,
  `chl_id` INT NOT NULL DEFAULT 0,
  `test_id` INT UNSIGNED NOT NULL DEFAULT 0,
  `modify_index` INT NOT NULL DEFAULT 0,
  `step_id` SMALLINT UNSIGNED NOT NULL DEFAULT 0,
  `step_type` TINYINT UNSIGNED NOT NULL DEFAULT 0,
  `bitmap_data` BLOB,
  `step_data` BLOB,
  KEY `chl` (`dev_uid`, `unit_id`, `chl_id`, `test_id`, `modify_index`)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS `bts613_step` LIKE `bts_step_modify`;
CREATE TABLE IF NOT EXISTS `h_bts613_step` LIKE `bts_step_modify`;

-- Steps of a Plus (85) test: the whole step file as the device got it.
CREATE TABLE IF NOT EXISTS `bts_step_modify85` (
  `dev_uid` INT UNSIGNED NOT NULL DEFAULT 0,
  `unit_id` TINYINT UNSIGNED NOT NULL DEFAULT 0,
  `chl_id` INT NOT NULL DEFAULT 0,
  `test_id` INT UNSIGNED NOT NULL DEFAULT 0,
  `modify_index` INT NOT NULL DEFAULT 0,
  `step_data` MEDIUMBLOB,
  KEY `chl` (`dev_uid`, `chl_id`, `test_id`, `modify_index`)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS `h_bts85_step` LIKE `bts_step_modify85`;

-- The DBC (BMS) data a test sent.
CREATE TABLE IF NOT EXISTS `dbc` (
  `dev_uid` INT UNSIGNED NOT NULL DEFAULT 0,
  `unit_id` TINYINT UNSIGNED NOT NULL DEFAULT 0,
  `chl_id` INT NOT NULL DEFAULT 0,
  `test_id` INT UNSIGNED NOT NULL DEFAULT 0,
  `modify_index` INT NOT NULL DEFAULT 0,
  `dbc_data` MEDIUMBLOB,
  KEY `chl` (`dev_uid`, `unit_id`, `chl_id`, `test_id`, `modify_index`)
) ENGINE=InnoDB;

-- Tests whose data download has finished, with the event they ended with (Common.Port).
CREATE TABLE IF NOT EXISTS `bts_dfdata_finish` (
  `dev_uid` INT UNSIGNED NOT NULL DEFAULT 0,
  `unit_id` TINYINT UNSIGNED NOT NULL DEFAULT 0,
  `chl_id` INT NOT NULL DEFAULT 0,
  `test_id` INT UNSIGNED NOT NULL DEFAULT 0,
  `finish_status` INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`dev_uid`, `unit_id`, `chl_id`, `test_id`)
) ENGINE=InnoDB;

-- Values the middle machine logged for a test's steps.
CREATE TABLE IF NOT EXISTS `h_log_mid` (
  `dev_uid` INT UNSIGNED NOT NULL DEFAULT 0,
  `unit_id` TINYINT UNSIGNED NOT NULL DEFAULT 0,
  `chl_id` INT NOT NULL DEFAULT 0,
  `test_id` INT UNSIGNED NOT NULL DEFAULT 0,
  `step_id` INT NOT NULL DEFAULT 0,
  `test_vol` INT NOT NULL DEFAULT 0,
  `test_cur` INT NOT NULL DEFAULT 0,
  `test_ir` INT UNSIGNED NOT NULL DEFAULT 0,
  `test_engchg` BIGINT UNSIGNED NOT NULL DEFAULT 0,
  `test_engdchg` BIGINT UNSIGNED NOT NULL DEFAULT 0,
  KEY `chl` (`dev_uid`, `unit_id`, `chl_id`, `test_id`)
) ENGINE=InnoDB;

-- The logs the middle machine raised for the channels of the types from 27 on (the channel a running number, no
-- unit): the log code, when, and the values it reported.
CREATE TABLE IF NOT EXISTS `log_mid85` (
  `log_seq_id` INT UNSIGNED NOT NULL AUTO_INCREMENT,
  `dev_uid` INT UNSIGNED NOT NULL DEFAULT 0,
  `chl_id` INT NOT NULL DEFAULT 0,
  `test_id` INT UNSIGNED NOT NULL DEFAULT 0,
  `step_id` INT NOT NULL DEFAULT 0,
  `log_code` INT UNSIGNED NOT NULL DEFAULT 0,
  `test_atime` DATETIME NULL,
  `value1` BIGINT UNSIGNED NOT NULL DEFAULT 0,
  `value2` BIGINT UNSIGNED NOT NULL DEFAULT 0,
  `value3` BIGINT UNSIGNED NOT NULL DEFAULT 0,
  `value4` BIGINT UNSIGNED NOT NULL DEFAULT 0,
  `value5` BIGINT UNSIGNED NOT NULL DEFAULT 0,
  PRIMARY KEY (`log_seq_id`),
  KEY `chl` (`dev_uid`, `chl_id`, `test_id`)
) ENGINE=InnoDB;

-- Channels run in parallel for a test.
CREATE TABLE IF NOT EXISTS `h_multichl` (
  `dev_uid` INT UNSIGNED NOT NULL DEFAULT 0,
  `unit_id` TINYINT UNSIGNED NOT NULL DEFAULT 0,
  `chl_id` INT NOT NULL DEFAULT 0,
  `test_id` INT UNSIGNED NOT NULL DEFAULT 0,
  `mulchl_id` INT NOT NULL DEFAULT 0,
  KEY `chl` (`dev_uid`, `unit_id`, `chl_id`, `test_id`)
) ENGINE=InnoDB;

-- Tests moved from one channel to another (first_test_index names the chain, cur_move_index the move).
CREATE TABLE IF NOT EXISTS `h_bts_step_move` (
  `first_test_index` BIGINT UNSIGNED NOT NULL DEFAULT 0,
  `cur_move_index` INT NOT NULL DEFAULT 0,
  `max_seq_id` INT UNSIGNED NOT NULL DEFAULT 0,
  `dev_uid` INT UNSIGNED NOT NULL DEFAULT 0,
  `unit_id` TINYINT UNSIGNED NOT NULL DEFAULT 0,
  `chl_id` INT NOT NULL DEFAULT 0,
  `test_id` INT UNSIGNED NOT NULL DEFAULT 0,
  `move_dev_uid` INT UNSIGNED NOT NULL DEFAULT 0,
  `move_unit_id` TINYINT UNSIGNED NOT NULL DEFAULT 0,
  `move_chl_id` INT NOT NULL DEFAULT 0,
  `move_test_id` INT UNSIGNED NOT NULL DEFAULT 0,
  KEY `first` (`first_test_index`, `cur_move_index`),
  KEY `move` (`move_dev_uid`, `move_unit_id`, `move_chl_id`, `move_test_id`)
) ENGINE=InnoDB;

-- 9-series devices (MySqlHelper9): middle machines, their units, moves and the database version.
CREATE TABLE IF NOT EXISTS `bts902_dbver` (
  `srvc_nuid` INT UNSIGNED NOT NULL DEFAULT 0,
  `db_ver` VARCHAR(64) NOT NULL DEFAULT ''
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS `bts902_mid` (
  `mid_nuid` INT UNSIGNED NOT NULL DEFAULT 0,
  `mid_dev_id` INT NOT NULL DEFAULT 0,
  `mid_dev_type` INT NOT NULL DEFAULT 0,
  `mid_firm_ware_ver` SMALLINT UNSIGNED NOT NULL DEFAULT 0,
  `mid_hard_ware_ver` SMALLINT UNSIGNED NOT NULL DEFAULT 0,
  `mid_sn` VARCHAR(64) NOT NULL DEFAULT '',
  `mid_dev_ip` VARCHAR(64) NOT NULL DEFAULT '',
  `mid_dev_name` VARCHAR(255) NOT NULL DEFAULT '',
  `mid_status` INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`mid_nuid`)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS `bts902_unit` (
  `unit_nuid` INT UNSIGNED NOT NULL DEFAULT 0,
  `mid_nuid` INT UNSIGNED NOT NULL DEFAULT 0,
  `unit_id` INT UNSIGNED NOT NULL DEFAULT 0,
  `unit_type` SMALLINT UNSIGNED NOT NULL DEFAULT 0,
  `unit_firm_ware_ver` SMALLINT UNSIGNED NOT NULL DEFAULT 0,
  `unit_hard_ware_ver` SMALLINT UNSIGNED NOT NULL DEFAULT 0,
  `unit_range_volt0` DOUBLE NOT NULL DEFAULT 0,
  `unit_range_ccurr0` DOUBLE NOT NULL DEFAULT 0,
  `unit_range_dcurr0` DOUBLE NOT NULL DEFAULT 0,
  PRIMARY KEY (`unit_nuid`)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS `bts902_chl_move` (
  `mid_nuid` INT UNSIGNED NOT NULL DEFAULT 0,
  `unit_nuid` INT UNSIGNED NOT NULL DEFAULT 0,
  `unit_id` INT UNSIGNED NOT NULL DEFAULT 0,
  `chl_phyid` INT UNSIGNED NOT NULL DEFAULT 0,
  `test_id` INT UNSIGNED NOT NULL DEFAULT 0,
  `src_mid_nuid` INT UNSIGNED NOT NULL DEFAULT 0,
  `src_unit_nuid` INT UNSIGNED NOT NULL DEFAULT 0,
  `src_unit_id` INT UNSIGNED NOT NULL DEFAULT 0,
  `src_chl_phyid` INT UNSIGNED NOT NULL DEFAULT 0,
  `src_test_id` INT UNSIGNED NOT NULL DEFAULT 0,
  `desc_mid_nuid` INT UNSIGNED NOT NULL DEFAULT 0,
  `desc_unit_nuid` INT UNSIGNED NOT NULL DEFAULT 0,
  `desc_unit_id` INT UNSIGNED NOT NULL DEFAULT 0,
  `desc_chl_phyid` INT UNSIGNED NOT NULL DEFAULT 0,
  `desc_test_id` INT UNSIGNED NOT NULL DEFAULT 0
) ENGINE=InnoDB;
