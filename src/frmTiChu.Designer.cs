namespace ELBEREX.MRCATALOGWS
{
    partial class frmTiChu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTiChu));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnsearch3 = new System.Windows.Forms.Button();
            this.txtOperation = new System.Windows.Forms.TextBox();
            this.txtDiagnosis = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.txtDept = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPATIENT_ID = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtINPNO = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.mTxtDischarge2 = new System.Windows.Forms.MaskedTextBox();
            this.mTxtDischarge1 = new System.Windows.Forms.MaskedTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.dgvPat = new ELBEREX.EmrSysUserCtl.CCEMRDataGridView();
            this.PATIENT_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VISIT_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.INP_NO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DEPT_CODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DISCHARGE_DATE_TIME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EMR_WORD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnAddAll = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnDelAll = new System.Windows.Forms.Button();
            this.dgvPatT = new ELBEREX.EmrSysUserCtl.CCEMRDataGridView();
            this.TPATIENT_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TVISIT_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TINP_NO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TDEPT_CODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TDISCHARGE_DATE_TIME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TEMR_WORD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPatT)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnClear);
            this.groupBox1.Controls.Add(this.btnsearch3);
            this.groupBox1.Controls.Add(this.txtOperation);
            this.groupBox1.Controls.Add(this.txtDiagnosis);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.txtDept);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtPATIENT_ID);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txtINPNO);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.button3);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.mTxtDischarge2);
            this.groupBox1.Controls.Add(this.mTxtDischarge1);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(851, 202);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "条件";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(718, 147);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 56;
            this.btnClear.Text = "清空(C)";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnsearch3
            // 
            this.btnsearch3.Location = new System.Drawing.Point(718, 102);
            this.btnsearch3.Name = "btnsearch3";
            this.btnsearch3.Size = new System.Drawing.Size(75, 23);
            this.btnsearch3.TabIndex = 55;
            this.btnsearch3.Text = "查询(&Q)";
            this.btnsearch3.UseVisualStyleBackColor = true;
            this.btnsearch3.Click += new System.EventHandler(this.btnsearch3_Click);
            // 
            // txtOperation
            // 
            this.txtOperation.Location = new System.Drawing.Point(430, 87);
            this.txtOperation.Multiline = true;
            this.txtOperation.Name = "txtOperation";
            this.txtOperation.Size = new System.Drawing.Size(282, 106);
            this.txtOperation.TabIndex = 54;
            this.txtOperation.Text = resources.GetString("txtOperation.Text");
            // 
            // txtDiagnosis
            // 
            this.txtDiagnosis.Location = new System.Drawing.Point(90, 90);
            this.txtDiagnosis.Multiline = true;
            this.txtDiagnosis.Name = "txtDiagnosis";
            this.txtDiagnosis.Size = new System.Drawing.Size(245, 103);
            this.txtDiagnosis.TabIndex = 54;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(607, 53);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(33, 23);
            this.button1.TabIndex = 53;
            this.button1.Text = "...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtDept
            // 
            this.txtDept.Location = new System.Drawing.Point(443, 54);
            this.txtDept.Name = "txtDept";
            this.txtDept.ReadOnly = true;
            this.txtDept.Size = new System.Drawing.Size(162, 21);
            this.txtDept.TabIndex = 51;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(341, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 52;
            this.label2.Text = "手术编码含有：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(365, 57);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 52;
            this.label7.Text = "出院科室：";
            // 
            // txtPATIENT_ID
            // 
            this.txtPATIENT_ID.Location = new System.Drawing.Point(513, 22);
            this.txtPATIENT_ID.Name = "txtPATIENT_ID";
            this.txtPATIENT_ID.Size = new System.Drawing.Size(126, 21);
            this.txtPATIENT_ID.TabIndex = 47;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(441, 25);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 50;
            this.label20.Text = "病人ID：";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(269, 20);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(140, 21);
            this.txtName.TabIndex = 46;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(222, 25);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 12);
            this.label10.TabIndex = 49;
            this.label10.Text = "姓名：";
            // 
            // txtINPNO
            // 
            this.txtINPNO.Location = new System.Drawing.Point(75, 21);
            this.txtINPNO.Name = "txtINPNO";
            this.txtINPNO.Size = new System.Drawing.Size(121, 21);
            this.txtINPNO.TabIndex = 45;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 48;
            this.label3.Text = "病案号：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 93);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 41;
            this.label1.Text = "诊断编码含有：";
            this.label1.Click += new System.EventHandler(this.label4_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 41;
            this.label4.Text = "出院日期：";
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(293, 52);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(34, 24);
            this.button3.TabIndex = 40;
            this.button3.Text = "...";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(162, 52);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(34, 24);
            this.button2.TabIndex = 39;
            this.button2.Text = "...";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // mTxtDischarge2
            // 
            this.mTxtDischarge2.Location = new System.Drawing.Point(224, 54);
            this.mTxtDischarge2.Mask = "0000-00-00";
            this.mTxtDischarge2.Name = "mTxtDischarge2";
            this.mTxtDischarge2.ReadOnly = true;
            this.mTxtDischarge2.Size = new System.Drawing.Size(66, 21);
            this.mTxtDischarge2.TabIndex = 37;
            this.mTxtDischarge2.ValidatingType = typeof(System.DateTime);
            // 
            // mTxtDischarge1
            // 
            this.mTxtDischarge1.Location = new System.Drawing.Point(90, 54);
            this.mTxtDischarge1.Mask = "0000-00-00";
            this.mTxtDischarge1.Name = "mTxtDischarge1";
            this.mTxtDischarge1.ReadOnly = true;
            this.mTxtDischarge1.Size = new System.Drawing.Size(67, 21);
            this.mTxtDischarge1.TabIndex = 36;
            this.mTxtDischarge1.ValidatingType = typeof(System.DateTime);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(205, 58);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(11, 12);
            this.label13.TabIndex = 38;
            this.label13.Text = "-";
            // 
            // dgvPat
            // 
            this.dgvPat.AllowUserToAddRows = false;
            this.dgvPat.AllowUserToDeleteRows = false;
            this.dgvPat.AllowUserToResizeColumns = false;
            this.dgvPat.AllowUserToResizeRows = false;
            this.dgvPat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPat.BackgroundColor = System.Drawing.SystemColors.Info;
            this.dgvPat.ColumnHeadersHeight = 32;
            this.dgvPat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPat.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PATIENT_ID,
            this.VISIT_ID,
            this.NAME,
            this.INP_NO,
            this.DEPT_CODE,
            this.DISCHARGE_DATE_TIME,
            this.EMR_WORD});
            this.dgvPat.Location = new System.Drawing.Point(14, 220);
            this.dgvPat.Name = "dgvPat";
            this.dgvPat.RowHeadersVisible = false;
            this.dgvPat.RowTemplate.Height = 23;
            this.dgvPat.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPat.Size = new System.Drawing.Size(397, 361);
            this.dgvPat.TabIndex = 45;
            this.dgvPat.DoubleClick += new System.EventHandler(this.dgvPat_DoubleClick);
            // 
            // PATIENT_ID
            // 
            this.PATIENT_ID.DataPropertyName = "PATIENT_ID";
            this.PATIENT_ID.HeaderText = "病人ID";
            this.PATIENT_ID.Name = "PATIENT_ID";
            this.PATIENT_ID.ReadOnly = true;
            this.PATIENT_ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PATIENT_ID.Width = 78;
            // 
            // VISIT_ID
            // 
            this.VISIT_ID.DataPropertyName = "VISIT_ID";
            this.VISIT_ID.HeaderText = "次";
            this.VISIT_ID.Name = "VISIT_ID";
            this.VISIT_ID.ReadOnly = true;
            this.VISIT_ID.Width = 20;
            // 
            // NAME
            // 
            this.NAME.DataPropertyName = "NAME";
            this.NAME.HeaderText = "姓名";
            this.NAME.Name = "NAME";
            this.NAME.Width = 80;
            // 
            // INP_NO
            // 
            this.INP_NO.DataPropertyName = "INP_NO";
            this.INP_NO.HeaderText = "住院号";
            this.INP_NO.Name = "INP_NO";
            this.INP_NO.Width = 80;
            // 
            // DEPT_CODE
            // 
            this.DEPT_CODE.DataPropertyName = "DEPT_CODE";
            this.DEPT_CODE.HeaderText = "出院科室";
            this.DEPT_CODE.Name = "DEPT_CODE";
            // 
            // DISCHARGE_DATE_TIME
            // 
            this.DISCHARGE_DATE_TIME.DataPropertyName = "DISCHARGE_DATE_TIME";
            this.DISCHARGE_DATE_TIME.HeaderText = "出院时间";
            this.DISCHARGE_DATE_TIME.Name = "DISCHARGE_DATE_TIME";
            // 
            // EMR_WORD
            // 
            this.EMR_WORD.DataPropertyName = "EMR_WORD";
            this.EMR_WORD.HeaderText = "剔除标记";
            this.EMR_WORD.Name = "EMR_WORD";
            this.EMR_WORD.Visible = false;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(414, 300);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(46, 23);
            this.btnAdd.TabIndex = 56;
            this.btnAdd.Text = "->";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnAddAll
            // 
            this.btnAddAll.Location = new System.Drawing.Point(416, 396);
            this.btnAddAll.Name = "btnAddAll";
            this.btnAddAll.Size = new System.Drawing.Size(46, 23);
            this.btnAddAll.TabIndex = 56;
            this.btnAddAll.Text = "->>>";
            this.btnAddAll.UseVisualStyleBackColor = true;
            this.btnAddAll.Click += new System.EventHandler(this.btnAddAll_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(416, 338);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(46, 23);
            this.btnDel.TabIndex = 56;
            this.btnDel.Text = "<-";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnDelAll
            // 
            this.btnDelAll.Location = new System.Drawing.Point(414, 436);
            this.btnDelAll.Name = "btnDelAll";
            this.btnDelAll.Size = new System.Drawing.Size(46, 23);
            this.btnDelAll.TabIndex = 56;
            this.btnDelAll.Text = "<<<-";
            this.btnDelAll.UseVisualStyleBackColor = true;
            this.btnDelAll.Click += new System.EventHandler(this.btnDelAll_Click);
            // 
            // dgvPatT
            // 
            this.dgvPatT.AllowUserToAddRows = false;
            this.dgvPatT.AllowUserToDeleteRows = false;
            this.dgvPatT.AllowUserToResizeColumns = false;
            this.dgvPatT.AllowUserToResizeRows = false;
            this.dgvPatT.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPatT.BackgroundColor = System.Drawing.SystemColors.Info;
            this.dgvPatT.ColumnHeadersHeight = 32;
            this.dgvPatT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPatT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TPATIENT_ID,
            this.TVISIT_ID,
            this.TNAME,
            this.TINP_NO,
            this.TDEPT_CODE,
            this.TDISCHARGE_DATE_TIME,
            this.TEMR_WORD});
            this.dgvPatT.Location = new System.Drawing.Point(468, 220);
            this.dgvPatT.Name = "dgvPatT";
            this.dgvPatT.RowHeadersVisible = false;
            this.dgvPatT.RowTemplate.Height = 23;
            this.dgvPatT.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPatT.Size = new System.Drawing.Size(397, 361);
            this.dgvPatT.TabIndex = 45;
            this.dgvPatT.DoubleClick += new System.EventHandler(this.dgvPatT_DoubleClick);
            // 
            // TPATIENT_ID
            // 
            this.TPATIENT_ID.DataPropertyName = "PATIENT_ID";
            this.TPATIENT_ID.HeaderText = "病人ID";
            this.TPATIENT_ID.Name = "TPATIENT_ID";
            this.TPATIENT_ID.ReadOnly = true;
            this.TPATIENT_ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TPATIENT_ID.Width = 78;
            // 
            // TVISIT_ID
            // 
            this.TVISIT_ID.DataPropertyName = "VISIT_ID";
            this.TVISIT_ID.HeaderText = "次";
            this.TVISIT_ID.Name = "TVISIT_ID";
            this.TVISIT_ID.ReadOnly = true;
            this.TVISIT_ID.Width = 20;
            // 
            // TNAME
            // 
            this.TNAME.DataPropertyName = "NAME";
            this.TNAME.HeaderText = "姓名";
            this.TNAME.Name = "TNAME";
            this.TNAME.Width = 80;
            // 
            // TINP_NO
            // 
            this.TINP_NO.DataPropertyName = "INP_NO";
            this.TINP_NO.HeaderText = "住院号";
            this.TINP_NO.Name = "TINP_NO";
            this.TINP_NO.Width = 80;
            // 
            // TDEPT_CODE
            // 
            this.TDEPT_CODE.DataPropertyName = "DEPT_CODE";
            this.TDEPT_CODE.HeaderText = "出院科室";
            this.TDEPT_CODE.Name = "TDEPT_CODE";
            // 
            // TDISCHARGE_DATE_TIME
            // 
            this.TDISCHARGE_DATE_TIME.DataPropertyName = "DISCHARGE_DATE_TIME";
            this.TDISCHARGE_DATE_TIME.HeaderText = "出院时间";
            this.TDISCHARGE_DATE_TIME.Name = "TDISCHARGE_DATE_TIME";
            // 
            // TEMR_WORD
            // 
            this.TEMR_WORD.DataPropertyName = "EMR_WORD";
            this.TEMR_WORD.HeaderText = "剔除标记";
            this.TEMR_WORD.Name = "TEMR_WORD";
            this.TEMR_WORD.Visible = false;
            // 
            // frmTiChu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(875, 593);
            this.Controls.Add(this.btnDelAll);
            this.Controls.Add(this.btnAddAll);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.dgvPatT);
            this.Controls.Add(this.dgvPat);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTiChu";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "剔除患者费用";
            this.Load += new System.EventHandler(this.frmTiChu_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPatT)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
