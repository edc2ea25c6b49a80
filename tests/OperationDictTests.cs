/*
 * Tests the operation-code dictionary window and the code editor it opens for new and changed
 * entries. The constructor removes the T06.9 test codes and the test user's log rows, calls
 * Ui.Login, and seeds two operations: T06.901 has every flag 0, and T06.902 is standard and
 * synchronised. It then shows the window, which Dispose disposes before clearing again. Search
 * sets the ckdSynchron checkbox and the search text, clicks search and returns the count label.
 * Select searches a code and selects the first grid row, which the edit and delete actions then
 * act on. Fill types into the editor and presses OK, and Logged counts the log rows of one
 * operation type.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ELBEREX.EmrSysDAL;
using ELBEREX.MRCATALOGWS;
using Xunit;

namespace MRCATALOGWS.Tests
{
    /// <summary>手术编码字典维护 (frmOperationDict) with the shared code editor, as the main window opens it.</summary>
    public class OperationDictTests : IDisposable
    {
        private Form form;

        public OperationDictTests()
        {
            Cleanup();
            Ui.Login("OD_U", "编码员丙");
            // T06.902 is marked standard (std_indicator 1), so the delete test can check that it
            // is refused.
            DALUse.ExecuteSql("insert into operation_dict (operation_code, operation_name, input_code, std_indicator, confirmed_indicator, synchron) values "
                + "('T06.901', '测试切除术', 'CSQCS', 0, 0, 0), ('T06.902', '测试缝合术', 'CSFHS', 1, 0, 1)");
            form = new frmOperationDict();
            Ui.Run(() => form.Show());
        }

        public void Dispose()
        {
            Ui.Run(() => form.Dispose());
            Cleanup();
        }

        private static void Cleanup()
        {
            DALUse.ExecuteSql("delete from operation_dict where operation_code like 'T06.9%'");
            // Log rows are removed by user, the same column Logged filters on.
            DALUse.ExecuteSql("delete from dict_operate_log where oper_user = 'OD_U'");
        }

        private T Control<T>(string name) { return Ui.Get<T>(form, name); }

        private string Search(string text, bool onlyNew = false)
        {
            Ui.Run(() =>
            {
                // The checkbox is set on every call, so a search without onlyNew also clears a
                // filter that an earlier call set.
                Control<CheckEdit>("ckdSynchron").Checked = onlyNew;
                Control<TextBox>("txtInput").Text = text;
                Control<Button>("btnSearch").PerformClick();
            });
            return Control<Label>("lblTotal").Text;
        }

        private void Select(string code)
        {
            Search(code);
            // Selects row 0, relying on the searched code's row coming first in the grid.
            Ui.Run(() => Control<DataGridView>("dgvICD10").Rows[0].Selected = true);
        }

        private static void Fill(Form editor, string code, string name, string input)
        {
            Ui.Get<TextBox>(editor, "txtDIAGNOSIS_CODE").Text = code;
            Ui.Get<TextBox>(editor, "txtDIAGNOSIS_NAME").Text = name;
            Ui.Get<TextBox>(editor, "txtINPUT_CODE").Text = input;
            Ui.Get<Button>(editor, "btnOK").PerformClick();
        }

        private static int Logged(int operType)
        {
            // The tests expect oper_type 1 after adding, 2 after editing and 0 after deleting.
            return DALUse.GetCount("select count(*) from dict_operate_log where dict_type = 1 and oper_user = 'OD_U' and oper_type = " + operType);
        }

        [Fact]
        public void OpeningListsTheDictionaryAndSearchFindsNameThenCode()
        {
            // On opening, the label shows the bare count of the whole table, while a search shows
            // it as 共N条.
            Assert.Equal(DALUse.GetCount("select count(*) from operation_dict").ToString(), Control<Label>("lblTotal").Text);
            Assert.Equal("共1条", Search("测试切除"));
            Assert.Equal("共2条", Search("T06.90"));
            // "000|101" matches the std, confirmed and synchron values inserted for T06.901 and
            // T06.902.
            Assert.Equal("000|101", Ui.Ticks(Control<DataGridView>("dgvICD10"), "STD_INDICATOR", "CONFIRMED_INDICATOR", "SYNCHRON"));
            // The ckdSynchron filter leaves one of the two test rows.
            Assert.Equal("共1条", Search("T06.90", true));
            Select("T06.902");
            Assert.Equal("测试缝合术", Control<TextBox>("txtName").Text);
        }

        [Fact]
        public void ANewOperationGoesIntoTheOperationDictionary()
        {
            Search("T06.90");
            Ui.Handle(() => Control<Button>("btnNew").PerformClick(), editor => Fill(editor, "T06.903", "测试吻合术", "CSWHS"));
            Assert.Equal(1, DALUse.GetCount("select count(*) from operation_dict where operation_code = 'T06.903' and operation_name = '测试吻合术' and std_indicator = 0"));
            // The new code must not also be written to diagnosis_dict.
            Assert.Equal(0, DALUse.GetCount("select count(*) from diagnosis_dict where diagnosis_code = 'T06.903'"));
            Assert.Equal(1, Logged(1));
            // After saving, the list shows three rows: the search that was showing, refreshed.
            Assert.Equal("共3条", Control<Label>("lblTotal").Text);
        }

        [Fact]
        public void SearchTakesBracketsAsTyped()
        {
            Ui.Run(() => Control<TextBox>("txtInput").Text = "术[腹腔镜]");
            // The search text typed beforehand contains brackets, and the new name is expected to
            // match it as typed, giving one row.
            Ui.Handle(() => Control<Button>("btnNew").PerformClick(), editor => Fill(editor, "T06.903", "测试阑尾切除术[腹腔镜]", "CSLWQCS"));
            Assert.Equal("共1条", Control<Label>("lblTotal").Text);
        }

        [Fact]
        public void DoubleClickEditsTheOperation()
        {
            Select("T06.901");
            // Calls the grid's DoubleClick handler by name while T06.901 is selected.
            Ui.Handle(() => Ui.Call(form, "dgvICD10_DoubleClick", null, EventArgs.Empty), editor => Fill(editor, "T06.901", "测试部分切除术", "CSBFQCS"));
            Assert.Equal(1, DALUse.GetCount("select count(*) from operation_dict where operation_code = 'T06.901' and operation_name = '测试部分切除术'"));
            Assert.Equal(1, Logged(2));
        }

        [Fact]
        public void DeleteRefusesStandardOperationsAndLogsTheOthers()
        {
            Select("T06.902");
            // The standard T06.902 is refused with a single message, answered OK.
            Assert.Equal(new[] { "提示信息|标准诊断不能删除!" }, Ui.Answer(() => Control<Button>("btnDel").PerformClick(), DialogResult.OK).ToArray());
            Select("T06.901");
            // The non-standard T06.901 is deleted after Yes to the confirmation, and one delete is
            // logged.
            Ui.Answer(() => Control<Button>("btnDel").PerformClick(), DialogResult.Yes);
            Assert.Equal(0, DALUse.GetCount("select count(*) from operation_dict where operation_code = 'T06.901'"));
            Assert.Equal(1, DALUse.GetCount("select count(*) from operation_dict where operation_code = 'T06.902'"));
            Assert.Equal(1, Logged(0));
        }
    }
}
