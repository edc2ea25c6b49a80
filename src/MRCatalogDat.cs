/*
 * Builds the printable data for a family of medical-record catalogue reports, choosing the query,
 * the column count and the row layout by report code. getReportParam runs first for a report and
 * fills the Hashtable in one of three ways: from the static date and department fields, from the
 * patient stored by setPatientInfo, or through a condition dialog. fillReportDataTable then reads
 * REPORT_CODE and the other keys from that table, fetches rows through the MRCatalogDAL instance,
 * and reshapes them into a table of string columns named "1", "2" and so on, with group, total and
 * score rows added around the detail rows. fillReportMicroDataTable builds a small label/value
 * table of patient details, for report AA02 only. Codes not handled here go to the base class when
 * parameters are collected and yield null when data is filled.
 */
using System;
using System.Collections;
using System.Data;
using ELBEREX.EmrSysReport;
using ELBEREX.MRQCWS;
using ELBEREX.EmrSysCom;
using System.Windows.Forms;

namespace ELBEREX.MRCATALOGWS
{
    //病案首页缺陷查询
    //定义QCP报表中所有打印项目的数据源及特定项目的各种属性
    //需要从EmrSysReportDat中见继承,该类是定义数据源的基类
    public class MRCatalogDat : EmrSysReportDat

    {
        #region 变量...

        // 查询时间参数
        public static string m_strStartDateTime;
        /// <summary>
        /// These fields are static, so the query range and department set once are shared by every
        /// instance. getReportParam copies them into the parameters only for report AA04, where the
        /// start and end strings are also joined with " 至 " into the printed condition.
        /// </summary>
        public static string m_strEndDateTime;
        // 科室参数
        public static string m_strDeptName;
        /// <summary>
        /// Department name and code become CONDITION_NAME and CONDITION_CODE for AA04.
        /// fillReportDataTable passes CONDITION_CODE to the AA04 query unchecked; for other codes
        /// it falls back to an empty department when the key is absent.
        /// </summary>
        public static string m_strDeptCode;
        /// <summary>
        /// True becomes BOOLRECEIVE "1" and false becomes "0" in the AA04 parameters.
        /// </summary>
        public static bool m_blReceive;
        /// <summary>
        /// The data access object is created once per instance and serves every query in this
        /// class.
        /// </summary>
        private MRCatalogDAL mEMRReportDAL;
        /// <summary>
        /// Patient and visit for the single-patient report AA02. If setPatientInfo has not run
        /// before getReportParam, PATIENT_ID is added as null and VISIT_ID as "0".
        /// </summary>
        private string m_strPatientID;
        private int m_nVisitID;

        #endregion
        /// <summary>
        /// Only the data access object is created here; the patient fields stay at their defaults
        /// until setPatientInfo is called.
        /// </summary>
        public MRCatalogDat()

        {
            mEMRReportDAL = new MRCatalogDAL();
        }
        
        public void setPatientInfo(string strPatientID,int nVisitID)
        {
            m_strPatientID = strPatientID;
            m_nVisitID = nVisitID;
        }
        //系统调用获取名称
        public override string test()

        {
            // Returns a fixed identifier string for this data source.
            return "MRCatalogDat";
        }

        //获取报表打印所需要的参数,诊断查询时窗体加载时初始化的参数
        public override bool getReportParam(string strReportCode, ref Hashtable htParam,struct_emrReportTempletIndex memrReportTempletIndex)

        {
            //初始化报表打印标题
            //初始化报表打印记录集

            string strCondition;
            // Hashtable.Add throws ArgumentException when a key already exists, so the incoming
            // table must not already hold the keys a case adds. AA02, AA03 and AA04 add keys and
            // reach the final return true. The AP codes return the dialog's outcome, and any other
            // code is delegated to the base class.
            switch (strReportCode)
            {
                case "AA02":
                    // fillReportDataTable and fillReportMicroDataTable read PATIENT_ID and
                    // VISIT_ID back for AA02. VISIT_ID is stored as text.
                    htParam.Add("PATIENT_ID", m_strPatientID);
                    htParam.Add("VISIT_ID", m_nVisitID.ToString());
                    // The template's record name serves as both the file name and the displayed
                    // caption.
                    htParam.Add("FILE_NAME", memrReportTempletIndex.strMR_NAME);
                    htParam.Add("SHOW_CAPTION", memrReportTempletIndex.strMR_NAME);
                    break;  
                case "AA03":
                    htParam.Add("FILE_NAME", memrReportTempletIndex.strMR_NAME);
                    htParam.Add("SHOW_CAPTION", memrReportTempletIndex.strMR_NAME);
                    break;
                case "AA04":
                    htParam.Add("FILE_NAME", memrReportTempletIndex.strMR_NAME);
                    htParam.Add("SHOW_CAPTION", memrReportTempletIndex.strMR_NAME);
                    // A start value S and an end value E print as "S 至 E".
                    strCondition = MRCatalogDat.m_strStartDateTime + " 至 " + MRCatalogDat.m_strEndDateTime;
                    htParam.Add("REPORT_CONDITION", strCondition);
                    htParam.Add("START_DATETIME", MRCatalogDat.m_strStartDateTime);
                    htParam.Add("END_DATETIME", MRCatalogDat.m_strEndDateTime);
                    htParam.Add("CONDITION_NAME", MRCatalogDat.m_strDeptName);
                    htParam.Add("CONDITION_CODE", MRCatalogDat.m_strDeptCode);
                    // The report date is the local machine's date in its short culture format. It
                    // is not the server time that AA04 uses when filling rows.
                    htParam.Add("REPORT_DATE", DateTime.Now.ToShortDateString());
                    if (MRCatalogDat.m_blReceive)
                        htParam.Add("BOOLRECEIVE", "1");
                    else
                        htParam.Add("BOOLRECEIVE", "0");
                    break;
                case "AP0110":
                case "AP0111":
                case "AP0112":
                case "AP0132":
                case "AP0133":    
                case "AP0134":
                    // The dialog is given the report code, the parameter table and the template.
                    // Only DialogResult.OK makes the method return true; any other result returns
                    // false.
                    frmMrQCReportCondition frmMRQCReportCondition = new frmMrQCReportCondition();
                    frmMRQCReportCondition.setReportCode(strReportCode);
                    frmMRQCReportCondition.setReportParam(htParam);
                    frmMRQCReportCondition.setReportInfo(memrReportTempletIndex);
                    if (frmMRQCReportCondition.ShowDialog() == DialogResult.OK)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                default:
                    // Codes not listed here get the base class's parameters and its return value.
                    return base.getReportParam(strReportCode, ref htParam, memrReportTempletIndex);                    
            }
            // Only AA02, AA03 and AA04 reach this line.
            return true;
        }


        //本数据窗体只完成程序集中规定的功能，根据功能对窗体上的元素编号，实现基本功能。
        //报表种类根据配置表名称来区分
        public override DataTable fillReportDataTable(Hashtable htParam)

        {
            //报表统一编码
            string strReportCode = htParam["REPORT_CODE"].ToString();

            // START_DATETIME and END_DATETIME are parsed when present, so a value
            // Convert.ToDateTime cannot read throws FormatException before any query runs. The
            // queries below still receive the original strings.
            DateTime startDateTime;
            if (htParam["START_DATETIME"] != null)
                startDateTime = Convert.ToDateTime(htParam["START_DATETIME"].ToString());
            DateTime endDateTime;
            if (htParam["END_DATETIME"] != null)
                endDateTime = Convert.ToDateTime(htParam["END_DATETIME"].ToString());
            // 科室
            string strDeptCode = "";
            string strDeptName = "";
            // The department code defaults to the empty string when CONDITION_CODE is absent, and
            // that value is what the department-filtered queries receive.
            if (htParam["CONDITION_CODE"] != null)
                strDeptCode = htParam["CONDITION_CODE"].ToString();
            if (htParam["CONDITION_NAME"] != null)
                strDeptName = htParam["CONDITION_NAME"].ToString();
            DataTable patTable;
            bool blreceive = false;
            // 根据报表代码，获得报表的QCP病历记录集
            switch (strReportCode)
            {
                // 质控总登记本
                case "AP0110":
                    // Every dated query below calls ToString on START_DATETIME and END_DATETIME. A
                    // missing key returns null from the Hashtable and throws
                    // NullReferenceException, so these codes need both keys.
                    patTable = mEMRReportDAL.getCatalogPatients(htParam["START_DATETIME"].ToString(), htParam["END_DATETIME"].ToString(), strDeptCode);
                    break;
                //诊断查询
                case "AP0111":
                    patTable = mEMRReportDAL.getSchotisticDiag(htParam["START_DATETIME"].ToString(), htParam["END_DATETIME"].ToString(), strDeptCode,false);
                    break;
                //手术查询
                case "AP0112":
                    patTable = mEMRReportDAL.getSchotisticOper(htParam["START_DATETIME"].ToString(), htParam["END_DATETIME"].ToString(), strDeptCode,false);
                    break;
                //病案首页现有问题查询报表
                case "AA02":
                case "AA03":
                    // AA02 and AA03 both start from the full error dictionary. AA02 later looks up
                    // this patient's grade for each error code.
                    patTable = mEMRReportDAL.getEmrErrorDict();
                    break;
                case "AP0113":
                    patTable = mEMRReportDAL.getCatalogWork(htParam["START_DATETIME"].ToString(), htParam["END_DATETIME"].ToString());                    
                    break;
                case "AP0114":
                    patTable = mEMRReportDAL.getMrBorrow(htParam["START_DATETIME"].ToString(), htParam["END_DATETIME"].ToString());
                    break;
                //未归档病历查询
                case "AP0132":
                    patTable = mEMRReportDAL.getNoCatalogPatients(htParam["START_DATETIME"].ToString(), htParam["END_DATETIME"].ToString(), strDeptCode);
                    break;
                //病历超期归档查询
                case "AP0133":
                    patTable = mEMRReportDAL.getMrDelayReturnPatientList(htParam["START_DATETIME"].ToString(), htParam["END_DATETIME"].ToString(), strDeptCode);
                    break;
                //病历超期转出查询
                case "AP0134":
                    patTable = mEMRReportDAL.getMrDelayCommitPatientList(htParam["START_DATETIME"].ToString(), htParam["END_DATETIME"].ToString(), strDeptCode);
                    break;
                //病历归档量统计报表
                case "AA04":
                    // AA04 reads BOOLRECEIVE and CONDITION_CODE directly, and getReportParam
                    // supplies both for this code.
                    if (htParam["BOOLRECEIVE"].ToString() == "1")
                    {
                        blreceive = true;
                    }
                    else
                    {
                        blreceive = false;
                    }
                    
                    patTable = mEMRReportDAL.getMRQCPatientList(htParam["START_DATETIME"].ToString(), htParam["END_DATETIME"].ToString(), "", htParam["CONDITION_CODE"].ToString(), "3", "3", false);
                    break;
                default:
                    // Unknown codes return null before the progress window is created.
                    return null;
            }
            // 从数据集得到用户实际要打印的数据源
            if (patTable != null)
            {
                // The progress window's range runs from 0 to the source row count, and its
                // position advances once per source row. It is closed just before the finished
                // table is returned.
                frmLoadProgress mfrmLoadProgress = new frmLoadProgress();
                mfrmLoadProgress.setRange(0, patTable.Rows.Count);
                mfrmLoadProgress.setTipText("正在统计报表数据，请稍候...");
                mfrmLoadProgress.Show();
                mfrmLoadProgress.Refresh();
                //进度更新
                int i = 1;
                int nVetoCount = 0;
                
                //报表的数据源
                DataTable rptPrintTable = new DataTable();
                // Sets the column count per report. Every code that gets past the first switch has
                // an entry here, so the one-column default is never used by them.
                string[] cols = { "1" };
                switch (strReportCode)
                {
                    case "AP0110":
                        cols = new string[] { "1", "2", "3", "4", "5", "6" };
                        break;
                    case "AP0111":
                        cols = new string[] { "1", "2", "3", "4" };
                        break;
                    case "AP0112":
                        cols = new string[] { "1", "2", "3", "4" };
                        break;
                    case "AP0113":
                        cols = new string[] { "1", "2", "3", "4", "5","6","7","8" };
                        break;
                    case "AP0114":
                        cols = new string[] { "1", "2", "3", "4", "5","6" };
                        break;
                    case "AP0132":
                        cols = new string[] { "1", "2", "3", "4", "5" };
                        break;
                    case "AP0133":
                        cols = new string[] { "1", "2", "3", "4", "5","6","7" };
                        break;
                    case "AP0134":
                        cols = new string[] { "1", "2", "3", "4", "5" };
                        break;
                    case "AA03":
                        cols = new string[] { "1", "2", "3","4" };
                        break;
                    case "AA02":
                        cols = new string[] { "1", "2" };
                        break;
                    //归档统计
                    case "AA04":
                        cols = new string[] { "1", "2", "3", "4", "5", "6","7","8","9","10" };
                        break;
                    default:
                        break;
                }
                // Each name is rewritten with its one-based position, which matches the literals
                // above, and a string column is added under that name.
                for (i = 1; i <= cols.Length; i++)
                {
                    cols[i - 1] = i.ToString();
                    rptPrintTable.Columns.Add(new DataColumn(cols[i - 1], Type.GetType("System.String")));
                }

                // The total row is prefilled with "0" in every column after the first, so the
                // running sums for AP0111 and AP0112 can parse it. It is appended only for those
                // two codes.
                DataRow drTotal = rptPrintTable.NewRow();
                for (i = 1; i < cols.Length; i++)
                {
                    drTotal[cols[i]] = "0";                   
                }
                drTotal[cols[0]] = "总计";

                int total = 0;
                string strTime = "";
                string strCellValue = "";
                string strLastDept = "";
                // i restarts at 1 and serves as both the progress position and the one-based
                // sequence number printed by AP0111, AP0112 and AA04.
                i = 1;
                //循环每一个病人
                for (int kk = 0; kk < patTable.Rows.Count; kk++)
                {
                    DataRow drPatient = patTable.Rows[kk];
                    mfrmLoadProgress.setPos(i);
                    
                    // Each source row yields exactly one detail row, added after the switch. Group
                    // and summary rows are inserted between detail rows.
                    DataRow drRow = rptPrintTable.NewRow();
                    switch (strReportCode)                    
                    {
                        case "AP0110":
                            // Rows are grouped by receive date formatted as text, and only
                            // consecutive equal dates merge, so the source order decides the
                            // groups. The date shows on a group's first row and is blanked on the
                            // rest, while total counts the rows in the current group.
                            if (strTime.Equals(Convert.ToDateTime(drPatient["PAPER_MR_RECEIVE_DATE"].ToString()).ToString("yyyy-MM-dd")))
                            {
                                drRow[cols[0]] = "";
                                total ++;
                            }
                            else
                            {
                                
                                //第一条数据的记录在DataRow中置空
                                if (strTime.Length > 0)
                                {
                                    // When a new date starts and a previous group exists, that
                                    // group's summary row (date, then the count followed by 份) is
                                    // added before the new group's first detail row. Receive dates
                                    // D1, D1, D2 produce: D1 row, blank-date row, summary "D1 2份",
                                    // D2 row. The "D2 1份" summary is added after the loop.
                                    DataRow drGroup = rptPrintTable.NewRow();
                                    drGroup[cols[0]] = strTime;
                                    drGroup[cols[1]] = total.ToString() + "份";
                                    rptPrintTable.Rows.Add(drGroup);
                                }
                                strTime = Convert.ToDateTime(drPatient["PAPER_MR_RECEIVE_DATE"].ToString()).ToString("yyyy-MM-dd");
                                drRow[cols[0]] = strTime;
                                total = 1;
                                // Clearing the last department makes the department show again on
                                // the first row of every date group.
                                strLastDept = "";
                            } 

                            // Within a group, a department equal to the previous row's is blanked,
                            // so each consecutive run of one department prints its name once.
                            if (strLastDept.Equals(drPatient["DEPT_NAME"].ToString()))
                                //相同设为""
                                drRow[cols[1]] = "";
                            else
                            {
                                strLastDept = drPatient["DEPT_NAME"].ToString();
                                drRow[cols[1]] = strLastDept;
                            }
                            drRow[cols[2]] = drPatient["NAME"].ToString();
                            drRow[cols[3]] = drPatient["INP_NO"].ToString();
                            // The returner cell is left unset when the source value is DBNull. The
                            // discharge date must convert, because Convert.ToDateTime throws
                            // FormatException on the empty text of a DBNull.
                            if (!(drPatient["PAPER_MR_RETURNER"] == DBNull.Value))
                                drRow[cols[4]] = drPatient["PAPER_MR_RETURNER"].ToString().Trim();
                            drRow[cols[5]] = Convert.ToDateTime(drPatient["DISCHARGE_DATE_TIME"].ToString()).ToString("yyyy-MM-dd");
                            break;
                        case "AP0111":
                            drRow[cols[0]] = i.ToString();
                            drRow[cols[1]] = drPatient["DIAGNOSIS_NAME"].ToString();
                            drRow[cols[2]] = drPatient["DIAGNOSIS_CODE"].ToString();
                            drRow[cols[3]] = drPatient["TotalCount"].ToString();
                            // Storing i on every row leaves the total row holding the number of
                            // detail rows when the loop ends.
                            drTotal[cols[1]] = i.ToString();
                            // A running sum of TotalCount is kept as text in the total row; counts
                            // 3 and 5 leave "8". A non-numeric TotalCount throws FormatException.
                            total = Convert.ToInt32(drTotal[cols[3]].ToString()) + Convert.ToInt32(drRow[cols[3]].ToString());
                            drTotal[cols[3]] = total.ToString();
                            break;
                        case "AP0112":
                            drRow[cols[0]] = i.ToString();
                            drRow[cols[1]] = drPatient["OPERATION_DESC"].ToString();
                            drRow[cols[2]] = drPatient["OPERATION_CODE"].ToString();
                            drRow[cols[3]] = drPatient["TotalCount"].ToString();
                            // Same running row count and TotalCount sum as AP0111, over operation
                            // rows.
                            drTotal[cols[1]] = i.ToString();
                            total = Convert.ToInt32(drTotal[cols[3]].ToString()) + Convert.ToInt32(drRow[cols[3]].ToString());
                            drTotal[cols[3]] = total.ToString();
                            break;
                        case "AP0113":
                            // Same consecutive receive-date grouping and per-group summary rows as
                            // AP0110, but with a two-digit year. The department column is filled
                            // on every row rather than blanked.
                            if (strTime.Equals(Convert.ToDateTime(drPatient["PAPER_MR_RECEIVE_DATE"].ToString()).ToString("yy-MM-dd")))
                            {
                                drRow[cols[0]] = "";
                                total++;
                            }
                            else
                            {
                                if (strTime.Length > 0)
                                {
                                    DataRow drGroup = rptPrintTable.NewRow();
                                    drGroup[cols[0]] = strTime;
                                    drGroup[cols[1]] = total.ToString() + "份";
                                    rptPrintTable.Rows.Add(drGroup);
                                }
                                strTime = Convert.ToDateTime(drPatient["PAPER_MR_RECEIVE_DATE"].ToString()).ToString("yy-MM-dd");
                                drRow[cols[0]] = strTime;
                                total = 1;
                                strLastDept = "";
                            }                        
                            // The receiver and department cells default to the empty string when
                            // DBNull. The receive date appears again in the third column on every
                            // row.
                            drRow[cols[1]] = "";
                            if (!(drPatient["PAPER_MR_RECEIVER"] == DBNull.Value))
                                drRow[cols[1]] = drPatient["PAPER_MR_RECEIVER"].ToString().Trim();
                            drRow[cols[2]] = Convert.ToDateTime(drPatient["PAPER_MR_RECEIVE_DATE"].ToString()).ToString("yy-MM-dd");
                            drRow[cols[3]] = "";
                            if (!(drPatient["DEPT_NAME"] == DBNull.Value))
                                drRow[cols[3]] = drPatient["DEPT_NAME"].ToString();
                            drRow[cols[4]] = drPatient["NAME"].ToString();
                            drRow[cols[5]] = drPatient["INP_NO"].ToString();
                            if (!(drPatient["PAPER_MR_RETURNER"] == DBNull.Value))
                                drRow[cols[6]] = drPatient["PAPER_MR_RETURNER"].ToString().Trim();                          
                            drRow[cols[7]] = Convert.ToDateTime(drPatient["DISCHARGE_DATE_TIME"].ToString()).ToString("yy-MM-dd");
                            break;
                        case "AP0132":
                            drRow[cols[0]] = drPatient["dept_name"].ToString();
                            drRow[cols[1]] = drPatient["inp_no"].ToString();
                            drRow[cols[2]] = drPatient["name"].ToString();
                            drRow[cols[3]] = Convert.ToDateTime(drPatient["discharge_date_time"].ToString()).ToString("yyyy-MM-dd");
                            drRow[cols[4]] = drPatient["doctor_in_charge"].ToString();
                            break;
                        case "AP0133":
                            drRow[cols[0]] = drPatient["dept_name"].ToString();
                            drRow[cols[1]] = drPatient["inp_no"].ToString();
                            drRow[cols[2]] = drPatient["name"].ToString();
                            drRow[cols[3]] = Convert.ToDateTime(drPatient["discharge_date_time"].ToString()).ToString("yyyy-MM-dd");
                            // A missing return date leaves the cell null instead of a formatted
                            // string.
                            if (drPatient["MR_BACK_DATE_TIME"] != DBNull.Value)
                                drRow[cols[4]] = Convert.ToDateTime(drPatient["MR_BACK_DATE_TIME"].ToString()).ToString("yyyy-MM-dd");
                            else
                                drRow[cols[4]] = null;
                            drRow[cols[5]] = drPatient["TOTAL_PAPER_MR_OFFSET_DAYS"].ToString();
                            drRow[cols[6]] = drPatient["doctor_in_charge"].ToString();
                            break;
                        case "AP0134":
                            drRow[cols[0]] = drPatient["dept_name"].ToString();
                            drRow[cols[1]] = drPatient["inp_no"].ToString();
                            drRow[cols[2]] = drPatient["name"].ToString();
                            drRow[cols[3]] = Convert.ToDateTime(drPatient["discharge_date_time"].ToString()).ToString("yyyy-MM-dd");
                            drRow[cols[4]] = drPatient["doctor_in_charge"].ToString();
                            break;
                        case "AP0114":
                            drRow[cols[0]] = drPatient["BORROW_DOCTOR_NAME"].ToString();
                            drRow[cols[1]] = drPatient["DEPT_NAME"].ToString();
                            drRow[cols[2]] = drPatient["NAME"].ToString();
                            drRow[cols[3]] = drPatient["INP_NO"].ToString();
                            drRow[cols[4]] = drPatient["diagnosis_desc"].ToString();
                            drRow[cols[5]] = Convert.ToDateTime(drPatient["APPROVE_DATE"].ToString()).ToString("yyyy-MM-dd");
                            // total counts detail rows for the closing 总计 row.
                            total ++;
                            break;
                        case "AA03":
                            drRow[cols[0]] = drPatient["ERROR_TYPE_CODE"].ToString();
                            drRow[cols[1]] = drPatient["ERROR_NAME"].ToString();
                            drRow[cols[2]] = drPatient["ERROR_STANDARD"].ToString();
                            // Error codes are shown in square brackets, so code X prints as [X].
                            drRow[cols[3]] = "[" + drPatient["ERROR_CODE"].ToString() + "]";
                            break;
                        case "AA02":
                            drRow[cols[0]] = "[" + drPatient["ERROR_CODE"].ToString() + "]";
                            // Fetches the grade for this error code for the patient and visit in
                            // the parameters. A single space means no grade; anything else must
                            // parse as an integer, which is added to total.
                            drRow[cols[1]] = mEMRReportDAL.getPatientEmrFirstPageGrade(htParam["PATIENT_ID"].ToString(), htParam["VISIT_ID"].ToString(), drPatient["ERROR_CODE"].ToString());
                            if (!drRow[cols[1]].ToString().Equals(" "))
                            {
                                total += Convert.ToInt32(drRow[cols[1]].ToString());
                                                           
                                // Only graded errors whose standard is 乙级 or 丙级 count toward the
                                // single-item veto number printed after the loop.
                                if(drPatient["ERROR_STANDARD"].ToString().Equals("乙级") || drPatient["ERROR_STANDARD"].ToString().Equals("丙级"))
                                {
                                    nVetoCount++;
                                }
                                
                            }                            
                            break;
                        //归档统计
                        case "AA04":
                            drRow[cols[0]] = i.ToString();
                            // Department and doctor names are resolved from codes through
                            // EmrSysPubFunction. An empty doctor id gives an empty cell without a
                            // lookup.
                            drRow[cols[1]] = EmrSysPubFunction.getDeptName(drPatient["DEPT_DISCHARGE_FROM"].ToString(), false);
                            drRow[cols[2]] = drPatient["INP_NO"].ToString();
                            drRow[cols[3]] = drPatient["NAME"].ToString();
                            drRow[cols[4]] = Convert.ToDateTime(drPatient["ADMISSION_DATE_TIME"].ToString()).ToShortDateString();
                            drRow[cols[5]] = Convert.ToDateTime(drPatient["DISCHARGE_DATE_TIME"].ToString()).ToShortDateString(); 
                            strCellValue = drPatient["REQUEST_DOCTOR_ID"].ToString();
                            if (strCellValue.Length > 0)
                            {
                                drRow[cols[6]] = EmrSysPubFunction.getUserName(strCellValue, false);
                            }
                            else
                            {
                                drRow[cols[6]] = "";
                            }
                            // Length of stay is first measured up to the server's current time,
                            // then replaced by discharge minus admission when a discharge value is
                            // present. TimeSpan.Days keeps whole days, so admission at 20:00 and
                            // discharge at 08:00 three calendar days later gives 2. The cell stays
                            // unset when the count is zero or less.
                            TimeSpan tsDays = EmrSysPubFunction.getServerNow() - DateTime.Parse(drPatient["ADMISSION_DATE_TIME"].ToString());
                            strCellValue = drPatient["DISCHARGE_DATE_TIME"].ToString();
                            if(strCellValue.Length > 0)
                                tsDays = DateTime.Parse(drPatient["DISCHARGE_DATE_TIME"].ToString()) - DateTime.Parse(drPatient["ADMISSION_DATE_TIME"].ToString());
                            if (tsDays.Days > 0)
                                drRow[cols[7]] = tsDays.Days;
                            if (strCellValue.Length > 0)
                            {
                                // Days elapsed since discharge, measured against server time, are
                                // filled only when a discharge value exists.
                                tsDays = EmrSysPubFunction.getServerNow() - DateTime.Parse(drPatient["DISCHARGE_DATE_TIME"].ToString());
                                drRow[cols[8]] = tsDays.Days;
                            }

                            break;
                        default:
                            break;
                    }
                    rptPrintTable.Rows.Add(drRow);
                    i++;
                }
                // Adds the closing rows each report needs after its detail rows.
                switch (strReportCode)
                {
                    case "AP0111":
                    case "AP0112":
                        // The code column of the total row is blanked, so the row reads 总计, the
                        // row count, a blank, and the summed TotalCount. An empty source prints
                        // "0" for both numbers.
                        drTotal[cols[2]] = "";
                        rptPrintTable.Rows.Add(drTotal);
                        break;
                    //质控总登记本
                    case "AP0110":
                        // Flushes the last date group, which the loop never closes itself. An
                        // empty source leaves strTime empty, and nothing is added.
                        if (strTime.Length > 0)
                        {
                            DataRow drGroup = rptPrintTable.NewRow();
                            drGroup[cols[0]] = strTime;
                            drGroup[cols[1]] = total.ToString() + "份";
                            rptPrintTable.Rows.Add(drGroup);
                        }
                        break;
                    //病案室科室交接本
                    case "AP0113":
                        // Flushes the last two-digit-year date group in the same way as AP0110.
                        if (strTime.Length > 0)
                        {
                            DataRow drGroup = rptPrintTable.NewRow();
                            drGroup[cols[0]] = strTime;
                            drGroup[cols[1]] = total.ToString() + "份";
                            rptPrintTable.Rows.Add(drGroup);
                        }
                        break;
                    case "AP0114":
                        // Always appended, so an empty result still prints 总计 0份.
                        DataRow drCountTotal = rptPrintTable.NewRow();
                        drCountTotal[cols[0]] = "总计";
                        drCountTotal[cols[1]] = total.ToString() + "份";
                        rptPrintTable.Rows.Add(drCountTotal);
                        break;
                    case "AA02":
                        DataRow drDefects = rptPrintTable.NewRow();
                        drDefects[cols[0]] = "[缺陷数]";
                        // A zero defect total prints as a dash; otherwise the total is padded with
                        // spaces.
                        if (total == 0)
                            drDefects[cols[1]] = " － ";
                        else
                            drDefects[cols[1]] = " " + total.ToString() + " ";
                        rptPrintTable.Rows.Add(drDefects);
                        //病案质量总分、病案质量等级、单项否决值

                        //病历质量评分
                        DataTable dtVisitInfo = mEMRReportDAL.getPatientPatVisitInfo(htParam["PATIENT_ID"].ToString(), htParam["VISIT_ID"].ToString());
                        if (dtVisitInfo.IsInitialized)
                        {
                            if (dtVisitInfo.Rows.Count == 1)
                            {
                                DataRow drPatient = dtVisitInfo.Rows[0];
                                DataRow drScore = rptPrintTable.NewRow();
                                drScore[cols[0]] = "[得分]";
                                DataRow drDeduction = rptPrintTable.NewRow();
                                drDeduction[cols[0]] = "[扣分]";

                                // A missing score prints as 100 with a dash for the deduction.
                                // Otherwise the deduction is 100 minus the score, so 92.5 gives
                                // 7.5, and a zero deduction prints as a dash.
                                if (drPatient["MR_SCORE"] == DBNull.Value)
                                {
                                    drScore[cols[1]] = "100";
                                    drDeduction[cols[1]] = " － ";
                                }
                                else
                                {
                                    drScore[cols[1]] = " " + drPatient["MR_SCORE"].ToString() + " ";
                                    decimal decDeduction = 100 - Convert.ToDecimal(drPatient["MR_SCORE"].ToString());
                                    if (decDeduction == 0)
                                        drDeduction[cols[1]] = " － ";
                                    else
                                        drDeduction[cols[1]] = " " + decDeduction.ToString() + " ";
                                }
                                rptPrintTable.Rows.Add(drScore);
                                rptPrintTable.Rows.Add(drDeduction);
                                
                                DataRow drQuality = rptPrintTable.NewRow();
                                drQuality[cols[0]] = "[质量]";

                                if (drPatient["MR_QUALITY"] == DBNull.Value)
                                    drQuality[cols[1]] = " － ";
                                else
                                    drQuality[cols[1]] = " " + drPatient["MR_QUALITY"].ToString() + " ";
                                rptPrintTable.Rows.Add(drQuality);
                                
                                DataRow drVeto = rptPrintTable.NewRow();
                                drVeto[cols[0]] = "[单项否决]";
                                // The veto count from the loop prints with 项, such as 2项; zero
                                // prints as a dash.
                                if (nVetoCount == 0)
                                    drVeto[cols[1]] = " － ";
                                else
                                    drVeto[cols[1]] = " " + nVetoCount.ToString() + "项 ";
                                rptPrintTable.Rows.Add(drVeto);

                                DataRow drReviewer = rptPrintTable.NewRow();
                                drReviewer[cols[0]] = "[评审医师]";
                                if (drPatient["PAPER_MR_RECEIVE_OPERATOR"] == DBNull.Value)
                                    drReviewer[cols[1]] = " － ";
                                else
                                    drReviewer[cols[1]] = " " + drPatient["PAPER_MR_RECEIVE_OPERATOR"].ToString() + " ";
                                rptPrintTable.Rows.Add(drReviewer);

                                DataRow drReviewDate = rptPrintTable.NewRow();
                                drReviewDate[cols[0]] = "[评审日期]";
                                // The review date uses the receive date, formatted with year,
                                // month and day characters. A DBNull value prints as a dash.
                                if (drPatient["PAPER_MR_RECEIVE_DATE"] == DBNull.Value)
                                    drReviewDate[cols[1]] = " － ";
                                else
                                    drReviewDate[cols[1]] = " " + Convert.ToDateTime(drPatient["PAPER_MR_RECEIVE_DATE"].ToString()).ToString("yyyy年MM月dd日") + " ";
                                rptPrintTable.Rows.Add(drReviewDate);
                            }
                        }
                        break;
                    default:
                        break;
                }
                // Closes the progress window before the finished table is handed back.
                mfrmLoadProgress.Close();
                return rptPrintTable;
            }
            else
            {
                // A null query result returns null without creating a progress window.
                return null;
            }
        }
        //获取病人信息，包括个人信息和打印者本人信息
        //填写报表打印的微缩信息
        public override DataTable fillReportMicroDataTable(Hashtable htParam)

        {
            // Only AA02 has micro data. Any other code, an uninitialized result or a result with
            // no rows returns null.
            string strReportCode = htParam["REPORT_CODE"].ToString();
            string[] cols = { "1" };
            DataTable patTable;

            switch (strReportCode)
            {
                case "AA02":
                    patTable = mEMRReportDAL.getPatientPatGradeMicro(htParam["PATIENT_ID"].ToString(), htParam["VISIT_ID"].ToString());
                    if (!patTable.IsInitialized)
                        return null;                                    
                    break;
                default:
                    return null;
            }

            if (patTable.Rows.Count <= 0)
                return null;            
            // Two string columns: "1" holds the label and "2" holds the value.
            cols = new string[] { "1", "2" };
            DataTable rptPrintTable = new DataTable();
            // 设置DataTable的列结构
            for (int i = 1; i <= cols.Length; i++)
            {
                cols[i - 1] = i.ToString();
                rptPrintTable.Columns.Add(new DataColumn(cols[i - 1], Type.GetType("System.String")));
            }

            switch (strReportCode)
            {
                case "AA02":
                    // Only the first returned row is used. The name and department rows are
                    // skipped when DBNull. The record-number row is always added, and its value
                    // comes from PATIENT_ID in the parameters rather than from the query.
                    DataRow drPatient = patTable.Rows[0];
                    DataRow drName = rptPrintTable.NewRow();
                    if (!(drPatient["NAME"] == DBNull.Value))
                    {
                        drName[cols[0]] = "姓名";
                        drName[cols[1]] = drPatient["NAME"].ToString();
                        rptPrintTable.Rows.Add(drName);
                    }
                    DataRow drRecordNo = rptPrintTable.NewRow();
                    drRecordNo[cols[0]] = "病案号";
                    drRecordNo[cols[1]] = htParam["PATIENT_ID"].ToString();
                    rptPrintTable.Rows.Add(drRecordNo);
                    if (!(drPatient["DEPT_NAME"] == DBNull.Value))
                    {
                        DataRow drDept = rptPrintTable.NewRow();
                        drDept[cols[0]] = "科室";
                        drDept[cols[1]] = drPatient["DEPT_NAME"].ToString();
                        rptPrintTable.Rows.Add(drDept);
                    }
                    break;
                default:
                    break;
            }
            return rptPrintTable;
        }        
    }
}
