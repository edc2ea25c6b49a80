using System.Data;

namespace ELBEREX.MRCATALOGWS
{
    /// <summary>出管统计: the records discharged in a period and not yet signed in (PAT_VISIT.MR_BACK_DATE_TIME null), counted and printed.</summary>
    public class frmReceivePrint : frmPeriodList
    {
        public frmReceivePrint()
            : base("出管统计（未签收病历）", "出院日期", new[,]
            {
                { "DEPT_NAME", "出院科室" }, { "INP_NO", "病案号" }, { "NAME", "姓名" }, { "VISIT_ID", "住院次" },
                { "DISCHARGE_DATE_TIME", "出院日期" }, { "DOCTOR_IN_CHARGE", "责任医师" }, { "DISCHARGE_DAYS", "出院天数" }
            })
        {
        }

        protected override DataTable queryList(string startDate, string endDate)
        {
            return mMRCatalogDAL.getNoReceiveList(startDate, endDate);
        }
    }
}
