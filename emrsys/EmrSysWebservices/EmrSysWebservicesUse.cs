using System;
using System.Collections.Generic;
using System.Data;
using ELBEREX.EmrSysDAL;
using Npgsql;

namespace ELBEREX.EmrSysWebservices
{
    /// <summary>The EMR's services to the HIS: the front-page write-back and general values.</summary>
    public static class EmrSysWebservicesUse
    {
        private const string HisConnectionName = "HISConnect";

        // The coding, quality, sign-in and archive columns of PAT_VISIT that the write-back copies.
        private static readonly string[] VisitColumns =
        {
            "cataloger", "catalog_date", "mr_quality", "mr_score", "doctor_of_control_quality", "nurse_of_control_quality",
            "date_of_control_quality", "mr_back_man", "mr_back_date_time", "paper_mr_receiver", "paper_mr_receive_date"
        };

        /// <summary>
        /// Writes the visit's front page back to HIS (connection "HISConnect") in one transaction: the coding and archive
        /// columns of PAT_VISIT onto the HIS row of the visit, and the visit's DIAGNOSIS and DIAGNOSTIC_CATEGORY rows in place
        /// of those HIS held. True when written; false, with nothing written, when either database lacks the visit or the
        /// transaction was rolled back. The flag is unused.
        /// </summary>
        public static bool myEmrToHis(string patientId, string visitId, string flag)
        {
            int visit = int.Parse(visitId);
            const string where = " where patient_id = @patient_id and visit_id = @visit_id";
            DataTable emrVisit = DALUse.Query("select " + string.Join(", ", VisitColumns) + " from pat_visit" + where, Key(patientId, visit)).Tables[0];
            if (emrVisit.Rows.Count == 0) return false;
            if (Convert.ToInt32(DALUseSpecial.GetSingle("select count(*) from pat_visit" + where, HisConnectionName, Key(patientId, visit))) == 0) return false;

            List<NpgsqlCommand> commands = new List<NpgsqlCommand>();
            List<string> sets = new List<string>();
            NpgsqlCommand update = new NpgsqlCommand();
            foreach (string column in VisitColumns)
            {
                sets.Add(column + " = @" + column);
                update.Parameters.AddWithValue(column, emrVisit.Rows[0][column]);
            }
            update.CommandText = "update pat_visit set " + string.Join(", ", sets.ToArray()) + where;
            update.Parameters.AddRange(Key(patientId, visit));
            commands.Add(update);
            foreach (string table in new[] { "diagnosis", "diagnostic_category" })
            {
                NpgsqlCommand delete = new NpgsqlCommand("delete from " + table + where);
                delete.Parameters.AddRange(Key(patientId, visit));
                commands.Add(delete);
                DataTable rows = DALUse.Query("select * from " + table + where, Key(patientId, visit)).Tables[0];
                foreach (DataRow row in rows.Rows)
                    commands.Add(Insert(table, row));
            }
            return DALUseSpecial.ExecuteSqlTran(HisConnectionName, commands);
        }

        /// <summary>General values of the EMR: {"HOSPITALNAME"} gives HOSPITAL_CONFIG.HOSPITAL_NAME; "" when absent or asked otherwise.</summary>
        public static string myEmrGenralStr(object[] args)
        {
            if (args == null || args.Length == 0 || Convert.ToString(args[0]) != "HOSPITALNAME") return "";
            object name = DALUse.GetSingle("select hospital_name from hospital_config");
            return name == null ? "" : name.ToString();
        }

        private static NpgsqlParameter[] Key(string patientId, int visitId)
        {
            return new[] { new NpgsqlParameter("patient_id", patientId ?? ""), new NpgsqlParameter("visit_id", visitId) };
        }

        // An insert of the row into the table of the same name, column for column.
        private static NpgsqlCommand Insert(string table, DataRow row)
        {
            List<string> names = new List<string>();
            NpgsqlCommand cmd = new NpgsqlCommand();
            foreach (DataColumn column in row.Table.Columns)
            {
                names.Add(column.ColumnName);
                cmd.Parameters.AddWithValue(column.ColumnName, row[column]);
            }
            cmd.CommandText = "insert into " + table + " (" + string.Join(", ", names.ToArray()) + ") values (@" + string.Join(", @", names.ToArray()) + ")";
            return cmd;
        }
    }
}
