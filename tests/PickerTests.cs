/*
 * Tests the shared pickers by opening them modally as their callers do, setting their controls
 * inside the dialog handler and reading back the fields the callers use. The constructor seeds two
 * departments, two users with one department each, and two diagnoses under the PK and T02.9
 * prefixes. Dispose removes them again, the user_dept rows ahead of the users. Each test covers
 * one picker: the two time pickers, the department-user picker, the code input (by dictionary name
 * or by SQL) and the ICD-10 query.
 */
using System;
using System.Windows.Forms;
using ELBEREX.EmrSysCom;
using ELBEREX.EmrSysDAL;
using Xunit;

namespace MRCATALOGWS.Tests
{
    /// <summary>The shared pickers (L1-L5), opened as their callers open them.</summary>
    public class PickerTests : IDisposable
    {
        public PickerTests()
        {
            Cleanup();
            DALUse.ExecuteSql("insert into dept_dict (dept_code, dept_name, input_code) values ('PKD1', '测试外科', 'CSWK'), ('PKD2', '测试儿科', 'CSEK')");
            DALUse.ExecuteSql("insert into users (user_id, user_name) values ('PK_A', '外科医生'), ('PK_B', '儿科医生')");
            DALUse.ExecuteSql("insert into user_dept (user_id, user_dept) values ('PK_A', 'PKD1'), ('PK_B', 'PKD2')");
            DALUse.ExecuteSql("insert into diagnosis_dict (diagnosis_code, diagnosis_name, input_code) values ('T02.901', '测试鼻炎', 'CSBY'), ('T02.902', '测试咽炎', 'CSYY')");
        }

        public void Dispose() { Cleanup(); }

        private static void Cleanup()
        {
            DALUse.ExecuteSql("delete from user_dept where user_id like 'PK\\_%'");
            DALUse.ExecuteSql("delete from users where user_id like 'PK\\_%'");
            DALUse.ExecuteSql("delete from dept_dict where dept_code like 'PKD%'");
            DALUse.ExecuteSql("delete from diagnosis_dict where diagnosis_code like 'T02.9%'");
        }

        /// <summary>
        /// Presses the dialog's OK button, the usual way the tests close a picker with a choice.
        /// </summary>
        private static void OK(Form dialog) { Ui.Get<Button>(dialog, "btnOK").PerformClick(); }

        [Fact]
        public void TimeSelGivesTheDateAndTheMinuteOrNothingOnCancel()
        {
            frmTimeSel sel = null;
            DialogResult result = DialogResult.None;
            Ui.Handle(() => { sel = new frmTimeSel(); result = sel.ShowDialog(); }, dialog =>
            {
                Ui.Get<DateTimePicker>(dialog, "dtpTimeSel").Value = new DateTime(2024, 3, 5, 14, 30, 0);
                OK(dialog);
            });
            Assert.Equal(DialogResult.OK, result);
            // m_timeSel holds only the date as yyyy-MM-dd, while m_longTimeSel adds hours and
            // minutes, so 14:30:00 gives "2024-03-05 14:30".
            Assert.Equal("2024-03-05", sel.m_timeSel);
            Assert.Equal("2024-03-05 14:30", sel.m_longTimeSel);

            Ui.Answer(() => { sel = new frmTimeSel(); result = sel.ShowDialog(); }, DialogResult.Cancel);
            // Cancel leaves m_timeSel empty rather than null.
            Assert.NotEqual(DialogResult.OK, result);
            Assert.Equal("", sel.m_timeSel);
        }

        [Fact]
        public void TimeSelectGivesTheSignBackTimeAsText()
        {
            frmTimeSelect select = null;
            DialogResult result = DialogResult.None;
            Ui.Handle(() => { select = new frmTimeSelect(); result = select.ShowDialog(); }, dialog =>
            {
                ((frmTimeSelect)dialog).dtpTime.Value = new DateTime(2024, 3, 5, 14, 30, 15);
                OK(dialog);
            });
            Assert.Equal(DialogResult.OK, result);
            // dtpTime.Text is expected to round-trip to the full time, including the 15 seconds.
            Assert.Equal(new DateTime(2024, 3, 5, 14, 30, 15), Convert.ToDateTime(select.dtpTime.Text));
        }

        [Fact]
        public void SelectDeptUserGivesTheNameAndTheDatabaseUser()
        {
            frmSelectDeptUser select = null;
            Ui.Handle(() => { select = new frmSelectDeptUser(); select.ShowDialog(); }, dialog =>
            {
                // With PKD2 chosen and "PK_" typed, only PK_B of that department is expected to
                // match.
                Ui.Get<ComboBox>(dialog, "cmbDept").SelectedValue = "PKD2";
                Ui.Get<TextBox>(dialog, "txtInput").Text = "PK_";
                OK(dialog);
            });
            Assert.Equal("儿科医生", select.m_strName);
            // m_strName carries the display name and m_strDBUser the user id.
            Assert.Equal("PK_B", select.m_strDBUser);
        }

        [Fact]
        public void CodeInputPicksByInputCodeFromADictionaryOrAQuery()
        {
            codeStruc diag = null, dept = null, cancelled = null;
            Ui.Handle(() => diag = EmrSysPubFunction.openCodeInput("diag", ""), dialog =>
            {
                // The input code CSYY picks T02.902, named 测试咽炎.
                Ui.Get<TextBox>(dialog, "txtInput").Text = "CSYY";
                OK(dialog);
            });
            Assert.Equal("T02.902", diag.codeitem);
            Assert.Equal("测试咽炎", diag.codename);

            // The query returns code, name and input code; PK_A belongs only to PKD1, so OK
            // without typing takes that single row.
            string sql = " select b.dept_code,b.dept_name,b.input_code from user_dept a,dept_dict b where a.user_dept=b.dept_code and user_id='PK_A'";
            Ui.Handle(() => dept = EmrSysPubFunction.openCodeInput(sql), OK);
            Assert.Equal("PKD1", dept.codeitem);

            Ui.Answer(() => cancelled = EmrSysPubFunction.openCodeInput("dept", ""), DialogResult.Cancel);
            // Cancelling returns a codeStruc with an empty name, not null.
            Assert.Equal("", cancelled.codename);
        }

        [Fact]
        public void Icd10QueryFindsCodesByNameOrInputCode()
        {
            string count = null;
            Ui.Handle(() => new frmICD10Query().ShowDialog(), dialog =>
            {
                // Typing is expected to filter at once; the count is read before the dialog is
                // closed.
                Ui.Get<TextBox>(dialog, "txtQuery").Text = "测试咽";
                count = Ui.Get<Label>(dialog, "lblCount").Text;
                dialog.Close();
            });
            Assert.Equal("共 1 条", count);
        }
    }
}
