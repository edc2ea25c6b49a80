using ELBEREX.EmrSysUserCtl;

namespace ELBEREX.MRCATALOGWS
{
    partial class frmCombineQueryNew
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSearch = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.dgvPatientList = new CCEMRDataGridView();
            this.DEPT_CODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PATIENT_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.INP_NO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SEX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DATE_OF_BIRTH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VISIT_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.doctorstatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nursestatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ADMISSION_DATE_TIME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DISCHARGE_DATE_TIME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DIAGNOSIS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MR_BACK_MAN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MR_BACK_DATE_TIME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CATALOGER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CATALOG_DATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PAPER_MR_RECEIVER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PAPER_MR_RECEIVE_DATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkbCheck = new System.Windows.Forms.CheckBox();
            this.chkbCatalog = new System.Windows.Forms.CheckBox();
            this.chkbReceive = new System.Windows.Forms.CheckBox();
            this.dtpCheckEnd = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpCheckStart = new System.Windows.Forms.DateTimePicker();
            this.dtpCatalogEnd = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpCatalogStart = new System.Windows.Forms.DateTimePicker();
            this.dtpReceiveEnd = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.dtpReceiveStart = new System.Windows.Forms.DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPatientList)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSearch
            // 
            this.btnSearch.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSearch.Location = new System.Drawing.Point(862, 7);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(66, 26);
            this.btnSearch.TabIndex = 28;
            this.btnSearch.Text = "查询(&Q)";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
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
            this.DATE_OF_BIRTH,
            this.VISIT_ID,
            this.doctorstatus,
            this.nursestatus,
            this.ADMISSION_DATE_TIME,
            this.DISCHARGE_DATE_TIME,
            this.DIAGNOSIS,
            this.MR_BACK_MAN,
            this.MR_BACK_DATE_TIME,
            this.CATALOGER,
            this.CATALOG_DATE,
            this.PAPER_MR_RECEIVER,
            this.PAPER_MR_RECEIVE_DATE});
            this.dgvPatientList.Location = new System.Drawing.Point(12, 39);
            this.dgvPatientList.Name = "dgvPatientList";
            this.dgvPatientList.ReadOnly = true;
            this.dgvPatientList.RowHeadersVisible = false;
            this.dgvPatientList.RowTemplate.Height = 23;
            this.dgvPatientList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPatientList.Size = new System.Drawing.Size(916, 363);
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
            // DATE_OF_BIRTH
            // 
            this.DATE_OF_BIRTH.DataPropertyName = "DATE_OF_BIRTH";
            this.DATE_OF_BIRTH.HeaderText = "出生日期";
            this.DATE_OF_BIRTH.Name = "DATE_OF_BIRTH";
            this.DATE_OF_BIRTH.ReadOnly = true;
            this.DATE_OF_BIRTH.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            // MR_BACK_DATE_TIME
            // 
            this.MR_BACK_DATE_TIME.DataPropertyName = "MR_BACK_DATE_TIME";
            this.MR_BACK_DATE_TIME.HeaderText = "签收时间";
            this.MR_BACK_DATE_TIME.Name = "MR_BACK_DATE_TIME";
            this.MR_BACK_DATE_TIME.ReadOnly = true;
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
            // CATALOG_DATE
            // 
            this.CATALOG_DATE.DataPropertyName = "CATALOG_DATE";
            this.CATALOG_DATE.HeaderText = "编目时间";
            this.CATALOG_DATE.Name = "CATALOG_DATE";
            this.CATALOG_DATE.ReadOnly = true;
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
            // PAPER_MR_RECEIVE_DATE
            // 
            this.PAPER_MR_RECEIVE_DATE.DataPropertyName = "PAPER_MR_RECEIVE_DATE";
            this.PAPER_MR_RECEIVE_DATE.HeaderText = "归档日期";
            this.PAPER_MR_RECEIVE_DATE.Name = "PAPER_MR_RECEIVE_DATE";
            this.PAPER_MR_RECEIVE_DATE.ReadOnly = true;
            this.PAPER_MR_RECEIVE_DATE.Width = 110;
            // 
            // chkbCheck
            // 
            this.chkbCheck.AutoSize = true;
            this.chkbCheck.Location = new System.Drawing.Point(6, 15);
            this.chkbCheck.Name = "chkbCheck";
            this.chkbCheck.Size = new System.Drawing.Size(84, 16);
            this.chkbCheck.TabIndex = 32;
            this.chkbCheck.Text = "签收时间：";
            this.chkbCheck.UseVisualStyleBackColor = true;
            // 
            // chkbCatalog
            // 
            this.chkbCatalog.AutoSize = true;
            this.chkbCatalog.Location = new System.Drawing.Point(292, 14);
            this.chkbCatalog.Name = "chkbCatalog";
            this.chkbCatalog.Size = new System.Drawing.Size(84, 16);
            this.chkbCatalog.TabIndex = 32;
            this.chkbCatalog.Text = "编目时间：";
            this.chkbCatalog.UseVisualStyleBackColor = true;
            // 
            // chkbReceive
            // 
            this.chkbReceive.AutoSize = true;
            this.chkbReceive.Location = new System.Drawing.Point(574, 13);
            this.chkbReceive.Name = "chkbReceive";
            this.chkbReceive.Size = new System.Drawing.Size(84, 16);
            this.chkbReceive.TabIndex = 32;
            this.chkbReceive.Text = "归档时间：";
            this.chkbReceive.UseVisualStyleBackColor = true;
            // 
            // dtpCheckEnd
            // 
            this.dtpCheckEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpCheckEnd.Location = new System.Drawing.Point(191, 12);
            this.dtpCheckEnd.Name = "dtpCheckEnd";
            this.dtpCheckEnd.Size = new System.Drawing.Size(86, 21);
            this.dtpCheckEnd.TabIndex = 27;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(178, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 26;
            this.label3.Text = "-";
            // 
            // dtpCheckStart
            // 
            this.dtpCheckStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpCheckStart.Location = new System.Drawing.Point(87, 12);
            this.dtpCheckStart.Name = "dtpCheckStart";
            this.dtpCheckStart.Size = new System.Drawing.Size(89, 21);
            this.dtpCheckStart.TabIndex = 25;
            // 
            // dtpCatalogEnd
            // 
            this.dtpCatalogEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpCatalogEnd.Location = new System.Drawing.Point(473, 10);
            this.dtpCatalogEnd.Name = "dtpCatalogEnd";
            this.dtpCatalogEnd.Size = new System.Drawing.Size(86, 21);
            this.dtpCatalogEnd.TabIndex = 27;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(460, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 26;
            this.label5.Text = "-";
            // 
            // dtpCatalogStart
            // 
            this.dtpCatalogStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpCatalogStart.Location = new System.Drawing.Point(369, 10);
            this.dtpCatalogStart.Name = "dtpCatalogStart";
            this.dtpCatalogStart.Size = new System.Drawing.Size(89, 21);
            this.dtpCatalogStart.TabIndex = 25;
            // 
            // dtpReceiveEnd
            // 
            this.dtpReceiveEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpReceiveEnd.Location = new System.Drawing.Point(755, 10);
            this.dtpReceiveEnd.Name = "dtpReceiveEnd";
            this.dtpReceiveEnd.Size = new System.Drawing.Size(86, 21);
            this.dtpReceiveEnd.TabIndex = 27;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(742, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 12);
            this.label7.TabIndex = 26;
            this.label7.Text = "-";
            // 
            // dtpReceiveStart
            // 
            this.dtpReceiveStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpReceiveStart.Location = new System.Drawing.Point(651, 10);
            this.dtpReceiveStart.Name = "dtpReceiveStart";
            this.dtpReceiveStart.Size = new System.Drawing.Size(89, 21);
            this.dtpReceiveStart.TabIndex = 25;
            // 
            // frmCombineQueryNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(940, 430);
            this.Controls.Add(this.dtpReceiveStart);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.dtpCatalogStart);
            this.Controls.Add(this.dtpCheckStart);
            this.Controls.Add(this.dgvPatientList);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.chkbCheck);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtpCheckEnd);
            this.Controls.Add(this.chkbCatalog);
            this.Controls.Add(this.dtpCatalogEnd);
            this.Controls.Add(this.dtpReceiveEnd);
            this.Controls.Add(this.chkbReceive);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCombineQueryNew";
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
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label label8;
        private CCEMRDataGridView dgvPatientList;
        private System.Windows.Forms.CheckBox chkbCheck;
        private System.Windows.Forms.CheckBox chkbCatalog;
        private System.Windows.Forms.CheckBox chkbReceive;
        public System.Windows.Forms.DateTimePicker dtpReceiveStart;
        public System.Windows.Forms.DateTimePicker dtpCatalogStart;
        public System.Windows.Forms.DateTimePicker dtpCheckStart;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.DateTimePicker dtpReceiveEnd;
        public System.Windows.Forms.DateTimePicker dtpCatalogEnd;
        public System.Windows.Forms.DateTimePicker dtpCheckEnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn DEPT_CODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn PATIENT_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn INP_NO;
        private System.Windows.Forms.DataGridViewTextBoxColumn NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn SEX;
        private System.Windows.Forms.DataGridViewTextBoxColumn DATE_OF_BIRTH;
        private System.Windows.Forms.DataGridViewTextBoxColumn VISIT_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn doctorstatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn nursestatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn ADMISSION_DATE_TIME;
        private System.Windows.Forms.DataGridViewTextBoxColumn DISCHARGE_DATE_TIME;
        private System.Windows.Forms.DataGridViewTextBoxColumn DIAGNOSIS;
        private System.Windows.Forms.DataGridViewTextBoxColumn MR_BACK_MAN;
        private System.Windows.Forms.DataGridViewTextBoxColumn MR_BACK_DATE_TIME;
        private System.Windows.Forms.DataGridViewTextBoxColumn CATALOGER;
        private System.Windows.Forms.DataGridViewTextBoxColumn CATALOG_DATE;
        private System.Windows.Forms.DataGridViewTextBoxColumn PAPER_MR_RECEIVER;
        private System.Windows.Forms.DataGridViewTextBoxColumn PAPER_MR_RECEIVE_DATE;
    }
}
