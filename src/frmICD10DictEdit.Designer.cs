namespace ELBEREX.MRCATALOGWS
{
    partial class frmICD10DictEdit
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

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtDIAGNOSIS_CODE = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDIAGNOSIS_NAME = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtINPUT_CODE = new System.Windows.Forms.TextBox();
            this.chkCONFIRMED_INDICATOR = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(43, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "编码：";
            // 
            // txtDIAGNOSIS_CODE
            // 
            this.txtDIAGNOSIS_CODE.Location = new System.Drawing.Point(81, 24);
            this.txtDIAGNOSIS_CODE.Name = "txtDIAGNOSIS_CODE";
            this.txtDIAGNOSIS_CODE.Size = new System.Drawing.Size(156, 21);
            this.txtDIAGNOSIS_CODE.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(43, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "名称：";
            // 
            // txtDIAGNOSIS_NAME
            // 
            this.txtDIAGNOSIS_NAME.Location = new System.Drawing.Point(81, 69);
            this.txtDIAGNOSIS_NAME.Name = "txtDIAGNOSIS_NAME";
            this.txtDIAGNOSIS_NAME.Size = new System.Drawing.Size(273, 21);
            this.txtDIAGNOSIS_NAME.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(31, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "输入码：";
            // 
            // txtINPUT_CODE
            // 
            this.txtINPUT_CODE.Location = new System.Drawing.Point(81, 105);
            this.txtINPUT_CODE.Name = "txtINPUT_CODE";
            this.txtINPUT_CODE.Size = new System.Drawing.Size(147, 21);
            this.txtINPUT_CODE.TabIndex = 5;
            // 
            // chkCONFIRMED_INDICATOR
            // 
            this.chkCONFIRMED_INDICATOR.AutoSize = true;
            this.chkCONFIRMED_INDICATOR.Location = new System.Drawing.Point(256, 110);
            this.chkCONFIRMED_INDICATOR.Name = "chkCONFIRMED_INDICATOR";
            this.chkCONFIRMED_INDICATOR.Size = new System.Drawing.Size(72, 16);
            this.chkCONFIRMED_INDICATOR.TabIndex = 6;
            this.chkCONFIRMED_INDICATOR.Text = "确诊标志";
            this.chkCONFIRMED_INDICATOR.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(140, 172);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "保存";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(253, 172);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmICD10DictEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 239);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkCONFIRMED_INDICATOR);
            this.Controls.Add(this.txtINPUT_CODE);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtDIAGNOSIS_NAME);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDIAGNOSIS_CODE);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmICD10DictEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "编码编辑";
            this.Load += new System.EventHandler(this.frmICD10DictEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDIAGNOSIS_CODE;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDIAGNOSIS_NAME;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtINPUT_CODE;
        private System.Windows.Forms.CheckBox chkCONFIRMED_INDICATOR;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
