/*
 * Drives the main window's toolbar buttons and menu items and checks, by caption, which modal
 * window each one opens. It also checks what the two spectrum reports and the archive report show
 * for the visits seeded by MainWindow.InsertData. Each test builds its own MainWindow in w, and
 * Click returns one "caption|text" entry per dialog the click opened. Opens and Report turn those
 * entries and the report grid into strings that can be compared. xUnit makes a new instance for
 * every test, so each test gets freshly seeded rows, and Dispose disposes the window before
 * removing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MRCATALOGWS.Tests
{
    /// <summary>
    /// The main window's menu items and toolbar buttons reach their windows and reports (M31-M58), and 退出 closes it (M59); on
    /// the visits of MainWindowSearchTests (1992, departments M8BD1/M8BD2). The windows' and reports' own jobs are tested with them.
    /// </summary>
    public class MainWindowMenuTests : IDisposable
    {
        /// <summary>
        /// Stays null until a test creates the window, so Dispose still works when a test fails
        /// before that point.
        /// </summary>
        private MainWindow w;

        public MainWindowMenuTests() { MainWindow.InsertData(); }

        public void Dispose()
        {
            if (w != null) w.Dispose();
            // Runs even when no window was made, so the seeded rows and every listed setting are
            // removed after each test.
            MainWindow.Cleanup();
        }

        /// <summary>Clicks each item of the (item, caption) pairs in turn: each opens a modal window of that caption (cancelled at once).</summary>
        private void Opens(params string[] itemsAndCaptions)
        {
            List<string> expected = new List<string>(), seen = new List<string>();
            // Steps two at a time through (item, caption) pairs, so an odd-length argument list
            // throws at i + 1.
            for (int i = 0; i < itemsAndCaptions.Length; i += 2)
            {
                // For ("toolButton病案借阅", "借阅审批") this expects "toolButton病案借阅:借阅审批|": exactly one
                // dialog with that caption and empty text.
                expected.Add(itemsAndCaptions[i] + ":" + itemsAndCaptions[i + 1] + "|");
                // The click's dialog entries are joined with commas, so a click that opens no
                // dialog or two dialogs gives a string that differs from the expected one.
                seen.Add(itemsAndCaptions[i] + ":" + string.Join(",", w.Click(itemsAndCaptions[i], Dialogs.Cancel)));
            }
            // Comparing the whole lists at once makes a failure show every item that went wrong,
            // not just the first.
            Assert.Equal(expected, seen);
        }

        /// <summary>What the report window shows: caption, condition, header block, then each row's cells joined by "|"; then closes it.</summary>
        private static Action<Form> Report(List<string> lines)
        {
            return Dialogs.Guard(f =>
            {
                // Label texts come first, in this order. The tests expect lblMicro to be empty,
                // which gives the "" entry before the rows.
                foreach (string label in new[] { "lblCaption", "lblCondition", "lblMicro" })
                    lines.Add(Ui.Get<Label>(f, label).Text);
                foreach (DataGridViewRow row in Ui.Get<DataGridView>(f, "dgvReport").Rows)
                    lines.Add(string.Join("|", row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.FormattedValue))));
                // Closing the modal viewer lets the click that opened it return.
                f.Close();
            });
        }

        /// <summary>The report's condition dialog: the period, then OK.</summary>
        private static Action<Form> Condition(string start, string end)
        {
            return Dialogs.Guard(f =>
            {
                Ui.Get<DateTimePicker>(f, "dtpStart").Value = DateTime.Parse(start);
                Ui.Get<DateTimePicker>(f, "dtpEnd").Value = DateTime.Parse(end);
                // The report opens only after OK, which is why the report clicks expect two
                // entries: this dialog and then the viewer.
                Ui.Get<Button>(f, "btnOK").PerformClick();
            });
        }

        [Fact]
        public void M44_M52_M57_M58_EachFormItemOpensItsWindow()
        {
            w = new MainWindow();
            // A toolbar button and a menu item often lead to the same window, so both are listed
            // with the same caption.
            Opens("toolButton病案借阅", "借阅审批", "借阅审批ToolStripMenuItem", "借阅审批", "toolButton病案归还", "病案归还", "病案归还ToolStripMenuItem", "病案归还",
                "疾病编码AToolStripMenuItem", "疾病诊断维护", "手术编码维护OToolStripMenuItem", "手术编码字典维护",
                "临床诊断与ICD10对照维护ToolStripMenuItem", "ICD编码数据与临床诊断数据维护工具", "toolStripMenuItem9", "医生的ICD诊断对照",
                "病案状态查询ToolStripMenuItem", "病历状态查询", "病案组合状态查询ZToolStripMenuItem", "病案状态组合查询", "病案状态组合查询ToolStripMenuItem", "病案状态组合查询",
                "编码员工作统计ToolStripMenuItem", "编码员工作统计", "ToolStripMenuItemTiChu", "剔除患者费用", "zhikongToolStripMenuItem", "科室质控医生质控护士设定");
        }

        [Fact]
        public void M31_M43_EachReportItemOpensItsReportOrItsCondition()
        {
            w = new MainWindow();
            // btnPrintOut is the only item here whose caption (归档统计) differs from its name.
            Opens("疾病谱统计ToolStripMenuItem", "疾病谱统计", "toolButton疾病谱", "疾病谱统计", "手术谱统计ToolStripMenuItem", "手术谱统计", "toolButton手术谱", "手术谱统计",
                "toolButton出院登记本", "出院登记本", "出院病志ToolStripMenuItem", "出院登记本", "toolButton归档工作量", "归档工作量统计",
                "归档工作量统计AToolStripMenuItem", "归档工作量统计", "toolButton借阅登记本", "借阅登记本", "借阅登记本ToolStripMenuItem", "借阅登记本",
                "质量评估标准模板输出ToolStripMenuItem", "质量评估标准模板输出", "btnPrintOut", "归档统计", "未归档病历统计ToolStripMenuItem", "未归档病历统计",
                "科室为按时返回病历统计ToolStripMenuItem", "科室未按时返回病历统计", "科室出院超时未送交病案统计ToolStripMenuItem", "科室出院超时未送交病案统计",
                "日出院明细表ToolStripMenuItem", "日出院明细表");
        }

        [Fact]
        public void M41_M42_M53_M56_HiddenItemsShowWithTheirSettingsAndOpenTheirWindows()
        {
            string[] items = { "病房日报表ToolStripMenuItem", "病人动态记录ToolStripMenuItem", "tsbFindPrint", "tsbNoReceivePrint", "toolButton取消签收日志", "tsbMrCopySearch" };
            w = new MainWindow();
            // Without the load-time settings, none of these six items is available.
            Assert.DoesNotContain(items, i => w.Get<ToolStripItem>(i).Available);
            w.Dispose();
            // These settings exist only while the window loads, so the items stay available only
            // because they were read at load.
            w = new MainWindow("20101218G001", "20100825G001", "20100826G001", "20100915G001", "20101222G001");
            Assert.All(items, i => Assert.True(w.Get<ToolStripItem>(i).Available, i));
            Opens(items[0], "病房日报表", items[1], "病人动态记录", items[2], "已编码病历统计", items[3], "出管统计（未签收病历）", items[4], "取消签收日志", items[5], "病历副本");
        }

        [Fact]
        public void M31_M32_M37_ReportsShowTheVisitsOfThePeriodInEitherViewer()
        {
            w = new MainWindow();
            List<string> lines = new List<string>();
            Assert.Equal(new[] { "疾病谱统计|", "疾病谱统计|" }, w.Click("toolButton疾病谱", Condition("1992-03-01", "1992-04-30"), Report(lines)));
            // In the period only M8B_1 (检索肺炎) and M8B_2 (检索胃炎) are coded, so there is one row each
            // and the total row reads 总计|2||2.
            Assert.Equal(new[] { "疾病谱统计", "1992-03-01 至 1992-04-30", "", "1|检索肺炎|T08.001|1", "2|检索胃炎|T08.002|1", "总计|2||2" }, lines);

            // 归档统计 lists the visits of the period and the department the patient list last showed.
            Assert.Equal(new[] { "科室选择|" }, w.Click("btnDischargeFrom", Pick.Code("M8BD1")));
            // The period and department set on the patient list carry over to the 归档统计 report.
            w.List("1992-03-01", "1992-03-31");
            lines.Clear();
            Assert.Equal(new[] { "归档统计|" }, w.Click("btnPrintOut", Report(lines)));
            Assert.Equal(new[] { "归档统计", w.Text("dateTimePickerStart") + " 至 " + w.Text("dateTimePickerEnd") + "  科室：检索内科", "" }, lines.Take(3));
            // Only the first four cells are compared. M8B_2 belongs to M8BD2, so only the two
            // M8BD1 visits discharged in March appear.
            Assert.Equal(new[] { "1|检索内科|M8B001|检索甲", "2|检索内科|M8B003|检索丙" }, lines.Skip(3).Select(l => string.Join("|", l.Split('|').Take(4))));
            Assert.Equal("检索医生", lines[3].Split('|')[6]);

            // With 20090803P001 the MedReport viewer shows the report.
            MainWindow.Setting("20090803P001");
            lines.Clear();
            Type viewer = null;
            // The handler records the viewer's type before Report reads and closes it.
            Assert.Equal(new[] { "手术谱统计|", "手术谱统计|" }, w.Click("手术谱统计ToolStripMenuItem", Condition("1992-03-01", "1992-04-30"),
                f => { viewer = f.GetType(); Report(lines)(f); }));
            Assert.Equal(typeof(ELBEREX.MedReportWS.frmShowReport), viewer);
            Assert.Equal(new[] { "手术谱统计", "1992-03-01 至 1992-04-30", "", "1|检索阑尾切除术|T08.9|1", "总计|1||1" }, lines);
        }

        [Fact]
        public void M59_ExitClosesTheWorkstation()
        {
            w = new MainWindow();
            // Exiting opens no confirmation dialog.
            Assert.Empty(w.Click("toolStripButton7"));
            Assert.True(w.Form.IsDisposed);
        }
    }
}
