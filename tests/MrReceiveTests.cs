/*
 * Tests the paper-record sign-in window, which takes a case number, offers the discharged visits
 * not yet signed in through the visit chooser, and writes the sign-in to the chosen visit and its
 * online record. The constructor clears rows under the I6_ prefix, the test user and every switch
 * in Settings, calls Ui.Login, and seeds three patients, their visits and one HIS visit row.
 * Dispose disposes every sign-in and chooser window still open, resets the hospital name and
 * clears again. Each test turns on only the switches it needs through Setting. Assertions then
 * read the local database and, for write-back, the HIS database through the HISConnect connection.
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
    /// 纸张病案签收 (frmMrReceive, R1, R2, R4) as the main window opens it, with the visit chooser frmSelectPat in mode 1 (SP1).
    /// Case number I6001 (I6_1): visit 1 signed in, visits 2 and 3 discharged 2 and 1 days ago and not signed in (visit 3 was
    /// first received before). I6002 (I6_2): in another department. I6003 (I6_3): an uncoded outpatient diagnosis.
    /// R3 (Enter in the date or deliverer field sends Tab with SendKeys) is not tested: SendKeys moves no focus under Xvfb.
    /// </summary>
    public class MrReceiveTests : IDisposable
    {
        /// <summary>
        /// Every switch a test here turns on must be listed, or its goal_setting_table row survives
        /// Cleanup and changes the behaviour of later tests.
        /// </summary>
        private static readonly string[] Settings = { "MRCATALOGWS_txtReturner", "20101215G002", "20100728G001", "20101115G002", "20101125G001" };

        private Form form;

        public MrReceiveTests()
        {
            Cleanup();
            Ui.Login("I6_U", "签收用户");
            Sql("insert into pat_master_index (patient_id, inp_no, name) values ('I6_1', 'I6001', 'I6签收甲'), ('I6_2', 'I6002', 'I6签收乙'), ('I6_3', 'I6003', 'I6签收丙')");
            // Visit 1 is signed in already, so the chooser is expected to offer only visits 3 and
            // 2; visit 3 already has a first-receive time, which the first-receive test expects to
            // be kept.
            Sql("insert into pat_visit (patient_id, visit_id, dept_admission_to, admission_date_time, discharge_date_time, mr_back_date_time, pager_mr_firstreceive_time) values"
                + " ('I6_1', 1, 'I6D1', current_date - 30, current_date - 20, current_date - 19, current_date - 19),"
                + " ('I6_1', 2, 'I6D1', current_date - 10, current_date - 2 + time '10:00', null, null),"
                + " ('I6_1', 3, 'I6D1', current_date - 5, current_date - 1 + time '10:00', null, current_date - 1 + time '12:00'),"
                + " ('I6_2', 1, 'I6D2', current_date - 10, current_date - 2, null, null),"
                + " ('I6_3', 1, 'I6D1', current_date - 10, current_date - 2, null, null)");
            // An outpatient ('A') diagnosis with no diagnostic_category row gives I6003 an uncoded
            // diagnosis for the coding check.
            Sql("insert into diagnosis (patient_id, visit_id, diagnosis_type, diagnosis_no, diagnosis_desc) values ('I6_3', 1, 'A', 1, 'I6门诊诊断')");
            Sql("insert into mr_on_line (patient_id, visit_id, request_doctor_id, bed_label, bed_no) values ('I6_1', 2, 'I6DOC', '6床', 6)");
            Sql("insert into mr_index (patient_id, visit_id, mr_status) values ('I6_1', 2, 'O')");
            // Gives I6_1 visit 2 a HIS row, which the write-back test reads after sign-in.
            His("insert into pat_visit (patient_id, visit_id, admission_date_time) values ('I6_1', 2, current_date - 10)");
        }

        public void Dispose()
        {
            Ui.Run(() =>
            {
                // The matching forms are copied to a list first, because disposing a form while
                // enumerating Application.OpenForms would change the collection under the
                // enumerator.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f is frmMrReceive || f is frmSelectPat).ToList())
                    open.Dispose();
            });
            // The hospital name is static state that the write-back test sets; clearing it keeps
            // it from carrying into other tests.
            EmrSysPubVar.setHospitalName("");
            Cleanup();
        }

        private static void Cleanup()
        {
            foreach (string table in new[] { "pat_visit", "pat_master_index", "diagnosis", "mr_on_line", "mr_on_line_commit", "mr_index" })
                Sql("delete from " + table + " where patient_id like 'I6\\_%'");
            foreach (string table in new[] { "pat_visit", "diagnosis", "diagnostic_category" })
                His("delete from " + table + " where patient_id like 'I6\\_%'");
            // The department test adds a role row and a department row for I6_U; removing them
            // keeps the user unrestricted in the next test.
            Sql("delete from user_dept where user_id = 'I6_U'");
            Sql("delete from users_vs_app_special_role where user_id = 'I6_U'");
            Sql("delete from users where user_id = 'I6_U'");
            foreach (string setting in Settings)
                Sql("delete from goal_setting_table where settingid = '" + setting + "'");
        }

        private static void Sql(string sql) { DALUse.ExecuteSql(sql); }

        private static void His(string sql) { DALUseSpecial.ExecuteSql(sql, "HISConnect"); }

        private static int Count(string sql) { return DALUse.GetCount(sql); }

        /// <summary>Turns a switch on (its GOAL_SETTING_TABLE row holds "1"); a switch read by its name gets that name.</summary>
        private static void Setting(string id, string name = null)
        {
            // Upserts on settingid, so a second call or a leftover row still ends with the value
            // '1'; without a name, settingname is stored as NULL.
            DALUse.ExecuteSql("insert into goal_setting_table (settingid, settingname, settingmodule, settingvalue) values (@id, @name, 'MRCATALOGWS', '1')"
                + " on conflict (settingid) do update set settingname = @name, settingmodule = 'MRCATALOGWS', settingvalue = '1'",
                new Npgsql.NpgsqlParameter("id", id), new Npgsql.NpgsqlParameter("name", (object)name ?? DBNull.Value));
        }

        /// <summary>Opens the window as the main window does (new, then shown); its load opens no dialog.</summary>
        private void Open()
        {
            // Opening the window must raise no message at all.
            Assert.Empty(Ui.Answer(() => { form = new frmMrReceive(); form.Show(); }));
        }

        private TextBox Box(string name) { return Ui.Get<TextBox>(form, name); }

        /// <summary>
        /// The sign-in date picker; the refusal test moves it back to check the date rule.
        /// </summary>
        private DateTimePicker Date { get { return Ui.Get<DateTimePicker>(form, "dateTimePicker1"); } }

        /// <summary>Types the case number and clicks 签收; each dialog it opens goes to the next handler.</summary>
        private List<string> Sign(string inpNo, params Action<Form>[] handlers)
        {
            return Ui.Handle(() =>
            {
                Box("txtInpNo").Text = inpNo;
                Ui.Get<Button>(form, "btnSign").PerformClick();
            }, handlers);
        }

        [Fact]
        public void R1_OpensWithTodayTheOperatorAndTheDelivererTheSettingGives()
        {
            Open();
            Assert.Equal("纸张病案签收", form.Text);
            DateTime now = EmrSysPubFunction.getServerNow();
            Assert.Equal(now.Date, Date.Value.Date);
            // MaxDate is expected to be the server time at load, so it lies within the minute
            // before this check.
            Assert.True(Date.MaxDate <= now && Date.MaxDate > now.AddMinutes(-1));
            Assert.Equal("签收用户", Box("txtOperator").Text);
            // With no switch row, the deliverer box starts empty.
            Assert.Equal("", Box("txtReturner").Text);
            Ui.Run(() => form.Close());

            // With this switch on, reopening is expected to prefill the deliverer with 复印室; the
            // first window is closed before it so only one is open.
            Setting("MRCATALOGWS_txtReturner", "MRCATALOGWS_txtReturner");
            Open();
            Assert.Equal("复印室", Box("txtReturner").Text);
        }

        [Fact]
        public void R2_SP1_SignsInTheChosenVisitByItsCaseNumber()
        {
            Open();
            Ui.Run(() => Box("txtReturner").Text = "护士乙");
            List<string> listed = new List<string>();
            // Enter in the number box signs in, as the button does.
            Assert.Equal(new[] { "选择住院次|" }, Ui.Handle(() =>
            {
                Box("txtInpNo").Text = "I6001";
                Ui.Call(form, "txtInpNo_KeyDown", Box("txtInpNo"), new KeyEventArgs(Keys.Enter));
            }, Dialogs.Pick(listed, 2)).ToArray());
            // The chooser is expected to list visit 3 before visit 2 (visit 1 is signed in), and
            // the handler picks visit 2.
            Assert.Equal(new[] { "I6_1|3", "I6_1|2" }, listed.ToArray());
            Assert.Equal("", Box("txtInpNo").Text);
            // Visit 2 was discharged at 10:00 two days ago, so a sign-in dated today has offset 2.
            // mr_back_date_time equals current_date, so only the picked date is stored, while
            // paper_mr_receive_oper_date holds the moment of the operation. Neither first-receive
            // nor archive switch is on, so both dates stay null; the doctor and bed come from
            // mr_on_line.
            Assert.Equal(1, Count("select count(*) from pat_visit where patient_id = 'I6_1' and visit_id = 2 and mr_doctor_part_status = 3 and mr_nurse_part_status = 3"
                + " and mr_back_man = '签收用户' and mr_back_date_time = current_date and paper_mr_receive_oper_date > localtimestamp - interval '1 minute'"
                + " and paper_mr_returner = '护士乙' and paper_mr_offset_days = 2 and pager_mr_firstreceive_time is null and paper_mr_receive_date is null"
                + " and request_doctor_id = 'I6DOC' and bed_label = '6床' and bed_no = 6"));
            Assert.Equal(0, Count("select count(*) from mr_on_line where patient_id = 'I6_1'"));
            Assert.Equal(1, Count("select count(*) from mr_on_line_commit where patient_id = 'I6_1' and visit_id = 2"));
            Assert.Equal("C", DALUse.GetSingle("select mr_status from mr_index where patient_id = 'I6_1'"));
            // Without the close switch, the window stays open after a sign-in.
            Assert.True(form.Visible);

            // F9 signs in too; only visit 3 is left to choose.
            Assert.Equal(new[] { "选择住院次|" }, Ui.Handle(() =>
            {
                Box("txtInpNo").Text = "I6001";
                Ui.Call(form, "txtInpNo_KeyDown", Box("txtInpNo"), new KeyEventArgs(Keys.F9));
            }, Dialogs.Pick(listed, 3)).ToArray());
            // Visit 2 is now signed in, so only visit 3 is offered; it was discharged at 10:00 the
            // day before, giving offset 1.
            Assert.Equal(new[] { "I6_1|3" }, listed.ToArray());
            Assert.Equal(1, Count("select count(*) from pat_visit where patient_id = 'I6_1' and visit_id = 3 and mr_back_date_time = current_date and paper_mr_offset_days = 1"));
        }

        [Fact]
        public void R2_RefusesWhatItCannotSignIn()
        {
            Open();
            // A case number of only a space is refused as empty.
            Assert.Equal(new[] { "|病案号不能为空,请填写病案号,再签收!" }, Sign(" ", Dialogs.OK).ToArray());
            // I6999 matches no patient and gets the shared "signed in already or not existing"
            // message.
            Assert.Equal(new[] { "|住院号为:I6999该病人已签收,或者不存在!" }, Sign("I6999", Dialogs.OK).ToArray());
            // Cancelling the chooser raises a 没有选择入院次 message, and the number box is cleared.
            Assert.Equal(new[] { "选择住院次|", "|没有选择入院次！" }, Sign("I6001", Dialogs.Cancel, Dialogs.OK).ToArray());
            Assert.Equal("", Box("txtInpNo").Text);

            List<string> listed = new List<string>();
            // Three days back puts the sign-in date before visit 2's discharge (two days ago at
            // 10:00), which is refused. The picker is then set back to MaxDate, the time of
            // loading.
            Ui.Run(() => Date.Value = Date.Value.AddDays(-3));
            Assert.Equal(new[] { "选择住院次|", "|签收日期不能小于出院日期，不能完成接收!" }, Sign("I6001", Dialogs.Pick(listed, 2), Dialogs.OK).ToArray());
            Ui.Run(() => Date.Value = Date.MaxDate);

            // With this switch on, the uncoded outpatient diagnosis of I6003 blocks its sign-in.
            Setting("20101215G002");
            Assert.Equal(new[] { "选择住院次|", "|首页诊断名为'I6门诊诊断'的编码为空，请编码，签收失败!" }, Sign("I6003", Dialogs.Pick(listed, 1), Dialogs.OK).ToArray());

            // A department-restricted user finds only the visits of the own departments.
            Sql("insert into users_vs_app_special_role (user_id, app_special_role_id) values ('I6_U', 'MRCATALOG_DEPT')");
            // With the MRCATALOG_DEPT role and only department I6D1, I6002's visit in I6D2 is not
            // found, so the not-found message appears.
            Sql("insert into user_dept (user_id, user_dept) values ('I6_U', 'I6D1')");
            Assert.Equal(new[] { "|住院号为:I6002该病人已签收,或者不存在!" }, Sign("I6002", Dialogs.OK).ToArray());
            // No refused attempt signed anything in; visit 1's sign-in, nineteen days ago, lies
            // outside this two-day window.
            Assert.Equal(0, Count("select count(*) from pat_visit where patient_id like 'I6\\_%' and mr_back_date_time >= current_date - 2"));
        }

        [Fact]
        public void R2_StampsTheFirstReceiveOnceWhereTheSettingSays()
        {
            // With this switch on, the sign-in is also expected to stamp the first receive where
            // none exists yet.
            Setting("20100728G001");
            Open();
            List<string> listed = new List<string>();
            Sign("I6001", Dialogs.Pick(listed, 2));
            Sign("I6001", Dialogs.Pick(listed, 3));
            // Visit 2 had no first-receive time, so it gets today and a first offset of 2.
            Assert.Equal(1, Count("select count(*) from pat_visit where patient_id = 'I6_1' and visit_id = 2 and pager_mr_firstreceive_time = current_date"
                + " and paper_mr_firstoffset_days = 2 and mr_back_date_time = current_date"));
            // Visit 3 keeps its stamp from 12:00 the day before and gets no first offset, while
            // its sign-in date is still today.
            Assert.Equal(1, Count("select count(*) from pat_visit where patient_id = 'I6_1' and visit_id = 3 and pager_mr_firstreceive_time = current_date - 1 + time '12:00'"
                + " and paper_mr_firstoffset_days is null and mr_back_date_time = current_date"));
        }

        [Fact]
        public void R2_ArchivesAndWritesBackAtSignInThenClosesWhereTheSettingsSay()
        {
            // With both switches on and a hospital name set, the sign-in is expected to archive
            // the visit, report 写回成功, write back to HIS and close the window.
            Setting("20101115G002");
            Setting("20101125G001");
            EmrSysPubVar.setHospitalName("样本院区乙");
            Open();
            List<string> listed = new List<string>();
            Assert.Equal(new[] { "选择住院次|", "|写回成功!" }, Sign("I6001", Dialogs.Pick(listed, 2), Dialogs.OK).ToArray());
            Assert.Equal(1, Count("select count(*) from pat_visit where patient_id = 'I6_1' and visit_id = 2 and mr_back_date_time = current_date"
                + " and paper_mr_receiver = '签收用户' and paper_mr_receive_date > localtimestamp - interval '1 minute'"));
            // Both the receiver and the sign-in man in the HIS row are expected to be the
            // operator.
            Assert.Equal("签收用户|签收用户", DALUseSpecial.GetSingle("select paper_mr_receiver || '|' || mr_back_man from pat_visit where patient_id = 'I6_1' and visit_id = 2", "HISConnect"));
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void R4_CancelCloses()
        {
            Open();
            // Cancel closes and disposes the window without any message.
            Assert.Empty(Ui.Answer(() => Ui.Get<Button>(form, "btnCancel").PerformClick()));
            Assert.True(form.IsDisposed);
        }
    }
}
