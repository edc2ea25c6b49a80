using System.Data;

namespace ELBEREX.MRCATALOGWS
{
    /// <summary>编码员工作统计: the number of records each coder coded (PAT_VISIT.CATALOGER, CATALOG_DATE) in a period, printed.</summary>
    public class frmCatalogerWork : frmPeriodList
    {
        public frmCatalogerWork()
            : base("编码员工作统计", "编码日期", new[,] { { "CATALOGER", "编码员" }, { "MR_COUNT", "编码份数" } })
        {
        }

        protected override DataTable queryList(string startDate, string endDate)
        {
            return mMRCatalogDAL.getCatalogerWork(startDate, endDate);
        }

        /// <summary>The records of all coders.</summary>
        protected override string totalText(DataTable list)
        {
            object sum = list.Compute("sum(mr_count)", "");
            return "共 " + (sum is System.DBNull ? 0 : sum) + " 份";
        }
    }
}
