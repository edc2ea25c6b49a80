/*
 * Connects the catalog form's person, date and quality fields to modal pickers, and adds an Excel
 * export of the patient list plus keyboard shortcuts. A double-click is turned into a synthetic
 * Return key press and passed to that field's KeyDown handler, so both gestures take one path.
 * Several person fields first return early when a direct child control named input exists, and the
 * date fields act only when the station name is MRCATALOG. Each picker writes its result into a
 * text box: Text holds what is shown and Tag the value kept with it. The export copies the grid's
 * DataView into a table, drops fixed columns, renames the first five and passes the data set to
 * FunExportToExcel; F2 reaches the same path when the shortcut check passes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ELBEREX.EmrSysCom;
using ELBEREX.EmrSysDAL;
using System.Windows.Forms;
using ELBEREX.EmrSysUserCtl;
using ELBEREX.EmrSysReport;
using DevExpress.XtraEditors;


namespace ELBEREX.MRCATALOGWS
{
    public partial class frmMrCatalogWS : Form
    {
        /// <summary>
        /// The export below casts this grid's DataSource to DataView, so any other binding ends in
        /// the generic export failure message.
        /// </summary>
        private ELBEREX.EmrSysUserCtl.CCEMRDataGridView dgvPatientList;
        private System.Windows.Forms.DataGridViewTextBoxColumn PATIENT_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn SEX;
        private System.Windows.Forms.DataGridViewTextBoxColumn VISIT_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn PAPER_MR_RECEIVE_DATE;
        private System.Windows.Forms.DataGridViewTextBoxColumn DIAGNOSIS;
        private System.Windows.Forms.DataGridViewTextBoxColumn MR_BACK_MAN;
        private System.Windows.Forms.DataGridViewTextBoxColumn CATALOGER;
        private System.Windows.Forms.DataGridViewTextBoxColumn PAPER_MR_RECEIVER;
        private System.Windows.Forms.DataGridViewTextBoxColumn DATE_OF_BIRTH;
        private System.Windows.Forms.DataGridViewTextBoxColumn 姓名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 入院日期;
        /// <summary>
        /// Shared by every export run; its filter is set again before each ShowDialog.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        /// <summary>
        /// Filled by the user picker: Text holds the picked name, while the database user value
        /// sits in Tag.
        /// </summary>
        private System.Windows.Forms.TextBox txtDOCTOR_OF_CONTROL_QUALITY;
        /// <summary>
        /// Every date field follows one pattern: Text shows yyyy-MM-dd and Tag keeps the full
        /// string the time dialog returned.
        /// </summary>
        private System.Windows.Forms.TextBox txtDATE_OF_CONTROL_QUALITYB;
        private System.Windows.Forms.TextBox txtNURSE_OF_CONTROL_QUALITY;
        private System.Windows.Forms.TextBox txtMR_QUALITY;
        private System.Windows.Forms.ComboBox comMR_QUALITY;
        private System.Windows.Forms.TextBox txtDATE_OF_CONTROL_QUALITYE;
        private System.Windows.Forms.TextBox txtOPERATING_DATEE;
        private System.Windows.Forms.TextBox txtOPERATING_DATEB;

        #region ===================近期增加 用户信息查询 2010-04-02添加===================
        /// <summary>
        /// Acts only on Return; other keys pass through untouched, and this method does not mark
        /// the key as handled.
        /// </summary>
        private void txtDoctorListSelKeyDown(ref KeyEventArgs e, ref TextBox txt) 
        {
            if (e.KeyCode == Keys.Return)
            {
                // Shown modally, so the caller waits here until the user closes the dialog.
                frmSelectDeptUser user = new frmSelectDeptUser();
                if (user.ShowDialog() == DialogResult.OK)
                {
                    txt.Text = user.m_strName;
                    txt.Tag = user.m_strDBUser;
                }
                // The dialog is disposed on OK and on cancel alike, after both result fields have
                // been read.
                user.Dispose();
            }
        }
       
        private void txtCHIEF_DOCTOR_DoubleClick(object sender, EventArgs e)
        {
            // Only the form's direct children are scanned; a control named input nested inside a
            // panel or tab page does not block the picker.
            foreach (Control con in this.Controls)
            {
                if (con.Name == "input")
                {   //如果存在Name=input的控件证明来自病历文件夹书写，则屏蔽此功能
                    return;
                }
            }
            // The synthetic Return lets the KeyDown handler open the same picker a keyboard user
            // gets.
            txtCHIEF_DOCTOR_KeyDown(sender, new KeyEventArgs(Keys.Return));
        }
       
        private void txtATTENDING_DOCTOR_DoubleClick(object sender, EventArgs e)
        {
            // Unlike the chief doctor field, there is no input-control check here, so the picker
            // opens on double-click in every context.
            txtATTENDING_DOCTOR_KeyDown(sender, new KeyEventArgs(Keys.Return));
        }
        private void txtDOCTOR_IN_CHARGE_DoubleClick(object sender, EventArgs e)
        {
            txtDOCTOR_IN_CHARGE_KeyDown(sender, new KeyEventArgs(Keys.Return));
        }
         
        private void txtADVANCED_STUDIES_DOCTOR_DoubleClick(object sender, EventArgs e)
        {
            foreach (Control con in this.Controls)
            {
                if (con.Name == "input")
                {   //如果存在Name=input的控件证明来自病历文件夹书写，则屏蔽此功能
                    return;
                }
            }
            // The guard above returns before this call, so in the input context neither the
            // double-click nor this synthetic Return has any effect.
            txtADVANCED_STUDIES_DOCTOR_KeyDown(sender, new KeyEventArgs(Keys.Return));
        }
        private void txtPRACTICE_DOCTOR_OF_GRADUATE_DoubleClick(object sender, EventArgs e)
        {
            foreach (Control con in this.Controls)
            {
                if (con.Name == "input")
                {   //如果存在Name=input的控件证明来自病历文件夹书写，则屏蔽此功能
                    return;
                }
            }
            txtPRACTICE_DOCTOR_OF_GRADUATE_KeyDown(sender, new KeyEventArgs(Keys.Return));
        }
        private void txtPRACTICE_DOCTOR_DoubleClick(object sender, EventArgs e)
        {
            foreach (Control con in this.Controls)
            {
                if (con.Name == "input")
                {   //如果存在Name=input的控件证明来自病历文件夹书写，则屏蔽此功能
                    return;
                }
            }
            txtPRACTICE_DOCTOR_KeyDown(sender, new KeyEventArgs(Keys.Return));
        }
        #endregion

        private void comMR_QUALITY_DragDrop(object sender, DragEventArgs e)
        {

        }
        //将combobox的下拉事件抽出来，放到公共方法里面。
        private void comMR_QUALITY_DropDown(object sender, EventArgs e)
        {
            // Runs on every drop-down open, handing the combo box by reference to the shared
            // helper with the key MR_QUALITY.
            comboBoxDropDown(ref comMR_QUALITY,"MR_QUALITY");       
        }
        private void comMR_QUALITY_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tag is set to the same display text, so unlike the picker fields it carries no
            // separate code.
            txtMR_QUALITY.Tag = comMR_QUALITY.Text;
            txtMR_QUALITY.Text = comMR_QUALITY.Text;
        }

        private void comMR_QUALITY_DropDownClosed(object sender, EventArgs e)
        {
            // Focus is moved first so that the Tab sent next advances from txtMR_QUALITY to the
            // next control in tab order.
            txtMR_QUALITY.Focus();
            System.Windows.Forms.SendKeys.Send("{tab}");
        }
        private void txtDOCTOR_OF_CONTROL_QUALITY_DoubleClick(object sender, EventArgs e)
        {            
            // Routes through txtDOCTOR_OF_CONTROL_QUALITY_KeyDown to the shared user picker; this
            // field has no input-control check.
            txtDOCTOR_OF_CONTROL_QUALITY_KeyDown(sender, new KeyEventArgs(Keys.Return));          
        }
  

        /// <summary>
        /// 提取病人诊断
        /// </summary>
        public DataSet getDiagnosisCode(string strPatientID,string strVisitID,string strDiagnosisType,string strDiagnosisNo)
        {
            // All four values pass through EscapeSql and are placed in single-quoted literals, so
            // each is compared as text; every column of diagnostic_category is selected.
            string strSql = "SELECT * FROM diagnostic_category a WHERE a.patient_id='"+EscapeSql(strPatientID)+"'"+
                                        " AND visit_id='"+EscapeSql(strVisitID)+"' AND diagnosis_type='"+EscapeSql(strDiagnosisType)+"' AND diagnosis_no='"+EscapeSql(strDiagnosisNo)+"'";
            return DALUse.Query(strSql);
        }

        private void txtDATE_OF_CONTROL_QUALITY_DoubleClick(object sender, EventArgs e)
        {
            // string.Equals is an ordinal, case-sensitive comparison, so only the exact text
            // MRCATALOG enables the picker; a null station name would throw here.
            if (EmrSysPubVar.getStationName().Equals("MRCATALOG"))
            {
                txtDATE_OF_CONTROL_QUALITYB_KeyDown(sender, new KeyEventArgs(Keys.Return));
            }
        }
        #region 日期选择
        private void txtDATE_OF_CONTROL_QUALITYB_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {

                // Modal time dialog; it is disposed after its result has been read, whether or not
                // OK was pressed.
                frmTimeSel frmTimeSel1 = new frmTimeSel();
                if (frmTimeSel1.ShowDialog() == DialogResult.OK)
                {
                    string time = frmTimeSel1.m_timeSel;
                    // Text keeps only the date part: a selection carrying hh:mm:ss shows as
                    // yyyy-MM-dd, while Tag below keeps the whole string. A null m_timeSel
                    // converts to DateTime.MinValue, shown as 0001-01-01; text that cannot be
                    // parsed throws out of this handler.
                    txtDATE_OF_CONTROL_QUALITYB.Text = Convert.ToDateTime(time).ToString("yyyy-MM-dd");
                    txtDATE_OF_CONTROL_QUALITYB.Tag = time;
                }
                frmTimeSel1.Dispose();
            }
        }
        #endregion

        #region 手术日期选择home、end  2010-05-19
      
        /// <summary>
        /// Same steps as the quality-date picker, writing to txtOPERATING_DATEB.
        /// </summary>
        private void txtOPERATING_DATEB_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {

                frmTimeSel frmTimeSel1 = new frmTimeSel();
                if (frmTimeSel1.ShowDialog() == DialogResult.OK)
                {
                    string time = frmTimeSel1.m_timeSel;
                    txtOPERATING_DATEB.Text = Convert.ToDateTime(time).ToString("yyyy-MM-dd");
                    txtOPERATING_DATEB.Tag = time;
                }
                frmTimeSel1.Dispose();
            }
         
        }
        /// <summary>
        /// Same steps, writing to txtOPERATING_DATEE.
        /// </summary>
        private void txtOPERATING_DATEE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {

                frmTimeSel frmTimeSel1 = new frmTimeSel();
                if (frmTimeSel1.ShowDialog() == DialogResult.OK)
                {
                    string time = frmTimeSel1.m_timeSel;
                    txtOPERATING_DATEE.Text = Convert.ToDateTime(time).ToString("yyyy-MM-dd");
                    txtOPERATING_DATEE.Tag = time;
                }
                frmTimeSel1.Dispose();
            }
         
        }
        /// <summary>
        /// Same steps, writing to txtDATE_OF_CONTROL_QUALITYE.
        /// </summary>
        private void txtDATE_OF_CONTROL_QUALITYE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {

                frmTimeSel frmTimeSel1 = new frmTimeSel();
                if (frmTimeSel1.ShowDialog() == DialogResult.OK)
                {
                    string time = frmTimeSel1.m_timeSel;
                    txtDATE_OF_CONTROL_QUALITYE.Text = Convert.ToDateTime(time).ToString("yyyy-MM-dd");
                    txtDATE_OF_CONTROL_QUALITYE.Tag = time;
                }
                frmTimeSel1.Dispose();
            }
        }
        
        #endregion

        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Shares txtDoctorListSelKeyDown with the nurse field, so both store the name in Text and
        /// the database user value in Tag.
        /// </summary>
        private void txtDOCTOR_OF_CONTROL_QUALITY_KeyDown(object sender, KeyEventArgs e)
        {
            txtDoctorListSelKeyDown(ref e,ref txtDOCTOR_OF_CONTROL_QUALITY);
        }

        private void txtDATE_OF_CONTROL_QUALITYE_DoubleClick(object sender, EventArgs e)
        {

            // Same station check as the other date fields; on other stations a double-click does
            // nothing.
            if (EmrSysPubVar.getStationName().Equals("MRCATALOG"))
            {
                txtDATE_OF_CONTROL_QUALITYE_KeyDown(sender, new KeyEventArgs(Keys.Return));
            }
        }
        private void txtOPERATOR_DoubleClick(object sender, EventArgs e)
        {
            foreach (Control con in this.Controls)
            {
                if (con.Name == "input")
                {   //如果存在Name=input的控件证明来自病历文件夹书写，则屏蔽此功能
                    return;
                }
            }
            txtOPERATOR_KeyDown(sender, new KeyEventArgs(Keys.Return));
        }
        private void txtANESTHESIA_DOCTOR_DoubleClick(object sender, EventArgs e)
        {
            foreach (Control con in this.Controls)
            {
                if (con.Name == "input")
                {   //如果存在Name=input的控件证明来自病历文件夹书写，则屏蔽此功能
                    return;
                }
            }
            txtANESTHESIA_DOCTOR_KeyDown(sender, new KeyEventArgs(Keys.Return));
        }

        private void txtOPERATING_DATEB_DoubleClick(object sender, EventArgs e)
        {
            if (EmrSysPubVar.getStationName().Equals("MRCATALOG"))
            {
                txtOPERATING_DATEB_KeyDown(sender, new KeyEventArgs(Keys.Return));
            }
        }

        private void txtOPERATING_DATEE_DoubleClick(object sender, EventArgs e)
        {
            if (EmrSysPubVar.getStationName().Equals("MRCATALOG"))
            {
                txtOPERATING_DATEE_KeyDown(sender, new KeyEventArgs(Keys.Return));
            }
        }

        private void txtNURSE_OF_CONTROL_QUALITY_KeyDown(object sender, KeyEventArgs e)
        {
            // Same user picker as the quality doctor field, targeting the nurse text box.
            txtDoctorListSelKeyDown(ref e, ref txtNURSE_OF_CONTROL_QUALITY);
        }

        private void txtCATALOGER_DoubleClick(object sender, EventArgs e)
        {
            foreach (Control con in this.Controls)
            {
                if (con.Name == "input")
                {   //如果存在Name=input的控件证明来自病历文件夹书写，则屏蔽此功能
                    return;
                }
            }
            txtCATALOGER_KeyDown(sender, new KeyEventArgs(Keys.Return));
        }

        private void txtNURSE_OF_CONTROL_QUALITY_DoubleClick(object sender, EventArgs e)
        {
            foreach (Control con in this.Controls)
            {
                if (con.Name == "input")
                {   //如果存在Name=input的控件证明来自病历文件夹书写，则屏蔽此功能
                    return;
                }
            }
            txtNURSE_OF_CONTROL_QUALITY_KeyDown(sender, new KeyEventArgs(Keys.Return));
        }

        /// <summary>
        /// Exports the rows currently visible through the grid's view to an .xls file chosen by the
        /// user; every failure inside ends in one generic message.
        /// </summary>
        private void button28_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the grid's row count is checked here; if the view yields no rows, the
                // export silently does nothing and shows no message.
                if (dgvPatientList.Rows.Count > 0)
                {
                    DataTable dt = new DataTable();
                    DataView dataView = new DataView();
                    dataView = (DataView)dgvPatientList.DataSource;
                    // ToTable copies the rows and column order seen through the view's filter and
                    // sort, so the removals below leave the grid's own data untouched.
                    dt = dataView.ToTable();

                    DataSet ds = new DataSet();
                    if (dt.Rows.Count > 0)
                    {
                        // Twenty-one named columns are removed; if any name is missing, Remove
                        // throws, the catch shows the failure message and nothing is written.
                        dt.Columns.Remove("RECEIVECHECK");
                        dt.Columns.Remove("PATIENT_ID");
                        dt.Columns.Remove("SEX");
                        dt.Columns.Remove("DATE_OF_BIRTH");
                        dt.Columns.Remove("VISIT_ID");
                        dt.Columns.Remove("CHARGE_TYPE");
                        dt.Columns.Remove("MR_DOCTOR_PART_STATUS");
                        dt.Columns.Remove("MR_NURSE_PART_STATUS");
                        dt.Columns.Remove("DISCHARGE_DISPOSITION");
                        dt.Columns.Remove("AGE");
                        dt.Columns.Remove("DIAGNOSIS");
                        dt.Columns.Remove("INHOSPITALDAYS");
                        dt.Columns.Remove("COMMITMRDAYS");
                        dt.Columns.Remove("DISCHARGEDAYS");
                        dt.Columns.Remove("DEPT_DISCHARGE_FROM");
                        dt.Columns.Remove("PAPER_MR_RECEIVE_DATE");
                        dt.Columns.Remove("NURSESTATUS");
                        dt.Columns.Remove("MR_BACK_MAN");
                        dt.Columns.Remove("CATALOGER");
                        dt.Columns.Remove("PAPER_MR_RECEIVER");
                        dt.Columns.Remove("DOCTORSTATUS");

                        // Renaming is by position: whatever column sits at index 0 after the
                        // removals becomes 住院号, and so on. Fewer than five remaining columns throw
                        // into the catch.
                        dt.Columns[0].ColumnName = "住院号";
                        dt.Columns[1].ColumnName = "姓名";
                        dt.Columns[2].ColumnName = "入院日期";
                        dt.Columns[3].ColumnName = "出院日期";
                        dt.Columns[4].ColumnName = "科室";
                        ds.Tables.Add(dt);

                        // Only .xls files are offered in the save dialog.
                        saveFileDialog1.Filter = "excel *.xls|*.xls";
                        saveFileDialog1.FilterIndex = 0;
                        if (saveFileDialog1.ShowDialog().Equals(DialogResult.OK))
                        {
                            if (!string.IsNullOrEmpty(saveFileDialog1.FileName))
                            {
                                // The full path the user chose is kept.
                                string strName = saveFileDialog1.FileName;
                                // Both checks are case-sensitive and match anywhere after the
                                // first character: report.xls and report.XLS are kept, report.Xls
                                // becomes report.Xls.XLS, and a name containing .xlsx is left as
                                // is.
                                if (strName.IndexOf(".xls") > 0 || strName.IndexOf(".XLS") > 0)
                                {
                                }
                                else
                                {
                                    strName = strName + ".XLS";
                                }
                                // Receives the one-table data set and the final path; any
                                // exception it throws is caught below.
                                mMRCatalogDAL.FunExportToExcel(ds, strName);
                            }

                        }
                    }

                }
                else
                {
                    // Shown only when the grid has no rows at all.
                    MessageBox.Show("患者列表为空,请执行查询");
                    return;
                }
            }
            catch
            {
                // Catches everything in the block, from the DataView cast to the file write, so
                // the cause is not shown.
                MessageBox.Show("导出失败");
            }
        }

        #region 快捷键
        /// <summary>
        /// The form's KeyDown sees keys pressed while a child control has focus only when
        /// KeyPreview is enabled.
        /// </summary>
        private void frmMrCatalogWS_KeyDown(object sender, KeyEventArgs e)
        {
            // The check runs on every key press, before the key is looked at; when it is false, F8
            // and F2 do nothing.
            if (MRCatalogDAL.CommonJudge("20101125G001"))
            {
                switch (e.KeyCode)
                {
                    case Keys.F8:
                        // The key event arguments are passed as the handler's EventArgs.
                        toolButton病历群签_Click(sender, e);
                        break;
                    case Keys.F2:
                        // F2 runs the same export, including its empty-list and failure messages.
                        button28_Click(sender, e);
                        break;
                    default:
                        break;
                }
            }
        }

        #endregion

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        private void 病房日报表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The report code string is passed unchanged to the shared report opener.
            openReportForm("AP040405");

        }
        private void 病人动态记录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openReportForm("AP040406");
        }

        private void 查阅全院病历toolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMRView fms = new frmMRView();
            // frmMRView can close this form through its closefather event, so this form closes
            // right after ShowDialog returns.
            fms.closefather += new frmMRView.childclose(closethis);
            // Blocks until the viewer closes; closethis may already have been queued by then.
            fms.ShowDialog();
           
        }
        public delegate void childclose(); 
        private void closethis()
        {
            // Called from the child window's event; closing here ends this whole catalog screen.
            // Posted: on Mono a form is not closed while its modal child (still open here) disables it.
            this.BeginInvoke(new MethodInvoker(this.Close));
        }

        private void tsbMrCopySearch_Click(object sender, EventArgs e)
        {
            // Modal, so this form waits until the copy status window is closed.
            frmCopyStatus fcs = new frmCopyStatus();
            fcs.ShowDialog();
        }
    }
}
