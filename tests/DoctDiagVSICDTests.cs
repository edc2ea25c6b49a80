/*
 * Exercises the doctor-diagnosis-to-ICD mapping window as the start program loads it after
 * Program.Login. Three T01.9 codes are seeded. One is only in diagnosis_dict, one has a confirmed
 * name in emr_clinic_diagnosis, and one has a doctor's name in emr_doct_clinic_diagnosis, the
 * table the lower grid edits and Count reads. Tests pick an ICD list, focus one code through the
 * filter, then add, rename, delete and save names. Prompts are answered through Ui.Answer, and
 * tests check the info label and stored rows. Cleanup runs before and after, keyed on DD_T and the
 * T01.9 prefix.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using ELBEREX.EmrSysCom;
using ELBEREX.EmrSysDAL;
using ELBEREX.MRCATALOGWS;
using ELBEREX.MRCATALOGWS.Start;
using Xunit;

namespace MRCATALOGWS.Tests
{
    /// <summary>frmDoctDiagVSICD (医生的ICD诊断对照) as the start program opens it, on the EMR database.</summary>
    public class DoctDiagVSICDTests : IDisposable
    {
        /// <summary>
        /// Named for where each code is stored as the constructor seeds them; selector lists 1, 2
        /// and 3 each hold one of them, in this order.
        /// </summary>
        private const string Unmapped = "T01.901", Confirmed = "T01.902", Unconfirmed = "T01.903";
        private Form form;

        public DoctDiagVSICDTests()
        {
            Cleanup();
            DALUse.ExecuteSql("insert into users (user_id, user_name) values ('DD_T', '编码员甲')");
            DALUse.ExecuteSql("insert into diagnosis_dict (diagnosis_code, diagnosis_name, input_code) values "
                + "('T01.901', '测试肺炎', 'CSFY'), ('T01.902', '测试胃炎', 'CSWY'), ('T01.903', '测试肠炎', 'CSCY')");
            DALUse.ExecuteSql("insert into emr_clinic_diagnosis (clinic_diagnosis_name, diagnosis_code, input_code) values ('确认胃炎', 'T01.902', 'QRWY')");
            DALUse.ExecuteSql("insert into emr_doct_clinic_diagnosis (clinic_diagnosis_name, diagnosis_code, input_code) values ('医生肠炎', 'T01.903', 'YSCY')");
        }

        public void Dispose()
        {
            // Answers No to any dialog raised while the form is disposed.
            if (form != null) Ui.Answer(() => form.Dispose(), DialogResult.No);
            Cleanup();
        }

        private static void Cleanup()
        {
            DALUse.ExecuteSql("delete from users where user_id = 'DD_T'");
            // The T01.9 prefix covers every seeded code and every name a test adds under them.
            DALUse.ExecuteSql("delete from diagnosis_dict where diagnosis_code like 'T01.9%'");
            DALUse.ExecuteSql("delete from emr_clinic_diagnosis where diagnosis_code like 'T01.9%'");
            DALUse.ExecuteSql("delete from emr_doct_clinic_diagnosis where diagnosis_code like 'T01.9%'");
        }

        private void Open()
        {
            // Login must succeed before LoadForm builds the form named by the text; the first test
            // shows that login also sets the user ID and operator name.
            Assert.True(Program.Login("DD_T"));
            Ui.Run(() => form = Program.LoadForm("frmDoctDiagVSICD"));
        }

        private T Control<T>(string name) { return Ui.Get<T>(form, name); }

        /// <summary>Chooses the ICD list, then focuses one code by typing it into the code filter.</summary>
        private void FocusCode(string code, int list = 0)
        {
            Ui.Run(() =>
            {
                // The list is chosen before the code, so the filter narrows the chosen list; the
                // default 0 holds every code.
                Control<ComboBox>("comboBoxICDSelector").SelectedIndex = list;
                // Filtering by code, not by the input code that is checked at start, lets the full
                // code pick out its one row; the names of that row then load into the two lower
                // grids.
                Control<RadioButton>("rBtnICDCode").Checked = true;
                Control<TextEdit>("textEditICDFilter").Text = code;
            });
        }

        private List<string> Codes(string grid, string field)
        {
            List<string> codes = new List<string>();
            Ui.Run(() =>
            {
                GridView view = Control<GridView>(grid);
                // RowCount counts the rows the view shows, so rows the filter hides aren't
                // returned.
                for (int i = 0; i < view.RowCount; i++) codes.Add(view.GetDataRow(i)[field].ToString());
            });
            return codes;
        }

        /// <summary>Edits a cell as the user does: into the grid's editor, then leaves the cell.</summary>
        private void EditCell(string gridControl, string column, int row, string text)
        {
            // The GridControl's first child is cast to the DataGridView that the user types into.
            DataGridView grid = (DataGridView)Control<GridControl>(gridControl).Controls[0];
            grid.CurrentCell = grid[column, row];
            // BeginEdit(true) opens the cell editor with its text selected. Setting the TextBox
            // and calling EndEdit commits the text as typing would. DoEvents then lets the queued
            // handlers, such as validation, run before the caller reads the result. Every caller
            // wraps this in Ui.Run.
            grid.BeginEdit(true);
            ((TextBox)grid.EditingControl).Text = text;
            grid.EndEdit();
            Application.DoEvents();
        }

        private void Click(string button) { Control<SimpleButton>(button).PerformClick(); }

        private static int Count(string where)
        {
            // The condition is pasted into the SQL as given, so callers pass literal SQL text.
            return DALUse.GetCount("select count(*) from emr_doct_clinic_diagnosis where " + where);
        }

        [Fact]
        public void StartLogsTheUserInAndOpensTheFormEmpty()
        {
            Assert.False(Program.Login("NO_SUCH_USER"));
            Open();
            Assert.Equal("DD_T", EmrSysPubVar.getUserID());
            Assert.Equal("编码员甲", EmrSysPubVar.getOperator());
            Assert.IsType<frmDoctDiagVSICD>(form);
            Assert.True(form.Visible);
            // No list has been chosen yet, so the ICD grid stays empty until the selector changes.
            Assert.Empty(Codes("gridViewICD", "DIAGNOSIS_CODE"));
        }

        [Fact]
        public void IcdListsFollowTheChosenMapping()
        {
            Open();
            string[] ours = { Unmapped, Confirmed, Unconfirmed };
            for (int list = 0; list < 4; list++)
            {
                Ui.Run(() => Control<ComboBox>("comboBoxICDSelector").SelectedIndex = list);
                // The dictionary holds other codes too, so only the three seeded ones are
                // compared: list 0 expects all three in order, and list n expects the nth alone.
                List<string> codes = Codes("gridViewICD", "DIAGNOSIS_CODE").FindAll(c => Array.IndexOf(ours, c) >= 0);
                string[] expected = list == 0 ? ours : new[] { ours[list - 1] };
                Assert.Equal(expected, codes.ToArray());
            }
        }

        [Fact]
        public void FilterNarrowsTheListAndReportsBadInput()
        {
            Open();
            Ui.Run(() =>
            {
                Control<ComboBox>("comboBoxICDSelector").SelectedIndex = 0;
                Control<TextEdit>("textEditICDFilter").Text = "CSW";   // the input-code filter is checked at start
            });
            Assert.Equal(new[] { Confirmed }, Codes("gridViewICD", "DIAGNOSIS_CODE").ToArray());
            // A lone quote is refused with one dialog, answered OK, whose caption the assertion
            // checks.
            List<string> dialogs = Ui.Answer(() => Control<TextEdit>("textEditICDFilter").Text = "'", DialogResult.OK);
            Assert.StartsWith("ICD过虑条件输入错误|", Assert.Single(dialogs));
        }

        [Fact]
        public void FocusingACodeLoadsItsConfirmedAndUnconfirmedNames()
        {
            Open();
            FocusCode(Confirmed);
            Assert.Equal(new[] { "确认胃炎" }, Codes("gvClinicDiag", "CLINIC_DIAGNOSIS_NAME").ToArray());
            // The confirmed name shows in the upper grid while the doctor grid stays empty and
            // delete is off. Focusing the unconfirmed code swaps both grids and enables delete.
            Assert.Empty(Codes("gvDoctClinicDiag", "CLINIC_DIAGNOSIS_NAME"));
            Assert.False(Control<SimpleButton>("sBtnDelete").Enabled);

            FocusCode(Unconfirmed);
            Assert.Empty(Codes("gvClinicDiag", "CLINIC_DIAGNOSIS_NAME"));
            Assert.Equal(new[] { "医生肠炎" }, Codes("gvDoctClinicDiag", "CLINIC_DIAGNOSIS_NAME").ToArray());
            Assert.True(Control<SimpleButton>("sBtnDelete").Enabled);
        }

        [Fact]
        public void AnAddedNameIsSavedWithItsPinyinCode()
        {
            Open();
            FocusCode(Unmapped);
            Ui.Run(() =>
            {
                Click("sBtnAddNewRow");
                // Edited twice in a row: the input code follows the last name, so 肺炎 gives FY.
                EditCell("gcDoctClinicDiag", "CLINIC_DIAGNOSIS_NAME", 0, "肺");
                EditCell("gcDoctClinicDiag", "CLINIC_DIAGNOSIS_NAME", 0, "肺炎");
                Assert.Equal("FY", Control<GridView>("gvDoctClinicDiag").GetDataRow(0)["INPUT_CODE"]);
                Click("ssBtnSave");
                // The label counts one new mapping and no renamed name; the second save finds
                // nothing changed.
                Assert.Equal("保存更新成功. [添加新映射1条；更新临床诊断0条]", Control<LabelControl>("labelControlInfo").Text);
                Click("ssBtnSave");
                Assert.Equal("数据未做任何修改！", Control<LabelControl>("labelControlInfo").Text);
            });
            // The added name is stored with status 0.
            Assert.Equal(1, Count("diagnosis_code = 'T01.901' and clinic_diagnosis_name = '肺炎' and input_code = 'FY' and status = 0"));
            // Saved twice-edited, nothing is pending: the next code asks nothing.
            Assert.Empty(Ui.Answer(() => FocusCode(Confirmed)));
        }

        [Fact]
        public void LeavingAnEditedCodeOffersToSaveTheRenamedRow()
        {
            Open();
            FocusCode(Unconfirmed);
            Ui.Run(() => EditCell("gcDoctClinicDiag", "CLINIC_DIAGNOSIS_NAME", 0, "医生结肠炎"));
            // Moving to another code with an unsaved rename raises one prompt. Yes saves the row
            // in place, so the old name is gone and the new one gets YSJCY.
            List<string> dialogs = Ui.Answer(() => FocusCode(Confirmed), DialogResult.Yes);
            Assert.StartsWith("数据变更提示|", Assert.Single(dialogs));
            Assert.Equal(0, Count("clinic_diagnosis_name = '医生肠炎'"));
            Assert.Equal(1, Count("diagnosis_code = 'T01.903' and clinic_diagnosis_name = '医生结肠炎' and input_code = 'YSJCY'"));
        }

        [Fact]
        public void ADuplicateNameIsReportedAsExisting()
        {
            Open();
            FocusCode(Unconfirmed);
            List<string> dialogs = Ui.Answer(() =>
            {
                Click("sBtnAddNewRow");
                // Row 0 is the stored 医生肠炎, so the new row is row 1 and repeats that name.
                EditCell("gcDoctClinicDiag", "CLINIC_DIAGNOSIS_NAME", 1, "医生肠炎");
                Click("ssBtnSave");
            }, DialogResult.OK);
            Assert.StartsWith("保存临床诊断异常|", Assert.Single(dialogs));
            Assert.StartsWith("已经存在该记录", Control<LabelControl>("labelControlInfo").Text);
            // The duplicate is reported in one dialog and in the label, and the stored count stays
            // at 1.
            Assert.Equal(1, Count("diagnosis_code = 'T01.903'"));
        }

        [Fact]
        public void SavingAgainAfterAFailedRowWritesOnlyTheRowsLeft()
        {
            Open();
            FocusCode(Unconfirmed);
            List<string> dialogs = Ui.Answer(() =>
            {
                Click("sBtnAddNewRow");
                EditCell("gcDoctClinicDiag", "CLINIC_DIAGNOSIS_NAME", 1, "医生急性肠炎");
                Click("sBtnAddNewRow");
                EditCell("gcDoctClinicDiag", "CLINIC_DIAGNOSIS_NAME", 2, "医生肠炎");   // already stored
                Click("ssBtnSave");
                // Renaming the refused row and saving again raises no second dialog. Three rows in
                // all, the original plus 急性 and 慢性, show the first new name was not written twice.
                EditCell("gcDoctClinicDiag", "CLINIC_DIAGNOSIS_NAME", 2, "医生慢性肠炎");
                Click("ssBtnSave");
            }, DialogResult.OK, DialogResult.OK);
            Assert.StartsWith("保存临床诊断异常|", Assert.Single(dialogs));
            Assert.Equal(3, Count("diagnosis_code = 'T01.903'"));
        }

        [Fact]
        public void DeletingAStoredRowKeepsTheOtherRowsUnsavedEdits()
        {
            DALUse.ExecuteSql("insert into emr_doct_clinic_diagnosis (clinic_diagnosis_name, diagnosis_code, input_code) values ('医生慢性肠炎', 'T01.903', 'YSMXCY')");
            Open();
            FocusCode(Unconfirmed);
            // Display order decides where 医生肠炎 sits, so its index is read rather than assumed, and
            // 1 - kept is the other row.
            int kept = Codes("gvDoctClinicDiag", "CLINIC_DIAGNOSIS_NAME").IndexOf("医生肠炎");
            Ui.Run(() =>
            {
                EditCell("gcDoctClinicDiag", "CLINIC_DIAGNOSIS_NAME", kept, "医生结肠炎");
                Control<GridView>("gvDoctClinicDiag").FocusedRowHandle = 1 - kept;
            });
            // One confirmation, answered Yes, deletes the focused 慢性 row; the unsaved rename of
            // the other row survives the delete and is written by the save after it.
            Assert.Single(Ui.Answer(() => Click("sBtnDelete"), DialogResult.Yes));
            Ui.Run(() => Click("ssBtnSave"));
            Assert.Equal(new[] { "医生结肠炎" }, Codes("gvDoctClinicDiag", "CLINIC_DIAGNOSIS_NAME").ToArray());
            Assert.Equal(1, Count("diagnosis_code = 'T01.903' and clinic_diagnosis_name = '医生结肠炎'"));
            // Only one row is left under the code, and it is the renamed one.
            Assert.Equal(1, Count("diagnosis_code = 'T01.903'"));
        }

        [Fact]
        public void AnInputCodeWithoutANameIsRefused()
        {
            Open();
            FocusCode(Unmapped);
            Ui.Run(() =>
            {
                Click("sBtnAddNewRow");
                // An input code typed into a new row without a name sets the required-name
                // message. The half-filled row then counts as no change, and nothing is stored.
                EditCell("gcDoctClinicDiag", "INPUT_CODE1", 0, "XX");
                Assert.Equal("临床诊断名称 是必须的", Control<LabelControl>("labelControlInfo").Text);
                Click("ssBtnSave");
                Assert.Equal("数据未做任何修改！", Control<LabelControl>("labelControlInfo").Text);
            });
            Assert.Equal(0, Count("diagnosis_code = 'T01.901'"));
        }

        [Fact]
        public void DeleteRemovesTheStoredNameOnlyAfterConfirming()
        {
            Open();
            FocusCode(Unconfirmed);
            // No leaves the stored name in place; Yes deletes it, reports it in the label and
            // empties the grid.
            Assert.Single(Ui.Answer(() => Click("sBtnDelete"), DialogResult.No));
            Assert.Equal(1, Count("diagnosis_code = 'T01.903'"));
            Assert.Single(Ui.Answer(() => Click("sBtnDelete"), DialogResult.Yes));
            Assert.Equal(0, Count("diagnosis_code = 'T01.903'"));
            Assert.StartsWith("已删除记录", Control<LabelControl>("labelControlInfo").Text);
            Assert.Empty(Codes("gvDoctClinicDiag", "CLINIC_DIAGNOSIS_NAME"));
        }

        [Fact]
        public void ClosingWithUnsavedEditsOffersToSave()
        {
            Open();
            FocusCode(Unmapped);
            Ui.Run(() =>
            {
                Click("sBtnAddNewRow");
                EditCell("gcDoctClinicDiag", "CLINIC_DIAGNOSIS_NAME", 0, "肺");
                EditCell("gcDoctClinicDiag", "CLINIC_DIAGNOSIS_NAME", 0, "肺炎");
            });
            // Closing with the pending name raises one save offer, and Yes writes the row before
            // the form closes.
            List<string> dialogs = Ui.Answer(() => form.Close(), DialogResult.Yes);
            Assert.StartsWith("数据改变提示|", Assert.Single(dialogs));
            Assert.Equal(1, Count("diagnosis_code = 'T01.901' and clinic_diagnosis_name = '肺炎'"));
        }
    }
}
