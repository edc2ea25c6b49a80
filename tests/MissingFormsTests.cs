/*
 * Runs each of the module's small windows through the Ui helper against a fixed seed of
 * departments, patients, visits, cancellations, copies and loans. Every seeded key starts with F7,
 * so one pattern-based cleanup can clear them. The constructor clears leftovers, logs in as F7_U
 * and inserts the rows, and Dispose clears them again. Lines opens a list window, can query May
 * 1986, reads the total label and grid rows, can print and read the preview's page count, then
 * appends the captions of the windows opened. Tests compare these strings, or rows read back from
 * the database, with results traced from the seed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ELBEREX.EmrSysDAL;
using ELBEREX.MRCATALOGWS;
using Xunit;

namespace MRCATALOGWS.Tests
{
    /// <summary>
    /// The module's smaller windows (PL1, RN1, FC1, PR1, CL1, CW1, FP1, RP1, CS1, LA1, LR1, MV1), opened as the main window opens
    /// them, on visits of May 1986 of patients F7_1..F7_3 in two test departments.
    /// </summary>
    public class MissingFormsTests : IDisposable
    {
        public MissingFormsTests()
        {
            // Cleanup runs before seeding so rows left by an aborted earlier run cannot break the
            // inserts or inflate the counts.
            Cleanup();
            // The display name given here is what the approve and return tests later expect in
            // mr_borrow's approver and return_receiver columns.
            Ui.Login("F7_U", "七号用户");
            DALUse.ExecuteSql("insert into dept_dict (dept_code, dept_name) values ('F7D1', '七号内科'), ('F7D2', '七号外科')");
            DALUse.ExecuteSql("insert into pat_master_index (patient_id, inp_no, name, sex) values ('F7_1', 'F7001', '七甲', '男'),"
                + " ('F7_2', 'F7002', '七乙', '女'), ('F7_3', 'F7003', '七丙', '男')");
            // Coded in May: F7_1/1 and F7_1/2 by F7CODER_A, F7_2/1 by F7CODER_B; F7_3/2 coded in June. Not signed in: F7_3/1 (May), F7_3/2 (June).
            DALUse.ExecuteSql("insert into pat_visit (patient_id, visit_id, dept_admission_to, dept_discharge_from, admission_date_time, discharge_date_time,"
                + " doctor_in_charge, mr_doctor_part_status, mr_nurse_part_status, mr_back_date_time, cataloger, catalog_date) values"
                + " ('F7_1', 1, 'F7D1', 'F7D1', '1986-05-01 08:00', '1986-05-03 10:00', '医生甲', 3, 0, '1986-05-04 09:00', 'F7CODER_A', '1986-05-05 09:00'),"
                + " ('F7_1', 2, 'F7D1', 'F7D1', '1986-05-25 08:00', '1986-05-28 10:00', '医生甲', 3, 0, '1986-05-29 09:00', 'F7CODER_A', '1986-05-30 09:00'),"
                + " ('F7_2', 1, 'F7D2', 'F7D2', '1986-05-10 08:00', '1986-05-20 10:00', '医生乙', 3, 3, '1986-05-21 09:00', 'F7CODER_B', '1986-05-22 09:00'),"
                + " ('F7_3', 1, 'F7D1', 'F7D1', '1986-05-02 08:00', '1986-05-04 10:00', '医生丙', 2, 1, null, null, null),"
                + " ('F7_3', 2, 'F7D2', 'F7D2', '1986-05-30 08:00', '1986-06-02 10:00', '医生丙', 2, 1, null, 'F7CODER_A', '1986-06-03 09:00')");
            // Only F7_2/1's cancellation (May 23) falls in May; F7_1/1's is dated June 5, so the
            // cancel-log test expects a single row.
            DALUse.ExecuteSql("insert into mr_cancel_log (patient_id, visit_id, cancel_date, cancel_operator, mr_back_date_time, mr_back_man) values"
                + " ('F7_2', 1, '1986-05-23 10:00', '撤销人', '1986-05-21 09:00', '签收员'), ('F7_1', 1, '1986-06-05 10:00', '撤销人', '1986-05-04 09:00', '签收员')");
            // The insert lists no columns, so values are bound by table column order. The copy of
            // F7_1/1 is dated May 6 and the copy of F7_2/1 June 6.
            DALUse.ExecuteSql("insert into emr_mr_copy values ('F7CLS', 'F7病程记录', 1, '1986-05-06 10:00', 'F7_1', 1, '复印员', -7001),"
                + " ('F7CLS', 'F7病程记录', 1, '1986-06-06 10:00', 'F7_2', 1, '复印员', -7002)");
            // Only F7_1/1 is marked for photocopy, and it is also the only visit whose copy falls
            // in May; the copy-status test expects that one row.
            DALUse.ExecuteSql("insert into mr_file_index (patient_id, visit_id, mr_class, photocopy) values ('F7_1', 1, 'F7CLS', 1)");
            // -7001 and -7002 await approval; -7003 is lent out.
            DALUse.ExecuteSql("insert into mr_borrow (borrow_id, patient_id, visit_id, borrow_doctor_name, borrow_dept, apply_date, approve_date, approver) values"
                + " (-7001, 'F7_1', 1, '借阅甲', 'F7D2', '1986-05-10 10:00', null, null), (-7002, 'F7_2', 1, '借阅乙', 'F7D1', '1986-05-11 10:00', null, null),"
                + " (-7003, 'F7_3', 1, '借阅丙', 'F7D2', '1986-05-12 10:00', '1986-05-12 11:00', '审批人')");
        }

        /// <summary>
        /// xUnit builds a new instance for each test and disposes it afterwards, so each test
        /// starts and ends without F7 rows.
        /// </summary>
        public void Dispose()
        {
            Cleanup();
        }

        private static void Cleanup()
        {
            // The backslash escapes the underscore, so the pattern matches the literal prefix F7_
            // and not F7 followed by any character.
            foreach (string table in new[] { "pat_visit", "pat_master_index", "mr_cancel_log", "emr_mr_copy", "mr_file_index", "mr_borrow" })
                DALUse.ExecuteSql("delete from " + table + " where patient_id like 'F7\\_%'");
            // Here the underscore is a one-character wildcard, which matches the four-character
            // codes F7D1 and F7D2.
            DALUse.ExecuteSql("delete from dept_dict where dept_code like 'F7D_'");
        }

        private static Button Button(Form form, string name) { return Ui.Get<Button>(form, name); }

        /// <summary>Makes the window on the UI thread and opens it modally; the first handler works it and closes it.</summary>
        private static List<string> ShowDialog(Func<Form> create, params Action<Form>[] handlers)
        {
            // The using disposes the form once ShowDialog returns, that is, after the handler has
            // closed it. The test asserts show the returned list holding one "caption|text" entry
            // per window opened.
            return Ui.Handle(() => { using (Form form = create()) form.ShowDialog(); }, handlers);
        }

        /// <summary>
        /// Opens a list window as the main window does (queried for May 1986 when asked): its count, its rows (cells joined by
        /// "|"; only ours, when given), the preview's page count when printed, then the caption of each window opened.
        /// </summary>
        private static List<string> Lines(Func<frmPeriodList> create, bool query, bool print, Func<DataGridViewRow, bool> ours = null)
        {
            List<string> lines = new List<string>();
            // The second handler gets the print preview opened by btnPrint. It records the page
            // count and closes it. When print is false, only the first handler is needed.
            List<string> captions = ShowDialog(create, f =>
            {
                if (query)
                {
                    // The range covers every May seed row. F7_3/2 (coded June 3) and F7_1/1's June
                    // cancellation fall outside it.
                    Ui.Get<DateTimePicker>(f, "dtpStart").Value = new DateTime(1986, 5, 1);
                    Ui.Get<DateTimePicker>(f, "dtpEnd").Value = new DateTime(1986, 5, 31);
                    Button(f, "btnQuery").PerformClick();
                }
                // The total label comes first in the result, for example "共 3 份". Tests that use
                // Skip(1) drop it.
                lines.Add(Ui.Get<Label>(f, "lblTotal").Text);
                foreach (DataGridViewRow row in Ui.Get<DataGridView>(f, "dgvList").Rows)
                    if (ours == null || ours(row))
                        lines.Add(string.Join("|", row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.FormattedValue))));
                if (print) Button(f, "btnPrint").PerformClick();
                f.Close();
            }, f => { lines.Add("printed " + Printed(f)); f.Close(); });
            // Captions follow the data lines, so each expected array ends with the window titles
            // in the order they opened.
            lines.AddRange(captions);
            return lines;
        }

        /// <summary>The preview's page count.</summary>
        private static int Printed(Form preview)
        {
            return Ui.Get<Panel>(preview, "pnlPages").Controls.Count;
        }

        [Fact]
        public void PatientLocateAnswersYesWithTheFieldAndTheValue()
        {
            // The form is kept outside the lambda so its result fields can be read after the
            // dialog closes. It is disposed on the UI thread at the end.
            frmPatientLocate form = null;
            DialogResult result = DialogResult.None;
            List<string> captions = Ui.Handle(() => result = (form = new frmPatientLocate()).ShowDialog(), f =>
            {
                // The first click with no value entered raises a message box, recorded as
                // "|请输入查找内容！"; the second handler closes that box.
                Button(f, "btnOK").PerformClick();
                // Per the assertions below, index 2 selects the field whose name is "NAME".
                Ui.Get<ComboBox>(f, "cmbField").SelectedIndex = 2;
                // The padding checks that m_strValue comes back trimmed as "七甲".
                Ui.Get<TextBox>(f, "txtValue").Text = " 七甲 ";
                Button(f, "btnOK").PerformClick();
            }, f => f.DialogResult = DialogResult.OK);
            Assert.Equal(new[] { "患者定位|", "|请输入查找内容！" }, captions);
            // The window answers Yes rather than OK when a field and value were accepted.
            Assert.Equal(DialogResult.Yes, result);
            Assert.Equal("NAME", form.m_strName);
            Assert.Equal("七甲", form.m_strValue);
            Ui.Run(() => form.Dispose());
        }

        [Fact]
        public void RandomNumAnswersYesWithTheNumber()
        {
            frmRandomNum form = null;
            DialogResult result = DialogResult.None;
            Ui.Handle(() => result = (form = new frmRandomNum()).ShowDialog(), f =>
            {
                Ui.Get<NumericUpDown>(f, "nudNum").Value = 3;
                Button(f, "btnOK").PerformClick();
            });
            Assert.Equal(DialogResult.Yes, result);
            Assert.Equal(3, form.m_nRandomNum);
            Ui.Run(() => form.Dispose());
        }

        [Fact]
        public void QueryConditionFiltersThePatientList()
        {
            frmQueryCondition form = null;
            DialogResult result = DialogResult.None;
            Ui.Handle(() => result = (form = new frmQueryCondition()).ShowDialog(), f =>
            {
                ComboBox field = Ui.Get<ComboBox>(f, "cmbField");
                ComboBox op = Ui.Get<ComboBox>(f, "cmbOperator");
                TextBox value = Ui.Get<TextBox>(f, "txtValue");
                // The third condition is filled in but never added, so only the first two count:
                // record number contains F700 and discharge on or before May 10. Among the visits,
                // F7_1/1 (May 3) and F7_3/1 (May 4) qualify.
                foreach (string[] condition in new[] { new[] { "病案号", "包含", "F700" }, new[] { "出院日期", "<=", "1986-05-10" }, new[] { "护士病历状态", "=", "1" } })
                {
                    field.SelectedItem = condition[0];
                    op.SelectedItem = condition[1];
                    value.Text = condition[2];
                    if (condition[0] != "护士病历状态") Button(f, "btnAdd").PerformClick();
                }
                Button(f, "btnOK").PerformClick();
            });
            Assert.Equal(DialogResult.OK, result);
            MRCatalogDAL dal = new MRCatalogDAL();
            Func<DataTable, string> visits = dt => string.Join(",", dt.Rows.Cast<DataRow>().Select(r => r["PATIENT_ID"] + "/" + r["VISIT_ID"]));
            // With true, only F7_3/1 remains; its nurse part status is 1, while F7_1/1's is 0.
            DataTable nurseShown = dal.getMRQCPatientListByCondition(form.m_strCondition, true);
            Assert.Equal("F7_3/1", visits(nurseShown));
            Assert.Equal("F7_1/1,F7_3/1", visits(dal.getMRQCPatientListByCondition(form.m_strCondition, false)));
            DataTable list = dal.getMRQCPatientList("1986-05-01", "1986-05-31", "", "F7D1", "9", "9", false);
            // The column names must match those of the ordinary period list, so both queries
            // return tables of the same shape.
            Assert.Equal(list.Columns.Cast<DataColumn>().Select(c => c.ColumnName), nurseShown.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Ui.Run(() => form.Dispose());
        }

        [Fact]
        public void PrintPreviewsTheTitledTable()
        {
            DataTable conditions = new DataTable();
            conditions.Columns.Add("0", typeof(string));
            conditions.Columns.Add("1", typeof(string));
            conditions.Rows.Add("统计时间", "1986年05月31日 10时00分");
            DataTable rows = new DataTable();
            // Thirteen columns and 80 data rows; the preview is expected to need two pages.
            for (int i = 0; i <= 12; i++)
                rows.Columns.Add(i.ToString(), typeof(string));
            for (int i = 1; i <= 80; i++)
                rows.Rows.Add(Enumerable.Range(0, 13).Select(c => c == 0 ? i.ToString() : "值" + c).ToArray());
            int pages = 0;
            // Print opens the preview. The first handler counts its pages, clicks print and closes
            // it. The second handler answers any further dialog with OK.
            List<string> captions = Ui.Handle(() => { using (frmPrint print = new frmPrint()) print.Print("归档病历查询导出", conditions, rows); }, f =>
            {
                pages = Printed(f);
                Button(f, "btnPrint").PerformClick();
                f.Close();
            }, f => f.DialogResult = DialogResult.OK);
            Assert.Equal(2, pages);
            Assert.Equal("归档病历查询导出 - 打印预览|", captions[0]);
            // 打印 goes to the printer; a machine without one (Mono: "No printers are installed.") says so.
            Assert.All(captions.Skip(1), c => Assert.StartsWith("打印|打印失败：", c));
        }

        [Fact]
        public void CancelLogListsTheCancellationsOfThePeriodAndPrints()
        {
            Assert.Equal(new[] { "共 1 份", "1986-05-23 10:00|撤销人|F7_2|1|F7002|七乙|1986-05-21 09:00|签收员|||||", "printed 1",
                "取消签收日志|", "取消签收日志 - 打印预览|" }, Lines(() => new frmCancelLog(), true, true));
        }

        [Fact]
        public void CatalogerWorkCountsTheRecordsOfEachCoder()
        {
            // F7CODER_A coded F7_1/1 and F7_1/2 in May, and F7_3/2 in June, which is excluded,
            // giving 2; F7CODER_B coded 1; the total is 3.
            Assert.Equal(new[] { "共 3 份", "F7CODER_A|2", "F7CODER_B|1", "printed 1", "编码员工作统计|", "编码员工作统计 - 打印预览|" },
                Lines(() => new frmCatalogerWork(), true, true));
        }

        [Fact]
        public void FindPrintListsTheRecordsCodedInThePeriod()
        {
            // The rows come ordered by coding date: May 5, May 22, May 30.
            Assert.Equal(new[] { "共 3 份", "1986-05-05 09:00|F7CODER_A|F7001|七甲|1|七号内科|1986-05-03 10:00",
                "1986-05-22 09:00|F7CODER_B|F7002|七乙|1|七号外科|1986-05-20 10:00", "1986-05-30 09:00|F7CODER_A|F7001|七甲|2|七号内科|1986-05-28 10:00",
                "printed 1", "已编码病历统计|", "已编码病历统计 - 打印预览|" }, Lines(() => new frmFindPrint(), true, true));
        }

        [Fact]
        public void ReceivePrintListsTheDischargedRecordsNotSignedIn()
        {
            // The last column counts days from the May 4 discharge to today, so the expected value
            // is computed when the test runs. F7_3/2 is not listed because it was discharged June
            // 2.
            int days = (DateTime.Today - new DateTime(1986, 5, 4)).Days;
            Assert.Equal(new[] { "共 1 份", "七号内科|F7003|七丙|1|1986-05-04 10:00|医生丙|" + days, "printed 1", "出管统计（未签收病历）|",
                "出管统计（未签收病历） - 打印预览|" }, Lines(() => new frmReceivePrint(), true, true));
        }

        [Fact]
        public void CopyStatusListsThePartsMarkedForPhotocopy()
        {
            // No print is requested, so no preview page count or preview caption is expected.
            Assert.Equal(new[] { "共 1 份", "1986-05-06 10:00|F7001|七甲|F7_1|1|F7CLS|F7病程记录|复印员|1", "病历副本|" },
                Lines(() => new frmCopyStatus(), true, false));
        }

        /// <summary>Selects the loans of these ids in the lending window and clicks the button.</summary>
        private static Action<Form> Act(string button, params int[] ids)
        {
            // Selection is cleared first so that exactly the given ids end up selected before the
            // click.
            return f =>
            {
                DataGridView grid = Ui.Get<DataGridView>(f, "dgvList");
                grid.ClearSelection();
                foreach (DataGridViewRow row in grid.Rows)
                    row.Selected = ids.Contains(Convert.ToInt32(row.Cells["BORROW_ID"].Value));
                Button(f, button).PerformClick();
            };
        }

        private static bool OurLoan(DataGridViewRow row)
        {
            // Keeps only the three seeded loans, ids -7003 to -7001, so other rows in mr_borrow
            // cannot change the assertions.
            return Convert.ToInt32(row.Cells["BORROW_ID"].Value) <= -7001 && Convert.ToInt32(row.Cells["BORROW_ID"].Value) >= -7003;
        }

        [Fact]
        public void ApplyApproveApprovesOrRefusesThePendingRequests()
        {
            // Skip(1) drops the total label. Only the two loans with no approve date appear, while
            // -7003, already approved, is absent.
            Assert.Equal(new[] { "-7001|F7001|七甲|1|借阅甲|七号外科|1986-05-10 10:00||", "-7002|F7002|七乙|1|借阅乙|七号内科|1986-05-11 10:00||" },
                Lines(() => new frmMrApplyApprove(), false, false, OurLoan).Skip(1).Take(2));
            // Approving -7001 raises no prompt. Refusing -7002 asks for confirmation, and the
            // second handler answers Yes.
            List<string> captions = ShowDialog(() => new frmMrApplyApprove(), f => { Act("btnApprove", -7001)(f); Act("btnRefuse", -7002)(f); f.Close(); },
                f => f.DialogResult = DialogResult.Yes);
            Assert.Equal(new[] { "借阅审批|", "提示信息|是否拒绝选中的借阅申请?" }, captions);
            Assert.Equal(1, DALUse.GetCount("select count(*) from mr_borrow where borrow_id = -7001 and approve_date is not null and approver = '七号用户'"));
            // A refused request is removed from mr_borrow rather than flagged.
            Assert.Equal(0, DALUse.GetCount("select count(*) from mr_borrow where borrow_id = -7002"));
            // The approval is dated today, so the borrow report is queried from yesterday to
            // tomorrow. Its first five columns for F7001 are compared, with "|" closing the empty
            // fifth one.
            Assert.Equal(new[] { "借阅甲|七号外科|七甲|F7001||" }, new MRCatalogDAL().getMrBorrow(DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"), DateTime.Today.AddDays(1).ToString("yyyy-MM-dd"))
                .Rows.Cast<DataRow>().Where(r => r["INP_NO"].ToString() == "F7001").Select(r => string.Join("|", r.ItemArray.Take(5)) + "|"));
        }

        [Fact]
        public void MrReturnRegistersTheReturnOfALentRecord()
        {
            // The return window lists only the lent loan -7003, with its approve date and
            // approver.
            Assert.Equal(new[] { "-7003|F7003|七丙|1|借阅丙|七号外科|1986-05-12 10:00|1986-05-12 11:00|审批人" },
                Lines(() => new frmMrReturn(), false, false, OurLoan).Skip(1).Take(1));
            ShowDialog(() => new frmMrReturn(), f => { Act("btnReturn", -7003)(f); f.Close(); });
            Assert.Equal(1, DALUse.GetCount("select count(*) from mr_borrow where borrow_id = -7003 and return_date is not null and return_receiver = '七号用户'"));
            // After the return, Lines yields just the total label and one caption, so no loan rows
            // remain.
            Assert.Equal(0, Lines(() => new frmMrReturn(), false, false, OurLoan).Count - 2);
        }

        [Fact]
        public void MRViewShowsADepartmentsVisitsAndARecordReadOnlyAndRaisesClosefather()
        {
            int closed = 0;
            List<string> visits = null;
            string name = null;
            bool readOnly = false;
            ShowDialog(() =>
            {
                frmMRView form = new frmMRView();
                form.closefather += new frmMRView.childclose(() => closed++);
                return form;
            }, f =>
            {
                TextBox dept = Ui.Get<TextBox>(f, "txtDept");
                dept.Text = "七号内科";
                // The test sets both the visible name and the department code held in Tag, as a
                // pick from the department list would.
                dept.Tag = "F7D1";
                Button(f, "btnQuery").PerformClick();
                DataGridView grid = Ui.Get<DataGridView>(f, "dgvVisit");
                visits = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["PATIENT_ID"].Value + "/" + r.Cells["VISIT_ID"].Value).ToList();
                // The handler is invoked directly with row index 2, which is F7_1/1 in the order
                // asserted below.
                Ui.Call(f, "dgvVisit_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, 2));
                TextBox box = (TextBox)f.Controls.Find("txtNAME", true)[0];
                name = box.Text;
                // This is true only if the name box and every diagnosis grid found are read-only.
                readOnly = box.ReadOnly && f.Controls.Find("dgvDiagnosis", true).Cast<DataGridView>().All(g => g.ReadOnly);
                Button(f, "btnExit").PerformClick();
            });
            // Only F7D1's visits are listed, newest first: F7_1/2 (admitted May 25), F7_3/1 (May
            // 2), F7_1/1 (May 1).
            Assert.Equal(new[] { "F7_1/2", "F7_3/1", "F7_1/1" }, visits);
            Assert.Equal("七甲", name);
            Assert.True(readOnly);
            // Exiting raises closefather exactly once.
            Assert.Equal(1, closed);
        }
    }
}
