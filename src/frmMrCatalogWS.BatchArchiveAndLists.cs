/*
 * Runs the cataloguing form's batch archive, the write-back of archived visits through
 * EmrSysWebservicesUse.myEmrToHis, three patient-list queries, and the print and Excel export of
 * the listed rows. Batch archiving walks every row of dgvPatientList. When a setting is positive
 * it checks each visit's diagnoses against the coding tables, then stamps PAT_VISIT and calls the
 * write-back for rows whose ReceiveCheck cell is 1. ReceiveCheck is written both by the toggle
 * button and by the grid's selection handler, so whichever of these ran last decides which rows
 * are archived. The query handlers fetch rows through mMRCatalogDAL, fill derived display columns
 * row by row under a progress form, and bind the table to a grid.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Printing;
using ELBEREX.EmrSysDAL;
using ELBEREX.EmrSysCom;
using ELBEREX.EmrSysUserCtl;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;

namespace ELBEREX.MRCATALOGWS
{
    public partial class frmMrCatalogWS : Form
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal. For example
        /// ab'c becomes ab''c. A null value yields an empty string, so the literal becomes ''
        /// instead of throwing.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        //病历归档
        private void toolButton批量归档_Click(object sender, EventArgs e)
        {
            // Answering No returns before any query runs. On Yes, every grid row is visited, not
            // only the selected ones; the ReceiveCheck cell then filters which rows are archived.
            if (MessageBox.Show("是否进行批量归档选择的病历?", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            // Reused for the diagnosis_dict count and later for the PAT_VISIT update, so its
            // content depends on which step ran last.
            string sql = "";
            DateTime serverTime = EmrSysPubFunction.getServerNow();
            int nArchivedCount = 0;

            // The coding check is on only when this setting row holds a number above zero. A
            // missing row leaves nCodeCheck at 0, and the check is skipped for every row. A
            // non-numeric value makes Convert.ToInt32 throw before any row is touched.
            string strSqlCodeCheck = "select settingvalue from goal_setting_table where settingid='20100930G001'";
            int nCodeCheck = 0;
            object objCodeCheck = DALUse.GetSingle(strSqlCodeCheck);
            if (objCodeCheck != null)
            {
                nCodeCheck = Convert.ToInt32(objCodeCheck.ToString());
            } 

            // Rows are handled one at a time, so a failure on one row does not stop the rows after
            // it.
            foreach (DataGridViewRow dgv in dgvPatientList.Rows)
            {
                string strPatientId = string.Empty;
                string strVisitNo = string.Empty;
                // Cleared when the coding check fails, so that the row is not archived.
                bool blCoded = true;
                // These two cell values identify the visit in the diagnosis query, the code
                // lookup, the update and the write-back.
                strPatientId = dgv.Cells["PATIENT_ID"].Value.ToString();
                strVisitNo = dgv.Cells["VISIT_ID"].Value.ToString();
                // With the check on, each diagnosis of the visit must resolve to a code that
                // exists in diagnosis_dict. A visit with no DIAGNOSIS rows passes, because the
                // inner loop never runs and blCoded stays true.
                if (nCodeCheck > 0)
                {
                    //归档前先判断该病历所有首页诊断是否在编码库中存在
                    string strSql = "SELECT PATIENT_ID,VISIT_ID,DIAGNOSIS_TYPE,DIAGNOSIS_NO,'' as diagnosis_type_name,DIAGNOSIS_DESC,'' as code1,'' as code2,TREAT_RESULT,TREAT_DAYS,OPER_TREAT_INDICATOR,to_char(DIAGNOSIS_DATE,'yyyy-mm-dd') as DIAGNOSIS_DATE  FROM DIAGNOSIS WHERE PATIENT_ID='" + EscapeSqlLiteral(strPatientId) + "' AND VISIT_ID='" + EscapeSqlLiteral(strVisitNo) + "'";
                    // The ordering sets which diagnosis is reported first: the lowest type, then
                    // the lowest number within it.
                    strSql += " ORDER BY DIAGNOSIS_TYPE,DIAGNOSIS_NO";
                    DataTable dtDiagnosis = DALUse.Query(strSql).Tables[0];
                    if (dtDiagnosis.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtDiagnosis.Rows)
                        {
                            // getDiagnosisCode is queried per diagnosis by patient, visit, type
                            // and number. Only the first row of its first table is read.
                            DataSet ds = getDiagnosisCode(strPatientId, strVisitNo, dr["diagnosis_type"].ToString(), dr["diagnosis_no"].ToString());
                            // A row fails coding in three ways: no code row, a DBNull code, or a
                            // code with no match in diagnosis_dict. Each way shows a message
                            // naming the diagnosis.
                            if (ds.Tables[0].Rows.Count < 1)
                            {
                                MessageBox.Show("首页诊断名为'" + dr["DIAGNOSIS_DESC"].ToString() + "'的编码为空，请编码，编码员签名失败!");
                                // The break leaves this diagnosis loop; blCoded keeps the row out
                                // of the archive step.
                                blCoded = false;
                                break;
                            }
                            else
                            {
                                if (ds.Tables[0].Rows[0]["diagnosis_code"] != DBNull.Value)
                                {
                                    // The code is escaped like the other literals before being
                                    // matched exactly against diagnosis_dict.
                                    sql = "select count(*) from diagnosis_dict t where t.diagnosis_code='" + EscapeSqlLiteral(ds.Tables[0].Rows[0]["diagnosis_code"].ToString()) + "'";
                                    int nCount = 0;
                                    object oCount = DALUse.GetSingle(sql);
                                    // A null scalar leaves nCount at 0, so an empty result counts
                                    // as "not in the dictionary".
                                    if (oCount != null) nCount = Convert.ToInt32(oCount.ToString());
                                    if (nCount < 1)
                                    {
                                        MessageBox.Show("首页诊断名为'" + dr["DIAGNOSIS_DESC"].ToString() + "'的编码在编码库中不存在，请重新编码，编码员签名失败!");
                                        blCoded = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("首页诊断名为'" + dr["DIAGNOSIS_DESC"].ToString() + "'的编码为空，请编码，编码员签名失败!");
                                    blCoded = false;
                                    break;
                                }
                            }
                        }
                    }
                }

                //归档
                if (blCoded && Convert.ToInt32(dgv.Cells["ReceiveCheck"].Value.ToString()) == 1)
                {
                    // The update runs only when coding passed (or was skipped) and ReceiveCheck
                    // parses to 1. The receive date is the SQL text returned by
                    // ServerNowFunctionName, so the database evaluates it rather than the client.
                    // The receiver is the current operator.
                    sql = "UPDATE PAT_VISIT SET PAPER_MR_RECEIVE_DATE=" + DBCustomFunctionUse.ServerNowFunctionName() + ",PAPER_MR_RECEIVER='" + EscapeSqlLiteral(EmrSysPubVar.getOperator()) + "' WHERE PATIENT_ID='" + EscapeSqlLiteral(strPatientId) + "' AND VISIT_ID='" + EscapeSqlLiteral(strVisitNo) + "'";
                    try
                    {
                        // The update runs before the write-back. If myEmrToHis throws, the
                        // PAT_VISIT change has already been executed and stays in place, but the
                        // row is not counted.
                        DALUse.ExecuteSql(sql);
                        //归档病人信息写回HIS
                        EmrSysWebservices.EmrSysWebservicesUse.myEmrToHis(strPatientId, strVisitNo, "1");
                        // The count goes up only after both the update and the write-back succeed;
                        // any exception in either is shown and the row is left uncounted.
                        nArchivedCount++;
                    }
                    catch (Exception ex)
                    { MessageBox.Show("病人" + strPatientId + "归档失败：" + ex.Message); }
                }
            }
            // The grid is reloaded once after all rows, so its contents do not change while the
            // loop is still reading them. The message then reports how many rows passed both the
            // update and the write-back.
            fillPatientListDatasetValue();
            MessageBox.Show("共归档成功 " + nArchivedCount.ToString() + " 份病历");
        }

        //归档病人信息写回HIS
        private void 归档病人信息写回HISToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // What is written back depends on the tab by name. tabPage1 requires a receive date on
            // the selected row. tabPage2 writes back its selected row with no such check. tabPage3
            // and tabPage4 only show a refusal.
            switch (tabCtrlEmr.SelectedTab.Name)
            {
                case "tabPage1":
                    // Only the first selected row is used, even when several are selected.
                    if (dgvPatientList.SelectedRows.Count > 0)
                    {
                        try
                        {
                            // A null cell and an empty value both count as not archived. A DBNull
                            // value turns into an empty string through ToString, so it also
                            // reaches the refusal message.
                            if (dgvPatientList.SelectedRows[0].Cells["PAPER_MR_RECEIVE_DATE"].Value != null)
                                if (dgvPatientList.SelectedRows[0].Cells["PAPER_MR_RECEIVE_DATE"].Value.ToString().Length > 0)
                                    EmrSysWebservices.EmrSysWebservicesUse.myEmrToHis(dgvPatientList.SelectedRows[0].Cells["PATIENT_ID"].Value.ToString(), dgvPatientList.SelectedRows[0].Cells["VISIT_ID"].Value.ToString(), "1");
                                else
                                    MessageBox.Show("该病人没有归档，不能写回HIS！");
                            else
                                MessageBox.Show("该病人没有归档，不能写回HIS！");
                        }
                        catch (Exception ex)
                        {
                            // An exception from reading the cells or from the write-back is shown
                            // here rather than ending the handler.
                            MessageBox.Show("写回HIS失败：" + ex.Message);
                        }
                    }
                    break;
                case "tabPage4":
                    MessageBox.Show("该页面的病人没有归档，不能写回HIS！");
                    break;
                case "tabPage3":
                    MessageBox.Show("该页面的病人没有归档，不能写回HIS！");
                    break;
                case "tabPage2":
                    // Nothing happens when no row is selected. The patient and visit come from the
                    // _CATALOGED columns of this grid.
                    if (dgvCatalogedPatient.SelectedRows.Count > 0)
                    {
                        try
                        {
                            EmrSysWebservices.EmrSysWebservicesUse.myEmrToHis(dgvCatalogedPatient.SelectedRows[0].Cells["PATIENT_ID_CATALOGED"].Value.ToString(), dgvCatalogedPatient.SelectedRows[0].Cells["VISIT_ID_CATALOGED"].Value.ToString(), "1");
                        }
                        catch (Exception ex)
                        { MessageBox.Show("写回HIS失败：" + ex.Message); }
                    }
                    break;
            }
        }

        //未归档病历统计
        private void 未归档病历统计ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The report code is passed through to openReportForm as it stands.
            openReportForm("AP0132");
        }

        //过滤数据
        private void 过滤数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The grid is rebuilt only when the condition dialog closes with OK. Its
            // m_strCondition text is handed straight to the DAL query.
            frmQueryCondition myFrom = new frmQueryCondition();
            if (myFrom.ShowDialog() == DialogResult.OK)
            {
                frmLoadProgress fLoadProgressForm = new frmLoadProgress();
                fLoadProgressForm.setTipText("正在提取患者信息,请稍候...");
                fLoadProgressForm.Show();
                fLoadProgressForm.Refresh();
                // The visibility of cmbMrStatusNurse is passed as the DAL's second argument, so
                // the result depends on the form's current layout.
                DataTable dt = mMRCatalogDAL.getMRQCPatientListByCondition(myFrom.m_strCondition, cmbMrStatusNurse.Visible);
                fLoadProgressForm.setTipText("正在处理患者信息,请稍候...");
                fLoadProgressForm.Refresh();
                // The range runs from 0 to the row count and positions start at 1, so the last row
                // sets the bar exactly to the count.
                fLoadProgressForm.setRange(0, dt.Rows.Count);
                int nProgressStep = 1;
                foreach (DataRow dr in dt.Rows)
                {
                    fLoadProgressForm.setPos(nProgressStep);
                    // The clinical diagnosis is looked up per row, which means one extra lookup
                    // for each patient listed.
                    dr["DIAGNOSIS"] = EmrSysPubFunction.getPatientClinicDiagnose(dr["PATIENT_ID"].ToString(), Convert.ToInt32(dr["VISIT_ID"].ToString()));//临床诊断
                    string strResult = dr["DATE_OF_BIRTH"].ToString();
                    // Age is filled only when a birth date is present, and it is measured at
                    // admission, not now.
                    if (strResult.Length > 0)
                        dr["AGE"] = EmrSysPubFunction.GetAge(DateTime.Parse(dr["ADMISSION_DATE_TIME"].ToString()), DateTime.Parse(dr["DATE_OF_BIRTH"].ToString()));//年龄；注：如果是已出院的病人，年龄以入院时间和出生日期计算。
                    // The stay defaults to admission-to-now and is replaced by
                    // admission-to-discharge once discharged. For example, admitted at 08:00 and
                    // discharged three days later at 07:00 gives 2 days 23 hours, so Days is 2.
                    TimeSpan tsDays = EmrSysPubFunction.getServerNow() - DateTime.Parse(dr["ADMISSION_DATE_TIME"].ToString());
                    strResult = dr["DISCHARGE_DATE_TIME"].ToString();
                    if (strResult.Length > 0) tsDays = DateTime.Parse(dr["DISCHARGE_DATE_TIME"].ToString()) - DateTime.Parse(dr["ADMISSION_DATE_TIME"].ToString());
                    // Only stays of one whole day or more are written, so a stay under 24 hours
                    // leaves InHospitalDays as loaded.
                    if (tsDays.Days > 0) dr["InHospitalDays"] = tsDays.Days;//住院天数
                    if (strResult.Length > 0)
                    {
                        // Days since discharge are measured against server time and truncated to
                        // whole days. Unlike the stay, the value is written even when it is 0.
                        tsDays = EmrSysPubFunction.getServerNow() - DateTime.Parse(dr["DISCHARGE_DATE_TIME"].ToString());
                        dr["DischargeDays"] = tsDays.Days;//出院天数
                    }
                    //病历状态
                    strResult = dr["MR_NURSE_PART_STATUS"].ToString();//护士部分
                    // Codes "0" to "3" map to the four status labels. Any other non-empty code
                    // maps to the unknown label. An empty status leaves nursestatus as loaded.
                    if (strResult.Length > 0)
                    {
                        switch (strResult)
                        {
                            case "0":
                                dr["nursestatus"] = "书写"; break;
                            case "1":
                                dr["nursestatus"] = "完成"; break;
                            case "2":
                                dr["nursestatus"] = "质控"; break;
                            case "3":
                                dr["nursestatus"] = "提交"; break;
                            default:
                                dr["nursestatus"] = "未知"; break;
                        }
                    }
                    // Same mapping as the nurse part, applied to the doctor part and written to
                    // doctorstatus.
                    strResult = dr["mr_doctor_part_status"].ToString();//病历部分
                    if (strResult.Length > 0)
                    {
                        switch (strResult)
                        {
                            case "0":
                                dr["doctorstatus"] = "书写"; break;
                            case "1":
                                dr["doctorstatus"] = "完成"; break;
                            case "2":
                                dr["doctorstatus"] = "质控"; break;
                            case "3":
                                dr["doctorstatus"] = "提交"; break;
                            default:
                                dr["doctorstatus"] = "未知"; break;
                        }
                    }
                    // DEPT_CODE is overwritten with the department name looked up from
                    // DEPT_DISCHARGE_FROM, so after this loop the column holds a name rather than
                    // a code.
                    dr["DEPT_CODE"] = EmrSysPubFunction.getDeptName(dr["DEPT_DISCHARGE_FROM"].ToString(), false);
                    nProgressStep++;
                }
                // An empty result unbinds the grid instead of binding an empty view.
                if (dt.Rows.Count > 0)
                {
                    dgvPatientList.DataSource = dt.DefaultView;
                }
                else
                    dgvPatientList.DataSource = null;
                // The total is the fetched row count, which matches the grid only when rows were
                // bound.
                lblTotal1.Text = "共 " + dt.Rows.Count.ToString() + " 份";
                fLoadProgressForm.Close();
            }
        }

        //科室为按时返回病历查询
        private void 科室为按时返回病历统计ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openReportForm("AP0133");
        }

        //科室出院超时未送交病案统计
        private void 科室出院超时未送交病案统计ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openReportForm("AP0134");
        }

        //批量签收
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Acts only on the first tab. Each row's ReceiveCheck is inverted, with "1" becoming
            // "0" and anything else, null included, becoming "1". Pressing twice restores the
            // earlier marks.
            if (tabCtrlEmr.SelectedIndex == 0)
            {
                if (dgvPatientList.Rows.Count > 0)
                {
                    foreach (DataGridViewRow dgv in dgvPatientList.Rows)
                    {
                        if (dgv.Cells["ReceiveCheck"].Value != null)
                        {
                            if (dgv.Cells["ReceiveCheck"].Value.ToString() == "1")
                                dgv.Cells["ReceiveCheck"].Value = "0";
                            else
                                dgv.Cells["ReceiveCheck"].Value = "1";
                        }
                        else
                            dgv.Cells["ReceiveCheck"].Value = "1";
                    }
                }
            }
        }

        //病案状态查询
        private void 病案状态查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMrStatus frmStatus = new frmMrStatus();
            frmStatus.ShowDialog();
        }

        //tab页改变事件
        private void tabCtrlEmr_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only tabPage1 enables the uncoded-records query. Showing tabPage4 reruns the
            // call-back query each time, using the current date pickers.
            switch (tabCtrlEmr.SelectedTab.Name)
            {
                case "tabPage1":
                    toolButton未编码查询.Enabled = true;
                    break;
                case "tabPage4":
                    toolButton未编码查询.Enabled = false;
                    btnBackQuery_Click(sender, e);
                    break;
                case "tabPage3":
                    toolButton未编码查询.Enabled = false;
                    break;
                case "tabPage2":
                    // Puts the cursor in the inpatient-number box when the catalogued tab is
                    // shown.
                    txtINPNO.Focus();
                    toolButton未编码查询.Enabled = false;
                    break;
            }
        }

        //显示回收病历
        private void dgvCallBackList_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter opens the same viewer as a double-click on the selected row.
            if (e.KeyCode == Keys.Return)
            {
                dgvCallBackList_DoubleClick(sender, e);
            }
        }

        private void dgvCallBackList_DoubleClick(object sender, EventArgs e)
        {
            // Opens the viewer for the first selected row only. VISIT_IDBack must parse as an
            // integer or the conversion throws.
            if (dgvCallBackList.SelectedRows.Count > 0)
            {
                DataGridViewRow dgv = dgvCallBackList.SelectedRows[0];
                frmCatalogEMRView frmView = new frmCatalogEMRView();
                frmView.setPatientInfo(dgv.Cells["PATIENT_IDBack"].Value.ToString(), Convert.ToInt32(dgv.Cells["VISIT_IDBack"].Value.ToString()), dgv.Cells["NAMEBack"].Value.ToString());
                frmView.ShowDialog();
            }
        }

        //dgvPatientList_SelectionChanged
        private void dgvPatientList_SelectionChanged(object sender, EventArgs e)
        {
            // Every row's ReceiveCheck is reset from its selection state: selected rows get "1"
            // and the rest get "0". Any selection change therefore wipes marks made by
            // toolStripButton1, and the batch archive uses whichever marks were written last.
            if (dgvPatientList.Rows.Count > 0)
            {
                foreach (DataGridViewRow dgv in dgvPatientList.Rows)
                {
                    if (dgv.Selected)
                        dgv.Cells["ReceiveCheck"].Value = "1";
                    else
                        dgv.Cells["ReceiveCheck"].Value = "0";
                }
            }
        }

        //修改临时疾病编码
        private void 修改临时疾病编码CToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        //增加临时手术编码
        private void 增加临时手术编码BToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        //手术编码维护
        private void 手术编码维护OToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmOperationDict frmSur = new frmOperationDict();
            frmSur.ShowDialog();
        }

        private void 临床诊断与ICD10对照维护ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmClinicDiagVSICD frmClinic = new frmClinicDiagVSICD();
            frmClinic.ShowDialog();
        }

        //编码员工作统计
        private void 编码员工作统计ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCatalogerWork frmCatalogerWork = new frmCatalogerWork();
            frmCatalogerWork.ShowDialog();
        }

        //V3.0病案状态组合查询
        private void 病案组合状态查询ZToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCombineQueryNew frmCombineQueryNew = new frmCombineQueryNew();
            frmCombineQueryNew.ShowDialog();
        }

        private void 病案催交ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void 病案复印登记ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Together with chkWoman_CheckedChanged this keeps the two boxes mutually exclusive.
        /// Unchecking one does not check the other, so both may be off.
        /// </summary>
        private void chkMan_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMan.Checked) chkWoman.Checked = false;
        }

        private void chkWoman_CheckedChanged(object sender, EventArgs e)
        {
            if (chkWoman.Checked) chkMan.Checked = false;
        }

        private void 电子病历打包ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            // Opens the mapping dialog modally; nothing on this form changes afterwards.
            frmDoctDiagVSICD frmDiag = new frmDoctDiagVSICD();
            frmDiag.ShowDialog();
        }

        //查询未编码的病案
        private void toolButton未编码查询_Click(object sender, EventArgs e)
        {
            // The progress form is shown before the query, so it stays up while the DAL call
            // blocks.
            frmLoadProgress fLoadProgressForm = new frmLoadProgress();
            fLoadProgressForm.setTipText("正在提取患者信息,请稍候...");
            fLoadProgressForm.Show();
            fLoadProgressForm.Refresh();
            // The shared department fields are cleared first, so an empty department box leaves
            // them empty instead of holding an earlier choice. The department code is read from
            // the box's Tag, not its text.
            string deptCode = "";
            MRCatalogDat.m_strDeptName = "";
            MRCatalogDat.m_strDeptCode = "";
            if (txtDischargeFrom.Text.Length > 0)
            {
                deptCode = txtDischargeFrom.Tag.ToString();
                MRCatalogDat.m_strDeptName = txtDischargeFrom.Text;
                MRCatalogDat.m_strDeptCode = txtDischargeFrom.Tag.ToString();
            }
            // The date range and m_blReceive are stored in MRCatalogDat static fields before the
            // query, where any other reader of those fields sees them.
            MRCatalogDat.m_strStartDateTime=dateTimePickerStart.Text ;
            MRCatalogDat.m_strEndDateTime = dateTimePickerEnd.Text;
            MRCatalogDat.m_blReceive = true; 
            // The literal arguments are passed to getMRQCPatientList as they stand, with the
            // picker texts as the date range.
            DataTable dt = mMRCatalogDAL.getMRQCPatientList(dateTimePickerStart.Text ,dateTimePickerEnd.Text ,"9",deptCode,"2","4",false);
            fLoadProgressForm.setTipText("正在处理患者信息,请稍候...");
            fLoadProgressForm.Refresh();
            fLoadProgressForm.setRange(0, dt.Rows.Count);
            int nProgressStep = 1;
            foreach (DataRow dr in dt.Rows)
            {
                fLoadProgressForm.setPos(nProgressStep);
                dr["DIAGNOSIS"] = EmrSysPubFunction.getPatientClinicDiagnose(dr["PATIENT_ID"].ToString(), Convert.ToInt32(dr["VISIT_ID"].ToString()));//临床诊断
                string strResult = dr["DATE_OF_BIRTH"].ToString();
                // Day counts come from GetBetweenDays instead of TimeSpan.Days and are written
                // whatever their value. A discharged row gets admission-to-discharge and
                // discharge-to-now. A non-discharged row gets admission-to-now, and DischargeDays
                // stays as loaded. A non-null but empty discharge value sets neither column.
                if (dr["DISCHARGE_DATE_TIME"] != DBNull.Value)
                {
                    strResult = dr["DISCHARGE_DATE_TIME"].ToString();
                    if (strResult.Length > 0)
                    {
                        dr["InHospitalDays"] = EmrSysPubFunction.GetBetweenDays(Convert.ToDateTime(dr["ADMISSION_DATE_TIME"].ToString()), Convert.ToDateTime(dr["DISCHARGE_DATE_TIME"].ToString()));
                        dr["DischargeDays"] = EmrSysPubFunction.GetBetweenDays(Convert.ToDateTime(dr["DISCHARGE_DATE_TIME"].ToString()), EmrSysPubFunction.getServerNow());//出院天数
                    }
                }
                else
                {
                   dr["InHospitalDays"] = EmrSysPubFunction.GetBetweenDays(Convert.ToDateTime(dr["ADMISSION_DATE_TIME"].ToString()), EmrSysPubFunction.getServerNow());
                }
                //病历状态
                strResult = dr["MR_NURSE_PART_STATUS"].ToString();//护士部分
                // Same status mapping as the filter handler: "0" to "3" become labels, and any
                // other non-empty code becomes the unknown label.
                if (strResult.Length > 0)
                {
                    switch (strResult)
                    {
                        case "0":
                            dr["nursestatus"] = "书写"; break;
                        case "1":
                            dr["nursestatus"] = "完成"; break;
                        case "2":
                            dr["nursestatus"] = "质控"; break;
                        case "3":
                            dr["nursestatus"] = "提交"; break;
                        default:
                            dr["nursestatus"] = "未知"; break;
                    }
                }
                strResult = dr["mr_doctor_part_status"].ToString();//病历部分
                if (strResult.Length > 0)
                {
                    switch (strResult)
                    {
                        case "0":
                            dr["doctorstatus"] = "书写"; break;
                        case "1":
                            dr["doctorstatus"] = "完成"; break;
                        case "2":
                            dr["doctorstatus"] = "质控"; break;
                        case "3":
                            dr["doctorstatus"] = "提交"; break;
                        default:
                            dr["doctorstatus"] = "未知"; break;
                    }
                }
                // DEPT_CODE again ends up holding the department name.
                dr["DEPT_CODE"] = EmrSysPubFunction.getDeptName(dr["DEPT_DISCHARGE_FROM"].ToString(), false);
                nProgressStep++;
            }
            // Unlike the filter handler, the view is bound even when empty, so the grid shows zero
            // rows instead of no source.
            dgvPatientList.DataSource = dt.DefaultView;
            lblTotal1.Text = "共 " + dt.Rows.Count.ToString() + " 份";
            fLoadProgressForm.Close();
        }

        //打印
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Nothing is printed when the catalogued grid is empty.
            if (dgvCatalogedPatient.Rows.Count > 0)
            {
                int col = 0;
                DataTable dtCondition = new DataTable();
                col = 0;
                // The condition table has two string columns named "0" and "1" and one row: a
                // caption and the server time.
                while (col <= 1)
                {
                    dtCondition.Columns.Add(new DataColumn(col.ToString(), typeof(String)));
                    col = col + 1;
                }
                //时间
                DataRow dr0 = dtCondition.NewRow();
                dr0[0] = "统计时间";
                dr0[1] = EmrSysPubFunction.getServerNow().ToString("yyyy年MM月dd日 HH时mm分");
                dtCondition.Rows.Add(dr0);

                col = 0;
                DataTable dt = new DataTable();
                col = 0;
                // The body table has thirteen string columns named "0" to "12", filled in the
                // order the frmPrint layout receives them.
                while (col <= 12)
                {
                    dt.Columns.Add(new DataColumn(col.ToString(), typeof(String)));
                    col = col + 1;
                }
                int nRow = 0;
                // Rows are copied in grid order. Both dates are reparsed from the cell text and
                // reformatted, so an empty or unparsable date cell throws and stops the print.
                while (nRow < dgvCatalogedPatient.Rows.Count)
                {
                    DataGridViewRow dr = dgvCatalogedPatient.Rows[nRow];
                    DataRow drPrint = dt.NewRow();
                    drPrint[0] = dr.Cells["dataGridViewTextBoxColumn1"].Value.ToString();//序号
                    drPrint[1] = Convert.ToDateTime(dr.Cells["dataGridViewTextBoxColumn13"].Value.ToString()).ToString("yyyy年MM月dd日");//出院日期
                    drPrint[2] = dr.Cells["dataGridViewTextBoxColumn3"].Value.ToString();//住院号
                    drPrint[3] = dr.Cells["VISIT_ID_CATALOGED"].Value.ToString();//住院次数
                    drPrint[4] = dr.Cells["NAME_CATALOGED"].Value.ToString();//姓名
                    drPrint[5] = dr.Cells["dataGridViewTextBoxColumn5"].Value.ToString();//科室
                    drPrint[6] = dr.Cells["dataGridViewTextBoxColumn6"].Value.ToString();//责任医师
                    drPrint[7] = dr.Cells["charge_type2"].Value.ToString();//付费类型
                    drPrint[8] = Convert.ToDateTime(dr.Cells["dataGridViewTextBoxColumn8"].Value.ToString()).ToString("yyyy年MM月dd日");//入院日期
                    drPrint[9] = dr.Cells["dataGridViewTextBoxColumn9"].Value.ToString();//住院天数
                    drPrint[10] = dr.Cells["dataGridViewTextBoxColumn10"].Value.ToString();//出院天数
                    drPrint[11] = dr.Cells["DIAGNOSIS_DESC"].Value.ToString();//诊断
                    drPrint[12] = dr.Cells["TREAT_RESULT"].Value.ToString();//疗效
                    dt.Rows.Add(drPrint);
                    nRow++;
                }
                frmPrint fPrint = new frmPrint();
                // The title string, the condition table and the body table are handed to frmPrint
                // together.
                fPrint.Print("归档病历查询导出", dtCondition, dt);
            }
        }

        //选择归档开始时间
        private void btnReceiveDate1_Click(object sender, EventArgs e)
        {
            // Cancelling clears the box instead of keeping the previous start time, which removes
            // that bound from any later query.
            frmTimeSel pfrmTimeSel = new frmTimeSel();
            if (pfrmTimeSel.ShowDialog() == DialogResult.OK)
            {
                txtReceiveDate1.Text = pfrmTimeSel.m_longTimeSel;
            }
            else
            {
                txtReceiveDate1.Text = "";
            }
        }

        //选择归档结束时间
        private void btnReceiveDate2_Click(object sender, EventArgs e)
        {
            // Same as the start picker: Cancel empties the end-time box.
            frmTimeSel pfrmTimeSel = new frmTimeSel();
            if (pfrmTimeSel.ShowDialog() == DialogResult.OK)
            {
                txtReceiveDate2.Text = pfrmTimeSel.m_longTimeSel;
            }
            else
            {
                txtReceiveDate2.Text = "";
            }
        }
        //病案状态组合查询
        private void 病案状态组合查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCombineQueryNew frmCombineQueryNew = new frmCombineQueryNew();
            frmCombineQueryNew.ShowDialog();
        }
        //查询
        private void btnBackQuery_Click(object sender, EventArgs e)
        {
            // Loads the call-back list for the picker range. This handler also runs automatically
            // when tabPage4 is shown.
            frmLoadProgress fLoadProgressForm = new frmLoadProgress();
            fLoadProgressForm.setTipText("正在提取患者信息,请稍候...");
            fLoadProgressForm.Show();
            fLoadProgressForm.Refresh();
            DataTable dt = mMRCatalogDAL.getCallBackList(dtpBackStart.Text, dtpBackEnd.Text);
            fLoadProgressForm.setTipText("正在处理患者信息,请稍候...");
            fLoadProgressForm.Refresh();
            fLoadProgressForm.setRange(0, dt.Rows.Count);
            int nProgressStep = 1;
            foreach (DataRow dr in dt.Rows)
            {
                fLoadProgressForm.setPos(nProgressStep);
                dr["DIAGNOSIS"] = EmrSysPubFunction.getPatientClinicDiagnose(dr["PATIENT_ID"].ToString(), Convert.ToInt32(dr["VISIT_ID"].ToString()));//临床诊断
                string strResult = dr["DATE_OF_BIRTH"].ToString();
                // The day fields are derived as in the filter handler: the stay is
                // admission-to-discharge (or to now), written only when at least one day, and days
                // since discharge are written when discharged. No age is computed here.
                TimeSpan tsDays = EmrSysPubFunction.getServerNow() - DateTime.Parse(dr["ADMISSION_DATE_TIME"].ToString());
                strResult = dr["DISCHARGE_DATE_TIME"].ToString();
                if (strResult.Length > 0) tsDays = DateTime.Parse(dr["DISCHARGE_DATE_TIME"].ToString()) - DateTime.Parse(dr["ADMISSION_DATE_TIME"].ToString());
                if (tsDays.Days > 0) dr["InHospitalDays"] = tsDays.Days;//住院天数
                if (strResult.Length > 0)
                {
                    tsDays = EmrSysPubFunction.getServerNow() - DateTime.Parse(dr["DISCHARGE_DATE_TIME"].ToString());
                    dr["DischargeDays"] = tsDays.Days;//出院天数
                }
                //病历状态
                strResult = dr["MR_NURSE_PART_STATUS"].ToString();//护士部分
                // Maps nurse status codes the same way as the other two loaders.
                if (strResult.Length > 0)
                {
                    switch (strResult)
                    {
                        case "0":
                            dr["nursestatus"] = "书写"; break;
                        case "1":
                            dr["nursestatus"] = "完成"; break;
                        case "2":
                            dr["nursestatus"] = "质控"; break;
                        case "3":
                            dr["nursestatus"] = "提交"; break;
                        default:
                            dr["nursestatus"] = "未知"; break;
                    }
                }
                strResult = dr["mr_doctor_part_status"].ToString();//病历部分
                if (strResult.Length > 0)
                {
                    switch (strResult)
                    {
                        case "0":
                            dr["doctorstatus"] = "书写"; break;
                        case "1":
                            dr["doctorstatus"] = "完成"; break;
                        case "2":
                            dr["doctorstatus"] = "质控"; break;
                        case "3":
                            dr["doctorstatus"] = "提交"; break;
                        default:
                            dr["doctorstatus"] = "未知"; break;
                    }
                }
                // DEPT_CODE is filled with the department name for display.
                dr["DEPT_CODE"] = EmrSysPubFunction.getDeptName(dr["DEPT_DISCHARGE_FROM"].ToString(), false);
                nProgressStep++;
            }
            // The result is bound to dgvCallBackList, whose columns the double-click handler reads
            // by their Back-suffixed names.
            dgvCallBackList.DataSource = dt.DefaultView;
            lblCount.Text = "共 " + dt.Rows.Count.ToString() + " 份";
            fLoadProgressForm.Close();
        }
        private void ToolStripMenuItemTiChu_Click(object sender, EventArgs e)
        {
            frmTiChu fTiChu = new frmTiChu();
            fTiChu.ShowDialog();
        }
        //病案移交归档处理流程
        private void toolStripButton2_Click(object sender, EventArgs e)
        {

        }
        //病案签收（首次）
        private void toolButton首次签收_Click(object sender, EventArgs e)
        {
            frmMrReceiveSELRARO frmMrRec = new frmMrReceiveSELRARO();
            frmMrRec.ShowDialog();
        }
        //病案签收（再次签收）
        private void toolButton再次签收_Click(object sender, EventArgs e)
        {
            frmMrReceiveSELRARO2 frmMrRec = new frmMrReceiveSELRARO2();
            frmMrRec.ShowDialog();
        }
        //导出Excel
        private void btnExcel_Click(object sender, EventArgs e)
        {
            // Export needs dsReceive to have a first table with rows. treatDataset builds the
            // DataSet that is written, replacing the empty one just created.
            if (dsReceive.Tables.Count > 0 && dsReceive.Tables[0].Rows.Count > 0)
            {
                DataSet ds = new DataSet();
                ds = treatDataset(dsReceive);
                saveFileDialog1.Filter = "excel *.xls|*.xls";
                saveFileDialog1.FilterIndex = 0;
                if (saveFileDialog1.ShowDialog().Equals(DialogResult.OK))
                {
                    if (!string.IsNullOrEmpty(saveFileDialog1.FileName))
                    {
                        // The full path the user chose is kept.
                        string filename = saveFileDialog1.FileName;
                        // Only the exact casings ".xls" and ".XLS" after the first character
                        // count. "Book.xls" is kept as it is and "Book" becomes "Book.XLS".
                        if (filename.IndexOf(".xls") > 0 || filename.IndexOf(".XLS") > 0)
                        { }
                        else
                            filename = filename + ".XLS";
                        // The DataSet and the chosen full path go to FunExportToExcel, which does
                        // the writing.
                        mMRCatalogDAL.FunExportToExcel(ds, filename);
                    }
                }
            }
            else
            {
                MessageBox.Show("数据不能为空！", "提示：");
            }
        }
    }
}
