-- MRCATALOGWS database (PostgreSQL 15) standing in for the Oracle HIS/EMR database.
-- Loaded into both databases (EMR and HIS) by db/setup.sh. See shared SCHEMA.md.
-- Rules: unquoted lower-case names; Oracle DATE -> timestamp(0); NUMBER -> integer/numeric; no char(n).
-- Safe to load again: drops what it creates first. Plain SQL (no psql meta-commands).
SET client_min_messages = warning;

DO $$ DECLARE t text; BEGIN
  FOR t IN SELECT tablename FROM pg_tables WHERE schemaname = 'public' LOOP
    EXECUTE format('DROP TABLE IF EXISTS public.%I CASCADE', t);
  END LOOP;
END $$;
DROP SCHEMA IF EXISTS oracompat CASCADE;

-- ---------------------------------------------------------------- Oracle compatibility (Appendix A)
CREATE SCHEMA oracompat;
DO $$ BEGIN
  EXECUTE format('ALTER DATABASE %I SET search_path = "$user", public, oracompat, pg_catalog', current_database());
END $$;
SET search_path = "$user", public, oracompat, pg_catalog;

-- Oracle TO_DATE: timestamp, '' -> NULL, falls back to a plain cast for culture-formatted text
CREATE FUNCTION oracompat.to_date(p_text text, p_fmt text) RETURNS timestamp(0)
LANGUAGE plpgsql STABLE AS $$
BEGIN
  IF p_text IS NULL OR btrim(p_text) = '' THEN RETURN NULL; END IF;
  BEGIN
    RETURN pg_catalog.to_timestamp(p_text, p_fmt)::timestamp(0);
  EXCEPTION WHEN others THEN
    RETURN p_text::timestamp(0);
  END;
END $$;

-- Oracle MONTHS_BETWEEN (numeric, so round(x, 1) works)
CREATE FUNCTION oracompat.months_between(d1 timestamp, d2 timestamp) RETURNS numeric
LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE
    WHEN d1 IS NULL OR d2 IS NULL THEN NULL
    WHEN extract(day FROM d1) = extract(day FROM d2)
      OR (d1::date = (date_trunc('month', d1) + interval '1 month - 1 day')::date
          AND d2::date = (date_trunc('month', d2) + interval '1 month - 1 day')::date)
    THEN ((extract(year FROM d1) - extract(year FROM d2)) * 12 + extract(month FROM d1) - extract(month FROM d2))::numeric
    ELSE ((extract(year FROM d1) - extract(year FROM d2)) * 12 + extract(month FROM d1) - extract(month FROM d2))::numeric
         + ((extract(day FROM d1) - extract(day FROM d2))
            + (extract(epoch FROM d1::time) - extract(epoch FROM d2::time)) / 86400.0) / 31
  END $$;

-- Oracle TRUNC(date): date - date gives whole days
CREATE FUNCTION oracompat.trunc(d timestamp) RETURNS date
LANGUAGE sql IMMUTABLE AS $$ SELECT d::date $$;

-- Oracle stores '' as NULL: installed on every table at the end of this file
CREATE FUNCTION oracompat.empty_string_to_null() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
  NEW := jsonb_populate_record(NEW, coalesce(
           (SELECT jsonb_object_agg(key, NULL) FROM jsonb_each_text(to_jsonb(NEW)) WHERE value = ''),
           '{}'::jsonb));
  RETURN NEW;
END $$;

-- ---------------------------------------------------------------- patients and visits (§2.1-2.5)
-- no NAME column here (S:711 selects b.*, a.name)
CREATE TABLE pat_visit (
  patient_id varchar(20) NOT NULL,
  visit_id integer NOT NULL,
  inp_no varchar(20),
  inp_no_alias varchar(20),
  dept_admission_to varchar(20),
  dept_discharge_from varchar(20),
  admission_date_time timestamp(0) NOT NULL,
  discharge_date_time timestamp(0),
  charge_type varchar(20),
  discharge_disposition varchar(20),
  marital_status varchar(20),
  occupation varchar(40),
  service_agency varchar(100),
  next_of_kin varchar(40),
  relationship varchar(20),
  next_of_kin_addr varchar(100),
  next_of_kin_phone varchar(30),
  diagnosis_date timestamp(0),
  pat_adm_condition varchar(20),
  blood_type varchar(20),
  first_aid_indicator integer,
  medical_pay_way varchar(20),
  alergy_drugs varchar(200),
  hcv_ab_indicator integer,
  hbsag_indicator integer,
  hiv_ab_indicator integer,
  emer_treat_times integer,
  esc_emer_times integer,
  director varchar(20),
  chief_doctor varchar(20),
  attending_doctor varchar(20),
  advanced_studies_doctor varchar(20),
  practice_doctor_of_graduate varchar(20),
  practice_doctor varchar(20),
  doctor_in_charge varchar(20),
  cataloger varchar(20),
  catalog_date timestamp(0),
  mr_quality varchar(20),
  doctor_of_control_quality varchar(20),
  nurse_of_control_quality varchar(20),
  date_of_control_quality timestamp(0),
  mr_doctor_part_status integer,          -- 0 writing, 1 finished, 2 QC, 3 submitted
  mr_nurse_part_status integer,
  mr_back_date_time timestamp(0),         -- signed in
  mr_back_man varchar(20),
  mr_back_date_time1 timestamp(0),        -- second sign-in
  mr_back_man1 varchar(20),
  paper_mr_receive_date timestamp(0),     -- archived
  paper_mr_receiver varchar(20),
  paper_mr_receive_oper_date timestamp(0),
  paper_mr_returner varchar(20),
  paper_mr_offset_days integer,
  pager_mr_firstreceive_time timestamp(0), -- spelled PAGER in the code
  paper_mr_firstoffset_days integer,
  request_doctor_id varchar(20),
  parent_doctor_id varchar(20),
  super_doctor_id varchar(20),
  bed_label varchar(10),
  bed_no integer,
  is_copy integer DEFAULT 0,
  emr_word integer,                       -- HIS: 0 not archived, 1 archived, 3/4 excluded
  mr_score numeric,                       -- proposed (§5.2)
  PRIMARY KEY (patient_id, visit_id)
);

-- no VISIT_ID, MR_BACK_MAN, CATALOGER, PAPER_MR_RECEIVER, *_DATE_TIME columns here (unqualified in joins)
CREATE TABLE pat_master_index (
  patient_id varchar(20) PRIMARY KEY,
  inp_no varchar(20),
  name varchar(40),
  name_phonetic varchar(40),
  sex varchar(4),
  date_of_birth timestamp(0),
  birth_place varchar(100),
  nation varchar(20),
  citizenship varchar(20),
  id_no varchar(30),
  phone_number_business varchar(30),
  zip_code varchar(10),
  mailing_address varchar(100),
  next_of_kin varchar(40),
  relationship varchar(20),
  next_of_kin_addr varchar(100),
  next_of_kin_phone varchar(30)
);

CREATE TABLE diagnosis (
  patient_id varchar(20) NOT NULL,
  visit_id integer NOT NULL,
  diagnosis_type varchar(2) NOT NULL,
  diagnosis_no integer NOT NULL,
  diagnosis_desc varchar(200),
  treat_result varchar(20),
  treat_days integer,
  oper_treat_indicator integer,
  diagnosis_date timestamp(0),
  PRIMARY KEY (patient_id, visit_id, diagnosis_type, diagnosis_no)
);

-- no key: a diagnosis may have several code rows
CREATE TABLE diagnostic_category (
  patient_id varchar(20) NOT NULL,
  visit_id integer NOT NULL,
  diagnosis_type varchar(2) NOT NULL,
  diagnosis_no integer NOT NULL,
  diagnosis_code varchar(20)
);
CREATE INDEX diagnostic_category_visit ON diagnostic_category (patient_id, visit_id, diagnosis_type, diagnosis_no);

CREATE TABLE operation (
  patient_id varchar(20) NOT NULL,
  visit_id integer NOT NULL,
  operation_no integer NOT NULL,          -- proposed key part
  operation_desc varchar(200),
  operation_code varchar(20),
  operating_date timestamp(0),
  operator varchar(20),
  anesthesia_doctor varchar(20),
  PRIMARY KEY (patient_id, visit_id, operation_no)
);

-- ---------------------------------------------------------------- dictionaries (§2.6-2.11)
CREATE TABLE diagnosis_dict (
  diagnosis_code varchar(20) NOT NULL,
  diagnosis_name varchar(200) NOT NULL,
  input_code varchar(40),
  std_indicator integer,
  create_date timestamp(0),
  confirmed_indicator integer NOT NULL DEFAULT 0,
  synchron integer NOT NULL DEFAULT 0,
  PRIMARY KEY (diagnosis_code, diagnosis_name)
);

CREATE TABLE operation_dict (
  operation_code varchar(20) NOT NULL,
  operation_name varchar(200) NOT NULL,
  input_code varchar(40),
  std_indicator integer,
  create_date timestamp(0),
  confirmed_indicator integer NOT NULL DEFAULT 0,
  synchron integer NOT NULL DEFAULT 0,
  PRIMARY KEY (operation_code, operation_name)
);

-- the constraint names contain "PRIMARY KEY": the code recognises a duplicate by that text (CD:301, DD:234)
CREATE TABLE emr_clinic_diagnosis (
  clinic_diagnosis_name varchar(200) NOT NULL,
  diagnosis_code varchar(20) NOT NULL,
  input_code varchar(40),
  CONSTRAINT "emr_clinic_diagnosis PRIMARY KEY" PRIMARY KEY (diagnosis_code, clinic_diagnosis_name)
);

CREATE TABLE emr_doct_clinic_diagnosis (
  clinic_diagnosis_name varchar(200) NOT NULL,
  diagnosis_code varchar(20) NOT NULL,
  input_code varchar(40),
  status integer NOT NULL DEFAULT 0,      -- 0 unconfirmed, 1 confirmed
  CONSTRAINT "emr_doct_clinic_diagnosis PRIMARY KEY" PRIMARY KEY (diagnosis_code, clinic_diagnosis_name)
);

CREATE TABLE dict_operate_log (
  dict_type integer,                      -- 0 diagnosis, 1 operation
  oper_sql text,
  oper_type integer,                      -- 0 delete, 1 insert, 2 update
  oper_date timestamp(0),
  oper_user varchar(20)
);

-- no USER_ID column here (unqualified in the department picker SQL)
CREATE TABLE dept_dict (
  dept_code varchar(20) PRIMARY KEY,
  dept_name varchar(40),
  input_code varchar(20)
);

CREATE TABLE user_dept (
  user_id varchar(20) NOT NULL,
  user_dept varchar(20) NOT NULL,
  PRIMARY KEY (user_id, user_dept)
);

-- ---------------------------------------------------------------- other first-commit tables (§2.12-2.19)
-- no ADMISSION_DATE_TIME / DISCHARGE_DATE_TIME columns here
CREATE TABLE adt_log (
  patient_id varchar(20) NOT NULL,
  visit_id integer NOT NULL,
  action varchar(2),
  dept_code varchar(20)
);

CREATE TABLE pat_visit1 (
  patient_id varchar(20) NOT NULL,
  visit_id integer NOT NULL,
  parturition_blood numeric,
  PRIMARY KEY (patient_id, visit_id)
);

CREATE TABLE diag_comparing (
  patient_id varchar(20) NOT NULL,
  visit_id integer NOT NULL,
  diag_compare_group varchar(2) NOT NULL,
  diag_correspondence varchar(20),        -- holds the dictionary's display text
  PRIMARY KEY (patient_id, visit_id, diag_compare_group)
);

-- rows move with SELECT *: mr_on_line_commit has the identical layout; no key
CREATE TABLE mr_on_line (
  patient_id varchar(20) NOT NULL,
  visit_id integer NOT NULL,
  request_doctor_id varchar(20),
  parent_doctor_id varchar(20),
  super_doctor_id varchar(20),
  bed_label varchar(10),
  bed_no integer
);
CREATE TABLE mr_on_line_commit (LIKE mr_on_line INCLUDING DEFAULTS);

CREATE TABLE mr_index (
  patient_id varchar(20) NOT NULL,
  visit_id integer NOT NULL,
  mr_status varchar(1),
  PRIMARY KEY (patient_id, visit_id)
);

CREATE TABLE cancel_paper_mr_receive_log (
  patient_id varchar(20) NOT NULL,
  visit_id integer NOT NULL,
  cancel_receive_date timestamp(0),
  cancel_receive_user_id varchar(20)
);

-- positional insert (S:1138): column order fixed
CREATE TABLE mr_cancel_log (
  patient_id varchar(20) NOT NULL,
  visit_id integer NOT NULL,
  cancel_date timestamp(0),
  cancel_operator varchar(20),
  mr_back_date_time timestamp(0),
  mr_back_man varchar(20),
  paper_mr_returner varchar(20),
  catalog_date timestamp(0),
  cataloger varchar(20),
  paper_mr_receiver varchar(20),
  paper_mr_receive_date timestamp(0)
);

CREATE TABLE emr_copy_dict (
  copy_name varchar(40) PRIMARY KEY,
  mr_class varchar(20),
  mr_order integer
);

-- positional insert (SC:382): column order fixed
CREATE TABLE emr_mr_copy (
  mr_class varchar(20),
  copy_name varchar(40),
  copy_flag integer,
  set_time timestamp(0),
  patient_id varchar(20),
  visit_id integer,
  copy_man varchar(20),
  set_id integer
);

CREATE TABLE mr_file_index (
  patient_id varchar(20) NOT NULL,
  visit_id integer NOT NULL,
  mr_class varchar(20),
  photocopy integer
);

-- ---------------------------------------------------------------- configuration (§2.20, §4)
-- absent rows give the code's defaults
CREATE TABLE goal_setting_table (
  settingid varchar(30) PRIMARY KEY,
  settingname varchar(60),
  settingmodule varchar(30),
  settingvalue varchar(100) NOT NULL
);

-- exactly one row (V:188 converts receive_mode without a null check)
CREATE TABLE hospital_config (
  receive_mode integer NOT NULL,
  hospital_name varchar(60)                -- proposed
);

CREATE TABLE users_vs_app_special_role (
  user_id varchar(20) NOT NULL,
  app_special_role_id varchar(20) NOT NULL,
  PRIMARY KEY (user_id, app_special_role_id)
);

CREATE TABLE emr_menu_dict (
  application varchar(20) NOT NULL,
  menu_name varchar(100) NOT NULL,
  visible integer NOT NULL,
  PRIMARY KEY (application, menu_name)
);

CREATE TABLE emr_menu_vs_app_special_role (
  application varchar(20) NOT NULL,
  menu_name varchar(100) NOT NULL,
  visible integer,
  app_special_role_id varchar(20)          -- proposed
);

CREATE TABLE app_grants (
  application varchar(20) NOT NULL,
  user_id varchar(20) NOT NULL,
  capability integer NOT NULL,            -- MRCATALOGDEPT: 1 QC doctor, 2 QC nurse
  PRIMARY KEY (application, user_id, capability)
);

-- ---------------------------------------------------------------- proposed tables (§5.3)
CREATE TABLE users (
  user_id varchar(20) PRIMARY KEY,
  user_name varchar(20) NOT NULL
);

CREATE TABLE emr_first_page_item_dict (
  field_name varchar(30) NOT NULL,
  item_value varchar(20) NOT NULL,
  item_text varchar(60),
  serial_no integer,
  PRIMARY KEY (field_name, item_value)
);

CREATE TABLE emr_error_dict (
  error_code varchar(20) PRIMARY KEY,
  error_type_code varchar(20),
  error_name varchar(200),
  error_standard varchar(10),             -- 甲级 / 乙级 / 丙级
  serial_no integer
);

CREATE TABLE emr_first_page_grade (
  patient_id varchar(20) NOT NULL,
  visit_id integer NOT NULL,
  error_code varchar(20) NOT NULL,
  error_count integer NOT NULL,
  PRIMARY KEY (patient_id, visit_id, error_code)
);

CREATE TABLE mr_borrow (
  borrow_id integer PRIMARY KEY,
  patient_id varchar(20) NOT NULL,
  visit_id integer NOT NULL,
  borrow_doctor_id varchar(20),
  borrow_doctor_name varchar(20),
  borrow_dept varchar(20),
  apply_date timestamp(0),
  approve_date timestamp(0),
  approver varchar(20),
  return_date timestamp(0),
  return_receiver varchar(20)
);

CREATE TABLE emr_report_templet_index (
  report_code varchar(20) PRIMARY KEY,
  mr_name varchar(60) NOT NULL,           -- report caption and template file name
  data_source varchar(40),                -- the data source's name (EmrSysReportDat.test()), for frmShowReport
  report_sql text                         -- the template's own query, for codes its data source has no rows for;
                                          -- @START_DATETIME and @END_DATETIME are the period's days ('yyyy-MM-dd')
);

-- ---------------------------------------------------------------- data the program needs
-- §4.2: hospital_config holds exactly one row
INSERT INTO hospital_config (receive_mode) VALUES (1);
-- §5.3: the report codes the module opens
INSERT INTO emr_report_templet_index (report_code, mr_name, data_source) VALUES
  ('AA02', '首页评分单', 'MRCatalogDat'), ('AA03', '质量评估标准模板输出', 'MRCatalogDat'), ('AA04', '归档统计', 'MRCatalogDat'),
  ('AP0110', '出院登记本', 'MRCatalogDat'), ('AP0111', '疾病谱统计', 'MRCatalogDat'), ('AP0112', '手术谱统计', 'MRCatalogDat'),
  ('AP0113', '归档工作量统计', 'MRCatalogDat'), ('AP0114', '借阅登记本', 'MRCatalogDat'), ('AP0116', '日出院明细表', 'MrQCWSReportDat'),
  ('AP0132', '未归档病历统计', 'MRCatalogDat'), ('AP0133', '科室未按时返回病历统计', 'MRCatalogDat'),
  ('AP0134', '科室出院超时未送交病案统计', 'MRCatalogDat');
-- the ward reports come from their templates' queries: admitted, discharged and in hospital at the period's end per department;
-- the visits admitted or discharged in the period
INSERT INTO emr_report_templet_index (report_code, mr_name, data_source, report_sql) VALUES
  ('AP040405', '病房日报表', 'MRCatalogDat',
   'select coalesce(d.dept_name, v.dept) as "科室", sum(v.admitted) as "入院", sum(v.discharged) as "出院", sum(v.staying) as "在院"
    from (select dept_admission_to as dept, 1 as admitted, 0 as discharged, 0 as staying from pat_visit
          where admission_date_time >= cast(@START_DATETIME as date) and admission_date_time < cast(@END_DATETIME as date) + 1
          union all
          select dept_discharge_from, 0, 1, 0 from pat_visit
          where discharge_date_time >= cast(@START_DATETIME as date) and discharge_date_time < cast(@END_DATETIME as date) + 1
          union all
          select dept_admission_to, 0, 0, 1 from pat_visit
          where admission_date_time < cast(@END_DATETIME as date) + 1
            and (discharge_date_time is null or discharge_date_time >= cast(@END_DATETIME as date) + 1)) v
    left join dept_dict d on d.dept_code = v.dept group by v.dept, d.dept_name order by v.dept'),
  ('AP040406', '病人动态记录', 'MRCatalogDat',
   'select coalesce(d.dept_name, v.dept_discharge_from, v.dept_admission_to) as "科室", m.inp_no as "病案号", m.name as "姓名",
           to_char(v.admission_date_time, ''yyyy-mm-dd hh24:mi'') as "入院时间", to_char(v.discharge_date_time, ''yyyy-mm-dd hh24:mi'') as "出院时间"
    from pat_visit v left join pat_master_index m on m.patient_id = v.patient_id
    left join dept_dict d on d.dept_code = coalesce(v.dept_discharge_from, v.dept_admission_to)
    where (v.admission_date_time >= cast(@START_DATETIME as date) and v.admission_date_time < cast(@END_DATETIME as date) + 1)
       or (v.discharge_date_time >= cast(@START_DATETIME as date) and v.discharge_date_time < cast(@END_DATETIME as date) + 1)
    order by coalesce(v.dept_discharge_from, v.dept_admission_to), v.admission_date_time, m.inp_no');

-- ---------------------------------------------------------------- '' -> NULL on every table (A.3)
DO $$ DECLARE t text; BEGIN
  FOR t IN SELECT table_name FROM information_schema.tables
           WHERE table_schema = 'public' AND table_type = 'BASE TABLE' LOOP
    EXECUTE format('CREATE TRIGGER %I BEFORE INSERT OR UPDATE ON public.%I FOR EACH ROW EXECUTE FUNCTION oracompat.empty_string_to_null()',
                   t || '_empty_to_null', t);
  END LOOP;
END $$;
