/*
 * Loads the whole diagnosis dictionary table into memory once, binds the grid to that table's
 * DefaultView, and searches by changing the view's RowFilter instead of querying again. A search
 * first matches names and falls back to matching codes when no name matches. Ticking ckdSynchron
 * also keeps only rows whose SYNCHRON is 0. After a successful add, edit or delete, the table is
 * reloaded and the current search is reapplied, and the shared dictionaries are refreshed through
 * initEmrDict. Selecting a row copies its code and name into the text boxes under the grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using ELBEREX.EmrSysCom;
using ELBEREX.EmrSysDAL;
using ELBEREX.EmrSysUserCtl;

namespace ELBEREX.MRCATALOGWS
{
    /// <summary>
    /// 诊断字典维护类
    /// </summary>
    public partial class frmICD10Dict : Form
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmICD10Dict()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 文档加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmICD10Dict_Load(object sender, EventArgs e)
        {
            this.dgvICD10.RegisterExistHeaderColumn();
            this.fillRecord();

            
        }

        /// <summary>
        /// 记录填充
        /// </summary>
        private void fillRecord()
        {
            // Reads every DIAGNOSIS_DICT row, ordered by code and then name. If the query returns
            // no table, the previous table and grid binding stay in place. The count here is a
            // bare number, while searches write it as "共N条".
            DataSet objDataSet = new DataSet();

            string strSQL = "SELECT  * FROM DIAGNOSIS_DICT";

            strSQL += "  ORDER BY DIAGNOSIS_CODE,DIAGNOSIS_NAME ";
            objDataSet = DALUse.Query(strSQL);

            if (objDataSet.Tables.Count > 0)
            {
                // Replacing the table drops any RowFilter set on the old view, which is why every
                // caller that reloads runs btnSearch_Click afterwards.
                this.objDataTableDict = objDataSet.Tables[0];
                this.dgvICD10.DataSource = this.objDataTableDict.DefaultView;

                this.lblTotal.Text = this.objDataTableDict.Rows.Count.ToString();
            }

        }

        /// <summary>
        /// 诊断DataTable
        /// </summary>
        private DataTable objDataTableDict = new DataTable();

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void txtInput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (this.ckdSynchron.Checked == true)
                {
                    // RowCount reflects the filtered view as soon as RowFilter is set, so a zero
                    // count right after the name filter switches to the code filter. For example,
                    // "A01" matching no names but some codes leaves the code filter in place.
                    // EscapeLike is applied to the typed text before it goes into the filter
                    // expression.
                    this.objDataTableDict.DefaultView.RowFilter = "DIAGNOSIS_NAME like '%" + frmCodeInput.EscapeLike(this.txtInput.Text) + "%' and SYNCHRON=0 ";
                    if (this.dgvICD10.RowCount==0)
                        this.objDataTableDict.DefaultView.RowFilter = "DIAGNOSIS_CODE like '%" + frmCodeInput.EscapeLike(this.txtInput.Text) + "%' and SYNCHRON=0 ";
                    this.lblTotal.Text = "共"+this.dgvICD10.RowCount.ToString()+"条";
                }
                else
                {
                    this.objDataTableDict.DefaultView.RowFilter = "DIAGNOSIS_NAME like '%" + frmCodeInput.EscapeLike(this.txtInput.Text) + "%'";
                    if (this.dgvICD10.RowCount == 0)
                        this.objDataTableDict.DefaultView.RowFilter = "DIAGNOSIS_CODE like '%" + frmCodeInput.EscapeLike(this.txtInput.Text) + "%'";
                    this.lblTotal.Text = "共" + this.dgvICD10.RowCount.ToString() + "条";
                }

            }
        }

        /// <summary>
        /// Repeats the Enter-key search logic, and also serves to reapply the txtInput filter to a
        /// freshly loaded table after add, edit or delete.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (this.ckdSynchron.Checked == true)
            {
                this.objDataTableDict.DefaultView.RowFilter = "DIAGNOSIS_NAME like '%" + frmCodeInput.EscapeLike(this.txtInput.Text) + "%' and SYNCHRON=0 ";
                if (this.dgvICD10.RowCount == 0)
                    this.objDataTableDict.DefaultView.RowFilter = "DIAGNOSIS_CODE like '%" + frmCodeInput.EscapeLike(this.txtInput.Text) + "%' and SYNCHRON=0 ";
                this.lblTotal.Text = "共" + this.dgvICD10.RowCount.ToString() + "条";

            }
            else
            {
                this.objDataTableDict.DefaultView.RowFilter = "DIAGNOSIS_NAME like '%" + frmCodeInput.EscapeLike(this.txtInput.Text) + "%' ";
                if (this.dgvICD10.RowCount == 0)
                    this.objDataTableDict.DefaultView.RowFilter = "DIAGNOSIS_CODE like '%" + frmCodeInput.EscapeLike(this.txtInput.Text) + "%' ";
                this.lblTotal.Text = "共" + this.dgvICD10.RowCount.ToString() + "条";
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            frmICD10DictEdit objfrmICD10DictEdit = new frmICD10DictEdit();

            // Only an OK result reloads the table and reapplies the search. Cancelling leaves the
            // grid as it was.
            if (objfrmICD10DictEdit.ShowDialog() == DialogResult.OK)
            {
                this.fillRecord();
                this.btnSearch_Click(sender, e);
                ELBEREX.EmrSysCom.EMRSysDictDAL.initEmrDict();
            }
            // Closing a dialog shown modally does not dispose it.
            objfrmICD10DictEdit.Dispose();
        }

        private void dgvICD10_SelectionChanged(object sender, EventArgs e)
        {
            if (this.dgvICD10.SelectedRows.Count > 0)
            {
               
                // With FullRowSelect, the first selected row is the whole row the user clicked or
                // moved to.
                DataGridViewRow objrow = this.dgvICD10.SelectedRows[0];

                this.txtCode.Text = objrow.Cells["DIAGNOSIS_CODE"].Value.ToString();
                this.txtName.Text = objrow.Cells["DIAGNOSIS_NAME"].Value.ToString();

            }
        }

        /// <summary>
        /// Paints a flag column's check box ticked for a stored 1 and empty for 0 (Mono ticks a check-box cell only for a bool
        /// value, and the flags stay integers for the code that reads them). frmOperationDict's grid uses it too.
        /// </summary>
        internal static void PaintFlagCell(object sender, DataGridViewCellPaintingEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            // Header cells (index -1), non-check-box columns and cells already holding a bool are
            // left to the grid's normal painting.
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !(grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) || e.Value is bool)
                return;
            // Paints background, border and selection but not the content, so the grid's own glyph
            // is not drawn under the custom one.
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
            // Centres a 13-pixel box in the cell. For a 40-wide cell the X offset is (40-13)/2 =
            // 13. Any value other than the text "1", including "0" or an empty value, draws
            // unchecked.
            CheckBoxRenderer.DrawCheckBox(e.Graphics, new System.Drawing.Point(e.CellBounds.X + (e.CellBounds.Width - 13) / 2, e.CellBounds.Y + (e.CellBounds.Height - 13) / 2),
                Convert.ToString(e.Value) == "1" ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
            // Marking the event handled stops the grid from painting this cell again over the
            // drawn box.
            e.Handled = true;
        }

        private void dgvICD10_DoubleClick(object sender, EventArgs e)
        {
            if (this.dgvICD10.SelectedRows.Count > 0)
            {
                DataGridViewRow objrow = this.dgvICD10.SelectedRows[0];

                frmICD10DictEdit objfrmICD10DictEdit = new frmICD10DictEdit();

                // CONFIRMED_INDICATOR is passed as an integer parsed from the cell's text, while
                // the other three fields are passed as strings.
                objfrmICD10DictEdit.setDiagnosisItem(objrow.Cells["DIAGNOSIS_CODE"].Value.ToString(), objrow.Cells["DIAGNOSIS_NAME"].Value.ToString(),
                    objrow.Cells["INPUT_CODE"].Value.ToString(), Convert.ToInt32(objrow.Cells["CONFIRMED_INDICATOR"].Value.ToString()));

                if (objfrmICD10DictEdit.ShowDialog() == DialogResult.OK)
                {
                    // After an edit the table is reloaded, the current search is reapplied and the
                    // shared dictionaries are refreshed.
                    this.fillRecord();
                    this.btnSearch_Click(sender, e);
                    ELBEREX.EmrSysCom.EMRSysDictDAL.initEmrDict();
                }
                objfrmICD10DictEdit.Dispose();
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (this.dgvICD10.SelectedRows.Count > 0)
            {
                DataGridViewRow objrow = this.dgvICD10.SelectedRows[0];
                // A blank STD_INDICATOR skips the check. Any value above 0 blocks the delete
                // before the user is asked to confirm.
                if (objrow.Cells["STD_INDICATOR"].Value.ToString().Trim() != "")
                {
                    if (Convert.ToInt32(objrow.Cells["STD_INDICATOR"].Value.ToString()) > 0)
                    {
                        MessageBox.Show("标准诊断不能删除!", "提示信息");
                        return;
                    }
                }
                if (MessageBox.Show("是否删除选中的诊断?", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

                string strSQL;
                string strDIAGNOSIS_CODE = objrow.Cells["DIAGNOSIS_CODE"].Value.ToString();
                string strDIAGNOSIS_NAME = objrow.Cells["DIAGNOSIS_NAME"].Value.ToString();

                // The row is matched on both code and name, with single quotes doubled so the
                // values stay inside their SQL string literals.
                strSQL="DELETE FROM DIAGNOSIS_DICT WHERE DIAGNOSIS_CODE='"  + strDIAGNOSIS_CODE.Replace("'", "''") 
                        + "' AND DIAGNOSIS_NAME='" + strDIAGNOSIS_NAME.Replace("'", "''") + "'";

                // The log entry is written only when the delete affected at least one row. It
                // stores the delete statement itself, with its quotes doubled again so it fits
                // inside the inserted literal, and it is stamped with the server's current time
                // and the current user ID.
                if(DALUse.ExecuteSql(strSQL)>0)
                {
                    string oper_sql;
                    oper_sql = "insert into dict_operate_log(dict_type,oper_sql,oper_type,OPER_DATE,OPER_USER) values(0,'" + strSQL.Replace("'","''") + "',0," + DBCustomFunctionUse.ServerNowFunctionName() + ",'" + ELBEREX.EmrSysCom.EmrSysPubVar.getUserID() + "')";
                    DALUse.ExecuteSql(oper_sql);
                    this.fillRecord();
                    this.btnSearch_Click(sender, e);
                }

                // Runs after any confirmed delete, whether or not a row was actually removed.
                ELBEREX.EmrSysCom.EMRSysDictDAL.initEmrDict();
            }
        }
    }
}
