namespace ELBEREX.MRCATALOGWS
{
    partial class frmICD10Dict
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvICD10 = new ELBEREX.EmrSysUserCtl.CCEMRDataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtInput = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblTotal = new System.Windows.Forms.Label();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.ckdSynchron = new DevExpress.XtraEditors.CheckEdit();
            this.DIAGNOSIS_CODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DIAGNOSIS_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.STD_INDICATOR = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.INPUT_CODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CONFIRMED_INDICATOR = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SYNCHRON = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvICD10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckdSynchron.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvICD10
            // 
            this.dgvICD10.AllowUserToAddRows = false;
            this.dgvICD10.AllowUserToDeleteRows = false;
            this.dgvICD10.AllowUserToResizeRows = false;
            this.dgvICD10.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvICD10.BackgroundColor = System.Drawing.SystemColors.Info;
            this.dgvICD10.ColumnHeadersHeight = 32;
            this.dgvICD10.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvICD10.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DIAGNOSIS_CODE,
            this.DIAGNOSIS_NAME,
            this.STD_INDICATOR,
            this.INPUT_CODE,
            this.CONFIRMED_INDICATOR,
            this.SYNCHRON});
            this.dgvICD10.Location = new System.Drawing.Point(12, 39);
            this.dgvICD10.Name = "dgvICD10";
            this.dgvICD10.ReadOnly = true;
            this.dgvICD10.RowHeadersVisible = false;
            this.dgvICD10.RowTemplate.Height = 23;
            this.dgvICD10.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvICD10.Size = new System.Drawing.Size(497, 394);
            this.dgvICD10.TabIndex = 2;
            this.dgvICD10.DoubleClick += new System.EventHandler(this.dgvICD10_DoubleClick);
            this.dgvICD10.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(PaintFlagCell);
            this.dgvICD10.SelectionChanged += new System.EventHandler(this.dgvICD10_SelectionChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "编码或名称:";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(237, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(56, 23);
            this.btnSearch.TabIndex = 10;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtInput
            // 
            this.txtInput.Location = new System.Drawing.Point(89, 12);
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new System.Drawing.Size(142, 21);
            this.txtInput.TabIndex = 9;
            this.txtInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtInput_KeyDown);
            // 
            // txtName
            // 
            this.txtName.ForeColor = System.Drawing.Color.Blue;
            this.txtName.Location = new System.Drawing.Point(116, 444);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(265, 21);
            this.txtName.TabIndex = 15;
            // 
            // txtCode
            // 
            this.txtCode.ForeColor = System.Drawing.Color.Blue;
            this.txtCode.Location = new System.Drawing.Point(14, 444);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(100, 21);
            this.txtCode.TabIndex = 13;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.ForeColor = System.Drawing.Color.Blue;
            this.lblTotal.Location = new System.Drawing.Point(407, 447);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(41, 12);
            this.lblTotal.TabIndex = 14;
            this.lblTotal.Text = "label1";
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(383, 12);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(60, 23);
            this.btnNew.TabIndex = 16;
            this.btnNew.Text = "新增";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(449, 12);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(60, 23);
            this.btnDel.TabIndex = 17;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // ckdSynchron
            // 
            this.ckdSynchron.Location = new System.Drawing.Point(302, 12);
            this.ckdSynchron.Name = "ckdSynchron";
            this.ckdSynchron.Properties.Caption = "新增";
            this.ckdSynchron.Size = new System.Drawing.Size(52, 19);
            this.ckdSynchron.TabIndex = 18;
            // 
            // DIAGNOSIS_CODE
            // 
            this.DIAGNOSIS_CODE.DataPropertyName = "DIAGNOSIS_CODE";
            this.DIAGNOSIS_CODE.HeaderText = "诊断编码";
            this.DIAGNOSIS_CODE.Name = "DIAGNOSIS_CODE";
            this.DIAGNOSIS_CODE.ReadOnly = true;
            this.DIAGNOSIS_CODE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DIAGNOSIS_CODE.Width = 86;
            // 
            // DIAGNOSIS_NAME
            // 
            this.DIAGNOSIS_NAME.DataPropertyName = "DIAGNOSIS_NAME";
            this.DIAGNOSIS_NAME.HeaderText = "诊断名称";
            this.DIAGNOSIS_NAME.Name = "DIAGNOSIS_NAME";
            this.DIAGNOSIS_NAME.ReadOnly = true;
            this.DIAGNOSIS_NAME.Width = 165;
            // 
            // STD_INDICATOR
            // 
            this.STD_INDICATOR.DataPropertyName = "STD_INDICATOR";
            this.STD_INDICATOR.FalseValue = "0";
            this.STD_INDICATOR.HeaderText = "标准标志";
            this.STD_INDICATOR.Name = "STD_INDICATOR";
            this.STD_INDICATOR.ReadOnly = true;
            this.STD_INDICATOR.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.STD_INDICATOR.TrueValue = "1";
            this.STD_INDICATOR.Width = 40;
            // 
            // INPUT_CODE
            // 
            this.INPUT_CODE.DataPropertyName = "INPUT_CODE";
            this.INPUT_CODE.HeaderText = "输入码";
            this.INPUT_CODE.Name = "INPUT_CODE";
            this.INPUT_CODE.ReadOnly = true;
            // 
            // CONFIRMED_INDICATOR
            // 
            this.CONFIRMED_INDICATOR.DataPropertyName = "CONFIRMED_INDICATOR";
            this.CONFIRMED_INDICATOR.FalseValue = "0";
            this.CONFIRMED_INDICATOR.HeaderText = "确诊标志";
            this.CONFIRMED_INDICATOR.Name = "CONFIRMED_INDICATOR";
            this.CONFIRMED_INDICATOR.ReadOnly = true;
            this.CONFIRMED_INDICATOR.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CONFIRMED_INDICATOR.TrueValue = "1";
            this.CONFIRMED_INDICATOR.Width = 40;
            // 
            // SYNCHRON
            // 
            this.SYNCHRON.DataPropertyName = "SYNCHRON";
            this.SYNCHRON.FalseValue = "0";
            this.SYNCHRON.HeaderText = "同步标志";
            this.SYNCHRON.Name = "SYNCHRON";
            this.SYNCHRON.ReadOnly = true;
            this.SYNCHRON.TrueValue = "1";
            this.SYNCHRON.Width = 40;
            // 
            // frmICD10Dict
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(521, 477);
            this.Controls.Add(this.ckdSynchron);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtInput);
            this.Controls.Add(this.dgvICD10);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmICD10Dict";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "疾病诊断维护";
            this.Load += new System.EventHandler(this.frmICD10Dict_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvICD10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckdSynchron.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ELBEREX.EmrSysUserCtl.CCEMRDataGridView dgvICD10;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtInput;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnDel;
        private DevExpress.XtraEditors.CheckEdit ckdSynchron;
        private System.Windows.Forms.DataGridViewTextBoxColumn DIAGNOSIS_CODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn DIAGNOSIS_NAME;
        private System.Windows.Forms.DataGridViewCheckBoxColumn STD_INDICATOR;
        private System.Windows.Forms.DataGridViewTextBoxColumn INPUT_CODE;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CONFIRMED_INDICATOR;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SYNCHRON;



    }
}
