/*
 * Shows one patient visit's medical record through the embedded viewer and runs the record-room
 * steps on that visit's PAT_VISIT row: saving the front page, paper-record sign-in, coder
 * signature, archiving, and undoing an archive. setPatientInfo must run before the form loads,
 * because the Load handler hands the stored id, visit and name to the viewer and then calls
 * Load_Status. Load_Status turns the sign-in, catalog and archive columns into enabled and
 * disabled toolbar buttons, and the click handlers write those same columns and switch buttons
 * directly. After most successful writes, a write-back to the hospital system follows, and its
 * failure is reported without undoing the write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ELBEREX.EmrSysDAL;

namespace ELBEREX.MRCATALOGWS
{
    public class frmCatalogEMRView : Form
    {
        /// <summary>
        /// Set by setPatientInfo and, with m_nVisitID, selects the PAT_VISIT row and related rows
        /// that the handlers read and write; string values are passed through SqlText before being
        /// placed in SQL.
        /// </summary>
        private string m_strPatientID;
        private int m_nVisitID;
        /// <summary>
        /// Used only for the viewer's patient info and as a prefix of the window caption at load.
        /// </summary>
        private string m_strName;
        private EMRVIEW.UCEMRView ucemrView1;
        private ToolStrip toolStrip2;
        private ToolStripButton toolButton保存;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolButton评分;
        private ToolStripButton toolButton签收;
        private ToolStripButton toolButton打印;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolButton关闭;
        private ToolStripButton toolButtonICD;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolButton评分打印;
        private ToolStripButton toolButton归档;
        private ToolStripButton toolButton签名;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton toolStripButtonPrint;
        private ToolStripButton toolStripButton编码归档;
        private ToolStripButton toolButton取消归档;
        private ToolStripButton toolStripButton1;
        private ToolStripButton tsbCopy;
        /// <summary>
        /// Data-access object used here for the print-role check and for the hospital-specific HIS
        /// write-back calls in the archive paths.
        /// </summary>
        private MRCatalogDAL EmrDAL = new MRCatalogDAL();
        /// <summary>
        /// Starts true and is cleared at load when hospital_config.receive_mode is 0; only
        /// Load_Status reads it, in the not-yet-archived branch, where false leaves the archive
        /// button as the earlier blocks set it.
        /// </summary>
        private bool blReceiveMode = true;
        private IContainer components = null;
        /// <summary>
        /// Static, so it is shared by every open instance of this form: the evaluation handler
        /// replaces it with a new window each time, and FormClosed closes whichever window it holds
        /// at that moment, even one opened from another instance.
        /// </summary>
        private static MRQCWS.frmGradeMr objfrmGradeMr = new MRQCWS.frmGradeMr();

        public frmCatalogEMRView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the values; nothing is loaded until the Load event, so calling this after
        /// the form is shown does not refresh the viewer or the buttons.
        /// </summary>
        public void setPatientInfo(string strPatientID, int nVisitID, string strName)
        {
            m_strPatientID = strPatientID;
            m_nVisitID = nVisitID;
            m_strName = strName;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' SQL literal, e.g.
            // O'Neil becomes O''Neil; null stays null, and C# string concatenation turns it into
            // an empty literal ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 读取病人状态
        /// </summary>
        private void Load_Status()
        {
            //读取签收标志
            string strSql = "select MR_BACK_DATE_TIME FROM PAT_VISIT  ";
            // Load_Status makes three separate lookups in a fixed order (sign-in date, catalog
            // date, archived count), and each later block can override a button an earlier one
            // set. For example, a visit that is signed in, cataloged and not archived ends up with
            // sign-in off, signature off and archive on.
            strSql += "  WHERE PATIENT_ID='" + SqlText(m_strPatientID) + "' ";
            strSql += "  AND VISIT_ID=" + m_nVisitID.ToString();
            object objBackDate = DALUse.GetSingle(strSql);
            // A null result leaves the buttons untouched. A DBNull value prints as an empty
            // string, so a NULL column goes to the else branch, as does any value whose text is
            // empty.
            if (objBackDate != null)
            {
                if (objBackDate.ToString().Length > 0)
                {
                    // Signed in: the sign-in button is disabled, and signature and archive become
                    // available.
                    toolButton签收.Enabled = false;
                    toolButton签名.Enabled = true;
                    toolButton归档.Enabled = true;
                }
                else
                {
                    toolButton签收.Enabled = true;
                }

            }

            //读取编目标志
            strSql = "select CATALOG_DATE FROM PAT_VISIT  ";
            strSql += "  WHERE PATIENT_ID='" + SqlText(m_strPatientID) + "' ";
            strSql += "  AND VISIT_ID=" + m_nVisitID.ToString();
            object objCatalogDate = DALUse.GetSingle(strSql);
            if (objCatalogDate != null)
            {
                // A non-empty catalog date means the coder has signed; this runs after the sign-in
                // block and overrides its signature setting in both branches.
                if (objCatalogDate.ToString().Length > 0)
                {
                    toolButton签名.Enabled = false;
                    toolButton归档.Enabled = true;
                }
                else
                {
                    toolButton签名.Enabled = true;
                }

            }

            //读取归档标志
            strSql = "select count(*) as totalcount from PAT_VISIT where PATIENT_ID='" + SqlText(m_strPatientID) + "' ";
            strSql += " and VISIT_ID=" + m_nVisitID.ToString();
            strSql += " and PAPER_MR_RECEIVE_DATE is not null";
            object objArchivedCount = DALUse.GetSingle(strSql);
            // A count above zero means PAPER_MR_RECEIVE_DATE is filled, so evaluation and archive
            // are disabled and cancel-archive is enabled. With a count of 0 in receive mode,
            // archive follows the catalog date: if CATALOG_DATE is NULL, archive is disabled even
            // when the sign-in block had enabled it.
            if (objArchivedCount != null)
            {
                if (objArchivedCount.ToString().Length > 0)
                {
                    if (Convert.ToInt32(objArchivedCount.ToString()) > 0)
                    {
                        toolButton评分.Enabled = false;
                        toolButton归档.Enabled = false;
                        toolButton取消归档.Enabled = true;
                    }
                    else
                    {
                        if (blReceiveMode)
                        {
                            if (objCatalogDate != null)
                            {
                                if (objCatalogDate.ToString().Length > 0)
                                {
                                    toolButton归档.Enabled = true;
                                }
                                else
                                    toolButton归档.Enabled = false;
                            }
                            else
                                toolButton归档.Enabled = false;
                        }
                    }

                }
            }

        }

        private void frmCatalogEMRView_Load(object sender, EventArgs e)
        {
            // Role-based button loading runs first, so the explicit Visible and Enabled settings
            // below are applied on top of whatever it sets.
            EmrSysCom.EmrSysPubFunction.LoadToolButtonByRole(toolStrip2);
            ucemrView1.SetPatientInfo(m_strPatientID, m_nVisitID, m_strName, "");
            EmrSysCom.EmrSysPubFunction.fillCurPatientInfo(m_strPatientID, m_nVisitID);
            this.Text = m_strName + " - " + this.Text;

            // Signature and archive start disabled; Load_Status re-enables them only when the
            // stored dates allow it.
            toolButton签名.Enabled = false;
            toolButton归档.Enabled = false;

            // A setting value of 1 only makes cancel-archive visible; it stays disabled until
            // Load_Status finds the visit archived.
            string strSql = "select settingvalue from goal_setting_table where settingid='20100709W002' and settingmodule='MRCATALOGWS'";
            object obj = DALUse.GetSingle(strSql);
            if (obj != null)
            {
                if (Convert.ToInt32(obj).Equals(1))
                {
                    toolButton取消归档.Visible = true;
                }
            }
            // Must run before Load_Status, which reads blReceiveMode; a missing row or any value
            // other than 0 keeps receive mode on.
            strSql = "select receive_mode from hospital_config  ";
            object obj2 = DALUse.GetSingle(strSql);
            if (obj2 != null)
            {
                if (Convert.ToInt32(obj2).Equals(0))
                {
                    blReceiveMode = false;
                }
            }
            //读取签收,签名,归档状态信息
            Load_Status();
            // Users with the print role keep the view, print, copy and close functions; only
            // Visible is changed here, so the Enabled states from Load_Status stay as they are.
            if (EmrDAL.GetPrintRole())
            {
                toolButton保存.Visible = false;
                toolButton打印.Visible = false;
                toolButton签收.Visible = false;
                toolButton评分.Visible = false;
                toolButton签名.Visible = false;
                toolButton归档.Visible = false;
                toolButton评分打印.Visible = false;
                toolButtonICD.Visible = false;
                toolStripSeparator1.Visible = false;
                toolStripSeparator5.Visible = false;
                toolStripSeparator3.Visible = false;
            }
            // The same setting gates the F3 key in the KeyDown handler, so the one-step button and
            // its shortcut appear together.
            if (MRCatalogDAL.CommonJudge("20101208G001"))
            {
                toolStripButton1.Visible = true;
            }

            if (MRCatalogDAL.CommonJudge("20101222G001"))
            {
                tsbCopy.Visible = true;

            }  
        }

        #region 工具栏
        private void toolButton保存_Click(object sender, EventArgs e)
        {
            // Answering No returns before any save; the button text colour shows the outcome of
            // the last save, blue for success and red for failure.
            if (MessageBox.Show("是否保存病案首页?", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            if (ucemrView1.FirstPageSave())
            {
                MessageBox.Show("病案首页保存成功!");
                toolButton保存.ForeColor = Color.Blue;   //保存成功图标变蓝   
            }
            else
            {
                MessageBox.Show("病案首页保存失败!");
                toolButton保存.ForeColor = Color.Red;   //保存不成功图标变红   
            }
        }

        private void toolButton打印_Click(object sender, EventArgs e)
        {
            ucemrView1.FirstPagePrint();
        }

        /// <summary>
        /// When the save button is enabled, the front page is saved first, and a failed save stops
        /// the evaluation window from opening.
        /// </summary>
        private void toolButton评分_Click(object sender, EventArgs e)
        {
            if (toolButton保存.Enabled)
            {
                if (!ucemrView1.FirstPageSave())
                {
                    MessageBox.Show("病案首页保存失败!");
                    return;
                }
            }
            // A new evaluation window replaces the static reference each time; only the newest one
            // is closed by FormClosed.
            objfrmGradeMr = new MRQCWS.frmGradeMr();
            objfrmGradeMr.setPatient(m_strPatientID, m_nVisitID);
            objfrmGradeMr.setErrorDoctorNurse("3");
            objfrmGradeMr.Show();
        }

        /// <summary>
        /// When the setting is on, each diagnosis of type A or 6 must have a diagnostic_category
        /// row whose diagnosis_code is non-null and present in diagnosis_dict. The first diagnosis
        /// that fails shows a message and returns before the confirm dialog opens. This handler
        /// writes nothing to the database itself.
        /// </summary>
        private void toolButton签收_Click(object sender, EventArgs e)
        {
            if (MRCatalogDAL.CommonJudge("20101215G002"))
            {
                string strSql = "";
                strSql = "SELECT PATIENT_ID,VISIT_ID,DIAGNOSIS_TYPE,DIAGNOSIS_NO,'' as diagnosis_type_name,DIAGNOSIS_DESC,'' as code1,'' as code2,TREAT_RESULT,TREAT_DAYS,OPER_TREAT_INDICATOR,to_char(DIAGNOSIS_DATE,'yyyy-mm-dd') as DIAGNOSIS_DATE  FROM DIAGNOSIS WHERE PATIENT_ID='" + SqlText(m_strPatientID) + "' AND VISIT_ID=" + m_nVisitID.ToString() + " and DIAGNOSIS_TYPE in('A','6')";
                strSql += " ORDER BY DIAGNOSIS_TYPE,DIAGNOSIS_NO";
                DataTable mytable = DALUse.Query(strSql).Tables[0];
                if (mytable.Rows.Count > 0)
                {
                    foreach (DataRow dr in mytable.Rows)
                    {
                        // Only the first returned category row is checked; getDiagnosisCode
                        // receives the visit id as text.
                        DataSet myDSDiagnose = getDiagnosisCode(m_strPatientID, m_nVisitID.ToString(), dr["diagnosis_type"].ToString(), dr["diagnosis_no"].ToString());
                        if (myDSDiagnose.Tables[0].Rows.Count < 1)
                        {
                            MessageBox.Show("首页诊断名为'" + dr["DIAGNOSIS_DESC"].ToString() + "'的编码为空，请编码，签收失败!");
                            return;
                        }
                        if (!(myDSDiagnose.Tables[0].Rows[0]["diagnosis_code"] is DBNull))
                        {
                            strSql = "select count(*) from diagnosis_dict t where t.diagnosis_code='" + SqlText(myDSDiagnose.Tables[0].Rows[0]["diagnosis_code"].ToString()) + "'";
                            int i = 0;
                            object obj = DALUse.GetSingle(strSql);
                            // A null count stays 0, which is treated as "code not in dictionary".
                            if (obj != null) i = Convert.ToInt32(obj.ToString());
                            if (i < 1)
                            {
                                MessageBox.Show("首页诊断名为'" + dr["DIAGNOSIS_DESC"].ToString() + "'的编码在编码库中不存在，请重新编码，签收失败!");
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("首页诊断名为'" + dr["DIAGNOSIS_DESC"].ToString() + "'的编码为空，请编码，签收失败!");
                            return;
                        }
                    }
                }
            }

            frmReceiveMrPaperConfirm objfrmMedRecReceiptConfirm = new frmReceiveMrPaperConfirm();
            objfrmMedRecReceiptConfirm.setPatient(m_strPatientID, m_nVisitID);
            // Buttons change only when the dialog returns Yes; any other result leaves the form
            // unchanged.
            if (objfrmMedRecReceiptConfirm.ShowDialog() == DialogResult.Yes)
            {
                toolButton签收.Enabled = false;
                toolButton签名.Enabled = true;
                toolButton归档.Enabled = true;

                // With this setting on, signing in leaves signature, archive and evaluation all
                // disabled, overriding the three lines above.
                if (MRCatalogDAL.CommonJudge("20101115G002"))
                {
                    toolButton签名.Enabled = false;
                    toolButton归档.Enabled = false;
                    toolButton评分.Enabled = false;
                }

            }
        }

        private void toolButton关闭_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void toolButtonICD_Click(object sender, EventArgs e)
        {
            // Opens the code lookup dialog modally; nothing it returns is used here.
            EmrSysCom.frmICD10Query frm = new EmrSysCom.frmICD10Query();
            frm.ShowDialog();
        }

        private void toolButton评分打印_Click(object sender, EventArgs e)
        {
            // The report viewer gets a data object bound to this visit and a fixed report key, and
            // it is shown modally.
            EmrSysReport.frmEmrSysReport objfrmEmrSysReport = new EmrSysReport.frmEmrSysReport();
            MRCatalogDat objMRCatalogDat = new MRCatalogDat();
            objMRCatalogDat.setPatientInfo(m_strPatientID, m_nVisitID);
            objfrmEmrSysReport.setReportDatInterFace(objMRCatalogDat);
            objfrmEmrSysReport.setReportInfo("AA02");
            objfrmEmrSysReport.ShowDialog();
        }

        private void toolButton归档_Click(object sender, EventArgs e)
        {
            string strSql = string.Empty;
            // Marks the visit archived by setting the receive date to the server's current time
            // and the receiver to the current operator name.
            strSql = "UPDATE PAT_VISIT SET PAPER_MR_RECEIVE_DATE=" + DBCustomFunctionUse.ServerNowFunctionName() + ",PAPER_MR_RECEIVER='" + SqlText(EmrSysCom.EmrSysPubVar.getOperator()) + "' WHERE PATIENT_ID='" + SqlText(m_strPatientID) + "' AND VISIT_ID=" + m_nVisitID.ToString();
            try
            {
                DALUse.ExecuteSql(strSql);/////保存归档
                // Buttons are set directly rather than through Load_Status, so cancel-archive
                // keeps its earlier state until the form is reopened.
                toolButton归档.Enabled = false;
                toolButton评分.Enabled = false;

                #region 签收写回HIS
                // The inner try makes a failed write-back show a message while the archive update
                // stays in place; the outer catch is reached only when the UPDATE itself throws.
                try
                {
                    object[] ps = new object[1];
                    ps[0] = "HOSPITALNAME";
                    // The hospital name returned by the web service is checked first; only if it
                    // does not match is the locally held hospital name compared, trimmed, against
                    // two other names. Each of these names selects a different write-back routine.
                    if (EmrSysWebservices.EmrSysWebservicesUse.myEmrGenralStr(ps).Equals("示例甲单位"))
                    {
                        EmrDAL.EmrToHis(m_strPatientID, m_nVisitID.ToString());//写回HIS
                    }
                    else
                    {
                        if (EmrSysCom.EmrSysPubVar.getHospitalName().Trim() == "示例乙单位")
                        {
                            bool bh = EmrDAL.EmrToHisXJ(m_strPatientID, m_nVisitID.ToString(), "");//写回HIS
                            if (bh)
                            {
                                MessageBox.Show("写回成功!");
                            }
                            else
                            {
                                // A false result from the write-back shows a message and returns;
                                // the archive update has already been applied.
                                MessageBox.Show("病案首页未写回HIS，请另找时间写回!");return;
                            }
                        }
                      
                        else if (EmrSysCom.EmrSysPubVar.getHospitalName().Trim()== "示例丙单位")
                        {
                            bool bh = EmrDAL.EmrToHisNF(m_strPatientID, m_nVisitID.ToString(), "");//写回HIS
                            if (bh)
                            {
                                MessageBox.Show("写回成功!");
                            }
                            else
                            {
                                MessageBox.Show("病案首页未写回HIS，请另找时间写回!");return;
                            }
                        }
                        else
                        {
                            // Any hospital not matched above uses the generic web-service
                            // write-back with flag "1".
                            EmrSysWebservices.EmrSysWebservicesUse.myEmrToHis(m_strPatientID, m_nVisitID.ToString(), "1");
                        }
                    }
                }
                catch (Exception e1)
                {
                    MessageBox.Show(e1.ToString() + "病案首页未写回HIS，请另找时间写回!");
                }
                #endregion
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString() + "归档失败!!!");
            }
        }

        /// <summary>
        /// Returns the whole DataSet; callers read the diagnosis_code of the first row of Tables[0]
        /// and treat no rows as an uncoded diagnosis. visit_id is compared as a quoted string here.
        /// </summary>
        public DataSet getDiagnosisCode(string strPatientID, string strVisitID, string strDiagnosisType, string strDiagnosisNo)
        {
            string strSql = "SELECT * FROM diagnostic_category a WHERE a.patient_id='" + SqlText(strPatientID) + "' AND visit_id='" + SqlText(strVisitID) + "' AND diagnosis_type='" + SqlText(strDiagnosisType) + "' AND diagnosis_no='" + SqlText(strDiagnosisNo) + "'";
            return DALUse.Query(strSql);
        }

        private void toolButton签名_Click(object sender, EventArgs e)
        {
            string strSql = string.Empty;
            strSql = "select settingvalue from goal_setting_table where settingid='20100520W002'";
            int setLoad = 0;
            object objSht = DALUse.GetSingle(strSql);
            // A missing setting row leaves setLoad at 0, which skips all the code checks below.
            if (objSht != null) setLoad = Convert.ToInt32(objSht.ToString());//提示诊断是否编码功能开关


            if (setLoad > 0)//只有开关开启，进行诊断提示
            {
                // Unlike sign-in, every diagnosis of the visit is checked here, not only types A
                // and 6.
                strSql = "SELECT PATIENT_ID,VISIT_ID,DIAGNOSIS_TYPE,DIAGNOSIS_NO,'' as diagnosis_type_name,DIAGNOSIS_DESC,'' as code1,'' as code2,TREAT_RESULT,TREAT_DAYS,OPER_TREAT_INDICATOR,to_char(DIAGNOSIS_DATE,'yyyy-mm-dd') as DIAGNOSIS_DATE  FROM DIAGNOSIS WHERE PATIENT_ID='" + SqlText(m_strPatientID) + "' AND VISIT_ID=" + m_nVisitID.ToString();
                strSql += " ORDER BY DIAGNOSIS_TYPE,DIAGNOSIS_NO";
                DataTable mytable = DALUse.Query(strSql).Tables[0];
                if (mytable.Rows.Count > 0)
                {
                    foreach (DataRow dr in mytable.Rows)
                    {
                        DataSet myDSDiagnose = getDiagnosisCode(m_strPatientID, m_nVisitID.ToString(), dr["diagnosis_type"].ToString(), dr["diagnosis_no"].ToString());
                        if (myDSDiagnose.Tables[0].Rows.Count < 1)
                        {
                            MessageBox.Show("首页诊断名为'" + dr["DIAGNOSIS_DESC"].ToString() + "'的编码为空，请编码，编码员签名失败!");
                            return;
                        }
                        if (!(myDSDiagnose.Tables[0].Rows[0]["diagnosis_code"] is DBNull))
                        {
                            strSql = "select count(*) from diagnosis_dict t where t.diagnosis_code='" + SqlText(myDSDiagnose.Tables[0].Rows[0]["diagnosis_code"].ToString()) + "'";
                            int i = 0;
                            object obj = DALUse.GetSingle(strSql);
                            if (obj != null) i = Convert.ToInt32(obj.ToString());
                            if (i < 1)
                            {
                                MessageBox.Show("首页诊断名为'" + dr["DIAGNOSIS_DESC"].ToString() + "'的编码在编码库中不存在，请重新编码，编码员签名失败!");
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("首页诊断名为'" + dr["DIAGNOSIS_DESC"].ToString() + "'的编码为空，请编码，编码员签名失败!");
                            return;
                        }
                    }
                }

                //提示手术编码
                strSql = "select * from operation where patient_id='" + SqlText(m_strPatientID) + "' and visit_id=" + m_nVisitID.ToString();
                DataTable mytable1 = DALUse.Query(strSql).Tables[0];
                if (mytable1.Rows.Count > 0)
                {
                    foreach (DataRow dr in mytable1.Rows)
                    {
                        if (!(dr["operation_code"] is DBNull))
                        {
                            strSql = "select count(*) from operation_dict where operation_code='" + SqlText(dr["operation_code"].ToString()) + "'";
                            int i = 0;
                            object obj = DALUse.GetSingle(strSql);
                            if (obj != null) i = Convert.ToInt32(obj.ToString());
                            if (i < 1)
                            {
                                MessageBox.Show("首页手术名为'" + dr["operation_desc"].ToString() + "'的手术编码在编码库中不存在，请重新编码，编码员签名失败!");
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("首页手术名为'" + dr["operation_desc"].ToString() + "'的手术编码为空，请编码，编码员签名失败!");
                            return;
                        }
                    }
                }
            }


            // Answering No leaves the database and buttons unchanged.
            if (MessageBox.Show("编码员已经审核过诊断等编码,编码员签名?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Records the current operator as cataloger and the server's current time as
                // catalog date; this is the CATALOG_DATE that Load_Status later reads.
                strSql = "UPDATE PAT_VISIT SET CATALOGER='" + SqlText(EmrSysCom.EmrSysPubVar.getOperator()) + "',CATALOG_DATE=" + DBCustomFunctionUse.ServerNowFunctionName() + " WHERE PATIENT_ID='" + SqlText(m_strPatientID) + "' AND VISIT_ID=" + m_nVisitID.ToString();
                try
                {
                    DALUse.ExecuteSql(strSql);
                    // Pushes the cataloger name into the viewer, so the front page shows it
                    // without being reloaded.
                    ucemrView1.FirstPageUpdatePatInfo("CATALOGER", EmrSysCom.EmrSysPubVar.getOperator());
                    toolButton签名.Enabled = false;
                    toolButton归档.Enabled = true;
                    
                    //归档写回HIS
                    try
                    {
                        // Write-back failure is only reported; the signature stays saved and the
                        // buttons keep their new states.
                        EmrSysWebservices.EmrSysWebservicesUse.myEmrToHis(m_strPatientID, m_nVisitID.ToString(), "1");
                    }
                    catch (Exception e1)
                    {
                        MessageBox.Show(e1.ToString() + "病案首页未写回HIS，请另找时间写回!");
                    }

                    #region 讨论 病人编码标志为完成时 提示
                    // This check compares the station name, not the hospital name that the archive
                    // paths use.
                    if (EmrSysCom.EmrSysPubVar.getStationName() == "示例乙单位")
                    {
                        if (m_nVisitID > 1)
                        {
                            // Counts earlier visits of the same patient that have no catalog
                            // date yet; the message is shown when that count is above zero. It
                            // only runs for the station name matched above and for visits after
                            // the first.
                            strSql = "select count(*) from pat_visit where patient_id='" + SqlText(m_strPatientID) + "' and visit_id<" + m_nVisitID.ToString() + " and catalog_date is null";
                            int i = 0;
                            object obj = DALUse.GetSingle(strSql);
                            if (obj != null) i = Convert.ToInt32(obj.ToString());
                            if (i > 0)
                            {
                                MessageBox.Show("请注意，该病人之前住院的有没有编目的情况，请查找编目！");
                            }
                        }
                    }
                    #endregion

                    // With this setting on, the form closes right after a successful signature.
                    if (MRCatalogDAL.CommonJudge("20101125G001"))
                    {
                        this.Close();
                    }
                }
                catch (Exception eCat)
                {
                    MessageBox.Show("编码员签名失败!" + eCat.ToString());
                }
            }
        }
        #endregion

        #region 功能快捷键
        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form gets these keys before any child
        /// control. Handlers are called directly, so a key works whether or not its button is
        /// visible or enabled. F3 repeats the visibility setting check, and F12 asks for OK first.
        /// </summary>
        private void frmCatalogEMRView_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F3: if (MRCatalogDAL.CommonJudge("20101208G001")) { toolStripButton1_Click_1(sender, e); } break;
                case Keys.F4: this.Close(); break;
                case Keys.F5: toolButton保存_Click(sender, e); break;
                case Keys.F6: toolButton打印_Click(sender, e); break;
                case Keys.F7: toolButton评分_Click(sender, e); break;
                case Keys.F8: toolButton签收_Click(sender, e); break;
                case Keys.F9: toolButton签名_Click(sender, e); break;
                case Keys.F10: toolButton归档_Click(sender, e); break;
                case Keys.F11: toolButton评分打印_Click(sender, e); break;
                case Keys.F12: if (MessageBox.Show("你确认要编码归档吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK) { toolStripButton编码归档_Click(sender, e); } break;
            }
        }
        #endregion

        private void toolStripButtonPrint_Click(object sender, EventArgs e)
        {
            // Prints the record through the viewer with argument 0.
            ucemrView1.Print(0);
        }

        private void frmCatalogEMRView_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closes the shared static evaluation window, which may belong to another instance of
            // this form.
            objfrmGradeMr.Close();
        }

        private void toolStripButton编码归档_Click(object sender, EventArgs e)
        {
            string strSql = string.Empty;
            // A single UPDATE sets cataloger, catalog date, receive date and receiver together,
            // skipping the diagnosis and operation checks that the signature handler applies.
            strSql = "UPDATE PAT_VISIT SET CATALOGER='" + SqlText(EmrSysCom.EmrSysPubVar.getOperator()) + "',CATALOG_DATE=" + DBCustomFunctionUse.ServerNowFunctionName() + ",PAPER_MR_RECEIVE_DATE=" + DBCustomFunctionUse.ServerNowFunctionName() + ",PAPER_MR_RECEIVER='" + SqlText(EmrSysCom.EmrSysPubVar.getOperator()) + "' WHERE PATIENT_ID='" + SqlText(m_strPatientID) + "' AND VISIT_ID=" + m_nVisitID.ToString();
            try
            {
                DALUse.ExecuteSql(strSql);/////保存归档

                #region 签收写回HIS
                try
                {
                    EmrSysWebservices.EmrSysWebservicesUse.myEmrToHis(m_strPatientID, m_nVisitID.ToString(), "1");
                }
                catch (Exception e1)
                {
                    MessageBox.Show(e1.ToString() + "病案首页未写回HIS，请另找时间写回!");
                }
                #endregion
                // When the form was opened with ShowDialog, the caller receives OK; if the UPDATE
                // throws, this is skipped and the form stays open.
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString() + "归档失败!!!");
            }

        }

        /// <summary>
        /// 取消归档
        /// </summary>
        private void toolButton取消归档_Click(object sender, EventArgs e)
        {
            string strSql = string.Empty;
            // Clears the receive date and receiver, which makes the archived count in Load_Status
            // drop to 0.
            strSql = "UPDATE PAT_VISIT SET PAPER_MR_RECEIVE_DATE=null,PAPER_MR_RECEIVER='' WHERE PATIENT_ID='" + SqlText(m_strPatientID) + "' AND VISIT_ID=" + m_nVisitID.ToString();
            try
            {
                DALUse.ExecuteSql(strSql);
                // Logs the cancellation with the user id, not the operator name that archiving
                // stores. The two statements run separately, so if the insert fails, the same
                // failure message appears after the clear has already been applied.
                strSql = "insert into CANCEL_PAPER_MR_RECEIVE_LOG(PATIENT_ID,VISIT_ID,CANCEL_RECEIVE_DATE,CANCEL_RECEIVE_USER_ID) ";
                strSql += " values('" + SqlText(m_strPatientID) + "'," + m_nVisitID.ToString();
                strSql += "," + DBCustomFunctionUse.ServerNowFunctionName() + ",'" + SqlText(EmrSysCom.EmrSysPubVar.getUserID()) + "')";
                DALUse.ExecuteSql(strSql);
                // Load_Status recomputes the buttons for an unarchived visit; cancel-archive is
                // then disabled explicitly, because Load_Status only ever enables it.
                Load_Status();
                toolButton取消归档.Enabled = false;
            }
            catch
            {
                MessageBox.Show("取消归档失败！", "提示：");
            }
        }

        /// <summary>
        /// 归档函数
        /// </summary>
        private void Mr_Rececive(string patient_id, int visit_id)
        {
            // Same steps as the archive handler, but for the given patient and visit; here the
            // local hospital name is compared without Trim.
            string strSql = string.Empty;
            strSql = "UPDATE PAT_VISIT SET PAPER_MR_RECEIVE_DATE=" + DBCustomFunctionUse.ServerNowFunctionName() + ",PAPER_MR_RECEIVER='" + SqlText(EmrSysCom.EmrSysPubVar.getOperator()) + "' WHERE PATIENT_ID='" + SqlText(patient_id) + "' AND VISIT_ID=" + visit_id.ToString();
            try
            {
                DALUse.ExecuteSql(strSql);/////保存归档
                toolButton归档.Enabled = false;
                toolButton评分.Enabled = false;

                #region 签收写回HIS
                try
                {
                    object[] ps = new object[1];
                    ps[0] = "HOSPITALNAME";
                    if (EmrSysWebservices.EmrSysWebservicesUse.myEmrGenralStr(ps).Equals("示例甲单位"))
                    {
                        EmrDAL.EmrToHis(patient_id, visit_id.ToString());//写回HIS
                    }
                    else
                    {
                        if (EmrSysCom.EmrSysPubVar.getHospitalName() == "示例乙单位")
                        {
                            bool bh = EmrDAL.EmrToHisXJ(patient_id, visit_id.ToString(), "");//写回HIS
                            if (bh)
                            {
                                MessageBox.Show("写回成功!");
                            }
                            else
                            {
                                MessageBox.Show("病案首页未写回HIS，请另找时间写回!"); return;
                            }
                        }
                        else if (EmrSysCom.EmrSysPubVar.getHospitalName() == "示例丙单位")
                        {
                            bool bh = EmrDAL.EmrToHisNF(patient_id, visit_id.ToString(), "");//写回HIS
                            if (bh)
                            {
                                MessageBox.Show("写回成功!");
                            }
                            else
                            {
                                MessageBox.Show("病案首页未写回HIS，请另找时间写回!"); return;
                            }
                        }
                        else
                        {
                            EmrSysWebservices.EmrSysWebservicesUse.myEmrToHis(patient_id, visit_id.ToString(), "1");
                        }
                    }
                }
                catch (Exception e1)
                {
                    MessageBox.Show(e1.ToString() + "病案首页未写回HIS，请另找时间写回!");
                }
                #endregion
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString() + "归档失败!!!");
            }
        }

        #region 一键归档 包括 保存 签收 编码
        /// <summary>
        ///  一键归档 包括 保存 签收 编码
        /// </summary>
        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            // Runs save, sign-in (DirectCommitMr) and coder signature (DirectCatalog) in that
            // order. Each step runs only if the previous one succeeded, and each reports its own
            // failure; "操作成功" appears only when all three pass.
            if (MessageBox.Show("确定要执行此操作?", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            try
            {
                if (ucemrView1.FirstPageSave())
                {
                    if (DirectCommitMr(m_strPatientID, m_nVisitID.ToString()))
                    {
                        if (DirectCatalog(m_strPatientID, m_nVisitID.ToString()))
                        {
                            MessageBox.Show("操作成功!");
                        }
                    }
                }
                else
                {
                    MessageBox.Show("首页保存失败!");
                    toolButton保存.ForeColor = Color.Red;
                }
            }
            catch
            {
                // Catches exceptions not handled inside the three steps, such as a failed query
                // during the code checks; steps that finished before the exception keep their
                // writes.
                MessageBox.Show("操作失败!");
            }
        }
        #endregion

        #region 编码归档函数
        /// <summary>
        ///  编码归档函数
        /// </summary>
        private bool DirectCatalog(string strPatientID, string strVisitId)
        {
            // Repeats the signature handler's code checks without asking for confirmation,
            // returning false at the first failing diagnosis or operation. It then writes
            // cataloger and catalog date, refreshes the viewer and sets the signature and archive
            // buttons.
            bool okFlg = false;
            string strSql = string.Empty;
            strSql = "select settingvalue from goal_setting_table where settingid='20100520W002'";
            int setLoad = 0;
            object objSht = DALUse.GetSingle(strSql);
            if (objSht != null) setLoad = Convert.ToInt32(objSht.ToString());
            if (setLoad > 0)
            {
                strSql = "SELECT PATIENT_ID,VISIT_ID,DIAGNOSIS_TYPE,DIAGNOSIS_NO,'' as diagnosis_type_name,DIAGNOSIS_DESC,'' as code1,'' as code2,TREAT_RESULT,TREAT_DAYS,OPER_TREAT_INDICATOR,to_char(DIAGNOSIS_DATE,'yyyy-mm-dd') as DIAGNOSIS_DATE  FROM DIAGNOSIS WHERE PATIENT_ID='" + SqlText(strPatientID) + "' AND VISIT_ID=" + strVisitId;
                strSql += " ORDER BY DIAGNOSIS_TYPE,DIAGNOSIS_NO";
                DataTable mytable = DALUse.Query(strSql).Tables[0];
                if (mytable.Rows.Count > 0)
                {
                    foreach (DataRow dr in mytable.Rows)
                    {
                        DataSet myDSDiagnose = getDiagnosisCode(strPatientID, strVisitId, dr["diagnosis_type"].ToString(), dr["diagnosis_no"].ToString());
                        if (myDSDiagnose.Tables[0].Rows.Count < 1)
                        {
                            MessageBox.Show("首页诊断名为'" + dr["DIAGNOSIS_DESC"].ToString() + "'的编码为空，请编码，编码员签名失败!");
                            return false;
                        }
                        if (!(myDSDiagnose.Tables[0].Rows[0]["diagnosis_code"] is DBNull))
                        {
                            strSql = "select count(*) from diagnosis_dict t where t.diagnosis_code='" + SqlText(myDSDiagnose.Tables[0].Rows[0]["diagnosis_code"].ToString()) + "'";
                            int i = 0;
                            object obj = DALUse.GetSingle(strSql);
                            if (obj != null) i = Convert.ToInt32(obj.ToString());
                            if (i < 1)
                            {
                                MessageBox.Show("首页诊断名为'" + dr["DIAGNOSIS_DESC"].ToString() + "'的编码在编码库中不存在，请重新编码，编码员签名失败!");
                                return false;
                            }
                        }
                        else
                        {
                            MessageBox.Show("首页诊断名为'" + dr["DIAGNOSIS_DESC"].ToString() + "'的编码为空，请编码，编码员签名失败!");
                            return false;
                        }
                    }
                }

                //提示手术编码
                strSql = "select * from operation where patient_id='" + SqlText(strPatientID) + "' and visit_id=" + strVisitId;
                DataTable mytable1 = DALUse.Query(strSql).Tables[0];
                if (mytable1.Rows.Count > 0)
                {
                    foreach (DataRow dr in mytable1.Rows)
                    {
                        if (!(dr["operation_code"] is DBNull))
                        {
                            strSql = "select count(*) from operation_dict where operation_code='" + SqlText(dr["operation_code"].ToString()) + "'";
                            int i = 0;
                            object obj = DALUse.GetSingle(strSql);
                            if (obj != null) i = Convert.ToInt32(obj.ToString());
                            if (i < 1)
                            {
                                MessageBox.Show("首页手术名为'" + dr["operation_desc"].ToString() + "'的手术编码在编码库中不存在，请重新编码，编码员签名失败!");
                                return false;
                            }
                        }
                        else
                        {
                            MessageBox.Show("首页手术名为'" + dr["operation_desc"].ToString() + "'的手术编码为空，请编码，编码员签名失败!");
                            return false;
                        }
                    }
                }
            }
            strSql = "UPDATE PAT_VISIT SET CATALOGER='" + SqlText(EmrSysCom.EmrSysPubVar.getOperator()) + "',CATALOG_DATE=" + DBCustomFunctionUse.ServerNowFunctionName() + " WHERE PATIENT_ID='" + SqlText(strPatientID) + "' AND VISIT_ID=" + strVisitId;
            try
            {
                DALUse.ExecuteSql(strSql);
                ucemrView1.FirstPageUpdatePatInfo("CATALOGER", EmrSysCom.EmrSysPubVar.getOperator());
                toolButton签名.Enabled = false;
                toolButton归档.Enabled = true;
                // Set before the write-back, so a failed write-back still returns true; only a
                // failed UPDATE returns false.
                okFlg = true;
                //归档写回HIS
                try
                {
                    EmrSysWebservices.EmrSysWebservicesUse.myEmrToHis(strPatientID, strVisitId, "1");
                }
                catch (Exception e1)
                {
                    MessageBox.Show(e1.ToString() + "病案首页未写回HIS，请另找时间写回!");
                }
            }
            catch (Exception eCat)
            {
                MessageBox.Show("编码员签名失败!" + eCat.ToString());
                return false;
            }
            return okFlg;
        }
        #endregion

        #region 病案签收修改成保存后与病案归档同步最新 DirectCommitMr 函数
        /// <summary>
        ///  病案签收修改成保存后与病案归档同步最新 DirectCommitMr 函数
        /// </summary>
        public bool DirectCommitMr(string strPatientID, string strVisitId)
        {

            // Server time is read once, formatted to whole seconds and parsed back, so dtCurrent
            // and the stored MR_BACK_DATE_TIME match and carry no fractional seconds.
            string strSystemDateTime = DBCustomFunctionUse.SeverNow().ToString("yyyy-MM-dd HH:mm:ss");
            string strOperatorID = EmrSysCom.EmrSysPubVar.getUserID();
            string strOperatorName = EmrSysCom.EmrSysPubVar.getOperator();
            DateTime dtCurrent = DateTime.Parse(strSystemDateTime);
            //判断是否已经接收
            string strSql = "";
            strSql = "select MR_BACK_DATE_TIME FROM PAT_VISIT  ";
            strSql = strSql + "  WHERE PATIENT_ID='" + SqlText(strPatientID) + "' ";
            strSql = strSql + "  AND VISIT_ID=" + strVisitId;
            object ob = DALUse.GetSingle(strSql);
            // A visit that is already signed in returns false, which stops the one-step action
            // before coding.
            if (ob != null)
            {
                if (ob.ToString().Length > 0)
                {
                    MessageBox.Show("病案已经签收!");
                    return false;
                }
            }
            //检查病人是否已经出院
            strSql = "SELECT DISCHARGE_DATE_TIME FROM PAT_VISIT  ";
            strSql = strSql + "  WHERE PATIENT_ID='" + SqlText(strPatientID) + "' ";
            strSql = strSql + "  AND VISIT_ID=" + strVisitId;
            DateTime dtLeave;
            object obj = DALUse.GetSingle(strSql);
            // A visit without a discharge date (no row, or a NULL column, which comes back as
            // DBNull) gets this message and stops.
            if (obj != null && obj != DBNull.Value)
                dtLeave = Convert.ToDateTime(obj.ToString());
            else
            {
                MessageBox.Show("没有出院日期不能接收,签收失败!");
                return false;
            }
            //调用保存规优数据
            string strSqlMRCommit = string.Empty;

            // Sets both part statuses to 3, records the operator name and the sign-in time, and
            // computes PAPER_MR_OFFSET_DAYS from discharge to now with GetBetweenDays.
            // PAPER_MR_RECEIVE_OPER_DATE uses the database's own now function when the statement
            // runs, so it can differ slightly from MR_BACK_DATE_TIME.
            strSqlMRCommit = " UPDATE  PAT_VISIT SET mr_doctor_part_status=3,mr_nurse_part_status=3,MR_BACK_MAN='" + SqlText(strOperatorName) + "',";
            strSqlMRCommit = strSqlMRCommit + " MR_BACK_DATE_TIME= " + DBCustomFunctionUse.ToDate(strSystemDateTime, false, false) + ", ";
            strSqlMRCommit = strSqlMRCommit + " PAPER_MR_RECEIVE_OPER_DATE=" + DBCustomFunctionUse.ServerNowFunctionName() + ", ";
            strSqlMRCommit = strSqlMRCommit + " PAPER_MR_OFFSET_DAYS= " + EmrSysCom.EmrSysPubFunction.GetBetweenDays(dtLeave, dtCurrent).ToString();

            strSqlMRCommit = strSqlMRCommit + " WHERE PATIENT_ID='" + SqlText(strPatientID) + "' AND VISIT_ID=" + strVisitId;
            // The update runs below, in the transaction of the online record when there is one.
            string strSignIn = strSqlMRCommit;


            DataTable mytable = new DataTable();
            DataSet ds = new DataSet();
            string myrequest_doctor_id = "";
            string myparent_doctor_id = "";
            string mysuper_doctor_id = "";
            string mybed_label = "";
            int mybed_no = 0;
            bool blMrOnline = false;
            strSqlMRCommit = "SELECT *";
            strSqlMRCommit += " FROM MR_ON_LINE";
            strSqlMRCommit = strSqlMRCommit + "  WHERE PATIENT_ID='" + SqlText(strPatientID) + "' ";
            strSqlMRCommit = strSqlMRCommit + "  AND VISIT_ID=" + strVisitId;
            // Only the first MR_ON_LINE row is read; its doctor and bed fields fill the variables
            // above, and a row with DBNull fields leaves those variables empty or 0.
            ds = DALUse.Query(strSqlMRCommit);
            if (ds.Tables.Count > 0)
            {
                mytable = ds.Tables[0];
                if (mytable.Rows.Count > 0)
                {
                    DataRow dr = mytable.Rows[0];
                    if (!(dr["REQUEST_DOCTOR_ID"] is DBNull)) myrequest_doctor_id = dr["REQUEST_DOCTOR_ID"].ToString();
                    if (!(dr["PARENT_DOCTOR_ID"] is DBNull)) myparent_doctor_id = dr["PARENT_DOCTOR_ID"].ToString();
                    if (!(dr["SUPER_DOCTOR_ID"] is DBNull)) mysuper_doctor_id = dr["SUPER_DOCTOR_ID"].ToString();
                    if (!(dr["BED_LABEL"] is DBNull)) mybed_label = dr["BED_LABEL"].ToString();
                    if (!(dr["BED_NO"] is DBNull)) mybed_no = Convert.ToInt32(dr["BED_NO"].ToString());
                    blMrOnline = true;
                }
            }
            if (blMrOnline)
            {
                string[] strCommit = new string[3];
                //备份归档上报,删除在线质控表
                strSqlMRCommit = "DELETE ";
                strSqlMRCommit += " FROM MR_ON_LINE_COMMIT";
                strSqlMRCommit = strSqlMRCommit + "  WHERE PATIENT_ID='" + SqlText(strPatientID) + "' ";
                strSqlMRCommit = strSqlMRCommit + "  AND VISIT_ID=" + strVisitId;
                string strCommitDelete = strSqlMRCommit;

                // The commit table is cleared for this visit just before being refilled from
                // MR_ON_LINE, so signing a visit again leaves one copy of its rows rather than
                // duplicates. Both statements run in the transaction below.
                strSqlMRCommit = "INSERT INTO MR_ON_LINE_COMMIT SELECT * FROM MR_ON_LINE ";
                strSqlMRCommit = strSqlMRCommit + "  WHERE PATIENT_ID='" + SqlText(strPatientID) + "' ";
                strSqlMRCommit = strSqlMRCommit + "  AND VISIT_ID=" + strVisitId;
                string strCommitInsert = strSqlMRCommit;

                // This delete must follow the INSERT ... SELECT in the transaction list; placed
                // earlier, the copy would find no rows to copy.
                strCommit[0] = "Delete From mr_on_line ";
                strCommit[0] = strCommit[0] + "Where Patient_id ='" + SqlText(strPatientID) + "' and ";
                strCommit[0] = strCommit[0] + " Visit_id =" + strVisitId;

                strCommit[1] = "update mr_index Set ";
                strCommit[1] = strCommit[1] + "mr_status='C' ";
                strCommit[1] = strCommit[1] + "Where Patient_id ='" + SqlText(strPatientID) + "' and ";
                strCommit[1] = strCommit[1] + " Visit_id =" + strVisitId;

                // REQUEST_DOCTOR_ID is always written, even as an empty string, while the other
                // fields are written only when present. Every optional clause ends with a comma,
                // and BED_NO always comes last, so the SET list never ends with a comma: BED_NO 12
                // gives "BED_NO=12", and 0 or missing gives "BED_NO=null".
                strCommit[2] = " UPDATE  PAT_VISIT SET REQUEST_DOCTOR_ID='" + SqlText(myrequest_doctor_id) + "',";
                if (myparent_doctor_id.Length > 0) strCommit[2] = strCommit[2] + " PARENT_DOCTOR_ID='" + SqlText(myparent_doctor_id) + "',";
                if (mysuper_doctor_id.Length > 0) strCommit[2] = strCommit[2] + " SUPER_DOCTOR_ID='" + SqlText(mysuper_doctor_id) + "',";
                if (mybed_label.Length > 0) strCommit[2] = strCommit[2] + " BED_LABEL='" + SqlText(mybed_label) + "',";
                if (mybed_no > 0) strCommit[2] = strCommit[2] + " BED_NO=" + mybed_no.ToString(); else strCommit[2] = strCommit[2] + " BED_NO=null ";
                strCommit[2] = strCommit[2] + " WHERE PATIENT_ID='" + SqlText(strPatientID) + "' AND VISIT_ID=" + strVisitId;
                // The statements run together through ExecuteSqlTran, so the sign-in update, the
                // commit copy, the row deletion from MR_ON_LINE, the mr_index status change and the
                // copy of doctor and bed fields into PAT_VISIT land as one unit, and this call's
                // result becomes the method's result.
                if (DALUse.ExecuteSqlTran(new string[] { strSignIn, strCommitDelete, strCommitInsert, strCommit[0], strCommit[1], strCommit[2] })) return true;
                MessageBox.Show("签收失败!");
                return false;
            }
            // Only a negative row count is treated as failure, so an update that matched no visit
            // row still counts as signed in.
            else return DALUse.ExecuteSql(strSignIn) >= 0;
        }

        #endregion

        /// <summary>
        /// 设置病历复印
        /// </summary>
        private void tsbCopy_Click(object sender, EventArgs e)
        {
            // Opens the copy settings form modelessly, passing the visit id as trimmed text.
            frmSetCopy frmSet = new frmSetCopy();
            frmSet.strPATIENT_ID = m_strPatientID;
            frmSet.strVISIT_ID = this.m_nVisitID.ToString().Trim();
            frmSet.Show();
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned by InitializeComponent here, so it stays null and only
            // the base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Designer code: the AddRange order is the toolbar order, KeyPreview enables the function
        /// keys, and toolStripButton1, toolStripButtonPrint, the coding-archive button, tsbCopy and
        /// cancel-archive start hidden. The Load handler reveals toolStripButton1, tsbCopy and
        /// cancel-archive under their settings.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmCatalogEMRView));
            this.toolStrip2 = new ToolStrip();
            this.toolButton保存 = new ToolStripButton();
            this.toolButton打印 = new ToolStripButton();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButtonPrint = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolButton评分 = new ToolStripButton();
            this.toolButton签收 = new ToolStripButton();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.toolButton签名 = new ToolStripButton();
            this.toolButton归档 = new ToolStripButton();
            this.toolStripButton编码归档 = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolButton评分打印 = new ToolStripButton();
            this.toolButtonICD = new ToolStripButton();
            this.tsbCopy = new ToolStripButton();
            this.toolButton取消归档 = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolButton关闭 = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.ucemrView1 = new EMRVIEW.UCEMRView();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new ToolStripItem[] {
            this.toolButton保存,
            this.toolButton打印,
            this.toolStripButton1,
            this.toolStripButtonPrint,
            this.toolStripSeparator1,
            this.toolButton评分,
            this.toolButton签收,
            this.toolStripSeparator5,
            this.toolButton签名,
            this.toolButton归档,
            this.toolStripButton编码归档,
            this.toolStripSeparator3,
            this.toolButton评分打印,
            this.toolButtonICD,
            this.tsbCopy,
            this.toolButton取消归档,
            this.toolStripSeparator2,
            this.toolButton关闭,
            this.toolStripSeparator4});
            this.toolStrip2.Location = new Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new Size(1054, 36);
            this.toolStrip2.TabIndex = 2;
            this.toolStrip2.Text = "toolStrip1";
            // 
            // toolButton保存
            // 
            this.toolButton保存.Image = ((Image)(resources.GetObject("toolButton保存.Image")));
            this.toolButton保存.ImageTransparentColor = Color.Magenta;
            this.toolButton保存.Name = "toolButton保存";
            this.toolButton保存.Size = new Size(91, 33);
            this.toolButton保存.Text = "首页保存[F5]";
            this.toolButton保存.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolButton保存.Click += new EventHandler(this.toolButton保存_Click);
            // 
            // toolButton打印
            // 
            this.toolButton打印.Image = ((Image)(resources.GetObject("toolButton打印.Image")));
            this.toolButton打印.ImageTransparentColor = Color.Magenta;
            this.toolButton打印.Name = "toolButton打印";
            this.toolButton打印.Size = new Size(91, 33);
            this.toolButton打印.Text = "首页打印[F6]";
            this.toolButton打印.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolButton打印.Click += new EventHandler(this.toolButton打印_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(131, 33);
            this.toolStripButton1.Text = "保存-签收-编码[F3]";
            this.toolStripButton1.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton1.Visible = false;
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click_1);
            // 
            // toolStripButtonPrint
            // 
            this.toolStripButtonPrint.Image = ((Image)(resources.GetObject("toolStripButtonPrint.Image")));
            this.toolStripButtonPrint.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonPrint.Name = "toolStripButtonPrint";
            this.toolStripButtonPrint.Size = new Size(84, 33);
            this.toolStripButtonPrint.Text = "病历打印(&P)";
            this.toolStripButtonPrint.TextDirection = ToolStripTextDirection.Horizontal;
            this.toolStripButtonPrint.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButtonPrint.Visible = false;
            this.toolStripButtonPrint.Click += new EventHandler(this.toolStripButtonPrint_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 36);
            // 
            // toolButton评分
            // 
            this.toolButton评分.Image = ((Image)(resources.GetObject("toolButton评分.Image")));
            this.toolButton评分.ImageTransparentColor = Color.Magenta;
            this.toolButton评分.Name = "toolButton评分";
            this.toolButton评分.Size = new Size(91, 33);
            this.toolButton评分.Text = "终末评分[F7]";
            this.toolButton评分.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolButton评分.Click += new EventHandler(this.toolButton评分_Click);
            // 
            // toolButton签收
            // 
            this.toolButton签收.Image = ((Image)(resources.GetObject("toolButton签收.Image")));
            this.toolButton签收.ImageTransparentColor = Color.Magenta;
            this.toolButton签收.Name = "toolButton签收";
            this.toolButton签收.Size = new Size(91, 33);
            this.toolButton签收.Text = "病案签收[F8]";
            this.toolButton签收.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolButton签收.Click += new EventHandler(this.toolButton签收_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(6, 36);
            // 
            // toolButton签名
            // 
            this.toolButton签名.Image = ((Image)(resources.GetObject("toolButton签名.Image")));
            this.toolButton签名.ImageTransparentColor = Color.Magenta;
            this.toolButton签名.Name = "toolButton签名";
            this.toolButton签名.Size = new Size(104, 33);
            this.toolButton签名.Text = "编码员签名[F9]";
            this.toolButton签名.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolButton签名.Click += new EventHandler(this.toolButton签名_Click);
            // 
            // toolButton归档
            // 
            this.toolButton归档.Image = ((Image)(resources.GetObject("toolButton归档.Image")));
            this.toolButton归档.ImageTransparentColor = Color.Magenta;
            this.toolButton归档.Name = "toolButton归档";
            this.toolButton归档.Size = new Size(98, 33);
            this.toolButton归档.Text = "病案归档[F10]";
            this.toolButton归档.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolButton归档.Click += new EventHandler(this.toolButton归档_Click);
            // 
            // toolStripButton编码归档
            // 
            this.toolStripButton编码归档.Image = global::MRCATALOGWS.Properties.Resources.归档工作量;
            this.toolStripButton编码归档.ImageTransparentColor = Color.Magenta;
            this.toolStripButton编码归档.Name = "toolStripButton编码归档";
            this.toolStripButton编码归档.Size = new Size(98, 33);
            this.toolStripButton编码归档.Text = "编码归档[F12]";
            this.toolStripButton编码归档.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton编码归档.ToolTipText = "编码归档[F12]";
            this.toolStripButton编码归档.Visible = false;
            this.toolStripButton编码归档.Click += new EventHandler(this.toolStripButton编码归档_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 36);
            // 
            // toolButton评分打印
            // 
            this.toolButton评分打印.Image = ((Image)(resources.GetObject("toolButton评分打印.Image")));
            this.toolButton评分打印.ImageTransparentColor = Color.Magenta;
            this.toolButton评分打印.Name = "toolButton评分打印";
            this.toolButton评分打印.Size = new Size(98, 33);
            this.toolButton评分打印.Text = "评分打印[F11]";
            this.toolButton评分打印.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolButton评分打印.Click += new EventHandler(this.toolButton评分打印_Click);
            // 
            // toolButtonICD
            // 
            this.toolButtonICD.Image = ((Image)(resources.GetObject("toolButtonICD.Image")));
            this.toolButtonICD.ImageTransparentColor = Color.Magenta;
            this.toolButtonICD.Name = "toolButtonICD";
            this.toolButtonICD.Size = new Size(63, 33);
            this.toolButtonICD.Text = "编码查询";
            this.toolButtonICD.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolButtonICD.Click += new EventHandler(this.toolButtonICD_Click);
            // 
            // tsbCopy
            // 
            this.tsbCopy.Image = ((Image)(resources.GetObject("tsbCopy.Image")));
            this.tsbCopy.ImageTransparentColor = Color.Magenta;
            this.tsbCopy.Name = "tsbCopy";
            this.tsbCopy.Size = new Size(89, 33);
            this.tsbCopy.Text = "设置病历复印";
            this.tsbCopy.TextImageRelation = TextImageRelation.ImageAboveText;
            this.tsbCopy.Visible = false;
            this.tsbCopy.Click += new EventHandler(this.tsbCopy_Click);
            // 
            // toolButton取消归档
            // 
            this.toolButton取消归档.Enabled = false;
            this.toolButton取消归档.Image = ((Image)(resources.GetObject("toolButton取消归档.Image")));
            this.toolButton取消归档.ImageTransparentColor = Color.Magenta;
            this.toolButton取消归档.Name = "toolButton取消归档";
            this.toolButton取消归档.Size = new Size(63, 33);
            this.toolButton取消归档.Text = "取消归档";
            this.toolButton取消归档.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolButton取消归档.Visible = false;
            this.toolButton取消归档.Click += new EventHandler(this.toolButton取消归档_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 36);
            // 
            // toolButton关闭
            // 
            this.toolButton关闭.Image = ((Image)(resources.GetObject("toolButton关闭.Image")));
            this.toolButton关闭.ImageTransparentColor = Color.Magenta;
            this.toolButton关闭.Name = "toolButton关闭";
            this.toolButton关闭.Size = new Size(65, 33);
            this.toolButton关闭.Text = "关闭[F4]";
            this.toolButton关闭.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolButton关闭.Click += new EventHandler(this.toolButton关闭_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 36);
            // 
            // ucemrView1
            // 
            this.ucemrView1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.ucemrView1.Location = new Point(2, 36);
            this.ucemrView1.Name = "ucemrView1";
            this.ucemrView1.Size = new Size(1051, 385);
            this.ucemrView1.TabIndex = 1;
            // 
            // frmCatalogEMRView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1054, 423);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.ucemrView1);
            this.KeyPreview = true;
            this.Name = "frmCatalogEMRView";
            this.ShowInTaskbar = false;
            this.Text = "病案归档评分归档";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosed += new FormClosedEventHandler(this.frmCatalogEMRView_FormClosed);
            this.KeyDown += new KeyEventHandler(this.frmCatalogEMRView_KeyDown);
            this.Load += new EventHandler(this.frmCatalogEMRView_Load);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
