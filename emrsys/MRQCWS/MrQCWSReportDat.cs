using System;
using System.Collections;
using System.Data;
using ELBEREX.EmrSysDAL;
using ELBEREX.EmrSysReport;
using Npgsql;

namespace ELBEREX.MRQCWS
{
    /// <summary>
    /// The QC module's report data source: AP0116 日出院明细表 (daily discharge detail), the visits discharged in the period
    /// the base parameters give.
    /// </summary>
    public class MrQCWSReportDat : EmrSysReportDat
    {
        public override string test()
        {
            return "MrQCWSReportDat";
        }

        /// <summary>
        /// AP0116: per discharged visit 序号, 科室, 住院号, 姓名, 性别, 入院日期, 出院日期, 出院诊断 (main diagnosis), 经治医师,
        /// by department and discharge time, then a "总计 / N人" row. Other codes: null.
        /// </summary>
        public override DataTable fillReportDataTable(Hashtable htParam)
        {
            if (htParam["REPORT_CODE"].ToString() != "AP0116")
                return null;
            DataTable patTable = DALUse.Query("select d.dept_name, m.inp_no, m.name, m.sex, v.admission_date_time, v.discharge_date_time,"
                + " g.diagnosis_desc, v.doctor_in_charge from pat_visit v"
                + " left join pat_master_index m on m.patient_id = v.patient_id"
                + " left join dept_dict d on d.dept_code = v.dept_discharge_from"
                + " left join diagnosis g on g.patient_id = v.patient_id and g.visit_id = v.visit_id and g.diagnosis_type = '3' and g.diagnosis_no = 1"
                + " where v.discharge_date_time >= @start and v.discharge_date_time < @end"
                + " order by d.dept_name, v.discharge_date_time, v.patient_id",
                new NpgsqlParameter("start", Convert.ToDateTime(htParam["START_DATETIME"].ToString()).Date),
                new NpgsqlParameter("end", Convert.ToDateTime(htParam["END_DATETIME"].ToString()).Date.AddDays(1))).Tables[0];

            DataTable rptPrintTable = new DataTable();
            for (int i = 1; i <= 9; i++)
                rptPrintTable.Columns.Add(i.ToString(), typeof(string));
            int n = 0;
            foreach (DataRow drPatient in patTable.Rows)
            {
                n++;
                rptPrintTable.Rows.Add(n.ToString(), drPatient["dept_name"].ToString(), drPatient["inp_no"].ToString(),
                    drPatient["name"].ToString(), drPatient["sex"].ToString(),
                    Convert.ToDateTime(drPatient["admission_date_time"]).ToString("yyyy-MM-dd"),
                    Convert.ToDateTime(drPatient["discharge_date_time"]).ToString("yyyy-MM-dd HH:mm"),
                    drPatient["diagnosis_desc"].ToString(), drPatient["doctor_in_charge"].ToString());
            }
            DataRow total = rptPrintTable.NewRow();
            total["1"] = "总计";
            total["2"] = n.ToString() + "人";
            rptPrintTable.Rows.Add(total);
            return rptPrintTable;
        }
    }
}
