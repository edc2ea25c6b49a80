using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ELBEREX.MRCATALOGWS
{
    /// <summary>
    /// The module's list windows: a period of days, 查询, the list with its count, 打印 (frmPrint: the title, the period and the
    /// count, the list as shown) and 关闭. A derived window names its columns and gives the list; the lending windows hide the
    /// period and the print and add their own buttons. The list is filled when the window opens.
    /// </summary>
    public abstract class frmPeriodList : Form
    {
        protected Label lblStart;
        protected Label lblEnd;
        protected DateTimePicker dtpStart;
        protected DateTimePicker dtpEnd;
        protected Button btnQuery;
        protected Button btnPrint;
        protected Button btnClose;
        protected FlowLayoutPanel pnlTop;
        protected DataGridView dgvList;
        protected Label lblTotal;
        protected MRCatalogDAL mMRCatalogDAL = new MRCatalogDAL();
        private string m_strPeriod;

        /// <param name="caption">the window's caption and the printed title</param>
        /// <param name="periodLabel">what the period is of, e.g. "出院日期"</param>
        /// <param name="columns">the list's columns: {column of the list, header}</param>
        protected frmPeriodList(string caption, string periodLabel, string[,] columns)
        {
            lblStart = new Label();
            lblEnd = new Label();
            dtpStart = new DateTimePicker();
            dtpEnd = new DateTimePicker();
            btnQuery = new Button();
            btnPrint = new Button();
            btnClose = new Button();
            pnlTop = new FlowLayoutPanel();
            dgvList = new DataGridView();
            lblTotal = new Label();
            SuspendLayout();
            lblStart.AutoSize = true;
            lblStart.Margin = new Padding(3, 9, 0, 0);
            lblStart.Text = periodLabel + ":";
            lblEnd.AutoSize = true;
            lblEnd.Margin = new Padding(3, 9, 0, 0);
            lblEnd.Text = "至";
            foreach (DateTimePicker dtp in new[] { dtpStart, dtpEnd })
            {
                dtp.Format = DateTimePickerFormat.Custom;
                dtp.CustomFormat = "yyyy-MM-dd";
                dtp.Size = new Size(110, 21);
                dtp.Margin = new Padding(3, 5, 3, 0);
            }
            dtpStart.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dtpEnd.Value = DateTime.Today;
            foreach (Button button in new[] { btnQuery, btnPrint, btnClose })
                button.Size = new Size(75, 25);
            btnQuery.Text = "查询";
            btnQuery.Click += btnQuery_Click;
            btnPrint.Text = "打印";
            btnPrint.Click += btnPrint_Click;
            btnClose.Text = "关闭";
            btnClose.DialogResult = DialogResult.Cancel;
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Height = 34;
            pnlTop.Padding = new Padding(4, 2, 0, 0);
            pnlTop.Controls.AddRange(new Control[] { lblStart, dtpStart, lblEnd, dtpEnd, btnQuery, btnPrint, btnClose });
            dgvList.Dock = DockStyle.Fill;
            dgvList.AutoGenerateColumns = false;
            dgvList.AllowUserToAddRows = false;
            dgvList.AllowUserToDeleteRows = false;
            dgvList.ReadOnly = true;
            dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvList.RowHeadersWidth = 24;
            for (int i = 0; i < columns.GetLength(0); i++)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.Name = columns[i, 0];
                column.DataPropertyName = columns[i, 0].ToLowerInvariant();
                column.HeaderText = columns[i, 1];
                dgvList.Columns.Add(column);
            }
            lblTotal.Dock = DockStyle.Bottom;
            lblTotal.Height = 22;
            lblTotal.TextAlign = ContentAlignment.MiddleLeft;
            ClientSize = new Size(860, 520);
            Controls.AddRange(new Control[] { dgvList, lblTotal, pnlTop });
            CancelButton = btnClose;
            Text = caption;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Load += frmPeriodList_Load;
            Shown += frmPeriodList_Shown;
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>The list of the period (both days included, as "yyyy-MM-dd"); the lending windows ignore it.</summary>
        protected abstract DataTable queryList(string startDate, string endDate);

        /// <summary>The count under the list: "共 n 份", n the rows.</summary>
        protected virtual string totalText(DataTable list)
        {
            return "共 " + list.Rows.Count + " 份";
        }

        /// <summary>For a list without a period: hides the period and the print.</summary>
        protected void hidePeriod()
        {
            foreach (Control control in new Control[] { lblStart, dtpStart, lblEnd, dtpEnd, btnPrint })
                control.Visible = false;
        }

        /// <summary>Adds a button before 关闭.</summary>
        protected Button addButton(string text, EventHandler click)
        {
            Button button = new Button();
            button.Size = new Size(75, 25);
            button.Text = text;
            button.Click += click;
            pnlTop.Controls.Add(button);
            pnlTop.Controls.SetChildIndex(button, pnlTop.Controls.GetChildIndex(btnClose));
            return button;
        }

        /// <summary>The selected rows of the list, as DataRows.</summary>
        protected DataRow[] selectedRows()
        {
            DataRow[] rows = new DataRow[dgvList.SelectedRows.Count];
            for (int i = 0; i < rows.Length; i++)
                rows[i] = ((DataRowView)dgvList.SelectedRows[i].DataBoundItem).Row;
            return rows;
        }

        /// <summary>Fills the list and its count.</summary>
        protected void fillList()
        {
            m_strPeriod = dtpStart.Value.ToString("yyyy-MM-dd") + " 至 " + dtpEnd.Value.ToString("yyyy-MM-dd");
            DataTable list = queryList(dtpStart.Value.ToString("yyyy-MM-dd"), dtpEnd.Value.ToString("yyyy-MM-dd"));
            foreach (DataGridViewColumn column in dgvList.Columns)
            {
                DataColumn data = list.Columns[column.DataPropertyName];
                if (data != null && data.DataType == typeof(DateTime))
                    column.DefaultCellStyle.Format = "yyyy-MM-dd HH:mm";
            }
            dgvList.DataSource = list;
            dgvList.AutoResizeColumns();
            lblTotal.Text = totalText(list);
        }

        private void frmPeriodList_Load(object sender, EventArgs e)
        {
            fillList();
        }

        // Each column as wide as its cells, once they are shown.
        private void frmPeriodList_Shown(object sender, EventArgs e)
        {
            dgvList.AutoResizeColumns();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            if (dtpStart.Value.Date > dtpEnd.Value.Date)
            {
                MessageBox.Show("开始日期不能晚于结束日期！");
                return;
            }
            fillList();
        }

        // Prints what the list shows: its period and count as the conditions, a column for each column of the list.
        private void btnPrint_Click(object sender, EventArgs e)
        {
            DataTable conditions = new DataTable();
            conditions.Columns.Add("0", typeof(string));
            conditions.Columns.Add("1", typeof(string));
            conditions.Rows.Add(lblStart.Text.TrimEnd(':'), m_strPeriod);
            conditions.Rows.Add("合计", lblTotal.Text);
            DataTable rows = new DataTable();
            foreach (DataGridViewColumn column in dgvList.Columns)
                rows.Columns.Add(column.HeaderText, typeof(string));
            foreach (DataGridViewRow row in dgvList.Rows)
            {
                DataRow printed = rows.NewRow();
                for (int i = 0; i < dgvList.Columns.Count; i++)
                    printed[i] = Convert.ToString(row.Cells[i].FormattedValue);
                rows.Rows.Add(printed);
            }
            using (frmPrint print = new frmPrint())
                print.Print(Text, conditions, rows);
        }
    }
}
