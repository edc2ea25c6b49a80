/*
 * Drives the 病案状态组合查询 window through the shared Ui helpers against a live database. It seeds six
 * I6_ patients whose sign-in, catalogue and archive dates are set relative to the database's
 * current_date, so the expected rows hold on any day. The constructor cleans, logs in I6_U and
 * inserts departments, patients, visits and diagnoses; Dispose closes every query or viewer window
 * and cleans again. Each test opens the form, ticks boxes and ranges through Search, and reads
 * back only the I6_ rows through Listed, so other rows in the shared tables don't change the
 * assertions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ELBEREX.EmrSysCom;
using ELBEREX.EmrSysDAL;
using ELBEREX.MRCATALOGWS;
using Xunit;

namespace MRCATALOGWS.Tests
{
    /// <summary>
    /// 病案状态组合查询 (frmCombineQueryNew, CQ1-CQ3) as the main window opens it, and as the start program loads it by name (S2).
    /// Days are counted back from today: I6_1 signed in 2 days ago; I6_2 signed in 3 and catalogued 2 days ago (at 23:59);
    /// I6_3 signed in 5, catalogued 4, archived 1 day ago; I6_4 signed in 10 days ago; I6_5 discharged, nothing else;
    /// I6_6 signed in but not discharged.
    /// </summary>
    public class CombineQueryTests : IDisposable
    {
        /// <summary>
        /// Set by Open or by the start program's LoadForm; every helper reads its controls from it,
        /// so a test must open a form before searching.
        /// </summary>
        private Form form;

        public CombineQueryTests()
        {
            // Cleaning first removes rows an interrupted earlier run may have left, so the inserts
            // below don't collide with them.
            Cleanup();
            Ui.Login("I6_U", "组合用户");
            Sql("insert into dept_dict (dept_code, dept_name) values ('I6D1', 'I6内科'), ('I6D2', 'I6外科')");
            Sql("insert into pat_master_index (patient_id, inp_no, name, sex, date_of_birth) values ('I6_1', 'I6001', 'I6组合甲', '男', '1980-01-02'),"
                + " ('I6_2', 'I6002', 'I6组合乙', '女', '1981-01-02'), ('I6_3', 'I6003', 'I6组合丙', '男', '1982-01-02'),"
                + " ('I6_4', 'I6004', 'I6组合丁', '女', '1983-01-02'), ('I6_5', 'I6005', 'I6组合戊', '男', '1984-01-02'), ('I6_6', 'I6006', 'I6组合己', '女', '1985-01-02')");
            // Kept as SQL text so every date is computed by the database: current_date - 2 is the
            // date two days back, and adding time '10:00' gives a timestamp on that day.
            string today = "current_date";
            // The status numbers here are what CQ2 expects to read as text: doctor 3 提交, 2 质控, 0
            // 书写; nurse 1 完成, 7 未知, null blank. I6_5 has no sign-in and I6_6 has no discharge
            // time.
            Sql("insert into pat_visit (patient_id, visit_id, inp_no, dept_admission_to, dept_discharge_from, admission_date_time, discharge_date_time,"
                + " mr_doctor_part_status, mr_nurse_part_status, mr_back_man, mr_back_date_time, cataloger, catalog_date, paper_mr_receiver, paper_mr_receive_date) values"
                + " ('I6_1', 1, 'I6V001', 'I6D1', 'I6D1', " + today + " - 20, " + today + " - 12, 3, 1, '签收员', " + today + " - 2 + time '10:00', null, null, null, null),"
                + " ('I6_2', 1, 'I6V002', 'I6D2', 'I6D2', " + today + " - 20, " + today + " - 11, 2, 7, '签收员', " + today + " - 3 + time '10:00', '编码员', " + today + " - 2 + time '23:59', null, null),"
                + " ('I6_3', 1, 'I6V003', 'I6D1', 'I6D1', " + today + " - 20, " + today + " - 10, 0, null, '签收员', " + today + " - 5 + time '10:00', '编码员', " + today + " - 4 + time '10:00', '归档员', " + today + " - 1 + time '10:00'),"
                + " ('I6_4', 1, 'I6V004', 'I6D1', 'I6D1', " + today + " - 20, " + today + " - 15, 3, 3, '签收员', " + today + " - 10 + time '10:00', null, null, null, null),"
                + " ('I6_5', 1, 'I6V005', 'I6D1', 'I6D1', " + today + " - 20, " + today + " - 13, 1, 1, null, null, null, null, null, null),"
                + " ('I6_6', 1, 'I6V006', 'I6D1', 'I6D1', " + today + " - 20, null, 1, 1, '签收员', " + today + " - 1 + time '10:00', null, null, null, null)");
            // Two type '3' diagnoses for I6_1; CQ2 expects only I6肺炎, the one numbered 1, in its
            // list.
            Sql("insert into diagnosis (patient_id, visit_id, diagnosis_type, diagnosis_no, diagnosis_desc) values ('I6_1', 1, '3', 1, 'I6肺炎'), ('I6_1', 1, '3', 2, 'I6贫血')");
        }

        public void Dispose()
        {
            Ui.Run(() =>
            {
                // ToList copies the matching forms first, because disposing a form while
                // enumerating Application.OpenForms would change the collection under the loop.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f is frmCombineQueryNew || f is frmCatalogEMRView).ToList())
                    open.Dispose();
            });
            Cleanup();
        }

        private static void Cleanup()
        {
            foreach (string table in new[] { "pat_visit", "pat_master_index", "diagnosis" })
                Sql("delete from " + table + " where patient_id like 'I6\\_%'");
            // Here the underscore is a wildcard, so both I6D1 and I6D2 match.
            Sql("delete from dept_dict where dept_code like 'I6D_'");
            Sql("delete from user_dept where user_id = 'I6_U'");
            Sql("delete from users_vs_app_special_role where user_id = 'I6_U'");
            Sql("delete from users where user_id = 'I6_U'");
            // The case-number setting isn't tied to the test user, so CQ2's upsert is removed here
            // and the next test starts without it.
            Sql("delete from goal_setting_table where settingid = 'MRCATALOGWS_INP_LOCATION'");
        }

        private static void Sql(string sql) { DALUse.ExecuteSql(sql); }

        /// <summary>Opens the window as the main window does (new, then shown); its load opens no dialog.</summary>
        private void Open()
        {
            // Ui.Answer returns the dialogs raised inside it, so Assert.Empty proves that opening
            // shows none.
            Assert.Empty(Ui.Answer(() => { form = new frmCombineQueryNew(); form.Show(); }));
        }

        private DataGridView Grid { get { return Ui.Get<DataGridView>(form, "dgvPatientList"); } }

        /// <summary>Ticks the three boxes as given and sets the days of a ticked range (days back from today), then clicks 查询(&amp;Q).</summary>
        private void Search(bool check, bool catalog, bool receive, int from = 7, int to = 0, string range = null)
        {
            Assert.Empty(Ui.Answer(() =>
            {
                Ui.Get<CheckBox>(form, "chkbCheck").Checked = check;
                Ui.Get<CheckBox>(form, "chkbCatalog").Checked = catalog;
                Ui.Get<CheckBox>(form, "chkbReceive").Checked = receive;
                // Without a range, the pickers keep what the load or the last search left. A range
                // set by one call therefore carries into the next: CQ2's catalog range of 2..2
                // still applies when its department check runs.
                if (range != null)
                {
                    // Uses the server's date rather than the test machine's, to match the
                    // current_date the seeded rows were built from.
                    DateTime today = EmrSysPubFunction.getServerNow().Date;
                    Ui.Get<DateTimePicker>(form, "dtp" + range + "Start").Value = today.AddDays(-from);
                    Ui.Get<DateTimePicker>(form, "dtp" + range + "End").Value = today.AddDays(-to);
                }
                Ui.Get<Button>(form, "btnSearch").PerformClick();
            }));
        }

        /// <summary>The listed test visits: dept, ID, case no., name, visit, doctor/nurse status, diagnosis, the three people.</summary>
        private string[] Listed()
        {
            // FormattedValue gives the shown text, so the status columns compare as words; an
            // empty cell leaves nothing between two bars.
            return Grid.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells["PATIENT_ID"].Value).StartsWith("I6_"))
                .Select(r => string.Join("|", new[] { "DEPT_CODE", "PATIENT_ID", "INP_NO", "NAME", "VISIT_ID", "doctorstatus", "nursestatus", "DIAGNOSIS",
                    "MR_BACK_MAN", "CATALOGER", "PAPER_MR_RECEIVER" }.Select(c => Convert.ToString(r.Cells[c].FormattedValue)))).ToArray();
        }

        private string[] ListedIds()
        {
            // Field 1 of each joined row is PATIENT_ID.
            return Listed().Select(l => l.Split('|')[1]).ToArray();
        }

        [Fact]
        public void S2_CQ1_TheStartProgramLoadsTheQueryWithTheLastSevenDaysAndOnlySignInTicked()
        {
            // LoadForm builds the window from its name, as the start program does, and returns it
            // already shown.
            Ui.Run(() => form = ELBEREX.MRCATALOGWS.Start.Program.LoadForm("frmCombineQueryNew"));
            Assert.IsType<frmCombineQueryNew>(form);
            Assert.True(form.Visible);
            Assert.False(form.Modal);
            Assert.Equal("病案状态组合查询", form.Text);
            DateTime today = EmrSysPubFunction.getServerNow().Date;
            foreach (string range in new[] { "Check", "Catalog", "Receive" })
            {
                Assert.Equal(today.AddDays(-7), Ui.Get<DateTimePicker>(form, "dtp" + range + "Start").Value.Date);
                Assert.Equal(today, Ui.Get<DateTimePicker>(form, "dtp" + range + "End").Value.Date);
            }
            Assert.Equal("True|False|False", string.Join("|", new[] { "chkbCheck", "chkbCatalog", "chkbReceive" }.Select(c => Ui.Get<CheckBox>(form, c).Checked)));
            // No search runs at load, so the grid starts empty.
            Assert.Equal(0, Grid.Rows.Count);
        }

        [Fact]
        public void CQ2_ListsTheDischargedVisitsByTheTickedDateRanges()
        {
            Open();
            // With the load's seven-day ranges, an unticked step must be missing, as the expected
            // rows show. Sign-in alone finds I6_1, because I6_2 and I6_3 are catalogued and I6_4's
            // sign-in ten days back falls outside. I6_6 is never listed because it has no
            // discharge.
            Search(true, false, false);
            Assert.Equal(new[] { "I6内科|I6_1|I6001|I6组合甲|1|提交|完成|I6肺炎|签收员||" }, Listed());
            Search(true, true, false);
            Assert.Equal(new[] { "I6外科|I6_2|I6002|I6组合乙|1|质控|未知||签收员|编码员|" }, Listed());
            Search(true, true, true);
            Assert.Equal(new[] { "I6内科|I6_3|I6003|I6组合丙|1|书写|||签收员|编码员|归档员" }, Listed());
            // Nothing ticked lists the discharged visit with no step done, which is I6_5.
            Search(false, false, false);
            Assert.Equal(new[] { "I6_5" }, ListedIds());
            // A range of one day keeps that whole day; ranges further back find the older visits.
            Search(true, true, false, 2, 2, "Catalog");
            Assert.Equal(new[] { "I6_2" }, ListedIds());
            // A sign-in range of 12 to 8 days back holds only I6_4's ten days; I6_1's two days now
            // fall outside it.
            Search(true, false, false, 12, 8, "Check");
            Assert.Equal(new[] { "I6_4" }, ListedIds());

            // The case number from PAT_VISIT where the setting says so.
            DALUse.ExecuteSql("insert into goal_setting_table (settingid, settingmodule, settingvalue) values ('MRCATALOGWS_INP_LOCATION', 'MRCATALOGWS', '1')"
                + " on conflict (settingid) do update set settingvalue = '1'");
            // The check range is set back to 7..0 here, because the previous search narrowed it to
            // 12..8.
            Search(true, false, false, 7, 0, "Check");
            // With the setting, column 2 reads pat_visit's I6V001 instead of pat_master_index's
            // I6001.
            Assert.Equal("I6V001", Listed().Single().Split('|')[2]);

            // A department-restricted user lists the own departments' visits only.
            Sql("insert into users_vs_app_special_role (user_id, app_special_role_id) values ('I6_U', 'MRCATALOG_DEPT')");
            Sql("insert into user_dept (user_id, user_dept) values ('I6_U', 'I6D2')");
            // I6D2 is the only department granted. Sign-in alone finds only I6_1, which is I6D1,
            // so nothing is listed. Check plus catalog finds I6_2 in I6D2, with the catalog range
            // still at 2..2.
            Search(true, false, false);
            Assert.Empty(Listed());
            Search(true, true, false);
            Assert.Equal(new[] { "I6_2" }, ListedIds());
        }

        [Fact]
        public void CQ3_DoubleClickOpensTheVisitInTheViewer()
        {
            Open();
            Search(true, true, true);
            string patient = null;
            // Ui.Handle runs the double-click and passes the window it opens to the callback given
            // through Dialogs.Guard. That callback reads the current patient and visit set for the
            // viewer, then closes it. The returned list holds the viewer's caption with empty
            // text.
            List<string> shown = Ui.Handle(() =>
            {
                DataGridViewRow row = Grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["PATIENT_ID"].Value) == "I6_3");
                // Clearing the selection first leaves the I6_3 row as the only one selected for
                // the double-click handler.
                Grid.ClearSelection();
                row.Selected = true;
                // The handler is invoked by name with the grid as sender, in place of a real mouse
                // double-click.
                Ui.Call(form, "dgvPatientList_DoubleClick", Grid, EventArgs.Empty);
            }, Dialogs.Guard(viewer => { patient = EmrSysPubVar.getCurPatientID() + "/" + EmrSysPubVar.getCurPatientVisitID(); viewer.Close(); }));
            Assert.Equal(new[] { "I6组合丙 - 病案归档评分归档|" }, shown.ToArray());
            Assert.Equal("I6_3/1", patient);
            // The query window stays open after the viewer is closed.
            Assert.True(form.Visible);
        }
    }
}
