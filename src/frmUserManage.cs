/*
 * Lets a user pick a department, then shows its staff in one list and two role lists, and moves
 * people between them by inserting or deleting app_grants rows. Picking a department through
 * btnDept_Click stores its code in txtDept.Tag and refills all three lists, with role number 1
 * feeding the doctor list and 2 the nurse list. Each arrow button acts on the first selected item
 * only and writes the grant change first. It updates the two lists in memory only when the
 * statement reports at least one affected row, so the screen is not reloaded from the database
 * after a move.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ELBEREX.EmrSysCom;

namespace ELBEREX.MRCATALOGWS
{
    public partial class frmUserManage : Form
    {
        public frmUserManage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the shared code picker for departments. An empty codename sets both Text and Tag
        /// to empty strings rather than leaving Tag null, so the Tag.ToString() calls in the Fill
        /// methods do not fail; they just clear their lists and stop.
        /// </summary>
        private void btnDept_Click(object sender, EventArgs e)
        {
            codeStruc oCode = new codeStruc();
            
            oCode = EmrSysPubFunction.openCodeInput("dept", "");
            if (oCode.codename.Length > 0)
            {
                txtDept.Text = oCode.codename;
                txtDept.Tag = oCode.codeitem;
                

            }
            else
            {
                txtDept.Text = "";
                txtDept.Tag = "";
            }
            // The three refills run after every pick, including a cleared one, so names from the
            // previous department never remain on screen.
            FillDeptUser();
            FillDeptDoctor();
            FillDeptNurse();

        }

        /// <summary>
        /// Fills the staff list from getDeptUser for the department code in txtDept.Tag, showing
        /// user_name and keeping user_id in each item's Tag for the grant statements. It expects
        /// Tag to have been set by btnDept_Click and reads only the first table of the returned
        /// DataSet.
        /// </summary>
        private void FillDeptUser()
        {
            lstvDeptUser.Items.Clear();
            if (txtDept.Tag.ToString().Length < 1) return;
           DataSet ds = new DataSet();
           ds = MRCatalogDAL.getDeptUser(txtDept.Tag.ToString());
           if (ds.Tables[0].Rows.Count > 0)
           {
               ListViewItem oNewData;
               foreach (DataRow drow in ds.Tables[0].Rows)
               {
                   oNewData = new ListViewItem();
                   oNewData.Text = drow["user_name"].ToString();
                   oNewData.Tag = drow["user_id"].ToString();
                   lstvDeptUser.Items.Add(oNewData);
                  
               }
           }
          
        }

        /// <summary>
        /// Same pattern as FillDeptUser, but asks getRoleUser for role 1, the same capability
        /// number that btnAddDoctor_Click inserts and btnDelDoctor_Click deletes.
        /// </summary>
        private void FillDeptDoctor()
        {
            lstvDeptDoctor.Items.Clear();
        
            if (txtDept.Tag.ToString().Length < 1) return;
            DataSet ds = new DataSet();
            ds = MRCatalogDAL.getRoleUser(txtDept.Tag.ToString(),1);
            if (ds.Tables[0].Rows.Count > 0)
            {
                ListViewItem oNewData;
                foreach (DataRow drow in ds.Tables[0].Rows)
                {
                    oNewData = new ListViewItem();
                    oNewData.Text = drow["user_name"].ToString();
                    oNewData.Tag = drow["user_id"].ToString();
                    lstvDeptDoctor.Items.Add(oNewData);
                 
                }
            }
        }

        /// <summary>
        /// Nurse counterpart using role 2, matching the capability written by btnAddNurse_Click and
        /// btnDelNurse_Click.
        /// </summary>
        private void FillDeptNurse()
        {
            lstvDeptNurse.Items.Clear();
            if (txtDept.Tag.ToString().Length < 1) return;
            DataSet ds = new DataSet();
            ds = MRCatalogDAL.getRoleUser(txtDept.Tag.ToString(),2);
            if (ds.Tables[0].Rows.Count > 0)
            {
                ListViewItem oNewData;
                foreach (DataRow drow in ds.Tables[0].Rows)
                {
                    oNewData = new ListViewItem();
                    oNewData.Text = drow["user_name"].ToString();
                    oNewData.Tag = drow["user_id"].ToString();
                    lstvDeptNurse.Items.Add(oNewData);
               
                }
            }
        }

        /// <summary>
        /// Grants capability 1 to the selected staff member and, on success, moves that item from
        /// the staff list to the doctor list. With several rows selected, only the first is moved.
        /// </summary>
        private void btnAddDoctor_Click(object sender, EventArgs e)
        {
            string sSql = string.Empty;
            if (lstvDeptUser.SelectedItems.Count < 1)
            {
                MessageBox.Show("科室人员列表中没有选中用户!!");
                return;
            }
            string sUserName = lstvDeptUser.SelectedItems[0].Text;
            string sUserId = lstvDeptUser.SelectedItems[0].Tag.ToString();
            // Single quotes in the id are doubled so it stays inside the SQL string literal. The
            // inserted row holds only the fixed application key MRCATALOGDEPT, the user id and the
            // capability number.
            sSql = "insert into app_grants(application,user_id,capability) values('MRCATALOGDEPT','" + sUserId.Replace("'", "''") + "',1)";
            // If the statement affects no rows, both lists stay as they were and no message is
            // shown.
            if (EmrSysDAL.DALUse.ExecuteSql(sSql) > 0)
            {
                // The selected item is removed and a fresh item is built from the saved name and
                // id, rather than moving the item itself into the other list.
                lstvDeptUser.SelectedItems[0].Remove();
                ListViewItem oNewData = new ListViewItem();
                oNewData.Text = sUserName;
                oNewData.Tag = sUserId;
                lstvDeptDoctor.Items.Add(oNewData);
              
            }
        }

        /// <summary>
        /// Reverses btnAddDoctor_Click: deletes the capability 1 grant for the selected doctor and,
        /// when a row was deleted, appends the user to the end of the staff list rather than
        /// restoring the original order.
        /// </summary>
        private void btnDelDoctor_Click(object sender, EventArgs e)
        {
            string sSql = string.Empty;
            if (lstvDeptDoctor.SelectedItems.Count < 1)
            {
                MessageBox.Show("质控医生列表中没有选中用户!!");
                return;
            }
            string sUserName = lstvDeptDoctor.SelectedItems[0].Text;
            string sUserId = lstvDeptDoctor.SelectedItems[0].Tag.ToString();

            sSql = "delete from app_grants where  application='MRCATALOGDEPT' and user_id='" + sUserId.Replace("'", "''") +"' and capability=1";
            if (EmrSysDAL.DALUse.ExecuteSql(sSql) > 0)
            {
                lstvDeptDoctor.SelectedItems[0].Remove();
                ListViewItem oNewData = new ListViewItem();
                oNewData.Text = sUserName;
                oNewData.Tag = sUserId;
                lstvDeptUser.Items.Add(oNewData);
               
            }
        }

        /// <summary>
        /// Nurse version of btnAddDoctor_Click, writing capability 2 and moving the item into the
        /// nurse list.
        /// </summary>
        private void btnAddNurse_Click(object sender, EventArgs e)
        {
            string sSql = string.Empty;
            if (lstvDeptUser.SelectedItems.Count < 1)
            {
                MessageBox.Show("科室人员列表中没有选中用户!!");
                return;
            }
            string sUserName = lstvDeptUser.SelectedItems[0].Text;
            string sUserId = lstvDeptUser.SelectedItems[0].Tag.ToString();
            sSql = "insert into app_grants(application,user_id,capability) values('MRCATALOGDEPT','" + sUserId.Replace("'", "''") + "',2)";
            if (EmrSysDAL.DALUse.ExecuteSql(sSql) > 0)
            {
                lstvDeptUser.SelectedItems[0].Remove();
                ListViewItem oNewData = new ListViewItem();
                oNewData.Text = sUserName;
                oNewData.Tag = sUserId;
                lstvDeptNurse.Items.Add(oNewData);
               
            }
        }

        /// <summary>
        /// Nurse version of btnDelDoctor_Click, deleting the capability 2 grant and returning the
        /// user to the staff list.
        /// </summary>
        private void btnDelNurse_Click(object sender, EventArgs e)
        {
            string sSql = string.Empty;
            if (lstvDeptNurse.SelectedItems.Count < 1)
            {
                MessageBox.Show("质控护士列表中没有选中用户!!");
                return;
            }
            string sUserName = lstvDeptNurse.SelectedItems[0].Text;
            string sUserId = lstvDeptNurse.SelectedItems[0].Tag.ToString();
            sSql = "delete from app_grants where  application='MRCATALOGDEPT' and user_id='" + sUserId.Replace("'", "''") + "' and capability=2";
            if (EmrSysDAL.DALUse.ExecuteSql(sSql) > 0)
            {
                lstvDeptNurse.SelectedItems[0].Remove();
                ListViewItem oNewData = new ListViewItem();
                oNewData.Text = sUserName;
                oNewData.Tag = sUserId;
                lstvDeptUser.Items.Add(oNewData);
               
            }
        }

        /// <summary>
        /// Closing is the only action; each grant change was already written when its arrow button
        /// succeeded.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmUserManage_Load(object sender, EventArgs e)
        {

        }

      
    }
}
