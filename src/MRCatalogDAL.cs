using System;
using System.Data;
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

        // ---------------------------------------------------------------- report data (MRCatalogDat, GAPS §5.6)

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
        /// REQUEST_DOCTOR_ID. AGE, DIAGNOSIS, the day counts, the status texts and DEPT_CODE are empty text for the caller to fill.
        /// </summary>
        public DataTable getMRQCPatientList(string startDate, string endDate, string mrStatus, string deptCode, string doctorStatus, string nurseStatus, bool nurseFilterOn)
        {
            string strSql = "select 0 as receivecheck, v.patient_id, m.sex, m.date_of_birth, v.visit_id, v.charge_type,"
                + " v.mr_doctor_part_status, v.mr_nurse_part_status, v.discharge_disposition, cast(null as varchar) as age,"
                + " cast(null as varchar) as diagnosis, cast(null as varchar) as inhospitaldays, v.paper_mr_offset_days as commitmrdays,"
                + " cast(null as varchar) as dischargedays, v.dept_discharge_from, v.paper_mr_receive_date, cast(null as varchar) as nursestatus,"
                + " v.mr_back_man, v.cataloger, v.paper_mr_receiver, cast(null as varchar) as doctorstatus,"
                + " m.inp_no, m.name, v.admission_date_time, v.discharge_date_time, cast(null as varchar) as dept_code, v.request_doctor_id"
                + " from pat_visit v left join pat_master_index m on m.patient_id = v.patient_id"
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
            return DALUse.Query(strSql + " order by v.discharge_date_time, v.patient_id, v.visit_id", period[0], period[1], period[2],
                new NpgsqlParameter("doctor", partStatus(doctorStatus)), new NpgsqlParameter("nurse", nurseFilterOn ? partStatus(nurseStatus) : -1)).Tables[0];
        }

        // A part-status filter "0".."3" as its number; -1 (no filter) for any other text.
        private static int partStatus(string status)
        {
            int n;
            return int.TryParse(status, out n) && n >= 0 && n <= 3 ? n : -1;
        }
    }
}
