/*
 * Lets the user move patient visits between two states stored in PAT_VISIT.EMR_WORD, with every
 * query and update sent through DALUseSpecial on the "HISConnect" connection. The left grid
 * (dgvPat, backed by m_dtPat) lists visits with EMR_WORD 0 or 1 that match the filters in
 * groupBox1. The right grid (dgvPatT, backed by m_dtPatT) lists visits with EMR_WORD 3 or 4. The
 * arrow buttons rewrite EMR_WORD one way (1→3, 0→4) or back (3→1, 4→0), then reload one grid from
 * the database. Double-clicking a row in either grid opens that visit in frmCatalogEMRView.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ELBEREX.EmrSysDAL;
using ELBEREX.EmrSysCom;

namespace ELBEREX.MRCATALOGWS
{
    public partial class frmTiChu : Form
    {
        GroupBox groupBox1;
        private Label label4;
        private Button button3;
        private Button button2;
        private MaskedTextBox mTxtDischarge2;
        private MaskedTextBox mTxtDischarge1;
        private Label label13;
        private TextBox txtPATIENT_ID;
        private Label label20;
        private TextBox txtName;
        private Label label10;
        private TextBox txtINPNO;
        private Label label3;
        private Button button1;
        private TextBox txtDept;
        private Label label7;
        private TextBox txtOperation;
        private TextBox txtDiagnosis;
        private Label label2;
        private Label label1;
        private Button btnClear;
        /// <summary>
        /// Result of the last search, bound to dgvPat; it is replaced on each search, not merged.
        /// </summary>
        private DataTable m_dtPat = new DataTable();
        private EmrSysUserCtl.CCEMRDataGridView dgvPat;
        private Button btnsearch3;
        private Button btnAdd;
        private Button btnAddAll;
        private Button btnDel;
        private Button btnDelAll;
        private EmrSysUserCtl.CCEMRDataGridView dgvPatT;
        /// <summary>
        /// Visits with EMR_WORD 3 or 4, reloaded by GetTichuPat and bound to dgvPatT.
        /// </summary>
        private DataTable m_dtPatT = new DataTable();
        private DataGridViewTextBoxColumn PATIENT_ID;
        private DataGridViewTextBoxColumn VISIT_ID;
        private DataGridViewTextBoxColumn NAME;
        private DataGridViewTextBoxColumn INP_NO;
        private DataGridViewTextBoxColumn DEPT_CODE;
        private DataGridViewTextBoxColumn DISCHARGE_DATE_TIME;
        private DataGridViewTextBoxColumn EMR_WORD;
        /// <summary>
        /// The right grid's columns bind the same DataPropertyName values as the left grid's, but
        /// carry a T prefix in their Name, so code reading dgvPatT cells must use the T names.
        /// </summary>
        private DataGridViewTextBoxColumn TPATIENT_ID;
        private DataGridViewTextBoxColumn TVISIT_ID;
        private DataGridViewTextBoxColumn TNAME;
        private DataGridViewTextBoxColumn TINP_NO;
        private DataGridViewTextBoxColumn TDEPT_CODE;
        private DataGridViewTextBoxColumn TDISCHARGE_DATE_TIME;
        private DataGridViewTextBoxColumn TEMR_WORD;
        public frmTiChu()
        {
            InitializeComponent();
        }

        private void frmTiChu_Load(object sender, EventArgs e)
        {
            this.dgvPat.RegisterExistHeaderColumn();
            this.dgvPatT.RegisterExistHeaderColumn();
            //更新未归档EMR_WORD为0
            string sql = "UPDATE PAT_VISIT SET EMR_WORD=0 WHERE EMR_WORD IS NULL";
            // The search only matches EMR_WORD 0 or 1, so a NULL value would keep a visit out of
            // both grids; this update must run before any grid is loaded.
            DALUseSpecial.ExecuteSql(sql, "HISConnect");
            GetTichuPat();
        }

        /// <summary>
        /// Joins PAT_MASTER_INDEX to PAT_VISIT, keeps only EMR_WORD 3 or 4 ordered by discharge
        /// time, fills the display department, and rebinds dgvPatT.
        /// </summary>
        private void GetTichuPat()
        {
            string sql;
            // DEPT_CODE is selected as an empty literal only so the result table has a column that
            // the loop below can write the department name into.
            sql = "SELECT PAT_MASTER_INDEX.PATIENT_ID,PAT_MASTER_INDEX.INP_NO,PAT_MASTER_INDEX.NAME,PAT_VISIT.VISIT_ID,PAT_VISIT.DEPT_DISCHARGE_FROM,PAT_VISIT.DISCHARGE_DATE_TIME,'' as DEPT_CODE,PAT_VISIT.EMR_WORD FROM PAT_MASTER_INDEX,PAT_VISIT ";
            sql += " WHERE PAT_MASTER_INDEX.PATIENT_ID=PAT_VISIT.PATIENT_ID AND (PAT_VISIT.EMR_WORD=3 or PAT_VISIT.EMR_WORD=4) ORDER BY PAT_VISIT.DISCHARGE_DATE_TIME ";
            m_dtPatT = DALUseSpecial.Query(sql, "HISConnect").Tables[0];
            foreach (DataRow dr in m_dtPatT.Rows)
            {
                // getDeptName runs once per row, so the load costs one lookup for each returned
                // visit.
                dr["DEPT_CODE"] = EmrSysPubFunction.getDeptName(dr["DEPT_DISCHARGE_FROM"].ToString(), false);
            }
            this.dgvPatT.DataSource = m_dtPatT;
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Picks the lower discharge-date bound; the masked box is read-only, so this dialog is the
        /// only way to set it, and cancelling clears the bound.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            frmTimeSel ft = new frmTimeSel();

            if (ft.ShowDialog() == DialogResult.OK)
            {
                this.mTxtDischarge1.Text = ft.m_timeSel;
            }
            else
            {
                this.mTxtDischarge1.Text = "";
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            frmTimeSel ft = new frmTimeSel();

            if (ft.ShowDialog() == DialogResult.OK)
            {
                this.mTxtDischarge2.Text = ft.m_timeSel;
            }
            else
                this.mTxtDischarge2.Text = "";
        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the department code picker; the name is shown in txtDept and the code is kept in
        /// its Tag, which btnsearch3_Click uses as the filter value.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            codeStruc cs = new codeStruc();
            cs = EmrSysPubFunction.openCodeInput("dept", "");
            if (cs.codename.Length > 0)
            {
                this.txtDept.Text = cs.codename;
                // An empty codename counts as cancel and clears both the text and the Tag.
                this.txtDept.Tag = cs.codeitem;
            }
            else
            {
                this.txtDept.Text = "";
                this.txtDept.Tag = "";
            }
        }

        /// <summary>
        /// Needs at least one selected left-grid row; each selected visit's state is rewritten, the
        /// row leaves the left grid, and the right grid is reloaded from the database.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (dgvPat.SelectedRows.Count < 1)
            {
                MessageBox.Show("没有选中的行，请选中行再进行操作！");
                return;
            }
            string sql = "";
            foreach (DataGridViewRow dgRow in dgvPat.SelectedRows)
            {
                // The mapping keeps the original state recoverable: 1 becomes 3 and 0 becomes 4,
                // and btnDel_Click reverses it; a row with any other value gets no update.
                if (dgRow.Cells["EMR_WORD"].Value.ToString() == "1")
                {
                    sql = "UPDATE PAT_VISIT SET EMR_WORD=3 WHERE PATIENT_ID='" + dgRow.Cells["PATIENT_ID"].Value.ToString() + "' AND VISIT_ID=" + dgRow.Cells["VISIT_ID"].Value.ToString();
                    DALUseSpecial.ExecuteSql(sql, "HISConnect");
                }
                else
                    if (dgRow.Cells["EMR_WORD"].Value.ToString() == "0")
                    {
                        sql = "UPDATE PAT_VISIT SET EMR_WORD=4 WHERE PATIENT_ID='" + dgRow.Cells["PATIENT_ID"].Value.ToString() + "' AND VISIT_ID=" + dgRow.Cells["VISIT_ID"].Value.ToString();
                        DALUseSpecial.ExecuteSql(sql, "HISConnect");
                    }


                // Deleting the bound DataRowView takes the row out of m_dtPat, and so out of
                // dgvPat, without running the search again.
                DataRowView drCurrent = dgvPat.SelectedRows[0].DataBoundItem as DataRowView;
                drCurrent.Delete();

            }
            // Only the right grid is requeried; the left grid keeps its current, already trimmed
            // rows.
            GetTichuPat();
            MessageBox.Show("剔除成功！");
        }

        /// <summary>
        /// Builds a query over visits with EMR_WORD 0 or 1, adding one AND condition for each
        /// non-empty filter, and binds the result to dgvPat.
        /// </summary>
        private void btnsearch3_Click(object sender, EventArgs e)
        {
            string sql = "";
            // Both start as a single space so that, with no filters, nothing is added to the FROM
            // list or after the base WHERE clause; each filter appends text starting with "," or "
            // AND".
            string join = " ";
            string where = " ";

            if (txtINPNO.Text.Length > 0)
            {
                where = where + " AND PAT_MASTER_INDEX.INP_NO='" + this.txtINPNO.Text.Replace("'", "''") + "'";
            }
            if (this.txtPATIENT_ID.Text.Length > 0)
                where = where + " AND PAT_MASTER_INDEX.PATIENT_ID='" + this.txtPATIENT_ID.Text.Replace("'", "''") + "' ";
            if (this.txtName.Text.Length > 0)
                where = where + " AND PAT_MASTER_INDEX.NAME='" + this.txtName.Text.Replace("'", "''") + "'";
            // An empty masked box can return only its literals, as in "    -  -", so that text is
            // treated the same as no date.
            if (this.mTxtDischarge1.Text.Length > 0 && !this.mTxtDischarge1.Text.Equals("    -  -"))
                where = where + " AND  (PAT_VISIT.DISCHARGE_DATE_TIME >=" + DBCustomFunctionUse.ToDate(this.mTxtDischarge1.Text + " 00:00:00", false,false) + ") ";
            if (this.mTxtDischarge2.Text.Length > 0 && !this.mTxtDischarge2.Text.Equals("    -  -"))
                where = where + " AND  (PAT_VISIT.DISCHARGE_DATE_TIME <=" + DBCustomFunctionUse.ToDate(this.mTxtDischarge2.Text + " 23:59:59", false,false) + ") ";
            if (this.txtDept.Text.Length > 0)
                where = where + " AND  (PAT_VISIT.DEPT_DISCHARGE_FROM ='" + this.txtDept.Tag.ToString() + "') ";

            if (txtDiagnosis.Text.Length > 0)
            {
                // A diagnosis filter adds DIAGNOSTIC_CATEGORY to the FROM list and ties it to the
                // visit by PATIENT_ID and VISIT_ID inside one parenthesised group; the operation
                // filter below does the same with OPERATION.
                join = ",DIAGNOSTIC_CATEGORY";
                where += " AND (DIAGNOSTIC_CATEGORY.PATIENT_ID=PAT_VISIT.PATIENT_ID";
                where += " AND  DIAGNOSTIC_CATEGORY.VISIT_ID = PAT_VISIT.VISIT_ID";
                where = where + " AND DIAGNOSTIC_CATEGORY.DIAGNOSIS_CODE IN(" + ToSqlInList(this.txtDiagnosis.Text) + ") )";
            }
            if (txtOperation.Text.Length > 0)
            {
                join += ",OPERATION";
                where += " AND (OPERATION.PATIENT_ID=PAT_VISIT.PATIENT_ID";
                where += " AND  OPERATION.VISIT_ID=PAT_VISIT.VISIT_ID";
                where = where + " AND OPERATION.OPERATION_CODE in(" + ToSqlInList(this.txtOperation.Text) + ") )";
            }

            sql = "SELECT PAT_MASTER_INDEX.PATIENT_ID,PAT_MASTER_INDEX.INP_NO,PAT_MASTER_INDEX.NAME,PAT_VISIT.VISIT_ID,PAT_VISIT.DEPT_DISCHARGE_FROM,PAT_VISIT.DISCHARGE_DATE_TIME,'' as DEPT_CODE,PAT_VISIT.EMR_WORD FROM PAT_MASTER_INDEX,PAT_VISIT";
            // join already holds every table the two code filters need, so it is added once.
            sql += join;
            // These two states are the only ones the left grid may show, matching the two states
            // btnAdd_Click knows how to move.
            sql += " WHERE PAT_MASTER_INDEX.PATIENT_ID=PAT_VISIT.PATIENT_ID AND (PAT_VISIT.EMR_WORD=0 or PAT_VISIT.EMR_WORD=1) ";
            sql += where;
            sql += " ORDER BY PAT_VISIT.DISCHARGE_DATE_TIME ";
            m_dtPat = DALUseSpecial.Query(sql, "HISConnect").Tables[0];
            foreach (DataRow dr in m_dtPat.Rows)
            {
                dr["DEPT_CODE"] = EmrSysPubFunction.getDeptName(dr["DEPT_DISCHARGE_FROM"].ToString(), false);
            }
            this.dgvPat.DataSource = m_dtPat;
        }

        /// <summary>
        /// Turns comma-separated codes into a quoted SQL IN list. For example, "A01, 'B02',,C'3"
        /// gives "'A01','B02','C''3'": parts are trimmed, one pair of outer quotes is removed,
        /// empty parts are skipped, and inner quotes are doubled.
        /// </summary>
        private static string ToSqlInList(string text)
        {
            List<string> items = new List<string>();
            foreach (string part in text.Split(','))
            {
                string code = part.Trim();
                // A part that is already quoted has its outer quotes removed and its doubled
                // quotes collapsed first, so it is not quoted twice.
                if (code.Length >= 2 && code[0] == '\'' && code[code.Length - 1] == '\'')
                    code = code.Substring(1, code.Length - 2).Replace("''", "'");
                if (code.Length == 0)
                    continue;
                items.Add("'" + code.Replace("'", "''") + "'");
            }
            // Input made only of commas or spaces yields "''", so the IN list still parses and
            // matches only empty codes.
            return items.Count > 0 ? string.Join(",", items) : "''";
        }

        /// <summary>
        /// txtDept.Tag is left as it is, but the search checks txtDept.Text, so an old Tag has no
        /// effect once the text is empty.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            this.txtINPNO.Text = "";
            this.txtName.Text = "";
            this.mTxtDischarge1.Text = "";
            this.mTxtDischarge2.Text = "";
            this.txtPATIENT_ID.Text = "";
            this.txtDiagnosis.Text = "";
            this.txtOperation.Text = "";
            this.txtDept.Text = "";

        }
        /// <summary>
        /// 取消剔除
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (dgvPatT.SelectedRows.Count < 1)
            {
                MessageBox.Show("没有选中的患者，不能操作！");
                return;
            }
            string sql = "";
            foreach (DataGridViewRow dgRow in dgvPatT.SelectedRows)
            {
                // Reverses the mapping in btnAdd_Click: 3 goes back to 1 and 4 to 0; any other
                // value is left untouched.
                if (dgRow.Cells["TEMR_WORD"].Value.ToString() == "3")
                {
                    sql = "UPDATE PAT_VISIT SET EMR_WORD=1 WHERE PATIENT_ID='" + dgRow.Cells["TPATIENT_ID"].Value.ToString() + "' AND VISIT_ID=" + dgRow.Cells["TVISIT_ID"].Value.ToString();
                    DALUseSpecial.ExecuteSql(sql, "HISConnect");
                }
                else if (dgRow.Cells["TEMR_WORD"].Value.ToString() == "4")
                {
                    sql = "UPDATE PAT_VISIT SET EMR_WORD=0 WHERE PATIENT_ID='" + dgRow.Cells["TPATIENT_ID"].Value.ToString() + "' AND VISIT_ID=" + dgRow.Cells["TVISIT_ID"].Value.ToString();
                    DALUseSpecial.ExecuteSql(sql, "HISConnect");
                }
            }
            // Only the right grid is reloaded; restored visits show up on the left after the next
            // search.
            GetTichuPat();
            MessageBox.Show("取消剔除成功！");
        }

        /// <summary>
        /// Asks for confirmation, then applies the same 1→3 / 0→4 update to every row of the left
        /// grid, not just the selected ones.
        /// </summary>
        private void btnAddAll_Click(object sender, EventArgs e)
        {
            if (dgvPat.Rows.Count < 1)
            {
                MessageBox.Show("没有数据，不能剔除！");
                return;
            }
            if (MessageBox.Show(this, "确实要将所有患者剔除吗?", "警告", MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            string sql = "";
            foreach (DataGridViewRow dgRow in dgvPat.Rows)
            {
                if (dgRow.Cells["EMR_WORD"].Value.ToString() == "1")
                {
                    sql = "UPDATE PAT_VISIT SET EMR_WORD=3 WHERE PATIENT_ID='" + dgRow.Cells["PATIENT_ID"].Value.ToString() + "' AND VISIT_ID=" + dgRow.Cells["VISIT_ID"].Value.ToString();
                    DALUseSpecial.ExecuteSql(sql, "HISConnect");
                }
                else
                    if (dgRow.Cells["EMR_WORD"].Value.ToString() == "0")
                    {
                        sql = "UPDATE PAT_VISIT SET EMR_WORD=4 WHERE PATIENT_ID='" + dgRow.Cells["PATIENT_ID"].Value.ToString() + "' AND VISIT_ID=" + dgRow.Cells["VISIT_ID"].Value.ToString();
                        DALUseSpecial.ExecuteSql(sql, "HISConnect");
                    }
            }
            // The left grid is unbound instead of requeried, so it stays empty until the next
            // search.
            dgvPat.DataSource = null;
            GetTichuPat();
            MessageBox.Show("剔除成功！");
        }

        /// <summary>
        /// Asks for confirmation, then applies the 3→1 / 4→0 update to every row of the right grid.
        /// </summary>
        private void btnDelAll_Click(object sender, EventArgs e)
        {
            if (dgvPatT.Rows.Count < 1)
            {
                MessageBox.Show("没有数据，不能取消剔除！");
                return;
            }
            if (MessageBox.Show(this, "确实要将所有患者取消剔除吗?", "警告", MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            string sql = "";
            foreach (DataGridViewRow dgRow in dgvPatT.Rows)
            {
                if (dgRow.Cells["TEMR_WORD"].Value.ToString() == "3")
                {
                    sql = "UPDATE PAT_VISIT SET EMR_WORD=1 WHERE PATIENT_ID='" + dgRow.Cells["TPATIENT_ID"].Value.ToString() + "' AND VISIT_ID=" + dgRow.Cells["TVISIT_ID"].Value.ToString();
                    DALUseSpecial.ExecuteSql(sql, "HISConnect");
                }
                else if (dgRow.Cells["TEMR_WORD"].Value.ToString() == "4")
                {
                    sql = "UPDATE PAT_VISIT SET EMR_WORD=0 WHERE PATIENT_ID='" + dgRow.Cells["TPATIENT_ID"].Value.ToString() + "' AND VISIT_ID=" + dgRow.Cells["TVISIT_ID"].Value.ToString();
                    DALUseSpecial.ExecuteSql(sql, "HISConnect");
                }
            }
            dgvPatT.DataSource = null;
            // Runs the search again with the current filters so the restored visits reappear on
            // the left; the right grid stays unbound until GetTichuPat runs again.
            btnsearch3_Click(sender, e);
            MessageBox.Show("取消剔除成功！");
        }

        /// <summary>
        /// Opens the first selected visit modally and disposes the viewer once it closes; VISIT_ID
        /// must convert to an integer.
        /// </summary>
        private void dgvPat_DoubleClick(object sender, EventArgs e)
        {
            if (dgvPat.SelectedRows.Count > 0)
            {
                DataGridViewRow drCurrent = dgvPat.SelectedRows[0];
                frmCatalogEMRView frmView = new frmCatalogEMRView();
                frmView.setPatientInfo(drCurrent.Cells["PATIENT_ID"].Value.ToString(), Convert.ToInt32(drCurrent.Cells["VISIT_ID"].Value.ToString()), drCurrent.Cells["NAME"].Value.ToString());
                frmView.ShowDialog();
                frmView.Dispose();
            }
        }

        private void dgvPatT_DoubleClick(object sender, EventArgs e)
        {
            if (dgvPatT.SelectedRows.Count > 0)
            {
                DataGridViewRow drCurrent = dgvPatT.SelectedRows[0];
                frmCatalogEMRView frmView = new frmCatalogEMRView();
                // Reads the T-prefixed column names, since this handler works on dgvPatT.
                frmView.setPatientInfo(drCurrent.Cells["TPATIENT_ID"].Value.ToString(), Convert.ToInt32(drCurrent.Cells["TVISIT_ID"].Value.ToString()), drCurrent.Cells["TNAME"].Value.ToString());
                frmView.ShowDialog();
                frmView.Dispose();
            }
        }
    }
}
