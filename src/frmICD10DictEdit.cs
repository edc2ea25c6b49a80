/*
 * Edits one row of either the diagnosis dictionary or the operation dictionary, chosen by
 * m_ICDFlag. The caller hands in the current values through setDiagnosisItem, and the Load handler
 * copies them into the controls. On save, an empty original code builds an INSERT and a non-empty
 * one builds an UPDATE keyed on the original code and name. The statement runs through
 * DALUse.ExecuteSql. On a positive result, a copy of the statement is written to dict_operate_log
 * and the dialog closes with DialogResult.OK.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ELBEREX.EmrSysDAL;
using ELBEREX.EmrSysCom;

namespace ELBEREX.MRCATALOGWS
{
    public partial class frmICD10DictEdit : Form
    {
        public frmICD10DictEdit()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// These hold the values passed to setDiagnosisItem and are not changed by typing in the
        /// text boxes, so they stay the row key for the UPDATE. An empty m_strCode puts the form in
        /// insert mode.
        /// </summary>
        private string m_strCode = "";
        private string m_strName = "";
        private string m_strInputCode = "";
        private Int32 m_nCONFIRMED_INDICATOR=0;

        /// <summary>
        /// 0 targets DIAGNOSIS_DICT and logs dict_type 0; any other value targets OPERATION_DICT
        /// and logs dict_type 1. Set it before the user clicks save.
        /// </summary>
        public Int32 m_ICDFlag = 0;

        /// <summary>
        /// Call before the form loads, since the Load handler reads these fields; if it is never
        /// called, the form starts blank and saves as an insert.
        /// </summary>
        public void setDiagnosisItem(string strCode, string strName, string strInputCode,Int32 nCONFIRMED_INDICATOR)
        {
             m_strCode=strCode;
             m_strName=strName;
             m_strInputCode=strInputCode;
             m_nCONFIRMED_INDICATOR = nCONFIRMED_INDICATOR;
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a '...' SQL literal, for example a'b
        /// becomes a''b; null becomes an empty string.
        /// </summary>
        private static string QuoteSql(string strValue)
        {
            return strValue == null ? "" : strValue.Replace("'", "''");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // All three text fields are required after trimming; the first empty one gets focus
            // and nothing is saved.
            if (txtDIAGNOSIS_CODE.Text.Trim().Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("编码不能为空!", "提示信息");
                txtDIAGNOSIS_CODE.Focus();
                return;
            }
            if (txtDIAGNOSIS_NAME.Text.Trim().Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("名称不能为空!", "提示信息");
                txtDIAGNOSIS_NAME.Focus();
                return;
            }
            if (txtINPUT_CODE.Text.Trim().Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("输入码不能为空!", "提示信息");
                txtINPUT_CODE.Focus();
                return;
            }
            String strSQL="";
                if (m_ICDFlag == 0)
                {
                    if (m_strCode.Length == 0)
                    {
                        // STD_INDICATOR and SYNCHRON are written as 0, CREATE_DATE uses the
                        // server-side function text from DBCustomFunctionUse, and
                        // CONFIRMED_INDICATOR is 1 or 0 from the check box.
                        strSQL = "INSERT INTO DIAGNOSIS_DICT(DIAGNOSIS_CODE,DIAGNOSIS_NAME,STD_INDICATOR,CREATE_DATE,INPUT_CODE,CONFIRMED_INDICATOR,SYNCHRON)";
                        strSQL +=" VALUES(";
                        strSQL = strSQL+"'" + QuoteSql(txtDIAGNOSIS_CODE.Text.Trim()) + "',";
                        strSQL = strSQL+"'" + QuoteSql(txtDIAGNOSIS_NAME.Text.Trim()) + "',0,";
                        strSQL = strSQL+DBCustomFunctionUse.ServerNowFunctionName() + ",";
                        strSQL = strSQL+"'" + QuoteSql(txtINPUT_CODE.Text.Trim()) + "',";
                        if (chkCONFIRMED_INDICATOR.Checked)
                            strSQL += "1,0)";
                        else
                            strSQL += "0,0)";
                    }
                    else
                    {
                        // Only code, name, input code and CONFIRMED_INDICATOR are set;
                        // STD_INDICATOR, CREATE_DATE and SYNCHRON keep their stored values.
                        strSQL = "UPDATE DIAGNOSIS_DICT SET DIAGNOSIS_CODE='" + QuoteSql(txtDIAGNOSIS_CODE.Text.Trim()) + "',";
                        strSQL = strSQL+"DIAGNOSIS_NAME='" + QuoteSql(txtDIAGNOSIS_NAME.Text.Trim()) + "',";
                        strSQL = strSQL+"INPUT_CODE='" + QuoteSql(txtINPUT_CODE.Text.Trim()) + "',";
                        if (chkCONFIRMED_INDICATOR.Checked)
                            strSQL += "CONFIRMED_INDICATOR=1 ";
                        else
                            strSQL += "CONFIRMED_INDICATOR=0";
                        // Matches on the original code and name rather than the edited text, so a
                        // row whose code was changed in the form is still found.
                        strSQL = strSQL+" WHERE DIAGNOSIS_CODE='" + QuoteSql(m_strCode) + "'";
                        strSQL = strSQL+" AND DIAGNOSIS_NAME='" + QuoteSql(m_strName) + "'";

                    }
                }
                else
                {
                    // Same statements as the diagnosis branch, with the code and name boxes mapped
                    // to OPERATION_CODE and OPERATION_NAME.
                    if (m_strCode.Length == 0)
                    {
                        strSQL = "INSERT INTO OPERATION_DICT(OPERATION_CODE,OPERATION_NAME,STD_INDICATOR,CREATE_DATE,INPUT_CODE,CONFIRMED_INDICATOR,SYNCHRON)";
                        strSQL += " VALUES(";
                        strSQL = strSQL+"'" + QuoteSql(txtDIAGNOSIS_CODE.Text.Trim()) + "',";
                        strSQL = strSQL+"'" + QuoteSql(txtDIAGNOSIS_NAME.Text.Trim()) + "',0,";
                        strSQL = strSQL+DBCustomFunctionUse.ServerNowFunctionName() + ",";
                        strSQL = strSQL+"'" + QuoteSql(txtINPUT_CODE.Text.Trim()) + "',";
                        if (chkCONFIRMED_INDICATOR.Checked)
                            strSQL += "1,0)";
                        else
                            strSQL += "0,0)";
                    }
                    else
                    {
                        strSQL = "UPDATE OPERATION_DICT SET OPERATION_CODE='" + QuoteSql(txtDIAGNOSIS_CODE.Text.Trim()) + "',";
                        strSQL = strSQL+"OPERATION_NAME='" + QuoteSql(txtDIAGNOSIS_NAME.Text.Trim()) + "',";
                        strSQL = strSQL+"INPUT_CODE='" + QuoteSql(txtINPUT_CODE.Text.Trim()) + "',";
                        if (chkCONFIRMED_INDICATOR.Checked)
                            strSQL += "CONFIRMED_INDICATOR=1 ";
                        else
                            strSQL += "CONFIRMED_INDICATOR=0";
                        strSQL = strSQL+" WHERE OPERATION_CODE='" + QuoteSql(m_strCode) + "'";
                        strSQL = strSQL+" AND OPERATION_NAME='" + QuoteSql(m_strName) + "'";

                    }
                }
            String strDictType = (m_ICDFlag == 0) ? "0" : "1";
            //记录日志
            try
            {
                // Only a result above zero counts as saved; any other result shows the
                // already-exists message and leaves the form open for another try.
                if (DALUse.ExecuteSql(strSQL) > 0)
                {
                    String strLogSQL;
                    if (m_strCode.Length == 0)
                    {
                        // The executed statement is stored as text, so its quotes are doubled a
                        // second time to fit in the literal; oper_type is 1 for an insert and 2
                        // for an update, tagged with the current user ID.
                        strLogSQL = "insert into dict_operate_log(dict_type,oper_sql,oper_type,OPER_DATE,OPER_USER) values(" + strDictType + ",'" + strSQL.Replace("'", "''") + "',1," + DBCustomFunctionUse.ServerNowFunctionName() + ",'" + QuoteSql(EmrSysPubVar.getUserID()) + "')";
                    }
                    else
                    {
                        strLogSQL = "insert into dict_operate_log(dict_type,oper_sql,oper_type,OPER_DATE,OPER_USER) values(" + strDictType + ",'" + strSQL.Replace("'", "''") + "',2," + DBCustomFunctionUse.ServerNowFunctionName() + ",'" + QuoteSql(EmrSysPubVar.getUserID()) + "')";
                    }
                    // Runs after the main statement has already succeeded and its result is not
                    // checked; if it throws, the catch below still shows the failure message and
                    // the form stays open.
                    DALUse.ExecuteSql(strLogSQL);
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("该诊断已经存在！", "提示：");
                }
            }
            catch
            {
                // Any exception from either statement ends up here.
                System.Windows.Forms.MessageBox.Show("数据更新失败！", "提示：");
            }
            
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult, so the caller gets no OK result.
            Close();
        }

        private void frmICD10DictEdit_Load(object sender, EventArgs e)
        {
             txtDIAGNOSIS_CODE.Text=m_strCode;
             txtDIAGNOSIS_NAME.Text=m_strName;
             txtINPUT_CODE.Text=m_strInputCode;
             // The box is ticked only when the stored value is exactly 1.
             chkCONFIRMED_INDICATOR.Checked = (m_nCONFIRMED_INDICATOR==1);
        }
    }
}
