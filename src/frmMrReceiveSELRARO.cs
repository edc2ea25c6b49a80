/*
 * Records the first receipt of a paper medical record for one patient visit. A patient ID and
 * visit number are typed in, or scanned as one hyphenated string. btnSign_Click checks that both
 * are filled and passes them, with the picker's date text, to UpdateCommitMr. That method rejects
 * a visit that has already been received, one with no discharge date, and a receipt date earlier
 * than discharge. It then builds an update of PAT_VISIT. When the visit has an MR_ON_LINE row,
 * that update runs in one transaction with statements that move the row to MR_ON_LINE_COMMIT, mark
 * mr_index 'C' and copy the doctor and bed fields back to PAT_VISIT.
 */
using System;
using ELBEREX.EmrSysCom;
using ELBEREX.EmrSysDAL;
using System.Data;
using System.Windows.Forms;

namespace ELBEREX.MRCATALOGWS
{
    /// <summary>
    /// 病案转让到病案科
    /// </summary>
    public partial class frmMrReceiveSELRARO : Form
    {
       
        public frmMrReceiveSELRARO()
        {
            InitializeComponent();
        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// On success both boxes are cleared and focus returns to the patient ID, ready for the
        /// next record. On failure the messages and clearing are left to UpdateCommitMr.
        /// </summary>
        private void btnSign_Click(object sender, EventArgs e)
        {
            if (txtPatId.Text.Trim() == "")
            {
                MessageBox.Show("病人ID不能为空,请填写病人ID,再签收！");
                txtPatId.Focus();
                return;
            }

            if (txtVisitId.Text.Trim() == "")
            {
                MessageBox.Show("病人住院次不能为空，请填写住院次，再签收！");
                txtVisitId.Focus();
                return;
            }
            // The visit text is passed untrimmed, which is harmless because int.TryParse accepts
            // surrounding spaces. The date is passed as the picker's display text in its
            // yyyy-MM-dd HH:mm format, not as its Value.
            if (UpdateCommitMr(txtPatId.Text.Trim(), txtVisitId.Text, dateTimePicker1.Text))
            {
                  txtPatId.Text = ""; 
                  txtVisitId.Text = ""; 
                  txtPatId.Focus();
            }
            
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal: a'b
            // becomes a''b, and null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// update pat_visit表
        /// </summary>
        /// <returns> true成功  false 失败</returns>
        public virtual bool UpdateCommitMr(string strPatientID, string strVisitId, string strMrBackDateTime)
        {
            // Each rejection shows a message and returns false. The visit number is parsed and
            // rewritten from the int, so " 3 " or "03" becomes "3" before it is placed unquoted in
            // every statement below.
            int intVisitId;
            if (!int.TryParse(strVisitId, out intVisitId))
            {
                System.Windows.Forms.MessageBox.Show("住院次必须为数字！");
                txtVisitId.Focus();
                return false;
            }
            strVisitId = intVisitId.ToString();
            strPatientID = SqlText(strPatientID);
            string SQLStr = "select MR_BACK_DATE_TIME FROM PAT_VISIT  ";
            SQLStr = SQLStr + "  WHERE PATIENT_ID='" + strPatientID + "' ";
            SQLStr = SQLStr + "  AND VISIT_ID=" + strVisitId + "";
            Object objmedbackdate = DALUse.GetSingle(SQLStr);
            // Only a non-empty value blocks a second receipt. A missing row gives null, and a NULL
            // column gives DBNull, whose ToString is empty, so both fall through to the discharge
            // check.
            if (objmedbackdate != null)
            {
                if (objmedbackdate.ToString().Length > 0)
                {
                    System.Windows.Forms.MessageBox.Show("病案已经签收!");
                    txtPatId.Text = "";
                    txtVisitId.Text = "";
                    txtPatId.Focus();
                    return false;
                }
            }
            SQLStr = "SELECT DISCHARGE_DATE_TIME FROM PAT_VISIT  ";
            SQLStr = SQLStr + "  WHERE PATIENT_ID='" + strPatientID + "' ";
            SQLStr = SQLStr + "  AND VISIT_ID=" + strVisitId + "";
            
             DateTime dtDischarge;
             Object objdis = DALUse.GetSingle(SQLStr);
             // A visit without a discharge date (no row, or a NULL column) gets this message.
             if (objdis!=null && objdis!=DBNull.Value)
              dtDischarge = Convert.ToDateTime(objdis.ToString());
             else
              {
                  System.Windows.Forms.MessageBox.Show("没有出院日期不能接收,签收失败!");
                  txtPatId.Text = "";
                  txtVisitId.Text = "";
                  txtPatId.Focus();
                  return false;
              }
            // Both dates are cut to their date part before subtracting, so the time of day is
            // ignored. Discharge late on day D and receipt early on day D give 0 days and pass; a
            // receipt on day D-1 gives 1 day and is refused.
            TimeSpan ts = Convert.ToDateTime(dtDischarge.ToShortDateString()) - Convert.ToDateTime(dateTimePicker1.Value.ToShortDateString());

           
            if (ts.Days > 0)
            {
                 System.Windows.Forms.MessageBox.Show("签收日期不能小于出院日期，不能完成接收!");
                 txtPatId.Text = "";
                 txtVisitId.Text = "";
                 txtPatId.Focus();
                 return false;
            }
            string strSignIn = string.Empty;
            // Both part statuses become 3. MR_BACK_MAN takes the read-only operator name filled at
            // load, and PAPER_MR_OFFSET_DAYS takes GetBetweenDays of the discharge date and the
            // picker value.
            strSignIn = " UPDATE  PAT_VISIT SET mr_doctor_part_status=3,mr_nurse_part_status=3,MR_BACK_MAN='" + SqlText(txtOperator.Text) + "',";
            strSignIn=strSignIn+" MR_BACK_DATE_TIME= " + DBCustomFunctionUse.ToDate(strMrBackDateTime,false,false) + ", ";
            // MR_BACK_DATE_TIME is the chosen date, while this column takes the server's current
            // time, so the two differ whenever an earlier receipt date is picked.
            strSignIn=strSignIn+" PAPER_MR_RECEIVE_OPER_DATE=" + DBCustomFunctionUse.ServerNowFunctionName() + ", ";
            strSignIn=strSignIn+" PAPER_MR_RETURNER= '" + SqlText(txtReturner.Text) + "',";
            strSignIn=strSignIn+" PAPER_MR_OFFSET_DAYS= " + EmrSysPubFunction.GetBetweenDays(dtDischarge,dateTimePicker1.Value) + "";
            strSignIn = strSignIn + " WHERE PATIENT_ID='" + strPatientID + "' AND VISIT_ID=" + strVisitId + "";
            // The update runs below, in the transaction of the online record when there is one.
            System.Data.DataTable dataTable1 = new System.Data.DataTable();
            System.Data.DataSet ds1 = new System.Data.DataSet();
            string strrdoctor="",strpdoctr="",strsdoctor="",strbedlabel="";
            int intbedno=0;
            bool blmrOnline = false;
            SQLStr = "SELECT *";
            SQLStr = SQLStr + " FROM MR_ON_LINE";
            SQLStr = SQLStr + "  WHERE PATIENT_ID='" + strPatientID + "' ";
            SQLStr = SQLStr + "  AND VISIT_ID=" + strVisitId + "";
            ds1 = DALUse.Query(SQLStr);
            // Only the first MR_ON_LINE row is read. NULL columns keep the defaults: empty strings
            // and bed number 0. Any row found, even one with every field NULL, switches to the
            // transactional path.
            if (ds1.Tables.Count > 0)
            {
                dataTable1 = ds1.Tables[0];
                if (dataTable1.Rows.Count > 0)
                {
                    System.Data.DataRow dtr = dataTable1.Rows[0];
                    if (dtr["REQUEST_DOCTOR_ID"] != System.DBNull.Value)
                        strrdoctor = dtr["REQUEST_DOCTOR_ID"].ToString();
           
                    if (dtr["PARENT_DOCTOR_ID"] != System.DBNull.Value)
                       strpdoctr = dtr["PARENT_DOCTOR_ID"].ToString();
                    if (dtr["SUPER_DOCTOR_ID"] != System.DBNull.Value)
                       strsdoctor = dtr["SUPER_DOCTOR_ID"].ToString();
                    if (dtr["BED_LABEL"] != System.DBNull.Value)
                       strbedlabel = dtr["BED_LABEL"].ToString();
                    if (dtr["BED_NO"] != System.DBNull.Value)
                       intbedno = Convert.ToInt32(dtr["BED_NO"].ToString());
                    blmrOnline = true;
                }
            }
            if (blmrOnline)
            {
                string[] strsql = new string[3];
                SQLStr = "DELETE ";
                SQLStr = SQLStr + " FROM MR_ON_LINE_COMMIT";
                SQLStr = SQLStr + "  WHERE PATIENT_ID='" + strPatientID + "' ";
                SQLStr = SQLStr + "  AND VISIT_ID=" + strVisitId + "";
                // The delete and insert below run in the transaction at the end. The copy is
                // rebuilt from MR_ON_LINE on every signing, so repeated signings never leave
                // duplicate commit rows.
                string strCommitDelete = SQLStr;
                SQLStr = "INSERT INTO MR_ON_LINE_COMMIT SELECT * FROM MR_ON_LINE ";
                SQLStr = SQLStr + "  WHERE PATIENT_ID='" + strPatientID + "' ";
                SQLStr = SQLStr + "  AND VISIT_ID=" + strVisitId + "";
                string strCommitInsert = SQLStr;
                // In the transaction this delete follows the insert into MR_ON_LINE_COMMIT. The
                // insert selects from MR_ON_LINE, so running the delete first would leave nothing
                // to copy.
                strsql[0] = "Delete From mr_on_line " ;
                strsql[0] = strsql[0] + "Where Patient_id ='" + strPatientID + "' and ";
                strsql[0] = strsql[0] + " Visit_id =" + strVisitId;

                strsql[1] = "update mr_index Set ";
                strsql[1] = strsql[1] + "mr_status='C' " ;
                strsql[1] = strsql[1] + "Where Patient_id ='" + strPatientID + "' and ";
                strsql[1] = strsql[1] + " Visit_id =" + strVisitId;

                // REQUEST_DOCTOR_ID is always written, even as an empty string. The other doctor
                // fields and the bed label are added only when non-empty, so existing PAT_VISIT
                // values stay. Each optional part ends with a comma, and the BED_NO part always
                // comes last without one, which keeps the SET list valid.
                strsql[2] = " UPDATE  PAT_VISIT SET REQUEST_DOCTOR_ID='" + SqlText(strrdoctor) + "',";
                if (strpdoctr.Length > 0)
                    strsql[2] = strsql[2] + " PARENT_DOCTOR_ID='" + SqlText(strpdoctr) + "',";
                if (strsdoctor.Length > 0)
                    strsql[2] = strsql[2] + " SUPER_DOCTOR_ID='" + SqlText(strsdoctor) + "',";
                if (strbedlabel.Length > 0)
                    strsql[2] = strsql[2] + " BED_LABEL='" + SqlText(strbedlabel) + "',";
                // A missing or non-positive bed number writes BED_NO as NULL rather than 0.
                if (intbedno > 0)
                    strsql[2] = strsql[2] + " BED_NO=" + intbedno.ToString() + "";
                else
                    strsql[2] = strsql[2] + " BED_NO=null ";
                
                strsql[2] = strsql[2] + " WHERE PATIENT_ID='" + strPatientID + "' AND VISIT_ID=" + strVisitId + "";

                // The receipt update, the commit copy, the online delete, the mr_index status 'C'
                // and the doctor and bed copy-back commit or fail together.
                if (DALUse.ExecuteSqlTran(new string[] { strSignIn, strCommitDelete, strCommitInsert, strsql[0], strsql[1], strsql[2] })) return true;
                // The boxes are not cleared here, so the same visit can be retried at once.
                System.Windows.Forms.MessageBox.Show("签收失败!");
                return false;
            }
            // Only a negative result stops the process. An update that matches zero rows still
            // counts as signed.
            return DALUse.ExecuteSql(strSignIn) >= 0;
        }

        /// <summary>
        /// Handles scanner input of the form patient-visit followed by Enter. The text is split at
        /// the first hyphen and the record is signed immediately. For example, "12345-2" gives
        /// patient "12345" and visit "2", while "12-3-4" gives visit "3-4", which UpdateCommitMr
        /// rejects as not numeric. Enter on text without a hyphen does nothing.
        /// </summary>
        private void txtPatId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (txtPatId.Text.IndexOf("-") > -1)
                {
                   string  strScanned = txtPatId.Text;
                   txtPatId.Text = strScanned.Substring(0, strScanned.IndexOf("-"));
                   txtVisitId.Text = strScanned.Substring(strScanned.IndexOf("-") + 1, strScanned.Length - strScanned.IndexOf("-") - 1);
                   this.btnSign_Click(sender, e);
                }
            }
        }

        private void frmMrReceiveSELRARO_Load(object sender, EventArgs e)
        {
            // The receipt date is capped at the server's current time, so a future date cannot be
            // chosen; it starts at that same time.
            this.dateTimePicker1.MaxDate = EmrSysPubFunction.getServerNow();
            this.dateTimePicker1.Value = this.dateTimePicker1.MaxDate;
            // This read-only name is what the update later writes as MR_BACK_MAN.
            this.txtOperator.Text = EmrSysPubVar.getOperator();
            this.txtPatId.Focus();
        }
    }
}
