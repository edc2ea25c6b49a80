using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ELBEREX.EmrSysCom
{
    /// <summary>Modal time picker of the group sign-back: the caller reads dtpTime.Text ("yyyy-MM-dd HH:mm:ss") after OK.</summary>
    public class frmTimeSelect : Form
    {
        private Label lblTime;
        /// <summary>The picked date-time; its Text reads "yyyy-MM-dd HH:mm:ss".</summary>
        public DateTimePicker dtpTime;
        private Button btnOK;
        private Button btnCancel;

        public frmTimeSelect()
        {
            lblTime = new Label();
            dtpTime = new TimeTextPicker();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            lblTime.AutoSize = true;
            lblTime.Location = new Point(15, 24);
            lblTime.Text = "签收时间:";
            dtpTime.Location = new Point(85, 20);
            dtpTime.Size = new Size(165, 21);
            dtpTime.Format = DateTimePickerFormat.Custom;
            dtpTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            DateTime now = DateTime.Now;
            dtpTime.Value = now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond));
            btnOK.Location = new Point(94, 60);
            btnOK.Size = new Size(75, 25);
            btnOK.Text = "确定";
            btnOK.DialogResult = DialogResult.OK;
            btnCancel.Location = new Point(175, 60);
            btnCancel.Size = new Size(75, 25);
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            ClientSize = new Size(270, 100);
            Controls.AddRange(new Control[] { lblTime, dtpTime, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Text = "选择时间";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// A DateTimePicker whose Text is its value in its custom format also after the dialog has closed (Mono empties
        /// the Text of a picker whose window is gone).
        /// </summary>
        private class TimeTextPicker : DateTimePicker
        {
            public override string Text
            {
                get
                {
                    return Format == DateTimePickerFormat.Custom && !string.IsNullOrEmpty(CustomFormat)
                        ? Value.ToString(CustomFormat, CultureInfo.InvariantCulture) : base.Text;
                }
                set { base.Text = value; }
            }
        }
    }
}
