using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ELBEREX.EmrSysCom;
using ELBEREX.EmrSysDAL;
using ELBEREX.MRCATALOGWS;
using Npgsql;
using Xunit;

namespace MRCATALOGWS.Tests
{
    /// <summary>
    /// 病历状态查询 (frmMrStatus, ST1-ST6) as the main window opens it, with the visit chooser frmSelectPat in mode 0 (SP1).
    /// I6_1: one discharged visit, signed in and catalogued, in the user's department I6D1. I6_2: discharged visits 1, 2 (signed in
    /// twice) in I6D2 and 4 in I6D1, and visit 3 still in hospital. I6_3: in hospital only, department I6D2.
    /// </summary>
    public class StatusQueryTests : IDisposable
    {
        private static readonly string[] Settings = { "20100316W001", "20100506W001", "20100709W001", "20101129G001", "20100915G001" };

        private Form form;

        public StatusQueryTests()
        {
            Cleanup();
            Ui.Login("I6_U", "状态用户");
            Sql("insert into pat_master_index (patient_id, inp_no, name, name_phonetic) values ('I6_1', 'I6001', 'I6状态甲', 'I6ZTJ'),"
                + " ('I6_2', 'I6002', 'I6状态乙', 'I6ZTY'), ('I6_3', 'I6003', 'I6状态丙', 'I6ZTB')");
            Sql("insert into pat_visit (patient_id, visit_id, dept_admission_to, admission_date_time, discharge_date_time, mr_doctor_part_status,"
                + " mr_nurse_part_status, mr_back_date_time, mr_back_man, paper_mr_returner, cataloger, catalog_date, doctor_of_control_quality,"
                + " mr_back_date_time1, mr_back_man1) values"
                + " ('I6_1', 1, 'I6D1', '2024-03-01 08:00', '2024-03-05 10:00', 3, 1, '2024-03-06 09:30', '签收员', '护士甲', '编码员', '2024-03-07 11:00', '质控医', null, null),"
                + " ('I6_2', 1, 'I6D2', '2024-01-01 08:00', '2024-01-05 10:00', 0, 2, null, null, null, null, null, null, null, null),"
                + " ('I6_2', 2, 'I6D2', '2024-02-01 08:00', '2024-02-05 10:00', 3, 3, '2024-02-06 09:00', '签收员', null, null, null, null, '2024-02-08 15:00', '二签人'),"
                + " ('I6_2', 3, 'I6D2', '2024-04-01 08:00', null, 0, 0, null, null, null, null, null, null, null, null),"
                + " ('I6_2', 4, 'I6D1', '2024-05-01 08:00', '2024-05-05 10:00', 1, 1, null, null, null, null, null, null, null, null),"
                + " ('I6_3', 1, 'I6D2', '2024-04-01 08:00', null, 1, 1, null, null, null, null, null, null, null, null)");
        }

        public void Dispose()
        {
            Ui.Run(() =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f is frmMrStatus || f is frmSelectPat || f is frmCatalogEMRView).ToList())
                    open.Dispose();
            });
            Cleanup();
        }

        private static void Cleanup()
        {
            foreach (string table in new[] { "pat_visit", "pat_master_index", "mr_cancel_log", "mr_on_line", "mr_on_line_commit" })
                Sql("delete from " + table + " where patient_id like 'I6\\_%'");
            Sql("delete from user_dept where user_id = 'I6_U'");
            Sql("delete from users_vs_app_special_role where user_id = 'I6_U'");
            Sql("delete from users where user_id = 'I6_U'");
            foreach (string setting in Settings)
                Sql("delete from goal_setting_table where settingid = '" + setting + "'");
        }

        private static void Sql(string sql) { DALUse.ExecuteSql(sql); }

        private static int Count(string sql) { return DALUse.GetCount(sql); }

        /// <summary>Turns a switch on: its GOAL_SETTING_TABLE row, under the module the form reads it with.</summary>
        private static void Setting(string id, string module, string value = "1")
        {
            DALUse.ExecuteSql("insert into goal_setting_table (settingid, settingmodule, settingvalue) values (@id, @module, @value)"
                + " on conflict (settingid) do update set settingmodule = @module, settingvalue = @value",
                new NpgsqlParameter("id", id), new NpgsqlParameter("module", module), new NpgsqlParameter("value", value));
        }

        /// <summary>Opens the window as the main window does (new, then shown); its load opens no dialog.</summary>
        private void Open()
        {
            Assert.Empty(Ui.Answer(() => { form = new frmMrStatus(); form.Show(); }));
        }

        private string Text(string box) { return Ui.Get<TextBox>(form, box).Text; }

        private bool Shows(string control) { return Ui.Get<Control>(form, control).Visible; }

        private List<string> Click(string button, params DialogResult[] answers)
        {
            return Ui.Answer(() => Ui.Get<Button>(form, button).PerformClick(), answers);
        }

        /// <summary>Picks the search kind, types the text and clicks 查询(&amp;Q); each dialog it opens goes to the next handler.</summary>
        private List<string> Query(string kind, string text, params Action<Form>[] handlers)
        {
            return Ui.Handle(() =>
            {
                Ui.Get<RadioButton>(form, kind).Checked = true;
                Ui.Get<TextBox>(form, "txtINP_NO").Text = text;
                Ui.Get<Button>(form, "btnQuery").PerformClick();
            }, handlers);
        }

        /// <summary>What the status fields show: name, case no., ID, visit, doctor/nurse status, signed/catalogued/archived, QC, people.</summary>
        private string Status()
        {
            return string.Join("|", new[] { "txtName", "txtInpNo", "txtPatId", "txtVisitId", "txtMR_DOCTOR_PART_STATUS", "txtMR_NURSE_PART_STATUS",
                "txtReceive", "txtCatalog", "txtGuiDang", "txtMRQC", "txtMR_BACK_MAN", "txtCATALOGER" }.Select(Text));
        }

        [Fact]
        public void ST1_ST6_OpensWithTheFieldsItsSettingsShowAndExitCloses()
        {
            Open();
            Assert.Equal("病历状态查询", form.Text);
            Assert.True(Ui.Get<RadioButton>(form, "rbtnINP").Checked);
            Assert.False(Shows("btnCancelReceive") || Shows("btnSign") || Shows("txtINP_NO_ALIAS") || Shows("txtMR_BACK_MAN1"));
            Assert.Empty(Click("btnExit"));
            Assert.True(form.IsDisposed);

            Setting("20100316W001", "MRCATALOG");
            Setting("20100506W001", "MRCATALOG");
            Setting("20100709W001", "MRCATALOGWS");
            Open();
            Assert.True(Shows("btnCancelReceive") && Shows("btnSign") && Shows("txtINP_NO_ALIAS") && Shows("txtMR_BACK_MAN1") && Shows("txtMR_BACK_DATE_TIME1"));
            // Every field shows whole, none over another.
            List<Control> shown = form.Controls.Cast<Control>().Where(c => c.Visible && !(c is GroupBox)).ToList();
            Assert.All(shown, c => Assert.True(c.Right <= form.ClientSize.Width && c.Bottom <= form.ClientSize.Height, c.Name));
            Assert.DoesNotContain(shown, c => shown.Any(o => o != c && o.Bounds.IntersectsWith(c.Bounds)));
            Assert.True(Ui.Get<RadioButton>(form, "rbtnId").Checked);
        }

        [Fact]
        public void ST2_FindsTheDischargedVisitByEachKeyWithinTheUsersDepartments()
        {
            Open();
            string found = "I6状态甲|I6001|I6_1|1|提交|完成|已签收|已编目|未归档|是|签收员|编码员";
            Assert.Empty(Query("rbtnId", "I6_1"));
            Assert.Equal(found, Status());
            Assert.Equal(new DateTime(2024, 3, 6, 9, 30, 0), Convert.ToDateTime(Text("txtMR_BACK_DATE_TIME")));
            Assert.Equal(new DateTime(2024, 3, 7, 11, 0, 0), Convert.ToDateTime(Text("txtCATALOG_DATE")));
            Assert.Empty(Query("rbtnName", "I6状态甲"));
            Assert.Equal(found, Status());
            Assert.Empty(Query("rbtnINP", "I6001"));
            Assert.Equal(found, Status());
            // Pinyin, typed in lower case, with Enter.
            Assert.Empty(Ui.Answer(() =>
            {
                Ui.Get<RadioButton>(form, "rbtnNamePhonetic").Checked = true;
                TextBox box = Ui.Get<TextBox>(form, "txtINP_NO");
                box.Text = "i6ztj";
                Ui.Call(form, "txtINP_NO_KeyDown", box, new KeyEventArgs(Keys.Enter));
            }));
            Assert.Equal(found, Status());

            // Still in hospital: found only with 20101129G001.
            Assert.Equal(new[] { "|未查出该患者，请重新确认查询！" }, Query("rbtnId", "I6_3", Dialogs.OK).ToArray());
            Setting("20101129G001", "MRCATALOGWS");
            Assert.Empty(Query("rbtnId", "I6_3"));
            Assert.Equal("I6状态丙|I6003|I6_3|1|完成|完成|未签收|未编目|未归档|否||", Status());

            // A department-restricted user finds only visits admitted to the own departments.
            Sql("insert into users_vs_app_special_role (user_id, app_special_role_id) values ('I6_U', 'MRCATALOG_DEPT')");
            Sql("insert into user_dept (user_id, user_dept) values ('I6_U', 'I6D1')");
            Assert.Equal(new[] { "|未查出该患者，请重新确认查询！" }, Query("rbtnId", "I6_3", Dialogs.OK).ToArray());
            Assert.Empty(Query("rbtnId", "I6_1"));
            Assert.Equal(found, Status());
        }

        [Fact]
        public void ST2_AVisitWithoutPartStatusesShowsNoneAfterAnotherPatient()
        {
            Sql("insert into pat_master_index (patient_id, inp_no, name) values ('I6_4', 'I6004', 'I6状态丁')");
            Sql("insert into pat_visit (patient_id, visit_id, dept_admission_to, admission_date_time, discharge_date_time) values"
                + " ('I6_4', 1, 'I6D1', '2024-03-01 08:00', '2024-03-05 10:00')");
            Open();
            Assert.Empty(Query("rbtnId", "I6_1"));
            Assert.Empty(Query("rbtnId", "I6_4"));
            Assert.Equal("I6状态丁|I6004|I6_4|1|||未签收|未编目|未归档|否||", Status());
        }

        [Fact]
        public void ST2_SP1_SeveralVisitsAreChosenInTheVisitChooser()
        {
            Setting("20100709W001", "MRCATALOGWS");
            Open();
            List<string> listed = new List<string>();
            Assert.Equal(new[] { "选择住院次|" }, Query("rbtnINP", "I6002", Dialogs.Pick(listed, 2)).ToArray());
            Assert.Equal(new[] { "I6_2|4", "I6_2|2", "I6_2|1" }, listed.ToArray());
            Assert.Equal("I6状态乙|I6002|I6_2|2|提交|提交|已签收|未编目|未归档|否|签收员|", Status());
            Assert.Equal("二签人", Text("txtMR_BACK_MAN1"));
            Assert.Equal(new DateTime(2024, 2, 8, 15, 0, 0), Convert.ToDateTime(Text("txtMR_BACK_DATE_TIME1")));

            Assert.Equal(new[] { "选择住院次|" }, Query("rbtnName", "I6状态乙", Dialogs.Pick(listed, 1)).ToArray());
            Assert.Equal("I6状态乙|I6002|I6_2|1|书写|质控|未签收|未编目|未归档|否||", Status());

            Assert.Equal(new[] { "选择住院次|", "|多次入院需选择住院次，请重新查询!" }, Query("rbtnId", "I6_2", Dialogs.Cancel, Dialogs.OK).ToArray());

            // A department-restricted user chooses among the visits of the own departments only.
            Sql("insert into users_vs_app_special_role (user_id, app_special_role_id) values ('I6_U', 'MRCATALOG_DEPT')");
            Sql("insert into user_dept (user_id, user_dept) values ('I6_U', 'I6D2')");
            Assert.Equal(new[] { "选择住院次|" }, Query("rbtnINP", "I6002", Dialogs.Pick(listed, 1)).ToArray());
            Assert.Equal(new[] { "I6_2|2", "I6_2|1" }, listed.ToArray());
        }

        [Fact]
        public void ST3_OpensTheFoundVisitInTheViewerThenCloses()
        {
            Open();
            Assert.Equal(new[] { "|未查询出该病历,请重新确认查询！" }, Click("btnOpen", DialogResult.OK).ToArray());
            Query("rbtnId", "I6_1");
            string patient = null;
            Assert.Equal(new[] { "I6状态甲 - 病案归档评分归档|" }, Ui.Handle(() => Ui.Get<Button>(form, "btnOpen").PerformClick(),
                Dialogs.Guard(viewer => { patient = EmrSysPubVar.getCurPatientID() + "/" + EmrSysPubVar.getCurPatientVisitID(); viewer.Close(); })).ToArray());
            Assert.Equal("I6_1/1", patient);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void ST4_CancelsTheSignIn()
        {
            Setting("20100316W001", "MRCATALOG");
            Open();
            Assert.Equal(new[] { "|未查询出该病历,请重新确认查询！" }, Click("btnCancelReceive", DialogResult.OK).ToArray());
            Query("rbtnId", "I6_1");
            Assert.Equal(new[] { "提示：|确实要取消该患者的病历签收？" }, Click("btnCancelReceive", DialogResult.Cancel).ToArray());
            Assert.Equal(1, Count("select count(*) from pat_visit where patient_id = 'I6_1' and mr_back_date_time is not null"));
            Assert.Equal(new[] { "提示：|确实要取消该患者的病历签收？", "|取消成功！" }, Click("btnCancelReceive", DialogResult.OK, DialogResult.OK).ToArray());
            Assert.Equal(1, Count("select count(*) from pat_visit where patient_id = 'I6_1' and mr_back_date_time is null and mr_back_man is null"
                + " and mr_doctor_part_status = 3 and paper_mr_returner = '护士甲' and catalog_date is not null"));
            Assert.Equal(0, Count("select count(*) from mr_cancel_log where patient_id like 'I6\\_%'"));
        }

        [Fact]
        public void ST4_CancelsTheSignInWithItsLogWhereTheSettingSays()
        {
            Setting("20100316W001", "MRCATALOG");
            Setting("20100915G001", "MRCATALOGWS");
            Sql("insert into mr_on_line_commit (patient_id, visit_id, request_doctor_id, bed_no) values ('I6_1', 1, 'I6DOC', 6)");
            Open();
            Query("rbtnId", "I6_1");
            Assert.Equal(new[] { "提示：|确实要取消该患者的病历签收？", "|取消成功！" }, Click("btnCancelReceive", DialogResult.OK, DialogResult.OK).ToArray());
            Assert.Equal(1, Count("select count(*) from pat_visit where patient_id = 'I6_1' and mr_back_date_time is null and mr_back_man is null"
                + " and mr_doctor_part_status = 2 and mr_nurse_part_status = 2 and paper_mr_returner is null and catalog_date is not null"));
            Assert.Equal(1, Count("select count(*) from mr_cancel_log where patient_id = 'I6_1' and visit_id = 1 and cancel_operator = '状态用户'"
                + " and cancel_date > localtimestamp - interval '1 minute' and mr_back_date_time = '2024-03-06 09:30' and mr_back_man = '签收员'"
                + " and paper_mr_returner = '护士甲' and catalog_date = '2024-03-07 11:00' and cataloger = '编码员'"
                + " and paper_mr_receiver is null and paper_mr_receive_date is null"));
            Assert.Equal(1, Count("select count(*) from mr_on_line where patient_id = 'I6_1' and request_doctor_id = 'I6DOC' and bed_no = 6"));
            Assert.Equal(0, Count("select count(*) from mr_on_line_commit where patient_id = 'I6_1'"));

            Assert.Equal(new[] { "|该病人还未签收!" }, Click("btnCancelReceive", DialogResult.OK).ToArray());
            Assert.Equal(1, Count("select count(*) from mr_cancel_log where patient_id = 'I6_1'"));
        }

        [Fact]
        public void ST5_TagsTheAlternateCaseNumber()
        {
            Setting("20100506W001", "MRCATALOG");
            Open();
            Query("rbtnId", "I6_1");
            Assert.Equal(new[] { "|标记病案号不能为空！" }, Click("btnSign", DialogResult.OK).ToArray());
            Ui.Run(() => Ui.Get<TextBox>(form, "txtINP_NO_ALIAS").Text = "I6A01");
            Assert.Equal(new[] { "|标记成功！" }, Click("btnSign", DialogResult.OK).ToArray());
            Assert.Equal("I6A01", DALUse.GetSingle("select inp_no_alias from pat_visit where patient_id = 'I6_1'"));
            Ui.Run(() => Ui.Get<TextBox>(form, "txtINP_NO_ALIAS").Text = "");
            Query("rbtnId", "I6_1");
            Assert.Equal("I6A01", Text("txtINP_NO_ALIAS"));
        }
    }

    /// <summary>Dialog handlers of this tests. A handler that fails still closes its dialog, so that no test waits on it.</summary>
    internal static class Dialogs
    {
        public static readonly Action<Form> OK = f => f.DialogResult = DialogResult.OK;
        public static readonly Action<Form> Cancel = f => f.DialogResult = DialogResult.Cancel;
        public static readonly Action<Form> Yes = f => f.DialogResult = DialogResult.Yes;
        public static readonly Action<Form> No = f => f.DialogResult = DialogResult.No;

        public static Action<Form> Guard(Action<Form> handler)
        {
            return f =>
            {
                try { handler(f); }
                finally { if (!f.IsDisposed && f.Visible && f.DialogResult == DialogResult.None) f.DialogResult = DialogResult.Cancel; }
            };
        }

        /// <summary>frmSelectPat: lists its rows ("patient|visit") into <paramref name="listed"/>, picks the visit and presses 确定.</summary>
        public static Action<Form> Pick(List<string> listed, int visit)
        {
            return Guard(f =>
            {
                DataGridView grid = Ui.Get<DataGridView>(f, "dgvPatient");
                Assert.Equal("病人ID", grid.Columns[0].HeaderText);
                listed.Clear();
                listed.AddRange(grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value));
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt32(r.Cells[1].Value) == visit).Cells[0];
                Ui.Get<Button>(f, "btnOK").PerformClick();
            });
        }
    }
}
