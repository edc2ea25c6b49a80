/*
 * Lists discharged patient visits filtered by three record dates: sign-in, cataloguing and paper
 * archiving. On load, each date pair defaults to a one-week window. The search button turns the
 * three check boxes into SQL: a checked box limits that date to its picker range, and an unchecked
 * one requires the date to be empty. Each returned row then gets a diagnosis, readable status
 * labels and a department name before the table is bound to the grid. Double-clicking a row opens
 * that visit's records in a modal viewer.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ELBEREX.EmrSysCom;
using ELBEREX.EmrSysDAL;

namespace ELBEREX.MRCATALOGWS
{
    public partial class frmCombineQueryNew : Form, EMRDynamicFormInterface
    {
        /// <summary>
        /// Used only for the role check in the search; the inpatient-number setting is read through
        /// a static call instead.
        /// </summary>
        private MRCatalogDAL mMRCatalogDAL = new MRCatalogDAL();

        public frmCombineQueryNew()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ignores its argument, shows the form modelessly and reports success in every case.
        /// </summary>
        public bool LoadForm(bool bl)
        {
            Show();
            return true;
        }

        private void btnDischargeFrom_Click(object sender, EventArgs e)
        {
        }

        private void frmCombineQuery_Load(object sender, EventArgs e)
        {
            // The defaults cover the last seven days, ending at the server's current time. Only
            // the sign-in filter starts checked.
            // Set as values: Mono's DateTimePicker parses Text only in its own short-date format, so a full date-time text threw.
            dtpCheckStart.Value = EmrSysPubFunction.getServerNow().AddDays(-7);
            dtpCheckEnd.Value = EmrSysPubFunction.getServerNow();
            dtpCatalogStart.Value = EmrSysPubFunction.getServerNow().AddDays(-7);
            dtpCatalogEnd.Value = EmrSysPubFunction.getServerNow();
            dtpReceiveStart.Value = EmrSysPubFunction.getServerNow().AddDays(-7);
            dtpReceiveEnd.Value = EmrSysPubFunction.getServerNow();
            dgvPatientList.RegisterExistHeaderColumn();
            chkbCheck.Checked = true;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            DataTable resultTable = new DataTable();
            string strSql = "";
            // Picks whether INP_NO comes from the patient index or from the visit row; both
            // variants keep the INP_NO name, so the grid column binds either way.
            if (!MRCatalogDAL.GetInpLocation())
            {
                strSql = "SELECT a.PATIENT_ID,a.INP_NO,a.NAME,a.SEX,a.DATE_OF_BIRTH,b.VISIT_ID,b.CHARGE_TYPE, b.ADMISSION_DATE_TIME,";
            }
            else
            {
                strSql = "SELECT a.PATIENT_ID,b.INP_NO,a.NAME,a.SEX,a.DATE_OF_BIRTH,b.VISIT_ID,b.CHARGE_TYPE, b.ADMISSION_DATE_TIME,";
            }
            strSql += "  b.DISCHARGE_DATE_TIME,b.mr_doctor_part_status,b.mr_nurse_part_status,b.discharge_disposition,";
            // The empty literal columns exist so the loop below has cells to write into, and so
            // the grid columns bound to those names find them.
            strSql += "  '' as AGE,'' as DIAGNOSIS,''as DEPT_CODE,b.DEPT_DISCHARGE_FROM,b.PAPER_MR_RECEIVE_DATE,'' as nursestatus,'' as doctorstatus,MR_BACK_MAN,CATALOGER,PAPER_MR_RECEIVER,b.MR_BACK_DATE_TIME,b.CATALOG_DATE ";
            strSql += "  FROM PAT_MASTER_INDEX a, PAT_VISIT b ";
            strSql += "  WHERE (a.PATIENT_ID = b.PATIENT_ID)";
            strSql += "    AND (b.VISIT_ID>0)";
            // When the role check holds, only visits admitted to the current user's departments
            // are kept. Single quotes in the user ID are doubled so it stays one SQL literal, and
            // a null ID becomes an empty literal.
            if (this.mMRCatalogDAL.GetRoleValue()) strSql = strSql + " AND b.dept_admission_to in (select user_dept from user_dept where user_id='" + (EmrSysPubVar.getUserID() ?? "").Replace("'", "''") + "')";
            // With only the sign-in box checked (the default), the result is visits signed in
            // within the range but not yet catalogued or archived.
            if (chkbCheck.Checked)
            {
                // The picker's short-date text gets a time appended, so the range runs from
                // midnight of the start day through the last second of the end day.
                strSql = strSql + " AND (b.MR_BACK_DATE_TIME>=" + DBCustomFunctionUse.ToDate(dtpCheckStart.Text + " 00:00:00", false, false) + " ) ";
                strSql = strSql + " AND (b.MR_BACK_DATE_TIME<=" + DBCustomFunctionUse.ToDate(dtpCheckEnd.Text + " 23:59:59", false, false) + " ) ";
            }
            else
                strSql += " AND (b.MR_BACK_DATE_TIME is null) ";
            if (chkbCatalog.Checked)
            {
                strSql = strSql + " AND (b.CATALOG_DATE>=" + DBCustomFunctionUse.ToDate(dtpCatalogStart.Text + " 00:00:00", false, false) + " ) ";
                strSql = strSql + " AND (b.CATALOG_DATE<=" + DBCustomFunctionUse.ToDate(dtpCatalogEnd.Text + " 23:59:59", false, false) + " ) ";
            }
            else
                strSql += " AND (b.CATALOG_DATE is null) ";
            if (chkbReceive.Checked)
            {
                strSql += " AND (b.PAPER_MR_RECEIVE_DATE is not null) ";
                strSql = strSql + " AND (b.PAPER_MR_RECEIVE_DATE>=" + DBCustomFunctionUse.ToDate(dtpReceiveStart.Text + " 00:00:00", false, false) + " ) ";
                strSql = strSql + " AND (b.PAPER_MR_RECEIVE_DATE<=" + DBCustomFunctionUse.ToDate(dtpReceiveEnd.Text + " 23:59:59", false, false) + " ) ";
            }
            else
                strSql += " AND (b.PAPER_MR_RECEIVE_DATE is null) ";
            // Only discharged visits qualify; the rows come back earliest discharge first.
            strSql += "  AND (b.DISCHARGE_DATE_TIME is not null) ";
            strSql += " ORDER BY  DISCHARGE_DATE_TIME";
            resultTable = DALUse.Query(strSql).Tables[0];
            foreach (System.Data.DataRow dr in resultTable.Rows)
            {
                // One lookup per row; VISIT_ID must parse as an integer, or Convert throws a
                // FormatException.
                dr["DIAGNOSIS"] = EmrSysPubFunction.getPatientClinicDiagnose(dr["PATIENT_ID"].ToString(), Convert.ToInt32(dr["VISIT_ID"].ToString()));

                // 护士病历状态
                string strNurseStatus = dr["MR_NURSE_PART_STATUS"].ToString();
                // A database null turns into an empty string through ToString, so this check
                // leaves the column as the empty placeholder; codes 0 to 3 map to labels and any
                // other code maps to the unknown label.
                if (strNurseStatus.Length > 0)
                {
                    switch (strNurseStatus)
                    {
                        case "0":
                            dr["nursestatus"] = "书写";
                            break;
                        case "1":
                            dr["nursestatus"] = "完成";
                            break;
                        case "2":
                            dr["nursestatus"] = "质控";
                            break;
                        case "3":
                            dr["nursestatus"] = "提交";
                            break;
                        default:
                            dr["nursestatus"] = "未知";
                            break;
                    }
                }
                //医生病历状态
                string mr_doctor_part_status = dr["mr_doctor_part_status"].ToString();
                // Same mapping as the nurse status, applied to the doctor part.
                if (mr_doctor_part_status.Length > 0)
                {
                    switch (mr_doctor_part_status)
                    {
                        case "0":
                            dr["doctorstatus"] = "书写";
                            break;
                        case "1":
                            dr["doctorstatus"] = "完成";
                            break;
                        case "2":
                            dr["doctorstatus"] = "质控";
                            break;
                        case "3":
                            dr["doctorstatus"] = "提交";
                            break;
                        default:
                            dr["doctorstatus"] = "未知";
                            break;
                    }
                }
                // The name comes from the discharge department, not from the admission department
                // used by the role filter.
                dr["DEPT_CODE"] = EmrSysPubFunction.getDeptName(dr["DEPT_DISCHARGE_FROM"].ToString(), false);
            }
            // Binding happens after every row is filled, so the grid shows the final values.
            dgvPatientList.DataSource = resultTable;
        }

        private void dgvPatientList_DoubleClick(object sender, EventArgs e)
        {
            // Full-row selection makes the first selected row the clicked visit.
            if (dgvPatientList.SelectedRows.Count > 0)
            {
                DataGridViewRow dgvr = dgvPatientList.SelectedRows[0];
                frmCatalogEMRView emrView = new frmCatalogEMRView();
                emrView.setPatientInfo(dgvr.Cells["PATIENT_ID"].Value.ToString(), Convert.ToInt32(dgvr.Cells["VISIT_ID"].Value.ToString()), dgvr.Cells["NAME"].Value.ToString());
                emrView.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // explicitly here.
                emrView.Dispose();
            }
        }
    }
}
