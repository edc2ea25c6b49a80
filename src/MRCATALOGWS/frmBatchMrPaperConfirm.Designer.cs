namespace MRCATALOGWS
{
    partial class frmBatchMrPaperConfirm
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
            this.SuspendLayout();
            // 
            // frmBatchMrPaperConfirm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(387, 280);
            this.Name = "frmBatchMrPaperConfirm";
            this.Text = "frmBatchMrPaperConfirm";
            this.ResumeLayout(false);
        }
    }
}
