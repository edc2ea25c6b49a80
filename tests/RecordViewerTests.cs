/*
 * Tests the record viewer, opened for one visit, together with the sign-in confirmation, grading
 * and copy-flag windows it opens. The constructor clears all V5_ rows, the switches and the print
 * menu row, and calls Ui.Login with the coder's id and name. It then seeds five patients whose
 * visit states decide which toolbar buttons apply, along with diagnoses, operations, dictionary
 * codes, online and index rows, grading defects and copy entries; three visits also get HIS rows
 * for write-back. Open builds the viewer through setPatientInfo before Show; Click, Key, EditCode
 * and Grade drive it, and Shown finds the modeless windows it opens. Dispose disposes every
 * viewer, grading and copy window still open, resets the hospital name and clears the data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using ELBEREX.EmrSysCom;
using ELBEREX.EmrSysDAL;
using ELBEREX.MRCATALOGWS;
using ELBEREX.MRQCWS;
using Npgsql;
using Xunit;

namespace MRCATALOGWS.Tests
{
    /// <summary>
    /// The record viewer frmCatalogEMRView (V1-V15) as the grids open it, with the paper sign-in confirmation (PC1), the
    /// final grading (L6) and the copy flags (frmSetCopy, SC1-SC5). V5_1 is discharged and not signed in, V5_2 signed in,
    /// V5_3 signed in and coded, V5_4 archived, V5_5 without a discharge date.
    /// </summary>
    public class RecordViewerTests : IDisposable
    {
        /// <summary>
        /// Every table a test writes for a V5_ patient; Cleanup deletes from each by patient id.
        /// </summary>
        private static readonly string[] VisitTables = { "pat_visit", "pat_master_index", "diagnosis", "diagnostic_category", "operation", "mr_on_line",
            "mr_on_line_commit", "mr_index", "cancel_paper_mr_receive_log", "emr_first_page_grade", "emr_mr_copy", "mr_file_index" };
        /// <summary>
        /// Every switch any test here turns on; a switch left out of this list would stay on for
        /// later tests.
        /// </summary>
        private static readonly string[] Settings = { "20101215G002", "20101115G002", "20100520W002", "20101125G001", "20101208G001", "20101222G001", "20100709W002" };

        private frmCatalogEMRView view;

        public RecordViewerTests()
        {
            Cleanup();
            Ui.Login("V5_U", "编码员五");
            Sql("insert into pat_master_index (patient_id, inp_no, name) values ('V5_1', 'V5001', '病历甲'), ('V5_2', 'V5002', '病历乙'),"
                + " ('V5_3', 'V5003', '病历丙'), ('V5_4', 'V5004', '病历丁'), ('V5_5', 'V5005', '病历戊')");
            string visits = "insert into pat_visit (patient_id, visit_id, admission_date_time, discharge_date_time, mr_back_date_time, mr_back_man,"
                + " cataloger, catalog_date, paper_mr_receive_date, paper_mr_receiver) values"
                + " ('V5_1', 1, localtimestamp - interval '10 days', localtimestamp - interval '3 days', null, null, null, null, null, null),"
                + " ('V5_2', 1, localtimestamp - interval '10 days', localtimestamp - interval '3 days', localtimestamp - interval '1 day', '签收员', null, null, null, null),"
                + " ('V5_3', 1, localtimestamp - interval '10 days', localtimestamp - interval '3 days', localtimestamp - interval '2 days', '签收员',"
                + "  '编码员', localtimestamp - interval '1 day', null, null),"
                + " ('V5_4', 1, localtimestamp - interval '10 days', localtimestamp - interval '3 days', localtimestamp - interval '2 days', '签收员',"
                + "  '编码员', localtimestamp - interval '2 days', localtimestamp - interval '1 day', '归档员'),"
                + " ('V5_5', 1, localtimestamp - interval '10 days', null, null, null, null, null, null, null)";
            Sql(visits);
            // HIS rows for V5_1 to V5_3 give sign-in, sign-off and archive something to write back
            // to.
            His("insert into pat_visit (patient_id, visit_id, admission_date_time) values ('V5_1', 1, localtimestamp), ('V5_2', 1, localtimestamp), ('V5_3', 1, localtimestamp)");
            // V5_3's HIS diagnoses differ from the local ones, so the archive test can check that
            // the local 'V5肺炎' with code V5.001 replaces them.
            His("insert into diagnosis (patient_id, visit_id, diagnosis_type, diagnosis_no, diagnosis_desc) values ('V5_3', 1, '3', 1, 'V5旧诊断'), ('V5_3', 1, '3', 2, 'V5旧诊断二')");
            // V5_1 has an outpatient ('A') diagnosis besides its discharge ('3') one, and the
            // viewer lists it second.
            Sql("insert into diagnosis (patient_id, visit_id, diagnosis_type, diagnosis_no, diagnosis_desc) values ('V5_1', 1, 'A', 1, 'V5门诊肺炎'),"
                + " ('V5_1', 1, '3', 1, 'V5肺炎'), ('V5_2', 1, '3', 1, 'V5肺炎'), ('V5_3', 1, '3', 1, 'V5肺炎')");
            Sql("insert into diagnostic_category (patient_id, visit_id, diagnosis_type, diagnosis_no, diagnosis_code) values ('V5_3', 1, '3', 1, 'V5.001')");
            Sql("insert into operation (patient_id, visit_id, operation_no, operation_desc) values ('V5_1', 1, 1, 'V5阑尾切除术'), ('V5_2', 1, 1, 'V5阑尾切除术')");
            Sql("insert into diagnosis_dict (diagnosis_code, diagnosis_name) values ('V5.001', 'V5肺炎')");
            Sql("insert into operation_dict (operation_code, operation_name) values ('V5.O01', 'V5阑尾切除术')");
            // Only V5_1 has online and index rows, which sign-in moves and closes.
            Sql("insert into mr_on_line (patient_id, visit_id, request_doctor_id, bed_label, bed_no) values ('V5_1', 1, 'V5DOC', '5床', 5)");
            Sql("insert into mr_index (patient_id, visit_id, mr_status) values ('V5_1', 1, 'O')");
            // V5E2's standard is 乙级, which the grading tests expect to cap the quality once it is
            // counted.
            Sql("insert into emr_error_dict (error_code, error_type_code, error_name, error_standard, serial_no) values"
                + " ('V5E1', 'V5A', 'V5缺陷一', '甲级', 1), ('V5E2', 'V5A', 'V5缺陷二', '乙级', 2)");
            // The two copy entries share their mr_class values with V5_1's two mr_file_index rows,
            // both not yet photocopied.
            Sql("insert into emr_copy_dict (copy_name, mr_class, mr_order) values ('V5复印甲', 'V5_A', -2), ('V5复印乙', 'V5_B', -1)");
            Sql("insert into mr_file_index (patient_id, visit_id, mr_class, photocopy) values ('V5_1', 1, 'V5_A', 0), ('V5_1', 1, 'V5_B', 0)");
        }

        public void Dispose()
        {
            Ui.Run(() =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f is frmCatalogEMRView || f is frmGradeMr || f is frmSetCopy).ToList())
                    form.Dispose();
            });
            EmrSysPubVar.setHospitalName("");
            Cleanup();
        }

        private static void Cleanup()
        {
            foreach (string table in VisitTables)
                Sql("delete from " + table + " where patient_id like 'V5\\_%'");
            foreach (string table in new[] { "pat_visit", "diagnosis", "diagnostic_category" })
                His("delete from " + table + " where patient_id like 'V5\\_%'");
            Sql("delete from diagnosis_dict where diagnosis_code like 'V5.%'");
            Sql("delete from operation_dict where operation_code like 'V5.%'");
            Sql("delete from emr_error_dict where error_code like 'V5E%'");
            Sql("delete from emr_copy_dict where copy_name like 'V5复印%'");
            Sql("delete from users_vs_app_special_role where user_id = 'V5_U'");
            Sql("delete from users where user_id = 'V5_U'");
            // The print test adds this menu row to show the record print button.
            Sql("delete from emr_menu_dict where menu_name = 'toolStripButtonPrint'");
            foreach (string setting in Settings)
                Sql("delete from goal_setting_table where settingid = '" + setting + "'");
        }

        private static void Sql(string sql) { DALUse.ExecuteSql(sql); }

        private static void His(string sql) { DALUseSpecial.ExecuteSql(sql, "HISConnect"); }

        private static object One(string sql) { return DALUse.GetSingle(sql); }

        private static int Count(string sql) { return DALUse.GetCount(sql); }

        /// <summary>
        /// GetSingle on the HIS connection returns an object, converted here to a count.
        /// </summary>
        private static int HisCount(string sql) { return Convert.ToInt32(DALUseSpecial.GetSingle(sql, "HISConnect")); }

        /// <summary>Turns a switch on (its GOAL_SETTING_TABLE row holds "1").</summary>
        private static void Setting(string id)
        {
            // An upsert keyed on settingid, so a row left from an earlier run is set to '1'
            // instead of clashing.
            DALUse.ExecuteSql("insert into goal_setting_table (settingid, settingmodule, settingvalue) values (@id, 'MRCATALOGWS', '1')"
                + " on conflict (settingid) do update set settingmodule = 'MRCATALOGWS', settingvalue = '1'", new NpgsqlParameter("id", id));
        }

        /// <summary>Opens the viewer as the grids do: setPatientInfo(id, visit, name), then shows it.</summary>
        private void Open(string patientId)
        {
            // The name comes from pat_master_index, the value the window title is checked against.
            string name = One("select name from pat_master_index where patient_id = '" + patientId + "'").ToString();
            Assert.Empty(Ui.Answer(() =>
            {
                view = new frmCatalogEMRView();
                // Visit 1 is used for every patient here; the station test builds its own viewer
                // for visit 2.
                view.setPatientInfo(patientId, 1, name);
                view.Show();
            }));
        }

        private ToolStripButton Button(string name) { return Ui.Get<ToolStripButton>(view, name); }

        /// <summary>Runs an action that must open no dialog (one it opens all the same is cancelled, and the test fails).</summary>
        private static void Quiet(Action action) { Assert.Empty(Ui.Answer(action)); }

        /// <summary>The enabled buttons among 签收, 签名, 归档, 评分 and 取消归档.</summary>
        private string Enabled()
        {
            // Substring(10) drops the "toolButton" prefix, so "toolButton签收" becomes "签收"; the
            // enabled ones are joined by commas in this fixed order.
            return string.Join(",", new[] { "toolButton签收", "toolButton签名", "toolButton归档", "toolButton评分", "toolButton取消归档" }
                .Where(b => Button(b).Enabled).Select(b => b.Substring(10)));
        }

        private List<string> Click(string button, params DialogResult[] answers)
        {
            return Ui.Answer(() => Button(button).PerformClick(), answers);
        }

        private List<string> Key(Keys key, params Action<Form>[] handlers)
        {
            return Ui.Handle(() => Ui.Call(view, "frmCatalogEMRView_KeyDown", view, new KeyEventArgs(key)), handlers);
        }

        /// <summary>
        /// Sets a dialog's result directly, closing it without pressing any of its buttons.
        /// </summary>
        private static Action<Form> Answer(DialogResult result) { return f => f.DialogResult = result; }

        /// <summary>Types a code into the front page's grid as the coder does.</summary>
        private void EditCode(string grid, string column, int row, string code)
        {
            Quiet(() =>
            {
                // Controls.Find searches nested containers, as the grids sit inside the front
                // page. The cell is changed through the editing control so that the grid's own
                // edit events run.
                DataGridView dg = (DataGridView)view.Controls.Find(grid, true)[0];
                dg.CurrentCell = dg.Rows[row].Cells[column];
                dg.BeginEdit(true);
                dg.EditingControl.Text = code;
                dg.EndEdit();
            });
        }

        /// <summary>The open window of that type (a modeless one the viewer opened).</summary>
        private static T Shown<T>() where T : Form
        {
            T form = null;
            // SingleOrDefault gives null when no window of the type is open and throws if more
            // than one is.
            Ui.Run(() => form = Application.OpenForms.OfType<T>().SingleOrDefault());
            return form;
        }

        // ---- V1 opening, and the buttons following the record's state

        [Fact]
        public void V1_OpensTheVisitWithButtonsFollowingItsState()
        {
            Open("V5_1");
            // The title is the patient name followed by the window's fixed caption.
            Assert.Equal("病历甲 - 病案归档评分归档", view.Text);
            // Not signed in: 签收, 签名 and 评分 are enabled. Below, signed-in V5_2 allows 签名 and 评分,
            // coded V5_3 allows 归档 and 评分, and archived V5_4 allows only 取消归档, which is enabled
            // but not shown without its switch.
            Assert.Equal("签收,签名,评分", Enabled());
            Assert.Equal("V5_1", EmrSysPubVar.getCurPatientID());
            // Row 1 is the outpatient diagnosis, after the discharge diagnosis in row 0.
            Assert.Equal("V5门诊肺炎", ((DataGridView)view.Controls.Find("dgvDiagnosis", true)[0]).Rows[1].Cells["DIAGNOSIS_DESC"].Value);
            Assert.NotNull(Button("toolButton保存").Image);
            Assert.NotNull(Button("toolStripButton编码归档").Image);
            Quiet(() => view.Close());
            Open("V5_2");
            Assert.Equal("签名,评分", Enabled());
            Quiet(() => view.Close());
            Open("V5_3");
            Assert.Equal("归档,评分", Enabled());
            Quiet(() => view.Close());
            Open("V5_4");
            Assert.Equal("取消归档", Enabled());
            Assert.False(Button("toolButton取消归档").Available);
        }

        [Fact]
        public void V1_RoleAndSwitchesShowAndHideButtons()
        {
            Open("V5_1");
            // Without switches or the print role, these two buttons are hidden and sign-in is
            // shown.
            Assert.False(Button("toolStripButton1").Available);
            Assert.False(Button("tsbCopy").Available);
            Assert.True(Button("toolButton签收").Available);
            Quiet(() => view.Close());
            // These three switches and the MRCATALOG_PRINT role together show the one-step, copy
            // and cancel-archive buttons and hide the single-step ones; only the close button
            // stays among those.
            Setting("20101208G001");
            Setting("20101222G001");
            Setting("20100709W002");
            Sql("insert into users_vs_app_special_role (user_id, app_special_role_id) values ('V5_U', 'MRCATALOG_PRINT')");
            Open("V5_1");
            Assert.True(Button("toolStripButton1").Available);
            Assert.True(Button("tsbCopy").Available);
            Assert.True(Button("toolButton取消归档").Available);
            foreach (string hidden in new[] { "toolButton保存", "toolButton打印", "toolButton签收", "toolButton评分", "toolButton签名", "toolButton归档", "toolButton评分打印", "toolButtonICD" })
                Assert.False(Button(hidden).Available, hidden);
            Assert.True(Button("toolButton关闭").Available);
        }

        // ---- V2-V4 the front page

        [Fact]
        public void V2_SavesTheCodesEnteredOnTheFrontPage()
        {
            Open("V5_1");
            EditCode("dgvDiagnosis", "DIAGNOSIS_CODE", 0, "V5.001");
            EditCode("dgvOperation", "OPERATION_CODE", 0, "V5.O01");
            // Typed codes are saved only after Yes to the question, and success is reported in a
            // second message.
            Assert.Equal(new[] { "提示信息|是否保存病案首页?", "|病案首页保存成功!" }, Click("toolButton保存", DialogResult.Yes, DialogResult.OK).ToArray());
            Assert.Equal("V5.001", One("select diagnosis_code from diagnostic_category where patient_id = 'V5_1' and diagnosis_type = '3' and diagnosis_no = 1"));
            Assert.Equal("V5.O01", One("select operation_code from operation where patient_id = 'V5_1'"));
            // After saving, the save button's text is expected to turn blue.
            Assert.Equal(System.Drawing.Color.Blue, Button("toolButton保存").ForeColor);
            // Answering No to the save question raises nothing further.
            Assert.Equal(new[] { "提示信息|是否保存病案首页?" }, Click("toolButton保存", DialogResult.No).ToArray());
        }

        [Fact]
        public void V3_PrintsTheFrontPage()
        {
            Open("V5_1");
            // Printing the front page opens a preview, cancelled here; F6 opens the same preview.
            Assert.Equal(new[] { "病案首页 - 打印预览|" }, Click("toolButton打印", DialogResult.Cancel).ToArray());
            Assert.Equal(new[] { "病案首页 - 打印预览|" }, Key(Keys.F6, Answer(DialogResult.Cancel)).ToArray());
        }

        [Fact]
        public void V4_PrintsTheRecord()
        {
            Open("V5_1");
            // Without a menu row for the station, the record print button stays hidden.
            Assert.False(Button("toolStripButtonPrint").Available);
            Quiet(() => view.Close());
            // A role row of the station shows the button.
            EmrSysPubVar.setStationName("MRCATALOG");
            Sql("insert into emr_menu_dict (application, menu_name, visible) values ('MRCATALOG', 'toolStripButtonPrint', 1)");
            Open("V5_1");
            Assert.True(Button("toolStripButtonPrint").Available);
            Assert.Equal(new[] { "病案首页 - 打印预览|" }, Ui.Answer(() => Button("toolStripButtonPrint").PerformClick(), DialogResult.Cancel).ToArray());
        }

        // ---- V5, V6, L6 grading

        /// <summary>Enters the defect counts in the grading window and saves it.</summary>
        private static List<string> Grade(frmGradeMr grade, params KeyValuePair<string, string>[] counts)
        {
            return Ui.Answer(() =>
            {
                DataGridView dg = Ui.Get<DataGridView>(grade, "dgvError");
                foreach (KeyValuePair<string, string> count in counts)
                {
                    // Single finds the defect row by code and throws if that row is missing or
                    // doubled.
                    DataGridViewRow row = dg.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["ERROR_CODE"].Value.ToString() == count.Key);
                    dg.CurrentCell = row.Cells["ERROR_COUNT"];
                    dg.BeginEdit(true);
                    dg.EditingControl.Text = count.Value;
                    dg.EndEdit();
                }
                // Saving raises one message, answered OK.
                Ui.Get<Button>(grade, "btnSave").PerformClick();
            }, DialogResult.OK);
        }

        /// <summary>
        /// Builds a defect-code and count pair for Grade.
        /// </summary>
        private static KeyValuePair<string, string> Defect(string code, string count) { return new KeyValuePair<string, string>(code, count); }

        [Fact]
        public void V5_GradingSavesTheDefectsScoreAndQuality()
        {
            Open("V5_2");
            // F7 raises no modal dialog; the grading window is found afterwards among the open
            // forms.
            Assert.Empty(Key(Keys.F7));
            frmGradeMr grade = Shown<frmGradeMr>();
            Assert.NotNull(grade);
            // The grading window is modeless, so the viewer stays usable while it is open.
            Assert.False(grade.Modal);
            Assert.Equal(new[] { "|评分保存成功!" }, Grade(grade, Defect("V5E1", "3")).ToArray());
            Assert.True(grade.IsDisposed);
            // Only the counted defect is stored, as a single row.
            Assert.Equal(3, One("select error_count from emr_first_page_grade where patient_id = 'V5_2' and error_code = 'V5E1'"));
            Assert.Equal(1, Count("select count(*) from emr_first_page_grade where patient_id = 'V5_2'"));
            // Three V5E1 defects give 92.5 and 甲级; with the two V5E2 defects below giving 95, the
            // expected figures fit 2.5 points off per defect (100 − 3 × 2.5 = 92.5).
            Assert.Equal("92.5|甲级", One("select mr_score || '|' || mr_quality from pat_visit where patient_id = 'V5_2'"));

            // Graded again: the counts show, a veto (乙级) caps the quality, and a defect set to 0 is no longer recorded.
            Quiet(() => Button("toolButton评分").PerformClick());
            grade = Shown<frmGradeMr>();
            // Reopening shows the saved result: 3 defects, 92.5, 甲级 and no veto.
            Assert.Contains("缺陷数：3    得分：92.5    质量：甲级    单项否决：0项", Ui.Get<Label>(grade, "lblResult").Text);
            Grade(grade, Defect("V5E1", "0"), Defect("V5E2", "2"));
            // Setting V5E1 to 0 drops its row, leaving only V5E2:2.
            Assert.Equal("V5E2:2", One("select string_agg(error_code || ':' || error_count, ',') from emr_first_page_grade where patient_id = 'V5_2'"));
            // A score of 95 still yields 乙级, set by V5E2's standard.
            Assert.Equal("95|乙级", One("select mr_score || '|' || mr_quality from pat_visit where patient_id = 'V5_2'"));
        }

        [Fact]
        public void V5_ClosingTheViewerClosesTheGradingWindow()
        {
            Open("V5_2");
            Assert.Empty(Key(Keys.F7));
            frmGradeMr grade = Shown<frmGradeMr>();
            Assert.True(grade.Visible);
            Quiet(() => view.Close());
            // Closing the viewer is expected to dispose the grading window it opened.
            Assert.True(grade.IsDisposed);
        }

        [Fact]
        public void V6_PrintsTheGradeSheetOfTheGrading()
        {
            Open("V5_2");
            Assert.Empty(Key(Keys.F7));
            // One defect of each kind gives 95 points, 5 off, 乙级 from V5E2, and one veto item.
            Grade(Shown<frmGradeMr>(), Defect("V5E1", "1"), Defect("V5E2", "1"));
            List<string> lines = null;
            Ui.Handle(() => Button("toolButton评分打印").PerformClick(), f =>
            {
                // Each report row is flattened to its formatted cells joined by "|", so the rows
                // can be picked by their bracketed prefix.
                lines = Ui.Get<DataGridView>(f, "dgvReport").Rows.Cast<DataGridViewRow>()
                    .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.FormattedValue)))).ToList();
                f.Close();
            });
            Assert.Equal(new[] { "[V5E1]|1", "[V5E2]|1" }, lines.Where(l => l.StartsWith("[V5E")).ToArray());
            // The spaces around the values are part of the expected report text.
            Assert.Equal(new[] { "[得分]| 95 ", "[扣分]| 5 ", "[质量]| 乙级 ", "[单项否决]| 1项 " }, lines.Where(l => l.StartsWith("[得分]") || l.StartsWith("[扣分]")
                || l.StartsWith("[质量]") || l.StartsWith("[单项否决]")).ToArray());
        }

        // ---- V7, PC1 paper sign-in

        /// <summary>Fills the confirmation dialog and presses 确定; a refused sign-in is then cancelled.</summary>
        private static Action<Form> Confirm(string returner)
        {
            return f =>
            {
                Ui.Get<TextBox>(f, "txtReturner").Text = returner;
                Ui.Get<Button>(f, "btnOK").PerformClick();
                // When OK leaves a refused dialog open with no result, the result is set to Cancel
                // so that the modal call returns and the test goes on.
                if (f.Visible && f.DialogResult == DialogResult.None) f.DialogResult = DialogResult.Cancel;
            };
        }

        [Fact]
        public void V7_SignInChecksTheCodingThenConfirms()
        {
            // With this switch on, sign-in first checks that every diagnosis has a code and that
            // the code is in diagnosis_dict.
            Setting("20101215G002");
            Open("V5_1");
            // The outpatient diagnosis in row 1 has no code, so sign-in is refused.
            Assert.Equal(new[] { "|首页诊断名为'V5门诊肺炎'的编码为空，请编码，签收失败!" }, Click("toolButton签收", DialogResult.OK).ToArray());
            // V5.999 is saved but is not in diagnosis_dict, so the next F8 gets the
            // not-in-dictionary message.
            EditCode("dgvDiagnosis", "DIAGNOSIS_CODE", 1, "V5.999");
            Click("toolButton保存", DialogResult.Yes, DialogResult.OK);
            Assert.Equal(new[] { "|首页诊断名为'V5门诊肺炎'的编码在编码库中不存在，请重新编码，签收失败!" }, Key(Keys.F8, Answer(DialogResult.OK)).ToArray());
            EditCode("dgvDiagnosis", "DIAGNOSIS_CODE", 1, "V5.001");
            Click("toolButton保存", DialogResult.Yes, DialogResult.OK);
            // With V5.001, which is seeded in diagnosis_dict, sign-in reaches the confirmation;
            // afterwards 签收 is disabled.
            Assert.Equal(new[] { "病案签收确认|" }, Key(Keys.F8, Confirm("护士五")).ToArray());
            Assert.Equal("签名,归档,评分", Enabled());
            Assert.Equal(1, Count("select count(*) from pat_visit where patient_id = 'V5_1' and mr_back_date_time is not null"));
        }

        [Fact]
        public void PC1_ConfirmWritesTheSignInAsTheOtherSignIns()
        {
            Open("V5_1");
            Assert.Equal(new[] { "病案签收确认|" }, Ui.Handle(() => Button("toolButton签收").PerformClick(), Confirm("护士五")).ToArray());
            // The offset is 3 because V5_1 was discharged three days ago; paper_mr_receive_date
            // stays null since the archive switch is off.
            Assert.Equal(1, Count("select count(*) from pat_visit where patient_id = 'V5_1' and mr_back_man = '编码员五' and paper_mr_returner = '护士五'"
                + " and mr_back_date_time > localtimestamp - interval '1 minute' and paper_mr_receive_oper_date is not null and paper_mr_offset_days = 3"
                + " and mr_doctor_part_status = 3 and mr_nurse_part_status = 3 and request_doctor_id = 'V5DOC' and bed_label = '5床' and bed_no = 5"
                + " and paper_mr_receive_date is null"));
            Assert.Equal(0, Count("select count(*) from mr_on_line where patient_id = 'V5_1'"));
            Assert.Equal(1, Count("select count(*) from mr_on_line_commit where patient_id = 'V5_1' and request_doctor_id = 'V5DOC'"));
            Assert.Equal("C", One("select mr_status from mr_index where patient_id = 'V5_1'"));

            // Signed in already (F8 works with the button off): refused, nothing changes.
            Assert.Equal(new[] { "病案签收确认|", "|病案已经签收!" }, Key(Keys.F8, Confirm("护士六"), Answer(DialogResult.OK)).ToArray());
            Assert.Equal("护士五", One("select paper_mr_returner from pat_visit where patient_id = 'V5_1'"));
        }

        [Fact]
        public void PC1_ArchivesAtSignInWithTheSwitch()
        {
            // With this switch, the sign-in also archives the visit locally and in HIS, and all
            // tracked buttons turn off.
            Setting("20101115G002");
            Open("V5_1");
            Ui.Handle(() => Button("toolButton签收").PerformClick(), Confirm("护士五"));
            Assert.Equal("", Enabled());
            Assert.Equal(1, Count("select count(*) from pat_visit where patient_id = 'V5_1' and mr_back_date_time is not null and paper_mr_receiver = '编码员五'"
                + " and paper_mr_receive_date is not null"));
            Assert.Equal(1, HisCount("select count(*) from pat_visit where patient_id = 'V5_1' and paper_mr_receive_date is not null"));
        }

        // ---- V8-V12 coding, archive and write-back

        [Fact]
        public void V8_CoderSignOffChecksTheCodesThenSigns()
        {
            // This switch makes sign-off check the diagnosis codes, then the operation codes.
            Setting("20100520W002");
            Open("V5_2");
            Assert.Equal(new[] { "|首页诊断名为'V5肺炎'的编码为空，请编码，编码员签名失败!" }, Click("toolButton签名", DialogResult.OK).ToArray());
            EditCode("dgvDiagnosis", "DIAGNOSIS_CODE", 0, "V5.001");
            Click("toolButton保存", DialogResult.Yes, DialogResult.OK);
            Assert.Equal(new[] { "|首页手术名为'V5阑尾切除术'的手术编码为空，请编码，编码员签名失败!" }, Key(Keys.F9, Answer(DialogResult.OK)).ToArray());
            EditCode("dgvOperation", "OPERATION_CODE", 0, "V5.O01");
            Click("toolButton保存", DialogResult.Yes, DialogResult.OK);
            // Once both codes are saved, the sign-off question appears; Yes signs V5_2 off, fills
            // the cataloger box and writes the cataloger to HIS.
            Assert.Equal(new[] { "提示|编码员已经审核过诊断等编码,编码员签名?" }, Click("toolButton签名", DialogResult.Yes).ToArray());
            Assert.Equal("归档,评分", Enabled());
            Assert.Equal(1, Count("select count(*) from pat_visit where patient_id = 'V5_2' and cataloger = '编码员五' and catalog_date > localtimestamp - interval '1 minute'"));
            Assert.Equal("编码员五", view.Controls.Find("txtCATALOGER", true)[0].Text);
            Assert.Equal("编码员五", DALUseSpecial.GetSingle("select cataloger from pat_visit where patient_id = 'V5_2'", "HISConnect"));
        }

        [Fact]
        public void V8_SignOffAtTheStationWarnsOfAnEarlierVisitNotCatalogued()
        {
            // V5_2's visit 1 is signed in and not catalogued; its visit 2 is signed off.
            Sql("insert into pat_visit (patient_id, visit_id, admission_date_time, discharge_date_time, mr_back_date_time) values"
                + " ('V5_2', 2, localtimestamp - interval '3 days', localtimestamp - interval '2 days', localtimestamp)");
            // With this station name, sign-off is expected to add the earlier-visit warning; the
            // finally block restores an empty station so that other tests do not see it.
            EmrSysPubVar.setStationName("示例乙单位");
            try
            {
                Quiet(() => { view = new frmCatalogEMRView(); view.setPatientInfo("V5_2", 2, "病历乙"); view.Show(); });
                Assert.Equal(new[] { "提示|编码员已经审核过诊断等编码,编码员签名?", "|请注意，该病人之前住院的有没有编目的情况，请查找编目！" },
                    Click("toolButton签名", DialogResult.Yes, DialogResult.OK).ToArray());
            }
            finally { EmrSysPubVar.setStationName(""); }
        }

        [Fact]
        public void V8_SignOffClosesTheViewerWithTheSwitch()
        {
            // With this switch on, a confirmed sign-off also disposes the viewer.
            Setting("20101125G001");
            Open("V5_2");
            Click("toolButton签名", DialogResult.Yes);
            Assert.True(view.IsDisposed);
        }

        [Fact]
        public void V9_ArchivesAndWritesTheFrontPageBackToHis()
        {
            Open("V5_3");
            // Archiving V5_3 raises no message here and leaves every tracked button off.
            Assert.Empty(Click("toolButton归档"));
            Assert.Equal("", Enabled());
            Assert.Equal(1, Count("select count(*) from pat_visit where patient_id = 'V5_3' and paper_mr_receiver = '编码员五' and paper_mr_receive_date > localtimestamp - interval '1 minute'"));
            // Reads the HIS visit with its diagnoses and codes aggregated into one row, to compare
            // with the local front page.
            DataTable his = DALUseSpecial.Query("select v.paper_mr_receiver, v.cataloger, v.mr_back_man, (select string_agg(d.diagnosis_desc, ',') from diagnosis d"
                + " where d.patient_id = v.patient_id) as descs, (select string_agg(c.diagnosis_code, ',') from diagnostic_category c where c.patient_id = v.patient_id) as codes"
                + " from pat_visit v where v.patient_id = 'V5_3'", "HISConnect").Tables[0];
            // The local diagnosis and code replace the two seeded HIS diagnoses; cataloger and
            // sign-in man come from the local row.
            Assert.Equal(new object[] { "编码员五", "编码员", "签收员", "V5肺炎", "V5.001" }, his.Rows[0].ItemArray);
        }

        [Fact]
        public void V9_SecondSiteReportsTheWriteBack()
        {
            // With this hospital name set, archiving reports the write-back with a message.
            EmrSysPubVar.setHospitalName("示例乙单位 ");
            Open("V5_3");
            Assert.Equal(new[] { "|写回成功!" }, Key(Keys.F10, Answer(DialogResult.OK)).ToArray());
            Assert.Equal(1, HisCount("select count(*) from pat_visit where patient_id = 'V5_3' and paper_mr_receive_date is not null"));
            Quiet(() => view.Close());
            Open("V5_4");
            // V5_4 has no HIS visit row, and F10 on it gives the not-written-back message.
            Assert.Equal(new[] { "|病案首页未写回HIS，请另找时间写回!" }, Key(Keys.F10, Answer(DialogResult.OK)).ToArray());
        }

        [Fact]
        public void V10_F12CodesAndArchivesInOneStep()
        {
            Open("V5_2");
            // F12 asks once, then signs V5_2 off, archives it, and closes the viewer with result
            // OK.
            Assert.Equal(new[] { "系统提示|你确认要编码归档吗？" }, Key(Keys.F12, Answer(DialogResult.OK)).ToArray());
            Assert.Equal(DialogResult.OK, view.DialogResult);
            Assert.True(view.IsDisposed);
            Assert.Equal(1, Count("select count(*) from pat_visit where patient_id = 'V5_2' and cataloger = '编码员五' and catalog_date is not null"
                + " and paper_mr_receiver = '编码员五' and paper_mr_receive_date is not null"));
            Assert.Equal("编码员五", DALUseSpecial.GetSingle("select paper_mr_receiver from pat_visit where patient_id = 'V5_2'", "HISConnect"));
        }

        [Fact]
        public void V11_SavesSignsInAndCodesInOneStep()
        {
            // This switch shows the one-step button; F3 triggers the same action.
            Setting("20101208G001");
            Open("V5_1");
            EditCode("dgvDiagnosis", "DIAGNOSIS_CODE", 0, "V5.001");
            // One confirmation saves the front page, signs in and signs off. The offset of 3 and
            // the doctor from mr_on_line match a plain sign-in, and no archive date is set.
            Assert.Equal(new[] { "提示信息|确定要执行此操作?", "|操作成功!" }, Click("toolStripButton1", DialogResult.Yes, DialogResult.OK).ToArray());
            Assert.Equal(1, Count("select count(*) from pat_visit where patient_id = 'V5_1' and mr_back_man = '编码员五' and paper_mr_offset_days = 3"
                + " and cataloger = '编码员五' and catalog_date is not null and paper_mr_receive_date is null and request_doctor_id = 'V5DOC'"));
            Assert.Equal("V5.001", One("select diagnosis_code from diagnostic_category where patient_id = 'V5_1'"));
            Assert.Equal("C", One("select mr_status from mr_index where patient_id = 'V5_1'"));
            // A second F3 passes the confirmation and stops at the already-signed check.
            Assert.Equal(new[] { "提示信息|确定要执行此操作?", "|病案已经签收!" }, Key(Keys.F3, Answer(DialogResult.Yes), Answer(DialogResult.OK)).ToArray());
        }

        [Fact]
        public void V11_RefusesAVisitWithoutDischargeDate()
        {
            Setting("20101208G001");
            Open("V5_5");
            // V5_5 has no discharge date, so nothing is signed in or catalogued.
            Assert.Equal(new[] { "提示信息|确定要执行此操作?", "|没有出院日期不能接收,签收失败!" }, Key(Keys.F3, Answer(DialogResult.Yes), Answer(DialogResult.OK)).ToArray());
            Assert.Equal(0, Count("select count(*) from pat_visit where patient_id = 'V5_5' and (mr_back_date_time is not null or catalog_date is not null)"));
        }

        [Fact]
        public void V12_CancelsTheArchiveAndLogsIt()
        {
            Setting("20100709W002");
            Open("V5_4");
            Assert.True(Button("toolButton取消归档").Available);
            // Cancelling raises no message, clears receiver and receive date, logs the cancelling
            // user and time, and enables 归档 again.
            Assert.Empty(Click("toolButton取消归档"));
            Assert.Equal("归档", Enabled());
            Assert.Equal(1, Count("select count(*) from pat_visit where patient_id = 'V5_4' and paper_mr_receive_date is null and paper_mr_receiver is null"));
            Assert.Equal(1, Count("select count(*) from cancel_paper_mr_receive_log where patient_id = 'V5_4' and visit_id = 1 and cancel_receive_user_id = 'V5_U'"
                + " and cancel_receive_date > localtimestamp - interval '1 minute'"));
        }

        // ---- V13-V15

        [Fact]
        public void V13_OpensTheIcdLookup()
        {
            Open("V5_1");
            // The ICD lookup opens as a dialog, cancelled here.
            Assert.Equal(new[] { "ICD-10编码查询|" }, Click("toolButtonICD", DialogResult.Cancel).ToArray());
        }

        [Fact]
        public void V15_ClosesTheViewer()
        {
            Open("V5_1");
            // The close button and F4 both dispose the viewer.
            Quiet(() => Button("toolButton关闭").PerformClick());
            Assert.True(view.IsDisposed);
            Open("V5_1");
            Assert.Empty(Key(Keys.F4));
            Assert.True(view.IsDisposed);
        }

        // ---- V14, SC1-SC5 copy flags

        private frmSetCopy OpenCopy()
        {
            // Turns on the switch that shows the copy button.
            Setting("20101222G001");
            Open("V5_1");
            Quiet(() => Button("tsbCopy").PerformClick());
            return Shown<frmSetCopy>();
        }

        /// <summary>
        /// The copy grid's first child control is used as a DataGridView for cell access.
        /// </summary>
        private static DataGridView CopyGrid(frmSetCopy copy) { return (DataGridView)Ui.Get<GridControl>(copy, "gcMR").Controls[0]; }

        private static int CopyRow(frmSetCopy copy, string name)
        {
            DataTable rows = (DataTable)Ui.Get<GridControl>(copy, "gcMR").DataSource;
            // Returns the row's index in the bound DataTable, which is used as the grid row index;
            // indexing [0] throws if no row has that name.
            return rows.Rows.IndexOf(rows.Select("COPY_NAME = '" + name + "'")[0]);
        }

        private static string CopyState(frmSetCopy copy, string name)
        {
            DataRow row = ((DataTable)Ui.Get<GridControl>(copy, "gcMR").DataSource).Select("COPY_NAME = '" + name + "'")[0];
            // "time" only marks that SET_TIME is set, since its value changes from run to run.
            return row["COPY_FLAG"] + "|" + row["COPY_MAN"] + "|" + (row["SET_TIME"] is DBNull ? "" : "time");
        }

        /// <summary>The user presses Space on the row's 复印标记 cell.</summary>
        private static void Tick(frmSetCopy copy, string name)
        {
            Quiet(() =>
            {
                DataGridView grid = CopyGrid(copy);
                grid.CurrentCell = grid["COPY_FLAG", CopyRow(copy, name)];
                // OnKeyDown is protected, so it is reached by reflection; Invoke runs the grid's
                // own override, and the test expects Space to flip the flag of the current cell.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new KeyEventArgs(Keys.Space) });
            });
        }

        [Fact]
        public void V14_SC1_OpensTheCopyFlagsOfTheVisitUnticked()
        {
            frmSetCopy copy = OpenCopy();
            Assert.NotNull(copy);
            Assert.False(copy.Modal);
            // The copy window carries the viewer's patient and visit.
            Assert.Equal("V5_1|1", copy.strPATIENT_ID + "|" + copy.strVISIT_ID);
            // Both entries start with flag 0, no operator and no time.
            Assert.Equal("0||", CopyState(copy, "V5复印甲"));
            Assert.Equal("0||", CopyState(copy, "V5复印乙"));
            // The flag cell's formatted value is a CheckState.
            Assert.Equal(CheckState.Unchecked, CopyGrid(copy)["COPY_FLAG", CopyRow(copy, "V5复印甲")].FormattedValue);
        }

        [Fact]
        public void SC2_TickingStampsTheOperatorAndUntickingClears()
        {
            frmSetCopy copy = OpenCopy();
            Tick(copy, "V5复印甲");
            // Ticking stamps the operator and a time on that row only; ticking it again clears
            // both.
            Assert.Equal("1|编码员五|time", CopyState(copy, "V5复印甲"));
            Assert.Equal("0||", CopyState(copy, "V5复印乙"));
            Tick(copy, "V5复印甲");
            Assert.Equal("0||", CopyState(copy, "V5复印甲"));
        }

        [Fact]
        public void SC3_SelectsAllAndClearsAll()
        {
            frmSetCopy copy = OpenCopy();
            DevExpress.XtraEditors.RadioGroup check = Ui.Get<DevExpress.XtraEditors.RadioGroup>(copy, "rgCheck");
            // Index 0 ticks every row and index 1 clears them.
            Quiet(() => check.SelectedIndex = 0);
            Assert.Equal("1|编码员五|time", CopyState(copy, "V5复印甲"));
            Assert.Equal("1|编码员五|time", CopyState(copy, "V5复印乙"));
            Quiet(() => check.SelectedIndex = 1);
            Assert.Equal("0||", CopyState(copy, "V5复印甲"));
        }

        [Fact]
        public void SC4_SavesTheTickedPartsUnderOneSetId()
        {
            // A row for another patient with set_id 90000 makes max(set_id) non-null, so next is
            // predictable and at least 90001.
            Sql("insert into emr_mr_copy (mr_class, copy_name, copy_flag, set_time, patient_id, visit_id, copy_man, set_id) values"
                + " ('V5_B', 'V5复印乙', 1, localtimestamp, 'V5_9', 1, '旧', 90000)");
            int next = Convert.ToInt32(One("select max(set_id) + 1 from emr_mr_copy"));
            frmSetCopy copy = OpenCopy();
            Tick(copy, "V5复印甲");
            Assert.Equal(new[] { "|保存成功!" }, Ui.Answer(() => Ui.Get<ToolStripButton>(copy, "tsbSave").PerformClick(), DialogResult.OK).ToArray());
            Assert.True(copy.IsDisposed);
            // Only the ticked entry is saved, under set id next.
            Assert.Equal("V5_A|V5复印甲|1|编码员五|" + next, One("select string_agg(mr_class || '|' || copy_name || '|' || copy_flag || '|' || copy_man || '|' || set_id, ',')"
                + " from emr_mr_copy where patient_id = 'V5_1'"));
            // V5_1's V5_A file becomes photocopied, while V5_B stays 0.
            Assert.Equal("V5_A:1,V5_B:0", One("select string_agg(mr_class || ':' || photocopy, ',' order by mr_class) from mr_file_index where patient_id = 'V5_1'"));
        }

        [Fact]
        public void SC5_ExitClosesWithoutSaving()
        {
            frmSetCopy copy = OpenCopy();
            Tick(copy, "V5复印甲");
            // Exit disposes the window, and the ticked flag is never written.
            Quiet(() => Ui.Get<ToolStripButton>(copy, "tsbExit").PerformClick());
            Assert.True(copy.IsDisposed);
            Assert.Equal(0, Count("select count(*) from emr_mr_copy where patient_id = 'V5_1'"));
        }
    }
}
