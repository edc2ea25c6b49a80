namespace ELBEREX.MRCATALOGWS
{
    partial class frmMrCatalogWS
    {
        // `components` is declared in frmMrCatalogWS.cs; dgvPatientList, its declared columns, saveFileDialog1 and the
        // quality-control/operation-date boxes are declared in frmMrCatalogWS.PickersAndShortcuts.cs. They are created here, not declared.

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.文件FToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.刷新列表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.患者定位ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.过滤数据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.随机抽查ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.归档病人信息写回HISToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.电子病案室ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.借阅审批ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.病案归还ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.借阅登记本ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.病案状态查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.病案状态组合查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.病案组合状态查询ZToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.病案催交ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.病案复印登记ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.电子病历打包ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.统计BToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.疾病谱统计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.手术谱统计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.出院病志ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.归档工作量统计AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.未归档病历统计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.科室为按时返回病历统计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.科室出院超时未送交病案统计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.日出院明细表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.编码员工作统计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.质量评估标准模板输出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.病房日报表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.病人动态记录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemTiChu = new System.Windows.Forms.ToolStripMenuItem();
            this.zhikongToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.编码维护MToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.疾病编码AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改临时疾病编码CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.增加临时手术编码BToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.手术编码维护OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.临床诊断与ICD10对照维护ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查阅全院病历toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton病历浏览 = new System.Windows.Forms.ToolStripButton();
            this.toolButton刷新列表 = new System.Windows.Forms.ToolStripButton();
            this.toolButton患者查找 = new System.Windows.Forms.ToolStripButton();
            this.toolButton首次签收 = new System.Windows.Forms.ToolStripButton();
            this.toolButton再次签收 = new System.Windows.Forms.ToolStripButton();
            this.toolButton取消签收日志 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolButton病历群签 = new System.Windows.Forms.ToolStripButton();
            this.toolButton群签 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolButton批量归档 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolButton未编码查询 = new System.Windows.Forms.ToolStripButton();
            this.toolButton编目工作量 = new System.Windows.Forms.ToolStripButton();
            this.tsbFindPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbNoReceivePrint = new System.Windows.Forms.ToolStripButton();
            this.tsbMrCopySearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolButton病案借阅 = new System.Windows.Forms.ToolStripButton();
            this.toolButton病案归还 = new System.Windows.Forms.ToolStripButton();
            this.toolButton借阅登记本 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolButton出院登记本 = new System.Windows.Forms.ToolStripButton();
            this.toolButton疾病谱 = new System.Windows.Forms.ToolStripButton();
            this.toolButton手术谱 = new System.Windows.Forms.ToolStripButton();
            this.toolButton归档工作量 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.tabCtrlEmr = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDischargeFrom = new System.Windows.Forms.TextBox();
            this.btnDischargeFrom = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbMRStatus = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnPrintOut = new System.Windows.Forms.Button();
            this.btnExportXML = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbMrStatusDoctor = new System.Windows.Forms.ComboBox();
            this.lblNurseStatus = new System.Windows.Forms.Label();
            this.cmbMrStatusNurse = new System.Windows.Forms.ComboBox();
            this.lblTotal1 = new System.Windows.Forms.Label();
            this.dgvPatientList = new ELBEREX.EmrSysUserCtl.CCEMRDataGridView();
            this.ReceiveCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.DEPT_CODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PATIENT_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.INP_NO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SEX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DATE_OF_BIRTH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AGE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VISIT_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.doctorstatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nursestatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ADMISSION_DATE_TIME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DISCHARGE_DATE_TIME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InHospitalDays = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DischargeDays = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PAPER_MR_RECEIVE_DATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DIAGNOSIS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MR_BACK_MAN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CATALOGER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PAPER_MR_RECEIVER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.txtINPNO = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtNAME_PHONETIC = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPATIENT_ID = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.chkMan = new System.Windows.Forms.CheckBox();
            this.chkWoman = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtAge1 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtAge2 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.mTxtDischarge1 = new System.Windows.Forms.MaskedTextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.mTxtDischarge2 = new System.Windows.Forms.MaskedTextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.mTxtBirth1 = new System.Windows.Forms.MaskedTextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.mTxtBirth2 = new System.Windows.Forms.MaskedTextBox();
            this.button5 = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.txtDept = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.txtDiagnose = new System.Windows.Forms.TextBox();
            this.chkFirstDiag = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtBLDiagnose = new System.Windows.Forms.TextBox();
            this.btnDiagnose = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.txtdiagnosisdesc = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtOper = new System.Windows.Forms.TextBox();
            this.btnOper = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.txtReceiveDate1 = new System.Windows.Forms.MaskedTextBox();
            this.btnReceiveDate1 = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.txtReceiveDate2 = new System.Windows.Forms.MaskedTextBox();
            this.btnReceiveDate2 = new System.Windows.Forms.Button();
            this.lblTotal3 = new System.Windows.Forms.Label();
            this.btnsearch3 = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnExcel = new System.Windows.Forms.Button();
            this.dgvCatalogedPatient = new ELBEREX.EmrSysUserCtl.CCEMRDataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PATIENT_ID_CATALOGED = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.INP_NO_CATALOGED = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VISIT_ID_CATALOGED = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NAME_CATALOGED = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SEX_CATALOGED = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AGE_CATALOGED = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.charge_type2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DIAGNOSIS_DESC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TREAT_RESULT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PAPER_MR_RECEIVE_DATE_CATALOGED = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CATALOGER_CATALOGED = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIS_COPY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lblTotal2 = new System.Windows.Forms.Label();
            this.dgvDischarge = new System.Windows.Forms.DataGridView();
            this.PATIENT_ID姓名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.INP_NO姓名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NAME姓名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.住院次 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.入院日期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.科室 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID号姓名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.姓名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label24 = new System.Windows.Forms.Label();
            this.dtpBackStart = new System.Windows.Forms.DateTimePicker();
            this.label25 = new System.Windows.Forms.Label();
            this.dtpBackEnd = new System.Windows.Forms.DateTimePicker();
            this.btnBackQuery = new System.Windows.Forms.Button();
            this.lblCount = new System.Windows.Forms.Label();
            this.dgvCallBackList = new ELBEREX.EmrSysUserCtl.CCEMRDataGridView();
            this.PATIENT_IDBack = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.INP_NOBack = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VISIT_IDBack = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NAMEBack = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DEPT_CODEBack = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.doctorstatusBack = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nursestatusBack = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ADMISSION_DATE_TIMEBack = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DISCHARGE_DATE_TIMEBack = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InHospitalDaysBack = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DischargeDaysBack = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DIAGNOSISBack = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label26 = new System.Windows.Forms.Label();
            this.txtINPNOA = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtPATIENT_IDA = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtNameA = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.chkManA = new System.Windows.Forms.CheckBox();
            this.chkWomanA = new System.Windows.Forms.CheckBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtAge1A = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtAge2A = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtMARITAL_STATUS = new System.Windows.Forms.TextBox();
            this.comMARITAL_STATUS = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtOCCUPATION = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtBIRTH_PLACE = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txtNATION = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txtCITIZENSHIP = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtID_NO = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txtSERVICE_AGENCY = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.txtPHONE_NUMBER_BUSINESS = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.txtZIP_CODE = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtMAILING_ADDRESS = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txtMail_ZIP_CODE = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.txtNEXT_OF_KIN = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.txtRELATIONSHIP = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.txtNEXT_OF_KIN_ADDR = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.txtNEXT_OF_KIN_PHONE = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.mtADMISSION_DATE_TIMEB = new System.Windows.Forms.MaskedTextBox();
            this.button23 = new System.Windows.Forms.Button();
            this.label49 = new System.Windows.Forms.Label();
            this.mtADMISSION_DATE_TIMEE = new System.Windows.Forms.MaskedTextBox();
            this.button24 = new System.Windows.Forms.Button();
            this.label50 = new System.Windows.Forms.Label();
            this.mTxtDischarge1A = new System.Windows.Forms.MaskedTextBox();
            this.button16 = new System.Windows.Forms.Button();
            this.label51 = new System.Windows.Forms.Label();
            this.mTxtDischarge2A = new System.Windows.Forms.MaskedTextBox();
            this.button15 = new System.Windows.Forms.Button();
            this.label52 = new System.Windows.Forms.Label();
            this.txtDEPT_ADMISSION_TO = new System.Windows.Forms.TextBox();
            this.button20 = new System.Windows.Forms.Button();
            this.label53 = new System.Windows.Forms.Label();
            this.mtDiagnoseTimeB = new System.Windows.Forms.MaskedTextBox();
            this.button26 = new System.Windows.Forms.Button();
            this.label54 = new System.Windows.Forms.Label();
            this.mtDiagnoseTimeE = new System.Windows.Forms.MaskedTextBox();
            this.button27 = new System.Windows.Forms.Button();
            this.label55 = new System.Windows.Forms.Label();
            this.mTxtBirth1A = new System.Windows.Forms.MaskedTextBox();
            this.button14 = new System.Windows.Forms.Button();
            this.label56 = new System.Windows.Forms.Label();
            this.mTxtBirth2A = new System.Windows.Forms.MaskedTextBox();
            this.button12 = new System.Windows.Forms.Button();
            this.label57 = new System.Windows.Forms.Label();
            this.txtDeptA = new System.Windows.Forms.TextBox();
            this.button19 = new System.Windows.Forms.Button();
            this.label58 = new System.Windows.Forms.Label();
            this.txtReceiveDate1A = new System.Windows.Forms.MaskedTextBox();
            this.button13 = new System.Windows.Forms.Button();
            this.label59 = new System.Windows.Forms.Label();
            this.txtReceiveDate2A = new System.Windows.Forms.MaskedTextBox();
            this.button11 = new System.Windows.Forms.Button();
            this.label60 = new System.Windows.Forms.Label();
            this.txtdept_transfer = new System.Windows.Forms.TextBox();
            this.button25 = new System.Windows.Forms.Button();
            this.label61 = new System.Windows.Forms.Label();
            this.txtPAT_ADM_CONDITION = new System.Windows.Forms.TextBox();
            this.comPAT_ADM_CONDITION = new System.Windows.Forms.ComboBox();
            this.label62 = new System.Windows.Forms.Label();
            this.txtInhospitaldays = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.txtBLOOD_TYPE = new System.Windows.Forms.TextBox();
            this.comBLOOD_TYPE = new System.Windows.Forms.ComboBox();
            this.label64 = new System.Windows.Forms.Label();
            this.txtMedical_pay_way = new System.Windows.Forms.TextBox();
            this.comMedical_pay_way = new System.Windows.Forms.ComboBox();
            this.label65 = new System.Windows.Forms.Label();
            this.txtISCP = new System.Windows.Forms.TextBox();
            this.comISCP = new System.Windows.Forms.ComboBox();
            this.label66 = new System.Windows.Forms.Label();
            this.txtEMER_TREAT_TIMES = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.txtESC_EMER_TIMES = new System.Windows.Forms.TextBox();
            this.label68 = new System.Windows.Forms.Label();
            this.txtALERGY_DRUGS = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.txtHBSAG_INDICATOR = new System.Windows.Forms.TextBox();
            this.comHBSAG_INDICATOR = new System.Windows.Forms.ComboBox();
            this.label70 = new System.Windows.Forms.Label();
            this.txtHCV_AB_INDICATOR = new System.Windows.Forms.TextBox();
            this.comHCV_AB_INDICATOR = new System.Windows.Forms.ComboBox();
            this.label71 = new System.Windows.Forms.Label();
            this.txtHIV_AB_INDICATOR = new System.Windows.Forms.TextBox();
            this.comHIV_AB_INDICATOR = new System.Windows.Forms.ComboBox();
            this.label72 = new System.Windows.Forms.Label();
            this.txtOperA = new System.Windows.Forms.TextBox();
            this.button17 = new System.Windows.Forms.Button();
            this.label73 = new System.Windows.Forms.Label();
            this.txtDiagnoseA = new System.Windows.Forms.TextBox();
            this.button18 = new System.Windows.Forms.Button();
            this.label74 = new System.Windows.Forms.Label();
            this.comDiagnoseAResult = new System.Windows.Forms.ComboBox();
            this.chkFirstDiagA = new System.Windows.Forms.CheckBox();
            this.label75 = new System.Windows.Forms.Label();
            this.txtBLDiagnoseA = new System.Windows.Forms.TextBox();
            this.button10 = new System.Windows.Forms.Button();
            this.label76 = new System.Windows.Forms.Label();
            this.txtdiagnosisdescA = new System.Windows.Forms.TextBox();
            this.label77 = new System.Windows.Forms.Label();
            this.txtDiagnosisJ = new System.Windows.Forms.TextBox();
            this.button22 = new System.Windows.Forms.Button();
            this.label78 = new System.Windows.Forms.Label();
            this.txtDiagnosisR = new System.Windows.Forms.TextBox();
            this.button21 = new System.Windows.Forms.Button();
            this.label79 = new System.Windows.Forms.Label();
            this.txtDiagnosisY = new System.Windows.Forms.TextBox();
            this.button29 = new System.Windows.Forms.Button();
            this.label80 = new System.Windows.Forms.Label();
            this.txtDiagnosisZ = new System.Windows.Forms.TextBox();
            this.button30 = new System.Windows.Forms.Button();
            this.label81 = new System.Windows.Forms.Label();
            this.txtDIAG_COMPARE_GROUP1 = new System.Windows.Forms.TextBox();
            this.comDIAG_COMPARE_GROUP1 = new System.Windows.Forms.ComboBox();
            this.label82 = new System.Windows.Forms.Label();
            this.txtDIAG_COMPARE_GROUP2 = new System.Windows.Forms.TextBox();
            this.comDIAG_COMPARE_GROUP2 = new System.Windows.Forms.ComboBox();
            this.label84 = new System.Windows.Forms.Label();
            this.txtDIAG_COMPARE_GROUP3 = new System.Windows.Forms.TextBox();
            this.comDIAG_COMPARE_GROUP3 = new System.Windows.Forms.ComboBox();
            this.label85 = new System.Windows.Forms.Label();
            this.txtDIAG_COMPARE_GROUP5 = new System.Windows.Forms.TextBox();
            this.comDIAG_COMPARE_GROUP5 = new System.Windows.Forms.ComboBox();
            this.label86 = new System.Windows.Forms.Label();
            this.txtDIAG_COMPARE_GROUP6 = new System.Windows.Forms.TextBox();
            this.comDIAG_COMPARE_GROUP6 = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtPARTURITION_BLOODB = new System.Windows.Forms.TextBox();
            this.label93 = new System.Windows.Forms.Label();
            this.txtPARTURITION_BLOODE = new System.Windows.Forms.TextBox();
            this.label83 = new System.Windows.Forms.Label();
            this.txtNAME_PHONETICA = new System.Windows.Forms.TextBox();
            this.comdischarge_disposition = new System.Windows.Forms.ComboBox();
            this.button31 = new System.Windows.Forms.Button();
            this.label87 = new System.Windows.Forms.Label();
            this.txtDIRECTOR = new System.Windows.Forms.TextBox();
            this.label88 = new System.Windows.Forms.Label();
            this.txtCHIEF_DOCTOR = new System.Windows.Forms.TextBox();
            this.label89 = new System.Windows.Forms.Label();
            this.txtATTENDING_DOCTOR = new System.Windows.Forms.TextBox();
            this.label90 = new System.Windows.Forms.Label();
            this.txtDOCTOR_IN_CHARGE = new System.Windows.Forms.TextBox();
            this.label91 = new System.Windows.Forms.Label();
            this.txtADVANCED_STUDIES_DOCTOR = new System.Windows.Forms.TextBox();
            this.label92 = new System.Windows.Forms.Label();
            this.txtPRACTICE_DOCTOR_OF_GRADUATE = new System.Windows.Forms.TextBox();
            this.label94 = new System.Windows.Forms.Label();
            this.txtPRACTICE_DOCTOR = new System.Windows.Forms.TextBox();
            this.label95 = new System.Windows.Forms.Label();
            this.txtCATALOGER = new System.Windows.Forms.TextBox();
            this.button9 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label96 = new System.Windows.Forms.Label();
            this.txtMR_QUALITY = new System.Windows.Forms.TextBox();
            this.comMR_QUALITY = new System.Windows.Forms.ComboBox();
            this.label97 = new System.Windows.Forms.Label();
            this.txtDOCTOR_OF_CONTROL_QUALITY = new System.Windows.Forms.TextBox();
            this.label98 = new System.Windows.Forms.Label();
            this.txtNURSE_OF_CONTROL_QUALITY = new System.Windows.Forms.TextBox();
            this.label99 = new System.Windows.Forms.Label();
            this.txtDATE_OF_CONTROL_QUALITYB = new System.Windows.Forms.TextBox();
            this.label100 = new System.Windows.Forms.Label();
            this.txtDATE_OF_CONTROL_QUALITYE = new System.Windows.Forms.TextBox();
            this.label101 = new System.Windows.Forms.Label();
            this.txtOPERATOR = new System.Windows.Forms.TextBox();
            this.label102 = new System.Windows.Forms.Label();
            this.txtANESTHESIA_DOCTOR = new System.Windows.Forms.TextBox();
            this.label103 = new System.Windows.Forms.Label();
            this.txtOPERATING_DATEB = new System.Windows.Forms.TextBox();
            this.label104 = new System.Windows.Forms.Label();
            this.txtOPERATING_DATEE = new System.Windows.Forms.TextBox();
            this.dgvCatalogedPatientA = new ELBEREX.EmrSysUserCtl.CCEMRDataGridView();
            this.PATIENT_ID_CATALOGEDA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.INP_NO_CATALOGEDA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VISIT_ID_CATALOGEDA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NAME_CATALOGEDA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SEX_CATALOGEDA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AGE_CATALOGEDA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DEPT_NAME_CATALOGEDA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ADMISSION_DATE_TIME_CATALOGEDA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DISCHARGE_DATE_TIME_CATALOGEDA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DIAGNOSIS_DESC_CATALOGEDA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TREAT_RESULT_CATALOGEDA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PAPER_MR_RECEIVE_DATE_CATALOGEDA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctmSetCopy = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.设置复印ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.取消复印ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabCtrlEmr.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.ctmSetCopy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPatientList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCatalogedPatient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDischarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCallBackList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCatalogedPatientA)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件FToolStripMenuItem,
            this.电子病案室ToolStripMenuItem,
            this.统计BToolStripMenuItem,
            this.ToolStripMenuItemTiChu,
            this.zhikongToolStripMenuItem,
            this.编码维护MToolStripMenuItem,
            this.帮助HToolStripMenuItem,
            this.查阅全院病历toolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1008, 25);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 文件FToolStripMenuItem
            // 
            this.文件FToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.刷新列表ToolStripMenuItem,
            this.患者定位ToolStripMenuItem,
            this.过滤数据ToolStripMenuItem,
            this.随机抽查ToolStripMenuItem,
            this.归档病人信息写回HISToolStripMenuItem});
            this.文件FToolStripMenuItem.Name = "文件FToolStripMenuItem";
            this.文件FToolStripMenuItem.Size = new System.Drawing.Size(54, 21);
            this.文件FToolStripMenuItem.Text = "文件(&F)";
            // 
            // 刷新列表ToolStripMenuItem
            // 
            this.刷新列表ToolStripMenuItem.Name = "刷新列表ToolStripMenuItem";
            this.刷新列表ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.刷新列表ToolStripMenuItem.Text = "刷新列表";
            this.刷新列表ToolStripMenuItem.Click += new System.EventHandler(this.刷新列表ToolStripMenuItem_Click);
            // 
            // 患者定位ToolStripMenuItem
            // 
            this.患者定位ToolStripMenuItem.Name = "患者定位ToolStripMenuItem";
            this.患者定位ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.患者定位ToolStripMenuItem.Text = "患者定位";
            this.患者定位ToolStripMenuItem.Click += new System.EventHandler(this.患者定位ToolStripMenuItem_Click);
            // 
            // 过滤数据ToolStripMenuItem
            // 
            this.过滤数据ToolStripMenuItem.Name = "过滤数据ToolStripMenuItem";
            this.过滤数据ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.过滤数据ToolStripMenuItem.Text = "过滤数据";
            this.过滤数据ToolStripMenuItem.Click += new System.EventHandler(this.过滤数据ToolStripMenuItem_Click);
            // 
            // 随机抽查ToolStripMenuItem
            // 
            this.随机抽查ToolStripMenuItem.Name = "随机抽查ToolStripMenuItem";
            this.随机抽查ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.随机抽查ToolStripMenuItem.Text = "随机抽查";
            this.随机抽查ToolStripMenuItem.Click += new System.EventHandler(this.随机抽查ToolStripMenuItem_Click);
            // 
            // 归档病人信息写回HISToolStripMenuItem
            // 
            this.归档病人信息写回HISToolStripMenuItem.Name = "归档病人信息写回HISToolStripMenuItem";
            this.归档病人信息写回HISToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.归档病人信息写回HISToolStripMenuItem.Text = "归档病人信息写回HIS";
            this.归档病人信息写回HISToolStripMenuItem.Click += new System.EventHandler(this.归档病人信息写回HISToolStripMenuItem_Click);
            // 
            // 电子病案室ToolStripMenuItem
            // 
            this.电子病案室ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.借阅审批ToolStripMenuItem,
            this.病案归还ToolStripMenuItem,
            this.借阅登记本ToolStripMenuItem,
            this.病案状态查询ToolStripMenuItem,
            this.病案状态组合查询ToolStripMenuItem,
            this.病案组合状态查询ZToolStripMenuItem,
            this.病案催交ToolStripMenuItem,
            this.病案复印登记ToolStripMenuItem,
            this.电子病历打包ToolStripMenuItem});
            this.电子病案室ToolStripMenuItem.Name = "电子病案室ToolStripMenuItem";
            this.电子病案室ToolStripMenuItem.Size = new System.Drawing.Size(72, 21);
            this.电子病案室ToolStripMenuItem.Text = "电子病案室";
            // 
            // 借阅审批ToolStripMenuItem
            // 
            this.借阅审批ToolStripMenuItem.Name = "借阅审批ToolStripMenuItem";
            this.借阅审批ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.借阅审批ToolStripMenuItem.Text = "借阅审批";
            this.借阅审批ToolStripMenuItem.Click += new System.EventHandler(this.借阅审批ToolStripMenuItem_Click);
            // 
            // 病案归还ToolStripMenuItem
            // 
            this.病案归还ToolStripMenuItem.Name = "病案归还ToolStripMenuItem";
            this.病案归还ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.病案归还ToolStripMenuItem.Text = "病案归还";
            this.病案归还ToolStripMenuItem.Click += new System.EventHandler(this.病案归还ToolStripMenuItem_Click);
            // 
            // 借阅登记本ToolStripMenuItem
            // 
            this.借阅登记本ToolStripMenuItem.Name = "借阅登记本ToolStripMenuItem";
            this.借阅登记本ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.借阅登记本ToolStripMenuItem.Text = "借阅登记本";
            this.借阅登记本ToolStripMenuItem.Click += new System.EventHandler(this.借阅登记本ToolStripMenuItem_Click);
            // 
            // 病案状态查询ToolStripMenuItem
            // 
            this.病案状态查询ToolStripMenuItem.Name = "病案状态查询ToolStripMenuItem";
            this.病案状态查询ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.病案状态查询ToolStripMenuItem.Text = "病案状态查询";
            this.病案状态查询ToolStripMenuItem.Click += new System.EventHandler(this.病案状态查询ToolStripMenuItem_Click);
            // 
            // 病案状态组合查询ToolStripMenuItem
            // 
            this.病案状态组合查询ToolStripMenuItem.Name = "病案状态组合查询ToolStripMenuItem";
            this.病案状态组合查询ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.病案状态组合查询ToolStripMenuItem.Text = "病案状态组合查询";
            this.病案状态组合查询ToolStripMenuItem.Click += new System.EventHandler(this.病案状态组合查询ToolStripMenuItem_Click);
            // 
            // 病案组合状态查询ZToolStripMenuItem
            // 
            this.病案组合状态查询ZToolStripMenuItem.Name = "病案组合状态查询ZToolStripMenuItem";
            this.病案组合状态查询ZToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.病案组合状态查询ZToolStripMenuItem.Text = "病案组合状态查询(&Z)";
            this.病案组合状态查询ZToolStripMenuItem.Click += new System.EventHandler(this.病案组合状态查询ZToolStripMenuItem_Click);
            // 
            // 病案催交ToolStripMenuItem
            // 
            this.病案催交ToolStripMenuItem.Name = "病案催交ToolStripMenuItem";
            this.病案催交ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.病案催交ToolStripMenuItem.Text = "病案催交";
            this.病案催交ToolStripMenuItem.Click += new System.EventHandler(this.病案催交ToolStripMenuItem_Click);
            // 
            // 病案复印登记ToolStripMenuItem
            // 
            this.病案复印登记ToolStripMenuItem.Name = "病案复印登记ToolStripMenuItem";
            this.病案复印登记ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.病案复印登记ToolStripMenuItem.Text = "病案复印登记";
            this.病案复印登记ToolStripMenuItem.Click += new System.EventHandler(this.病案复印登记ToolStripMenuItem_Click);
            // 
            // 电子病历打包ToolStripMenuItem
            // 
            this.电子病历打包ToolStripMenuItem.Name = "电子病历打包ToolStripMenuItem";
            this.电子病历打包ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.电子病历打包ToolStripMenuItem.Text = "电子病历打包";
            this.电子病历打包ToolStripMenuItem.Click += new System.EventHandler(this.电子病历打包ToolStripMenuItem_Click);
            // 
            // 统计BToolStripMenuItem
            // 
            this.统计BToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.疾病谱统计ToolStripMenuItem,
            this.手术谱统计ToolStripMenuItem,
            this.出院病志ToolStripMenuItem,
            this.归档工作量统计AToolStripMenuItem,
            this.未归档病历统计ToolStripMenuItem,
            this.科室为按时返回病历统计ToolStripMenuItem,
            this.科室出院超时未送交病案统计ToolStripMenuItem,
            this.日出院明细表ToolStripMenuItem,
            this.编码员工作统计ToolStripMenuItem,
            this.质量评估标准模板输出ToolStripMenuItem,
            this.病房日报表ToolStripMenuItem,
            this.病人动态记录ToolStripMenuItem});
            this.统计BToolStripMenuItem.Name = "统计BToolStripMenuItem";
            this.统计BToolStripMenuItem.Size = new System.Drawing.Size(54, 21);
            this.统计BToolStripMenuItem.Text = "统计(&B)";
            // 
            // 疾病谱统计ToolStripMenuItem
            // 
            this.疾病谱统计ToolStripMenuItem.Name = "疾病谱统计ToolStripMenuItem";
            this.疾病谱统计ToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.疾病谱统计ToolStripMenuItem.Text = "疾病谱统计";
            this.疾病谱统计ToolStripMenuItem.Click += new System.EventHandler(this.疾病谱统计ToolStripMenuItem_Click);
            // 
            // 手术谱统计ToolStripMenuItem
            // 
            this.手术谱统计ToolStripMenuItem.Name = "手术谱统计ToolStripMenuItem";
            this.手术谱统计ToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.手术谱统计ToolStripMenuItem.Text = "手术谱统计";
            this.手术谱统计ToolStripMenuItem.Click += new System.EventHandler(this.手术谱统计ToolStripMenuItem_Click);
            // 
            // 出院病志ToolStripMenuItem
            // 
            this.出院病志ToolStripMenuItem.Name = "出院病志ToolStripMenuItem";
            this.出院病志ToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.出院病志ToolStripMenuItem.Text = "出院病志";
            this.出院病志ToolStripMenuItem.Click += new System.EventHandler(this.出院病志ToolStripMenuItem_Click);
            // 
            // 归档工作量统计AToolStripMenuItem
            // 
            this.归档工作量统计AToolStripMenuItem.Name = "归档工作量统计AToolStripMenuItem";
            this.归档工作量统计AToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.归档工作量统计AToolStripMenuItem.Text = "归档工作量统计(&A)";
            this.归档工作量统计AToolStripMenuItem.Click += new System.EventHandler(this.归档工作量统计AToolStripMenuItem_Click);
            // 
            // 未归档病历统计ToolStripMenuItem
            // 
            this.未归档病历统计ToolStripMenuItem.Name = "未归档病历统计ToolStripMenuItem";
            this.未归档病历统计ToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.未归档病历统计ToolStripMenuItem.Text = "未归档病历统计";
            this.未归档病历统计ToolStripMenuItem.Click += new System.EventHandler(this.未归档病历统计ToolStripMenuItem_Click);
            // 
            // 科室为按时返回病历统计ToolStripMenuItem
            // 
            this.科室为按时返回病历统计ToolStripMenuItem.Name = "科室为按时返回病历统计ToolStripMenuItem";
            this.科室为按时返回病历统计ToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.科室为按时返回病历统计ToolStripMenuItem.Text = "科室为按时返回病历统计";
            this.科室为按时返回病历统计ToolStripMenuItem.Click += new System.EventHandler(this.科室为按时返回病历统计ToolStripMenuItem_Click);
            // 
            // 科室出院超时未送交病案统计ToolStripMenuItem
            // 
            this.科室出院超时未送交病案统计ToolStripMenuItem.Name = "科室出院超时未送交病案统计ToolStripMenuItem";
            this.科室出院超时未送交病案统计ToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.科室出院超时未送交病案统计ToolStripMenuItem.Text = "科室出院超时未送交病案统计";
            this.科室出院超时未送交病案统计ToolStripMenuItem.Click += new System.EventHandler(this.科室出院超时未送交病案统计ToolStripMenuItem_Click);
            // 
            // 日出院明细表ToolStripMenuItem
            // 
            this.日出院明细表ToolStripMenuItem.Name = "日出院明细表ToolStripMenuItem";
            this.日出院明细表ToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.日出院明细表ToolStripMenuItem.Text = "日出院明细表";
            this.日出院明细表ToolStripMenuItem.Click += new System.EventHandler(this.日出院明细表ToolStripMenuItem_Click);
            // 
            // 编码员工作统计ToolStripMenuItem
            // 
            this.编码员工作统计ToolStripMenuItem.Name = "编码员工作统计ToolStripMenuItem";
            this.编码员工作统计ToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.编码员工作统计ToolStripMenuItem.Text = "编码员工作统计";
            this.编码员工作统计ToolStripMenuItem.Click += new System.EventHandler(this.编码员工作统计ToolStripMenuItem_Click);
            // 
            // 质量评估标准模板输出ToolStripMenuItem
            // 
            this.质量评估标准模板输出ToolStripMenuItem.Name = "质量评估标准模板输出ToolStripMenuItem";
            this.质量评估标准模板输出ToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.质量评估标准模板输出ToolStripMenuItem.Text = "质量评估标准模板输出";
            this.质量评估标准模板输出ToolStripMenuItem.Click += new System.EventHandler(this.质量评估标准模板输出ToolStripMenuItem_Click);
            // 
            // 病房日报表ToolStripMenuItem
            // 
            this.病房日报表ToolStripMenuItem.Name = "病房日报表ToolStripMenuItem";
            this.病房日报表ToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.病房日报表ToolStripMenuItem.Text = "病房日报表";
            this.病房日报表ToolStripMenuItem.Visible = false;
            this.病房日报表ToolStripMenuItem.Click += new System.EventHandler(this.病房日报表ToolStripMenuItem_Click);
            // 
            // 病人动态记录ToolStripMenuItem
            // 
            this.病人动态记录ToolStripMenuItem.Name = "病人动态记录ToolStripMenuItem";
            this.病人动态记录ToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.病人动态记录ToolStripMenuItem.Text = "病人动态记录";
            this.病人动态记录ToolStripMenuItem.Visible = false;
            this.病人动态记录ToolStripMenuItem.Click += new System.EventHandler(this.病人动态记录ToolStripMenuItem_Click);
            // 
            // ToolStripMenuItemTiChu
            // 
            this.ToolStripMenuItemTiChu.Name = "ToolStripMenuItemTiChu";
            this.ToolStripMenuItemTiChu.Size = new System.Drawing.Size(84, 21);
            this.ToolStripMenuItemTiChu.Text = "剔除患者费用";
            this.ToolStripMenuItemTiChu.Click += new System.EventHandler(this.ToolStripMenuItemTiChu_Click);
            // 
            // zhikongToolStripMenuItem
            // 
            this.zhikongToolStripMenuItem.Name = "zhikongToolStripMenuItem";
            this.zhikongToolStripMenuItem.Size = new System.Drawing.Size(36, 21);
            this.zhikongToolStripMenuItem.Text = "质控";
            this.zhikongToolStripMenuItem.Click += new System.EventHandler(this.zhikongToolStripMenuItem_Click);
            // 
            // 编码维护MToolStripMenuItem
            // 
            this.编码维护MToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.疾病编码AToolStripMenuItem,
            this.修改临时疾病编码CToolStripMenuItem,
            this.增加临时手术编码BToolStripMenuItem,
            this.手术编码维护OToolStripMenuItem,
            this.临床诊断与ICD10对照维护ToolStripMenuItem,
            this.toolStripMenuItem9});
            this.编码维护MToolStripMenuItem.Name = "编码维护MToolStripMenuItem";
            this.编码维护MToolStripMenuItem.Size = new System.Drawing.Size(78, 21);
            this.编码维护MToolStripMenuItem.Text = "编码维护(&M)";
            // 
            // 疾病编码AToolStripMenuItem
            // 
            this.疾病编码AToolStripMenuItem.Name = "疾病编码AToolStripMenuItem";
            this.疾病编码AToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.疾病编码AToolStripMenuItem.Text = "疾病编码(&A)";
            this.疾病编码AToolStripMenuItem.Click += new System.EventHandler(this.疾病编码AToolStripMenuItem_Click);
            // 
            // 修改临时疾病编码CToolStripMenuItem
            // 
            this.修改临时疾病编码CToolStripMenuItem.Name = "修改临时疾病编码CToolStripMenuItem";
            this.修改临时疾病编码CToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.修改临时疾病编码CToolStripMenuItem.Text = "修改临时疾病编码(&C)";
            this.修改临时疾病编码CToolStripMenuItem.Click += new System.EventHandler(this.修改临时疾病编码CToolStripMenuItem_Click);
            // 
            // 增加临时手术编码BToolStripMenuItem
            // 
            this.增加临时手术编码BToolStripMenuItem.Name = "增加临时手术编码BToolStripMenuItem";
            this.增加临时手术编码BToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.增加临时手术编码BToolStripMenuItem.Text = "增加临时手术编码(&B)";
            this.增加临时手术编码BToolStripMenuItem.Click += new System.EventHandler(this.增加临时手术编码BToolStripMenuItem_Click);
            // 
            // 手术编码维护OToolStripMenuItem
            // 
            this.手术编码维护OToolStripMenuItem.Name = "手术编码维护OToolStripMenuItem";
            this.手术编码维护OToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.手术编码维护OToolStripMenuItem.Text = "手术编码维护(&O)";
            this.手术编码维护OToolStripMenuItem.Click += new System.EventHandler(this.手术编码维护OToolStripMenuItem_Click);
            // 
            // 临床诊断与ICD10对照维护ToolStripMenuItem
            // 
            this.临床诊断与ICD10对照维护ToolStripMenuItem.Name = "临床诊断与ICD10对照维护ToolStripMenuItem";
            this.临床诊断与ICD10对照维护ToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.临床诊断与ICD10对照维护ToolStripMenuItem.Text = "临床诊断与ICD10对照维护";
            this.临床诊断与ICD10对照维护ToolStripMenuItem.Click += new System.EventHandler(this.临床诊断与ICD10对照维护ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(202, 22);
            this.toolStripMenuItem9.Text = "医生的ICD诊断对照";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem9_Click);
            // 
            // 帮助HToolStripMenuItem
            // 
            this.帮助HToolStripMenuItem.Name = "帮助HToolStripMenuItem";
            this.帮助HToolStripMenuItem.Size = new System.Drawing.Size(54, 21);
            this.帮助HToolStripMenuItem.Text = "帮助(&H)";
            // 
            // 查阅全院病历toolStripMenuItem
            // 
            this.查阅全院病历toolStripMenuItem.Name = "查阅全院病历toolStripMenuItem";
            this.查阅全院病历toolStripMenuItem.Size = new System.Drawing.Size(84, 21);
            this.查阅全院病历toolStripMenuItem.Text = "查阅全院病历";
            this.查阅全院病历toolStripMenuItem.Click += new System.EventHandler(this.查阅全院病历toolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton病历浏览,
            this.toolButton刷新列表,
            this.toolButton患者查找,
            this.toolButton首次签收,
            this.toolButton再次签收,
            this.toolButton取消签收日志,
            this.toolStripSeparator1,
            this.toolButton病历群签,
            this.toolButton群签,
            this.toolStripButton1,
            this.toolButton批量归档,
            this.toolStripButton2,
            this.toolStripSeparator2,
            this.toolButton未编码查询,
            this.toolButton编目工作量,
            this.tsbFindPrint,
            this.tsbNoReceivePrint,
            this.tsbMrCopySearch,
            this.toolStripSeparator3,
            this.toolButton病案借阅,
            this.toolButton病案归还,
            this.toolButton借阅登记本,
            this.toolStripSeparator7,
            this.toolButton出院登记本,
            this.toolButton疾病谱,
            this.toolButton手术谱,
            this.toolButton归档工作量,
            this.toolStripButton7});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 25);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1008, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton病历浏览
            // 
            this.toolStripButton病历浏览.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton病历浏览.Name = "toolStripButton病历浏览";
            this.toolStripButton病历浏览.Size = new System.Drawing.Size(52, 22);
            this.toolStripButton病历浏览.Text = "病历浏览";
            this.toolStripButton病历浏览.Click += new System.EventHandler(this.toolStripButton病历浏览_Click);
            // 
            // toolButton刷新列表
            // 
            this.toolButton刷新列表.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolButton刷新列表.Name = "toolButton刷新列表";
            this.toolButton刷新列表.Size = new System.Drawing.Size(52, 22);
            this.toolButton刷新列表.Text = "刷新列表";
            this.toolButton刷新列表.Click += new System.EventHandler(this.toolButton刷新列表_Click);
            // 
            // toolButton患者查找
            // 
            this.toolButton患者查找.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolButton患者查找.Name = "toolButton患者查找";
            this.toolButton患者查找.Size = new System.Drawing.Size(52, 22);
            this.toolButton患者查找.Text = "患者查找";
            this.toolButton患者查找.Click += new System.EventHandler(this.toolButton患者查找_Click);
            // 
            // toolButton首次签收
            // 
            this.toolButton首次签收.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolButton首次签收.Name = "toolButton首次签收";
            this.toolButton首次签收.Size = new System.Drawing.Size(52, 22);
            this.toolButton首次签收.Text = "首次签收";
            this.toolButton首次签收.Click += new System.EventHandler(this.toolButton首次签收_Click);
            // 
            // toolButton再次签收
            // 
            this.toolButton再次签收.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolButton再次签收.Name = "toolButton再次签收";
            this.toolButton再次签收.Size = new System.Drawing.Size(52, 22);
            this.toolButton再次签收.Text = "再次签收";
            this.toolButton再次签收.Click += new System.EventHandler(this.toolButton再次签收_Click);
            // 
            // toolButton取消签收日志
            // 
            this.toolButton取消签收日志.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolButton取消签收日志.Name = "toolButton取消签收日志";
            this.toolButton取消签收日志.Size = new System.Drawing.Size(76, 22);
            this.toolButton取消签收日志.Text = "取消签收日志";
            this.toolButton取消签收日志.Visible = false;
            this.toolButton取消签收日志.Click += new System.EventHandler(this.toolButton取消签收_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolButton病历群签
            // 
            this.toolButton病历群签.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolButton病历群签.Name = "toolButton病历群签";
            this.toolButton病历群签.Size = new System.Drawing.Size(52, 22);
            this.toolButton病历群签.Text = "病历群签";
            this.toolButton病历群签.Click += new System.EventHandler(this.toolButton病历群签_Click);
            // 
            // toolButton群签
            // 
            this.toolButton群签.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolButton群签.Name = "toolButton群签";
            this.toolButton群签.Size = new System.Drawing.Size(28, 22);
            this.toolButton群签.Text = "群签";
            this.toolButton群签.Click += new System.EventHandler(this.toolButton群签_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(52, 22);
            this.toolStripButton1.Text = "批量签收";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolButton批量归档
            // 
            this.toolButton批量归档.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolButton批量归档.Enabled = false;
            this.toolButton批量归档.Name = "toolButton批量归档";
            this.toolButton批量归档.Size = new System.Drawing.Size(52, 22);
            this.toolButton批量归档.Text = "批量归档";
            this.toolButton批量归档.Click += new System.EventHandler(this.toolButton批量归档_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(124, 22);
            this.toolStripButton2.Text = "病案移交归档处理流程";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolButton未编码查询
            // 
            this.toolButton未编码查询.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolButton未编码查询.Name = "toolButton未编码查询";
            this.toolButton未编码查询.Size = new System.Drawing.Size(64, 22);
            this.toolButton未编码查询.Text = "未编码查询";
            this.toolButton未编码查询.Click += new System.EventHandler(this.toolButton未编码查询_Click);
            // 
            // toolButton编目工作量
            // 
            this.toolButton编目工作量.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolButton编目工作量.Name = "toolButton编目工作量";
            this.toolButton编目工作量.Size = new System.Drawing.Size(64, 22);
            this.toolButton编目工作量.Text = "编目工作量";
            this.toolButton编目工作量.Click += new System.EventHandler(this.toolButton编目工作量_Click);
            // 
            // tsbFindPrint
            // 
            this.tsbFindPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbFindPrint.Name = "tsbFindPrint";
            this.tsbFindPrint.Size = new System.Drawing.Size(88, 22);
            this.tsbFindPrint.Text = "已编码病历统计";
            this.tsbFindPrint.Visible = false;
            this.tsbFindPrint.Click += new System.EventHandler(this.tsbPringFind_Click);
            // 
            // tsbNoReceivePrint
            // 
            this.tsbNoReceivePrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbNoReceivePrint.Name = "tsbNoReceivePrint";
            this.tsbNoReceivePrint.Size = new System.Drawing.Size(52, 22);
            this.tsbNoReceivePrint.Text = "出管统计";
            this.tsbNoReceivePrint.Visible = false;
            this.tsbNoReceivePrint.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // tsbMrCopySearch
            // 
            this.tsbMrCopySearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbMrCopySearch.Name = "tsbMrCopySearch";
            this.tsbMrCopySearch.Size = new System.Drawing.Size(52, 22);
            this.tsbMrCopySearch.Text = "病历副本";
            this.tsbMrCopySearch.Visible = false;
            this.tsbMrCopySearch.Click += new System.EventHandler(this.tsbMrCopySearch_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolButton病案借阅
            // 
            this.toolButton病案借阅.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolButton病案借阅.Name = "toolButton病案借阅";
            this.toolButton病案借阅.Size = new System.Drawing.Size(52, 22);
            this.toolButton病案借阅.Text = "病案借阅";
            this.toolButton病案借阅.Click += new System.EventHandler(this.toolButton病案借阅_Click);
            // 
            // toolButton病案归还
            // 
            this.toolButton病案归还.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolButton病案归还.Name = "toolButton病案归还";
            this.toolButton病案归还.Size = new System.Drawing.Size(52, 22);
            this.toolButton病案归还.Text = "病案归还";
            this.toolButton病案归还.Click += new System.EventHandler(this.toolButton病案归还_Click);
            // 
            // toolButton借阅登记本
            // 
            this.toolButton借阅登记本.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolButton借阅登记本.Name = "toolButton借阅登记本";
            this.toolButton借阅登记本.Size = new System.Drawing.Size(64, 22);
            this.toolButton借阅登记本.Text = "借阅登记本";
            this.toolButton借阅登记本.Click += new System.EventHandler(this.toolButton借阅登记本_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // toolButton出院登记本
            // 
            this.toolButton出院登记本.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolButton出院登记本.Name = "toolButton出院登记本";
            this.toolButton出院登记本.Size = new System.Drawing.Size(64, 22);
            this.toolButton出院登记本.Text = "出院登记本";
            this.toolButton出院登记本.Click += new System.EventHandler(this.toolButton出院登记本_Click);
            // 
            // toolButton疾病谱
            // 
            this.toolButton疾病谱.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolButton疾病谱.Name = "toolButton疾病谱";
            this.toolButton疾病谱.Size = new System.Drawing.Size(40, 22);
            this.toolButton疾病谱.Text = "疾病谱";
            this.toolButton疾病谱.Click += new System.EventHandler(this.toolButton疾病谱_Click);
            // 
            // toolButton手术谱
            // 
            this.toolButton手术谱.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolButton手术谱.Name = "toolButton手术谱";
            this.toolButton手术谱.Size = new System.Drawing.Size(40, 22);
            this.toolButton手术谱.Text = "手术谱";
            this.toolButton手术谱.Click += new System.EventHandler(this.toolButton手术谱_Click);
            // 
            // toolButton归档工作量
            // 
            this.toolButton归档工作量.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolButton归档工作量.Name = "toolButton归档工作量";
            this.toolButton归档工作量.Size = new System.Drawing.Size(64, 22);
            this.toolButton归档工作量.Text = "归档工作量";
            this.toolButton归档工作量.Click += new System.EventHandler(this.toolButton归档工作量_Click);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(28, 22);
            this.toolStripButton7.Text = "退出";
            this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // tabCtrlEmr
            // 
            this.tabCtrlEmr.Controls.Add(this.tabPage1);
            this.tabCtrlEmr.Controls.Add(this.tabPage2);
            this.tabCtrlEmr.Controls.Add(this.tabPage3);
            this.tabCtrlEmr.Controls.Add(this.tabPage4);
            this.tabCtrlEmr.Controls.Add(this.tabPage5);
            this.tabCtrlEmr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrlEmr.Location = new System.Drawing.Point(0, 50);
            this.tabCtrlEmr.Name = "tabCtrlEmr";
            this.tabCtrlEmr.SelectedIndex = 0;
            this.tabCtrlEmr.Size = new System.Drawing.Size(1008, 680);
            this.tabCtrlEmr.TabIndex = 0;
            this.tabCtrlEmr.SelectedIndexChanged += new System.EventHandler(this.tabCtrlEmr_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.dateTimePickerStart);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.dateTimePickerEnd);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.txtDischargeFrom);
            this.tabPage1.Controls.Add(this.btnDischargeFrom);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.cmbMRStatus);
            this.tabPage1.Controls.Add(this.btnSearch);
            this.tabPage1.Controls.Add(this.btnPrintOut);
            this.tabPage1.Controls.Add(this.btnExportXML);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.cmbMrStatusDoctor);
            this.tabPage1.Controls.Add(this.lblNurseStatus);
            this.tabPage1.Controls.Add(this.cmbMrStatusNurse);
            this.tabPage1.Controls.Add(this.lblTotal1);
            this.tabPage1.Controls.Add(this.dgvPatientList);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1000, 654);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "病人病历列表";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "出院日期：";
            // 
            // dateTimePickerStart
            // 
            this.dateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerStart.Location = new System.Drawing.Point(71, 8);
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.Size = new System.Drawing.Size(100, 21);
            this.dateTimePickerStart.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(173, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "-";
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerEnd.Location = new System.Drawing.Point(185, 8);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new System.Drawing.Size(100, 21);
            this.dateTimePickerEnd.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(297, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "出院科室：";
            // 
            // txtDischargeFrom
            // 
            this.txtDischargeFrom.Location = new System.Drawing.Point(362, 8);
            this.txtDischargeFrom.Name = "txtDischargeFrom";
            this.txtDischargeFrom.ReadOnly = true;
            this.txtDischargeFrom.Size = new System.Drawing.Size(110, 21);
            this.txtDischargeFrom.TabIndex = 5;
            // 
            // btnDischargeFrom
            // 
            this.btnDischargeFrom.Location = new System.Drawing.Point(474, 8);
            this.btnDischargeFrom.Name = "btnDischargeFrom";
            this.btnDischargeFrom.Size = new System.Drawing.Size(24, 21);
            this.btnDischargeFrom.TabIndex = 6;
            this.btnDischargeFrom.Text = "...";
            this.btnDischargeFrom.UseVisualStyleBackColor = true;
            this.btnDischargeFrom.Click += new System.EventHandler(this.btnDischargeFrom_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(510, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "病案状态：";
            // 
            // cmbMRStatus
            // 
            this.cmbMRStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMRStatus.FormattingEnabled = true;
            this.cmbMRStatus.Items.AddRange(new object[] {
            "未签收",
            "已签收",
            "已签收未归档",
            "已归档"});
            this.cmbMRStatus.Location = new System.Drawing.Point(575, 8);
            this.cmbMRStatus.Name = "cmbMRStatus";
            this.cmbMRStatus.Size = new System.Drawing.Size(110, 20);
            this.cmbMRStatus.TabIndex = 8;
            this.cmbMRStatus.SelectedIndexChanged += new System.EventHandler(this.cmbMRStatus_SelectedIndexChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(699, 7);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 9;
            this.btnSearch.Text = "查询(&Q)";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnPrintOut
            // 
            this.btnPrintOut.Location = new System.Drawing.Point(780, 7);
            this.btnPrintOut.Name = "btnPrintOut";
            this.btnPrintOut.Size = new System.Drawing.Size(75, 23);
            this.btnPrintOut.TabIndex = 10;
            this.btnPrintOut.Text = "打印";
            this.btnPrintOut.UseVisualStyleBackColor = true;
            this.btnPrintOut.Click += new System.EventHandler(this.btnPrintOut_Click);
            // 
            // btnExportXML
            // 
            this.btnExportXML.Location = new System.Drawing.Point(861, 7);
            this.btnExportXML.Name = "btnExportXML";
            this.btnExportXML.Size = new System.Drawing.Size(75, 23);
            this.btnExportXML.TabIndex = 11;
            this.btnExportXML.Text = "导出XML";
            this.btnExportXML.UseVisualStyleBackColor = true;
            this.btnExportXML.Visible = false;
            this.btnExportXML.Click += new System.EventHandler(this.button28_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 41);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 12);
            this.label5.TabIndex = 12;
            this.label5.Text = "医生病历状态：";
            // 
            // cmbMrStatusDoctor
            // 
            this.cmbMrStatusDoctor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMrStatusDoctor.FormattingEnabled = true;
            this.cmbMrStatusDoctor.Items.AddRange(new object[] {
            "书写",
            "完成",
            "质控",
            "提交",
            "全部"});
            this.cmbMrStatusDoctor.Location = new System.Drawing.Point(95, 36);
            this.cmbMrStatusDoctor.Name = "cmbMrStatusDoctor";
            this.cmbMrStatusDoctor.Size = new System.Drawing.Size(90, 20);
            this.cmbMrStatusDoctor.TabIndex = 13;
            // 
            // lblNurseStatus
            // 
            this.lblNurseStatus.AutoSize = true;
            this.lblNurseStatus.Location = new System.Drawing.Point(197, 41);
            this.lblNurseStatus.Name = "lblNurseStatus";
            this.lblNurseStatus.Size = new System.Drawing.Size(89, 12);
            this.lblNurseStatus.TabIndex = 14;
            this.lblNurseStatus.Text = "护士病历状态：";
            // 
            // cmbMrStatusNurse
            // 
            this.cmbMrStatusNurse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMrStatusNurse.FormattingEnabled = true;
            this.cmbMrStatusNurse.Items.AddRange(new object[] {
            "书写",
            "完成",
            "质控",
            "提交",
            "全部"});
            this.cmbMrStatusNurse.Location = new System.Drawing.Point(286, 36);
            this.cmbMrStatusNurse.Name = "cmbMrStatusNurse";
            this.cmbMrStatusNurse.Size = new System.Drawing.Size(90, 20);
            this.cmbMrStatusNurse.TabIndex = 15;
            // 
            // lblTotal1
            // 
            this.lblTotal1.AutoSize = true;
            this.lblTotal1.Location = new System.Drawing.Point(396, 41);
            this.lblTotal1.Name = "lblTotal1";
            this.lblTotal1.Size = new System.Drawing.Size(47, 12);
            this.lblTotal1.TabIndex = 16;
            this.lblTotal1.Text = "共 0 份";
            // 
            // dgvPatientList
            // 
            this.dgvPatientList.AllowUserToAddRows = false;
            this.dgvPatientList.AllowUserToDeleteRows = false;
            this.dgvPatientList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPatientList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPatientList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ReceiveCheck,
            this.DEPT_CODE,
            this.PATIENT_ID,
            this.INP_NO,
            this.NAME,
            this.SEX,
            this.DATE_OF_BIRTH,
            this.AGE,
            this.VISIT_ID,
            this.doctorstatus,
            this.nursestatus,
            this.ADMISSION_DATE_TIME,
            this.DISCHARGE_DATE_TIME,
            this.InHospitalDays,
            this.DischargeDays,
            this.PAPER_MR_RECEIVE_DATE,
            this.DIAGNOSIS,
            this.MR_BACK_MAN,
            this.CATALOGER,
            this.PAPER_MR_RECEIVER});
            this.dgvPatientList.Location = new System.Drawing.Point(3, 64);
            this.dgvPatientList.Name = "dgvPatientList";
            this.dgvPatientList.ReadOnly = true;
            this.dgvPatientList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPatientList.Size = new System.Drawing.Size(994, 587);
            this.dgvPatientList.TabIndex = 17;
            this.dgvPatientList.DoubleClick += new System.EventHandler(this.dgvPatientList_DoubleClick);
            this.dgvPatientList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPatientList_CellClick);
            this.dgvPatientList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvPatientList_KeyDown);
            this.dgvPatientList.SelectionChanged += new System.EventHandler(this.dgvPatientList_SelectionChanged);
            // 
            // ReceiveCheck
            // 
            this.ReceiveCheck.DataPropertyName = "ReceiveCheck";
            this.ReceiveCheck.FalseValue = 0;
            this.ReceiveCheck.HeaderText = "选择";
            this.ReceiveCheck.Name = "ReceiveCheck";
            this.ReceiveCheck.TrueValue = 1;
            this.ReceiveCheck.Width = 40;
            // 
            // DEPT_CODE
            // 
            this.DEPT_CODE.DataPropertyName = "DEPT_CODE";
            this.DEPT_CODE.HeaderText = "科室";
            this.DEPT_CODE.Name = "DEPT_CODE";
            this.DEPT_CODE.Width = 80;
            // 
            // PATIENT_ID
            // 
            this.PATIENT_ID.DataPropertyName = "PATIENT_ID";
            this.PATIENT_ID.HeaderText = "ID号";
            this.PATIENT_ID.Name = "PATIENT_ID";
            this.PATIENT_ID.Width = 80;
            // 
            // INP_NO
            // 
            this.INP_NO.DataPropertyName = "INP_NO";
            this.INP_NO.HeaderText = "住院号";
            this.INP_NO.Name = "INP_NO";
            this.INP_NO.Width = 75;
            // 
            // NAME
            // 
            this.NAME.DataPropertyName = "NAME";
            this.NAME.HeaderText = "姓名";
            this.NAME.Name = "NAME";
            this.NAME.Width = 65;
            // 
            // SEX
            // 
            this.SEX.DataPropertyName = "SEX";
            this.SEX.HeaderText = "性别";
            this.SEX.Name = "SEX";
            this.SEX.Width = 40;
            // 
            // DATE_OF_BIRTH
            // 
            this.DATE_OF_BIRTH.DataPropertyName = "DATE_OF_BIRTH";
            this.DATE_OF_BIRTH.HeaderText = "出生日期";
            this.DATE_OF_BIRTH.Name = "DATE_OF_BIRTH";
            this.DATE_OF_BIRTH.Width = 80;
            // 
            // AGE
            // 
            this.AGE.DataPropertyName = "AGE";
            this.AGE.HeaderText = "年龄";
            this.AGE.Name = "AGE";
            this.AGE.Width = 40;
            // 
            // VISIT_ID
            // 
            this.VISIT_ID.DataPropertyName = "VISIT_ID";
            this.VISIT_ID.HeaderText = "住院次";
            this.VISIT_ID.Name = "VISIT_ID";
            this.VISIT_ID.Width = 50;
            // 
            // doctorstatus
            // 
            this.doctorstatus.DataPropertyName = "doctorstatus";
            this.doctorstatus.HeaderText = "医生病历状态";
            this.doctorstatus.Name = "doctorstatus";
            this.doctorstatus.Width = 80;
            // 
            // nursestatus
            // 
            this.nursestatus.DataPropertyName = "nursestatus";
            this.nursestatus.HeaderText = "护士病历状态";
            this.nursestatus.Name = "nursestatus";
            this.nursestatus.Width = 80;
            // 
            // ADMISSION_DATE_TIME
            // 
            this.ADMISSION_DATE_TIME.DataPropertyName = "ADMISSION_DATE_TIME";
            this.ADMISSION_DATE_TIME.HeaderText = "入院日期";
            this.ADMISSION_DATE_TIME.Name = "ADMISSION_DATE_TIME";
            this.ADMISSION_DATE_TIME.Width = 110;
            // 
            // DISCHARGE_DATE_TIME
            // 
            this.DISCHARGE_DATE_TIME.DataPropertyName = "DISCHARGE_DATE_TIME";
            this.DISCHARGE_DATE_TIME.HeaderText = "出院日期";
            this.DISCHARGE_DATE_TIME.Name = "DISCHARGE_DATE_TIME";
            this.DISCHARGE_DATE_TIME.Width = 110;
            // 
            // InHospitalDays
            // 
            this.InHospitalDays.DataPropertyName = "InHospitalDays";
            this.InHospitalDays.HeaderText = "住院天数";
            this.InHospitalDays.Name = "InHospitalDays";
            this.InHospitalDays.Width = 60;
            // 
            // DischargeDays
            // 
            this.DischargeDays.DataPropertyName = "DischargeDays";
            this.DischargeDays.HeaderText = "出院天数";
            this.DischargeDays.Name = "DischargeDays";
            this.DischargeDays.Width = 60;
            // 
            // PAPER_MR_RECEIVE_DATE
            // 
            this.PAPER_MR_RECEIVE_DATE.DataPropertyName = "PAPER_MR_RECEIVE_DATE";
            this.PAPER_MR_RECEIVE_DATE.HeaderText = "归档日期";
            this.PAPER_MR_RECEIVE_DATE.Name = "PAPER_MR_RECEIVE_DATE";
            this.PAPER_MR_RECEIVE_DATE.Width = 110;
            // 
            // DIAGNOSIS
            // 
            this.DIAGNOSIS.DataPropertyName = "DIAGNOSIS";
            this.DIAGNOSIS.HeaderText = "诊断";
            this.DIAGNOSIS.Name = "DIAGNOSIS";
            this.DIAGNOSIS.Width = 120;
            // 
            // MR_BACK_MAN
            // 
            this.MR_BACK_MAN.DataPropertyName = "MR_BACK_MAN";
            this.MR_BACK_MAN.HeaderText = "签收人";
            this.MR_BACK_MAN.Name = "MR_BACK_MAN";
            this.MR_BACK_MAN.Width = 60;
            // 
            // CATALOGER
            // 
            this.CATALOGER.DataPropertyName = "CATALOGER";
            this.CATALOGER.HeaderText = "编目人";
            this.CATALOGER.Name = "CATALOGER";
            this.CATALOGER.Width = 60;
            // 
            // PAPER_MR_RECEIVER
            // 
            this.PAPER_MR_RECEIVER.DataPropertyName = "PAPER_MR_RECEIVER";
            this.PAPER_MR_RECEIVER.HeaderText = "归档人";
            this.PAPER_MR_RECEIVER.Name = "PAPER_MR_RECEIVER";
            this.PAPER_MR_RECEIVER.Width = 60;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.txtINPNO);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.txtNAME_PHONETIC);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.txtPATIENT_ID);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.txtName);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.chkMan);
            this.tabPage2.Controls.Add(this.chkWoman);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.txtAge1);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.txtAge2);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.mTxtDischarge1);
            this.tabPage2.Controls.Add(this.button2);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Controls.Add(this.mTxtDischarge2);
            this.tabPage2.Controls.Add(this.button3);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.mTxtBirth1);
            this.tabPage2.Controls.Add(this.button4);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.mTxtBirth2);
            this.tabPage2.Controls.Add(this.button5);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.txtDept);
            this.tabPage2.Controls.Add(this.button1);
            this.tabPage2.Controls.Add(this.label18);
            this.tabPage2.Controls.Add(this.txtDiagnose);
            this.tabPage2.Controls.Add(this.chkFirstDiag);
            this.tabPage2.Controls.Add(this.label19);
            this.tabPage2.Controls.Add(this.txtBLDiagnose);
            this.tabPage2.Controls.Add(this.btnDiagnose);
            this.tabPage2.Controls.Add(this.label20);
            this.tabPage2.Controls.Add(this.txtdiagnosisdesc);
            this.tabPage2.Controls.Add(this.label21);
            this.tabPage2.Controls.Add(this.txtOper);
            this.tabPage2.Controls.Add(this.btnOper);
            this.tabPage2.Controls.Add(this.label22);
            this.tabPage2.Controls.Add(this.txtReceiveDate1);
            this.tabPage2.Controls.Add(this.btnReceiveDate1);
            this.tabPage2.Controls.Add(this.label23);
            this.tabPage2.Controls.Add(this.txtReceiveDate2);
            this.tabPage2.Controls.Add(this.btnReceiveDate2);
            this.tabPage2.Controls.Add(this.lblTotal3);
            this.tabPage2.Controls.Add(this.btnsearch3);
            this.tabPage2.Controls.Add(this.btnClear);
            this.tabPage2.Controls.Add(this.btnPrint);
            this.tabPage2.Controls.Add(this.btnExcel);
            this.tabPage2.Controls.Add(this.dgvCatalogedPatient);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1000, 654);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "归档病历查询";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(6, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 21);
            this.label6.TabIndex = 0;
            this.label6.Text = "住院号";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtINPNO
            // 
            this.txtINPNO.Location = new System.Drawing.Point(76, 4);
            this.txtINPNO.Name = "txtINPNO";
            this.txtINPNO.Size = new System.Drawing.Size(124, 21);
            this.txtINPNO.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(204, 4);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 21);
            this.label7.TabIndex = 2;
            this.label7.Text = "拼音码";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNAME_PHONETIC
            // 
            this.txtNAME_PHONETIC.Location = new System.Drawing.Point(274, 4);
            this.txtNAME_PHONETIC.Name = "txtNAME_PHONETIC";
            this.txtNAME_PHONETIC.Size = new System.Drawing.Size(124, 21);
            this.txtNAME_PHONETIC.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(402, 4);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 21);
            this.label8.TabIndex = 4;
            this.label8.Text = "ID号";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPATIENT_ID
            // 
            this.txtPATIENT_ID.Location = new System.Drawing.Point(472, 4);
            this.txtPATIENT_ID.Name = "txtPATIENT_ID";
            this.txtPATIENT_ID.Size = new System.Drawing.Size(124, 21);
            this.txtPATIENT_ID.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(600, 4);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 21);
            this.label9.TabIndex = 6;
            this.label9.Text = "姓名";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(670, 4);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(124, 21);
            this.txtName.TabIndex = 7;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(798, 4);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 21);
            this.label10.TabIndex = 8;
            this.label10.Text = "性别";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkMan
            // 
            this.chkMan.AutoSize = true;
            this.chkMan.Location = new System.Drawing.Point(868, 7);
            this.chkMan.Name = "chkMan";
            this.chkMan.Size = new System.Drawing.Size(36, 16);
            this.chkMan.TabIndex = 9;
            this.chkMan.Text = "男";
            this.chkMan.UseVisualStyleBackColor = true;
            this.chkMan.CheckedChanged += new System.EventHandler(this.chkMan_CheckedChanged);
            // 
            // chkWoman
            // 
            this.chkWoman.AutoSize = true;
            this.chkWoman.Location = new System.Drawing.Point(918, 7);
            this.chkWoman.Name = "chkWoman";
            this.chkWoman.Size = new System.Drawing.Size(36, 16);
            this.chkWoman.TabIndex = 10;
            this.chkWoman.Text = "女";
            this.chkWoman.UseVisualStyleBackColor = true;
            this.chkWoman.CheckedChanged += new System.EventHandler(this.chkWoman_CheckedChanged);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(6, 29);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 21);
            this.label11.TabIndex = 11;
            this.label11.Text = "年龄";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAge1
            // 
            this.txtAge1.Location = new System.Drawing.Point(76, 29);
            this.txtAge1.Name = "txtAge1";
            this.txtAge1.Size = new System.Drawing.Size(56, 21);
            this.txtAge1.TabIndex = 12;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(134, 33);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(11, 12);
            this.label12.TabIndex = 13;
            this.label12.Text = "-";
            // 
            // txtAge2
            // 
            this.txtAge2.Location = new System.Drawing.Point(144, 29);
            this.txtAge2.Name = "txtAge2";
            this.txtAge2.Size = new System.Drawing.Size(56, 21);
            this.txtAge2.TabIndex = 14;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(204, 29);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(68, 21);
            this.label13.TabIndex = 15;
            this.label13.Text = "出院日期";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mTxtDischarge1
            // 
            this.mTxtDischarge1.Location = new System.Drawing.Point(274, 29);
            this.mTxtDischarge1.Mask = "0000-00-00";
            this.mTxtDischarge1.Name = "mTxtDischarge1";
            this.mTxtDischarge1.ReadOnly = true;
            this.mTxtDischarge1.Size = new System.Drawing.Size(100, 21);
            this.mTxtDischarge1.TabIndex = 16;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(376, 29);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(24, 21);
            this.button2.TabIndex = 17;
            this.button2.Text = "...";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(402, 33);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(11, 12);
            this.label14.TabIndex = 18;
            this.label14.Text = "-";
            // 
            // mTxtDischarge2
            // 
            this.mTxtDischarge2.Location = new System.Drawing.Point(416, 29);
            this.mTxtDischarge2.Mask = "0000-00-00";
            this.mTxtDischarge2.Name = "mTxtDischarge2";
            this.mTxtDischarge2.ReadOnly = true;
            this.mTxtDischarge2.Size = new System.Drawing.Size(100, 21);
            this.mTxtDischarge2.TabIndex = 19;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(518, 29);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(24, 21);
            this.button3.TabIndex = 20;
            this.button3.Text = "...";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(600, 29);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(68, 21);
            this.label15.TabIndex = 21;
            this.label15.Text = "出生日期";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mTxtBirth1
            // 
            this.mTxtBirth1.Location = new System.Drawing.Point(670, 29);
            this.mTxtBirth1.Mask = "0000-00-00";
            this.mTxtBirth1.Name = "mTxtBirth1";
            this.mTxtBirth1.ReadOnly = true;
            this.mTxtBirth1.Size = new System.Drawing.Size(100, 21);
            this.mTxtBirth1.TabIndex = 22;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(772, 29);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(24, 21);
            this.button4.TabIndex = 23;
            this.button4.Text = "...";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(798, 33);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(11, 12);
            this.label16.TabIndex = 24;
            this.label16.Text = "-";
            // 
            // mTxtBirth2
            // 
            this.mTxtBirth2.Location = new System.Drawing.Point(812, 29);
            this.mTxtBirth2.Mask = "0000-00-00";
            this.mTxtBirth2.Name = "mTxtBirth2";
            this.mTxtBirth2.ReadOnly = true;
            this.mTxtBirth2.Size = new System.Drawing.Size(100, 21);
            this.mTxtBirth2.TabIndex = 25;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(914, 29);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(24, 21);
            this.button5.TabIndex = 26;
            this.button5.Text = "...";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(6, 54);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(68, 21);
            this.label17.TabIndex = 27;
            this.label17.Text = "出院科室";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDept
            // 
            this.txtDept.Location = new System.Drawing.Point(76, 54);
            this.txtDept.Name = "txtDept";
            this.txtDept.ReadOnly = true;
            this.txtDept.Size = new System.Drawing.Size(98, 21);
            this.txtDept.TabIndex = 28;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(176, 54);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(24, 21);
            this.button1.TabIndex = 29;
            this.button1.Text = "...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(204, 54);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(68, 21);
            this.label18.TabIndex = 30;
            this.label18.Text = "出院诊断";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDiagnose
            // 
            this.txtDiagnose.Location = new System.Drawing.Point(274, 54);
            this.txtDiagnose.Name = "txtDiagnose";
            this.txtDiagnose.ReadOnly = true;
            this.txtDiagnose.Size = new System.Drawing.Size(124, 21);
            this.txtDiagnose.TabIndex = 31;
            // 
            // chkFirstDiag
            // 
            this.chkFirstDiag.AutoSize = true;
            this.chkFirstDiag.Location = new System.Drawing.Point(412, 57);
            this.chkFirstDiag.Name = "chkFirstDiag";
            this.chkFirstDiag.Size = new System.Drawing.Size(72, 16);
            this.chkFirstDiag.TabIndex = 32;
            this.chkFirstDiag.Text = "第一诊断";
            this.chkFirstDiag.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(600, 54);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(68, 21);
            this.label19.TabIndex = 33;
            this.label19.Text = "病理诊断";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBLDiagnose
            // 
            this.txtBLDiagnose.Location = new System.Drawing.Point(670, 54);
            this.txtBLDiagnose.Name = "txtBLDiagnose";
            this.txtBLDiagnose.ReadOnly = true;
            this.txtBLDiagnose.Size = new System.Drawing.Size(98, 21);
            this.txtBLDiagnose.TabIndex = 34;
            // 
            // btnDiagnose
            // 
            this.btnDiagnose.Location = new System.Drawing.Point(770, 54);
            this.btnDiagnose.Name = "btnDiagnose";
            this.btnDiagnose.Size = new System.Drawing.Size(24, 21);
            this.btnDiagnose.TabIndex = 35;
            this.btnDiagnose.Text = "...";
            this.btnDiagnose.UseVisualStyleBackColor = true;
            this.btnDiagnose.Click += new System.EventHandler(this.btnDiagnose_Click);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(798, 54);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(68, 21);
            this.label20.TabIndex = 36;
            this.label20.Text = "诊断描述";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtdiagnosisdesc
            // 
            this.txtdiagnosisdesc.Location = new System.Drawing.Point(868, 54);
            this.txtdiagnosisdesc.Name = "txtdiagnosisdesc";
            this.txtdiagnosisdesc.Size = new System.Drawing.Size(124, 21);
            this.txtdiagnosisdesc.TabIndex = 37;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(6, 79);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(68, 21);
            this.label21.TabIndex = 38;
            this.label21.Text = "手术";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOper
            // 
            this.txtOper.Location = new System.Drawing.Point(76, 79);
            this.txtOper.Name = "txtOper";
            this.txtOper.ReadOnly = true;
            this.txtOper.Size = new System.Drawing.Size(98, 21);
            this.txtOper.TabIndex = 39;
            // 
            // btnOper
            // 
            this.btnOper.Location = new System.Drawing.Point(176, 79);
            this.btnOper.Name = "btnOper";
            this.btnOper.Size = new System.Drawing.Size(24, 21);
            this.btnOper.TabIndex = 40;
            this.btnOper.Text = "...";
            this.btnOper.UseVisualStyleBackColor = true;
            this.btnOper.Click += new System.EventHandler(this.btnOper_Click);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(204, 79);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(68, 21);
            this.label22.TabIndex = 41;
            this.label22.Text = "归档日期";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReceiveDate1
            // 
            this.txtReceiveDate1.Location = new System.Drawing.Point(274, 79);
            this.txtReceiveDate1.Mask = "0000-00-00 00:00";
            this.txtReceiveDate1.Name = "txtReceiveDate1";
            this.txtReceiveDate1.ReadOnly = true;
            this.txtReceiveDate1.Size = new System.Drawing.Size(100, 21);
            this.txtReceiveDate1.TabIndex = 42;
            // 
            // btnReceiveDate1
            // 
            this.btnReceiveDate1.Location = new System.Drawing.Point(376, 79);
            this.btnReceiveDate1.Name = "btnReceiveDate1";
            this.btnReceiveDate1.Size = new System.Drawing.Size(24, 21);
            this.btnReceiveDate1.TabIndex = 43;
            this.btnReceiveDate1.Text = "...";
            this.btnReceiveDate1.UseVisualStyleBackColor = true;
            this.btnReceiveDate1.Click += new System.EventHandler(this.btnReceiveDate1_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(402, 83);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(11, 12);
            this.label23.TabIndex = 44;
            this.label23.Text = "-";
            // 
            // txtReceiveDate2
            // 
            this.txtReceiveDate2.Location = new System.Drawing.Point(416, 79);
            this.txtReceiveDate2.Mask = "0000-00-00 00:00";
            this.txtReceiveDate2.Name = "txtReceiveDate2";
            this.txtReceiveDate2.ReadOnly = true;
            this.txtReceiveDate2.Size = new System.Drawing.Size(100, 21);
            this.txtReceiveDate2.TabIndex = 45;
            // 
            // btnReceiveDate2
            // 
            this.btnReceiveDate2.Location = new System.Drawing.Point(518, 79);
            this.btnReceiveDate2.Name = "btnReceiveDate2";
            this.btnReceiveDate2.Size = new System.Drawing.Size(24, 21);
            this.btnReceiveDate2.TabIndex = 46;
            this.btnReceiveDate2.Text = "...";
            this.btnReceiveDate2.UseVisualStyleBackColor = true;
            this.btnReceiveDate2.Click += new System.EventHandler(this.btnReceiveDate2_Click);
            // 
            // lblTotal3
            // 
            this.lblTotal3.AutoSize = true;
            this.lblTotal3.Location = new System.Drawing.Point(12, 110);
            this.lblTotal3.Name = "lblTotal3";
            this.lblTotal3.Size = new System.Drawing.Size(47, 12);
            this.lblTotal3.TabIndex = 47;
            this.lblTotal3.Text = "共 0 人";
            // 
            // btnsearch3
            // 
            this.btnsearch3.Location = new System.Drawing.Point(489, 105);
            this.btnsearch3.Name = "btnsearch3";
            this.btnsearch3.Size = new System.Drawing.Size(75, 23);
            this.btnsearch3.TabIndex = 48;
            this.btnsearch3.Text = "查询(&Q)";
            this.btnsearch3.UseVisualStyleBackColor = true;
            this.btnsearch3.Click += new System.EventHandler(this.btnsearch3_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(570, 105);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 49;
            this.btnClear.Text = "清空(C)";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(834, 105);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 50;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.Location = new System.Drawing.Point(834, 105);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(75, 23);
            this.btnExcel.TabIndex = 51;
            this.btnExcel.Text = "导出Excel";
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // dgvCatalogedPatient
            // 
            this.dgvCatalogedPatient.AllowUserToAddRows = false;
            this.dgvCatalogedPatient.AllowUserToDeleteRows = false;
            this.dgvCatalogedPatient.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCatalogedPatient.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCatalogedPatient.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.PATIENT_ID_CATALOGED,
            this.INP_NO_CATALOGED,
            this.dataGridViewTextBoxColumn3,
            this.VISIT_ID_CATALOGED,
            this.NAME_CATALOGED,
            this.SEX_CATALOGED,
            this.AGE_CATALOGED,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.charge_type2,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10,
            this.DIAGNOSIS_DESC,
            this.TREAT_RESULT,
            this.PAPER_MR_RECEIVE_DATE_CATALOGED,
            this.CATALOGER_CATALOGED,
            this.colIS_COPY});
            this.dgvCatalogedPatient.Location = new System.Drawing.Point(3, 134);
            this.dgvCatalogedPatient.Name = "dgvCatalogedPatient";
            this.dgvCatalogedPatient.ReadOnly = true;
            this.dgvCatalogedPatient.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCatalogedPatient.Size = new System.Drawing.Size(994, 517);
            this.dgvCatalogedPatient.TabIndex = 52;
            this.dgvCatalogedPatient.DoubleClick += new System.EventHandler(this.dgvCatalogedPatient_DoubleClick);
            this.dgvCatalogedPatient.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvCatalogedPatient_KeyDown);
            this.dgvCatalogedPatient.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvCatalogedPatient_CellFormatting);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "ROW_NO";
            this.dataGridViewTextBoxColumn1.HeaderText = "序号";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 45;
            // 
            // PATIENT_ID_CATALOGED
            // 
            this.PATIENT_ID_CATALOGED.DataPropertyName = "PATIENT_ID";
            this.PATIENT_ID_CATALOGED.HeaderText = "ID号";
            this.PATIENT_ID_CATALOGED.Name = "PATIENT_ID_CATALOGED";
            this.PATIENT_ID_CATALOGED.Width = 80;
            // 
            // INP_NO_CATALOGED
            // 
            this.INP_NO_CATALOGED.DataPropertyName = "INP_NO";
            this.INP_NO_CATALOGED.HeaderText = "住院号";
            this.INP_NO_CATALOGED.Name = "INP_NO_CATALOGED";
            this.INP_NO_CATALOGED.Width = 75;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "INP_NO";
            this.dataGridViewTextBoxColumn3.HeaderText = "住院号";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Visible = false;
            // 
            // VISIT_ID_CATALOGED
            // 
            this.VISIT_ID_CATALOGED.DataPropertyName = "VISIT_ID";
            this.VISIT_ID_CATALOGED.HeaderText = "住院次";
            this.VISIT_ID_CATALOGED.Name = "VISIT_ID_CATALOGED";
            this.VISIT_ID_CATALOGED.Width = 50;
            // 
            // NAME_CATALOGED
            // 
            this.NAME_CATALOGED.DataPropertyName = "NAME";
            this.NAME_CATALOGED.HeaderText = "姓名";
            this.NAME_CATALOGED.Name = "NAME_CATALOGED";
            this.NAME_CATALOGED.Width = 65;
            // 
            // SEX_CATALOGED
            // 
            this.SEX_CATALOGED.DataPropertyName = "SEX";
            this.SEX_CATALOGED.HeaderText = "性别";
            this.SEX_CATALOGED.Name = "SEX_CATALOGED";
            this.SEX_CATALOGED.Width = 40;
            // 
            // AGE_CATALOGED
            // 
            this.AGE_CATALOGED.DataPropertyName = "AGE";
            this.AGE_CATALOGED.HeaderText = "年龄";
            this.AGE_CATALOGED.Name = "AGE_CATALOGED";
            this.AGE_CATALOGED.Width = 40;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "DEPT_NAME";
            this.dataGridViewTextBoxColumn5.HeaderText = "科室";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.Width = 80;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "DOCTOR_IN_CHARGE";
            this.dataGridViewTextBoxColumn6.HeaderText = "责任医师";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.Width = 65;
            // 
            // charge_type2
            // 
            this.charge_type2.DataPropertyName = "CHARGE_TYPE";
            this.charge_type2.HeaderText = "付费类型";
            this.charge_type2.Name = "charge_type2";
            this.charge_type2.Width = 65;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "ADMISSION_DATE_TIME";
            this.dataGridViewTextBoxColumn8.HeaderText = "入院日期";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.Width = 110;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.DataPropertyName = "DISCHARGE_DATE_TIME";
            this.dataGridViewTextBoxColumn13.HeaderText = "出院日期";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.Width = 110;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "INHOSPITALDAYS";
            this.dataGridViewTextBoxColumn9.HeaderText = "住院天数";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.Width = 60;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "DISCHARGEDAYS";
            this.dataGridViewTextBoxColumn10.HeaderText = "出院天数";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.Width = 60;
            // 
            // DIAGNOSIS_DESC
            // 
            this.DIAGNOSIS_DESC.DataPropertyName = "DIAGNOSIS_DESC";
            this.DIAGNOSIS_DESC.HeaderText = "诊断";
            this.DIAGNOSIS_DESC.Name = "DIAGNOSIS_DESC";
            this.DIAGNOSIS_DESC.Width = 120;
            // 
            // TREAT_RESULT
            // 
            this.TREAT_RESULT.DataPropertyName = "TREAT_RESULT";
            this.TREAT_RESULT.HeaderText = "疗效";
            this.TREAT_RESULT.Name = "TREAT_RESULT";
            this.TREAT_RESULT.Width = 50;
            // 
            // PAPER_MR_RECEIVE_DATE_CATALOGED
            // 
            this.PAPER_MR_RECEIVE_DATE_CATALOGED.DataPropertyName = "PAPER_MR_RECEIVE_DATE";
            this.PAPER_MR_RECEIVE_DATE_CATALOGED.HeaderText = "归档日期";
            this.PAPER_MR_RECEIVE_DATE_CATALOGED.Name = "PAPER_MR_RECEIVE_DATE_CATALOGED";
            this.PAPER_MR_RECEIVE_DATE_CATALOGED.Width = 110;
            // 
            // CATALOGER_CATALOGED
            // 
            this.CATALOGER_CATALOGED.DataPropertyName = "CATALOGER";
            this.CATALOGER_CATALOGED.HeaderText = "编目人";
            this.CATALOGER_CATALOGED.Name = "CATALOGER_CATALOGED";
            this.CATALOGER_CATALOGED.Width = 60;
            // 
            // colIS_COPY
            // 
            this.colIS_COPY.DataPropertyName = "IS_COPY";
            this.colIS_COPY.HeaderText = "复印";
            this.colIS_COPY.Name = "IS_COPY";
            this.colIS_COPY.Visible = false;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.lblTotal2);
            this.tabPage3.Controls.Add(this.dgvDischarge);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1000, 654);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "已出院未出院日期汇总";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // lblTotal2
            // 
            this.lblTotal2.AutoSize = true;
            this.lblTotal2.Location = new System.Drawing.Point(6, 10);
            this.lblTotal2.Name = "lblTotal2";
            this.lblTotal2.Size = new System.Drawing.Size(47, 12);
            this.lblTotal2.TabIndex = 0;
            this.lblTotal2.Text = "共 0 人";
            // 
            // dgvDischarge
            // 
            this.dgvDischarge.AllowUserToAddRows = false;
            this.dgvDischarge.AllowUserToDeleteRows = false;
            this.dgvDischarge.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDischarge.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDischarge.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PATIENT_ID姓名,
            this.INP_NO姓名,
            this.NAME姓名,
            this.住院次,
            this.入院日期,
            this.科室,
            this.ID号姓名,
            this.姓名});
            this.dgvDischarge.Location = new System.Drawing.Point(3, 30);
            this.dgvDischarge.Name = "dgvDischarge";
            this.dgvDischarge.ReadOnly = true;
            this.dgvDischarge.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDischarge.Size = new System.Drawing.Size(994, 621);
            this.dgvDischarge.TabIndex = 1;
            this.dgvDischarge.DoubleClick += new System.EventHandler(this.dgvDischarge_DoubleClick);
            this.dgvDischarge.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvDischarge_KeyDown);
            // 
            // PATIENT_ID姓名
            // 
            this.PATIENT_ID姓名.DataPropertyName = "PATIENT_ID";
            this.PATIENT_ID姓名.HeaderText = "ID号";
            this.PATIENT_ID姓名.Name = "PATIENT_ID姓名";
            this.PATIENT_ID姓名.Width = 80;
            // 
            // INP_NO姓名
            // 
            this.INP_NO姓名.DataPropertyName = "INP_NO";
            this.INP_NO姓名.HeaderText = "住院号";
            this.INP_NO姓名.Name = "INP_NO姓名";
            this.INP_NO姓名.Width = 75;
            // 
            // NAME姓名
            // 
            this.NAME姓名.DataPropertyName = "NAME";
            this.NAME姓名.HeaderText = "姓名";
            this.NAME姓名.Name = "NAME姓名";
            this.NAME姓名.Width = 65;
            // 
            // 住院次
            // 
            this.住院次.DataPropertyName = "VISIT_ID";
            this.住院次.HeaderText = "住院次";
            this.住院次.Name = "住院次";
            this.住院次.Width = 50;
            // 
            // 入院日期
            // 
            this.入院日期.DataPropertyName = "ADMISSION_DATE_TIME";
            this.入院日期.HeaderText = "入院日期";
            this.入院日期.Name = "入院日期";
            this.入院日期.Width = 110;
            // 
            // 科室
            // 
            this.科室.DataPropertyName = "DEPT_NAME";
            this.科室.HeaderText = "出院科室";
            this.科室.Name = "科室";
            this.科室.Width = 90;
            // 
            // ID号姓名
            // 
            this.ID号姓名.DataPropertyName = "PATIENT_ID";
            this.ID号姓名.HeaderText = "ID号";
            this.ID号姓名.Name = "ID号姓名";
            this.ID号姓名.Visible = false;
            // 
            // 姓名
            // 
            this.姓名.DataPropertyName = "NAME";
            this.姓名.HeaderText = "姓名";
            this.姓名.Name = "姓名";
            this.姓名.Visible = false;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.label24);
            this.tabPage4.Controls.Add(this.dtpBackStart);
            this.tabPage4.Controls.Add(this.label25);
            this.tabPage4.Controls.Add(this.dtpBackEnd);
            this.tabPage4.Controls.Add(this.btnBackQuery);
            this.tabPage4.Controls.Add(this.lblCount);
            this.tabPage4.Controls.Add(this.dgvCallBackList);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(1000, 654);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "回收病历";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 13);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(65, 12);
            this.label24.TabIndex = 0;
            this.label24.Text = "回收日期：";
            // 
            // dtpBackStart
            // 
            // Mono parses a Text assignment against the displayed format; Load assigns DateTime.ToString() (MAINFORM G10).
            this.dtpBackStart.CustomFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern
                + " " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            this.dtpBackStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBackStart.Location = new System.Drawing.Point(71, 8);
            this.dtpBackStart.Name = "dtpBackStart";
            this.dtpBackStart.Size = new System.Drawing.Size(150, 21);
            this.dtpBackStart.TabIndex = 1;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(223, 13);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(11, 12);
            this.label25.TabIndex = 2;
            this.label25.Text = "-";
            // 
            // dtpBackEnd
            // 
            // Mono parses a Text assignment against the displayed format; Load assigns DateTime.ToString() (MAINFORM G10).
            this.dtpBackEnd.CustomFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern
                + " " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            this.dtpBackEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBackEnd.Location = new System.Drawing.Point(235, 8);
            this.dtpBackEnd.Name = "dtpBackEnd";
            this.dtpBackEnd.Size = new System.Drawing.Size(150, 21);
            this.dtpBackEnd.TabIndex = 3;
            // 
            // btnBackQuery
            // 
            this.btnBackQuery.Location = new System.Drawing.Point(397, 7);
            this.btnBackQuery.Name = "btnBackQuery";
            this.btnBackQuery.Size = new System.Drawing.Size(75, 23);
            this.btnBackQuery.TabIndex = 4;
            this.btnBackQuery.Text = "查询(&Q)";
            this.btnBackQuery.UseVisualStyleBackColor = true;
            this.btnBackQuery.Click += new System.EventHandler(this.btnBackQuery_Click);
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(487, 13);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(47, 12);
            this.lblCount.TabIndex = 5;
            this.lblCount.Text = "共 0 份";
            // 
            // dgvCallBackList
            // 
            this.dgvCallBackList.AllowUserToAddRows = false;
            this.dgvCallBackList.AllowUserToDeleteRows = false;
            this.dgvCallBackList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCallBackList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCallBackList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PATIENT_IDBack,
            this.INP_NOBack,
            this.VISIT_IDBack,
            this.NAMEBack,
            this.DEPT_CODEBack,
            this.doctorstatusBack,
            this.nursestatusBack,
            this.ADMISSION_DATE_TIMEBack,
            this.DISCHARGE_DATE_TIMEBack,
            this.InHospitalDaysBack,
            this.DischargeDaysBack,
            this.DIAGNOSISBack});
            this.dgvCallBackList.Location = new System.Drawing.Point(3, 38);
            this.dgvCallBackList.Name = "dgvCallBackList";
            this.dgvCallBackList.ReadOnly = true;
            this.dgvCallBackList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCallBackList.Size = new System.Drawing.Size(994, 613);
            this.dgvCallBackList.TabIndex = 6;
            this.dgvCallBackList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvCallBackList_KeyDown);
            this.dgvCallBackList.DoubleClick += new System.EventHandler(this.dgvCallBackList_DoubleClick);
            // 
            // PATIENT_IDBack
            // 
            this.PATIENT_IDBack.DataPropertyName = "PATIENT_ID";
            this.PATIENT_IDBack.HeaderText = "ID号";
            this.PATIENT_IDBack.Name = "PATIENT_IDBack";
            this.PATIENT_IDBack.Width = 80;
            // 
            // INP_NOBack
            // 
            this.INP_NOBack.DataPropertyName = "INP_NO";
            this.INP_NOBack.HeaderText = "住院号";
            this.INP_NOBack.Name = "INP_NOBack";
            this.INP_NOBack.Width = 75;
            // 
            // VISIT_IDBack
            // 
            this.VISIT_IDBack.DataPropertyName = "VISIT_ID";
            this.VISIT_IDBack.HeaderText = "住院次";
            this.VISIT_IDBack.Name = "VISIT_IDBack";
            this.VISIT_IDBack.Width = 50;
            // 
            // NAMEBack
            // 
            this.NAMEBack.DataPropertyName = "NAME";
            this.NAMEBack.HeaderText = "姓名";
            this.NAMEBack.Name = "NAMEBack";
            this.NAMEBack.Width = 65;
            // 
            // DEPT_CODEBack
            // 
            this.DEPT_CODEBack.DataPropertyName = "DEPT_CODE";
            this.DEPT_CODEBack.HeaderText = "科室";
            this.DEPT_CODEBack.Name = "DEPT_CODEBack";
            this.DEPT_CODEBack.Width = 80;
            // 
            // doctorstatusBack
            // 
            this.doctorstatusBack.DataPropertyName = "doctorstatus";
            this.doctorstatusBack.HeaderText = "医生病历状态";
            this.doctorstatusBack.Name = "doctorstatusBack";
            this.doctorstatusBack.Width = 80;
            // 
            // nursestatusBack
            // 
            this.nursestatusBack.DataPropertyName = "nursestatus";
            this.nursestatusBack.HeaderText = "护士病历状态";
            this.nursestatusBack.Name = "nursestatusBack";
            this.nursestatusBack.Width = 80;
            // 
            // ADMISSION_DATE_TIMEBack
            // 
            this.ADMISSION_DATE_TIMEBack.DataPropertyName = "ADMISSION_DATE_TIME";
            this.ADMISSION_DATE_TIMEBack.HeaderText = "入院日期";
            this.ADMISSION_DATE_TIMEBack.Name = "ADMISSION_DATE_TIMEBack";
            this.ADMISSION_DATE_TIMEBack.Width = 110;
            // 
            // DISCHARGE_DATE_TIMEBack
            // 
            this.DISCHARGE_DATE_TIMEBack.DataPropertyName = "DISCHARGE_DATE_TIME";
            this.DISCHARGE_DATE_TIMEBack.HeaderText = "出院日期";
            this.DISCHARGE_DATE_TIMEBack.Name = "DISCHARGE_DATE_TIMEBack";
            this.DISCHARGE_DATE_TIMEBack.Width = 110;
            // 
            // InHospitalDaysBack
            // 
            this.InHospitalDaysBack.DataPropertyName = "InHospitalDays";
            this.InHospitalDaysBack.HeaderText = "住院天数";
            this.InHospitalDaysBack.Name = "InHospitalDaysBack";
            this.InHospitalDaysBack.Width = 60;
            // 
            // DischargeDaysBack
            // 
            this.DischargeDaysBack.DataPropertyName = "DischargeDays";
            this.DischargeDaysBack.HeaderText = "出院天数";
            this.DischargeDaysBack.Name = "DischargeDaysBack";
            this.DischargeDaysBack.Width = 60;
            // 
            // DIAGNOSISBack
            // 
            this.DIAGNOSISBack.DataPropertyName = "DIAGNOSIS";
            this.DIAGNOSISBack.HeaderText = "诊断";
            this.DIAGNOSISBack.Name = "DIAGNOSISBack";
            this.DIAGNOSISBack.Width = 120;
            // 
            // tabPage5
            // 
            this.tabPage5.AutoScroll = true;
            this.tabPage5.Controls.Add(this.label26);
            this.tabPage5.Controls.Add(this.txtINPNOA);
            this.tabPage5.Controls.Add(this.label27);
            this.tabPage5.Controls.Add(this.txtPATIENT_IDA);
            this.tabPage5.Controls.Add(this.label28);
            this.tabPage5.Controls.Add(this.txtNameA);
            this.tabPage5.Controls.Add(this.label30);
            this.tabPage5.Controls.Add(this.chkManA);
            this.tabPage5.Controls.Add(this.chkWomanA);
            this.tabPage5.Controls.Add(this.label31);
            this.tabPage5.Controls.Add(this.txtAge1A);
            this.tabPage5.Controls.Add(this.label32);
            this.tabPage5.Controls.Add(this.txtAge2A);
            this.tabPage5.Controls.Add(this.label33);
            this.tabPage5.Controls.Add(this.txtMARITAL_STATUS);
            this.tabPage5.Controls.Add(this.comMARITAL_STATUS);
            this.tabPage5.Controls.Add(this.label34);
            this.tabPage5.Controls.Add(this.txtOCCUPATION);
            this.tabPage5.Controls.Add(this.label35);
            this.tabPage5.Controls.Add(this.txtBIRTH_PLACE);
            this.tabPage5.Controls.Add(this.label36);
            this.tabPage5.Controls.Add(this.txtNATION);
            this.tabPage5.Controls.Add(this.label37);
            this.tabPage5.Controls.Add(this.txtCITIZENSHIP);
            this.tabPage5.Controls.Add(this.label38);
            this.tabPage5.Controls.Add(this.txtID_NO);
            this.tabPage5.Controls.Add(this.label39);
            this.tabPage5.Controls.Add(this.txtSERVICE_AGENCY);
            this.tabPage5.Controls.Add(this.label40);
            this.tabPage5.Controls.Add(this.txtPHONE_NUMBER_BUSINESS);
            this.tabPage5.Controls.Add(this.label41);
            this.tabPage5.Controls.Add(this.txtZIP_CODE);
            this.tabPage5.Controls.Add(this.label42);
            this.tabPage5.Controls.Add(this.txtMAILING_ADDRESS);
            this.tabPage5.Controls.Add(this.label43);
            this.tabPage5.Controls.Add(this.txtMail_ZIP_CODE);
            this.tabPage5.Controls.Add(this.label44);
            this.tabPage5.Controls.Add(this.txtNEXT_OF_KIN);
            this.tabPage5.Controls.Add(this.label45);
            this.tabPage5.Controls.Add(this.txtRELATIONSHIP);
            this.tabPage5.Controls.Add(this.label46);
            this.tabPage5.Controls.Add(this.txtNEXT_OF_KIN_ADDR);
            this.tabPage5.Controls.Add(this.label47);
            this.tabPage5.Controls.Add(this.txtNEXT_OF_KIN_PHONE);
            this.tabPage5.Controls.Add(this.label48);
            this.tabPage5.Controls.Add(this.mtADMISSION_DATE_TIMEB);
            this.tabPage5.Controls.Add(this.button23);
            this.tabPage5.Controls.Add(this.label49);
            this.tabPage5.Controls.Add(this.mtADMISSION_DATE_TIMEE);
            this.tabPage5.Controls.Add(this.button24);
            this.tabPage5.Controls.Add(this.label50);
            this.tabPage5.Controls.Add(this.mTxtDischarge1A);
            this.tabPage5.Controls.Add(this.button16);
            this.tabPage5.Controls.Add(this.label51);
            this.tabPage5.Controls.Add(this.mTxtDischarge2A);
            this.tabPage5.Controls.Add(this.button15);
            this.tabPage5.Controls.Add(this.label52);
            this.tabPage5.Controls.Add(this.txtDEPT_ADMISSION_TO);
            this.tabPage5.Controls.Add(this.button20);
            this.tabPage5.Controls.Add(this.label53);
            this.tabPage5.Controls.Add(this.mtDiagnoseTimeB);
            this.tabPage5.Controls.Add(this.button26);
            this.tabPage5.Controls.Add(this.label54);
            this.tabPage5.Controls.Add(this.mtDiagnoseTimeE);
            this.tabPage5.Controls.Add(this.button27);
            this.tabPage5.Controls.Add(this.label55);
            this.tabPage5.Controls.Add(this.mTxtBirth1A);
            this.tabPage5.Controls.Add(this.button14);
            this.tabPage5.Controls.Add(this.label56);
            this.tabPage5.Controls.Add(this.mTxtBirth2A);
            this.tabPage5.Controls.Add(this.button12);
            this.tabPage5.Controls.Add(this.label57);
            this.tabPage5.Controls.Add(this.txtDeptA);
            this.tabPage5.Controls.Add(this.button19);
            this.tabPage5.Controls.Add(this.label58);
            this.tabPage5.Controls.Add(this.txtReceiveDate1A);
            this.tabPage5.Controls.Add(this.button13);
            this.tabPage5.Controls.Add(this.label59);
            this.tabPage5.Controls.Add(this.txtReceiveDate2A);
            this.tabPage5.Controls.Add(this.button11);
            this.tabPage5.Controls.Add(this.label60);
            this.tabPage5.Controls.Add(this.txtdept_transfer);
            this.tabPage5.Controls.Add(this.button25);
            this.tabPage5.Controls.Add(this.label61);
            this.tabPage5.Controls.Add(this.txtPAT_ADM_CONDITION);
            this.tabPage5.Controls.Add(this.comPAT_ADM_CONDITION);
            this.tabPage5.Controls.Add(this.label62);
            this.tabPage5.Controls.Add(this.txtInhospitaldays);
            this.tabPage5.Controls.Add(this.label63);
            this.tabPage5.Controls.Add(this.txtBLOOD_TYPE);
            this.tabPage5.Controls.Add(this.comBLOOD_TYPE);
            this.tabPage5.Controls.Add(this.label64);
            this.tabPage5.Controls.Add(this.txtMedical_pay_way);
            this.tabPage5.Controls.Add(this.comMedical_pay_way);
            this.tabPage5.Controls.Add(this.label65);
            this.tabPage5.Controls.Add(this.txtISCP);
            this.tabPage5.Controls.Add(this.comISCP);
            this.tabPage5.Controls.Add(this.label66);
            this.tabPage5.Controls.Add(this.txtEMER_TREAT_TIMES);
            this.tabPage5.Controls.Add(this.label67);
            this.tabPage5.Controls.Add(this.txtESC_EMER_TIMES);
            this.tabPage5.Controls.Add(this.label68);
            this.tabPage5.Controls.Add(this.txtALERGY_DRUGS);
            this.tabPage5.Controls.Add(this.label69);
            this.tabPage5.Controls.Add(this.txtHBSAG_INDICATOR);
            this.tabPage5.Controls.Add(this.comHBSAG_INDICATOR);
            this.tabPage5.Controls.Add(this.label70);
            this.tabPage5.Controls.Add(this.txtHCV_AB_INDICATOR);
            this.tabPage5.Controls.Add(this.comHCV_AB_INDICATOR);
            this.tabPage5.Controls.Add(this.label71);
            this.tabPage5.Controls.Add(this.txtHIV_AB_INDICATOR);
            this.tabPage5.Controls.Add(this.comHIV_AB_INDICATOR);
            this.tabPage5.Controls.Add(this.label72);
            this.tabPage5.Controls.Add(this.txtOperA);
            this.tabPage5.Controls.Add(this.button17);
            this.tabPage5.Controls.Add(this.label73);
            this.tabPage5.Controls.Add(this.txtDiagnoseA);
            this.tabPage5.Controls.Add(this.button18);
            this.tabPage5.Controls.Add(this.label74);
            this.tabPage5.Controls.Add(this.comDiagnoseAResult);
            this.tabPage5.Controls.Add(this.chkFirstDiagA);
            this.tabPage5.Controls.Add(this.label75);
            this.tabPage5.Controls.Add(this.txtBLDiagnoseA);
            this.tabPage5.Controls.Add(this.button10);
            this.tabPage5.Controls.Add(this.label76);
            this.tabPage5.Controls.Add(this.txtdiagnosisdescA);
            this.tabPage5.Controls.Add(this.label77);
            this.tabPage5.Controls.Add(this.txtDiagnosisJ);
            this.tabPage5.Controls.Add(this.button22);
            this.tabPage5.Controls.Add(this.label78);
            this.tabPage5.Controls.Add(this.txtDiagnosisR);
            this.tabPage5.Controls.Add(this.button21);
            this.tabPage5.Controls.Add(this.label79);
            this.tabPage5.Controls.Add(this.txtDiagnosisY);
            this.tabPage5.Controls.Add(this.button29);
            this.tabPage5.Controls.Add(this.label80);
            this.tabPage5.Controls.Add(this.txtDiagnosisZ);
            this.tabPage5.Controls.Add(this.button30);
            this.tabPage5.Controls.Add(this.label81);
            this.tabPage5.Controls.Add(this.txtDIAG_COMPARE_GROUP1);
            this.tabPage5.Controls.Add(this.comDIAG_COMPARE_GROUP1);
            this.tabPage5.Controls.Add(this.label82);
            this.tabPage5.Controls.Add(this.txtDIAG_COMPARE_GROUP2);
            this.tabPage5.Controls.Add(this.comDIAG_COMPARE_GROUP2);
            this.tabPage5.Controls.Add(this.label84);
            this.tabPage5.Controls.Add(this.txtDIAG_COMPARE_GROUP3);
            this.tabPage5.Controls.Add(this.comDIAG_COMPARE_GROUP3);
            this.tabPage5.Controls.Add(this.label85);
            this.tabPage5.Controls.Add(this.txtDIAG_COMPARE_GROUP5);
            this.tabPage5.Controls.Add(this.comDIAG_COMPARE_GROUP5);
            this.tabPage5.Controls.Add(this.label86);
            this.tabPage5.Controls.Add(this.txtDIAG_COMPARE_GROUP6);
            this.tabPage5.Controls.Add(this.comDIAG_COMPARE_GROUP6);
            this.tabPage5.Controls.Add(this.label29);
            this.tabPage5.Controls.Add(this.txtPARTURITION_BLOODB);
            this.tabPage5.Controls.Add(this.label93);
            this.tabPage5.Controls.Add(this.txtPARTURITION_BLOODE);
            this.tabPage5.Controls.Add(this.label83);
            this.tabPage5.Controls.Add(this.txtNAME_PHONETICA);
            this.tabPage5.Controls.Add(this.comdischarge_disposition);
            this.tabPage5.Controls.Add(this.button31);
            this.tabPage5.Controls.Add(this.label87);
            this.tabPage5.Controls.Add(this.txtDIRECTOR);
            this.tabPage5.Controls.Add(this.label88);
            this.tabPage5.Controls.Add(this.txtCHIEF_DOCTOR);
            this.tabPage5.Controls.Add(this.label89);
            this.tabPage5.Controls.Add(this.txtATTENDING_DOCTOR);
            this.tabPage5.Controls.Add(this.label90);
            this.tabPage5.Controls.Add(this.txtDOCTOR_IN_CHARGE);
            this.tabPage5.Controls.Add(this.label91);
            this.tabPage5.Controls.Add(this.txtADVANCED_STUDIES_DOCTOR);
            this.tabPage5.Controls.Add(this.label92);
            this.tabPage5.Controls.Add(this.txtPRACTICE_DOCTOR_OF_GRADUATE);
            this.tabPage5.Controls.Add(this.label94);
            this.tabPage5.Controls.Add(this.txtPRACTICE_DOCTOR);
            this.tabPage5.Controls.Add(this.label95);
            this.tabPage5.Controls.Add(this.txtCATALOGER);
            this.tabPage5.Controls.Add(this.button9);
            this.tabPage5.Controls.Add(this.button8);
            this.tabPage5.Controls.Add(this.button6);
            this.tabPage5.Controls.Add(this.groupBox2);
            this.tabPage5.Controls.Add(this.dgvCatalogedPatientA);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(1000, 654);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "全文检索";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(6, 6);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(68, 21);
            this.label26.TabIndex = 0;
            this.label26.Text = "住院号";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtINPNOA
            // 
            this.txtINPNOA.Location = new System.Drawing.Point(76, 6);
            this.txtINPNOA.Name = "txtINPNOA";
            this.txtINPNOA.Size = new System.Drawing.Size(124, 21);
            this.txtINPNOA.TabIndex = 1;
            this.txtINPNOA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtINPNOA_KeyDown);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(204, 6);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(68, 21);
            this.label27.TabIndex = 2;
            this.label27.Text = "ID号";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPATIENT_IDA
            // 
            this.txtPATIENT_IDA.Location = new System.Drawing.Point(274, 6);
            this.txtPATIENT_IDA.Name = "txtPATIENT_IDA";
            this.txtPATIENT_IDA.Size = new System.Drawing.Size(124, 21);
            this.txtPATIENT_IDA.TabIndex = 3;
            this.txtPATIENT_IDA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPATIENT_IDA_KeyDown);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(402, 6);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(68, 21);
            this.label28.TabIndex = 4;
            this.label28.Text = "姓名";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNameA
            // 
            this.txtNameA.Location = new System.Drawing.Point(472, 6);
            this.txtNameA.Name = "txtNameA";
            this.txtNameA.Size = new System.Drawing.Size(124, 21);
            this.txtNameA.TabIndex = 5;
            this.txtNameA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNameA_KeyDown);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(600, 6);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(68, 21);
            this.label30.TabIndex = 6;
            this.label30.Text = "性别";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkManA
            // 
            this.chkManA.AutoSize = true;
            this.chkManA.Location = new System.Drawing.Point(670, 9);
            this.chkManA.Name = "chkManA";
            this.chkManA.Size = new System.Drawing.Size(36, 16);
            this.chkManA.TabIndex = 7;
            this.chkManA.Text = "男";
            this.chkManA.UseVisualStyleBackColor = true;
            // 
            // chkWomanA
            // 
            this.chkWomanA.AutoSize = true;
            this.chkWomanA.Location = new System.Drawing.Point(720, 9);
            this.chkWomanA.Name = "chkWomanA";
            this.chkWomanA.Size = new System.Drawing.Size(36, 16);
            this.chkWomanA.TabIndex = 8;
            this.chkWomanA.Text = "女";
            this.chkWomanA.UseVisualStyleBackColor = true;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(798, 6);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(68, 21);
            this.label31.TabIndex = 9;
            this.label31.Text = "年龄";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAge1A
            // 
            this.txtAge1A.Location = new System.Drawing.Point(868, 6);
            this.txtAge1A.Name = "txtAge1A";
            this.txtAge1A.Size = new System.Drawing.Size(56, 21);
            this.txtAge1A.TabIndex = 10;
            this.txtAge1A.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAge1A_KeyDown);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(926, 10);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(11, 12);
            this.label32.TabIndex = 11;
            this.label32.Text = "-";
            // 
            // txtAge2A
            // 
            this.txtAge2A.Location = new System.Drawing.Point(936, 6);
            this.txtAge2A.Name = "txtAge2A";
            this.txtAge2A.Size = new System.Drawing.Size(56, 21);
            this.txtAge2A.TabIndex = 12;
            this.txtAge2A.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAge2A_KeyDown);
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(6, 32);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(68, 21);
            this.label33.TabIndex = 13;
            this.label33.Text = "婚姻状况";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMARITAL_STATUS
            // 
            this.txtMARITAL_STATUS.Location = new System.Drawing.Point(76, 32);
            this.txtMARITAL_STATUS.Name = "txtMARITAL_STATUS";
            this.txtMARITAL_STATUS.ReadOnly = true;
            this.txtMARITAL_STATUS.Size = new System.Drawing.Size(78, 21);
            this.txtMARITAL_STATUS.TabIndex = 14;
            this.txtMARITAL_STATUS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMARITAL_STATUS_KeyDown);
            // 
            // comMARITAL_STATUS
            // 
            this.comMARITAL_STATUS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comMARITAL_STATUS.DropDownWidth = 121;
            this.comMARITAL_STATUS.FormattingEnabled = true;
            this.comMARITAL_STATUS.Location = new System.Drawing.Point(156, 32);
            this.comMARITAL_STATUS.Name = "comMARITAL_STATUS";
            this.comMARITAL_STATUS.Size = new System.Drawing.Size(44, 20);
            this.comMARITAL_STATUS.TabIndex = 15;
            this.comMARITAL_STATUS.SelectedIndexChanged += new System.EventHandler(this.comMARITAL_STATUS_SelectedIndexChanged);
            this.comMARITAL_STATUS.DropDown += new System.EventHandler(this.comMARITAL_STATUS_DropDown);
            this.comMARITAL_STATUS.DropDownClosed += new System.EventHandler(this.comMARITAL_STATUS_DropDownClosed);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(204, 32);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(68, 21);
            this.label34.TabIndex = 16;
            this.label34.Text = "职业";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOCCUPATION
            // 
            this.txtOCCUPATION.Location = new System.Drawing.Point(274, 32);
            this.txtOCCUPATION.Name = "txtOCCUPATION";
            this.txtOCCUPATION.Size = new System.Drawing.Size(124, 21);
            this.txtOCCUPATION.TabIndex = 17;
            this.txtOCCUPATION.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOCCUPATION_KeyDown);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(402, 32);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(68, 21);
            this.label35.TabIndex = 18;
            this.label35.Text = "出生地";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBIRTH_PLACE
            // 
            this.txtBIRTH_PLACE.Location = new System.Drawing.Point(472, 32);
            this.txtBIRTH_PLACE.Name = "txtBIRTH_PLACE";
            this.txtBIRTH_PLACE.Size = new System.Drawing.Size(124, 21);
            this.txtBIRTH_PLACE.TabIndex = 19;
            this.txtBIRTH_PLACE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBIRTH_PLACE_KeyDown);
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(600, 32);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(68, 21);
            this.label36.TabIndex = 20;
            this.label36.Text = "民族";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNATION
            // 
            this.txtNATION.Location = new System.Drawing.Point(670, 32);
            this.txtNATION.Name = "txtNATION";
            this.txtNATION.Size = new System.Drawing.Size(124, 21);
            this.txtNATION.TabIndex = 21;
            this.txtNATION.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNATION_KeyDown);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(798, 32);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(68, 21);
            this.label37.TabIndex = 22;
            this.label37.Text = "国籍";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCITIZENSHIP
            // 
            this.txtCITIZENSHIP.Location = new System.Drawing.Point(868, 32);
            this.txtCITIZENSHIP.Name = "txtCITIZENSHIP";
            this.txtCITIZENSHIP.Size = new System.Drawing.Size(124, 21);
            this.txtCITIZENSHIP.TabIndex = 23;
            this.txtCITIZENSHIP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCITIZENSHIP_KeyDown);
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(6, 58);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(68, 21);
            this.label38.TabIndex = 24;
            this.label38.Text = "身份证号";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtID_NO
            // 
            this.txtID_NO.Location = new System.Drawing.Point(76, 58);
            this.txtID_NO.Name = "txtID_NO";
            this.txtID_NO.Size = new System.Drawing.Size(124, 21);
            this.txtID_NO.TabIndex = 25;
            this.txtID_NO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtID_NO_KeyDown);
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(204, 58);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(68, 21);
            this.label39.TabIndex = 26;
            this.label39.Text = "工作单位";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSERVICE_AGENCY
            // 
            this.txtSERVICE_AGENCY.Location = new System.Drawing.Point(274, 58);
            this.txtSERVICE_AGENCY.Name = "txtSERVICE_AGENCY";
            this.txtSERVICE_AGENCY.Size = new System.Drawing.Size(124, 21);
            this.txtSERVICE_AGENCY.TabIndex = 27;
            this.txtSERVICE_AGENCY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSERVICE_AGENCY_KeyDown);
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(402, 58);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(68, 21);
            this.label40.TabIndex = 28;
            this.label40.Text = "单位电话";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPHONE_NUMBER_BUSINESS
            // 
            this.txtPHONE_NUMBER_BUSINESS.Location = new System.Drawing.Point(472, 58);
            this.txtPHONE_NUMBER_BUSINESS.Name = "txtPHONE_NUMBER_BUSINESS";
            this.txtPHONE_NUMBER_BUSINESS.Size = new System.Drawing.Size(124, 21);
            this.txtPHONE_NUMBER_BUSINESS.TabIndex = 29;
            this.txtPHONE_NUMBER_BUSINESS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPHONE_NUMBER_BUSINESS_KeyDown);
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(600, 58);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(68, 21);
            this.label41.TabIndex = 30;
            this.label41.Text = "单位邮编";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtZIP_CODE
            // 
            this.txtZIP_CODE.Location = new System.Drawing.Point(670, 58);
            this.txtZIP_CODE.Name = "txtZIP_CODE";
            this.txtZIP_CODE.Size = new System.Drawing.Size(124, 21);
            this.txtZIP_CODE.TabIndex = 31;
            this.txtZIP_CODE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtZIP_CODE_KeyDown);
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(798, 58);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(68, 21);
            this.label42.TabIndex = 32;
            this.label42.Text = "户口地址";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMAILING_ADDRESS
            // 
            this.txtMAILING_ADDRESS.Location = new System.Drawing.Point(868, 58);
            this.txtMAILING_ADDRESS.Name = "txtMAILING_ADDRESS";
            this.txtMAILING_ADDRESS.Size = new System.Drawing.Size(124, 21);
            this.txtMAILING_ADDRESS.TabIndex = 33;
            this.txtMAILING_ADDRESS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMAILING_ADDRESS_KeyDown);
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(6, 84);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(68, 21);
            this.label43.TabIndex = 34;
            this.label43.Text = "户口邮编";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMail_ZIP_CODE
            // 
            this.txtMail_ZIP_CODE.Location = new System.Drawing.Point(76, 84);
            this.txtMail_ZIP_CODE.Name = "txtMail_ZIP_CODE";
            this.txtMail_ZIP_CODE.Size = new System.Drawing.Size(124, 21);
            this.txtMail_ZIP_CODE.TabIndex = 35;
            this.txtMail_ZIP_CODE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMail_ZIP_CODE_KeyDown);
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(204, 84);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(68, 21);
            this.label44.TabIndex = 36;
            this.label44.Text = "联系人";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNEXT_OF_KIN
            // 
            this.txtNEXT_OF_KIN.Location = new System.Drawing.Point(274, 84);
            this.txtNEXT_OF_KIN.Name = "txtNEXT_OF_KIN";
            this.txtNEXT_OF_KIN.Size = new System.Drawing.Size(124, 21);
            this.txtNEXT_OF_KIN.TabIndex = 37;
            this.txtNEXT_OF_KIN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNEXT_OF_KIN_KeyDown);
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(402, 84);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(68, 21);
            this.label45.TabIndex = 38;
            this.label45.Text = "关系";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRELATIONSHIP
            // 
            this.txtRELATIONSHIP.Location = new System.Drawing.Point(472, 84);
            this.txtRELATIONSHIP.Name = "txtRELATIONSHIP";
            this.txtRELATIONSHIP.Size = new System.Drawing.Size(124, 21);
            this.txtRELATIONSHIP.TabIndex = 39;
            this.txtRELATIONSHIP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRELATIONSHIP_KeyDown);
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(600, 84);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(68, 21);
            this.label46.TabIndex = 40;
            this.label46.Text = "联系人地址";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNEXT_OF_KIN_ADDR
            // 
            this.txtNEXT_OF_KIN_ADDR.Location = new System.Drawing.Point(670, 84);
            this.txtNEXT_OF_KIN_ADDR.Name = "txtNEXT_OF_KIN_ADDR";
            this.txtNEXT_OF_KIN_ADDR.Size = new System.Drawing.Size(124, 21);
            this.txtNEXT_OF_KIN_ADDR.TabIndex = 41;
            this.txtNEXT_OF_KIN_ADDR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNEXT_OF_KIN_ADDR_KeyDown);
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(798, 84);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(68, 21);
            this.label47.TabIndex = 42;
            this.label47.Text = "联系人电话";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNEXT_OF_KIN_PHONE
            // 
            this.txtNEXT_OF_KIN_PHONE.Location = new System.Drawing.Point(868, 84);
            this.txtNEXT_OF_KIN_PHONE.Name = "txtNEXT_OF_KIN_PHONE";
            this.txtNEXT_OF_KIN_PHONE.Size = new System.Drawing.Size(124, 21);
            this.txtNEXT_OF_KIN_PHONE.TabIndex = 43;
            this.txtNEXT_OF_KIN_PHONE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNEXT_OF_KIN_PHONE_KeyDown);
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(6, 110);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(68, 21);
            this.label48.TabIndex = 44;
            this.label48.Text = "入院日期";
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mtADMISSION_DATE_TIMEB
            // 
            this.mtADMISSION_DATE_TIMEB.Location = new System.Drawing.Point(76, 110);
            this.mtADMISSION_DATE_TIMEB.Mask = "0000-00-00";
            this.mtADMISSION_DATE_TIMEB.Name = "mtADMISSION_DATE_TIMEB";
            this.mtADMISSION_DATE_TIMEB.ReadOnly = true;
            this.mtADMISSION_DATE_TIMEB.Size = new System.Drawing.Size(100, 21);
            this.mtADMISSION_DATE_TIMEB.TabIndex = 45;
            // 
            // button23
            // 
            this.button23.Location = new System.Drawing.Point(178, 110);
            this.button23.Name = "button23";
            this.button23.Size = new System.Drawing.Size(24, 21);
            this.button23.TabIndex = 46;
            this.button23.Text = "...";
            this.button23.UseVisualStyleBackColor = true;
            this.button23.Click += new System.EventHandler(this.button23_Click);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(204, 114);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(11, 12);
            this.label49.TabIndex = 47;
            this.label49.Text = "-";
            // 
            // mtADMISSION_DATE_TIMEE
            // 
            this.mtADMISSION_DATE_TIMEE.Location = new System.Drawing.Point(218, 110);
            this.mtADMISSION_DATE_TIMEE.Mask = "0000-00-00";
            this.mtADMISSION_DATE_TIMEE.Name = "mtADMISSION_DATE_TIMEE";
            this.mtADMISSION_DATE_TIMEE.ReadOnly = true;
            this.mtADMISSION_DATE_TIMEE.Size = new System.Drawing.Size(100, 21);
            this.mtADMISSION_DATE_TIMEE.TabIndex = 48;
            // 
            // button24
            // 
            this.button24.Location = new System.Drawing.Point(320, 110);
            this.button24.Name = "button24";
            this.button24.Size = new System.Drawing.Size(24, 21);
            this.button24.TabIndex = 49;
            this.button24.Text = "...";
            this.button24.UseVisualStyleBackColor = true;
            this.button24.Click += new System.EventHandler(this.button24_Click);
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(402, 110);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(68, 21);
            this.label50.TabIndex = 50;
            this.label50.Text = "出院日期";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mTxtDischarge1A
            // 
            this.mTxtDischarge1A.Location = new System.Drawing.Point(472, 110);
            this.mTxtDischarge1A.Mask = "0000-00-00";
            this.mTxtDischarge1A.Name = "mTxtDischarge1A";
            this.mTxtDischarge1A.ReadOnly = true;
            this.mTxtDischarge1A.Size = new System.Drawing.Size(100, 21);
            this.mTxtDischarge1A.TabIndex = 51;
            // 
            // button16
            // 
            this.button16.Location = new System.Drawing.Point(574, 110);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(24, 21);
            this.button16.TabIndex = 52;
            this.button16.Text = "...";
            this.button16.UseVisualStyleBackColor = true;
            this.button16.Click += new System.EventHandler(this.button16_Click);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(600, 114);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(11, 12);
            this.label51.TabIndex = 53;
            this.label51.Text = "-";
            // 
            // mTxtDischarge2A
            // 
            this.mTxtDischarge2A.Location = new System.Drawing.Point(614, 110);
            this.mTxtDischarge2A.Mask = "0000-00-00";
            this.mTxtDischarge2A.Name = "mTxtDischarge2A";
            this.mTxtDischarge2A.ReadOnly = true;
            this.mTxtDischarge2A.Size = new System.Drawing.Size(100, 21);
            this.mTxtDischarge2A.TabIndex = 54;
            // 
            // button15
            // 
            this.button15.Location = new System.Drawing.Point(716, 110);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(24, 21);
            this.button15.TabIndex = 55;
            this.button15.Text = "...";
            this.button15.UseVisualStyleBackColor = true;
            this.button15.Click += new System.EventHandler(this.button15_Click);
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(798, 110);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(68, 21);
            this.label52.TabIndex = 56;
            this.label52.Text = "入院科室";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDEPT_ADMISSION_TO
            // 
            this.txtDEPT_ADMISSION_TO.Location = new System.Drawing.Point(868, 110);
            this.txtDEPT_ADMISSION_TO.Name = "txtDEPT_ADMISSION_TO";
            this.txtDEPT_ADMISSION_TO.ReadOnly = true;
            this.txtDEPT_ADMISSION_TO.Size = new System.Drawing.Size(98, 21);
            this.txtDEPT_ADMISSION_TO.TabIndex = 57;
            // 
            // button20
            // 
            this.button20.Location = new System.Drawing.Point(968, 110);
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(24, 21);
            this.button20.TabIndex = 58;
            this.button20.Text = "...";
            this.button20.UseVisualStyleBackColor = true;
            this.button20.Click += new System.EventHandler(this.button20_Click);
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(6, 136);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(68, 21);
            this.label53.TabIndex = 59;
            this.label53.Text = "确诊日期";
            this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mtDiagnoseTimeB
            // 
            this.mtDiagnoseTimeB.Location = new System.Drawing.Point(76, 136);
            this.mtDiagnoseTimeB.Mask = "0000-00-00";
            this.mtDiagnoseTimeB.Name = "mtDiagnoseTimeB";
            this.mtDiagnoseTimeB.ReadOnly = true;
            this.mtDiagnoseTimeB.Size = new System.Drawing.Size(100, 21);
            this.mtDiagnoseTimeB.TabIndex = 60;
            // 
            // button26
            // 
            this.button26.Location = new System.Drawing.Point(178, 136);
            this.button26.Name = "button26";
            this.button26.Size = new System.Drawing.Size(24, 21);
            this.button26.TabIndex = 61;
            this.button26.Text = "...";
            this.button26.UseVisualStyleBackColor = true;
            this.button26.Click += new System.EventHandler(this.button26_Click);
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(204, 140);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(11, 12);
            this.label54.TabIndex = 62;
            this.label54.Text = "-";
            // 
            // mtDiagnoseTimeE
            // 
            this.mtDiagnoseTimeE.Location = new System.Drawing.Point(218, 136);
            this.mtDiagnoseTimeE.Mask = "0000-00-00";
            this.mtDiagnoseTimeE.Name = "mtDiagnoseTimeE";
            this.mtDiagnoseTimeE.ReadOnly = true;
            this.mtDiagnoseTimeE.Size = new System.Drawing.Size(100, 21);
            this.mtDiagnoseTimeE.TabIndex = 63;
            // 
            // button27
            // 
            this.button27.Location = new System.Drawing.Point(320, 136);
            this.button27.Name = "button27";
            this.button27.Size = new System.Drawing.Size(24, 21);
            this.button27.TabIndex = 64;
            this.button27.Text = "...";
            this.button27.UseVisualStyleBackColor = true;
            this.button27.Click += new System.EventHandler(this.button27_Click);
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(402, 136);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(68, 21);
            this.label55.TabIndex = 65;
            this.label55.Text = "出生日期";
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mTxtBirth1A
            // 
            this.mTxtBirth1A.Location = new System.Drawing.Point(472, 136);
            this.mTxtBirth1A.Mask = "0000-00-00";
            this.mTxtBirth1A.Name = "mTxtBirth1A";
            this.mTxtBirth1A.ReadOnly = true;
            this.mTxtBirth1A.Size = new System.Drawing.Size(100, 21);
            this.mTxtBirth1A.TabIndex = 66;
            // 
            // button14
            // 
            this.button14.Location = new System.Drawing.Point(574, 136);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(24, 21);
            this.button14.TabIndex = 67;
            this.button14.Text = "...";
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new System.EventHandler(this.button14_Click);
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(600, 140);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(11, 12);
            this.label56.TabIndex = 68;
            this.label56.Text = "-";
            // 
            // mTxtBirth2A
            // 
            this.mTxtBirth2A.Location = new System.Drawing.Point(614, 136);
            this.mTxtBirth2A.Mask = "0000-00-00";
            this.mTxtBirth2A.Name = "mTxtBirth2A";
            this.mTxtBirth2A.ReadOnly = true;
            this.mTxtBirth2A.Size = new System.Drawing.Size(100, 21);
            this.mTxtBirth2A.TabIndex = 69;
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(716, 136);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(24, 21);
            this.button12.TabIndex = 70;
            this.button12.Text = "...";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(798, 136);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(68, 21);
            this.label57.TabIndex = 71;
            this.label57.Text = "出院科室";
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDeptA
            // 
            this.txtDeptA.Location = new System.Drawing.Point(868, 136);
            this.txtDeptA.Name = "txtDeptA";
            this.txtDeptA.ReadOnly = true;
            this.txtDeptA.Size = new System.Drawing.Size(98, 21);
            this.txtDeptA.TabIndex = 72;
            // 
            // button19
            // 
            this.button19.Location = new System.Drawing.Point(968, 136);
            this.button19.Name = "button19";
            this.button19.Size = new System.Drawing.Size(24, 21);
            this.button19.TabIndex = 73;
            this.button19.Text = "...";
            this.button19.UseVisualStyleBackColor = true;
            this.button19.Click += new System.EventHandler(this.button19_Click);
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(6, 162);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(68, 21);
            this.label58.TabIndex = 74;
            this.label58.Text = "归档日期";
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReceiveDate1A
            // 
            this.txtReceiveDate1A.Location = new System.Drawing.Point(76, 162);
            this.txtReceiveDate1A.Mask = "0000-00-00 00:00";
            this.txtReceiveDate1A.Name = "txtReceiveDate1A";
            this.txtReceiveDate1A.ReadOnly = true;
            this.txtReceiveDate1A.Size = new System.Drawing.Size(100, 21);
            this.txtReceiveDate1A.TabIndex = 75;
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(178, 162);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(24, 21);
            this.button13.TabIndex = 76;
            this.button13.Text = "...";
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(204, 166);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(11, 12);
            this.label59.TabIndex = 77;
            this.label59.Text = "-";
            // 
            // txtReceiveDate2A
            // 
            this.txtReceiveDate2A.Location = new System.Drawing.Point(218, 162);
            this.txtReceiveDate2A.Mask = "0000-00-00 00:00";
            this.txtReceiveDate2A.Name = "txtReceiveDate2A";
            this.txtReceiveDate2A.ReadOnly = true;
            this.txtReceiveDate2A.Size = new System.Drawing.Size(100, 21);
            this.txtReceiveDate2A.TabIndex = 78;
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(320, 162);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(24, 21);
            this.button11.TabIndex = 79;
            this.button11.Text = "...";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(402, 162);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(68, 21);
            this.label60.TabIndex = 80;
            this.label60.Text = "转科科室";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtdept_transfer
            // 
            this.txtdept_transfer.Location = new System.Drawing.Point(472, 162);
            this.txtdept_transfer.Name = "txtdept_transfer";
            this.txtdept_transfer.ReadOnly = true;
            this.txtdept_transfer.Size = new System.Drawing.Size(98, 21);
            this.txtdept_transfer.TabIndex = 81;
            // 
            // button25
            // 
            this.button25.Location = new System.Drawing.Point(572, 162);
            this.button25.Name = "button25";
            this.button25.Size = new System.Drawing.Size(24, 21);
            this.button25.TabIndex = 82;
            this.button25.Text = "...";
            this.button25.UseVisualStyleBackColor = true;
            this.button25.Click += new System.EventHandler(this.button25_Click);
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(600, 162);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(68, 21);
            this.label61.TabIndex = 83;
            this.label61.Text = "入院病情";
            this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPAT_ADM_CONDITION
            // 
            this.txtPAT_ADM_CONDITION.Location = new System.Drawing.Point(670, 162);
            this.txtPAT_ADM_CONDITION.Name = "txtPAT_ADM_CONDITION";
            this.txtPAT_ADM_CONDITION.ReadOnly = true;
            this.txtPAT_ADM_CONDITION.Size = new System.Drawing.Size(78, 21);
            this.txtPAT_ADM_CONDITION.TabIndex = 84;
            // 
            // comPAT_ADM_CONDITION
            // 
            this.comPAT_ADM_CONDITION.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comPAT_ADM_CONDITION.DropDownWidth = 121;
            this.comPAT_ADM_CONDITION.FormattingEnabled = true;
            this.comPAT_ADM_CONDITION.Location = new System.Drawing.Point(750, 162);
            this.comPAT_ADM_CONDITION.Name = "comPAT_ADM_CONDITION";
            this.comPAT_ADM_CONDITION.Size = new System.Drawing.Size(44, 20);
            this.comPAT_ADM_CONDITION.TabIndex = 85;
            this.comPAT_ADM_CONDITION.SelectedIndexChanged += new System.EventHandler(this.comPAT_ADM_CONDITION_SelectedIndexChanged);
            this.comPAT_ADM_CONDITION.DropDown += new System.EventHandler(this.comPAT_ADM_CONDITION_DropDown);
            this.comPAT_ADM_CONDITION.DropDownClosed += new System.EventHandler(this.comPAT_ADM_CONDITION_DropDownClosed);
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(798, 162);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(68, 21);
            this.label62.TabIndex = 86;
            this.label62.Text = "住院天数";
            this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtInhospitaldays
            // 
            this.txtInhospitaldays.Location = new System.Drawing.Point(868, 162);
            this.txtInhospitaldays.Name = "txtInhospitaldays";
            this.txtInhospitaldays.Size = new System.Drawing.Size(124, 21);
            this.txtInhospitaldays.TabIndex = 87;
            // 
            // label63
            // 
            this.label63.Location = new System.Drawing.Point(6, 188);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(68, 21);
            this.label63.TabIndex = 88;
            this.label63.Text = "血型";
            this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBLOOD_TYPE
            // 
            this.txtBLOOD_TYPE.Location = new System.Drawing.Point(76, 188);
            this.txtBLOOD_TYPE.Name = "txtBLOOD_TYPE";
            this.txtBLOOD_TYPE.ReadOnly = true;
            this.txtBLOOD_TYPE.Size = new System.Drawing.Size(78, 21);
            this.txtBLOOD_TYPE.TabIndex = 89;
            // 
            // comBLOOD_TYPE
            // 
            this.comBLOOD_TYPE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBLOOD_TYPE.DropDownWidth = 121;
            this.comBLOOD_TYPE.FormattingEnabled = true;
            this.comBLOOD_TYPE.Location = new System.Drawing.Point(156, 188);
            this.comBLOOD_TYPE.Name = "comBLOOD_TYPE";
            this.comBLOOD_TYPE.Size = new System.Drawing.Size(44, 20);
            this.comBLOOD_TYPE.TabIndex = 90;
            this.comBLOOD_TYPE.DropDown += new System.EventHandler(this.comBLOOD_TYPE_DropDown);
            this.comBLOOD_TYPE.SelectedIndexChanged += new System.EventHandler(this.comBLOOD_TYPE_SelectedIndexChanged);
            this.comBLOOD_TYPE.DropDownClosed += new System.EventHandler(this.comBLOOD_TYPE_DropDownClosed);
            // 
            // label64
            // 
            this.label64.Location = new System.Drawing.Point(204, 188);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(68, 21);
            this.label64.TabIndex = 91;
            this.label64.Text = "付费方式";
            this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMedical_pay_way
            // 
            this.txtMedical_pay_way.Location = new System.Drawing.Point(274, 188);
            this.txtMedical_pay_way.Name = "txtMedical_pay_way";
            this.txtMedical_pay_way.ReadOnly = true;
            this.txtMedical_pay_way.Size = new System.Drawing.Size(78, 21);
            this.txtMedical_pay_way.TabIndex = 92;
            // 
            // comMedical_pay_way
            // 
            this.comMedical_pay_way.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comMedical_pay_way.DropDownWidth = 121;
            this.comMedical_pay_way.FormattingEnabled = true;
            this.comMedical_pay_way.Location = new System.Drawing.Point(354, 188);
            this.comMedical_pay_way.Name = "comMedical_pay_way";
            this.comMedical_pay_way.Size = new System.Drawing.Size(44, 20);
            this.comMedical_pay_way.TabIndex = 93;
            this.comMedical_pay_way.DropDown += new System.EventHandler(this.comMedical_pay_way_DropDown);
            this.comMedical_pay_way.DropDownClosed += new System.EventHandler(this.comMedical_pay_way_DropDownClosed);
            this.comMedical_pay_way.SelectedIndexChanged += new System.EventHandler(this.comMedical_pay_way_SelectedIndexChanged);
            // 
            // label65
            // 
            this.label65.Location = new System.Drawing.Point(402, 188);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(68, 21);
            this.label65.TabIndex = 94;
            this.label65.Text = "是否抢救";
            this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtISCP
            // 
            this.txtISCP.Location = new System.Drawing.Point(472, 188);
            this.txtISCP.Name = "txtISCP";
            this.txtISCP.ReadOnly = true;
            this.txtISCP.Size = new System.Drawing.Size(78, 21);
            this.txtISCP.TabIndex = 95;
            // 
            // comISCP
            // 
            this.comISCP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comISCP.DropDownWidth = 121;
            this.comISCP.FormattingEnabled = true;
            this.comISCP.Location = new System.Drawing.Point(552, 188);
            this.comISCP.Name = "comISCP";
            this.comISCP.Size = new System.Drawing.Size(44, 20);
            this.comISCP.TabIndex = 96;
            this.comISCP.DropDown += new System.EventHandler(this.comISCP_DropDown);
            this.comISCP.DropDownClosed += new System.EventHandler(this.comISCP_DropDownClosed);
            this.comISCP.SelectedIndexChanged += new System.EventHandler(this.comISCP_SelectedIndexChanged);
            // 
            // label66
            // 
            this.label66.Location = new System.Drawing.Point(600, 188);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(68, 21);
            this.label66.TabIndex = 97;
            this.label66.Text = "抢救次数";
            this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtEMER_TREAT_TIMES
            // 
            this.txtEMER_TREAT_TIMES.Location = new System.Drawing.Point(670, 188);
            this.txtEMER_TREAT_TIMES.Name = "txtEMER_TREAT_TIMES";
            this.txtEMER_TREAT_TIMES.Size = new System.Drawing.Size(124, 21);
            this.txtEMER_TREAT_TIMES.TabIndex = 98;
            // 
            // label67
            // 
            this.label67.Location = new System.Drawing.Point(798, 188);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(68, 21);
            this.label67.TabIndex = 99;
            this.label67.Text = "成功次数";
            this.label67.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtESC_EMER_TIMES
            // 
            this.txtESC_EMER_TIMES.Location = new System.Drawing.Point(868, 188);
            this.txtESC_EMER_TIMES.Name = "txtESC_EMER_TIMES";
            this.txtESC_EMER_TIMES.Size = new System.Drawing.Size(124, 21);
            this.txtESC_EMER_TIMES.TabIndex = 100;
            // 
            // label68
            // 
            this.label68.Location = new System.Drawing.Point(6, 214);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(68, 21);
            this.label68.TabIndex = 101;
            this.label68.Text = "过敏药物";
            this.label68.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtALERGY_DRUGS
            // 
            this.txtALERGY_DRUGS.Location = new System.Drawing.Point(76, 214);
            this.txtALERGY_DRUGS.Name = "txtALERGY_DRUGS";
            this.txtALERGY_DRUGS.Size = new System.Drawing.Size(124, 21);
            this.txtALERGY_DRUGS.TabIndex = 102;
            // 
            // label69
            // 
            this.label69.Location = new System.Drawing.Point(204, 214);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(68, 21);
            this.label69.TabIndex = 103;
            this.label69.Text = "HBsAg";
            this.label69.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtHBSAG_INDICATOR
            // 
            this.txtHBSAG_INDICATOR.Location = new System.Drawing.Point(274, 214);
            this.txtHBSAG_INDICATOR.Name = "txtHBSAG_INDICATOR";
            this.txtHBSAG_INDICATOR.ReadOnly = true;
            this.txtHBSAG_INDICATOR.Size = new System.Drawing.Size(78, 21);
            this.txtHBSAG_INDICATOR.TabIndex = 104;
            // 
            // comHBSAG_INDICATOR
            // 
            this.comHBSAG_INDICATOR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comHBSAG_INDICATOR.DropDownWidth = 121;
            this.comHBSAG_INDICATOR.FormattingEnabled = true;
            this.comHBSAG_INDICATOR.Location = new System.Drawing.Point(354, 214);
            this.comHBSAG_INDICATOR.Name = "comHBSAG_INDICATOR";
            this.comHBSAG_INDICATOR.Size = new System.Drawing.Size(44, 20);
            this.comHBSAG_INDICATOR.TabIndex = 105;
            this.comHBSAG_INDICATOR.SelectedIndexChanged += new System.EventHandler(this.comHBSAG_INDICATOR_SelectedIndexChanged);
            this.comHBSAG_INDICATOR.DropDown += new System.EventHandler(this.comHBSAG_INDICATOR_DropDown);
            this.comHBSAG_INDICATOR.DropDownClosed += new System.EventHandler(this.comHBSAG_INDICATOR_DropDownClosed);
            // 
            // label70
            // 
            this.label70.Location = new System.Drawing.Point(402, 214);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(68, 21);
            this.label70.TabIndex = 106;
            this.label70.Text = "HCV-Ab";
            this.label70.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtHCV_AB_INDICATOR
            // 
            this.txtHCV_AB_INDICATOR.Location = new System.Drawing.Point(472, 214);
            this.txtHCV_AB_INDICATOR.Name = "txtHCV_AB_INDICATOR";
            this.txtHCV_AB_INDICATOR.ReadOnly = true;
            this.txtHCV_AB_INDICATOR.Size = new System.Drawing.Size(78, 21);
            this.txtHCV_AB_INDICATOR.TabIndex = 107;
            // 
            // comHCV_AB_INDICATOR
            // 
            this.comHCV_AB_INDICATOR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comHCV_AB_INDICATOR.DropDownWidth = 121;
            this.comHCV_AB_INDICATOR.FormattingEnabled = true;
            this.comHCV_AB_INDICATOR.Location = new System.Drawing.Point(552, 214);
            this.comHCV_AB_INDICATOR.Name = "comHCV_AB_INDICATOR";
            this.comHCV_AB_INDICATOR.Size = new System.Drawing.Size(44, 20);
            this.comHCV_AB_INDICATOR.TabIndex = 108;
            this.comHCV_AB_INDICATOR.DropDown += new System.EventHandler(this.comHCV_AB_INDICATOR_DropDown);
            this.comHCV_AB_INDICATOR.DropDownClosed += new System.EventHandler(this.comHCV_AB_INDICATOR_DropDownClosed);
            this.comHCV_AB_INDICATOR.SelectedIndexChanged += new System.EventHandler(this.comHCV_AB_INDICATOR_SelectedIndexChanged);
            // 
            // label71
            // 
            this.label71.Location = new System.Drawing.Point(600, 214);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(68, 21);
            this.label71.TabIndex = 109;
            this.label71.Text = "HIV-Ab";
            this.label71.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtHIV_AB_INDICATOR
            // 
            this.txtHIV_AB_INDICATOR.Location = new System.Drawing.Point(670, 214);
            this.txtHIV_AB_INDICATOR.Name = "txtHIV_AB_INDICATOR";
            this.txtHIV_AB_INDICATOR.ReadOnly = true;
            this.txtHIV_AB_INDICATOR.Size = new System.Drawing.Size(78, 21);
            this.txtHIV_AB_INDICATOR.TabIndex = 110;
            // 
            // comHIV_AB_INDICATOR
            // 
            this.comHIV_AB_INDICATOR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comHIV_AB_INDICATOR.DropDownWidth = 121;
            this.comHIV_AB_INDICATOR.FormattingEnabled = true;
            this.comHIV_AB_INDICATOR.Location = new System.Drawing.Point(750, 214);
            this.comHIV_AB_INDICATOR.Name = "comHIV_AB_INDICATOR";
            this.comHIV_AB_INDICATOR.Size = new System.Drawing.Size(44, 20);
            this.comHIV_AB_INDICATOR.TabIndex = 111;
            this.comHIV_AB_INDICATOR.DropDown += new System.EventHandler(this.comHIV_AB_INDICATOR_DropDown);
            this.comHIV_AB_INDICATOR.DropDownClosed += new System.EventHandler(this.comHIV_AB_INDICATOR_DropDownClosed);
            this.comHIV_AB_INDICATOR.SelectedIndexChanged += new System.EventHandler(this.comHIV_AB_INDICATOR_SelectedIndexChanged);
            // 
            // label72
            // 
            this.label72.Location = new System.Drawing.Point(798, 214);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(68, 21);
            this.label72.TabIndex = 112;
            this.label72.Text = "手术";
            this.label72.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOperA
            // 
            this.txtOperA.Location = new System.Drawing.Point(868, 214);
            this.txtOperA.Name = "txtOperA";
            this.txtOperA.Size = new System.Drawing.Size(98, 21);
            this.txtOperA.TabIndex = 113;
            // 
            // button17
            // 
            this.button17.Location = new System.Drawing.Point(968, 214);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(24, 21);
            this.button17.TabIndex = 114;
            this.button17.Text = "...";
            this.button17.UseVisualStyleBackColor = true;
            this.button17.Click += new System.EventHandler(this.button17_Click);
            // 
            // label73
            // 
            this.label73.Location = new System.Drawing.Point(6, 240);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(68, 21);
            this.label73.TabIndex = 115;
            this.label73.Text = "出院诊断";
            this.label73.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDiagnoseA
            // 
            this.txtDiagnoseA.Location = new System.Drawing.Point(76, 240);
            this.txtDiagnoseA.Name = "txtDiagnoseA";
            this.txtDiagnoseA.ReadOnly = true;
            this.txtDiagnoseA.Size = new System.Drawing.Size(98, 21);
            this.txtDiagnoseA.TabIndex = 116;
            // 
            // button18
            // 
            this.button18.Location = new System.Drawing.Point(176, 240);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(24, 21);
            this.button18.TabIndex = 117;
            this.button18.Text = "...";
            this.button18.UseVisualStyleBackColor = true;
            this.button18.Click += new System.EventHandler(this.button18_Click);
            // 
            // label74
            // 
            this.label74.Location = new System.Drawing.Point(204, 240);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(68, 21);
            this.label74.TabIndex = 118;
            this.label74.Text = "疗效";
            this.label74.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comDiagnoseAResult
            // 
            this.comDiagnoseAResult.FormattingEnabled = true;
            this.comDiagnoseAResult.Items.AddRange(new object[] {
            "治愈",
            "好转",
            "未愈",
            "死亡",
            "其他"});
            this.comDiagnoseAResult.Location = new System.Drawing.Point(274, 240);
            this.comDiagnoseAResult.Name = "comDiagnoseAResult";
            this.comDiagnoseAResult.Size = new System.Drawing.Size(50, 20);
            this.comDiagnoseAResult.TabIndex = 119;
            // 
            // chkFirstDiagA
            // 
            this.chkFirstDiagA.AutoSize = true;
            this.chkFirstDiagA.Location = new System.Drawing.Point(328, 243);
            this.chkFirstDiagA.Name = "chkFirstDiagA";
            this.chkFirstDiagA.Size = new System.Drawing.Size(72, 16);
            this.chkFirstDiagA.TabIndex = 120;
            this.chkFirstDiagA.Text = "第一诊断";
            this.chkFirstDiagA.UseVisualStyleBackColor = true;
            // 
            // label75
            // 
            this.label75.Location = new System.Drawing.Point(402, 240);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(68, 21);
            this.label75.TabIndex = 121;
            this.label75.Text = "病理诊断";
            this.label75.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBLDiagnoseA
            // 
            this.txtBLDiagnoseA.Location = new System.Drawing.Point(472, 240);
            this.txtBLDiagnoseA.Name = "txtBLDiagnoseA";
            this.txtBLDiagnoseA.ReadOnly = true;
            this.txtBLDiagnoseA.Size = new System.Drawing.Size(98, 21);
            this.txtBLDiagnoseA.TabIndex = 122;
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(572, 240);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(24, 21);
            this.button10.TabIndex = 123;
            this.button10.Text = "...";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // label76
            // 
            this.label76.Location = new System.Drawing.Point(600, 240);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(68, 21);
            this.label76.TabIndex = 124;
            this.label76.Text = "诊断描述";
            this.label76.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtdiagnosisdescA
            // 
            this.txtdiagnosisdescA.Location = new System.Drawing.Point(670, 240);
            this.txtdiagnosisdescA.Name = "txtdiagnosisdescA";
            this.txtdiagnosisdescA.Size = new System.Drawing.Size(124, 21);
            this.txtdiagnosisdescA.TabIndex = 125;
            // 
            // label77
            // 
            this.label77.Location = new System.Drawing.Point(798, 240);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(68, 21);
            this.label77.TabIndex = 126;
            this.label77.Text = "门急诊诊断";
            this.label77.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDiagnosisJ
            // 
            this.txtDiagnosisJ.Location = new System.Drawing.Point(868, 240);
            this.txtDiagnosisJ.Name = "txtDiagnosisJ";
            this.txtDiagnosisJ.ReadOnly = true;
            this.txtDiagnosisJ.Size = new System.Drawing.Size(98, 21);
            this.txtDiagnosisJ.TabIndex = 127;
            // 
            // button22
            // 
            this.button22.Location = new System.Drawing.Point(968, 240);
            this.button22.Name = "button22";
            this.button22.Size = new System.Drawing.Size(24, 21);
            this.button22.TabIndex = 128;
            this.button22.Text = "...";
            this.button22.UseVisualStyleBackColor = true;
            this.button22.Click += new System.EventHandler(this.button22_Click);
            // 
            // label78
            // 
            this.label78.Location = new System.Drawing.Point(6, 266);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(68, 21);
            this.label78.TabIndex = 129;
            this.label78.Text = "入院诊断";
            this.label78.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDiagnosisR
            // 
            this.txtDiagnosisR.Location = new System.Drawing.Point(76, 266);
            this.txtDiagnosisR.Name = "txtDiagnosisR";
            this.txtDiagnosisR.ReadOnly = true;
            this.txtDiagnosisR.Size = new System.Drawing.Size(98, 21);
            this.txtDiagnosisR.TabIndex = 130;
            // 
            // button21
            // 
            this.button21.Location = new System.Drawing.Point(176, 266);
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(24, 21);
            this.button21.TabIndex = 131;
            this.button21.Text = "...";
            this.button21.UseVisualStyleBackColor = true;
            this.button21.Click += new System.EventHandler(this.button21_Click);
            // 
            // label79
            // 
            this.label79.Location = new System.Drawing.Point(204, 266);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(68, 21);
            this.label79.TabIndex = 132;
            this.label79.Text = "院内感染";
            this.label79.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDiagnosisY
            // 
            this.txtDiagnosisY.Location = new System.Drawing.Point(274, 266);
            this.txtDiagnosisY.Name = "txtDiagnosisY";
            this.txtDiagnosisY.ReadOnly = true;
            this.txtDiagnosisY.Size = new System.Drawing.Size(98, 21);
            this.txtDiagnosisY.TabIndex = 133;
            // 
            // button29
            // 
            this.button29.Location = new System.Drawing.Point(374, 266);
            this.button29.Name = "button29";
            this.button29.Size = new System.Drawing.Size(24, 21);
            this.button29.TabIndex = 134;
            this.button29.Text = "...";
            this.button29.UseVisualStyleBackColor = true;
            this.button29.Click += new System.EventHandler(this.button29_Click);
            // 
            // label80
            // 
            this.label80.Location = new System.Drawing.Point(402, 266);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(68, 21);
            this.label80.TabIndex = 135;
            this.label80.Text = "损伤中毒";
            this.label80.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDiagnosisZ
            // 
            this.txtDiagnosisZ.Location = new System.Drawing.Point(472, 266);
            this.txtDiagnosisZ.Name = "txtDiagnosisZ";
            this.txtDiagnosisZ.ReadOnly = true;
            this.txtDiagnosisZ.Size = new System.Drawing.Size(98, 21);
            this.txtDiagnosisZ.TabIndex = 136;
            // 
            // button30
            // 
            this.button30.Location = new System.Drawing.Point(572, 266);
            this.button30.Name = "button30";
            this.button30.Size = new System.Drawing.Size(24, 21);
            this.button30.TabIndex = 137;
            this.button30.Text = "...";
            this.button30.UseVisualStyleBackColor = true;
            this.button30.Click += new System.EventHandler(this.button30_Click);
            // 
            // label81
            // 
            this.label81.Location = new System.Drawing.Point(600, 266);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(68, 21);
            this.label81.TabIndex = 138;
            this.label81.Text = "门诊与出院";
            this.label81.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDIAG_COMPARE_GROUP1
            // 
            this.txtDIAG_COMPARE_GROUP1.Location = new System.Drawing.Point(670, 266);
            this.txtDIAG_COMPARE_GROUP1.Name = "txtDIAG_COMPARE_GROUP1";
            this.txtDIAG_COMPARE_GROUP1.ReadOnly = true;
            this.txtDIAG_COMPARE_GROUP1.Size = new System.Drawing.Size(78, 21);
            this.txtDIAG_COMPARE_GROUP1.TabIndex = 139;
            // 
            // comDIAG_COMPARE_GROUP1
            // 
            this.comDIAG_COMPARE_GROUP1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comDIAG_COMPARE_GROUP1.DropDownWidth = 121;
            this.comDIAG_COMPARE_GROUP1.FormattingEnabled = true;
            this.comDIAG_COMPARE_GROUP1.Location = new System.Drawing.Point(750, 266);
            this.comDIAG_COMPARE_GROUP1.Name = "comDIAG_COMPARE_GROUP1";
            this.comDIAG_COMPARE_GROUP1.Size = new System.Drawing.Size(44, 20);
            this.comDIAG_COMPARE_GROUP1.TabIndex = 140;
            this.comDIAG_COMPARE_GROUP1.DropDown += new System.EventHandler(this.comDIAG_COMPARE_GROUP1_DropDown);
            this.comDIAG_COMPARE_GROUP1.DropDownClosed += new System.EventHandler(this.comDIAG_COMPARE_GROUP1_DropDownClosed);
            this.comDIAG_COMPARE_GROUP1.SelectedIndexChanged += new System.EventHandler(this.comDIAG_COMPARE_GROUP1_SelectedIndexChanged);
            // 
            // label82
            // 
            this.label82.Location = new System.Drawing.Point(798, 266);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(68, 21);
            this.label82.TabIndex = 141;
            this.label82.Text = "入院与出院";
            this.label82.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDIAG_COMPARE_GROUP2
            // 
            this.txtDIAG_COMPARE_GROUP2.Location = new System.Drawing.Point(868, 266);
            this.txtDIAG_COMPARE_GROUP2.Name = "txtDIAG_COMPARE_GROUP2";
            this.txtDIAG_COMPARE_GROUP2.ReadOnly = true;
            this.txtDIAG_COMPARE_GROUP2.Size = new System.Drawing.Size(78, 21);
            this.txtDIAG_COMPARE_GROUP2.TabIndex = 142;
            // 
            // comDIAG_COMPARE_GROUP2
            // 
            this.comDIAG_COMPARE_GROUP2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comDIAG_COMPARE_GROUP2.DropDownWidth = 121;
            this.comDIAG_COMPARE_GROUP2.FormattingEnabled = true;
            this.comDIAG_COMPARE_GROUP2.Location = new System.Drawing.Point(948, 266);
            this.comDIAG_COMPARE_GROUP2.Name = "comDIAG_COMPARE_GROUP2";
            this.comDIAG_COMPARE_GROUP2.Size = new System.Drawing.Size(44, 20);
            this.comDIAG_COMPARE_GROUP2.TabIndex = 143;
            this.comDIAG_COMPARE_GROUP2.SelectedIndexChanged += new System.EventHandler(this.comDIAG_COMPARE_GROUP2_SelectedIndexChanged);
            this.comDIAG_COMPARE_GROUP2.DropDown += new System.EventHandler(this.comDIAG_COMPARE_GROUP2_DropDown);
            this.comDIAG_COMPARE_GROUP2.DropDownClosed += new System.EventHandler(this.comDIAG_COMPARE_GROUP2_DropDownClosed);
            // 
            // label84
            // 
            this.label84.Location = new System.Drawing.Point(6, 292);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(68, 21);
            this.label84.TabIndex = 144;
            this.label84.Text = "术前与术后";
            this.label84.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDIAG_COMPARE_GROUP3
            // 
            this.txtDIAG_COMPARE_GROUP3.Location = new System.Drawing.Point(76, 292);
            this.txtDIAG_COMPARE_GROUP3.Name = "txtDIAG_COMPARE_GROUP3";
            this.txtDIAG_COMPARE_GROUP3.ReadOnly = true;
            this.txtDIAG_COMPARE_GROUP3.Size = new System.Drawing.Size(78, 21);
            this.txtDIAG_COMPARE_GROUP3.TabIndex = 145;
            // 
            // comDIAG_COMPARE_GROUP3
            // 
            this.comDIAG_COMPARE_GROUP3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comDIAG_COMPARE_GROUP3.DropDownWidth = 121;
            this.comDIAG_COMPARE_GROUP3.FormattingEnabled = true;
            this.comDIAG_COMPARE_GROUP3.Location = new System.Drawing.Point(156, 292);
            this.comDIAG_COMPARE_GROUP3.Name = "comDIAG_COMPARE_GROUP3";
            this.comDIAG_COMPARE_GROUP3.Size = new System.Drawing.Size(44, 20);
            this.comDIAG_COMPARE_GROUP3.TabIndex = 146;
            this.comDIAG_COMPARE_GROUP3.DropDown += new System.EventHandler(this.comDIAG_COMPARE_GROUP3_DropDown);
            this.comDIAG_COMPARE_GROUP3.DropDownClosed += new System.EventHandler(this.comDIAG_COMPARE_GROUP3_DropDownClosed);
            this.comDIAG_COMPARE_GROUP3.SelectedIndexChanged += new System.EventHandler(this.comDIAG_COMPARE_GROUP3_SelectedIndexChanged);
            // 
            // label85
            // 
            this.label85.Location = new System.Drawing.Point(204, 292);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(68, 21);
            this.label85.TabIndex = 147;
            this.label85.Text = "临床与病理";
            this.label85.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDIAG_COMPARE_GROUP5
            // 
            this.txtDIAG_COMPARE_GROUP5.Location = new System.Drawing.Point(274, 292);
            this.txtDIAG_COMPARE_GROUP5.Name = "txtDIAG_COMPARE_GROUP5";
            this.txtDIAG_COMPARE_GROUP5.ReadOnly = true;
            this.txtDIAG_COMPARE_GROUP5.Size = new System.Drawing.Size(78, 21);
            this.txtDIAG_COMPARE_GROUP5.TabIndex = 148;
            // 
            // comDIAG_COMPARE_GROUP5
            // 
            this.comDIAG_COMPARE_GROUP5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comDIAG_COMPARE_GROUP5.DropDownWidth = 121;
            this.comDIAG_COMPARE_GROUP5.FormattingEnabled = true;
            this.comDIAG_COMPARE_GROUP5.Location = new System.Drawing.Point(354, 292);
            this.comDIAG_COMPARE_GROUP5.Name = "comDIAG_COMPARE_GROUP5";
            this.comDIAG_COMPARE_GROUP5.Size = new System.Drawing.Size(44, 20);
            this.comDIAG_COMPARE_GROUP5.TabIndex = 149;
            this.comDIAG_COMPARE_GROUP5.SelectedIndexChanged += new System.EventHandler(this.comDIAG_COMPARE_GROUP5_SelectedIndexChanged);
            this.comDIAG_COMPARE_GROUP5.DropDown += new System.EventHandler(this.comDIAG_COMPARE_GROUP5_DropDown);
            this.comDIAG_COMPARE_GROUP5.DropDownClosed += new System.EventHandler(this.comDIAG_COMPARE_GROUP5_DropDownClosed);
            // 
            // label86
            // 
            this.label86.Location = new System.Drawing.Point(402, 292);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(68, 21);
            this.label86.TabIndex = 150;
            this.label86.Text = "放射与病理";
            this.label86.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDIAG_COMPARE_GROUP6
            // 
            this.txtDIAG_COMPARE_GROUP6.Location = new System.Drawing.Point(472, 292);
            this.txtDIAG_COMPARE_GROUP6.Name = "txtDIAG_COMPARE_GROUP6";
            this.txtDIAG_COMPARE_GROUP6.ReadOnly = true;
            this.txtDIAG_COMPARE_GROUP6.Size = new System.Drawing.Size(78, 21);
            this.txtDIAG_COMPARE_GROUP6.TabIndex = 151;
            // 
            // comDIAG_COMPARE_GROUP6
            // 
            this.comDIAG_COMPARE_GROUP6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comDIAG_COMPARE_GROUP6.DropDownWidth = 121;
            this.comDIAG_COMPARE_GROUP6.FormattingEnabled = true;
            this.comDIAG_COMPARE_GROUP6.Location = new System.Drawing.Point(552, 292);
            this.comDIAG_COMPARE_GROUP6.Name = "comDIAG_COMPARE_GROUP6";
            this.comDIAG_COMPARE_GROUP6.Size = new System.Drawing.Size(44, 20);
            this.comDIAG_COMPARE_GROUP6.TabIndex = 152;
            this.comDIAG_COMPARE_GROUP6.SelectedIndexChanged += new System.EventHandler(this.comDIAG_COMPARE_GROUP6_SelectedIndexChanged);
            this.comDIAG_COMPARE_GROUP6.DropDown += new System.EventHandler(this.comDIAG_COMPARE_GROUP6_DropDown);
            this.comDIAG_COMPARE_GROUP6.DropDownClosed += new System.EventHandler(this.comDIAG_COMPARE_GROUP6_DropDownClosed);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(600, 292);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(68, 21);
            this.label29.TabIndex = 153;
            this.label29.Text = "分娩出血量";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label29.Visible = false;
            // 
            // txtPARTURITION_BLOODB
            // 
            this.txtPARTURITION_BLOODB.Location = new System.Drawing.Point(670, 292);
            this.txtPARTURITION_BLOODB.Name = "txtPARTURITION_BLOODB";
            this.txtPARTURITION_BLOODB.Size = new System.Drawing.Size(44, 21);
            this.txtPARTURITION_BLOODB.TabIndex = 154;
            this.txtPARTURITION_BLOODB.Visible = false;
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(716, 296);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(11, 12);
            this.label93.TabIndex = 155;
            this.label93.Text = "-";
            this.label93.Visible = false;
            // 
            // txtPARTURITION_BLOODE
            // 
            this.txtPARTURITION_BLOODE.Location = new System.Drawing.Point(728, 292);
            this.txtPARTURITION_BLOODE.Name = "txtPARTURITION_BLOODE";
            this.txtPARTURITION_BLOODE.Size = new System.Drawing.Size(44, 21);
            this.txtPARTURITION_BLOODE.TabIndex = 156;
            this.txtPARTURITION_BLOODE.Visible = false;
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(774, 296);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(17, 12);
            this.label83.TabIndex = 157;
            this.label83.Text = "ml";
            this.label83.Visible = false;
            // 
            // txtNAME_PHONETICA
            // 
            this.txtNAME_PHONETICA.Location = new System.Drawing.Point(868, 292);
            this.txtNAME_PHONETICA.Name = "txtNAME_PHONETICA";
            this.txtNAME_PHONETICA.Size = new System.Drawing.Size(60, 21);
            this.txtNAME_PHONETICA.TabIndex = 158;
            this.txtNAME_PHONETICA.Visible = false;
            this.txtNAME_PHONETICA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNAME_PHONETICA_KeyDown);
            // 
            // comdischarge_disposition
            // 
            this.comdischarge_disposition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comdischarge_disposition.FormattingEnabled = true;
            this.comdischarge_disposition.Location = new System.Drawing.Point(930, 292);
            this.comdischarge_disposition.Name = "comdischarge_disposition";
            this.comdischarge_disposition.Size = new System.Drawing.Size(36, 20);
            this.comdischarge_disposition.TabIndex = 159;
            this.comdischarge_disposition.Visible = false;
            this.comdischarge_disposition.DropDownClosed += new System.EventHandler(this.comdischarge_disposition_DropDownClosed);
            this.comdischarge_disposition.SelectedIndexChanged += new System.EventHandler(this.comdischarge_disposition_SelectedIndexChanged);
            // 
            // button31
            // 
            this.button31.Location = new System.Drawing.Point(968, 292);
            this.button31.Name = "button31";
            this.button31.Size = new System.Drawing.Size(24, 21);
            this.button31.TabIndex = 160;
            this.button31.Text = "...";
            this.button31.UseVisualStyleBackColor = true;
            this.button31.Visible = false;
            this.button31.Click += new System.EventHandler(this.button31_Click);
            // 
            // label87
            // 
            this.label87.Location = new System.Drawing.Point(6, 318);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(68, 21);
            this.label87.TabIndex = 161;
            this.label87.Text = "科主任";
            this.label87.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDIRECTOR
            // 
            this.txtDIRECTOR.Location = new System.Drawing.Point(76, 318);
            this.txtDIRECTOR.Name = "txtDIRECTOR";
            this.txtDIRECTOR.Size = new System.Drawing.Size(124, 21);
            this.txtDIRECTOR.TabIndex = 162;
            this.txtDIRECTOR.DoubleClick += new System.EventHandler(this.txtDIRECTOR_DoubleClick);
            this.txtDIRECTOR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDIRECTOR_KeyDown);
            // 
            // label88
            // 
            this.label88.Location = new System.Drawing.Point(204, 318);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(68, 21);
            this.label88.TabIndex = 163;
            this.label88.Text = "主任医师";
            this.label88.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCHIEF_DOCTOR
            // 
            this.txtCHIEF_DOCTOR.Location = new System.Drawing.Point(274, 318);
            this.txtCHIEF_DOCTOR.Name = "txtCHIEF_DOCTOR";
            this.txtCHIEF_DOCTOR.Size = new System.Drawing.Size(124, 21);
            this.txtCHIEF_DOCTOR.TabIndex = 164;
            this.txtCHIEF_DOCTOR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCHIEF_DOCTOR_KeyDown);
            this.txtCHIEF_DOCTOR.DoubleClick += new System.EventHandler(this.txtCHIEF_DOCTOR_DoubleClick);
            // 
            // label89
            // 
            this.label89.Location = new System.Drawing.Point(402, 318);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(68, 21);
            this.label89.TabIndex = 165;
            this.label89.Text = "主治医师";
            this.label89.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtATTENDING_DOCTOR
            // 
            this.txtATTENDING_DOCTOR.Location = new System.Drawing.Point(472, 318);
            this.txtATTENDING_DOCTOR.Name = "txtATTENDING_DOCTOR";
            this.txtATTENDING_DOCTOR.Size = new System.Drawing.Size(124, 21);
            this.txtATTENDING_DOCTOR.TabIndex = 166;
            this.txtATTENDING_DOCTOR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtATTENDING_DOCTOR_KeyDown);
            this.txtATTENDING_DOCTOR.DoubleClick += new System.EventHandler(this.txtATTENDING_DOCTOR_DoubleClick);
            // 
            // label90
            // 
            this.label90.Location = new System.Drawing.Point(600, 318);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(68, 21);
            this.label90.TabIndex = 167;
            this.label90.Text = "住院医师";
            this.label90.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDOCTOR_IN_CHARGE
            // 
            this.txtDOCTOR_IN_CHARGE.Location = new System.Drawing.Point(670, 318);
            this.txtDOCTOR_IN_CHARGE.Name = "txtDOCTOR_IN_CHARGE";
            this.txtDOCTOR_IN_CHARGE.Size = new System.Drawing.Size(124, 21);
            this.txtDOCTOR_IN_CHARGE.TabIndex = 168;
            this.txtDOCTOR_IN_CHARGE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDOCTOR_IN_CHARGE_KeyDown);
            this.txtDOCTOR_IN_CHARGE.DoubleClick += new System.EventHandler(this.txtDOCTOR_IN_CHARGE_DoubleClick);
            // 
            // label91
            // 
            this.label91.Location = new System.Drawing.Point(798, 318);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(68, 21);
            this.label91.TabIndex = 169;
            this.label91.Text = "进修医师";
            this.label91.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtADVANCED_STUDIES_DOCTOR
            // 
            this.txtADVANCED_STUDIES_DOCTOR.Location = new System.Drawing.Point(868, 318);
            this.txtADVANCED_STUDIES_DOCTOR.Name = "txtADVANCED_STUDIES_DOCTOR";
            this.txtADVANCED_STUDIES_DOCTOR.Size = new System.Drawing.Size(124, 21);
            this.txtADVANCED_STUDIES_DOCTOR.TabIndex = 170;
            this.txtADVANCED_STUDIES_DOCTOR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtADVANCED_STUDIES_DOCTOR_KeyDown);
            this.txtADVANCED_STUDIES_DOCTOR.DoubleClick += new System.EventHandler(this.txtADVANCED_STUDIES_DOCTOR_DoubleClick);
            // 
            // label92
            // 
            this.label92.Location = new System.Drawing.Point(6, 344);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(68, 21);
            this.label92.TabIndex = 171;
            this.label92.Text = "研究生实习";
            this.label92.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPRACTICE_DOCTOR_OF_GRADUATE
            // 
            this.txtPRACTICE_DOCTOR_OF_GRADUATE.Location = new System.Drawing.Point(76, 344);
            this.txtPRACTICE_DOCTOR_OF_GRADUATE.Name = "txtPRACTICE_DOCTOR_OF_GRADUATE";
            this.txtPRACTICE_DOCTOR_OF_GRADUATE.Size = new System.Drawing.Size(124, 21);
            this.txtPRACTICE_DOCTOR_OF_GRADUATE.TabIndex = 172;
            this.txtPRACTICE_DOCTOR_OF_GRADUATE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPRACTICE_DOCTOR_OF_GRADUATE_KeyDown);
            this.txtPRACTICE_DOCTOR_OF_GRADUATE.DoubleClick += new System.EventHandler(this.txtPRACTICE_DOCTOR_OF_GRADUATE_DoubleClick);
            // 
            // label94
            // 
            this.label94.Location = new System.Drawing.Point(204, 344);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(68, 21);
            this.label94.TabIndex = 173;
            this.label94.Text = "实习医师";
            this.label94.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPRACTICE_DOCTOR
            // 
            this.txtPRACTICE_DOCTOR.Location = new System.Drawing.Point(274, 344);
            this.txtPRACTICE_DOCTOR.Name = "txtPRACTICE_DOCTOR";
            this.txtPRACTICE_DOCTOR.Size = new System.Drawing.Size(124, 21);
            this.txtPRACTICE_DOCTOR.TabIndex = 174;
            this.txtPRACTICE_DOCTOR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPRACTICE_DOCTOR_KeyDown);
            this.txtPRACTICE_DOCTOR.DoubleClick += new System.EventHandler(this.txtPRACTICE_DOCTOR_DoubleClick);
            // 
            // label95
            // 
            this.label95.Location = new System.Drawing.Point(402, 344);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(68, 21);
            this.label95.TabIndex = 175;
            this.label95.Text = "编码员";
            this.label95.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCATALOGER
            // 
            this.txtCATALOGER.Location = new System.Drawing.Point(472, 344);
            this.txtCATALOGER.Name = "txtCATALOGER";
            this.txtCATALOGER.Size = new System.Drawing.Size(124, 21);
            this.txtCATALOGER.TabIndex = 176;
            this.txtCATALOGER.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCATALOGER_KeyDown);
            this.txtCATALOGER.DoubleClick += new System.EventHandler(this.txtCATALOGER_DoubleClick);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(620, 343);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(75, 23);
            this.button9.TabIndex = 177;
            this.button9.Text = "查询(&Q)";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(701, 343);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(75, 23);
            this.button8.TabIndex = 178;
            this.button8.Text = "清空(C)";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(782, 343);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(75, 23);
            this.button6.TabIndex = 179;
            this.button6.Text = "导出Excel";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label96);
            this.groupBox2.Controls.Add(this.txtMR_QUALITY);
            this.groupBox2.Controls.Add(this.comMR_QUALITY);
            this.groupBox2.Controls.Add(this.label97);
            this.groupBox2.Controls.Add(this.txtDOCTOR_OF_CONTROL_QUALITY);
            this.groupBox2.Controls.Add(this.label98);
            this.groupBox2.Controls.Add(this.txtNURSE_OF_CONTROL_QUALITY);
            this.groupBox2.Controls.Add(this.label99);
            this.groupBox2.Controls.Add(this.txtDATE_OF_CONTROL_QUALITYB);
            this.groupBox2.Controls.Add(this.label100);
            this.groupBox2.Controls.Add(this.txtDATE_OF_CONTROL_QUALITYE);
            this.groupBox2.Controls.Add(this.label101);
            this.groupBox2.Controls.Add(this.txtOPERATOR);
            this.groupBox2.Controls.Add(this.label102);
            this.groupBox2.Controls.Add(this.txtANESTHESIA_DOCTOR);
            this.groupBox2.Controls.Add(this.label103);
            this.groupBox2.Controls.Add(this.txtOPERATING_DATEB);
            this.groupBox2.Controls.Add(this.label104);
            this.groupBox2.Controls.Add(this.txtOPERATING_DATEE);
            this.groupBox2.Location = new System.Drawing.Point(3, 370);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(994, 76);
            this.groupBox2.TabIndex = 180;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "质控与手术";
            this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
            // 
            // label96
            // 
            this.label96.Location = new System.Drawing.Point(6, 18);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(68, 21);
            this.label96.TabIndex = 0;
            this.label96.Text = "病案质量";
            this.label96.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMR_QUALITY
            // 
            this.txtMR_QUALITY.Location = new System.Drawing.Point(76, 18);
            this.txtMR_QUALITY.Name = "txtMR_QUALITY";
            this.txtMR_QUALITY.ReadOnly = true;
            this.txtMR_QUALITY.Size = new System.Drawing.Size(78, 21);
            this.txtMR_QUALITY.TabIndex = 1;
            // 
            // comMR_QUALITY
            // 
            this.comMR_QUALITY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comMR_QUALITY.DropDownWidth = 121;
            this.comMR_QUALITY.FormattingEnabled = true;
            this.comMR_QUALITY.Location = new System.Drawing.Point(156, 18);
            this.comMR_QUALITY.Name = "comMR_QUALITY";
            this.comMR_QUALITY.Size = new System.Drawing.Size(44, 20);
            this.comMR_QUALITY.TabIndex = 2;
            this.comMR_QUALITY.DragDrop += new System.Windows.Forms.DragEventHandler(this.comMR_QUALITY_DragDrop);
            this.comMR_QUALITY.DropDown += new System.EventHandler(this.comMR_QUALITY_DropDown);
            this.comMR_QUALITY.SelectedIndexChanged += new System.EventHandler(this.comMR_QUALITY_SelectedIndexChanged);
            this.comMR_QUALITY.DropDownClosed += new System.EventHandler(this.comMR_QUALITY_DropDownClosed);
            // 
            // label97
            // 
            this.label97.Location = new System.Drawing.Point(204, 18);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(68, 21);
            this.label97.TabIndex = 3;
            this.label97.Text = "质控医师";
            this.label97.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDOCTOR_OF_CONTROL_QUALITY
            // 
            this.txtDOCTOR_OF_CONTROL_QUALITY.Location = new System.Drawing.Point(274, 18);
            this.txtDOCTOR_OF_CONTROL_QUALITY.Name = "txtDOCTOR_OF_CONTROL_QUALITY";
            this.txtDOCTOR_OF_CONTROL_QUALITY.Size = new System.Drawing.Size(124, 21);
            this.txtDOCTOR_OF_CONTROL_QUALITY.TabIndex = 4;
            this.txtDOCTOR_OF_CONTROL_QUALITY.DoubleClick += new System.EventHandler(this.txtDOCTOR_OF_CONTROL_QUALITY_DoubleClick);
            this.txtDOCTOR_OF_CONTROL_QUALITY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDOCTOR_OF_CONTROL_QUALITY_KeyDown);
            // 
            // label98
            // 
            this.label98.Location = new System.Drawing.Point(402, 18);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(68, 21);
            this.label98.TabIndex = 5;
            this.label98.Text = "质控护士";
            this.label98.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNURSE_OF_CONTROL_QUALITY
            // 
            this.txtNURSE_OF_CONTROL_QUALITY.Location = new System.Drawing.Point(472, 18);
            this.txtNURSE_OF_CONTROL_QUALITY.Name = "txtNURSE_OF_CONTROL_QUALITY";
            this.txtNURSE_OF_CONTROL_QUALITY.Size = new System.Drawing.Size(124, 21);
            this.txtNURSE_OF_CONTROL_QUALITY.TabIndex = 6;
            this.txtNURSE_OF_CONTROL_QUALITY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNURSE_OF_CONTROL_QUALITY_KeyDown);
            this.txtNURSE_OF_CONTROL_QUALITY.DoubleClick += new System.EventHandler(this.txtNURSE_OF_CONTROL_QUALITY_DoubleClick);
            // 
            // label99
            // 
            this.label99.Location = new System.Drawing.Point(600, 18);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(68, 21);
            this.label99.TabIndex = 7;
            this.label99.Text = "质控日期";
            this.label99.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDATE_OF_CONTROL_QUALITYB
            // 
            this.txtDATE_OF_CONTROL_QUALITYB.Location = new System.Drawing.Point(670, 18);
            this.txtDATE_OF_CONTROL_QUALITYB.Name = "txtDATE_OF_CONTROL_QUALITYB";
            this.txtDATE_OF_CONTROL_QUALITYB.ReadOnly = true;
            this.txtDATE_OF_CONTROL_QUALITYB.Size = new System.Drawing.Size(56, 21);
            this.txtDATE_OF_CONTROL_QUALITYB.TabIndex = 8;
            this.txtDATE_OF_CONTROL_QUALITYB.DoubleClick += new System.EventHandler(this.txtDATE_OF_CONTROL_QUALITY_DoubleClick);
            this.txtDATE_OF_CONTROL_QUALITYB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDATE_OF_CONTROL_QUALITYB_KeyDown);
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(728, 22);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(11, 12);
            this.label100.TabIndex = 9;
            this.label100.Text = "-";
            // 
            // txtDATE_OF_CONTROL_QUALITYE
            // 
            this.txtDATE_OF_CONTROL_QUALITYE.Location = new System.Drawing.Point(738, 18);
            this.txtDATE_OF_CONTROL_QUALITYE.Name = "txtDATE_OF_CONTROL_QUALITYE";
            this.txtDATE_OF_CONTROL_QUALITYE.ReadOnly = true;
            this.txtDATE_OF_CONTROL_QUALITYE.Size = new System.Drawing.Size(56, 21);
            this.txtDATE_OF_CONTROL_QUALITYE.TabIndex = 10;
            this.txtDATE_OF_CONTROL_QUALITYE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDATE_OF_CONTROL_QUALITYE_KeyDown);
            this.txtDATE_OF_CONTROL_QUALITYE.DoubleClick += new System.EventHandler(this.txtDATE_OF_CONTROL_QUALITYE_DoubleClick);
            // 
            // label101
            // 
            this.label101.Location = new System.Drawing.Point(6, 44);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(68, 21);
            this.label101.TabIndex = 11;
            this.label101.Text = "术者";
            this.label101.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOPERATOR
            // 
            this.txtOPERATOR.Location = new System.Drawing.Point(76, 44);
            this.txtOPERATOR.Name = "txtOPERATOR";
            this.txtOPERATOR.Size = new System.Drawing.Size(124, 21);
            this.txtOPERATOR.TabIndex = 12;
            this.txtOPERATOR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOPERATOR_KeyDown);
            this.txtOPERATOR.DoubleClick += new System.EventHandler(this.txtOPERATOR_DoubleClick);
            // 
            // label102
            // 
            this.label102.Location = new System.Drawing.Point(204, 44);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(68, 21);
            this.label102.TabIndex = 13;
            this.label102.Text = "麻醉医师";
            this.label102.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtANESTHESIA_DOCTOR
            // 
            this.txtANESTHESIA_DOCTOR.Location = new System.Drawing.Point(274, 44);
            this.txtANESTHESIA_DOCTOR.Name = "txtANESTHESIA_DOCTOR";
            this.txtANESTHESIA_DOCTOR.Size = new System.Drawing.Size(124, 21);
            this.txtANESTHESIA_DOCTOR.TabIndex = 14;
            this.txtANESTHESIA_DOCTOR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtANESTHESIA_DOCTOR_KeyDown);
            this.txtANESTHESIA_DOCTOR.DoubleClick += new System.EventHandler(this.txtANESTHESIA_DOCTOR_DoubleClick);
            // 
            // label103
            // 
            this.label103.Location = new System.Drawing.Point(402, 44);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(68, 21);
            this.label103.TabIndex = 15;
            this.label103.Text = "手术日期";
            this.label103.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOPERATING_DATEB
            // 
            this.txtOPERATING_DATEB.Location = new System.Drawing.Point(472, 44);
            this.txtOPERATING_DATEB.Name = "txtOPERATING_DATEB";
            this.txtOPERATING_DATEB.ReadOnly = true;
            this.txtOPERATING_DATEB.Size = new System.Drawing.Size(56, 21);
            this.txtOPERATING_DATEB.TabIndex = 16;
            this.txtOPERATING_DATEB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOPERATING_DATEB_KeyDown);
            this.txtOPERATING_DATEB.DoubleClick += new System.EventHandler(this.txtOPERATING_DATEB_DoubleClick);
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(530, 48);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(11, 12);
            this.label104.TabIndex = 17;
            this.label104.Text = "-";
            // 
            // txtOPERATING_DATEE
            // 
            this.txtOPERATING_DATEE.Location = new System.Drawing.Point(540, 44);
            this.txtOPERATING_DATEE.Name = "txtOPERATING_DATEE";
            this.txtOPERATING_DATEE.ReadOnly = true;
            this.txtOPERATING_DATEE.Size = new System.Drawing.Size(56, 21);
            this.txtOPERATING_DATEE.TabIndex = 18;
            this.txtOPERATING_DATEE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOPERATING_DATEE_KeyDown);
            this.txtOPERATING_DATEE.DoubleClick += new System.EventHandler(this.txtOPERATING_DATEE_DoubleClick);
            // 
            // dgvCatalogedPatientA
            // 
            this.dgvCatalogedPatientA.AllowUserToAddRows = false;
            this.dgvCatalogedPatientA.AllowUserToDeleteRows = false;
            this.dgvCatalogedPatientA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCatalogedPatientA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCatalogedPatientA.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PATIENT_ID_CATALOGEDA,
            this.INP_NO_CATALOGEDA,
            this.VISIT_ID_CATALOGEDA,
            this.NAME_CATALOGEDA,
            this.SEX_CATALOGEDA,
            this.AGE_CATALOGEDA,
            this.DEPT_NAME_CATALOGEDA,
            this.ADMISSION_DATE_TIME_CATALOGEDA,
            this.DISCHARGE_DATE_TIME_CATALOGEDA,
            this.DIAGNOSIS_DESC_CATALOGEDA,
            this.TREAT_RESULT_CATALOGEDA,
            this.PAPER_MR_RECEIVE_DATE_CATALOGEDA});
            this.dgvCatalogedPatientA.Location = new System.Drawing.Point(3, 452);
            this.dgvCatalogedPatientA.Name = "dgvCatalogedPatientA";
            this.dgvCatalogedPatientA.ReadOnly = true;
            this.dgvCatalogedPatientA.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCatalogedPatientA.Size = new System.Drawing.Size(994, 199);
            this.dgvCatalogedPatientA.TabIndex = 181;
            this.dgvCatalogedPatientA.DoubleClick += new System.EventHandler(this.dgvCatalogedPatientA_DoubleClick);
            this.dgvCatalogedPatientA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvCatalogedPatientA_KeyDown);
            // 
            // PATIENT_ID_CATALOGEDA
            // 
            this.PATIENT_ID_CATALOGEDA.DataPropertyName = "PATIENT_ID";
            this.PATIENT_ID_CATALOGEDA.HeaderText = "ID号";
            this.PATIENT_ID_CATALOGEDA.Name = "PATIENT_ID_CATALOGEDA";
            this.PATIENT_ID_CATALOGEDA.Width = 80;
            // 
            // INP_NO_CATALOGEDA
            // 
            this.INP_NO_CATALOGEDA.DataPropertyName = "INP_NO";
            this.INP_NO_CATALOGEDA.HeaderText = "住院号";
            this.INP_NO_CATALOGEDA.Name = "INP_NO_CATALOGEDA";
            this.INP_NO_CATALOGEDA.Width = 75;
            // 
            // VISIT_ID_CATALOGEDA
            // 
            this.VISIT_ID_CATALOGEDA.DataPropertyName = "VISIT_ID";
            this.VISIT_ID_CATALOGEDA.HeaderText = "住院次";
            this.VISIT_ID_CATALOGEDA.Name = "VISIT_ID_CATALOGEDA";
            this.VISIT_ID_CATALOGEDA.Width = 50;
            // 
            // NAME_CATALOGEDA
            // 
            this.NAME_CATALOGEDA.DataPropertyName = "NAME";
            this.NAME_CATALOGEDA.HeaderText = "姓名";
            this.NAME_CATALOGEDA.Name = "NAME_CATALOGEDA";
            this.NAME_CATALOGEDA.Width = 65;
            // 
            // SEX_CATALOGEDA
            // 
            this.SEX_CATALOGEDA.DataPropertyName = "SEX";
            this.SEX_CATALOGEDA.HeaderText = "性别";
            this.SEX_CATALOGEDA.Name = "SEX_CATALOGEDA";
            this.SEX_CATALOGEDA.Width = 40;
            // 
            // AGE_CATALOGEDA
            // 
            this.AGE_CATALOGEDA.DataPropertyName = "AGE";
            this.AGE_CATALOGEDA.HeaderText = "年龄";
            this.AGE_CATALOGEDA.Name = "AGE_CATALOGEDA";
            this.AGE_CATALOGEDA.Width = 40;
            // 
            // DEPT_NAME_CATALOGEDA
            // 
            this.DEPT_NAME_CATALOGEDA.DataPropertyName = "DEPT_NAME";
            this.DEPT_NAME_CATALOGEDA.HeaderText = "科室";
            this.DEPT_NAME_CATALOGEDA.Name = "DEPT_NAME_CATALOGEDA";
            this.DEPT_NAME_CATALOGEDA.Width = 80;
            // 
            // ADMISSION_DATE_TIME_CATALOGEDA
            // 
            this.ADMISSION_DATE_TIME_CATALOGEDA.DataPropertyName = "ADMISSION_DATE_TIME";
            this.ADMISSION_DATE_TIME_CATALOGEDA.HeaderText = "入院日期";
            this.ADMISSION_DATE_TIME_CATALOGEDA.Name = "ADMISSION_DATE_TIME_CATALOGEDA";
            this.ADMISSION_DATE_TIME_CATALOGEDA.Width = 110;
            // 
            // DISCHARGE_DATE_TIME_CATALOGEDA
            // 
            this.DISCHARGE_DATE_TIME_CATALOGEDA.DataPropertyName = "DISCHARGE_DATE_TIME";
            this.DISCHARGE_DATE_TIME_CATALOGEDA.HeaderText = "出院日期";
            this.DISCHARGE_DATE_TIME_CATALOGEDA.Name = "DISCHARGE_DATE_TIME_CATALOGEDA";
            this.DISCHARGE_DATE_TIME_CATALOGEDA.Width = 110;
            // 
            // DIAGNOSIS_DESC_CATALOGEDA
            // 
            this.DIAGNOSIS_DESC_CATALOGEDA.DataPropertyName = "DIAGNOSIS_DESC";
            this.DIAGNOSIS_DESC_CATALOGEDA.HeaderText = "诊断";
            this.DIAGNOSIS_DESC_CATALOGEDA.Name = "DIAGNOSIS_DESC_CATALOGEDA";
            this.DIAGNOSIS_DESC_CATALOGEDA.Width = 120;
            // 
            // TREAT_RESULT_CATALOGEDA
            // 
            this.TREAT_RESULT_CATALOGEDA.DataPropertyName = "TREAT_RESULT";
            this.TREAT_RESULT_CATALOGEDA.HeaderText = "疗效";
            this.TREAT_RESULT_CATALOGEDA.Name = "TREAT_RESULT_CATALOGEDA";
            this.TREAT_RESULT_CATALOGEDA.Width = 50;
            // 
            // PAPER_MR_RECEIVE_DATE_CATALOGEDA
            // 
            this.PAPER_MR_RECEIVE_DATE_CATALOGEDA.DataPropertyName = "PAPER_MR_RECEIVE_DATE";
            this.PAPER_MR_RECEIVE_DATE_CATALOGEDA.HeaderText = "归档日期";
            this.PAPER_MR_RECEIVE_DATE_CATALOGEDA.Name = "PAPER_MR_RECEIVE_DATE_CATALOGEDA";
            this.PAPER_MR_RECEIVE_DATE_CATALOGEDA.Width = 110;
            // 
            // ctmSetCopy
            // 
            this.ctmSetCopy.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.设置复印ToolStripMenuItem,
            this.取消复印ToolStripMenuItem});
            this.ctmSetCopy.Name = "ctmSetCopy";
            this.ctmSetCopy.Size = new System.Drawing.Size(125, 48);
            // 
            // 设置复印ToolStripMenuItem
            // 
            this.设置复印ToolStripMenuItem.Name = "设置复印ToolStripMenuItem";
            this.设置复印ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.设置复印ToolStripMenuItem.Text = "设置复印";
            this.设置复印ToolStripMenuItem.Click += new System.EventHandler(this.设置复印ToolStripMenuItem_Click);
            // 
            // 取消复印ToolStripMenuItem
            // 
            this.取消复印ToolStripMenuItem.Name = "取消复印ToolStripMenuItem";
            this.取消复印ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.取消复印ToolStripMenuItem.Text = "取消复印";
            this.取消复印ToolStripMenuItem.Click += new System.EventHandler(this.取消复印ToolStripMenuItem_Click);
            // 
            // frmMrCatalogWS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Controls.Add(this.tabCtrlEmr);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMrCatalogWS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "病案管理系统";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMrCatalogWS_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMrCatalogWS_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabCtrlEmr.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPatientList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCatalogedPatient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDischarge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCallBackList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCatalogedPatientA)).EndInit();
            this.ctmSetCopy.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 文件FToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 刷新列表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 患者定位ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 过滤数据ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 随机抽查ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 归档病人信息写回HISToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 电子病案室ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 借阅审批ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 病案归还ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 借阅登记本ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 病案状态查询ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 病案状态组合查询ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 病案组合状态查询ZToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 病案催交ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 病案复印登记ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 电子病历打包ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 统计BToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 疾病谱统计ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 手术谱统计ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 出院病志ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 归档工作量统计AToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 未归档病历统计ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 科室为按时返回病历统计ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 科室出院超时未送交病案统计ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 日出院明细表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 编码员工作统计ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 质量评估标准模板输出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 病房日报表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 病人动态记录ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemTiChu;
        private System.Windows.Forms.ToolStripMenuItem zhikongToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 编码维护MToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 疾病编码AToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 修改临时疾病编码CToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 增加临时手术编码BToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 手术编码维护OToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 临床诊断与ICD10对照维护ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem 帮助HToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 查阅全院病历toolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton病历浏览;
        private System.Windows.Forms.ToolStripButton toolButton刷新列表;
        private System.Windows.Forms.ToolStripButton toolButton患者查找;
        private System.Windows.Forms.ToolStripButton toolButton首次签收;
        private System.Windows.Forms.ToolStripButton toolButton再次签收;
        private System.Windows.Forms.ToolStripButton toolButton取消签收日志;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolButton病历群签;
        private System.Windows.Forms.ToolStripButton toolButton群签;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolButton批量归档;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolButton未编码查询;
        private System.Windows.Forms.ToolStripButton toolButton编目工作量;
        private System.Windows.Forms.ToolStripButton tsbFindPrint;
        private System.Windows.Forms.ToolStripButton tsbNoReceivePrint;
        private System.Windows.Forms.ToolStripButton tsbMrCopySearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolButton病案借阅;
        private System.Windows.Forms.ToolStripButton toolButton病案归还;
        private System.Windows.Forms.ToolStripButton toolButton借阅登记本;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton toolButton出院登记本;
        private System.Windows.Forms.ToolStripButton toolButton疾病谱;
        private System.Windows.Forms.ToolStripButton toolButton手术谱;
        private System.Windows.Forms.ToolStripButton toolButton归档工作量;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.TabControl tabCtrlEmr;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dateTimePickerStart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateTimePickerEnd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDischargeFrom;
        private System.Windows.Forms.Button btnDischargeFrom;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbMRStatus;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnPrintOut;
        private System.Windows.Forms.Button btnExportXML;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbMrStatusDoctor;
        private System.Windows.Forms.Label lblNurseStatus;
        private System.Windows.Forms.ComboBox cmbMrStatusNurse;
        private System.Windows.Forms.Label lblTotal1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ReceiveCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn DEPT_CODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn INP_NO;
        private System.Windows.Forms.DataGridViewTextBoxColumn NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn AGE;
        private System.Windows.Forms.DataGridViewTextBoxColumn doctorstatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn nursestatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn ADMISSION_DATE_TIME;
        private System.Windows.Forms.DataGridViewTextBoxColumn DISCHARGE_DATE_TIME;
        private System.Windows.Forms.DataGridViewTextBoxColumn InHospitalDays;
        private System.Windows.Forms.DataGridViewTextBoxColumn DischargeDays;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtINPNO;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtNAME_PHONETIC;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtPATIENT_ID;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox chkMan;
        private System.Windows.Forms.CheckBox chkWoman;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtAge1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtAge2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.MaskedTextBox mTxtDischarge1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.MaskedTextBox mTxtDischarge2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.MaskedTextBox mTxtBirth1;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.MaskedTextBox mTxtBirth2;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtDept;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtDiagnose;
        private System.Windows.Forms.CheckBox chkFirstDiag;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtBLDiagnose;
        private System.Windows.Forms.Button btnDiagnose;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtdiagnosisdesc;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtOper;
        private System.Windows.Forms.Button btnOper;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.MaskedTextBox txtReceiveDate1;
        private System.Windows.Forms.Button btnReceiveDate1;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.MaskedTextBox txtReceiveDate2;
        private System.Windows.Forms.Button btnReceiveDate2;
        private System.Windows.Forms.Label lblTotal3;
        private System.Windows.Forms.Button btnsearch3;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnExcel;
        private ELBEREX.EmrSysUserCtl.CCEMRDataGridView dgvCatalogedPatient;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn PATIENT_ID_CATALOGED;
        private System.Windows.Forms.DataGridViewTextBoxColumn INP_NO_CATALOGED;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn VISIT_ID_CATALOGED;
        private System.Windows.Forms.DataGridViewTextBoxColumn NAME_CATALOGED;
        private System.Windows.Forms.DataGridViewTextBoxColumn SEX_CATALOGED;
        private System.Windows.Forms.DataGridViewTextBoxColumn AGE_CATALOGED;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn charge_type2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn DIAGNOSIS_DESC;
        private System.Windows.Forms.DataGridViewTextBoxColumn TREAT_RESULT;
        private System.Windows.Forms.DataGridViewTextBoxColumn PAPER_MR_RECEIVE_DATE_CATALOGED;
        private System.Windows.Forms.DataGridViewTextBoxColumn CATALOGER_CATALOGED;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIS_COPY;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label lblTotal2;
        private System.Windows.Forms.DataGridView dgvDischarge;
        private System.Windows.Forms.DataGridViewTextBoxColumn PATIENT_ID姓名;
        private System.Windows.Forms.DataGridViewTextBoxColumn INP_NO姓名;
        private System.Windows.Forms.DataGridViewTextBoxColumn NAME姓名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 住院次;
        private System.Windows.Forms.DataGridViewTextBoxColumn 科室;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID号姓名;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.DateTimePicker dtpBackStart;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.DateTimePicker dtpBackEnd;
        private System.Windows.Forms.Button btnBackQuery;
        private System.Windows.Forms.Label lblCount;
        private ELBEREX.EmrSysUserCtl.CCEMRDataGridView dgvCallBackList;
        private System.Windows.Forms.DataGridViewTextBoxColumn PATIENT_IDBack;
        private System.Windows.Forms.DataGridViewTextBoxColumn INP_NOBack;
        private System.Windows.Forms.DataGridViewTextBoxColumn VISIT_IDBack;
        private System.Windows.Forms.DataGridViewTextBoxColumn NAMEBack;
        private System.Windows.Forms.DataGridViewTextBoxColumn DEPT_CODEBack;
        private System.Windows.Forms.DataGridViewTextBoxColumn doctorstatusBack;
        private System.Windows.Forms.DataGridViewTextBoxColumn nursestatusBack;
        private System.Windows.Forms.DataGridViewTextBoxColumn ADMISSION_DATE_TIMEBack;
        private System.Windows.Forms.DataGridViewTextBoxColumn DISCHARGE_DATE_TIMEBack;
        private System.Windows.Forms.DataGridViewTextBoxColumn InHospitalDaysBack;
        private System.Windows.Forms.DataGridViewTextBoxColumn DischargeDaysBack;
        private System.Windows.Forms.DataGridViewTextBoxColumn DIAGNOSISBack;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtINPNOA;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtPATIENT_IDA;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtNameA;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.CheckBox chkManA;
        private System.Windows.Forms.CheckBox chkWomanA;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtAge1A;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtAge2A;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtMARITAL_STATUS;
        private System.Windows.Forms.ComboBox comMARITAL_STATUS;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txtOCCUPATION;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txtBIRTH_PLACE;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox txtNATION;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtCITIZENSHIP;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox txtID_NO;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox txtSERVICE_AGENCY;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox txtPHONE_NUMBER_BUSINESS;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox txtZIP_CODE;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox txtMAILING_ADDRESS;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox txtMail_ZIP_CODE;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox txtNEXT_OF_KIN;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox txtRELATIONSHIP;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox txtNEXT_OF_KIN_ADDR;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox txtNEXT_OF_KIN_PHONE;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.MaskedTextBox mtADMISSION_DATE_TIMEB;
        private System.Windows.Forms.Button button23;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.MaskedTextBox mtADMISSION_DATE_TIMEE;
        private System.Windows.Forms.Button button24;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.MaskedTextBox mTxtDischarge1A;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.MaskedTextBox mTxtDischarge2A;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox txtDEPT_ADMISSION_TO;
        private System.Windows.Forms.Button button20;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.MaskedTextBox mtDiagnoseTimeB;
        private System.Windows.Forms.Button button26;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.MaskedTextBox mtDiagnoseTimeE;
        private System.Windows.Forms.Button button27;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.MaskedTextBox mTxtBirth1A;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.MaskedTextBox mTxtBirth2A;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.TextBox txtDeptA;
        private System.Windows.Forms.Button button19;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.MaskedTextBox txtReceiveDate1A;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.MaskedTextBox txtReceiveDate2A;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.TextBox txtdept_transfer;
        private System.Windows.Forms.Button button25;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox txtPAT_ADM_CONDITION;
        private System.Windows.Forms.ComboBox comPAT_ADM_CONDITION;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.TextBox txtInhospitaldays;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.TextBox txtBLOOD_TYPE;
        private System.Windows.Forms.ComboBox comBLOOD_TYPE;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox txtMedical_pay_way;
        private System.Windows.Forms.ComboBox comMedical_pay_way;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.TextBox txtISCP;
        private System.Windows.Forms.ComboBox comISCP;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.TextBox txtEMER_TREAT_TIMES;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.TextBox txtESC_EMER_TIMES;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.TextBox txtALERGY_DRUGS;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.TextBox txtHBSAG_INDICATOR;
        private System.Windows.Forms.ComboBox comHBSAG_INDICATOR;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.TextBox txtHCV_AB_INDICATOR;
        private System.Windows.Forms.ComboBox comHCV_AB_INDICATOR;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.TextBox txtHIV_AB_INDICATOR;
        private System.Windows.Forms.ComboBox comHIV_AB_INDICATOR;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.TextBox txtOperA;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.TextBox txtDiagnoseA;
        private System.Windows.Forms.Button button18;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.ComboBox comDiagnoseAResult;
        private System.Windows.Forms.CheckBox chkFirstDiagA;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.TextBox txtBLDiagnoseA;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.TextBox txtdiagnosisdescA;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.TextBox txtDiagnosisJ;
        private System.Windows.Forms.Button button22;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.TextBox txtDiagnosisR;
        private System.Windows.Forms.Button button21;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.TextBox txtDiagnosisY;
        private System.Windows.Forms.Button button29;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.TextBox txtDiagnosisZ;
        private System.Windows.Forms.Button button30;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.TextBox txtDIAG_COMPARE_GROUP1;
        private System.Windows.Forms.ComboBox comDIAG_COMPARE_GROUP1;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.TextBox txtDIAG_COMPARE_GROUP2;
        private System.Windows.Forms.ComboBox comDIAG_COMPARE_GROUP2;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.TextBox txtDIAG_COMPARE_GROUP3;
        private System.Windows.Forms.ComboBox comDIAG_COMPARE_GROUP3;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.TextBox txtDIAG_COMPARE_GROUP5;
        private System.Windows.Forms.ComboBox comDIAG_COMPARE_GROUP5;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.TextBox txtDIAG_COMPARE_GROUP6;
        private System.Windows.Forms.ComboBox comDIAG_COMPARE_GROUP6;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txtPARTURITION_BLOODB;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.TextBox txtPARTURITION_BLOODE;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.TextBox txtNAME_PHONETICA;
        private System.Windows.Forms.ComboBox comdischarge_disposition;
        private System.Windows.Forms.Button button31;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.TextBox txtDIRECTOR;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.TextBox txtCHIEF_DOCTOR;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.TextBox txtATTENDING_DOCTOR;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.TextBox txtDOCTOR_IN_CHARGE;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.TextBox txtADVANCED_STUDIES_DOCTOR;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.TextBox txtPRACTICE_DOCTOR_OF_GRADUATE;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.TextBox txtPRACTICE_DOCTOR;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.TextBox txtCATALOGER;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.TextBox txtOPERATOR;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.TextBox txtANESTHESIA_DOCTOR;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.Label label104;
        private ELBEREX.EmrSysUserCtl.CCEMRDataGridView dgvCatalogedPatientA;
        private System.Windows.Forms.DataGridViewTextBoxColumn PATIENT_ID_CATALOGEDA;
        private System.Windows.Forms.DataGridViewTextBoxColumn INP_NO_CATALOGEDA;
        private System.Windows.Forms.DataGridViewTextBoxColumn VISIT_ID_CATALOGEDA;
        private System.Windows.Forms.DataGridViewTextBoxColumn NAME_CATALOGEDA;
        private System.Windows.Forms.DataGridViewTextBoxColumn SEX_CATALOGEDA;
        private System.Windows.Forms.DataGridViewTextBoxColumn AGE_CATALOGEDA;
        private System.Windows.Forms.DataGridViewTextBoxColumn DEPT_NAME_CATALOGEDA;
        private System.Windows.Forms.DataGridViewTextBoxColumn ADMISSION_DATE_TIME_CATALOGEDA;
        private System.Windows.Forms.DataGridViewTextBoxColumn DISCHARGE_DATE_TIME_CATALOGEDA;
        private System.Windows.Forms.DataGridViewTextBoxColumn DIAGNOSIS_DESC_CATALOGEDA;
        private System.Windows.Forms.DataGridViewTextBoxColumn TREAT_RESULT_CATALOGEDA;
        private System.Windows.Forms.DataGridViewTextBoxColumn PAPER_MR_RECEIVE_DATE_CATALOGEDA;
        private System.Windows.Forms.ContextMenuStrip ctmSetCopy;
        private System.Windows.Forms.ToolStripMenuItem 设置复印ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 取消复印ToolStripMenuItem;
    }
}
