/*
 * Collects a list of filter conditions on the patient list and returns them as one tab-and-newline
 * string. The field and operator choices come from MRCatalogDAL: column 0 of
 * PatientListFilterFields is the key written into the result, column 1 is the name shown, and
 * column 3 is the kind used for validation. addCondition validates the typed value and then
 * appends it both to m_conditions and to the ListBox, so the two lists stay index-parallel and 删除
 * can remove the same index from each. 确定 first adds any pending text, then joins the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ELBEREX.MRCATALOGWS
{
    /// <summary>
    /// 过滤数据: conditions on the patient list's fields (MRCatalogDAL.PatientListFilterFields), all of which the visits must
    /// meet. 添加 adds field, comparison and value to the list; 确定 (adding the one typed) answers OK with m_strCondition, the
    /// conditions as MRCatalogDAL.getMRQCPatientListByCondition takes them: one a line, "FIELD\tOPERATOR\tVALUE".
    /// </summary>
    public class frmQueryCondition : Form
    {
        private Label lblField;
        private ComboBox cmbField;
        private ComboBox cmbOperator;
        private TextBox txtValue;
        private Button btnAdd;
        private ListBox lstCondition;
        private Button btnDelete;
        private Button btnOK;
        private Button btnCancel;
        /// <summary>
        /// Encoded conditions, in the same order and of the same count as lstCondition's items.
        /// </summary>
        private List<string> m_conditions = new List<string>();

        /// <summary>The conditions, one a line: field, operator and value separated by tabs.</summary>
        public string m_strCondition = "";

        public frmQueryCondition()
        {
            lblField = new Label();
            cmbField = new ComboBox();
            cmbOperator = new ComboBox();
            txtValue = new TextBox();
            btnAdd = new Button();
            lstCondition = new ListBox();
            btnDelete = new Button();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            lblField.AutoSize = true;
            lblField.Location = new Point(12, 16);
            lblField.Text = "条件:";
            cmbField.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbField.Location = new Point(50, 12);
            cmbField.Size = new Size(110, 20);
            for (int i = 0; i < MRCatalogDAL.PatientListFilterFields.GetLength(0); i++)
                cmbField.Items.Add(MRCatalogDAL.PatientListFilterFields[i, 1]);
            // Index 0 requires PatientListFilterFields to hold at least one row.
            cmbField.SelectedIndex = 0;
            cmbOperator.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbOperator.Location = new Point(165, 12);
            cmbOperator.Size = new Size(60, 20);
            cmbOperator.Items.AddRange(MRCatalogDAL.PatientListFilterOperators);
            cmbOperator.SelectedIndex = 0;
            txtValue.Location = new Point(230, 12);
            txtValue.Size = new Size(130, 21);
            btnAdd.Location = new Point(366, 10);
            btnAdd.Size = new Size(60, 25);
            btnAdd.Text = "添加";
            btnAdd.Click += btnAdd_Click;
            lstCondition.Location = new Point(50, 42);
            lstCondition.Size = new Size(310, 124);
            btnDelete.Location = new Point(366, 42);
            btnDelete.Size = new Size(60, 25);
            btnDelete.Text = "删除";
            btnDelete.Click += btnDelete_Click;
            btnOK.Location = new Point(270, 176);
            btnOK.Size = new Size(75, 25);
            btnOK.Text = "确定";
            btnOK.Click += btnOK_Click;
            btnCancel.Location = new Point(351, 176);
            btnCancel.Size = new Size(75, 25);
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            ClientSize = new Size(440, 214);
            Controls.AddRange(new Control[] { lblField, cmbField, cmbOperator, txtValue, btnAdd, lstCondition, btnDelete, btnOK, btnCancel });
            CancelButton = btnCancel;
            Text = "过滤数据";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
            PerformLayout();
        }

        // Adds the typed condition when its value fits the field: a date for a date, a whole number for a number, 包含 for
        // text only.
        private bool addCondition()
        {
            int field = cmbField.SelectedIndex;
            string kind = MRCatalogDAL.PatientListFilterFields[field, 3];
            string op = cmbOperator.Text;
            // Tabs and line breaks become spaces because they separate the parts and the
            // conditions in m_strCondition; a value "a\tb" is stored as "a b".
            string value = txtValue.Text.Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ').Trim();
            DateTime date;
            int number;
            // The checks run in order and the first failure wins: an empty value, then 包含 on a
            // date or number field, then a date that DateTime.TryParse rejects, then a value that
            // is not an int (for example "1.5").
            string error = value.Length == 0 ? "请输入条件的值！"
                : op == "包含" && kind != "text" ? "日期和数字不能用“包含”！"
                : kind == "date" && !DateTime.TryParse(value, out date) ? "请输入日期，如 2010-01-31！"
                : kind == "number" && !int.TryParse(value, out number) ? "请输入整数！"
                : null;
            if (error != null)
            {
                MessageBox.Show(error);
                txtValue.Focus();
                return false;
            }
            // Key, operator text and value are joined by tabs, as in "KEY\t包含\tabc"; the list
            // shows the display name in place of the key.
            m_conditions.Add(MRCatalogDAL.PatientListFilterFields[field, 0] + "\t" + op + "\t" + value);
            lstCondition.Items.Add(cmbField.Text + " " + op + " " + value);
            // Clearing the box keeps 确定 from adding the same condition a second time.
            txtValue.Text = "";
            return true;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            addCondition();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            int index = lstCondition.SelectedIndex;
            // With no selection the index is -1, which RemoveAt would reject.
            if (index < 0) return;
            m_conditions.RemoveAt(index);
            lstCondition.Items.RemoveAt(index);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Text still in the box is added first; if it fails validation, the message is shown
            // and the dialog stays open.
            if (txtValue.Text.Trim().Length > 0 && !addCondition())
                return;
            // An empty list is refused, so an OK result always carries at least one condition.
            if (m_conditions.Count == 0)
            {
                MessageBox.Show("请添加过滤条件！");
                return;
            }
            // Two conditions become "F1\tOP\tV1\nF2\tOP\tV2".
            m_strCondition = string.Join("\n", m_conditions.ToArray());
            // Setting DialogResult closes the modal dialog; a cancelled dialog never assigns
            // m_strCondition.
            DialogResult = DialogResult.OK;
        }
    }
}
