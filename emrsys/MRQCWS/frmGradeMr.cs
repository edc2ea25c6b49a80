/*
 * Grades one visit's record against the error dictionary. On load, every dictionary defect is
 * listed with the count already saved for the visit, or 0. Only the count column can be edited,
 * and each committed edit recomputes the defect total, score, quality and vetoes through grade.
 * Saving checks the counts, then in one transaction replaces the visit's grade rows and updates
 * its score and quality. setPatient must be called before the window loads, because the load
 * handler reads the visit key from the fields it sets.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ELBEREX.EmrSysDAL;
using Npgsql;

namespace ELBEREX.MRQCWS
{
    /// <summary>
    /// 终末评分 (final grading) of a visit's record, shown modelessly: the defects of the error dictionary (EMR_ERROR_DICT)
    /// with how often the visit's record has each. Every defect takes 2.5 points off 100; a defect whose standard is 乙级 or
    /// 丙级 is a single-item veto that caps the quality at that grade; otherwise the score gives it (甲级 from 90, 乙级 from
    /// 75, 丙级 below). 保存 writes the counts (EMR_FIRST_PAGE_GRADE, a row per defect found) and PAT_VISIT.MR_SCORE and
    /// MR_QUALITY, which the AA02 sheet reads. The constructor touches no database.
    /// </summary>
    public class frmGradeMr : Form
    {
        private Label lblPatient;
        private DataGridView dgvError;
        private Label lblResult;
        private Button btnSave;
        private Button btnClose;

        /// <summary>
        /// The visit key, set by setPatient and read by Key for every query and command.
        /// </summary>
        private string m_strPatientID = "";
        private int m_nVisitID;
        /// <summary>
        /// The grid's data source; its rows are what grade reads and save writes.
        /// </summary>
        private DataTable m_dtError;

        public frmGradeMr()
        {
            lblPatient = new Label();
            dgvError = new DataGridView();
            lblResult = new Label();
            btnSave = new Button();
            btnClose = new Button();
            SuspendLayout();
            lblPatient.Location = new Point(12, 10);
            lblPatient.Size = new Size(600, 20);
            dgvError.Location = new Point(12, 34);
            dgvError.Size = new Size(680, 380);
            dgvError.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvError.AutoGenerateColumns = false;
            dgvError.AllowUserToAddRows = false;
            dgvError.AllowUserToDeleteRows = false;
            dgvError.RowHeadersVisible = false;
            dgvError.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // Each entry gives the column name, its header and its fill weight; the grid binds to
            // the lowercased name because the query's unquoted aliases come back in lower case.
            string[,] columns = { { "ERROR_TYPE_CODE", "类别", "12" }, { "ERROR_NAME", "缺陷", "50" }, { "ERROR_STANDARD", "标准", "10" },
                { "ERROR_CODE", "编码", "12" }, { "ERROR_COUNT", "次数", "10" } };
            for (int i = 0; i < columns.GetLength(0); i++)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.Name = columns[i, 0];
                column.DataPropertyName = columns[i, 0].ToLowerInvariant();
                column.HeaderText = columns[i, 1];
                column.FillWeight = float.Parse(columns[i, 2]);
                // Only the count can be edited; the other columns come from the dictionary.
                column.ReadOnly = columns[i, 0] != "ERROR_COUNT";
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvError.Columns.Add(column);
            }
            // Fires when a cell value is committed, so the result label follows each edit.
            dgvError.CellValueChanged += dgvError_CellValueChanged;
            dgvError.DataError += dgvError_DataError;
            lblResult.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblResult.Location = new Point(12, 426);
            lblResult.Size = new Size(500, 20);
            btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSave.Location = new Point(536, 422);
            btnSave.Size = new Size(75, 25);
            btnSave.Text = "保存";
            btnSave.Click += btnSave_Click;
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.Location = new Point(617, 422);
            btnClose.Size = new Size(75, 25);
            btnClose.Text = "关闭";
            btnClose.Click += btnClose_Click;
            ClientSize = new Size(704, 458);
            Controls.AddRange(new Control[] { lblPatient, dgvError, lblResult, btnSave, btnClose });
            Text = "终末评分";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Load += frmGradeMr_Load;
            ResumeLayout(false);
        }

        /// <summary>The visit to grade; its grades are read when the window loads.</summary>
        public void setPatient(string patientId, int visitId)
        {
            // A null patient id becomes empty, so the queries still get a string parameter.
            m_strPatientID = patientId ?? "";
            m_nVisitID = visitId;
        }

        /// <summary>The part to grade (1 doctor, 2 nurse, 3 both). The error dictionary has no part: every defect is listed.</summary>
        public void setErrorDoctorNurse(string part)
        {
        }

        /// <summary>
        /// A new pair of parameter objects on each call, so every command gets its own.
        /// </summary>
        private NpgsqlParameter[] Key()
        {
            return new[] { new NpgsqlParameter("pid", m_strPatientID), new NpgsqlParameter("vid", m_nVisitID) };
        }

        private void frmGradeMr_Load(object sender, EventArgs e)
        {
            // No matching patient gives null, which Convert.ToString turns into an empty name.
            object name = DALUse.GetSingle("select name from pat_master_index where patient_id = @pid", Key());
            lblPatient.Text = "患者ID：" + m_strPatientID + "    住院次数：" + m_nVisitID + "    姓名：" + Convert.ToString(name);
            // The left join keeps every dictionary defect; coalesce gives 0 to those the visit has
            // no grade row for.
            m_dtError = DALUse.Query("select e.error_type_code, e.error_name, e.error_standard, e.error_code, coalesce(g.error_count, 0) as error_count"
                + " from emr_error_dict e left join emr_first_page_grade g on g.error_code = e.error_code and g.patient_id = @pid and g.visit_id = @vid"
                + " order by e.error_type_code, e.serial_no, e.error_code", Key()).Tables[0];
            dgvError.DataSource = m_dtError;
            // Shows the saved grade before any edit.
            showResult();
        }

        private void dgvError_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            showResult();
        }

        private void dgvError_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Raised when typed text cannot be converted to the count's type; the exception is
            // suppressed and a message shown instead.
            e.ThrowException = false;
            MessageBox.Show("缺陷次数必须为整数!");
        }

        // The defect count, the score, the quality and the vetoes of the counts entered.
        private void grade(out int defects, out decimal score, out string quality, out int vetoes)
        {
            defects = 0;
            vetoes = 0;
            bool gradeB = false, gradeC = false;
            foreach (DataRow row in m_dtError.Rows)
            {
                // Empty and negative counts add nothing, so the label shows a result even while an
                // entry is invalid.
                int count = row["error_count"] is DBNull ? 0 : Convert.ToInt32(row["error_count"]);
                if (count <= 0) continue;
                defects += count;
                string standard = row["error_standard"].ToString();
                // Vetoes count defect kinds, not occurrences: one 乙级 defect entered three times is
                // one veto.
                if (standard == "乙级" || standard == "丙级") vetoes++;
                gradeB |= standard == "乙级";
                gradeC |= standard == "丙级";
            }
            // Each defect costs 2.5 points, with a floor of 0: 3 defects give 100 - 15/2 = 92.5,
            // and 41 give 0 rather than -2.5.
            score = Math.Max(0, 100 - defects * 5 / 2m);
            // 丙级 wins over 乙级: any 丙级 defect or a score under 75 gives 丙级. Otherwise any 乙级 defect
            // or a score under 90 gives 乙级. With no vetoes, 4 defects (90) give 甲级 and 5 (87.5)
            // give 乙级.
            quality = gradeC || score < 75 ? "丙级" : gradeB || score < 90 ? "乙级" : "甲级";
        }

        private void showResult()
        {
            int defects, vetoes;
            decimal score;
            string quality;
            grade(out defects, out score, out quality, out vetoes);
            lblResult.Text = "缺陷数：" + defects + "    得分：" + score + "    质量：" + quality + "    单项否决：" + vetoes + "项";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits an edit still open in a cell, so the table and the grade include it.
            dgvError.EndEdit();
            foreach (DataRow row in m_dtError.Rows)
            {
                // A negative count stops the save; grade ignores negatives, so it would not show
                // in the label.
                if (!(row["error_count"] is DBNull) && Convert.ToInt32(row["error_count"]) < 0)
                {
                    MessageBox.Show("缺陷次数不能为负数!");
                    return;
                }
            }
            int defects, vetoes;
            decimal score;
            string quality;
            grade(out defects, out score, out quality, out vetoes);
            List<NpgsqlCommand> commands = new List<NpgsqlCommand>();
            // Deleting every grade row of the visit first makes the inserts below replace the old
            // grading entirely.
            NpgsqlCommand delete = new NpgsqlCommand("delete from emr_first_page_grade where patient_id = @pid and visit_id = @vid");
            delete.Parameters.AddRange(Key());
            commands.Add(delete);
            foreach (DataRow row in m_dtError.Rows)
            {
                // Only defects found get a row; a defect with no row reads back as 0 on the next
                // load.
                if (row["error_count"] is DBNull || Convert.ToInt32(row["error_count"]) == 0) continue;
                NpgsqlCommand insert = new NpgsqlCommand("insert into emr_first_page_grade (patient_id, visit_id, error_code, error_count) values (@pid, @vid, @code, @count)");
                insert.Parameters.AddRange(Key());
                insert.Parameters.AddWithValue("code", row["error_code"]);
                insert.Parameters.AddWithValue("count", Convert.ToInt32(row["error_count"]));
                commands.Add(insert);
            }
            NpgsqlCommand update = new NpgsqlCommand("update pat_visit set mr_score = @score, mr_quality = @quality where patient_id = @pid and visit_id = @vid");
            update.Parameters.AddRange(Key());
            update.Parameters.AddWithValue("score", score);
            update.Parameters.AddWithValue("quality", quality);
            commands.Add(update);
            // All commands run in one transaction on the default connection. On failure the window
            // stays open with the entered counts.
            if (DALUseSpecial.ExecuteSqlTran(DALUse.DefaultConnectionName, commands))
            {
                MessageBox.Show("评分保存成功!");
                Close();
            }
            else
                MessageBox.Show("评分保存失败!");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
