/*
 * Runs the report windows end to end against a live database, checking the text each one shows for
 * a fixed set of visits. The constructor seeds departments, patients, visits, diagnoses,
 * operations, loans and defect codes, all keyed by RPT prefixes, and Dispose deletes them again
 * through the same Cleanup. xUnit builds a new instance for each test, so every test starts from
 * this seed. Each test opens a report by its code and data source. Show gives Ui.Handle a queue of
 * form callbacks: first the condition dialogs filled by Period, then one that reads the report
 * window through Seen and closes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ELBEREX.EmrSysDAL;
using ELBEREX.EmrSysReport;
using ELBEREX.MRCATALOGWS;
using Xunit;

namespace MRCATALOGWS.Tests
{
    /// <summary>
    /// The reports (M31-M43, V6, L7, L8, RC1), opened as the menus open them: frmEmrSysReport with the code and the data source,
    /// on visits of March 1990 in two test departments.
    /// </summary>
    public class ReportTests : IDisposable
    {
        /// <summary>
        /// Cleanup runs first so that rows left by an earlier run that stopped before Dispose
        /// neither collide with these inserts nor inflate the counts the tests expect.
        /// </summary>
        public ReportTests()
        {
            Cleanup();
            DALUse.ExecuteSql("insert into dept_dict (dept_code, dept_name) values ('RPTD1', '报表内科'), ('RPTD2', '报表外科')");
            DALUse.ExecuteSql("insert into users (user_id, user_name) values ('RPT_DOC', '报表医生')");
            // inp_no is the number the registers show (RPT001), while the grading sheet shows
            // patient_id (RPT_1).
            DALUse.ExecuteSql("insert into pat_master_index (patient_id, inp_no, name, sex) values ('RPT_1', 'RPT001', '甲一', '男'),"
                + " ('RPT_2', 'RPT002', '乙二', '女'), ('RPT_3', 'RPT003', '丙三', '男'), ('RPT_4', 'RPT004', '丁四', '女'), ('RPT_5', 'RPT005', '戊五', '男')");
            // RPT_1 signed in the next day and archived; RPT_2 signed in 14 days late and archived; RPT_3 never signed in;
            // RPT_4 archived on the day of discharge; RPT_5 discharged in April.
            DALUse.ExecuteSql("insert into pat_visit (patient_id, visit_id, dept_discharge_from, admission_date_time, discharge_date_time, doctor_in_charge,"
                + " mr_doctor_part_status, request_doctor_id, mr_back_date_time, paper_mr_offset_days, paper_mr_receive_date, paper_mr_receiver,"
                + " paper_mr_returner, mr_score, mr_quality) values"
                + " ('RPT_1', 1, 'RPTD1', '1990-03-01 08:00', '1990-03-05 10:00', '医生甲', 3, 'RPT_DOC', '1990-03-06 09:00', 1, '1990-03-07 09:00', '归档员', '护士甲', 92.5, '乙级'),"
                + " ('RPT_2', 1, 'RPTD1', '1990-03-02 08:00', '1990-03-06 11:00', '医生乙', 3, null, '1990-03-20 09:00', 14, '1990-03-21 09:00', '归档员', '护士乙', null, null),"
                + " ('RPT_3', 1, 'RPTD2', '1990-03-03 08:00', '1990-03-06 15:00', '医生丙', 2, null, null, null, null, null, null, null, null),"
                + " ('RPT_4', 1, 'RPTD2', '1990-03-04 08:00', '1990-03-07 08:00', '医生丁', 3, null, '1990-03-07 10:00', 0, '1990-03-07 14:00', '归档员', null, null, null),"
                + " ('RPT_5', 1, 'RPTD1', '1990-04-01 08:00', '1990-04-10 08:00', '医生甲', 3, null, '1990-04-11 08:00', 1, '1990-04-11 09:00', '归档员', null, null, null)");
            // Only diagnostic_category rows of type '3' are seeded, and RPT_4 has none. The
            // disease counts therefore come from RPT_1, RPT_2, RPT_3 and RPT_5 only.
            DALUse.ExecuteSql("insert into diagnosis_dict (diagnosis_code, diagnosis_name) values ('RPT01', '报表肺炎'), ('RPT02', '报表胃炎')");
            DALUse.ExecuteSql("insert into diagnostic_category (patient_id, visit_id, diagnosis_type, diagnosis_no, diagnosis_code) values"
                + " ('RPT_1', 1, '3', 1, 'RPT01'), ('RPT_2', 1, '3', 1, 'RPT01'), ('RPT_3', 1, '3', 1, 'RPT02'), ('RPT_5', 1, '3', 1, 'RPT01')");
            // Only RPT_1 gets a diagnosis text, so the daily discharge detail leaves that cell
            // empty for RPT_2 and RPT_3.
            DALUse.ExecuteSql("insert into diagnosis (patient_id, visit_id, diagnosis_type, diagnosis_no, diagnosis_desc) values ('RPT_1', 1, '3', 1, '报表肺炎')");
            // RPTO1 falls twice in the queried month (RPT_1, RPT_2). RPTO2 falls once there
            // (RPT_4) and once in April (RPT_5). RPT_3 has no operation.
            DALUse.ExecuteSql("insert into operation (patient_id, visit_id, operation_no, operation_desc, operation_code) values"
                + " ('RPT_1', 1, 1, '报表阑尾切除术', 'RPTO1'), ('RPT_2', 1, 1, '报表阑尾切除术', 'RPTO1'), ('RPT_4', 1, 1, '报表胆囊切除术', 'RPTO2'),"
                + " ('RPT_5', 1, 1, '报表胆囊切除术', 'RPTO2')");
            // Three loans: RPT_1's is approved inside the period, RPT_3's has no approval date and
            // RPT_5's is approved in April. Only the first belongs in the borrowing register.
            DALUse.ExecuteSql("insert into mr_borrow (borrow_id, patient_id, visit_id, borrow_doctor_name, borrow_dept, approve_date) values"
                + " (-9001, 'RPT_1', 1, '借阅医生', 'RPTD2', '1990-03-10 10:00'), (-9002, 'RPT_3', 1, '借阅医生', 'RPTD1', null),"
                + " (-9003, 'RPT_5', 1, '借阅医生', 'RPTD1', '1990-04-12 10:00')");
            // Three defect codes under two type codes. The quality standard lists all three, and
            // the grading sheet gives each a row.
            DALUse.ExecuteSql("insert into emr_error_dict (error_code, error_type_code, error_name, error_standard, serial_no) values"
                + " ('RPTE1', 'RPTA', '报表缺陷一', '乙级', 1), ('RPTE2', 'RPTA', '报表缺陷二', '甲级', 2), ('RPTE3', 'RPTB', '报表缺陷三', '丙级', 1)");
            // RPT_1 carries 2 + 1 = 3 defects, which is the defect count on its grading sheet.
            // RPTE3 gets no row, so its cell stays blank.
            DALUse.ExecuteSql("insert into emr_first_page_grade (patient_id, visit_id, error_code, error_count) values ('RPT_1', 1, 'RPTE1', 2), ('RPT_1', 1, 'RPTE2', 1)");
        }

        public void Dispose()
        {
            Cleanup();
        }

        /// <summary>
        /// In the default LIKE escape, "RPT\\_%" reaches SQL as RPT\_%, so the underscore matches
        /// only itself and only RPT_-prefixed patients go. Dictionary tables are cleared by their
        /// own code prefixes, and the user by exact id.
        /// </summary>
        private static void Cleanup()
        {
            foreach (string table in new[] { "pat_visit", "pat_master_index", "diagnostic_category", "diagnosis", "operation", "mr_borrow", "emr_first_page_grade" })
                DALUse.ExecuteSql("delete from " + table + " where patient_id like 'RPT\\_%'");
            DALUse.ExecuteSql("delete from emr_error_dict where error_code like 'RPTE%'");
            DALUse.ExecuteSql("delete from diagnosis_dict where diagnosis_code like 'RPT0%'");
            DALUse.ExecuteSql("delete from dept_dict where dept_code like 'RPTD%'");
            DALUse.ExecuteSql("delete from users where user_id = 'RPT_DOC'");
        }

        /// <summary>Fills the period (and the department) of a condition dialog and presses OK.</summary>
        private static Action<Form> Period(string start, string end, string deptCode = null, string deptName = null)
        {
            // The returned callback runs when Ui.Handle meets the condition dialog. When deptCode
            // is null the department box is left untouched, so the report spans both test
            // departments.
            return dialog =>
            {
                Ui.Get<DateTimePicker>(dialog, "dtpStart").Value = DateTime.Parse(start);
                Ui.Get<DateTimePicker>(dialog, "dtpEnd").Value = DateTime.Parse(end);
                if (deptCode != null)
                {
                    // The box shows the name, which appears in the condition line, while its Tag
                    // carries the code the query filters on.
                    TextBox dept = Ui.Get<TextBox>(dialog, "txtDept");
                    dept.Text = deptName;
                    dept.Tag = deptCode;
                }
                Ui.Get<Button>(dialog, "btnOK").PerformClick();
            };
        }

        /// <summary>What the report window shows: caption, condition, header block, then each row's cells joined by "|".</summary>
        private static List<string> Seen(Form report)
        {
            // The first three lines are the caption, condition and header labels. The header is
            // empty in most reports, hence the "" in the expected arrays.
            List<string> lines = new List<string>();
            foreach (string label in new[] { "lblCaption", "lblCondition", "lblMicro" })
                lines.Add(Ui.Get<Label>(report, label).Text);
            foreach (DataGridViewRow row in Ui.Get<DataGridView>(report, "dgvReport").Rows)
                lines.Add(string.Join("|", row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.FormattedValue))));
            return lines;
        }

        /// <summary>Shows the report as the menu does, answers the condition dialog(s), reads the window and closes it.</summary>
        private static List<string> Show(string code, EmrSysReportDat dat, params Action<Form>[] conditions)
        {
            frmEmrSysReport report = new frmEmrSysReport();
            report.setReportInfo(code);
            report.setReportDatInterFace(dat);
            return Show(report, conditions);
        }

        private static List<string> Show(frmEmrSysReport report, params Action<Form>[] conditions)
        {
            List<string> lines = null;
            // The reader callback is appended after the condition callbacks, so it handles the
            // report window itself. If the report never appears, lines stays null and the
            // assertion below fails.
            Ui.Handle(() => report.ShowDialog(), conditions.Concat(new Action<Form>[] { f => { lines = Seen(f); f.Close(); } }).ToArray());
            Assert.NotNull(lines);
            return lines;
        }

        [Fact]
        public void DiseaseSpectrumCountsMainDiagnosesOfTheDepartment()
        {
            // Department RPTD1 in the month: RPT_1 and RPT_2 both have RPT01, giving 2. RPT_5 is
            // also RPTD1 but was discharged in April. The total row gives one disease and 2 cases.
            Assert.Equal(new[] { "疾病谱统计", "1990-03-01 至 1990-03-31  科室：报表内科", "", "1|报表肺炎|RPT01|2", "总计|1||2" },
                Show("AP0111", new MRCatalogDat(), Period("1990-03-01", "1990-03-31", "RPTD1", "报表内科")));
        }

        [Fact]
        public void OperationSpectrumCountsOperationsOfThePeriod()
        {
            // With no department both count: RPTO1 from RPT_1 and RPT_2 makes 2, RPTO2 from RPT_4
            // makes 1, so the total is 2 kinds and 3 operations.
            Assert.Equal(new[] { "手术谱统计", "1990-03-01 至 1990-03-31", "", "1|报表阑尾切除术|RPTO1|2", "2|报表胆囊切除术|RPTO2|1", "总计|2||3" },
                Show("AP0112", new MRCatalogDat(), Period("1990-03-01", "1990-03-31")));
        }

        [Fact]
        public void DischargeRegisterGroupsTheArchivedRecordsByDay()
        {
            // Rows are grouped by the day the paper record was received. RPT_1 and RPT_4 share a
            // day, so the second row's date cell is blank and the subtotal reads 2. RPT_3 has no
            // receive date and is absent. The last cell is the discharge date.
            Assert.Equal(new[] { "出院登记本", "1990-03-01 至 1990-03-31", "",
                "1990-03-07|报表内科|甲一|RPT001|护士甲|1990-03-05", "|报表外科|丁四|RPT004||1990-03-07", "1990-03-07|2份||||",
                "1990-03-21|报表内科|乙二|RPT002|护士乙|1990-03-06", "1990-03-21|1份||||" },
                Show("AP0110", new MRCatalogDat(), Period("1990-03-01", "1990-03-31")));
        }

        [Fact]
        public void ArchivingWorkloadAsksThePeriodAndGroupsByDay()
        {
            // The same grouping as the discharge register, with the receiver and receive date
            // added and years in two digits.
            Assert.Equal(new[] { "归档工作量统计", "1990-03-01 至 1990-03-31", "",
                "90-03-07|归档员|90-03-07|报表内科|甲一|RPT001|护士甲|90-03-05", "|归档员|90-03-07|报表外科|丁四|RPT004||90-03-07", "90-03-07|2份||||||",
                "90-03-21|归档员|90-03-21|报表内科|乙二|RPT002|护士乙|90-03-06", "90-03-21|1份||||||" },
                Show("AP0113", new MRCatalogDat(), Period("1990-03-01", "1990-03-31")));
        }

        [Fact]
        public void BorrowingRegisterListsTheLoansApprovedInThePeriod()
        {
            // The row shows the borrowing department (RPTD2) and RPT_1's main diagnosis name, not
            // the patient's own department.
            Assert.Equal(new[] { "借阅登记本", "1990-03-01 至 1990-03-31", "", "借阅医生|报表外科|甲一|RPT001|报表肺炎|1990-03-10", "总计|1份||||" },
                Show("AP0114", new MRCatalogDat(), Period("1990-03-01", "1990-03-31")));
        }

        [Fact]
        public void QualityStandardListsTheDefectDictionary()
        {
            // AA03 opens without a condition dialog, so no callbacks are passed. The dictionary
            // may hold other rows, so only the bracketed RPTE codes are checked.
            List<string> lines = Show("AA03", new MRCatalogDat());
            Assert.Equal(new[] { "质量评估标准模板输出", "", "" }, lines.Take(3).ToArray());
            Assert.Equal(new[] { "RPTA|报表缺陷一|乙级|[RPTE1]", "RPTA|报表缺陷二|甲级|[RPTE2]", "RPTB|报表缺陷三|丙级|[RPTE3]" },
                lines.Where(l => l.Contains("[RPTE")).ToArray());
        }

        [Fact]
        public void ArchiveStatisticsListsTheSubmittedRecordsOfTheListsPeriod()
        {
            // AA04 takes its period and department from these static fields instead of a dialog.
            // Being static, the values stay set for any later use of MRCatalogDat in the same
            // process.
            MRCatalogDat.m_strStartDateTime = "1990-03-01";
            MRCatalogDat.m_strEndDateTime = "1990-03-31";
            MRCatalogDat.m_strDeptCode = "RPTD1";
            MRCatalogDat.m_strDeptName = "报表内科";
            MRCatalogDat.m_blReceive = true;
            List<string> lines = Show("AA04", new MRCatalogDat());
            Assert.Equal(new[] { "归档统计", "1990-03-01 至 1990-03-31  科室：报表内科", "" }, lines.Take(3).ToArray());
            // ToShortDateString follows the machine's culture, as the grid does, so the expected
            // dates match on any locale.
            string d = "|" + new DateTime(1990, 3, 1).ToShortDateString() + "|" + new DateTime(1990, 3, 5).ToShortDateString();
            string e = "|" + new DateTime(1990, 3, 2).ToShortDateString() + "|" + new DateTime(1990, 3, 6).ToShortDateString();
            // The last two columns: days since discharge (to the server's today) and an empty one.
            Assert.Equal(new[] { "1|报表内科|RPT001|甲一" + d + "|报表医生|4", "2|报表内科|RPT002|乙二" + e + "||4" },
                lines.Skip(3).Select(l => string.Join("|", l.Split('|').Take(8))).ToArray());
            // The discharge lies decades back, so the day count is above 10000 on any current
            // clock.
            Assert.True(int.Parse(lines[3].Split('|')[8]) > 10000);
        }

        [Fact]
        public void UnarchivedRecordsListsDischargedVisitsNotArchived()
        {
            // RPT_3 is the only visit of the month with status 2 and no back or receive dates.
            Assert.Equal(new[] { "未归档病历统计", "1990-03-01 至 1990-03-31", "", "报表外科|RPT003|丙三|1990-03-06|医生丙" },
                Show("AP0132", new MRCatalogDat(), Period("1990-03-01", "1990-03-31")));
        }

        [Fact]
        public void LateReturnsListsRecordsBackAfterTheLimitOrStillOut()
        {
            // The database computes the days still out for RPT_3 from its own current_date, so the
            // expected value follows the server clock.
            string days = DALUse.GetSingle("select current_date - date '1990-03-06'").ToString();
            // RPT_2 came back 14 days after discharge. RPT_1 came back after one day and RPT_4 on
            // the same day, so neither is listed.
            Assert.Equal(new[] { "科室未按时返回病历统计", "1990-03-01 至 1990-03-31", "",
                "报表内科|RPT002|乙二|1990-03-06|1990-03-20|14|医生乙", "报表外科|RPT003|丙三|1990-03-06||" + days + "|医生丙" },
                Show("AP0133", new MRCatalogDat(), Period("1990-03-01", "1990-03-31")));
        }

        [Fact]
        public void LateHandInsListsRecordsNotSignedInAfterTheLimit()
        {
            // RPT_2 was signed in, although late, so only RPT_3 with no receive date is listed.
            Assert.Equal(new[] { "科室出院超时未送交病案统计", "1990-03-01 至 1990-03-31", "", "报表外科|RPT003|丙三|1990-03-06|医生丙" },
                Show("AP0134", new MRCatalogDat(), Period("1990-03-01", "1990-03-31")));
        }

        [Fact]
        public void WardReportsComeFromTheirTemplatesQueries()
        {
            // Copies the discharge department into dept_admission_to so the ward reports place
            // each visit in the same department.
            DALUse.ExecuteSql("update pat_visit set dept_admission_to = dept_discharge_from where patient_id like 'RPT\\_%'");
            // RPT_2 leaves on 03-06, RPT_3 and RPT_4 later: in hospital at the end of 03-05.
            Assert.Equal(new[] { "病房日报表", "1990-03-01 至 1990-03-05", "", "科室|入院|出院|在院", "报表内科|2|1|1", "报表外科|2|0|2" },
                Show("AP040405", new MRCatalogDat(), Period("1990-03-01", "1990-03-05")));
            // The viewer gets only an application code, no data source, and goes through the same
            // Show overload. It lists the visits discharged within the two days: RPT_2, RPT_3 and
            // RPT_4.
            ELBEREX.MedReportWS.frmShowReport viewer = new ELBEREX.MedReportWS.frmShowReport();
            viewer.FunSetAppCode("AP040406");
            Assert.Equal(new[] { "病人动态记录", "1990-03-06 至 1990-03-07", "", "科室|病案号|姓名|入院时间|出院时间",
                "报表内科|RPT002|乙二|1990-03-02 08:00|1990-03-06 11:00", "报表外科|RPT003|丙三|1990-03-03 08:00|1990-03-06 15:00",
                "报表外科|RPT004|丁四|1990-03-04 08:00|1990-03-07 08:00" }, Show(viewer, Period("1990-03-06", "1990-03-07")));
        }

        [Fact]
        public void DailyDischargeDetailListsTheDischargesOfTheDays()
        {
            // This report uses a different data source. The three discharges in the two days are
            // numbered in order, and the total row counts persons.
            Assert.Equal(new[] { "日出院明细表", "1990-03-05 至 1990-03-06", "",
                "1|报表内科|RPT001|甲一|男|1990-03-01|1990-03-05 10:00|报表肺炎|医生甲", "2|报表内科|RPT002|乙二|女|1990-03-02|1990-03-06 11:00||医生乙",
                "3|报表外科|RPT003|丙三|男|1990-03-03|1990-03-06 15:00||医生丙", "总计|3人|||||||" },
                Show("AP0116", new ELBEREX.MRQCWS.MrQCWSReportDat(), Period("1990-03-05", "1990-03-06")));
        }

        [Fact]
        public void CancellingTheConditionGivesNoReport()
        {
            frmEmrSysReport report = new frmEmrSysReport();
            report.setReportInfo("AP0111");
            report.setReportDatInterFace(new MRCatalogDat());
            DialogResult result = DialogResult.None;
            // Cancelling the condition dialog makes ShowDialog return Cancel, and the report
            // window is not left visible. The only dialog recorded is the condition dialog.
            Assert.Equal(new[] { "疾病谱统计|" }, Ui.Answer(() => result = report.ShowDialog(), DialogResult.Cancel).ToArray());
            Assert.Equal(DialogResult.Cancel, result);
            Assert.False(report.Visible);
        }

        [Fact]
        public void GradingSheetShowsTheVisitsDefectsAndScoreAndPrintsThem()
        {
            frmEmrSysReport report = new frmEmrSysReport();
            MRCatalogDat dat = new MRCatalogDat();
            // AA02 has no condition dialog, so the visit comes from setPatientInfo. Here the data
            // source is set before the report code, the reverse of Show.
            dat.setPatientInfo("RPT_1", 1);
            report.setReportDatInterFace(dat);
            report.setReportInfo("AA02");
            List<string> lines = null;
            int pages = 0;
            // BeginInvoke posts the print click and Close to the form's message loop, so they run
            // after the callback returns. The second form, the page preview, is counted by its
            // pnlPages children. The third dialog is answered OK, and its text is the
            // print-failure message asserted below.
            List<string> dialogs = Ui.Handle(() => report.ShowDialog(),
                f => { lines = Seen(f); f.BeginInvoke((Action)(() => { Ui.Get<Button>(f, "btnPrint").PerformClick(); f.Close(); })); },
                f => { pages = Ui.Get<Panel>(f, "pnlPages").Controls.Count; f.BeginInvoke((Action)(() => { Ui.Get<Button>(f, "btnPrint").PerformClick(); f.Close(); })); },
                f => f.DialogResult = DialogResult.OK);
            Assert.Equal(new[] { "首页评分单", "", "姓名：甲一    病案号：RPT_1    科室：报表内科" }, lines.Take(3).ToArray());
            Assert.Equal(new[] { "[RPTE1]|2", "[RPTE2]|1", "[RPTE3]| " }, lines.Where(l => l.StartsWith("[RPTE")).ToArray());
            // 3 = 2 + 1 defects and 7.5 = 100 − 92.5. Quality, reviewer and review date come from
            // mr_quality, paper_mr_receiver and paper_mr_receive_date.
            Assert.Equal(new[] { "[缺陷数]| 3 ", "[得分]| 92.5 ", "[扣分]| 7.5 ", "[质量]| 乙级 ", "[单项否决]| 1项 ", "[评审医师]| 归档员 ", "[评审日期]| 1990年03月07日 " },
                lines.Skip(lines.Count - 7).ToArray());
            Assert.True(pages >= 1);
            Assert.Equal(3, dialogs.Count);
            Assert.StartsWith("打印|打印失败", dialogs[2]);
        }

        [Fact]
        public void MedReportViewerGivesTheSameReportByItsCode()
        {
            // The viewer, given only the code, must show exactly the lines of frmEmrSysReport with
            // MRCatalogDat.
            List<string> expected = Show("AP0112", new MRCatalogDat(), Period("1990-03-01", "1990-03-31"));
            ELBEREX.MedReportWS.frmShowReport viewer = new ELBEREX.MedReportWS.frmShowReport();
            viewer.FunSetAppCode("AP0112");
            Assert.Equal(expected, Show(viewer, Period("1990-03-01", "1990-03-31")));
        }
    }
}
