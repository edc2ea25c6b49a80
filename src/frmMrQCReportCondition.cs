/*
 * Collects a report's period and an optional department into the parameter table the caller owns.
 * Before showing the dialog, the caller passes the table with setReportParam and the template with
 * setReportInfo, and setReportCode picks the period's label. OK writes into that same Hashtable
 * object and closes the dialog with OK, so the caller reads the parameters through its own
 * reference afterwards. The department box and its Tag change together, and only the picker button
 * sets them.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ELBEREX.EmrSysCom;
using ELBEREX.EmrSysReport;

namespace ELBEREX.MRCATALOGWS
{
    /// <summary>
    /// The condition of the reports AP0110-AP0112 and AP0132-AP0134: a period of days and, optionally, a department. OK puts
    /// them into the report's parameters (START_DATETIME, END_DATETIME, CONDITION_CODE, CONDITION_NAME) with FILE_NAME and
    /// SHOW_CAPTION; cancelling gives no report.
    /// </summary>
    public class frmMrQCReportCondition : Form
    {
        private Label lblStart;
        private Label lblEnd;
        private Label lblDept;
        private DateTimePicker dtpStart;
        private DateTimePicker dtpEnd;
        private TextBox txtDept;
        private Button btnDept;
        private Button btnOK;
        private Button btnCancel;

        private Hashtable m_htParam;
        private struct_emrReportTempletIndex m_reportTempletIndex;

        public frmMrQCReportCondition()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lblStart = new Label();
            lblEnd = new Label();
            lblDept = new Label();
            dtpStart = new DateTimePicker();
            dtpEnd = new DateTimePicker();
            txtDept = new TextBox();
            btnDept = new Button();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            lblStart.AutoSize = true;
            lblStart.Location = new Point(15, 24);
            lblStart.Text = "出院日期:";
            lblEnd.AutoSize = true;
            lblEnd.Location = new Point(15, 56);
            lblEnd.Text = "至:";
            lblDept.AutoSize = true;
            lblDept.Location = new Point(15, 88);
            lblDept.Text = "科室:";
            foreach (DateTimePicker dtp in new[] { dtpStart, dtpEnd })
            {
                dtp.Format = DateTimePickerFormat.Custom;
                dtp.CustomFormat = "yyyy-MM-dd";
                dtp.Size = new Size(150, 21);
            }
            dtpStart.Location = new Point(85, 20);
            dtpStart.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dtpEnd.Location = new Point(85, 52);
            dtpEnd.Value = DateTime.Today;
            txtDept.Location = new Point(85, 84);
            txtDept.Size = new Size(120, 21);
            txtDept.ReadOnly = true;
            btnDept.Location = new Point(208, 83);
            btnDept.Size = new Size(27, 23);
            btnDept.Text = "...";
            btnDept.Click += btnDept_Click;
            btnOK.Location = new Point(79, 124);
            btnOK.Size = new Size(75, 25);
            btnOK.Text = "确定";
            btnOK.Click += btnOK_Click;
            btnCancel.Location = new Point(160, 124);
            btnCancel.Size = new Size(75, 25);
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            ClientSize = new Size(255, 164);
            Controls.AddRange(new Control[] { lblStart, dtpStart, lblEnd, dtpEnd, lblDept, txtDept, btnDept, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Text = "报表条件";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>The report's code: AP0110 lists archived records, so its period is of archive days; the others' of discharge days.</summary>
        public void setReportCode(string strReportCode)
        {
            lblStart.Text = strReportCode == "AP0110" ? "归档日期:" : "出院日期:";
        }

        /// <summary>The report's parameters, which OK fills.</summary>
        public void setReportParam(Hashtable htParam)
        {
            m_htParam = htParam;
        }

        /// <summary>The report's template: its name is the dialog's caption and the report's caption.</summary>
        public void setReportInfo(struct_emrReportTempletIndex memrReportTempletIndex)
        {
            m_reportTempletIndex = memrReportTempletIndex;
            Text = memrReportTempletIndex.strMR_NAME;
        }

        // Picking no department clears the choice: the report covers all departments.
        private void btnDept_Click(object sender, EventArgs e)
        {
            codeStruc cs = EmrSysPubFunction.openCodeInput("dept", "");
            txtDept.Text = cs.codename;
            // Tag gets the code only when a name came back, so a non-empty box always carries the
            // code that OK reads.
            txtDept.Tag = cs.codename.Length > 0 ? cs.codeitem : null;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            m_htParam["FILE_NAME"] = m_reportTempletIndex.strMR_NAME;
            m_htParam["SHOW_CAPTION"] = m_reportTempletIndex.strMR_NAME;
            // Only the day goes out, as yyyy-MM-dd, and the picker's time part is dropped. The
            // default period runs from the first of the current month to today.
            m_htParam["START_DATETIME"] = dtpStart.Value.ToString("yyyy-MM-dd");
            m_htParam["END_DATETIME"] = dtpEnd.Value.ToString("yyyy-MM-dd");
            // With no department, the two condition keys are not written at all, rather than
            // written empty.
            if (txtDept.Text.Length > 0)
            {
                m_htParam["CONDITION_CODE"] = txtDept.Tag.ToString();
                m_htParam["CONDITION_NAME"] = txtDept.Text;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
