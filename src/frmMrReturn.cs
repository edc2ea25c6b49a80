/*
 * Shows the loans that getMrBorrowOut returns, without the period or print, and adds an 归还 button
 * that records the return of each selected loan under the current operator, then refills the list
 * from the same query.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ELBEREX.EmrSysCom;

namespace ELBEREX.MRCATALOGWS
{
    /// <summary>病案归还: the lent records not yet returned (MR_BORROW); 归还 records the return time and the receiver of the selected loans.</summary>
    public class frmMrReturn : frmPeriodList
    {
        private Button btnReturn;

        public frmMrReturn()
            : base("病案归还", "", frmMrApplyApprove.BorrowColumns)
        {
            hidePeriod();
            btnReturn = addButton("归还", btnReturn_Click);
        }

        /// <summary>
        /// The dates are ignored, since the period pickers are hidden.
        /// </summary>
        protected override DataTable queryList(string startDate, string endDate)
        {
            return mMRCatalogDAL.getMrBorrowOut();
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            if (dgvList.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择归还的病案！");
                return;
            }
            // Each selected loan is returned by its own call, keyed by BORROW_ID converted to int.
            foreach (DataRow row in selectedRows())
                mMRCatalogDAL.returnMrBorrow(Convert.ToInt32(row["BORROW_ID"]), EmrSysPubVar.getOperator());
            fillList();
        }
    }
}
