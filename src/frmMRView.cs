/*
 * Finds hospital visits by department, by patient text or by both, and shows one visit's record.
 * btnDept_Click keeps the picked department's name in txtDept and its code in txtDept.Tag.
 * btnQuery_Click reads that code and the trimmed patient text, gets rows from getHospitalVisits
 * and binds them to dgvVisit. A double-click on a row hands that row's patient, visit and name to
 * ucEMRView, which the constructor made read-only. Closing the form raises closefather.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ELBEREX.EmrSysCom;
using ELBEREX.EMRVIEW;

namespace ELBEREX.MRCATALOGWS
{
    /// <summary>
    /// 查阅全院病历: the visits of any department or patient of the hospital; a double-click shows the visit's record (front
    /// page) read-only. Leaving the window raises closefather, with which the main window closes itself.
    /// </summary>
    public class frmMRView : Form
    {
        public delegate void childclose();
        /// <summary>Raised when the user leaves the window.</summary>
        public event childclose closefather;

        private FlowLayoutPanel pnlTop;
        private Label lblDept;
        private TextBox txtDept;
        private Button btnDept;
        private Label lblPatient;
        private TextBox txtPatient;
        private Button btnQuery;
        private Button btnExit;
        private DataGridView dgvVisit;
        private UCEMRView ucEMRView;
        private MRCatalogDAL mMRCatalogDAL = new MRCatalogDAL();

        public frmMRView()
        {
            pnlTop = new FlowLayoutPanel();
            lblDept = new Label();
            txtDept = new TextBox();
            btnDept = new Button();
            lblPatient = new Label();
            txtPatient = new TextBox();
            btnQuery = new Button();
            btnExit = new Button();
            dgvVisit = new DataGridView();
            ucEMRView = new UCEMRView();
            // Layout stays suspended while the controls are set up, and is resumed and then
            // performed at the end of the constructor.
            SuspendLayout();
            foreach (Label label in new[] { lblDept, lblPatient })
            {
                label.AutoSize = true;
                label.Margin = new Padding(3, 9, 0, 0);
            }
            lblDept.Text = "科室:";
            // Only btnDept_Click writes the department, so the shown name and the code kept in its
            // Tag stay in step.
            txtDept.ReadOnly = true;
            txtDept.Size = new Size(120, 21);
            txtDept.Margin = new Padding(3, 5, 0, 0);
            btnDept.Size = new Size(27, 23);
            btnDept.Margin = new Padding(0, 4, 3, 0);
            btnDept.Text = "...";
            btnDept.Click += btnDept_Click;
            lblPatient.Text = "患者ID/病案号/姓名:";
            txtPatient.Size = new Size(120, 21);
            txtPatient.Margin = new Padding(3, 5, 3, 0);
            btnQuery.Size = new Size(75, 25);
            btnQuery.Text = "查询";
            btnQuery.Click += btnQuery_Click;
            btnExit.Size = new Size(75, 25);
            btnExit.Text = "退出";
            btnExit.DialogResult = DialogResult.Cancel;
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Height = 34;
            pnlTop.Padding = new Padding(4, 2, 0, 0);
            pnlTop.Controls.AddRange(new Control[] { lblDept, txtDept, btnDept, lblPatient, txtPatient, btnQuery, btnExit });
            dgvVisit.Dock = DockStyle.Top;
            dgvVisit.Height = 200;
            // The columns are built by hand below, so the grid shows only these eight fields,
            // whatever else the query returns.
            dgvVisit.AutoGenerateColumns = false;
            dgvVisit.AllowUserToAddRows = false;
            dgvVisit.AllowUserToDeleteRows = false;
            dgvVisit.ReadOnly = true;
            dgvVisit.MultiSelect = false;
            dgvVisit.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvVisit.RowHeadersWidth = 24;
            string[,] columns =
            {
                { "PATIENT_ID", "患者ID" }, { "VISIT_ID", "住院次" }, { "INP_NO", "病案号" }, { "NAME", "姓名" }, { "SEX", "性别" },
                { "DEPT_NAME", "科室" }, { "ADMISSION_DATE_TIME", "入院日期" }, { "DISCHARGE_DATE_TIME", "出院日期" }
            };
            for (int i = 0; i < columns.GetLength(0); i++)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.Name = columns[i, 0];
                // Binding goes by the lowercased field name; for example, column PATIENT_ID reads
                // field patient_id of the bound table.
                column.DataPropertyName = columns[i, 0].ToLowerInvariant();
                column.HeaderText = columns[i, 1];
                // Indexes 6 and 7 are ADMISSION_DATE_TIME and DISCHARGE_DATE_TIME, which are shown
                // to the minute.
                if (i >= 6) column.DefaultCellStyle.Format = "yyyy-MM-dd HH:mm";
                dgvVisit.Columns.Add(column);
            }
            dgvVisit.CellDoubleClick += dgvVisit_CellDoubleClick;
            ucEMRView.Dock = DockStyle.Fill;
            readOnly(ucEMRView);
            ClientSize = new Size(1060, 680);
            // Docking runs from the last control in the collection to the first, so pnlTop takes
            // the top, dgvVisit takes the 200 pixels under it, and ucEMRView fills what remains.
            Controls.AddRange(new Control[] { ucEMRView, dgvVisit, pnlTop });
            // Enter runs the query; Escape presses btnExit, which has no Click handler and only
            // carries DialogResult.Cancel.
            AcceptButton = btnQuery;
            CancelButton = btnExit;
            Text = "查阅全院病历";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            FormClosed += frmMRView_FormClosed;
            ResumeLayout(false);
            PerformLayout();
        }

        // The record is for reading: no field or grid cell of it takes input.
        private static void readOnly(Control parent)
        {
            // Walks the whole control tree depth first, so text boxes and grids nested in panels
            // of the view are reached too.
            foreach (Control control in parent.Controls)
            {
                if (control is TextBox) ((TextBox)control).ReadOnly = true;
                if (control is DataGridView) ((DataGridView)control).ReadOnly = true;
                readOnly(control);
            }
        }

        // Picking no department clears the choice: all departments.
        private void btnDept_Click(object sender, EventArgs e)
        {
            codeStruc cs = EmrSysPubFunction.openCodeInput("dept", "");
            txtDept.Text = cs.codename;
            // An empty name leaves Tag null, and btnQuery_Click never reads a null Tag because it
            // checks the text first.
            txtDept.Tag = cs.codename.Length > 0 ? cs.codeitem : null;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // The department code comes from Tag, not from the shown name; an empty text means no
            // department filter.
            string dept = txtDept.Text.Length > 0 ? txtDept.Tag.ToString() : "";
            if (dept.Length == 0 && txtPatient.Text.Trim().Length == 0)
            {
                MessageBox.Show("请选择科室或输入患者！");
                return;
            }
            DataTable visits = mMRCatalogDAL.getHospitalVisits(dept, txtPatient.Text.Trim());
            dgvVisit.DataSource = visits;
            dgvVisit.AutoResizeColumns();
            if (visits.Rows.Count == 0)
                MessageBox.Show("没有找到病历！");
        }

        private void dgvVisit_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header row gives a row index of -1.
            if (e.RowIndex < 0) return;
            DataGridViewRow row = dgvVisit.Rows[e.RowIndex];
            // The cells are read by the column names set in the constructor, and VISIT_ID must
            // convert to an integer.
            ucEMRView.SetPatientInfo(row.Cells["PATIENT_ID"].Value.ToString(), Convert.ToInt32(row.Cells["VISIT_ID"].Value),
                row.Cells["NAME"].Value.ToString(), "");
        }

        private void frmMRView_FormClosed(object sender, FormClosedEventArgs e)
        {
            // With no subscriber the event is null, and the check keeps the close from failing.
            if (closefather != null) closefather();
        }
    }
}
