/*
 * Asks for a count from 1 to 100000, 10 by default, and returns it in m_nRandomNum when 确定 closes
 * the dialog with DialogResult.Yes. Enter maps to 确定 and Escape to 取消. The spinner is read only on
 * 确定, so after 取消 the field keeps its initial 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ELBEREX.MRCATALOGWS
{
    /// <summary>随机抽查: how many records of the patient list to draw at random. 确定 answers Yes with m_nRandomNum.</summary>
    public class frmRandomNum : Form
    {
        private Label lblNum;
        private NumericUpDown nudNum;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>The number of records to draw.</summary>
        public int m_nRandomNum;

        public frmRandomNum()
        {
            lblNum = new Label();
            nudNum = new NumericUpDown();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            lblNum.AutoSize = true;
            lblNum.Location = new Point(15, 24);
            lblNum.Text = "抽查份数:";
            nudNum.Location = new Point(85, 20);
            nudNum.Size = new Size(150, 21);
            // A minimum of 1 keeps a count of zero from being chosen.
            nudNum.Minimum = 1;
            nudNum.Maximum = 100000;
            nudNum.Value = 10;
            btnOK.Location = new Point(79, 58);
            btnOK.Size = new Size(75, 25);
            btnOK.Text = "确定";
            btnOK.Click += btnOK_Click;
            btnCancel.Location = new Point(160, 58);
            btnCancel.Size = new Size(75, 25);
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            ClientSize = new Size(255, 98);
            Controls.AddRange(new Control[] { lblNum, nudNum, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Text = "随机抽查";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
            PerformLayout();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            m_nRandomNum = (int)nudNum.Value;
            // The result is Yes rather than OK, so callers must test for Yes to read the count.
            DialogResult = DialogResult.Yes;
        }
    }
}
