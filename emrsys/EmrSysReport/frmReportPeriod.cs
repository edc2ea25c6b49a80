/*
 * A modal dialog that asks for a report period: two date pickers, both set to today and shown as
 * yyyy-MM-dd, and buttons that close the form with OK or Cancel. The caller shows it, checks the
 * result, and then reads the two pickers directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ELBEREX.EmrSysReport
{
    /// <summary>The period of a report (EmrSysReportDat.getReportParam): from one day to another, both included.</summary>
    internal class frmReportPeriod : Form
    {
        private Label lblStart;
        private Label lblEnd;
        /// <summary>
        /// Internal so the caller can read the chosen dates after ShowDialog; only the date part is
        /// shown or typed, since the custom format holds no time.
        /// </summary>
        internal DateTimePicker dtpStart;
        internal DateTimePicker dtpEnd;
        private Button btnOK;
        private Button btnCancel;

        public frmReportPeriod(string caption)
        {
            lblStart = new Label();
            lblEnd = new Label();
            dtpStart = new DateTimePicker();
            dtpEnd = new DateTimePicker();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            lblStart.AutoSize = true;
            lblStart.Location = new Point(15, 24);
            lblStart.Text = "起始日期:";
            lblEnd.AutoSize = true;
            lblEnd.Location = new Point(15, 56);
            lblEnd.Text = "终止日期:";
            foreach (DateTimePicker dtp in new[] { dtpStart, dtpEnd })
            {
                dtp.Format = DateTimePickerFormat.Custom;
                dtp.CustomFormat = "yyyy-MM-dd";
                dtp.Size = new Size(140, 21);
                dtp.Value = DateTime.Today;
            }
            dtpStart.Location = new Point(85, 20);
            dtpEnd.Location = new Point(85, 52);
            btnOK.Location = new Point(69, 92);
            btnOK.Size = new Size(75, 25);
            btnOK.Text = "确定";
            // Setting DialogResult on the buttons closes the modal form with that result, so no
            // click handlers are needed.
            btnOK.DialogResult = DialogResult.OK;
            btnCancel.Location = new Point(150, 92);
            btnCancel.Size = new Size(75, 25);
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            ClientSize = new Size(245, 132);
            Controls.AddRange(new Control[] { lblStart, dtpStart, lblEnd, dtpEnd, btnOK, btnCancel });
            // Enter acts as OK and Esc as Cancel.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
