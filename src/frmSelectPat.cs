/*
 * Lists the visits that match one or more case numbers and returns the patient and visit IDs of
 * the one picked. The caller sets m_nFlag and the matching number field before showing the form.
 * Load builds one parameterized query from them, adds the department restriction, and binds the
 * result to the grid. OK and a double-click both read cells 0 and 1 of the current row, which hold
 * the patient ID and the visit ID by the select's column order.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ELBEREX.EmrSysCom;
using ELBEREX.EmrSysDAL;
using Npgsql;

namespace ELBEREX.MRCATALOGWS
{
    /// <summary>
    /// 选择住院次: lists the visits of one case number (m_nFlag 1: m_strinpno, visits discharged and not signed in yet) or of
    /// several (m_nFlag 0: m_strInInpNo, a list of quoted case numbers; discharged visits unless 20101129G001), within a
    /// department-restricted user's departments; OK returns the chosen m_strpatientid and m_strvisitid.
    /// </summary>
    public class frmSelectPat : Form
    {
        public int m_nFlag = 0;
        public string m_strinpno = "";
        public string m_strInInpNo = "";
        public string m_strpatientid = "";
        public string m_strvisitid = "";

        private DataGridView dgvPatient;
        private Button btnOK;
        private Button btnCancel;

        public frmSelectPat()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dgvPatient = new DataGridView();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPatient)).BeginInit();
            this.SuspendLayout();
            this.dgvPatient.AllowUserToAddRows = false;
            this.dgvPatient.AllowUserToDeleteRows = false;
            this.dgvPatient.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvPatient.Location = new Point(12, 12);
            this.dgvPatient.MultiSelect = false;
            this.dgvPatient.Name = "dgvPatient";
            this.dgvPatient.ReadOnly = true;
            this.dgvPatient.RowHeadersVisible = false;
            this.dgvPatient.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvPatient.Size = new Size(560, 260);
            this.dgvPatient.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvPatient_CellDoubleClick);
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(416, 282);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(497, 282);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "取消";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(584, 317);
            this.Controls.Add(this.dgvPatient);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "frmSelectPat";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择住院次";
            this.Load += new EventHandler(this.frmSelectPat_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPatient)).EndInit();
            this.ResumeLayout(false);
        }

        private void frmSelectPat_Load(object sender, EventArgs e)
        {
            // GetInpLocation chooses whether the case number comes from PAT_VISIT or
            // PAT_MASTER_INDEX; the chosen column is both shown and filtered on.
            string inpNo = MRCatalogDAL.GetInpLocation() ? "b.inp_no" : "a.inp_no";
            string sql = "select b.patient_id as \"病人ID\", b.visit_id as 住院次, a.name as 姓名, " + inpNo + " as 病案号,"
                + " b.admission_date_time as 入院日期, b.discharge_date_time as 出院日期, d.dept_name as 科室"
                + " from pat_master_index a join pat_visit b on a.patient_id = b.patient_id"
                + " left join dept_dict d on d.dept_code = b.dept_discharge_from where ";
            NpgsqlParameter numbers;
            if (m_nFlag == 1)
            {
                sql += inpNo + " = @inp and b.mr_back_date_time is null and b.discharge_date_time is not null";
                numbers = new NpgsqlParameter("inp", m_strinpno ?? "");
            }
            else
            {
                // The caller hands the case numbers over as a list of quoted SQL literals: 'A','B'.
                string[] list = (m_strInInpNo ?? "").Split(',').Select(n => n.Trim().Trim('\'').Replace("''", "'")).ToArray();
                // For example "'A1', 'B''2'" becomes A1 and B'2, matched through = any on the
                // array parameter.
                sql += inpNo + " = any(@inp)";
                numbers = new NpgsqlParameter("inp", list);
                // Only the visits the status query (frmMrStatus) can show: discharged ones unless 20101129G001 is on.
                if (!MRCatalogDAL.CommonJudge("20101129G001")) sql += " and b.discharge_date_time is not null";
            }
            // Both callers restrict a department-restricted user to the own departments.
            if (new MRCatalogDAL().GetRoleValue())
            {
                // The user parameter is passed to every query but is referenced only by this
                // clause.
                sql += " and b.dept_admission_to in (select user_dept from user_dept where user_id = @user)";
            }
            // Within each patient, the latest visit comes first.
            sql += " order by b.patient_id, b.visit_id desc";
            dgvPatient.DataSource = DALUse.Query(sql, numbers, new NpgsqlParameter("user", EmrSysPubVar.getUserID())).Tables[0];
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (dgvPatient.CurrentRow == null) return;
            m_strpatientid = dgvPatient.CurrentRow.Cells[0].Value.ToString();
            m_strvisitid = dgvPatient.CurrentRow.Cells[1].Value.ToString();
            DialogResult = DialogResult.OK;
        }

        private void dgvPatient_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row and is ignored.
            if (e.RowIndex >= 0) btnOK_Click(sender, e);
        }
    }
}
