/*
 * Handles the cataloged-patient grid and the search fields on the medical-record catalog form.
 * treatDataset copies a result set and renames its known column names to Chinese display captions.
 * Two menu handlers set or clear the IS_COPY flag in pat_visit for the selected row and recolor
 * that row. The CellFormatting handler shows flagged rows in red only while the IS_COPY() setting
 * reads "1". The remaining buttons open report or cancel-log dialogs, or fill search text boxes
 * from a time picker or a code picker.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using ELBEREX.EmrSysCom;
using ELBEREX.EmrSysDAL;
using ELBEREX.MedReportWS;
using System.Drawing.Printing;
using ELBEREX.EmrSysReport;
using ELBEREX.EmrSysWebservices;
using ELBEREX.EmrSysUserCtl;
using ELBEREX.EMRVIEW;

namespace ELBEREX.MRCATALOGWS
{
	public partial class frmMrCatalogWS :System.Windows.Forms.Form
	{

        /// <summary>
        /// 数据结果集循环中的文字替换成用户熟悉的字样
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        private DataSet treatDataset(DataSet ds)
        {
            // The caller's DataSet is never altered, because all renaming happens on the Copy()
            // taken here.
            DataSet dds = new DataSet();
            dds = ds.Copy() ;
            // Only the first table is renamed, and only when it has at least one row; an empty
            // result comes back as an unchanged copy.
            if ( dds.Tables.Count>0 && dds.Tables[0].Rows.Count > 0)
            {
                // Renaming a column does not add or remove columns, so it is allowed while the
                // Columns collection is being enumerated.
                foreach (DataColumn c in dds.Tables[0].Columns)
                {
                    // The match ignores case because the name is upper-cased first, so
                    // "patient_id" also becomes "ID号"; names not listed here keep their original
                    // text.
                    switch (c.ColumnName.ToUpper())
                    {
                        case "PATIENT_ID": c.ColumnName = "ID号"; break;
                        case "INP_NO": c.ColumnName = "住院号"; break;
                        case "VISIT_ID": c.ColumnName = "住院次"; break;
                        // NAME is mapped to itself, so this column keeps its English name.
                        case "NAME": c.ColumnName = "NAME"; break;
                        case "SEX": c.ColumnName = "性别"; break;
                        case "AGE": c.ColumnName = "年龄"; break;
                        case "CHARGE_TYPE": c.ColumnName = "费别"; break;
                        case "DATE_OF_BIRTH": c.ColumnName = "出生日期"; break;
                        case "ADMISSION_DATE_TIME": c.ColumnName = "入院日期"; break;
                        case "DEPT_NAME": c.ColumnName = "出院科室"; break;
                        case "DISCHARGE_DATE_TIME": c.ColumnName = "出院日期"; break;
                        case "DOCTOR_IN_CHARGE": c.ColumnName = "住院医生"; break;
                        case "ATTENDING_DOCTOR": c.ColumnName = "主治医生"; break;
                        case "DIAGNOSIS_DESC": c.ColumnName = "主要诊断"; break;
                        case "TREAT_RESULT": c.ColumnName = "治疗结果"; break;
                        case "PAPER_MR_RECEIVE_DATE": c.ColumnName = "归档日期"; break;
                        case "MR_BACK_MAN": c.ColumnName = "签收人"; break;
                        case "MR_BACK_DATE_TIME": c.ColumnName = "签收时间"; break;
                        case "CATALOGER": c.ColumnName = "编码人"; break;
                        case "CATALOG_DATE": c.ColumnName = "编码时间"; break;
                    }
                }
            }
            return dds ;
        }
        /// <summary>
        /// 已编码病历统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbPringFind_Click(object sender, EventArgs e)
        {
            frmFindPrint sfrmFindPrint = new frmFindPrint();
            sfrmFindPrint.ShowDialog(this);
        }

        /// <summary>
        /// 出管统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            frmReceivePrint sfrmReceivePrint = new frmReceivePrint();
            sfrmReceivePrint.ShowDialog(this);
        }
        /// <summary>
        /// 取消签收
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolButton取消签收_Click(object sender, EventArgs e)
        {
            frmCancelLog frmCancelLog = new frmCancelLog();
            frmCancelLog.ShowDialog(this);
        }

        private void 设置复印ToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
            try
            {
                if (dgvCatalogedPatient.SelectedRows.Count > 0)
                {                    
                    // Only the first selected row is used, even when several rows are selected.
                    DataGridViewRow dgr = dgvCatalogedPatient.Rows[dgvCatalogedPatient.SelectedRows[0].Index];

                    string patient_id ="";
                    int visit_id = 0;

                    patient_id = dgvCatalogedPatient["PATIENT_ID_CATALOGED", dgvCatalogedPatient.SelectedRows[0].Index].Value.ToString().Trim();
                    // A visit value that is not an integer makes int.Parse throw, and the catch
                    // below then shows the failure message.
                    visit_id = int.Parse(dgvCatalogedPatient["VISIT_ID_CATALOGED", dgvCatalogedPatient.SelectedRows[0].Index].Value.ToString().Trim());
                    string strSql;
                    // Single quotes in the patient id are doubled so the value stays inside its
                    // SQL string literal; visit_id is an int, so it is placed in the SQL without
                    // quotes.
                    strSql = "update pat_visit set IS_COPY=1 where patient_id='" + patient_id.Replace("'", "''") + "' and VISIT_ID=" + visit_id + "";
                    // The message and the recoloring happen only when at least one row was
                    // updated; when nothing matched, the user sees no message.
                    if (DALUse.ExecuteSql(strSql)>0)
                    {
                        MessageBox.Show("设置复印状态成功");
                        // Red is the same color that dgvCatalogedPatient_CellFormatting gives rows
                        // whose IS_COPY is "1", so the row looks the same before the grid is
                        // reloaded.
                        dgr.DefaultCellStyle.ForeColor = Color.Red;
                    }
                }
            }
            catch 
            {
                MessageBox.Show("设置复印状态失败");                
            }
          
        }


        bool  IS_COPY()
        {
            bool b = false;
            // The feature switch is read from a single row of GOAL_SETTING_TABLE, looked up by a
            // fixed setting id.
            string strSql = "select SETTINGVALUE from GOAL_SETTING_TABLE  where SETTINGID='20100926G001'";
            object obj = DALUse.GetSingle(strSql);
            // If the row is missing (null) or holds any value other than "1" after trimming, the
            // method returns false, and copy highlighting stays off.
            if (obj != null)
            {
                if (obj.ToString().Trim() == "1")
                {
                    b = true;
                }
            }

            return b;
        }
        private void 取消复印ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                if (dgvCatalogedPatient.SelectedRows.Count > 0)
                {
                        
                    DataGridViewRow dgr = dgvCatalogedPatient.Rows[dgvCatalogedPatient.SelectedRows[0].Index];

                    string patient_id ="";
                    int visit_id = 0;

                    patient_id = dgvCatalogedPatient["PATIENT_ID_CATALOGED", dgvCatalogedPatient.SelectedRows[0].Index].Value.ToString().Trim();
                    visit_id = int.Parse(dgvCatalogedPatient["VISIT_ID_CATALOGED", dgvCatalogedPatient.SelectedRows[0].Index].Value.ToString().Trim());
                    string strSql;
                    // This mirrors the set-copy handler but writes 0, so running it on a visit
                    // that was never flagged still succeeds, as long as the row exists.
                    strSql = "update pat_visit set IS_COPY=0 where patient_id='" + patient_id.Replace("'", "''") + "' and VISIT_ID=" + visit_id + "";
                    if (DALUse.ExecuteSql(strSql)>0)
                    {
                        MessageBox.Show("取消复印状态成功");
                        // Both colors are set back explicitly, so a row that was turned red by
                        // either path returns to black on white.
                        dgr.DefaultCellStyle.BackColor = Color.White;
                        dgr.DefaultCellStyle.ForeColor = Color.Black;
                    }
                }
            }
            catch
            {
                MessageBox.Show("取消复印状态失败");
            }
        }



        private void dgvCatalogedPatient_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

            // The setting is queried again on each formatting event, so changing it in the
            // database takes effect the next time the grid repaints.
            if(IS_COPY())
            { 
                 int nRow = e.RowIndex;
                // Header cells raise the event with a negative row index, so the method returns
                // before indexing Rows.
                if (nRow < 0)
                {
                    return;
                }
                DataGridViewRow dvr = dgvCatalogedPatient.Rows[nRow];
                string iscopy="";
                 if (dvr.Cells["IS_COPY"] != null)
                     iscopy = dvr.Cells["IS_COPY"].Value.ToString().Trim();
                // This handler only turns rows red and never turns them back; clearing the color
                // is left to the cancel-copy handler.
                if(iscopy=="1")
                {
                    dvr.DefaultCellStyle.ForeColor = Color.Red;
                }

            }
        }

        private void button16_Click(object sender, EventArgs e)
        {
            frmTimeSel ft = new frmTimeSel();
            // Confirming the picker fills the start of the discharge-date range; closing it any
            // other way clears the field, so the search has no lower bound.
            if (ft.ShowDialog() == DialogResult.OK)
            {
                mTxtDischarge1A.Text=ft.m_timeSel;


            }
            else
            {
                mTxtDischarge1A.Text="";
            }
        }

        private void button15_Click(object sender, EventArgs e)
        {
            frmTimeSel ft = new frmTimeSel();
            if (ft.ShowDialog() == DialogResult.OK)
            {
                // This is the end of the discharge-date range and follows the same rule: confirm
                // to fill it, or clear it on cancel.
                mTxtDischarge2A.Text=ft.m_timeSel;


            }
            else mTxtDischarge2A.Text="";
        }
        private void button19_Click(object sender, EventArgs e)
        {
            codeStruc codevalue = new codeStruc();
            // When GetRoleValue() is true, the picker lists only the departments linked to the
            // current user in user_dept; otherwise it lists every department.
            if (mMRCatalogDAL.GetRoleValue() == true)
                codevalue = EmrSysPubFunction.openCodeInput(" select b.dept_code,b.dept_name,b.input_code from user_dept a,dept_dict b where a.user_dept=b.dept_code and  user_id='" + EmrSysPubVar.getUserID().Replace("'", "''") + "'");
            else
                codevalue = EmrSysPubFunction.openCodeInput("dept", "");
            // An empty codename means nothing was chosen, so both Text and Tag are cleared; Tag
            // keeps the code and Text keeps the display name.
            if (codevalue.codename.Length > 0)
            {
                txtDeptA.Text = codevalue.codename;
                txtDeptA.Tag = codevalue.codeitem;
            }
            else
            {
                txtDeptA.Text = "";
                txtDeptA.Tag = "";
            }

        }

        private void button10_Click(object sender, EventArgs e)
        {
            codeStruc codevalue = new codeStruc();
            // The diagnosis picker fills the box in the same way: the display name goes in Text
            // and the code goes in Tag.
            codevalue = EmrSysPubFunction.openCodeInput("diag","");
            if (codevalue.codename.Length > 0)
            {
                txtBLDiagnoseA.Text = codevalue.codename;
                txtBLDiagnoseA.Tag = codevalue.codeitem;
            }
            else
            {
                txtBLDiagnoseA.Text = "";
                txtBLDiagnoseA.Tag = "";
            }

        }

        private void button17_Click(object sender, EventArgs e)
        {
            codeStruc codevalue = new codeStruc();
            // The operation picker works the same way, so an empty choice clears any earlier
            // selection.
            codevalue = EmrSysPubFunction.openCodeInput("operc","");
            if (codevalue.codename.Length > 0)
            {
                txtOperA.Text = codevalue.codename;
                txtOperA.Tag = codevalue.codeitem;
            }
            else
            {
                txtOperA.Text = "";
                txtOperA.Tag = "";
            }
        }

        private void button14_Click(object sender, EventArgs e)
        {
            frmTimeSel ft = new frmTimeSel();
            if (ft.ShowDialog() == DialogResult.OK)
            {
                // These are the start and end of the birth-date range and use the short time value
                // m_timeSel, like the discharge fields.
                mTxtBirth1A.Text=ft.m_timeSel;


            }
            else
            {
                mTxtBirth1A.Text="";
            }

        }

        private void button12_Click(object sender, EventArgs e)
        {
            frmTimeSel ft = new frmTimeSel();
            if (ft.ShowDialog() == DialogResult.OK)
            {
                mTxtBirth2A.Text=ft.m_timeSel;


            }
            else mTxtBirth2A.Text="";
        }

        private void button13_Click(object sender, EventArgs e)
        {
            frmTimeSel ft = new frmTimeSel();
            if (ft.ShowDialog() == DialogResult.OK)
            {
                // The receive-date range uses m_longTimeSel, not m_timeSel, unlike the discharge
                // and birth fields.
                txtReceiveDate1A.Text = ft.m_longTimeSel;
            }
            else
            {
                txtReceiveDate1A.Text="";
            }
            
        }

        private void button11_Click(object sender, EventArgs e)
        {
            frmTimeSel ft = new frmTimeSel();
            if (ft.ShowDialog() == DialogResult.OK)
            {
                // This is the end of the receive-date range; any result other than OK clears it.
                txtReceiveDate2A.Text = ft.m_longTimeSel;
            }

            else
            {
                txtReceiveDate2A.Text="";
            }
            
        }
	}
}
