/*
 * Drives a Windows Forms screen over patient medical-record lists. On load it reads many switches
 * from goal_setting_table to decide which tabs, menus and tool buttons appear, then fills the
 * patient grid. fillPatientListDatasetValue queries patients through MRCatalogDAL using the date
 * pickers, department box and status combos. It adds diagnosis, day counts, status text and
 * department name to each row, binds the table to dgvPatientList, and writes the chosen range and
 * department into MRCatalogDat's fields. Double-clicking a row opens frmCatalogEMRView, a locate
 * dialog finds rows on whichever tab is selected, and report entries go through openReportForm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTab;
using ELBEREX.EmrSysCom;
using ELBEREX.EmrSysDAL;
using ELBEREX.EmrSysReport;
using DevExpress.XtraGrid.Columns;
using System.Xml.XPath;
using System.Xml.Xsl;
using DevExpress.XtraEditors;
using ELBEREX.MRQCWS;
using System.Linq;

namespace ELBEREX.MRCATALOGWS
{
    public partial class frmMrCatalogWS : Form
    {
        private System.ComponentModel.IContainer components = null;
        public int ree = 0;
        /// <summary>
        /// Assigned a new instance during Load; the list and role queries in this class go through
        /// mMRCatalogDAL instead.
        /// </summary>
        MRCatalogDAL mRCatalogDAL = null;
        private string m_strFieldName = "";
        /// <summary>
        /// Overwritten in Load from MRCatalogDAL.getModuleFlag(); the value picks the default
        /// status-combo indexes and whether the nurse-status combo is shown.
        /// </summary>
        private int m_nModuleFlag = 1;         // 标题显示模式（0：XX医院病案管理系统；1：XX医院病历质控及病案归档系统；2：XXX医院病历科）
        /// <summary>
        /// Filled from MRCatalogDAL.GetInpLocation() during Load.
        /// </summary>
        private bool mInpLocation = false;// 当wf_no为空时是否查床号
        /// <summary>
        /// Set to true in Load only when the cmbMRStatus setting under module MRCATALOGWS converts
        /// to 1; it stays false otherwise.
        /// </summary>
        private bool blStatus = false;
        /// <summary>
        /// Defaults to true. Load clears it only when setting 20100302W001 reads exactly "0", and
        /// when it is false tabPage4 is removed.
        /// </summary>
        private bool m_blWGDZHBL = true;// 未归档自动转化病历
        /// <summary>
        /// Defaults to true. Load clears it only when setting 20100302W002 reads exactly "0"; when
        /// false, tabPage3 is removed and the discharge list is not loaded.
        /// </summary>
        private bool m_blYCYWCYRQHZ = true;// 隐藏已出院未出院日期汇总
        System.Data.DataTable dtReceive = new System.Data.DataTable();
        System.Data.DataSet dsReceive = new System.Data.DataSet();
        /// <summary>
        /// Created with the form and used for the patient-list, discharge-list and print-role
        /// queries.
        /// </summary>
        private MRCatalogDAL mMRCatalogDAL = new MRCatalogDAL();

        public frmMrCatalogWS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 出院病人列表
        /// </summary>
        private void fillPatientListDatasetValue()
        {
            // The progress window is shown before the query so the user sees something while the
            // database call runs. Refresh paints it at once, because the work below runs on the UI
            // thread.
            EmrSysCom.frmLoadProgress objProgress = new EmrSysCom.frmLoadProgress();
            objProgress.setTipText("正在提取患者信息,请稍候...");
            objProgress.Show();
            objProgress.Refresh();
            // These are cleared first, so a run with an empty department box carries no department
            // from an earlier run into MRCatalogDat or the query.
            string strDeptCode = "";
            MRCatalogDat.m_strDeptName = "";
            MRCatalogDat.m_strDeptCode = "";
            // The department box keeps the name in Text and the code in Tag; a non-empty Text is
            // taken to mean Tag was set.
            if (txtDischargeFrom.Text.Length > 0)
            {
                strDeptCode = txtDischargeFrom.Tag.ToString();
                MRCatalogDat.m_strDeptName = txtDischargeFrom.Text;
                MRCatalogDat.m_strDeptCode = txtDischargeFrom.Tag.ToString();
            }
            // The range is stored as the pickers' display text, which is the same pair of strings
            // passed to the query below.
            MRCatalogDat.m_strStartDateTime = dateTimePickerStart.Text;
            MRCatalogDat.m_strEndDateTime = dateTimePickerEnd.Text;
            MRCatalogDat.m_blReceive = true; //全院病历标志，true，全院        
            // The status combos are passed as their selected index in text, so index 3 becomes
            // "3". The last argument tells the query whether the nurse-status filter is visible.
            System.Data.DataTable objPatientTable = mMRCatalogDAL.getMRQCPatientList(dateTimePickerStart.Text, dateTimePickerEnd.Text, cmbMRStatus.SelectedIndex.ToString(), strDeptCode, cmbMrStatusDoctor.SelectedIndex.ToString(), cmbMrStatusNurse.SelectedIndex.ToString(), cmbMrStatusNurse.Visible);
            objProgress.setTipText("正在处理患者信息,请稍候...");
            objProgress.Refresh();
            // The range runs from 0 to the row count and the step counter starts at 1, so the last
            // row puts the bar at the full count.
            objProgress.setRange(0, objPatientTable.Rows.Count);
            int nProgressStep = 1;
            string strCellValue;
            foreach (System.Data.DataRow tempRow in objPatientTable.Rows)
            {
                objProgress.setPos(nProgressStep);
                // This does one diagnosis lookup per row. VISIT_ID must parse as an integer, or
                // Convert throws.
                tempRow["DIAGNOSIS"] = EmrSysPubFunction.getPatientClinicDiagnose(tempRow["PATIENT_ID"].ToString(), Convert.ToInt32(tempRow["VISIT_ID"].ToString()));
                strCellValue = tempRow["DATE_OF_BIRTH"].ToString();
                // A discharged patient gets a stay length from admission to discharge and a day
                // count from discharge to the server clock. A patient still in hospital gets a
                // stay length from admission to the server's current time and no DischargeDays
                // value.
                if (tempRow["DISCHARGE_DATE_TIME"] != System.DBNull.Value)
                {
                    strCellValue = tempRow["DISCHARGE_DATE_TIME"].ToString();
                    // An empty discharge string skips both day counts for that row.
                    if (strCellValue.Length > 0)
                    {
                        tempRow["InHospitalDays"] = EmrSysPubFunction.GetBetweenDays(Convert.ToDateTime(tempRow["ADMISSION_DATE_TIME"].ToString()), Convert.ToDateTime(tempRow["DISCHARGE_DATE_TIME"].ToString()));
                        tempRow["DischargeDays"] = EmrSysPubFunction.GetBetweenDays(Convert.ToDateTime(tempRow["DISCHARGE_DATE_TIME"].ToString()), EmrSysPubFunction.getServerNow());
                    }
                }
                else
                    tempRow["InHospitalDays"] = EmrSysPubFunction.GetBetweenDays(Convert.ToDateTime(tempRow["ADMISSION_DATE_TIME"].ToString()), EmrSysPubFunction.getServerNow());
                // Codes "0" to "3" map to 书写, 完成, 质控 and 提交. Any other non-empty code becomes 未知,
                // and an empty value leaves nursestatus untouched.
                strCellValue = tempRow["MR_NURSE_PART_STATUS"].ToString();
                if (strCellValue.Length > 0)
                {
                    switch (strCellValue)
                    {
                        case "0":
                            tempRow["nursestatus"] = "书写";
                            break;
                        case "1":
                            tempRow["nursestatus"] = "完成";
                            break;
                        case "2":
                            tempRow["nursestatus"] = "质控";
                            break;
                        case "3":
                            tempRow["nursestatus"] = "提交";
                            break;
                        default:
                            tempRow["nursestatus"] = "未知";
                            break;
                    }
                }
                // The doctor part uses the same mapping, read from the lower-case column name and
                // written to doctorstatus.
                strCellValue = tempRow["mr_doctor_part_status"].ToString();
                if (strCellValue.Length > 0)
                {
                    switch (strCellValue)
                    {
                        case "0":
                            tempRow["doctorstatus"] = "书写";
                            break;
                        case "1":
                            tempRow["doctorstatus"] = "完成";
                            break;
                        case "2":
                            tempRow["doctorstatus"] = "质控";
                            break;
                        case "3":
                            tempRow["doctorstatus"] = "提交";
                            break;
                        default:
                            tempRow["doctorstatus"] = "未知";
                            break;
                    }
                }
                // DEPT_CODE is overwritten with the department name looked up from
                // DEPT_DISCHARGE_FROM, so after this loop the column holds a name, not a code.
                tempRow["DEPT_CODE"] = EmrSysPubFunction.getDeptName(tempRow["DEPT_DISCHARGE_FROM"].ToString(), false);
                nProgressStep++;
            }
            // Binding the DefaultView lets the grid sort and filter the rows without changing the
            // table itself.
            dgvPatientList.DataSource = objPatientTable.DefaultView;
            // The count covers every fetched row; for example, 25 rows shows 共 25 份.
            lblTotal1.Text = "共 " + objPatientTable.Rows.Count.ToString() + " 份";
            objProgress.Close();
        }
        /// <summary>
        /// 是否启用全文检索
        /// </summary>
        /// <returns></returns>
        private bool ISShowFullSearch()
        {
            // Returns true only when the setting row exists and its value is exactly "1"; a
            // missing row or any other value gives false.
            bool b = false;
            string strSql = "select settingvalue from goal_setting_table where settingid='20101010G001'  ";//全文检索
            object obj = DALUse.GetSingle(strSql);
            if (obj != null)
            {
                if (obj.ToString() == "1")
                {
                    b = true;
                }
            }
            return b;
        }
        //是否显示附加检索条件
        private bool ISShowCX()
        {
            // Uses the same rule as the full-text check: true only for an existing row whose value
            // is exactly "1".
            bool b = false;
            string strSql = "select settingvalue from goal_setting_table where settingid='20101018G001'  ";
            object obj = DALUse.GetSingle(strSql);
            if (obj != null)
            {
                if (obj.ToString() == "1")
                {
                    b = true;
                }
            }
            return b;
        }
        //是否具有管理员角色
        private bool IsDelAllFuntion(string user_id)
        {
            // Returns true when the user has at least one row for special role 056. A null user id
            // becomes empty, and single quotes are doubled before the id is put into the SQL.
            bool b = false;
            string strSql = "select t.* from users_vs_app_special_role t where t.USER_ID='" + (user_id ?? "").Replace("'", "''") + "' and app_special_role_id='056' ";
            DataSet ds = DALUse.Query(strSql);
            if (ds.Tables[0].Rows.Count > 0)
            {
                b = true;
            }
            else
            {
                b = false;
            }
            return b;
        }
        /// <summary>
        /// 加载病历归档系统列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMrCatalogWS_Load(object sender, EventArgs e)
        {
            // For users with that role, the whole-hospital record view is opened through its menu
            // handler. The rest of Load still runs afterwards.
            if (IsDelAllFuntion(EmrSysPubVar.getUserID()))
            {
                foreach (Control con in this.Controls)
                {
                    // Every top-level control except menuStrip1 is hidden; inside menuStrip1 only
                    // the listed items are hidden.
                    if (con.Name != "menuStrip1")
                    {
                        con.Visible = false;
                    }
                    else
                    {
                        文件FToolStripMenuItem.Visible = false;
                        电子病案室ToolStripMenuItem.Visible = false;
                        统计BToolStripMenuItem.Visible = false;
                        ToolStripMenuItemTiChu.Visible = false;
                        zhikongToolStripMenuItem.Visible = false;
                        编码维护MToolStripMenuItem.Visible = false;
                        帮助HToolStripMenuItem.Visible = false;
                    }
                   
                }
                查阅全院病历toolStripMenuItem_Click(sender, e);
            }
            //自制病案统计报表
            if (MRCatalogDAL.CommonJudge("20101218G001"))
            {
                病房日报表ToolStripMenuItem.Visible = true;
                病人动态记录ToolStripMenuItem.Visible = true;
            }
            //导出XML按钮
            if (MRCatalogDAL.CommonJudge("20101125G001"))
            {
                btnExportXML.Visible = true;
            }
            mInpLocation = MRCatalogDAL.GetInpLocation();

            // 检测补充部分
           
            if (ISShowCX())
            {
                label29.Visible = true;
                txtPARTURITION_BLOODB.Visible = true;
                txtPARTURITION_BLOODE.Visible = true;
                label93.Visible = true;
                label83.Visible = true;
            }

            mRCatalogDAL = new MRCatalogDAL();
            //补充检索条件
            if (ISShowFullSearch())
            {
                // Exactly one of tabPage2 and tabPage5 is kept, depending on the full-text search
                // setting. The count both searches write goes with the kept page.
                tabCtrlEmr.TabPages.Remove(tabPage2);
                // lblTotal3 is moved onto tabPage5 and placed 6 pixels to the right of button6 and
                // 5 pixels below button6's top edge.
                tabPage5.Controls.Add(lblTotal3);
                lblTotal3.Location = new Point(button6.Right + 6, button6.Top + 5);
            }
            else
            {
                tabCtrlEmr.TabPages.Remove(tabPage5);
            }
            // txtOper becomes editable only when IsShowSearch returns true; otherwise it keeps its
            // designer setting.
            if (IsShowSearch())
            {
                txtOper.ReadOnly = false;
            }
            EmrSysPubFunction.LoadMenuByRole(menuStrip1);
            EmrSysPubFunction.LoadToolButtonByRole(toolStrip1);
            //补份数
            if (IS_COPY())
            {
                dgvCatalogedPatient.ContextMenuStrip = ctmSetCopy;
            }
            //病案回收查询日期
            dtpBackStart.Text = EmrSysPubFunction.getServerNow().AddDays(-7).ToString();
            dtpBackEnd.Text = EmrSysPubFunction.getServerNow().ToString();

            // 取消签收日志
            string strSql = "";
            strSql = "select settingvalue from goal_setting_table where settingid='20100915G001'  ";
            object objCancelSReceive = DALUse.GetSingle(strSql);
            // The cancel-receive log button is shown whenever the setting row exists, whatever its
            // value is.
            if (objCancelSReceive != null)
            {
                toolButton取消签收日志.Visible = true;
            }
            //显示未归档病人在病病历汇总数
            string strSql2 = "";
            strSql2 = "select settingvalue from goal_setting_table where settingid='20100302W001' and settingname='MRCATALOGWS_WGDZHBL' and settingmodule='MRCATALOG'";
            object objWGDZHBL = DALUse.GetSingle(strSql2);
            if (objWGDZHBL != null)
            {
                // Only the exact value "0" turns the option off; a missing row or any other value
                // keeps the default of true.
                if (objWGDZHBL.ToString() == "0")
                    m_blWGDZHBL = false;
            }
            //隐藏已出院未出院日期汇总
            string strSql3 = "";
            strSql3 = "select settingvalue from goal_setting_table where settingid='20100302W002' and settingname='MRCATALOGWS_YCYWCYRQHZ' and settingmodule='MRCATALOG'";
            object objYCYWCYRQHZ = DALUse.GetSingle(strSql3);
            if (objYCYWCYRQHZ != null)
            {
                if (objYCYWCYRQHZ.ToString() == "0")
                    m_blYCYWCYRQHZ = false;
            }

            // Tabs are removed only after both options are read. m_blYCYWCYRQHZ also decides
            // further down whether the discharge list is loaded.
            if (!m_blWGDZHBL)
                tabCtrlEmr.TabPages.Remove(tabPage4);
            if (!m_blYCYWCYRQHZ)
                tabCtrlEmr.TabPages.Remove(tabPage3);

            this.Refresh();
            dgvCatalogedPatient.RegisterExistHeaderColumn();
            dgvCatalogedPatientA.RegisterExistHeaderColumn();//供检索时用
            dgvPatientList.RegisterExistHeaderColumn();
            dgvCallBackList.RegisterExistHeaderColumn();
            // The patient-list range starts at 00:00:00 on the first day of the server's current
            // month and ends at the server's current time.
            dateTimePickerStart.Value = Convert.ToDateTime(EmrSysPubFunction.getServerNow().ToString("yyyy-MM-01 00:00:00"));
            dateTimePickerEnd.Value = EmrSysPubFunction.getServerNow();
            // Index 0 is the default record-status filter; the doctor and nurse combos are set
            // further down.
            cmbMRStatus.SelectedIndex = 0;

            //出院病人列表
            if (m_blYCYWCYRQHZ)
            {
                System.Data.DataTable dtDischarge = mMRCatalogDAL.getDischargCPatientWithoutDatetime();
                // The table is bound only if IsInitialized is true; the label then shows the
                // number of discharged patients as 共 N 人.
                if (dtDischarge.IsInitialized)
                {
                    dgvDischarge.DataSource = dtDischarge.DefaultView;
                    lblTotal2.Text = "共 " + dtDischarge.Rows.Count.ToString() + " 人";
                }
            }
            //病人病历列表标题显示选项
            m_nModuleFlag = MRCatalogDAL.getModuleFlag();
            // Mode 1, mode 0 and any other value hide the nurse filter and set doctor index 3 and
            // nurse index 4. Mode 2 keeps the nurse filter visible and sets both to index 3.
            switch (m_nModuleFlag)
            {
                case 1: // 病案质控模块（XX医院病历质控及病案统计系统）
                    cmbMrStatusDoctor.SelectedIndex = 3;
                    cmbMrStatusNurse.SelectedIndex = 4;
                    lblNurseStatus.Visible = false;       // 病程模块只监控医生病历
                    cmbMrStatusNurse.Visible = false;
                    break;
                case 2:// 病程模块设置（XX医院病程助手系统）
                    cmbMrStatusDoctor.SelectedIndex = 3;
                    cmbMrStatusNurse.SelectedIndex = 3;
                    break;
                default: // 不设置（0:XX医院病案管理系统）
                    cmbMrStatusDoctor.SelectedIndex = 3;
                    cmbMrStatusNurse.SelectedIndex = 4;
                    lblNurseStatus.Visible = false;       // 病程模块只监控医生病历
                    cmbMrStatusNurse.Visible = false;
                    break;
            }
            // Settings 20100921G001 and 20100921G002, when present, override the indexes chosen
            // above. Each stored value must be an integer within the combo's item range, or
            // int.Parse or the SelectedIndex assignment throws.
            string strSql1 = "select t.settingvalue from goal_setting_table t where t.settingid='20100921G001'";
            object objMr1 = DALUse.GetSingle(strSql1);
            if (objMr1 != null)
            {
                cmbMrStatusDoctor.SelectedIndex = int.Parse(objMr1.ToString());
            }
            strSql2 = "select t.settingvalue from goal_setting_table t where t.settingid='20100921G002'";
            object objMr2 = DALUse.GetSingle(strSql2);
            if (objMr2 != null)
            {
                cmbMrStatusNurse.SelectedIndex = int.Parse(objMr2.ToString());
            }
           
            // 是否加载病人病历列表
            if (!MRCatalogDAL.CommonJudge("20101129G002"))
            {
                fillPatientListDatasetValue();
            }
            // 动态显示打印控件
            strSql = "select settingvalue from goal_setting_table t where settingname='btnPrint' and settingmodule='MRCATALOGWS'";
            object objBtnPrint = DALUse.GetSingle(strSql);
            if (objBtnPrint != null)
            {
                if (Convert.ToInt32(objBtnPrint).Equals(1))
                {
                    this.btnPrint.Visible = true;
                    this.btnExcel.Location = new Point(753, 105);
                }
            }
            strSql = "select settingvalue from goal_setting_table t where settingname='cmbMRStatus' and settingmodule='MRCATALOGWS'";
            object objcmbMRStatus = DALUse.GetSingle(strSql);
            if (objcmbMRStatus != null)
            {
                if (Convert.ToInt32(objcmbMRStatus).Equals(1))
                {
                    blStatus = true;
                }
            }
            // Users in the print role lose the whole menu strip and the listed batch, borrowing,
            // register and statistics tool buttons.
            if (mMRCatalogDAL.GetPrintRole())//是否打印角色
            {
                menuStrip1.Visible = false;
                this.toolButton病历群签.Visible = false;
                this.toolButton群签.Visible = false;
                this.toolButton批量归档.Visible = false;
                this.toolStripButton2.Visible = false;
                this.toolButton病案借阅.Visible = false;
                this.toolButton病案归还.Visible = false;
                this.toolButton借阅登记本.Visible = false;
                this.toolButton出院登记本.Visible = false;
                this.toolButton疾病谱.Visible = false;
                this.toolButton手术谱.Visible = false;
                this.toolButton归档工作量.Visible = false;
                this.toolStripButton1.Visible = false;
                this.toolStripSeparator1.Visible = false;
                this.toolStripSeparator2.Visible = false;
                this.toolStripSeparator3.Visible = false;
                this.toolStripSeparator7.Visible = false;
            }
            // Both checks convert the setting value with Convert.ToInt32 and show their button
            // only for exactly 1.
            if (ISShowTransfer())
            {
                tsbFindPrint.Visible = true;
            }
            if (ISShowNoReceivePrint())
            {
                tsbNoReceivePrint.Visible = true;
            }
            if (MRCatalogDAL.CommonJudge("20101222G001"))//显示病历副本
            {
                tsbMrCopySearch.Visible = true;
            }
        }
        private bool ISShowTransfer()
        {
            // The value goes through Convert.ToInt32, so the stored text must be an integer. The
            // method returns true only for 1 and false for a missing row.
            bool b = false;
            string strSql = "select settingvalue from goal_setting_table t where SETTINGID='20100825G001'";
            object obj = DALUse.GetSingle(strSql);
            if (obj != null)
            {
                if (Convert.ToInt32(obj).Equals(1))
                {
                    b = true;
                }
            }
            return b;
        }
        private bool ISShowNoReceivePrint()
        {
            // Follows the same rule as ISShowTransfer for a different setting id.
            bool b = false;
            string strSql = "select settingvalue from goal_setting_table t where SETTINGID='20100826G001'";
            object obj = DALUse.GetSingle(strSql);
            if (obj != null)
            {
                if (Convert.ToInt32(obj).Equals(1))
                {
                    b = true;
                }
            }
            return b;
        }
        private void dgvPatientList_DoubleClick(object sender, EventArgs e)
        {
            // Only the first selected row is used; with no selection nothing happens.
            if (dgvPatientList.SelectedRows.Count > 0)
            {
                DataGridViewRow tempRow = dgvPatientList.SelectedRows[0];
                // For one specific hospital name, this lists the patient's earlier visits (lower
                // visit_id) that have no paper-record receive date, newest first, and names the
                // newest one in a warning. For example, opening visit 3 while visit 2 is
                // unreceived warns about visit 2. The warning does not stop the viewer from
                // opening.
                if (EmrSysPubVar.getHospitalName() == "miremex")
                {
                    string strSql = "select ADMISSION_DATE_TIME,visit_id from pat_visit where patient_id='" + tempRow.Cells["patient_id"].Value.ToString().Replace("'", "''") + "' and visit_id<" + Convert.ToInt32(tempRow.Cells["visit_id"].Value.ToString()).ToString() + " and PAPER_MR_RECEIVE_DATE is  null order by visit_id desc";
                    DataTable dtTemp = new DataTable();
                    dtTemp = DALUse.Query(strSql).Tables[0];
                    if (dtTemp.Rows.Count > 0)
                    {
                        // The yyy format prints the year with at least three digits, so a
                        // four-digit year is printed in full.
                        string strADMISSION_DATE_TIME = Convert.ToDateTime(dtTemp.Rows[0]["ADMISSION_DATE_TIME"].ToString()).ToString("yyy年MM月dd日");
                        string strvisit_id = dtTemp.Rows[0]["visit_id"].ToString();
                        MessageBox.Show("此患者" + strADMISSION_DATE_TIME + " 第" + strvisit_id + "次住院 病历还未签收，请先签收", "提示：");
                    }
                }
                frmCatalogEMRView objEMRView = new frmCatalogEMRView();
                objEMRView.setPatientInfo(tempRow.Cells["PATIENT_ID"].Value.ToString(),
                    Convert.ToInt32(tempRow.Cells["VISIT_ID"].Value.ToString()),
                    tempRow.Cells["NAME"].Value.ToString());
                // The list is refilled only when the viewer closes with OK.
                if (objEMRView.ShowDialog() == DialogResult.OK)
                    fillPatientListDatasetValue();
                // After the viewer closes, the same hospital name reopens the locate dialog so the
                // next patient can be found.
                if (EmrSysPubVar.getHospitalName() == "miremex")
                {
                    this.患者定位ToolStripMenuItem_Click(sender, e);
                }
            }
        }

        private void toolStripButton病历浏览_Click(object sender, EventArgs e)
        {
            this.dgvPatientList_DoubleClick(sender, e);
        }

        private void 刷新列表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fillPatientListDatasetValue();
        }


        private void toolButton刷新列表_Click(object sender, EventArgs e)
        {
            fillPatientListDatasetValue();
        }

        private void toolButton患者查找_Click(object sender, EventArgs e)
        {
            this.患者定位ToolStripMenuItem_Click(sender, e);

        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            fillPatientListDatasetValue();
        }
        //出院病人列表双击查看病历
        private void dgvDischarge_DoubleClick(object sender, EventArgs e)
        {
            if (dgvDischarge.SelectedRows.Count > 0)
            {
                // The discharge grid uses Chinese column names. The ID号姓名 cell supplies the
                // patient id passed to the viewer, and the list is not refilled after the viewer
                // closes.
                DataGridViewRow tempRow = dgvDischarge.SelectedRows[0];
                frmCatalogEMRView objEMRView = new frmCatalogEMRView();
                objEMRView.setPatientInfo(tempRow.Cells["ID号姓名"].Value.ToString(),
                    Convert.ToInt32(tempRow.Cells["住院次"].Value.ToString()),
                    tempRow.Cells["姓名"].Value.ToString());
                objEMRView.ShowDialog();
            }
        }

        /// <summary>
        /// 判断病案号是否重复 
        /// </summary>
        /// <param name="INP_NO">病案号</param>
        /// <returns></returns>
        public static bool INP_NO_TW(string INP_NO)
        {
            // Returns true when two or more distinct patient ids share the given INP_NO; one id or
            // none gives false.
            bool b = false;
            string strSql = "select DISTINCT PATIENT_ID from PAT_MASTER_INDEX where INP_NO='" + (INP_NO ?? "").Replace("'", "''") + "'  ";
            DataSet ds = new DataSet();

            ds = DALUse.Query(strSql);
            if (ds.Tables[0].Rows.Count > 1)
            {
                b = true;
            }
            return b;
        }
        private void 患者定位ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPatientLocate objPatientLocate = new frmPatientLocate();
            // The method goes on only if the dialog returns Yes. m_strName is the chosen column
            // and m_strValue is the text to match exactly.
            if (objPatientLocate.ShowDialog() == DialogResult.Yes)
            {
                //判断病案号是否重复
                if (MRCatalogDAL.CommonJudge("20101215G001"))
                {
                    if (objPatientLocate.m_strName == "INP_NO")
                    {
                        if (INP_NO_TW(objPatientLocate.m_strValue))
                        {
                            MessageBox.Show("病案号重复,请修改病案号!");
                            return;
                        }
                    }
                }

                // nIndex counts the matching rows; when several rows match, the current cell ends
                // on the last one.
                int nIndex = 0;
                // Each tab's grid names the searched column with a different suffix after the
                // chosen name: none on tabPage1, Back on tabPage4, 姓名 on tabPage3 and _CATALOGED
                // on tabPage2. For example, PATIENT_ID on tabPage4 looks in PATIENT_IDBack. Any
                // other tab matches nothing and shows the not-found message.
                switch (tabCtrlEmr.SelectedTab.Name)
                {
                    case "tabPage1":
                        dgvPatientList.Focus();
                        foreach (DataGridViewRow tempRow in dgvPatientList.Rows)
                        {
                            // Value.ToString() throws on a null cell, so the searched column needs
                            // a value in every row.
                            if (tempRow.Cells[objPatientLocate.m_strName].Value.ToString() == objPatientLocate.m_strValue)
                            {
                                dgvPatientList.CurrentCell = tempRow.Cells[objPatientLocate.m_strName];
                                nIndex = nIndex + 1;
                            }
                        }
                        // Setting 20101125G001 also controls the XML export button. Here it opens
                        // the viewer for the located row, when a row was found.
                        if (MRCatalogDAL.CommonJudge("20101125G001"))
                        {

                            if (nIndex > 0 && dgvPatientList.CurrentRow.Index > -1)
                            {
                                this.dgvPatientList_DoubleClick(sender, e);
                            }
                        }
                        break;
                    case "tabPage4":
                        dgvCallBackList.Focus();
                        foreach (DataGridViewRow tempRow in dgvCallBackList.Rows)
                        {
                            // This uses the same exact-text match, against the Back-suffixed
                            // column of the recall grid.
                            if (tempRow.Cells[objPatientLocate.m_strName + "Back"].Value.ToString() == objPatientLocate.m_strValue)
                            {
                                dgvCallBackList.CurrentCell = tempRow.Cells[objPatientLocate.m_strName + "Back"];
                                nIndex = nIndex + 1;
                            }
                        }
                        break;
                    case "tabPage3":
                        dgvDischarge.Focus();
                        foreach (DataGridViewRow tempRow in dgvDischarge.Rows)
                        {
                            if (tempRow.Cells[objPatientLocate.m_strName + "姓名"].Value.ToString() == objPatientLocate.m_strValue)
                            {
                                dgvDischarge.CurrentCell = tempRow.Cells[objPatientLocate.m_strName + "姓名"];
                                nIndex = nIndex + 1;
                            }
                        }
                        break;
                    case "tabPage2":
                        dgvCatalogedPatient.Focus();
                        foreach (DataGridViewRow tempRow in dgvCatalogedPatient.Rows)
                        {
                            if (tempRow.Cells[objPatientLocate.m_strName + "_CATALOGED"].Value.ToString() == objPatientLocate.m_strValue)
                            {
                                dgvCatalogedPatient.CurrentCell = tempRow.Cells[objPatientLocate.m_strName + "_CATALOGED"];
                                nIndex = nIndex + 1;
                            }
                        }
                        break;
                    default:

                        break;
                }
             
                // The message shows the searched column and value, for example 【INP_NO=123】, when
                // no row on the current tab matched.
                if (nIndex == 0)
                {
                    MessageBox.Show("没有找到【" + objPatientLocate.m_strName + "=" + objPatientLocate.m_strValue + "】的记录！");
                }
            }
        }

 
        private void openReportForm(string strReportCode)
        {
            // When setting 20090803P001 is exactly "1", the report code goes to the MedReportWS
            // viewer. Otherwise frmEmrSysReport gets the code and a new MRCatalogDat as its data
            // interface.
            string strSql2 = "";
            strSql2 = "select SETTINGVALUE from goal_setting_table where SETTINGID='20090803P001'";
            object objMedReport = DALUse.GetSingle(strSql2);
            bool blMedReport = false;
            if (objMedReport != null)
            {
                if (objMedReport.ToString() == "1")
                    blMedReport = true;
            }
            if (blMedReport)
            {
                ELBEREX.MedReportWS.frmShowReport objFrmShowReport = new ELBEREX.MedReportWS.frmShowReport();
                objFrmShowReport.FunSetAppCode(strReportCode);
                objFrmShowReport.ShowDialog();
            }
            else
            {
                frmEmrSysReport objReport = new frmEmrSysReport();
                MRCatalogDat objDat = new MRCatalogDat();
                objReport.setReportInfo(strReportCode);
                objReport.setReportDatInterFace(objDat);
                objReport.ShowDialog();
            }
        }
        private void 疾病谱统计ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each report entry passes its own code, such as AP0111 here. Menu items and tool
            // buttons for the same report share one handler, so both run the same path.
            openReportForm("AP0111");
        }

        private void 手术谱统计ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openReportForm("AP0112");
        }

        private void toolButton疾病谱_Click(object sender, EventArgs e)
        {
            this.疾病谱统计ToolStripMenuItem_Click(sender, e);
        }

        private void toolButton手术谱_Click(object sender, EventArgs e)
        {
            this.手术谱统计ToolStripMenuItem_Click(sender, e);
        }

        private void toolButton出院登记本_Click(object sender, EventArgs e)
        {
            openReportForm("AP0110");
        }

        private void 出院病志ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.toolButton出院登记本_Click(sender, e);
        }

        private void toolButton归档工作量_Click(object sender, EventArgs e)
        {
            openReportForm("AP0113");
        }

        private void 归档工作量统计AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.toolButton归档工作量_Click(sender, e);
        }

    }
}
