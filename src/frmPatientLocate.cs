/*
 * Asks which column to search the patient lists by and what value to look for. The label chosen in
 * the combo maps by its index to a row of Fields, whose first cell becomes m_strName. OK answers
 * Yes rather than OK, so callers test for Yes; only then do the two public fields hold the chosen
 * column and the trimmed value. Cancel closes without writing them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ELBEREX.MRCATALOGWS
{
    /// <summary>
    /// 患者定位: the field to search the main window's lists by (病案号 INP_NO, 患者ID PATIENT_ID, 姓名 NAME: the names of the
    /// lists' columns) and the value. 确定 answers Yes with m_strName and m_strValue.
    /// </summary>
    public class frmPatientLocate : Form
    {
        /// <summary>
        /// Each row is {column name, label}. The combo lists the labels in row order, so row i
        /// answers to combo index i, and a new search field needs only a new row here.
        /// </summary>
        private static readonly string[,] Fields = { { "INP_NO", "病案号" }, { "PATIENT_ID", "患者ID" }, { "NAME", "姓名" } };

        private Label lblField;
        private Label lblValue;
        private ComboBox cmbField;
        private TextBox txtValue;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>The column to search: "INP_NO", "PATIENT_ID" or "NAME".</summary>
        public string m_strName = "";
        /// <summary>The value the column's cell must equal.</summary>
        public string m_strValue = "";

        public frmPatientLocate()
        {
            lblField = new Label();
            lblValue = new Label();
            cmbField = new ComboBox();
            txtValue = new TextBox();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            lblField.AutoSize = true;
            lblField.Location = new Point(15, 24);
            lblField.Text = "查找项目:";
            lblValue.AutoSize = true;
            lblValue.Location = new Point(15, 56);
            lblValue.Text = "查找内容:";
            cmbField.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbField.Location = new Point(85, 20);
            cmbField.Size = new Size(150, 20);
            for (int i = 0; i < Fields.GetLength(0); i++)
                cmbField.Items.Add(Fields[i, 1]);
            // Starting at 0 in a DropDownList combo keeps SelectedIndex within Fields' rows, so OK
            // never indexes with -1.
            cmbField.SelectedIndex = 0;
            txtValue.Location = new Point(85, 52);
            txtValue.Size = new Size(150, 21);
            btnOK.Location = new Point(79, 90);
            btnOK.Size = new Size(75, 25);
            btnOK.Text = "确定";
            btnOK.Click += btnOK_Click;
            btnCancel.Location = new Point(160, 90);
            btnCancel.Size = new Size(75, 25);
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            ClientSize = new Size(255, 130);
            Controls.AddRange(new Control[] { lblField, cmbField, lblValue, txtValue, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Text = "患者定位";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
            PerformLayout();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A blank or spaces-only value keeps the dialog open with the focus back in the box.
            // Otherwise the value is stored trimmed, so "  12 " searches for "12".
            if (txtValue.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入查找内容！");
                txtValue.Focus();
                return;
            }
            m_strName = Fields[cmbField.SelectedIndex, 0];
            m_strValue = txtValue.Text.Trim();
            DialogResult = DialogResult.Yes;
        }
    }
}
