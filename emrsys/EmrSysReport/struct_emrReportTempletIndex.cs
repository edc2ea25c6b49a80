namespace ELBEREX.EmrSysReport
{
    /// <summary>A report template (EMR_REPORT_TEMPLET_INDEX row) as the data sources see it.</summary>
    public struct struct_emrReportTempletIndex
    {
        /// <summary>The template's name: the report's caption and file name.</summary>
        public string strMR_NAME;
    }
}
