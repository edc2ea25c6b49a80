/*
 * Lets the record room sign for a discharged patient's paper medical record. The operator enters a
 * record number and a receive date, and pressing Enter, pressing F9 or clicking the sign button
 * all run btnSign_Click, which calls UpdateCommitMr. That method checks that an unsigned
 * discharged visit exists and lets the user pick a visit in frmSelectPat. It then runs the
 * optional diagnosis-code checks, compares the receive date with the discharge date and updates
 * PAT_VISIT. Depending on settings it calls Mr_Rececive, and it moves any MR_ON_LINE row into
 * MR_ON_LINE_COMMIT in one transaction. The date picker and txtInpNo are read and reset
 * throughout, so they are shared state for the whole run.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ELBEREX.EmrSysDAL;
using ELBEREX.EmrSysCom;
using System.Data.SqlClient;
namespace ELBEREX.MRCATALOGWS
{
	/// <summary>
	/// 病历移交科过程中，病案室的操作界面。
	/// </summary>
	public class frmMrReceive : System.Windows.Forms.Form
	{
		/// <summary>
		/// 科室送交病历人
		/// </summary>
		private System.Windows.Forms.TextBox txtReturner;

		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSign;
		private System.Windows.Forms.TextBox txtOperator;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtInpNo;
		/// <summary>
		/// 病案相关的DAL
		/// </summary>
		private MRCatalogDAL mMRCatalogDAL = new MRCatalogDAL();
		private bool blMes_Receive = false;
		private bool blReceive = false;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 构造函数
		/// </summary>
		public frmMrReceive()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		/// <summary>
		/// 窗体载入事件-显示签收日期和签收人
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmMrReceive_Load(object sender, System.EventArgs e)
		{
			// The picker starts at the server's current time, and MaxDate stops the user from
			// choosing a later moment than the server time read at load.
			this.dateTimePicker1.Value = Convert.ToDateTime(EmrSysPubFunction.getServerNow().ToString());
			this.dateTimePicker1.MaxDate = EmrSysPubFunction.getServerNow();
			txtOperator.Text = EmrSysPubVar.getOperator();
			
			// When this module setting holds 1, the returner box is prefilled with a fixed text.
			// Convert.ToInt32 throws if the stored value is not numeric.
			string sql = "select settingvalue from goal_setting_table where settingname='MRCATALOGWS_txtReturner' and settingmodule='MRCATALOGWS'";
			object sv = DALUse.GetSingle(sql);
			if (sv != null)
			{
				if (Convert.ToInt32(sv).Equals(1))
				{
					this.txtReturner.Text = "复印室";
				}
			}
		}
	  
		/// <summary>
		/// 签收
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSign_Click(object sender, System.EventArgs e)
		{
			// The number is trimmed first, so input made only of spaces counts as empty.
			if (txtInpNo.Text.Trim() == "")
			{
				System.Windows.Forms.MessageBox.Show("病案号不能为空,请填写病案号,再签收!");
				return;
			}
			// The picker's displayed text, in Short format, is passed as the receive date string.
			// UpdateCommitMr puts it into the SQL date expressions, while its date comparisons use
			// the picker's Value.
			if (UpdateCommitMr(txtInpNo.Text.Trim(), dateTimePicker1.Text) == true)
			{
				this.txtInpNo.Text = "";
				this.txtInpNo.Focus();
			    // After a successful sign-off the box is cleared for the next number, or the
			    // dialog closes when this setting check passes.
			    if (MRCatalogDAL.CommonJudge("20101125G001"))//签收成功后退出窗口
			    {
                    this.Close();
			    }
			}
		}
		/// <summary>
		/// 返回诊断编码表
		/// </summary>
		public DataSet getDiagnosisCode(string strPatientID, string strVisitID, string strDiagnosisType, string strDiagnosisNo)
		{
			string strSQL;
            // Quotes are doubled and null becomes an empty string. UpdateCommitMr reads only the
            // first returned row's diagnosis_code.
            strSQL = "SELECT * FROM diagnostic_category a WHERE a.patient_id='"
				+ (strPatientID ?? "").Replace("'", "''") + "' AND visit_id='"
				+ (strVisitID ?? "").Replace("'", "''") + "' AND diagnosis_type='"
				+ (strDiagnosisType ?? "").Replace("'", "''") + "' AND diagnosis_no='"
				+ (strDiagnosisNo ?? "").Replace("'", "''") + "'";
			return DALUse.Query(strSQL);
		}
		/// <summary>
		/// 病案签收处理
		/// </summary>
		public bool UpdateCommitMr(string strInpNo, string strMrBackDateTime)
		{
			string sql;
			string strPatientID = string.Empty;
			string strVisitID = string.Empty;
			// This escaped copy is used in the lookup queries, while the raw number is handed to
			// frmSelectPat.
			string strInpNoSql = (strInpNo ?? "").Replace("'", "''");

			//根据病案号查找未签收的出院病人
			if (!MRCatalogDAL.GetInpLocation())
			{
				sql = "select a.patient_id,a.visit_id from pat_visit a,pat_master_index b where a.patient_id=b.patient_id and b.inp_no='" + strInpNoSql + "' and (a.MR_BACK_DATE_TIME is null) and (a.discharge_date_time is not null)";
			}
			else
			{
				sql = "select a.patient_id,a.visit_id from pat_visit a,pat_master_index b where a.patient_id=b.patient_id and a.inp_no='" + strInpNoSql + "' and (a.MR_BACK_DATE_TIME is null) and (a.discharge_date_time is not null)";
			}
			// GetRoleValue limits the search to visits whose admitting department is one of the
			// current user's departments.
			if (mMRCatalogDAL.GetRoleValue())
			{
				sql = sql + "  and a.dept_admission_to in (select user_dept from user_dept where user_id='" + EmrSysPubVar.getUserID() + "') order by a.visit_id desc";
			}
			else
			{
				sql += "  order by a.visit_id desc";
			}
			DataSet dsPatient = new DataSet();
			dsPatient = DALUse.Query(sql);
			// A null result is handled like an empty one: show the message, clear the box, refuse.
			if (dsPatient == null)
			{
				MessageBox.Show("住院号为: " + txtInpNo.Text + "该病人已签收,或者不存在!");
				this.txtInpNo.Text = "";
				this.txtInpNo.Focus();
				return false;
			}
			// The rows are not read. The query only proves that at least one visit matches, and
			// the patient and visit IDs come from the frmSelectPat dialog.
			if (dsPatient.Tables[0].Rows.Count > 0)
			{
				frmSelectPat frmSelect = new frmSelectPat();
				frmSelect.m_nFlag = 1;
				frmSelect.m_strinpno = strInpNo;
				if (frmSelect.ShowDialog() == DialogResult.OK)
				{
					strPatientID = frmSelect.m_strpatientid;
					strVisitID = frmSelect.m_strvisitid;
				}
				else
				{
					MessageBox.Show("没有选择入院次！");
					this.txtInpNo.Text = "";
					this.txtInpNo.Focus();
					return false;
				}
			}
			else
			{
				MessageBox.Show("住院号为:" + txtInpNo.Text + "该病人已签收,或者不存在!");
				this.txtInpNo.Text = "";
				this.txtInpNo.Focus();
				return false;
			}

			//判断首页诊断是否已通过编码系统编码
			if (MRCatalogDAL.CommonJudge("20101215G002"))
			{
				string strSqlForFirstpageBasic = "SELECT PATIENT_ID,VISIT_ID,DIAGNOSIS_TYPE,DIAGNOSIS_NO,'' as diagnosis_type_name,DIAGNOSIS_DESC,'' as code1,'' as code2,TREAT_RESULT,TREAT_DAYS,OPER_TREAT_INDICATOR,to_char(DIAGNOSIS_DATE,'yyyy-mm-dd') as DIAGNOSIS_DATE  FROM DIAGNOSIS WHERE PATIENT_ID='"
					+ strPatientID + "' AND VISIT_ID=" + strVisitID.Trim() + " and DIAGNOSIS_TYPE in('A','6')";
				strSqlForFirstpageBasic += " ORDER BY DIAGNOSIS_TYPE,DIAGNOSIS_NO";
				// A visit with no diagnoses of these types passes the check.
				DataTable dtFirstpageBasic = DALUse.Query(strSqlForFirstpageBasic).Tables[0];
				if (dtFirstpageBasic.Rows.Count > 0)
				{
					foreach (DataRow Row in dtFirstpageBasic.Rows)
					{
						DataSet ds = getDiagnosisCode(strPatientID, strVisitID, Row["diagnosis_type"].ToString(),
							Row["diagnosis_no"].ToString());
						if (ds.Tables[0].Rows.Count < 1)
						{
							MessageBox.Show("首页诊断名为'" + Row["DIAGNOSIS_DESC"].ToString() + "'的编码为空，请编码，签收失败!");
							return false;
						}
						if (ds.Tables[0].Rows[0]["diagnosis_code"] != DBNull.Value)
						{
							sql = "select count(*) from diagnosis_dict t where t.diagnosis_code='"
								+ ds.Tables[0].Rows[0]["diagnosis_code"].ToString().Replace("'", "''") + "'";
							int diag = 0;

							object obj = DALUse.GetSingle(sql);
							// A null count leaves diag at 0, so the code is treated as missing
							// from the dictionary.
							if (obj != null) diag = Convert.ToInt32(obj.ToString());
							if (diag < 1)
							{
								MessageBox.Show("首页诊断名为'" + Row["DIAGNOSIS_DESC"].ToString() + "'的编码在编码库中不存在，请重新编码，签收失败!");
								return false;
							}
						}
						else
						{
							MessageBox.Show("首页诊断名为'" + Row["DIAGNOSIS_DESC"].ToString() + "'的编码为空，请编码，签收失败!");
							return false;
						}
					}
				}
			}

	            //判断病案是否已经签收
				sql = "select MR_BACK_DATE_TIME FROM PAT_VISIT  ";
				sql = sql + "  WHERE PATIENT_ID='" + strPatientID + "' ";
				sql = sql + "  AND VISIT_ID=" + strVisitID;

				object objBackDate = DALUse.GetSingle(sql);
				if(objBackDate !=null)
				{
					if(objBackDate.ToString().Length > 0)
					{
						MessageBox.Show("病案已经签收!");
						this.txtInpNo.Text = "";
						this.txtInpNo.Focus();
					return false;
					}
				}

			bool FIRSTISOK = false;
			// Only the value "1" turns on first-receive tracking.
			string strSQLCHECK = "select SETTINGVALUE from goal_setting_table where SETTINGID='20100728G001'";
			object OBJCHECK = DALUse.GetSingle(strSQLCHECK);
			if (OBJCHECK != null)
			{
				if (OBJCHECK.ToString() == "1")
				{
					FIRSTISOK = true;
				}
			}

			object objFirstReceiveTime = null;
			if (FIRSTISOK)
			{
				string strSqlFirstReceive = "";
				strSqlFirstReceive = "select PAGER_MR_FIRSTRECEIVE_TIME  FROM PAT_VISIT  ";
				strSqlFirstReceive = strSqlFirstReceive + "  WHERE PATIENT_ID='" + strPatientID + "' ";
				strSqlFirstReceive = strSqlFirstReceive + "  AND VISIT_ID=" + strVisitID;
				// The current first-receive time is read before the update, so those columns are
				// written only while they are still empty.
				objFirstReceiveTime = DALUse.GetSingle(strSqlFirstReceive);
			}
			
			//根据出院日期判断签收日期
			System.DateTime dt;
		    sql = "SELECT DISCHARGE_DATE_TIME FROM PAT_VISIT  ";
			sql = sql + "  WHERE PATIENT_ID='" + strPatientID + "' ";
			sql = sql + "  AND VISIT_ID=" + strVisitID;

			object objDischargeDate=DALUse.GetSingle(sql);
			// A visit without a discharge date (no row, or a NULL column) gets the message below.
			if (objDischargeDate != null && objDischargeDate != DBNull.Value)
			    dt = Convert.ToDateTime(objDischargeDate.ToString());
			else
			{
				MessageBox.Show("没有出院日期不能接收,签收失败!");
				this.txtInpNo.Text = "";
				this.txtInpNo.Focus();
				return false;
			}

			// Only date parts are compared. A discharge on the 10th at 23:00 with a receive date
			// of the 10th gives 0 days and is allowed, while a discharge on the 11th gives 1 day
			// and is refused.
			System.TimeSpan ts = Convert.ToDateTime(dt.ToShortDateString()) - Convert.ToDateTime(dateTimePicker1.Value.ToShortDateString());
			if (ts.Days > 0)
			{
				MessageBox.Show("签收日期不能小于出院日期，不能完成接收!");
				this.txtInpNo.Text = "";
				this.txtInpNo.Focus();
				return false;
			}

			string strUpdateSql = string.Empty;
			// Both part statuses are set to 3, and the receiver name comes from the read-only
			// operator box.
			strUpdateSql = " UPDATE  PAT_VISIT SET mr_doctor_part_status=3,mr_nurse_part_status=3,MR_BACK_MAN='" + txtOperator.Text.Replace("'", "''") + "',";			
			// A first-receive time that is still NULL comes back as DBNull.
			if ((objFirstReceiveTime == null || objFirstReceiveTime == DBNull.Value) && FIRSTISOK)
			{
				strUpdateSql = strUpdateSql + " PAGER_MR_FIRSTRECEIVE_TIME= to_date('" + strMrBackDateTime + "','YYYY-MM-DD HH24:MI:SS'), ";
				// The offset is GetBetweenDays from the discharge date to the picker's Value, the
				// same figure written to PAPER_MR_OFFSET_DAYS below.
				strUpdateSql = strUpdateSql + " PAPER_MR_FIRSTOFFSET_DAYS= " + EmrSysPubFunction.GetBetweenDays(dt, dateTimePicker1.Value).ToString() + ",";
			}
			strUpdateSql = strUpdateSql + " MR_BACK_DATE_TIME= " + DBCustomFunctionUse.ToDate(strMrBackDateTime,false,false)+ ", ";
			// The operation time comes from the database server's own clock function, not from the
			// picker.
			strUpdateSql = strUpdateSql + " PAPER_MR_RECEIVE_OPER_DATE=" + DBCustomFunctionUse.ServerNowFunctionName() + ", ";
			strUpdateSql = strUpdateSql + " PAPER_MR_RETURNER= '" + txtReturner.Text.Replace("'", "''") + "',";	
			strUpdateSql = strUpdateSql + " PAPER_MR_OFFSET_DAYS= " + EmrSysPubFunction.GetBetweenDays(dt,dateTimePicker1.Value).ToString();
			strUpdateSql += " WHERE PATIENT_ID='" + strPatientID 
				+ "' AND VISIT_ID="+ strVisitID ;

			// Only a negative result counts as failure. From here on the PAT_VISIT update stands
			// even if later steps fail.
			if (DALUse.ExecuteSql(strUpdateSql) < 0) return false;

			#region 病案系统归档
			//病案归档 
			if (MRCatalogDAL.CommonJudge("20101115G002"))
			{
				try
				{
					Mr_Rececive(strPatientID, strVisitID);
				}
				catch { }
			}         
            #endregion

			#region 上传病案库
			DataTable mDataTable = new DataTable();
			DataSet mDataSet = new DataSet();
			string strRequestDocID = "";
			string strParentDocID = "";
			string strSuperDocID = "";
			string strBedLabel = "";
			int nBedNo = 0;
	
			bool booHaveData = false;

			// Only the first MR_ON_LINE row for the visit is read, to copy its doctor and bed
			// fields back.
			sql = "SELECT *";
			sql += " FROM MR_ON_LINE";
			sql = sql + "  WHERE PATIENT_ID='" + strPatientID + "' ";
			sql = sql + "  AND VISIT_ID=" + strVisitID;

			mDataSet = DALUse.Query(sql);
			if (mDataSet.Tables.Count > 0)
			{
				mDataTable = mDataSet.Tables[0];
				if (mDataTable.Rows.Count > 0)
				{
					DataRow mDataRow = mDataTable.Rows[0];
					if (mDataRow["REQUEST_DOCTOR_ID"] != DBNull.Value) strRequestDocID = mDataRow["REQUEST_DOCTOR_ID"].ToString();
					if (mDataRow["PARENT_DOCTOR_ID"] != DBNull.Value) strParentDocID = mDataRow["PARENT_DOCTOR_ID"].ToString();
					if (mDataRow["SUPER_DOCTOR_ID"] != DBNull.Value) strSuperDocID = mDataRow["SUPER_DOCTOR_ID"].ToString();
					if (mDataRow["BED_LABEL"] != DBNull.Value) strBedLabel = mDataRow["BED_LABEL"].ToString();
					if (mDataRow["BED_NO"] != DBNull.Value) nBedNo = Convert.ToInt32(mDataRow["BED_NO"].ToString());
					booHaveData = true;
				}
			}

			// A visit with no online row is complete at this point and returns true.
			if (booHaveData == true)
			{
				string[] strSql = new string[3];
				
				sql = "DELETE ";
				sql += " FROM MR_ON_LINE_COMMIT";
				sql = sql + "  WHERE PATIENT_ID='" + strPatientID + "' ";
				sql = sql + "  AND VISIT_ID=" + strVisitID;
				string strCommitDelete = sql;

				sql = "INSERT INTO MR_ON_LINE_COMMIT SELECT * FROM MR_ON_LINE ";
				sql = sql + "  WHERE PATIENT_ID='" + strPatientID + "' ";
				sql = sql + "  AND VISIT_ID=" + strVisitID;
				string strCommitInsert = sql;

				strSql[0] = "Delete From mr_on_line ";
				strSql[0] = strSql[0] + "Where Patient_id ='" + strPatientID + "' and ";
				strSql[0] = strSql[0] + " Visit_id =" + strVisitID;
				strSql[1] = "update mr_index Set ";
				strSql[1] = strSql[1] + "mr_status='C' ";
				strSql[1] = strSql[1] + "Where Patient_id ='" + strPatientID + "' and ";
				strSql[1] = strSql[1] + " Visit_id =" + strVisitID;
				// REQUEST_DOCTOR_ID is always written, as empty text when the column was NULL. The
				// other IDs and the bed label are written only when non-empty, and BED_NO becomes
				// NULL when it was zero or missing.
				strSql[2] = " UPDATE  PAT_VISIT SET REQUEST_DOCTOR_ID='" + strRequestDocID.Replace("'", "''") + "',";
				if (strParentDocID.Length > 0) strSql[2] = strSql[2] + " PARENT_DOCTOR_ID='" + strParentDocID.Replace("'", "''") + "',";
				if (strSuperDocID.Length > 0) strSql[2] = strSql[2] + " SUPER_DOCTOR_ID='" + strSuperDocID.Replace("'", "''") + "',";
				if (strBedLabel.Length > 0) strSql[2] = strSql[2] + " BED_LABEL='" + strBedLabel.Replace("'", "''") + "',";
				if (nBedNo > 0)
					strSql[2] = strSql[2] + " BED_NO=" + nBedNo.ToString();
				else
					strSql[2] = strSql[2] + " BED_NO=null ";
				strSql[2] += " WHERE PATIENT_ID='" + strPatientID
					+ "' AND VISIT_ID=" + strVisitID;
				// The commit copy is made in the same transaction, before the online rows are deleted.
				if (DALUse.ExecuteSqlTran(new string[] { strCommitDelete, strCommitInsert, strSql[0], strSql[1], strSql[2] })) return true;
				// When the transaction fails, the earlier PAT_VISIT sign-off update remains in
				// place.
				MessageBox.Show("签收失败!");
				return false;

			}
			else
			{
				return true;
			}
			#endregion
		}

		/// <summary>
		/// 首次诊断编码是不是为空
		/// </summary>
		/// <returns></returns>
		private bool FirstClinicDiagnoseIsOK()
		{
			return true;
		}

		/// <summary>
		/// 取消。关闭窗体
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// 输完病案号回车或按F9，执行签收。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtInpNo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter or F9 in the number box runs the same path as the sign button.
			if (e.KeyCode == System.Windows.Forms.Keys.F9 || e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				this.btnSign_Click(sender, e);
			}

		}

		private void dateTimePicker1_ValueChanged(object sender, System.EventArgs e)
		{
			// Only a warning is shown. The picked value is left unchanged.
			System.TimeSpan ts = Convert.ToDateTime(this.dateTimePicker1.Value.ToShortDateString()) - Convert.ToDateTime(EmrSysPubFunction.getServerNow().ToShortDateString());
			if (ts.Days > 0)
			{				
				MessageBox.Show("签收日期不能大于当前日期!");
			}            
		}

		private void dateTimePicker1_Leave(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// 病案接收归档：记录接收时间和接收人，并按医院设置将病案首页写回HIS
		/// </summary>
		/// <returns></returns>
		private void Mr_Rececive(string patient_id,string visit_id)
		{
			string	updataStr = string.Empty;

			// Stores the server time and the current operator as the receiver of the paper record.
			updataStr = "UPDATE PAT_VISIT SET PAPER_MR_RECEIVE_DATE="+ DBCustomFunctionUse.ServerNowFunctionName()+",PAPER_MR_RECEIVER='" + 
				(EmrSysPubVar.getOperator() ?? "").Replace("'", "''") + "' WHERE PATIENT_ID='" + patient_id 
				+ "' AND VISIT_ID="+ visit_id ;
				
			try
			{
				DALUse.ExecuteSql(updataStr);
				try
				{
					//病案同时写回His系统
					object[] sa = {"HOSPITALNAME"};
					// The first hospital name is fetched through the web service, and the others
					// are read from EmrSysPubVar. When no name matches, nothing is written back
					// and no message appears.
					if (EmrSysWebservices.EmrSysWebservicesUse.myEmrGenralStr(sa).Equals("样本院区甲"))
					{
						mMRCatalogDAL.EmrToHis(patient_id, visit_id);
					}
					else if (EmrSysPubVar.getHospitalName().Trim() == "样本院区乙")
					{
						bool blWriteBack = mMRCatalogDAL.EmrToHisXJ(patient_id, visit_id,"");
						if (blWriteBack)
						{
							System.Windows.Forms.MessageBox.Show("写回成功!");
						}
						else
						{
							System.Windows.Forms.MessageBox.Show("病案首页未写回HIS，请另找时间写回!");
							return;
						}
					}
                    else if (EmrSysPubVar.getHospitalName().Trim() == "样本院区丙")
					{
						bool blWriteBack = mMRCatalogDAL.EmrToHisNF(patient_id, visit_id,"");
						if (blWriteBack)
						{
							System.Windows.Forms.MessageBox.Show("写回成功!");
						}
						else
						{
							System.Windows.Forms.MessageBox.Show("病案首页未写回HIS，请另找时间写回!");
							return;
						}
					}
					
				}
				catch(Exception ex)
				{
					// A write-back error is reported, but the receive update above is already
					// executed and stays.
					System.Windows.Forms.MessageBox.Show(ex.ToString() + "病案首页未写回HIS，请另找时间写回!");
				}
			}
			catch(Exception e){
                // This catch covers the receive update itself, and the error is only shown, so
                // UpdateCommitMr still continues.
                MessageBox.Show(e.ToString()+"归档失败!!!");
			}
		
		}

		private void dateTimePicker1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
				// Enter moves focus to the next control by sending a Tab keystroke.
				System.Windows.Forms.SendKeys.Send("{tab}");
			}		
		}

		private void txtReturner_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
				System.Windows.Forms.SendKeys.Send("{tab}");
			}
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Tab order runs date picker, returner, record number, sign button, cancel. The operator
		/// box is read-only with a high tab index, so it is skipped when tabbing.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtReturner = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSign = new System.Windows.Forms.Button();
			this.txtOperator = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.txtInpNo = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// txtReturner
			// 
			this.txtReturner.Location = new System.Drawing.Point(195, 62);
			this.txtReturner.Name = "txtReturner";
			this.txtReturner.Size = new System.Drawing.Size(133, 21);
			this.txtReturner.TabIndex = 15;
			this.txtReturner.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtReturner_KeyDown);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(92, 66);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(101, 12);
			this.label6.TabIndex = 19;
			this.label6.Text = "科室送交病历人：";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(255, 169);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 18;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSign
			// 
			this.btnSign.Location = new System.Drawing.Point(174, 169);
			this.btnSign.Name = "btnSign";
			this.btnSign.Size = new System.Drawing.Size(75, 23);
			this.btnSign.TabIndex = 17;
			this.btnSign.Text = "签收";
			this.btnSign.UseVisualStyleBackColor = true;
			this.btnSign.Click += new System.EventHandler(this.btnSign_Click);
			// 
			// txtOperator
			// 
			this.txtOperator.ForeColor = System.Drawing.Color.Blue;
			this.txtOperator.Location = new System.Drawing.Point(195, 118);
			this.txtOperator.Name = "txtOperator";
			this.txtOperator.ReadOnly = true;
			this.txtOperator.Size = new System.Drawing.Size(133, 21);
			this.txtOperator.TabIndex = 100;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(140, 122);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(53, 12);
			this.label2.TabIndex = 15;
			this.label2.Text = "签收人：";
			// 
			// dateTimePicker1
			// 
			this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePicker1.Location = new System.Drawing.Point(195, 26);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.Size = new System.Drawing.Size(133, 21);
			this.dateTimePicker1.TabIndex = 14;
			this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
			this.dateTimePicker1.Leave += new System.EventHandler(this.dateTimePicker1_Leave);
			this.dateTimePicker1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dateTimePicker1_KeyDown);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(20, 31);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(173, 12);
			this.label1.TabIndex = 13;
			this.label1.Text = "临床纸质病案送到病案室日期：";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(140, 93);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(53, 12);
			this.label3.TabIndex = 19;
			this.label3.Text = "病案号：";
			// 
			// txtInpNo
			// 
			this.txtInpNo.Location = new System.Drawing.Point(195, 89);
			this.txtInpNo.Name = "txtInpNo";
			this.txtInpNo.Size = new System.Drawing.Size(133, 21);
			this.txtInpNo.TabIndex = 16;
			this.txtInpNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtInpNo_KeyDown);
			// 
			// frmMrReceive
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(357, 209);
			this.Controls.Add(this.txtInpNo);
			this.Controls.Add(this.txtReturner);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSign);
			this.Controls.Add(this.txtOperator);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.dateTimePicker1);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMrReceive";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "纸张病案签收";
			this.Load += new System.EventHandler(this.frmMrReceive_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}

}
