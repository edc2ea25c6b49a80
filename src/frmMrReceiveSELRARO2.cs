using System;
using System.Windows.Forms;
using ELBEREX.EmrSysCom;
using ELBEREX.EmrSysDAL;
using Npgsql;

namespace ELBEREX.MRCATALOGWS
{
    /// <summary>
    /// 病案签收（再次签收）: the sign-in of a record that was signed in before and came back. The window and its
    /// input are those of the first sign-in; the time and the receiver go to the second sign-in columns.
    /// </summary>
    public class frmMrReceiveSELRARO2 : frmMrReceiveSELRARO
    {
        public frmMrReceiveSELRARO2()
        {
            this.Text = "病案再次签收";
        }

        /// <summary>Writes MR_BACK_DATE_TIME1 and MR_BACK_MAN1 of a visit that has its first sign-in.</summary>
        public override bool UpdateCommitMr(string strPatientID, string strVisitId, string strMrBackDateTime)
        {
            int intVisitId;
            if (!int.TryParse(strVisitId, out intVisitId))
            {
                MessageBox.Show("住院次必须为数字！");
                return false;
            }
            object firstBack = DALUse.GetSingle("select MR_BACK_DATE_TIME from PAT_VISIT where PATIENT_ID = @pid and VISIT_ID = @vid",
                new NpgsqlParameter("pid", strPatientID), new NpgsqlParameter("vid", intVisitId));
            if (firstBack == null || firstBack == DBNull.Value)
            {
                MessageBox.Show("病案尚未首次签收，不能再次签收!");
                return false;
            }
            return DALUse.ExecuteSql("update PAT_VISIT set MR_BACK_DATE_TIME1 = @time, MR_BACK_MAN1 = @man where PATIENT_ID = @pid and VISIT_ID = @vid",
                new NpgsqlParameter("time", Convert.ToDateTime(strMrBackDateTime)), new NpgsqlParameter("man", EmrSysPubVar.getOperator()),
                new NpgsqlParameter("pid", strPatientID), new NpgsqlParameter("vid", intVisitId)) > 0;
        }
    }
}
