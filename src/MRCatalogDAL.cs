using System.Data;
using ELBEREX.EmrSysDAL;
using Npgsql;

namespace ELBEREX.MRCATALOGWS
{
    /// <summary>
    /// The module's data access. Instances are made in the forms' field initialisers, so the constructor touches
    /// no database.
    /// </summary>
    public class MRCatalogDAL
    {
        public MRCatalogDAL()
        {
        }

        /// <summary>
        /// The users of a department who hold no QC grant (application MRCATALOGDEPT) yet: user_id, user_name.
        /// A granted user stands in the QC doctor or QC nurse list instead.
        /// </summary>
        public static DataSet getDeptUser(string deptCode)
        {
            return DALUse.Query("select u.user_id, u.user_name from users u join user_dept d on d.user_id = u.user_id"
                + " where d.user_dept = @dept and not exists (select 1 from app_grants g"
                + " where g.application = 'MRCATALOGDEPT' and g.user_id = u.user_id) order by u.user_id",
                new NpgsqlParameter("dept", deptCode));
        }

        /// <summary>The users of a department holding the QC grant of that capability (1 QC doctor, 2 QC nurse): user_id, user_name.</summary>
        public static DataSet getRoleUser(string deptCode, int role)
        {
            return DALUse.Query("select u.user_id, u.user_name from users u join user_dept d on d.user_id = u.user_id"
                + " join app_grants g on g.user_id = u.user_id and g.application = 'MRCATALOGDEPT' and g.capability = @role"
                + " where d.user_dept = @dept order by u.user_id",
                new NpgsqlParameter("dept", deptCode), new NpgsqlParameter("role", role));
        }
    }
}
