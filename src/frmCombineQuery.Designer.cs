namespace ELBEREX.MRCATALOGWS
{
    partial class frmCombineQuery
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
            this.txtDischargeFrom = new System.Windows.Forms.TextBox();
            this.btnDischargeFrom = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.dgvPatientList = new ELBEREX.EmrSysUserCtl.CCEMRDataGridView();
            this.DEPT_CODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PATIENT_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.INP_NO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SEX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AGE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VISIT_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.doctorstatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nursestatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ADMISSION_DATE_TIME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DISCHARGE_DATE_TIME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PAPER_MR_RECEIVE_DATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DIAGNOSIS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MR_BACK_MAN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CATALOGER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PAPER_MR_RECEIVER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkbCheck = new System.Windows.Forms.CheckBox();
            this.chkbCatalog = new System.Windows.Forms.CheckBox();
            this.chkbReceive = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPatientList)).BeginInit();
            this.SuspendLayout();
            // 
            // txtDischargeFrom
            // 
            this.txtDischargeFrom.Location = new System.Drawing.Point(345, 12);
            this.txtDischargeFrom.Name = "txtDischargeFrom";
            this.txtDischargeFrom.ReadOnly = true;
            this.txtDischargeFrom.Size = new System.Drawing.Size(112, 21);
            this.txtDischargeFrom.TabIndex = 30;
            // 
            // btnDischargeFrom
            // 
            this.btnDischargeFrom.Location = new System.Drawing.Point(461, 10);
            this.btnDischargeFrom.Name = "btnDischargeFrom";
            this.btnDischargeFrom.Size = new System.Drawing.Size(40, 23);
            this.btnDischargeFrom.TabIndex = 31;
            this.btnDischargeFrom.Text = "...";
            this.btnDischargeFrom.UseVisualStyleBackColor = true;
            this.btnDischargeFrom.Click += new System.EventHandler(this.btnDischargeFrom_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(283, 17);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 12);
            this.label15.TabIndex = 29;
            this.label15.Text = "出院科室：";
            // 
            // btnSearch
            // 
            this.btnSearch.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSearch.Location = new System.Drawing.Point(754, 7);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 26);
            this.btnSearch.TabIndex = 28;
            this.btnSearch.Text = "查询(&Q)";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerEnd.Location = new System.Drawing.Point(197, 12);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new System.Drawing.Size(86, 21);
            this.dateTimePickerEnd.TabIndex = 27;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(184, 19);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(11, 12);
            this.label9.TabIndex = 26;
            this.label9.Text = "-";
            // 
            // dateTimePickerStart
            // 
            this.dateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerStart.Location = new System.Drawing.Point(93, 12);
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.Size = new System.Drawing.Size(89, 21);
            this.dateTimePickerStart.TabIndex = 25;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(-56, 30);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 24;
            this.label8.Text = "出院日期：";
            // 
            // dgvPatientList
            // 
            this.dgvPatientList.AllowUserToAddRows = false;
            this.dgvPatientList.AllowUserToDeleteRows = false;
            this.dgvPatientList.AllowUserToResizeRows = false;
            this.dgvPatientList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPatientList.BackgroundColor = System.Drawing.SystemColors.Info;
            this.dgvPatientList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPatientList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DEPT_CODE,
            this.PATIENT_ID,
            this.INP_NO,
            this.NAME,
            this.SEX,
            this.AGE,
            this.VISIT_ID,
            this.doctorstatus,
            this.nursestatus,
            this.ADMISSION_DATE_TIME,
            this.DISCHARGE_DATE_TIME,
            this.PAPER_MR_RECEIVE_DATE,
            this.DIAGNOSIS,
            this.MR_BACK_MAN,
            this.CATALOGER,
            this.PAPER_MR_RECEIVER});
            this.dgvPatientList.Location = new System.Drawing.Point(12, 39);
            this.dgvPatientList.Name = "dgvPatientList";
            this.dgvPatientList.ReadOnly = true;
            this.dgvPatientList.RowHeadersVisible = false;
            this.dgvPatientList.RowTemplate.Height = 23;
            this.dgvPatientList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPatientList.Size = new System.Drawing.Size(950, 340);
            this.dgvPatientList.TabIndex = 23;
            this.dgvPatientList.DoubleClick += new System.EventHandler(this.dgvPatientList_DoubleClick);
            // 
            // DEPT_CODE
            // 
            this.DEPT_CODE.DataPropertyName = "DEPT_CODE";
            this.DEPT_CODE.HeaderText = "科室";
            this.DEPT_CODE.Name = "DEPT_CODE";
            this.DEPT_CODE.ReadOnly = true;
            this.DEPT_CODE.Width = 80;
            // 
            // PATIENT_ID
            // 
            this.PATIENT_ID.DataPropertyName = "PATIENT_ID";
            this.PATIENT_ID.HeaderText = "ID号";
            this.PATIENT_ID.Name = "PATIENT_ID";
            this.PATIENT_ID.ReadOnly = true;
            this.PATIENT_ID.Width = 80;
            // 
            // INP_NO
            // 
            this.INP_NO.DataPropertyName = "INP_NO";
            this.INP_NO.HeaderText = "住院号";
            this.INP_NO.Name = "INP_NO";
            this.INP_NO.ReadOnly = true;
            this.INP_NO.Width = 75;
            // 
            // NAME
            // 
            this.NAME.DataPropertyName = "NAME";
            this.NAME.HeaderText = "姓名";
            this.NAME.Name = "NAME";
            this.NAME.ReadOnly = true;
            this.NAME.Width = 65;
            // 
            // SEX
            // 
            this.SEX.DataPropertyName = "SEX";
            this.SEX.HeaderText = "性别";
            this.SEX.Name = "SEX";
            this.SEX.ReadOnly = true;
            this.SEX.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SEX.Width = 35;
            // 
            // AGE
            // 
            this.AGE.DataPropertyName = "AGE";
            this.AGE.HeaderText = "年龄";
            this.AGE.Name = "AGE";
            this.AGE.ReadOnly = true;
            this.AGE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AGE.Width = 35;
            // 
            // VISIT_ID
            // 
            this.VISIT_ID.DataPropertyName = "VISIT_ID";
            this.VISIT_ID.HeaderText = "住院次";
            this.VISIT_ID.Name = "VISIT_ID";
            this.VISIT_ID.ReadOnly = true;
            this.VISIT_ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.VISIT_ID.Width = 50;
            // 
            // doctorstatus
            // 
            this.doctorstatus.DataPropertyName = "doctorstatus";
            this.doctorstatus.HeaderText = "医生病历状态";
            this.doctorstatus.Name = "doctorstatus";
            this.doctorstatus.ReadOnly = true;
            // 
            // nursestatus
            // 
            this.nursestatus.DataPropertyName = "nursestatus";
            this.nursestatus.HeaderText = "护士病历状态";
            this.nursestatus.Name = "nursestatus";
            this.nursestatus.ReadOnly = true;
            // 
            // ADMISSION_DATE_TIME
            // 
            this.ADMISSION_DATE_TIME.DataPropertyName = "ADMISSION_DATE_TIME";
            this.ADMISSION_DATE_TIME.HeaderText = "入院日期";
            this.ADMISSION_DATE_TIME.Name = "ADMISSION_DATE_TIME";
            this.ADMISSION_DATE_TIME.ReadOnly = true;
            this.ADMISSION_DATE_TIME.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ADMISSION_DATE_TIME.Width = 110;
            // 
            // DISCHARGE_DATE_TIME
            // 
            this.DISCHARGE_DATE_TIME.DataPropertyName = "DISCHARGE_DATE_TIME";
            this.DISCHARGE_DATE_TIME.HeaderText = "出院日期";
            this.DISCHARGE_DATE_TIME.Name = "DISCHARGE_DATE_TIME";
            this.DISCHARGE_DATE_TIME.ReadOnly = true;
            this.DISCHARGE_DATE_TIME.Width = 110;
            // 
            // PAPER_MR_RECEIVE_DATE
            // 
            this.PAPER_MR_RECEIVE_DATE.DataPropertyName = "PAPER_MR_RECEIVE_DATE";
            this.PAPER_MR_RECEIVE_DATE.HeaderText = "归档日期";
            this.PAPER_MR_RECEIVE_DATE.Name = "PAPER_MR_RECEIVE_DATE";
            this.PAPER_MR_RECEIVE_DATE.ReadOnly = true;
            this.PAPER_MR_RECEIVE_DATE.Width = 110;
            // 
            // DIAGNOSIS
            // 
            this.DIAGNOSIS.DataPropertyName = "DIAGNOSIS";
            this.DIAGNOSIS.HeaderText = "诊断";
            this.DIAGNOSIS.Name = "DIAGNOSIS";
            this.DIAGNOSIS.ReadOnly = true;
            this.DIAGNOSIS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DIAGNOSIS.Width = 70;
            // 
            // MR_BACK_MAN
            // 
            this.MR_BACK_MAN.DataPropertyName = "MR_BACK_MAN";
            this.MR_BACK_MAN.HeaderText = "签收人";
            this.MR_BACK_MAN.Name = "MR_BACK_MAN";
            this.MR_BACK_MAN.ReadOnly = true;
            this.MR_BACK_MAN.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MR_BACK_MAN.Width = 60;
            // 
            // CATALOGER
            // 
            this.CATALOGER.DataPropertyName = "CATALOGER";
            this.CATALOGER.HeaderText = "编目人";
            this.CATALOGER.Name = "CATALOGER";
            this.CATALOGER.ReadOnly = true;
            this.CATALOGER.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CATALOGER.Width = 60;
            // 
            // PAPER_MR_RECEIVER
            // 
            this.PAPER_MR_RECEIVER.DataPropertyName = "PAPER_MR_RECEIVER";
            this.PAPER_MR_RECEIVER.HeaderText = "归档人";
            this.PAPER_MR_RECEIVER.Name = "PAPER_MR_RECEIVER";
            this.PAPER_MR_RECEIVER.ReadOnly = true;
            this.PAPER_MR_RECEIVER.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PAPER_MR_RECEIVER.Width = 60;
            // 
            // chkbCheck
            // 
            this.chkbCheck.AutoSize = true;
            this.chkbCheck.Location = new System.Drawing.Point(535, 14);
            this.chkbCheck.Name = "chkbCheck";
            this.chkbCheck.Size = new System.Drawing.Size(48, 16);
            this.chkbCheck.TabIndex = 32;
            this.chkbCheck.Text = "签收";
            this.chkbCheck.UseVisualStyleBackColor = true;
            // 
            // chkbCatalog
            // 
            this.chkbCatalog.AutoSize = true;
            this.chkbCatalog.Location = new System.Drawing.Point(604, 14);
            this.chkbCatalog.Name = "chkbCatalog";
            this.chkbCatalog.Size = new System.Drawing.Size(48, 16);
            this.chkbCatalog.TabIndex = 32;
            this.chkbCatalog.Text = "编目";
            this.chkbCatalog.UseVisualStyleBackColor = true;
            // 
            // chkbReceive
            // 
            this.chkbReceive.AutoSize = true;
            this.chkbReceive.Location = new System.Drawing.Point(676, 13);
            this.chkbReceive.Name = "chkbReceive";
            this.chkbReceive.Size = new System.Drawing.Size(48, 16);
            this.chkbReceive.TabIndex = 32;
            this.chkbReceive.Text = "归档";
            this.chkbReceive.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 29;
            this.label1.Text = "出院时间：";
            // 
            // frmCombineQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(974, 430);
            this.Controls.Add(this.chkbReceive);
            this.Controls.Add(this.chkbCatalog);
            this.Controls.Add(this.chkbCheck);
            this.Controls.Add(this.txtDischargeFrom);
            this.Controls.Add(this.btnDischargeFrom);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.dateTimePickerEnd);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.dateTimePickerStart);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.dgvPatientList);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCombineQuery";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "病案状态组合查询";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmCombineQuery_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPatientList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.TextBox txtDischargeFrom;
        private System.Windows.Forms.Button btnDischargeFrom;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button btnSearch;
        public System.Windows.Forms.DateTimePicker dateTimePickerEnd;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.DateTimePicker dateTimePickerStart;
        private System.Windows.Forms.Label label8;
        private ELBEREX.EmrSysUserCtl.CCEMRDataGridView dgvPatientList;
        private System.Windows.Forms.CheckBox chkbCheck;
        private System.Windows.Forms.CheckBox chkbCatalog;
        private System.Windows.Forms.CheckBox chkbReceive;
        private System.Windows.Forms.DataGridViewTextBoxColumn DEPT_CODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn PATIENT_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn INP_NO;
        private System.Windows.Forms.DataGridViewTextBoxColumn NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn SEX;
        private System.Windows.Forms.DataGridViewTextBoxColumn AGE;
        private System.Windows.Forms.DataGridViewTextBoxColumn VISIT_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn doctorstatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn nursestatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn ADMISSION_DATE_TIME;
        private System.Windows.Forms.DataGridViewTextBoxColumn DISCHARGE_DATE_TIME;
        private System.Windows.Forms.DataGridViewTextBoxColumn PAPER_MR_RECEIVE_DATE;
        private System.Windows.Forms.DataGridViewTextBoxColumn DIAGNOSIS;
        private System.Windows.Forms.DataGridViewTextBoxColumn MR_BACK_MAN;
        private System.Windows.Forms.DataGridViewTextBoxColumn CATALOGER;
        private System.Windows.Forms.DataGridViewTextBoxColumn PAPER_MR_RECEIVER;
        private System.Windows.Forms.Label label1;
    }
}
