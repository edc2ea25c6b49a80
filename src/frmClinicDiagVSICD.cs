/*
 * Maps ICD dictionary codes to clinic diagnosis names in a three-tab form. On the first tab, the
 * ICD list on the left is chosen by a combo and narrowed by a text filter. Focusing an ICD row
 * loads its emr_clinic_diagnosis rows into an editable grid, which is saved, added to or deleted
 * through its buttons. Pending edits are tracked per row by helper columns and for the form by
 * m_EditedCount and m_IsDataChanged, which the focus change and closing handlers check before data
 * is replaced or lost. The second tab is a read-only lookup in either direction. The third
 * confirms rows from emr_doct_clinic_diagnosis and is shown only when a menu permission query
 * finds a match.
 */
namespace ELBEREX.MRCATALOGWS
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTab;
    using ELBEREX.EmrSysCom;
    using ELBEREX.EmrSysDAL;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmClinicDiagVSICD : Form
    {
        //页面状态信息提示
        private const string strAllICD = "系统当前所有ICD编码数据条数为：";
        /// <summary>
        /// Status prefixes for lblCtrlEditorInfo, one per combo index 0 to 2 (this line and the two
        /// around it); each is followed by the ICD grid's row count after the list is reloaded.
        /// </summary>
        private const string strDoneICD = "系统当前已经做过临床诊断对照的ICD编码数据条数为：";
        private const string strUndoICD = "系统当前还未做过临床诊断对照的ICD数据条数为：";

        /// <summary>
        /// Prefixes for the lookup tab: the first two head lblCtrlInfo1 with the source row count,
        /// and the last two head lblCtrlInfo2 with the destination row count for each direction.
        /// </summary>
        private const string strSelectorAllICD = "目前系统中存在ICD数据条数为：";
        private const string strSelectorAllCD = "系统中存在的临床诊断数据条数为：";
        private const string strSelectorICDToCD = "与当前ICD编码对应的临床诊断数据条数为：";
        private const string strSelectorCDToICD = "与当前临床诊断对应的ICD编码数据条数为：";

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Backing table of the ICD grid, replaced on each combo change; the filter box sets
        /// RowFilter on its DefaultView and does nothing while this is still null.
        /// </summary>
        private DataTable dtICD = null;
        /// <summary>
        /// Mappings of the current ICD code plus the helper columns ISNEW, ISEDITED and
        /// ORIGINAL_CLINIC_DIAGNOSIS_NAME that the save and delete handlers read; each load
        /// replaces it, dropping any unsaved helper state.
        /// </summary>
        private DataTable dtClinicDiag = null;
        /// <summary>
        /// Editable table of the confirm tab; the grid writes the user's name changes and checkbox
        /// state into it.
        /// </summary>
        private DataTable dtDocClinicDiag = null;
        /// <summary>
        /// Second result of the same query, never bound to a grid, so row i still holds the name as
        /// stored; the confirm handler pairs rows by index and removes from both tables together to
        /// keep them aligned.
        /// </summary>
        private DataTable dtDocClinicDiag_Basic = null;
        /// <summary>
        /// Raised by one for each accepted cell change in the mapping grid, not once per row, so
        /// three cell edits on one row give 3; any value of 1 or more means edits are pending.
        /// </summary>
        private int m_EditedCount = 0;
        /// <summary>
        /// Read only by the closing handler to decide whether to offer a save.
        /// </summary>
        private bool m_IsDataChanged = false;

        //数据集源表及其集件
        private DataTable dtSource = null;
        /// <summary>
        /// dtSource stays null until the lookup tab is first shown, and the tab handler uses that
        /// null to load it once; dtDestination is rebuilt on every source row focus.
        /// </summary>
        private DataTable dtDestination = null;

        private XtraTabControl xtraTabControl1;
        private XtraTabPage xtraTabPage2;
        private XtraTabPage xtraTabPage1;
        private GroupControl groupControl2;
        private GroupControl groupControl1;
        private GridControl gridCtrlICD;
        private GridView gridViewICD;
        private PanelControl panelControl1;
        private PanelControl panelControl2;
        private TextEdit textEditICDFilter;
        private RadioButton rBtnICDName;
        private RadioButton rBtnICDCode;
        private LabelControl labelControl1;
        private SimpleButton sBtnDelete;
        private SimpleButton sBtnAddNewRow;
        private SimpleButton ssBtnSave;
        private LabelControl lblCtrlICDCode;
        private ComboBox comboBoxICDSelector;
        private GridColumn DIAGNOSIS_CODE;
        private GridColumn DIAGNOSIS_NAME;
        private GridColumn INPUT_CODE;
        private RadioButton rBtnICDInput;
        private GridControl gridControlClinicDiag;
        private GridView gridViewClinicDiag;
        private GridColumn CLINIC_DIAGNOSIS_NAME;
        private GridColumn DIAGNOSIS_CODE1;
        private GridColumn INPUT_CODE1;
        private GridColumn ISNEW;
        private GridColumn ISEDITED;
        private GridColumn ORIGINAL_CLINIC_DIAGNOSIS_NAME;
        private PanelControl panelControl3;
        private LabelControl labelControlInfo;
        private PanelControl panelControl4;
        private RadioButton rBtnClinicDiagToICD;
        private RadioButton rBtnICDToClinicDiag;
        private SplitterControl splitterControl2;
        private GroupControl groupCtrlSource;
        private PanelControl panelControl7;
        private GroupControl groupCtrlDestination;
        private SplitterControl splitterControl1;
        private GridControl gridControlSource;
        private GridView gridViewSource;
        private PanelControl panelControl5;
        private GridControl gridControlDestination;
        private GridView gridViewDestination;
        private GridColumn CODE1;
        private GridColumn NAME1;
        private GridColumn INPUT1;
        private GridColumn CODE;
        private GridColumn NAME;
        private GridColumn INPUT;
        private TextEdit textEditSeletorFilter;
        private RadioButton rBtnInput;
        private RadioButton rBtnName;
        private RadioButton rBtnCode;

        private LabelControl lblCtrlInfo2;

        private LabelControl lblCtrlInfo1;
        private LabelControl lblCtrlEditorInfo;

        private XtraTabPage xtraTabPage3;
        private GroupControl groupControl3;
        private GridControl gcDocDiagnosis;
        private GridView gvDocDiagnosis;
        private GridView gridView2;
        private SimpleButton ssbtDiagnosis;
        private GridColumn DOC_DIAGNOSIS_NAME;
        private GridColumn DOC_DIAGNOSIS_CODE;
        private GridColumn DOC_DIAGNOSIS_INPUT;
        private GridColumn DIAG_VALIDATE;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private PanelControl panelControl6;

        public frmClinicDiagVSICD()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. a'b
        /// becomes a''b; null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// The code label shows the placeholder only while no edits are pending; else it keeps the
        /// code of the unsaved rows, so the row change that the new list brings asks to save them.
        /// </summary>
        private void comboBoxICDSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strSql = string.Empty;

            // Index 0 lists every dictionary row, 1 only codes with at least one mapping, and 2
            // only codes with none. RowCount is read after binding, and a new table's view starts
            // with no RowFilter, so the count covers the whole query result even if the filter box
            // still holds text.
            if (this.comboBoxICDSelector.SelectedIndex == 0)
            {
                strSql = @"select DIAGNOSIS_CODE,DIAGNOSIS_NAME,INPUT_CODE from DIAGNOSIS_DICT";
                dtICD = DALUse.Query(strSql).Tables[0];
                if (m_EditedCount < 1)
                    lblCtrlICDCode.Text = "无";

                this.gridCtrlICD.DataSource = dtICD.DefaultView;

                this.lblCtrlEditorInfo.Text = strAllICD + this.gridViewICD.RowCount;
            }
            else if (this.comboBoxICDSelector.SelectedIndex == 1)
            {
                // The inner join repeats a code once per mapped name, so distinct is needed; a
                // code with names A and B would otherwise be listed twice.
                strSql = @"select distinct a.DIAGNOSIS_CODE,a.DIAGNOSIS_NAME,a.INPUT_CODE  from DIAGNOSIS_DICT a,emr_clinic_diagnosis b where a.DIAGNOSIS_CODE = b.DIAGNOSIS_CODE";
                dtICD = DALUse.Query(strSql).Tables[0];
                if (m_EditedCount < 1)
                    lblCtrlICDCode.Text = "无";

                this.gridCtrlICD.DataSource = dtICD.DefaultView;

                this.lblCtrlEditorInfo.Text = strDoneICD + this.gridViewICD.RowCount;
            }
            else if (this.comboBoxICDSelector.SelectedIndex == 2)
            {
                // The left join leaves b.DIAGNOSIS_CODE null only for dictionary codes that have
                // no mapping row.
                strSql = @"select distinct a.DIAGNOSIS_CODE,a.DIAGNOSIS_NAME,a.INPUT_CODE from DIAGNOSIS_DICT a left join emr_clinic_diagnosis b on a.DIAGNOSIS_CODE = b.DIAGNOSIS_CODE where b.DIAGNOSIS_CODE is null";
                dtICD = DALUse.Query(strSql).Tables[0];
                if (m_EditedCount < 1)
                    lblCtrlICDCode.Text = "无";

                this.gridCtrlICD.DataSource = dtICD.DefaultView;

                this.lblCtrlEditorInfo.Text = strUndoICD + this.gridViewICD.RowCount;
            }
        }

        private void gridViewICD_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Multi-selection changes are ignored, so no mappings are loaded while several ICD
            // rows are selected.
            if (this.gridViewICD.SelectedRowsCount > 1)
                return;

            //当前ICD的临床诊断数据表已被修改，并且改变了ICD编码
            if (m_EditedCount >= 1)
            {
                // A code label shorter than two characters is the placeholder or empty, meaning no
                // code is loaded; the handler then returns without loading the newly focused row,
                // and the pending edits stay in the grid.
                if (this.lblCtrlICDCode.Text.Length < 2)
                    return;
                // The label still holds the previous code here, so a Yes saves and reloads the old
                // code's rows before the label moves on; No only zeroes the count, and the load
                // below overwrites the edited table.
                if (MessageBox.Show("ICD编码为：[" + this.lblCtrlICDCode.Text + "]的数据已被编辑，是否保存？", "数据变更提示", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    this.ssBtnSave_Click(null, null);
                }
                else
                {
                    m_EditedCount = 0;  //丢弃编辑
                }
            }
            // GetDataRow gives null for a handle with no data row, e.g. an empty list; then only
            // the label is cleared and the mapping grid keeps its previous rows.
            DataRow drow = this.gridViewICD.GetDataRow(e.FocusedRowHandle);
            if (drow == null)
            {
                this.lblCtrlICDCode.Text = "";
                return;
            }
            // A DBNull code becomes an empty label, which the load then uses as the code to match.
            this.lblCtrlICDCode.Text = (drow["DIAGNOSIS_CODE"] == System.DBNull.Value) ? "" : drow["DIAGNOSIS_CODE"].ToString();
            LoadClinicDiagData(this.lblCtrlICDCode.Text);
            this.labelControlInfo.Text = "就绪.添加或者修改临床诊断，请在数据网格中直接编辑！";
        }

        /// <summary>
        /// The query adds ISNEW and ISEDITED as constant 0 and copies each name into
        /// ORIGINAL_CLINIC_DIAGNOSIS_NAME, so update and delete can still find a stored row by its
        /// old name after the user renames it in the grid. The delete button is enabled only when
        /// rows came back.
        /// </summary>
        private void LoadClinicDiagData(string ICDCode)
        {
            string strSql = @"select CLINIC_DIAGNOSIS_NAME,DIAGNOSIS_CODE,INPUT_CODE,0 as ISNEW,0 as ISEDITED,CLINIC_DIAGNOSIS_NAME as ORIGINAL_CLINIC_DIAGNOSIS_NAME from emr_clinic_diagnosis where DIAGNOSIS_CODE = '" + SqlText(ICDCode) + "' ";
            dtClinicDiag = DALUse.Query(strSql).Tables[0];
            this.gridControlClinicDiag.DataSource = dtClinicDiag.DefaultView;

            //设定按钮状态
            if (this.gridViewClinicDiag.RowCount < 1)
            {
                this.sBtnDelete.Enabled = false;
            }
            else
            {
                this.sBtnDelete.Enabled = true;
            }
        }

        /// <summary>
        /// Besides the button, this is called with null arguments from the ICD focus change and
        /// from form closing.
        /// </summary>
        private void ssBtnSave_Click(object sender, EventArgs e)
        {
            if (dtClinicDiag == null)
                return;

            // With no pending edits, nothing is written; this only shows a message.
            if (m_EditedCount < 1)
            {
                this.labelControlInfo.Text = "数据未做任何修改！";
            }
            else
            {
                DataRow lastrow = null;
                try
                {
                    string strSql = "";
                    int added = 0;
                    int modified = 0;
                    string[] strParts;
                    // Rows whose ISEDITED is not 1 are skipped, so a new row that never had an
                    // accepted change is not inserted. ISNEW 1 produces an insert and ISNEW 0
                    // produces an update.
                    foreach (DataRow drow in dtClinicDiag.Rows)
                    {
                        if (drow["ISEDITED"].ToString() != "1")
                            continue;
                        if (drow["ISNEW"].ToString().Trim() == "1")
                        {
                            strParts = new string[] { "insert into emr_clinic_diagnosis (CLINIC_DIAGNOSIS_NAME,DIAGNOSIS_CODE,INPUT_CODE) values ('", SqlText(drow["CLINIC_DIAGNOSIS_NAME"].ToString().Trim()), "','", SqlText(drow["DIAGNOSIS_CODE"].ToString().Trim()), "','", SqlText(drow["INPUT_CODE"].ToString().Trim()), "')" };
                            strSql = string.Concat(strParts);
                            added++;
                        }
                        else if (drow["ISNEW"].ToString().Trim() == "0")
                        {
                            // The update finds the stored row by code and original name, e.g. a
                            // row loaded as "A" and renamed to "B" becomes set name 'B' where name
                            // 'A'.
                            strParts = new string[] { "update emr_clinic_diagnosis set CLINIC_DIAGNOSIS_NAME = '", SqlText(drow["CLINIC_DIAGNOSIS_NAME"].ToString().Trim()), "',INPUT_CODE = '", SqlText(drow["INPUT_CODE"].ToString().Trim()), "' where DIAGNOSIS_CODE = '", SqlText(drow["DIAGNOSIS_CODE"].ToString()), "' and CLINIC_DIAGNOSIS_NAME = '", SqlText(drow["ORIGINAL_CLINIC_DIAGNOSIS_NAME"].ToString()), "'" };
                            strSql = string.Concat(strParts);
                            modified++;
                        }
                        // lastrow is set before the statement runs so the catch can name the row
                        // whose statement failed.
                        lastrow = drow;
                        DALUse.ExecuteSql(strSql);
                        // A saved row is stored as it stands, so a save after a later row failed
                        // does not write it again.
                        drow["ISNEW"] = 0;
                        drow["ISEDITED"] = 0;
                        drow["ORIGINAL_CLINIC_DIAGNOSIS_NAME"] = drow["CLINIC_DIAGNOSIS_NAME"].ToString().Trim();
                        // Each saved row counts down; once every edited row is saved nothing is
                        // pending, however many cell changes the rows had (see below).
                        this.m_EditedCount--;
                        if (this.m_EditedCount <= 0)
                        {
                            this.m_IsDataChanged = false;
                        }
                    }
                    // The count is cleared whatever it reached in the loop, and the reload that
                    // follows runs only when every statement succeeded.
                    this.m_EditedCount = 0;
                    this.m_IsDataChanged = false;
                    this.labelControlInfo.Text = string.Concat(new object[] { "保存更新成功. [添加新映射", added, "条；更新临床诊断", modified, "条]" });
                    LoadClinicDiagData(this.lblCtrlICDCode.Text);
                    EMRSysDictDAL.initEmrDict();

                }
                catch (Exception exp)
                {
                    // A failed statement ends the loop: rows already written are marked clean and
                    // are not written again, while the count and m_IsDataChanged keep their
                    // values. An error whose message contains PRIMARY KEY is reported as a
                    // duplicate of the failed row's name and code.
                    string errText = exp.Message;
                    if (exp.Message.ToUpper().Contains("PRIMARY KEY"))
                    {
                        string[] strParts = new string[] { "已经存在该记录，请检查输入的诊断名称![诊断名称：", lastrow["CLINIC_DIAGNOSIS_NAME"].ToString(), "],[ICD编码：", lastrow["DIAGNOSIS_CODE"].ToString(), "]" };
                        errText = string.Concat(strParts);
                        this.labelControlInfo.Text = errText;
                    }
                    MessageBox.Show(errText, "保存临床诊断异常");
                }
            }
        }

        /// <summary>
        /// Needs exactly one selected row. A new row that was never saved is only dropped from the
        /// grid. A stored row needs a confirmation, is deleted in the database by its original
        /// name, and then the grid is reloaded unless other rows hold unsaved edits.
        /// </summary>
        private void sBtnDelete_Click(object sender, EventArgs e)
        {
            // Zero or several selected rows are refused with a message.
            if (this.gridViewClinicDiag.SelectedRowsCount != 1)
            {
                this.labelControlInfo.Text = "请选择要删除的临床诊断数据行";
                return;
            }

            try
            {
                // The handler acts on the focused row.
                DataRow drow = this.gridViewClinicDiag.GetDataRow(this.gridViewClinicDiag.FocusedRowHandle);
                if (drow == null)
                    return;

                //当删除的行是新行时，则直接删除
                if (drow["ISNEW"].ToString() == "1")
                {
                    // A row that was never stored needs no SQL; it only leaves the grid, and the
                    // count drops by one if the row was marked edited.
                    if (drow["ISEDITED"].ToString() == "1")
                    {
                        m_EditedCount--;
                    }
                    this.gridViewClinicDiag.DeleteSelectedRows();
                    return;
                }
                string showInfo, strSql;
                string[] strParts = new string[] { "[诊断名称：", drow["CLINIC_DIAGNOSIS_NAME"].ToString(), "],[ICD编码：", drow["DIAGNOSIS_CODE"].ToString(), "]" };
                showInfo = string.Concat(strParts);

                if (MessageBox.Show("您确定要删除记录：\n" + showInfo + "吗？", "临床诊断数据删除提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                // The delete finds the stored row by its original name, so a row renamed but not
                // yet saved still removes the stored record.
                strParts = new string[] { "delete from emr_clinic_diagnosis where DIAGNOSIS_CODE = '", SqlText(drow["DIAGNOSIS_CODE"].ToString()), "' and CLINIC_DIAGNOSIS_NAME = '", SqlText(drow["ORIGINAL_CLINIC_DIAGNOSIS_NAME"].ToString()), "'" };
                strSql = string.Concat(strParts);
                DALUse.ExecuteSql(strSql);
                if (drow["ISEDITED"].ToString() == "1")
                {
                    m_EditedCount--;
                }
                this.gridViewClinicDiag.DeleteSelectedRows();
                this.labelControlInfo.Text = "已删除记录：" + showInfo;
                // A reload would drop the other rows' unsaved edits; while some are pending, the
                // deleted row only leaves the table.
                if (m_EditedCount < 1)
                    LoadClinicDiagData(this.lblCtrlICDCode.Text);
                else
                    dtClinicDiag.AcceptChanges();
            }
            catch (Exception exp)
            {
                this.labelControlInfo.Text = exp.Message;
            }
        }

        /// <summary>
        /// Adding needs a loaded ICD code: the placeholder is one character and an empty label has
        /// none, so both stop here.
        /// </summary>
        private void sBtnAddNewRow_Click(object sender, EventArgs e)
        {
            if (this.lblCtrlICDCode.Text.Length < 2)
                return;
            this.gridViewClinicDiag.AddNewRow();
            this.sBtnDelete.Enabled = true;
        }

        /// <summary>
        /// The new row gets the current code and ISNEW 1. ISEDITED stays unset until a cell change
        /// marks it, so an untouched new row is skipped by the save.
        /// </summary>
        private void gridViewClinicDiag_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            DataRow drow = this.gridViewClinicDiag.GetDataRow(e.RowHandle);
            if (drow == null)
                return;
            drow["DIAGNOSIS_CODE"] = this.lblCtrlICDCode.Text;
            drow["ISNEW"] = 1;
        }

        /// <summary>
        /// A name change recomputes INPUT_CODE with EmrSysPubFunction.IndexCode. A name cleared to
        /// blank empties the input code and sets ISEDITED to 0, so the save skips the row, and that
        /// change does not raise the count.
        /// </summary>
        private void gridViewClinicDiag_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            DataRow drow = this.gridViewClinicDiag.GetDataRow(e.RowHandle);
            if (drow == null)
                return;
            string colValue;
            //手动设定输入码
            if (e.Column.Name == "CLINIC_DIAGNOSIS_NAME")
            {
                colValue = drow["CLINIC_DIAGNOSIS_NAME"].ToString().Trim();
                if (string.IsNullOrEmpty(colValue))
                {
                    drow["INPUT_CODE"] = null;
                    drow["ISEDITED"] = "0";
                    return;
                }
                drow["INPUT_CODE"] = EmrSysPubFunction.IndexCode(colValue);
            }
            else if (e.Column.Name == "INPUT_CODE1")
            {
                colValue = drow["CLINIC_DIAGNOSIS_NAME"].ToString().Trim();
                if (string.IsNullOrEmpty(colValue))
                {
                    drow["INPUT_CODE"] = null;
                    drow["ISEDITED"] = "0";
                    this.labelControlInfo.Text = "临床诊断名称 是必须的";
                    return;
                }
            }
            // Any other column change, and an input code or name change on a named row, marks the
            // row and adds one to the count.
            drow["ISEDITED"] = "1";
            m_EditedCount++;
            m_IsDataChanged = true;
        }

        /// <summary>
        /// Builds LIKE '%text%' on the column chosen by the radio buttons; with none checked the
        /// filter is empty and every row shows. The typed text is put in as it stands, so input
        /// that makes an invalid expression throws from RowFilter and is shown as invalid input.
        /// </summary>
        private void textEditICDFilter_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (dtICD == null)
                    return;

                string filterString = string.Empty;
                if (this.rBtnICDCode.Checked)
                {
                    filterString = "DIAGNOSIS_CODE like '%" + this.textEditICDFilter.Text + "%'";
                }
                else if (this.rBtnICDName.Checked)
                {
                    filterString = "DIAGNOSIS_NAME like '%" + this.textEditICDFilter.Text + "%'";
                }
                else if (this.rBtnICDInput.Checked)
                {
                    filterString = "INPUT_CODE like '%" + this.textEditICDFilter.Text + "%'";
                }
                dtICD.DefaultView.RowFilter = filterString;
            }
            catch (Exception exp)
            {
                MessageBox.Show("输入不合法：" + exp.Message, "ICD过虑条件输入错误");
            }
        }

        /// <summary>
        /// Closing is never cancelled here: Yes runs the save and the form still closes even if the
        /// save reports an error, and No closes without saving.
        /// </summary>
        private void frmClinicDiagVSICD_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.m_IsDataChanged)
            {
                if (MessageBox.Show("数据已经被编辑过，是否保存？\n点“是”保存数据", "数据改变提示", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    this.ssBtnSave_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Both direction radio buttons are wired to this handler; checking one unchecks the other,
        /// so one switch raises it twice, and each run reads the current Checked state.
        /// </summary>
        private void rBtnICDToClinicDiag_CheckedChanged(object sender, EventArgs e)
        {
            LoadSelectorData();
        }

        /// <summary>
        /// Same LIKE filter as the ICD box, applied to the aliased CODE, NAME or INPUT columns of
        /// dtSource, so one expression serves both directions.
        /// </summary>
        private void textEditSeletorFilter_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (dtSource == null)
                    return;

                string filterString = string.Empty;
                if (this.rBtnCode.Checked)
                {
                    filterString = "CODE like '%" + this.textEditSeletorFilter.Text + "%'";
                }
                else if (this.rBtnName.Checked)
                {
                    filterString = "NAME like '%" + this.textEditSeletorFilter.Text + "%'";
                }
                else if (this.rBtnInput.Checked)
                {
                    filterString = "INPUT like '%" + this.textEditSeletorFilter.Text + "%'";
                }
                dtSource.DefaultView.RowFilter = filterString;
            }
            catch (Exception exp)
            {
                MessageBox.Show("输入不合法：" + exp.Message, "ICD过虑条件输入错误");
            }
        }

        private void xtraTabControl1_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // The confirm tab requeries on every visit, which discards checkbox and name edits
            // made there; the two identical queries give the edited table and its unedited twin.
            if (e.Page == xtraTabPage3) //临床诊断确认
            {
                // DIAG_VALIDATE is selected as constant 1, so every row starts checked; the
                // checkbox writes decimal 1 or 0 back.
                string strSql = @"select 1 AS DIAG_VALIDATE,clinic_diagnosis_name AS DOC_DIAGNOSIS_NAME,diagnosis_code AS DOC_DIAGNOSIS_CODE,input_code AS DOC_DIAGNOSIS_INPUT,STATUS from emr_doct_clinic_diagnosis where status=0";
                dtDocClinicDiag = DALUse.Query(strSql).Tables[0];
                dtDocClinicDiag_Basic = DALUse.Query(strSql).Tables[0];
                gcDocDiagnosis.DataSource = dtDocClinicDiag.DefaultView;

            }
            else if (e.Page == xtraTabPage2)  //临床诊断关系查询
            {
                // The lookup tab loads only on its first visit; after that, data changes only
                // through the direction buttons.
                if (dtSource != null)
                    return;
                LoadSelectorData();
            }
        }

        /// <summary>
        /// Clearing the filter text first raises its change handler against the old source table;
        /// then dtSource is replaced by the chosen direction's rows, aliased to CODE, NAME and
        /// INPUT so the same grid columns fit both.
        /// </summary>
        private void LoadSelectorData()
        {
            try
            {
                this.textEditSeletorFilter.Text = "";
                string strSql = string.Empty;
                if (rBtnICDToClinicDiag.Checked)
                {
                    this.groupCtrlSource.Text = "ICD编码信息区";
                    this.groupCtrlDestination.Text = " 临床诊断信息区";

                    strSql = @"select DIAGNOSIS_CODE as CODE ,DIAGNOSIS_NAME as NAME,INPUT_CODE as INPUT from DIAGNOSIS_DICT";
                    dtSource = DALUse.Query(strSql).Tables[0];
                    this.gridControlSource.DataSource = dtSource.DefaultView;

                    this.lblCtrlInfo1.Text = strSelectorAllICD + this.gridViewSource.RowCount;
                }
                else if (rBtnClinicDiagToICD.Checked)
                {
                    this.groupCtrlSource.Text = " 临床诊断信息区";
                    this.groupCtrlDestination.Text = "ICD编码信息区";

                    strSql = @"select DIAGNOSIS_CODE as CODE,CLINIC_DIAGNOSIS_NAME as NAME,INPUT_CODE  as INPUT from emr_clinic_diagnosis";
                    dtSource = DALUse.Query(strSql).Tables[0];
                    this.gridControlSource.DataSource = dtSource.DefaultView;

                    this.lblCtrlInfo1.Text = strSelectorAllCD + this.gridViewSource.RowCount;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "加载源数据出错");
            }
        }

        /// <summary>
        /// Looks up rows sharing the focused source row's CODE. ICD to diagnosis lists every
        /// mapping for that code, and diagnosis to ICD lists dictionary entries with the code the
        /// mapping points to.
        /// </summary>
        private void gridViewSource_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            DataRow drow = this.gridViewSource.GetDataRow(e.FocusedRowHandle);
            if (drow == null)
                return;

            try
            {
                string strSql = string.Empty;
                if (rBtnICDToClinicDiag.Checked)
                {
                    strSql = @"select DIAGNOSIS_CODE as CODE,CLINIC_DIAGNOSIS_NAME as NAME,INPUT_CODE  as INPUT from emr_clinic_diagnosis where DIAGNOSIS_CODE ='" + SqlText(drow["CODE"].ToString()) + "' ";
                    dtDestination = DALUse.Query(strSql).Tables[0];
                    this.gridControlDestination.DataSource = dtDestination.DefaultView;

                    this.lblCtrlInfo2.Text = strSelectorICDToCD + this.gridViewDestination.RowCount;
                }
                else if (rBtnClinicDiagToICD.Checked)
                {
                    strSql = @"select DIAGNOSIS_CODE as CODE ,DIAGNOSIS_NAME as NAME,INPUT_CODE as INPUT from DIAGNOSIS_DICT where DIAGNOSIS_CODE = '" + SqlText(drow["CODE"].ToString()) + "' ";
                    dtDestination = DALUse.Query(strSql).Tables[0];
                    this.gridControlDestination.DataSource = dtDestination.DefaultView;

                    this.lblCtrlInfo2.Text = strSelectorCDToICD + this.gridViewDestination.RowCount;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "加载目标数据出错");
            }
        }

        /// <summary>
        /// True when a mapping with exactly this name and code is already stored.
        /// </summary>
        private bool BlClinicDiag(string strDiagNAME, string strDiagCode)
        {
            string strSql = "select count(*) from emr_clinic_diagnosis where clinic_diagnosis_name='" + SqlText(strDiagNAME) + "' and diagnosis_code='" + SqlText(strDiagCode) + "'";
            int intCount = 0;
            intCount = DALUse.GetCount(strSql);
            if (intCount > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// The first pass checks every ticked row for a blank name and aborts before any SQL if one
        /// is found. The second pass pairs each row with its twin by index; an existing mapping
        /// only gets its status set to 1, otherwise the mapping is inserted first. Finished rows
        /// are gathered and removed after the loop, since removing during the foreach would break
        /// the enumeration of Rows.
        /// </summary>
        private void ssbtDiagnosis_Click(object sender, EventArgs e)
        {
            try
            {
                if (dtDocClinicDiag == null)
                    return;
                string strSql = string.Empty;
                string strUpDateSql = string.Empty; int rowIndex = 0;
                //判断确认诊断是否选择了
                foreach (DataRow row in dtDocClinicDiag.Rows)
                {

                    // Convert.ToInt32 accepts both the query's numeric 1 and the checkbox's
                    // decimal 1 or 0.
                    if (Convert.ToInt32(row["DIAG_VALIDATE"]) == 1)
                    {
                        // A name the user cleared in the grid is empty text rather than DBNull.
                        if (row["DOC_DIAGNOSIS_NAME"].ToString().Trim().Length == 0)
                        {
                            MessageBox.Show("诊断名称不能为空！", "提示：");
                            return;
                        }
                    }
                }

                List<DataRow> doneRows = new List<DataRow>();
                List<DataRow> doneBasicRows = new List<DataRow>();
                foreach (DataRow row in dtDocClinicDiag.Rows)
                {
                    // The twin row supplies the stored name for the status update, because the
                    // grid name may have been edited, and the update must match the row as it sits
                    // in emr_doct_clinic_diagnosis.
                    DataRow rowBasic = dtDocClinicDiag_Basic.Rows[rowIndex];
                    if (Convert.ToInt32(row["DIAG_VALIDATE"]) == 1)
                    {
                        // Rows with a DBNull name or code are skipped silently and stay in the
                        // grid.
                        if (row["DOC_DIAGNOSIS_NAME"] != System.DBNull.Value && row["DOC_DIAGNOSIS_CODE"] != System.DBNull.Value)
                        {
                            if (BlClinicDiag(row["DOC_DIAGNOSIS_NAME"].ToString(), row["DOC_DIAGNOSIS_CODE"].ToString()))
                            {
                                strUpDateSql = @"update emr_doct_clinic_diagnosis set status=1 where clinic_diagnosis_name='" + SqlText(rowBasic["DOC_DIAGNOSIS_NAME"].ToString()) + "' ";
                                strUpDateSql += " and diagnosis_code='" + SqlText(row["DOC_DIAGNOSIS_CODE"].ToString()) + "'";
                                DALUse.ExecuteSql(strUpDateSql);
                            }
                            else
                            {
                                strSql = @"insert into emr_clinic_diagnosis(clinic_diagnosis_name,diagnosis_code,input_code) values('" + SqlText(row["DOC_DIAGNOSIS_NAME"].ToString()) + "','" + SqlText(row["DOC_DIAGNOSIS_CODE"].ToString()) + "','" + SqlText(row["DOC_DIAGNOSIS_INPUT"].ToString()) + "')";
                                strUpDateSql = @"update emr_doct_clinic_diagnosis set status=1 where clinic_diagnosis_name='" + SqlText(rowBasic["DOC_DIAGNOSIS_NAME"].ToString()) + "' ";
                                strUpDateSql += " and diagnosis_code='" + SqlText(row["DOC_DIAGNOSIS_CODE"].ToString()) + "'";
                                DALUse.ExecuteSql(strSql);
                                DALUse.ExecuteSql(strUpDateSql);
                            }

                            doneRows.Add(row);
                            doneBasicRows.Add(rowBasic);
                        }
                    }
                    rowIndex++;
                }
                // If a statement throws, the exception skips this removal, so rows already written
                // stay listed; a later confirm finds their mapping and only repeats the status
                // update.
                foreach (DataRow done in doneRows)
                    dtDocClinicDiag.Rows.Remove(done);
                foreach (DataRow done in doneBasicRows)
                    dtDocClinicDiag_Basic.Rows.Remove(done);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "临床诊断确认出错");
            }
        }

        /// <summary>
        /// Keeps DOC_DIAGNOSIS_INPUT in step with the name as on the first tab; no edit flags are
        /// kept here, because the confirm handler reads every row.
        /// </summary>
        private void gvDocDiagnosis_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            DataRow drow = this.gvDocDiagnosis.GetDataRow(e.RowHandle);
            if (drow == null)
                return;
            string colValue;
            //手动设定输入码
            if (e.Column.Name == "DOC_DIAGNOSIS_NAME")
            {
                colValue = drow["DOC_DIAGNOSIS_NAME"].ToString().Trim();
                if (string.IsNullOrEmpty(colValue))
                {
                    drow["DOC_DIAGNOSIS_INPUT"] = null;

                }
                else
                    drow["DOC_DIAGNOSIS_INPUT"] = EmrSysPubFunction.IndexCode(colValue);

            }
            else if (e.Column.Name == "DOC_DIAGNOSIS_INPUT")
            {
                colValue = drow["DOC_DIAGNOSIS_NAME"].ToString().Trim();
                if (string.IsNullOrEmpty(colValue))
                {
                    drow["DOC_DIAGNOSIS_INPUT"] = null;
                    return;
                }
            }
        }

        /// <summary>
        /// The designer hides the confirm tab, and this shows it only when the menu permission
        /// count is above zero; there is no other path that hides or shows it.
        /// </summary>
        private void frmClinicDiagVSICD_Load(object sender, EventArgs e)
        {
            //临床诊断权限
            string sql = "select count(*) from emr_menu_dict a,emr_menu_vs_app_special_role b  ";
            sql += " where a.application=b.application  and a.menu_name=b.menu_name and  a.application = 'DOCTWS' and a.menu_name='临床诊断维护ToolStripMenuItem' and a.visible=1 ";
            sql += " and b.visible=1";
            if(DALUse.GetCount(sql)>0)
            {
                this.xtraTabPage3.PageVisible = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout and colours, this wires the handlers above to their controls. No combo
        /// index is chosen, so the ICD list stays empty until the user picks one. The input-code
        /// radio buttons and ICD-to-diagnosis direction start checked, and both direction buttons
        /// share one CheckedChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraTabControl1 = new XtraTabControl();
            this.xtraTabPage1 = new XtraTabPage();
            this.splitterControl2 = new SplitterControl();
            this.groupControl2 = new GroupControl();
            this.gridControlClinicDiag = new GridControl();
            this.gridViewClinicDiag = new GridView();
            this.CLINIC_DIAGNOSIS_NAME = new GridColumn();
            this.DIAGNOSIS_CODE1 = new GridColumn();
            this.INPUT_CODE1 = new GridColumn();
            this.ISNEW = new GridColumn();
            this.ISEDITED = new GridColumn();
            this.ORIGINAL_CLINIC_DIAGNOSIS_NAME = new GridColumn();
            this.panelControl3 = new PanelControl();
            this.labelControlInfo = new LabelControl();
            this.sBtnDelete = new SimpleButton();
            this.ssBtnSave = new SimpleButton();
            this.sBtnAddNewRow = new SimpleButton();
            this.panelControl2 = new PanelControl();
            this.lblCtrlEditorInfo = new LabelControl();
            this.lblCtrlICDCode = new LabelControl();
            this.labelControl1 = new LabelControl();
            this.groupControl1 = new GroupControl();
            this.gridCtrlICD = new GridControl();
            this.gridViewICD = new GridView();
            this.DIAGNOSIS_CODE = new GridColumn();
            this.DIAGNOSIS_NAME = new GridColumn();
            this.INPUT_CODE = new GridColumn();
            this.panelControl1 = new PanelControl();
            this.comboBoxICDSelector = new ComboBox();
            this.textEditICDFilter = new TextEdit();
            this.rBtnICDInput = new RadioButton();
            this.rBtnICDName = new RadioButton();
            this.rBtnICDCode = new RadioButton();
            this.xtraTabPage2 = new XtraTabPage();
            this.groupCtrlDestination = new GroupControl();
            this.gridControlDestination = new GridControl();
            this.gridViewDestination = new GridView();
            this.CODE1 = new GridColumn();
            this.NAME1 = new GridColumn();
            this.INPUT1 = new GridColumn();
            this.splitterControl1 = new SplitterControl();
            this.groupCtrlSource = new GroupControl();
            this.gridControlSource = new GridControl();
            this.gridViewSource = new GridView();
            this.CODE = new GridColumn();
            this.NAME = new GridColumn();
            this.INPUT = new GridColumn();
            this.panelControl5 = new PanelControl();
            this.textEditSeletorFilter = new TextEdit();
            this.rBtnInput = new RadioButton();
            this.rBtnName = new RadioButton();
            this.rBtnCode = new RadioButton();
            this.panelControl7 = new PanelControl();
            this.lblCtrlInfo2 = new LabelControl();
            this.lblCtrlInfo1 = new LabelControl();
            this.panelControl4 = new PanelControl();
            this.rBtnClinicDiagToICD = new RadioButton();
            this.rBtnICDToClinicDiag = new RadioButton();
            this.xtraTabPage3 = new XtraTabPage();
            this.groupControl3 = new GroupControl();
            this.panelControl6 = new PanelControl();
            this.ssbtDiagnosis = new SimpleButton();
            this.gcDocDiagnosis = new GridControl();
            this.gvDocDiagnosis = new GridView();
            this.DIAG_VALIDATE = new GridColumn();
            this.repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            this.DOC_DIAGNOSIS_NAME = new GridColumn();
            this.DOC_DIAGNOSIS_CODE = new GridColumn();
            this.DOC_DIAGNOSIS_INPUT = new GridColumn();
            this.gridView2 = new GridView();
            ((ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((ISupportInitialize)(this.gridControlClinicDiag)).BeginInit();
            ((ISupportInitialize)(this.gridViewClinicDiag)).BeginInit();
            ((ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((ISupportInitialize)(this.gridCtrlICD)).BeginInit();
            ((ISupportInitialize)(this.gridViewICD)).BeginInit();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((ISupportInitialize)(this.textEditICDFilter.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((ISupportInitialize)(this.groupCtrlDestination)).BeginInit();
            this.groupCtrlDestination.SuspendLayout();
            ((ISupportInitialize)(this.gridControlDestination)).BeginInit();
            ((ISupportInitialize)(this.gridViewDestination)).BeginInit();
            ((ISupportInitialize)(this.groupCtrlSource)).BeginInit();
            this.groupCtrlSource.SuspendLayout();
            ((ISupportInitialize)(this.gridControlSource)).BeginInit();
            ((ISupportInitialize)(this.gridViewSource)).BeginInit();
            ((ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((ISupportInitialize)(this.textEditSeletorFilter.Properties)).BeginInit();
            ((ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            ((ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((ISupportInitialize)(this.gcDocDiagnosis)).BeginInit();
            ((ISupportInitialize)(this.gvDocDiagnosis)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((ISupportInitialize)(this.gridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = DockStyle.Fill;
            this.xtraTabControl1.Location = new Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new Size(751, 464);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3});
            this.xtraTabControl1.SelectedPageChanged += new TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.splitterControl2);
            this.xtraTabPage1.Controls.Add(this.groupControl2);
            this.xtraTabPage1.Controls.Add(this.groupControl1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new Size(742, 432);
            this.xtraTabPage1.Text = "ICD与临床诊断维护";
            // 
            // splitterControl2
            // 
            this.splitterControl2.Location = new Point(352, 0);
            this.splitterControl2.Name = "splitterControl2";
            this.splitterControl2.Size = new Size(6, 432);
            this.splitterControl2.TabIndex = 2;
            this.splitterControl2.TabStop = false;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.gridControlClinicDiag);
            this.groupControl2.Controls.Add(this.panelControl3);
            this.groupControl2.Controls.Add(this.panelControl2);
            this.groupControl2.Dock = DockStyle.Fill;
            this.groupControl2.Location = new Point(352, 0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new Size(390, 432);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = " 临床诊断信息区";
            // 
            // gridControlClinicDiag
            // 
            this.gridControlClinicDiag.Dock = DockStyle.Fill;
            this.gridControlClinicDiag.EmbeddedNavigator.Name = "";
            this.gridControlClinicDiag.Location = new Point(2, 73);
            this.gridControlClinicDiag.MainView = this.gridViewClinicDiag;
            this.gridControlClinicDiag.Name = "gridControlClinicDiag";
            this.gridControlClinicDiag.Size = new Size(386, 298);
            this.gridControlClinicDiag.TabIndex = 4;
            this.gridControlClinicDiag.ViewCollection.AddRange(new BaseView[] {
            this.gridViewClinicDiag});
            // 
            // gridViewClinicDiag
            // 
            this.gridViewClinicDiag.Appearance.ColumnFilterButton.BackColor = Color.FromArgb(202, 221, 208);
            this.gridViewClinicDiag.Appearance.ColumnFilterButton.BorderColor = Color.FromArgb(202, 221, 208);
            this.gridViewClinicDiag.Appearance.ColumnFilterButton.ForeColor = Color.Black;
            this.gridViewClinicDiag.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.gridViewClinicDiag.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.gridViewClinicDiag.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.gridViewClinicDiag.Appearance.ColumnFilterButtonActive.BackColor = Color.FromArgb(211, 226, 216);
            this.gridViewClinicDiag.Appearance.ColumnFilterButtonActive.BorderColor = Color.FromArgb(211, 226, 216);
            this.gridViewClinicDiag.Appearance.ColumnFilterButtonActive.ForeColor = Color.Black;
            this.gridViewClinicDiag.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.gridViewClinicDiag.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.gridViewClinicDiag.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.gridViewClinicDiag.Appearance.Empty.BackColor = Color.FromArgb(242, 244, 236);
            this.gridViewClinicDiag.Appearance.Empty.BackColor2 = Color.White;
            this.gridViewClinicDiag.Appearance.Empty.Options.UseBackColor = true;
            this.gridViewClinicDiag.Appearance.EvenRow.BackColor = Color.FromArgb(221, 227, 245);
            this.gridViewClinicDiag.Appearance.EvenRow.BorderColor = Color.FromArgb(221, 227, 245);
            this.gridViewClinicDiag.Appearance.EvenRow.ForeColor = Color.Black;
            this.gridViewClinicDiag.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridViewClinicDiag.Appearance.EvenRow.Options.UseBorderColor = true;
            this.gridViewClinicDiag.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridViewClinicDiag.Appearance.FilterCloseButton.BackColor = Color.FromArgb(202, 221, 208);
            this.gridViewClinicDiag.Appearance.FilterCloseButton.BorderColor = Color.FromArgb(202, 221, 208);
            this.gridViewClinicDiag.Appearance.FilterCloseButton.ForeColor = Color.Black;
            this.gridViewClinicDiag.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.gridViewClinicDiag.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.gridViewClinicDiag.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.gridViewClinicDiag.Appearance.FilterPanel.BackColor = Color.FromArgb(242, 244, 236);
            this.gridViewClinicDiag.Appearance.FilterPanel.BackColor2 = Color.White;
            this.gridViewClinicDiag.Appearance.FilterPanel.ForeColor = Color.Black;
            this.gridViewClinicDiag.Appearance.FilterPanel.Options.UseBackColor = true;
            this.gridViewClinicDiag.Appearance.FilterPanel.Options.UseForeColor = true;
            this.gridViewClinicDiag.Appearance.FixedLine.BackColor = Color.FromArgb(117, 136, 122);
            this.gridViewClinicDiag.Appearance.FixedLine.Options.UseBackColor = true;
            this.gridViewClinicDiag.Appearance.FocusedCell.BackColor = Color.White;
            this.gridViewClinicDiag.Appearance.FocusedCell.ForeColor = Color.Black;
            this.gridViewClinicDiag.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridViewClinicDiag.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridViewClinicDiag.Appearance.FocusedRow.BackColor = Color.FromArgb(129, 171, 177);
            this.gridViewClinicDiag.Appearance.FocusedRow.ForeColor = Color.White;
            this.gridViewClinicDiag.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewClinicDiag.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewClinicDiag.Appearance.FooterPanel.BackColor = Color.FromArgb(202, 221, 208);
            this.gridViewClinicDiag.Appearance.FooterPanel.BorderColor = Color.FromArgb(202, 221, 208);
            this.gridViewClinicDiag.Appearance.FooterPanel.ForeColor = Color.Black;
            this.gridViewClinicDiag.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gridViewClinicDiag.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.gridViewClinicDiag.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridViewClinicDiag.Appearance.GroupButton.BackColor = Color.FromArgb(178, 209, 188);
            this.gridViewClinicDiag.Appearance.GroupButton.BorderColor = Color.FromArgb(178, 209, 188);
            this.gridViewClinicDiag.Appearance.GroupButton.Options.UseBackColor = true;
            this.gridViewClinicDiag.Appearance.GroupButton.Options.UseBorderColor = true;
            this.gridViewClinicDiag.Appearance.GroupFooter.BackColor = Color.FromArgb(215, 234, 221);
            this.gridViewClinicDiag.Appearance.GroupFooter.BorderColor = Color.FromArgb(215, 234, 221);
            this.gridViewClinicDiag.Appearance.GroupFooter.ForeColor = Color.Black;
            this.gridViewClinicDiag.Appearance.GroupFooter.Options.UseBackColor = true;
            this.gridViewClinicDiag.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.gridViewClinicDiag.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gridViewClinicDiag.Appearance.GroupPanel.BackColor = Color.FromArgb(242, 244, 236);
            this.gridViewClinicDiag.Appearance.GroupPanel.BackColor2 = Color.White;
            this.gridViewClinicDiag.Appearance.GroupPanel.ForeColor = Color.Black;
            this.gridViewClinicDiag.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridViewClinicDiag.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gridViewClinicDiag.Appearance.GroupRow.BackColor = Color.FromArgb(215, 234, 221);
            this.gridViewClinicDiag.Appearance.GroupRow.BorderColor = Color.FromArgb(215, 234, 221);
            this.gridViewClinicDiag.Appearance.GroupRow.ForeColor = Color.Black;
            this.gridViewClinicDiag.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridViewClinicDiag.Appearance.GroupRow.Options.UseBorderColor = true;
            this.gridViewClinicDiag.Appearance.GroupRow.Options.UseForeColor = true;
            this.gridViewClinicDiag.Appearance.HeaderPanel.BackColor = Color.FromArgb(211, 226, 216);
            this.gridViewClinicDiag.Appearance.HeaderPanel.BorderColor = Color.FromArgb(211, 226, 216);
            this.gridViewClinicDiag.Appearance.HeaderPanel.ForeColor = Color.Black;
            this.gridViewClinicDiag.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridViewClinicDiag.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gridViewClinicDiag.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gridViewClinicDiag.Appearance.HideSelectionRow.BackColor = Color.FromArgb(186, 211, 215);
            this.gridViewClinicDiag.Appearance.HideSelectionRow.ForeColor = Color.FromArgb(104, 130, 134);
            this.gridViewClinicDiag.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridViewClinicDiag.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridViewClinicDiag.Appearance.HorzLine.BackColor = Color.FromArgb(172, 197, 180);
            this.gridViewClinicDiag.Appearance.HorzLine.BorderColor = Color.FromArgb(117, 136, 122);
            this.gridViewClinicDiag.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridViewClinicDiag.Appearance.HorzLine.Options.UseBorderColor = true;
            this.gridViewClinicDiag.Appearance.OddRow.BackColor = Color.FromArgb(242, 244, 236);
            this.gridViewClinicDiag.Appearance.OddRow.BorderColor = Color.FromArgb(242, 244, 236);
            this.gridViewClinicDiag.Appearance.OddRow.ForeColor = Color.Black;
            this.gridViewClinicDiag.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewClinicDiag.Appearance.OddRow.Options.UseBorderColor = true;
            this.gridViewClinicDiag.Appearance.OddRow.Options.UseForeColor = true;
            this.gridViewClinicDiag.Appearance.Preview.BackColor = Color.FromArgb(250, 250, 240);
            this.gridViewClinicDiag.Appearance.Preview.Font = new Font("Verdana", 7.5F);
            this.gridViewClinicDiag.Appearance.Preview.ForeColor = Color.FromArgb(104, 130, 134);
            this.gridViewClinicDiag.Appearance.Preview.Options.UseBackColor = true;
            this.gridViewClinicDiag.Appearance.Preview.Options.UseFont = true;
            this.gridViewClinicDiag.Appearance.Preview.Options.UseForeColor = true;
            this.gridViewClinicDiag.Appearance.Row.BackColor = Color.FromArgb(242, 244, 236);
            this.gridViewClinicDiag.Appearance.Row.ForeColor = Color.Black;
            this.gridViewClinicDiag.Appearance.Row.Options.UseBackColor = true;
            this.gridViewClinicDiag.Appearance.Row.Options.UseForeColor = true;
            this.gridViewClinicDiag.Appearance.RowSeparator.BackColor = Color.FromArgb(242, 244, 236);
            this.gridViewClinicDiag.Appearance.RowSeparator.BackColor2 = Color.White;
            this.gridViewClinicDiag.Appearance.RowSeparator.Options.UseBackColor = true;
            this.gridViewClinicDiag.Appearance.SelectedRow.BackColor = Color.FromArgb(159, 201, 207);
            this.gridViewClinicDiag.Appearance.SelectedRow.ForeColor = Color.Black;
            this.gridViewClinicDiag.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewClinicDiag.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridViewClinicDiag.Appearance.TopNewRow.BackColor = Color.White;
            this.gridViewClinicDiag.Appearance.TopNewRow.Options.UseBackColor = true;
            this.gridViewClinicDiag.Appearance.VertLine.BackColor = Color.FromArgb(172, 197, 180);
            this.gridViewClinicDiag.Appearance.VertLine.BorderColor = Color.FromArgb(117, 136, 122);
            this.gridViewClinicDiag.Appearance.VertLine.Options.UseBackColor = true;
            this.gridViewClinicDiag.Appearance.VertLine.Options.UseBorderColor = true;
            this.gridViewClinicDiag.Columns.AddRange(new GridColumn[] {
            this.CLINIC_DIAGNOSIS_NAME,
            this.DIAGNOSIS_CODE1,
            this.INPUT_CODE1,
            this.ISNEW,
            this.ISEDITED,
            this.ORIGINAL_CLINIC_DIAGNOSIS_NAME});
            this.gridViewClinicDiag.GridControl = this.gridControlClinicDiag;
            this.gridViewClinicDiag.Name = "gridViewClinicDiag";
            this.gridViewClinicDiag.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewClinicDiag.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewClinicDiag.OptionsView.ShowGroupPanel = false;
            this.gridViewClinicDiag.CellValueChanged += new CellValueChangedEventHandler(this.gridViewClinicDiag_CellValueChanged);
            this.gridViewClinicDiag.InitNewRow += new InitNewRowEventHandler(this.gridViewClinicDiag_InitNewRow);
            // 
            // CLINIC_DIAGNOSIS_NAME
            // 
            this.CLINIC_DIAGNOSIS_NAME.Caption = "临床诊断名称";
            this.CLINIC_DIAGNOSIS_NAME.FieldName = "CLINIC_DIAGNOSIS_NAME";
            this.CLINIC_DIAGNOSIS_NAME.Name = "CLINIC_DIAGNOSIS_NAME";
            this.CLINIC_DIAGNOSIS_NAME.Visible = true;
            this.CLINIC_DIAGNOSIS_NAME.VisibleIndex = 0;
            this.CLINIC_DIAGNOSIS_NAME.Width = 235;
            // 
            // DIAGNOSIS_CODE1
            // 
            this.DIAGNOSIS_CODE1.Caption = "ICD编码";
            this.DIAGNOSIS_CODE1.FieldName = "DIAGNOSIS_CODE";
            this.DIAGNOSIS_CODE1.Name = "DIAGNOSIS_CODE1";
            this.DIAGNOSIS_CODE1.OptionsColumn.ReadOnly = true;
            this.DIAGNOSIS_CODE1.Visible = true;
            this.DIAGNOSIS_CODE1.VisibleIndex = 1;
            this.DIAGNOSIS_CODE1.Width = 141;
            // 
            // INPUT_CODE1
            // 
            this.INPUT_CODE1.Caption = "临床诊断拼音码";
            this.INPUT_CODE1.FieldName = "INPUT_CODE";
            this.INPUT_CODE1.Name = "INPUT_CODE1";
            this.INPUT_CODE1.Visible = true;
            this.INPUT_CODE1.VisibleIndex = 2;
            this.INPUT_CODE1.Width = 141;
            // 
            // ISNEW
            // 
            this.ISNEW.Caption = "是否新行";
            this.ISNEW.FieldName = "ISNEW";
            this.ISNEW.Name = "ISNEW";
            this.ISNEW.OptionsColumn.ReadOnly = true;
            this.ISNEW.Tag = "0表示非新行，1表示新添加行";
            // 
            // ISEDITED
            // 
            this.ISEDITED.Caption = "是否编辑";
            this.ISEDITED.FieldName = "ISEDITED";
            this.ISEDITED.Name = "ISEDITED";
            this.ISEDITED.OptionsColumn.ReadOnly = true;
            this.ISEDITED.Tag = "0表示未编辑，1表示已编辑";
            this.ISEDITED.Width = 103;
            // 
            // ORIGINAL_CLINIC_DIAGNOSIS_NAME
            // 
            this.ORIGINAL_CLINIC_DIAGNOSIS_NAME.Caption = "原诊断名";
            this.ORIGINAL_CLINIC_DIAGNOSIS_NAME.FieldName = "ORIGINAL_CLINIC_DIAGNOSIS_NAME";
            this.ORIGINAL_CLINIC_DIAGNOSIS_NAME.Name = "ORIGINAL_CLINIC_DIAGNOSIS_NAME";
            this.ORIGINAL_CLINIC_DIAGNOSIS_NAME.OptionsColumn.ReadOnly = true;
            this.ORIGINAL_CLINIC_DIAGNOSIS_NAME.Width = 137;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.labelControlInfo);
            this.panelControl3.Controls.Add(this.sBtnDelete);
            this.panelControl3.Controls.Add(this.ssBtnSave);
            this.panelControl3.Controls.Add(this.sBtnAddNewRow);
            this.panelControl3.Dock = DockStyle.Bottom;
            this.panelControl3.Location = new Point(2, 371);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new Size(386, 59);
            this.panelControl3.TabIndex = 2;
            // 
            // labelControlInfo
            // 
            this.labelControlInfo.Appearance.ForeColor = Color.Red;
            this.labelControlInfo.Appearance.Options.UseForeColor = true;
            this.labelControlInfo.Location = new Point(21, 38);
            this.labelControlInfo.Name = "labelControlInfo";
            this.labelControlInfo.Size = new Size(24, 14);
            this.labelControlInfo.TabIndex = 3;
            this.labelControlInfo.Text = "就绪";
            // 
            // sBtnDelete
            // 
            this.sBtnDelete.Enabled = false;
            this.sBtnDelete.Location = new Point(227, 6);
            this.sBtnDelete.Name = "sBtnDelete";
            this.sBtnDelete.Size = new Size(97, 23);
            this.sBtnDelete.TabIndex = 2;
            this.sBtnDelete.Text = "删除临床诊断";
            this.sBtnDelete.Click += new EventHandler(this.sBtnDelete_Click);
            // 
            // ssBtnSave
            // 
            this.ssBtnSave.Location = new Point(21, 6);
            this.ssBtnSave.Name = "ssBtnSave";
            this.ssBtnSave.Size = new Size(97, 23);
            this.ssBtnSave.TabIndex = 2;
            this.ssBtnSave.Text = "保存临床诊断";
            this.ssBtnSave.Click += new EventHandler(this.ssBtnSave_Click);
            // 
            // sBtnAddNewRow
            // 
            this.sBtnAddNewRow.Location = new Point(124, 7);
            this.sBtnAddNewRow.Name = "sBtnAddNewRow";
            this.sBtnAddNewRow.Size = new Size(97, 23);
            this.sBtnAddNewRow.TabIndex = 2;
            this.sBtnAddNewRow.Text = "添加临床诊断";
            this.sBtnAddNewRow.Click += new EventHandler(this.sBtnAddNewRow_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.lblCtrlEditorInfo);
            this.panelControl2.Controls.Add(this.lblCtrlICDCode);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Dock = DockStyle.Top;
            this.panelControl2.Location = new Point(2, 21);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new Size(386, 52);
            this.panelControl2.TabIndex = 0;
            // 
            // lblCtrlEditorInfo
            // 
            this.lblCtrlEditorInfo.Appearance.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.lblCtrlEditorInfo.Appearance.ForeColor = Color.Purple;
            this.lblCtrlEditorInfo.Appearance.Options.UseFont = true;
            this.lblCtrlEditorInfo.Appearance.Options.UseForeColor = true;
            this.lblCtrlEditorInfo.Location = new Point(21, 8);
            this.lblCtrlEditorInfo.Name = "lblCtrlEditorInfo";
            this.lblCtrlEditorInfo.Size = new Size(4, 14);
            this.lblCtrlEditorInfo.TabIndex = 1;
            this.lblCtrlEditorInfo.Text = ".";
            // 
            // lblCtrlICDCode
            // 
            this.lblCtrlICDCode.Appearance.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.lblCtrlICDCode.Appearance.ForeColor = Color.Blue;
            this.lblCtrlICDCode.Appearance.Options.UseFont = true;
            this.lblCtrlICDCode.Appearance.Options.UseForeColor = true;
            this.lblCtrlICDCode.Location = new Point(238, 28);
            this.lblCtrlICDCode.Name = "lblCtrlICDCode";
            this.lblCtrlICDCode.Size = new Size(13, 14);
            this.lblCtrlICDCode.TabIndex = 0;
            this.lblCtrlICDCode.Text = "无";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(21, 28);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(211, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "当前正在编辑临床诊断对应的ICD编码：";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gridCtrlICD);
            this.groupControl1.Controls.Add(this.panelControl1);
            this.groupControl1.Dock = DockStyle.Left;
            this.groupControl1.Location = new Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(352, 432);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "ICD信息区";
            // 
            // gridCtrlICD
            // 
            this.gridCtrlICD.Dock = DockStyle.Fill;
            this.gridCtrlICD.EmbeddedNavigator.Name = "";
            this.gridCtrlICD.Location = new Point(2, 121);
            this.gridCtrlICD.MainView = this.gridViewICD;
            this.gridCtrlICD.Name = "gridCtrlICD";
            this.gridCtrlICD.Size = new Size(348, 309);
            this.gridCtrlICD.TabIndex = 1;
            this.gridCtrlICD.ViewCollection.AddRange(new BaseView[] {
            this.gridViewICD});
            // 
            // gridViewICD
            // 
            this.gridViewICD.Appearance.ColumnFilterButton.BackColor = Color.FromArgb(202, 221, 208);
            this.gridViewICD.Appearance.ColumnFilterButton.BorderColor = Color.FromArgb(202, 221, 208);
            this.gridViewICD.Appearance.ColumnFilterButton.ForeColor = Color.Black;
            this.gridViewICD.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.gridViewICD.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.gridViewICD.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.gridViewICD.Appearance.ColumnFilterButtonActive.BackColor = Color.FromArgb(211, 226, 216);
            this.gridViewICD.Appearance.ColumnFilterButtonActive.BorderColor = Color.FromArgb(211, 226, 216);
            this.gridViewICD.Appearance.ColumnFilterButtonActive.ForeColor = Color.Black;
            this.gridViewICD.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.gridViewICD.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.gridViewICD.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.gridViewICD.Appearance.Empty.BackColor = Color.FromArgb(242, 244, 236);
            this.gridViewICD.Appearance.Empty.BackColor2 = Color.White;
            this.gridViewICD.Appearance.Empty.Options.UseBackColor = true;
            this.gridViewICD.Appearance.EvenRow.BackColor = Color.FromArgb(221, 227, 245);
            this.gridViewICD.Appearance.EvenRow.BorderColor = Color.FromArgb(221, 227, 245);
            this.gridViewICD.Appearance.EvenRow.ForeColor = Color.Black;
            this.gridViewICD.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridViewICD.Appearance.EvenRow.Options.UseBorderColor = true;
            this.gridViewICD.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridViewICD.Appearance.FilterCloseButton.BackColor = Color.FromArgb(202, 221, 208);
            this.gridViewICD.Appearance.FilterCloseButton.BorderColor = Color.FromArgb(202, 221, 208);
            this.gridViewICD.Appearance.FilterCloseButton.ForeColor = Color.Black;
            this.gridViewICD.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.gridViewICD.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.gridViewICD.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.gridViewICD.Appearance.FilterPanel.BackColor = Color.FromArgb(242, 244, 236);
            this.gridViewICD.Appearance.FilterPanel.BackColor2 = Color.White;
            this.gridViewICD.Appearance.FilterPanel.ForeColor = Color.Black;
            this.gridViewICD.Appearance.FilterPanel.Options.UseBackColor = true;
            this.gridViewICD.Appearance.FilterPanel.Options.UseForeColor = true;
            this.gridViewICD.Appearance.FixedLine.BackColor = Color.FromArgb(117, 136, 122);
            this.gridViewICD.Appearance.FixedLine.Options.UseBackColor = true;
            this.gridViewICD.Appearance.FocusedCell.BackColor = Color.White;
            this.gridViewICD.Appearance.FocusedCell.ForeColor = Color.Black;
            this.gridViewICD.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridViewICD.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridViewICD.Appearance.FocusedRow.BackColor = Color.FromArgb(129, 171, 177);
            this.gridViewICD.Appearance.FocusedRow.ForeColor = Color.White;
            this.gridViewICD.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewICD.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewICD.Appearance.FooterPanel.BackColor = Color.FromArgb(202, 221, 208);
            this.gridViewICD.Appearance.FooterPanel.BorderColor = Color.FromArgb(202, 221, 208);
            this.gridViewICD.Appearance.FooterPanel.ForeColor = Color.Black;
            this.gridViewICD.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gridViewICD.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.gridViewICD.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridViewICD.Appearance.GroupButton.BackColor = Color.FromArgb(178, 209, 188);
            this.gridViewICD.Appearance.GroupButton.BorderColor = Color.FromArgb(178, 209, 188);
            this.gridViewICD.Appearance.GroupButton.Options.UseBackColor = true;
            this.gridViewICD.Appearance.GroupButton.Options.UseBorderColor = true;
            this.gridViewICD.Appearance.GroupFooter.BackColor = Color.FromArgb(215, 234, 221);
            this.gridViewICD.Appearance.GroupFooter.BorderColor = Color.FromArgb(215, 234, 221);
            this.gridViewICD.Appearance.GroupFooter.ForeColor = Color.Black;
            this.gridViewICD.Appearance.GroupFooter.Options.UseBackColor = true;
            this.gridViewICD.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.gridViewICD.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gridViewICD.Appearance.GroupPanel.BackColor = Color.FromArgb(242, 244, 236);
            this.gridViewICD.Appearance.GroupPanel.BackColor2 = Color.White;
            this.gridViewICD.Appearance.GroupPanel.ForeColor = Color.Black;
            this.gridViewICD.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridViewICD.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gridViewICD.Appearance.GroupRow.BackColor = Color.FromArgb(215, 234, 221);
            this.gridViewICD.Appearance.GroupRow.BorderColor = Color.FromArgb(215, 234, 221);
            this.gridViewICD.Appearance.GroupRow.ForeColor = Color.Black;
            this.gridViewICD.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridViewICD.Appearance.GroupRow.Options.UseBorderColor = true;
            this.gridViewICD.Appearance.GroupRow.Options.UseForeColor = true;
            this.gridViewICD.Appearance.HeaderPanel.BackColor = Color.FromArgb(211, 226, 216);
            this.gridViewICD.Appearance.HeaderPanel.BorderColor = Color.FromArgb(211, 226, 216);
            this.gridViewICD.Appearance.HeaderPanel.ForeColor = Color.Black;
            this.gridViewICD.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridViewICD.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gridViewICD.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gridViewICD.Appearance.HideSelectionRow.BackColor = Color.FromArgb(186, 211, 215);
            this.gridViewICD.Appearance.HideSelectionRow.ForeColor = Color.FromArgb(104, 130, 134);
            this.gridViewICD.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridViewICD.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridViewICD.Appearance.HorzLine.BackColor = Color.FromArgb(172, 197, 180);
            this.gridViewICD.Appearance.HorzLine.BorderColor = Color.FromArgb(117, 136, 122);
            this.gridViewICD.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridViewICD.Appearance.HorzLine.Options.UseBorderColor = true;
            this.gridViewICD.Appearance.OddRow.BackColor = Color.FromArgb(242, 244, 236);
            this.gridViewICD.Appearance.OddRow.BorderColor = Color.FromArgb(242, 244, 236);
            this.gridViewICD.Appearance.OddRow.ForeColor = Color.Black;
            this.gridViewICD.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewICD.Appearance.OddRow.Options.UseBorderColor = true;
            this.gridViewICD.Appearance.OddRow.Options.UseForeColor = true;
            this.gridViewICD.Appearance.Preview.BackColor = Color.FromArgb(250, 250, 240);
            this.gridViewICD.Appearance.Preview.Font = new Font("Verdana", 7.5F);
            this.gridViewICD.Appearance.Preview.ForeColor = Color.FromArgb(104, 130, 134);
            this.gridViewICD.Appearance.Preview.Options.UseBackColor = true;
            this.gridViewICD.Appearance.Preview.Options.UseFont = true;
            this.gridViewICD.Appearance.Preview.Options.UseForeColor = true;
            this.gridViewICD.Appearance.Row.BackColor = Color.FromArgb(242, 244, 236);
            this.gridViewICD.Appearance.Row.ForeColor = Color.Black;
            this.gridViewICD.Appearance.Row.Options.UseBackColor = true;
            this.gridViewICD.Appearance.Row.Options.UseForeColor = true;
            this.gridViewICD.Appearance.RowSeparator.BackColor = Color.FromArgb(242, 244, 236);
            this.gridViewICD.Appearance.RowSeparator.BackColor2 = Color.White;
            this.gridViewICD.Appearance.RowSeparator.Options.UseBackColor = true;
            this.gridViewICD.Appearance.SelectedRow.BackColor = Color.FromArgb(159, 201, 207);
            this.gridViewICD.Appearance.SelectedRow.ForeColor = Color.Black;
            this.gridViewICD.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewICD.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridViewICD.Appearance.TopNewRow.BackColor = Color.White;
            this.gridViewICD.Appearance.TopNewRow.Options.UseBackColor = true;
            this.gridViewICD.Appearance.VertLine.BackColor = Color.FromArgb(172, 197, 180);
            this.gridViewICD.Appearance.VertLine.BorderColor = Color.FromArgb(117, 136, 122);
            this.gridViewICD.Appearance.VertLine.Options.UseBackColor = true;
            this.gridViewICD.Appearance.VertLine.Options.UseBorderColor = true;
            this.gridViewICD.Columns.AddRange(new GridColumn[] {
            this.DIAGNOSIS_CODE,
            this.DIAGNOSIS_NAME,
            this.INPUT_CODE});
            this.gridViewICD.GridControl = this.gridCtrlICD;
            this.gridViewICD.Name = "gridViewICD";
            this.gridViewICD.OptionsNavigation.EnterMoveNextColumn = true;
            this.gridViewICD.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewICD.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewICD.OptionsView.ShowGroupPanel = false;
            this.gridViewICD.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gridViewICD_FocusedRowChanged);
            // 
            // DIAGNOSIS_CODE
            // 
            this.DIAGNOSIS_CODE.Caption = "ICD编码";
            this.DIAGNOSIS_CODE.FieldName = "DIAGNOSIS_CODE";
            this.DIAGNOSIS_CODE.Name = "DIAGNOSIS_CODE";
            this.DIAGNOSIS_CODE.OptionsColumn.AllowEdit = false;
            this.DIAGNOSIS_CODE.OptionsColumn.ReadOnly = true;
            this.DIAGNOSIS_CODE.Visible = true;
            this.DIAGNOSIS_CODE.VisibleIndex = 0;
            this.DIAGNOSIS_CODE.Width = 174;
            // 
            // DIAGNOSIS_NAME
            // 
            this.DIAGNOSIS_NAME.Caption = "ICD名称";
            this.DIAGNOSIS_NAME.FieldName = "DIAGNOSIS_NAME";
            this.DIAGNOSIS_NAME.Name = "DIAGNOSIS_NAME";
            this.DIAGNOSIS_NAME.OptionsColumn.AllowEdit = false;
            this.DIAGNOSIS_NAME.OptionsColumn.ReadOnly = true;
            this.DIAGNOSIS_NAME.Visible = true;
            this.DIAGNOSIS_NAME.VisibleIndex = 1;
            this.DIAGNOSIS_NAME.Width = 364;
            // 
            // INPUT_CODE
            // 
            this.INPUT_CODE.Caption = "拼音码";
            this.INPUT_CODE.FieldName = "INPUT_CODE";
            this.INPUT_CODE.Name = "INPUT_CODE";
            this.INPUT_CODE.OptionsColumn.AllowEdit = false;
            this.INPUT_CODE.OptionsColumn.ReadOnly = true;
            this.INPUT_CODE.Visible = true;
            this.INPUT_CODE.VisibleIndex = 2;
            this.INPUT_CODE.Width = 294;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.comboBoxICDSelector);
            this.panelControl1.Controls.Add(this.textEditICDFilter);
            this.panelControl1.Controls.Add(this.rBtnICDInput);
            this.panelControl1.Controls.Add(this.rBtnICDName);
            this.panelControl1.Controls.Add(this.rBtnICDCode);
            this.panelControl1.Dock = DockStyle.Top;
            this.panelControl1.Location = new Point(2, 21);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new Size(348, 100);
            this.panelControl1.TabIndex = 0;
            // 
            // comboBoxICDSelector
            // 
            this.comboBoxICDSelector.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxICDSelector.FormattingEnabled = true;
            this.comboBoxICDSelector.Items.AddRange(new object[] {
            "显示所有ICD编码数据",
            "已对照临床诊断的ICD编码",
            "未对照临床诊断的ICD编码"});
            this.comboBoxICDSelector.Location = new Point(7, 9);
            this.comboBoxICDSelector.Name = "comboBoxICDSelector";
            this.comboBoxICDSelector.Size = new Size(220, 20);
            this.comboBoxICDSelector.TabIndex = 3;
            this.comboBoxICDSelector.SelectedIndexChanged += new EventHandler(this.comboBoxICDSelector_SelectedIndexChanged);
            // 
            // textEditICDFilter
            // 
            this.textEditICDFilter.Location = new Point(7, 64);
            this.textEditICDFilter.Name = "textEditICDFilter";
            this.textEditICDFilter.Size = new Size(220, 21);
            this.textEditICDFilter.TabIndex = 2;
            this.textEditICDFilter.EditValueChanged += new EventHandler(this.textEditICDFilter_EditValueChanged);
            // 
            // rBtnICDInput
            // 
            this.rBtnICDInput.AutoSize = true;
            this.rBtnICDInput.Checked = true;
            this.rBtnICDInput.Location = new Point(150, 42);
            this.rBtnICDInput.Name = "rBtnICDInput";
            this.rBtnICDInput.Size = new Size(77, 16);
            this.rBtnICDInput.TabIndex = 1;
            this.rBtnICDInput.TabStop = true;
            this.rBtnICDInput.Text = "ICD拼音码";
            this.rBtnICDInput.UseVisualStyleBackColor = true;
            // 
            // rBtnICDName
            // 
            this.rBtnICDName.AutoSize = true;
            this.rBtnICDName.Location = new Point(78, 42);
            this.rBtnICDName.Name = "rBtnICDName";
            this.rBtnICDName.Size = new Size(65, 16);
            this.rBtnICDName.TabIndex = 1;
            this.rBtnICDName.Text = "ICD名称";
            this.rBtnICDName.UseVisualStyleBackColor = true;
            // 
            // rBtnICDCode
            // 
            this.rBtnICDCode.AutoSize = true;
            this.rBtnICDCode.Location = new Point(7, 42);
            this.rBtnICDCode.Name = "rBtnICDCode";
            this.rBtnICDCode.Size = new Size(65, 16);
            this.rBtnICDCode.TabIndex = 1;
            this.rBtnICDCode.Text = "ICD编码";
            this.rBtnICDCode.UseVisualStyleBackColor = true;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.groupCtrlDestination);
            this.xtraTabPage2.Controls.Add(this.splitterControl1);
            this.xtraTabPage2.Controls.Add(this.groupCtrlSource);
            this.xtraTabPage2.Controls.Add(this.panelControl7);
            this.xtraTabPage2.Controls.Add(this.panelControl4);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new Size(742, 432);
            this.xtraTabPage2.Text = "临床诊断与ICD编码关系查询";
            // 
            // groupCtrlDestination
            // 
            this.groupCtrlDestination.Controls.Add(this.gridControlDestination);
            this.groupCtrlDestination.Dock = DockStyle.Fill;
            this.groupCtrlDestination.Location = new Point(358, 25);
            this.groupCtrlDestination.Name = "groupCtrlDestination";
            this.groupCtrlDestination.Size = new Size(384, 361);
            this.groupCtrlDestination.TabIndex = 7;
            this.groupCtrlDestination.Text = "临床诊断信息区";
            // 
            // gridControlDestination
            // 
            this.gridControlDestination.Dock = DockStyle.Fill;
            this.gridControlDestination.EmbeddedNavigator.Name = "";
            this.gridControlDestination.Location = new Point(2, 21);
            this.gridControlDestination.MainView = this.gridViewDestination;
            this.gridControlDestination.Name = "gridControlDestination";
            this.gridControlDestination.Size = new Size(380, 338);
            this.gridControlDestination.TabIndex = 0;
            this.gridControlDestination.ViewCollection.AddRange(new BaseView[] {
            this.gridViewDestination});
            // 
            // gridViewDestination
            // 
            this.gridViewDestination.Appearance.ColumnFilterButton.BackColor = Color.FromArgb(210, 188, 184);
            this.gridViewDestination.Appearance.ColumnFilterButton.BorderColor = Color.FromArgb(210, 188, 184);
            this.gridViewDestination.Appearance.ColumnFilterButton.ForeColor = Color.Black;
            this.gridViewDestination.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.gridViewDestination.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.gridViewDestination.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.gridViewDestination.Appearance.ColumnFilterButtonActive.BackColor = Color.FromArgb(224, 214, 211);
            this.gridViewDestination.Appearance.ColumnFilterButtonActive.BorderColor = Color.FromArgb(224, 214, 211);
            this.gridViewDestination.Appearance.ColumnFilterButtonActive.ForeColor = Color.Black;
            this.gridViewDestination.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.gridViewDestination.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.gridViewDestination.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.gridViewDestination.Appearance.Empty.BackColor = Color.FromArgb(249, 250, 240);
            this.gridViewDestination.Appearance.Empty.BackColor2 = Color.White;
            this.gridViewDestination.Appearance.Empty.Options.UseBackColor = true;
            this.gridViewDestination.Appearance.EvenRow.BackColor = Color.FromArgb(225, 232, 220);
            this.gridViewDestination.Appearance.EvenRow.BorderColor = Color.FromArgb(225, 232, 220);
            this.gridViewDestination.Appearance.EvenRow.ForeColor = Color.Black;
            this.gridViewDestination.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridViewDestination.Appearance.EvenRow.Options.UseBorderColor = true;
            this.gridViewDestination.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridViewDestination.Appearance.FilterCloseButton.BackColor = Color.FromArgb(210, 188, 184);
            this.gridViewDestination.Appearance.FilterCloseButton.BorderColor = Color.FromArgb(210, 188, 184);
            this.gridViewDestination.Appearance.FilterCloseButton.ForeColor = Color.Black;
            this.gridViewDestination.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.gridViewDestination.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.gridViewDestination.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.gridViewDestination.Appearance.FilterPanel.BackColor = Color.FromArgb(249, 250, 240);
            this.gridViewDestination.Appearance.FilterPanel.BackColor2 = Color.White;
            this.gridViewDestination.Appearance.FilterPanel.ForeColor = Color.Black;
            this.gridViewDestination.Appearance.FilterPanel.Options.UseBackColor = true;
            this.gridViewDestination.Appearance.FilterPanel.Options.UseForeColor = true;
            this.gridViewDestination.Appearance.FocusedCell.BackColor = Color.White;
            this.gridViewDestination.Appearance.FocusedCell.ForeColor = Color.Black;
            this.gridViewDestination.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridViewDestination.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridViewDestination.Appearance.FocusedRow.BackColor = Color.FromArgb(210, 188, 184);
            this.gridViewDestination.Appearance.FocusedRow.ForeColor = Color.Black;
            this.gridViewDestination.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewDestination.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewDestination.Appearance.FooterPanel.BackColor = Color.FromArgb(210, 188, 184);
            this.gridViewDestination.Appearance.FooterPanel.BorderColor = Color.FromArgb(210, 188, 184);
            this.gridViewDestination.Appearance.FooterPanel.ForeColor = Color.Black;
            this.gridViewDestination.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gridViewDestination.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.gridViewDestination.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridViewDestination.Appearance.GroupButton.BackColor = Color.FromArgb(210, 188, 184);
            this.gridViewDestination.Appearance.GroupButton.BorderColor = Color.FromArgb(210, 188, 184);
            this.gridViewDestination.Appearance.GroupButton.Options.UseBackColor = true;
            this.gridViewDestination.Appearance.GroupButton.Options.UseBorderColor = true;
            this.gridViewDestination.Appearance.GroupFooter.BackColor = Color.FromArgb(224, 214, 211);
            this.gridViewDestination.Appearance.GroupFooter.BorderColor = Color.FromArgb(224, 214, 211);
            this.gridViewDestination.Appearance.GroupFooter.ForeColor = Color.Black;
            this.gridViewDestination.Appearance.GroupFooter.Options.UseBackColor = true;
            this.gridViewDestination.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.gridViewDestination.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gridViewDestination.Appearance.GroupPanel.BackColor = Color.FromArgb(249, 250, 240);
            this.gridViewDestination.Appearance.GroupPanel.BackColor2 = Color.White;
            this.gridViewDestination.Appearance.GroupPanel.ForeColor = Color.Black;
            this.gridViewDestination.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridViewDestination.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gridViewDestination.Appearance.GroupRow.BackColor = Color.FromArgb(224, 214, 211);
            this.gridViewDestination.Appearance.GroupRow.BorderColor = Color.FromArgb(224, 214, 211);
            this.gridViewDestination.Appearance.GroupRow.ForeColor = Color.Black;
            this.gridViewDestination.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridViewDestination.Appearance.GroupRow.Options.UseBorderColor = true;
            this.gridViewDestination.Appearance.GroupRow.Options.UseForeColor = true;
            this.gridViewDestination.Appearance.HeaderPanel.BackColor = Color.FromArgb(224, 214, 211);
            this.gridViewDestination.Appearance.HeaderPanel.BorderColor = Color.FromArgb(224, 214, 211);
            this.gridViewDestination.Appearance.HeaderPanel.ForeColor = Color.Black;
            this.gridViewDestination.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridViewDestination.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gridViewDestination.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gridViewDestination.Appearance.HideSelectionRow.BackColor = Color.FromArgb(240, 223, 220);
            this.gridViewDestination.Appearance.HideSelectionRow.BorderColor = Color.FromArgb(216, 195, 191);
            this.gridViewDestination.Appearance.HideSelectionRow.ForeColor = Color.FromArgb(124, 100, 111);
            this.gridViewDestination.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridViewDestination.Appearance.HideSelectionRow.Options.UseBorderColor = true;
            this.gridViewDestination.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridViewDestination.Appearance.HorzLine.BackColor = Color.FromArgb(210, 188, 184);
            this.gridViewDestination.Appearance.HorzLine.BorderColor = Color.FromArgb(124, 100, 111);
            this.gridViewDestination.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridViewDestination.Appearance.HorzLine.Options.UseBorderColor = true;
            this.gridViewDestination.Appearance.OddRow.BackColor = Color.FromArgb(249, 250, 240);
            this.gridViewDestination.Appearance.OddRow.BorderColor = Color.FromArgb(249, 250, 240);
            this.gridViewDestination.Appearance.OddRow.ForeColor = Color.Black;
            this.gridViewDestination.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewDestination.Appearance.OddRow.Options.UseBorderColor = true;
            this.gridViewDestination.Appearance.OddRow.Options.UseForeColor = true;
            this.gridViewDestination.Appearance.Preview.BackColor = Color.FromArgb(252, 253, 247);
            this.gridViewDestination.Appearance.Preview.BorderColor = Color.FromArgb(252, 253, 247);
            this.gridViewDestination.Appearance.Preview.Font = new Font("Verdana", 7.5F);
            this.gridViewDestination.Appearance.Preview.ForeColor = Color.FromArgb(124, 100, 111);
            this.gridViewDestination.Appearance.Preview.Options.UseBackColor = true;
            this.gridViewDestination.Appearance.Preview.Options.UseBorderColor = true;
            this.gridViewDestination.Appearance.Preview.Options.UseFont = true;
            this.gridViewDestination.Appearance.Preview.Options.UseForeColor = true;
            this.gridViewDestination.Appearance.Row.BackColor = Color.FromArgb(249, 250, 240);
            this.gridViewDestination.Appearance.Row.BorderColor = Color.FromArgb(249, 250, 240);
            this.gridViewDestination.Appearance.Row.ForeColor = Color.Black;
            this.gridViewDestination.Appearance.Row.Options.UseBackColor = true;
            this.gridViewDestination.Appearance.Row.Options.UseBorderColor = true;
            this.gridViewDestination.Appearance.Row.Options.UseForeColor = true;
            this.gridViewDestination.Appearance.RowSeparator.BackColor = Color.FromArgb(249, 250, 240);
            this.gridViewDestination.Appearance.RowSeparator.BackColor2 = Color.White;
            this.gridViewDestination.Appearance.RowSeparator.Options.UseBackColor = true;
            this.gridViewDestination.Appearance.SelectedRow.BackColor = Color.FromArgb(227, 208, 205);
            this.gridViewDestination.Appearance.SelectedRow.ForeColor = Color.Black;
            this.gridViewDestination.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewDestination.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridViewDestination.Appearance.TopNewRow.BackColor = Color.White;
            this.gridViewDestination.Appearance.TopNewRow.Options.UseBackColor = true;
            this.gridViewDestination.Appearance.VertLine.BackColor = Color.FromArgb(210, 188, 184);
            this.gridViewDestination.Appearance.VertLine.Options.UseBackColor = true;
            this.gridViewDestination.Columns.AddRange(new GridColumn[] {
            this.CODE1,
            this.NAME1,
            this.INPUT1});
            this.gridViewDestination.GridControl = this.gridControlDestination;
            this.gridViewDestination.GroupPanelText = "用鼠标将标题列拖到此处可进行分组";
            this.gridViewDestination.Name = "gridViewDestination";
            this.gridViewDestination.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewDestination.OptionsView.EnableAppearanceOddRow = true;
            // 
            // CODE1
            // 
            this.CODE1.Caption = "编码";
            this.CODE1.FieldName = "CODE";
            this.CODE1.Name = "CODE1";
            this.CODE1.OptionsColumn.AllowEdit = false;
            this.CODE1.OptionsColumn.ReadOnly = true;
            this.CODE1.Visible = true;
            this.CODE1.VisibleIndex = 0;
            // 
            // NAME1
            // 
            this.NAME1.Caption = "名称";
            this.NAME1.FieldName = "NAME";
            this.NAME1.Name = "NAME1";
            this.NAME1.OptionsColumn.AllowEdit = false;
            this.NAME1.OptionsColumn.ReadOnly = true;
            this.NAME1.Visible = true;
            this.NAME1.VisibleIndex = 1;
            // 
            // INPUT1
            // 
            this.INPUT1.Caption = "输入码";
            this.INPUT1.FieldName = "INPUT";
            this.INPUT1.Name = "INPUT1";
            this.INPUT1.OptionsColumn.AllowEdit = false;
            this.INPUT1.OptionsColumn.ReadOnly = true;
            this.INPUT1.Visible = true;
            this.INPUT1.VisibleIndex = 2;
            // 
            // splitterControl1
            // 
            this.splitterControl1.Location = new Point(352, 25);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new Size(6, 361);
            this.splitterControl1.TabIndex = 6;
            this.splitterControl1.TabStop = false;
            // 
            // groupCtrlSource
            // 
            this.groupCtrlSource.Controls.Add(this.gridControlSource);
            this.groupCtrlSource.Controls.Add(this.panelControl5);
            this.groupCtrlSource.Dock = DockStyle.Left;
            this.groupCtrlSource.Location = new Point(0, 25);
            this.groupCtrlSource.Name = "groupCtrlSource";
            this.groupCtrlSource.Size = new Size(352, 361);
            this.groupCtrlSource.TabIndex = 5;
            this.groupCtrlSource.Text = "ICD编码信息区";
            // 
            // gridControlSource
            // 
            this.gridControlSource.Dock = DockStyle.Fill;
            this.gridControlSource.EmbeddedNavigator.Name = "";
            this.gridControlSource.Location = new Point(2, 77);
            this.gridControlSource.MainView = this.gridViewSource;
            this.gridControlSource.Name = "gridControlSource";
            this.gridControlSource.Size = new Size(348, 282);
            this.gridControlSource.TabIndex = 1;
            this.gridControlSource.ViewCollection.AddRange(new BaseView[] {
            this.gridViewSource});
            // 
            // gridViewSource
            // 
            this.gridViewSource.Appearance.ColumnFilterButton.BackColor = Color.FromArgb(210, 188, 184);
            this.gridViewSource.Appearance.ColumnFilterButton.BorderColor = Color.FromArgb(210, 188, 184);
            this.gridViewSource.Appearance.ColumnFilterButton.ForeColor = Color.Black;
            this.gridViewSource.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.gridViewSource.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.gridViewSource.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.gridViewSource.Appearance.ColumnFilterButtonActive.BackColor = Color.FromArgb(224, 214, 211);
            this.gridViewSource.Appearance.ColumnFilterButtonActive.BorderColor = Color.FromArgb(224, 214, 211);
            this.gridViewSource.Appearance.ColumnFilterButtonActive.ForeColor = Color.Black;
            this.gridViewSource.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.gridViewSource.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.gridViewSource.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.gridViewSource.Appearance.Empty.BackColor = Color.FromArgb(249, 250, 240);
            this.gridViewSource.Appearance.Empty.BackColor2 = Color.White;
            this.gridViewSource.Appearance.Empty.Options.UseBackColor = true;
            this.gridViewSource.Appearance.EvenRow.BackColor = Color.FromArgb(225, 232, 220);
            this.gridViewSource.Appearance.EvenRow.BorderColor = Color.FromArgb(225, 232, 220);
            this.gridViewSource.Appearance.EvenRow.ForeColor = Color.Black;
            this.gridViewSource.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridViewSource.Appearance.EvenRow.Options.UseBorderColor = true;
            this.gridViewSource.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridViewSource.Appearance.FilterCloseButton.BackColor = Color.FromArgb(210, 188, 184);
            this.gridViewSource.Appearance.FilterCloseButton.BorderColor = Color.FromArgb(210, 188, 184);
            this.gridViewSource.Appearance.FilterCloseButton.ForeColor = Color.Black;
            this.gridViewSource.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.gridViewSource.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.gridViewSource.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.gridViewSource.Appearance.FilterPanel.BackColor = Color.FromArgb(249, 250, 240);
            this.gridViewSource.Appearance.FilterPanel.BackColor2 = Color.White;
            this.gridViewSource.Appearance.FilterPanel.ForeColor = Color.Black;
            this.gridViewSource.Appearance.FilterPanel.Options.UseBackColor = true;
            this.gridViewSource.Appearance.FilterPanel.Options.UseForeColor = true;
            this.gridViewSource.Appearance.FocusedCell.BackColor = Color.White;
            this.gridViewSource.Appearance.FocusedCell.ForeColor = Color.Black;
            this.gridViewSource.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridViewSource.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridViewSource.Appearance.FocusedRow.BackColor = Color.FromArgb(210, 188, 184);
            this.gridViewSource.Appearance.FocusedRow.ForeColor = Color.Black;
            this.gridViewSource.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewSource.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewSource.Appearance.FooterPanel.BackColor = Color.FromArgb(210, 188, 184);
            this.gridViewSource.Appearance.FooterPanel.BorderColor = Color.FromArgb(210, 188, 184);
            this.gridViewSource.Appearance.FooterPanel.ForeColor = Color.Black;
            this.gridViewSource.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gridViewSource.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.gridViewSource.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridViewSource.Appearance.GroupButton.BackColor = Color.FromArgb(210, 188, 184);
            this.gridViewSource.Appearance.GroupButton.BorderColor = Color.FromArgb(210, 188, 184);
            this.gridViewSource.Appearance.GroupButton.Options.UseBackColor = true;
            this.gridViewSource.Appearance.GroupButton.Options.UseBorderColor = true;
            this.gridViewSource.Appearance.GroupFooter.BackColor = Color.FromArgb(224, 214, 211);
            this.gridViewSource.Appearance.GroupFooter.BorderColor = Color.FromArgb(224, 214, 211);
            this.gridViewSource.Appearance.GroupFooter.ForeColor = Color.Black;
            this.gridViewSource.Appearance.GroupFooter.Options.UseBackColor = true;
            this.gridViewSource.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.gridViewSource.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gridViewSource.Appearance.GroupPanel.BackColor = Color.FromArgb(249, 250, 240);
            this.gridViewSource.Appearance.GroupPanel.BackColor2 = Color.White;
            this.gridViewSource.Appearance.GroupPanel.ForeColor = Color.Black;
            this.gridViewSource.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridViewSource.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gridViewSource.Appearance.GroupRow.BackColor = Color.FromArgb(224, 214, 211);
            this.gridViewSource.Appearance.GroupRow.BorderColor = Color.FromArgb(224, 214, 211);
            this.gridViewSource.Appearance.GroupRow.ForeColor = Color.Black;
            this.gridViewSource.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridViewSource.Appearance.GroupRow.Options.UseBorderColor = true;
            this.gridViewSource.Appearance.GroupRow.Options.UseForeColor = true;
            this.gridViewSource.Appearance.HeaderPanel.BackColor = Color.FromArgb(224, 214, 211);
            this.gridViewSource.Appearance.HeaderPanel.BorderColor = Color.FromArgb(224, 214, 211);
            this.gridViewSource.Appearance.HeaderPanel.ForeColor = Color.Black;
            this.gridViewSource.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridViewSource.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gridViewSource.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gridViewSource.Appearance.HideSelectionRow.BackColor = Color.FromArgb(240, 223, 220);
            this.gridViewSource.Appearance.HideSelectionRow.BorderColor = Color.FromArgb(216, 195, 191);
            this.gridViewSource.Appearance.HideSelectionRow.ForeColor = Color.FromArgb(124, 100, 111);
            this.gridViewSource.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridViewSource.Appearance.HideSelectionRow.Options.UseBorderColor = true;
            this.gridViewSource.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridViewSource.Appearance.HorzLine.BackColor = Color.FromArgb(210, 188, 184);
            this.gridViewSource.Appearance.HorzLine.BorderColor = Color.FromArgb(124, 100, 111);
            this.gridViewSource.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridViewSource.Appearance.HorzLine.Options.UseBorderColor = true;
            this.gridViewSource.Appearance.OddRow.BackColor = Color.FromArgb(249, 250, 240);
            this.gridViewSource.Appearance.OddRow.BorderColor = Color.FromArgb(249, 250, 240);
            this.gridViewSource.Appearance.OddRow.ForeColor = Color.Black;
            this.gridViewSource.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewSource.Appearance.OddRow.Options.UseBorderColor = true;
            this.gridViewSource.Appearance.OddRow.Options.UseForeColor = true;
            this.gridViewSource.Appearance.Preview.BackColor = Color.FromArgb(252, 253, 247);
            this.gridViewSource.Appearance.Preview.BorderColor = Color.FromArgb(252, 253, 247);
            this.gridViewSource.Appearance.Preview.Font = new Font("Verdana", 7.5F);
            this.gridViewSource.Appearance.Preview.ForeColor = Color.FromArgb(124, 100, 111);
            this.gridViewSource.Appearance.Preview.Options.UseBackColor = true;
            this.gridViewSource.Appearance.Preview.Options.UseBorderColor = true;
            this.gridViewSource.Appearance.Preview.Options.UseFont = true;
            this.gridViewSource.Appearance.Preview.Options.UseForeColor = true;
            this.gridViewSource.Appearance.Row.BackColor = Color.FromArgb(249, 250, 240);
            this.gridViewSource.Appearance.Row.BorderColor = Color.FromArgb(249, 250, 240);
            this.gridViewSource.Appearance.Row.ForeColor = Color.Black;
            this.gridViewSource.Appearance.Row.Options.UseBackColor = true;
            this.gridViewSource.Appearance.Row.Options.UseBorderColor = true;
            this.gridViewSource.Appearance.Row.Options.UseForeColor = true;
            this.gridViewSource.Appearance.RowSeparator.BackColor = Color.FromArgb(249, 250, 240);
            this.gridViewSource.Appearance.RowSeparator.BackColor2 = Color.White;
            this.gridViewSource.Appearance.RowSeparator.Options.UseBackColor = true;
            this.gridViewSource.Appearance.SelectedRow.BackColor = Color.FromArgb(227, 208, 205);
            this.gridViewSource.Appearance.SelectedRow.ForeColor = Color.Black;
            this.gridViewSource.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewSource.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridViewSource.Appearance.TopNewRow.BackColor = Color.White;
            this.gridViewSource.Appearance.TopNewRow.Options.UseBackColor = true;
            this.gridViewSource.Appearance.VertLine.BackColor = Color.FromArgb(210, 188, 184);
            this.gridViewSource.Appearance.VertLine.Options.UseBackColor = true;
            this.gridViewSource.Columns.AddRange(new GridColumn[] {
            this.CODE,
            this.NAME,
            this.INPUT});
            this.gridViewSource.GridControl = this.gridControlSource;
            this.gridViewSource.GroupPanelText = "用鼠标将标题列拖到此处可进行分组";
            this.gridViewSource.Name = "gridViewSource";
            this.gridViewSource.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewSource.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewSource.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gridViewSource_FocusedRowChanged);
            // 
            // CODE
            // 
            this.CODE.Caption = "编码";
            this.CODE.FieldName = "CODE";
            this.CODE.Name = "CODE";
            this.CODE.OptionsColumn.AllowEdit = false;
            this.CODE.OptionsColumn.ReadOnly = true;
            this.CODE.Visible = true;
            this.CODE.VisibleIndex = 0;
            // 
            // NAME
            // 
            this.NAME.Caption = "名称";
            this.NAME.FieldName = "NAME";
            this.NAME.Name = "NAME";
            this.NAME.OptionsColumn.AllowEdit = false;
            this.NAME.OptionsColumn.ReadOnly = true;
            this.NAME.Visible = true;
            this.NAME.VisibleIndex = 1;
            // 
            // INPUT
            // 
            this.INPUT.Caption = "输入码";
            this.INPUT.FieldName = "INPUT";
            this.INPUT.Name = "INPUT";
            this.INPUT.OptionsColumn.AllowEdit = false;
            this.INPUT.OptionsColumn.ReadOnly = true;
            this.INPUT.Visible = true;
            this.INPUT.VisibleIndex = 2;
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.textEditSeletorFilter);
            this.panelControl5.Controls.Add(this.rBtnInput);
            this.panelControl5.Controls.Add(this.rBtnName);
            this.panelControl5.Controls.Add(this.rBtnCode);
            this.panelControl5.Dock = DockStyle.Top;
            this.panelControl5.Location = new Point(2, 21);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new Size(348, 56);
            this.panelControl5.TabIndex = 0;
            // 
            // textEditSeletorFilter
            // 
            this.textEditSeletorFilter.Location = new Point(19, 27);
            this.textEditSeletorFilter.Name = "textEditSeletorFilter";
            this.textEditSeletorFilter.Size = new Size(235, 21);
            this.textEditSeletorFilter.TabIndex = 1;
            this.textEditSeletorFilter.EditValueChanged += new EventHandler(this.textEditSeletorFilter_EditValueChanged);
            // 
            // rBtnInput
            // 
            this.rBtnInput.AutoSize = true;
            this.rBtnInput.Checked = true;
            this.rBtnInput.Location = new Point(195, 5);
            this.rBtnInput.Name = "rBtnInput";
            this.rBtnInput.Size = new Size(59, 16);
            this.rBtnInput.TabIndex = 0;
            this.rBtnInput.TabStop = true;
            this.rBtnInput.Text = "输入码";
            this.rBtnInput.UseVisualStyleBackColor = true;
            // 
            // rBtnName
            // 
            this.rBtnName.AutoSize = true;
            this.rBtnName.Location = new Point(108, 5);
            this.rBtnName.Name = "rBtnName";
            this.rBtnName.Size = new Size(47, 16);
            this.rBtnName.TabIndex = 0;
            this.rBtnName.TabStop = true;
            this.rBtnName.Text = "名称";
            this.rBtnName.UseVisualStyleBackColor = true;
            // 
            // rBtnCode
            // 
            this.rBtnCode.AutoSize = true;
            this.rBtnCode.Location = new Point(19, 5);
            this.rBtnCode.Name = "rBtnCode";
            this.rBtnCode.Size = new Size(47, 16);
            this.rBtnCode.TabIndex = 0;
            this.rBtnCode.TabStop = true;
            this.rBtnCode.Text = "编码";
            this.rBtnCode.UseVisualStyleBackColor = true;
            // 
            // panelControl7
            // 
            this.panelControl7.Controls.Add(this.lblCtrlInfo2);
            this.panelControl7.Controls.Add(this.lblCtrlInfo1);
            this.panelControl7.Dock = DockStyle.Bottom;
            this.panelControl7.Location = new Point(0, 386);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new Size(742, 46);
            this.panelControl7.TabIndex = 4;
            // 
            // lblCtrlInfo2
            // 
            this.lblCtrlInfo2.Appearance.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.lblCtrlInfo2.Appearance.Options.UseFont = true;
            this.lblCtrlInfo2.Location = new Point(21, 26);
            this.lblCtrlInfo2.Name = "lblCtrlInfo2";
            this.lblCtrlInfo2.Size = new Size(4, 14);
            this.lblCtrlInfo2.TabIndex = 0;
            this.lblCtrlInfo2.Text = ".";
            // 
            // lblCtrlInfo1
            // 
            this.lblCtrlInfo1.Appearance.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.lblCtrlInfo1.Appearance.Options.UseFont = true;
            this.lblCtrlInfo1.Location = new Point(21, 6);
            this.lblCtrlInfo1.Name = "lblCtrlInfo1";
            this.lblCtrlInfo1.Size = new Size(4, 14);
            this.lblCtrlInfo1.TabIndex = 0;
            this.lblCtrlInfo1.Text = ".";
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.rBtnClinicDiagToICD);
            this.panelControl4.Controls.Add(this.rBtnICDToClinicDiag);
            this.panelControl4.Dock = DockStyle.Top;
            this.panelControl4.Location = new Point(0, 0);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new Size(742, 25);
            this.panelControl4.TabIndex = 0;
            // 
            // rBtnClinicDiagToICD
            // 
            this.rBtnClinicDiagToICD.AutoSize = true;
            this.rBtnClinicDiagToICD.Location = new Point(231, 5);
            this.rBtnClinicDiagToICD.Name = "rBtnClinicDiagToICD";
            this.rBtnClinicDiagToICD.Size = new Size(173, 16);
            this.rBtnClinicDiagToICD.TabIndex = 0;
            this.rBtnClinicDiagToICD.Text = "临床诊断 --> ICD编码 查询";
            this.rBtnClinicDiagToICD.UseVisualStyleBackColor = true;
            this.rBtnClinicDiagToICD.CheckedChanged += new EventHandler(this.rBtnICDToClinicDiag_CheckedChanged);
            // 
            // rBtnICDToClinicDiag
            // 
            this.rBtnICDToClinicDiag.AutoSize = true;
            this.rBtnICDToClinicDiag.Checked = true;
            this.rBtnICDToClinicDiag.Location = new Point(21, 5);
            this.rBtnICDToClinicDiag.Name = "rBtnICDToClinicDiag";
            this.rBtnICDToClinicDiag.Size = new Size(173, 16);
            this.rBtnICDToClinicDiag.TabIndex = 0;
            this.rBtnICDToClinicDiag.TabStop = true;
            this.rBtnICDToClinicDiag.Text = "ICD编码 --> 临床诊断 查询";
            this.rBtnICDToClinicDiag.UseVisualStyleBackColor = true;
            this.rBtnICDToClinicDiag.CheckedChanged += new EventHandler(this.rBtnICDToClinicDiag_CheckedChanged);
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.groupControl3);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.PageVisible = false;
            this.xtraTabPage3.Size = new Size(742, 432);
            this.xtraTabPage3.Text = "临床诊断确认";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.panelControl6);
            this.groupControl3.Controls.Add(this.gcDocDiagnosis);
            this.groupControl3.Dock = DockStyle.Fill;
            this.groupControl3.Location = new Point(0, 0);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new Size(742, 432);
            this.groupControl3.TabIndex = 0;
            this.groupControl3.Text = "未确认的临床诊断";
            // 
            // panelControl6
            // 
            this.panelControl6.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panelControl6.Controls.Add(this.ssbtDiagnosis);
            this.panelControl6.Location = new Point(1, 381);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new Size(742, 51);
            this.panelControl6.TabIndex = 2;
            // 
            // ssbtDiagnosis
            // 
            this.ssbtDiagnosis.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.ssbtDiagnosis.Location = new Point(627, 12);
            this.ssbtDiagnosis.Name = "ssbtDiagnosis";
            this.ssbtDiagnosis.Size = new Size(100, 30);
            this.ssbtDiagnosis.TabIndex = 1;
            this.ssbtDiagnosis.Text = "临床诊断确认";
            this.ssbtDiagnosis.Click += new EventHandler(this.ssbtDiagnosis_Click);
            // 
            // gcDocDiagnosis
            // 
            this.gcDocDiagnosis.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.gcDocDiagnosis.EmbeddedNavigator.Name = "";
            this.gcDocDiagnosis.Location = new Point(3, 24);
            this.gcDocDiagnosis.MainView = this.gvDocDiagnosis;
            this.gcDocDiagnosis.Name = "gcDocDiagnosis";
            this.gcDocDiagnosis.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.gcDocDiagnosis.Size = new Size(740, 357);
            this.gcDocDiagnosis.TabIndex = 0;
            this.gcDocDiagnosis.ViewCollection.AddRange(new BaseView[] {
            this.gvDocDiagnosis,
            this.gridView2});
            // 
            // gvDocDiagnosis
            // 
            this.gvDocDiagnosis.Columns.AddRange(new GridColumn[] {
            this.DIAG_VALIDATE,
            this.DOC_DIAGNOSIS_NAME,
            this.DOC_DIAGNOSIS_CODE,
            this.DOC_DIAGNOSIS_INPUT});
            this.gvDocDiagnosis.GridControl = this.gcDocDiagnosis;
            this.gvDocDiagnosis.Name = "gvDocDiagnosis";
            this.gvDocDiagnosis.OptionsView.ShowGroupPanel = false;
            this.gvDocDiagnosis.CellValueChanged += new CellValueChangedEventHandler(this.gvDocDiagnosis_CellValueChanged);
            // 
            // DIAG_VALIDATE
            // 
            this.DIAG_VALIDATE.Caption = "确认诊断";
            this.DIAG_VALIDATE.ColumnEdit = this.repositoryItemCheckEdit1;
            this.DIAG_VALIDATE.FieldName = "DIAG_VALIDATE";
            this.DIAG_VALIDATE.Name = "DIAG_VALIDATE";
            this.DIAG_VALIDATE.Visible = true;
            this.DIAG_VALIDATE.VisibleIndex = 0;
            this.DIAG_VALIDATE.Width = 80;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.ValueChecked = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repositoryItemCheckEdit1.ValueUnchecked = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // DOC_DIAGNOSIS_NAME
            // 
            this.DOC_DIAGNOSIS_NAME.Caption = "临床诊断名称";
            this.DOC_DIAGNOSIS_NAME.FieldName = "DOC_DIAGNOSIS_NAME";
            this.DOC_DIAGNOSIS_NAME.Name = "DOC_DIAGNOSIS_NAME";
            this.DOC_DIAGNOSIS_NAME.Visible = true;
            this.DOC_DIAGNOSIS_NAME.VisibleIndex = 1;
            this.DOC_DIAGNOSIS_NAME.Width = 294;
            // 
            // DOC_DIAGNOSIS_CODE
            // 
            this.DOC_DIAGNOSIS_CODE.Caption = "ICD编码";
            this.DOC_DIAGNOSIS_CODE.FieldName = "DOC_DIAGNOSIS_CODE";
            this.DOC_DIAGNOSIS_CODE.Name = "DOC_DIAGNOSIS_CODE";
            this.DOC_DIAGNOSIS_CODE.OptionsColumn.AllowEdit = false;
            this.DOC_DIAGNOSIS_CODE.OptionsColumn.ReadOnly = true;
            this.DOC_DIAGNOSIS_CODE.Visible = true;
            this.DOC_DIAGNOSIS_CODE.VisibleIndex = 2;
            this.DOC_DIAGNOSIS_CODE.Width = 150;
            // 
            // DOC_DIAGNOSIS_INPUT
            // 
            this.DOC_DIAGNOSIS_INPUT.Caption = "诊断拼音码";
            this.DOC_DIAGNOSIS_INPUT.FieldName = "DOC_DIAGNOSIS_INPUT";
            this.DOC_DIAGNOSIS_INPUT.Name = "DOC_DIAGNOSIS_INPUT";
            this.DOC_DIAGNOSIS_INPUT.Visible = true;
            this.DOC_DIAGNOSIS_INPUT.VisibleIndex = 3;
            this.DOC_DIAGNOSIS_INPUT.Width = 228;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gcDocDiagnosis;
            this.gridView2.Name = "gridView2";
            // 
            // frmClinicDiagVSICD
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(751, 464);
            this.Controls.Add(this.xtraTabControl1);
            this.Name = "frmClinicDiagVSICD";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ICD编码数据与临床诊断数据维护工具";
            this.Load += new EventHandler(this.frmClinicDiagVSICD_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmClinicDiagVSICD_FormClosing);
            ((ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((ISupportInitialize)(this.gridControlClinicDiag)).EndInit();
            ((ISupportInitialize)(this.gridViewClinicDiag)).EndInit();
            ((ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.gridCtrlICD)).EndInit();
            ((ISupportInitialize)(this.gridViewICD)).EndInit();
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((ISupportInitialize)(this.textEditICDFilter.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((ISupportInitialize)(this.groupCtrlDestination)).EndInit();
            this.groupCtrlDestination.ResumeLayout(false);
            ((ISupportInitialize)(this.gridControlDestination)).EndInit();
            ((ISupportInitialize)(this.gridViewDestination)).EndInit();
            ((ISupportInitialize)(this.groupCtrlSource)).EndInit();
            this.groupCtrlSource.ResumeLayout(false);
            ((ISupportInitialize)(this.gridControlSource)).EndInit();
            ((ISupportInitialize)(this.gridViewSource)).EndInit();
            ((ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.panelControl5.PerformLayout();
            ((ISupportInitialize)(this.textEditSeletorFilter.Properties)).EndInit();
            ((ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            this.panelControl7.PerformLayout();
            ((ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            this.xtraTabPage3.ResumeLayout(false);
            ((ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            ((ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            ((ISupportInitialize)(this.gcDocDiagnosis)).EndInit();
            ((ISupportInitialize)(this.gvDocDiagnosis)).EndInit();
            ((ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((ISupportInitialize)(this.gridView2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
