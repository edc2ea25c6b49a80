/*
 * Shows and edits one visit's front page: a panel of labelled text boxes built from Fields, and
 * two grids bound to DataTables of diagnoses and operations. SetPatientInfo must run first. It
 * sets the patient key that every later query and save uses, fills the boxes, stores each loaded
 * text in the box's Tag and binds the grids. FirstPageSave compares the editable boxes with their
 * Tag, rebuilds the code rows from the grids and sends all of its commands to
 * DALUseSpecial.ExecuteSqlTran at once. Printing turns the page into PrintRow lines (printRows)
 * and draws them page by page with drawPage, either into preview bitmaps or through
 * printDocument's events.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using ELBEREX.EmrSysDAL;
using ELBEREX.EmrSysReport;
using Npgsql;

namespace ELBEREX.EMRVIEW
{
    /// <summary>
    /// A visit's front page (病案首页): the patient's and the visit's data, the diagnoses with their ICD codes and the
    /// operations with their codes. The coder types the codes in the grids (column "DIAGNOSIS_CODE" of dgvDiagnosis,
    /// "OPERATION_CODE" of dgvOperation) and the quality-control fields; FirstPageSave writes them.
    /// </summary>
    public class UCEMRView : UserControl
    {
        // Column and caption of each field on the page, four to a line.
        private static readonly string[,] Fields =
        {
            { "PATIENT_ID", "患者ID" }, { "VISIT_ID", "住院次数" }, { "NAME", "姓名" }, { "SEX", "性别" },
            { "DATE_OF_BIRTH", "出生日期" }, { "INP_NO", "病案号" }, { "ADMISSION_DATE_TIME", "入院日期" }, { "DEPT_ADMISSION_TO", "入院科室" },
            { "DISCHARGE_DATE_TIME", "出院日期" }, { "DEPT_DISCHARGE_FROM", "出院科室" }, { "CATALOGER", "编码员" }, { "CATALOG_DATE", "编目日期" },
            { "MR_QUALITY", "病案质量" }, { "DOCTOR_OF_CONTROL_QUALITY", "质控医师" }, { "NURSE_OF_CONTROL_QUALITY", "质控护士" }, { "DATE_OF_CONTROL_QUALITY", "质控日期" },
            { "MR_BACK_MAN", "签收人" }, { "MR_BACK_DATE_TIME", "签收日期" }, { "PAPER_MR_RECEIVER", "归档人" }, { "PAPER_MR_RECEIVE_DATE", "归档日期" }
        };

        // The PAT_VISIT fields the coder may edit; the others are shown only.
        private static readonly string[] EditableFields = { "DOCTOR_OF_CONTROL_QUALITY", "NURSE_OF_CONTROL_QUALITY", "DATE_OF_CONTROL_QUALITY" };

        /// <summary>
        /// The left joins keep the visit row when the patient index or dept_dict has no match, and
        /// coalesce falls back to the stored department code. SetPatientInfo reads the row by the
        /// names in Fields, so each of those names must be a column of this select; the DataRow
        /// lookup ignores case.
        /// </summary>
        private const string VisitSql =
            "select v.patient_id, v.visit_id, m.name, m.sex, m.date_of_birth, m.inp_no, v.admission_date_time," +
            " coalesce(a.dept_name, v.dept_admission_to) as dept_admission_to, v.discharge_date_time," +
            " coalesce(d.dept_name, v.dept_discharge_from) as dept_discharge_from, v.cataloger, v.catalog_date, v.mr_quality," +
            " v.doctor_of_control_quality, v.nurse_of_control_quality, v.date_of_control_quality, v.mr_back_man, v.mr_back_date_time," +
            " v.paper_mr_receiver, v.paper_mr_receive_date" +
            " from pat_visit v left join pat_master_index m on m.patient_id = v.patient_id" +
            " left join dept_dict a on a.dept_code = v.dept_admission_to left join dept_dict d on d.dept_code = v.dept_discharge_from" +
            " where v.patient_id = @patient_id and v.visit_id = @visit_id";

        // One line per code row of a diagnosis (the first is the one the checks read), and one for a diagnosis without a code.
        private const string DiagnosisSql =
            "select coalesce(d.diagnosis_type, c.diagnosis_type) as diagnosis_type, coalesce(d.diagnosis_no, c.diagnosis_no) as diagnosis_no," +
            " d.diagnosis_desc, c.diagnosis_code, d.treat_result" +
            " from (select * from diagnosis where patient_id = @patient_id and visit_id = @visit_id) d" +
            " full join (select * from diagnostic_category where patient_id = @patient_id and visit_id = @visit_id) c" +
            " on c.diagnosis_type = d.diagnosis_type and c.diagnosis_no = d.diagnosis_no" +
            " order by 1, 2";

        /// <summary>
        /// FirstPageSave writes each code back by operation_no, so that column identifies the row.
        /// </summary>
        private const string OperationSql =
            "select operation_no, operating_date, operation_desc, operation_code, operator, anesthesia_doctor from operation" +
            " where patient_id = @patient_id and visit_id = @visit_id order by operation_no";

        private Panel pnlFields;
        private GroupBox grpDiagnosis;
        private GroupBox grpOperation;
        private DataGridView dgvDiagnosis;
        private DataGridView dgvOperation;
        private PrintDocument printDocument;
        /// <summary>
        /// Keyed by the column name in Fields, ignoring case. Each box's Tag holds the text last
        /// loaded or saved, which is the baseline FirstPageSave uses to tell edits apart.
        /// </summary>
        private Dictionary<string, TextBox> m_fieldBoxes = new Dictionary<string, TextBox>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// The patient and visit key, set by SetPatientInfo and read by Key() for every query and
        /// command.
        /// </summary>
        private string m_strPatientID;
        private int m_nVisitID;
        /// <summary>
        /// Both tables stay null until SetPatientInfo runs; FirstPageSave returns false while
        /// m_dtDiagnosis is null.
        /// </summary>
        private DataTable m_dtDiagnosis;
        private DataTable m_dtOperation;
        /// <summary>
        /// Rebuilt before each preview or print run. m_nPrintRow is the next line for
        /// printDocument_PrintPage and is reset by BeginPrint.
        /// </summary>
        private List<PrintRow> m_printRows;
        private int m_nPrintRow;

        // One printed line: texts at fractions of the page width.
        private class PrintRow
        {
            /// <summary>
            /// Left edges as fractions of the printable width, index for index with Texts. A text's
            /// right edge is the next X, or the right margin for the last one.
            /// </summary>
            public float[] Xs;
            public string[] Texts;
            public bool Bold;
        }

        public UCEMRView()
        {
            pnlFields = new Panel();
            grpDiagnosis = new GroupBox();
            grpOperation = new GroupBox();
            dgvDiagnosis = new DataGridView();
            dgvOperation = new DataGridView();
            printDocument = new PrintDocument();
            SuspendLayout();
            for (int i = 0; i < Fields.GetLength(0); i++)
            {
                Label label = new Label();
                label.Text = Fields[i, 1];
                label.TextAlign = ContentAlignment.MiddleRight;
                label.SetBounds(4 + i % 4 * 258, 6 + i / 4 * 26, 68, 21);
                TextBox box = new TextBox();
                box.Name = "txt" + Fields[i, 0];
                // Only the three quality-control fields take typing; the rest are read-only.
                box.ReadOnly = Array.IndexOf(EditableFields, Fields[i, 0]) < 0;
                // This limit applies to typing only; text set from code in SetPatientInfo is not
                // cut.
                box.MaxLength = 20;
                box.SetBounds(74 + i % 4 * 258, 6 + i / 4 * 26, 180, 21);
                m_fieldBoxes[Fields[i, 0]] = box;
                pnlFields.Controls.Add(label);
                pnlFields.Controls.Add(box);
            }
            pnlFields.Dock = DockStyle.Top;
            // The + 3 rounds up a partly filled line: 20 fields give (20 + 3) / 4 = 5 lines, so
            // the height is 6 + 5*26 = 136.
            pnlFields.Height = 6 + (Fields.GetLength(0) + 3) / 4 * 26;
            initGrid(dgvDiagnosis, "dgvDiagnosis", new[,]
            {
                { "DIAGNOSIS_TYPE", "类型", "8" }, { "DIAGNOSIS_NO", "序号", "8" }, { "DIAGNOSIS_DESC", "诊断名称", "50" },
                { "DIAGNOSIS_CODE", "ICD编码", "18" }, { "TREAT_RESULT", "疗效", "16" }
            }, "DIAGNOSIS_CODE");
            initGrid(dgvOperation, "dgvOperation", new[,]
            {
                { "OPERATION_NO", "序号", "8" }, { "OPERATING_DATE", "手术日期", "18" }, { "OPERATION_DESC", "手术名称", "38" },
                { "OPERATION_CODE", "手术编码", "16" }, { "OPERATOR", "术者", "10" }, { "ANESTHESIA_DOCTOR", "麻醉医师", "10" }
            }, "OPERATION_CODE");
            // The printout reads FormattedValue, so this format also appears on paper.
            dgvOperation.Columns["OPERATING_DATE"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm";
            grpDiagnosis.Text = "诊断";
            grpDiagnosis.Dock = DockStyle.Fill;
            grpDiagnosis.Controls.Add(dgvDiagnosis);
            grpOperation.Text = "手术";
            grpOperation.Dock = DockStyle.Bottom;
            grpOperation.Height = 130;
            grpOperation.Controls.Add(dgvOperation);
            printDocument.DocumentName = "病案首页";
            // BeginPrint rebuilds the lines and resets the row counter, so each print run starts
            // from the first line.
            printDocument.BeginPrint += printDocument_BeginPrint;
            printDocument.PrintPage += printDocument_PrintPage;
            // Docking lays out controls from the last one added. pnlFields therefore takes the top
            // and grpOperation the bottom before grpDiagnosis fills what is left.
            Controls.Add(grpDiagnosis);
            Controls.Add(grpOperation);
            Controls.Add(pnlFields);
            Size = new Size(1040, 400);
            ResumeLayout(false);
        }

        // Columns {name, header, fill weight}; only the code column can be edited.
        private static void initGrid(DataGridView grid, string name, string[,] columns, string codeColumn)
        {
            grid.Name = name;
            grid.Dock = DockStyle.Fill;
            grid.AutoGenerateColumns = false;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersWidth = 24;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            for (int i = 0; i < columns.GetLength(0); i++)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.Name = columns[i, 0];
                // Binds to the lower-case column names the queries return.
                column.DataPropertyName = columns[i, 0].ToLowerInvariant();
                column.HeaderText = columns[i, 1];
                column.FillWeight = float.Parse(columns[i, 2]);
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                // Every column but codeColumn is read-only, so only the code can be typed in a
                // grid.
                column.ReadOnly = columns[i, 0] != codeColumn;
                if (!column.ReadOnly) column.MaxInputLength = 20;
                grid.Columns.Add(column);
            }
        }

        /// <summary>
        /// Builds new parameter objects on each call, so each command in FirstPageSave gets its own
        /// pair.
        /// </summary>
        private NpgsqlParameter[] Key()
        {
            return new[] { new NpgsqlParameter("patient_id", m_strPatientID), new NpgsqlParameter("visit_id", m_nVisitID) };
        }

        /// <summary>
        /// DateTime values at midnight show as yyyy-MM-dd, and any other time adds HH:mm.
        /// Convert.ToString turns null and DBNull into "".
        /// </summary>
        private static string showText(object value)
        {
            if (!(value is DateTime)) return Convert.ToString(value);
            DateTime time = (DateTime)value;
            return time.ToString(time.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm");
        }

        /// <summary>
        /// Loads the visit's front page: PAT_MASTER_INDEX and PAT_VISIT into the fields, DIAGNOSIS with DIAGNOSTIC_CATEGORY and
        /// OPERATION into the grids. The name is shown when the patient has no PAT_MASTER_INDEX row; x is unused.
        /// </summary>
        public void SetPatientInfo(string patientId, int visitId, string name, string x)
        {
            // A null id becomes "", so the key parameter is never null.
            m_strPatientID = patientId ?? "";
            m_nVisitID = visitId;
            DataTable visit = DALUse.Query(VisitSql, Key()).Tables[0];
            foreach (KeyValuePair<string, TextBox> field in m_fieldBoxes)
            {
                // When the visit has no row, every box is cleared.
                field.Value.Text = visit.Rows.Count > 0 ? showText(visit.Rows[0][field.Key]) : "";
                // The loaded text becomes the baseline that FirstPageSave compares against.
                field.Value.Tag = field.Value.Text;
            }
            // The caller's name fills in only when the query gave no name. NAME is read-only, so
            // its empty Tag never matters to saving.
            if (m_fieldBoxes["NAME"].Text.Length == 0) m_fieldBoxes["NAME"].Text = name ?? "";
            // New tables replace the old ones, so any unsaved grid edits are dropped.
            m_dtDiagnosis = DALUse.Query(DiagnosisSql, Key()).Tables[0];
            m_dtOperation = DALUse.Query(OperationSql, Key()).Tables[0];
            dgvDiagnosis.DataSource = m_dtDiagnosis;
            dgvOperation.DataSource = m_dtOperation;
        }

        /// <summary>
        /// Writes the edits in one transaction: the diagnosis codes in place of the visit's DIAGNOSTIC_CATEGORY rows (a line
        /// without a code gives no row), each operation's OPERATION_CODE, and the edited quality-control fields of PAT_VISIT.
        /// True when saved; false when nothing is loaded, a date is not a date, or the database refused.
        /// </summary>
        public bool FirstPageSave()
        {
            if (m_dtDiagnosis == null) return false;
            // EndEdit commits the cell being typed in, and EndCurrentEdit pushes the current row's
            // pending edit into the DataTable. Without them the loops below would miss the last
            // typed code.
            dgvDiagnosis.EndEdit();
            dgvOperation.EndEdit();
            dgvDiagnosis.BindingContext[m_dtDiagnosis].EndCurrentEdit();
            dgvOperation.BindingContext[m_dtOperation].EndCurrentEdit();

            // Commands are only collected here; nothing reaches the database before
            // ExecuteSqlTran.
            List<NpgsqlCommand> commands = new List<NpgsqlCommand>();
            List<string> sets = new List<string>();
            NpgsqlCommand update = new NpgsqlCommand();
            foreach (string field in EditableFields)
            {
                TextBox box = m_fieldBoxes[field];
                string text = box.Text.Trim();
                // Unchanged boxes are skipped, so the update sets only the edited columns.
                if (text == (string)box.Tag) continue;
                object value = text;
                DateTime date;
                if (text.Length == 0) value = DBNull.Value;
                else if (field == "DATE_OF_CONTROL_QUALITY")
                {
                    // A bad date returns before any command runs, so nothing is written.
                    if (!DateTime.TryParse(text, out date)) return false;
                    value = date;
                }
                // Editing only the nurse, for example, gives "update pat_visit set
                // nurse_of_control_quality = @nurse_of_control_quality where …".
                sets.Add(field.ToLowerInvariant() + " = @" + field.ToLowerInvariant());
                update.Parameters.AddWithValue(field.ToLowerInvariant(), value);
            }
            if (sets.Count > 0)
            {
                update.CommandText = "update pat_visit set " + string.Join(", ", sets.ToArray()) + " where patient_id = @patient_id and visit_id = @visit_id";
                update.Parameters.AddRange(Key());
                commands.Add(update);
            }

            // The visit's code rows are deleted and then rebuilt from the grid. A line whose code
            // was cleared gets no row, and code rows without a diagnosis come back with the type
            // and number the full join gave them.
            NpgsqlCommand delete = new NpgsqlCommand("delete from diagnostic_category where patient_id = @patient_id and visit_id = @visit_id");
            delete.Parameters.AddRange(Key());
            commands.Add(delete);
            foreach (DataRow row in m_dtDiagnosis.Rows)
            {
                string code = Convert.ToString(row["diagnosis_code"]).Trim();
                // The trimmed code, or DBNull, goes back into the row so the grid shows what is
                // sent.
                row["diagnosis_code"] = code.Length == 0 ? (object)DBNull.Value : code;
                if (code.Length == 0) continue;
                NpgsqlCommand insert = new NpgsqlCommand("insert into diagnostic_category (patient_id, visit_id, diagnosis_type, diagnosis_no, diagnosis_code)" +
                    " values (@patient_id, @visit_id, @diagnosis_type, @diagnosis_no, @diagnosis_code)");
                insert.Parameters.AddRange(Key());
                insert.Parameters.AddWithValue("diagnosis_type", row["diagnosis_type"]);
                insert.Parameters.AddWithValue("diagnosis_no", row["diagnosis_no"]);
                insert.Parameters.AddWithValue("diagnosis_code", code);
                commands.Add(insert);
            }
            // Every operation row gets an update, changed or not.
            foreach (DataRow row in m_dtOperation.Rows)
            {
                string code = Convert.ToString(row["operation_code"]).Trim();
                row["operation_code"] = code.Length == 0 ? (object)DBNull.Value : code;
                NpgsqlCommand operation = new NpgsqlCommand("update operation set operation_code = @operation_code" +
                    " where patient_id = @patient_id and visit_id = @visit_id and operation_no = @operation_no");
                operation.Parameters.AddRange(Key());
                operation.Parameters.AddWithValue("operation_no", row["operation_no"]);
                operation.Parameters.AddWithValue("operation_code", code.Length == 0 ? (object)DBNull.Value : code);
                commands.Add(operation);
            }
            // On failure the Tags stay as they were, so the edits still count as changes on the
            // next save.
            if (!DALUseSpecial.ExecuteSqlTran(DALUse.DefaultConnectionName, commands)) return false;

            // The saved texts become the new baseline.
            foreach (string field in EditableFields)
                m_fieldBoxes[field].Tag = m_fieldBoxes[field].Text.Trim();
            m_dtDiagnosis.AcceptChanges();
            m_dtOperation.AcceptChanges();
            return true;
        }

        /// <summary>Shows a value in the page's field of that column (e.g. "CATALOGER"), as the row in the database now holds it.</summary>
        public void FirstPageUpdatePatInfo(string field, string value)
        {
            TextBox box;
            // A null or unknown field is ignored; the lookup ignores case.
            if (field == null || !m_fieldBoxes.TryGetValue(field, out box)) return;
            box.Text = value ?? "";
            // Setting Tag keeps FirstPageSave from treating the new value as an edit.
            box.Tag = box.Text;
        }

        /// <summary>
        /// The print preview of the front page as shown (a modal window; 打印 sends it to the printer, 关闭 closes it). The pages
        /// are drawn on A4 at 1/100 inch with margins of one inch.
        /// </summary>
        public void FirstPagePrint()
        {
            // The preview reads the boxes and grids as they now are, unsaved edits included.
            m_printRows = printRows();
            List<Image> pages = new List<Image>();
            int row = 0;
            bool more = true;
            // `row` carries over from page to page until drawPage reports that no lines are left.
            while (more)
            {
                // At 100 dpi, 827 x 1169 pixels is A4 (8.27 x 11.69 in). The rectangle leaves one
                // inch on each side: 827 − 200 = 627 and 1169 − 200 = 969.
                Bitmap page = new Bitmap(827, 1169);
                page.SetResolution(100, 100);
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    more = drawPage(g, new Rectangle(100, 100, 627, 969), ref row);
                }
                pages.Add(page);
            }
            // The preview also gets printDocument, whose own events rebuild the lines for paper.
            using (frmReportPreview frm = new frmReportPreview(pages, printDocument))
            {
                frm.Text = "病案首页 - 打印预览";
                frm.ShowDialog();
            }
            // The bitmaps are released once the modal window has closed.
            foreach (Image page in pages)
                page.Dispose();
        }

        /// <summary>Prints the record: the view holds its front page, so this is FirstPagePrint. The number is unused.</summary>
        public void Print(int n)
        {
            FirstPagePrint();
        }

        private List<PrintRow> printRows()
        {
            List<PrintRow> rows = new List<PrintRow>();
            // Fields print three to a line. The 20 fields give 7 lines, and the last holds two, so
            // its third text stays null and drawPage draws "" for it.
            float[] thirds = { 0f, 1f / 3, 2f / 3 };
            for (int i = 0; i < Fields.GetLength(0); i += 3)
            {
                string[] texts = new string[3];
                for (int j = 0; j < 3 && i + j < Fields.GetLength(0); j++)
                    texts[j] = Fields[i + j, 1] + "：" + m_fieldBoxes[Fields[i + j, 0]].Text;
                rows.Add(new PrintRow { Xs = thirds, Texts = texts });
            }
            // There is one X per grid column in column order: five for the diagnosis grid and six
            // for the operation grid.
            addGrid(rows, "诊断", dgvDiagnosis, new[] { 0f, 0.07f, 0.14f, 0.66f, 0.84f });
            addGrid(rows, "手术", dgvOperation, new[] { 0f, 0.07f, 0.28f, 0.6f, 0.76f, 0.88f });
            return rows;
        }

        // A caption line, the header line and one line per grid row, as the grid shows them.
        private static void addGrid(List<PrintRow> rows, string caption, DataGridView grid, float[] xs)
        {
            // An empty line separates each grid from what comes before it.
            rows.Add(new PrintRow { Xs = new[] { 0f }, Texts = new[] { "" } });
            rows.Add(new PrintRow { Xs = new[] { 0f }, Texts = new[] { caption }, Bold = true });
            string[] header = new string[grid.Columns.Count];
            for (int i = 0; i < header.Length; i++)
                header[i] = grid.Columns[i].HeaderText;
            rows.Add(new PrintRow { Xs = xs, Texts = header, Bold = true });
            foreach (DataGridViewRow gridRow in grid.Rows)
            {
                string[] texts = new string[grid.Columns.Count];
                for (int i = 0; i < texts.Length; i++)
                    texts[i] = Convert.ToString(gridRow.Cells[i].FormattedValue);
                rows.Add(new PrintRow { Xs = xs, Texts = texts });
            }
        }

        private void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            m_printRows = printRows();
            m_nPrintRow = 0;
        }

        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // e.MarginBounds is the page less its margins. Setting HasMorePages to true asks for
            // another PrintPage call that continues from m_nPrintRow.
            e.HasMorePages = drawPage(e.Graphics, e.MarginBounds, ref m_nPrintRow);
        }

        // Draws the title on the first page, then the lines from row on that fit; true when lines are left for another page.
        private bool drawPage(Graphics g, Rectangle bounds, ref int row)
        {
            using (Font font = new Font("宋体", 9F))
            using (Font bold = new Font("宋体", 9F, FontStyle.Bold))
            using (Font title = new Font("宋体", 16F, FontStyle.Bold))
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
            {
                float y = bounds.Top;
                // Row 0 means the first page, the only one that carries the title.
                if (row == 0)
                {
                    format.Alignment = StringAlignment.Center;
                    g.DrawString("住院病案首页", title, Brushes.Black, new RectangleF(bounds.Left, y, bounds.Width, title.GetHeight(g) + 4), format);
                    y += title.GetHeight(g) + 12;
                    format.Alignment = StringAlignment.Near;
                }
                // With NoWrap, a text too wide for its slot is cut with an ellipsis instead of
                // running onto a second line.
                format.Trimming = StringTrimming.EllipsisCharacter;
                float height = font.GetHeight(g) + 6;
                float top = y;
                for (; row < m_printRows.Count; row++)
                {
                    // The y > top check always puts at least one line on a page, so a line taller
                    // than the page cannot stop printing from advancing.
                    if (y + height > bounds.Bottom && y > top) return true;
                    PrintRow line = m_printRows[row];
                    for (int i = 0; i < line.Texts.Length; i++)
                    {
                        float x = bounds.Left + line.Xs[i] * bounds.Width;
                        // In the diagnosis grid on a 627-wide area, the name column runs from 100
                        // + 0.14*627 = 187.78 to 100 + 0.66*627 = 513.82. It is drawn 4 narrower,
                        // 322.04 wide, to leave a gap.
                        float right = i + 1 < line.Xs.Length ? bounds.Left + line.Xs[i + 1] * bounds.Width : bounds.Right;
                        g.DrawString(line.Texts[i] ?? "", line.Bold ? bold : font, Brushes.Black, new RectangleF(x, y, right - x - 4, height), format);
                    }
                    y += height;
                }
                // False means every line has been drawn.
                return false;
            }
        }
    }
}
