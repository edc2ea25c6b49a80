using System;
using System.Drawing;
using System.Windows.Forms;

namespace ELBEREX.EmrSysCom
{
    /// <summary>
    /// Modeless progress window for work done on the UI thread: each call repaints the window at once, since the message
    /// loop does not run while the caller works.
    /// </summary>
    public class frmLoadProgress : Form
    {
        private Label lblTip;
        private ProgressBar progressBar;

        public frmLoadProgress()
        {
            lblTip = new Label();
            progressBar = new ProgressBar();
            SuspendLayout();
            lblTip.Location = new Point(12, 15);
            lblTip.Size = new Size(336, 20);
            lblTip.Text = "正在处理,请稍候...";
            progressBar.Location = new Point(12, 42);
            progressBar.Size = new Size(336, 20);
            progressBar.Minimum = 0;
            progressBar.Maximum = 100;
            ClientSize = new Size(360, 78);
            Controls.AddRange(new Control[] { lblTip, progressBar });
            Text = "请稍候";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
        }

        /// <summary>Shows the tip text above the bar.</summary>
        public void setTipText(string text)
        {
            lblTip.Text = text ?? "";
            lblTip.Refresh();
        }

        /// <summary>Sets the range of the bar and puts it at <paramref name="min"/>; a max below min is taken as min.</summary>
        public void setRange(int min, int max)
        {
            progressBar.Minimum = 0;
            progressBar.Value = 0;
            progressBar.Maximum = Math.Max(min, max);
            progressBar.Minimum = min;
            progressBar.Value = min;
            progressBar.Refresh();
        }

        /// <summary>Moves the bar to <paramref name="pos"/> (kept within the range, so pos == max is the full bar) and repaints it.</summary>
        public void setPos(int pos)
        {
            progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, pos));
            progressBar.Refresh();
        }
    }
}
