/*
 * Lists the sign-in cancellations of a chosen period for counting and printing. The constructor
 * gives the base class frmPeriodList its title, the label of its date range, and pairs of data
 * field and column header in display order.
 */
using System.Data;

namespace ELBEREX.MRCATALOGWS
{
    /// <summary>取消签收日志: the sign-in cancellations (MR_CANCEL_LOG, written by frmMrStatus) of a period, counted and printed.</summary>
    public class frmCancelLog : frmPeriodList
    {
        public frmCancelLog()
            : base("取消签收日志", "取消日期", new[,]
            {
                { "CANCEL_DATE", "取消时间" }, { "CANCEL_OPERATOR", "取消人" }, { "PATIENT_ID", "患者ID" }, { "VISIT_ID", "住院次" },
                { "INP_NO", "病案号" }, { "NAME", "姓名" }, { "MR_BACK_DATE_TIME", "原签收时间" }, { "MR_BACK_MAN", "原签收人" },
                { "PAPER_MR_RETURNER", "原送交人" }, { "CATALOG_DATE", "原编码时间" }, { "CATALOGER", "原编码员" },
                { "PAPER_MR_RECEIVE_DATE", "原归档时间" }, { "PAPER_MR_RECEIVER", "原归档人" }
            })
        {
        }

        protected override DataTable queryList(string startDate, string endDate)
        {
            // The period's start and end strings go unchanged to getCancelLog, which returns the
            // rows to show.
            return mMRCatalogDAL.getCancelLog(startDate, endDate);
        }
    }
}
