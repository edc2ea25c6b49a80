namespace ELBEREX.MRCATALOGWS
{
    partial class frmUserManage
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
            this.txtDept = new System.Windows.Forms.TextBox();
            this.btnDept = new System.Windows.Forms.Button();
            this.lstvDeptUser = new System.Windows.Forms.ListView();
            this.科室人员 = new System.Windows.Forms.ColumnHeader();
            this.lstvDeptDoctor = new System.Windows.Forms.ListView();
            this.质控医生 = new System.Windows.Forms.ColumnHeader();
            this.lstvDeptNurse = new System.Windows.Forms.ListView();
            this.质控护士 = new System.Windows.Forms.ColumnHeader();
            this.btnAddDoctor = new System.Windows.Forms.Button();
            this.btnDelDoctor = new System.Windows.Forms.Button();
            this.btnAddNurse = new System.Windows.Forms.Button();
            this.btnDelNurse = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "科室名称:";
            // 
            // txtDept
            // 
            this.txtDept.Location = new System.Drawing.Point(83, 19);
            this.txtDept.Name = "txtDept";
            this.txtDept.ReadOnly = true;
            this.txtDept.Size = new System.Drawing.Size(113, 21);
            this.txtDept.TabIndex = 1;
            // 
            // btnDept
            // 
            this.btnDept.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDept.Location = new System.Drawing.Point(200, 19);
            this.btnDept.Name = "btnDept";
            this.btnDept.Size = new System.Drawing.Size(40, 23);
            this.btnDept.TabIndex = 2;
            this.btnDept.Text = "...";
            this.btnDept.UseVisualStyleBackColor = true;
            this.btnDept.Click += new System.EventHandler(this.btnDept_Click);
            // 
            // lstvDeptUser
            // 
            this.lstvDeptUser.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.科室人员});
            this.lstvDeptUser.Location = new System.Drawing.Point(28, 57);
            this.lstvDeptUser.Name = "lstvDeptUser";
            this.lstvDeptUser.Size = new System.Drawing.Size(122, 338);
            this.lstvDeptUser.TabIndex = 3;
            this.lstvDeptUser.UseCompatibleStateImageBehavior = false;
            this.lstvDeptUser.View = System.Windows.Forms.View.Details;
            // 
            // 科室人员
            // 
            this.科室人员.Text = "科室人员";
            this.科室人员.Width = 97;
            // 
            // lstvDeptDoctor
            // 
            this.lstvDeptDoctor.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.质控医生});
            this.lstvDeptDoctor.Location = new System.Drawing.Point(236, 57);
            this.lstvDeptDoctor.Name = "lstvDeptDoctor";
            this.lstvDeptDoctor.Size = new System.Drawing.Size(120, 162);
            this.lstvDeptDoctor.TabIndex = 4;
            this.lstvDeptDoctor.UseCompatibleStateImageBehavior = false;
            this.lstvDeptDoctor.View = System.Windows.Forms.View.Details;
            // 
            // 质控医生
            // 
            this.质控医生.Text = "质控医生";
            this.质控医生.Width = 106;
            // 
            // lstvDeptNurse
            // 
            this.lstvDeptNurse.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.质控护士});
            this.lstvDeptNurse.Location = new System.Drawing.Point(236, 225);
            this.lstvDeptNurse.Name = "lstvDeptNurse";
            this.lstvDeptNurse.Size = new System.Drawing.Size(120, 170);
            this.lstvDeptNurse.TabIndex = 5;
            this.lstvDeptNurse.UseCompatibleStateImageBehavior = false;
            this.lstvDeptNurse.View = System.Windows.Forms.View.Details;
            // 
            // 质控护士
            // 
            this.质控护士.Text = "质控护士";
            this.质控护士.Width = 105;
            // 
            // btnAddDoctor
            // 
            this.btnAddDoctor.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAddDoctor.Location = new System.Drawing.Point(171, 109);
            this.btnAddDoctor.Name = "btnAddDoctor";
            this.btnAddDoctor.Size = new System.Drawing.Size(41, 23);
            this.btnAddDoctor.TabIndex = 2;
            this.btnAddDoctor.Text = "-->";
            this.btnAddDoctor.UseVisualStyleBackColor = true;
            this.btnAddDoctor.Click += new System.EventHandler(this.btnAddDoctor_Click);
            // 
            // btnDelDoctor
            // 
            this.btnDelDoctor.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelDoctor.Location = new System.Drawing.Point(171, 147);
            this.btnDelDoctor.Name = "btnDelDoctor";
            this.btnDelDoctor.Size = new System.Drawing.Size(41, 23);
            this.btnDelDoctor.TabIndex = 2;
            this.btnDelDoctor.Text = "<--";
            this.btnDelDoctor.UseVisualStyleBackColor = true;
            this.btnDelDoctor.Click += new System.EventHandler(this.btnDelDoctor_Click);
            // 
            // btnAddNurse
            // 
            this.btnAddNurse.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAddNurse.Location = new System.Drawing.Point(171, 280);
            this.btnAddNurse.Name = "btnAddNurse";
            this.btnAddNurse.Size = new System.Drawing.Size(41, 23);
            this.btnAddNurse.TabIndex = 2;
            this.btnAddNurse.Text = "-->";
            this.btnAddNurse.UseVisualStyleBackColor = true;
            this.btnAddNurse.Click += new System.EventHandler(this.btnAddNurse_Click);
            // 
            // btnDelNurse
            // 
            this.btnDelNurse.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelNurse.Location = new System.Drawing.Point(171, 320);
            this.btnDelNurse.Name = "btnDelNurse";
            this.btnDelNurse.Size = new System.Drawing.Size(41, 23);
            this.btnDelNurse.TabIndex = 2;
            this.btnDelNurse.Text = "<--";
            this.btnDelNurse.UseVisualStyleBackColor = true;
            this.btnDelNurse.Click += new System.EventHandler(this.btnDelNurse_Click);
            // 
            // btnOk
            // 
            this.btnOk.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.Location = new System.Drawing.Point(367, 372);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(61, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "关闭";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmUserManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 413);
            this.Controls.Add(this.lstvDeptNurse);
            this.Controls.Add(this.lstvDeptDoctor);
            this.Controls.Add(this.lstvDeptUser);
            this.Controls.Add(this.btnDelNurse);
            this.Controls.Add(this.btnAddNurse);
            this.Controls.Add(this.btnDelDoctor);
            this.Controls.Add(this.btnAddDoctor);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnDept);
            this.Controls.Add(this.txtDept);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUserManage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "科室质控医生质控护士设定";
            this.Load += new System.EventHandler(this.frmUserManage_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDept;
        private System.Windows.Forms.Button btnDept;
        private System.Windows.Forms.ListView lstvDeptUser;
        private System.Windows.Forms.ListView lstvDeptDoctor;
        private System.Windows.Forms.ListView lstvDeptNurse;
        private System.Windows.Forms.Button btnAddDoctor;
        private System.Windows.Forms.Button btnDelDoctor;
        private System.Windows.Forms.Button btnAddNurse;
        private System.Windows.Forms.Button btnDelNurse;
        private System.Windows.Forms.ColumnHeader 科室人员;
        private System.Windows.Forms.ColumnHeader 质控医生;
        private System.Windows.Forms.ColumnHeader 质控护士;
        private System.Windows.Forms.Button btnOk;
    }
}
