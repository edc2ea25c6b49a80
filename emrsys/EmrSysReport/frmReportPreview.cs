/*
 * Shows the report window's already rendered page images stacked in a scrolling panel and prints
 * the report window's PrintDocument on request. Printing does not use these images: the shared
 * document raises its own events, and the report window's handlers draw the pages again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ELBEREX.EmrSysReport
{
    /// <summary>The print preview of the report window: its pages one under another; 打印 sends the document to the printer.</summary>
    internal class frmReportPreview : Form
    {
        private Panel pnlButtons;
        private Button btnPrint;
        private Button btnClose;
        private Panel pnlPages;
        /// <summary>
        /// Belongs to the report window; this form only calls Print on it and never disposes it.
        /// </summary>
        private PrintDocument m_printDocument;

        public frmReportPreview(IList<Image> pages, PrintDocument printDocument)
        {
            m_printDocument = printDocument;
            pnlButtons = new Panel();
            btnPrint = new Button();
            btnClose = new Button();
            pnlPages = new Panel();
            SuspendLayout();
            btnPrint.Location = new Point(8, 6);
            btnPrint.Size = new Size(75, 25);
            btnPrint.Text = "打印";
            btnPrint.Click += btnPrint_Click;
            btnClose.Location = new Point(89, 6);
            btnClose.Size = new Size(75, 25);
            btnClose.Text = "关闭";
            // As the CancelButton with a DialogResult, it closes the modal preview without a
            // handler, as Esc does.
            btnClose.DialogResult = DialogResult.Cancel;
            pnlButtons.Dock = DockStyle.Top;
            pnlButtons.Height = 37;
            pnlButtons.Controls.AddRange(new Control[] { btnPrint, btnClose });
            pnlPages.Dock = DockStyle.Fill;
            pnlPages.AutoScroll = true;
            pnlPages.BackColor = SystemColors.AppWorkspace;
            // Pages are placed one under another with 10-pixel gaps: a 1169-pixel page at y = 10
            // puts the next at 1189.
            int y = 10;
            foreach (Image page in pages)
            {
                PictureBox box = new PictureBox();
                // The images stay owned by the caller, which disposes them after this dialog
                // closes.
                box.Image = page;
                box.SizeMode = PictureBoxSizeMode.AutoSize;
                box.Location = new Point(10, y);
                pnlPages.Controls.Add(box);
                y += page.Height + 10;
            }
            ClientSize = new Size(870, 700);
            Controls.AddRange(new Control[] { pnlPages, pnlButtons });
            CancelButton = btnClose;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ResumeLayout(false);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Print raises BeginPrint, which resets the report window's row counter, then
                // PrintPage until no rows are left.
                m_printDocument.Print();
            }
            catch (Exception ex)
            {
                // A failure is reported and the preview stays open, so the user can try again.
                MessageBox.Show("打印失败：" + ex.Message, "打印");
            }
        }
    }
}
