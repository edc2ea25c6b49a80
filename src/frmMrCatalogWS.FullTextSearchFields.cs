/*
 * Event handlers for the search-criteria panel of the catalog form: they fill, clear and move
 * between the filter controls, export the result set and open a selected patient's record.
 * Dictionary combos share one pattern. The DropDown handler reloads the list through
 * comboBoxDropDown, which records the field name in m_strFieldName. The SelectedIndexChanged
 * handler then stores the chosen value in the paired text box's Tag and its looked-up display text
 * in that box's Text, and DropDownClosed moves focus on. Code and time pickers open a modal dialog
 * and write the result into a text box, clearing it on cancel, while Enter is turned into Tab on
 * the listed text boxes for keyboard entry.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using ELBEREX.EmrSysCom;
using System.Data;
using System.Linq;
using ELBEREX.MRQCWS;
using DevExpress.XtraEditors;
using ELBEREX.EMRVIEW;

namespace ELBEREX.MRCATALOGWS
{
    public partial class frmMrCatalogWS : Form
    {
         /// <summary>
         /// Resets the search criteria: each listed text and masked box gets an empty string and
         /// the check boxes are unchecked. Only Text and Checked change; the Tag values written by
         /// the code pickers and dictionary combos are left as they were, so a later read of a Tag
         /// still returns the last selection until a new one is made.
         /// </summary>
         private void button8_Click(object sender, EventArgs e)
        {
            
            txtINPNOA.Text = "";
            txtNameA.Text = "";
            chkManA.Checked = false;
            chkWomanA.Checked = false;
            txtAge1A.Text = "";
            txtAge2A.Text = "";
            mTxtDischarge1A.Text = "";
            mTxtDischarge2A.Text = "";
            txtDeptA.Text = "";
            txtDiagnoseA.Text = "";
            chkFirstDiagA.Checked = false;
            txtOperA.Text = "";
            mTxtBirth1A.Text = "";
            mTxtBirth2A.Text = "";
            txtPATIENT_IDA.Text = "";
            //诊断
            txtBLDiagnoseA.Text = "";
            txtdiagnosisdescA.Text = "";

            txtDiagnosisJ.Text = "";
            txtDiagnosisR.Text = "";
            txtDiagnosisY.Text = "";
            txtDiagnosisZ.Text = "";
            txtID_NO.Text = "";
            txtISCP.Text = "";
            txtMail_ZIP_CODE.Text = "";
            txtMAILING_ADDRESS.Text = "";
            txtMARITAL_STATUS.Text = "";
            txtMedical_pay_way.Text = "";
            txtNAME_PHONETIC.Text = "";
            txtNATION.Text = "";
            txtNEXT_OF_KIN.Text = "";
            txtNEXT_OF_KIN_ADDR.Text = "";
            txtNEXT_OF_KIN_PHONE.Text = "";
            txtOCCUPATION.Text = "";
            txtPAT_ADM_CONDITION.Text = "";
            txtPHONE_NUMBER_BUSINESS.Text = "";
            txtRELATIONSHIP.Text = "";
            txtSERVICE_AGENCY.Text = "";
            txtZIP_CODE.Text = "";
            //入院科别
            txtDEPT_ADMISSION_TO.Text = "";
            //血型
            txtBLOOD_TYPE.Text = "";
            txtDIAG_COMPARE_GROUP1.Text = "";
            txtDIAG_COMPARE_GROUP2.Text = "";

            txtDIAG_COMPARE_GROUP3.Text = "";
            txtDIAG_COMPARE_GROUP5.Text = "";
            txtDIAG_COMPARE_GROUP6.Text = "";
            txtALERGY_DRUGS.Text = "";
            txtHBSAG_INDICATOR.Text = "";
            txtHCV_AB_INDICATOR.Text = "";
            txtHIV_AB_INDICATOR.Text = "";
            txtDIRECTOR.Text = "";
            txtDOCTOR_IN_CHARGE.Text = "";
            txtCHIEF_DOCTOR.Text = "";
            txtATTENDING_DOCTOR.Text = "";
            txtADVANCED_STUDIES_DOCTOR.Text = "";
            txtPRACTICE_DOCTOR_OF_GRADUATE.Text = "";
            txtPRACTICE_DOCTOR.Text = "";
            txtCATALOGER.Text = "";
            txtMR_QUALITY.Text = "";
            txtDOCTOR_OF_CONTROL_QUALITY.Text = "";
            txtDATE_OF_CONTROL_QUALITYB.Text = "";
            txtNURSE_OF_CONTROL_QUALITY.Text = "";
            txtEMER_TREAT_TIMES.Text = "";
            txtESC_EMER_TIMES.Text = "";
            txtDATE_OF_CONTROL_QUALITYE.Text = "";
            txtPARTURITION_BLOODB.Text = "";
            txtPARTURITION_BLOODE.Text = "";
            txtOPERATOR.Text = "";
            txtANESTHESIA_DOCTOR.Text = "";
            txtdept_transfer.Text = "";
            txtBIRTH_PLACE.Text = "";
            txtCITIZENSHIP.Text = "";
            txtInhospitaldays.Text = "";
            txtOPERATING_DATEB.Text = "";
            txtOPERATING_DATEE.Text = "";
            comDiagnoseAResult.Text="";
            //出入院时间
            mtADMISSION_DATE_TIMEB.Text = "";
            mtADMISSION_DATE_TIMEE.Text = "";
            //诊断时间
            mtDiagnoseTimeB.Text = "";
            mtDiagnoseTimeE.Text = "";


        }
        /// <summary>
        /// Exports the current result set to an Excel file. When dsReceive has no table, or its
        /// first table has no rows, only a message box is shown. Otherwise the data passes through
        /// treatDataset and is written by mMRCatalogDAL.FunExportToExcel to the path the user
        /// picks.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            //保存文件

            if (dsReceive.Tables.Count > 0 && dsReceive.Tables[0].Rows.Count > 0)
            {
                DataSet ds = new DataSet();
                // The export works on the DataSet returned by treatDataset, not on dsReceive
                // directly.
                ds = treatDataset(dsReceive);
                // Only one filter entry exists, offering *.xls files.
                saveFileDialog1.Filter = "excel *.xls|*.xls";//文件过滤
                saveFileDialog1.FilterIndex = 0;//过滤器索引
                // Cancelling the dialog ends the handler with no file written and no message.
                if (saveFileDialog1.ShowDialog().Equals(DialogResult.OK))
                {
                    // An empty file name after OK also skips the export without a message.
                    if (!string.IsNullOrEmpty(saveFileDialog1.FileName))
                    {
                        // The full path the user chose is kept.
                        string fileName = saveFileDialog1.FileName;
                        //配置文件名称
                        if ((fileName.IndexOf(".xls") > 0) || (fileName.IndexOf(".XLS") > 0))
                        {

                        }
                        else
                        {
                            // The extension is added only when neither ".xls" nor ".XLS" occurs
                            // after the first character of the path. For example "C:\out\report"
                            // becomes "C:\out\report.XLS", while "C:\out\report.xls" is kept.
                            // IndexOf is case-sensitive here, so "report.Xls" becomes
                            // "report.Xls.XLS".
                            fileName = fileName + ".XLS";
                        }

                        //导出excel
                        mMRCatalogDAL.FunExportToExcel(ds, fileName);
                    }
                }
            }
            else
            {
                // Shown when there is nothing to export; the save dialog is not opened.
                MessageBox.Show("数据不能为空！", "提示：");

            }
        }
        /// <summary>
        /// Stores the selected dictionary value in the text box's Tag and replaces the text box's
        /// Text with the matching display text. The lookup uses m_strFieldName, which matches this
        /// combo only if its own DropDown handler ran last and found dictionary rows. Otherwise it
        /// still holds the field name of whichever combo loaded its list before.
        /// </summary>
        private void comMARITAL_STATUS_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtMARITAL_STATUS.Tag = comMARITAL_STATUS.Text;
            txtMARITAL_STATUS.Text = mRCatalogDAL.getEMRFirstPageItemTextByValue(m_strFieldName, txtMARITAL_STATUS.Tag.ToString());
        }

        /// <summary>
        /// 初始化下拉列表
        /// </summary>
        /// <param name="mycbb">初始化的下拉列表 comboBox</param>
        /// <param name="strFieldName">初始化的下拉列表 匹配DB中的字段</param>
        private void comboBoxDropDown(ref ComboBox mycbb, string strFieldName)
        {
            // The whole dictionary table is fetched each time a list opens and is filtered below
            // in code, not in the query.
            DataSet dsProType = mRCatalogDAL.getEMRFirstPageItemDict();
            // With no table or no rows the method returns before touching m_strFieldName or the
            // combo. The list keeps its previous items and m_strFieldName keeps the previous field
            // name.
            if (dsProType.Tables.Count == 0)
            {
                return;
            }
            DataTable dt = dsProType.Tables[0];
            if (dt.Rows.Count == 0)
            {
                return;
            }
            // Shared with the SelectedIndexChanged handlers of the dictionary combos, which pass
            // it to getEMRFirstPageItemTextByValue, so it has to be set before the user picks an
            // item.
            m_strFieldName = strFieldName;
            // Items are rebuilt from scratch on each opening, so opening the list twice does not
            // duplicate entries.
            mycbb.Items.Clear();
            foreach (DataRow dr in dt.Rows)
            {
                // Exact, case-sensitive match on FIELD_NAME. Each matching row adds its
                // ITEM_VALUE, so duplicate rows give duplicate items and no match leaves the list
                // empty.
                if (dr["FIELD_NAME"].ToString().Equals(m_strFieldName))
                {
                    mycbb.Items.Add(dr["ITEM_VALUE"].ToString());
                }
            }
        }

        /// <summary>
        /// Reloads the marital-status choices each time the list opens, which also sets
        /// m_strFieldName to MARITAL_STATUS for the selection that follows.
        /// </summary>
        private void comMARITAL_STATUS_DropDown(object sender, EventArgs e)
        {
            comboBoxDropDown(ref comMARITAL_STATUS, "MARITAL_STATUS");
        }

        /// <summary>
        /// After the list closes, focus goes to the paired text box and a Tab keystroke is queued.
        /// Focus therefore ends on the control after txtMARITAL_STATUS in tab order, not back on
        /// the combo.
        /// </summary>
        private void comMARITAL_STATUS_DropDownClosed(object sender, EventArgs e)
        {
            txtMARITAL_STATUS.Focus();
            SendKeys.Send("{tab}");
        }


        /// <summary>
        /// Same dropdown, selection and close pattern as the marital-status combo, here for the
        /// BLOOD_TYPE entries.
        /// </summary>
        private void comBLOOD_TYPE_DropDown(object sender, EventArgs e)
        {
            comboBoxDropDown(ref comBLOOD_TYPE, "BLOOD_TYPE");
        }

        /// <summary>
        /// Tag keeps the raw ITEM_VALUE picked in the list. Text receives the display text for that
        /// value, looked up under the field name stored by the last list load.
        /// </summary>
        private void comBLOOD_TYPE_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtBLOOD_TYPE.Tag = comBLOOD_TYPE.Text;
            txtBLOOD_TYPE.Text = mRCatalogDAL.getEMRFirstPageItemTextByValue(m_strFieldName, txtBLOOD_TYPE.Tag.ToString());
        }

        private void comBLOOD_TYPE_DropDownClosed(object sender, EventArgs e)
        {
            txtBLOOD_TYPE.Focus();
            SendKeys.Send("{tab}");
        }

        private void comISCP_DropDown(object sender, EventArgs e)
        {
            // Loads the YESNO entries, a generic field name rather than one named after ISCP, so
            // any other combo using YESNO shows the same choices.
            comboBoxDropDown(ref comISCP, "YESNO");
        }

        private void comISCP_DropDownClosed(object sender, EventArgs e)
        {
            txtISCP.Focus();
            SendKeys.Send("{tab}");
        }

        private void comISCP_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtISCP.Tag = comISCP.Text;
            txtISCP.Text = mRCatalogDAL.getEMRFirstPageItemTextByValue(m_strFieldName, txtISCP.Tag.ToString());
        }



        //科室

        private void button25_Click(object sender, EventArgs e)
        {
            // A fresh codeStruc is created and then replaced by the picker's result.
            codeStruc codeTemp = new codeStruc();
            // When GetRoleValue returns true, the picker is built from a query limited to the
            // departments joined to the current user through user_dept. Otherwise the general dept
            // code list is offered.
            if(mMRCatalogDAL.GetRoleValue())
                codeTemp = EmrSysPubFunction.openCodeInput(" select b.dept_code,b.dept_name,b.input_code from user_dept a,dept_dict b where a.user_dept=b.dept_code and  user_id='" + EmrSysPubVar.getUserID() + "'");
            else
                codeTemp = EmrSysPubFunction.openCodeInput("dept", "");
            // An empty codename clears both the text and the Tag, so a department chosen earlier
            // is not kept after the picker returns nothing.
            if (codeTemp.codename.Length > 0)
            {
                txtdept_transfer.Text = codeTemp.codename;
                txtdept_transfer.Tag = codeTemp.codeitem;
            }
            else
            {
                txtdept_transfer.Text = "";
                txtdept_transfer.Tag = "";
            }
        }

        /// <summary>
        /// Picks a diagnosis into txtDiagnosisY, with the codename in Text and the codeitem in Tag.
        /// The handlers for txtDiagnosisZ, txtDiagnosisJ, txtDiagnosisR and txtDiagnoseA repeat
        /// this same pattern.
        /// </summary>
        private void button29_Click(object sender, EventArgs e)
        {
            codeStruc codeTemp = new codeStruc();
            // The diag picker gets no extra filter; its result alone decides both fields below.
            codeTemp = EmrSysPubFunction.openCodeInput("diag", "");
            if (codeTemp.codename.Length > 0)
            {
                txtDiagnosisY.Text = codeTemp.codename;
                txtDiagnosisY.Tag = codeTemp.codeitem;
            }
            else
            {
                txtDiagnosisY.Text = "";
                txtDiagnosisY.Tag = "";
            }

        }

        private void button31_Click(object sender, EventArgs e)
        {
           
        }

        private void button30_Click(object sender, EventArgs e)
        {
            codeStruc codeTemp = new codeStruc();
            codeTemp = EmrSysPubFunction.openCodeInput("diag", "");
            if (codeTemp.codename.Length > 0)
            {
                txtDiagnosisZ.Text = codeTemp.codename;
                txtDiagnosisZ.Tag = codeTemp.codeitem;
            }
            else
            {
                txtDiagnosisZ.Text = "";
                txtDiagnosisZ.Tag = "";
            }
        }

        private void button22_Click(object sender, EventArgs e)
        {
            codeStruc codeTemp = new codeStruc();
            codeTemp = EmrSysPubFunction.openCodeInput("diag", "");
            if (codeTemp.codename.Length > 0)
            {
                txtDiagnosisJ.Text = codeTemp.codename;
                txtDiagnosisJ.Tag = codeTemp.codeitem;
            }
            else
            {
                txtDiagnosisJ.Text = "";
                txtDiagnosisJ.Tag = "";
            }
        }

        private void button21_Click(object sender, EventArgs e)
        {
            codeStruc codeTemp = new codeStruc();
            codeTemp = EmrSysPubFunction.openCodeInput("diag", "");
            if (codeTemp.codename.Length > 0)
            {
                txtDiagnosisR.Text = codeTemp.codename;
                txtDiagnosisR.Tag = codeTemp.codeitem;
            }
            else
            {
                txtDiagnosisR.Text = "";
                txtDiagnosisR.Tag = "";
            }
        }

        /// <summary>
        /// Loads the MEDICAL_PAY_WAY entries and records that field name for the selection handler.
        /// </summary>
        private void comMedical_pay_way_DropDown(object sender, EventArgs e)
        {
            comboBoxDropDown(ref comMedical_pay_way, "MEDICAL_PAY_WAY");
        }

        /// <summary>
        /// Unlike the other dictionary combos, closing this list only focuses txtMedical_pay_way
        /// and queues no Tab, so focus stays on the text box.
        /// </summary>
        private void comMedical_pay_way_DropDownClosed(object sender, EventArgs e)
        {
            txtMedical_pay_way.Focus();
        }

        private void comMedical_pay_way_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtMedical_pay_way.Tag = comMedical_pay_way.Text;
            txtMedical_pay_way.Text = mRCatalogDAL.getEMRFirstPageItemTextByValue(m_strFieldName, txtMedical_pay_way.Tag.ToString());
        }

        /// <summary>
        /// Opens the time selection dialog for the start of the diagnosis-time range. OK writes
        /// m_timeSel into mtDiagnoseTimeB; any other result clears it, so cancelling also removes
        /// an earlier value.
        /// </summary>
        private void button26_Click(object sender, EventArgs e)
        {
            //诊断时间始
            frmTimeSel mTimeSel = new frmTimeSel();
            if (mTimeSel.ShowDialog() == DialogResult.OK)
            {
                mtDiagnoseTimeB.Text = mTimeSel.m_timeSel;
            }
            else
            {
                mtDiagnoseTimeB.Text = "";
            }



        }

        /// <summary>
        /// Same as the start-time button, for the end of the diagnosis-time range in
        /// mtDiagnoseTimeE.
        /// </summary>
        private void button27_Click(object sender, EventArgs e)
        {
            //诊断时间终
            frmTimeSel mTimeSel = new frmTimeSel();
            if (mTimeSel.ShowDialog() == DialogResult.OK)
            {
                mtDiagnoseTimeE.Text = mTimeSel.m_timeSel;
            }
            else
            {
                mtDiagnoseTimeE.Text = "";
            }
        }

        /// <summary>
        /// Same dialog pattern for the start of the admission-time range; the end is handled by
        /// button24.
        /// </summary>
        private void button23_Click(object sender, EventArgs e)
        {
            frmTimeSel mTimeSel = new frmTimeSel();
            if (mTimeSel.ShowDialog() == DialogResult.OK)
            {
                mtADMISSION_DATE_TIMEB.Text = mTimeSel.m_timeSel;
            }
            else
            {
                mtADMISSION_DATE_TIMEB.Text = "";
            }

        }

        private void button24_Click(object sender, EventArgs e)
        {
            frmTimeSel mTimeSel = new frmTimeSel();
            if (mTimeSel.ShowDialog() == DialogResult.OK)
            {
                mtADMISSION_DATE_TIMEE.Text = mTimeSel.m_timeSel;
            }
            else
            {
                mtADMISSION_DATE_TIMEE.Text = "";
            }
        }


        //科室

        private void button20_Click(object sender, EventArgs e)
        {
            // Same role-dependent department picker as button25, here filling
            // txtDEPT_ADMISSION_TO.
            codeStruc codeTemp = new codeStruc();
            if (mMRCatalogDAL.GetRoleValue())
            {
                codeTemp = EmrSysPubFunction.openCodeInput(" select b.dept_code,b.dept_name,b.input_code from user_dept a,dept_dict b where a.user_dept=b.dept_code and  user_id='" + EmrSysPubVar.getUserID() + "'");
            }
            else
            {
                codeTemp = EmrSysPubFunction.openCodeInput("dept", "");
            }
            if (codeTemp.codename.Length > 0)
            {
                txtDEPT_ADMISSION_TO.Text = codeTemp.codename;
                txtDEPT_ADMISSION_TO.Tag = codeTemp.codeitem;
            }
            else
            {
                txtDEPT_ADMISSION_TO.Text = "";
                txtDEPT_ADMISSION_TO.Tag = "";
            }
        }

        #region enter键实现tab功能
        /// <summary>
        /// Enter is turned into a Tab keystroke so the user moves to the next field without the
        /// mouse. e.Handled is not set, so the Return key still reaches the text box itself.
        /// </summary>
        private void txtNameA_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            { SendKeys.Send("{tab}"); }
        }

        private void txtAge1A_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            { SendKeys.Send("{tab}"); }
        }

        private void txtAge2A_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            { SendKeys.Send("{tab}"); }
        }

        private void txtNAME_PHONETICA_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            { SendKeys.Send("{tab}"); }
        }

        private void txtMARITAL_STATUS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            { SendKeys.Send("{tab}"); }
        }

        private void txtOCCUPATION_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            { SendKeys.Send("{tab}"); }
        }

        private void txtBIRTH_PLACE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            { SendKeys.Send("{tab}"); }
        }

        private void txtNATION_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            { SendKeys.Send("{tab}"); }
        }

        private void txtCITIZENSHIP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            { SendKeys.Send("{tab}"); }
        }

        private void txtID_NO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            { SendKeys.Send("{tab}"); }
        }

        private void txtSERVICE_AGENCY_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            { SendKeys.Send("{tab}"); }
        }

        private void txtPHONE_NUMBER_BUSINESS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            { SendKeys.Send("{tab}"); }
        }

        private void txtZIP_CODE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            { SendKeys.Send("{tab}"); }
        }

        private void txtMAILING_ADDRESS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            { SendKeys.Send("{tab}"); }
        }

        private void txtMail_ZIP_CODE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            { SendKeys.Send("{tab}"); }
        }

        private void txtNEXT_OF_KIN_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            { SendKeys.Send("{tab}"); }
        }

        private void txtRELATIONSHIP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            { SendKeys.Send("{tab}"); }
        }

        private void txtNEXT_OF_KIN_ADDR_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            { SendKeys.Send("{tab}"); }
        }

        private void txtNEXT_OF_KIN_PHONE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            { SendKeys.Send("{tab}"); }
        }


        private void txtPATIENT_IDA_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            { SendKeys.Send("{tab}"); }
        }

        /// <summary>
        /// Same Enter-to-Tab behaviour for txtINPNOA as for txtPATIENT_IDA just above.
        /// </summary>
        private void txtINPNOA_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            { SendKeys.Send("{tab}"); }
        }

        private void comdischarge_disposition_DropDownClosed(object sender, EventArgs e)
        {

        }

        private void comdischarge_disposition_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same dictionary pattern as the other combos, here for PAT_ADM_CONDITION, even though it
        /// sits in the Enter-key region.
        /// </summary>
        private void comPAT_ADM_CONDITION_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtPAT_ADM_CONDITION.Tag = comPAT_ADM_CONDITION.Text;
            txtPAT_ADM_CONDITION.Text = mRCatalogDAL.getEMRFirstPageItemTextByValue(m_strFieldName, txtPAT_ADM_CONDITION.Tag.ToString());
        }

        private void comPAT_ADM_CONDITION_DropDown(object sender, EventArgs e)
        {
            comboBoxDropDown(ref comPAT_ADM_CONDITION, "PAT_ADM_CONDITION");
        }

        private void comPAT_ADM_CONDITION_DropDownClosed(object sender, EventArgs e)
        {
            txtPAT_ADM_CONDITION.Focus();
            SendKeys.Send("{tab}");
        }

        #endregion




        /// <summary>
        /// Opens the record viewer for the first selected row of the cataloged-patient grid. It
        /// reads the PATIENT_ID_CATALOGEDA, VISIT_ID_CATALOGEDA and NAME_CATALOGEDA cells. The
        /// visit value is converted from its text with Convert.ToInt32; for example "2" becomes 2.
        /// </summary>
        private void dgvCatalogedPatientA_DoubleClick(object sender, EventArgs e)
        {
           
            // With no selected row nothing happens.
            if (dgvCatalogedPatientA.SelectedRows.Count > 0)
            {
                DataGridViewRow mdgvr = dgvCatalogedPatientA.SelectedRows[0];
                frmCatalogEMRView mfrmCatalogEMRView = new frmCatalogEMRView();
                mfrmCatalogEMRView.setPatientInfo(mdgvr.Cells["PATIENT_ID_CATALOGEDA"].Value.ToString(), Convert.ToInt32(mdgvr.Cells["VISIT_ID_CATALOGEDA"].Value.ToString()), mdgvr.Cells["NAME_CATALOGEDA"].Value.ToString());
                // ShowDialog blocks this form until the viewer closes.
                mfrmCatalogEMRView.ShowDialog();
            }
        }

        /// <summary>
        /// Enter on the grid reuses the double-click handler, passing the key event as its
        /// EventArgs, so both gestures open the same viewer.
        /// </summary>
        private void dgvCatalogedPatientA_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dgvCatalogedPatientA_DoubleClick(sender, e);
            }
        }



        //诊断按钮 

        private void button18_Click(object sender, EventArgs e)
        {
            codeStruc codeTemp = new codeStruc();
            codeTemp = EmrSysPubFunction.openCodeInput("diag", "");
            if (codeTemp.codename.Length > 0)
            {
                txtDiagnoseA.Text = codeTemp.codename;
                txtDiagnoseA.Tag = codeTemp.codeitem;
            }
            else
            {
                txtDiagnoseA.Text = "";
                txtDiagnoseA.Tag = "";
            }
        }


        //DIAG_COMPARE_GROUP

        private void comDIAG_COMPARE_GROUP1_DropDown(object sender, EventArgs e)
        {
            // The five DIAG_COMPARE_GROUP combos (1, 2, 3, 5 and 6) all load the same
            // DIAG_COMPARE_GROUP list and set the same m_strFieldName.
            comboBoxDropDown(ref comDIAG_COMPARE_GROUP1, "DIAG_COMPARE_GROUP");
        }

        private void comDIAG_COMPARE_GROUP1_DropDownClosed(object sender, EventArgs e)
        {
            txtDIAG_COMPARE_GROUP1.Focus();
            SendKeys.Send("{tab}");
        }

        private void comDIAG_COMPARE_GROUP1_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtDIAG_COMPARE_GROUP1.Tag = comDIAG_COMPARE_GROUP1.Text;
            // From here on, the indicator and compare-group handlers look the text up through
            // mMRCatalogDAL, while the combos above use mRCatalogDAL. Both are given the same
            // m_strFieldName and selected value.
            txtDIAG_COMPARE_GROUP1.Text = mMRCatalogDAL.getEMRFirstPageItemTextByValue(m_strFieldName, txtDIAG_COMPARE_GROUP1.Tag.ToString());
        }

        private void comDIAG_COMPARE_GROUP2_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtDIAG_COMPARE_GROUP2.Tag = comDIAG_COMPARE_GROUP2.Text;
            txtDIAG_COMPARE_GROUP2.Text = mMRCatalogDAL.getEMRFirstPageItemTextByValue(m_strFieldName, txtDIAG_COMPARE_GROUP2.Tag.ToString());
        }

        private void comDIAG_COMPARE_GROUP2_DropDown(object sender, EventArgs e)
        {
            comboBoxDropDown(ref comDIAG_COMPARE_GROUP2, "DIAG_COMPARE_GROUP");
        }

        private void comDIAG_COMPARE_GROUP2_DropDownClosed(object sender, EventArgs e)
        {
            txtDIAG_COMPARE_GROUP2.Focus();
            SendKeys.Send("{tab}");
        }


        private void comDIAG_COMPARE_GROUP3_DropDown(object sender, EventArgs e)
        {
            comboBoxDropDown(ref comDIAG_COMPARE_GROUP3, "DIAG_COMPARE_GROUP");
        }

        private void comDIAG_COMPARE_GROUP3_DropDownClosed(object sender, EventArgs e)
        {
            txtDIAG_COMPARE_GROUP3.Focus();
            SendKeys.Send("{tab}");
        }

        private void comDIAG_COMPARE_GROUP3_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtDIAG_COMPARE_GROUP3.Tag = comDIAG_COMPARE_GROUP3.Text;
            txtDIAG_COMPARE_GROUP3.Text = mMRCatalogDAL.getEMRFirstPageItemTextByValue(m_strFieldName, txtDIAG_COMPARE_GROUP3.Tag.ToString());
        }

        private void comDIAG_COMPARE_GROUP5_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtDIAG_COMPARE_GROUP5.Tag = comDIAG_COMPARE_GROUP5.Text;
            txtDIAG_COMPARE_GROUP5.Text = mMRCatalogDAL.getEMRFirstPageItemTextByValue(m_strFieldName, txtDIAG_COMPARE_GROUP5.Tag.ToString());
        }

        private void comDIAG_COMPARE_GROUP5_DropDown(object sender, EventArgs e)
        {
            comboBoxDropDown(ref comDIAG_COMPARE_GROUP5, "DIAG_COMPARE_GROUP");
        }

        private void comDIAG_COMPARE_GROUP5_DropDownClosed(object sender, EventArgs e)
        {
            txtDIAG_COMPARE_GROUP5.Focus();
            SendKeys.Send("{tab}");
        }

        private void comDIAG_COMPARE_GROUP6_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtDIAG_COMPARE_GROUP6.Tag = comDIAG_COMPARE_GROUP6.Text;
            txtDIAG_COMPARE_GROUP6.Text = mMRCatalogDAL.getEMRFirstPageItemTextByValue(m_strFieldName, txtDIAG_COMPARE_GROUP6.Tag.ToString());
        }

        private void comDIAG_COMPARE_GROUP6_DropDown(object sender, EventArgs e)
        {
            comboBoxDropDown(ref comDIAG_COMPARE_GROUP6, "DIAG_COMPARE_GROUP");
        }

        private void comDIAG_COMPARE_GROUP6_DropDownClosed(object sender, EventArgs e)
        {
            txtDIAG_COMPARE_GROUP6.Focus();
            SendKeys.Send("{tab}");
        }


        //HBSAG_INDICATOR

        private void comHBSAG_INDICATOR_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtHBSAG_INDICATOR.Tag = comHBSAG_INDICATOR.Text;
            txtHBSAG_INDICATOR.Text = mMRCatalogDAL.getEMRFirstPageItemTextByValue(m_strFieldName, txtHBSAG_INDICATOR.Tag.ToString());
        }

        private void comHBSAG_INDICATOR_DropDown(object sender, EventArgs e)
        {
            comboBoxDropDown(ref comHBSAG_INDICATOR, "HBSAG_INDICATOR");
        }

        private void comHBSAG_INDICATOR_DropDownClosed(object sender, EventArgs e)
        {
            txtHBSAG_INDICATOR.Focus();
            SendKeys.Send("{tab}");
        }

        private void comHCV_AB_INDICATOR_DropDown(object sender, EventArgs e)
        {
            // Both this list and comHIV_AB_INDICATOR load the HBSAG_INDICATOR entries. All three
            // indicator combos therefore offer the same items and set m_strFieldName to
            // HBSAG_INDICATOR.
            comboBoxDropDown(ref comHCV_AB_INDICATOR, "HBSAG_INDICATOR");
        }

        private void comHCV_AB_INDICATOR_DropDownClosed(object sender, EventArgs e)
        {
            txtHCV_AB_INDICATOR.Focus();
            SendKeys.Send("{tab}");
        }

        private void comHCV_AB_INDICATOR_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtHCV_AB_INDICATOR.Tag = comHCV_AB_INDICATOR.Text;
            txtHCV_AB_INDICATOR.Text = mMRCatalogDAL.getEMRFirstPageItemTextByValue(m_strFieldName, txtHCV_AB_INDICATOR.Tag.ToString());
        }

        private void comHIV_AB_INDICATOR_DropDown(object sender, EventArgs e)
        {
            comboBoxDropDown(ref comHIV_AB_INDICATOR, "HBSAG_INDICATOR");
        }

        private void comHIV_AB_INDICATOR_DropDownClosed(object sender, EventArgs e)
        {
            txtHIV_AB_INDICATOR.Focus();
            SendKeys.Send("{tab}");
        }

        private void comHIV_AB_INDICATOR_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtHIV_AB_INDICATOR.Tag = comHIV_AB_INDICATOR.Text;
            txtHIV_AB_INDICATOR.Text = mMRCatalogDAL.getEMRFirstPageItemTextByValue(m_strFieldName, txtHIV_AB_INDICATOR.Tag.ToString());
        }

        //主任医师
        private void txtDIRECTOR_DoubleClick(object sender, EventArgs e)
        {
            // A double-click is routed through the KeyDown handler with a newly built Return key
            // event, so it acts exactly like pressing Enter in the box.
            txtDIRECTOR_KeyDown(sender, new KeyEventArgs(Keys.Return));
        }
        private void txtDIRECTOR_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the event and the text box field by ref to txtDoctorListSelKeyDown. Each
            // staff text box below makes the same call with its own field.
            txtDoctorListSelKeyDown(ref e, ref this.txtDIRECTOR);
        }

        private void txtCHIEF_DOCTOR_KeyDown(object sender, KeyEventArgs e)
        {
            txtDoctorListSelKeyDown(ref e, ref this.txtCHIEF_DOCTOR);
        }

        private void txtATTENDING_DOCTOR_KeyDown(object sender, KeyEventArgs e)
        {
            txtDoctorListSelKeyDown(ref e, ref this.txtATTENDING_DOCTOR);
        }

        private void txtDOCTOR_IN_CHARGE_KeyDown(object sender, KeyEventArgs e)
        {
            txtDoctorListSelKeyDown(ref e, ref this.txtDOCTOR_IN_CHARGE);
        }


        private void txtADVANCED_STUDIES_DOCTOR_KeyDown(object sender, KeyEventArgs e)
        {
            txtDoctorListSelKeyDown(ref e, ref this.txtADVANCED_STUDIES_DOCTOR);
        }

        private void txtOPERATOR_KeyDown(object sender, KeyEventArgs e)
        {
            txtDoctorListSelKeyDown(ref e, ref this.txtOPERATOR);
        }

        private void txtANESTHESIA_DOCTOR_KeyDown(object sender, KeyEventArgs e)
        {
            txtDoctorListSelKeyDown(ref e, ref this.txtANESTHESIA_DOCTOR);
        }

        private void txtPRACTICE_DOCTOR_KeyDown(object sender, KeyEventArgs e)
        {
            txtDoctorListSelKeyDown(ref e, ref this.txtPRACTICE_DOCTOR);
        }

        private void txtPRACTICE_DOCTOR_OF_GRADUATE_KeyDown(object sender, KeyEventArgs e)
        {
            txtDoctorListSelKeyDown(ref e, ref this.txtPRACTICE_DOCTOR_OF_GRADUATE);
        }

        /// <summary>
        /// txtCATALOGER uses the same shared key handler as the doctor fields.
        /// </summary>
        private void txtCATALOGER_KeyDown(object sender, KeyEventArgs e)
        {
            txtDoctorListSelKeyDown(ref e, ref this.txtCATALOGER);
        }
    }
}
