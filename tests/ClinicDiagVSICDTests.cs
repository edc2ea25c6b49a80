/*
 * Drives the ICD-to-clinical-diagnosis maintenance form end to end against the EMR database,
 * reading results from its grids, labels and dialogs and from the tables. The constructor seeds
 * three diagnosis_dict codes under the T03.9 prefix, one stored clinical name and four
 * doctor-proposed names, after deleting anything left under that prefix. Each test opens the form
 * through Open and acts on named controls inside Ui.Run or Ui.Answer; the dialogs that Ui.Answer
 * returns are asserted as "caption|text". The shared tables also hold rows from elsewhere, so
 * assertions keep only T03.9 codes or compare against counts the form itself reports. Dispose
 * closes the form, answering No to its prompts, and runs Cleanup again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using ELBEREX.EmrSysDAL;
using ELBEREX.MRCATALOGWS;
using Xunit;

namespace MRCATALOGWS.Tests
{
    /// <summary>frmClinicDiagVSICD (ICD编码数据与临床诊断数据维护工具) as the main window opens it, on the EMR database.</summary>
    public class ClinicDiagVSICDTests : IDisposable
    {
        /// <summary>
        /// Unmapped has no clinical name, Mapped has one stored name, and Proposed has only doctor
        /// proposals, so each ICD list in the selector treats them differently.
        /// </summary>
        private const string Unmapped = "T03.901", Mapped = "T03.902", Proposed = "T03.903";
        /// <summary>
        /// Spliced into SQL both as a value list in Grant and as a row-value comparison in Dispose,
        /// so its two quoted parts must stay in (application, menu_name) order.
        /// </summary>
        private const string Menu = "'DOCTWS', '临床诊断维护ToolStripMenuItem'";
        private Form form;
        /// <summary>
        /// Set only when Grant's insert actually added the menu row, so Dispose removes only a row
        /// this test created.
        /// </summary>
        private bool menuInserted;

        public ClinicDiagVSICDTests()
        {
            // Clears rows a run that stopped part way may have left, before the seed inserts add
            // the same codes again.
            Cleanup();
            DALUse.ExecuteSql("insert into diagnosis_dict (diagnosis_code, diagnosis_name, input_code) values "
                + "('T03.901', '丙测肺炎', 'BCFY'), ('T03.902', '丙测胃炎', 'BCWY'), ('T03.903', '丙测肠炎', 'BCCY')");
            DALUse.ExecuteSql("insert into emr_clinic_diagnosis (clinic_diagnosis_name, diagnosis_code, input_code) values ('确认胃炎', 'T03.902', 'QRWY')");
            // Proposed gets two pending proposals (status 0) and one already confirmed (status 1);
            // Mapped gets a pending proposal whose name already exists in emr_clinic_diagnosis,
            // which tab 3 must not copy a second time.
            DALUse.ExecuteSql("insert into emr_doct_clinic_diagnosis (clinic_diagnosis_name, diagnosis_code, input_code, status) values "
                + "('医生肠炎', 'T03.903', 'YSCY', 0), ('医生结肠炎', 'T03.903', 'YSJCY', 0), ('确认胃炎', 'T03.902', 'QRWY', 0), ('已确认肠炎', 'T03.903', 'YQRCY', 1)");
        }

        public void Dispose()
        {
            // Answers No to up to two dialogs raised while the form is disposed, so an edit a test
            // left pending is not saved on the way out.
            if (form != null) Ui.Answer(() => form.Dispose(), DialogResult.No, DialogResult.No);
            if (menuInserted) DALUse.ExecuteSql("delete from emr_menu_dict where (application, menu_name) = (" + Menu + ")");
            Cleanup();
        }

        private static void Cleanup()
        {
            // The role row is deleted here and not in Dispose alone, because Grant inserts it
            // without a conflict clause and a leftover row would otherwise be duplicated.
            DALUse.ExecuteSql("delete from emr_menu_vs_app_special_role where app_special_role_id = 'CD_T'");
            DALUse.ExecuteSql("delete from diagnosis_dict where diagnosis_code like 'T03.9%'");
            DALUse.ExecuteSql("delete from emr_clinic_diagnosis where diagnosis_code like 'T03.9%'");
            DALUse.ExecuteSql("delete from emr_doct_clinic_diagnosis where diagnosis_code like 'T03.9%'");
        }

        /// <summary>The menu entry and its special role for DOCTWS, which show tab 3 (临床诊断确认).</summary>
        private void Grant(int roleVisible = 1)
        {
            // When the menu row already exists, "on conflict do nothing" makes the insert affect 0
            // rows, so the flag stays false; |= keeps it true once a call has inserted the row.
            menuInserted |= DALUse.ExecuteSql("insert into emr_menu_dict (application, menu_name, visible) values (" + Menu + ", 1) on conflict do nothing") == 1;
            // roleVisible 0 keeps tab 3 hidden even though the menu row itself is visible.
            DALUse.ExecuteSql("insert into emr_menu_vs_app_special_role (application, menu_name, visible, app_special_role_id) values (" + Menu + ", " + roleVisible + ", 'CD_T')");
        }

        private void Open()
        {
            // The form is built and shown on the UI thread; Show is what makes it load its data
            // and decide which tabs to show.
            Ui.Run(() => { form = new frmClinicDiagVSICD(); form.Show(); });
        }

        private T Control<T>(string name) { return Ui.Get<T>(form, name); }

        private string Text(string label) { string text = null; Ui.Run(() => text = Control<Control>(label).Text); return text; }

        /// <summary>Chooses the list of all ICD codes, then focuses one code by typing it into the code filter.</summary>
        private void FocusCode(string code)
        {
            Ui.Run(() =>
            {
                // Index 0 is the list of all ICD codes, as the label texts at 368 show.
                Control<ComboBox>("comboBoxICDSelector").SelectedIndex = 0;
                Control<RadioButton>("rBtnICDCode").Checked = true;
                // Clearing first makes the next assignment a real change even when the filter
                // already holds this code, so the filter runs again.
                Control<TextEdit>("textEditICDFilter").Text = "";
                Control<TextEdit>("textEditICDFilter").Text = code;
            });
        }

        /// <summary>The field of every row the grid shows, in order.</summary>
        private List<string> Rows(string grid, string field)
        {
            List<string> values = new List<string>();
            Ui.Run(() =>
            {
                GridView view = Control<GridView>(grid);
                // Visible rows are read by index from 0 to RowCount - 1. ToString turns DBNull
                // into an empty string, so a missing value compares as "".
                for (int i = 0; i < view.RowCount; i++) values.Add(view.GetDataRow(i)[field].ToString());
            });
            return values;
        }

        private static string[] Sorted(List<string> values)
        {
            string[] sorted = values.ToArray();
            // Ordinal order keeps the expected arrays independent of the machine's culture.
            Array.Sort(sorted, StringComparer.Ordinal);
            return sorted;
        }

        private List<string> Ours(string grid, string field, string codeField)
        {
            // Codes and values are read in two separate passes and paired by index, so the grid
            // must not change between the two reads.
            List<string> codes = Rows(grid, codeField), values = Rows(grid, field), ours = new List<string>();
            for (int i = 0; i < codes.Count; i++)
                if (codes[i].StartsWith("T03.9")) ours.Add(values[i]);
            // Ordinal sort compares UTF-16 code units: 结 (U+7ED3) sorts before 肠 (U+80A0), and 医
            // (U+533B) before 确 (U+786E), which gives the order expected at 628.
            ours.Sort(StringComparer.Ordinal);
            return ours;
        }

        /// <summary>
        /// The cast throws unless the GridControl's first child control is a DataGridView.
        /// </summary>
        private DataGridView Grid(string gridControl) { return (DataGridView)Control<GridControl>(gridControl).Controls[0]; }

        /// <summary>Edits a cell as the user does: into the grid's editor, then leaves the cell.</summary>
        private void EditCell(string gridControl, string column, int row, string text)
        {
            DataGridView grid = Grid(gridControl);
            grid.CurrentCell = grid[column, row];
            // BeginEdit(true) opens the cell editor with its text selected. The editor is then
            // cast to TextBox, so this works only for text columns. EndEdit commits the value,
            // which runs the form's cell-changed logic, such as pinyin generation.
            grid.BeginEdit(true);
            ((TextBox)grid.EditingControl).Text = text;
            grid.EndEdit();
            // Lets pending window messages run before the caller checks the result.
            Application.DoEvents();
        }

        private void Click(string button) { Control<SimpleButton>(button).PerformClick(); }

        private static int Count(string table, string where)
        {
            // The where clause is raw SQL, so callers pass literal conditions only.
            return DALUse.GetCount("select count(*) from " + table + " where " + where);
        }

        /// <summary>
        /// XtraTabControl.TabPages lists every page, hidden ones included; the base
        /// TabControl.TabPages holds only the tabs actually shown, so the cast is what makes this a
        /// visibility check.
        /// </summary>
        private static bool TabShown(XtraTabControl tabs, XtraTabPage page) { return ((TabControl)tabs).TabPages.Contains(page); }

        // ---- tab 3 (临床诊断确认) ----

        private int DocRow(string name)
        {
            // The row index is looked up again on each call because confirming, renaming or
            // unticking rows can change where a name sits in the grid.
            List<string> codes = Rows("gvDocDiagnosis", "DOC_DIAGNOSIS_CODE"), names = Rows("gvDocDiagnosis", "DOC_DIAGNOSIS_NAME");
            // Returns the first test row with that name; a name no longer listed, for instance
            // after it was confirmed, throws.
            for (int i = 0; i < codes.Count; i++)
                if (codes[i].StartsWith("T03.9") && names[i] == name) return i;
            throw new InvalidOperationException(name + " is not listed");
        }

        /// <summary>The user presses Space on the row's 确认诊断 check cell.</summary>
        private void Tick(int row)
        {
            DataGridView grid = Grid("gcDocDiagnosis");
            grid.CurrentCell = grid["DIAG_VALIDATE", row];
            // OnKeyDown is protected, so it is reached through reflection. Invoking Control's
            // method on the grid dispatches to the DataGridView override, which toggles the
            // current check cell just as the Space key does.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new KeyEventArgs(Keys.Space) });
            Application.DoEvents();
        }

        /// <summary>
        /// The cast to CheckState works only if the column is three-state; a two-state check cell
        /// formats its value as bool, and the unboxing would throw.
        /// </summary>
        private CheckState Shown(int row) { return (CheckState)Grid("gcDocDiagnosis")["DIAG_VALIDATE", row].FormattedValue; }

        /// <summary>Opens tab 3 and unticks every listed row that is not this test's (the list holds all doctors' rows).</summary>
        private void OpenConfirmTab()
        {
            // Grants the menu with its role visible so that tab 3 is shown.
            Grant();
            Open();
            Ui.Run(() =>
            {
                Control<XtraTabControl>("xtraTabControl1").SelectedTabPage = Control<XtraTabPage>("xtraTabPage3");
                GridView view = Control<GridView>("gvDocDiagnosis");
                // Every proposal starts ticked, so a row belonging to another doctor is unticked
                // here; otherwise the confirm button would also write those rows.
                for (int i = 0; i < view.RowCount; i++)
                    if (!view.GetDataRow(i)["DOC_DIAGNOSIS_CODE"].ToString().StartsWith("T03.9")) Tick(i);
            });
        }

        [Fact]
        public void OpensOnTab1EmptyAndShowsTab3OnlyForTheVisibleMenuAndRole()
        {
            // The menu row is visible but its special role row is not, which must hide tab 3 while
            // tab 2 stays shown.
            Grant(roleVisible: 0);
            Open();
            Ui.Run(() =>
            {
                XtraTabControl tabs = Control<XtraTabControl>("xtraTabControl1");
                Assert.Same(Control<XtraTabPage>("xtraTabPage1"), tabs.SelectedTabPage);
                Assert.False(TabShown(tabs, Control<XtraTabPage>("xtraTabPage3")));
                Assert.True(TabShown(tabs, Control<XtraTabPage>("xtraTabPage2")));
                // At start no ICD list is chosen (-1), both grids are empty and the code label
                // shows its placeholder.
                Assert.Equal(-1, Control<ComboBox>("comboBoxICDSelector").SelectedIndex);
                Assert.Equal(0, Control<GridView>("gridViewICD").RowCount);
                Assert.Equal(0, Control<GridView>("gridViewClinicDiag").RowCount);
                Assert.Equal("无", Control<LabelControl>("lblCtrlICDCode").Text);
            });
            // The first form is disposed here because Open will overwrite the form field with a
            // new one.
            Ui.Answer(() => form.Dispose(), DialogResult.No);

            // With the role made visible, a newly opened form shows tab 3; visibility is decided
            // when the form opens.
            DALUse.ExecuteSql("update emr_menu_vs_app_special_role set visible = 1 where app_special_role_id = 'CD_T'");
            Open();
            Ui.Run(() => Assert.True(TabShown(Control<XtraTabControl>("xtraTabControl1"), Control<XtraTabPage>("xtraTabPage3"))));
        }

        [Fact]
        public void IcdListsFollowTheMappingAndTheLabelCountsThem()
        {
            Open();
            string[] ours = { Unmapped, Mapped, Proposed };
            string[] labels = { "系统当前所有ICD编码数据条数为：", "系统当前已经做过临床诊断对照的ICD编码数据条数为：", "系统当前还未做过临床诊断对照的ICD数据条数为：" };
            for (int list = 0; list < 3; list++)
            {
                Ui.Run(() => Control<ComboBox>("comboBoxICDSelector").SelectedIndex = list);
                List<string> codes = Rows("gridViewICD", "DIAGNOSIS_CODE");
                // List 1 holds codes that have a stored clinical name, so only Mapped. List 2
                // holds the rest, Unmapped and Proposed: doctor proposals alone do not count as a
                // mapping.
                string[] expected = list == 0 ? ours : list == 1 ? new[] { Mapped } : new[] { Unmapped, Proposed };
                Assert.Equal(expected, Sorted(codes.FindAll(c => Array.IndexOf(ours, c) >= 0)));   // the lists have no order
                Assert.Equal(codes.Count, new HashSet<string>(codes).Count);   // one line per code
                // The label is the list's prefix text followed by the number of rows the grid
                // shows, for example "…条数为：" + 3 when three rows are listed.
                Assert.Equal(labels[list] + codes.Count, Text("lblCtrlEditorInfo"));
            }
        }

        [Fact]
        public void FilterMatchesCodeNameOrPinyinAndReportsBadInput()
        {
            Open();
            Ui.Run(() =>
            {
                Control<ComboBox>("comboBoxICDSelector").SelectedIndex = 0;
                // Pinyin filtering matches the seeded input_code, so "BCW" finds only BCWY among
                // the seeded codes.
                Control<TextEdit>("textEditICDFilter").Text = "BCW";   // 拼音码 is checked at start
            });
            Assert.Equal(new[] { Mapped }, Rows("gridViewICD", "DIAGNOSIS_CODE").ToArray());
            Ui.Run(() => { Control<RadioButton>("rBtnICDName").Checked = true; Control<TextEdit>("textEditICDFilter").Text = "丙测肠"; });
            Assert.Equal(new[] { Proposed }, Rows("gridViewICD", "DIAGNOSIS_CODE").ToArray());
            // A code filter of "T03.90" matches all three seeded codes.
            Ui.Run(() => { Control<RadioButton>("rBtnICDCode").Checked = true; Control<TextEdit>("textEditICDFilter").Text = "T03.90"; });
            Assert.Equal(new[] { Unmapped, Mapped, Proposed }, Sorted(Rows("gridViewICD", "DIAGNOSIS_CODE")));

            // A single quote is rejected with a dialog, and the grid keeps the rows from the
            // previous filter.
            List<string> dialogs = Ui.Answer(() => Control<TextEdit>("textEditICDFilter").Text = "'", DialogResult.OK);
            Assert.StartsWith("ICD过虑条件输入错误|输入不合法：", Assert.Single(dialogs));
            Assert.Equal(3, Rows("gridViewICD", "DIAGNOSIS_CODE").Count);   // the previous filter stays
        }

        [Fact]
        public void FocusingACodeShowsItsClinicalNames()
        {
            Open();
            FocusCode(Mapped);
            Assert.Equal(Mapped, Text("lblCtrlICDCode"));
            Assert.Equal(new[] { "确认胃炎" }, Rows("gridViewClinicDiag", "CLINIC_DIAGNOSIS_NAME").ToArray());
            // Delete is enabled only while the clinical grid has a row to act on.
            Ui.Run(() => Assert.True(Control<SimpleButton>("sBtnDelete").Enabled));

            FocusCode(Unmapped);
            Assert.Equal(Unmapped, Text("lblCtrlICDCode"));
            Assert.Empty(Rows("gridViewClinicDiag", "CLINIC_DIAGNOSIS_NAME"));
            Ui.Run(() => Assert.False(Control<SimpleButton>("sBtnDelete").Enabled));
        }

        [Fact]
        public void LeavingAnEditedCodeAsksToSave_NoDiscardsYesSaves()
        {
            Open();
            FocusCode(Mapped);
            Ui.Run(() => EditCell("gridControlClinicDiag", "CLINIC_DIAGNOSIS_NAME", 0, "确认浅表胃炎"));
            // Moving the focus to another code while an edit is pending raises one save prompt.
            // Answering No discards the edit, so both the table and the reloaded grid keep the old
            // name.
            List<string> dialogs = Ui.Answer(() => FocusCode(Unmapped), DialogResult.No);
            Assert.Equal("数据变更提示|ICD编码为：[T03.902]的数据已被编辑，是否保存？", Assert.Single(dialogs));
            Assert.Equal(1, Count("emr_clinic_diagnosis", "diagnosis_code = 'T03.902' and clinic_diagnosis_name = '确认胃炎'"));
            FocusCode(Mapped);
            Assert.Equal(new[] { "确认胃炎" }, Rows("gridViewClinicDiag", "CLINIC_DIAGNOSIS_NAME").ToArray());

            Ui.Run(() => EditCell("gridControlClinicDiag", "CLINIC_DIAGNOSIS_NAME", 0, "确认浅表胃炎"));
            Assert.Single(Ui.Answer(() => FocusCode(Unmapped), DialogResult.Yes));
            Assert.Equal(0, Count("emr_clinic_diagnosis", "clinic_diagnosis_name = '确认胃炎'"));
            // Yes saves the new name together with a pinyin code derived from it (确认浅表胃炎 gives
            // QRQBWY), replaces the old name, and then moves to the new code.
            Assert.Equal(1, Count("emr_clinic_diagnosis", "diagnosis_code = 'T03.902' and clinic_diagnosis_name = '确认浅表胃炎' and input_code = 'QRQBWY'"));
            Assert.Equal(Unmapped, Text("lblCtrlICDCode"));
        }

        [Fact]
        public void ChangingTheIcdListWithUnsavedEditsStillAsksToSave()
        {
            Open();
            FocusCode(Mapped);
            Ui.Run(() => EditCell("gridControlClinicDiag", "CLINIC_DIAGNOSIS_NAME", 0, "确认浅表胃炎"));
            // Switching the ICD list raises the same prompt as moving to another code, and Yes
            // saves the edit.
            List<string> dialogs = Ui.Answer(() => Control<ComboBox>("comboBoxICDSelector").SelectedIndex = 2, DialogResult.Yes);
            Assert.Equal("数据变更提示|ICD编码为：[T03.902]的数据已被编辑，是否保存？", Assert.Single(dialogs));
            Assert.Equal(1, Count("emr_clinic_diagnosis", "diagnosis_code = 'T03.902' and clinic_diagnosis_name = '确认浅表胃炎'"));
        }

        [Fact]
        public void DeletingAStoredRowKeepsTheOtherRowsUnsavedEdits()
        {
            // A second stored name for Mapped gives two rows. Their order in the grid is not
            // fixed, so the test finds the edited row by its name.
            DALUse.ExecuteSql("insert into emr_clinic_diagnosis (clinic_diagnosis_name, diagnosis_code, input_code) values ('确认慢性胃炎', 'T03.902', 'QRMXWY')");
            Open();
            FocusCode(Mapped);
            int kept = Rows("gridViewClinicDiag", "CLINIC_DIAGNOSIS_NAME").IndexOf("确认胃炎");
            Ui.Run(() =>
            {
                EditCell("gridControlClinicDiag", "CLINIC_DIAGNOSIS_NAME", kept, "确认浅表胃炎");
                // 1 - kept selects the other row (0 ↔ 1), so the delete removes the unedited row
                // while the edited one stays pending.
                Control<GridView>("gridViewClinicDiag").FocusedRowHandle = 1 - kept;
            });
            Assert.Single(Ui.Answer(() => Click("sBtnDelete"), DialogResult.Yes));
            // Saving after the delete still writes the other row's edit, which leaves exactly one
            // stored row for Mapped with the new name.
            Ui.Run(() => Click("ssBtnSave"));
            Assert.Equal(new[] { "确认浅表胃炎" }, Rows("gridViewClinicDiag", "CLINIC_DIAGNOSIS_NAME").ToArray());
            Assert.Equal(1, Count("emr_clinic_diagnosis", "diagnosis_code = 'T03.902' and clinic_diagnosis_name = '确认浅表胃炎'"));
            Assert.Equal(1, Count("emr_clinic_diagnosis", "diagnosis_code = 'T03.902'"));
        }

        [Fact]
        public void SavingAgainAfterAFailedRowWritesOnlyTheRowsLeft()
        {
            Open();
            FocusCode(Mapped);
            List<string> dialogs = Ui.Answer(() =>
            {
                Click("sBtnAddNewRow");
                EditCell("gridControlClinicDiag", "CLINIC_DIAGNOSIS_NAME", 1, "确认急性胃炎");
                Click("sBtnAddNewRow");
                // The second new row repeats the stored name, so the first save fails with the
                // "已经存在" dialog.
                EditCell("gridControlClinicDiag", "CLINIC_DIAGNOSIS_NAME", 2, "确认胃炎");   // already stored
                Click("ssBtnSave");
                EditCell("gridControlClinicDiag", "CLINIC_DIAGNOSIS_NAME", 2, "确认慢性胃炎");
                // After the duplicate is renamed, the second save raises no dialog (only one
                // dialog is asserted). A count of 3 means neither new row is stored twice,
                // whichever of them the first save wrote.
                Click("ssBtnSave");
            }, DialogResult.OK, DialogResult.OK);
            Assert.StartsWith("保存临床诊断异常|已经存在该记录", Assert.Single(dialogs));
            Assert.Equal(3, Count("emr_clinic_diagnosis", "diagnosis_code = 'T03.902'"));
        }

        [Fact]
        public void AnAddedNameGetsItsPinyinAndIsSaved()
        {
            Open();
            FocusCode(Unmapped);
            Ui.Run(() =>
            {
                Click("sBtnAddNewRow");
                DataRow row = Control<GridView>("gridViewClinicDiag").GetDataRow(0);
                Assert.Equal(Unmapped, row["DIAGNOSIS_CODE"]);
                // A new row gets the focused code and ISNEW "1", which marks it for insertion
                // instead of update.
                Assert.Equal("1", row["ISNEW"].ToString());
                EditCell("gridControlClinicDiag", "CLINIC_DIAGNOSIS_NAME", 0, "肺");
                // The name is edited twice, so the pinyin must follow the final text: 肺炎 gives FY,
                // not the code for 肺 alone.
                EditCell("gridControlClinicDiag", "CLINIC_DIAGNOSIS_NAME", 0, "肺炎");
                Assert.Equal("FY", Control<GridView>("gridViewClinicDiag").GetDataRow(0)["INPUT_CODE"]);
                Click("ssBtnSave");
                Assert.Equal("保存更新成功. [添加新映射1条；更新临床诊断0条]", Control<LabelControl>("labelControlInfo").Text);
                // A second save with nothing pending only reports that nothing changed.
                Click("ssBtnSave");
                Assert.Equal("数据未做任何修改！", Control<LabelControl>("labelControlInfo").Text);
            });
            Assert.Equal(1, Count("emr_clinic_diagnosis", "diagnosis_code = 'T03.901' and clinic_diagnosis_name = '肺炎' and input_code = 'FY'"));
            Assert.Equal(new[] { "肺炎" }, Rows("gridViewClinicDiag", "CLINIC_DIAGNOSIS_NAME").ToArray());
            // Saved twice-edited, nothing is pending: the next code asks nothing.
            Assert.Empty(Ui.Answer(() => FocusCode(Mapped)));
        }

        [Fact]
        public void AnEditedPinyinIsSavedAndAPinyinWithoutANameIsRefused()
        {
            Open();
            FocusCode(Mapped);
            Ui.Run(() =>
            {
                // INPUT_CODE1 is the grid column for the pinyin code; editing only that column
                // counts as one update.
                EditCell("gridControlClinicDiag", "INPUT_CODE1", 0, "QRW");
                Click("ssBtnSave");
                Assert.Equal("保存更新成功. [添加新映射0条；更新临床诊断1条]", Control<LabelControl>("labelControlInfo").Text);
                Click("sBtnAddNewRow");
                // A new row with a pinyin code but no name is refused at once. The following save
                // writes nothing, so the table still holds one row for Mapped.
                EditCell("gridControlClinicDiag", "INPUT_CODE1", 1, "XX");
                Assert.Equal("临床诊断名称 是必须的", Control<LabelControl>("labelControlInfo").Text);
                Click("ssBtnSave");
                Assert.Equal("数据未做任何修改！", Control<LabelControl>("labelControlInfo").Text);
            });
            Assert.Equal(1, Count("emr_clinic_diagnosis", "diagnosis_code = 'T03.902' and clinic_diagnosis_name = '确认胃炎' and input_code = 'QRW'"));
            Assert.Equal(1, Count("emr_clinic_diagnosis", "diagnosis_code = 'T03.902'"));
        }

        [Fact]
        public void ADuplicateNameIsReportedAsExisting()
        {
            Open();
            FocusCode(Mapped);
            List<string> dialogs = Ui.Answer(() =>
            {
                Click("sBtnAddNewRow");
                EditCell("gridControlClinicDiag", "CLINIC_DIAGNOSIS_NAME", 1, "确认胃炎");
                Click("ssBtnSave");
            }, DialogResult.OK);
            // The duplicate is reported both in a dialog and on the info label, and nothing is
            // inserted.
            Assert.Equal("保存临床诊断异常|已经存在该记录，请检查输入的诊断名称![诊断名称：确认胃炎],[ICD编码：T03.902]", Assert.Single(dialogs));
            Assert.StartsWith("已经存在该记录", Text("labelControlInfo"));
            Assert.Equal(1, Count("emr_clinic_diagnosis", "diagnosis_code = 'T03.902'"));
        }

        [Fact]
        public void DeleteDropsANewRowAtOnceAndAStoredOneAfterConfirming()
        {
            Open();
            FocusCode(Mapped);
            // A row that was never saved is deleted without asking.
            Assert.Empty(Ui.Answer(() => { Click("sBtnAddNewRow"); Click("sBtnDelete"); }));
            Assert.Equal(new[] { "确认胃炎" }, Rows("gridViewClinicDiag", "CLINIC_DIAGNOSIS_NAME").ToArray());

            // A stored row asks first: No keeps it in the table, Yes deletes it, reports it on the
            // label, empties the grid and disables Delete.
            Assert.Equal("临床诊断数据删除提示|您确定要删除记录：\n[诊断名称：确认胃炎],[ICD编码：T03.902]吗？",
                Assert.Single(Ui.Answer(() => Click("sBtnDelete"), DialogResult.No)));
            Assert.Equal(1, Count("emr_clinic_diagnosis", "diagnosis_code = 'T03.902'"));
            Assert.Single(Ui.Answer(() => Click("sBtnDelete"), DialogResult.Yes));
            Assert.Equal(0, Count("emr_clinic_diagnosis", "diagnosis_code = 'T03.902'"));
            Assert.Equal("已删除记录：[诊断名称：确认胃炎],[ICD编码：T03.902]", Text("labelControlInfo"));
            Assert.Empty(Rows("gridViewClinicDiag", "CLINIC_DIAGNOSIS_NAME"));
            Ui.Run(() => Assert.False(Control<SimpleButton>("sBtnDelete").Enabled));
        }

        [Fact]
        public void ClosingWithUnsavedEditsOffersToSave()
        {
            Open();
            FocusCode(Unmapped);
            Ui.Run(() => { Click("sBtnAddNewRow"); EditCell("gridControlClinicDiag", "CLINIC_DIAGNOSIS_NAME", 0, "肺炎"); });
            // Closing with an unsaved new row asks once; Yes saves it (肺炎 stored with FY) and the
            // form still closes.
            List<string> dialogs = Ui.Answer(() => form.Close(), DialogResult.Yes);
            Assert.Equal("数据改变提示|数据已经被编辑过，是否保存？\n点“是”保存数据", Assert.Single(dialogs));
            Assert.False(form.Visible);
            Assert.Equal(1, Count("emr_clinic_diagnosis", "diagnosis_code = 'T03.901' and clinic_diagnosis_name = '肺炎' and input_code = 'FY'"));
        }

        [Fact]
        public void Tab2RelatesIcdToClinicalNamesBothWays()
        {
            Open();
            Ui.Run(() =>
            {
                Control<XtraTabControl>("xtraTabControl1").SelectedTabPage = Control<XtraTabPage>("xtraTabPage2");
                Assert.Equal("ICD编码信息区", Control<GroupControl>("groupCtrlSource").Text);
                // Tab 2 starts in ICD-to-clinical mode, and its first label counts the rows its
                // source grid shows.
                Assert.Equal("目前系统中存在ICD数据条数为：" + Control<GridView>("gridViewSource").RowCount, Control<LabelControl>("lblCtrlInfo1").Text);
                Control<RadioButton>("rBtnCode").Checked = true;
                Control<TextEdit>("textEditSeletorFilter").Text = Mapped;
            });
            Assert.Equal(new[] { Mapped }, Rows("gridViewSource", "CODE").ToArray());
            Assert.Equal(new[] { "确认胃炎" }, Rows("gridViewDestination", "NAME").ToArray());
            Assert.Equal("与当前ICD编码对应的临床诊断数据条数为：1", Text("lblCtrlInfo2"));

            Ui.Run(() =>
            {   // leaving and coming back keeps the loaded, filtered list
                // Selecting tab 1 and then tab 2 again must keep the filtered source list instead
                // of reloading it.
                Control<XtraTabControl>("xtraTabControl1").SelectedTabPage = Control<XtraTabPage>("xtraTabPage1");
                Control<XtraTabControl>("xtraTabControl1").SelectedTabPage = Control<XtraTabPage>("xtraTabPage2");
            });
            Assert.Equal(new[] { Mapped }, Rows("gridViewSource", "CODE").ToArray());

            Ui.Run(() =>
            {
                // Switching to clinical-to-ICD mode clears the filter and retitles the source
                // group; that caption starts with a space.
                Control<RadioButton>("rBtnClinicDiagToICD").Checked = true;
                Assert.Equal("", Control<TextEdit>("textEditSeletorFilter").Text);
                Assert.Equal(" 临床诊断信息区", Control<GroupControl>("groupCtrlSource").Text);
                Assert.Equal("系统中存在的临床诊断数据条数为：" + Control<GridView>("gridViewSource").RowCount, Control<LabelControl>("lblCtrlInfo1").Text);
                Control<RadioButton>("rBtnName").Checked = true;
                Control<TextEdit>("textEditSeletorFilter").Text = "确认胃炎";
            });
            List<string> codes = Rows("gridViewSource", "CODE");
            Assert.Contains(Mapped, codes);
            // A name filter matches by substring, so each listed name contains the filter text,
            // and other sources may add rows.
            Assert.All(Rows("gridViewSource", "NAME"), n => Assert.Contains("确认胃炎", n));
            // Focusing the Mapped row shows its ICD code and diagnosis name in the destination
            // grid.
            Ui.Run(() => Control<GridView>("gridViewSource").FocusedRowHandle = codes.IndexOf(Mapped));
            Assert.Equal(new[] { Mapped }, Rows("gridViewDestination", "CODE").ToArray());
            Assert.Equal(new[] { "丙测胃炎" }, Rows("gridViewDestination", "NAME").ToArray());
            Assert.Equal("与当前临床诊断对应的ICD编码数据条数为：1", Text("lblCtrlInfo2"));
        }

        [Fact]
        public void Tab2ReportsABadFilter()
        {
            Open();
            Ui.Run(() => Control<XtraTabControl>("xtraTabControl1").SelectedTabPage = Control<XtraTabPage>("xtraTabPage2"));
            // Tab 2's filter rejects a single quote with the same dialog as tab 1's.
            List<string> dialogs = Ui.Answer(() => Control<TextEdit>("textEditSeletorFilter").Text = "'", DialogResult.OK);
            Assert.StartsWith("ICD过虑条件输入错误|输入不合法：", Assert.Single(dialogs));
        }

        [Fact]
        public void Tab3ConfirmsTheTickedNamesAndCopiesThemIntoTheClinicalList()
        {
            OpenConfirmTab();
            // The confirmed proposal (status 1) is not listed; only the three pending T03.9
            // proposals are.
            Assert.Equal(new[] { "医生结肠炎", "医生肠炎", "确认胃炎" }, Ours("gvDocDiagnosis", "DOC_DIAGNOSIS_NAME", "DOC_DIAGNOSIS_CODE").ToArray());
            Ui.Run(() =>
            {
                Assert.Equal(CheckState.Checked, Shown(DocRow("医生肠炎")));   // every proposed name starts ticked
                // Unticking leaves 医生结肠炎 pending; it is the one test row still listed after
                // confirming.
                Tick(DocRow("医生结肠炎"));
                Assert.Equal(CheckState.Unchecked, Shown(DocRow("医生结肠炎")));
                EditCell("gcDocDiagnosis", "DOC_DIAGNOSIS_NAME", DocRow("医生肠炎"), "医生急性肠炎");
                // Renaming the proposal recomputes its pinyin from the new name: 医生急性肠炎 gives
                // YSJXCY.
                Assert.Equal("YSJXCY", Control<GridView>("gvDocDiagnosis").GetDataRow(DocRow("医生急性肠炎"))["DOC_DIAGNOSIS_INPUT"]);
                Click("ssbtDiagnosis");
            });
            Assert.Equal(new[] { "医生结肠炎" }, Ours("gvDocDiagnosis", "DOC_DIAGNOSIS_NAME", "DOC_DIAGNOSIS_CODE").ToArray());
            // The clinical list receives the edited name and pinyin.
            Assert.Equal(1, Count("emr_clinic_diagnosis", "diagnosis_code = 'T03.903' and clinic_diagnosis_name = '医生急性肠炎' and input_code = 'YSJXCY'"));
            Assert.Equal(1, Count("emr_clinic_diagnosis", "diagnosis_code = 'T03.903'"));
            Assert.Equal(1, Count("emr_clinic_diagnosis", "diagnosis_code = 'T03.902'"));   // already there: not copied again
            // The doctor rows still carry their original names, now with status 1.
            Assert.Equal(2, Count("emr_doct_clinic_diagnosis", "status = 1 and clinic_diagnosis_name in ('医生肠炎', '确认胃炎') and diagnosis_code like 'T03.9%'"));
            Assert.Equal(1, Count("emr_doct_clinic_diagnosis", "status = 0 and diagnosis_code like 'T03.9%'"));
        }

        [Fact]
        public void Tab3ReportsAConfirmationTheDatabaseRefuses()
        {
            OpenConfirmTab();
            // The 41-character pinyin code is longer than the column allows, so the insert fails
            // and nothing is copied into the clinical list.
            Ui.Run(() => EditCell("gcDocDiagnosis", "DOC_DIAGNOSIS_INPUT", DocRow("医生肠炎"), new string('Y', 41)));   // input_code holds 40
            List<string> dialogs = Ui.Answer(() => Click("ssbtDiagnosis"), DialogResult.OK);
            Assert.StartsWith("临床诊断确认出错|", Assert.Single(dialogs));
            Assert.Equal(0, Count("emr_clinic_diagnosis", "diagnosis_code = 'T03.903' and clinic_diagnosis_name = '医生肠炎'"));
        }

        [Fact]
        public void Tab3RefusesATickedRowWithoutAName()
        {
            // A name the user clears in the grid is empty text, not DBNull.
            OpenConfirmTab();
            // Clearing the name makes the confirm refuse the row with a dialog; nothing is copied,
            // and all three proposals stay pending.
            Ui.Run(() => EditCell("gcDocDiagnosis", "DOC_DIAGNOSIS_NAME", DocRow("医生肠炎"), ""));
            List<string> dialogs = Ui.Answer(() => Click("ssbtDiagnosis"), DialogResult.OK);
            Assert.Equal("提示：|诊断名称不能为空！", Assert.Single(dialogs));
            Assert.Equal(0, Count("emr_clinic_diagnosis", "diagnosis_code = 'T03.903'"));
            Assert.Equal(3, Count("emr_doct_clinic_diagnosis", "status = 0 and diagnosis_code like 'T03.9%'"));
        }
    }
}
