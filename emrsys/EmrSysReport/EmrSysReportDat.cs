using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace ELBEREX.EmrSysReport
{
    /// <summary>
    /// Base class of the report data sources. The report window asks the data source for the parameters of a report code
    /// (getReportParam), adds REPORT_CODE, then asks for the rows (fillReportDataTable) and the header block
    /// (fillReportMicroDataTable).
    /// </summary>
    public class EmrSysReportDat
    {
        public EmrSysReportDat()
        {
        }

        /// <summary>The data source's name, by which a template names its data source.</summary>
        public virtual string test()
        {
            return "EmrSysReportDat";
        }

        /// <summary>
        /// The general parameters of a report: FILE_NAME and SHOW_CAPTION from the template, and the period the user picks,
        /// START_DATETIME and END_DATETIME ("yyyy-MM-dd", both days included). False when the user cancels: no report.
        /// </summary>
        public virtual bool getReportParam(string strReportCode, ref Hashtable htParam, struct_emrReportTempletIndex memrReportTempletIndex)
        {
            htParam["FILE_NAME"] = memrReportTempletIndex.strMR_NAME;
            htParam["SHOW_CAPTION"] = memrReportTempletIndex.strMR_NAME;
            using (frmReportPeriod frm = new frmReportPeriod(memrReportTempletIndex.strMR_NAME))
            {
                if (frm.ShowDialog() != DialogResult.OK)
                    return false;
                htParam["START_DATETIME"] = frm.dtpStart.Value.ToString("yyyy-MM-dd");
                htParam["END_DATETIME"] = frm.dtpEnd.Value.ToString("yyyy-MM-dd");
            }
            return true;
        }

        /// <summary>The report's rows, string columns "1".."n"; null when the data source has none for the code.</summary>
        public virtual DataTable fillReportDataTable(Hashtable htParam)
        {
            return null;
        }

        /// <summary>The report's header block, columns "1" (label) and "2" (value); null when there is none.</summary>
        public virtual DataTable fillReportMicroDataTable(Hashtable htParam)
        {
            return null;
        }
    }
}
