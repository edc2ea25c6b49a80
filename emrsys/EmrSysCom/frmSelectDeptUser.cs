/*
 * Lets the user pick one user, optionally limited to one department. On load, the department list
 * gets an extra first row with an empty code. Choosing a department queries the users again, while
 * typing only filters the loaded users in memory through frmCodeInput.BuildFilter. OK, Enter or a
 * double-click sets DialogResult only when a row is current; the FormClosing handler then copies
 * that row's id and name into the public fields.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ELBEREX.EmrSysDAL;
using Npgsql;

namespace ELBEREX.EmrSysCom
{
    /// <summary>
    /// Modal user picker: lists USERS, all of them or those of one department (USER_DEPT), narrowed by a typed user id or
    /// name. After OK, m_strName holds the user's name and m_strDBUser the user id.
    /// </summary>
    public class frmSelectDeptUser : Form
    {
        private Label lblDept;
        private ComboBox cmbDept;
        private Label lblInput;
        private TextBox txtInput;
        private DataGridView dgvUser;
        private Button btnOK;
        private Button btnCancel;
        private DataTable m_users = new DataTable();

        /// <summary>The picked user's name (USERS.USER_NAME); "" until the dialog closes with OK.</summary>
        public string m_strName = "";
        /// <summary>The picked user's id (USERS.USER_ID), the database user; "" until the dialog closes with OK.</summary>
        public string m_strDBUser = "";

        public frmSelectDeptUser()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lblDept = new Label();
            cmbDept = new ComboBox();
            lblInput = new Label();
            txtInput = new TextBox();
            dgvUser = new DataGridView();
            btnOK = new Button();
            btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvUser).BeginInit();
            SuspendLayout();
            lblDept.AutoSize = true;
            lblDept.Location = new Point(10, 13);
            lblDept.Text = "科室:";
            cmbDept.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDept.Location = new Point(55, 10);
            cmbDept.Size = new Size(150, 20);
            lblInput.AutoSize = true;
            lblInput.Location = new Point(215, 13);
            lblInput.Text = "输入:";
            txtInput.Location = new Point(255, 10);
            txtInput.Size = new Size(125, 21);
            txtInput.TextChanged += txtInput_TextChanged;
            dgvUser.Location = new Point(10, 38);
            dgvUser.Size = new Size(370, 300);
            dgvUser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvUser.AutoGenerateColumns = false;
            dgvUser.ReadOnly = true;
            dgvUser.AllowUserToAddRows = false;
            dgvUser.AllowUserToDeleteRows = false;
            dgvUser.AllowUserToResizeRows = false;
            dgvUser.RowHeadersVisible = false;
            dgvUser.MultiSelect = false;
            dgvUser.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvUser.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvUser.BackgroundColor = SystemColors.Window;
            dgvUser.Columns.Add(new DataGridViewTextBoxColumn { Name = "USER_ID", DataPropertyName = "USER_ID", HeaderText = "用户名" });
            dgvUser.Columns.Add(new DataGridViewTextBoxColumn { Name = "USER_NAME", DataPropertyName = "USER_NAME", HeaderText = "姓名" });
            dgvUser.CellDoubleClick += dgvUser_CellDoubleClick;
            btnOK.Location = new Point(224, 346);
            btnOK.Size = new Size(75, 25);
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Text = "确定";
            btnOK.Click += btnOK_Click;
            btnCancel.Location = new Point(305, 346);
            btnCancel.Size = new Size(75, 25);
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            ClientSize = new Size(390, 380);
            Controls.AddRange(new Control[] { lblDept, cmbDept, lblInput, txtInput, dgvUser, btnOK, btnCancel });
            CancelButton = btnCancel;
            Text = "用户选择";
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ActiveControl = txtInput;
            Load += frmSelectDeptUser_Load;
            FormClosing += frmSelectDeptUser_FormClosing;
            ((System.ComponentModel.ISupportInitialize)dgvUser).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private void frmSelectDeptUser_Load(object sender, EventArgs e)
        {
            DataTable depts = DALUse.Query("select dept_code, dept_name from dept_dict order by dept_code").Tables[0];
            DataRow all = depts.NewRow();
            all["dept_code"] = "";
            all["dept_name"] = "全部科室";
            // The added row's empty code stands for all departments, because LoadUsers adds no
            // department condition for it.
            depts.Rows.InsertAt(all, 0);
            cmbDept.DisplayMember = "dept_name";
            cmbDept.ValueMember = "dept_code";
            cmbDept.DataSource = depts;
            cmbDept.SelectedIndex = 0;
            // Hooked only after the data source and index are set, so binding the combo box does
            // not start user queries ahead of the LoadUsers call below.
            cmbDept.SelectedIndexChanged += cmbDept_SelectedIndexChanged;
            LoadUsers();
        }

        /// <summary>Lists the users of the chosen department (all users for 全部科室).</summary>
        private void LoadUsers()
        {
            string dept = cmbDept.SelectedValue == null ? "" : cmbDept.SelectedValue.ToString();
            string sql = "select u.user_id, u.user_name from users u";
            if (dept.Length > 0)
            {
                // Keeps the users linked to the department through USER_DEPT; with exists, a user
                // who has several matching links still shows once.
                sql += " where exists (select 1 from user_dept d where d.user_id = u.user_id and d.user_dept = @dept)";
            }
            sql += " order by u.user_id";
            m_users = DALUse.Query(sql, new NpgsqlParameter("dept", dept)).Tables[0];
            dgvUser.DataSource = m_users.DefaultView;
            // Applies the text already typed to the newly loaded users.
            ApplyFilter();
        }

        private void ApplyFilter()
        {
            // The query returns two columns, so the filter matches user ids from their start and
            // names anywhere.
            m_users.DefaultView.RowFilter = frmCodeInput.BuildFilter(m_users, txtInput.Text);
            if (dgvUser.Rows.Count > 0)
            {
                dgvUser.CurrentCell = dgvUser.Rows[0].Cells[0];
                dgvUser.Rows[0].Selected = true;
            }
        }

        private void cmbDept_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadUsers();
        }

        private void txtInput_TextChanged(object sender, EventArgs e)
        {
            ApplyFilter();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (dgvUser.CurrentRow == null) return;
            DialogResult = DialogResult.OK;
        }

        private void dgvUser_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            dgvUser.CurrentCell = dgvUser.Rows[e.RowIndex].Cells[0];
            btnOK_Click(sender, e);
        }

        /// <summary>Enter picks the current user.</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // While the department list is dropped down, Enter goes to the combo box instead of
            // picking.
            if (keyData == Keys.Enter && !cmbDept.DroppedDown)
            {
                btnOK_Click(this, EventArgs.Empty);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void frmSelectDeptUser_FormClosing(object sender, FormClosingEventArgs e)
        {
            // On a cancel, both fields keep their earlier values.
            if (DialogResult != DialogResult.OK || dgvUser.CurrentRow == null) return;
            DataRowView row = dgvUser.CurrentRow.DataBoundItem as DataRowView;
            if (row == null) return;
            m_strDBUser = row["user_id"].ToString();
            m_strName = row["user_name"].ToString();
        }
    }
}
