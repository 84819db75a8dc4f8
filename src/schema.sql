CREATE DATABASE IF NOT EXISTS dat_control;
CREATE USER IF NOT EXISTS 'dat_control'@'localhost' IDENTIFIED BY 'dat_control';
GRANT ALL PRIVILEGES ON dat_control.* TO 'dat_control'@'localhost';
USE dat_control;
CREATE TABLE IF NOT EXISTS plateReg (
	plate VARCHAR(10) PRIMARY KEY,
	model VARCHAR(50),
	color VARCHAR(30),
	wanted TINYINT(1) NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS personReg (
	CPR VARCHAR(11) PRIMARY KEY,
	firstname VARCHAR(50) NULL,
	lastname VARCHAR(50),
	wanted TINYINT(1) NOT NULL DEFAULT 0
);
