using System;
using System.Windows.Forms;
using ELBEREX.EmrSysCom;
using ELBEREX.EmrSysDAL;
using Npgsql;

namespace ELBEREX.MRCATALOGWS.Start
{
    /// <summary>
    /// The EMR shell's part: sets the logged-in user, then opens the cataloguing workstation, or the form the shell
    /// loads by its name. Usage: MRCATALOGWS.Start.exe USER_ID [FORM_NAME]
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            if (args.Length < 1 || args.Length > 2)
            {
                Console.Error.WriteLine("usage: MRCATALOGWS.Start.exe USER_ID [FORM_NAME]");
                return 2;
            }
            if (!Login(args[0]))
            {
                MessageBox.Show("用户 " + args[0] + " 不存在", "登录");
                return 1;
            }
            if (args.Length == 1)
            {
                MrCatalogWSModel.LoadMrCatalogWS();
                return 0;
            }
            Form form = LoadForm(args[1]);
            if (form == null)
            {
                Console.Error.WriteLine("no form " + args[1] + " that the shell can load");
                return 2;
            }
            Application.Run(form);
            return 0;
        }

        /// <summary>Sets the logged-in user from the user's row; false when there is no such user.</summary>
        public static bool Login(string userId)
        {
            object name = DALUse.GetSingle("select user_name from users where user_id = @id", new NpgsqlParameter("id", userId));
            if (name == null) return false;
            EmrSysPubVar.setUserID(userId);
            EmrSysPubVar.setOperator(name.ToString());
            return true;
        }

        /// <summary>Creates the module's form of that name that the shell can load, and opens it with LoadForm(true).</summary>
        public static Form LoadForm(string formName)
        {
            Type type = typeof(frmDoctDiagVSICD).Assembly.GetType("ELBEREX.MRCATALOGWS." + formName);
            if (type == null || !typeof(EMRDynamicFormInterface).IsAssignableFrom(type)) return null;
            Form form = (Form)Activator.CreateInstance(type);
            ((EMRDynamicFormInterface)form).LoadForm(true);
            return form;
        }
    }
}
