/*
 * Asks for one point in time, to the minute, and returns it in two text forms. The picker starts
 * at the current time. OK, which is also the accept button, closes the dialog. The FormClosing
 * handler then formats the picker's value into m_timeSel and m_longTimeSel, which the caller reads
 * after ShowDialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ELBEREX.EmrSysCom
{
    /// <summary>Modal date / date-time picker. After OK, m_timeSel holds the date and m_longTimeSel the date and time.</summary>
    public class frmTimeSel : Form
    {
        private Label lblTime;
        private DateTimePicker dtpTimeSel;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>The picked date, "yyyy-MM-dd"; "" until the dialog closes with OK.</summary>
        public string m_timeSel = "";
        /// <summary>The picked date and time to the minute, "yyyy-MM-dd HH:mm"; "" until the dialog closes with OK.</summary>
        public string m_longTimeSel = "";

        public frmTimeSel()
        {
            lblTime = new Label();
            dtpTimeSel = new DateTimePicker();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            lblTime.AutoSize = true;
            lblTime.Location = new Point(15, 24);
            lblTime.Text = "选择时间:";
            dtpTimeSel.Location = new Point(85, 20);
            dtpTimeSel.Size = new Size(150, 21);
            dtpTimeSel.Format = DateTimePickerFormat.Custom;
            dtpTimeSel.CustomFormat = "yyyy-MM-dd HH:mm";
            DateTime now = DateTime.Now;
            // Drops seconds and fractions so the start value matches what the format shows; for
            // example, 14:37:52.3 becomes 14:37:00.
            dtpTimeSel.Value = now.Date.AddHours(now.Hour).AddMinutes(now.Minute);
            btnOK.Location = new Point(79, 60);
            btnOK.Size = new Size(75, 25);
            btnOK.Text = "确定";
            btnOK.DialogResult = DialogResult.OK;
            btnCancel.Location = new Point(160, 60);
            btnCancel.Size = new Size(75, 25);
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            ClientSize = new Size(255, 100);
            Controls.AddRange(new Control[] { lblTime, dtpTimeSel, btnOK, btnCancel });
            // Enter closes the dialog with OK, and Escape closes it with Cancel.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Text = "时间选择";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            FormClosing += frmTimeSel_FormClosing;
            ResumeLayout(false);
            PerformLayout();
        }

        private void frmTimeSel_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A cancel or a window close leaves both strings as they were.
            if (DialogResult != DialogResult.OK) return;
            // Both strings come from the same value, so they agree on the date.
            m_timeSel = dtpTimeSel.Value.ToString("yyyy-MM-dd");
            m_longTimeSel = dtpTimeSel.Value.ToString("yyyy-MM-dd HH:mm");
        }
    }
}
