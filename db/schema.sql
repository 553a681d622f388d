-- DayCare database (MariaDB)
CREATE TABLE client_group (
   id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
   name VARCHAR(100) NOT NULL,
   type ENUM('Facility', 'Company') NOT NULL DEFAULT 'Facility'
);

CREATE TABLE client (
   id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
   remote_id INT NULL,
   last_name VARCHAR(100) NOT NULL DEFAULT '',
   first_name VARCHAR(100) NOT NULL DEFAULT '',
   middle_name VARCHAR(100) NOT NULL DEFAULT '',
   group_id INT UNSIGNED NOT NULL DEFAULT 0,
   address VARCHAR(255) NOT NULL DEFAULT '',
   phone VARCHAR(50) NOT NULL DEFAULT '',
   transport TINYINT NOT NULL DEFAULT 0,
   deleted TINYINT NOT NULL DEFAULT 0
);

CREATE TABLE adh_audit (
   id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
   name VARCHAR(100) NOT NULL
);

CREATE TABLE adh_audit_client (
   audit_id INT UNSIGNED NOT NULL,
   remote_id INT NOT NULL,
   PRIMARY KEY (audit_id, remote_id)
);

CREATE TABLE app_user (
   login VARCHAR(100) NOT NULL PRIMARY KEY,
   roles VARCHAR(500) NOT NULL DEFAULT '',
   department_roles VARCHAR(500) NOT NULL DEFAULT ''
);

CREATE TABLE user_group (
   login VARCHAR(100) NOT NULL,
   group_id INT UNSIGNED NOT NULL,
   PRIMARY KEY (login, group_id)
);

CREATE TABLE medicaid_provider (
   id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
   name VARCHAR(50) NOT NULL,
   full_name VARCHAR(200) NOT NULL DEFAULT '',
   type_name VARCHAR(50) NOT NULL DEFAULT '',
   provider_type INT NOT NULL
);

CREATE TABLE level_of_care (
   provider_type INT NOT NULL,
   code INT NOT NULL,
   name VARCHAR(100) NOT NULL,
   PRIMARY KEY (provider_type, code)
);

CREATE TABLE adh_client_activity (
   id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
   client_id INT UNSIGNED NOT NULL,
   program_id INT UNSIGNED NOT NULL,
   level_of_care INT NOT NULL DEFAULT 0,
   start_date DATE NOT NULL,
   end_date DATE NULL,
   schedule CHAR(7) NOT NULL DEFAULT '       '
);

CREATE TABLE adh_client_operation (
   id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
   client_id INT UNSIGNED NOT NULL,
   date DATE NOT NULL,
   type VARCHAR(50) NOT NULL
);

CREATE TABLE cancel_reason (
   id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
   code VARCHAR(5) NOT NULL,
   name VARCHAR(100) NOT NULL
);

CREATE TABLE visit (
   id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
   client_id INT UNSIGNED NOT NULL,
   date DATE NOT NULL,
   code VARCHAR(5) NOT NULL,
   status INT NOT NULL DEFAULT 0,
   cancel_reason_id INT UNSIGNED NULL,
   UNIQUE KEY (client_id, date)
);

CREATE TABLE custom_visit (
   client_id INT UNSIGNED NOT NULL,
   date DATE NOT NULL,
   PRIMARY KEY (client_id, date)
);

CREATE TABLE care_record (
   client_id INT UNSIGNED NOT NULL,
   date DATE NOT NULL,
   note TEXT NOT NULL,
   PRIMARY KEY (client_id, date)
);

CREATE TABLE sof (
   id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
   client_id INT UNSIGNED NOT NULL,
   date DATE NOT NULL,
   description VARCHAR(500) NOT NULL DEFAULT ''
);

INSERT INTO medicaid_provider (name, full_name, type_name, provider_type) VALUES
   ('CCSP', 'CCSP - Community Care Services Program', 'Care', 1),
   ('SOURCE', 'SOURCE - Service Options Using Resources in a Community Environment', 'Care', 1);
