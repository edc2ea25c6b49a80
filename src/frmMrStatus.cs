/*
 * Shows the medical-record workflow state of one patient visit and lets the user open the record,
 * cancel its sign-in, or set an alias record number. On load, settings from goal_setting_table
 * decide which optional controls appear and set mInpLocation and blTwoBack. btnQuery_Click builds
 * a query over pat_master_index and pat_visit from the chosen search mode, lets the user pick one
 * visit through frmSelectPat when several match, and fills the read-only boxes. btnOpen_Click,
 * btnCancelReceive_Click and btnSign_Click act on the patient and visit that query found, held in
 * m_strPatientId, txtPatId and txtVisitId, so a successful query must come first.
 */
namespace ELBEREX.MRCATALOGWS
{
    #region
    using System;
    using System.Windows.Forms;
    using ELBEREX.EmrSysDAL;
    using ELBEREX.EmrSysCom;
    using System.Data;
    using System.Drawing;
    #endregion

    /// <summary>
    /// A fixed-size dialog with no minimize or maximize box, centred on its parent. Every result
    /// box is read-only; only txtINP_NO and txtINP_NO_ALIAS take input.
    /// </summary>
    public class frmMrStatus : Form
    {
        #region
        /// <summary>
        /// Holds designer components; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Button btnQuery;
        private TextBox txtINP_NO;

        private Label label2;
        private TextBox txtMR_DOCTOR_PART_STATUS;
        private Label label;
        private TextBox txtReceive;

        private Label label3;
        private TextBox txtCatalog;

        private Label label4;
        private TextBox txtGuiDang;

        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnExit;

        /// <summary>
        /// Patient id of the visit last found by btnQuery_Click. It is cleared at the start of
        /// every query and checked by btnOpen_Click, so an empty value means no visit is loaded.
        /// </summary>
        private string m_strPatientId = "";
        /// <summary>
        /// Set on Load from MRCatalogDAL.GetInpLocation. When true, the record number is read and
        /// searched from pat_visit (b.inp_no) instead of pat_master_index (a.inp_no).
        /// </summary>
        private bool mInpLocation = false;
        /// <summary>
        /// Used here only for GetRoleValue, which decides whether results are limited to the
        /// current user's departments.
        /// </summary>
        private MRCatalogDAL mMRCatalogDAL = new MRCatalogDAL();

        private Label label5;
        private TextBox txtName;
        private Label label6;
        private TextBox txtVisitId;

        private Label label7;
        private TextBox txtMRQC;
        private GroupBox groupBox1;
        private RadioButton rbtnINP;
        private RadioButton rbtnName;
        private RadioButton rbtnId;
        private Label label1;
        private TextBox txtInpNo;
        private Label label8;
        private TextBox txtPatId;
        private Label label9;
        private TextBox txtMR_NURSE_PART_STATUS;
        private Label label10;
        private TextBox txtMR_BACK_DATE_TIME;
        private Label label11;
        private TextBox txtMR_BACK_MAN;
        private Label label12;
        private TextBox txtCATALOG_DATE;
        private Label label13;
        private TextBox txtCATALOGER;
        private Label label14;
        private TextBox txtPAPER_MR_RECEIVE_DATE;
        private Label label15;
        private TextBox txtPAPER_MR_RECEIVER;
        private RadioButton rbtnNamePhonetic;
        private Button btnCancelReceive;
        private Label lablSE;
        private TextBox txtINP_NO_ALIAS;
        private Button btnSign;
        private Label label16;
        private TextBox txtMR_BACK_DATE_TIME1;
        private Label label17;
        private TextBox txtMR_BACK_MAN1;

        /// <summary>
        /// Set on Load when the third setting equals 1. It reveals the second sign-in rows and
        /// makes the query fill MR_BACK_DATE_TIME1 and MR_BACK_MAN1.
        /// </summary>
        private bool blTwoBack = false;
        #endregion

        /// <summary>
        /// Only builds the controls; settings and visibility are applied later in frmMrStatus_Load.
        /// </summary>
        public frmMrStatus()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Several controls start hidden and frmMrStatus_Load reveals them from
        /// settings. The second sign-in row (label16, label17, txtMR_BACK_MAN1,
        /// txtMR_BACK_DATE_TIME1) shares y 299 with the catalog row. Only the catalog row, archive
        /// row, alias row and buttons are anchored to the bottom, so when Load makes the form
        /// taller, those move down and uncover the second sign-in row. Pressing a key in txtINP_NO
        /// is wired to txtINP_NO_KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnQuery = new Button();
            this.txtINP_NO = new TextBox();
            this.label2 = new Label();
            this.txtMR_DOCTOR_PART_STATUS = new TextBox();
            this.label = new Label();
            this.txtReceive = new TextBox();
            this.label3 = new Label();
            this.txtCatalog = new TextBox();
            this.label4 = new Label();
            this.txtGuiDang = new TextBox();
            this.btnOpen = new Button();
            this.btnExit = new Button();
            this.label5 = new Label();
            this.txtName = new TextBox();
            this.label6 = new Label();
            this.txtVisitId = new TextBox();
            this.label7 = new Label();
            this.txtMRQC = new TextBox();
            this.groupBox1 = new GroupBox();
            this.rbtnINP = new RadioButton();
            this.rbtnNamePhonetic = new RadioButton();
            this.rbtnName = new RadioButton();
            this.rbtnId = new RadioButton();
            this.label1 = new Label();
            this.txtInpNo = new TextBox();
            this.label8 = new Label();
            this.txtPatId = new TextBox();
            this.label9 = new Label();
            this.txtMR_NURSE_PART_STATUS = new TextBox();
            this.label10 = new Label();
            this.txtMR_BACK_DATE_TIME = new TextBox();
            this.label11 = new Label();
            this.txtMR_BACK_MAN = new TextBox();
            this.label12 = new Label();
            this.txtCATALOG_DATE = new TextBox();
            this.label13 = new Label();
            this.txtCATALOGER = new TextBox();
            this.label14 = new Label();
            this.txtPAPER_MR_RECEIVE_DATE = new TextBox();
            this.label15 = new Label();
            this.txtPAPER_MR_RECEIVER = new TextBox();
            this.btnCancelReceive = new Button();
            this.lablSE = new Label();
            this.txtINP_NO_ALIAS = new TextBox();
            this.btnSign = new Button();
            this.label16 = new Label();
            this.txtMR_BACK_DATE_TIME1 = new TextBox();
            this.label17 = new Label();
            this.txtMR_BACK_MAN1 = new TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new Point(288, 57);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new Size(75, 23);
            this.btnQuery.TabIndex = 4;
            this.btnQuery.Text = "查询(&Q)";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            // 
            // txtINP_NO
            // 
            this.txtINP_NO.Location = new Point(231, 19);
            this.txtINP_NO.Name = "txtINP_NO";
            this.txtINP_NO.Size = new Size(132, 21);
            this.txtINP_NO.TabIndex = 0;
            this.txtINP_NO.KeyDown += new KeyEventHandler(this.txtINP_NO_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(15, 175);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "医生病历：";
            // 
            // txtMR_DOCTOR_PART_STATUS
            // 
            this.txtMR_DOCTOR_PART_STATUS.Location = new Point(79, 171);
            this.txtMR_DOCTOR_PART_STATUS.Name = "txtMR_DOCTOR_PART_STATUS";
            this.txtMR_DOCTOR_PART_STATUS.ReadOnly = true;
            this.txtMR_DOCTOR_PART_STATUS.Size = new Size(120, 21);
            this.txtMR_DOCTOR_PART_STATUS.TabIndex = 2;
            this.txtMR_DOCTOR_PART_STATUS.TabStop = false;
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new Point(15, 206);
            this.label.Name = "label";
            this.label.Size = new Size(65, 12);
            this.label.TabIndex = 1;
            this.label.Text = "签收状态：";
            // 
            // txtReceive
            // 
            this.txtReceive.Location = new Point(79, 202);
            this.txtReceive.Name = "txtReceive";
            this.txtReceive.ReadOnly = true;
            this.txtReceive.Size = new Size(120, 21);
            this.txtReceive.TabIndex = 2;
            this.txtReceive.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(234, 206);
            this.label3.Name = "label3";
            this.label3.Size = new Size(65, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "编目状态：";
            // 
            // txtCatalog
            // 
            this.txtCatalog.Location = new Point(300, 202);
            this.txtCatalog.Name = "txtCatalog";
            this.txtCatalog.ReadOnly = true;
            this.txtCatalog.Size = new Size(120, 21);
            this.txtCatalog.TabIndex = 2;
            this.txtCatalog.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(15, 238);
            this.label4.Name = "label4";
            this.label4.Size = new Size(65, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "归档状态：";
            // 
            // txtGuiDang
            // 
            this.txtGuiDang.Location = new Point(79, 234);
            this.txtGuiDang.Name = "txtGuiDang";
            this.txtGuiDang.ReadOnly = true;
            this.txtGuiDang.Size = new Size(120, 21);
            this.txtGuiDang.TabIndex = 2;
            this.txtGuiDang.TabStop = false;
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnOpen.Location = new Point(244, 399);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new Size(75, 23);
            this.btnOpen.TabIndex = 5;
            this.btnOpen.Text = "打开(&O)";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnExit.Location = new Point(348, 399);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(75, 23);
            this.btnExit.TabIndex = 6;
            this.btnExit.Text = "退出(&X)";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(15, 116);
            this.label5.Name = "label5";
            this.label5.Size = new Size(65, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "病历姓名：";
            // 
            // txtName
            // 
            this.txtName.Location = new Point(79, 112);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new Size(120, 21);
            this.txtName.TabIndex = 2;
            this.txtName.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(234, 146);
            this.label6.Name = "label6";
            this.label6.Size = new Size(65, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "住院次数：";
            // 
            // txtVisitId
            // 
            this.txtVisitId.Location = new Point(300, 142);
            this.txtVisitId.Name = "txtVisitId";
            this.txtVisitId.ReadOnly = true;
            this.txtVisitId.Size = new Size(120, 21);
            this.txtVisitId.TabIndex = 2;
            this.txtVisitId.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(234, 238);
            this.label7.Name = "label7";
            this.label7.Size = new Size(65, 12);
            this.label7.TabIndex = 1;
            this.label7.Text = "质控流程：";
            // 
            // txtMRQC
            // 
            this.txtMRQC.Location = new Point(300, 234);
            this.txtMRQC.Name = "txtMRQC";
            this.txtMRQC.ReadOnly = true;
            this.txtMRQC.Size = new Size(120, 21);
            this.txtMRQC.TabIndex = 2;
            this.txtMRQC.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbtnINP);
            this.groupBox1.Controls.Add(this.rbtnNamePhonetic);
            this.groupBox1.Controls.Add(this.rbtnName);
            this.groupBox1.Controls.Add(this.rbtnId);
            this.groupBox1.Controls.Add(this.txtINP_NO);
            this.groupBox1.Controls.Add(this.btnQuery);
            this.groupBox1.Location = new Point(17, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(403, 89);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "条件";
            // 
            // rbtnINP
            // 
            this.rbtnINP.AutoSize = true;
            this.rbtnINP.Checked = true;
            this.rbtnINP.Location = new Point(16, 57);
            this.rbtnINP.Name = "rbtnINP";
            this.rbtnINP.Size = new Size(59, 16);
            this.rbtnINP.TabIndex = 3;
            this.rbtnINP.TabStop = true;
            this.rbtnINP.Text = "病案号";
            this.rbtnINP.UseVisualStyleBackColor = true;
            // 
            // rbtnNamePhonetic
            // 
            this.rbtnNamePhonetic.AutoSize = true;
            this.rbtnNamePhonetic.Location = new Point(93, 57);
            this.rbtnNamePhonetic.Name = "rbtnNamePhonetic";
            this.rbtnNamePhonetic.Size = new Size(71, 16);
            this.rbtnNamePhonetic.TabIndex = 2;
            this.rbtnNamePhonetic.TabStop = true;
            this.rbtnNamePhonetic.Text = "姓名拼音";
            this.rbtnNamePhonetic.UseVisualStyleBackColor = true;
            // 
            // rbtnName
            // 
            this.rbtnName.AutoSize = true;
            this.rbtnName.Location = new Point(93, 20);
            this.rbtnName.Name = "rbtnName";
            this.rbtnName.Size = new Size(71, 16);
            this.rbtnName.TabIndex = 2;
            this.rbtnName.TabStop = true;
            this.rbtnName.Text = "患者姓名";
            this.rbtnName.UseVisualStyleBackColor = true;
            // 
            // rbtnId
            // 
            this.rbtnId.AutoSize = true;
            this.rbtnId.Location = new Point(16, 20);
            this.rbtnId.Name = "rbtnId";
            this.rbtnId.Size = new Size(59, 16);
            this.rbtnId.TabIndex = 1;
            this.rbtnId.TabStop = true;
            this.rbtnId.Text = "患者ID";
            this.rbtnId.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(246, 116);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "病案号：";
            // 
            // txtInpNo
            // 
            this.txtInpNo.Location = new Point(300, 112);
            this.txtInpNo.Name = "txtInpNo";
            this.txtInpNo.ReadOnly = true;
            this.txtInpNo.Size = new Size(120, 21);
            this.txtInpNo.TabIndex = 2;
            this.txtInpNo.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(27, 146);
            this.label8.Name = "label8";
            this.label8.Size = new Size(53, 12);
            this.label8.TabIndex = 1;
            this.label8.Text = "患者ID：";
            // 
            // txtPatId
            // 
            this.txtPatId.Location = new Point(79, 142);
            this.txtPatId.Name = "txtPatId";
            this.txtPatId.ReadOnly = true;
            this.txtPatId.Size = new Size(120, 21);
            this.txtPatId.TabIndex = 2;
            this.txtPatId.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(234, 175);
            this.label9.Name = "label9";
            this.label9.Size = new Size(65, 12);
            this.label9.TabIndex = 1;
            this.label9.Text = "护理病历：";
            // 
            // txtMR_NURSE_PART_STATUS
            // 
            this.txtMR_NURSE_PART_STATUS.Location = new Point(300, 171);
            this.txtMR_NURSE_PART_STATUS.Name = "txtMR_NURSE_PART_STATUS";
            this.txtMR_NURSE_PART_STATUS.ReadOnly = true;
            this.txtMR_NURSE_PART_STATUS.Size = new Size(120, 21);
            this.txtMR_NURSE_PART_STATUS.TabIndex = 2;
            this.txtMR_NURSE_PART_STATUS.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(234, 270);
            this.label10.Name = "label10";
            this.label10.Size = new Size(65, 12);
            this.label10.TabIndex = 1;
            this.label10.Text = "签收时间：";
            // 
            // txtMR_BACK_DATE_TIME
            // 
            this.txtMR_BACK_DATE_TIME.Location = new Point(300, 266);
            this.txtMR_BACK_DATE_TIME.Name = "txtMR_BACK_DATE_TIME";
            this.txtMR_BACK_DATE_TIME.ReadOnly = true;
            this.txtMR_BACK_DATE_TIME.Size = new Size(120, 21);
            this.txtMR_BACK_DATE_TIME.TabIndex = 2;
            this.txtMR_BACK_DATE_TIME.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(15, 270);
            this.label11.Name = "label11";
            this.label11.Size = new Size(53, 12);
            this.label11.TabIndex = 1;
            this.label11.Text = "签收人：";
            // 
            // txtMR_BACK_MAN
            // 
            this.txtMR_BACK_MAN.Location = new Point(79, 266);
            this.txtMR_BACK_MAN.Name = "txtMR_BACK_MAN";
            this.txtMR_BACK_MAN.ReadOnly = true;
            this.txtMR_BACK_MAN.Size = new Size(120, 21);
            this.txtMR_BACK_MAN.TabIndex = 2;
            this.txtMR_BACK_MAN.TabStop = false;
            // 
            // label12
            // 
            this.label12.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label12.AutoSize = true;
            this.label12.Location = new Point(234, 303);
            this.label12.Name = "label12";
            this.label12.Size = new Size(65, 12);
            this.label12.TabIndex = 1;
            this.label12.Text = "编目时间：";
            // 
            // txtCATALOG_DATE
            // 
            this.txtCATALOG_DATE.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.txtCATALOG_DATE.Location = new Point(300, 299);
            this.txtCATALOG_DATE.Name = "txtCATALOG_DATE";
            this.txtCATALOG_DATE.ReadOnly = true;
            this.txtCATALOG_DATE.Size = new Size(120, 21);
            this.txtCATALOG_DATE.TabIndex = 2;
            this.txtCATALOG_DATE.TabStop = false;
            // 
            // label13
            // 
            this.label13.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label13.AutoSize = true;
            this.label13.Location = new Point(15, 303);
            this.label13.Name = "label13";
            this.label13.Size = new Size(53, 12);
            this.label13.TabIndex = 1;
            this.label13.Text = "编目人：";
            // 
            // txtCATALOGER
            // 
            this.txtCATALOGER.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.txtCATALOGER.Location = new Point(79, 299);
            this.txtCATALOGER.Name = "txtCATALOGER";
            this.txtCATALOGER.ReadOnly = true;
            this.txtCATALOGER.Size = new Size(120, 21);
            this.txtCATALOGER.TabIndex = 2;
            this.txtCATALOGER.TabStop = false;
            // 
            // label14
            // 
            this.label14.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label14.AutoSize = true;
            this.label14.Location = new Point(234, 334);
            this.label14.Name = "label14";
            this.label14.Size = new Size(65, 12);
            this.label14.TabIndex = 1;
            this.label14.Text = "归档时间：";
            // 
            // txtPAPER_MR_RECEIVE_DATE
            // 
            this.txtPAPER_MR_RECEIVE_DATE.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.txtPAPER_MR_RECEIVE_DATE.Location = new Point(300, 330);
            this.txtPAPER_MR_RECEIVE_DATE.Name = "txtPAPER_MR_RECEIVE_DATE";
            this.txtPAPER_MR_RECEIVE_DATE.ReadOnly = true;
            this.txtPAPER_MR_RECEIVE_DATE.Size = new Size(120, 21);
            this.txtPAPER_MR_RECEIVE_DATE.TabIndex = 2;
            this.txtPAPER_MR_RECEIVE_DATE.TabStop = false;
            // 
            // label15
            // 
            this.label15.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label15.AutoSize = true;
            this.label15.Location = new Point(15, 334);
            this.label15.Name = "label15";
            this.label15.Size = new Size(53, 12);
            this.label15.TabIndex = 1;
            this.label15.Text = "归档人：";
            // 
            // txtPAPER_MR_RECEIVER
            // 
            this.txtPAPER_MR_RECEIVER.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.txtPAPER_MR_RECEIVER.Location = new Point(79, 330);
            this.txtPAPER_MR_RECEIVER.Name = "txtPAPER_MR_RECEIVER";
            this.txtPAPER_MR_RECEIVER.ReadOnly = true;
            this.txtPAPER_MR_RECEIVER.Size = new Size(120, 21);
            this.txtPAPER_MR_RECEIVER.TabIndex = 2;
            this.txtPAPER_MR_RECEIVER.TabStop = false;
            // 
            // btnCancelReceive
            // 
            this.btnCancelReceive.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnCancelReceive.Location = new Point(128, 399);
            this.btnCancelReceive.Name = "btnCancelReceive";
            this.btnCancelReceive.Size = new Size(91, 23);
            this.btnCancelReceive.TabIndex = 5;
            this.btnCancelReceive.Text = "取消签收(&C)";
            this.btnCancelReceive.UseVisualStyleBackColor = true;
            this.btnCancelReceive.Visible = false;
            this.btnCancelReceive.Click += new EventHandler(this.btnCancelReceive_Click);
            // 
            // lablSE
            // 
            this.lablSE.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lablSE.AutoSize = true;
            this.lablSE.ForeColor = Color.Red;
            this.lablSE.Location = new Point(-2, 367);
            this.lablSE.Name = "lablSE";
            this.lablSE.Size = new Size(77, 12);
            this.lablSE.TabIndex = 1;
            this.lablSE.Text = "标记病案号：";
            this.lablSE.Visible = false;
            // 
            // txtINP_NO_ALIAS
            // 
            this.txtINP_NO_ALIAS.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.txtINP_NO_ALIAS.Location = new Point(79, 364);
            this.txtINP_NO_ALIAS.Name = "txtINP_NO_ALIAS";
            this.txtINP_NO_ALIAS.Size = new Size(120, 21);
            this.txtINP_NO_ALIAS.TabIndex = 7;
            this.txtINP_NO_ALIAS.Visible = false;
            // 
            // btnSign
            // 
            this.btnSign.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnSign.Location = new Point(33, 399);
            this.btnSign.Name = "btnSign";
            this.btnSign.Size = new Size(75, 23);
            this.btnSign.TabIndex = 5;
            this.btnSign.Text = "标记(&S)";
            this.btnSign.UseVisualStyleBackColor = true;
            this.btnSign.Visible = false;
            this.btnSign.Click += new EventHandler(this.btnSign_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(210, 303);
            this.label16.Name = "label16";
            this.label16.Size = new Size(89, 12);
            this.label16.TabIndex = 1;
            this.label16.Text = "二次签收时间：";
            this.label16.Visible = false;
            // 
            // txtMR_BACK_DATE_TIME1
            // 
            this.txtMR_BACK_DATE_TIME1.Location = new Point(300, 299);
            this.txtMR_BACK_DATE_TIME1.Name = "txtMR_BACK_DATE_TIME1";
            this.txtMR_BACK_DATE_TIME1.ReadOnly = true;
            this.txtMR_BACK_DATE_TIME1.Size = new Size(120, 21);
            this.txtMR_BACK_DATE_TIME1.TabIndex = 2;
            this.txtMR_BACK_DATE_TIME1.TabStop = false;
            this.txtMR_BACK_DATE_TIME1.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(3, 303);
            this.label17.Name = "label17";
            this.label17.Size = new Size(77, 12);
            this.label17.TabIndex = 1;
            this.label17.Text = "二次签收人：";
            this.label17.Visible = false;
            // 
            // txtMR_BACK_MAN1
            // 
            this.txtMR_BACK_MAN1.Location = new Point(79, 299);
            this.txtMR_BACK_MAN1.Name = "txtMR_BACK_MAN1";
            this.txtMR_BACK_MAN1.ReadOnly = true;
            this.txtMR_BACK_MAN1.Size = new Size(120, 21);
            this.txtMR_BACK_MAN1.TabIndex = 2;
            this.txtMR_BACK_MAN1.TabStop = false;
            this.txtMR_BACK_MAN1.Visible = false;
            // 
            // frmMrStatus
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(461, 444);
            this.Controls.Add(this.txtMR_BACK_MAN);
            this.Controls.Add(this.txtINP_NO_ALIAS);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtPAPER_MR_RECEIVER);
            this.Controls.Add(this.txtCATALOGER);
            this.Controls.Add(this.txtMR_BACK_MAN1);
            this.Controls.Add(this.txtGuiDang);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txtPAPER_MR_RECEIVE_DATE);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtCATALOG_DATE);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtMR_BACK_DATE_TIME1);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtMR_BACK_DATE_TIME);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txtMRQC);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtCatalog);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtPatId);
            this.Controls.Add(this.txtInpNo);
            this.Controls.Add(this.txtVisitId);
            this.Controls.Add(this.txtReceive);
            this.Controls.Add(this.lablSE);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtMR_NURSE_PART_STATUS);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtMR_DOCTOR_PART_STATUS);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnCancelReceive);
            this.Controls.Add(this.btnSign);
            this.Controls.Add(this.btnOpen);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMrStatus";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "病历状态查询";
            this.Load += new EventHandler(this.frmMrStatus_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into an empty string; for example ab'c becomes ab''c.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Runs a search from txtINP_NO and the checked radio button, then branches on the row
        /// count: several rows go through a selection dialog and a second query, one row is shown
        /// directly, and zero rows show a message.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Clears the detail boxes and m_strPatientId, so btnOpen_Click refuses to open
            // anything until this query finds a visit.
            txtMR_BACK_DATE_TIME.Text = "";
            txtCATALOG_DATE.Text = "";
            txtPAPER_MR_RECEIVE_DATE.Text = "";
            txtMR_BACK_MAN.Text = "";
            txtCATALOGER.Text = "";
            txtPAPER_MR_RECEIVER.Text = "";
            txtMR_BACK_MAN1.Text = "";
            txtMR_BACK_DATE_TIME1.Text = "";
            txtMR_DOCTOR_PART_STATUS.Text = "";
            txtMR_NURSE_PART_STATUS.Text = "";
            this.m_strPatientId = "";
            this.txtPatId.Text = "";
            this.txtVisitId.Text = "";
            this.txtName.Text = "";
            this.txtInpNo.Text = "";

            string strSQL = string.Empty;                   
            // Chooses one of four base queries. mInpLocation picks which table supplies the record
            // number, aliased inp_noa. When the CommonJudge setting is false, only visits with a
            // discharge time are kept. The trailing spaces let the " and ..." filters below be
            // appended.
            if (!this.mInpLocation)
            {
                if (!MRCatalogDAL.CommonJudge("20101129G001"))
                {
                    strSQL = "select b.*,a.name,a.inp_no as inp_noa from pat_master_index a,pat_visit b where a.patient_id=b.patient_id and b.discharge_date_time is not null  ";
                }
                else
                {
                    strSQL = "select b.*,a.name,a.inp_no as inp_noa from pat_master_index a,pat_visit b where a.patient_id=b.patient_id  ";
                }
            }
            else
            {
                if (!MRCatalogDAL.CommonJudge("20101129G001"))
                {
                    strSQL = "select b.*,a.name,b.inp_no as inp_noa from pat_master_index a,pat_visit b where a.patient_id=b.patient_id and b.discharge_date_time is not null  ";
                }
                else
                {
                    strSQL = "select b.*,a.name,b.inp_no as inp_noa from pat_master_index a,pat_visit b where a.patient_id=b.patient_id   ";
                }
            }
            // When GetRoleValue is true, visits are limited to the admission departments listed
            // for the current user in user_dept.
            if (mMRCatalogDAL.GetRoleValue())
                strSQL = strSQL +
                       " and b.dept_admission_to in (select user_dept from user_dept where user_id='"
                       + SqlText(EmrSysPubVar.getUserID()) + "') ";

            // The checked radio button decides which column the trimmed txtINP_NO text must equal
            // exactly. rbtnINP is checked by default, and rbtnId instead when blTwoBack is on.
            if (this.rbtnId.Checked)
                strSQL = strSQL + " and a.patient_id='" + SqlText(this.txtINP_NO.Text.Trim()) + "'";
            else if (this.rbtnName.Checked)
                strSQL = strSQL + " and a.name='" + SqlText(this.txtINP_NO.Text.Trim()) + "'";
            else if (this.rbtnINP.Checked)
            {
                // The record-number search uses the same table that supplied inp_noa, so the
                // searched number and the shown number agree.
                if (!mInpLocation)
                {
                    strSQL = strSQL + " and a.inp_no='" + SqlText(this.txtINP_NO.Text.Trim()) + "'";
                }
                else
                {
                    strSQL = strSQL + " and b.inp_no='" + SqlText(this.txtINP_NO.Text.Trim()) + "'";
                }
            }
            else if (rbtnNamePhonetic.Checked)
            {
                // Input is upper-cased before the comparison with name_phonetic, so typing zs is
                // sent as 'ZS'.
                strSQL = strSQL + " and a.name_phonetic='" + SqlText(this.txtINP_NO.Text.Trim().ToUpper()) + "'";
            }
          
            DataSet ds = new DataSet();
            ds = DALUse.Query(strSQL);

            // More than one matching visit: the user picks one in frmSelectPat, which receives the
            // record numbers of all matches.
            if (ds.Tables[0].Rows.Count > 1)
            {
                frmSelectPat pat = new frmSelectPat();
                pat.m_nFlag = 0;
                string strInpNo = "";
                foreach (DataRow objRow in ds.Tables[0].Rows)
                {
                    // Builds a quoted, comma-separated list; rows with inp_noa A1 and A2 give
                    // 'A1','A2', once the Substring below drops the final comma. This branch has
                    // at least two rows, so the list is never empty when Substring runs.
                    strInpNo = strInpNo + "'" + SqlText(objRow["inp_noa"].ToString()) + "',";
                }
                pat.m_strInInpNo = strInpNo.Substring(0, strInpNo.Length - 1);
                if (pat.ShowDialog() == DialogResult.OK)
                {
                    // The patient and visit picked in the dialog drive a second query pinned to
                    // that patient_id and visit_id. It keeps the same table choice, discharge
                    // filter and department filter as the first query.
                    this.m_strPatientId = pat.m_strpatientid;
                    this.txtVisitId.Text = pat.m_strvisitid;
                    if (!mInpLocation)
                    {
                        if (!MRCatalogDAL.CommonJudge("20101129G001"))
                        {
                            strSQL = "select b.*,a.name,a.inp_no as inp_noa from pat_master_index a,pat_visit b where a.patient_id=b.patient_id and b.discharge_date_time is not null and b.patient_id='" + SqlText(this.m_strPatientId) + "' and visit_id=" + this.txtVisitId.Text;
                        }
                        else
                        {
                            strSQL = "select b.*,a.name,a.inp_no as inp_noa from pat_master_index a,pat_visit b where a.patient_id=b.patient_id  and b.patient_id='" + SqlText(this.m_strPatientId) + "' and visit_id=" + this.txtVisitId.Text;
                        }
                    }
                    else
                    {
                        if (!MRCatalogDAL.CommonJudge("20101129G001"))
                        {
                            strSQL = "select b.*,a.name,b.inp_no as inp_noa from pat_master_index a,pat_visit b where a.patient_id=b.patient_id and b.discharge_date_time is not null and b.patient_id='" + SqlText(this.m_strPatientId) + "' and visit_id=" + this.txtVisitId.Text;
                        }
                        else
                        {
                            strSQL = "select b.*,a.name,b.inp_no as inp_noa from pat_master_index a,pat_visit b where a.patient_id=b.patient_id  and b.patient_id='" + SqlText(this.m_strPatientId) + "' and visit_id=" + this.txtVisitId.Text;
                        }
                    }
                    if (mMRCatalogDAL.GetRoleValue())
                    {
                        strSQL = strSQL + " and b.dept_admission_to in (select user_dept from user_dept where user_id='" + SqlText(EmrSysPubVar.getUserID()) + "')";
                    }

                    DataSet ds1 = new DataSet();
                    ds1 = DALUse.Query(strSQL);
                    // If the second query returns nothing, for example because the chosen visit
                    // falls outside the filters, the identity boxes stay empty and no message is
                    // shown.
                    if (ds1.Tables[0].Rows.Count > 0)
                    {
                        txtName.Text = ds1.Tables[0].Rows[0]["name"].ToString();
                        txtInpNo.Text = ds1.Tables[0].Rows[0]["inp_noa"].ToString();
                        txtPatId.Text = ds1.Tables[0].Rows[0]["patient_id"].ToString();

                        // Status codes map as 0 writing, 1 complete, 2 QC, 3 submitted. Any other
                        // doctor code also shows submitted, and a null leaves the box empty from
                        // the clearing step.
                        if (ds1.Tables[0].Rows[0]["MR_DOCTOR_PART_STATUS"] != System.DBNull.Value)
                        {
                            switch (ds1.Tables[0].Rows[0]["MR_DOCTOR_PART_STATUS"].ToString())
                            {
                                case "0":
                                    txtMR_DOCTOR_PART_STATUS.Text = "书写";
                                    break;
                                case "1":
                                    txtMR_DOCTOR_PART_STATUS.Text = "完成";
                                    break;
                                case "2":
                                    txtMR_DOCTOR_PART_STATUS.Text = "质控";
                                    break;
                                case "3":
                                    txtMR_DOCTOR_PART_STATUS.Text = "提交";
                                    break;
                                default:
                                    txtMR_DOCTOR_PART_STATUS.Text = "提交";
                                    break;
                            }
                        }
                        // Same mapping for the nursing part, except that an unknown code shows an
                        // empty box.
                        if (ds1.Tables[0].Rows[0]["MR_NURSE_PART_STATUS"] != System.DBNull.Value)
                        {
                            switch (ds1.Tables[0].Rows[0]["MR_NURSE_PART_STATUS"].ToString())
                            {
                                case "0":
                                    txtMR_NURSE_PART_STATUS.Text = "书写";
                                    break;
                                case "1":
                                    txtMR_NURSE_PART_STATUS.Text = "完成";
                                    break;
                                case "2":
                                    txtMR_NURSE_PART_STATUS.Text = "质控";
                                    break;
                                case "3":
                                    txtMR_NURSE_PART_STATUS.Text = "提交";
                                    break;
                                default:
                                    txtMR_NURSE_PART_STATUS.Text = "";
                                    break;
                            }
                        }

                        // A visit counts as signed in when the value is non-null and its text is
                        // non-empty, and the raw value text goes into the time box. The catalog
                        // and archive checks below follow the same rule.
                        if (ds1.Tables[0].Rows[0]["MR_BACK_DATE_TIME"] != System.DBNull.Value)
                        {
                            txtMR_BACK_DATE_TIME.Text = ds1.Tables[0].Rows[0]["MR_BACK_DATE_TIME"].ToString();
                            if (ds1.Tables[0].Rows[0]["MR_BACK_DATE_TIME"].ToString().Length > 0)
                                txtReceive.Text = "已签收";
                            else txtReceive.Text = "未签收";
                        }
                        else txtReceive.Text = "未签收";
                        if (ds1.Tables[0].Rows[0]["CATALOG_DATE"] != System.DBNull.Value)
                        {
                            txtCATALOG_DATE.Text = ds1.Tables[0].Rows[0]["CATALOG_DATE"].ToString();
                            if (ds1.Tables[0].Rows[0]["CATALOG_DATE"].ToString().Length > 0)
                                txtCatalog.Text = "已编目";
                            else txtCatalog.Text = "未编目";
                        }
                        else txtCatalog.Text = "未编目";
                        if (ds1.Tables[0].Rows[0]["PAPER_MR_RECEIVE_DATE"] != System.DBNull.Value)
                        {
                            txtPAPER_MR_RECEIVE_DATE.Text = ds1.Tables[0].Rows[0]["PAPER_MR_RECEIVE_DATE"].ToString();
                            if (ds1.Tables[0].Rows[0]["PAPER_MR_RECEIVE_DATE"].ToString().Length > 0)
                            {
                                txtGuiDang.Text = "已归档";
                            }
                            else
                            {
                                txtGuiDang.Text = "未归档";                                
                            }
                        }
                        else txtGuiDang.Text = "未归档";

                        // QC is shown as yes whenever DOCTOR_OF_CONTROL_QUALITY holds any
                        // non-empty text; the value itself is not displayed.
                        if (ds1.Tables[0].Rows[0]["DOCTOR_OF_CONTROL_QUALITY"] != System.DBNull.Value)
                        {
                            if (ds1.Tables[0].Rows[0]["DOCTOR_OF_CONTROL_QUALITY"].ToString().Length > 0)
                            {
                                txtMRQC.Text = "是";
                            }
                            else
                            {
                                txtMRQC.Text = "否";
                            }
                        }
                        else
                        {
                            txtMRQC.Text = "否";
                        }

                        // Person fields are written only when non-null; otherwise they keep the
                        // empty text set at the start.
                        if (ds1.Tables[0].Rows[0]["MR_BACK_MAN"] != System.DBNull.Value)
                        {
                            txtMR_BACK_MAN.Text = ds1.Tables[0].Rows[0]["MR_BACK_MAN"].ToString();
                        }
                        if (ds1.Tables[0].Rows[0]["CATALOGER"] != System.DBNull.Value)
                        {
                            txtCATALOGER.Text = ds1.Tables[0].Rows[0]["CATALOGER"].ToString();
                        }
                        if (ds1.Tables[0].Rows[0]["PAPER_MR_RECEIVER"] != System.DBNull.Value)
                        {
                            txtPAPER_MR_RECEIVER.Text = ds1.Tables[0].Rows[0]["PAPER_MR_RECEIVER"].ToString();
                        }
                        // The alias box is editable and btnSign_Click reads it. It is always
                        // overwritten, with empty text when null, since otherwise text left from
                        // an earlier visit could be written onto this one.
                        if (ds1.Tables[0].Rows[0]["INP_NO_ALIAS"] != System.DBNull.Value)
                        {
                            this.txtINP_NO_ALIAS.Text = ds1.Tables[0].Rows[0]["INP_NO_ALIAS"].ToString();
                        }
                        else
                        {
                            this.txtINP_NO_ALIAS.Text = "";
                        }

                        // The second sign-in columns are read only when blTwoBack was set on Load.
                        if (this.blTwoBack)
                        {
                            if (ds1.Tables[0].Rows[0]["MR_BACK_DATE_TIME1"] != System.DBNull.Value)
                            {
                                txtMR_BACK_DATE_TIME1.Text = ds1.Tables[0].Rows[0]["MR_BACK_DATE_TIME1"].ToString();
                            }
                            if (ds1.Tables[0].Rows[0]["MR_BACK_MAN1"] != System.DBNull.Value)
                            {
                                txtMR_BACK_MAN1.Text = ds1.Tables[0].Rows[0]["MR_BACK_MAN1"].ToString();
                            }
                        }
                    }
                }
                else
                {
                    // Closing the selection without OK loads nothing, and m_strPatientId stays
                    // empty.
                    MessageBox.Show("多次入院需选择住院次，请重新查询!");
                }
            }
            else if (ds.Tables[0].Rows.Count == 1)
            {
                // With exactly one match, the row is used directly, with no selection dialog and
                // no second query. The fields below are filled by the same rules as in the
                // multi-match branch.
                this.m_strPatientId = ds.Tables[0].Rows[0]["patient_id"].ToString();
                this.txtVisitId.Text = ds.Tables[0].Rows[0]["visit_id"].ToString();

                this.txtName.Text = ds.Tables[0].Rows[0]["name"].ToString();
                this.txtInpNo.Text = ds.Tables[0].Rows[0]["inp_noa"].ToString();
                this.txtPatId.Text = ds.Tables[0].Rows[0]["patient_id"].ToString();

                if (ds.Tables[0].Rows[0]["MR_DOCTOR_PART_STATUS"] != System.DBNull.Value)
                {
                    switch (ds.Tables[0].Rows[0]["MR_DOCTOR_PART_STATUS"].ToString())
                    {
                        case "0":
                            txtMR_DOCTOR_PART_STATUS.Text = "书写";
                            break;
                        case "1":
                            txtMR_DOCTOR_PART_STATUS.Text = "完成";
                            break;
                        case "2":
                            txtMR_DOCTOR_PART_STATUS.Text = "质控";
                            break;
                        case "3":
                            txtMR_DOCTOR_PART_STATUS.Text = "提交";
                            break;
                        default:
                            txtMR_DOCTOR_PART_STATUS.Text = "提交";
                            break;
                    }
                }
                if (ds.Tables[0].Rows[0]["MR_NURSE_PART_STATUS"] != System.DBNull.Value)
                {
                    switch (ds.Tables[0].Rows[0]["MR_NURSE_PART_STATUS"].ToString())
                    {
                        case "0":
                            txtMR_NURSE_PART_STATUS.Text = "书写";
                            break;
                        case "1":
                            txtMR_NURSE_PART_STATUS.Text = "完成";
                            break;
                        case "2":
                            txtMR_NURSE_PART_STATUS.Text = "质控";
                            break;
                        case "3":
                            txtMR_NURSE_PART_STATUS.Text = "提交";
                            break;
                        default:
                            txtMR_NURSE_PART_STATUS.Text = "";
                            break;
                    }
                }

                if (ds.Tables[0].Rows[0]["MR_BACK_DATE_TIME"] != System.DBNull.Value)
                {
                    this.txtMR_BACK_DATE_TIME.Text = ds.Tables[0].Rows[0]["MR_BACK_DATE_TIME"].ToString();
                    if (ds.Tables[0].Rows[0]["MR_BACK_DATE_TIME"].ToString().Length > 0)
                        txtReceive.Text = "已签收";
                    else txtReceive.Text = "未签收";
                }
                else txtReceive.Text = "未签收";
                if (ds.Tables[0].Rows[0]["CATALOG_DATE"] != System.DBNull.Value)
                {
                    this.txtCATALOG_DATE.Text = ds.Tables[0].Rows[0]["CATALOG_DATE"].ToString();
                    if (ds.Tables[0].Rows[0]["CATALOG_DATE"].ToString().Length > 0)
                        txtCatalog.Text = "已编目";
                    else txtCatalog.Text = "未编目";
                }
                else txtCatalog.Text = "未编目";
                if (ds.Tables[0].Rows[0]["PAPER_MR_RECEIVE_DATE"] != System.DBNull.Value)
                {
                    this.txtPAPER_MR_RECEIVE_DATE.Text = ds.Tables[0].Rows[0]["PAPER_MR_RECEIVE_DATE"].ToString();
                    if (ds.Tables[0].Rows[0]["PAPER_MR_RECEIVE_DATE"].ToString().Length > 0)
                        txtGuiDang.Text = "已归档";
                    else txtGuiDang.Text = "未归档";
                }
                else txtGuiDang.Text = "未归档";

                if (ds.Tables[0].Rows[0]["DOCTOR_OF_CONTROL_QUALITY"] != System.DBNull.Value)
                {
                    if (ds.Tables[0].Rows[0]["DOCTOR_OF_CONTROL_QUALITY"].ToString().Length > 0)
                        txtMRQC.Text = "是";
                    else txtMRQC.Text = "否";
                }
                else txtMRQC.Text = "否";

                if (ds.Tables[0].Rows[0]["MR_BACK_MAN"] != System.DBNull.Value)
                    txtMR_BACK_MAN.Text = ds.Tables[0].Rows[0]["MR_BACK_MAN"].ToString();

                if (ds.Tables[0].Rows[0]["CATALOGER"] != System.DBNull.Value)
                    txtCATALOGER.Text = ds.Tables[0].Rows[0]["CATALOGER"].ToString();

                if (ds.Tables[0].Rows[0]["PAPER_MR_RECEIVER"] != System.DBNull.Value)
                    txtPAPER_MR_RECEIVER.Text = ds.Tables[0].Rows[0]["PAPER_MR_RECEIVER"].ToString();

                if (ds.Tables[0].Rows[0]["INP_NO_ALIAS"] != System.DBNull.Value)
                    this.txtINP_NO_ALIAS.Text = ds.Tables[0].Rows[0]["INP_NO_ALIAS"].ToString();
                else
                    this.txtINP_NO_ALIAS.Text = "";

                if (this.blTwoBack)
                {
                    if (ds.Tables[0].Rows[0]["MR_BACK_DATE_TIME1"] != System.DBNull.Value)
                    {
                        txtMR_BACK_DATE_TIME1.Text = ds.Tables[0].Rows[0]["MR_BACK_DATE_TIME1"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["MR_BACK_MAN1"] != System.DBNull.Value)
                        txtMR_BACK_MAN1.Text = ds.Tables[0].Rows[0]["MR_BACK_MAN1"].ToString();
                }
            }
            else
            {
                // Zero rows: only a message is shown, and the identity fields stay cleared.
                MessageBox.Show("未查出该患者，请重新确认查询！");
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // m_strPatientId is non-empty only after a query has found a visit, so this check
            // confirms that a visit is loaded. Convert.ToInt32 then parses the visit number shown
            // in txtVisitId.
            if (m_strPatientId.Trim().Length > 0)
            {
                frmCatalogEMRView frmView = new frmCatalogEMRView();
                frmView.setPatientInfo(this.m_strPatientId, Convert.ToInt32(this.txtVisitId.Text), this.txtName.Text);
                frmView.ShowDialog();
                // The viewer is disposed explicitly because a form shown with ShowDialog is not
                // disposed when it closes. This form closes after the viewer does.
                frmView.Dispose();
                this.Close();
            }
            else
            {
                MessageBox.Show("未查询出该病历,请重新确认查询！");
            }
        }

        private void txtINP_NO_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the search box runs the same query as the Query button.
            if (e.KeyCode == Keys.Return) btnQuery_Click(sender, e);
        }

        /// <summary>
        /// Returns true when the setting row has any non-blank value; a missing row or a blank
        /// value gives false. The result picks the logging path in btnCancelReceive_Click.
        /// </summary>
        private bool IsCancelLog()
        {
            bool IsCancel = false;
            string strSql = "";

            strSql = "select settingvalue from goal_setting_table where settingid='20100915G001'  ";
            object o = DALUse.GetSingle(strSql);
            if (o != null && o.ToString().Trim() != "")
            {
                IsCancel = true;
            }
            return IsCancel;
        }

        /// <summary>
        /// Cancels the sign-in of the loaded visit. One path simply nulls the fields; the logging
        /// path records the old values and moves committed online rows back in a single
        /// transaction.
        /// </summary>
        private void btnCancelReceive_Click(object sender, EventArgs e)
        {
            // With no visit found its SQL would lack the visit number.
            if (this.txtPatId.Text.Length < 1 || this.txtVisitId.Text.Length < 1)
            {
                MessageBox.Show("未查询出该病历,请重新确认查询！");
                return;
            }
            string strSql = "";
            // Without the logging setting, confirmation only nulls the sign-in person and time.
            // Nothing is logged, no status changes, and a zero row count shows no message.
            if (!IsCancelLog())
            {
                if (MessageBox.Show("确实要取消该患者的病历签收？", "提示：", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    strSql = "";
                    strSql = "update pat_visit set mr_back_man=null,mr_back_date_time=null where patient_id='" + SqlText(this.txtPatId.Text) + "' and visit_id=" + this.txtVisitId.Text;
                    if (DALUse.ExecuteSql(strSql) > 0)
                    {
                        MessageBox.Show("取消成功！");
                    }
                }
            }
            else
            {
                // With logging, the visit must already be signed in and discharged; otherwise the
                // not-yet-signed message is shown. The row read here holds the values the log
                // insert copies, so it must run before the update clears them.
                strSql = "select PATIENT_ID,VISIT_ID,MR_BACK_DATE_TIME,  ";
                strSql += "MR_BACK_MAN,PAPER_MR_RETURNER, CATALOG_DATE,CATALOGER,PAPER_MR_RECEIVER,PAPER_MR_RECEIVE_DATE FROM PAT_VISIT"
                          + " WHERE PATIENT_ID='" + SqlText(this.txtPatId.Text) + "' and VISIT_ID=" + this.txtVisitId.Text
                          + "  and MR_BACK_DATE_TIME is not null and discharge_date_time is not null";

                DataSet ds = new DataSet();
                ds = DALUse.Query(strSql);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (MessageBox.Show("确实要取消该患者的病历签收？", "提示：", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        // Operator and server time of the cancel; the time is formatted as
                        // yyyy-MM-dd HH:mm:ss before being passed to ToDate.
                        string strOperator = EmrSysPubVar.getOperator().Trim();
                        string strNow = EmrSysPubFunction.getServerNow().ToString("yyyy-MM-dd HH:mm:ss");

                        // Four statements run as one transaction through ExecuteSqlTran, in array
                        // order: update the visit, write the log row, copy the committed online
                        // rows back, delete the committed copies. The copy must come before the
                        // delete, or the rows would be gone before they were copied.
                        string[] strSQLArr = new string[4];			            
                        string strUpdate = "";
                        string strInsert = "";
                        strUpdate = "update pat_visit set mr_back_man=null,mr_back_date_time=null, ";
                        // Both part statuses are set back to 2, which the query screen shows as
                        // QC.
                        strUpdate = strUpdate + "MR_DOCTOR_PART_STATUS=2,MR_NURSE_PART_STATUS=2,PAPER_MR_RETURNER=null ";
                        strUpdate = strUpdate + " WHERE PATIENT_ID='" + SqlText(this.txtPatId.Text) + "' AND VISIT_ID=" + this.txtVisitId.Text + "";
                        strSQLArr[0] = strUpdate;

                        DataRow dr = ds.Tables[0].Rows[0];
                        string PATIENT_ID = dr["PATIENT_ID"].ToString().Trim();
                        // Visit id as read back from the selected row, parsed with int.Parse for
                        // the statements below.
                        int VISIT_ID = int.Parse(dr["VISIT_ID"].ToString().Trim());
                        string MR_BACK_DATE_TIME = dr["MR_BACK_DATE_TIME"].ToString().Trim();
                        string MR_BACK_MAN = dr["MR_BACK_MAN"].ToString().Trim();
                        string PAPER_MR_RETURNER = dr["PAPER_MR_RETURNER"].ToString().Trim();
                        string CATALOG_DATE = dr["CATALOG_DATE"].ToString().Trim();
                        string CATALOGER = dr["CATALOGER"].ToString().Trim();
                        string PAPER_MR_RECEIVER = dr["PAPER_MR_RECEIVER"].ToString().Trim();
                        string PAPER_MR_RECEIVE_DATE = dr["PAPER_MR_RECEIVE_DATE"].ToString().Trim();
                        // MR_CANCEL_LOG is inserted without a column list, so the 11 values must
                        // follow the table's column order: patient, visit, cancel time, operator,
                        // old sign-in time and person, returner, catalog time and person, archive
                        // person and archive time. Empty date strings are still passed to ToDate.
                        strInsert = "insert into MR_CANCEL_LOG ";
                        strInsert = strInsert + "VALUES('" + SqlText(PATIENT_ID) + "'," + VISIT_ID + "," + ELBEREX.EmrSysDAL.DBCustomFunctionUse.ToDate(strNow, false, false) + ",";
                        strInsert = strInsert + "'" + SqlText(strOperator) + "'," + ELBEREX.EmrSysDAL.DBCustomFunctionUse.ToDate(MR_BACK_DATE_TIME, false, false) + ",'" + SqlText(MR_BACK_MAN) + "',";
                        strInsert = strInsert + "'" + SqlText(PAPER_MR_RETURNER) + "'," + ELBEREX.EmrSysDAL.DBCustomFunctionUse.ToDate(CATALOG_DATE, false, false) + ",'" + SqlText(CATALOGER) + "',";
                        strInsert = strInsert + "'" + SqlText(PAPER_MR_RECEIVER) + "'," + ELBEREX.EmrSysDAL.DBCustomFunctionUse.ToDate(PAPER_MR_RECEIVE_DATE, false, false) + ")";
                        strSQLArr[1] = strInsert;			
			
                        string ssqlOnline = "";            
                        // Copies every MR_ON_LINE_COMMIT row of this visit into MR_ON_LINE with
                        // SELECT *, so the two tables need the same column order.
                        ssqlOnline = "INSERT INTO MR_ON_LINE SELECT * FROM MR_ON_LINE_COMMIT ";
                        ssqlOnline = ssqlOnline + "  WHERE PATIENT_ID='" + SqlText(PATIENT_ID) + "' ";
                        ssqlOnline = ssqlOnline + "  AND VISIT_ID=" + VISIT_ID + "";
                        strSQLArr[2] = ssqlOnline;

                        string strDelete = "delete from MR_ON_LINE_COMMIT WHERE PATIENT_ID='" + SqlText(PATIENT_ID) + "'  AND VISIT_ID=" + VISIT_ID + " ";
                        strSQLArr[3] = strDelete;

                        // The boolean from ExecuteSqlTran picks the success or failure message.
                        if (DALUse.ExecuteSqlTran(strSQLArr))
                        {
                            MessageBox.Show("取消成功！");
                        }
                        else
                        {
                            MessageBox.Show("取消失败！");
                        }
                    }
                }
                else
                {
                    MessageBox.Show("该病人还未签收!");
                }
            }           
        }

        /// <summary>
        /// Reads the setting that decides where the record number comes from, then three
        /// goal_setting_table values that reveal the cancel button, the alias controls and the
        /// second sign-in rows.
        /// </summary>
        private void frmMrStatus_Load(object sender, EventArgs e)
        {
            mInpLocation = MRCatalogDAL.GetInpLocation();
            string strSql = "select settingvalue from goal_setting_table where settingid='20100316W001' and settingmodule='MRCATALOG'";
            int nValue = 0;
            object o = ELBEREX.EmrSysDAL.DALUse.GetSingle(strSql);
            // Convert.ToInt32 on the setting text throws FormatException for non-numeric text. A
            // missing row leaves 0, and the cancel button stays hidden.
            if (o != null) nValue = Convert.ToInt32(o.ToString());
            if (nValue > 0)
                this.btnCancelReceive.Visible = true;

            string strSql1 = "select settingvalue from goal_setting_table where settingid='20100506W001' and settingmodule='MRCATALOG'";
            int nValue1 = 0;
            object o1 = ELBEREX.EmrSysDAL.DALUse.GetSingle(strSql1);
            if (o1 != null) nValue1 = Convert.ToInt32(o1.ToString());
            // A positive second setting shows the alias label, the alias box and the Sign button
            // together.
            if (nValue1 > 0)
            {
                this.lablSE.Visible = true;
                this.txtINP_NO_ALIAS.Visible = true;
                this.btnSign.Visible = true;
            }

            string strSql2 = "select settingvalue from goal_setting_table where settingid='20100709W001' and settingmodule='MRCATALOGWS'";
            object o2 = ELBEREX.EmrSysDAL.DALUse.GetSingle(strSql2);
            if (o2 != null)
            {
                // Two-step sign-in is turned on only when this setting equals exactly 1.
                if (Convert.ToInt32(o2).Equals(1))
                {
                    this.blTwoBack = true;
                }
            }
            // At the designer positions, 330 minus 299 gives 31 pixels. The second sign-in
            // controls sit at Top 299, the slot the catalog row vacates when it moves down.
            if (this.blTwoBack)
            {
                // One row more: the rows anchored to the bottom move down below the second sign-in row.
                this.Height += this.txtPAPER_MR_RECEIVE_DATE.Top - this.txtCATALOG_DATE.Top;
                this.label16.Visible = true;
                this.label17.Visible = true;
                txtMR_BACK_MAN1.Visible = true;
                txtMR_BACK_DATE_TIME1.Visible = true;
                // With two-step sign-in, the default search mode becomes patient ID instead of
                // record number.
                this.rbtnId.Checked = true;
            }
        }

        /// <summary>
        /// Writes the alias to pat_visit for the loaded visit. An empty alias is refused with a
        /// message; with no visit loaded nothing happens and no message is shown.
        /// </summary>
        private void btnSign_Click(object sender, EventArgs e)
        {
            if (this.txtINP_NO_ALIAS.Text.Length < 1)
            {
                MessageBox.Show("标记病案号不能为空！");
                return;
            }
            else if (this.txtPatId.Text.Length > 0 && this.txtVisitId.Text.Length > 0)
            {
                if (this.txtINP_NO_ALIAS.Text.Length > 0)
                {
                    string strSql = "";
                    strSql = "update pat_visit set INP_NO_ALIAS='" + SqlText(this.txtINP_NO_ALIAS.Text) + "' where patient_id='" + SqlText(this.txtPatId.Text) + "' and visit_id=" + this.txtVisitId.Text;
                    // A success message appears only when a row was updated; the query results are
                    // not refreshed.
                    if (DALUse.ExecuteSql(strSql) > 0)
                    {
                        MessageBox.Show("标记成功！");
                    }
                }
            }
        }
    }
}
