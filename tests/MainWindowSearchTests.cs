/*
 * Exercises the main window's search tabs (tabPage2 and tabPage5) with their code, date, user and
 * drop-down pickers, their exports, print preview and copy flag, and the patient-list export on
 * tabPage1, against three seeded 1992 visits. MainWindow wraps the window: its static InsertData
 * and Cleanup seed and delete rows around each test, while Setting and Sql write rows directly.
 * Its instance methods find controls by name and drive them, and Click and Raise hand each dialog
 * that opens to the next handler from Pick or Dialogs. Search tests set conditions, click the
 * page's search button and compare the "共 N 人:" label and the listed patient ids with Found.
 * Settings given to the MainWindow constructor exist only during load; those added through Setting
 * remain until Cleanup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ELBEREX.EmrSysCom;
using ELBEREX.EmrSysDAL;
using ELBEREX.MRCATALOGWS;
using Npgsql;
using Xunit;

namespace MRCATALOGWS.Tests
{
    /// <summary>
    /// The main window's searches with their pickers, the exports, the print and the copy flag (M18-M30), on visits of 1992:
    /// M8B_1 (内科 M8BD1, coded and archived, main diagnosis 检索肺炎), M8B_2 (外科 M8BD2, coded and archived, an operation,
    /// pathology diagnosis 检索胃炎), M8B_3 (内科, discharged in March, neither signed in nor coded).
    /// </summary>
    public class MainWindowSearchTests : IDisposable
    {
        private MainWindow w;
        /// <summary>
        /// Chooses between tabPage5's control names and tabPage2's. Search and Period use
        /// tabPage2's names for every other page.
        /// </summary>
        private bool tab5;

        /// <summary>
        /// InsertData starts with Cleanup, so rows left by an interrupted run are removed before
        /// the new inserts.
        /// </summary>
        public MainWindowSearchTests() { MainWindow.InsertData(); }

        public void Dispose()
        {
            if (w != null) w.Dispose();
            // Deletes the rows and settings even if the test failed partway through.
            MainWindow.Cleanup();
        }

        /// <summary>Opens the window and goes to the tab page.</summary>
        private void Open(string page, params string[] loadSettings)
        {
            w = new MainWindow(loadSettings);
            // Set from the page name before any search, so Search and Period address the right
            // page.
            tab5 = page == "tabPage5";
            Ui.Run(() => w.Get<TabControl>("tabCtrlEmr").SelectedTab = w.Get<TabPage>(page));
        }

        /// <summary>Clicks the page's 查询 (it opens no dialog): "共 N 人:" and the patient ids the grid lists.</summary>
        private string Search()
        {
            // Asserting no dialog means a search without conditions fails here, because tabPage2
            // then shows "请输入查询条件!". Callers therefore type or pick a condition first.
            Assert.Empty(w.Click(tab5 ? "button9" : "btnsearch3"));
            // Produces, for example, "共 2 人:M8B_1,M8B_2", which is the label text followed by the
            // ids in grid order.
            return w.Text("lblTotal3") + ":" + string.Join(",", w.Column(tab5 ? "dgvCatalogedPatientA" : "dgvCatalogedPatient", tab5 ? "PATIENT_ID_CATALOGEDA" : "PATIENT_ID_CATALOGED"));
        }

        /// <summary>
        /// An empty ids string gives "共 0 人:" because "".Split(',') would count one element.
        /// Found("M8B_1,M8B_2") gives "共 2 人:M8B_1,M8B_2".
        /// </summary>
        private static string Found(string ids) { return "共 " + (ids == "" ? 0 : ids.Split(',').Length) + " 人:" + ids; }

        private void Period(string from, string to)
        {
            // Types straight into the masked discharge boxes, with no date dialog.
            w.Type(tab5 ? "mTxtDischarge1A" : "mTxtDischarge1", from);
            w.Type(tab5 ? "mTxtDischarge2A" : "mTxtDischarge2", to);
        }

        /// <summary>Each code picker fills its box with the name (Tag the code) and narrows the search; cancelled, it empties the box.</summary>
        private void CodePickers(params (string button, string code, string box, string name, string found)[] pickers)
        {
            foreach (var (button, code, box, name, found) in pickers)
            {
                // Exactly one dialog opens: the code picker.
                Assert.Single(w.Click(button, Pick.Code(code)));
                // Box name, text, Tag code and search result go into one string, so a failure
                // names the box and shows all three values. The Tag holds the picked code.
                Assert.Equal(box + ":" + name + "|" + code + "|" + Found(found), box + ":" + w.Text(box) + "|" + w.Get<Control>(box).Tag + "|" + Search());
                // The expected caption follows from the code: M8BD codes give 科室选择, a code ending
                // in ".9" gives 手术选择, and any other gives 诊断选择 (for example, T08.002 gives 诊断选择).
                Assert.Equal(new[] { (code.StartsWith("M8BD") ? "科室" : code.EndsWith(".9") ? "手术" : "诊断") + "选择|" }, w.Click(button, Dialogs.Cancel));
                // Emptying the box on cancel means the next picker's search is not narrowed by
                // this one.
                Assert.Equal(box + ":", box + ":" + w.Text(box));
            }
        }

        /// <summary>Each pair of date pickers fills its boxes and narrows the search; cancelled (unless kept), they empty the boxes.</summary>
        private void DatePickers(bool keep, params (string from, string to, string box1, string box2, string date1, string date2, string found)[] pairs)
        {
            foreach (var (from, to, box1, box2, date1, date2, found) in pairs)
            {
                // Both dialogs are the date picker, one for each end of the range.
                Assert.Equal(new[] { "时间选择|", "时间选择|" }, w.Click(from, Pick.Date(date1)).Concat(w.Click(to, Pick.Date(date2))));
                Assert.Equal(box1 + ":" + date1 + "|" + date2 + "|" + Found(found), box1 + ":" + w.Text(box1) + "|" + w.Text(box2) + "|" + Search());
                // With keep set, the range remains as the base condition for later searches, as
                // the discharge period does in the tab 2 test.
                if (keep) continue;
                w.Click(from, Dialogs.Cancel);
                w.Click(to, Dialogs.Cancel);
                // Blank is used rather than an empty-string check because a cleared masked box
                // still shows its literals.
                Assert.True(MainWindow.Blank(w.Get<Control>(box1)) && MainWindow.Blank(w.Get<Control>(box2)), box1);
            }
        }

        /// <summary>Each typed field alone narrows the search to its visits.</summary>
        private void Typed(params (string box, string value, string found)[] fields)
        {
            foreach (var (box, value, found) in fields)
            {
                // Each field is typed, searched and then emptied, so it narrows the search alone
                // on top of the kept period.
                w.Type(box, value);
                Assert.Equal(box + ":" + Found(found), box + ":" + Search());
                w.Type(box, "");
            }
        }

        /// <summary>Fills every box of the page (a date in the masked ones) and ticks the boxes, then clicks 清空.</summary>
        private void FillAndClear(string page, string clear, params string[] checks)
        {
            Ui.Run(() =>
            {
                // Masks containing ':' take a date and time; other masks take a date, and plain
                // boxes take "1".
                foreach (TextBoxBase box in MainWindow.Boxes(w.Get<TabPage>(page)))
                    box.Text = box is MaskedTextBox ? (((MaskedTextBox)box).Mask.Contains(":") ? "1992-01-01 10:00" : "1992-01-01") : "1";
                foreach (string check in checks)
                    w.Get<CheckBox>(check).Checked = true;
            });
            // 清空 opens no dialog.
            Assert.Empty(w.Click(clear));
            Assert.DoesNotContain(checks, c => w.Get<CheckBox>(c).Checked);
        }

        [Fact]
        public void M18_M19_Tab2FindsTheCodedVisitsByEachFieldAndPickerAndClearEmptiesThem()
        {
            Open("tabPage2");
            // Without the tab 5 setting, tabPage5 is not among the pages.
            Assert.Equal("tabPage1,tabPage2,tabPage3,tabPage4", string.Join(",", w.Get<TabControl>("tabCtrlEmr").TabPages.Cast<TabPage>().Select(p => p.Name)));
            Assert.True(w.Get<TextBox>("txtINPNO").Focused && w.Get<TextBox>("txtOper").ReadOnly);
            Assert.False(w.Get<Button>("btnPrint").Visible);
            Assert.Null(w.Get<DataGridView>("dgvCatalogedPatient").ContextMenuStrip);
            // With no condition, the search asks for one and lists nothing.
            Assert.Equal(new[] { "|请输入查询条件!" }, w.Click("btnsearch3", Dialogs.OK));

            // The discharge period, picked: the coded visits of 1992 (M8B_3 is not coded), and what the list shows of one.
            DatePickers(true, ("button2", "button3", "mTxtDischarge1", "mTxtDischarge2", "1992-01-01", "1992-12-31", "M8B_1,M8B_2"));
            // Days since discharge depend on today's date, so the database computes the expected
            // value instead of the test hard-coding it.
            string days = DALUse.GetSingle("select current_date - date '1992-03-11'").ToString();
            // 10 is the in-hospital days from 1992-03-01 to 1992-03-11. The value after it is the
            // days since discharge.
            Assert.Equal("1|M8B_1|M8B001|1|检索甲|男|41岁|检索内科|检索医生|医保|1992-03-01 08:00:00|1992-03-11 10:00:00|10|" + days
                + "|检索肺炎|治愈|1992-03-15 09:30:00|检索医生", w.Row("dgvCatalogedPatient", 0));

            // "jsj" finds the name_phonetic JSJ. The ages shown are 41岁 for M8B_1 and 11岁 for
            // M8B_2, so an upper bound of 12 keeps only M8B_2.
            Typed(("txtINPNO", "M8B002", "M8B_2"), ("txtNAME_PHONETIC", "jsj", "M8B_1"), ("txtPATIENT_ID", "M8B_2", "M8B_2"), ("txtName", "检索甲", "M8B_1"),
                ("txtAge1", "41.5", "M8B_1"), ("txtAge2", "12", "M8B_2"), ("txtdiagnosisdesc", "胃炎", "M8B_2"));
            Ui.Run(() => w.Get<CheckBox>("chkMan").Checked = true);
            Assert.Equal(Found("M8B_1"), Search());
            Ui.Run(() => w.Get<CheckBox>("chkWoman").Checked = true);
            // The two sex boxes exclude each other: ticking 女 unticks 男.
            Assert.False(w.Get<CheckBox>("chkMan").Checked);
            Assert.Equal(Found("M8B_2"), Search());
            Ui.Run(() => w.Get<CheckBox>("chkWoman").Checked = false);

            // M8B_1 is the M8BD1 visit. Only M8B_2 has T08.002 as a pathology diagnosis and has
            // the T08.9 operation.
            CodePickers(("button1", "M8BD1", "txtDept", "检索内科", "M8B_1"), ("btnDiagnose", "T08.002", "txtBLDiagnose", "检索胃炎", "M8B_2"),
                ("btnOper", "T08.9", "txtOper", "检索阑尾切除术", "M8B_2"));
            // M8B_2 was born on 1980-07-01, the only birth date in 1980.
            DatePickers(false, ("button4", "button5", "mTxtBirth1", "mTxtBirth2", "1980-01-01", "1980-12-31", "M8B_2"));
            // M8B_1's paper record was received at 1992-03-15 09:30, which falls inside the 09:00
            // to 10:00 range.
            DatePickers(false, ("btnReceiveDate1", "btnReceiveDate2", "txtReceiveDate1", "txtReceiveDate2", "1992-03-15 09:00", "1992-03-15 10:00", "M8B_1"));

            // 清空 empties every field but the archive times (as written).
            FillAndClear("tabPage2", "btnClear", "chkMan", "chkFirstDiag");
            Assert.Equal(new[] { "txtReceiveDate1", "txtReceiveDate2" }, w.Filled("tabPage2"));
        }

        [Fact]
        public void M18_AlternateSearchMatchesTheTypedOperationAndDiagnosisTextWithinTheUsersDepartments()
        {
            // Added before Open and kept, so it is present both at load and at search time. It
            // makes txtOper editable for typed text.
            MainWindow.Setting("20100929G001");
            Open("tabPage2");
            Assert.False(w.Get<TextBox>("txtOper").ReadOnly);
            Period("1992-01-01", "1992-12-31");
            // The typed fragments 阑尾 and 肺炎 match the operation and diagnosis descriptions.
            Typed(("txtOper", "阑尾", "M8B_2"), ("txtdiagnosisdesc", "肺炎", "M8B_1"));

            // A user restricted to the own departments picks and finds only visits admitted to them.
            MainWindow.Sql("insert into users_vs_app_special_role (user_id, app_special_role_id) values ('M8B_U', 'MRCATALOG_DEPT')");
            MainWindow.Sql("insert into user_dept (user_id, user_dept) values ('M8B_U', 'M8BD2')");
            List<string> listed = null;
            Assert.Equal(new[] { "代码选择|" }, w.Click("button1", Dialogs.Guard(f =>
            {
                listed = Ui.Get<DataGridView>(f, "dgvCode").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value).ToList();
                Ui.Get<Button>(f, "btnOK").PerformClick();
            })));
            // The department picker, captioned 代码选择 here, lists only the user's department.
            Assert.Equal(new[] { "M8BD2|检索外科" }, listed);
            Assert.Equal("检索外科", w.Text("txtDept"));
            w.Type("txtDept", "");
            // Even with the department box empty, the search keeps to M8BD2 and finds only M8B_2
            // within the period typed earlier.
            Assert.Equal(Found("M8B_2"), Search());
        }

        [Fact]
        public void M18_AlternateSearchRunsOnTheDiagnosisTextAlone()
        {
            MainWindow.Setting("20100929G001");
            Open("tabPage2");
            // No period is given, yet the diagnosis text alone is enough to run the search.
            w.Type("txtdiagnosisdesc", "检索肺炎");
            Assert.Equal(Found("M8B_1"), Search());
        }

        [Fact]
        public void M27_M28_M30_Tab2ExportsPrintsAndFlagsCopiesOfTheFoundVisits()
        {
            MainWindow.Setting("20100926G001");
            // This setting row carries a name and module as well as the value. Together with the
            // other setting, it shows btnPrint and moves btnExcel.
            MainWindow.Setting("M8B_BTNPRINT", "1", "btnPrint", "MRCATALOGWS");
            Open("tabPage2");
            Assert.True(w.Get<Button>("btnPrint").Visible);
            Assert.Equal(new Point(753, 105), w.Get<Button>("btnExcel").Location);
            Assert.Same(w.Get<ContextMenuStrip>("ctmSetCopy"), w.Get<DataGridView>("dgvCatalogedPatient").ContextMenuStrip);
            Assert.Equal(new[] { "提示：|数据不能为空！" }, w.Click("btnExcel", Dialogs.OK));
            // Printing with no rows opens nothing.
            Assert.Empty(w.Click("btnPrint"));
            Period("1992-01-01", "1992-12-31");
            Assert.Equal(Found("M8B_1,M8B_2"), Search());

            string file = Pick.File("tab2.xls");
            // The export asks for a path through the save dialog.
            Assert.Equal(new[] { "Save As|" }, w.Click("btnExcel", Pick.SaveAs(file)));
            List<string> rows = Pick.Excel(file);
            Assert.Equal("row_no|ID号|住院号|住院次|NAME|性别|年龄|费别|出生日期|入院日期|出院科室|出院日期|住院医生|主治医生|主要诊断|治疗结果|归档日期|签收人|签收时间|编码人|编码时间|is_copy|inhospitaldays|dischargedays",
                rows[0]);
            // Only the first twelve columns are compared. Cells after those hold the sign-in,
            // coding and day-count values.
            Assert.Equal(new[] { "1|M8B_1|M8B001|1|检索甲|男|41岁|医保|1950-05-01 00:00:00|1992-03-01 08:00:00|检索内科|1992-03-11 10:00:00",
                "2|M8B_2|M8B002|1|检索乙|女|11岁|自费|1980-07-01 00:00:00|1992-04-01 08:00:00|检索外科|1992-04-04 10:00:00" },
                rows.Skip(1).Select(r => string.Join("|", r.Split('|').Take(12))));

            DataTable printed = null;
            Assert.Equal(new[] { "归档病历查询导出 - 打印预览|" }, w.Click("btnPrint", Dialogs.Guard(f => { printed = Ui.Get<DataTable>(f, "m_dtRows"); f.Close(); })));
            string days = DALUse.GetSingle("select current_date - date '1992-04-04'").ToString();
            Assert.Equal(2, printed.Rows.Count);
            // 3 is the in-hospital days from 1992-04-01 to 1992-04-04. Dates are printed in the
            // 年月日 form.
            Assert.Equal("2|1992年04月04日|M8B002|1|检索乙|检索外科|外科医生|自费|1992年04月01日|3|" + days + "|检索胃炎|好转", string.Join("|", printed.Rows[1].ItemArray));

            // The copy flag of the selected visit, and its red row.
            DataGridView grid = w.Get<DataGridView>("dgvCatalogedPatient");
            // Row 1 is M8B_2, the second visit in the listed order.
            Ui.Run(() => { grid.ClearSelection(); grid.Rows[1].Selected = true; });
            Assert.Equal(new[] { "|设置复印状态成功" }, w.Click("设置复印ToolStripMenuItem", Dialogs.OK));
            // The flag is written to pat_visit.is_copy, not just to the grid.
            Assert.Equal("1", DALUse.GetSingle("select is_copy from pat_visit where patient_id = 'M8B_2'").ToString());
            Assert.Equal(Color.Red, grid.Rows[1].DefaultCellStyle.ForeColor);
            // A new search rebuilds the rows, so the colors that follow come from the stored flag.
            Search();
            // Reading every FormattedValue forces every cell to be formatted before the row colors
            // are compared.
            Ui.Run(() => grid.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Select(c => c.FormattedValue).ToList());
            Assert.Equal(new[] { Color.Empty, Color.Red }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.DefaultCellStyle.ForeColor));
            Ui.Run(() => { grid.ClearSelection(); grid.Rows[1].Selected = true; });
            Assert.Equal(new[] { "|取消复印状态成功" }, w.Click("取消复印ToolStripMenuItem", Dialogs.OK));
            Assert.Equal("0", DALUse.GetSingle("select is_copy from pat_visit where patient_id = 'M8B_2'").ToString());
            // Cancelling the flag sets the row to black, not back to the empty default color.
            Assert.Equal(Color.Black, grid.Rows[1].DefaultCellStyle.ForeColor);
        }

        [Fact]
        public void M20_M22_M27_Tab5FindsTheCodedVisitsByTypedFieldsAndPickedCodesAndExportsThem()
        {
            MainWindow.Setting("20101018G001");
            // 20101010G001 applies only during load. 20101018G001 stays on for the whole test.
            Open("tabPage5", "20101010G001");
            // tabPage5 takes tabPage2's place in the page list.
            Assert.Equal("tabPage1,tabPage3,tabPage4,tabPage5", string.Join(",", w.Get<TabControl>("tabCtrlEmr").TabPages.Cast<TabPage>().Select(p => p.Name)));
            Assert.True(w.Get<TextBox>("txtPARTURITION_BLOODB").Visible && w.Get<Label>("label29").Visible);
            Assert.Equal(new[] { "提示：|数据不能为空！" }, w.Click("button6", Dialogs.OK));
            DatePickers(true, ("button16", "button15", "mTxtDischarge1A", "mTxtDischarge2A", "1992-01-01", "1993-01-01", "M8B_1,M8B_2"));

            // The counts 2 and 3 match M8B_1's two emergency treatments and M8B_2's three days in
            // hospital (1992-04-01 to 1992-04-04). Blood 300 belongs to M8B_1 alone.
            Typed(("txtINPNOA", "M8B001", "M8B_1"), ("txtPATIENT_IDA", "M8B_2", "M8B_2"), ("txtNameA", "乙", "M8B_2"), ("txtOCCUPATION", "教", "M8B_1"),
                ("txtNEXT_OF_KIN", "乙亲", "M8B_2"), ("txtALERGY_DRUGS", "青霉", "M8B_1"), ("txtEMER_TREAT_TIMES", "2", "M8B_1"), ("txtInhospitaldays", "3", "M8B_2"),
                ("txtAge1A", "41", "M8B_1"), ("txtAge2A", "12", "M8B_2"), ("txtdiagnosisdescA", "肺炎", "M8B_1"), ("txtPARTURITION_BLOODB", "300", "M8B_1"),
                ("txtPARTURITION_BLOODE", "300", ""));
            // Both age bounds compare the whole years shown (41岁), and the count shows on the page.
            w.Type("txtAge1A", "41");
            w.Type("txtAge2A", "41");
            Assert.Equal(Found("M8B_1"), Search());
            Assert.True(w.Get<Label>("lblTotal3").Visible);
            w.Type("txtAge1A", "");
            w.Type("txtAge2A", "");
            Ui.Run(() => w.Get<CheckBox>("chkWomanA").Checked = true);
            Assert.Equal(Found("M8B_2"), Search());
            Ui.Run(() => w.Get<CheckBox>("chkWomanA").Checked = false);

            CodePickers(("button19", "M8BD1", "txtDeptA", "检索内科", "M8B_1"), ("button20", "M8BD2", "txtDEPT_ADMISSION_TO", "检索外科", "M8B_2"),
                ("button25", "M8BD2", "txtdept_transfer", "检索外科", "M8B_1"), ("button18", "T08.001", "txtDiagnoseA", "检索肺炎", "M8B_1"),
                ("button22", "T08.002", "txtDiagnosisJ", "检索胃炎", "M8B_1"), ("button21", "T08.001", "txtDiagnosisR", "检索肺炎", "M8B_2"),
                ("button30", "T08.001", "txtDiagnosisZ", "检索肺炎", "M8B_2"), ("button29", "T08.001", "txtDiagnosisY", "检索肺炎", "M8B_2"),
                ("button10", "T08.002", "txtBLDiagnoseA", "检索胃炎", "M8B_2"), ("button17", "T08.9", "txtOperA", "检索阑尾切除术", "M8B_2"));

            // The main diagnosis with its treatment result, and as the first diagnosis.
            w.Click("button18", Pick.Code("T08.001"));
            // M8B_1's main diagnosis was 治愈, so 好转 finds no visit.
            w.Type("comDiagnoseAResult", "好转");
            Assert.Equal(Found(""), Search());
            w.Type("comDiagnoseAResult", "治愈");
            Ui.Run(() => w.Get<CheckBox>("chkFirstDiagA").Checked = true);
            Assert.Equal(Found("M8B_1"), Search());

            string file = Pick.File("tab5.xls");
            Assert.Equal(new[] { "Save As|" }, w.Click("button6", Pick.SaveAs(file)));
            // Only the first five columns are compared, and only M8B_1 matches the conditions
            // still set.
            Assert.Equal(new[] { "row_no|ID号|住院号|住院次|NAME", "1|M8B_1|M8B001|1|检索甲" }, Pick.Excel(file).Select(r => string.Join("|", r.Split('|').Take(5))));
        }

        [Fact]
        public void M21_M23_Tab5DatePickersFillTheirBoxesAndClearEmptiesTheFields()
        {
            Open("tabPage5", "20101010G001");
            Period("1992-01-01", "1993-01-01");
            // The dates line up with the seeded data: M8B_1 was born in 1950 and diagnosed on
            // 1992-03-02; M8B_2 was admitted on 1992-04-01 and received on 1992-04-08 at 14:00.
            DatePickers(false, ("button14", "button12", "mTxtBirth1A", "mTxtBirth2A", "1950-01-01", "1950-12-31", "M8B_1"),
                ("button26", "button27", "mtDiagnoseTimeB", "mtDiagnoseTimeE", "1992-03-01", "1992-03-03", "M8B_1"),
                ("button23", "button24", "mtADMISSION_DATE_TIMEB", "mtADMISSION_DATE_TIMEE", "1992-04-01", "1992-04-02", "M8B_2"),
                ("button13", "button11", "txtReceiveDate1A", "txtReceiveDate2A", "1992-04-08 13:00", "1992-04-08 15:00", "M8B_2"));

            // The QC-date and operation-date boxes: Enter or, at station MRCATALOG, a double-click; cancel keeps the date.
            KeyEventArgs enter = new KeyEventArgs(Keys.Enter);
            // These boxes have no picker button. Enter or a double-click opens the date dialog.
            Assert.Equal(new[] { "时间选择|" }, w.Raise("txtDATE_OF_CONTROL_QUALITYB", "OnKeyDown", enter, Pick.Date("1992-03-13")));
            Assert.Equal(new[] { "时间选择|" }, w.Raise("txtDATE_OF_CONTROL_QUALITYE", "OnDoubleClick", EventArgs.Empty, Pick.Date("1992-03-13")));
            // Unlike the code pickers, cancelling here keeps the date already picked.
            Assert.Equal(new[] { "时间选择|" }, w.Raise("txtDATE_OF_CONTROL_QUALITYB", "OnKeyDown", enter, Dialogs.Cancel));
            // Tag holds the same date as the text.
            Assert.Equal("1992-03-13|1992-03-13|1992-03-13", w.Text("txtDATE_OF_CONTROL_QUALITYB") + "|" + w.Get<Control>("txtDATE_OF_CONTROL_QUALITYB").Tag + "|" + w.Text("txtDATE_OF_CONTROL_QUALITYE"));
            // M8B_1 is the only visit whose quality-control date is 1992-03-13.
            Assert.Equal(Found("M8B_1"), Search());
            w.Type("txtDATE_OF_CONTROL_QUALITYB", "");
            w.Type("txtDATE_OF_CONTROL_QUALITYE", "");
            Assert.Equal(new[] { "时间选择|" }, w.Raise("txtOPERATING_DATEB", "OnDoubleClick", EventArgs.Empty, Pick.Date("1992-04-02")));
            Assert.Equal(new[] { "时间选择|" }, w.Raise("txtOPERATING_DATEE", "OnKeyDown", enter, Pick.Date("1992-04-03")));
            // M8B_2's operation at 1992-04-02 09:00 falls inside the range.
            Assert.Equal(Found("M8B_2"), Search());
            // Any key other than Enter opens nothing.
            Assert.Empty(w.Raise("txtOPERATING_DATEB", "OnKeyDown", new KeyEventArgs(Keys.A)));
            try
            {
                // The station name is set process-wide, so finally restores MRCATALOG for the rest
                // of the run.
                EmrSysPubVar.setStationName("MRQC");
                Assert.Empty(w.Raise("txtOPERATING_DATEB", "OnDoubleClick", EventArgs.Empty));
            }
            finally { EmrSysPubVar.setStationName("MRCATALOG"); }

            // 清空 empties the fields, the ticks and the treatment result, but leaves some boxes (as written).
            Ui.Run(() => w.Get<ComboBox>("comDiagnoseAResult").Text = "治愈");
            FillAndClear("tabPage5", "button8", "chkManA", "chkWomanA", "chkFirstDiagA");
            // Ordinal ordering makes the comparison independent of the order in which Boxes walks
            // the controls.
            Assert.Equal(new[] { "txtNAME_PHONETICA", "txtReceiveDate1A", "txtReceiveDate2A" }, w.Filled("tabPage5").OrderBy(n => n, StringComparer.Ordinal));
            Assert.Equal("", w.Text("comDiagnoseAResult"));
        }

        [Fact]
        public void M24_PersonFieldsPickTheUserByEnterOrDoubleClickAndFindTheirVisits()
        {
            Open("tabPage5", "20101010G001");
            Period("1992-01-01", "1993-01-01");
            foreach (string box in new[] { "txtDIRECTOR", "txtCHIEF_DOCTOR", "txtATTENDING_DOCTOR", "txtDOCTOR_IN_CHARGE", "txtADVANCED_STUDIES_DOCTOR",
                "txtPRACTICE_DOCTOR", "txtPRACTICE_DOCTOR_OF_GRADUATE", "txtCATALOGER", "txtDOCTOR_OF_CONTROL_QUALITY", "txtNURSE_OF_CONTROL_QUALITY",
                "txtOPERATOR", "txtANESTHESIA_DOCTOR" })
            {
                // The user picker fills the box with M8B_DOC's name and puts the id in Tag.
                Assert.Equal(new[] { "用户选择|" }, w.Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Enter), Pick.User("M8B_DOC")));
                Assert.Equal(box + ":检索医生|M8B_DOC", box + ":" + w.Text(box) + "|" + w.Get<Control>(box).Tag);
                // Operator and anesthesia doctor come from M8B_2's operation row. The other roles
                // are 检索医生 only on M8B_1's visit row.
                Assert.Equal(box + ":" + Found(box.StartsWith("txtOPER") || box.StartsWith("txtANES") ? "M8B_2" : "M8B_1"), box + ":" + Search());
                w.Type(box, "");
                Assert.Equal(new[] { "用户选择|" }, w.Raise(box, "OnDoubleClick", EventArgs.Empty, Pick.User("M8B_DOC")));
                Assert.Equal(box + ":检索医生", box + ":" + w.Text(box));
                w.Type(box, "");
            }
            // Cancelled, the picker keeps the person.
            w.Type("txtDIRECTOR", "检索医生");
            // Cancelling keeps the name already typed.
            Assert.Equal(new[] { "用户选择|" }, w.Raise("txtDIRECTOR", "OnKeyDown", new KeyEventArgs(Keys.Enter), Dialogs.Cancel));
            Assert.Equal("检索医生", w.Text("txtDIRECTOR"));
        }

        [Fact]
        public void M25_CodedDropDownsListTheirDictionaryItemsAndShowThePickedValuesText()
        {
            Open("tabPage5", "20101010G001");
            Period("1992-01-01", "1993-01-01");
            foreach (var (combo, value, text, found) in new[] {
                ("MARITAL_STATUS", "M8B2", "检索已婚", "M8B_1"), ("BLOOD_TYPE", "M8BB", "检索B型", "M8B_2"), ("ISCP", "81", "检索是", "M8B_1"),
                ("Medical_pay_way", "M8B01", "检索医保", "M8B_2"), ("PAT_ADM_CONDITION", "M8B1", "检索危重", "M8B_2"), ("DIAG_COMPARE_GROUP1", "M8B1", "检索符合", "M8B_1"),
                ("DIAG_COMPARE_GROUP2", "M8B1", "检索符合", "M8B_2"), ("DIAG_COMPARE_GROUP3", "M8B1", "检索符合", "M8B_2"), ("DIAG_COMPARE_GROUP5", "M8B1", "检索符合", "M8B_2"),
                ("DIAG_COMPARE_GROUP6", "M8B1", "检索符合", "M8B_2"), ("HBSAG_INDICATOR", "81", "检索阳性", "M8B_1"), ("HCV_AB_INDICATOR", "81", "检索阳性", "M8B_2"),
                ("HIV_AB_INDICATOR", "81", "检索阳性", "M8B_1"), ("MR_QUALITY", "检索甲级", "检索甲级", "M8B_1") })
            {
                ComboBox list = w.Get<ComboBox>("com" + combo);
                // The drop-down is opened and closed around the selection. The tests then expect
                // the item's text in the txt box and its value in Tag.
                Ui.Run(() => { list.DroppedDown = true; list.SelectedIndex = list.Items.IndexOf(value); list.DroppedDown = false; });
                Assert.Equal(combo + ":" + text + "|" + value + "|" + Found(found), combo + ":" + w.Text("txt" + combo) + "|" + w.Get<Control>("txt" + combo).Tag + "|" + Search());
                w.Type("txt" + combo, "");
            }
            // Only the seeded blood types are kept for the comparison, and M8BA comes before M8BB
            // even though it was inserted after it.
            Assert.Equal(new[] { "M8BA", "M8BB" }, w.Get<ComboBox>("comBLOOD_TYPE").Items.Cast<string>().Where(i => i.StartsWith("M8B") || i == "81"));
        }

        [Fact]
        public void M29_ExportsThePatientListByTheButtonOrF2()
        {
            MainWindow.Setting("20101125G001");
            Open("tabPage1");
            Assert.True(w.Get<Button>("btnExportXML").Visible);
            // No visit matches June, so the count is 0 and the list is empty.
            w.List("1992-06-01", "1992-06-30");
            Assert.Equal("共 0 份", w.Text("lblTotal1"));
            Assert.Equal(new[] { "|患者列表为空,请执行查询" }, w.Click("btnExportXML", Dialogs.OK));
            w.List("1992-03-01", "1992-03-31");
            // For March only M8B_3 is listed, although M8B_1 was also discharged that month.
            Assert.Equal("共 1 份", w.Text("lblTotal1"));
            string[] expected = { "住院号|姓名|入院日期|出院日期|科室", "M8B003|检索丙|1992-03-05 08:00:00|1992-03-20 10:00:00|检索内科" };
            string file = Pick.File("list.xls"), file2 = Pick.File("list2.xls");
            Assert.Equal(new[] { "Save As|" }, w.Click("btnExportXML", Pick.SaveAs(file)));
            Assert.Equal(expected, Pick.Excel(file));
            // F2 on the form itself exports in the same way as the button.
            Assert.Equal(new[] { "Save As|" }, Ui.Handle(() => Ui.Call(w.Form, "OnKeyDown", new KeyEventArgs(Keys.F2)), Pick.SaveAs(file2)));
            Assert.Equal(expected, Pick.Excel(file2));
        }
    }

    /// <summary>The dialog handlers of the main window's pickers and exports; each closes its dialog even when it fails.</summary>
    internal static class Pick
    {
        private static void OK(Form f) { Ui.Get<Button>(f, "btnOK").PerformClick(); }

        /// <summary>frmTimeSel: the day (and the time, "yyyy-MM-dd HH:mm"), then 确定.</summary>
        public static Action<Form> Date(string date)
        {
            // The date string is parsed as a whole, so "yyyy-MM-dd HH:mm" sets both the day and
            // the time.
            return Dialogs.Guard(f => { Ui.Get<DateTimePicker>(f, "dtpTimeSel").Value = DateTime.Parse(date); OK(f); });
        }

        /// <summary>frmCodeInput: the code typed, then 确定.</summary>
        public static Action<Form> Code(string code)
        {
            return Dialogs.Guard(f => { Ui.Get<TextBox>(f, "txtInput").Text = code; OK(f); });
        }

        /// <summary>frmSelectDeptUser: the user id typed, then 确定.</summary>
        public static Action<Form> User(string userId)
        {
            return Dialogs.Guard(f => { Ui.Get<TextBox>(f, "txtInput").Text = userId; OK(f); });
        }

        /// <summary>A fresh path under /tmp/m8b for an export.</summary>
        public static string File(string name)
        {
            System.IO.Directory.CreateDirectory("/tmp/m8b");
            // Deleting first ensures that a file left by an earlier run cannot satisfy the checks.
            // File.Delete does not throw when the file is missing.
            System.IO.File.Delete("/tmp/m8b/" + name);
            return "/tmp/m8b/" + name;
        }

        /// <summary>The save dialog (Mono's "Save As"): the file name typed, then Save.</summary>
        public static Action<Form> SaveAs(string path)
        {
            return Dialogs.Guard(f =>
            {
                // The exact-type check skips ComboBox subclasses; the last plain ComboBox gets the
                // path.
                f.Controls.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = path;
                f.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            });
        }

        /// <summary>The rows of an exported workbook, each its cells joined by "|".</summary>
        public static List<string> Excel(string file)
        {
            XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
            // Exports are read as SpreadsheetML XML. Each Row becomes its Cell values joined by
            // "|", with the header as the first row.
            return XDocument.Load(file).Descendants(ss + "Row").Select(r => string.Join("|", r.Elements(ss + "Cell").Select(c => c.Value))).ToList();
        }
    }

    /// <summary>The main window as LoadMrCatalogWS makes it (station MRCATALOG, new, shown), and the data of its tests.</summary>
    internal sealed class MainWindow : IDisposable
    {
        public frmMrCatalogWS Form;

        /// <summary>The settings the tests may turn on; removed by Cleanup.</summary>
        private static readonly string[] Settings = { "20101010G001", "20101018G001", "20100929G001", "20100926G001", "M8B_BTNPRINT", "20101125G001",
            "20101218G001", "20100825G001", "20100826G001", "20100915G001", "20101222G001", "20090803P001" };

        /// <summary>Logs M8B_U in, turns on the settings read only at load, opens the window (its load opens no dialog), turns them off.</summary>
        public MainWindow(params string[] loadSettings)
        {
            // The login comes before the window is created, so the window is built for M8B_U.
            Ui.Login("M8B_U", "检索用户");
            foreach (string id in loadSettings)
                Setting(id);
            try
            {
                // Any dialog opened during load fails the test here.
                Assert.Empty(Ui.Answer(() =>
                {
                    // The station name must be set before the window is constructed.
                    EmrSysPubVar.setStationName("MRCATALOG");
                    Form = new frmMrCatalogWS();
                    Form.Show();
                }));
            }
            finally
            {
                // In finally, so load-only settings are removed even if loading fails.
                foreach (string id in loadSettings)
                    Sql("delete from goal_setting_table where settingid = '" + id + "'");
            }
        }

        public void Dispose() { Ui.Run(() => Form.Dispose()); }

        public T Get<T>(string name) { return Ui.Get<T>(Form, name); }

        public string Text(string control) { return Get<Control>(control).Text; }

        public void Type(string control, string text) { Ui.Run(() => Get<Control>(control).Text = text); }

        /// <summary>Clicks a button, toolbar button or menu item; each dialog it opens goes to the next handler.</summary>
        public List<string> Click(string name, params Action<Form>[] handlers)
        {
            object item = Get<object>(name);
            // Anything that is not a ToolStripItem is cast to Button, so other control types
            // throw.
            return Ui.Handle(() => { if (item is ToolStripItem) ((ToolStripItem)item).PerformClick(); else ((Button)item).PerformClick(); }, handlers);
        }

        /// <summary>Raises a control's event through its On… method, as a key press or a double-click does.</summary>
        public List<string> Raise(string control, string onEvent, EventArgs e, params Action<Form>[] handlers)
        {
            return Ui.Handle(() => Ui.Call(Get<Control>(control), onEvent, e), handlers);
        }

        /// <summary>tabPage1: the discharge period, then 查询.</summary>
        public void List(string from, string to)
        {
            // Sets both ends of the range, then searches. The search must open no dialog.
            Ui.Run(() => { Get<DateTimePicker>("dateTimePickerStart").Value = DateTime.Parse(from); Get<DateTimePicker>("dateTimePickerEnd").Value = DateTime.Parse(to); });
            Assert.Empty(Click("btnSearch"));
        }

        public List<string> Column(string grid, string column)
        {
            return Get<DataGridView>(grid).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToList();
        }

        /// <summary>What a row of a grid shows: the visible cells, "|"-joined.</summary>
        public string Row(string grid, int row)
        {
            string shown = null;
            // Hidden columns are skipped, and DateTime values are formatted to seconds, so rows
            // compare the same under any culture.
            Ui.Run(() => shown = string.Join("|", Get<DataGridView>(grid).Rows[row].Cells.Cast<DataGridViewCell>().Where(c => c.OwningColumn.Visible)
                .Select(c => c.Value is DateTime ? ((DateTime)c.Value).ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToString(c.Value))));
            return shown;
        }

        public static IEnumerable<TextBoxBase> Boxes(Control parent)
        {
            // Descends through containers but stops at each text box, so boxes nested inside a
            // text box are not listed.
            return parent.Controls.Cast<Control>().SelectMany(c => c is TextBoxBase ? new[] { (TextBoxBase)c } : Boxes(c));
        }

        /// <summary>An empty box; an empty masked box shows only its literals.</summary>
        public static bool Blank(Control box) { return box.Text.Trim(' ', '-', ':').Length == 0; }

        /// <summary>The names of the boxes of a tab page that are not empty.</summary>
        public List<string> Filled(string page) { return Boxes(Get<TabPage>(page)).Where(b => !Blank(b)).Select(b => b.Name).ToList(); }

        public static void Sql(string sql) { DALUse.ExecuteSql(sql); }

        /// <summary>Turns a setting on: its GOAL_SETTING_TABLE row.</summary>
        public static void Setting(string id, string value = "1", string name = null, string module = null)
        {
            // Upserts by settingid, so calling this again for the same id overwrites the name,
            // module and value instead of adding a row.
            DALUse.ExecuteSql("insert into goal_setting_table (settingid, settingname, settingmodule, settingvalue) values (@id, @name, @module, @value)"
                + " on conflict (settingid) do update set settingname = @name, settingmodule = @module, settingvalue = @value",
                new NpgsqlParameter("id", id), new NpgsqlParameter("name", (object)name ?? DBNull.Value),
                new NpgsqlParameter("module", (object)module ?? DBNull.Value), new NpgsqlParameter("value", value));
        }

        public static void InsertData()
        {
            // Clears leftovers first so that the inserts start from no seeded rows.
            Cleanup();
            Sql("insert into dept_dict (dept_code, dept_name) values ('M8BD1', '检索内科'), ('M8BD2', '检索外科')");
            Sql("insert into diagnosis_dict (diagnosis_code, diagnosis_name) values ('T08.001', '检索肺炎'), ('T08.002', '检索胃炎')");
            Sql("insert into operation_dict (operation_code, operation_name) values ('T08.9', '检索阑尾切除术')");
            Sql("insert into users (user_id, user_name) values ('M8B_DOC', '检索医生')");
            Sql("insert into user_dept (user_id, user_dept) values ('M8B_DOC', 'M8BD1')");
            Sql("insert into pat_master_index (patient_id, inp_no, name, name_phonetic, sex, date_of_birth) values"
                + " ('M8B_1', 'M8B001', '检索甲', 'JSJ', '男', '1950-05-01'), ('M8B_2', 'M8B002', '检索乙', 'JSY', '女', '1980-07-01'),"
                + " ('M8B_3', 'M8B003', '检索丙', 'JSB', '男', '1960-01-01')");
            // Ten names, one for each role column from director through nurse_of_control_quality.
            const string doctors = "'检索医生', '检索医生', '检索医生', '检索医生', '检索医生', '检索医生', '检索医生', '检索医生', '检索医生', '检索医生'";
            // M8B_3 has no catalog date and no receive date, which keeps it out of every
            // coded-visit search.
            Sql("insert into pat_visit (patient_id, visit_id, dept_admission_to, dept_discharge_from, admission_date_time, discharge_date_time, charge_type,"
                + " occupation, next_of_kin, alergy_drugs, emer_treat_times, marital_status, blood_type, first_aid_indicator, medical_pay_way, pat_adm_condition,"
                + " hbsag_indicator, hcv_ab_indicator, hiv_ab_indicator, mr_quality, diagnosis_date, date_of_control_quality, director, chief_doctor,"
                + " attending_doctor, doctor_in_charge, advanced_studies_doctor, practice_doctor, practice_doctor_of_graduate, cataloger, doctor_of_control_quality,"
                + " nurse_of_control_quality, catalog_date, mr_doctor_part_status, mr_nurse_part_status, mr_back_date_time, mr_back_man, paper_mr_receive_date,"
                + " paper_mr_receiver, request_doctor_id) values"
                + " ('M8B_1', 1, 'M8BD1', 'M8BD1', '1992-03-01 08:00', '1992-03-11 10:00', '医保', '教师', null, '青霉素', 2, 'M8B2', 'M8BA', 81, null, null,"
                + " 81, null, 81, '检索甲级', '1992-03-02', '1992-03-13', " + doctors + ", '1992-03-12 11:00', 3, 3, '1992-03-12 09:00', '签收员',"
                + " '1992-03-15 09:30', '归档员', 'M8B_DOC'),"
                + " ('M8B_2', 1, 'M8BD2', 'M8BD2', '1992-04-01 08:00', '1992-04-04 10:00', '自费', '工人', '乙亲属', null, 0, null, 'M8BB', null, 'M8B01', 'M8B1',"
                + " null, 81, null, null, null, null, null, null, null, '外科医生', null, null, null, null, null, null, '1992-04-06 11:00', 3, 3,"
                + " '1992-04-05 09:00', '签收员', '1992-04-08 14:00', '归档员', null),"
                + " ('M8B_3', 1, 'M8BD1', 'M8BD1', '1992-03-05 08:00', '1992-03-20 10:00', '医保', null, null, null, null, null, null, null, null, null,"
                + " null, null, null, null, null, null, null, null, null, '医生丙', null, null, null, null, null, null, null, 3, 3, null, null, null, null, null)");
            // Each row is a (diagnosis_type, code) pair. Seven rows give M8B_2 T08.002 as types 3
            // and 8 and T08.001 under three other types.
            Sql("insert into diagnostic_category (patient_id, visit_id, diagnosis_type, diagnosis_no, diagnosis_code) values ('M8B_1', 1, '3', 1, 'T08.001'),"
                + " ('M8B_1', 1, '1', 1, 'T08.002'), ('M8B_2', 1, '3', 1, 'T08.002'), ('M8B_2', 1, '8', 1, 'T08.002'), ('M8B_2', 1, '2', 1, 'T08.001'),"
                + " ('M8B_2', 1, '7', 1, 'T08.001'), ('M8B_2', 1, '6', 1, 'T08.001')");
            Sql("insert into diagnosis (patient_id, visit_id, diagnosis_type, diagnosis_no, diagnosis_desc, treat_result) values"
                + " ('M8B_1', 1, '3', 1, '检索肺炎', '治愈'), ('M8B_2', 1, '3', 1, '检索胃炎', '好转')");
            Sql("insert into operation (patient_id, visit_id, operation_no, operation_desc, operation_code, operating_date, operator, anesthesia_doctor) values"
                + " ('M8B_2', 1, 1, '检索阑尾切除术', 'T08.9', '1992-04-02 09:00', '检索医生', '检索医生')");
            // This adt_log row makes M8B_1 findable by the transfer department M8BD2.
            Sql("insert into adt_log (patient_id, visit_id, action, dept_code) values ('M8B_1', 1, 'D', 'M8BD2')");
            Sql("insert into pat_visit1 (patient_id, visit_id, parturition_blood) values ('M8B_1', 1, 300)");
            // The fifth comparison box searches group '4' (as written).
            Sql("insert into diag_comparing (patient_id, visit_id, diag_compare_group, diag_correspondence) values ('M8B_1', 1, '1', '检索符合'),"
                + " ('M8B_2', 1, '2', '检索符合'), ('M8B_2', 1, '3', '检索符合'), ('M8B_2', 1, '4', '检索符合'), ('M8B_2', 1, '6', '检索符合')");
            // BLOOD_TYPE has two items, with serial numbers 1 (M8BA) and 2 (M8BB).
            Sql("insert into emr_first_page_item_dict (field_name, item_value, item_text, serial_no) values ('MARITAL_STATUS', 'M8B2', '检索已婚', 1),"
                + " ('BLOOD_TYPE', 'M8BB', '检索B型', 2), ('BLOOD_TYPE', 'M8BA', '检索A型', 1), ('YESNO', '81', '检索是', 1), ('MEDICAL_PAY_WAY', 'M8B01', '检索医保', 1),"
                + " ('PAT_ADM_CONDITION', 'M8B1', '检索危重', 1), ('DIAG_COMPARE_GROUP', 'M8B1', '检索符合', 1), ('HBSAG_INDICATOR', '81', '检索阳性', 1),"
                + " ('MR_QUALITY', '检索甲级', '检索一级', 1)");
        }

        public static void Cleanup()
        {
            foreach (string table in new[] { "pat_visit", "pat_master_index", "diagnostic_category", "diagnosis", "operation", "adt_log", "pat_visit1", "diag_comparing" })
                Sql("delete from " + table + " where patient_id like 'M8B\\_%'");
            Sql("delete from dept_dict where dept_code like 'M8BD%'");
            Sql("delete from diagnosis_dict where diagnosis_code like 'T08.%'");
            Sql("delete from operation_dict where operation_code like 'T08.%'");
            Sql("delete from user_dept where user_id like 'M8B\\_%'");
            Sql("delete from users_vs_app_special_role where user_id like 'M8B\\_%'");
            Sql("delete from users where user_id like 'M8B\\_%'");
            // Dictionary rows have no test prefix in their keys, so they are matched by their 检索
            // item text.
            Sql("delete from emr_first_page_item_dict where item_text like '检索%'");
            foreach (string id in Settings)
                Sql("delete from goal_setting_table where settingid = '" + id + "'");
        }
    }
}
