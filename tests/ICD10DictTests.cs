/*
 * Tests the disease dictionary window and its editor dialog, opened as the main window does after
 * Ui.Login. Two T04.9 rows are seeded with opposite standard, confirmed and synchronised flags.
 * Tests search through the text box and its 新增 box, and open the editor with 新增 or a double-click.
 * They check the total label, the stored rows and the test user's dict_operate_log entries. Logged
 * counts those entries by type, which the tests use as 0 delete, 1 add and 2 update.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ELBEREX.EmrSysDAL;
using ELBEREX.MRCATALOGWS;
using Xunit;

namespace MRCATALOGWS.Tests
{
    /// <summary>疾病诊断维护 (frmICD10Dict) and its code editor (frmICD10DictEdit), as the main window opens them.</summary>
    public class ICD10DictTests : IDisposable
    {
        private Form form;

        public ICD10DictTests()
        {
            Cleanup();
            Ui.Login("ID_U", "编码员乙");
            DALUse.ExecuteSql("insert into diagnosis_dict (diagnosis_code, diagnosis_name, input_code, std_indicator, confirmed_indicator, synchron) values "
                + "('T04.901', '测试甲炎', 'CSJY', 0, 0, 0), ('T04.902', '测试乙炎', 'CSYY', 1, 1, 1)");
            // The form is built here and shown, and Dispose disposes it; its load lists the whole
            // dictionary, as OpeningListsTheWholeDictionary checks.
            form = new frmICD10Dict();
            Ui.Run(() => form.Show());
        }

        public void Dispose()
        {
            Ui.Run(() => form.Dispose());
            Cleanup();
        }

        private static void Cleanup()
        {
            DALUse.ExecuteSql("delete from diagnosis_dict where diagnosis_code like 'T04.9%'");
            DALUse.ExecuteSql("delete from dict_operate_log where oper_user = 'ID_U'");
        }

        private T Control<T>(string name) { return Ui.Get<T>(form, name); }

        /// <summary>
        /// Returns the total label, read after the click; after a search it reads 共N条.
        /// </summary>
        private string Search(string text, bool onlyNew = false)
        {
            Ui.Run(() =>
            {
                Control<CheckEdit>("ckdSynchron").Checked = onlyNew;
                Control<TextBox>("txtInput").Text = text;
                Control<Button>("btnSearch").PerformClick();
            });
            return Control<Label>("lblTotal").Text;
        }

        /// <summary>Shows the one row of that code and selects it.</summary>
        private void Select(string code)
        {
            Search(code);
            // A search by the full code leaves one row, so row 0 is that row.
            Ui.Run(() => Control<DataGridView>("dgvICD10").Rows[0].Selected = true);
        }

        private static void Fill(Form editor, string code, string name, string input)
        {
            Ui.Get<TextBox>(editor, "txtDIAGNOSIS_CODE").Text = code;
            Ui.Get<TextBox>(editor, "txtDIAGNOSIS_NAME").Text = name;
            Ui.Get<TextBox>(editor, "txtINPUT_CODE").Text = input;
            Ui.Get<Button>(editor, "btnOK").PerformClick();
        }

        /// <summary>
        /// dict_type 0 selects diagnosis entries, and operType picks the kind of change.
        /// </summary>
        private static int Logged(int operType)
        {
            return DALUse.GetCount("select count(*) from dict_operate_log where dict_type = 0 and oper_user = 'ID_U' and oper_type = " + operType);
        }

        [Fact]
        public void OpeningListsTheWholeDictionary()
        {
            // At open the label holds the bare count, while searches show 共N条.
            Assert.Equal(DALUse.GetCount("select count(*) from diagnosis_dict").ToString(), Control<Label>("lblTotal").Text);
        }

        [Fact]
        public void SearchMatchesNameThenCodeAndOptionallyOnlyUnsynchronised()
        {
            Assert.Equal("共1条", Search("测试甲"));
            Assert.Equal("共2条", Search("T04.90"));
            // Ui.Ticks joins each row's three flags: T04.901 is all 0 and T04.902 all 1.
            Assert.Equal("000|111", Ui.Ticks(Control<DataGridView>("dgvICD10"), "STD_INDICATOR", "CONFIRMED_INDICATOR", "SYNCHRON"));
            // With 新增 ticked, only the unsynchronised T04.901 remains.
            Assert.Equal("共1条", Search("T04.90", true));
            Ui.Run(() =>
            {
                Control<TextBox>("txtInput").Text = "测试甲";   // with 新增 still ticked
                // Enter in the box searches as the button does, with 新增 still ticked.
                Ui.Call(form, "txtInput_KeyDown", Control<TextBox>("txtInput"), new KeyEventArgs(Keys.Enter));
            });
            Assert.Equal("共1条", Control<Label>("lblTotal").Text);
            Select("T04.902");
            Assert.Equal("T04.902", Control<TextBox>("txtCode").Text);
            Assert.Equal("测试乙炎", Control<TextBox>("txtName").Text);
        }

        [Fact]
        public void SearchTakesQuotesAndBracketsAsTyped()
        {
            // Set before the add so that the reload after saving searches this text and finds the
            // new row by its quote and brackets.
            Ui.Run(() => Control<TextBox>("txtInput").Text = "'s病[回肠]");   // the search after the add reload (find 12)
            Ui.Handle(() => Control<Button>("btnNew").PerformClick(), editor => Fill(editor, "T04.903", "测试克罗恩's病[回肠]", "CSKLESB"));
            Assert.Equal("共1条", Control<Label>("lblTotal").Text);
            Ui.Run(() =>
            {
                Control<TextBox>("txtInput").Text = "恩'";
                Ui.Call(form, "txtInput_KeyDown", Control<TextBox>("txtInput"), new KeyEventArgs(Keys.Enter));
            });
            Assert.Equal("共1条", Control<Label>("lblTotal").Text);
        }

        [Fact]
        public void ANewDiagnosisIsAddedAndLogged()
        {
            Search("T04.90");
            // Ui.Handle clicks 新增 and fills the editor it opens; Fill clicks OK, and the list
            // reloads with the earlier T04.90 search.
            Ui.Handle(() => Control<Button>("btnNew").PerformClick(), editor => Fill(editor, "T04.903", "测试丙炎", "CSBY"));
            Assert.Equal(1, DALUse.GetCount("select count(*) from diagnosis_dict where diagnosis_code = 'T04.903' and diagnosis_name = '测试丙炎'"
                + " and input_code = 'CSBY' and std_indicator = 0 and synchron = 0 and create_date is not null"));
            Assert.Equal(1, Logged(1));
            Assert.Equal("共3条", Control<Label>("lblTotal").Text);
        }

        [Fact]
        public void DoubleClickEditsTheRowPrefilledAndLogsTheUpdate()
        {
            Select("T04.902");
            string prefilled = null;
            Ui.Handle(() => Ui.Call(form, "dgvICD10_DoubleClick", null, EventArgs.Empty), editor =>
            {
                prefilled = Ui.Get<TextBox>(editor, "txtDIAGNOSIS_NAME").Text + Ui.Get<CheckBox>(editor, "chkCONFIRMED_INDICATOR").Checked;
                Fill(editor, "T04.902", "测试乙型炎", "CSYXY");
            });
            // The editor opens with the row's name and its ticked confirmed box, and saving keeps
            // confirmed_indicator at 1.
            Assert.Equal("测试乙炎True", prefilled);
            Assert.Equal(1, DALUse.GetCount("select count(*) from diagnosis_dict where diagnosis_code = 'T04.902' and diagnosis_name = '测试乙型炎' and confirmed_indicator = 1"));
            Assert.Equal(1, Logged(2));
        }

        [Fact]
        public void TheEditorRefusesBlankFieldsDuplicatesAndVanishedRows()
        {
            // The editor handler comes first, then each OK handler answers the next message box.
            // The result lists the editor caption with empty text, then each message as caption
            // and text.
            string[] dialogs = Ui.Handle(() => Control<Button>("btnNew").PerformClick(), editor =>
            {
                Fill(editor, "", "名称", "MC");                   // 编码不能为空!
                // T04.901 already exists, so this insert fails.
                Fill(editor, "T04.901", "测试甲炎", "CSJY");      // a duplicate key
                Ui.Get<Button>(editor, "btnCancel").PerformClick();
            }, dialog => dialog.DialogResult = DialogResult.OK, dialog => dialog.DialogResult = DialogResult.OK).ToArray();
            Assert.Equal(new[] { "编码编辑|", "提示信息|编码不能为空!", "提示：|数据更新失败！" }, dialogs);

            Select("T04.901");
            // The name changes in the database after the row was read, so saving the editor's copy
            // is refused.
            DALUse.ExecuteSql("update diagnosis_dict set diagnosis_name = '别处改名' where diagnosis_code = 'T04.901'");
            dialogs = Ui.Handle(() => Ui.Call(form, "dgvICD10_DoubleClick", null, EventArgs.Empty), editor =>
            {
                Fill(editor, "T04.901", "测试甲型炎", "CSJXY");
                Ui.Get<Button>(editor, "btnCancel").PerformClick();
            }, dialog => dialog.DialogResult = DialogResult.OK).ToArray();
            Assert.Equal("提示：|该诊断已经存在！", dialogs[1]);
            // Neither refused save writes a log entry.
            Assert.Equal(0, Logged(1) + Logged(2));
        }

        [Fact]
        public void DeleteRefusesStandardDiagnosesAndLogsTheOthers()
        {
            Select("T04.902");
            // T04.902 is standard and only gets a refusal; T04.901 asks first, and Yes deletes it
            // and logs type 0.
            Assert.Equal(new[] { "提示信息|标准诊断不能删除!" }, Ui.Answer(() => Control<Button>("btnDel").PerformClick(), DialogResult.OK).ToArray());
            Select("T04.901");
            Assert.Equal(new[] { "提示信息|是否删除选中的诊断?" }, Ui.Answer(() => Control<Button>("btnDel").PerformClick(), DialogResult.Yes).ToArray());
            Assert.Equal(0, DALUse.GetCount("select count(*) from diagnosis_dict where diagnosis_code = 'T04.901'"));
            Assert.Equal(1, DALUse.GetCount("select count(*) from diagnosis_dict where diagnosis_code = 'T04.902'"));
            Assert.Equal(1, Logged(0));
        }
    }
}
