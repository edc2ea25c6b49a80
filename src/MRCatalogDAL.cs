using System;
using System.Data;
using System.Linq;
using ELBEREX.EmrSysCom;
using ELBEREX.EmrSysDAL;
using Npgsql;

namespace ELBEREX.MRCATALOGWS
{
    /// <summary>
    /// The module's data access. Instances are made in the forms' field initialisers, so the constructor touches
    /// no database.
    /// </summary>
    public class MRCatalogDAL
    {
        public MRCatalogDAL()
        {
        }

        // ---------------------------------------------------------------- record viewer and copy flags

        /// <summary>A feature switch: true when the GOAL_SETTING_TABLE row of that SETTINGID holds "1"; absent, false.</summary>
        public static bool CommonJudge(string settingId)
        {
            object value = DALUse.GetSingle("select settingvalue from goal_setting_table where settingid = @id", new NpgsqlParameter("id", settingId ?? ""));
            return value != null && value.ToString().Trim() == "1";
        }

        /// <summary>The next free id of a table's column: its largest value plus one (1 for no rows), among the rows of the condition when one is given.</summary>
        public static int GetMaxID(string table, string column, string where)
        {
            return Convert.ToInt32(DALUse.GetSingle("select coalesce(max(" + column + "), 0) + 1 from " + table
                + (string.IsNullOrEmpty(where) ? "" : " where " + where)));
        }

        /// <summary>True when the logged-in user has the print-only role (special role MRCATALOG_PRINT).</summary>
        public bool GetPrintRole()
        {
            return DALUse.GetCount("select count(*) from users_vs_app_special_role where user_id = @user and app_special_role_id = 'MRCATALOG_PRINT'",
                new NpgsqlParameter("user", EmrSysPubVar.getUserID())) > 0;
        }

        /// <summary>Writes the visit's front page back to HIS (EmrSysWebservicesUse.myEmrToHis): true when written.</summary>
        public bool EmrToHis(string patientId, string visitId)
        {
            return EmrSysWebservices.EmrSysWebservicesUse.myEmrToHis(patientId, visitId, "1");
        }

        /// <summary>The write-back of the second site, as EmrToHis: true when written. The flag is unused.</summary>
        public bool EmrToHisXJ(string patientId, string visitId, string x)
        {
            return EmrToHis(patientId, visitId);
        }

        /// <summary>The write-back of the third site, as EmrToHis: true when written. The flag is unused.</summary>
        public bool EmrToHisNF(string patientId, string visitId, string x)
        {
            return EmrToHis(patientId, visitId);
        }

        /// <summary>
        /// The users of a department who hold no QC grant (application MRCATALOGDEPT) yet: user_id, user_name.
        /// A granted user stands in the QC doctor or QC nurse list instead.
        /// </summary>
        public static DataSet getDeptUser(string deptCode)
        {
            return DALUse.Query("select u.user_id, u.user_name from users u join user_dept d on d.user_id = u.user_id"
                + " where d.user_dept = @dept and not exists (select 1 from app_grants g"
                + " where g.application = 'MRCATALOGDEPT' and g.user_id = u.user_id) order by u.user_id",
                new NpgsqlParameter("dept", deptCode));
        }

        /// <summary>The users of a department holding the QC grant of that capability (1 QC doctor, 2 QC nurse): user_id, user_name.</summary>
        public static DataSet getRoleUser(string deptCode, int role)
        {
            return DALUse.Query("select u.user_id, u.user_name from users u join user_dept d on d.user_id = u.user_id"
                + " join app_grants g on g.user_id = u.user_id and g.application = 'MRCATALOGDEPT' and g.capability = @role"
                + " where d.user_dept = @dept order by u.user_id",
                new NpgsqlParameter("dept", deptCode), new NpgsqlParameter("role", role));
        }

        /// <summary>
        /// Which case number (INP_NO) the searches match: true PAT_VISIT.INP_NO, false PAT_MASTER_INDEX.INP_NO.
        /// Setting MRCATALOGWS_INP_LOCATION = '1' gives true; absent, false.
        /// </summary>
        public static bool GetInpLocation()
        {
            object value = DALUse.GetSingle("select settingvalue from goal_setting_table where settingid = 'MRCATALOGWS_INP_LOCATION'");
            return value != null && value.ToString().Trim() == "1";
        }

        /// <summary>True when the logged-in user is restricted to the own departments (special role MRCATALOG_DEPT).</summary>
        public bool GetRoleValue()
        {
            return DALUse.GetCount("select count(*) from users_vs_app_special_role where user_id = @user and app_special_role_id = 'MRCATALOG_DEPT'",
                new NpgsqlParameter("user", EmrSysPubVar.getUserID())) > 0;
        }

        /// <summary>
        /// The module's kind: 0 病案管理系统, 1 病历质控及病案归档系统, 2 病历科 (settingname MODULE_FLAG, module MRCATALOGWS);
        /// 1 when absent.
        /// </summary>
        public static int getModuleFlag()
        {
            object value = DALUse.GetSingle("select settingvalue from goal_setting_table where settingname = 'MODULE_FLAG' and settingmodule = 'MRCATALOGWS'");
            int flag;
            return value != null && int.TryParse(value.ToString().Trim(), out flag) ? flag : 1;
        }

        // ---------------------------------------------------------------- lists of the main window

        /// <summary>
        /// The records signed back (MR_BACK_DATE_TIME) in the period and not archived yet: the columns of getMRQCPatientList.
        /// </summary>
        public DataTable getCallBackList(string startDate, string endDate)
        {
            NpgsqlParameter[] period = periodParams(startDate, endDate, "");
            return DALUse.Query(PatientListSelect + " where v.mr_back_date_time >= @start and v.mr_back_date_time < @end"
                + " and v.paper_mr_receive_date is null order by v.mr_back_date_time, v.patient_id, v.visit_id", period[0], period[1]).Tables[0];
        }

        /// <summary>The visits that left a department but have no discharge date: PATIENT_ID, VISIT_ID, NAME, INP_NO, DEPT_NAME, ADMISSION_DATE_TIME.</summary>
        public DataTable getDischargCPatientWithoutDatetime()
        {
            return DALUse.Query("select v.patient_id, v.visit_id, m.name, m.inp_no, d.dept_name, v.admission_date_time"
                + " from pat_visit v join pat_master_index m on m.patient_id = v.patient_id left join dept_dict d on d.dept_code = v.dept_discharge_from"
                + " where v.discharge_date_time is null and v.dept_discharge_from is not null order by d.dept_name, v.admission_date_time").Tables[0];
        }

        // The coded visits (CATALOG_DATE set) with their main diagnosis; the tables keep their names, for the callers'
        // conditions name them (PAT_VISIT., PAT_MASTER_INDEX., diagnosis., and the tables of extraFrom).
        private static string CatalogedSelect(string andConditions, string extraFrom)
        {
            return "select distinct PAT_VISIT.patient_id, " + (GetInpLocation() ? "PAT_VISIT" : "PAT_MASTER_INDEX") + ".inp_no,"
                + " PAT_VISIT.visit_id, PAT_MASTER_INDEX.name, PAT_MASTER_INDEX.sex, cast(null as varchar) as age, PAT_VISIT.charge_type,"
                + " PAT_MASTER_INDEX.date_of_birth, PAT_VISIT.admission_date_time, DEPT_DICT.dept_name, PAT_VISIT.discharge_date_time,"
                + " PAT_VISIT.doctor_in_charge, PAT_VISIT.attending_doctor, DIAGNOSIS.diagnosis_desc, DIAGNOSIS.treat_result,"
                + " PAT_VISIT.paper_mr_receive_date, PAT_VISIT.mr_back_man, PAT_VISIT.mr_back_date_time, PAT_VISIT.cataloger,"
                + " PAT_VISIT.catalog_date, PAT_VISIT.is_copy,"
                + " trunc(PAT_VISIT.discharge_date_time) - trunc(PAT_VISIT.admission_date_time) as inhospitaldays,"
                + " current_date - trunc(PAT_VISIT.discharge_date_time) as dischargedays"
                + " from PAT_VISIT join PAT_MASTER_INDEX on PAT_MASTER_INDEX.patient_id = PAT_VISIT.patient_id"
                + " left join DEPT_DICT on DEPT_DICT.dept_code = PAT_VISIT.dept_discharge_from"
                + " left join DIAGNOSIS on DIAGNOSIS.patient_id = PAT_VISIT.patient_id and DIAGNOSIS.visit_id = PAT_VISIT.visit_id"
                + " and DIAGNOSIS.diagnosis_type = '3' and DIAGNOSIS.diagnosis_no = 1" + extraFrom
                + " where PAT_VISIT.catalog_date is not null " + andConditions;
        }

        /// <summary>
        /// 查编目病人: the coded visits meeting the search's conditions (" AND ..." clauses over the tables by their names,
        /// with extra FROM tables each after a comma), numbered in ROW_NO.
        /// </summary>
        public DataSet getCatalogedPatient(string andConditions, string extraFrom)
        {
            return DALUse.Query("select row_number() over (order by a.discharge_date_time, a.patient_id, a.visit_id) as row_no, a.* from ("
                + CatalogedSelect(andConditions, extraFrom) + ") a order by row_no");
        }

        /// <summary>As getCatalogedPatient, also meeting the EXISTS conditions, which name the visit as a.</summary>
        public DataSet getCatalogedPatientA(string andConditions, string extraFrom, string existsConditions)
        {
            return DALUse.Query("select row_number() over (order by a.discharge_date_time, a.patient_id, a.visit_id) as row_no, a.* from ("
                + CatalogedSelect(andConditions, extraFrom) + ") a where 1=1 " + existsConditions + " order by row_no");
        }

        /// <summary>The front-page item dictionary: FIELD_NAME, ITEM_VALUE, ITEM_TEXT, in each field's order.</summary>
        public DataSet getEMRFirstPageItemDict()
        {
            return DALUse.Query("select field_name, item_value, item_text from emr_first_page_item_dict order by field_name, serial_no, item_value");
        }

        /// <summary>The display text of a coded front-page item value; the value itself when the dictionary has no text for it.</summary>
        public string getEMRFirstPageItemTextByValue(string fieldName, string value)
        {
            object text = DALUse.GetSingle("select item_text from emr_first_page_item_dict where field_name = @field and item_value = @value",
                new NpgsqlParameter("field", fieldName ?? ""), new NpgsqlParameter("value", value ?? ""));
            return text == null || text == DBNull.Value ? value : text.ToString();
        }

        /// <summary>Writes the first table of the data set, but its hidden columns, to fileName as an Excel (SpreadsheetML) workbook.</summary>
        public void FunExportToExcel(DataSet ds, string fileName)
        {
            System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings { Indent = true };
            using (System.Xml.XmlWriter xml = System.Xml.XmlWriter.Create(fileName, settings))
            {
                const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
                xml.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                xml.WriteStartElement("Workbook", ss);
                xml.WriteStartElement("Worksheet", ss);
                xml.WriteAttributeString("Name", ss, "Sheet1");
                xml.WriteStartElement("Table", ss);
                DataTable table = ds.Tables[0];
                DataColumn[] columns = table.Columns.Cast<DataColumn>().Where(c => c.ColumnMapping != MappingType.Hidden).ToArray();
                WriteExcelRow(xml, ss, columns.Select(c => (object)c.ColumnName));
                foreach (DataRow row in table.Rows) WriteExcelRow(xml, ss, columns.Select(c => row[c]));
                xml.WriteEndElement();
                xml.WriteEndElement();
                xml.WriteEndElement();
            }
        }

        private static void WriteExcelRow(System.Xml.XmlWriter xml, string ss, System.Collections.Generic.IEnumerable<object> values)
        {
            xml.WriteStartElement("Row", ss);
            foreach (object value in values)
            {
                xml.WriteStartElement("Cell", ss);
                xml.WriteStartElement("Data", ss);
                xml.WriteAttributeString("Type", ss, "String");
                xml.WriteString(value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToString(value));
                xml.WriteEndElement();
                xml.WriteEndElement();
            }
            xml.WriteEndElement();
        }

        // ---------------------------------------------------------------- report data (MRCatalogDat)

        // A period of days as the reports and lists take it: from the start day's midnight up to the end of the end day;
        // the department code, "" for all.
        private static NpgsqlParameter[] periodParams(string startDate, string endDate, string deptCode)
        {
            return new NpgsqlParameter[] {
                new NpgsqlParameter("start", Convert.ToDateTime(startDate).Date),
                new NpgsqlParameter("end", Convert.ToDateTime(endDate).Date.AddDays(1)),
                new NpgsqlParameter("dept", deptCode ?? "") };
        }

        // The days a department may take to return a discharged record: setting MR_RETURN_LIMIT_DAYS, 7 when absent.
        private const string ReturnLimitDays =
            "coalesce((select cast(settingvalue as integer) from goal_setting_table where settingname = 'MR_RETURN_LIMIT_DAYS' limit 1), 7)";

        /// <summary>
        /// AP0110: the visits archived (PAPER_MR_RECEIVE_DATE) in the period, of the discharge department when one is given,
        /// by archive day, department and time: PAPER_MR_RECEIVE_DATE, PAPER_MR_RECEIVER, DEPT_NAME, NAME, INP_NO,
        /// PAPER_MR_RETURNER, DISCHARGE_DATE_TIME (never null).
        /// </summary>
        public DataTable getCatalogPatients(string startDate, string endDate, string deptCode)
        {
            return DALUse.Query("select v.paper_mr_receive_date, v.paper_mr_receiver, d.dept_name, m.name, m.inp_no, v.paper_mr_returner,"
                + " v.discharge_date_time from pat_visit v"
                + " left join pat_master_index m on m.patient_id = v.patient_id"
                + " left join dept_dict d on d.dept_code = v.dept_discharge_from"
                + " where v.paper_mr_receive_date >= @start and v.paper_mr_receive_date < @end and v.discharge_date_time is not null"
                + " and (@dept = '' or v.dept_discharge_from = @dept)"
                + " order by cast(v.paper_mr_receive_date as date), d.dept_name, v.paper_mr_receive_date, v.patient_id",
                periodParams(startDate, endDate, deptCode)).Tables[0];
        }

        /// <summary>
        /// AP0111: the main discharge diagnoses (DIAGNOSTIC_CATEGORY type '3', no 1) of the visits discharged in the period, per
        /// ICD code, most frequent first: DIAGNOSIS_NAME (DIAGNOSIS_DICT), DIAGNOSIS_CODE, TOTALCOUNT. The flag is unused.
        /// </summary>
        public DataTable getSchotisticDiag(string startDate, string endDate, string deptCode, bool b)
        {
            return DALUse.Query("select (select min(dd.diagnosis_name) from diagnosis_dict dd where dd.diagnosis_code = c.diagnosis_code) as diagnosis_name,"
                + " c.diagnosis_code, count(*) as totalcount from diagnostic_category c"
                + " join pat_visit v on v.patient_id = c.patient_id and v.visit_id = c.visit_id"
                + " where c.diagnosis_type = '3' and c.diagnosis_no = 1 and c.diagnosis_code is not null"
                + " and v.discharge_date_time >= @start and v.discharge_date_time < @end and (@dept = '' or v.dept_discharge_from = @dept)"
                + " group by c.diagnosis_code order by count(*) desc, c.diagnosis_code",
                periodParams(startDate, endDate, deptCode)).Tables[0];
        }

        /// <summary>
        /// AP0112: the operations of the visits discharged in the period, per operation code, most frequent first:
        /// OPERATION_DESC, OPERATION_CODE, TOTALCOUNT. The flag is unused.
        /// </summary>
        public DataTable getSchotisticOper(string startDate, string endDate, string deptCode, bool b)
        {
            return DALUse.Query("select min(o.operation_desc) as operation_desc, o.operation_code, count(*) as totalcount from operation o"
                + " join pat_visit v on v.patient_id = o.patient_id and v.visit_id = o.visit_id"
                + " where o.operation_code is not null"
                + " and v.discharge_date_time >= @start and v.discharge_date_time < @end and (@dept = '' or v.dept_discharge_from = @dept)"
                + " group by o.operation_code order by count(*) desc, o.operation_code",
                periodParams(startDate, endDate, deptCode)).Tables[0];
        }

        /// <summary>AP0113: the visits archived in the period, all departments, as getCatalogPatients gives them.</summary>
        public DataTable getCatalogWork(string startDate, string endDate)
        {
            return getCatalogPatients(startDate, endDate, "");
        }

        /// <summary>
        /// AP0114: the loans (MR_BORROW) approved in the period, by approval time: BORROW_DOCTOR_NAME, DEPT_NAME (borrowing
        /// department), NAME, INP_NO, DIAGNOSIS_DESC (main diagnosis), APPROVE_DATE.
        /// </summary>
        public DataTable getMrBorrow(string startDate, string endDate)
        {
            NpgsqlParameter[] period = periodParams(startDate, endDate, "");
            return DALUse.Query("select b.borrow_doctor_name, d.dept_name, m.name, m.inp_no, g.diagnosis_desc, b.approve_date from mr_borrow b"
                + " left join pat_master_index m on m.patient_id = b.patient_id"
                + " left join dept_dict d on d.dept_code = b.borrow_dept"
                + " left join diagnosis g on g.patient_id = b.patient_id and g.visit_id = b.visit_id and g.diagnosis_type = '3' and g.diagnosis_no = 1"
                + " where b.approve_date >= @start and b.approve_date < @end order by b.approve_date, b.borrow_id",
                period[0], period[1]).Tables[0];
        }

        /// <summary>
        /// AP0132: the visits discharged in the period and not archived, by department and discharge time: DEPT_NAME, INP_NO,
        /// NAME, DISCHARGE_DATE_TIME, DOCTOR_IN_CHARGE.
        /// </summary>
        public DataTable getNoCatalogPatients(string startDate, string endDate, string deptCode)
        {
            return DALUse.Query("select d.dept_name, m.inp_no, m.name, v.discharge_date_time, v.doctor_in_charge from pat_visit v"
                + " left join pat_master_index m on m.patient_id = v.patient_id"
                + " left join dept_dict d on d.dept_code = v.dept_discharge_from"
                + " where v.discharge_date_time >= @start and v.discharge_date_time < @end and (@dept = '' or v.dept_discharge_from = @dept)"
                + " and v.paper_mr_receive_date is null order by d.dept_name, v.discharge_date_time, v.patient_id",
                periodParams(startDate, endDate, deptCode)).Tables[0];
        }

        /// <summary>
        /// AP0133: the visits discharged in the period whose record came back (MR_BACK_DATE_TIME) later than the limit
        /// (setting MR_RETURN_LIMIT_DAYS, 7 days) or has not come back and is over it: the AP0132 columns, MR_BACK_DATE_TIME and
        /// TOTAL_PAPER_MR_OFFSET_DAYS (days from discharge to return, or to today).
        /// </summary>
        public DataTable getMrDelayReturnPatientList(string startDate, string endDate, string deptCode)
        {
            return DALUse.Query("select * from (select d.dept_name, m.inp_no, m.name, v.discharge_date_time, v.doctor_in_charge, v.mr_back_date_time,"
                + " case when v.mr_back_date_time is null then current_date - cast(v.discharge_date_time as date)"
                + " else coalesce(v.paper_mr_offset_days, cast(v.mr_back_date_time as date) - cast(v.discharge_date_time as date)) end as total_paper_mr_offset_days"
                + " from pat_visit v"
                + " left join pat_master_index m on m.patient_id = v.patient_id"
                + " left join dept_dict d on d.dept_code = v.dept_discharge_from"
                + " where v.discharge_date_time >= @start and v.discharge_date_time < @end and (@dept = '' or v.dept_discharge_from = @dept)) a"
                + " where a.total_paper_mr_offset_days > " + ReturnLimitDays
                + " order by a.dept_name, a.discharge_date_time",
                periodParams(startDate, endDate, deptCode)).Tables[0];
        }

        /// <summary>
        /// AP0134: the visits discharged in the period whose record has not been handed in (MR_BACK_DATE_TIME null) although
        /// the discharge is longer ago than the limit (setting MR_RETURN_LIMIT_DAYS, 7 days): the AP0132 columns.
        /// </summary>
        public DataTable getMrDelayCommitPatientList(string startDate, string endDate, string deptCode)
        {
            return DALUse.Query("select d.dept_name, m.inp_no, m.name, v.discharge_date_time, v.doctor_in_charge from pat_visit v"
                + " left join pat_master_index m on m.patient_id = v.patient_id"
                + " left join dept_dict d on d.dept_code = v.dept_discharge_from"
                + " where v.discharge_date_time >= @start and v.discharge_date_time < @end and (@dept = '' or v.dept_discharge_from = @dept)"
                + " and v.mr_back_date_time is null and current_date - cast(v.discharge_date_time as date) > " + ReturnLimitDays
                + " order by d.dept_name, v.discharge_date_time, v.patient_id",
                periodParams(startDate, endDate, deptCode)).Tables[0];
        }

        /// <summary>The front-page defect dictionary (AA02, AA03): ERROR_TYPE_CODE, ERROR_NAME, ERROR_STANDARD, ERROR_CODE.</summary>
        public DataTable getEmrErrorDict()
        {
            return DALUse.Query("select error_type_code, error_name, error_standard, error_code from emr_error_dict"
                + " order by error_type_code, serial_no, error_code").Tables[0];
        }

        /// <summary>The visit's count of one defect (EMR_FIRST_PAGE_GRADE.ERROR_COUNT) as text; " " when it was not graded.</summary>
        public string getPatientEmrFirstPageGrade(string patientId, string visitId, string errorCode)
        {
            object count = DALUse.GetSingle("select error_count from emr_first_page_grade where patient_id = @pid and visit_id = @vid and error_code = @code",
                new NpgsqlParameter("pid", patientId ?? ""), new NpgsqlParameter("vid", Convert.ToInt32(visitId)), new NpgsqlParameter("code", errorCode ?? ""));
            return count == null ? " " : count.ToString();
        }

        /// <summary>
        /// The visit's grading summary (AA02): MR_SCORE, MR_QUALITY, PAPER_MR_RECEIVE_OPERATOR (the archiver, PAPER_MR_RECEIVER),
        /// PAPER_MR_RECEIVE_DATE; one row when the visit exists.
        /// </summary>
        public DataTable getPatientPatVisitInfo(string patientId, string visitId)
        {
            return DALUse.Query("select mr_score, mr_quality, paper_mr_receiver as paper_mr_receive_operator, paper_mr_receive_date from pat_visit"
                + " where patient_id = @pid and visit_id = @vid",
                new NpgsqlParameter("pid", patientId ?? ""), new NpgsqlParameter("vid", Convert.ToInt32(visitId))).Tables[0];
        }

        /// <summary>The AA02 header: NAME and DEPT_NAME (discharge department) of the visit.</summary>
        public DataTable getPatientPatGradeMicro(string patientId, string visitId)
        {
            return DALUse.Query("select m.name, d.dept_name from pat_visit v"
                + " left join pat_master_index m on m.patient_id = v.patient_id"
                + " left join dept_dict d on d.dept_code = v.dept_discharge_from"
                + " where v.patient_id = @pid and v.visit_id = @vid",
                new NpgsqlParameter("pid", patientId ?? ""), new NpgsqlParameter("vid", Convert.ToInt32(visitId))).Tables[0];
        }

        /// <summary>
        /// The visits discharged in the period (patient list, report AA04), of the discharge department when one is given.
        /// mrStatus: "0" not signed in, "1" signed in, "2" signed in and not archived, "3" archived, "9" not coded, "" any.
        /// doctorStatus / nurseStatus "0".."3": that part status only, other values any; the nurse status only when
        /// nurseFilterOn. Columns: RECEIVECHECK (0), PATIENT_ID, SEX, DATE_OF_BIRTH, VISIT_ID, CHARGE_TYPE,
        /// MR_DOCTOR_PART_STATUS, MR_NURSE_PART_STATUS, DISCHARGE_DISPOSITION, AGE, DIAGNOSIS, INHOSPITALDAYS, COMMITMRDAYS
        /// (PAPER_MR_OFFSET_DAYS), DISCHARGEDAYS, DEPT_DISCHARGE_FROM, PAPER_MR_RECEIVE_DATE, NURSESTATUS, MR_BACK_MAN,
        /// CATALOGER, PAPER_MR_RECEIVER, DOCTORSTATUS, then INP_NO, NAME, ADMISSION_DATE_TIME, DISCHARGE_DATE_TIME, DEPT_CODE,
        /// and REQUEST_DOCTOR_ID, which the exports leave out (ColumnMapping Hidden). AGE, DIAGNOSIS, the day counts, the status
        /// texts and DEPT_CODE are empty text for the caller to fill.
        /// </summary>
        public DataTable getMRQCPatientList(string startDate, string endDate, string mrStatus, string deptCode, string doctorStatus, string nurseStatus, bool nurseFilterOn)
        {
            string strSql = PatientListSelect
                + " where v.discharge_date_time >= @start and v.discharge_date_time < @end and (@dept = '' or v.dept_discharge_from = @dept)"
                + " and (@doctor < 0 or v.mr_doctor_part_status = @doctor) and (@nurse < 0 or v.mr_nurse_part_status = @nurse)";
            switch (mrStatus)
            {
                case "0":
                    strSql += " and v.mr_back_date_time is null";
                    break;
                case "1":
                    strSql += " and v.mr_back_date_time is not null";
                    break;
                case "2":
                    strSql += " and v.mr_back_date_time is not null and v.paper_mr_receive_date is null";
                    break;
                case "3":
                    strSql += " and v.paper_mr_receive_date is not null";
                    break;
                case "9":
                    strSql += " and v.catalog_date is null";
                    break;
            }
            NpgsqlParameter[] period = periodParams(startDate, endDate, deptCode);
            return patientList(strSql + " order by v.discharge_date_time, v.patient_id, v.visit_id", period[0], period[1], period[2],
                new NpgsqlParameter("doctor", partStatus(doctorStatus)), new NpgsqlParameter("nurse", nurseFilterOn ? partStatus(nurseStatus) : -1));
        }

        // The patient list of the query, REQUEST_DOCTOR_ID hidden from the exports.
        private static DataTable patientList(string sql, params NpgsqlParameter[] parameters)
        {
            DataTable table = DALUse.Query(sql, parameters).Tables[0];
            table.Columns["request_doctor_id"].ColumnMapping = MappingType.Hidden;
            return table;
        }

        // A part-status filter "0".."3" as its number; -1 (no filter) for any other text.
        private static int partStatus(string status)
        {
            int n;
            return int.TryParse(status, out n) && n >= 0 && n <= 3 ? n : -1;
        }

        // ---------------------------------------------------------------- the module's smaller windows

        // The columns and the visits of the patient list (getMRQCPatientList, getMRQCPatientListByCondition): PAT_VISIT v
        // with PAT_MASTER_INDEX m.
        private const string PatientListSelect = "select 0 as receivecheck, v.patient_id, m.sex, m.date_of_birth, v.visit_id, v.charge_type,"
            + " v.mr_doctor_part_status, v.mr_nurse_part_status, v.discharge_disposition, cast(null as varchar) as age,"
            + " cast(null as varchar) as diagnosis, cast(null as varchar) as inhospitaldays, v.paper_mr_offset_days as commitmrdays,"
            + " cast(null as varchar) as dischargedays, v.dept_discharge_from, v.paper_mr_receive_date, cast(null as varchar) as nursestatus,"
            + " v.mr_back_man, v.cataloger, v.paper_mr_receiver, cast(null as varchar) as doctorstatus,"
            + " m.inp_no, m.name, v.admission_date_time, v.discharge_date_time, cast(null as varchar) as dept_code, v.request_doctor_id"
            + " from pat_visit v left join pat_master_index m on m.patient_id = v.patient_id";

        /// <summary>
        /// The fields a patient-list filter (frmQueryCondition) may name: field, caption, SQL expression over the list's
        /// PAT_VISIT v and PAT_MASTER_INDEX m, and kind ("text", "date" compared by day, or "number").
        /// </summary>
        public static readonly string[,] PatientListFilterFields =
        {
            { "INP_NO", "病案号", "m.inp_no", "text" },
            { "PATIENT_ID", "患者ID", "v.patient_id", "text" },
            { "NAME", "姓名", "m.name", "text" },
            { "SEX", "性别", "m.sex", "text" },
            { "DEPT_NAME", "出院科室", "(select d.dept_name from dept_dict d where d.dept_code = v.dept_discharge_from)", "text" },
            { "DOCTOR_IN_CHARGE", "责任医师", "v.doctor_in_charge", "text" },
            { "CHARGE_TYPE", "付费类型", "v.charge_type", "text" },
            { "ADMISSION_DATE_TIME", "入院日期", "v.admission_date_time", "date" },
            { "DISCHARGE_DATE_TIME", "出院日期", "v.discharge_date_time", "date" },
            { "MR_BACK_MAN", "签收人", "v.mr_back_man", "text" },
            { "MR_BACK_DATE_TIME", "签收日期", "v.mr_back_date_time", "date" },
            { "CATALOGER", "编码员", "v.cataloger", "text" },
            { "CATALOG_DATE", "编码日期", "v.catalog_date", "date" },
            { "PAPER_MR_RECEIVER", "归档人", "v.paper_mr_receiver", "text" },
            { "PAPER_MR_RECEIVE_DATE", "归档日期", "v.paper_mr_receive_date", "date" },
            { "MR_DOCTOR_PART_STATUS", "医生病历状态", "v.mr_doctor_part_status", "number" },
            { "MR_NURSE_PART_STATUS", "护士病历状态", "v.mr_nurse_part_status", "number" }
        };

        /// <summary>The comparisons of a filter; 包含 (contains) only for text fields.</summary>
        public static readonly string[] PatientListFilterOperators = { "=", "<>", ">", ">=", "<", "<=", "包含" };

        /// <summary>
        /// The patient list (the columns of getMRQCPatientList) of the visits meeting every condition. condition, as
        /// frmQueryCondition.m_strCondition gives it: one condition a line, "FIELD\tOPERATOR\tVALUE", with a field and an
        /// operator of PatientListFilterFields and PatientListFilterOperators. A nurse-status condition counts only when
        /// nurseFilterOn, as in getMRQCPatientList. An unknown field or operator, or a value that is not of the field's kind, throws.
        /// </summary>
        public DataTable getMRQCPatientListByCondition(string condition, bool nurseFilterOn)
        {
            string strSql = PatientListSelect + " where 1 = 1";
            System.Collections.Generic.List<NpgsqlParameter> parameters = new System.Collections.Generic.List<NpgsqlParameter>();
            foreach (string line in (condition ?? "").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] part = line.Split('\t');
                int field = 0;
                while (field < PatientListFilterFields.GetLength(0) && PatientListFilterFields[field, 0] != part[0])
                    field++;
                if (part.Length != 3 || field == PatientListFilterFields.GetLength(0) || Array.IndexOf(PatientListFilterOperators, part[1]) < 0)
                    throw new ArgumentException("过滤条件不正确：" + line);
                if (part[0] == "MR_NURSE_PART_STATUS" && !nurseFilterOn)
                    continue;
                string name = "c" + parameters.Count;
                string expr = PatientListFilterFields[field, 2];
                switch (PatientListFilterFields[field, 3])
                {
                    case "date":
                        expr = "cast(" + expr + " as date)";
                        parameters.Add(new NpgsqlParameter(name, Convert.ToDateTime(part[2]).Date));
                        break;
                    case "number":
                        parameters.Add(new NpgsqlParameter(name, Convert.ToInt32(part[2])));
                        break;
                    default:
                        parameters.Add(new NpgsqlParameter(name, part[1] == "包含" ? "%" + part[2] + "%" : part[2]));
                        break;
                }
                strSql += " and " + expr + (part[1] == "包含" ? " like @" : " " + part[1] + " @") + name;
            }
            return patientList(strSql + " order by v.discharge_date_time, v.patient_id, v.visit_id", parameters.ToArray());
        }

        /// <summary>
        /// The cancelled sign-ins (MR_CANCEL_LOG) of the period, by cancel time: PATIENT_ID, VISIT_ID, INP_NO, NAME, CANCEL_DATE,
        /// CANCEL_OPERATOR and the former MR_BACK_DATE_TIME, MR_BACK_MAN, PAPER_MR_RETURNER, CATALOG_DATE, CATALOGER,
        /// PAPER_MR_RECEIVE_DATE, PAPER_MR_RECEIVER.
        /// </summary>
        public DataTable getCancelLog(string startDate, string endDate)
        {
            NpgsqlParameter[] period = periodParams(startDate, endDate, "");
            return DALUse.Query("select c.patient_id, c.visit_id, m.inp_no, m.name, c.cancel_date, c.cancel_operator, c.mr_back_date_time,"
                + " c.mr_back_man, c.paper_mr_returner, c.catalog_date, c.cataloger, c.paper_mr_receive_date, c.paper_mr_receiver"
                + " from mr_cancel_log c left join pat_master_index m on m.patient_id = c.patient_id"
                + " where c.cancel_date >= @start and c.cancel_date < @end order by c.cancel_date, c.patient_id, c.visit_id",
                period[0], period[1]).Tables[0];
        }

        /// <summary>The number of visits each coder coded (PAT_VISIT.CATALOGER, CATALOG_DATE) in the period: CATALOGER, MR_COUNT.</summary>
        public DataTable getCatalogerWork(string startDate, string endDate)
        {
            NpgsqlParameter[] period = periodParams(startDate, endDate, "");
            return DALUse.Query("select cataloger, count(*) as mr_count from pat_visit"
                + " where catalog_date >= @start and catalog_date < @end group by cataloger order by cataloger",
                period[0], period[1]).Tables[0];
        }

        /// <summary>
        /// The visits coded in the period, by coding time: CATALOG_DATE, CATALOGER, INP_NO, NAME, VISIT_ID, DEPT_NAME (discharge
        /// department), DISCHARGE_DATE_TIME.
        /// </summary>
        public DataTable getCatalogedList(string startDate, string endDate)
        {
            NpgsqlParameter[] period = periodParams(startDate, endDate, "");
            return DALUse.Query("select v.catalog_date, v.cataloger, m.inp_no, m.name, v.visit_id, d.dept_name, v.discharge_date_time from pat_visit v"
                + " left join pat_master_index m on m.patient_id = v.patient_id left join dept_dict d on d.dept_code = v.dept_discharge_from"
                + " where v.catalog_date >= @start and v.catalog_date < @end order by v.catalog_date, v.patient_id, v.visit_id",
                period[0], period[1]).Tables[0];
        }

        /// <summary>
        /// The visits discharged in the period whose record has not been signed in (MR_BACK_DATE_TIME null), by department and
        /// discharge time: DEPT_NAME, INP_NO, NAME, VISIT_ID, DISCHARGE_DATE_TIME, DOCTOR_IN_CHARGE, DISCHARGE_DAYS (days since).
        /// </summary>
        public DataTable getNoReceiveList(string startDate, string endDate)
        {
            NpgsqlParameter[] period = periodParams(startDate, endDate, "");
            return DALUse.Query("select d.dept_name, m.inp_no, m.name, v.visit_id, v.discharge_date_time, v.doctor_in_charge,"
                + " current_date - cast(v.discharge_date_time as date) as discharge_days from pat_visit v"
                + " left join pat_master_index m on m.patient_id = v.patient_id left join dept_dict d on d.dept_code = v.dept_discharge_from"
                + " where v.discharge_date_time >= @start and v.discharge_date_time < @end and v.mr_back_date_time is null"
                + " order by d.dept_name, v.discharge_date_time, v.patient_id, v.visit_id",
                period[0], period[1]).Tables[0];
        }

        /// <summary>
        /// The record parts marked for photocopy (EMR_MR_COPY, written by frmSetCopy) in the period, by time: SET_TIME, INP_NO,
        /// NAME, PATIENT_ID, VISIT_ID, MR_CLASS, COPY_NAME, COPY_MAN, PHOTOCOPY (MR_FILE_INDEX of that part).
        /// </summary>
        public DataTable getMrCopyList(string startDate, string endDate)
        {
            NpgsqlParameter[] period = periodParams(startDate, endDate, "");
            return DALUse.Query("select c.set_time, m.inp_no, m.name, c.patient_id, c.visit_id, c.mr_class, c.copy_name, c.copy_man,"
                + " (select max(f.photocopy) from mr_file_index f where f.patient_id = c.patient_id and f.visit_id = c.visit_id"
                + " and f.mr_class = c.mr_class) as photocopy"
                + " from emr_mr_copy c left join pat_master_index m on m.patient_id = c.patient_id"
                + " where c.copy_flag = 1 and c.set_time >= @start and c.set_time < @end order by c.set_time, c.patient_id, c.visit_id, c.copy_name",
                period[0], period[1]).Tables[0];
        }

        // The loans (MR_BORROW b) with the patient and the borrowing department.
        private const string BorrowSelect = "select b.borrow_id, m.inp_no, m.name, b.patient_id, b.visit_id, b.borrow_doctor_name, d.dept_name,"
            + " b.apply_date, b.approve_date, b.approver from mr_borrow b"
            + " left join pat_master_index m on m.patient_id = b.patient_id left join dept_dict d on d.dept_code = b.borrow_dept";

        /// <summary>
        /// The requests to borrow a record that await approval (APPROVE_DATE null), oldest first: BORROW_ID, INP_NO, NAME,
        /// PATIENT_ID, VISIT_ID, BORROW_DOCTOR_NAME, DEPT_NAME, APPLY_DATE, APPROVE_DATE, APPROVER.
        /// </summary>
        public DataTable getMrBorrowApply()
        {
            return DALUse.Query(BorrowSelect + " where b.approve_date is null order by b.apply_date, b.borrow_id").Tables[0];
        }

        /// <summary>Approves a pending request: APPROVE_DATE the server's now, APPROVER. False when it is no longer pending.</summary>
        public bool approveMrBorrow(int borrowId, string approver)
        {
            return DALUse.ExecuteSql("update mr_borrow set approve_date = localtimestamp(0), approver = @approver where borrow_id = @id and approve_date is null",
                new NpgsqlParameter("approver", approver ?? ""), new NpgsqlParameter("id", borrowId)) > 0;
        }

        /// <summary>Refuses a pending request: the request is deleted. False when it is no longer pending.</summary>
        public bool refuseMrBorrow(int borrowId)
        {
            return DALUse.ExecuteSql("delete from mr_borrow where borrow_id = @id and approve_date is null", new NpgsqlParameter("id", borrowId)) > 0;
        }

        /// <summary>The approved loans not yet returned (RETURN_DATE null), by approval time; the columns of getMrBorrowApply.</summary>
        public DataTable getMrBorrowOut()
        {
            return DALUse.Query(BorrowSelect + " where b.approve_date is not null and b.return_date is null order by b.approve_date, b.borrow_id").Tables[0];
        }

        /// <summary>Registers a lent record's return: RETURN_DATE the server's now, RETURN_RECEIVER. False when it is not out.</summary>
        public bool returnMrBorrow(int borrowId, string receiver)
        {
            return DALUse.ExecuteSql("update mr_borrow set return_date = localtimestamp(0), return_receiver = @receiver"
                + " where borrow_id = @id and approve_date is not null and return_date is null",
                new NpgsqlParameter("receiver", receiver ?? ""), new NpgsqlParameter("id", borrowId)) > 0;
        }

        /// <summary>
        /// The visits of the whole hospital (frmMRView) of a department (discharge department, else admission department; ""
        /// any) and of a patient (patient id, case number or the start of the name; "" any), newest admission first:
        /// PATIENT_ID, VISIT_ID, INP_NO, NAME, SEX, DEPT_NAME, ADMISSION_DATE_TIME, DISCHARGE_DATE_TIME.
        /// </summary>
        public DataTable getHospitalVisits(string deptCode, string patient)
        {
            return DALUse.Query("select v.patient_id, v.visit_id, m.inp_no, m.name, m.sex, d.dept_name, v.admission_date_time, v.discharge_date_time"
                + " from pat_visit v left join pat_master_index m on m.patient_id = v.patient_id"
                + " left join dept_dict d on d.dept_code = coalesce(v.dept_discharge_from, v.dept_admission_to)"
                + " where (@dept = '' or coalesce(v.dept_discharge_from, v.dept_admission_to) = @dept)"
                + " and (@patient = '' or v.patient_id = @patient or m.inp_no = @patient or m.name like @patient || '%')"
                + " order by v.admission_date_time desc, v.patient_id, v.visit_id",
                new NpgsqlParameter("dept", deptCode ?? ""), new NpgsqlParameter("patient", patient ?? "")).Tables[0];
        }
    }
}
