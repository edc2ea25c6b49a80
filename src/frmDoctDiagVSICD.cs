/*
 * Maps clinic diagnosis names to ICD codes. The combo box chooses which ICD codes fill the left
 * grid, and the text box narrows them with a row filter. Focusing an ICD row stores its code in
 * the hidden lblCtrlICDCode, then loads that code's confirmed mappings into a read-only tab and
 * its status-0 mappings into an editable tab. Edits in the editable grid are tracked through the
 * ISNEW, ISEDITED and ORIGINAL_CLINIC_DIAGNOSIS_NAME columns and the edit counter. Save then
 * writes each edited row as an insert or an update, and delete removes a row by code and original
 * name. The current code in lblCtrlICDCode is read by add, new-row setup, save and delete; pending
 * edits prompt a save when the focused ICD row changes and when the form closes.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ELBEREX.EmrSysDAL;
using ELBEREX.EmrSysCom;

namespace ELBEREX.MRCATALOGWS
{
    public partial class frmDoctDiagVSICD : Form, EMRDynamicFormInterface
    {
        #region 声明数据变量

        /// <summary>
        /// Backs the left ICD grid; each combo change replaces it with a new query result, so any
        /// row filter set on the previous table's view is gone until the filter text changes again.
        /// </summary>
        private DataTable dtICD = null;

        /// <summary>
        /// Confirmed mappings for the current ICD code, shown read-only on the second tab and never
        /// written back.
        /// </summary>
        private DataTable dtClinicDiag = null;

        /// <summary>
        /// Status-0 mappings for the current ICD code; the only table that save and delete walk and
        /// that the user edits.
        /// </summary>
        private DataTable dtDoctClinicDiag = null;

        /// <summary>
        /// Counts accepted cell changes, not rows: typing a name and then retyping the input code
        /// on one row counts 2.
        /// </summary>
        private int m_EditedCount = 0;  // 编辑的次数
        private bool m_IsDataChanged = false;   // 数据是否发生了变化，由m_EditedCount变化触发

        #endregion

        public frmDoctDiagVSICD()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The argument is not used; the form is shown modelessly and true is always returned.
        /// </summary>
        public bool LoadForm(bool bl)
        {
            this.Show();
            return true;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. O'Brien
        /// becomes O''Brien; null becomes "".
        /// </summary>
        private static string SqlQuote(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// The combo box starts with no selection, so the ICD grid stays empty until the user picks
        /// an entry.
        /// </summary>
        private void comboBoxICDSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strSql = string.Empty;
            if (comboBoxICDSelector.SelectedIndex == 0)
            {
                strSql = "select DIAGNOSIS_CODE,DIAGNOSIS_NAME,INPUT_CODE from DIAGNOSIS_DICT";
                dtICD = DALUse.Query(strSql).Tables[0];
                gridCtrlICD.DataSource = dtICD.DefaultView;
            }
            else if (comboBoxICDSelector.SelectedIndex == 1)   // 未对照的ICD编码
            {
                // Codes found in neither mapping table. This query selects every column of the
                // dictionary, but the grid shows only the three bound fields.
                strSql = "select * from diagnosis_dict where diagnosis_code not in";
                strSql += "(select diagnosis_code from emr_clinic_diagnosis union select diagnosis_code from emr_doct_clinic_diagnosis)";
                dtICD = DALUse.Query(strSql).Tables[0];
                gridCtrlICD.DataSource = dtICD.DefaultView;
            }
            else if (comboBoxICDSelector.SelectedIndex == 2)  // 已对照的ICD编码（确认）
            {
                // distinct keeps a code that has several confirmed names to a single row.
                strSql = "select distinct a.DIAGNOSIS_CODE,a.DIAGNOSIS_NAME,a.INPUT_CODE  from DIAGNOSIS_DICT a,emr_clinic_diagnosis b where a.DIAGNOSIS_CODE = b.DIAGNOSIS_CODE";
                dtICD = DALUse.Query(strSql).Tables[0];
                gridCtrlICD.DataSource = dtICD.DefaultView;
            }
            else if (comboBoxICDSelector.SelectedIndex == 3)  // 已对照的ICD编码(status = 0)
            {
                strSql = "select distinct a.DIAGNOSIS_CODE,a.DIAGNOSIS_NAME,a.INPUT_CODE  from DIAGNOSIS_DICT a,emr_doct_clinic_diagnosis b where a.DIAGNOSIS_CODE = b.DIAGNOSIS_CODE and b.status=0";
                dtICD = DALUse.Query(strSql).Tables[0];
                gridCtrlICD.DataSource = dtICD.DefaultView;
            }
        }

        /// <summary>
        /// Runs only when the text changes; switching the radio buttons does not refilter until the
        /// next keystroke.
        /// </summary>
        private void textEditICDFilter_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (dtICD == null) return;

                string strFilter = string.Empty;
                if (rBtnICDCode.Checked)
                {
                    strFilter = "DIAGNOSIS_CODE like '%" + textEditICDFilter.Text + "%'";
                }
                else if (rBtnICDName.Checked)
                {
                    strFilter = "DIAGNOSIS_NAME like '%" + textEditICDFilter.Text + "%'";
                }
                else if (rBtnICDInput.Checked)
                {
                    strFilter = "INPUT_CODE like '%" + textEditICDFilter.Text + "%'";
                }
                
                // Empty text gives LIKE '%%'.
                dtICD.DefaultView.RowFilter = strFilter;
            }
            catch (Exception ex)
            {
                // A filter the DataView cannot parse, such as text with an unmatched quote, lands
                // here and the previous filter stays in place.
                MessageBox.Show("输入不合法：" + ex.Message, "ICD过虑条件输入错误");
            }
        }

        private void gridViewICD_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // With several rows selected, neither the save prompt nor the reload of the right-hand
            // grids runs.
            if (gridViewICD.SelectedRowsCount > 1) return;

            if (m_EditedCount >= 1)
            {
                // The label and dtDoctClinicDiag still hold the previous ICD code here, so a Yes
                // saves the previous code's edits before the reload below.
                if (MessageBox.Show("ICD编码为：[" + lblCtrlICDCode.Text + "]的数据已被编辑，是否保存？", "数据变更提示"
                    , MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    ssBtnSave_Click(null, null);
                }
                else
                {
                    // The reload below then discards the unsaved rows.
                    m_EditedCount = 0;
                }
            }

            // https://www.devexpress.com/Support/Center/Question/Details/Q490073
            DataRow drCurrent = gridViewICD.GetDataRow(e.FocusedRowHandle);
            if (drCurrent == null)
            {
                lblCtrlICDCode.Text = "";
            }
            else
            {
                // A null code becomes "", which the add button then rejects because it needs at
                // least two characters.
                lblCtrlICDCode.Text = drCurrent["DIAGNOSIS_CODE"] == DBNull.Value ? "" : drCurrent["DIAGNOSIS_CODE"].ToString();
                LoadClinicDiagData(lblCtrlICDCode.Text);            // 系统临床诊断
                LoadDoctClinicDiagData(lblCtrlICDCode.Text);        // 医生自定义临床诊断

                labelControlInfo.Text = "就绪.添加或者修改临床诊断，请在数据网格中直接编辑！";
            }
        }

        private void LoadClinicDiagData(string ICDCode)
        {
            string sql = "select CLINIC_DIAGNOSIS_NAME,DIAGNOSIS_CODE,INPUT_CODE,0 as ISNEW,0 as ISEDITED,CLINIC_DIAGNOSIS_NAME as ORIGINAL_CLINIC_DIAGNOSIS_NAME from emr_clinic_diagnosis where DIAGNOSIS_CODE = '" + SqlQuote(ICDCode) + "' ";
            dtClinicDiag = DALUse.Query(sql).Tables[0];
            gcClinicDiag.DataSource = dtClinicDiag.DefaultView;
        }

        private void LoadDoctClinicDiagData(string ICDCode)
        {
            // Each row starts with ISNEW and ISEDITED at 0 and its current name copied into
            // ORIGINAL_CLINIC_DIAGNOSIS_NAME, which later locates the row for an update or delete.
            string sql = "select CLINIC_DIAGNOSIS_NAME,DIAGNOSIS_CODE,INPUT_CODE,0 as ISNEW,0 as ISEDITED,CLINIC_DIAGNOSIS_NAME as ORIGINAL_CLINIC_DIAGNOSIS_NAME from emr_doct_clinic_diagnosis where DIAGNOSIS_CODE = '" + SqlQuote(ICDCode) + "' and STATUS=0";
            dtDoctClinicDiag = DALUse.Query(sql).Tables[0];
            gcDoctClinicDiag.DataSource = dtDoctClinicDiag.DefaultView;
            // The delete button follows the row count of the fresh load.
            if (gvDoctClinicDiag.RowCount < 1)
            {
                this.sBtnDelete.Enabled = false;
            }
            else
            {
                this.sBtnDelete.Enabled = true;
            }
        }

        /// <summary>
        /// 逐行提交编辑过的临床诊断数据
        /// </summary>
        private void ssBtnSave_Click(object sender, EventArgs e)
        {
            if (dtDoctClinicDiag == null) return;
            if (m_EditedCount < 1)
            {
                labelControlInfo.Text = "数据未做任何修改！";
                return;
            }

            DataRow drEdit = null;  // 产生异常时的行
            try
            {
                string strSql = "";
                int iCountInsert = 0, iCountUpdate = 0;
                foreach (DataRow dr in dtDoctClinicDiag.Rows)
                {
                    // A new row that was never edited has no ISEDITED value, so it is skipped and
                    // never inserted.
                    if (dr["ISEDITED"].ToString() != "1") continue;  // 如果是未编辑过的数据则进行下一行循环

                    if (dr["ISNEW"].ToString().Trim() == "1")   // 添加行
                    {
                        // Only name, code and input code are written, so the new record's STATUS
                        // comes from the table itself.
                        strSql = "insert into emr_doct_clinic_diagnosis (CLINIC_DIAGNOSIS_NAME,DIAGNOSIS_CODE,INPUT_CODE) values ('"
                            + SqlQuote(dr["CLINIC_DIAGNOSIS_NAME"].ToString().Trim()) + "','" + SqlQuote(dr["DIAGNOSIS_CODE"].ToString().Trim()) + "','" + SqlQuote(dr["INPUT_CODE"].ToString().Trim()) + "')";
                        iCountInsert++;
                    }
                    else if (dr["ISNEW"].ToString().Trim() == "0")   // 修改行
                    {
                        // Renaming A to B on code X runs: update ... set CLINIC_DIAGNOSIS_NAME =
                        // 'B' ... where DIAGNOSIS_CODE = 'X' and CLINIC_DIAGNOSIS_NAME = 'A'.
                        strSql = "update emr_doct_clinic_diagnosis set CLINIC_DIAGNOSIS_NAME = '" + SqlQuote(dr["CLINIC_DIAGNOSIS_NAME"].ToString().Trim())
                            + "',INPUT_CODE = '" + SqlQuote(dr["INPUT_CODE"].ToString().Trim()) + "' where DIAGNOSIS_CODE = '" + SqlQuote(dr["DIAGNOSIS_CODE"].ToString())
                            + "' and CLINIC_DIAGNOSIS_NAME = '" + SqlQuote(dr["ORIGINAL_CLINIC_DIAGNOSIS_NAME"].ToString()) + "'"; // 只有临床诊断名称和编码可以作为记录的标识
                        iCountUpdate++;
                    }

                    // Set just before execution, so the catch block reports the row that failed.
                    drEdit = dr;
                    DALUse.ExecuteSql(strSql);  // 执行SQL
                    // A saved row is stored as it stands, so a save after a later row failed does
                    // not write it again.
                    dr["ISNEW"] = 0;
                    dr["ISEDITED"] = 0;
                    dr["ORIGINAL_CLINIC_DIAGNOSIS_NAME"] = dr["CLINIC_DIAGNOSIS_NAME"].ToString().Trim();

                    // Each saved row counts down; once every edited row is saved nothing is
                    // pending, however many cell changes the rows had (see below).
                    m_EditedCount--;
                    if (m_EditedCount <= 0)
                    {
                        m_IsDataChanged = false;   // 已经保存过了
                    }
                }

                // Reached only after every row is written, so any leftover count from several
                // edits on one row is cleared here.
                m_EditedCount = 0;
                m_IsDataChanged = false;
                labelControlInfo.Text = "保存更新成功. [添加新映射" + iCountInsert + "条；更新临床诊断" + iCountUpdate + "条]";
                // Reloading drops the flag columns' in-memory state and refreshes the delete
                // button.
                LoadDoctClinicDiagData(lblCtrlICDCode.Text);

            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                // A duplicate code-and-name pair is recognised only by the text of the database
                // error message.
                if (ex.Message.ToUpper().Contains("PRIMARY KEY"))
                {
                    msg = "已经存在该记录，请检查输入的诊断名称!" + "[诊断名称：" + drEdit["CLINIC_DIAGNOSIS_NAME"].ToString() + "],[ICD编码："
                        + drEdit["DIAGNOSIS_CODE"].ToString() + "]";
                    labelControlInfo.Text = msg;
                }
                MessageBox.Show(msg, "保存临床诊断异常");
            }
        }

        private void sBtnAddNewRow_Click(object sender, EventArgs e)
        {
            // Requires a current ICD code of at least two characters, i.e. a focused ICD row.
            if (lblCtrlICDCode.Text.Length < 2) return;

            gvDoctClinicDiag.AddNewRow();

            this.sBtnDelete.Enabled = true;

        }

        /// <summary>
        /// 初始化新添加的行
        /// </summary>
        private void gvDoctClinicDiag_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            // https://documentation.devexpress.com/#WindowsForms/CustomDocument7352
            DataRow dr = gvDoctClinicDiag.GetDataRow(e.RowHandle);
            // The handle belongs to the new row, which carries the current code and ISNEW = 1 so
            // that save inserts rather than updates it.
            if (dr == null) return;

            dr["DIAGNOSIS_CODE"] = lblCtrlICDCode.Text;
            dr["ISNEW"] = 1;    // 设置为新增行
        }

        /// <summary>
        /// 删除医生自定义的临床诊断映射
        /// </summary>
        private void sBtnDelete_Click(object sender, EventArgs e)
        {
            // Only a single selected row can be deleted.
            if (gvDoctClinicDiag.SelectedRowsCount != 1) return;   // 如果没有恰好一行被选中，则直接返回

            try
            {
                DataRow dr = gvDoctClinicDiag.GetDataRow(gvDoctClinicDiag.FocusedRowHandle);
                if (dr == null) return;

                // A row not yet saved exists only in the grid, so it is removed without
                // confirmation or a database call.
                if (dr["ISNEW"].ToString() == "1")
                {
                    if (dr["ISEDITED"].ToString() == "1")
                    {
                        // The count drops by one even when that row had several counted edits.
                        m_EditedCount--;
                    }

                    gvDoctClinicDiag.DeleteSelectedRows();
                    return;
                }

                string infoCaption = "[诊断名称：" + dr["CLINIC_DIAGNOSIS_NAME"].ToString() + "],[ICD编码：" + dr["DIAGNOSIS_CODE"].ToString() + "]";
                if (MessageBox.Show("您确定要删除记录：\n" + infoCaption + "吗？", "临床诊断数据删除提示"
                    , MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                {
                    return;
                }

                // The original name is used because the name cell may have been edited since the
                // last load or save.
                string strSql = "delete from emr_doct_clinic_diagnosis where DIAGNOSIS_CODE = '" + SqlQuote(dr["DIAGNOSIS_CODE"].ToString()) + "' and CLINIC_DIAGNOSIS_NAME = '" + SqlQuote(dr["ORIGINAL_CLINIC_DIAGNOSIS_NAME"].ToString()) + "'";  // 只查询临床信息不足以知道删除哪一条，必须使用编号和诊断名称结合的方式
                DALUse.ExecuteSql(strSql);

                if (dr["ISEDITED"].ToString() == "1")
                {
                    m_EditedCount--;
                }

                gvDoctClinicDiag.DeleteSelectedRows();

                labelControlInfo.Text = "已删除记录：" + infoCaption;

                // Reloading also re-enables or disables the delete button from the new row count.
                // It would drop the other rows' unsaved edits; while some are pending, the deleted
                // row only leaves the table.
                if (m_EditedCount < 1)
                {
                    LoadDoctClinicDiagData(lblCtrlICDCode.Text);
                }
                else
                {
                    // Commits the removal so the deleted row leaves dtDoctClinicDiag.Rows; the
                    // save loop would otherwise meet a deleted row, whose fields cannot be read.
                    dtDoctClinicDiag.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                labelControlInfo.Text = ex.Message;
            }
        }

        private void gvDoctClinicDiag_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            DataRow drx = gvDoctClinicDiag.GetDataRow(e.RowHandle);
            if (drx == null) return;

            // Compares the grid column's Name, not its FieldName, so the input-code check must use
            // INPUT_CODE1 and renaming a column in the designer changes which branch runs.
            if (e.Column.Name == "CLINIC_DIAGNOSIS_NAME")   // 如果是临床诊断名称列，则自动根据名称生产拼音码
            {
                string diagName = drx["CLINIC_DIAGNOSIS_NAME"].ToString().Trim();
                // A blank name clears the input code and marks the row unedited without counting
                // it, so save skips the row.
                if (String.IsNullOrEmpty(diagName))
                {
                    drx["INPUT_CODE"] = null;
                    drx["ISEDITED"] = "0";

                    return;
                }

                // A non-blank name overwrites any input code typed earlier on that row.
                drx["INPUT_CODE"] = EmrSysPubFunction.IndexCode(diagName);
            }
            else if (e.Column.Name == "INPUT_CODE1")   // 如果手动修改拼音码，需要检查诊断名称是否被设置
            {
                string diagName = drx["CLINIC_DIAGNOSIS_NAME"].ToString().Trim();
                if (String.IsNullOrEmpty(diagName))
                {
                    drx["INPUT_CODE"] = null;
                    drx["ISEDITED"] = "0";

                    labelControlInfo.Text = "临床诊断名称 是必须的";
                    return;
                }
            }

            drx["ISEDITED"] = "1";  // 标记为被编辑过的行

            m_EditedCount++;  // 增加编辑次数
            m_IsDataChanged = true;  //表示数据发生了修改
        }

        private void frmDoctDiagVSICD_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Set on any counted edit and cleared by a save that writes every edited row.
            if (m_IsDataChanged)  // 如果数据发生过修改
            {
                // Closing continues whatever the answer or the outcome of the save, because
                // e.Cancel is never set.
                if (MessageBox.Show("数据已经被编辑过，是否保存？\n点“是”保存数据", "数据改变提示",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    ssBtnSave_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Nothing is loaded here; data arrives only through the combo box and focus events.
        /// </summary>
        private void frmDoctDiagVSICD_Load(object sender, EventArgs e)
        {
        }
    }
}
