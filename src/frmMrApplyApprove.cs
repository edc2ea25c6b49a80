using System;
using System.Data;
using System.Windows.Forms;
using ELBEREX.EmrSysCom;

namespace ELBEREX.MRCATALOGWS
{
    /// <summary>
    /// 借阅审批: the requests to borrow a record that await approval (MR_BORROW); 批准 records the approver and the approval
    /// time of the selected requests (then report AP0114 lists them), 拒绝 deletes them.
    /// </summary>
    public class frmMrApplyApprove : frmPeriodList
    {
        private Button btnApprove;
        private Button btnRefuse;

        public frmMrApplyApprove()
            : base("借阅审批", "", BorrowColumns)
        {
            hidePeriod();
            btnApprove = addButton("批准", btnApprove_Click);
            btnRefuse = addButton("拒绝", btnRefuse_Click);
        }

        /// <summary>The columns of a loan, as frmMrApplyApprove and frmMrReturn show it.</summary>
        internal static readonly string[,] BorrowColumns =
        {
            { "BORROW_ID", "借阅号" }, { "INP_NO", "病案号" }, { "NAME", "姓名" }, { "VISIT_ID", "住院次" }, { "BORROW_DOCTOR_NAME", "借阅医师" },
            { "DEPT_NAME", "借阅科室" }, { "APPLY_DATE", "申请时间" }, { "APPROVE_DATE", "审批时间" }, { "APPROVER", "审批人" }
        };

        protected override DataTable queryList(string startDate, string endDate)
        {
            return mMRCatalogDAL.getMrBorrowApply();
        }

        private void btnApprove_Click(object sender, EventArgs e)
        {
            if (dgvList.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择借阅申请！");
                return;
            }
            foreach (DataRow row in selectedRows())
                mMRCatalogDAL.approveMrBorrow(Convert.ToInt32(row["BORROW_ID"]), EmrSysPubVar.getOperator());
            fillList();
        }

        private void btnRefuse_Click(object sender, EventArgs e)
        {
            if (dgvList.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择借阅申请！");
                return;
            }
            if (MessageBox.Show("是否拒绝选中的借阅申请?", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            foreach (DataRow row in selectedRows())
                mMRCatalogDAL.refuseMrBorrow(Convert.ToInt32(row["BORROW_ID"]));
            fillList();
        }
    }
}
