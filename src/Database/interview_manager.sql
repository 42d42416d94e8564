-- DB1 interview_manager (SqlHelper.GetInstance): mariadb interview_manager < interview_manager.sql

CREATE TABLE member (
  m_idx INT NOT NULL AUTO_INCREMENT,
  c_idx INT,
  m_id VARCHAR(100),
  m_pwd VARCHAR(255),
  m_level INT NOT NULL DEFAULT 0,
  m_name VARCHAR(100),
  m_mobile VARCHAR(50),
  m_mail VARCHAR(255),
  m_agree_service TINYINT,
  m_agree_sms TINYINT NOT NULL,
  m_agree_email TINYINT NOT NULL,
  m_visit_count INT NOT NULL DEFAULT 0,
  m_visit_date DATETIME,
  m_resigter_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  m_pwd_last_change DATETIME,
  PRIMARY KEY (m_idx)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE company (
  c_idx INT NOT NULL AUTO_INCREMENT,
  c_name VARCHAR(100),
  c_number VARCHAR(50),
  c_address VARCHAR(255),
  c_serial_number VARCHAR(100),
  c_level INT,
  c_cp_use_cnt INT,
  c_resigter_date DATETIME,
  c_expire_date DATETIME,
  PRIMARY KEY (c_idx)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE coupon (
  cp_serial_number VARCHAR(100),
  cp_published_date DATETIME,
  cp_due_date DATETIME,
  cp_term INT,
  cp_cnt INT,
  cp_event_name VARCHAR(100),
  cp_memo TEXT
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE login_log (
  idx INT NOT NULL AUTO_INCREMENT,
  m_id VARCHAR(100),
  date DATETIME,
  c_idx INT,
  logout_date DATETIME,
  PRIMARY KEY (idx)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE login_result (
  idx INT NOT NULL AUTO_INCREMENT,
  login_id VARCHAR(100),
  login_ip VARCHAR(45),
  login_result TINYINT,
  login_reason INT,
  date DATETIME,
  count_out INT NOT NULL DEFAULT 0,
  PRIMARY KEY (idx)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE applicant (
  ap_idx INT NOT NULL AUTO_INCREMENT,
  f_idx INT,
  c_idx INT,
  ap_site VARCHAR(50),
  ap_title VARCHAR(255),
  ap_name VARCHAR(100),
  ap_phone VARCHAR(50),
  ap_photo VARCHAR(500),
  ap_age INT,
  ap_gender VARCHAR(20),
  ap_career INT,
  ap_hopeSalary VARCHAR(100),
  ap_school VARCHAR(100),
  ap_major VARCHAR(100),
  ap_education VARCHAR(100),
  ap_address VARCHAR(255),
  ap_status VARCHAR(50),
  ap_job_category1 VARCHAR(100),
  ap_job_category2 VARCHAR(100),
  ap_job_category3 VARCHAR(100),
  ap_jidx VARCHAR(20),
  ap_personal_q_info VARCHAR(500),
  ap_ai_result VARCHAR(1000),
  ap_ai_result_check INT NOT NULL DEFAULT 0,
  ap_resume_info VARCHAR(500),
  app_share_company INT,
  ap_filename VARCHAR(500),
  ap_writer VARCHAR(100),
  date DATETIME,
  PRIMARY KEY (ap_idx)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE applicant_direct (
  ap_idx INT NOT NULL AUTO_INCREMENT,
  c_idx INT,
  ap_site VARCHAR(50),
  ap_title VARCHAR(255),
  ap_name VARCHAR(100),
  ap_phone VARCHAR(50),
  ap_age VARCHAR(20),
  ap_gender VARCHAR(20),
  ap_career VARCHAR(20),
  ap_hope_salary VARCHAR(100),
  ap_school VARCHAR(100),
  ap_major VARCHAR(100),
  ap_education VARCHAR(100),
  ap_address VARCHAR(255),
  ap_status VARCHAR(50),
  ap_resume VARCHAR(500),
  ap_personal_q_info VARCHAR(500),
  ap_writer VARCHAR(100),
  date DATETIME NOT NULL,
  PRIMARY KEY (ap_idx)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE final_interview (
  f_idx INT NOT NULL AUTO_INCREMENT,
  i_idx INT,
  c_idx INT,
  f_start_date DATETIME,
  f_end_date DATETIME,
  f_writer VARCHAR(100),
  f_manager VARCHAR(100),
  f_manager_phone VARCHAR(50),
  f_manager_email VARCHAR(255),
  f_report_send INT,
  f_q_list TEXT,
  f_job_step VARCHAR(100),
  f_answer_time INT,
  f_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (f_idx)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE interview (
  i_idx INT NOT NULL AUTO_INCREMENT,
  c_idx INT,
  i_title VARCHAR(255),
  i_ai TINYINT NOT NULL DEFAULT 0,
  i_opportunity TINYINT NOT NULL DEFAULT 0,
  ic_category VARCHAR(100),
  e_idx INT,
  i_question_list VARCHAR(1000),
  i_memo TEXT,
  i_writer VARCHAR(100),
  i_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  i_update_date DATETIME,
  PRIMARY KEY (i_idx)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE interview_category (
  ic_category VARCHAR(100),
  c_idx INT,
  ic_writer VARCHAR(100),
  date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  UNIQUE KEY (ic_category, c_idx)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE elite (
  e_idx INT NOT NULL AUTO_INCREMENT,
  c_idx INT,
  e_category VARCHAR(100),
  e_values VARCHAR(255),
  e_comment TEXT,
  e_writer VARCHAR(100),
  e_rep INT,
  e_date DATETIME,
  e_update_date DATETIME,
  PRIMARY KEY (e_idx)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE question (
  q_idx INT NOT NULL AUTO_INCREMENT,
  qt_category VARCHAR(50),
  q_personal_q_info VARCHAR(500),
  c_idx INT,
  PRIMARY KEY (q_idx)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE job_category (
  jc_category VARCHAR(100),
  jc_step1 INT,
  jc_step2 INT
) DEFAULT CHARSET=utf8mb4;
