/*
 * Maintains the OPERATION_DICT table through a read-only grid. The whole table is loaded into one
 * DataTable and searched in memory through its DefaultView row filter. New and edited entries go
 * through a modal edit dialog, while deletion runs SQL here and writes a log row. After each
 * change that succeeds, the table is reloaded, the current search is reapplied because the reload
 * replaces the filtered table, and the shared dictionaries are reinitialised through
 * EMRSysDictDAL.initEmrDict.
 */
namespace ELBEREX.MRCATALOGWS
{
    using ELBEREX.EmrSysCom;
    using ELBEREX.EmrSysDAL;
    using ELBEREX.EmrSysReport;
    using ELBEREX.EmrSysUserCtl;
    using ELBEREX.MedReportWS;
    using ELBEREX.MRQCWS;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class frmOperationDict : Form
    {
        private Button btnDel;
        private Button btnNew;
        private TextBox txtName;
        private TextBox txtCode;
        private Label lblTotal;
        private Label label2;
        private TextBox txtInput;
        private Button btnSearch;
        private CCEMRDataGridView dgvICD10;
        /// <summary>
        /// fillRecord replaces this whole table. The grid is bound to its DefaultView, so setting
        /// RowFilter changes the visible rows and RowCount at once.
        /// </summary>
        private DataTable objDataTableDict = new DataTable();
        private DevExpress.XtraEditors.CheckEdit ckdSynchron;
        private DataGridViewTextBoxColumn OPERATION_CODE;
        private DataGridViewTextBoxColumn OPERATION_NAME;
        private DataGridViewCheckBoxColumn STD_INDICATOR;
        private DataGridViewTextBoxColumn INPUT_CODE;
        private DataGridViewCheckBoxColumn CONFIRMED_INDICATOR;
        private DataGridViewCheckBoxColumn SYNCHRON;
        private IContainer components = null;

        public frmOperationDict()
        {
            this.InitializeComponent();
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (this.dgvICD10.SelectedRows.Count > 0)
            {
                string strSQL;
                DataGridViewRow row = this.dgvICD10.SelectedRows[0];
                // A blank flag or zero allows deletion, and a DBNull cell reads as blank. Any
                // positive value blocks it, and non-numeric text makes Convert.ToInt32 throw.
                if ((row.Cells["STD_INDICATOR"].Value.ToString().Trim() != "") && (Convert.ToInt32(row.Cells["STD_INDICATOR"].Value.ToString()) > 0))
                {
                    MessageBox.Show("标准诊断不能删除!", "提示信息");
                }
                else
                {
                    if (MessageBox.Show("是否删除选中的诊断?", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                    string code = row.Cells["OPERATION_CODE"].Value.ToString();
                    string name = row.Cells["OPERATION_NAME"].Value.ToString();
                    // The row is matched by both code and name. Single quotes in each value are
                    // doubled so the text stays inside its SQL literal.
                    strSQL = "DELETE FROM OPERATION_DICT WHERE OPERATION_CODE='" + code.Replace("'", "''") + "' AND OPERATION_NAME='" + name.Replace("'", "''") + "'";
                    if (DALUse.ExecuteSql(strSQL) > 0)
                    {
                        // Only a delete that affected rows is logged. The row stores the full
                        // statement as text with its quotes doubled again, the fixed values 1 and
                        // 0 for dict_type and oper_type, the server's current time and the user
                        // ID.
                        string strLogSQL = "insert into dict_operate_log(dict_type,oper_sql,oper_type,OPER_DATE,OPER_USER) values(1,'" + strSQL.Replace("'", "''") + "',0," + DBCustomFunctionUse.ServerNowFunctionName() + ",'" + EmrSysPubVar.getUserID().Replace("'", "''") + "')";
                        DALUse.ExecuteSql(strLogSQL);
                        // fillRecord swaps in a new DataTable with no filter, so the search is
                        // rerun to restore the filtered view and its count label.
                        this.fillRecord();
                        this.btnSearch_Click(sender, e);
                    }
                    // This runs even when the delete affected no rows.
                    EMRSysDictDAL.initEmrDict();
                }
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            frmICD10DictEdit edit = new frmICD10DictEdit();
            // Set before ShowDialog with the same value as the double-click edit path.
            edit.m_ICDFlag = 1;
            if (edit.ShowDialog() == DialogResult.OK)
            {
                this.fillRecord();
                this.btnSearch_Click(sender, e);
                EMRSysDictDAL.initEmrDict();
            }
            // Closing a dialog shown modally does not dispose it.
            edit.Dispose();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (this.ckdSynchron.Checked)
            {
                // The name filter is tried first; only when it leaves the grid empty is the code
                // filter applied instead, so a text matching both fields shows name hits only.
                // The text is escaped for a quoted LIKE literal: quotes doubled, [ ] * % bracketed.
                this.objDataTableDict.DefaultView.RowFilter = "OPERATION_NAME like '%" + frmCodeInput.EscapeLike(this.txtInput.Text) + "%' and SYNCHRON=0 ";
                // RowCount already reflects the name filter here because the grid shows the
                // DefaultView.
                if (this.dgvICD10.RowCount == 0)
                {
                    this.objDataTableDict.DefaultView.RowFilter = "OPERATION_CODE like '%" + frmCodeInput.EscapeLike(this.txtInput.Text) + "%' and SYNCHRON=0 ";
                }
                // For example, 12 matching rows give the label text 共12条.
                this.lblTotal.Text = "共" + this.dgvICD10.RowCount.ToString() + "条";
            }
            else
            {
                this.objDataTableDict.DefaultView.RowFilter = "OPERATION_NAME like '%" + frmCodeInput.EscapeLike(this.txtInput.Text) + "%'";
                if (this.dgvICD10.RowCount == 0)
                {
                    this.objDataTableDict.DefaultView.RowFilter = "OPERATION_CODE like '%" + frmCodeInput.EscapeLike(this.txtInput.Text) + "%'";
                }
                this.lblTotal.Text = "共" + this.dgvICD10.RowCount.ToString() + "条";
            }
        }

        private void dgvICD10_DoubleClick(object sender, EventArgs e)
        {
            if (this.dgvICD10.SelectedRows.Count > 0)
            {
                DataGridViewRow row = this.dgvICD10.SelectedRows[0];
                frmICD10DictEdit edit = new frmICD10DictEdit();
                edit.m_ICDFlag = 1;
                // The confirmed flag is passed as an integer, so a blank cell would make
                // Convert.ToInt32 throw.
                edit.setDiagnosisItem(row.Cells["OPERATION_CODE"].Value.ToString(), row.Cells["OPERATION_NAME"].Value.ToString(), row.Cells["INPUT_CODE"].Value.ToString(), Convert.ToInt32(row.Cells["CONFIRMED_INDICATOR"].Value.ToString()));
                if (edit.ShowDialog() == DialogResult.OK)
                {
                    // As after new and delete, the shared dictionaries are reloaded too.
                    this.fillRecord();
                    this.btnSearch_Click(sender, e);
                    EMRSysDictDAL.initEmrDict();
                }
                edit.Dispose();
            }
        }

        private void dgvICD10_SelectionChanged(object sender, EventArgs e)
        {
            if (this.dgvICD10.SelectedRows.Count > 0)
            {
                // Mirrors the selected row's code and name into the two text boxes under the grid.
                DataGridViewRow row = this.dgvICD10.SelectedRows[0];
                this.txtCode.Text = row.Cells["OPERATION_CODE"].Value.ToString();
                this.txtName.Text = row.Cells["OPERATION_NAME"].Value.ToString();
            }
        }

        private void fillRecord()
        {
            DataSet ds = new DataSet();
            string sql = "SELECT  * FROM OPERATION_DICT";
            sql = sql + "  ORDER BY OPERATION_CODE,OPERATION_NAME ";
            ds = DALUse.Query(sql);
            // If the query returns no table, the previous table, binding and label stay as they
            // are.
            if (ds.Tables.Count > 0)
            {
                this.objDataTableDict = ds.Tables[0];
                this.dgvICD10.DataSource = this.objDataTableDict.DefaultView;
                // Unlike the search, this shows the bare total of all rows without the 共…条
                // wording.
                this.lblTotal.Text = this.objDataTableDict.Rows.Count.ToString();
            }
        }

        private void frmOperationDict_Load(object sender, EventArgs e)
        {
            this.dgvICD10.RegisterExistHeaderColumn();
            // Data is loaded once on opening. Until then the grid has no data source and the field
            // holds an empty table.
            this.fillRecord();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Grid columns fill only from query fields whose names match their DataPropertyName. The
        /// check-box columns map the strings "1" and "0" to checked and unchecked, and cell
        /// painting is delegated to frmICD10Dict.PaintFlagCell. When checked, the ckdSynchron box
        /// limits searches to rows whose SYNCHRON is 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnDel = new Button();
            this.btnNew = new Button();
            this.txtName = new TextBox();
            this.txtCode = new TextBox();
            this.lblTotal = new Label();
            this.label2 = new Label();
            this.txtInput = new TextBox();
            this.btnSearch = new Button();
            this.dgvICD10 = new CCEMRDataGridView();
            this.ckdSynchron = new DevExpress.XtraEditors.CheckEdit();
            this.OPERATION_CODE = new DataGridViewTextBoxColumn();
            this.OPERATION_NAME = new DataGridViewTextBoxColumn();
            this.STD_INDICATOR = new DataGridViewCheckBoxColumn();
            this.INPUT_CODE = new DataGridViewTextBoxColumn();
            this.CONFIRMED_INDICATOR = new DataGridViewCheckBoxColumn();
            this.SYNCHRON = new DataGridViewCheckBoxColumn();
            ((ISupportInitialize)this.dgvICD10).BeginInit();
            ((ISupportInitialize)this.ckdSynchron.Properties).BeginInit();
            base.SuspendLayout();
            this.btnDel.Location = new Point(0x1a9, 12);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new Size(60, 0x17);
            this.btnDel.TabIndex = 0x1a;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new EventHandler(this.btnDel_Click);
            this.btnNew.Location = new Point(0x167, 12);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new Size(60, 0x17);
            this.btnNew.TabIndex = 0x19;
            this.btnNew.Text = "新增";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            this.txtName.ForeColor = Color.Blue;
            this.txtName.Location = new Point(0x69, 0x1b1);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(0x109, 0x15);
            this.txtName.TabIndex = 0x18;
            this.txtCode.ForeColor = Color.Blue;
            this.txtCode.Location = new Point(3, 0x1b1);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new Size(100, 0x15);
            this.txtCode.TabIndex = 0x16;
            this.lblTotal.AutoSize = true;
            this.lblTotal.ForeColor = Color.Blue;
            this.lblTotal.Location = new Point(0x18c, 0x1b4);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new Size(0x29, 12);
            this.lblTotal.TabIndex = 0x17;
            this.lblTotal.Text = "label1";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(1, 0x11);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x47, 12);
            this.label2.TabIndex = 0x13;
            this.label2.Text = "编码或名称:";
            this.txtInput.Location = new Point(0x4e, 12);
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new Size(0x8e, 0x15);
            this.txtInput.TabIndex = 20;
            this.btnSearch.Location = new Point(0xe2, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(0x38, 0x17);
            this.btnSearch.TabIndex = 0x15;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.dgvICD10.AllowUserToAddRows = false;
            this.dgvICD10.AllowUserToDeleteRows = false;
            this.dgvICD10.AllowUserToResizeRows = false;
            DataGridViewColumnCollection columns = this.dgvICD10.Columns;
            DataGridViewColumn[] dataGridViewColumns = new DataGridViewColumn[] { this.OPERATION_CODE, this.OPERATION_NAME, this.STD_INDICATOR, this.INPUT_CODE, this.CONFIRMED_INDICATOR, this.SYNCHRON };
            columns.AddRange(dataGridViewColumns);
            this.dgvICD10.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvICD10.BackgroundColor = SystemColors.Info;
            this.dgvICD10.ColumnHeadersHeight = 0x20;
            this.dgvICD10.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvICD10.Location = new Point(3, 0x29);
            this.dgvICD10.Name = "dgvICD10";
            this.dgvICD10.ReadOnly = true;
            this.dgvICD10.RowHeadersVisible = false;
            this.dgvICD10.RowTemplate.Height = 0x17;
            this.dgvICD10.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvICD10.Size = new Size(0x1e9, 0x181);
            this.dgvICD10.TabIndex = 0x12;
            this.dgvICD10.DoubleClick += new EventHandler(this.dgvICD10_DoubleClick);
            this.dgvICD10.CellPainting += new DataGridViewCellPaintingEventHandler(frmICD10Dict.PaintFlagCell);
            this.dgvICD10.SelectionChanged += new EventHandler(this.dgvICD10_SelectionChanged);
            this.ckdSynchron.Location = new Point(0x120, 12);
            this.ckdSynchron.Name = "ckdSynchron";
            this.ckdSynchron.Properties.Caption = "新增";
            this.ckdSynchron.Size = new Size(0x34, 0x13);
            this.ckdSynchron.TabIndex = 0x1b;
            this.OPERATION_CODE.DataPropertyName = "OPERATION_CODE";
            this.OPERATION_CODE.HeaderText = "手术编码";
            this.OPERATION_CODE.Name = "OPERATION_CODE";
            this.OPERATION_CODE.ReadOnly = true;
            this.OPERATION_CODE.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.OPERATION_CODE.Width = 0x55;
            this.OPERATION_NAME.DataPropertyName = "OPERATION_NAME";
            this.OPERATION_NAME.HeaderText = "诊断名称";
            this.OPERATION_NAME.Name = "OPERATION_NAME";
            this.OPERATION_NAME.ReadOnly = true;
            this.OPERATION_NAME.Width = 160;
            this.STD_INDICATOR.DataPropertyName = "STD_INDICATOR";
            this.STD_INDICATOR.FalseValue = "0";
            this.STD_INDICATOR.HeaderText = "标准标志";
            this.STD_INDICATOR.Name = "STD_INDICATOR";
            this.STD_INDICATOR.ReadOnly = true;
            this.STD_INDICATOR.Resizable = DataGridViewTriState.True;
            this.STD_INDICATOR.TrueValue = "1";
            this.STD_INDICATOR.Width = 40;
            this.INPUT_CODE.DataPropertyName = "INPUT_CODE";
            this.INPUT_CODE.HeaderText = "输入码";
            this.INPUT_CODE.Name = "INPUT_CODE";
            this.INPUT_CODE.ReadOnly = true;
            this.CONFIRMED_INDICATOR.DataPropertyName = "CONFIRMED_INDICATOR";
            this.CONFIRMED_INDICATOR.FalseValue = "0";
            this.CONFIRMED_INDICATOR.HeaderText = "确诊标志";
            this.CONFIRMED_INDICATOR.Name = "CONFIRMED_INDICATOR";
            this.CONFIRMED_INDICATOR.ReadOnly = true;
            this.CONFIRMED_INDICATOR.Resizable = DataGridViewTriState.True;
            this.CONFIRMED_INDICATOR.TrueValue = "1";
            this.CONFIRMED_INDICATOR.Width = 40;
            this.SYNCHRON.DataPropertyName = "SYNCHRON";
            this.SYNCHRON.FalseValue = "0";
            this.SYNCHRON.HeaderText = "同步标志";
            this.SYNCHRON.Name = "SYNCHRON";
            this.SYNCHRON.ReadOnly = true;
            this.SYNCHRON.TrueValue = "1";
            this.SYNCHRON.Width = 40;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1f1, 0x1ce);
            base.Controls.Add(this.ckdSynchron);
            base.Controls.Add(this.btnDel);
            base.Controls.Add(this.btnNew);
            base.Controls.Add(this.txtName);
            base.Controls.Add(this.txtCode);
            base.Controls.Add(this.lblTotal);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.txtInput);
            base.Controls.Add(this.btnSearch);
            base.Controls.Add(this.dgvICD10);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmOperationDict";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "手术编码字典维护";
            base.Load += new EventHandler(this.frmOperationDict_Load);
            ((ISupportInitialize)this.dgvICD10).EndInit();
            ((ISupportInitialize)this.ckdSynchron.Properties).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
