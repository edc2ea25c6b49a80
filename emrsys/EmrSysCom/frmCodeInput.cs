/*
 * Shows a table's first columns in a read-only grid, lets the user pick one row, and narrows the
 * rows as they type. Each change to the input box builds a DataView RowFilter with BuildFilter and
 * makes the first match current. Arrow and page keys typed in the box move the current row through
 * MoveCurrent. OK, Enter or a double-click only sets DialogResult; the FormClosing handler then
 * copies the current row into m_codeStruc, which the caller reads after ShowDialog.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ELBEREX.EmrSysCom
{
    /// <summary>
    /// The modal code picker of openCodeInput: lists the rows (code, name, input code), narrows them as the user types an
    /// input code, a code or part of a name, and picks the current row on OK, Enter or a double-click.
    /// </summary>
    public class frmCodeInput : Form
    {
        private Label lblInput;
        private TextBox txtInput;
        private DataGridView dgvCode;
        private Button btnOK;
        private Button btnCancel;
        private DataView m_view;

        /// <summary>The pick, set when the dialog closes with OK: codeitem = column 0, codename = column 1.</summary>
        public codeStruc m_codeStruc = new codeStruc();

        /// <summary>Lists the rows of <paramref name="table"/>: column 0 the code, 1 the name, 2 the input code.</summary>
        public frmCodeInput(DataTable table, string caption, string filter)
        {
            InitializeComponent();
            Text = caption;
            m_view = table.DefaultView;
            string[] headers = { "编码", "名称", "输入码" };
            // Shows at most three grid columns, bound by column name because AutoGenerateColumns
            // is off.
            for (int i = 0; i < table.Columns.Count && i < headers.Length; i++)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.Name = "col" + i;
                col.HeaderText = headers[i];
                col.DataPropertyName = table.Columns[i].ColumnName;
                col.FillWeight = i == 1 ? 200 : 80;
                dgvCode.Columns.Add(col);
            }
            dgvCode.DataSource = m_view;
            txtInput.Text = filter ?? "";
            // Setting Text raises TextChanged only when the seed is not empty, so this call
            // filters the grid and makes a row current in every case.
            ApplyFilter();
        }

        private void InitializeComponent()
        {
            lblInput = new Label();
            txtInput = new TextBox();
            dgvCode = new DataGridView();
            btnOK = new Button();
            btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)dgvCode).BeginInit();
            SuspendLayout();
            lblInput.AutoSize = true;
            lblInput.Location = new Point(10, 13);
            lblInput.Text = "输入码:";
            txtInput.Location = new Point(70, 10);
            txtInput.Size = new Size(200, 21);
            txtInput.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtInput.TextChanged += txtInput_TextChanged;
            dgvCode.Location = new Point(10, 38);
            dgvCode.Size = new Size(400, 340);
            dgvCode.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvCode.AutoGenerateColumns = false;
            dgvCode.ReadOnly = true;
            dgvCode.AllowUserToAddRows = false;
            dgvCode.AllowUserToDeleteRows = false;
            dgvCode.AllowUserToResizeRows = false;
            dgvCode.RowHeadersVisible = false;
            dgvCode.MultiSelect = false;
            dgvCode.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvCode.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvCode.BackgroundColor = SystemColors.Window;
            dgvCode.CellDoubleClick += dgvCode_CellDoubleClick;
            btnOK.Location = new Point(254, 386);
            btnOK.Size = new Size(75, 25);
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Text = "确定";
            btnOK.Click += btnOK_Click;
            btnCancel.Location = new Point(335, 386);
            btnCancel.Size = new Size(75, 25);
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            ClientSize = new Size(420, 420);
            Controls.AddRange(new Control[] { lblInput, txtInput, dgvCode, btnOK, btnCancel });
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.Sizable;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ActiveControl = txtInput;
            Load += (sender, e) => MoveCurrent(0, true);
            FormClosing += frmCodeInput_FormClosing;
            ((System.ComponentModel.ISupportInitialize)dgvCode).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// A DataView RowFilter matching rows whose code (column 0) or input code (column 2) starts with the text, or whose
        /// name (column 1) contains it, ignoring case; "" for an empty text.
        /// </summary>
        internal static string BuildFilter(DataTable table, string text)
        {
            text = (text ?? "").Trim();
            // An empty or blank text clears the RowFilter, so the full list shows.
            if (text.Length == 0) return "";
            string like = EscapeLike(text);
            StringBuilder filter = new StringBuilder();
            for (int i = 0; i < table.Columns.Count && i < 3; i++)
            {
                if (filter.Length > 0) filter.Append(" OR ");
                // Each column is converted to a string so that LIKE also works on columns that are
                // not text, and only the name column gets a leading wildcard. For the text ab and
                // the columns code, name and input, this builds: Convert([code], 'System.String')
                // LIKE 'ab*' OR Convert([name], 'System.String') LIKE '*ab*' OR Convert([input],
                // 'System.String') LIKE 'ab*'.
                filter.Append("Convert([").Append(table.Columns[i].ColumnName.Replace("]", "\\]")).Append("], 'System.String') LIKE '")
                      .Append(i == 1 ? "*" : "").Append(like).Append("*'");
            }
            return filter.ToString();
        }

        public static string EscapeLike(string text)
        {
            StringBuilder s = new StringBuilder();
            foreach (char c in text)
            {
                // Wildcard and bracket characters become bracketed literals, and a quote is
                // doubled so it cannot end the string literal; for example, 50% becomes 50[%].
                if (c == '*' || c == '%' || c == '[' || c == ']') s.Append('[').Append(c).Append(']');
                else if (c == '\'') s.Append("''");
                else s.Append(c);
            }
            return s.ToString();
        }

        private void ApplyFilter()
        {
            m_view.RowFilter = BuildFilter(m_view.Table, txtInput.Text);
            // Each new filter makes the first matching row current, so OK picks the top match.
            MoveCurrent(0, true);
        }

        /// <summary>Moves the current row by <paramref name="step"/> (or to the first row), keeping it on the list.</summary>
        private void MoveCurrent(int step, bool first)
        {
            // The column check guards Cells[0].
            if (dgvCode.Rows.Count == 0 || dgvCode.Columns.Count == 0) return;
            int row = first || dgvCode.CurrentRow == null ? 0 : dgvCode.CurrentRow.Index + step;
            // Keeps the row on the list: with 10 rows and row 8 current, PageDown with a page of 5
            // gives 13, which becomes 9; Up on row 0 gives -1, which becomes 0.
            row = Math.Max(0, Math.Min(dgvCode.Rows.Count - 1, row));
            dgvCode.CurrentCell = dgvCode.Rows[row].Cells[0];
            dgvCode.Rows[row].Selected = true;
        }

        private void txtInput_TextChanged(object sender, EventArgs e)
        {
            ApplyFilter();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no current row the dialog stays open.
            if (dgvCode.CurrentRow == null) return;
            DialogResult = DialogResult.OK;
        }

        private void dgvCode_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            // Makes the clicked row current before the pick, because the pick reads CurrentRow.
            dgvCode.CurrentCell = dgvCode.Rows[e.RowIndex].Cells[0];
            btnOK_Click(sender, e);
        }

        /// <summary>Enter picks; Up/Down/PageUp/PageDown in the input box move through the list.</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Enter:
                    btnOK_Click(this, EventArgs.Empty);
                    return true;
                case Keys.Up:
                case Keys.Down:
                case Keys.PageUp:
                case Keys.PageDown:
                    // Keys pressed outside the input box go to the base handling, so the grid
                    // keeps its own arrow keys.
                    if (!txtInput.Focused) break;
                    // A page is the number of fully shown rows, at least 1 so that PageUp and
                    // PageDown still move.
                    int page = Math.Max(1, dgvCode.DisplayedRowCount(false));
                    MoveCurrent(keyData == Keys.Up ? -1 : keyData == Keys.Down ? 1 : keyData == Keys.PageUp ? -page : page, false);
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void frmCodeInput_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Reset on every close, so a cancel leaves an empty pick rather than an earlier one.
            m_codeStruc = new codeStruc();
            if (DialogResult != DialogResult.OK || dgvCode.CurrentRow == null) return;
            DataRowView row = dgvCode.CurrentRow.DataBoundItem as DataRowView;
            if (row == null) return;
            m_codeStruc.codeitem = row[0].ToString();
            // For a one-column table, the code also serves as the name.
            m_codeStruc.codename = row.Row.Table.Columns.Count > 1 ? row[1].ToString() : row[0].ToString();
        }
    }
}
