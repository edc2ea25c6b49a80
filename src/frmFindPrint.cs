/*
 * Lists the records coded in a chosen period for counting and printing; frmPeriodList gets the
 * title, the date label and pairs of data field and header.
 */
using System.Data;

namespace ELBEREX.MRCATALOGWS
{
    /// <summary>已编码病历统计: the records coded (PAT_VISIT.CATALOG_DATE) in a period, counted and printed.</summary>
    public class frmFindPrint : frmPeriodList
    {
        public frmFindPrint()
            : base("已编码病历统计", "编码日期", new[,]
            {
                { "CATALOG_DATE", "编码时间" }, { "CATALOGER", "编码员" }, { "INP_NO", "病案号" }, { "NAME", "姓名" }, { "VISIT_ID", "住院次" },
                { "DEPT_NAME", "出院科室" }, { "DISCHARGE_DATE_TIME", "出院日期" }
            })
        {
        }

        protected override DataTable queryList(string startDate, string endDate)
        {
            // The period's bounds go unchanged to getCatalogedList.
            return mMRCatalogDAL.getCatalogedList(startDate, endDate);
        }
    }
}
