using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using Npgsql;

namespace ELBEREX.EmrSysDAL
{
    /// <summary>
    /// Data access on the default (EMR) connection. The database is reached through the connection string
    /// named "EMRConnect" in the config file's connectionStrings.
    /// </summary>
    public static class DALUse
    {
        public const string DefaultConnectionName = "EMRConnect";

        public static DataSet Query(string sql, params NpgsqlParameter[] parameters)
        {
            return DALUseSpecial.Query(sql, DefaultConnectionName, parameters);
        }

        /// <summary>The first column of the first row: null when there is no row, DBNull for a NULL value.</summary>
        public static object GetSingle(string sql, params NpgsqlParameter[] parameters)
        {
            return DALUseSpecial.GetSingle(sql, DefaultConnectionName, parameters);
        }

        /// <summary>The number of rows affected; a database error throws with the database's message.</summary>
        public static int ExecuteSql(string sql, params NpgsqlParameter[] parameters)
        {
            return DALUseSpecial.ExecuteSql(sql, DefaultConnectionName, parameters);
        }

        /// <summary>Runs all statements in one transaction: true when committed, false after a rollback.</summary>
        public static bool ExecuteSqlTran(string[] sqls)
        {
            using (NpgsqlConnection conn = DALUseSpecial.Open(DefaultConnectionName))
            using (NpgsqlTransaction tran = conn.BeginTransaction())
            {
                try
                {
                    foreach (string sql in sqls)
                    {
                        if (string.IsNullOrEmpty(sql)) continue;
                        using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn, tran))
                        {
                            cmd.ExecuteNonQuery();
                        }
                    }
                    tran.Commit();
                    return true;
                }
                catch (Exception)
                {
                    tran.Rollback();
                    return false;
                }
            }
        }

        /// <summary>The integer a select count(*) gives.</summary>
        public static int GetCount(string sql, params NpgsqlParameter[] parameters)
        {
            return Convert.ToInt32(GetSingle(sql, parameters));
        }
    }

    /// <summary>Data access on a connection named in the config file's connectionStrings (e.g. "HISConnect").</summary>
    public static class DALUseSpecial
    {
        internal static NpgsqlConnection Open(string connectionName)
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings[connectionName];
            if (setting == null)
            {
                throw new ConfigurationErrorsException("connection string '" + connectionName + "' is missing from the config file");
            }
            NpgsqlConnection conn = new NpgsqlConnection(setting.ConnectionString);
            conn.Open();
            return conn;
        }

        private static NpgsqlCommand Command(string sql, NpgsqlConnection conn, NpgsqlParameter[] parameters)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(sql, conn);
            if (parameters != null) cmd.Parameters.AddRange(parameters);
            return cmd;
        }

        public static DataSet Query(string sql, string connectionName, params NpgsqlParameter[] parameters)
        {
            using (NpgsqlConnection conn = Open(connectionName))
            using (NpgsqlCommand cmd = Command(sql, conn, parameters))
            using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(cmd))
            {
                DataSet ds = new DataSet();
                adapter.Fill(ds);
                return ds;
            }
        }

        public static object GetSingle(string sql, string connectionName, params NpgsqlParameter[] parameters)
        {
            using (NpgsqlConnection conn = Open(connectionName))
            using (NpgsqlCommand cmd = Command(sql, conn, parameters))
            {
                return cmd.ExecuteScalar();
            }
        }

        public static int ExecuteSql(string sql, string connectionName, params NpgsqlParameter[] parameters)
        {
            using (NpgsqlConnection conn = Open(connectionName))
            using (NpgsqlCommand cmd = Command(sql, conn, parameters))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs the commands, each with its own parameters, in one transaction on the named connection: true when committed,
        /// false after a rollback.
        /// </summary>
        public static bool ExecuteSqlTran(string connectionName, IEnumerable<NpgsqlCommand> commands)
        {
            using (NpgsqlConnection conn = Open(connectionName))
            using (NpgsqlTransaction tran = conn.BeginTransaction())
            {
                try
                {
                    foreach (NpgsqlCommand cmd in commands)
                    {
                        cmd.Connection = conn;
                        cmd.Transaction = tran;
                        cmd.ExecuteNonQuery();
                    }
                    tran.Commit();
                    return true;
                }
                catch (Exception)
                {
                    tran.Rollback();
                    return false;
                }
            }
        }
    }
}
