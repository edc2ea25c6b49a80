using System;
using System.Reflection;
using ELBEREX.EmrSysDAL;
using ELBEREX.EmrSysReport;
using Npgsql;

namespace ELBEREX.MedReportWS
{
    /// <summary>
    /// The MedReport viewer (setting 20090803P001 = "1"): given only a report code, it shows the same report as the report
    /// window, with the data source its template names (EMR_REPORT_TEMPLET_INDEX.DATA_SOURCE).
    /// </summary>
    public class frmShowReport : frmEmrSysReport
    {
        /// <summary>The report code to show; ShowDialog makes and shows it.</summary>
        public void FunSetAppCode(string strAppCode)
        {
            setReportInfo(strAppCode);
            object name = DALUse.GetSingle("select data_source from emr_report_templet_index where report_code = @code",
                new NpgsqlParameter("code", strAppCode ?? ""));
            if (name != null && name != DBNull.Value)
                setReportDatInterFace(findReportDat(name.ToString()));
        }

        // The data source classes of the loaded assemblies name themselves through test().
        private static EmrSysReportDat findReportDat(string name)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException)
                {
                    continue;
                }
                foreach (Type type in types)
                {
                    if (!type.IsSubclassOf(typeof(EmrSysReportDat)) || type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null)
                        continue;
                    EmrSysReportDat dat = (EmrSysReportDat)Activator.CreateInstance(type);
                    if (dat.test() == name)
                        return dat;
                }
            }
            return null;
        }
    }
}
