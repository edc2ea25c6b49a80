/*
 * Drives the window that moves discharged visits between a candidate grid and an excluded grid by
 * rewriting pat_visit.emr_word in the HIS database. Excluding turns flag 1 into 3 and 0 into 4,
 * restoring reverses that, and opening the window turns a null flag into 0. Each test seeds visits
 * on the HIS connection and a department dictionary plus two viewer visits in the EMR database,
 * then compares grid rows and Flags, which reads all test flags as one string. Dispose closes any
 * open window of the kinds used and deletes the rows from both databases.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ELBEREX.EmrSysCom;
using ELBEREX.EmrSysDAL;
using ELBEREX.MRCATALOGWS;
using Xunit;

namespace MRCATALOGWS.Tests
{
    /// <summary>
    /// 剔除患者费用 (frmTiChu, TC1-TC10) as the main window opens it, on the HIS database. Candidates: I6_1 (EMR_WORD 1,
    /// discharged 2024-03-05 from I6D1, diagnosis I6.D1 and operation I6.O1), I6_2 (EMR_WORD NULL, 2024-03-10, I6D2, diagnosis
    /// I6.D1), I6_3 (EMR_WORD 0, 2024-03-20, I6D1, operation I6.O1). Excluded: I6_4 (3, was 1) and I6_5 (4, was 0).
    /// </summary>
    public class TiChuTests : IDisposable
    {
        private frmTiChu form;

        public TiChuTests()
        {
            Cleanup();
            Ui.Login("I6_U", "剔除用户");
            // Both departments are in the EMR dictionary: the grids show their names, and the
            // department picker finds them by input code such as I6TCNK.
            Sql("insert into dept_dict (dept_code, dept_name, input_code) values ('I6D1', 'I6剔除内科', 'I6TCNK'), ('I6D2', 'I6剔除外科', 'I6TCWK')");
            His("insert into pat_master_index (patient_id, inp_no, name) values ('I6_1', 'I6001', 'I6剔除甲'), ('I6_2', 'I6002', 'I6剔除乙'),"
                + " ('I6_3', 'I6003', 'I6剔除丙'), ('I6_4', 'I6004', 'I6剔除丁'), ('I6_5', 'I6005', 'I6剔除戊')");
            // I6_4 and I6_5 already carry the excluded flags 3 and 4 and were discharged before
            // the range that SearchMarch picks; I6_2's null flag becomes 0 when the window opens.
            His("insert into pat_visit (patient_id, visit_id, dept_discharge_from, admission_date_time, discharge_date_time, emr_word) values"
                + " ('I6_1', 1, 'I6D1', '2024-03-01', '2024-03-05 10:00', 1), ('I6_2', 1, 'I6D2', '2024-03-01', '2024-03-10 10:00', null),"
                + " ('I6_3', 1, 'I6D1', '2024-03-01', '2024-03-20 10:00', 0), ('I6_4', 1, 'I6D1', '2024-01-01', '2024-02-01 10:00', 3),"
                + " ('I6_5', 1, 'I6D2', '2024-01-01', '2024-02-02 10:00', 4)");
            // I6_1 has two diagnoses, so a search naming both codes lists it once per matching
            // diagnosis row.
            His("insert into diagnostic_category (patient_id, visit_id, diagnosis_type, diagnosis_no, diagnosis_code) values"
                + " ('I6_1', 1, '3', 1, 'I6.D1'), ('I6_1', 1, '3', 2, 'I6.D2'), ('I6_2', 1, '3', 1, 'I6.D1')");
            His("insert into operation (patient_id, visit_id, operation_no, operation_code) values ('I6_1', 1, 1, 'I6.O1'), ('I6_3', 1, 1, 'I6.O1')");
            // The record viewer (TC10) reads the EMR database.
            Sql("insert into pat_master_index (patient_id, inp_no, name) values ('I6_1', 'I6001', 'I6剔除甲'), ('I6_4', 'I6004', 'I6剔除丁')");
            Sql("insert into pat_visit (patient_id, visit_id, admission_date_time, discharge_date_time) values ('I6_1', 1, '2024-03-01', '2024-03-05 10:00'),"
                + " ('I6_4', 1, '2024-01-01', '2024-02-01 10:00')");
        }

        public void Dispose()
        {
            Ui.Run(() =>
            {
                // ToList copies the matches first, because disposing a form removes it from
                // Application.OpenForms.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f is frmTiChu || f is frmCatalogEMRView).ToList())
                    open.Dispose();
            });
            Cleanup();
        }

        private static void Cleanup()
        {
            // The escaped underscore keeps the LIKE to ids starting with I6_ in both the HIS and
            // EMR tables.
            foreach (string table in new[] { "pat_visit", "pat_master_index", "diagnostic_category", "operation" })
                His("delete from " + table + " where patient_id like 'I6\\_%'");
            foreach (string table in new[] { "pat_visit", "pat_master_index" })
                Sql("delete from " + table + " where patient_id like 'I6\\_%'");
            // Here the underscore is a wildcard, so the pattern matches I6D followed by any one
            // character, which covers I6D1 and I6D2.
            Sql("delete from dept_dict where dept_code like 'I6D_'");
            Sql("delete from users where user_id = 'I6_U'");
        }

        private static void Sql(string sql) { DALUse.ExecuteSql(sql); }

        /// <summary>
        /// Runs the SQL on the connection named HISConnect rather than on the EMR database used by
        /// Sql.
        /// </summary>
        private static void His(string sql) { DALUseSpecial.ExecuteSql(sql, "HISConnect"); }

        /// <summary>The HIS flags of the test visits: "I6_1:1,I6_2:0,...".</summary>
        private static string Flags()
        {
            // string_agg ordered by patient_id gives a stable string, and coalesce writes an unset
            // flag as null, so I6_2 reads I6_2:null before the window opens.
            return DALUseSpecial.GetSingle("select string_agg(patient_id || ':' || coalesce(emr_word::text, 'null'), ',' order by patient_id) from pat_visit"
                + " where patient_id like 'I6\\_%'", "HISConnect").ToString();
        }

        /// <summary>Opens the window as the main window does (new, then shown); its load opens no dialog.</summary>
        private void Open()
        {
            Assert.Empty(Ui.Answer(() => { form = new frmTiChu(); form.Show(); }));
        }

        private DataGridView Left { get { return Ui.Get<DataGridView>(form, "dgvPat"); } }

        private DataGridView Right { get { return Ui.Get<DataGridView>(form, "dgvPatT"); } }

        private TextBox Box(string name) { return Ui.Get<TextBox>(form, name); }

        /// <summary>The test visits a grid lists: "ID|visit|name|case no.|department|EMR_WORD" (the right grid's columns start with T).</summary>
        private static string[] Rows(DataGridView grid)
        {
            // The excluded grid's column names carry a T prefix, such as TPATIENT_ID.
            string t = grid.Name == "dgvPatT" ? "T" : "";
            // Only rows whose ids start with I6_ are kept, since the grids can also list other
            // patients of the shared database; FormattedValue is read, and the expected rows show
            // the department name in the DEPT_CODE column.
            return grid.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells[t + "PATIENT_ID"].Value).StartsWith("I6_"))
                .Select(r => string.Join("|", new[] { "PATIENT_ID", "VISIT_ID", "NAME", "INP_NO", "DEPT_CODE", "EMR_WORD" }
                    .Select(c => Convert.ToString(r.Cells[t + c].FormattedValue)))).ToArray();
        }

        private static string[] Ids(DataGridView grid) { return Rows(grid).Select(r => r.Split('|')[0]).ToArray(); }

        /// <summary>Selects the rows of these patients only.</summary>
        private static void Select(DataGridView grid, params string[] ids)
        {
            string column = grid.Name == "dgvPatT" ? "TPATIENT_ID" : "PATIENT_ID";
            Ui.Run(() =>
            {
                // The selection is cleared first, so a call with no ids leaves nothing selected,
                // as TC6 and TC8 need.
                grid.ClearSelection();
                foreach (DataGridViewRow row in grid.Rows)
                    row.Selected = ids.Contains(Convert.ToString(row.Cells[column].Value));
            });
        }

        private List<string> Click(string button, params Action<Form>[] handlers)
        {
            return Ui.Handle(() => Ui.Get<Button>(form, button).PerformClick(), handlers);
        }

        /// <summary>Fills the search fields (null leaves a field as it is) and clicks 查询(&amp;Q).</summary>
        private void Search(string inpNo = null, string name = null, string patientId = null, string diagnosis = null, string operation = null)
        {
            Assert.Empty(Ui.Answer(() =>
            {
                // An empty string clears a field while null keeps it, which lets a test switch
                // from one key to another.
                if (inpNo != null) Box("txtINPNO").Text = inpNo;
                if (name != null) Box("txtName").Text = name;
                if (patientId != null) Box("txtPATIENT_ID").Text = patientId;
                if (diagnosis != null) Box("txtDiagnosis").Text = diagnosis;
                if (operation != null) Box("txtOperation").Text = operation;
                Ui.Get<Button>(form, "btnsearch3").PerformClick();
            }));
        }

        /// <summary>frmTimeSel: picks the date and presses 确定.</summary>
        private static Action<Form> PickDate(DateTime date)
        {
            // Setting the result to OK closes the picker and hands the chosen date to the window.
            return Dialogs.Guard(f => { Ui.Get<DateTimePicker>(f, "dtpTimeSel").Value = date; f.DialogResult = DialogResult.OK; });
        }

        /// <summary>Lists the candidates discharged in March 2024 (the test candidates among them).</summary>
        private void SearchMarch()
        {
            // button2 sets the lower discharge bound and button3 the upper one, as TC2 shows
            // through mTxtDischarge1.
            Click("button2", PickDate(new DateTime(2024, 3, 1)));
            Click("button3", PickDate(new DateTime(2024, 3, 31)));
            Search();
        }

        [Fact]
        public void TC1_OpensWithTheExcludedVisitsAndFlagsTheUnflagged()
        {
            Open();
            Assert.Equal("剔除患者费用", form.Text);
            // The excluded grid is filled on opening; the candidate grid stays empty until a
            // search.
            Assert.Equal(new[] { "I6_4|1|I6剔除丁|I6004|I6剔除内科|3", "I6_5|1|I6剔除戊|I6005|I6剔除外科|4" }, Rows(Right));
            Assert.Equal("I6_1:1,I6_2:0,I6_3:0,I6_4:3,I6_5:4", Flags());
            Assert.Empty(Rows(Left));
        }

        [Fact]
        public void TC2_TC3_TC4_TC5_SearchesTheCandidatesByEachFieldAndClears()
        {
            Open();
            Search(inpNo: "I6001");
            Assert.Equal(new[] { "I6_1|1|I6剔除甲|I6001|I6剔除内科|1" }, Rows(Left));
            // The previous key is blanked at the same time, so only the new field limits the
            // search.
            Search(inpNo: "", name: "I6剔除乙");
            Assert.Equal(new[] { "I6_2|1|I6剔除乙|I6002|I6剔除外科|0" }, Rows(Left));
            Search(name: "", patientId: "I6_3");
            Assert.Equal(new[] { "I6_3" }, Ids(Left));
            // I6_4 is excluded, so it is not a candidate and the search finds nothing.
            Search(patientId: "I6_4");
            Assert.Empty(Rows(Left));

            // TC2: the discharge-date bounds come from the date picker; cancelling clears a bound.
            Search(patientId: "");
            Assert.Equal(new[] { "时间选择|" }, Click("button2", PickDate(new DateTime(2024, 3, 6))).ToArray());
            // The masked box holds the picked date as year-month-day.
            Assert.Equal("2024-03-06", Ui.Get<MaskedTextBox>(form, "mTxtDischarge1").Text);
            Click("button3", PickDate(new DateTime(2024, 3, 10)));
            // With both bounds set, only I6_2's discharge falls inside the range; I6_1 was
            // discharged earlier and I6_3 later.
            Search();
            Assert.Equal(new[] { "I6_2" }, Ids(Left));
            // Cancelling the picker clears the upper bound, so the next search keeps I6_2 and
            // I6_3, which are on or after the lower bound.
            Assert.Equal(new[] { "时间选择|" }, Click("button3", Dialogs.Cancel).ToArray());
            Search();
            Assert.Equal(new[] { "I6_2", "I6_3" }, Ids(Left));

            // TC3: the department from the dictionary picker.
            Assert.Equal(new[] { "科室选择|" }, Click("button1", Dialogs.Guard(f =>
            {
                Ui.Get<TextBox>(f, "txtInput").Text = "I6TCNK";
                Ui.Get<Button>(f, "btnOK").PerformClick();
            })).ToArray());
            Assert.Equal("I6剔除内科", Box("txtDept").Text);
            // The lower bound still applies, so of the two I6D1 visits only I6_3 remains, since
            // I6_1 was discharged before it.
            Search();
            Assert.Equal(new[] { "I6_3" }, Ids(Left));

            // TC4: diagnosis and operation codes, alone and together.
            Assert.Empty(Ui.Answer(() => Ui.Get<Button>(form, "btnClear").PerformClick()));
            Search(diagnosis: "I6.D1");
            Assert.Equal(new[] { "I6_1", "I6_2" }, Ids(Left));
            // Spaces, quotes and empty items around the code are tolerated; I6_1 and I6_3 have
            // operation I6.O1.
            Search(diagnosis: "", operation: " 'I6.O1' ,,");
            Assert.Equal(new[] { "I6_1", "I6_3" }, Ids(Left));
            // The operation field still holds I6.O1, so both conditions apply: I6_2 drops out for
            // lack of the operation, and I6_1 appears twice, once for each of its two matching
            // diagnoses.
            Search(diagnosis: "I6.D1,I6.D2");
            Assert.Equal(new[] { "I6_1", "I6_1" }, Ids(Left));

            // TC5: 清空 empties the eight fields.
            Ui.Run(() => { Box("txtINPNO").Text = "I6001"; Box("txtName").Text = "甲"; Box("txtPATIENT_ID").Text = "I6_1"; });
            Click("button2", PickDate(new DateTime(2024, 3, 6)));
            Click("button3", PickDate(new DateTime(2024, 3, 7)));
            Click("button1", Dialogs.Guard(f => { Ui.Get<TextBox>(f, "txtInput").Text = "I6TCWK"; Ui.Get<Button>(f, "btnOK").PerformClick(); }));
            Assert.Empty(Ui.Answer(() => Ui.Get<Button>(form, "btnClear").PerformClick()));
            Assert.Equal("|||||", string.Join("|", new[] { "txtINPNO", "txtName", "txtPATIENT_ID", "txtDept", "txtDiagnosis", "txtOperation" }.Select(b => Box(b).Text)));
            // The masks keep their placeholders, so spaces and dashes are trimmed before checking
            // that no date is left.
            Assert.Equal("", Ui.Get<MaskedTextBox>(form, "mTxtDischarge1").Text.Trim(' ', '-'));
            Assert.Equal("", Ui.Get<MaskedTextBox>(form, "mTxtDischarge2").Text.Trim(' ', '-'));
            Search();
            // With every field empty, all three test candidates are listed.
            Assert.Equal(new[] { "I6_1", "I6_2", "I6_3" }, Ids(Left));
        }

        [Fact]
        public void TC6_ExcludesTheSelectedVisits()
        {
            Open();
            SearchMarch();
            Select(Left);
            // With no row selected, a message is shown and nothing changes.
            Assert.Equal(new[] { "|没有选中的行，请选中行再进行操作！" }, Click("btnAdd", Dialogs.OK).ToArray());
            Select(Left, "I6_1", "I6_2");
            Assert.Equal(new[] { "|剔除成功！" }, Click("btnAdd", Dialogs.OK).ToArray());
            // I6_1 goes from 1 to 3 and I6_2 from 0 to 4; the others keep their flags.
            Assert.Equal("I6_1:3,I6_2:4,I6_3:0,I6_4:3,I6_5:4", Flags());
            Assert.Equal(new[] { "I6_3" }, Ids(Left));
            // Excluded rows are appended after those already in the right grid.
            Assert.Equal(new[] { "I6_4", "I6_5", "I6_1", "I6_2" }, Ids(Right));
        }

        [Fact]
        public void TC7_ExcludesAllListedVisitsAfterConfirming()
        {
            Open();
            Search(diagnosis: "I6.D1");
            // Answering No leaves every flag unchanged.
            Assert.Equal(new[] { "警告|确实要将所有患者剔除吗?" }, Click("btnAddAll", Dialogs.No).ToArray());
            Assert.Equal("I6_1:1,I6_2:0,I6_3:0,I6_4:3,I6_5:4", Flags());
            Assert.Equal(new[] { "警告|确实要将所有患者剔除吗?", "|剔除成功！" }, Click("btnAddAll", Dialogs.Yes, Dialogs.OK).ToArray());
            Assert.Equal("I6_1:3,I6_2:4,I6_3:0,I6_4:3,I6_5:4", Flags());
            // The whole grid is counted, not only the test rows, so every listed row has moved.
            Assert.Equal(0, Left.Rows.Count);
            Assert.Equal(new[] { "I6_4", "I6_5", "I6_1", "I6_2" }, Ids(Right));
            Assert.Equal(new[] { "|没有数据，不能剔除！" }, Click("btnAddAll", Dialogs.OK).ToArray());
        }

        [Fact]
        public void TC8_RestoresTheSelectedVisits()
        {
            Open();
            Select(Right);
            // With no excluded row selected, a message is shown and nothing is restored.
            Assert.Equal(new[] { "|没有选中的患者，不能操作！" }, Click("btnDel", Dialogs.OK).ToArray());
            Select(Right, "I6_4", "I6_5");
            Assert.Equal(new[] { "|取消剔除成功！" }, Click("btnDel", Dialogs.OK).ToArray());
            // I6_4 goes back from 3 to 1 and I6_5 from 4 to 0.
            Assert.Equal("I6_1:1,I6_2:0,I6_3:0,I6_4:1,I6_5:0", Flags());
            Assert.Empty(Rows(Right));
        }

        [Fact]
        public void TC9_RestoresAllExcludedVisitsAfterConfirmingAndSearchesAgain()
        {
            Open();
            // The search leaves the candidate grid empty but keeps I6_4 in the ID field, which the
            // search after restoring reuses.
            Search(patientId: "I6_4");
            Assert.Empty(Rows(Left));
            // The list holds every excluded visit of the shared HIS database: the test keeps to its own visits.
            Ui.Run(() =>
            {
                // Rows are removed from the DataTable bound to the grid, so the restore-all acts
                // only on the test visits.
                DataTable excluded = (DataTable)Right.DataSource;
                foreach (DataRow row in excluded.Rows.Cast<DataRow>().Where(r => !r["PATIENT_ID"].ToString().StartsWith("I6_")).ToList())
                    excluded.Rows.Remove(row);
            });
            Assert.Equal(new[] { "警告|确实要将所有患者取消剔除吗?" }, Click("btnDelAll", Dialogs.No).ToArray());
            Assert.Equal("I6_1:1,I6_2:0,I6_3:0,I6_4:3,I6_5:4", Flags());
            Assert.Equal(new[] { "警告|确实要将所有患者取消剔除吗?", "|取消剔除成功！" }, Click("btnDelAll", Dialogs.Yes, Dialogs.OK).ToArray());
            Assert.Equal("I6_1:1,I6_2:0,I6_3:0,I6_4:1,I6_5:0", Flags());
            // The repeated search with the I6_4 ID now finds I6_4 with its restored flag 1; I6_5
            // does not match the ID.
            Assert.Equal(new[] { "I6_4|1|I6剔除丁|I6004|I6剔除内科|1" }, Rows(Left));
        }

        [Fact]
        public void TC10_DoubleClickOpensTheVisitInTheViewerFromEitherGrid()
        {
            Open();
            // The left grid gets I6_1, while the right grid already lists the excluded I6_4.
            Search(patientId: "I6_1");
            foreach (DataGridView grid in new[] { Left, Right })
            {
                string patient = null;
                Select(grid, grid == Left ? "I6_1" : "I6_4");
                // The grid's DoubleClick handler is called by name, such as dgvPat_DoubleClick,
                // and the viewer handler records the current patient before closing the viewer.
                List<string> shown = Ui.Handle(() => Ui.Call(form, grid.Name + "_DoubleClick", grid, EventArgs.Empty),
                    Dialogs.Guard(viewer => { patient = EmrSysPubVar.getCurPatientID(); viewer.Close(); }));
                Assert.Equal(new[] { (grid == Left ? "I6剔除甲" : "I6剔除丁") + " - 病案归档评分归档|" }, shown.ToArray());
                Assert.Equal(grid == Left ? "I6_1" : "I6_4", patient);
            }
        }
    }
}
