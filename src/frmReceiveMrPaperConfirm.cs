/*
 * Signs in the paper record of one visit once the user confirms the time and the person who
 * delivered it. setPatient must run before the form is shown, because Load and 确定 both query
 * PAT_VISIT by the stored patient and visit key through Key(). Load fills in the patient line and
 * caps the time picker at the server clock. 确定 checks the visit in PAT_VISIT, then builds the
 * sign-in statements and hands them together to DALUseSpecial.ExecuteSqlTran. Only after that
 * succeeds does it call the HIS write-back, and only when archiving is switched on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ELBEREX.EmrSysCom;
using ELBEREX.EmrSysDAL;
using Npgsql;

namespace ELBEREX.MRCATALOGWS
{
    /// <summary>
    /// 病案签收确认: the paper sign-in of one visit from the record viewer. The user confirms the sign-in time and the
    /// person who delivered the record; 确定 writes the sign-in as the other sign-ins do (PAT_VISIT sign-in columns,
    /// MR_ON_LINE moved to MR_ON_LINE_COMMIT with the doctor and bed copied back, MR_INDEX.MR_STATUS 'C') and, with
    /// switch 20101115G002, archives the record and writes it back to HIS. The result is DialogResult.Yes when signed in.
    /// </summary>
    public class frmReceiveMrPaperConfirm : Form
    {
        private Label lblPatient;
        private Label lblTime;
        private Label lblReturner;
        private Label lblOperator;
        private DateTimePicker dtpTime;
        private TextBox txtReturner;
        private TextBox txtOperator;
        private Button btnOK;
        private Button btnCancel;

        private string m_strPatientID = "";
        /// <summary>
        /// Visit number within the patient; together with m_strPatientID it is the key of every
        /// query here.
        /// </summary>
        private int m_nVisitID;

        public frmReceiveMrPaperConfirm()
        {
            lblPatient = new Label();
            lblTime = new Label();
            lblReturner = new Label();
            lblOperator = new Label();
            dtpTime = new DateTimePicker();
            txtReturner = new TextBox();
            txtOperator = new TextBox();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            lblPatient.Location = new Point(15, 14);
            lblPatient.Size = new Size(330, 36);
            lblTime.AutoSize = true;
            lblTime.Location = new Point(15, 62);
            lblTime.Text = "签收时间:";
            dtpTime.Format = DateTimePickerFormat.Custom;
            dtpTime.CustomFormat = "yyyy-MM-dd HH:mm";
            dtpTime.Location = new Point(125, 58);
            dtpTime.Size = new Size(150, 21);
            lblReturner.AutoSize = true;
            lblReturner.Location = new Point(15, 92);
            lblReturner.Text = "科室送交病历人:";
            txtReturner.Location = new Point(125, 88);
            txtReturner.Size = new Size(150, 21);
            txtReturner.MaxLength = 20;
            lblOperator.AutoSize = true;
            lblOperator.Location = new Point(15, 122);
            lblOperator.Text = "签收人:";
            txtOperator.Location = new Point(125, 118);
            txtOperator.Size = new Size(150, 21);
            txtOperator.ReadOnly = true;
            btnOK.Location = new Point(119, 156);
            btnOK.Size = new Size(75, 25);
            btnOK.Text = "确定";
            btnOK.Click += btnOK_Click;
            btnCancel.Location = new Point(200, 156);
            btnCancel.Size = new Size(75, 25);
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            ClientSize = new Size(360, 196);
            Controls.AddRange(new Control[] { lblPatient, lblTime, dtpTime, lblReturner, txtReturner, lblOperator, txtOperator, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Text = "病案签收确认";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Load += frmReceiveMrPaperConfirm_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>The visit to sign in.</summary>
        public void setPatient(string patientId, int visitId)
        {
            m_strPatientID = patientId ?? "";
            m_nVisitID = visitId;
        }

        private NpgsqlParameter[] Key()
        {
            // New parameter objects on each call, so no NpgsqlParameter is shared between the
            // queries and commands built below.
            return new[] { new NpgsqlParameter("pid", m_strPatientID), new NpgsqlParameter("vid", m_nVisitID) };
        }

        // The sign-in time is the server's now at most; the signer is the operator.
        private void frmReceiveMrPaperConfirm_Load(object sender, EventArgs e)
        {
            // The left join keeps the visit when its master index row is missing; the name then
            // shows as empty.
            DataTable visit = DALUse.Query("select m.name, v.discharge_date_time from pat_visit v left join pat_master_index m on m.patient_id = v.patient_id"
                + " where v.patient_id = @pid and v.visit_id = @vid", Key()).Tables[0];
            lblPatient.Text = "患者ID：" + m_strPatientID + "    住院次数：" + m_nVisitID;
            // With no matching visit only the IDs are shown; a null discharge date shows as blank.
            if (visit.Rows.Count > 0)
                lblPatient.Text += "\n姓名：" + visit.Rows[0]["name"] + "    出院日期：" + (visit.Rows[0]["discharge_date_time"] is DateTime
                    ? ((DateTime)visit.Rows[0]["discharge_date_time"]).ToString("yyyy-MM-dd HH:mm") : "");
            DateTime now = EmrSysPubFunction.getServerNow();
            // MaxDate is set before Value so the picker cannot go past the server's clock, even
            // when the local clock runs ahead.
            dtpTime.MaxDate = now;
            dtpTime.Value = now;
            txtOperator.Text = EmrSysPubVar.getOperator();
        }

        private NpgsqlCommand Command(string sql)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(sql);
            cmd.Parameters.AddRange(Key());
            return cmd;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DataTable visit = DALUse.Query("select mr_back_date_time, discharge_date_time from pat_visit where patient_id = @pid and visit_id = @vid", Key()).Tables[0];
            // Three checks, in order: the record is already signed in, the visit is missing or has
            // no discharge date, the sign-in date is before discharge.
            if (visit.Rows.Count > 0 && !(visit.Rows[0]["mr_back_date_time"] is DBNull))
            {
                MessageBox.Show("病案已经签收!");
                return;
            }
            if (visit.Rows.Count == 0 || visit.Rows[0]["discharge_date_time"] is DBNull)
            {
                MessageBox.Show("没有出院日期不能接收,签收失败!");
                return;
            }
            DateTime discharge = (DateTime)visit.Rows[0]["discharge_date_time"];
            DateTime time = dtpTime.Value;
            // Only calendar days are compared, so a sign-in earlier in the hours of the discharge
            // day passes.
            if (time.Date < discharge.Date)
            {
                MessageBox.Show("签收日期不能小于出院日期，不能完成接收!");
                return;
            }
            // The switch also decides whether the receive date and receiver are written in the
            // update below.
            bool archive = MRCatalogDAL.CommonJudge("20101115G002");
            // The database's own now function goes into the SQL text, so these timestamps come
            // from the server clock.
            string now = DBCustomFunctionUse.ServerNowFunctionName();
            const string visitKey = " where patient_id = @pid and visit_id = @vid";
            // Guard for statements that must act only while the visit still has MR_ON_LINE rows; a
            // visit without such rows keeps its MR_INDEX status and its MR_ON_LINE_COMMIT rows.
            const string onLine = " and exists (select 1 from mr_on_line o where o.patient_id = @pid and o.visit_id = @vid)";
            List<NpgsqlCommand> commands = new List<NpgsqlCommand>();
            NpgsqlCommand sign = Command("update pat_visit set mr_doctor_part_status = 3, mr_nurse_part_status = 3, mr_back_man = @operator,"
                + " mr_back_date_time = @time, paper_mr_receive_oper_date = " + now + ", paper_mr_returner = @returner, paper_mr_offset_days = @days"
                + (archive ? ", paper_mr_receive_date = " + now + ", paper_mr_receiver = @operator" : "") + visitKey);
            sign.Parameters.AddWithValue("operator", EmrSysPubVar.getOperator());
            // Drops fractions of a second: 10:15:30.75 is stored as 10:15:30.
            sign.Parameters.AddWithValue("time", time.AddTicks(-(time.Ticks % TimeSpan.TicksPerSecond)));
            sign.Parameters.AddWithValue("returner", txtReturner.Text.Trim());
            // Offset days between discharge and sign-in, as computed by GetBetweenDays.
            sign.Parameters.AddWithValue("days", EmrSysPubFunction.GetBetweenDays(discharge, time));
            commands.Add(sign);
            // The first MR_ON_LINE row gives the doctors and the bed; empty ones keep the visit's, but the requesting doctor
            // is always taken and a bed number of 0 or less is none.
            commands.Add(Command("update pat_visit v set request_doctor_id = o.request_doctor_id, parent_doctor_id = coalesce(o.parent_doctor_id, v.parent_doctor_id),"
                + " super_doctor_id = coalesce(o.super_doctor_id, v.super_doctor_id), bed_label = coalesce(o.bed_label, v.bed_label),"
                + " bed_no = case when o.bed_no > 0 then o.bed_no end"
                + " from (select * from mr_on_line where patient_id = @pid and visit_id = @vid limit 1) o where v.patient_id = @pid and v.visit_id = @vid"));
            // Order matters: the doctor copy, this update and the commit delete all read
            // MR_ON_LINE, so they run before its rows are deleted at the end.
            commands.Add(Command("update mr_index set mr_status = 'C'" + visitKey + onLine));
            // The visit's old commit rows go first, so the copy does not add a second set of rows
            // for the visit.
            commands.Add(Command("delete from mr_on_line_commit" + visitKey + onLine));
            // select * copies every column as it stands, so both tables need the same columns in
            // the same order.
            commands.Add(Command("insert into mr_on_line_commit select * from mr_on_line" + visitKey));
            commands.Add(Command("delete from mr_on_line" + visitKey));
            // On a false result the message is shown and the dialog stays open without answering
            // Yes.
            if (!DALUseSpecial.ExecuteSqlTran(DALUse.DefaultConnectionName, commands))
            {
                MessageBox.Show("签收失败!");
                return;
            }
            if (archive)
            {
                try
                {
                    // The write-back runs only after the transaction has succeeded; an exception
                    // here is caught and the dialog still answers Yes, since the sign-in is
                    // already stored.
                    EmrSysWebservices.EmrSysWebservicesUse.myEmrToHis(m_strPatientID, m_nVisitID.ToString(), "1");
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
            DialogResult = DialogResult.Yes;
        }
    }
}
