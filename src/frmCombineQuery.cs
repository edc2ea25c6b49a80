/*
 * Lists discharged patient visits filtered by discharge date range, an optional discharge
 * department and three record-handling checkboxes, then shows them in the grid. Load sets the
 * default range and checkbox; the department button puts the chosen name in txtDischargeFrom.Text
 * and its code in Tag, and the search reads the code back from Tag. The search builds SQL text,
 * runs it, fills display columns row by row and binds the table. Double-clicking a row opens that
 * visit in frmCatalogEMRView. When GetRoleValue returns true, both the department list and the
 * query are limited to the current user's user_dept rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using ELBEREX.EmrSysCom;
using ELBEREX.EmrSysDAL;

namespace ELBEREX.MRCATALOGWS
{
    public partial class frmCombineQuery : Form
    {
        /// <summary>
        /// Shared by the picker and the search, so both apply the same GetRoleValue check.
        /// </summary>
        private MRCatalogDAL mMRCatalogDAL = new MRCatalogDAL();
        public frmCombineQuery()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null gives an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void btnDischargeFrom_Click(object sender, EventArgs e)
        {
            EmrSysCom.codeStruc obj = new EmrSysCom.codeStruc();

            if (mMRCatalogDAL.GetRoleValue())
            {
                obj = EmrSysPubFunction.openCodeInput(" select b.dept_code,b.dept_name,b.input_code from user_dept a,dept_dict b where a.user_dept=b.dept_code and  user_id='" + EscapeSql(EmrSysPubVar.getUserID()) + "'");
            }
            else
            {
                obj = EmrSysPubFunction.openCodeInput("dept","");
            }

            // An empty selection clears both Text and Tag, which turns the department filter off
            // in the search.
            if (obj.codename.Length > 0)
            {
                this.txtDischargeFrom.Text = obj.codename;
                this.txtDischargeFrom.Tag = obj.codeitem;
            }
            else
            {
                this.txtDischargeFrom.Text = "";
                this.txtDischargeFrom.Tag = "";
            }
            

        }

        private void frmCombineQuery_Load(object sender, EventArgs e)
        {
            // The range defaults to the seven days up to the server's current time.
            this.dateTimePickerStart.Text = EmrSysPubFunction.getServerNow().AddDays(-7).ToString();
            this.dateTimePickerEnd.Text = EmrSysPubFunction.getServerNow().ToString();
            // Called after the columns exist, because it works on the grid's existing header
            // columns.
            this.dgvPatientList.RegisterExistHeaderColumn();
            this.chkbCheck.Checked = true;

        }

        /// <summary>
        /// The query returns empty placeholder columns (AGE, DIAGNOSIS, DEPT_CODE and both
        /// statuses) so the loop below has somewhere to write the values the grid columns bind to
        /// by DataPropertyName.
        /// </summary>
        private void btnSearch_Click( object sender, EventArgs e )
        {
            DataTable dataTemp=new DataTable();

            string ssql = "SELECT a.PATIENT_ID,a.INP_NO,a.NAME,a.SEX,a.DATE_OF_BIRTH,b.VISIT_ID,b.CHARGE_TYPE, b.ADMISSION_DATE_TIME,";
	        ssql += "  b.DISCHARGE_DATE_TIME,b.mr_doctor_part_status,b.mr_nurse_part_status,b.discharge_disposition,";
            ssql += "  '' as AGE,'' as DIAGNOSIS,''as DEPT_CODE,b.DEPT_DISCHARGE_FROM,b.PAPER_MR_RECEIVE_DATE,'' as nursestatus,'' as doctorstatus,MR_BACK_MAN,CATALOGER,PAPER_MR_RECEIVER ";
            ssql += "  FROM PAT_MASTER_INDEX a, PAT_VISIT b ";
            ssql += "  WHERE (a.PATIENT_ID = b.PATIENT_ID)";                
            ssql += "    AND (b.VISIT_ID>0)"; 

            //角色判断
            if (mMRCatalogDAL.GetRoleValue())
            {
                ssql += " AND b.dept_admission_to in (select user_dept from user_dept where user_id='" + EscapeSql(EmrSysPubVar.getUserID()) + "')";
            }
            // Each checked box adds its own not-null condition joined by AND, so checking more
            // boxes narrows the result; with none checked these conditions are skipped.
            if (this.chkbCheck.Checked)
            {
                ssql += " AND (b.MR_BACK_DATE_TIME is not null) ";
            }
            if (this.chkbCatalog.Checked)
            {
                ssql += " AND (b.CATALOG_DATE is not null) ";
            }
            if (this.chkbReceive.Checked)
            {
                ssql += " AND (b.PAPER_MR_RECEIVE_DATE is not null) ";
            }

            // The test is on Text but the value is Tag; the picker sets both together.
            if (this.txtDischargeFrom.Text.Length > 0)
            {
                ssql += " AND (b.DEPT_DISCHARGE_FROM='" + EscapeSql(this.txtDischargeFrom.Tag.ToString()) + "') ";
            }
            ssql += "  AND (b.DISCHARGE_DATE_TIME is not null) ";
            // The start date gets 00:00:00 and the end date 23:59:59, so visits discharged at any
            // time on the end day are included.
            ssql += " AND (b.DISCHARGE_DATE_TIME>=" + EmrSysDAL.DBCustomFunctionUse.ToDate(this.dateTimePickerStart.Text + " 00:00:00", false, false) + " ) ";
            ssql += " AND (b.DISCHARGE_DATE_TIME<=" + EmrSysDAL.DBCustomFunctionUse.ToDate(this.dateTimePickerEnd.Text + " 23:59:59", false, false) + " ) ";
	        ssql+=" ORDER BY  DISCHARGE_DATE_TIME";

            dataTemp=EmrSysDAL.DALUse.Query(ssql).Tables[0];
            string strValue;
            foreach (DataRow rowTemp in dataTemp.Rows)
            {
                 // One diagnosis lookup per row, so a large result means many lookups.
                 rowTemp["DIAGNOSIS"] = EmrSysPubFunction.getPatientClinicDiagnose(rowTemp["PATIENT_ID"].ToString(), Convert.ToInt32(rowTemp["VISIT_ID"].ToString()));
                strValue = rowTemp["DATE_OF_BIRTH"].ToString();
                // Age is only filled when a birth date is present, and it is measured at the
                // admission time, not at today.
                if(strValue.Length>0)
                    rowTemp["AGE"] = EmrSysPubFunction.GetAge(DateTime.Parse(rowTemp["ADMISSION_DATE_TIME"].ToString()), DateTime.Parse(rowTemp["DATE_OF_BIRTH"].ToString()));

                 // DataTable column lookup ignores case here, so MR_NURSE_PART_STATUS finds
                 // mr_nurse_part_status. Codes 0 to 3 map to four labels, any other non-empty code
                 // gets the unknown label, and an empty value leaves the placeholder blank.
                 strValue = rowTemp["MR_NURSE_PART_STATUS"].ToString();
                 if (strValue.Length > 0)
                 {
                     switch (strValue)
                     {
                         case "0":
                             rowTemp["nursestatus"] = "书写";
                             break;
                         case "1":
                             rowTemp["nursestatus"] = "完成";
                             break;
                         case "2":
                             rowTemp["nursestatus"] = "质控";
                             break;
                         case "3":
                             rowTemp["nursestatus"] = "提交";
                             break;
                         default:
                             rowTemp["nursestatus"] = "未知";
                             break;
                     }
                 }

                 strValue = rowTemp["mr_doctor_part_status"].ToString();
                 if (strValue.Length > 0)
                 {
                     switch (strValue)
                     {
                         case "0":
                             rowTemp["doctorstatus"] = "书写";
                             break;
                         case "1":
                             rowTemp["doctorstatus"] = "完成";
                             break;
                         case "2":
                             rowTemp["doctorstatus"] = "质控";
                             break;
                         case "3":
                             rowTemp["doctorstatus"] = "提交";
                             break;
                         default:
                             rowTemp["doctorstatus"] = "未知";
                             break;
                     }
                 }

                 // The DEPT_CODE column ends up showing the discharge department's name, not a
                 // code.
                 rowTemp["DEPT_CODE"] = EmrSysPubFunction.getDeptName(rowTemp["DEPT_DISCHARGE_FROM"].ToString(), false);
           
            }


            this.dgvPatientList.DataSource = dataTemp ;
          }

        /// <summary>
        /// Only the first selected row is used; the viewer is shown modally and disposed once it
        /// closes.
        /// </summary>
        private void dgvPatientList_DoubleClick(object sender, EventArgs e)
        {
            if (this.dgvPatientList.SelectedRows.Count > 0)
            {
                DataGridViewRow patRow = this.dgvPatientList.SelectedRows[0];
                frmCatalogEMRView dlgEMRView = new frmCatalogEMRView();
                dlgEMRView.setPatientInfo(patRow.Cells["PATIENT_ID"].Value.ToString(),
                    Convert.ToInt32(patRow.Cells["VISIT_ID"].Value.ToString()),
                    patRow.Cells["NAME"].Value.ToString());
                dlgEMRView.ShowDialog();
                dlgEMRView.Dispose();
            }
        }
    }
}
