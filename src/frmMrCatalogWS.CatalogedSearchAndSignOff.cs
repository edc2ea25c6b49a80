/*
 * Searches cataloged patients and signs off paper medical records for the catalog form. The search
 * handler builds SQL filter text from the form's text boxes, picker tags and check boxes, and
 * collects the names of extra joined tables in a separate list. It passes both to the catalog DAL
 * and chooses between two query methods using a database setting, which IsShowSearch reads on each
 * call. Picker buttons put a display name in a text box and the matching code in its Tag, and the
 * search later writes that code into SQL. The group sign-off handler walks the checked rows of the
 * patient list, stamps each eligible visit as returned, moves any online record into its commit
 * table, and then reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Data;
using ELBEREX.EmrSysReport;
using ELBEREX.EmrSysCom;
using ELBEREX.EmrSysDAL;
using ELBEREX.MRQCWS;

namespace ELBEREX.MRCATALOGWS
{
    public partial class frmMrCatalogWS : Form
    {
      
        /// <summary>
        /// Builds two filters. strWhere2 holds clauses for the main query, and strSqlListAdd lists
        /// the tables those clauses need. strWhere holds only the EXISTS subquery on diagnosis
        /// description that the alternate search uses. Every clause starts with " AND ", so the
        /// clauses can be added in any order after an existing condition. For example, INP number
        /// 123 with only the male box checked gives " AND PAT_MASTER_INDEX.INP_NO='123' AND
        /// PAT_MASTER_INDEX.SEX='男'".
        /// </summary>
        private void btnsearch3_Click(object sender, EventArgs e)
        {
            // 查编目病人
            string strWhere = "";
            string strWhere2 = "";
            string strSqlListAdd = "";
            // Each flag records that a clause names a table outside the base query. The table is
            // added to strSqlListAdd only after all clauses have been built.
            bool blOper = false;
            bool blDiag = false;
            bool blBLDiag = false;
            bool blDiag_Desc = false;
            // age1 and age2 hold a value only when TryParse succeeds. Text that does not parse is
            // silently ignored rather than reported.
            decimal age1, age2;
            //生成查询条件
            if (mMRCatalogDAL.GetRoleValue()) strWhere2 = strWhere2 + " AND PAT_VISIT.dept_admission_to in (select user_dept from user_dept where user_id='" + EscapeSqlText(EmrSysPubVar.getUserID()) + "')";

            if (txtINPNO.Text.Length > 0)
            {
                // mInpLocation chooses which table's INP_NO column is compared: false uses the
                // patient master index, true uses the visit row.
                if (!mInpLocation)
                {
                    strWhere2 = strWhere2 + " AND PAT_MASTER_INDEX.INP_NO='" + EscapeSqlText(txtINPNO.Text) + "'";
                }
                else
                {
                    strWhere2 = strWhere2 + " AND PAT_VISIT.INP_NO='" + EscapeSqlText(txtINPNO.Text) + "'";
                }
            }
            if (txtNAME_PHONETIC.Text.Length > 0)
            {
                // The phonetic code is upper-cased before the exact comparison, so typing it in
                // lowercase finds the same rows as typing it in uppercase.
                strWhere2 = strWhere2 + " AND PAT_MASTER_INDEX.NAME_PHONETIC='" + EscapeSqlText(txtNAME_PHONETIC.Text.ToUpper()) + "' ";
            }
            if (txtPATIENT_ID.Text.Length > 0)
            {
                strWhere2 = strWhere2 + " AND PAT_MASTER_INDEX.PATIENT_ID='" + EscapeSqlText(txtPATIENT_ID.Text) + "' ";
            }
            if (txtName.Text.Length > 0)
            {
                strWhere2 = strWhere2 + " AND PAT_MASTER_INDEX.NAME='" + EscapeSqlText(txtName.Text) + "'";
            }
            // Sex is filtered only when exactly one box is checked. Checking both boxes or neither
            // adds no clause, so both sexes are returned.
            if ((chkMan.Checked || chkWoman.Checked) && (chkMan.Checked != chkWoman.Checked))
            {
                if (chkMan.Checked)
                    strWhere2 += " AND PAT_MASTER_INDEX.SEX='男'";
                else
                    strWhere2 += " AND PAT_MASTER_INDEX.SEX='女'";
            }
            // The age is the number of months from birth to discharge divided by 12 and rounded to
            // one decimal. A patient born 30 months before discharge counts as 2.5, so a lower
            // bound of 2.5 includes them. Invariant culture keeps "." as the decimal point in the
            // SQL whatever the local culture is.
            if (txtAge1.Text.Length > 0 && decimal.TryParse(txtAge1.Text, out age1))
            {
                strWhere2 = strWhere2 + " AND round((MONTHS_BETWEEN(PAT_VISIT.DISCHARGE_DATE_TIME, PAT_MASTER_INDEX.DATE_OF_BIRTH ) / 12.0),1)  >=" + age1.ToString(CultureInfo.InvariantCulture);
            }
            // This is the inclusive upper bound, worked out the same way as the lower bound.
            // Entering 2 and 3 keeps ages from 2.0 through 3.0.
            if (txtAge2.Text.Length > 0 && decimal.TryParse(txtAge2.Text, out age2))
            {
                strWhere2 = strWhere2 + " AND round((MONTHS_BETWEEN(PAT_VISIT.DISCHARGE_DATE_TIME, PAT_MASTER_INDEX.DATE_OF_BIRTH ) / 12.0),1)  <=" + age2.ToString(CultureInfo.InvariantCulture);
            }
            // "    -  -" is the text of an empty date mask, so a blank box adds no clause. The
            // lower bound starts at 00:00:00 and the upper bound (next clause) ends at 23:59:59,
            // so both named days are fully included.
            if (mTxtDischarge1.Text.Length > 0 && (!mTxtDischarge1.Text.Equals("    -  -")))
            {
                strWhere2 = strWhere2 + " AND  (PAT_VISIT.DISCHARGE_DATE_TIME >=" + DBCustomFunctionUse.ToDate(mTxtDischarge1.Text + " 00:00:00",false,false) + ") ";
            }
            if (mTxtDischarge2.Text.Length > 0 && (!mTxtDischarge2.Text.Equals("    -  -")))
                strWhere2 = strWhere2 + " AND  (PAT_VISIT.DISCHARGE_DATE_TIME <=" + DBCustomFunctionUse.ToDate(mTxtDischarge2.Text + " 23:59:59", false,false) + ") ";
            // The clause uses the department code from txtDept.Tag, which the department picker
            // sets. The visible text only decides whether the clause is added.
            if (txtDept.Text.Length > 0)
                strWhere2 = strWhere2 + " AND  (PAT_VISIT.DEPT_DISCHARGE_FROM ='" + EscapeSqlText(txtDept.Tag.ToString()) + "') ";
            if (txtDiagnose.Text.Length > 0)
            {
                // This parenthesised group joins the category row to the visit by patient and
                // visit id, and matches the code held in txtDiagnose.Tag. Setting blDiag later
                // adds DIAGNOSTIC_CATEGORY to the table list.
                strWhere2 += " AND (DIAGNOSTIC_CATEGORY.PATIENT_ID=PAT_VISIT.PATIENT_ID";
                strWhere2 += " AND  DIAGNOSTIC_CATEGORY.VISIT_ID = PAT_VISIT.VISIT_ID";
                // Type '3' is matched here and type '8' in the next block, on its own joined row
                // (BL_CATEGORY), so both can be filled in.
                strWhere2 += " AND DIAGNOSTIC_CATEGORY.DIAGNOSIS_TYPE ='3'";
                strWhere2 = strWhere2 + " AND DIAGNOSTIC_CATEGORY.DIAGNOSIS_CODE ='" + EscapeSqlText(txtDiagnose.Tag.ToString()) + "')";
                blDiag = true;
            }
            if (txtBLDiagnose.Text.Length > 0)
            {
                // The same table is joined a second time under the alias BL_CATEGORY. When both
                // diagnosis boxes are filled, a visit must therefore have two matching category
                // rows. The code comes from txtBLDiagnose.Tag, which btnDiagnose_Click sets.
                strWhere2 += " AND (BL_CATEGORY.PATIENT_ID=PAT_VISIT.PATIENT_ID";
                strWhere2 += " AND  BL_CATEGORY.VISIT_ID = PAT_VISIT.VISIT_ID";
                strWhere2 += " AND BL_CATEGORY.DIAGNOSIS_TYPE ='8'";
                strWhere2 = strWhere2 + " AND BL_CATEGORY.DIAGNOSIS_CODE ='" + EscapeSqlText(txtBLDiagnose.Tag.ToString()) + "')";
                blBLDiag = true;
            }
            if (txtdiagnosisdesc.Text.Length > 0)
            {
                // In the alternate search, the description is matched by an EXISTS subquery over
                // any diagnosis of the visit, using aliases a and b, and the clause is kept apart
                // in strWhere. Otherwise it becomes a LIKE clause on diagnosis inside strWhere2.
                if (IsShowSearch())
                {
                    // The text is trimmed here but not in the other branch. Both branches wrap it
                    // in % signs, so any diagnosis containing the text matches.
                    strWhere = " AND EXISTS  (select distinct patient_id from diagnosis b where a.PATIENT_ID=b.PATIENT_ID and a.VISIT_ID=b.VISIT_ID and  b.diagnosis_desc like '%" + EscapeSqlText(txtdiagnosisdesc.Text.Trim()) + "%')";
                }
                else
                {
                    strWhere2 = strWhere2 + " AND diagnosis.diagnosis_desc like '%" + EscapeSqlText(txtdiagnosisdesc.Text) + "%'";
                    blDiag_Desc = true;
                }
               
            }
            // The first-diagnosis restriction applies only when a diagnosis was chosen. It
            // requires DIAGNOSIS_NO 1 on both the category row and the diagnosis row.
            if (chkFirstDiag.Checked && txtDiagnose.Text.Length > 0)
            {
                strWhere2 += " 	AND DIAGNOSTIC_CATEGORY.DIAGNOSIS_NO = 1 ";
                strWhere2 += " 	AND diagnosis.DIAGNOSIS_NO = 1 ";
                blDiag = true;
            }
            if (txtOper.Text.Length > 0)
            {
                strWhere2 += " AND (  OPERATION.PATIENT_ID = PAT_VISIT.PATIENT_ID";
                strWhere2 += " AND  OPERATION.VISIT_ID = PAT_VISIT.VISIT_ID";
                // In the alternate search, the operation is matched by a substring of its
                // description as typed in the box. Otherwise it must equal the code that the
                // operation picker left in txtOper.Tag.
                if (IsShowSearch())
                {
                    strWhere2 = strWhere2 + " AND OPERATION.OPERATION_DESC  like '%" + EscapeSqlText(txtOper.Text) + "%')";
                }
                else
                {
                    strWhere2 = strWhere2 + " AND OPERATION.OPERATION_CODE ='" + EscapeSqlText(txtOper.Tag.ToString()) + "')";
                }
                blOper = true;
            }
            // The birth-date range follows the same pattern as the discharge range: from the start
            // of the first day to the last second of the second day, both inclusive.
            if (mTxtBirth1.Text.Length > 0 && (!mTxtBirth1.Text.Equals("    -  -")))
                strWhere2 = strWhere2 + " AND  PAT_MASTER_INDEX.DATE_OF_BIRTH >= " + DBCustomFunctionUse.ToDate(mTxtBirth1.Text + " 00:00:00", false, false); ;
            if (mTxtBirth2.Text.Length > 0 && (!mTxtBirth2.Text.Equals("    -  -")))
                strWhere2 = strWhere2 + " AND  PAT_MASTER_INDEX.DATE_OF_BIRTH <= " + DBCustomFunctionUse.ToDate(mTxtBirth2.Text + " 23:59:59",false,false);
            //登记日期范围
            if (txtReceiveDate1.Text.Length >0 && (!txtReceiveDate1.Text.Equals("    -  -     :")))
                strWhere2 = strWhere2 + " AND PAT_VISIT.PAPER_MR_RECEIVE_DATE>="+ DBCustomFunctionUse.ToDate(txtReceiveDate1.Text + ":00",false,false);
            // The receive-date boxes hold date, hour and minute, so their empty mask includes ":"
            // and appending ":00" supplies the missing seconds. Both bounds are inclusive.
            if (txtReceiveDate2.Text.Length > 0 && (!txtReceiveDate2.Text.Equals("    -  -     :")))
                strWhere2 = strWhere2 + " AND PAT_VISIT.PAPER_MR_RECEIVE_DATE<=" + DBCustomFunctionUse.ToDate(txtReceiveDate2.Text + ":00",false,false);
            // Table names are appended with a leading comma, so the list can extend an existing
            // FROM list. For example, an operation plus a diagnosis gives
            // ",OPERATION,DIAGNOSTIC_CATEGORY".
            if (blOper)
                strSqlListAdd += ",OPERATION";
            if (blDiag)
                strSqlListAdd += ",DIAGNOSTIC_CATEGORY";
            if (blBLDiag)
                strSqlListAdd += ",DIAGNOSTIC_CATEGORY BL_CATEGORY";
            //生成查询条件结束
            // The alternate search's diagnosis text (strWhere) is a condition too.
            if (strWhere2.Length == 0 && strWhere.Length == 0)
            {
                // With no condition of either kind, the handler shows a prompt asking for search
                // conditions and runs no query.
                MessageBox.Show("请输入查询条件!");
            }
            else
            {
                DataSet mydataset = null;
                // Only the alternate query method receives strWhere. The other method receives
                // just strWhere2 and the table list.
                if (IsShowSearch())
                {
                    mydataset = mMRCatalogDAL.getCatalogedPatientA(strWhere2, strSqlListAdd,strWhere);
                }
                else
                {
                    mydataset = mMRCatalogDAL.getCatalogedPatient(strWhere2, strSqlListAdd);
                }
                
                // When the returned set is not initialized, the grid, the total label and
                // dsReceive all keep their earlier contents.
                if (mydataset.IsInitialized)
                {
                    if (mydataset.Tables.Count > 0)
                    {
                        // AGE is worked out for each row from admission time and birth date,
                        // unlike the age filter, which uses discharge. It is left blank when
                        // either date is null.
                        foreach (DataRow dr in mydataset.Tables[0].Rows)
                        {//年龄
                            if (dr["ADMISSION_DATE_TIME"] == DBNull.Value || dr["DATE_OF_BIRTH"] == DBNull.Value)
                                dr["AGE"] = "";
                            else
                                dr["AGE"] = EmrSysPubFunction.GetAge(DateTime.Parse(dr["ADMISSION_DATE_TIME"].ToString()), DateTime.Parse(dr["DATE_OF_BIRTH"].ToString()));  
                        }
                        // The grid binds to the table's default view. The label shows the row
                        // count in the form "共 N 人", meaning N people in total.
                        dgvCatalogedPatient.DataSource = mydataset.Tables[0].DefaultView;
                        lblTotal3.Text = "共 " + mydataset.Tables[0].Rows.Count.ToString() + " 人";
                    }
                    // dsReceive is replaced whenever the set is initialized, even if it holds no
                    // table.
                    dsReceive = mydataset;
                }
                dgvCatalogedPatient.Focus();
            }
        }

        /// <summary>
        /// Doubles every single quote so that a value stays inside a quoted SQL literal; for
        /// example, a'b becomes a''b. A null value gives an empty string. The % and _ characters
        /// pass through unchanged, so in LIKE clauses they still act as wildcards.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            if (value == null)
                return "";
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Returns true only when the setting row exists and its trimmed value is exactly "1". A
        /// missing row, a null result or any other value gives false. The database is queried on
        /// every call, and the search handler calls this up to three times per search.
        /// </summary>
        private bool IsShowSearch()
        {
            bool blResult = false;
            string sql = "select settingvalue from GOAL_SETTING_TABLE  where settingid='20100929G001' ";
            object obj = DALUse.GetSingle(sql);
            if (obj != null)
            {
                if (obj.ToString().Trim() == "1")
                {
                    blResult = true;
                }
            }
            return blResult;
        }
        /// <summary>
        /// Clears only the text of the search inputs. Tag codes left by the pickers remain, but
        /// every Tag-based clause is added only when its text is non-empty, so the next search
        /// ignores them.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {//清空

            txtINPNO.Text = "";
            txtName.Text = "";
            chkMan.Checked = false;
            chkWoman.Checked = false;
            txtAge1.Text = "";
            txtAge2.Text = "";
            mTxtDischarge1.Text = "";
            mTxtDischarge2.Text = "";
            txtDept.Text = "";
            txtDiagnose.Text = "";
            chkFirstDiag.Checked = false;
            txtOper.Text = "";
            mTxtBirth1.Text = "";
            mTxtBirth2.Text = "";
            txtPATIENT_ID.Text = "";
            txtNAME_PHONETIC.Text = "";
            txtBLDiagnose.Text = "";
            txtdiagnosisdesc.Text = "";
        }

        /// <summary>
        /// When GetRoleValue is true, the picker lists only departments linked to the current user
        /// in user_dept, matching the department limit the search applies for that role. Otherwise
        /// it lists every department. Cancelling, or picking nothing, clears both the text and the
        /// Tag, which removes the department clause from the next search.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {//科室选择
            
            codeStruc cs = new codeStruc();
            if (mMRCatalogDAL.GetRoleValue())
                cs = EmrSysPubFunction.openCodeInput(" select b.dept_code,b.dept_name,b.input_code from user_dept a,dept_dict b where a.user_dept=b.dept_code and  user_id='" + EscapeSqlText(EmrSysPubVar.getUserID()) + "'");
            else
                cs = EmrSysPubFunction.openCodeInput("dept","");
            if (cs.codename.Length > 0)
            {
                txtDept.Text = cs.codename;
                txtDept.Tag = cs.codeitem;
            }
            else
            {
                txtDept.Text = "";
                txtDept.Tag = "";
            }
        }

        /// <summary>
        /// Fills the second diagnosis box, whose code the search matches against diagnosis type
        /// "8". An empty pick clears both the text and the Tag.
        /// </summary>
        private void btnDiagnose_Click(object sender, EventArgs e)
        {//诊断选择
            
            codeStruc cs = new codeStruc();
            cs=EmrSysPubFunction.openCodeInput("diag","");
            if (cs.codename.Length > 0)
            {
                txtBLDiagnose.Text = cs.codename;
                txtBLDiagnose.Tag = cs.codeitem;
            }
            else
            {
                txtBLDiagnose.Text = "";
                txtBLDiagnose.Tag = "";
            }
        }

        /// <summary>
        /// Fills the operation box. Its Tag code is used only when the alternate search is off;
        /// otherwise the typed text is matched.
        /// </summary>
        private void btnOper_Click(object sender, EventArgs e)
        {//手术选择
            
            codeStruc cs = new codeStruc();
            cs = EmrSysPubFunction.openCodeInput("operc", "");
            if (cs.codename.Length > 0)
            {
                txtOper.Text = cs.codename;
                txtOper.Tag = cs.codeitem;
            }
            else
            {
                txtOper.Text = "";
                txtOper.Tag = "";
            }
        }


        /// <summary>
        /// Opens the record view for the first selected row. The visit id is read as text and
        /// converted to an int, so a non-numeric cell value would throw.
        /// </summary>
        private void dgvCatalogedPatient_DoubleClick(object sender, EventArgs e)
        {
            if (dgvCatalogedPatient.SelectedRows.Count > 0)
            {
                DataGridViewRow drv = dgvCatalogedPatient.SelectedRows[0];
                 frmCatalogEMRView frm = new frmCatalogEMRView();
                 frm.setPatientInfo(drv.Cells["PATIENT_ID_CATALOGED"].Value.ToString(), Convert.ToInt32(drv.Cells["VISIT_ID_CATALOGED"].Value.ToString()), drv.Cells["NAME_CATALOGED"].Value.ToString());
                 frm.ShowDialog();
             }
        }

        private void toolButton病案借阅_Click(object sender, EventArgs e)
        {
            //借阅审批
            frmMrApplyApprove frm = new frmMrApplyApprove();
            frm.ShowDialog();
        }

        /// <summary>
        /// The menu item calls the toolbar handler, so both entry points open the same approval
        /// dialog.
        /// </summary>
        private void 借阅审批ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.toolButton病案借阅_Click(sender,e);
        }

        private void toolButton病案归还_Click(object sender, EventArgs e)
        {//病案归还
            frmMrReturn frm = new frmMrReturn();
            frm.ShowDialog();
        }

        private void 病案归还ToolStripMenuItem_Click(object sender, EventArgs e)
        {//病案归还
            this.toolButton病案归还_Click(sender, e);
        }

        private void toolButton借阅登记本_Click(object sender, EventArgs e)
        {
            // Opens the report by its code through openReportForm. The menu item below reuses this
            // handler.
            this.openReportForm("AP0114");
        }

        private void 借阅登记本ToolStripMenuItem_Click(object sender, EventArgs e)
        {//借阅登记本
            this.toolButton借阅登记本_Click(sender,e);
        }

        private void 质量评估标准模板输出ToolStripMenuItem_Click(object sender, EventArgs e)
        {//质量评估标准
            this.openReportForm("AA03");
        }

        /// <summary>
        /// OK copies the chosen time into the lower discharge bound. Any other dialog result clears
        /// the box, which drops that bound from the next search.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {//出院时间
           
            frmTimeSel dlg = new frmTimeSel();
            if (dlg.ShowDialog() == DialogResult.OK)
            {//晚于
                mTxtDischarge1.Text = dlg.m_timeSel;
            }
            else
            {
                mTxtDischarge1.Text = "";
            }
        }

        /// <summary>
        /// Sets the upper discharge bound from the dialog, and clears it on any result other than
        /// OK.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {//出院时间
           
            frmTimeSel dlg = new frmTimeSel();
            if (dlg.ShowDialog() == DialogResult.OK)
            {//早于
                mTxtDischarge2.Text = dlg.m_timeSel;
            }
            else
                mTxtDischarge2.Text = "";
        }

        /// <summary>
        /// Sets the lower birth-date bound from the dialog. Cancelling clears it, so the search no
        /// longer filters by that bound.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {//出生日期
            
            frmTimeSel dlg = new frmTimeSel();
            if (dlg.ShowDialog() == DialogResult.OK)
            {//晚于
                mTxtBirth1.Text = dlg.m_timeSel;
            }
            else
            {
                mTxtBirth1.Text = "";
            }
        }

        /// <summary>
        /// Sets the upper birth-date bound from the dialog, and clears it on any result other than
        /// OK.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {//出生日期
           
            frmTimeSel dlg = new frmTimeSel();
            if (dlg.ShowDialog() == DialogResult.OK)
            {//早于
                mTxtBirth2.Text = dlg.m_timeSel;
            }
            else
                mTxtBirth2.Text = "";
        }


        private void toolStripButton7_Click(object sender, EventArgs e)
        {//退出
            this.Close();
        }

        /// <summary>
        /// Uses the same role-limited department list as the department picker, but fills
        /// txtDischargeFrom instead.
        /// </summary>
        private void btnDischargeFrom_Click(object sender, EventArgs e)
        {
            
            codeStruc cs = new codeStruc();
            if (mMRCatalogDAL.GetRoleValue())
                cs = EmrSysPubFunction.openCodeInput(" select b.dept_code,b.dept_name,b.input_code from user_dept a,dept_dict b where a.user_dept=b.dept_code and  user_id='" + EscapeSqlText(EmrSysPubVar.getUserID()) + "'");
            else
                cs = EmrSysPubFunction.openCodeInput("dept","");
            if (cs.codename.Length > 0)
            {
                txtDischargeFrom.Text = cs.codename;
                txtDischargeFrom.Tag = cs.codeitem;
            }
            else
            {
                txtDischargeFrom.Text = "";
                txtDischargeFrom.Tag = "";
            }
        }

        /// <summary>
        /// Clicks on the header row or the row-header column have index -1 and are ignored.
        /// </summary>
        private void dgvPatientList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            DataGridViewRow dgvRow = dgvPatientList.Rows[e.RowIndex];
            string sColName;
            DataGridViewColumn dgvCol;
            dgvCol = dgvPatientList.Columns[e.ColumnIndex];
            sColName = dgvCol.DataPropertyName;
            // The column is identified by its DataPropertyName, so only clicks on the ReceiveCheck
            // column toggle the row; clicks elsewhere in the row change nothing.
            if (sColName.Equals("ReceiveCheck"))
            {
                DataGridViewCell dgvCell = dgvRow.Cells["ReceiveCheck"];
                // Any value other than 0 becomes 0, so after one click the cell holds only 0 or 1.
                if (Convert.ToInt32(dgvCell.Value.ToString()) == 0)
                    dgvCell.Value = 1;
                else
                    dgvCell.Value = 0;
            }
        }

        private void toolButton病历群签_Click(object sender, EventArgs e)
        {//病历群签
           frmMrReceive frm = new frmMrReceive();
           frm.ShowDialog();
        }

        private void btnPrintOut_Click(object sender, EventArgs e)
        {
            this.openReportForm("AA04");
        }

        /// <summary>
        /// Compares the text form of column 0 with "0" or "1". With b true, only cells reading "0"
        /// become true; with b false, only cells reading "1" become false. Cells that already hold
        /// a bool read "true" or "false" and are left unchanged.
        /// </summary>
        public static void AllSeleted(DataGridView mygridview, bool b)
        {//全选不选
            DataGridViewRow dgvr;
            if (b)
            {
                foreach (var obj in mygridview.Rows)
                {
                    dgvr = (DataGridViewRow)obj;
                    if (dgvr.Cells[0].Value.ToString().ToLower() == "0")
                    {
                        dgvr.Cells[0].Value = true;
                    }
                }
            }
            else
            {
                foreach (var obj in mygridview.Rows)
                {
                    dgvr = (DataGridViewRow)obj;
                    if (dgvr.Cells[0].Value.ToString().ToLower() == "1")
                    {
                        dgvr.Cells[0].Value = false;
                    }
                }
            }
        }

        /// <summary>
        /// Picks nRadom distinct rows at random and hides every other row. A count larger than
        /// the row count leaves the grid untouched. Since nRadom never exceeds the row count, the
        /// picking loop always ends.
        /// </summary>
        public static void RadomData(DataGridView mydView, int nRadom)
        {//数据随机
            if (nRadom > mydView.Rows.Count)
                return;
            // Binding is suspended on the grid's currency manager while rows are hidden. This
            // requires the grid to have a DataSource.
            mydView.BindingContext[mydView.DataSource].SuspendBinding();   //要绑定datagridview才能用
            // nSel collects distinct row indexes until it holds nRadom of them.
            List<int> nSel = new List<int>();
            Random myRandom = new Random();
            int nPick;
            bool blPicked;
            while (nSel.Count < nRadom)
            {
                // Next(0, Count) returns an index from 0 to Count - 1. A repeated pick is
                // discarded and drawn again; for example, 5 rows and nRadom 3 may take several
                // draws to reach 3 distinct indexes.
                nPick = myRandom.Next(0, mydView.Rows.Count);
                blPicked = false;
                foreach (int j in nSel)
                {
                    if (j == nPick)
                    {
                        blPicked = true;
                        break;
                    }
                }
                if (!blPicked)
                    nSel.Add(nPick);
            }
            // On Mono SuspendBinding keeps the current position (on .NET it clears it, and this
            // assignment does nothing), so the position goes to a picked row before the others hide.
            mydView.BindingContext[mydView.DataSource].Position = nSel[0];
            // Each row is shown only if its index was picked. The loop that follows sets the
            // picked rows visible again, directly by index.
            foreach (DataGridViewRow dgvr in mydView.Rows)
            {
                dgvr.Visible = nSel.Contains(dgvr.Index);
            }
            foreach (int j in nSel)
            {
                mydView.Rows[j].Visible = true;
            }
            mydView.BindingContext[mydView.DataSource].ResumeBinding();   //要绑定datagridview才能用
        }

        private void zhikongToolStripMenuItem_Click(object sender, EventArgs e)
        {//质控评分
            frmUserManage frm = new frmUserManage();
            frm.ShowDialog();
        }

        private void 随机抽查ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            // The first tab is selected before the count dialog opens, so the check applies to the
            // patient list shown on that tab.
            tabCtrlEmr.SelectedIndex = 0;
            frmRandomNum frm = new frmRandomNum();
            // The dialog must return Yes, not OK, for the check to run.
            if (frm.ShowDialog() == DialogResult.Yes)
            {
                int n = frm.m_nRandomNum;
                // A count equal to or above the number of rows checks every row instead of hiding
                // any. With 10 rows, a count of 10 checks them all, while a count of 4 leaves 4
                // random rows visible.
                if (n >= dgvPatientList.Rows.Count)
                {
                    AllSeleted(dgvPatientList, true);
                }
                else
                {
                    RadomData(dgvPatientList, n);
                }
            }
            
        }

        private void toolButton编目工作量_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Pressing Enter calls the double-click handler, so the keyboard opens the same view as
        /// the mouse. The two handlers that follow do the same for their grids.
        /// </summary>
        private void dgvPatientList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dgvPatientList_DoubleClick(sender, e);
            }
        }

        private void dgvDischarge_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dgvDischarge_DoubleClick(sender, e);
            }
        }

        private void dgvCatalogedPatient_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dgvCatalogedPatient_DoubleClick(sender, e);
            }
        }

        /// <summary>
        /// Status index 0 enables the status combos allowed by the module flag, shows the check
        /// column, and turns on group signing. Any other index hides the check column and turns off
        /// group signing. Index 2 then shows the column again and turns on batch archiving.
        /// </summary>
        private void cmbMRStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbMRStatus.SelectedIndex == 0)
            {
                // Module flag 1 handles only the doctor combo, and flag 2 handles doctor and nurse
                // combos. Any other flag leaves both combos unchanged.
                switch (m_nModuleFlag)
                {
                    case 1:
                        cmbMrStatusDoctor.Enabled = true;
                        break;
                    case 2:
                        cmbMrStatusDoctor.Enabled = true;
                        cmbMrStatusNurse.Enabled = true;
                        break;
                }
                dgvPatientList.Columns["ReceiveCheck"].Visible = true;
                toolButton群签.Enabled = true;
                toolButton批量归档.Enabled = false;
            }
            else
            {
                switch (m_nModuleFlag)
                {
                    case 1:
                        // When blStatus is false, or the status is not 2, the doctor combo is
                        // pinned to index 3 and disabled.
                        if (blStatus)
                        {
                            if (cmbMRStatus.SelectedIndex == 2)
                                cmbMrStatusDoctor.Enabled = true;
                            else
                            {
                                cmbMrStatusDoctor.SelectedIndex = 3;
                                cmbMrStatusDoctor.Enabled = false;
                            }
                        }
                        else
                        {
                            cmbMrStatusDoctor.SelectedIndex = 3;
                            cmbMrStatusDoctor.Enabled = false;
                        }
                        break;
                    case 2:
                        if (blStatus)
                        {
                            if (cmbMRStatus.SelectedIndex == 2)
                            {
                                cmbMrStatusDoctor.Enabled = true;
                                cmbMrStatusNurse.Enabled = true;
                            }
                            else
                            {
                                // The nurse combo is set to index 3 here, but unlike the doctor
                                // combo it stays enabled.
                                cmbMrStatusDoctor.SelectedIndex = 3;
                                cmbMrStatusDoctor.Enabled = false;
                                cmbMrStatusNurse.SelectedIndex = 3;
                                cmbMrStatusNurse.Enabled = true;
                            }
                        }
                        else
                        {
                            cmbMrStatusDoctor.SelectedIndex = 3;
                            cmbMrStatusDoctor.Enabled = false;
                            cmbMrStatusNurse.SelectedIndex = 3;
                            cmbMrStatusNurse.Enabled = true;
                        }
                        break;
                }
                dgvPatientList.Columns["ReceiveCheck"].Visible = false;
                toolButton群签.Enabled = false;
                if (cmbMRStatus.SelectedIndex == 2)
                {
                    toolButton批量归档.Enabled = true;
                    dgvPatientList.Columns["ReceiveCheck"].Visible = true;
                }
                else
                    toolButton批量归档.Enabled = false;
            }
        }

        private void toolButton群签_Click(object sender, EventArgs e)
        {
            // Answering No ends the handler before any database work.
            if (MessageBox.Show("是否进行群签选择的病历?", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            // The server time is only a starting value. It is replaced by the dialog's time, and
            // cancelling that dialog ends the handler.
            DateTime sTime = EmrSysPubFunction.getServerNow();
            frmTimeSelect frmGetTime = new frmTimeSelect();
            if (frmGetTime.ShowDialog() != DialogResult.OK)
                return;
            sTime = Convert.ToDateTime(frmGetTime.dtpTime.Text);//获得界面时间点
            int nSignedCount = 0;
            string sSqlSel;
            string sPatientId, sVisitId, sSqlUpate;//更新操作
            DateTime dtDisTime;
            object objTime;
            foreach (DataGridViewRow dgv in dgvPatientList.Rows)
            {
                // Only rows whose check cell reads 1 are processed; every other row is skipped.
                if (Convert.ToInt32(dgv.Cells["ReceiveCheck"].Value.ToString()) == 1)
                {// 判断是否选择与已经归档 
                    sPatientId = string.Empty;
                    sVisitId = string.Empty;
                    sPatientId = EscapeSqlText(dgv.Cells["PATIENT_ID"].Value.ToString());
                    // The visit id is converted to an int and back, so the SQL receives a plain
                    // invariant-culture number.
                    sVisitId = Convert.ToInt32(dgv.Cells["VISIT_ID"].Value).ToString(CultureInfo.InvariantCulture);
                    
                    sSqlSel = "select MR_BACK_DATE_TIME FROM PAT_VISIT  ";
                    sSqlSel = sSqlSel + "  WHERE PATIENT_ID='" + sPatientId + "' ";
                    sSqlSel = sSqlSel + "  AND VISIT_ID=" + sVisitId;

                    // A non-empty return time means the record was already returned. The row is
                    // skipped and not counted.
                    objTime = DALUse.GetSingle(sSqlSel);
                    if (objTime != null && objTime.ToString().Length > 0)
                    {
                        continue;// '如果已经归档，则不需要去做群签。'
                    }
                    //出院时间
                    sSqlSel = "SELECT DISCHARGE_DATE_TIME FROM PAT_VISIT  ";
                    sSqlSel = sSqlSel + "  WHERE PATIENT_ID='" + sPatientId + "' ";
                    sSqlSel = sSqlSel + "  AND VISIT_ID=" + sVisitId;                   
                    // A visit with no discharge time is skipped.
                    objTime = DALUse.GetSingle(sSqlSel);
                    if (objTime != null)
                        dtDisTime = Convert.ToDateTime(objTime.ToString());
                    else
                    {
                        continue;//异常，出院时间不应该为空
                    }
                    // A negative day count from discharge to the chosen date skips the row. The
                    // same count is stored below as PAPER_MR_OFFSET_DAYS.
                    if (EmrSysPubFunction.GetBetweenDays(dtDisTime, sTime.Date) < 0)
                    {
                        continue;//'出院时间超出时间控制内，'"
                    }
                    //判断完成
                    sSqlUpate = string.Empty;
                    // Marks both the doctor and nurse parts with status 3. It records the operator
                    // as both return man and returner, uses the chosen time as the return time,
                    // and uses the server's current time as the receive-operation time.
                    sSqlUpate = " UPDATE  PAT_VISIT SET mr_doctor_part_status=3,mr_nurse_part_status=3,MR_BACK_MAN='"+EscapeSqlText(EmrSysPubVar.getOperator())+"',";
                    sSqlUpate = sSqlUpate + " MR_BACK_DATE_TIME= " + DBCustomFunctionUse.ToDate(sTime.ToString(),false,false) + ", ";
                    sSqlUpate = sSqlUpate + " PAPER_MR_RECEIVE_OPER_DATE= " + DBCustomFunctionUse.ServerNowFunctionName() + ", ";
                    sSqlUpate = sSqlUpate + " PAPER_MR_RETURNER= '" + EscapeSqlText(EmrSysPubVar.getOperator()) + "',";
                    sSqlUpate = sSqlUpate + " PAPER_MR_OFFSET_DAYS= " + EmrSysPubFunction.GetBetweenDays(dtDisTime, sTime.Date).ToString();
                    sSqlUpate = sSqlUpate + " WHERE PATIENT_ID='" + sPatientId + "' AND VISIT_ID=" + sVisitId;

                    // When the update reports a negative result, the row's online-record step is
                    // skipped and the row is not counted.
                    if (DALUse.ExecuteSql(sSqlUpate) < 0)
                    {//执行SQL出错
                        continue;
                    }
                    //以下是在线病历操作删除
                    DataTable dt = new DataTable();
                    DataSet ds = new DataSet();
                    string sRequestID = "";
                    string sParentDoctorID = "";
                    string sSuperDoctorID = "";
                    string sBedLabel = "";
                    int nBedNo = 0;
                    bool blIsLineOn = false;
                    sSqlSel = "SELECT *";
                    sSqlSel += " FROM MR_ON_LINE";
                    sSqlSel = sSqlSel + "  WHERE PATIENT_ID='" + sPatientId + "' ";
                    sSqlSel = sSqlSel + "  AND VISIT_ID=" + sVisitId;
                    ds = DALUse.Query(sSqlSel);
                    if (ds.Tables.Count > 0)
                    {
                        dt = ds.Tables[0];
                        if (dt.Rows.Count > 0)
                        {
                            DataRow dr = dt.Rows[0];
                            if (dr["REQUEST_DOCTOR_ID"] != DBNull.Value)
                                sRequestID = EscapeSqlText(dr["REQUEST_DOCTOR_ID"].ToString());
                            if (dr["PARENT_DOCTOR_ID"] != DBNull.Value)
                                sParentDoctorID = EscapeSqlText(dr["PARENT_DOCTOR_ID"].ToString());
                            if (dr["SUPER_DOCTOR_ID"] != DBNull.Value)
                                sSuperDoctorID = EscapeSqlText(dr["SUPER_DOCTOR_ID"].ToString());
                            if (dr["BED_LABEL"] != DBNull.Value)
                                sBedLabel = EscapeSqlText(dr["BED_LABEL"].ToString());
                            if (dr["BED_NO"] != DBNull.Value)
                                nBedNo = Convert.ToInt32(dr["BED_NO"].ToString());
                            blIsLineOn = true;
                        }
                    }
                    if (blIsLineOn)
                    {//需要删除在线病历
                        // The old commit rows are deleted and the online row copied into
                        // MR_ON_LINE_COMMIT before the transaction runs. Those two statements run
                        // on their own, outside the transaction that follows.
                        string[] sSqlUpdate = new string[3];
                        sSqlSel = "DELETE ";
                        sSqlSel += " FROM MR_ON_LINE_COMMIT";
                        sSqlSel = sSqlSel + "  WHERE PATIENT_ID='" + sPatientId + "' ";
                        sSqlSel = sSqlSel + "  AND VISIT_ID=" + sVisitId;
                        DALUse.ExecuteSql(sSqlSel);

                        sSqlSel = "INSERT INTO MR_ON_LINE_COMMIT SELECT * FROM MR_ON_LINE ";
                        sSqlSel = sSqlSel + "  WHERE PATIENT_ID='" + sPatientId + "' ";
                        sSqlSel = sSqlSel + "  AND VISIT_ID=" + sVisitId;
                        DALUse.ExecuteSql(sSqlSel);
                        sSqlUpdate[0] = "Delete From mr_on_line ";
                        sSqlUpdate[0] = sSqlUpdate[0] + "Where Patient_id ='" + sPatientId + "' and ";
                        sSqlUpdate[0] = sSqlUpdate[0] + " Visit_id =" + sVisitId;
                        sSqlUpdate[1] = "update mr_index Set ";
                        sSqlUpdate[1] = sSqlUpdate[1] + "mr_status='C' ";
                        sSqlUpdate[1] = sSqlUpdate[1] + "Where Patient_id ='" + sPatientId + "' and ";
                        sSqlUpdate[1] = sSqlUpdate[1] + " Visit_id =" + sVisitId;
                        // Each optional assignment ends with a comma, and BED_NO is always written
                        // last without one, so the SET list stays valid. A bed number of 0 or null
                        // writes null.
                        sSqlUpdate[2] = " UPDATE  PAT_VISIT SET REQUEST_DOCTOR_ID='"+sRequestID+"',";
                        if (sParentDoctorID.Length > 0)
                        {
                            sSqlUpdate[2] = sSqlUpdate[2] + " PARENT_DOCTOR_ID='" + sParentDoctorID + "',";
                        }
                        if (sSuperDoctorID.Length > 0)
                        {
                            sSqlUpdate[2] = sSqlUpdate[2] + " SUPER_DOCTOR_ID='" + sSuperDoctorID + "',";
                        }
                        if (sBedLabel.Length > 0)
                        {
                            sSqlUpdate[2] = sSqlUpdate[2] + " BED_LABEL='" + sBedLabel + "',";
                        }
                        if (nBedNo > 0)
                        {
                            sSqlUpdate[2] = sSqlUpdate[2] + " BED_NO=" + nBedNo.ToString();
                        }
                        else
                        {
                            sSqlUpdate[2] = sSqlUpdate[2] + " BED_NO=null ";
                        }
                        sSqlUpdate[2] = sSqlUpdate[2] + " WHERE PATIENT_ID='" + sPatientId + "' AND VISIT_ID=" + sVisitId;
                        // Deleting the online row, setting the index status to "C" and restoring
                        // the doctor and bed fields run together as one transaction.
                        DALUse.ExecuteSqlTran(sSqlUpdate);
                    }
                    // The count includes every row whose visit update succeeded, whether or not it
                    // had an online record.
                    nSignedCount++;
                }
            }
            // The pending list is reloaded after the loop, so rows that were signed disappear from
            // it.
            fillPatientListDatasetValue();//更新未归档列表
            MessageBox.Show("共审签成功 " + nSignedCount.ToString() + " 份病历");

        }

        /// <summary>
        /// The report data interface must be set before the report code, and both before the dialog
        /// is shown.
        /// </summary>
        private void 日出院明细表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EmrSysReport.frmEmrSysReport frm = new EmrSysReport.frmEmrSysReport();
            MrQCWSReportDat dat = new MRQCWS.MrQCWSReportDat();
            frm.setReportDatInterFace(dat);
            frm.setReportInfo("AP0116");
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens the ICD-10 dictionary dialog modally.
        /// </summary>
        private void 疾病编码AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmICD10Dict frm = new frmICD10Dict();
            frm.ShowDialog();
        }
    }
}
