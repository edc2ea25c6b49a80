/*
 * Opens a browse-only list of the diagnosis dictionary and narrows it as the user types. The
 * constructor only builds the controls. The dictionary is read when the form loads and is bound
 * through its DefaultView. Each text change sets a new RowFilter built by frmCodeInput.BuildFilter
 * and refreshes the match count. Nothing is returned: the only button closes the form with Cancel.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ELBEREX.EmrSysDAL;

namespace ELBEREX.EmrSysCom
{
    /// <summary>ICD-10 code lookup: browses DIAGNOSIS_DICT, narrowed as the user types a code, an input code or part of a name.</summary>
    public class frmICD10Query : Form
    {
        private Label lblQuery;
        private TextBox txtQuery;
        private Label lblCount;
        private DataGridView dgvICD;
        private Button btnClose;
        /// <summary>
        /// Starts as an empty table, so a filter applied before the load still has a table to work
        /// on.
        /// </summary>
        private DataTable m_dict = new DataTable();

        public frmICD10Query()
        {
            lblQuery = new Label();
            txtQuery = new TextBox();
            lblCount = new Label();
            dgvICD = new DataGridView();
            btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvICD).BeginInit();
            SuspendLayout();
            lblQuery.AutoSize = true;
            lblQuery.Location = new Point(10, 13);
            lblQuery.Text = "编码/名称/输入码:";
            txtQuery.Location = new Point(125, 10);
            txtQuery.Size = new Size(220, 21);
            txtQuery.TextChanged += txtQuery_TextChanged;
            lblCount.AutoSize = true;
            lblCount.Location = new Point(360, 13);
            dgvICD.Location = new Point(10, 38);
            dgvICD.Size = new Size(560, 380);
            dgvICD.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvICD.AutoGenerateColumns = false;
            dgvICD.ReadOnly = true;
            dgvICD.AllowUserToAddRows = false;
            dgvICD.AllowUserToDeleteRows = false;
            dgvICD.AllowUserToResizeRows = false;
            dgvICD.RowHeadersVisible = false;
            dgvICD.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvICD.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvICD.BackgroundColor = SystemColors.Window;
            // Columns are added by hand with AutoGenerateColumns off, so only these three fields
            // show, in this order, and the name gets the widest share of the width.
            dgvICD.Columns.Add(new DataGridViewTextBoxColumn { Name = "DIAGNOSIS_CODE", DataPropertyName = "DIAGNOSIS_CODE", HeaderText = "ICD编码", FillWeight = 60 });
            dgvICD.Columns.Add(new DataGridViewTextBoxColumn { Name = "DIAGNOSIS_NAME", DataPropertyName = "DIAGNOSIS_NAME", HeaderText = "疾病名称", FillWeight = 200 });
            dgvICD.Columns.Add(new DataGridViewTextBoxColumn { Name = "INPUT_CODE", DataPropertyName = "INPUT_CODE", HeaderText = "输入码", FillWeight = 60 });
            btnClose.Location = new Point(495, 426);
            btnClose.Size = new Size(75, 25);
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.Text = "关闭";
            btnClose.DialogResult = DialogResult.Cancel;
            ClientSize = new Size(580, 460);
            Controls.AddRange(new Control[] { lblQuery, txtQuery, lblCount, dgvICD, btnClose });
            CancelButton = btnClose;
            Text = "ICD-10编码查询";
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ActiveControl = txtQuery;
            Load += frmICD10Query_Load;
            ((System.ComponentModel.ISupportInitialize)dgvICD).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private void frmICD10Query_Load(object sender, EventArgs e)
        {
            // Rows come sorted by code, then by name. The whole dictionary is held in memory, so
            // filtering needs no further query.
            m_dict = DALUse.Query("select diagnosis_code, diagnosis_name, input_code from diagnosis_dict order by diagnosis_code, diagnosis_name").Tables[0];
            dgvICD.DataSource = m_dict.DefaultView;
            ApplyFilter();
        }

        private void ApplyFilter()
        {
            // The query's columns are code, name and input code in that order, which is the order
            // BuildFilter expects: the code and the input code match from their start, and the
            // name matches anywhere.
            m_dict.DefaultView.RowFilter = frmCodeInput.BuildFilter(m_dict, txtQuery.Text);
            // Counts the rows left after the filter, not the whole dictionary.
            lblCount.Text = "共 " + m_dict.DefaultView.Count + " 条";
        }

        private void txtQuery_TextChanged(object sender, EventArgs e)
        {
            ApplyFilter();
        }
    }
}
