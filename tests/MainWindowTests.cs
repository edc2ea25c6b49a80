/*
 * Tests drive the frmMrCatalogWS window end to end against seeded rows in the main database,
 * reached through DALUse, and in the HIS database, reached through DALUseSpecial with
 * "HISConnect". The constructor removes leftover M8A rows, signs a user in and seeds departments,
 * patients, visits and diagnoses. Dispose closes the windows and deletes the rows and settings
 * again. Each test opens the window through Open or OpenMarch and sets its filters with Search,
 * Tab and Select. It then clicks items while dialog handlers answer whatever opens; those return
 * the opened captions in order, which the test compares along with grid cells, labels and row
 * counts.
 */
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
    /// The main window frmMrCatalogWS (S1, M1-M17) as LoadMrCatalogWS opens it, listing March 1991. M8A_1/2: not signed in,
    /// submitted, in 八号内科 (its visit 1 of 1990 not archived either); M8A_2: signed in, not coded, nurse part finished, in
    /// 八号外科; M8A_3: signed in, coded and archived, 八号内科; M8A_4: not signed in, not coded, doctor part at QC, 八号外科;
    /// M8A_5: left 八号内科 without a discharge date; M8A_6 shares M8A_5's case number.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// Ids of the settings rows that Setting inserted, deleted one by one in Dispose; a test
        /// that removes a row itself also drops its id here.
        /// </summary>
        private readonly List<string> settings = new List<string>();
        /// <summary>
        /// The window under test; Open disposes the previous one before creating the next, and M2
        /// assigns it from a dialog handler instead.
        /// </summary>
        private frmMrCatalogWS form;

        public MainWindowTests()
        {
            // Removes M8A rows that an earlier run may have left, so the inserts below do not meet
            // rows already present.
            Cleanup();
            // The user's name 八号编码员 is the value the tests later expect in mr_back_man,
            // paper_mr_returner and paper_mr_receiver after group sign-in and batch archive.
            Ui.Login("M8A_U", "八号编码员");
            // The input codes are what the department picker is typed with in M3 (M8ANK picks
            // 八号内科).
            Sql("insert into dept_dict (dept_code, dept_name, input_code) values ('M8AD1', '八号内科', 'M8ANK'), ('M8AD2', '八号外科', 'M8AWK')");
            // M8A_5 and M8A_6 share case number M8A005, which the duplicate check in M9 refuses;
            // M8A_6 has no visit and no birth date.
            Sql("insert into pat_master_index (patient_id, inp_no, name, sex, date_of_birth) values ('M8A_1', 'M8A001', '八甲', '男', '1950-01-01'),"
                + " ('M8A_2', 'M8A002', '八乙', '女', '1960-01-01'), ('M8A_3', 'M8A003', '八丙', '男', '1970-01-01'), ('M8A_4', 'M8A004', '八丁', '女', '1980-01-01'),"
                + " ('M8A_5', 'M8A005', '八戊', '男', '1940-01-01'), ('M8A_6', 'M8A005', '八己', '女', null)");
            // Worked numbers the tests rely on: M8A_1 visit 2 runs from 1 to 5 March, 4 days;
            // M8A_2 from 2 to 10 March, 8 days; M8A_1 visit 1 from 20 November to 1 December, 11
            // days. Birth years 1950 and 1960 give the ages 40, 41 and 31 that M5 expects.
            Sql("insert into pat_visit (patient_id, visit_id, dept_discharge_from, admission_date_time, discharge_date_time, mr_doctor_part_status,"
                + " mr_nurse_part_status, mr_back_date_time, mr_back_man, cataloger, catalog_date, paper_mr_receive_date, paper_mr_receiver) values"
                + " ('M8A_1', 1, 'M8AD1', '1990-11-20 08:00', '1990-12-01 10:00', 3, 3, null, null, null, null, null, null),"
                + " ('M8A_1', 2, 'M8AD1', '1991-03-01 08:00', '1991-03-05 10:00', 3, 3, null, null, null, null, null, null),"
                + " ('M8A_2', 1, 'M8AD2', '1991-03-02 08:00', '1991-03-10 10:00', 3, 1, '1991-03-11 09:00', '签收员', null, null, null, null),"
                + " ('M8A_3', 1, 'M8AD1', '1991-03-03 08:00', '1991-03-15 10:00', 3, 3, '1991-03-16 09:00', '签收员', '编码员', '1991-03-17 09:00', '1991-03-18 09:00', '归档员'),"
                + " ('M8A_4', 1, 'M8AD2', '1991-03-10 08:00', '1991-03-25 10:00', 2, 0, null, null, null, null, null, null),"
                + " ('M8A_5', 1, 'M8AD1', '1991-04-01 08:00', null, 1, 1, null, null, null, null, null, null)");
            // Diagnosis type '3' number 1 fills the DIAGNOSIS column; M8A_2's 八号胃炎 has no code
            // until M13 inserts one.
            Sql("insert into diagnosis (patient_id, visit_id, diagnosis_type, diagnosis_no, diagnosis_desc) values ('M8A_1', 2, '3', 1, '八号肺炎'), ('M8A_2', 1, '3', 1, '八号胃炎')");
            // HIS copies of the two visits that the write-back tests (M13, M17) update.
            His("insert into pat_visit (patient_id, visit_id, admission_date_time) values ('M8A_2', 1, '1991-03-02 08:00'), ('M8A_3', 1, '1991-03-03 08:00')");
            // An old HIS diagnosis that M13 expects batch archive to replace with 八号胃炎.
            His("insert into diagnosis (patient_id, visit_id, diagnosis_type, diagnosis_no, diagnosis_desc) values ('M8A_2', 1, '3', 1, '八号旧诊断')");
        }

        /// <summary>
        /// Runs after every test, whether it passed or not.
        /// </summary>
        public void Dispose()
        {
            Ui.Run(() =>
            {
                // ToList copies the matching forms before disposing them, because disposing a form
                // removes it from Application.OpenForms while the loop is running.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f is frmMrCatalogWS || f is frmCatalogEMRView || f is frmLoadProgress).ToList())
                    open.Dispose();
            });
            // Undoes the hospital name that M8 sets, so later tests do not take the miremex path.
            EmrSysPubVar.setHospitalName("");
            foreach (string setting in settings)
                Sql("delete from goal_setting_table where settingid = '" + setting + "'");
            // Removes the seeded rows so the next test's constructor starts from the same state.
            Cleanup();
        }

        private static void Cleanup()
        {
            // The backslash escapes the underscore in LIKE, so only ids beginning with the literal
            // text M8A_ match and not ones like M8AX.
            foreach (string table in new[] { "pat_visit", "pat_master_index", "diagnosis", "diagnostic_category", "mr_on_line", "mr_on_line_commit", "mr_index" })
                Sql("delete from " + table + " where patient_id like 'M8A\\_%'");
            foreach (string table in new[] { "pat_visit", "diagnosis", "diagnostic_category" })
                His("delete from " + table + " where patient_id like 'M8A\\_%'");
            // Department codes use no underscore, so the prefix pattern matches them as they are.
            Sql("delete from dept_dict where dept_code like 'M8AD%'");
            // In LIKE the dot is literal, so only the codes that M13 inserts, such as M8A.1,
            // match.
            Sql("delete from diagnosis_dict where diagnosis_code like 'M8A.%'");
            Sql("delete from user_dept where user_id = 'M8A_U'");
            Sql("delete from users_vs_app_special_role where user_id = 'M8A_U'");
            Sql("delete from users where user_id = 'M8A_U'");
        }

        /// <summary>
        /// Runs a statement on the main database.
        /// </summary>
        private static void Sql(string sql) { DALUse.ExecuteSql(sql); }

        /// <summary>
        /// Runs a statement on the HIS database through the HISConnect connection.
        /// </summary>
        private static void His(string sql) { DALUseSpecial.ExecuteSql(sql, "HISConnect"); }

        /// <summary>
        /// Counts rows in the main database.
        /// </summary>
        private static int Count(string sql) { return DALUse.GetCount(sql); }

        /// <summary>
        /// Reads the first cell of the first row of the first table, so the query has to select a
        /// single count.
        /// </summary>
        private static int HisCount(string sql) { return Convert.ToInt32(DALUseSpecial.Query(sql, "HISConnect").Tables[0].Rows[0][0]); }

        /// <summary>A settings row (GOAL_SETTING_TABLE), deleted when the test ends.</summary>
        private void Setting(string id, string value, string name = null, string module = "MRCATALOGWS")
        {
            // The upsert overwrites a row that already has this id instead of failing; a null name
            // is sent as DBNull.Value.
            DALUse.ExecuteSql("insert into goal_setting_table (settingid, settingname, settingmodule, settingvalue) values (@id, @name, @module, @value)"
                + " on conflict (settingid) do update set settingname = @name, settingmodule = @module, settingvalue = @value",
                new NpgsqlParameter("id", id), new NpgsqlParameter("name", (object)name ?? DBNull.Value), new NpgsqlParameter("module", module),
                new NpgsqlParameter("value", value));
            // If a test sets the same id twice it is listed twice, and Dispose then deletes it
            // twice.
            settings.Add(id);
        }

        /// <summary>Opens the window as LoadMrCatalogWS does (station MRCATALOG, new, shown); the handlers answer what its load opens.</summary>
        private List<string> Open(params Action<Form>[] handlers)
        {
            // A new instance reruns the load, so settings and roles inserted after an earlier Open
            // take effect (M1, M8).
            if (form != null) Ui.Run(() => form.Dispose());
            // Ui.Handle runs the action and lets each handler answer, in turn, a form that opens.
            // The returned list holds one "caption|text" entry per opened form.
            return Ui.Handle(() =>
            {
                // The station is set before the window is built, so its load sees MRCATALOG.
                EmrSysPubVar.setStationName("MRCATALOG");
                form = new frmMrCatalogWS();
                form.Show();
            }, handlers);
        }

        /// <summary>Opens the window with the discharge period March 1991 (and tabPage4's period the same).</summary>
        private void OpenMarch()
        {
            // The load must open no dialog of its own.
            Assert.Empty(Open());
            Ui.Run(() =>
            {
                // The chained assignment gives the discharge period and tabPage4's period the same
                // start. March 1991 takes in the discharges of M8A_1 visit 2, M8A_2, M8A_3 and
                // M8A_4, but not M8A_1 visit 1 (December 1990) or M8A_5 (no discharge date).
                Get<DateTimePicker>("dateTimePickerStart").Value = Get<DateTimePicker>("dtpBackStart").Value = new DateTime(1991, 3, 1);
                Get<DateTimePicker>("dateTimePickerEnd").Value = Get<DateTimePicker>("dtpBackEnd").Value = new DateTime(1991, 3, 31);
            });
        }

        /// <summary>
        /// Finds a control on the window by name.
        /// </summary>
        private T Get<T>(string name) { return Ui.Get<T>(form, name); }

        /// <summary>
        /// Reads whether a tool strip item is enabled.
        /// </summary>
        private bool Enabled(string item) { return Get<ToolStripItem>(item).Enabled; }

        /// <summary>
        /// Clicks a tool strip or menu item and returns the captions of what it opened.
        /// </summary>
        private List<string> Click(string item, params Action<Form>[] handlers)
        {
            return Ui.Handle(() => Get<ToolStripItem>(item).PerformClick(), handlers);
        }

        /// <summary>Picks the status (and the doctor / nurse status when given) and clicks 查询.</summary>
        private void Search(int status, int doctor = -1, int nurse = -1)
        {
            // Ui.Answer must come back empty, so a search that shows a message box fails the test.
            Assert.Empty(Ui.Answer(() =>
            {
                Get<ComboBox>("cmbMRStatus").SelectedIndex = status;
                // A part index below zero leaves that combo as it is.
                if (doctor >= 0) Get<ComboBox>("cmbMrStatusDoctor").SelectedIndex = doctor;
                if (nurse >= 0) Get<ComboBox>("cmbMrStatusNurse").SelectedIndex = nurse;
                Get<Button>("btnSearch").PerformClick();
            }));
        }

        private void Tab(string page)
        {
            // Selects the page by its name key in TabPages.
            Ui.Run(() => { TabControl tabs = Get<TabControl>("tabCtrlEmr"); tabs.SelectedTab = tabs.TabPages[page]; });
        }

        /// <summary>The grid's visible rows of our patients, their cells of the columns joined by "|".</summary>
        private string[] Rows(string grid, params string[] columns)
        {
            // Only visible rows whose first listed column starts with M8A are kept, so rows from
            // other data in the database do not affect the asserts. The first column passed must
            // therefore be a patient id column.
            return Get<DataGridView>(grid).Rows.Cast<DataGridViewRow>().Where(r => r.Visible && Convert.ToString(r.Cells[columns[0]].Value).StartsWith("M8A"))
                .Select(r => string.Join("|", columns.Select(c => Convert.ToString(r.Cells[c].Value)))).ToArray();
        }

        /// <summary>
        /// Each visit as "patient|visit".
        /// </summary>
        private string[] Visits() { return Rows("dgvPatientList", "PATIENT_ID", "VISIT_ID"); }

        /// <summary>
        /// Each row's tick as "patient|0" or "patient|1".
        /// </summary>
        private string[] Ticks() { return Rows("dgvPatientList", "PATIENT_ID", "ReceiveCheck"); }

        /// <summary>
        /// Reads a label's text.
        /// </summary>
        private string Label(string name) { return Get<Label>(name).Text; }

        /// <summary>Selects the rows of the grid at these indexes (the tick column follows the selection, M10).</summary>
        private void Select(string grid, params int[] rows)
        {
            Ui.Run(() =>
            {
                // Clearing first makes the given indexes the whole selection; with no indexes
                // (M11) nothing stays selected.
                DataGridView view = Get<DataGridView>(grid);
                view.ClearSelection();
                foreach (int row in rows) view.Rows[row].Selected = true;
            });
        }

        /// <summary>A viewer handler: notes "form type|caption|patient/visit" and closes the viewer.</summary>
        private static Action<Form> Viewer(List<string> seen)
        {
            // The patient and visit are read from EmrSysPubVar while the viewer is open. Closing
            // it lets the action that opened it carry on.
            return Dialogs.Guard(f => { seen.Add(f.GetType().Name + "|" + f.Text + "|" + EmrSysPubVar.getCurPatientID() + "/" + EmrSysPubVar.getCurPatientVisitID()); f.Close(); });
        }

        /// <summary>The locate dialog: picks the field (0 病案号, 1 患者ID, 2 姓名), types the value and presses 确定.</summary>
        private static Action<Form> Locate(int field, string value)
        {
            // The field index picks among 病案号, 患者ID and 姓名 in that order.
            return Dialogs.Guard(f =>
            {
                Ui.Get<ComboBox>(f, "cmbField").SelectedIndex = field;
                Ui.Get<TextBox>(f, "txtValue").Text = value;
                Ui.Get<Button>(f, "btnOK").PerformClick();
            });
        }

        /// <summary>The code picker: types the input code and presses 确定.</summary>
        private static Action<Form> Pick(string inputCode)
        {
            // The picker's OK takes the match for the typed input code.
            return Dialogs.Guard(f => { Ui.Get<TextBox>(f, "txtInput").Text = inputCode; Ui.Get<Button>(f, "btnOK").PerformClick(); });
        }

        [Fact]
        public void S1_LoadMrCatalogWSOpensTheWorkstationModallyForTheStation()
        {
            // Another station is set first, so the later check shows that LoadMrCatalogWS itself
            // set MRCATALOG.
            EmrSysPubVar.setStationName("OTHER");
            string station = null, list = null;
            // The handler runs while the modal window is open: it reads the station, checks that
            // the total label starts with "共 ", then clicks toolStripButton7 to end the window.
            List<string> captions = Ui.Handle(() => MrCatalogWSModel.LoadMrCatalogWS(), Dialogs.Guard(f =>
            {
                station = EmrSysPubVar.getStationName();
                list = f.GetType().Name + "|" + Ui.Get<Label>(f, "lblTotal1").Text.StartsWith("共 ");
                Ui.Get<ToolStripItem>(f, "toolStripButton7").PerformClick();
            }));
            // Only the workstation itself was opened, with caption 病案管理系统 and no text.
            Assert.Equal(new[] { "病案管理系统|" }, captions);
            Assert.Equal("MRCATALOG", station);
            Assert.Equal("frmMrCatalogWS|True", list);
        }

        [Fact]
        public void M1_OpensWithTheDefaultsAndTheFeaturesOfTheSiteAndTheUser()
        {
            // The defaults are compared with server time rather than the local clock.
            DateTime now = EmrSysPubFunction.getServerNow();
            Assert.Empty(Open());
            // The discharge period starts on the first of the month and ends today; tabPage4's
            // starts seven days back and also ends today.
            Assert.Equal(new DateTime(now.Year, now.Month, 1), Get<DateTimePicker>("dateTimePickerStart").Value);
            Assert.Equal(now.Date, Get<DateTimePicker>("dateTimePickerEnd").Value.Date);
            Assert.Equal(now.Date.AddDays(-7), Get<DateTimePicker>("dtpBackStart").Value.Date);
            Assert.Equal(now.Date, Get<DateTimePicker>("dtpBackEnd").Value.Date);
            // Status 0, doctor status index 3, and the nurse status combo and its label hidden; M3
            // shows that MODULE_FLAG 2 makes the combo visible.
            Assert.Equal("0|3|False|False", Get<ComboBox>("cmbMRStatus").SelectedIndex + "|" + Get<ComboBox>("cmbMrStatusDoctor").SelectedIndex
                + "|" + Get<ComboBox>("cmbMrStatusNurse").Visible + "|" + Get<Label>("lblNurseStatus").Visible);
            Assert.True(Get<DataGridViewColumn>("ReceiveCheck").Visible && Enabled("toolButton群签") && !Enabled("toolButton批量归档"));
            Assert.Equal("共 " + Get<DataGridView>("dgvPatientList").Rows.Count + " 份", Label("lblTotal1"));
            Assert.True(Get<MenuStrip>("menuStrip1").Visible && !Get<Button>("btnExportXML").Visible);
            string[] pages = Get<TabControl>("tabCtrlEmr").TabPages.Cast<TabPage>().Select(p => p.Name).ToArray();
            Assert.Equal(4, pages.Length);
            // Of tabPage2 and tabPage5 only one is expected here; M8 uses tabPage2 by default and
            // reaches tabPage5 only after setting 20101010G001.
            Assert.Subset(new HashSet<string>(new[] { "tabPage1", "tabPage2", "tabPage3", "tabPage4", "tabPage5" }), new HashSet<string>(pages));
            Assert.Equal(new[] { "tabPage1", "tabPage3", "tabPage4" }, pages.Where(p => p != "tabPage2" && p != "tabPage5").ToArray());

            // The site hides tabPage3 and tabPage4; a print-only user loses the menu and the work buttons.
            Setting("20100302W001", "0", "MRCATALOGWS_WGDZHBL", "MRCATALOG");
            // Both settings are stored under module MRCATALOG, not under the default MRCATALOGWS.
            Setting("20100302W002", "0", "MRCATALOGWS_YCYWCYRQHZ", "MRCATALOG");
            Sql("insert into users_vs_app_special_role (user_id, app_special_role_id) values ('M8A_U', 'MRCATALOG_PRINT')");
            Assert.Empty(Open());
            Assert.Equal(new[] { "tabPage1" }, Get<TabControl>("tabCtrlEmr").TabPages.Cast<TabPage>().Select(p => p.Name).Where(p => p != "tabPage2" && p != "tabPage5").ToArray());
            Assert.False(Get<MenuStrip>("menuStrip1").Visible);
            // Available is checked rather than Visible; of the eight buttons, only the browse,
            // find and uncoded-query buttons remain for this user.
            Assert.Equal("toolStripButton病历浏览,toolButton患者查找,toolButton未编码查询", string.Join(",", new[] { "toolStripButton病历浏览", "toolButton群签",
                "toolButton批量归档", "toolStripButton1", "toolButton患者查找", "toolButton病历群签", "toolButton未编码查询", "toolButton归档工作量" }.Where(b => Get<ToolStripItem>(b).Available)));
        }

        [Fact]
        public void M2_TheWholeHospitalRoleGetsOnlyTheRecordBrowserAndLeavingItClosesTheWorkstation()
        {
            // Role 056 is the whole-hospital browsing role this test gives the user.
            Sql("insert into users_vs_app_special_role (user_id, app_special_role_id) values ('M8A_U', '056')");
            string menus = null;
            bool stayed = false;
            // On Mono the workstation shows before its load opens the browser; it closes with the browser.
            List<string> captions = Ui.Handle(() => MrCatalogWSModel.LoadMrCatalogWS(), main => form = (frmMrCatalogWS)main, Dialogs.Guard(f =>
            {
                // Reads the workstation's menu while the browser is open: only the 查阅全院病历 item is
                // available.
                menus = string.Join(",", Get<MenuStrip>("menuStrip1").Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Name));
                Ui.Get<Button>(f, "btnExit").PerformClick();
                // One second after the browser's exit, a workstation still visible is noted and
                // closed so the modal call can return.
                Timer timer = new Timer { Interval = 1000 };
                timer.Tick += (s, e) => { timer.Dispose(); if (form.Visible) { stayed = true; form.Close(); } };
                timer.Start();
            }));
            Assert.Equal(new[] { "病案管理系统|", "查阅全院病历|" }, captions.ToArray());
            Assert.False(stayed);
            Assert.Equal("查阅全院病历toolStripMenuItem", menus);
            // The tabs and tool strip stay hidden for this role.
            Assert.False(Get<TabControl>("tabCtrlEmr").Visible || Get<ToolStrip>("toolStrip1").Visible);
        }

        [Fact]
        public void M3_ListsThePeriodByStatusDepartmentAndPartStatus()
        {
            // MODULE_FLAG 2 makes the nurse status combo visible at index 3.
            Setting("M8A_MODULE_FLAG", "2", "MODULE_FLAG");
            OpenMarch();
            Assert.Equal("3|3|True", Get<ComboBox>("cmbMrStatusDoctor").SelectedIndex + "|" + Get<ComboBox>("cmbMrStatusNurse").SelectedIndex + "|" + Get<ComboBox>("cmbMrStatusNurse").Visible);
            // Status 0 with the default doctor index 3 lists only M8A_1 visit 2. M8A_4, whose
            // doctor status is 2, drops out until the second search.
            Search(0);
            Assert.Equal(new[] { "M8A_1|2|八甲|八号内科|提交|提交|八号肺炎|4" },
                Rows("dgvPatientList", "PATIENT_ID", "VISIT_ID", "NAME", "DEPT_CODE", "doctorstatus", "nursestatus", "DIAGNOSIS", "InHospitalDays"));
            Assert.Equal("共 1 份", Label("lblTotal1"));
            Assert.True(Get<DataGridViewColumn>("ReceiveCheck").Visible && Enabled("toolButton群签") && !Enabled("toolButton批量归档"));
            // Doctor index 2 and nurse index 0 match M8A_4's stored statuses 2 and 0.
            Search(0, 2, 0);
            Assert.Equal(new[] { "M8A_4|1" }, Visits());

            // Signed in, not archived: the doctor part is held at 提交; M8A_2's nurse part is only 完成.
            Search(2);
            // With the nurse combo at index 3, M8A_2 (nurse status 1) drops out, and the doctor
            // combo is set to 3 and locked.
            Assert.Empty(Visits());
            Assert.Equal("3|False", Get<ComboBox>("cmbMrStatusDoctor").SelectedIndex + "|" + Get<ComboBox>("cmbMrStatusDoctor").Enabled);
            Search(2, -1, 4);
            Assert.Equal(new[] { "M8A_2|1" }, Visits());
            // In the signed-in list group sign-in is off and batch archive is on, the reverse of
            // status 0.
            Assert.True(Get<DataGridViewColumn>("ReceiveCheck").Visible && !Enabled("toolButton群签") && Enabled("toolButton批量归档"));
            // Status 1 lists both signed-in visits, archived or not.
            Search(1, -1, 4);
            Assert.Equal(new[] { "M8A_2|1", "M8A_3|1" }, Visits());

            // The department picker.
            Assert.Equal(new[] { "科室选择|" }, Ui.Handle(() => Get<Button>("btnDischargeFrom").PerformClick(), Pick("M8ANK")).ToArray());
            Assert.Equal("八号内科", Get<TextBox>("txtDischargeFrom").Text);
            // Status 3 within 八号内科 leaves M8A_3, the only archived visit.
            Search(3);
            Assert.Equal(new[] { "M8A_3|1" }, Visits());
            // The archived list hides the tick column and disables both work buttons.
            Assert.True(!Get<DataGridViewColumn>("ReceiveCheck").Visible && !Enabled("toolButton群签") && !Enabled("toolButton批量归档"));
            // Cancelling the picker empties the department box, which removes the department
            // filter.
            Ui.Answer(() => Get<Button>("btnDischargeFrom").PerformClick(), DialogResult.Cancel);
            Assert.Equal("", Get<TextBox>("txtDischargeFrom").Text);

            // A user restricted to the own departments picks among them only.
            Sql("insert into users_vs_app_special_role (user_id, app_special_role_id) values ('M8A_U', 'MRCATALOG_DEPT')");
            // The user is restricted to 八号外科.
            Sql("insert into user_dept (user_id, user_dept) values ('M8A_U', 'M8AD2')");
            List<string> listed = new List<string>();
            Ui.Handle(() => Get<Button>("btnDischargeFrom").PerformClick(), Dialogs.Guard(f =>
            {
                // Records the first cell of each code row the picker offers; only M8AD2 is
                // offered.
                listed.AddRange(Ui.Get<DataGridView>(f, "dgvCode").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[0].Value)));
                Ui.Get<Button>(f, "btnOK").PerformClick();
            }));
            Assert.Equal(new[] { "M8AD2" }, listed);
            // Status 1 now lists only the 八号外科 visit, so OK took the one offered department.
            Search(1, -1, 4);
            Assert.Equal(new[] { "M8A_2|1" }, Visits());
        }

        [Fact]
        public void M4_ListsTheUncodedRecordsFromTheFirstTab()
        {
            OpenMarch();
            // The uncoded query is off on tabPage3 and on again on tabPage1.
            Tab("tabPage3");
            Assert.False(Enabled("toolButton未编码查询"));
            Tab("tabPage1");
            // The query opens nothing and lists M8A_4 alone among the seeded visits, showing
            // doctor status 质控 and nurse status 书写.
            Assert.Empty(Click("toolButton未编码查询"));
            Assert.Equal(new[] { "M8A_4|1|八号外科|质控|书写" }, Rows("dgvPatientList", "PATIENT_ID", "VISIT_ID", "DEPT_CODE", "doctorstatus", "nursestatus"));
            Assert.Equal("共 1 份", Label("lblTotal1"));
        }

        [Fact]
        public void M5_FiltersTheListByTheConditionsOfTheFilterDialog()
        {
            OpenMarch();
            // Adds each condition (field, operator, value) with btnAdd, then presses OK.
            Func<string[][], Action<Form>> filter = conditions => Dialogs.Guard(f =>
            {
                foreach (string[] condition in conditions)
                {
                    Ui.Get<ComboBox>(f, "cmbField").SelectedItem = condition[0];
                    Ui.Get<ComboBox>(f, "cmbOperator").SelectedItem = condition[1];
                    Ui.Get<TextBox>(f, "txtValue").Text = condition[2];
                    Ui.Get<Button>(f, "btnAdd").PerformClick();
                }
                Ui.Get<Button>(f, "btnOK").PerformClick();
            });
            // Case number containing M8A00 and discharge on or before 10 March keeps M8A_1's two
            // visits (1 December, 5 March) and M8A_2 (10 March). It drops M8A_3 (15 March) and
            // M8A_4 (25 March); visit 1 shows the filter is not limited to the March period.
            Assert.Equal(new[] { "过滤数据|" }, Click("过滤数据ToolStripMenuItem", filter(new[] { new[] { "病案号", "包含", "M8A00" }, new[] { "出院日期", "<=", "1991-03-10" } })).ToArray());
            // Age follows the visit year, so M8A_1 is 40 in 1990 and 41 in 1991; visit 1 has no
            // diagnosis row.
            Assert.Equal(new[] { "M8A_1|1|40岁|11|", "M8A_1|2|41岁|4|八号肺炎", "M8A_2|1|31岁|8|八号胃炎" }, Rows("dgvPatientList", "PATIENT_ID", "VISIT_ID", "AGE", "InHospitalDays", "DIAGNOSIS"));
            Assert.Equal("共 3 份", Label("lblTotal1"));
            Click("过滤数据ToolStripMenuItem", filter(new[] { new[] { "姓名", "=", "M8A无此人" } }));
            // Rows.Count counts the whole grid, so the filter left no row at all.
            Assert.Equal(0, Get<DataGridView>("dgvPatientList").Rows.Count);
            Assert.Equal("共 0 份", Label("lblTotal1"));
        }

        [Fact]
        public void M6_M7_TheThirdTabListsVisitsWithoutADischargeDateAndTheFourthTheSignedInNotArchived()
        {
            OpenMarch();
            Tab("tabPage3");
            // M8A_5 is listed although it was admitted in April, outside the period.
            Assert.Equal(new[] { "M8A_5|M8A005|八戊|1|M8A_5|八戊" }, Rows("dgvDischarge", "PATIENT_ID姓名", "INP_NO姓名", "NAME姓名", "住院次", "ID号姓名", "姓名"));
            // This tab counts people (人) rather than records (份).
            Assert.Equal("共 " + Get<DataGridView>("dgvDischarge").Rows.Count + " 人", Label("lblTotal2"));

            // Entering tabPage4 runs its query.
            Tab("tabPage4");
            // Of the signed-in visits only M8A_2 is not archived, so M8A_3 is absent.
            Assert.Equal(new[] { "M8A_2|M8A002|1|八乙|八号外科|提交|完成|八号胃炎" },
                Rows("dgvCallBackList", "PATIENT_IDBack", "INP_NOBack", "VISIT_IDBack", "NAMEBack", "DEPT_CODEBack", "doctorstatusBack", "nursestatusBack", "DIAGNOSISBack"));
            Assert.Equal("共 1 份", Label("lblCount"));
            Ui.Run(() => Get<DateTimePicker>("dtpBackEnd").Value = new DateTime(1991, 3, 10));
            // Ending the period on 10 March leaves no row, and the query opens no message.
            Assert.Empty(Ui.Answer(() => Get<Button>("btnBackQuery").PerformClick()));
            Assert.Empty(Rows("dgvCallBackList", "PATIENT_IDBack"));
            Assert.Equal("共 0 份", Label("lblCount"));
        }

        [Fact]
        public void M8_EachGridOpensTheSelectedRecordInTheViewer()
        {
            List<string> seen = new List<string>();
            OpenMarch();
            // Doctor index 4 lists M8A_1 visit 2 as row 0 and M8A_4 as row 1.
            Search(0, 4);
            Select("dgvPatientList", 1);
            Assert.Single(Click("toolStripButton病历浏览", Viewer(seen)));
            // At miremex an earlier visit not signed in is told first, and locate opens after the viewer.
            EmrSysPubVar.setHospitalName("miremex");
            // Ui.Call invokes the named private handler directly. Row 0 is M8A_1 visit 2; the
            // handlers answer, in order, the notice about visit 1, the viewer and the locate
            // dialog.
            Select("dgvPatientList", 0);
            Assert.Equal(new[] { "提示：|此患者1990年11月20日 第1次住院 病历还未签收，请先签收", "八甲 - 病案归档评分归档|", "患者定位|" },
                Ui.Handle(() => Ui.Call(form, "dgvPatientList_KeyDown", Get<DataGridView>("dgvPatientList"), new KeyEventArgs(Keys.Enter)),
                    Dialogs.OK, Viewer(seen), Dialogs.Cancel).ToArray());
            EmrSysPubVar.setHospitalName("");

            Tab("tabPage3");
            DataGridView discharge = Get<DataGridView>("dgvDischarge");
            // The row is found by its id cell, since other rows may come before M8A_5.
            Ui.Run(() => discharge.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["ID号姓名"].Value) == "M8A_5").Selected = true);
            Ui.Handle(() => Ui.Call(form, "dgvDischarge_DoubleClick", discharge, EventArgs.Empty), Viewer(seen));
            Tab("tabPage4");
            Select("dgvCallBackList", 0);
            // Row 0 of the tabPage4 list is M8A_2.
            Ui.Handle(() => Ui.Call(form, "dgvCallBackList_KeyDown", Get<DataGridView>("dgvCallBackList"), new KeyEventArgs(Keys.Enter)), Viewer(seen));
            Tab("tabPage2");
            // The cataloged tab is searched by case number M8A003 and lists M8A_3.
            Ui.Run(() => { Get<TextBox>("txtINPNO").Text = "M8A003"; Get<Button>("btnsearch3").PerformClick(); });
            Select("dgvCatalogedPatient", 0);
            Ui.Handle(() => Ui.Call(form, "dgvCatalogedPatient_DoubleClick", Get<DataGridView>("dgvCatalogedPatient"), EventArgs.Empty), Viewer(seen));

            // tabPage5, kept by its setting.
            Setting("20101010G001", "1");
            Assert.Empty(Open());
            // The setting is needed only while the window loads, so its row is deleted at once and
            // dropped from the list Dispose uses.
            Sql("delete from goal_setting_table where settingid = '20101010G001'");
            settings.Remove("20101010G001");
            Tab("tabPage5");
            Ui.Run(() => { Get<TextBox>("txtINPNOA").Text = "M8A003"; Get<Button>("button9").PerformClick(); });
            Select("dgvCatalogedPatientA", 0);
            Ui.Handle(() => Ui.Call(form, "dgvCatalogedPatientA_KeyDown", Get<DataGridView>("dgvCatalogedPatientA"), new KeyEventArgs(Keys.Enter)), Viewer(seen));
            // "M8A_4/1" becomes "M8A_4|1"; the order is tabPage1 twice, then tabPages 3, 4, 2 and
            // 5, and M8A_3 appears in both cataloged grids.
            Assert.Equal(new[] { "M8A_4|1", "M8A_1|2", "M8A_5|1", "M8A_2|1", "M8A_3|1", "M8A_3|1" }, seen.Select(s => s.Split('|').Last().Replace('/', '|')).ToArray());
            Assert.True(seen.All(s => s.StartsWith("frmCatalogEMRView|")), string.Join("; ", seen));
        }

        [Fact]
        public void M9_LocateSelectsTheMatchOnEachTabOrSaysNoneAndRefusesADuplicateCaseNumber()
        {
            OpenMarch();
            // Status 1 lists M8A_2 and M8A_3 to search among.
            Search(1);
            // The menu item and the toolbar button both open the 患者定位 dialog.
            Assert.Equal(new[] { "患者定位|" }, Click("患者定位ToolStripMenuItem", Locate(0, "M8A003")).ToArray());
            // Reads a column of the grid's current row, which locate moves to the match.
            Func<string, string, string> current = (grid, column) => Convert.ToString(Get<DataGridView>(grid).CurrentRow.Cells[column].Value);
            Assert.Equal("M8A_3", current("dgvPatientList", "PATIENT_ID"));
            Click("toolButton患者查找", Locate(2, "八乙"));
            Assert.Equal("M8A_2", current("dgvPatientList", "PATIENT_ID"));
            // A miss names the field and value it searched for and waits for OK.
            Assert.Equal(new[] { "患者定位|", "|没有找到【PATIENT_ID=M8A_9】的记录！" }, Click("toolButton患者查找", Locate(1, "M8A_9"), Dialogs.OK).ToArray());

            Tab("tabPage3");
            // On tabPage3 the case number finds M8A_5 in the discharge grid.
            Assert.Single(Click("toolButton患者查找", Locate(0, "M8A005")));
            Assert.Equal("M8A_5", current("dgvDischarge", "ID号姓名"));
            Tab("tabPage4");
            Assert.Single(Click("toolButton患者查找", Locate(2, "八乙")));
            Assert.Equal("M8A_2", current("dgvCallBackList", "PATIENT_IDBack"));
            Tab("tabPage2");
            Ui.Run(() => { Get<TextBox>("txtINPNO").Text = "M8A003"; Get<Button>("btnsearch3").PerformClick(); });
            Assert.Single(Click("toolButton患者查找", Locate(1, "M8A_3")));
            Assert.Equal("M8A_3", current("dgvCatalogedPatient", "PATIENT_ID_CATALOGED"));

            // With the duplicate check, a case number that two patients share is refused.
            Setting("20101215G001", "1");
            Tab("tabPage3");
            // M8A005 belongs to both M8A_5 and M8A_6, so locate refuses it.
            Assert.Equal(new[] { "患者定位|", "|病案号重复,请修改病案号!" }, Click("toolButton患者查找", Locate(0, "M8A005"), Dialogs.OK).ToArray());
            Tab("tabPage1");
            // A case number held by one patient is still found with the check on.
            Assert.Single(Click("toolButton患者查找", Locate(0, "M8A002")));
            Assert.Equal("M8A_2", current("dgvPatientList", "PATIENT_ID"));
        }

        [Fact]
        public void M9_LocateOpensTheViewerOnlyForTheMatchWhenTheSettingIsOn()
        {
            List<string> seen = new List<string>();
            // Setting 20101125G001 makes a successful locate open the viewer as well.
            Setting("20101125G001", "1");
            OpenMarch();
            // No search has run since opening, so the list holds nothing to find.
            Assert.Equal(new[] { "患者定位|", "|没有找到【PATIENT_ID=M8A_3】的记录！" }, Click("toolButton患者查找", Locate(1, "M8A_3"), Dialogs.OK).ToArray());
            Search(1);
            Assert.Equal(new[] { "患者定位|", "|没有找到【PATIENT_ID=M8A_9】的记录！" }, Click("toolButton患者查找", Locate(1, "M8A_9"), Dialogs.OK).ToArray());
            // A match opens two forms: the locate dialog and then the viewer.
            Assert.Equal(2, Click("toolButton患者查找", Locate(1, "M8A_3"), Viewer(seen)).Count);
            Assert.Equal(new[] { "M8A_3/1" }, seen.Select(s => s.Split('|').Last()).ToArray());
        }

        [Fact]
        public void M10_TicksFollowTheSelectionTheCellClicksAndTheInvertButton()
        {
            OpenMarch();
            Search(0, 4);
            Select("dgvPatientList", 1);
            // Selecting row 1 ticks M8A_4 and leaves M8A_1 unticked.
            Assert.Equal(new[] { "M8A_1|0", "M8A_4|1" }, Ticks());
            DataGridView grid = Get<DataGridView>("dgvPatientList");
            // Clicking a cell of column 0 flips that row's tick: M8A_1 goes 0 to 1 and M8A_4 goes
            // 1 to 0.
            Ui.Run(() => Ui.Call(form, "dgvPatientList_CellClick", grid, new DataGridViewCellEventArgs(0, 0)));
            Ui.Run(() => Ui.Call(form, "dgvPatientList_CellClick", grid, new DataGridViewCellEventArgs(0, 1)));
            Assert.Equal(new[] { "M8A_1|1", "M8A_4|0" }, Ticks());
            // The invert button opens nothing and flips every tick back.
            Assert.Empty(Click("toolStripButton1"));
            Assert.Equal(new[] { "M8A_1|0", "M8A_4|1" }, Ticks());
        }

        [Fact]
        public void M11_RandomCheckShowsThatManyRecordsOrTicksThemAll()
        {
            OpenMarch();
            Search(0, 4);
            Tab("tabPage3");
            // Sets the number of records in nudNum and presses OK.
            Func<int, Action<Form>> number = n => Dialogs.Guard(f => { Ui.Get<NumericUpDown>(f, "nudNum").Value = n; Ui.Get<Button>(f, "btnOK").PerformClick(); });
            // Started from tabPage3, the check switches to tabPage1 and leaves one of the two
            // visits visible.
            Assert.Equal(new[] { "随机抽查|" }, Click("随机抽查ToolStripMenuItem", number(1)).ToArray());
            Assert.Equal("tabPage1", Get<TabControl>("tabCtrlEmr").SelectedTab.Name);
            Assert.Single(Visits());
            Search(0, 4);
            // No selection, so every tick starts at 0.
            Select("dgvPatientList");
            // Asking for 5 when only 2 rows are listed ticks both.
            Click("随机抽查ToolStripMenuItem", number(5));
            Assert.Equal(new[] { "M8A_1|1", "M8A_4|1" }, Ticks());
        }

        [Fact]
        public void M12_GroupSignInSignsTheTickedRecordsDischargedByTheChosenTime()
        {
            // Doctor and bed data on mr_on_line that group sign-in is expected to carry into
            // pat_visit.
            Sql("insert into mr_on_line (patient_id, visit_id, request_doctor_id, parent_doctor_id, bed_label, bed_no) values ('M8A_1', 2, 'M8ADOC', 'M8APAR', '8床', 8)");
            Sql("insert into mr_index (patient_id, visit_id, mr_status) values ('M8A_1', 2, 'O')");
            OpenMarch();
            Search(0, 4);
            // Both rows are ticked: M8A_1 visit 2 and M8A_4.
            Select("dgvPatientList", 0, 1);
            // Answering No stops after the question.
            Assert.Equal(new[] { "提示信息|是否进行群签选择的病历?" }, Click("toolButton群签", Dialogs.No).ToArray());
            // Yes opens the time dialog and then the result. Only 1 record succeeds, because M8A_4
            // stays unsigned (see the last count below).
            Assert.Equal(new[] { "提示信息|是否进行群签选择的病历?", "选择时间|", "|共审签成功 1 份病历" }, Click("toolButton群签", Dialogs.Yes, Dialogs.Guard(f =>
            {
                ((frmTimeSelect)f).dtpTime.Value = new DateTime(1991, 3, 20, 9, 30, 0);
                Ui.Get<Button>(f, "btnOK").PerformClick();
            }), Dialogs.OK).ToArray());
            // The signed record leaves the status 0 list.
            Assert.Equal(new[] { "M8A_4|1" }, Visits());
            // The offset of 15 is the days from discharge on 5 March to sign-in on 20 March.
            Assert.Equal(1, Count("select count(*) from pat_visit where patient_id = 'M8A_1' and visit_id = 2 and mr_back_date_time = '1991-03-20 09:30'"
                + " and mr_back_man = '八号编码员' and paper_mr_returner = '八号编码员' and paper_mr_offset_days = 15 and paper_mr_receive_oper_date is not null"
                + " and mr_doctor_part_status = 3 and mr_nurse_part_status = 3 and request_doctor_id = 'M8ADOC' and parent_doctor_id = 'M8APAR' and bed_label = '8床' and bed_no = 8"));
            // The mr_on_line row moves to mr_on_line_commit with its bed, mr_index goes from O to
            // C, and M8A_4 gets no sign-in time.
            Assert.Equal("0|1|1|0", Count("select count(*) from mr_on_line where patient_id = 'M8A_1'") + "|" + Count("select count(*) from mr_on_line_commit where patient_id = 'M8A_1' and bed_no = 8")
                + "|" + Count("select count(*) from mr_index where patient_id = 'M8A_1' and mr_status = 'C'") + "|" + Count("select count(*) from pat_visit where patient_id = 'M8A_4' and mr_back_date_time is not null"));
        }

        [Fact]
        public void M13_BatchArchiveArchivesTheTickedRecordsAndWritesThemBackToHis()
        {
            // Setting 20100930G001 is on for batch archive.
            Setting("20100930G001", "1");
            OpenMarch();
            // Without M3's MODULE_FLAG the nurse combo stays hidden, so status 2 lists M8A_2.
            Search(2);
            Select("dgvPatientList", 0);
            // Uncoded, the record is not archived; coded, it is.
            Assert.Equal(new[] { "提示信息|是否进行批量归档选择的病历?", "|首页诊断名为'八号胃炎'的编码为空，请编码，编码员签名失败!", "|共归档成功 0 份病历" },
                Click("toolButton批量归档", Dialogs.Yes, Dialogs.OK, Dialogs.OK).ToArray());
            // The failed record remains in the signed-in list.
            Assert.Equal(new[] { "M8A_2|1" }, Visits());
            Sql("insert into diagnosis_dict (diagnosis_code, diagnosis_name) values ('M8A.1', '八号胃炎')");
            // Codes M8A_2's first-page diagnosis, so the coder check passes.
            Sql("insert into diagnostic_category (patient_id, visit_id, diagnosis_type, diagnosis_no, diagnosis_code) values ('M8A_2', 1, '3', 1, 'M8A.1')");
            // The row is selected again before the second attempt.
            Select("dgvPatientList", 0);
            Assert.Equal(new[] { "提示信息|是否进行批量归档选择的病历?", "|共归档成功 1 份病历" }, Click("toolButton批量归档", Dialogs.Yes, Dialogs.OK).ToArray());
            Assert.Empty(Visits());
            // The archive stamps the main record with the user and the current time.
            Assert.Equal(1, Count("select count(*) from pat_visit where patient_id = 'M8A_2' and paper_mr_receiver = '八号编码员' and paper_mr_receive_date > localtimestamp - interval '1 minute'"));
            // HIS gets the receiver while keeping the sign-in man copied from the main record.
            Assert.Equal(1, HisCount("select count(*) from pat_visit where patient_id = 'M8A_2' and paper_mr_receiver = '八号编码员' and mr_back_man = '签收员' and paper_mr_receive_date is not null"));
            Assert.Equal(1, HisCount("select count(*) from diagnosis where patient_id = 'M8A_2' and diagnosis_desc = '八号胃炎'"));
            // The old HIS diagnosis is gone, replaced by the main database's one.
            Assert.Equal(0, HisCount("select count(*) from diagnosis where patient_id = 'M8A_2' and diagnosis_desc = '八号旧诊断'"));
        }

        [Fact]
        public void M14_M15_M16_TheSignInButtonsReachTheirDialogs()
        {
            // Each button's dialog is cancelled once its caption is recorded.
            Assert.Empty(Open());
            Assert.Equal(new[] { "纸张病案签收|" }, Click("toolButton病历群签", Dialogs.Cancel).ToArray());
            Assert.Equal(new[] { "病案首次签收|" }, Click("toolButton首次签收", Dialogs.Cancel).ToArray());
            Assert.Equal(new[] { "病案再次签收|" }, Click("toolButton再次签收", Dialogs.Cancel).ToArray());
        }

        [Fact]
        public void M17_WritesTheSelectedArchivedRecordBackToHisAndRefusesOthers()
        {
            OpenMarch();
            Search(3);
            Select("dgvPatientList", 0);
            // Writing back the archived M8A_3 opens no message.
            Assert.Empty(Click("归档病人信息写回HISToolStripMenuItem"));
            // The HIS row must carry the main record's archiver, coder and coding time.
            string written = "select count(*) from pat_visit where patient_id = 'M8A_3' and paper_mr_receiver = '归档员' and cataloger = '编码员' and catalog_date = '1991-03-17 09:00'";
            Assert.Equal(1, HisCount(written));
            Search(0, 4);
            Select("dgvPatientList", 0);
            // A record that is not archived is refused with a message.
            Assert.Equal(new[] { "|该病人没有归档，不能写回HIS！" }, Click("归档病人信息写回HISToolStripMenuItem", Dialogs.OK).ToArray());
            Tab("tabPage3");
            // On tabPage3 the whole page is refused.
            Assert.Equal(new[] { "|该页面的病人没有归档，不能写回HIS！" }, Click("归档病人信息写回HISToolStripMenuItem", Dialogs.OK).ToArray());

            // Clears the HIS fields so the second write-back must set them again.
            His("update pat_visit set paper_mr_receiver = null, cataloger = null, catalog_date = null where patient_id = 'M8A_3'");
            Tab("tabPage2");
            Ui.Run(() => { Get<TextBox>("txtINPNO").Text = "M8A003"; Get<Button>("btnsearch3").PerformClick(); });
            Select("dgvCatalogedPatient", 0);
            // The cataloged grid on tabPage2 is also accepted as a source for the write-back.
            Assert.Empty(Click("归档病人信息写回HISToolStripMenuItem"));
            Assert.Equal(1, HisCount(written));
        }
    }
}
