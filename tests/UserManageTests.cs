/*
 * Tests the department QC staff form against the real database: each test's constructor seeds one
 * department, three staff users and one existing capability-1 grant, then shows the form on the
 * shared UI thread. Tests pick the department through its code picker dialog, move users between
 * the staff, doctor and nurse list views with the form's buttons, and check both the lists and the
 * app_grants rows. Dispose closes the form and deletes every seeded row.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ELBEREX.EmrSysDAL;
using ELBEREX.MRCATALOGWS;
using Xunit;

namespace MRCATALOGWS.Tests
{
    /// <summary>科室质控医生质控护士设定 (frmUserManage): a department's QC doctors and nurses in app_grants.</summary>
    public class UserManageTests : IDisposable
    {
        private Form form;

        public UserManageTests()
        {
            // Cleanup runs first as well, so rows left by an aborted earlier run do not clash with
            // the inserts below.
            Cleanup();
            Ui.Login("UM_U", "管理员");
            DALUse.ExecuteSql("insert into dept_dict (dept_code, dept_name, input_code) values ('UMD1', '测试内科', 'CSNK')");
            DALUse.ExecuteSql("insert into users (user_id, user_name) values ('UM_A', '医生甲'), ('UM_B', '医生乙'), ('UM_C', '护士丙')");
            DALUse.ExecuteSql("insert into user_dept (user_id, user_dept) values ('UM_A', 'UMD1'), ('UM_B', 'UMD1'), ('UM_C', 'UMD1')");
            // UM_B already holds capability 1, so after the department is picked he shows in the
            // doctor list and not among the staff.
            DALUse.ExecuteSql("insert into app_grants (application, user_id, capability) values ('MRCATALOGDEPT', 'UM_B', 1)");
            form = new frmUserManage();
            // The form is created here but shown through Ui.Run, so its handle and every later
            // event belong to the one UI thread.
            Ui.Run(() => form.Show());
        }

        public void Dispose()
        {
            Ui.Run(() => form.Dispose());
            Cleanup();
        }

        private static void Cleanup()
        {
            // The backslash escapes the underscore in the like pattern, so only ids that begin
            // with "UM_" literally are deleted.
            DALUse.ExecuteSql("delete from app_grants where user_id like 'UM\\_%'");
            DALUse.ExecuteSql("delete from user_dept where user_id like 'UM\\_%'");
            DALUse.ExecuteSql("delete from users where user_id like 'UM\\_%'");
            DALUse.ExecuteSql("delete from dept_dict where dept_code = 'UMD1'");
        }

        private ListView List(string name) { return Ui.Get<ListView>(form, name); }

        private string[] Names(string list)
        {
            return List(list).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        private void Click(string button) { Ui.Get<Button>(form, button).PerformClick(); }

        /// <summary>Picks the department in the code picker by its input code.</summary>
        private void PickDepartment(string inputCode)
        {
            // The picker is the one modal dialog that btnDept opens; an empty code cancels it, and
            // the second test expects that to clear the department and its lists.
            Ui.Handle(() => Click("btnDept"), dialog =>
            {
                Ui.Get<TextBox>(dialog, "txtInput").Text = inputCode;
                dialog.DialogResult = inputCode.Length > 0 ? DialogResult.OK : DialogResult.Cancel;
            });
        }

        private static int Grants(string userId, int capability)
        {
            return DALUse.GetCount("select count(*) from app_grants where application = 'MRCATALOGDEPT' and user_id = '" + userId + "' and capability = " + capability);
        }

        [Fact]
        public void PickingADepartmentListsItsStaffAndQcUsers()
        {
            PickDepartment("CSNK");
            Assert.Equal("测试内科", Ui.Get<TextBox>(form, "txtDept").Text);
            Assert.Equal(new[] { "医生甲", "护士丙" }, Names("lstvDeptUser"));
            Assert.Equal(new[] { "医生乙" }, Names("lstvDeptDoctor"));
            Assert.Empty(Names("lstvDeptNurse"));

            PickDepartment("");
            Assert.Equal("", Ui.Get<TextBox>(form, "txtDept").Text);
            Assert.Empty(Names("lstvDeptUser"));
            Assert.Empty(Names("lstvDeptDoctor"));
        }

        [Fact]
        public void QcDoctorsAndNursesAreGrantedAndRemoved()
        {
            PickDepartment("CSNK");
            // Selecting and clicking in one Run means the click handler sees the selection.
            Ui.Run(() => { List("lstvDeptUser").Items[0].Selected = true; Click("btnAddDoctor"); });
            Assert.Equal(1, Grants("UM_A", 1));
            // The granted user is appended after the doctor already listed.
            Assert.Equal(new[] { "医生乙", "医生甲" }, Names("lstvDeptDoctor"));

            Ui.Run(() => { List("lstvDeptDoctor").Items[0].Selected = true; Click("btnDelDoctor"); });
            Assert.Equal(0, Grants("UM_B", 1));
            // 医生乙 returns to the staff list after 护士丙, because 医生甲 left it in the first step.
            Assert.Equal(new[] { "护士丙", "医生乙" }, Names("lstvDeptUser"));

            // Items[0] is now 护士丙 (UM_C).
            Ui.Run(() => { List("lstvDeptUser").Items[0].Selected = true; Click("btnAddNurse"); });
            Assert.Equal(1, Grants("UM_C", 2));
            Assert.Equal(new[] { "护士丙" }, Names("lstvDeptNurse"));

            Ui.Run(() => { List("lstvDeptNurse").Items[0].Selected = true; Click("btnDelNurse"); });
            Assert.Equal(0, Grants("UM_C", 2));
            Assert.Empty(Names("lstvDeptNurse"));

            Ui.Run(() => Click("btnOk"));
            Assert.False(form.Visible);
        }

        [Fact]
        public void MovingWithoutASelectionIsRefused()
        {
            PickDepartment("CSNK");
            // Each refused click opens one message box with an empty caption, which is answered
            // OK.
            Assert.Equal(new[] { "|科室人员列表中没有选中用户!!" }, Ui.Answer(() => Click("btnAddNurse"), DialogResult.OK).ToArray());
            Assert.Equal(new[] { "|质控医生列表中没有选中用户!!" }, Ui.Answer(() => Click("btnDelDoctor"), DialogResult.OK).ToArray());
            Assert.Equal(0, Grants("UM_A", 2) + Grants("UM_C", 2));
        }
    }
}
