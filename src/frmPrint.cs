/*
 * Lays a DataTable out as ruled, paged text, shows those pages in a scrolling preview, and prints
 * them on request. Print renders every page at once into 827×1169 bitmaps at 100 dpi, using the
 * same drawPage that the PrintDocument calls, so the preview and the printout break rows by the
 * same rule. drawPage advances a row cursor passed by reference and reports whether rows remain.
 * The preview keeps its own local cursor, while printing uses m_nPrintRow, which BeginPrint
 * resets. Column widths are measured on the page that starts at row 0 and reused for the pages
 * after it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ELBEREX.MRCATALOGWS
{
    /// <summary>
    /// Prints a titled table: Print lays its pages out (A4 at 1/100 inch, margins of one inch) and shows them in this window,
    /// modally; 打印 sends them to the printer. Each page carries the title and the condition lines ("label：value") on the
    /// first page, a header row of the column names when they are not just the columns' numbers, then ruled rows.
    /// </summary>
    public class frmPrint : Form
    {
        private Panel pnlButtons;
        private Button btnPrint;
        private Button btnClose;
        private Panel pnlPages;
        private PrintDocument printDocument;
        private string m_strTitle;
        private DataTable m_dtConditions;
        private DataTable m_dtRows;
        private bool m_bHeader;
        /// <summary>
        /// Width of each column in page units, scaled to the printable width; measureColumns sets
        /// it on the first page and drawRow reads it.
        /// </summary>
        private float[] m_colWidths;
        /// <summary>
        /// Row cursor of a printer run, kept in a field because PrintPage is called once per page
        /// and must go on from where the last page stopped.
        /// </summary>
        private int m_nPrintRow;
        /// <summary>
        /// Preview bitmaps, kept so Dispose can release them; the PictureBoxes in pnlPages show
        /// these same images.
        /// </summary>
        private List<Image> m_pages = new List<Image>();

        public frmPrint()
        {
            pnlButtons = new Panel();
            btnPrint = new Button();
            btnClose = new Button();
            pnlPages = new Panel();
            printDocument = new PrintDocument();
            SuspendLayout();
            btnPrint.Location = new Point(8, 6);
            btnPrint.Size = new Size(75, 25);
            btnPrint.Text = "打印";
            btnPrint.Click += btnPrint_Click;
            btnClose.Location = new Point(89, 6);
            btnClose.Size = new Size(75, 25);
            btnClose.Text = "关闭";
            btnClose.DialogResult = DialogResult.Cancel;
            pnlButtons.Dock = DockStyle.Top;
            pnlButtons.Height = 37;
            pnlButtons.Controls.AddRange(new Control[] { btnPrint, btnClose });
            pnlPages.Dock = DockStyle.Fill;
            pnlPages.AutoScroll = true;
            pnlPages.BackColor = SystemColors.AppWorkspace;
            printDocument.BeginPrint += printDocument_BeginPrint;
            printDocument.PrintPage += printDocument_PrintPage;
            ClientSize = new Size(870, 700);
            Controls.AddRange(new Control[] { pnlPages, pnlButtons });
            CancelButton = btnClose;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ResumeLayout(false);
        }

        /// <summary>
        /// Previews the table under the title, with the conditions (columns "0" label and "1" value) as header lines, then
        /// prints it on 打印.
        /// </summary>
        public void Print(string title, DataTable conditions, DataTable rows)
        {
            m_strTitle = title;
            m_dtConditions = conditions;
            m_dtRows = rows;
            m_bHeader = false;
            // A column counts as unnamed when its name is its position: columns "0","1" give false
            // (no header row), while "0","姓名" gives true.
            for (int i = 0; i < rows.Columns.Count; i++)
                m_bHeader |= rows.Columns[i].ColumnName != i.ToString();
            Text = title + " - 打印预览";
            printDocument.DocumentName = title;
            int row = 0;
            int y = 10;
            bool more = true;
            while (more)
            {
                // 827×1169 pixels at 100 dpi is 8.27×11.69 inches; the rectangle below leaves 100
                // on each side, so it is 827-200=627 wide and 1169-200=969 high.
                Bitmap page = new Bitmap(827, 1169);
                page.SetResolution(100, 100);
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    // row starts at 0 and drawPage advances it, so each pass draws the next slice;
                    // the loop ends when drawPage returns false.
                    more = drawPage(g, new Rectangle(100, 100, 627, 969), ref row);
                }
                m_pages.Add(page);
                PictureBox box = new PictureBox();
                box.Image = page;
                box.SizeMode = PictureBoxSizeMode.AutoSize;
                box.Location = new Point(10, y);
                pnlPages.Controls.Add(box);
                // Pages stack vertically, 10 px apart, in the AutoScroll panel.
                y += page.Height + 10;
            }
            // Modal, so Print returns only after the window closes.
            ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The bitmaps are released here; the PictureBoxes that show them do not release
                // them.
                foreach (Image page in m_pages)
                    page.Dispose();
                printDocument.Dispose();
            }
            base.Dispose(disposing);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Print raises BeginPrint once, then PrintPage until HasMorePages is false;
                // printer errors surface as exceptions and are shown in a message box.
                printDocument.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show("打印失败：" + ex.Message, "打印");
            }
        }

        private void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            // Starting at 0 makes drawPage draw the title and conditions again and measure the
            // columns with the printer's Graphics; it also lets a second print start from the top.
            m_nPrintRow = 0;
        }

        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // MarginBounds is the page minus its margins, in 1/100 inch, so the layout matches the
            // preview rectangle when the printer page is A4 with one-inch margins.
            e.HasMorePages = drawPage(e.Graphics, e.MarginBounds, ref m_nPrintRow);
        }

        /// <summary>Draws one page from row <paramref name="row"/> on. True when rows are left for another page.</summary>
        private bool drawPage(Graphics g, Rectangle bounds, ref int row)
        {
            using (Font font = new Font("宋体", 9F))
            using (Font bold = new Font("宋体", 16F, FontStyle.Bold))
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
            {
                float y = bounds.Top;
                // Row height is the font's line height plus 6; drawRow insets the text 3 from the
                // top of the row.
                float height = font.GetHeight(g) + 6;
                // Only the page that starts at row 0 carries the title and conditions, and only
                // that page measures columns, so m_colWidths is set before any drawRow runs.
                if (row == 0)
                {
                    format.Alignment = StringAlignment.Center;
                    g.DrawString(m_strTitle, bold, Brushes.Black, new RectangleF(bounds.Left, y, bounds.Width, bold.GetHeight(g) + 4), format);
                    y += bold.GetHeight(g) + 10;
                    format.Alignment = StringAlignment.Near;
                    foreach (DataRow condition in m_dtConditions.Rows)
                    {
                        // A condition row ("科室", "内科") prints as 科室：内科 across the full width.
                        g.DrawString(condition[0] + "：" + condition[1], font, Brushes.Black, new RectangleF(bounds.Left, y, bounds.Width, height), format);
                        y += height;
                    }
                    y += 6;
                    m_colWidths = measureColumns(g, font, bounds.Width);
                }
                // Set after the conditions, so only table cells are cut with an ellipsis; NoWrap
                // keeps each cell on one line.
                format.Trimming = StringTrimming.EllipsisCharacter;
                // top marks where the table starts on this page, header row included.
                float top = y;
                if (m_bHeader)
                {
                    drawRow(g, font, format, bounds.Left, y, height, i => m_dtRows.Columns[i].ColumnName);
                    y += height;
                }
                for (; row < m_dtRows.Rows.Count; row++)
                {
                    // Moves to a new page when the next row would cross the bottom, but never
                    // before the first data row of a page, so every page takes at least one row.
                    // With height 20 and bottom 1069, a row at y 1055 goes to the next page.
                    if (y + height > bounds.Bottom && y > top + (m_bHeader ? height : 0))
                        return true;
                    DataRow current = m_dtRows.Rows[row];
                    // current is captured for each row, so the lambda reads that row's cells by
                    // column index.
                    drawRow(g, font, format, bounds.Left, y, height, i => current[i].ToString());
                    y += height;
                }
                return false;
            }
        }

        private void drawRow(Graphics g, Font font, StringFormat format, float x, float y, float height, Func<int, string> text)
        {
            for (int i = 0; i < m_colWidths.Length; i++)
            {
                // Each cell is a bordered box, and x advances by the column's width, so the boxes
                // abut.
                g.DrawRectangle(Pens.Black, x, y, m_colWidths[i], height);
                g.DrawString(text(i), font, Brushes.Black, new RectangleF(x + 2, y + 3, m_colWidths[i] - 4, height - 3), format);
                x += m_colWidths[i];
            }
        }

        // Each column as wide as its widest text, all scaled together to the width of the page.
        private float[] measureColumns(Graphics g, Font font, int width)
        {
            float[] widths = new float[m_dtRows.Columns.Count];
            float total = 0;
            for (int i = 0; i < widths.Length; i++)
            {
                // A column starts at its header text width plus 8 of padding, or at 20 when there
                // is no header; each cell's text can then widen it.
                widths[i] = m_bHeader ? g.MeasureString(m_dtRows.Columns[i].ColumnName, font).Width + 8 : 20;
                foreach (DataRow row in m_dtRows.Rows)
                    widths[i] = Math.Max(widths[i], g.MeasureString(row[i].ToString(), font).Width + 8);
                total += widths[i];
            }
            // Widths are scaled in proportion to fill the width exactly: 100 and 300 on a width of
            // 627 become 156.75 and 470.25.
            for (int i = 0; i < widths.Length && total > 0; i++)
                widths[i] = widths[i] * width / total;
            return widths;
        }
    }
}
