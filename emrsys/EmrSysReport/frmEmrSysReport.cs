using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using ELBEREX.EmrSysDAL;
using Npgsql;

namespace ELBEREX.EmrSysReport
{
    /// <summary>
    /// The report window: shows the report of a code with the rows and the header block its data source gives (the rows of
    /// the template's own query when the data source has none), under the caption and the condition, and prints it after a
    /// preview. setReportInfo and setReportDatInterFace may come in either order; the report is made when the window is shown.
    /// </summary>
    public class frmEmrSysReport : Form
    {
        private Panel pnlButtons;
        private Button btnPrint;
        private Button btnClose;
        private Label lblCaption;
        private Label lblCondition;
        private Label lblMicro;
        private DataGridView dgvReport;
        private PrintDocument printDocument;

        private string m_strReportCode;
        private EmrSysReportDat m_dat;
        private DataTable m_dtReport;
        private float[] m_colWidths;
        private int m_nPrintRow;

        public frmEmrSysReport()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            pnlButtons = new Panel();
            btnPrint = new Button();
            btnClose = new Button();
            lblCaption = new Label();
            lblCondition = new Label();
            lblMicro = new Label();
            dgvReport = new DataGridView();
            printDocument = new PrintDocument();
            ((System.ComponentModel.ISupportInitialize)dgvReport).BeginInit();
            SuspendLayout();
            btnPrint.Location = new Point(8, 6);
            btnPrint.Size = new Size(75, 25);
            btnPrint.Text = "打印";
            btnPrint.Click += btnPrint_Click;
            btnClose.Location = new Point(89, 6);
            btnClose.Size = new Size(75, 25);
            btnClose.Text = "关闭";
            btnClose.Click += btnClose_Click;
            pnlButtons.Dock = DockStyle.Top;
            pnlButtons.Height = 37;
            pnlButtons.Controls.AddRange(new Control[] { btnPrint, btnClose });
            lblCaption.Dock = DockStyle.Top;
            lblCaption.Height = 36;
            lblCaption.Font = new Font("宋体", 16F, FontStyle.Bold);
            lblCaption.TextAlign = ContentAlignment.MiddleCenter;
            lblCondition.Dock = DockStyle.Top;
            lblCondition.Height = 22;
            lblCondition.TextAlign = ContentAlignment.MiddleCenter;
            lblMicro.Dock = DockStyle.Top;
            lblMicro.Height = 22;
            lblMicro.TextAlign = ContentAlignment.MiddleLeft;
            dgvReport.Dock = DockStyle.Fill;
            dgvReport.ReadOnly = true;
            dgvReport.AllowUserToAddRows = false;
            dgvReport.AllowUserToDeleteRows = false;
            dgvReport.RowHeadersVisible = false;
            dgvReport.ColumnHeadersVisible = false;
            dgvReport.BackgroundColor = SystemColors.Window;
            printDocument.BeginPrint += printDocument_BeginPrint;
            printDocument.PrintPage += printDocument_PrintPage;
            ClientSize = new Size(800, 560);
            // Docking runs from the last control added, so the buttons are on top and the grid fills what is left.
            Controls.AddRange(new Control[] { dgvReport, lblMicro, lblCondition, lblCaption, pnlButtons });
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Shown += frmEmrSysReport_Shown;
            ((System.ComponentModel.ISupportInitialize)dgvReport).EndInit();
            ResumeLayout(false);
        }

        /// <summary>The code of the report to show (EMR_REPORT_TEMPLET_INDEX.REPORT_CODE).</summary>
        public void setReportInfo(string strReportCode)
        {
            m_strReportCode = strReportCode;
        }

        /// <summary>The data source of the report.</summary>
        public void setReportDatInterFace(EmrSysReportDat dat)
        {
            m_dat = dat;
        }

        /// <summary>
        /// Makes the report and shows it. Cancel, without a window, when the code has no template or data source or the
        /// data source's parameters are cancelled.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            if (!loadReport())
                return DialogResult.Cancel;
            return base.ShowDialog();
        }

        private bool loadReport()
        {
            object name = DALUse.GetSingle("select mr_name from emr_report_templet_index where report_code = @code",
                new NpgsqlParameter("code", m_strReportCode ?? ""));
            if (name == null || m_dat == null)
            {
                MessageBox.Show("报表" + m_strReportCode + "没有模板或数据源!");
                return false;
            }
            struct_emrReportTempletIndex index = new struct_emrReportTempletIndex();
            index.strMR_NAME = name.ToString();
            Hashtable htParam = new Hashtable();
            if (!m_dat.getReportParam(m_strReportCode, ref htParam, index))
                return false;
            htParam["REPORT_CODE"] = m_strReportCode;
            m_dtReport = m_dat.fillReportDataTable(htParam) ?? fillTempletDataTable(htParam);
            DataTable micro = m_dat.fillReportMicroDataTable(htParam);

            Text = lblCaption.Text = Convert.ToString(htParam["SHOW_CAPTION"] ?? index.strMR_NAME);
            printDocument.DocumentName = Text;
            // The condition: the report's own text, otherwise the period; then the department when one was picked.
            string condition = Convert.ToString(htParam["REPORT_CONDITION"]);
            if (condition.Length == 0 && htParam["START_DATETIME"] != null)
                condition = htParam["START_DATETIME"] + " 至 " + htParam["END_DATETIME"];
            if (Convert.ToString(htParam["CONDITION_NAME"]).Length > 0)
                condition += "  科室：" + htParam["CONDITION_NAME"];
            lblCondition.Text = condition.Trim();
            List<string> items = new List<string>();
            if (micro != null)
            {
                foreach (DataRow row in micro.Rows)
                    items.Add(row[0] + "：" + row[1]);
            }
            lblMicro.Text = string.Join("    ", items.ToArray());
            dgvReport.DataSource = m_dtReport;
            return true;
        }

        /// <summary>
        /// The rows of the template's own query (EMR_REPORT_TEMPLET_INDEX.REPORT_SQL), for a code its data source has none for:
        /// the period as @START_DATETIME and @END_DATETIME, the query's column names as the first row, every value as text.
        /// Null when the template has no query.
        /// </summary>
        private DataTable fillTempletDataTable(Hashtable htParam)
        {
            object sql = DALUse.GetSingle("select report_sql from emr_report_templet_index where report_code = @code",
                new NpgsqlParameter("code", m_strReportCode));
            if (sql == null || sql == DBNull.Value)
                return null;
            DataTable rows = DALUse.Query(sql.ToString(), new NpgsqlParameter("START_DATETIME", Convert.ToString(htParam["START_DATETIME"])),
                new NpgsqlParameter("END_DATETIME", Convert.ToString(htParam["END_DATETIME"]))).Tables[0];
            DataTable report = new DataTable();
            for (int i = 1; i <= rows.Columns.Count; i++)
                report.Columns.Add(i.ToString(), typeof(string));
            report.Rows.Add(rows.Columns.Cast<DataColumn>().Select(c => (object)c.ColumnName).ToArray());
            foreach (DataRow row in rows.Rows)
                report.Rows.Add(row.ItemArray.Select(v => (object)Convert.ToString(v)).ToArray());
            return report;
        }

        // Each column as wide as its cells, once they are shown.
        private void frmEmrSysReport_Shown(object sender, EventArgs e)
        {
            dgvReport.AutoResizeColumns();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        // The preview draws the pages as the printer would, on A4 at 1/100 inch with margins of one inch; its 打印 prints them.
        private void btnPrint_Click(object sender, EventArgs e)
        {
            List<Image> pages = new List<Image>();
            int row = 0;
            bool more = true;
            while (more)
            {
                Bitmap page = new Bitmap(827, 1169);
                page.SetResolution(100, 100);
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    more = drawPage(g, new Rectangle(100, 100, 627, 969), ref row);
                }
                pages.Add(page);
            }
            using (frmReportPreview frm = new frmReportPreview(pages, printDocument))
            {
                frm.Text = Text + " - 打印预览";
                frm.ShowDialog(this);
            }
            foreach (Image page in pages)
                page.Dispose();
        }

        private void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            m_nPrintRow = 0;
        }

        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            e.HasMorePages = drawPage(e.Graphics, e.MarginBounds, ref m_nPrintRow);
        }

        /// <summary>
        /// Draws one page from row <paramref name="row"/> on: the caption, condition and header block on the first page, then
        /// the rows that fit, in ruled cells. True when rows are left for another page.
        /// </summary>
        private bool drawPage(Graphics g, Rectangle bounds, ref int row)
        {
            using (Font font = new Font("宋体", 10F))
            using (Font bold = new Font("宋体", 16F, FontStyle.Bold))
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
            {
                float y = bounds.Top;
                if (row == 0)
                {
                    format.Alignment = StringAlignment.Center;
                    g.DrawString(lblCaption.Text, bold, Brushes.Black, new RectangleF(bounds.Left, y, bounds.Width, bold.GetHeight(g) + 4), format);
                    y += bold.GetHeight(g) + 10;
                    foreach (Label line in new[] { lblCondition, lblMicro })
                    {
                        g.DrawString(line.Text, font, Brushes.Black, new RectangleF(bounds.Left, y, bounds.Width, font.GetHeight(g) + 4), format);
                        y += font.GetHeight(g) + 4;
                    }
                    y += 6;
                    format.Alignment = StringAlignment.Near;
                    m_colWidths = measureColumns(g, font, bounds.Width);
                }
                if (m_dtReport == null)
                    return false;
                format.Trimming = StringTrimming.EllipsisCharacter;
                float height = font.GetHeight(g) + 6;
                float top = y;
                for (; row < m_dtReport.Rows.Count; row++)
                {
                    if (y + height > bounds.Bottom && y > top)
                        return true;
                    float x = bounds.Left;
                    for (int i = 0; i < m_dtReport.Columns.Count; i++)
                    {
                        g.DrawRectangle(Pens.Black, x, y, m_colWidths[i], height);
                        g.DrawString(m_dtReport.Rows[row][i].ToString(), font, Brushes.Black, new RectangleF(x + 2, y + 2, m_colWidths[i] - 4, height - 2), format);
                        x += m_colWidths[i];
                    }
                    y += height;
                }
                return false;
            }
        }

        // Each column as wide as its widest text, all scaled together to the width of the page.
        private float[] measureColumns(Graphics g, Font font, int width)
        {
            if (m_dtReport == null)
                return null;
            float[] widths = new float[m_dtReport.Columns.Count];
            float total = 0;
            for (int i = 0; i < widths.Length; i++)
            {
                widths[i] = 20;
                foreach (DataRow row in m_dtReport.Rows)
                    widths[i] = Math.Max(widths[i], g.MeasureString(row[i].ToString(), font).Width + 8);
                total += widths[i];
            }
            for (int i = 0; i < widths.Length; i++)
                widths[i] = widths[i] * width / total;
            return widths;
        }
    }
}
