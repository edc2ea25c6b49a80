using System;
using System.Globalization;

namespace ELBEREX.EmrSysDAL
{
    /// <summary>SQL-dialect functions: the text the module splices into its SQL for this database.</summary>
    public static class DBCustomFunctionUse
    {
        /// <summary>The SQL value expression of the database server's current date-time.</summary>
        public static string ServerNowFunctionName()
        {
            return "LOCALTIMESTAMP(0)";
        }

        /// <summary>The database server's current date-time.</summary>
        public static DateTime SeverNow()
        {
            return Convert.ToDateTime(DALUse.GetSingle("select " + ServerNowFunctionName()));
        }

        /// <summary>
        /// An SQL date-time literal from a text: to_date('yyyy-MM-dd HH:mm:ss', ...) with the time kept; an empty text gives NULL.
        /// Text that is no date in the current culture is passed on as it is, for the database to judge.
        /// </summary>
        public static string ToDate(string dateText, bool b1, bool b2)
        {
            if (string.IsNullOrWhiteSpace(dateText)) return "NULL";
            DateTime value;
            string text = DateTime.TryParse(dateText.Trim(), out value)
                ? value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
                : dateText.Replace("'", "''");
            return "to_date('" + text + "','yyyy-mm-dd hh24:mi:ss')";
        }
    }
}
