using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ELBEREX.EmrSysDAL;
using Npgsql;

namespace ELBEREX.EmrSysCom
{
    /// <summary>Utility functions shared by the EMR modules.</summary>
    public static class EmrSysPubFunction
    {
        // First GB2312 code of each pinyin initial among the level-1 characters, which GB2312 orders by pinyin.
        private static readonly int[] PinyinStarts =
        {
            0xB0A1, 0xB0C5, 0xB2C1, 0xB4EE, 0xB6EA, 0xB7A2, 0xB8C1, 0xB9FE, 0xBBF7, 0xBFA6, 0xC0AC, 0xC2E8,
            0xC4C3, 0xC5B6, 0xC5BE, 0xC6DA, 0xC8BB, 0xC8F6, 0xCBFA, 0xCDDA, 0xCEF4, 0xD1B9, 0xD4D1, 0xD7FA
        };
        private const string PinyinInitials = "ABCDEFGHJKLMNOPQRSTWXYZ";

        /// <summary>
        /// The input code of a text: the upper-case pinyin initial of each Chinese character (肺炎 gives "FY"),
        /// letters and digits as they are in upper case; other characters are left out.
        /// </summary>
        public static string IndexCode(string text)
        {
            StringBuilder code = new StringBuilder();
            if (text == null) return "";
            Encoding gb2312 = Encoding.GetEncoding("GB2312");
            foreach (char c in text)
            {
                if (c < 128)
                {
                    if (char.IsLetterOrDigit(c)) code.Append(char.ToUpperInvariant(c));
                    continue;
                }
                byte[] bytes = gb2312.GetBytes(c.ToString());
                if (bytes.Length != 2) continue;
                int gbCode = bytes[0] * 256 + bytes[1];
                for (int i = 0; i < PinyinInitials.Length; i++)
                {
                    if (gbCode >= PinyinStarts[i] && gbCode < PinyinStarts[i + 1])
                    {
                        code.Append(PinyinInitials[i]);
                        break;
                    }
                }
            }
            return code.ToString();
        }

        /// <summary>The database server's current date-time.</summary>
        public static DateTime getServerNow()
        {
            return DBCustomFunctionUse.SeverNow();
        }

        /// <summary>Calendar days from <paramref name="from"/> to <paramref name="to"/>, times of day ignored (negative when to is earlier).</summary>
        public static int GetBetweenDays(DateTime from, DateTime to)
        {
            return (to.Date - from.Date).Days;
        }

        /// <summary>
        /// The age on <paramref name="referenceDate"/> of someone born on <paramref name="birthDate"/>: whole years ("45岁"),
        /// under one year whole months ("5个月"), under one month days ("12天"); "" when the birth date is later.
        /// </summary>
        public static string GetAge(DateTime referenceDate, DateTime birthDate)
        {
            DateTime refDay = referenceDate.Date, birthDay = birthDate.Date;
            if (birthDay > refDay) return "";
            int months = (refDay.Year - birthDay.Year) * 12 + refDay.Month - birthDay.Month;
            if (refDay.Day < birthDay.Day) months--;
            if (months >= 12) return (months / 12) + "岁";
            if (months >= 1) return months + "个月";
            return (refDay - birthDay).Days + "天";
        }

        /// <summary>The department's name (DEPT_DICT.DEPT_NAME); the code itself when the dictionary has no name for it. The flag is unused.</summary>
        public static string getDeptName(string deptCode, bool flag)
        {
            if (string.IsNullOrEmpty(deptCode)) return "";
            object name = DALUse.GetSingle("select dept_name from dept_dict where dept_code = @code", new NpgsqlParameter("code", deptCode.Trim()));
            return name == null || name == DBNull.Value || name.ToString().Length == 0 ? deptCode : name.ToString();
        }

        /// <summary>The user's name (USERS.USER_NAME); the id itself when there is no such user. The flag is unused.</summary>
        public static string getUserName(string userId, bool flag)
        {
            if (string.IsNullOrEmpty(userId)) return "";
            object name = DALUse.GetSingle("select user_name from users where user_id = @id", new NpgsqlParameter("id", userId.Trim()));
            return name == null || name == DBNull.Value || name.ToString().Length == 0 ? userId : name.ToString();
        }

        /// <summary>The visit's main diagnosis text (DIAGNOSIS.DIAGNOSIS_DESC of type '3', number 1); "" when there is none.</summary>
        public static string getPatientClinicDiagnose(string patientId, int visitId)
        {
            object desc = DALUse.GetSingle("select diagnosis_desc from diagnosis where patient_id = @pid and visit_id = @vid and diagnosis_type = '3' and diagnosis_no = 1",
                new NpgsqlParameter("pid", patientId ?? ""), new NpgsqlParameter("vid", visitId));
            return desc == null ? "" : desc.ToString();
        }

        /// <summary>Makes this visit the current patient (EmrSysPubVar.getCurPatientID / getCurPatientVisitID).</summary>
        public static void fillCurPatientInfo(string patientId, int visitId)
        {
            EmrSysPubVar.setCurPatient(patientId, visitId.ToString());
        }

        /// <summary>A modal picker over the rows of a 3-column SELECT (code, name, input code), run as it is given.</summary>
        public static codeStruc openCodeInput(string selectSql)
        {
            return ShowCodeInput(DALUse.Query(selectSql).Tables[0], "代码选择", "");
        }

        /// <summary>
        /// A modal picker over a dictionary: "dept" DEPT_DICT, "diag" DIAGNOSIS_DICT, "operc" OPERATION_DICT; the filter is
        /// the text the input box starts with. codeitem is the code and codename the name; codename is "" when cancelled.
        /// </summary>
        public static codeStruc openCodeInput(string dictKind, string filter)
        {
            string sql, caption;
            switch ((dictKind ?? "").Trim().ToLowerInvariant())
            {
                case "dept":
                    sql = "select dept_code, dept_name, input_code from dept_dict order by dept_code";
                    caption = "科室选择";
                    break;
                case "diag":
                    sql = "select diagnosis_code, diagnosis_name, input_code from diagnosis_dict order by diagnosis_code, diagnosis_name";
                    caption = "诊断选择";
                    break;
                case "operc":
                    sql = "select operation_code, operation_name, input_code from operation_dict order by operation_code, operation_name";
                    caption = "手术选择";
                    break;
                default:
                    throw new ArgumentException("unknown dictionary kind: " + dictKind, "dictKind");
            }
            return ShowCodeInput(DALUse.Query(sql).Tables[0], caption, filter);
        }

        private static codeStruc ShowCodeInput(DataTable table, string caption, string filter)
        {
            using (frmCodeInput frm = new frmCodeInput(table, caption, filter))
            {
                frm.ShowDialog();
                return frm.m_codeStruc;
            }
        }

        /// <summary>
        /// Shows or hides the menu items (by Name, at every level) as the logged-in user may see them, per EMR_MENU_DICT of the
        /// station's application: see LoadToolButtonByRole.
        /// </summary>
        public static void LoadMenuByRole(MenuStrip menu)
        {
            LoadToolButtonByRole(menu);
        }

        /// <summary>
        /// Shows or hides the toolbar items (by Name, drop-down items included) as the logged-in user may see them. An item named in
        /// EMR_MENU_DICT for the station's application may be seen when its VISIBLE is 1 and either no
        /// EMR_MENU_VS_APP_SPECIAL_ROLE row names it, or one with VISIBLE 1 names it for a role of the user
        /// (USERS_VS_APP_SPECIAL_ROLE) or for no role; it is shown when it may be seen and hidden when not. Other items stay as
        /// designed.
        /// </summary>
        public static void LoadToolButtonByRole(ToolStrip bar)
        {
            if (bar == null) return;
            const string sql =
                "select a.menu_name, case when a.visible = 1 and (" +
                " not exists (select 1 from emr_menu_vs_app_special_role b where b.application = a.application and b.menu_name = a.menu_name)" +
                " or exists (select 1 from emr_menu_vs_app_special_role b where b.application = a.application and b.menu_name = a.menu_name and b.visible = 1" +
                "   and (b.app_special_role_id is null or b.app_special_role_id in (select r.app_special_role_id from users_vs_app_special_role r where r.user_id = @user_id))))" +
                " then 1 else 0 end as allowed" +
                " from emr_menu_dict a where a.application = @application";
            DataTable rights = DALUse.Query(sql, new NpgsqlParameter("user_id", EmrSysPubVar.getUserID()),
                new NpgsqlParameter("application", EmrSysPubVar.getStationName())).Tables[0];
            Dictionary<string, bool> allowed = new Dictionary<string, bool>();
            foreach (DataRow row in rights.Rows)
            {
                allowed[row["menu_name"].ToString()] = Convert.ToInt32(row["allowed"]) == 1;
            }
            if (allowed.Count > 0) ShowItems(bar.Items, allowed);
        }

        private static void ShowItems(ToolStripItemCollection items, Dictionary<string, bool> allowed)
        {
            foreach (ToolStripItem item in items)
            {
                bool visible;
                if (!string.IsNullOrEmpty(item.Name) && allowed.TryGetValue(item.Name, out visible)) item.Visible = visible;
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                if (dropDown != null && dropDown.HasDropDownItems) ShowItems(dropDown.DropDownItems, allowed);
            }
        }
    }
}
