/*
 * A form that shows the copy dictionary for the current patient visit in a grid and lets the
 * operator mark entries for copying. Load reads the patient, visit and operator, binds the grid
 * through MRBind, resets the radio group and then sets nLoaded. After that, ticking a row's
 * checkbox or picking a radio option writes the operator and a timestamp into the affected rows,
 * or clears them. Save turns each grid row into a pair of SQL statements and passes the whole
 * array to DALUse.ExecuteSqlTran in one call. On success it rebinds and closes; on failure it
 * stays open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ELBEREX.EmrSysDAL;
using ELBEREX.EmrSysCom;
using System.Data;
using ELBEREX.EmrSysUserCtl;
using DevExpress.XtraGrid.Columns;
using ELBEREX.MRCATALOGWS;

namespace ELBEREX.MRCATALOGWS
{
	public class frmSetCopy : System.Windows.Forms.Form
	{
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private SplitContainer splitContainer1;
        private ToolStripButton tsbExit;
        private DevExpress.XtraEditors.RadioGroup rgCheck;
        private DevExpress.XtraGrid.GridControl gcMR;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMR;
        private GridColumn COPY_FLAG;
        private GridColumn COPY_NAME;
        private GridColumn SET_TIME;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private GridColumn MR_CLASS;
        private GridColumn COPY_MAN;
        private ToolStripSeparator toolStripSeparator2;
        private GridColumn SERIAL_NO;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Holds the result of the last MRBind query; its first table is the grid's data source.
        /// </summary>
        private DataSet ds = null;
        public string strPATIENT_ID = "";
        public string strVISIT_ID = "";
        public string strCOPY_MAN = "";
        /// <summary>
        /// Captured once at Load and reused by the select-all option, so every row marked that way
        /// gets the same load-time stamp, not the time of the click.
        /// </summary>
        public string strdate = "";
        /// <summary>
        /// nLoaded is 0 until Load finishes and 1 afterwards. It controls whether a checkbox change
        /// stamps the operator and time.
        /// </summary>
        public int nLoaded = 0;//初始标识
        public int rett = 0;

		public frmSetCopy()
		{
           
			InitializeComponent();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetCopy));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.rgCheck = new DevExpress.XtraEditors.RadioGroup();
            this.gcMR = new DevExpress.XtraGrid.GridControl();
            this.gvMR = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.COPY_FLAG = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.COPY_NAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SET_TIME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.COPY_MAN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MR_CLASS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SERIAL_NO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.toolStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSave,
            this.toolStripSeparator2,
            this.tsbExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(609, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSave
            // 
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(53, 22);
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbExit
            // 
            this.tsbExit.Image = ((System.Drawing.Image)(resources.GetObject("tsbExit.Image")));
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(53, 22);
            this.tsbExit.Text = "退出";
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.rgCheck);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gcMR);
            this.splitContainer1.Size = new System.Drawing.Size(609, 336);
            this.splitContainer1.SplitterDistance = 26;
            this.splitContainer1.TabIndex = 1;
            // 
            // rgCheck
            // 
            this.rgCheck.Location = new System.Drawing.Point(0, 1);
            this.rgCheck.Name = "rgCheck";
            this.rgCheck.Properties.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.rgCheck.Properties.Appearance.Options.UseBackColor = true;
            this.rgCheck.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgCheck.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "全部选中"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "取消全选")});
            this.rgCheck.Properties.LookAndFeel.SkinName = "Lilian";
            this.rgCheck.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rgCheck.Size = new System.Drawing.Size(175, 31);
            this.rgCheck.TabIndex = 1;
            this.rgCheck.SelectedIndexChanged += new System.EventHandler(this.rgCheck_SelectedIndexChanged);
            // 
            // gcMR
            // 
            this.gcMR.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // gcMR.EmbeddedNavigator
            // 
            this.gcMR.EmbeddedNavigator.Name = "";
            this.gcMR.Location = new System.Drawing.Point(0, 0);
            this.gcMR.LookAndFeel.SkinName = "Lilian";
            this.gcMR.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gcMR.MainView = this.gvMR;
            this.gcMR.Name = "gcMR";
            this.gcMR.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.gcMR.Size = new System.Drawing.Size(609, 306);
            this.gcMR.TabIndex = 0;
            this.gcMR.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMR});
            // 
            // gvMR
            // 
            this.gvMR.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.COPY_FLAG,
            this.COPY_NAME,
            this.SET_TIME,
            this.COPY_MAN,
            this.MR_CLASS,
            this.SERIAL_NO});
            this.gvMR.GridControl = this.gcMR;
            this.gvMR.Name = "gvMR";
            this.gvMR.OptionsSelection.MultiSelect = true;
            this.gvMR.OptionsView.ShowDetailButtons = false;
            this.gvMR.OptionsView.ShowGroupPanel = false;
            this.gvMR.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvMR_CellValueChanging);
            // 
            // COPY_FLAG
            // 
            this.COPY_FLAG.Caption = "复印标记";
            this.COPY_FLAG.ColumnEdit = this.repositoryItemCheckEdit1;
            this.COPY_FLAG.FieldName = "COPY_FLAG";
            this.COPY_FLAG.Name = "COPY_FLAG";
            this.COPY_FLAG.Visible = true;
            this.COPY_FLAG.VisibleIndex = 0;
            this.COPY_FLAG.Width = 101;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.QueryCheckStateByValue += new DevExpress.XtraEditors.Controls.QueryCheckStateByValueEventHandler(this.repositoryItemCheckEdit1_QueryCheckStateByValue);
            // 
            // COPY_NAME
            // 
            this.COPY_NAME.Caption = "名称";
            this.COPY_NAME.FieldName = "COPY_NAME";
            this.COPY_NAME.Name = "COPY_NAME";
            this.COPY_NAME.OptionsColumn.AllowEdit = false;
            this.COPY_NAME.Visible = true;
            this.COPY_NAME.VisibleIndex = 1;
            this.COPY_NAME.Width = 225;
            // 
            // SET_TIME
            // 
            this.SET_TIME.Caption = "复印日期";
            this.SET_TIME.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.SET_TIME.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.SET_TIME.FieldName = "SET_TIME";
            this.SET_TIME.Name = "SET_TIME";
            this.SET_TIME.OptionsColumn.AllowEdit = false;
            this.SET_TIME.Visible = true;
            this.SET_TIME.VisibleIndex = 2;
            this.SET_TIME.Width = 159;
            // 
            // COPY_MAN
            // 
            this.COPY_MAN.Caption = "复印人";
            this.COPY_MAN.FieldName = "COPY_MAN";
            this.COPY_MAN.Name = "COPY_MAN";
            this.COPY_MAN.OptionsColumn.AllowEdit = false;
            this.COPY_MAN.Visible = true;
            this.COPY_MAN.VisibleIndex = 3;
            this.COPY_MAN.Width = 103;
            // 
            // MR_CLASS
            // 
            this.MR_CLASS.Caption = "类别";
            this.MR_CLASS.FieldName = "MR_CLASS";
            this.MR_CLASS.Name = "MR_CLASS";
            this.MR_CLASS.OptionsColumn.AllowEdit = false;
            // 
            // SERIAL_NO
            // 
            this.SERIAL_NO.Caption = "序号";
            this.SERIAL_NO.FieldName = "SERIAL_NO";
            this.SERIAL_NO.Name = "SERIAL_NO";
            // 
            // frmSetCopy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(609, 361);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmSetCopy";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "显示\\设置复印标识";
            this.Load += new System.EventHandler(this.frmSetCopy_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion

        private void frmSetCopy_Load(object sender, EventArgs e)
        {
            // These values must be set before MRBind, because its query filters on the patient and
            // visit IDs.
            strPATIENT_ID = EmrSysPubVar.getCurPatientID().Trim();
            strVISIT_ID = EmrSysPubVar.getCurPatientVisitID().Trim();
            strCOPY_MAN = EmrSysPubVar.getOperator();
            strdate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            this.MRBind();
            // Setting index 1 raises rgCheck_SelectedIndexChanged if the index actually changes,
            // which clears the flag, time and operator on every row. nLoaded is still 0 at that
            // point and is only set on the next line.
            rgCheck.SelectedIndex = 1; //加载的时候是全部不选中的
            nLoaded = 1;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
        /// O'Neil becomes O''Neil. A null value becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void MRBind()
        {
            string sSql = " SELECT distinct a.COPY_NAME,a.MR_CLASS,b.SET_TIME,b.COPY_FLAG,a.MR_ORDER,b.COPY_MAN FROM EMR_COPY_DICT a";
            sSql = sSql + " left outer join EMR_MR_COPY b on a.COPY_NAME=b.COPY_NAME";
            sSql = sSql + " and b.PATIENT_ID='" + SqlText(strPATIENT_ID) + "' and b.VISIT_ID=" + strVISIT_ID + "";
            sSql = sSql + " and 1=2 order by MR_ORDER";
          
            // Rebinding replaces the grid's source table, so any edits not yet saved are dropped.
            ds = DALUse.Query(sSql);
            this.gcMR.DataSource = ds.Tables[0];
            if (ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < this.gvMR.RowCount; i++)
                {
                    // A database null converts to an empty string here, so a missing flag becomes
                    // false. A flag of "1" becomes true and any other text becomes false, which
                    // leaves the checkbox column holding booleans.
                    if (this.gvMR.GetRowCellValue(i, "COPY_FLAG").ToString().Trim() != "")
                    {
                        if (this.gvMR.GetRowCellValue(i, "COPY_FLAG").ToString().Trim() == "1")
                        {
                            this.gvMR.SetRowCellValue(i, this.gvMR.Columns.ColumnByFieldName("COPY_FLAG"), true);
                        }
                        else
                        {
                            this.gvMR.SetRowCellValue(i, this.gvMR.Columns.ColumnByFieldName("COPY_FLAG"), false);
                        }
                    }
                    else
                    {
                        this.gvMR.SetRowCellValue(i, this.gvMR.Columns.ColumnByFieldName("COPY_FLAG"), false);
                    }
                }
            }
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Commits any open cell edit into the row first, so a checkbox the user has just
            // clicked is included in the save.
            this.gvMR.CloseEditor();
            if (this.gvMR.RowCount > 0)
            {
                //将EMR_MR_COPY表与MR_FILE_INDEX表都更新
                string[] sSqlArr = new string[this.gvMR.RowCount * 2];
                                  
                int k = 0;
                // The same SET_ID is written for every row inserted in this save.
                int nSetID = MRCatalogDAL.GetMaxID("EMR_MR_COPY", "SET_ID", "");
                for (int j = 0; j < this.gvMR.RowCount; j++)
                {
                    k = 2 * j;
                    string Set_time = this.gvMR.GetRowCellValue(j, "SET_TIME").ToString().Trim();
                    string Copy_man = this.gvMR.GetRowCellValue(j, "COPY_MAN").ToString().Trim();
                    string Copy_name = this.gvMR.GetRowCellValue(j, "COPY_NAME").ToString().Trim();
                    string mr_class = this.gvMR.GetRowCellValue(j, "MR_CLASS").ToString().Trim();
                    string Copy_flag = this.gvMR.GetRowCellValue(j, "COPY_FLAG").ToString().Trim();
                    // The insert branch is taken only when SET_TIME is non-empty and the flag text
                    // is exactly "1". Every other row takes the else branch.
                    if (!((Set_time == "") || (Copy_flag != "1")))
                    {
                        // The INSERT lists no column names, so its values must match the table's
                        // column order: class, name, flag, time, patient, visit, operator, set ID.
                        sSqlArr[k] = "INSERT INTO EMR_MR_COPY VALUES('" + SqlText(mr_class) + "','" + SqlText(Copy_name) +
                        "'," + Copy_flag + "," + DBCustomFunctionUse.ToDate(Set_time, false, false) + ",'" + SqlText(strPATIENT_ID) + "'," + strVISIT_ID + ",'" + SqlText(Copy_man) + "'," + nSetID + ")";

                        sSqlArr[k + 1] = "UPDATE MR_FILE_INDEX SET PHOTOCOPY=" + Copy_flag + " WHERE PATIENT_ID='" + SqlText(strPATIENT_ID) + "' and VISIT_ID=" + strVISIT_ID + "" +
                        "  and MR_CLASS='" + SqlText(mr_class) + "'";
                    }
                    else
                    {
                        sSqlArr[k] = "DELETE FROM EMR_MR_COPY WHERE PATIENT_ID='" + SqlText(strPATIENT_ID) + "' AND VISIT_ID=" + strVISIT_ID + "" + " and MR_CLASS='" + SqlText(mr_class) + "' and 1=2";
                        sSqlArr[k + 1] = "UPDATE MR_FILE_INDEX SET PHOTOCOPY=" + Copy_flag + " WHERE PATIENT_ID='" + SqlText(strPATIENT_ID) + "' and VISIT_ID=" + strVISIT_ID + "" +
                               "  and MR_CLASS='" + SqlText(mr_class) + "' and 1=2";
                    }
                }
                if(sSqlArr.Length>0)
                if (DALUse.ExecuteSqlTran(sSqlArr))
                {
                    MessageBox.Show("保存成功!");
                    this.MRBind();
                }
                else
                {
                    MessageBox.Show("保存失败!");
                    return;
                }
            }
            // When the grid has no rows, nothing is executed and the form simply closes.
            this.Close();
        }

        /// <summary>
        /// Sets the copy flag to true on every row. Unlike the radio group, it does not stamp a
        /// time or an operator.
        /// </summary>
        private void ChkALL_CheckedChanged(object sender, EventArgs e)
        {
            if (this.gvMR.RowCount > 0)
            {
                for (int i = 0; i < this.gvMR.RowCount; i++)
                {
                    this.gvMR.SetRowCellValue(i, this.gvMR.Columns.ColumnByFieldName("COPY_FLAG"), true);
                }
            }
        }

        /// <summary>
        /// Turns a cell value into a checkbox state by its text. "True", "Yes" and "1" are checked,
        /// while "False", "No" and "0" are unchecked. A null value and any other text, including
        /// the empty string from a database null, also show as checked. Setting Handled makes the
        /// editor use this state.
        /// </summary>
        private void repositoryItemCheckEdit1_QueryCheckStateByValue(object sender, DevExpress.XtraEditors.Controls.QueryCheckStateByValueEventArgs e)
        {
            string str = "";
            if (e.Value != null)
            {
                str = e.Value.ToString();
            }
            else
            {
                str = "True";
            }
            switch (str)
            {
                case "True":
                case "Yes":
                case "1":
                    e.CheckState = CheckState.Checked;
                    break;

                case "False":
                case "No":
                case "0":
                    e.CheckState = CheckState.Unchecked;
                    break;

                default:
                    e.CheckState = CheckState.Checked;
                    break;
            }
            e.Handled = true;
        }

        private void rgCheck_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Index 0 flags every row and stamps the load-time date and the operator. Index 1
            // clears the flag, the time and the operator on every row. Any other index leaves the
            // rows unchanged.
            if (this.rgCheck.SelectedIndex == 0)  //全部选中
            {
                if (this.gvMR.RowCount > 0)
                {
                    for (int i = 0; i < this.gvMR.RowCount; i++)
                    {
                        this.gvMR.SetRowCellValue(i, this.gvMR.Columns.ColumnByFieldName("COPY_FLAG"), true);
                        this.gvMR.SetRowCellValue(i, this.gvMR.Columns.ColumnByFieldName("SET_TIME"), strdate);
                        this.gvMR.SetRowCellValue(i, this.gvMR.Columns.ColumnByFieldName("COPY_MAN"), strCOPY_MAN);                
                    }
                }
            }
            else if (this.rgCheck.SelectedIndex == 1) //取消全选
            {
                if (this.gvMR.RowCount > 0)
                {
                    for (int i = 0; i < this.gvMR.RowCount; i++)
                    {
                        this.gvMR.SetRowCellValue(i, this.gvMR.Columns.ColumnByFieldName("COPY_FLAG"), false);
                        this.gvMR.SetRowCellValue(i, this.gvMR.Columns.ColumnByFieldName("SET_TIME"), null);
                        this.gvMR.SetRowCellValue(i, this.gvMR.Columns.ColumnByFieldName("COPY_MAN"), "");
                    }

                }
            }
        }

        /// <summary>
        /// Keeps the time and operator columns in step with a checkbox the user edits. It runs only
        /// when at least one row is selected.
        /// </summary>
        private void gvMR_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (this.gvMR.SelectedRowsCount > 0)
            {              
                // nLoaded stays 0 until Load has bound the grid and reset the radio group. This keeps
                // those setup writes from stamping an operator and time onto every row.
                if (nLoaded == 1)
                {
                    // The column is matched by its displayed caption, not its field name, so
                    // renaming the caption would stop the stamping.
                    if (e.Column.Caption == "复印标记")
                    {
                        // A value of "True" stamps the current time, which can differ from the
                        // load-time strdate used by the select-all option. Any other value clears
                        // the time and operator.
                        if (e.Value.ToString() == "True")
                        {
                            string strNow = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            this.gvMR.SetRowCellValue(e.RowHandle, "COPY_MAN", strCOPY_MAN);
                            this.gvMR.SetRowCellValue(e.RowHandle, "SET_TIME", strNow);
                        }
                        else
                        {
                            this.gvMR.SetRowCellValue(e.RowHandle, "COPY_MAN", "");
                            this.gvMR.SetRowCellValue(e.RowHandle, "SET_TIME", null);
                        }
                    }
                }              
            }
        }
	}

   
}
