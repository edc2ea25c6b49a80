namespace ELBEREX.MRCATALOGWS
{
    partial class frmDoctDiagVSICD
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.gridCtrlICD = new DevExpress.XtraGrid.GridControl();
            this.gridViewICD = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.DIAGNOSIS_CODE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DIAGNOSIS_NAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.INPUT_CODE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.comboBoxICDSelector = new System.Windows.Forms.ComboBox();
            this.textEditICDFilter = new DevExpress.XtraEditors.TextEdit();
            this.rBtnICDInput = new System.Windows.Forms.RadioButton();
            this.rBtnICDName = new System.Windows.Forms.RadioButton();
            this.rBtnICDCode = new System.Windows.Forms.RadioButton();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.gcDoctClinicDiag = new DevExpress.XtraGrid.GridControl();
            this.gvDoctClinicDiag = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.CLINIC_DIAGNOSIS_NAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DIAGNOSIS_CODE1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.INPUT_CODE1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ISNEW = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ISEDITED = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ORIGINAL_CLINIC_DIAGNOSIS_NAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.labelControlInfo = new DevExpress.XtraEditors.LabelControl();
            this.sBtnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.ssBtnSave = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnAddNewRow = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.gcClinicDiag = new DevExpress.XtraGrid.GridControl();
            this.gvClinicDiag = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.CLINIC_DIAGNOSIS_NAME2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DIAGNOSIS_CODE2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.INPUT_CODE2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ISNEW2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ISEDITED2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ORIGINAL_CLINIC_DIAGNOSIS_NAME2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblCtrlICDCode = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCtrlICD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewICD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditICDFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDoctClinicDiag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDoctClinicDiag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcClinicDiag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvClinicDiag)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gridCtrlICD);
            this.groupControl1.Controls.Add(this.panelControl1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(352, 464);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "ICD信息区";
            // 
            // gridCtrlICD
            // 
            this.gridCtrlICD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCtrlICD.EmbeddedNavigator.Name = "";
            this.gridCtrlICD.Location = new System.Drawing.Point(2, 121);
            this.gridCtrlICD.MainView = this.gridViewICD;
            this.gridCtrlICD.Name = "gridCtrlICD";
            this.gridCtrlICD.Size = new System.Drawing.Size(348, 341);
            this.gridCtrlICD.TabIndex = 1;
            this.gridCtrlICD.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewICD});
            // 
            // gridViewICD
            // 
            this.gridViewICD.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(202, 221, 208);
            this.gridViewICD.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(202, 221, 208);
            this.gridViewICD.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.Black;
            this.gridViewICD.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.gridViewICD.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.gridViewICD.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.gridViewICD.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(211, 226, 216);
            this.gridViewICD.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(211, 226, 216);
            this.gridViewICD.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Black;
            this.gridViewICD.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.gridViewICD.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.gridViewICD.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.gridViewICD.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(242, 244, 236);
            this.gridViewICD.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
            this.gridViewICD.Appearance.Empty.Options.UseBackColor = true;
            this.gridViewICD.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(221, 227, 245);
            this.gridViewICD.Appearance.EvenRow.BorderColor = System.Drawing.Color.FromArgb(221, 227, 245);
            this.gridViewICD.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewICD.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridViewICD.Appearance.EvenRow.Options.UseBorderColor = true;
            this.gridViewICD.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridViewICD.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(202, 221, 208);
            this.gridViewICD.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(202, 221, 208);
            this.gridViewICD.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
            this.gridViewICD.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.gridViewICD.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.gridViewICD.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.gridViewICD.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(242, 244, 236);
            this.gridViewICD.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.White;
            this.gridViewICD.Appearance.FilterPanel.ForeColor = System.Drawing.Color.Black;
            this.gridViewICD.Appearance.FilterPanel.Options.UseBackColor = true;
            this.gridViewICD.Appearance.FilterPanel.Options.UseForeColor = true;
            this.gridViewICD.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(117, 136, 122);
            this.gridViewICD.Appearance.FixedLine.Options.UseBackColor = true;
            this.gridViewICD.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
            this.gridViewICD.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.gridViewICD.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridViewICD.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridViewICD.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(129, 171, 177);
            this.gridViewICD.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            this.gridViewICD.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewICD.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewICD.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(202, 221, 208);
            this.gridViewICD.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(202, 221, 208);
            this.gridViewICD.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.gridViewICD.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gridViewICD.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.gridViewICD.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridViewICD.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(178, 209, 188);
            this.gridViewICD.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(178, 209, 188);
            this.gridViewICD.Appearance.GroupButton.Options.UseBackColor = true;
            this.gridViewICD.Appearance.GroupButton.Options.UseBorderColor = true;
            this.gridViewICD.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(215, 234, 221);
            this.gridViewICD.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(215, 234, 221);
            this.gridViewICD.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.gridViewICD.Appearance.GroupFooter.Options.UseBackColor = true;
            this.gridViewICD.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.gridViewICD.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gridViewICD.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(242, 244, 236);
            this.gridViewICD.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            this.gridViewICD.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.gridViewICD.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridViewICD.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gridViewICD.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(215, 234, 221);
            this.gridViewICD.Appearance.GroupRow.BorderColor = System.Drawing.Color.FromArgb(215, 234, 221);
            this.gridViewICD.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewICD.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridViewICD.Appearance.GroupRow.Options.UseBorderColor = true;
            this.gridViewICD.Appearance.GroupRow.Options.UseForeColor = true;
            this.gridViewICD.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(211, 226, 216);
            this.gridViewICD.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(211, 226, 216);
            this.gridViewICD.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.gridViewICD.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridViewICD.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gridViewICD.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gridViewICD.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(186, 211, 215);
            this.gridViewICD.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(104, 130, 134);
            this.gridViewICD.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridViewICD.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridViewICD.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(172, 197, 180);
            this.gridViewICD.Appearance.HorzLine.BorderColor = System.Drawing.Color.FromArgb(117, 136, 122);
            this.gridViewICD.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridViewICD.Appearance.HorzLine.Options.UseBorderColor = true;
            this.gridViewICD.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(242, 244, 236);
            this.gridViewICD.Appearance.OddRow.BorderColor = System.Drawing.Color.FromArgb(242, 244, 236);
            this.gridViewICD.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewICD.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewICD.Appearance.OddRow.Options.UseBorderColor = true;
            this.gridViewICD.Appearance.OddRow.Options.UseForeColor = true;
            this.gridViewICD.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(250, 250, 240);
            this.gridViewICD.Appearance.Preview.Font = new System.Drawing.Font("Verdana", 7.5F);
            this.gridViewICD.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(104, 130, 134);
            this.gridViewICD.Appearance.Preview.Options.UseBackColor = true;
            this.gridViewICD.Appearance.Preview.Options.UseFont = true;
            this.gridViewICD.Appearance.Preview.Options.UseForeColor = true;
            this.gridViewICD.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(242, 244, 236);
            this.gridViewICD.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.gridViewICD.Appearance.Row.Options.UseBackColor = true;
            this.gridViewICD.Appearance.Row.Options.UseForeColor = true;
            this.gridViewICD.Appearance.RowSeparator.BackColor = System.Drawing.Color.FromArgb(242, 244, 236);
            this.gridViewICD.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.White;
            this.gridViewICD.Appearance.RowSeparator.Options.UseBackColor = true;
            this.gridViewICD.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(159, 201, 207);
            this.gridViewICD.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewICD.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewICD.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridViewICD.Appearance.TopNewRow.BackColor = System.Drawing.Color.White;
            this.gridViewICD.Appearance.TopNewRow.Options.UseBackColor = true;
            this.gridViewICD.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(172, 197, 180);
            this.gridViewICD.Appearance.VertLine.BorderColor = System.Drawing.Color.FromArgb(117, 136, 122);
            this.gridViewICD.Appearance.VertLine.Options.UseBackColor = true;
            this.gridViewICD.Appearance.VertLine.Options.UseBorderColor = true;
            this.gridViewICD.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.DIAGNOSIS_CODE,
            this.DIAGNOSIS_NAME,
            this.INPUT_CODE});
            this.gridViewICD.GridControl = this.gridCtrlICD;
            this.gridViewICD.Name = "gridViewICD";
            this.gridViewICD.OptionsNavigation.EnterMoveNextColumn = true;
            this.gridViewICD.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewICD.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewICD.OptionsView.ShowGroupPanel = false;
            this.gridViewICD.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewICD_FocusedRowChanged);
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
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(2, 21);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(348, 100);
            this.panelControl1.TabIndex = 0;
            // 
            // comboBoxICDSelector
            // 
            this.comboBoxICDSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxICDSelector.FormattingEnabled = true;
            this.comboBoxICDSelector.Items.AddRange(new object[] {
            "显示所有ICD编码数据",
            "未对照临床诊断的ICD编码",
            "已对照临床诊断的ICD编码（确认）",
            "已对照临床诊断的ICD编码（未确认）"});
            this.comboBoxICDSelector.Location = new System.Drawing.Point(7, 9);
            this.comboBoxICDSelector.Name = "comboBoxICDSelector";
            this.comboBoxICDSelector.Size = new System.Drawing.Size(220, 20);
            this.comboBoxICDSelector.TabIndex = 3;
            this.comboBoxICDSelector.SelectedIndexChanged += new System.EventHandler(this.comboBoxICDSelector_SelectedIndexChanged);
            // 
            // textEditICDFilter
            // 
            this.textEditICDFilter.Location = new System.Drawing.Point(7, 64);
            this.textEditICDFilter.Name = "textEditICDFilter";
            this.textEditICDFilter.Size = new System.Drawing.Size(220, 21);
            this.textEditICDFilter.TabIndex = 2;
            this.textEditICDFilter.EditValueChanged += new System.EventHandler(this.textEditICDFilter_EditValueChanged);
            // 
            // rBtnICDInput
            // 
            this.rBtnICDInput.AutoSize = true;
            this.rBtnICDInput.Checked = true;
            this.rBtnICDInput.Location = new System.Drawing.Point(150, 42);
            this.rBtnICDInput.Name = "rBtnICDInput";
            this.rBtnICDInput.Size = new System.Drawing.Size(77, 16);
            this.rBtnICDInput.TabIndex = 1;
            this.rBtnICDInput.TabStop = true;
            this.rBtnICDInput.Text = "ICD拼音码";
            this.rBtnICDInput.UseVisualStyleBackColor = true;
            // 
            // rBtnICDName
            // 
            this.rBtnICDName.AutoSize = true;
            this.rBtnICDName.Location = new System.Drawing.Point(78, 42);
            this.rBtnICDName.Name = "rBtnICDName";
            this.rBtnICDName.Size = new System.Drawing.Size(65, 16);
            this.rBtnICDName.TabIndex = 1;
            this.rBtnICDName.Text = "ICD名称";
            this.rBtnICDName.UseVisualStyleBackColor = true;
            // 
            // rBtnICDCode
            // 
            this.rBtnICDCode.AutoSize = true;
            this.rBtnICDCode.Location = new System.Drawing.Point(7, 42);
            this.rBtnICDCode.Name = "rBtnICDCode";
            this.rBtnICDCode.Size = new System.Drawing.Size(65, 16);
            this.rBtnICDCode.TabIndex = 1;
            this.rBtnICDCode.Text = "ICD编码";
            this.rBtnICDCode.UseVisualStyleBackColor = true;
            // 
            // splitterControl1
            // 
            this.splitterControl1.Location = new System.Drawing.Point(352, 0);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(6, 464);
            this.splitterControl1.TabIndex = 2;
            this.splitterControl1.TabStop = false;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.xtraTabControl1);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Location = new System.Drawing.Point(358, 0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(394, 464);
            this.groupControl2.TabIndex = 3;
            this.groupControl2.Text = "临床诊断信息区";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(2, 21);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(390, 441);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            this.xtraTabControl1.Text = "xtraTabControl1";
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.panelControl3);
            this.xtraTabPage1.Controls.Add(this.panelControl2);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(381, 409);
            this.xtraTabPage1.Text = "未确认诊断";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.gcDoctClinicDiag);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(381, 341);
            this.panelControl3.TabIndex = 2;
            // 
            // gcDoctClinicDiag
            // 
            this.gcDoctClinicDiag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDoctClinicDiag.EmbeddedNavigator.Name = "";
            this.gcDoctClinicDiag.Location = new System.Drawing.Point(2, 2);
            this.gcDoctClinicDiag.MainView = this.gvDoctClinicDiag;
            this.gcDoctClinicDiag.Name = "gcDoctClinicDiag";
            this.gcDoctClinicDiag.Size = new System.Drawing.Size(377, 337);
            this.gcDoctClinicDiag.TabIndex = 5;
            this.gcDoctClinicDiag.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDoctClinicDiag});
            // 
            // gvDoctClinicDiag
            // 
            this.gvDoctClinicDiag.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(202, 221, 208);
            this.gvDoctClinicDiag.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(202, 221, 208);
            this.gvDoctClinicDiag.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.Black;
            this.gvDoctClinicDiag.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.gvDoctClinicDiag.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.gvDoctClinicDiag.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.gvDoctClinicDiag.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(211, 226, 216);
            this.gvDoctClinicDiag.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(211, 226, 216);
            this.gvDoctClinicDiag.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Black;
            this.gvDoctClinicDiag.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.gvDoctClinicDiag.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.gvDoctClinicDiag.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.gvDoctClinicDiag.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(242, 244, 236);
            this.gvDoctClinicDiag.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
            this.gvDoctClinicDiag.Appearance.Empty.Options.UseBackColor = true;
            this.gvDoctClinicDiag.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(221, 227, 245);
            this.gvDoctClinicDiag.Appearance.EvenRow.BorderColor = System.Drawing.Color.FromArgb(221, 227, 245);
            this.gvDoctClinicDiag.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.gvDoctClinicDiag.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvDoctClinicDiag.Appearance.EvenRow.Options.UseBorderColor = true;
            this.gvDoctClinicDiag.Appearance.EvenRow.Options.UseForeColor = true;
            this.gvDoctClinicDiag.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(202, 221, 208);
            this.gvDoctClinicDiag.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(202, 221, 208);
            this.gvDoctClinicDiag.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
            this.gvDoctClinicDiag.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.gvDoctClinicDiag.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.gvDoctClinicDiag.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.gvDoctClinicDiag.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(242, 244, 236);
            this.gvDoctClinicDiag.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.White;
            this.gvDoctClinicDiag.Appearance.FilterPanel.ForeColor = System.Drawing.Color.Black;
            this.gvDoctClinicDiag.Appearance.FilterPanel.Options.UseBackColor = true;
            this.gvDoctClinicDiag.Appearance.FilterPanel.Options.UseForeColor = true;
            this.gvDoctClinicDiag.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(117, 136, 122);
            this.gvDoctClinicDiag.Appearance.FixedLine.Options.UseBackColor = true;
            this.gvDoctClinicDiag.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
            this.gvDoctClinicDiag.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.gvDoctClinicDiag.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gvDoctClinicDiag.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gvDoctClinicDiag.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(129, 171, 177);
            this.gvDoctClinicDiag.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            this.gvDoctClinicDiag.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gvDoctClinicDiag.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gvDoctClinicDiag.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(202, 221, 208);
            this.gvDoctClinicDiag.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(202, 221, 208);
            this.gvDoctClinicDiag.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.gvDoctClinicDiag.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gvDoctClinicDiag.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.gvDoctClinicDiag.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gvDoctClinicDiag.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(178, 209, 188);
            this.gvDoctClinicDiag.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(178, 209, 188);
            this.gvDoctClinicDiag.Appearance.GroupButton.Options.UseBackColor = true;
            this.gvDoctClinicDiag.Appearance.GroupButton.Options.UseBorderColor = true;
            this.gvDoctClinicDiag.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(215, 234, 221);
            this.gvDoctClinicDiag.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(215, 234, 221);
            this.gvDoctClinicDiag.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.gvDoctClinicDiag.Appearance.GroupFooter.Options.UseBackColor = true;
            this.gvDoctClinicDiag.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.gvDoctClinicDiag.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gvDoctClinicDiag.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(242, 244, 236);
            this.gvDoctClinicDiag.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            this.gvDoctClinicDiag.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.gvDoctClinicDiag.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gvDoctClinicDiag.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gvDoctClinicDiag.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(215, 234, 221);
            this.gvDoctClinicDiag.Appearance.GroupRow.BorderColor = System.Drawing.Color.FromArgb(215, 234, 221);
            this.gvDoctClinicDiag.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.gvDoctClinicDiag.Appearance.GroupRow.Options.UseBackColor = true;
            this.gvDoctClinicDiag.Appearance.GroupRow.Options.UseBorderColor = true;
            this.gvDoctClinicDiag.Appearance.GroupRow.Options.UseForeColor = true;
            this.gvDoctClinicDiag.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(211, 226, 216);
            this.gvDoctClinicDiag.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(211, 226, 216);
            this.gvDoctClinicDiag.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.gvDoctClinicDiag.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gvDoctClinicDiag.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gvDoctClinicDiag.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gvDoctClinicDiag.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(186, 211, 215);
            this.gvDoctClinicDiag.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(104, 130, 134);
            this.gvDoctClinicDiag.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gvDoctClinicDiag.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gvDoctClinicDiag.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(172, 197, 180);
            this.gvDoctClinicDiag.Appearance.HorzLine.BorderColor = System.Drawing.Color.FromArgb(117, 136, 122);
            this.gvDoctClinicDiag.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvDoctClinicDiag.Appearance.HorzLine.Options.UseBorderColor = true;
            this.gvDoctClinicDiag.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(242, 244, 236);
            this.gvDoctClinicDiag.Appearance.OddRow.BorderColor = System.Drawing.Color.FromArgb(242, 244, 236);
            this.gvDoctClinicDiag.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.gvDoctClinicDiag.Appearance.OddRow.Options.UseBackColor = true;
            this.gvDoctClinicDiag.Appearance.OddRow.Options.UseBorderColor = true;
            this.gvDoctClinicDiag.Appearance.OddRow.Options.UseForeColor = true;
            this.gvDoctClinicDiag.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(250, 250, 240);
            this.gvDoctClinicDiag.Appearance.Preview.Font = new System.Drawing.Font("Verdana", 7.5F);
            this.gvDoctClinicDiag.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(104, 130, 134);
            this.gvDoctClinicDiag.Appearance.Preview.Options.UseBackColor = true;
            this.gvDoctClinicDiag.Appearance.Preview.Options.UseFont = true;
            this.gvDoctClinicDiag.Appearance.Preview.Options.UseForeColor = true;
            this.gvDoctClinicDiag.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(242, 244, 236);
            this.gvDoctClinicDiag.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.gvDoctClinicDiag.Appearance.Row.Options.UseBackColor = true;
            this.gvDoctClinicDiag.Appearance.Row.Options.UseForeColor = true;
            this.gvDoctClinicDiag.Appearance.RowSeparator.BackColor = System.Drawing.Color.FromArgb(242, 244, 236);
            this.gvDoctClinicDiag.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.White;
            this.gvDoctClinicDiag.Appearance.RowSeparator.Options.UseBackColor = true;
            this.gvDoctClinicDiag.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(159, 201, 207);
            this.gvDoctClinicDiag.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.gvDoctClinicDiag.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gvDoctClinicDiag.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gvDoctClinicDiag.Appearance.TopNewRow.BackColor = System.Drawing.Color.White;
            this.gvDoctClinicDiag.Appearance.TopNewRow.Options.UseBackColor = true;
            this.gvDoctClinicDiag.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(172, 197, 180);
            this.gvDoctClinicDiag.Appearance.VertLine.BorderColor = System.Drawing.Color.FromArgb(117, 136, 122);
            this.gvDoctClinicDiag.Appearance.VertLine.Options.UseBackColor = true;
            this.gvDoctClinicDiag.Appearance.VertLine.Options.UseBorderColor = true;
            this.gvDoctClinicDiag.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.CLINIC_DIAGNOSIS_NAME,
            this.DIAGNOSIS_CODE1,
            this.INPUT_CODE1,
            this.ISNEW,
            this.ISEDITED,
            this.ORIGINAL_CLINIC_DIAGNOSIS_NAME});
            this.gvDoctClinicDiag.GridControl = this.gcDoctClinicDiag;
            this.gvDoctClinicDiag.Name = "gvDoctClinicDiag";
            this.gvDoctClinicDiag.OptionsView.EnableAppearanceEvenRow = true;
            this.gvDoctClinicDiag.OptionsView.EnableAppearanceOddRow = true;
            this.gvDoctClinicDiag.OptionsView.ShowGroupPanel = false;
            this.gvDoctClinicDiag.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvDoctClinicDiag_CellValueChanged);
            this.gvDoctClinicDiag.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gvDoctClinicDiag_InitNewRow);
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
            this.INPUT_CODE1.Caption = "拼音码";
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
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.labelControlInfo);
            this.panelControl2.Controls.Add(this.sBtnDelete);
            this.panelControl2.Controls.Add(this.ssBtnSave);
            this.panelControl2.Controls.Add(this.sBtnAddNewRow);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 341);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(381, 68);
            this.panelControl2.TabIndex = 1;
            // 
            // labelControlInfo
            // 
            this.labelControlInfo.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControlInfo.Appearance.Options.UseForeColor = true;
            this.labelControlInfo.Location = new System.Drawing.Point(28, 49);
            this.labelControlInfo.Name = "labelControlInfo";
            this.labelControlInfo.Size = new System.Drawing.Size(24, 14);
            this.labelControlInfo.TabIndex = 6;
            this.labelControlInfo.Text = "就绪";
            // 
            // sBtnDelete
            // 
            this.sBtnDelete.Enabled = false;
            this.sBtnDelete.Location = new System.Drawing.Point(234, 15);
            this.sBtnDelete.Name = "sBtnDelete";
            this.sBtnDelete.Size = new System.Drawing.Size(97, 23);
            this.sBtnDelete.TabIndex = 5;
            this.sBtnDelete.Text = "删除临床诊断";
            this.sBtnDelete.Click += new System.EventHandler(this.sBtnDelete_Click);
            // 
            // ssBtnSave
            // 
            this.ssBtnSave.Location = new System.Drawing.Point(28, 15);
            this.ssBtnSave.Name = "ssBtnSave";
            this.ssBtnSave.Size = new System.Drawing.Size(97, 23);
            this.ssBtnSave.TabIndex = 4;
            this.ssBtnSave.Text = "保存临床诊断";
            this.ssBtnSave.Click += new System.EventHandler(this.ssBtnSave_Click);
            // 
            // sBtnAddNewRow
            // 
            this.sBtnAddNewRow.Location = new System.Drawing.Point(131, 16);
            this.sBtnAddNewRow.Name = "sBtnAddNewRow";
            this.sBtnAddNewRow.Size = new System.Drawing.Size(97, 23);
            this.sBtnAddNewRow.TabIndex = 3;
            this.sBtnAddNewRow.Text = "添加临床诊断";
            this.sBtnAddNewRow.Click += new System.EventHandler(this.sBtnAddNewRow_Click);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.gcClinicDiag);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(381, 409);
            this.xtraTabPage2.Text = "确认诊断";
            // 
            // gcClinicDiag
            // 
            this.gcClinicDiag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcClinicDiag.EmbeddedNavigator.Name = "";
            this.gcClinicDiag.Location = new System.Drawing.Point(0, 0);
            this.gcClinicDiag.MainView = this.gvClinicDiag;
            this.gcClinicDiag.Name = "gcClinicDiag";
            this.gcClinicDiag.Size = new System.Drawing.Size(381, 409);
            this.gcClinicDiag.TabIndex = 5;
            this.gcClinicDiag.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvClinicDiag});
            // 
            // gvClinicDiag
            // 
            this.gvClinicDiag.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(202, 221, 208);
            this.gvClinicDiag.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(202, 221, 208);
            this.gvClinicDiag.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.Black;
            this.gvClinicDiag.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.gvClinicDiag.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.gvClinicDiag.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.gvClinicDiag.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(211, 226, 216);
            this.gvClinicDiag.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(211, 226, 216);
            this.gvClinicDiag.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Black;
            this.gvClinicDiag.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.gvClinicDiag.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.gvClinicDiag.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.gvClinicDiag.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(242, 244, 236);
            this.gvClinicDiag.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
            this.gvClinicDiag.Appearance.Empty.Options.UseBackColor = true;
            this.gvClinicDiag.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(221, 227, 245);
            this.gvClinicDiag.Appearance.EvenRow.BorderColor = System.Drawing.Color.FromArgb(221, 227, 245);
            this.gvClinicDiag.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.gvClinicDiag.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvClinicDiag.Appearance.EvenRow.Options.UseBorderColor = true;
            this.gvClinicDiag.Appearance.EvenRow.Options.UseForeColor = true;
            this.gvClinicDiag.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(202, 221, 208);
            this.gvClinicDiag.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(202, 221, 208);
            this.gvClinicDiag.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
            this.gvClinicDiag.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.gvClinicDiag.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.gvClinicDiag.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.gvClinicDiag.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(242, 244, 236);
            this.gvClinicDiag.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.White;
            this.gvClinicDiag.Appearance.FilterPanel.ForeColor = System.Drawing.Color.Black;
            this.gvClinicDiag.Appearance.FilterPanel.Options.UseBackColor = true;
            this.gvClinicDiag.Appearance.FilterPanel.Options.UseForeColor = true;
            this.gvClinicDiag.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(117, 136, 122);
            this.gvClinicDiag.Appearance.FixedLine.Options.UseBackColor = true;
            this.gvClinicDiag.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
            this.gvClinicDiag.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.gvClinicDiag.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gvClinicDiag.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gvClinicDiag.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(129, 171, 177);
            this.gvClinicDiag.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            this.gvClinicDiag.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gvClinicDiag.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gvClinicDiag.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(202, 221, 208);
            this.gvClinicDiag.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(202, 221, 208);
            this.gvClinicDiag.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.gvClinicDiag.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gvClinicDiag.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.gvClinicDiag.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gvClinicDiag.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(178, 209, 188);
            this.gvClinicDiag.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(178, 209, 188);
            this.gvClinicDiag.Appearance.GroupButton.Options.UseBackColor = true;
            this.gvClinicDiag.Appearance.GroupButton.Options.UseBorderColor = true;
            this.gvClinicDiag.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(215, 234, 221);
            this.gvClinicDiag.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(215, 234, 221);
            this.gvClinicDiag.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.gvClinicDiag.Appearance.GroupFooter.Options.UseBackColor = true;
            this.gvClinicDiag.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.gvClinicDiag.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gvClinicDiag.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(242, 244, 236);
            this.gvClinicDiag.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            this.gvClinicDiag.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.gvClinicDiag.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gvClinicDiag.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gvClinicDiag.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(215, 234, 221);
            this.gvClinicDiag.Appearance.GroupRow.BorderColor = System.Drawing.Color.FromArgb(215, 234, 221);
            this.gvClinicDiag.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.gvClinicDiag.Appearance.GroupRow.Options.UseBackColor = true;
            this.gvClinicDiag.Appearance.GroupRow.Options.UseBorderColor = true;
            this.gvClinicDiag.Appearance.GroupRow.Options.UseForeColor = true;
            this.gvClinicDiag.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(211, 226, 216);
            this.gvClinicDiag.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(211, 226, 216);
            this.gvClinicDiag.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.gvClinicDiag.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gvClinicDiag.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gvClinicDiag.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gvClinicDiag.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(186, 211, 215);
            this.gvClinicDiag.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(104, 130, 134);
            this.gvClinicDiag.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gvClinicDiag.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gvClinicDiag.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(172, 197, 180);
            this.gvClinicDiag.Appearance.HorzLine.BorderColor = System.Drawing.Color.FromArgb(117, 136, 122);
            this.gvClinicDiag.Appearance.HorzLine.Options.UseBackColor = true;
            this.gvClinicDiag.Appearance.HorzLine.Options.UseBorderColor = true;
            this.gvClinicDiag.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(242, 244, 236);
            this.gvClinicDiag.Appearance.OddRow.BorderColor = System.Drawing.Color.FromArgb(242, 244, 236);
            this.gvClinicDiag.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.gvClinicDiag.Appearance.OddRow.Options.UseBackColor = true;
            this.gvClinicDiag.Appearance.OddRow.Options.UseBorderColor = true;
            this.gvClinicDiag.Appearance.OddRow.Options.UseForeColor = true;
            this.gvClinicDiag.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(250, 250, 240);
            this.gvClinicDiag.Appearance.Preview.Font = new System.Drawing.Font("Verdana", 7.5F);
            this.gvClinicDiag.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(104, 130, 134);
            this.gvClinicDiag.Appearance.Preview.Options.UseBackColor = true;
            this.gvClinicDiag.Appearance.Preview.Options.UseFont = true;
            this.gvClinicDiag.Appearance.Preview.Options.UseForeColor = true;
            this.gvClinicDiag.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(242, 244, 236);
            this.gvClinicDiag.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.gvClinicDiag.Appearance.Row.Options.UseBackColor = true;
            this.gvClinicDiag.Appearance.Row.Options.UseForeColor = true;
            this.gvClinicDiag.Appearance.RowSeparator.BackColor = System.Drawing.Color.FromArgb(242, 244, 236);
            this.gvClinicDiag.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.White;
            this.gvClinicDiag.Appearance.RowSeparator.Options.UseBackColor = true;
            this.gvClinicDiag.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(159, 201, 207);
            this.gvClinicDiag.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.gvClinicDiag.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gvClinicDiag.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gvClinicDiag.Appearance.TopNewRow.BackColor = System.Drawing.Color.White;
            this.gvClinicDiag.Appearance.TopNewRow.Options.UseBackColor = true;
            this.gvClinicDiag.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(172, 197, 180);
            this.gvClinicDiag.Appearance.VertLine.BorderColor = System.Drawing.Color.FromArgb(117, 136, 122);
            this.gvClinicDiag.Appearance.VertLine.Options.UseBackColor = true;
            this.gvClinicDiag.Appearance.VertLine.Options.UseBorderColor = true;
            this.gvClinicDiag.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.CLINIC_DIAGNOSIS_NAME2,
            this.DIAGNOSIS_CODE2,
            this.INPUT_CODE2,
            this.ISNEW2,
            this.ISEDITED2,
            this.ORIGINAL_CLINIC_DIAGNOSIS_NAME2});
            this.gvClinicDiag.GridControl = this.gcClinicDiag;
            this.gvClinicDiag.Name = "gvClinicDiag";
            this.gvClinicDiag.OptionsView.EnableAppearanceEvenRow = true;
            this.gvClinicDiag.OptionsView.EnableAppearanceOddRow = true;
            this.gvClinicDiag.OptionsView.ShowGroupPanel = false;
            // 
            // CLINIC_DIAGNOSIS_NAME2
            // 
            this.CLINIC_DIAGNOSIS_NAME2.Caption = "临床诊断名称";
            this.CLINIC_DIAGNOSIS_NAME2.FieldName = "CLINIC_DIAGNOSIS_NAME";
            this.CLINIC_DIAGNOSIS_NAME2.Name = "CLINIC_DIAGNOSIS_NAME2";
            this.CLINIC_DIAGNOSIS_NAME2.OptionsColumn.AllowEdit = false;
            this.CLINIC_DIAGNOSIS_NAME2.OptionsColumn.ReadOnly = true;
            this.CLINIC_DIAGNOSIS_NAME2.Visible = true;
            this.CLINIC_DIAGNOSIS_NAME2.VisibleIndex = 0;
            this.CLINIC_DIAGNOSIS_NAME2.Width = 235;
            // 
            // DIAGNOSIS_CODE2
            // 
            this.DIAGNOSIS_CODE2.Caption = "ICD编码";
            this.DIAGNOSIS_CODE2.FieldName = "DIAGNOSIS_CODE";
            this.DIAGNOSIS_CODE2.Name = "DIAGNOSIS_CODE2";
            this.DIAGNOSIS_CODE2.OptionsColumn.ReadOnly = true;
            this.DIAGNOSIS_CODE2.Visible = true;
            this.DIAGNOSIS_CODE2.VisibleIndex = 1;
            this.DIAGNOSIS_CODE2.Width = 141;
            // 
            // INPUT_CODE2
            // 
            this.INPUT_CODE2.Caption = "拼音码";
            this.INPUT_CODE2.FieldName = "INPUT_CODE";
            this.INPUT_CODE2.Name = "INPUT_CODE2";
            this.INPUT_CODE2.OptionsColumn.AllowEdit = false;
            this.INPUT_CODE2.OptionsColumn.ReadOnly = true;
            this.INPUT_CODE2.Visible = true;
            this.INPUT_CODE2.VisibleIndex = 2;
            this.INPUT_CODE2.Width = 141;
            // 
            // ISNEW2
            // 
            this.ISNEW2.Caption = "是否新行";
            this.ISNEW2.FieldName = "ISNEW";
            this.ISNEW2.Name = "ISNEW2";
            this.ISNEW2.OptionsColumn.ReadOnly = true;
            this.ISNEW2.Tag = "0表示非新行，1表示新添加行";
            // 
            // ISEDITED2
            // 
            this.ISEDITED2.Caption = "是否编辑";
            this.ISEDITED2.FieldName = "ISEDITED";
            this.ISEDITED2.Name = "ISEDITED2";
            this.ISEDITED2.OptionsColumn.ReadOnly = true;
            this.ISEDITED2.Tag = "0表示未编辑，1表示已编辑";
            this.ISEDITED2.Width = 103;
            // 
            // ORIGINAL_CLINIC_DIAGNOSIS_NAME2
            // 
            this.ORIGINAL_CLINIC_DIAGNOSIS_NAME2.Caption = "原诊断名";
            this.ORIGINAL_CLINIC_DIAGNOSIS_NAME2.FieldName = "ORIGINAL_CLINIC_DIAGNOSIS_NAME";
            this.ORIGINAL_CLINIC_DIAGNOSIS_NAME2.Name = "ORIGINAL_CLINIC_DIAGNOSIS_NAME2";
            this.ORIGINAL_CLINIC_DIAGNOSIS_NAME2.OptionsColumn.ReadOnly = true;
            this.ORIGINAL_CLINIC_DIAGNOSIS_NAME2.Width = 137;
            // 
            // lblCtrlICDCode
            // 
            this.lblCtrlICDCode.Location = new System.Drawing.Point(204, 8);
            this.lblCtrlICDCode.Name = "lblCtrlICDCode";
            this.lblCtrlICDCode.Size = new System.Drawing.Size(0, 14);
            this.lblCtrlICDCode.TabIndex = 2;
            this.lblCtrlICDCode.Visible = false;
            // 
            // frmDoctDiagVSICD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 464);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.groupControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDoctDiagVSICD";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "医生的ICD诊断对照";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDoctDiagVSICD_FormClosing);
            this.Load += new System.EventHandler(this.frmDoctDiagVSICD_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCtrlICD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewICD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditICDFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcDoctClinicDiag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDoctClinicDiag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcClinicDiag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvClinicDiag)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraGrid.GridControl gridCtrlICD;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewICD;
        private DevExpress.XtraGrid.Columns.GridColumn DIAGNOSIS_CODE;
        private DevExpress.XtraGrid.Columns.GridColumn DIAGNOSIS_NAME;
        private DevExpress.XtraGrid.Columns.GridColumn INPUT_CODE;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.ComboBox comboBoxICDSelector;
        private DevExpress.XtraEditors.TextEdit textEditICDFilter;
        private System.Windows.Forms.RadioButton rBtnICDInput;
        private System.Windows.Forms.RadioButton rBtnICDName;
        private System.Windows.Forms.RadioButton rBtnICDCode;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraGrid.GridControl gcDoctClinicDiag;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDoctClinicDiag;
        private DevExpress.XtraGrid.Columns.GridColumn CLINIC_DIAGNOSIS_NAME;
        private DevExpress.XtraGrid.Columns.GridColumn DIAGNOSIS_CODE1;
        private DevExpress.XtraGrid.Columns.GridColumn INPUT_CODE1;
        private DevExpress.XtraGrid.Columns.GridColumn ISNEW;
        private DevExpress.XtraGrid.Columns.GridColumn ISEDITED;
        private DevExpress.XtraGrid.Columns.GridColumn ORIGINAL_CLINIC_DIAGNOSIS_NAME;
        private DevExpress.XtraGrid.GridControl gcClinicDiag;
        private DevExpress.XtraGrid.Views.Grid.GridView gvClinicDiag;
        private DevExpress.XtraGrid.Columns.GridColumn CLINIC_DIAGNOSIS_NAME2;
        private DevExpress.XtraGrid.Columns.GridColumn DIAGNOSIS_CODE2;
        private DevExpress.XtraGrid.Columns.GridColumn INPUT_CODE2;
        private DevExpress.XtraGrid.Columns.GridColumn ISNEW2;
        private DevExpress.XtraGrid.Columns.GridColumn ISEDITED2;
        private DevExpress.XtraGrid.Columns.GridColumn ORIGINAL_CLINIC_DIAGNOSIS_NAME2;
        private DevExpress.XtraEditors.SimpleButton sBtnDelete;
        private DevExpress.XtraEditors.SimpleButton ssBtnSave;
        private DevExpress.XtraEditors.SimpleButton sBtnAddNewRow;
        private DevExpress.XtraEditors.LabelControl lblCtrlICDCode;
        private DevExpress.XtraEditors.LabelControl labelControlInfo;
    }
}
