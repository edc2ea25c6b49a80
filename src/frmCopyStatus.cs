using System.Data;

namespace ELBEREX.MRCATALOGWS
{
    /// <summary>
    /// 病历副本: the record parts marked for photocopy in a period (EMR_MR_COPY, written by frmSetCopy, with the part's
    /// MR_FILE_INDEX.PHOTOCOPY), counted and printed.
    /// </summary>
    public class frmCopyStatus : frmPeriodList
    {
        public frmCopyStatus()
            : base("病历副本", "复印登记日期", new[,]
            {
                { "SET_TIME", "登记时间" }, { "INP_NO", "病案号" }, { "NAME", "姓名" }, { "PATIENT_ID", "患者ID" }, { "VISIT_ID", "住院次" },
                { "MR_CLASS", "病历类别" }, { "COPY_NAME", "复印内容" }, { "COPY_MAN", "登记人" }, { "PHOTOCOPY", "复印标志" }
            })
        {
        }

        protected override DataTable queryList(string startDate, string endDate)
        {
            return mMRCatalogDAL.getMrCopyList(startDate, endDate);
        }
    }
}
