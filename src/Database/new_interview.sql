-- DB2 new_interview (SqlHelper.GetInstanceNewApp): mariadb new_interview < new_interview.sql

CREATE TABLE iv_question (
  idx INT NOT NULL AUTO_INCREMENT,
  que_question TEXT,
  com_idx INT,
  job_idx INT,
  que_best_answer TEXT,
  que_type CHAR(1),
  que_wait_time INT,
  que_answer_time INT,
  delyn CHAR(1) NOT NULL DEFAULT 'N',
  que_reg_date DATETIME,
  que_del_date DATETIME,
  PRIMARY KEY (idx)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE iv_job_category (
  idx INT NOT NULL AUTO_INCREMENT,
  job_depth_1 INT,
  job_depth_2 INT,
  job_depth_3 INT,
  job_depth_text VARCHAR(100),
  delyn CHAR(1) NOT NULL DEFAULT 'N',
  PRIMARY KEY (idx)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE iv_company_suggest (
  idx INT NOT NULL AUTO_INCREMENT,
  delyn CHAR(1) NOT NULL DEFAULT 'N',
  PRIMARY KEY (idx)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE iv_company_suggest_applicant (
  idx INT NOT NULL AUTO_INCREMENT,
  sug_idx INT,
  app_idx INT,
  old_ap_idx INT,
  delyn CHAR(1) NOT NULL DEFAULT 'N',
  sug_app_del_date DATETIME,
  PRIMARY KEY (idx)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE config_again_request (
  sug_app_idx INT,
  ag_req_stat CHAR(1),
  ag_req_com CHAR(1),
  ag_req_mode_date DATETIME,
  delyn CHAR(1) NOT NULL DEFAULT 'N'
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE iv_applier (
  idx INT NOT NULL AUTO_INCREMENT,
  mem_idx INT,
  job_idx INT,
  res_idx INT,
  rec_idx INT,
  file_idx_thumb INT,
  app_iv_stat INT,
  app_type CHAR(1),
  app_share INT,
  app_like_count INT,
  app_count INT,
  app_reg_date DATETIME,
  delyn CHAR(1) NOT NULL DEFAULT 'N',
  PRIMARY KEY (idx)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE iv_report_result (
  applier_idx INT,
  que_type CHAR(1),
  repo_process INT,
  repo_analysis TEXT
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE iv_file (
  idx INT NOT NULL AUTO_INCREMENT,
  file_save_name VARCHAR(255),
  file_type CHAR(1),
  PRIMARY KEY (idx)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE iv_member (
  idx INT NOT NULL AUTO_INCREMENT,
  mem_name VARCHAR(100),
  mem_gender VARCHAR(10),
  mem_age INT,
  mem_tel VARCHAR(50),
  mem_email VARCHAR(255),
  mem_pay VARCHAR(100),
  mem_education VARCHAR(100),
  mem_major VARCHAR(100),
  mem_career INT,
  mem_address VARCHAR(255),
  PRIMARY KEY (idx)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE iv_resume (
  idx INT NOT NULL AUTO_INCREMENT,
  mem_idx INT,
  res_title VARCHAR(255),
  res_birth INT,
  res_gender CHAR(1),
  res_tel VARCHAR(50),
  res_email VARCHAR(255),
  res_bohun_yn CHAR(1),
  res_military_type VARCHAR(50),
  res_military_start_date VARCHAR(20),
  res_military_end_date VARCHAR(20),
  res_address VARCHAR(255),
  res_address_detail VARCHAR(255),
  res_address_postcode VARCHAR(10),
  res_intro_contents TEXT,
  res_analysis TEXT,
  delyn CHAR(1) NOT NULL DEFAULT 'N',
  PRIMARY KEY (idx)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE iv_resume_education (
  res_idx INT,
  res_edu_school VARCHAR(100),
  res_edu_school_type VARCHAR(50),
  res_edu_department VARCHAR(100),
  res_edu_score DECIMAL(4,2),
  res_edu_admission VARCHAR(20),
  res_edu_graduate VARCHAR(20),
  res_edu_graduate_type VARCHAR(50),
  delyn CHAR(1) NOT NULL DEFAULT 'N'
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE iv_resume_license (
  res_idx INT,
  res_license_name VARCHAR(100),
  res_license_public_org VARCHAR(100),
  res_license_level VARCHAR(50),
  res_license_obtain_date VARCHAR(20),
  delyn CHAR(1) NOT NULL DEFAULT 'N'
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE iv_resume_language (
  res_idx INT,
  res_language_name VARCHAR(100),
  res_language_score VARCHAR(50),
  res_language_level VARCHAR(50),
  res_language_obtain_date VARCHAR(20),
  delyn CHAR(1) NOT NULL DEFAULT 'N'
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE iv_resume_career (
  res_idx INT,
  res_career_company_name VARCHAR(100),
  res_career_dept VARCHAR(100),
  res_career_join_date VARCHAR(20),
  res_career_leave_date VARCHAR(20),
  res_career_contents TEXT,
  delyn CHAR(1) NOT NULL DEFAULT 'N'
) DEFAULT CHARSET=utf8mb4;

-- report_* tables: the code reads them unordered and relies on the row order, so load their rows in rank order.
CREATE TABLE report_grade (
  a1 DOUBLE,
  a2 DOUBLE,
  a3 DOUBLE,
  a4 DOUBLE
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE report_school (
  a1 INT,
  a2 VARCHAR(100),
  a3 VARCHAR(100)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE report_company (
  a2 VARCHAR(100),
  a3 VARCHAR(100)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE report_language_license (
  a1 VARCHAR(100),
  a2 VARCHAR(100),
  a3 INT
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE report_priority_license (
  a2 VARCHAR(100)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE report_suitability_license (
  a1 VARCHAR(100),
  a2 VARCHAR(100)
) DEFAULT CHARSET=utf8mb4;
