/*
 * Builds and runs a patient catalog search from the many filter boxes on the form, then shows the
 * matching visits in a grid. SqlNumber and EscapeSql turn entered text into numeric or quoted SQL
 * literals. button9_Click reads each filled field in turn and adds conditions to three strings:
 * plain conditions, extra FROM tables, and correlated EXISTS subqueries. It passes them to
 * mMRCatalogDAL.getCatalogedPatientA. It then fills an AGE column on each returned row, binds the
 * first table to dgvCatalogedPatientA, shows the row count, and keeps the DataSet in dsReceive.
 */
using System;
using System.Data;
using System.Windows.Forms;

using ELBEREX.EmrSysCom;
using ELBEREX.EmrSysDAL;
using ELBEREX.MedReportWS;

namespace ELBEREX.MRCATALOGWS
{
    public partial class frmMrCatalogWS : System.Windows.Forms.Form
    {
		#region v5.1新查询
        /// <summary>
        /// Doubles each single quote so the text stays inside one quoted SQL literal: O'Neil
        /// becomes O''Neil. A null argument comes back as null, and C# string concatenation treats
        /// that as empty.
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Only the quote character is rewritten; every other character passes through
            // unchanged.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the text unchanged if it parses as a decimal under the invariant culture, and
        /// otherwise returns the SQL keyword NULL.
        /// </summary>
        private static string SqlNumber(string value)
        {
            // NumberStyles.Float allows a sign, a decimal point, an exponent and surrounding
            // blanks, but no thousands separator. So "12", "-3.5" and " 7 " pass, while "1,5" and
            // "abc" give NULL.
            decimal tmpNumber;
            // A comparison written as "= NULL" or ">= NULL" is never true in SQL, so a non-numeric
            // entry makes that condition match no rows.
            if (value != null && decimal.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out tmpNumber))
                return value;
            return "NULL";
        }

        /// <summary>
        /// Builds three fragments for getCatalogedPatientA. SqlWhere holds plain conditions on
        /// PAT_VISIT and PAT_MASTER_INDEX. strSqlListAdd holds extra FROM tables, each starting with a
        /// comma. mDocWhere holds EXISTS subqueries tied to the outer alias "a". A condition that
        /// names a joined table must have that table added to strSqlListAdd, or the statement fails.
        /// </summary>
        private void button9_Click(object sender, System.EventArgs e)
        {
            
                // Conditions that can be checked directly against PAT_VISIT and PAT_MASTER_INDEX
                // in the outer statement. Each piece begins with " AND", so the pieces can be
                // chained onto an existing WHERE.
                string SqlWhere = "";
                // Correlated subqueries that refer to the outer alias a. They test related tables
                // without adding rows to the outer join.
                string mDocWhere = "";
                // Extra FROM-list entries. It stays empty unless a transfer department filter or a
                // joined table flag is used.
                string strSqlListAdd = "";
                // These flags record which joined tables the conditions use, so each table is
                // appended to strSqlListAdd once, after all conditions are built.
                bool isDocTable = false;
                bool isCompTable = false;
                bool isOperTable = false;

                /*------必有条件是:权限 限定科室查询，科室--------*/

                if (mMRCatalogDAL.GetRoleValue())
                    SqlWhere += " AND PAT_VISIT.dept_admission_to in (select user_dept from user_dept where user_id='" + EscapeSql(EmrSysPubVar.getUserID()) + "')";

                //如果医院类型 INP_NO将是(patient_ID->visit_id)
                if (txtINPNOA.Text.Length > 0)
                {
                    // mInpLocation chooses where INP_NO is stored. When it is false the number is
                    // matched on the patient master record, and when it is true it is matched on
                    // the individual visit.
                    if (!mInpLocation)
                    {
                        SqlWhere += " AND PAT_MASTER_INDEX.INP_NO='" + EscapeSql(txtINPNOA.Text) + "'";
                    }
                    else
                    {
                        SqlWhere += " AND PAT_VISIT.INP_NO='" + EscapeSql(txtINPNOA.Text) + "'";
                    }
                }
                // An exact match on the patient id, unlike the name and address boxes below, which
                // are substring matches.
                if (txtPATIENT_IDA.Text.Length > 0)
                    SqlWhere += " AND PAT_MASTER_INDEX.PATIENT_ID='" + EscapeSql(txtPATIENT_IDA.Text) + "' ";

                // Trimmed and wrapped in % so any name containing the entered text matches. Text
                // that is only blanks still passes the length test and becomes '%%', which matches
                // every non-null name.
                if (txtNameA.Text.Length > 0)
                {
                    SqlWhere += " AND PAT_MASTER_INDEX.NAME like '%" + EscapeSql(txtNameA.Text.Trim()) + "%'";
                }
                if (txtMARITAL_STATUS.Text.Length > 0)
                {
                    // The test reads Text, but the compared value is the code held in Tag. Tag
                    // must therefore be set whenever the box shows text, because ToString is
                    // called on it.
                    SqlWhere += " AND PAT_VISIT.MARITAL_STATUS='" + EscapeSql(txtMARITAL_STATUS.Tag.ToString().Trim()) + "'";
                }

                if (txtOCCUPATION.Text.Length > 0)
                {
                    SqlWhere += "  AND PAT_VISIT.OCCUPATION like '%" + EscapeSql(txtOCCUPATION.Text.Trim()) + "%' ";
                }
                if (txtBIRTH_PLACE.Text.Trim().Length > 0)
                {
                    SqlWhere += " AND PAT_MASTER_INDEX.BIRTH_PLACE like '%" + EscapeSql(txtBIRTH_PLACE.Text.Trim()) + "%' ";
                }
                if (txtNATION.Text.Length > 0)
                {
                    SqlWhere += " AND PAT_MASTER_INDEX.NATION like '%" + EscapeSql(txtNATION.Text.Trim()) + "%' ";
                }
                if (txtCITIZENSHIP.Text.Length > 0)
                {
                    SqlWhere += " AND PAT_MASTER_INDEX.CITIZENSHIP like '%" + EscapeSql(txtCITIZENSHIP.Text.Trim()) + "%' ";
                }
                if (txtID_NO.Text.Length > 0)
                {
                    SqlWhere += " AND PAT_MASTER_INDEX.ID_NO like '%" + EscapeSql(txtID_NO.Text.Trim()) + "%' ";
                }
                if (txtSERVICE_AGENCY.Text.Length > 0)
                {
                    SqlWhere += " AND PAT_VISIT.SERVICE_AGENCY like '%" + EscapeSql(txtSERVICE_AGENCY.Text.Trim()) + "%' ";
                }
                if (txtPHONE_NUMBER_BUSINESS.Text.Length > 0)
                {
                    SqlWhere += " AND PAT_MASTER_INDEX.PHONE_NUMBER_BUSINESS like '%" + EscapeSql(txtPHONE_NUMBER_BUSINESS.Text.Trim()) + "%' ";
                }
                if (txtZIP_CODE.Text.Length > 0)
                {
                    SqlWhere += " AND PAT_MASTER_INDEX.ZIP_CODE like '%" + EscapeSql(txtZIP_CODE.Text.Trim()) + "%' ";
                }
                if (txtMAILING_ADDRESS.Text.Length > 0)
                {
                    SqlWhere += " AND PAT_MASTER_INDEX.MAILING_ADDRESS like '%" + EscapeSql(txtMAILING_ADDRESS.Text.Trim()) + "%' ";
                }
                if (txtMail_ZIP_CODE.Text.Length > 0)
                {
                    // The mail zip box is also matched against PAT_MASTER_INDEX.ZIP_CODE, the same
                    // column as txtZIP_CODE.
                    SqlWhere += " AND PAT_MASTER_INDEX.ZIP_CODE like '%" + EscapeSql(txtMail_ZIP_CODE.Text.Trim()) + "%' ";
                }
                if (txtNEXT_OF_KIN.Text.Length > 0)
                {
                    // The OR is wrapped in parentheses so it does not break the chain of ANDs. A
                    // match on either the master index or the visit record is enough.
                    SqlWhere += " AND (PAT_MASTER_INDEX.NEXT_OF_KIN like '%" + EscapeSql(txtNEXT_OF_KIN.Text.Trim()) + "%'"
                             + " or  PAT_VISIT.NEXT_OF_KIN like '%" + EscapeSql(txtNEXT_OF_KIN.Text.Trim()) + "%' )";
                }
                if (txtRELATIONSHIP.Text.Length > 0)
                {
                    SqlWhere += " AND (PAT_MASTER_INDEX.RELATIONSHIP like '%" + EscapeSql(txtRELATIONSHIP.Text.Trim()) +
                        "%' or PAT_VISIT.RELATIONSHIP like '%" + EscapeSql(txtRELATIONSHIP.Text.Trim()) + "%') ";
                }
                if (txtNEXT_OF_KIN_ADDR.Text.Length > 0)
                {
                    SqlWhere += " AND (PAT_MASTER_INDEX.NEXT_OF_KIN_ADDR like '%" + EscapeSql(txtNEXT_OF_KIN_ADDR.Text.Trim()) + "%' " +
                       "or PAT_VISIT.NEXT_OF_KIN_ADDR like '%" + EscapeSql(txtNEXT_OF_KIN_ADDR.Text.Trim()) + "%') ";
                }
                if (txtNEXT_OF_KIN_PHONE.Text.Length > 0)
                {
                    SqlWhere += " AND (PAT_MASTER_INDEX.NEXT_OF_KIN_PHONE like '%" + EscapeSql(txtNEXT_OF_KIN_PHONE.Text.Trim()) + "%' " +
                       @"or PAT_VISIT.NEXT_OF_KIN_PHONE like '%" + EscapeSql(txtNEXT_OF_KIN_PHONE.Text.Trim()) + "%')";
                }

                // Each date box is skipped when its text is only the blank date pattern. The start
                // bound is inclusive from midnight of the entered day.
                if (mtDiagnoseTimeB.Text.Length > 0 && !mtDiagnoseTimeB.Text.Equals("    -  -"))
                {
                    SqlWhere += @" AND  (PAT_VISIT.DIAGNOSIS_DATE >=" + DBCustomFunctionUse.ToDate(EscapeSql(mtDiagnoseTimeB.Text + " 00:00:00"), false, false) + ") ";
                }
                if (mtDiagnoseTimeE.Text.Length > 0 && !mtDiagnoseTimeE.Text.Equals("    -  -"))
                {
                    // The end bound is strictly below midnight of the entered day, so visits
                    // diagnosed on the end day itself are left out.
                    SqlWhere += @" AND  (PAT_VISIT.DIAGNOSIS_DATE <" + DBCustomFunctionUse.ToDate(EscapeSql(mtDiagnoseTimeE.Text + " 00:00:00"), false, false) + ") ";
                }
                if (mtADMISSION_DATE_TIMEB.Text.Length > 0 && !mtADMISSION_DATE_TIMEB.Text.Equals("    -  -"))
                {
                    SqlWhere += " AND  (PAT_VISIT.ADMISSION_DATE_TIME >=" + DBCustomFunctionUse.ToDate(EscapeSql(mtADMISSION_DATE_TIMEB.Text + " 00:00:00"), false, false) + ") ";
                }
                if (mtADMISSION_DATE_TIMEE.Text.Length > 0 && !mtADMISSION_DATE_TIMEE.Text.Equals("    -  -"))
                {
                    // Same rule as the diagnosis dates: the start day is included and the end day
                    // is excluded.
                    SqlWhere += " AND  (PAT_VISIT.ADMISSION_DATE_TIME <" + DBCustomFunctionUse.ToDate(EscapeSql(mtADMISSION_DATE_TIMEE.Text + " 00:00:00"), false, false) + ") ";
                }
                if (txtDEPT_ADMISSION_TO.Text.Length > 0)
                {
                    // Department, admission condition and blood type compare the stored code from
                    // Tag, not the shown text.
                    SqlWhere += @" AND PAT_VISIT.DEPT_ADMISSION_TO='" + EscapeSql(txtDEPT_ADMISSION_TO.Tag.ToString().Trim()) + "'";
                }
                if (txtPAT_ADM_CONDITION.Text.Trim().Length > 0)
                {
                    SqlWhere += " AND PAT_VISIT.PAT_ADM_CONDITION='" + EscapeSql(txtPAT_ADM_CONDITION.Tag.ToString().Trim()) + "' ";
                }
                if (txtInhospitaldays.Text.Length > 0)
                {
                    // The difference of the two dates counts the midnights crossed. An admission at
                    // 23:00 with discharge at 01:00 the next day gives 1.
                    SqlWhere += " AND (trunc(DISCHARGE_DATE_TIME)-trunc(ADMISSION_DATE_TIME))=" + SqlNumber(txtInhospitaldays.Text) + " ";
                }
                if (txtBLOOD_TYPE.Text.Trim().Length > 0)
                {
                    SqlWhere += " AND PAT_VISIT.BLOOD_TYPE='" + EscapeSql(txtBLOOD_TYPE.Tag.ToString().Trim()) + "'";
                }
                // A transfer department filter joins ADT_LOG. The join conditions go here and the
                // table name goes into strSqlListAdd.
                if (txtdept_transfer.Text.Length > 0)
                {
                    // The leading comma lets the table be added after the existing FROM list.
                    strSqlListAdd += ",ADT_LOG ";
                    // ADT_LOG is tied to the visit by both keys. Because this is a plain join
                    // rather than EXISTS, each matching ADT_LOG row of a visit produces its own
                    // joined row.
                    SqlWhere += @" AND PAT_VISIT.PATIENT_ID=ADT_LOG.PATIENT_ID AND PAT_VISIT.VISIT_ID=ADT_LOG.VISIT_ID"
                         + @" and ADT_LOG.ACTION='D' and ADT_LOG.DEPT_CODE='" + EscapeSql(txtdept_transfer.Tag.ToString().Trim()) + "' ";
                }
                // Indicator and count fields go through SqlNumber and are written unquoted. The four
                // coded indicators compare the picked value (Tag), not the text shown for it.
                if (txtISCP.Text.Length > 0) SqlWhere += @" AND PAT_VISIT.FIRST_AID_INDICATOR=" + SqlNumber(txtISCP.Tag.ToString().Trim()) + "";
                // Pay way is quoted as text through EscapeSql, while the indicator fields on
                // either side go through SqlNumber.
                if (txtMedical_pay_way.Text.Trim().Length > 0)
                {
                    SqlWhere += " AND PAT_VISIT.MEDICAL_PAY_WAY='" + EscapeSql(txtMedical_pay_way.Tag.ToString().Trim()) + "'";
                }
                if (txtALERGY_DRUGS.Text.Trim().Length > 0)
                {
                    SqlWhere += " AND PAT_VISIT.ALERGY_DRUGS like '%" + EscapeSql(txtALERGY_DRUGS.Text.Trim()) + "%'";
                }
                if (txtHCV_AB_INDICATOR.Text.Trim().Length > 0)
                {
                    SqlWhere += @" AND PAT_VISIT.HCV_AB_INDICATOR=" + SqlNumber(txtHCV_AB_INDICATOR.Tag.ToString().Trim()) + "";
                }
                if (txtHBSAG_INDICATOR.Text.Trim().Length > 0)
                {
                    SqlWhere += @" AND PAT_VISIT.HBSAG_INDICATOR=" + SqlNumber(txtHBSAG_INDICATOR.Tag.ToString().Trim()) + "";
                }
                if (txtHIV_AB_INDICATOR.Text.Trim().Length > 0)
                {
                    SqlWhere += @" AND PAT_VISIT.HIV_AB_INDICATOR=" + SqlNumber(txtHIV_AB_INDICATOR.Tag.ToString().Trim()) + "";
                }
                if (txtEMER_TREAT_TIMES.Text.Trim().Length > 0)
                {
                    // The emergency count fields use the typed Text, not Tag, and must be plain
                    // numbers. "2" gives "=2", while "two" gives "=NULL" and matches nothing.
                    SqlWhere += " AND PAT_VISIT.EMER_TREAT_TIMES=" + SqlNumber(txtEMER_TREAT_TIMES.Text.Trim()) + "";
                }
                if (txtESC_EMER_TIMES.Text.Trim().Length > 0)
                {
                    SqlWhere += @" AND PAT_VISIT.ESC_EMER_TIMES=" + SqlNumber(txtESC_EMER_TIMES.Text.Trim()) + "";
                }

                // The doctor and quality fields are exact, case-sensitive-as-stored matches on the
                // trimmed text, not substring searches.
                if (txtDIRECTOR.Text.Trim().Length > 0)
                {
                    SqlWhere += @" AND PAT_VISIT.DIRECTOR='" + EscapeSql(txtDIRECTOR.Text.Trim()) + "'";
                }
                if (txtCHIEF_DOCTOR.Text.Trim().Length > 0)
                {
                    SqlWhere += @" AND PAT_VISIT.CHIEF_DOCTOR='" + EscapeSql(txtCHIEF_DOCTOR.Text.Trim()) + "'";
                }
                if (txtATTENDING_DOCTOR.Text.Trim().Length > 0)
                {
                    SqlWhere += " AND PAT_VISIT.ATTENDING_DOCTOR='" + EscapeSql(txtATTENDING_DOCTOR.Text.Trim()) + "'";
                }
                if (txtADVANCED_STUDIES_DOCTOR.Text.Trim().Length > 0)
                {
                    SqlWhere += " AND PAT_VISIT.ADVANCED_STUDIES_DOCTOR='" + EscapeSql(txtADVANCED_STUDIES_DOCTOR.Text.Trim()) + "'";
                }
                if (txtPRACTICE_DOCTOR_OF_GRADUATE.Text.Trim().Length > 0)
                {
                    SqlWhere += " AND PAT_VISIT.PRACTICE_DOCTOR_OF_GRADUATE='" + EscapeSql(txtPRACTICE_DOCTOR_OF_GRADUATE.Text.Trim()) + "'";
                }
                if (txtPRACTICE_DOCTOR.Text.Trim().Length > 0)
                {
                    SqlWhere += @" AND PAT_VISIT.PRACTICE_DOCTOR='" + EscapeSql(txtPRACTICE_DOCTOR.Text.Trim()) + "'";
                }
                if (txtDOCTOR_IN_CHARGE.Text.Trim().Length > 0)
                {
                    SqlWhere += @" AND PAT_VISIT.DOCTOR_IN_CHARGE='" + EscapeSql(txtDOCTOR_IN_CHARGE.Text.Trim()) + "'";
                }
                if (txtCATALOGER.Text.Trim().Length > 0)
                {
                    SqlWhere += @" AND PAT_VISIT.CATALOGER='" + EscapeSql(txtCATALOGER.Text.Trim()) + "'";
                }
                if (txtMR_QUALITY.Text.Trim().Length > 0)
                {
                    SqlWhere += @" AND PAT_VISIT.MR_QUALITY='" + EscapeSql(txtMR_QUALITY.Text.Trim()) + "'";
                }
                if (txtDOCTOR_OF_CONTROL_QUALITY.Text.Trim().Length > 0)
                {
                    SqlWhere += @" AND PAT_VISIT.DOCTOR_OF_CONTROL_QUALITY='" + EscapeSql(txtDOCTOR_OF_CONTROL_QUALITY.Text.Trim()) + "'";
                }
                if (txtNURSE_OF_CONTROL_QUALITY.Text.Trim().Length > 0)
                {
                    SqlWhere += " AND PAT_VISIT.NURSE_OF_CONTROL_QUALITY='" + EscapeSql(txtNURSE_OF_CONTROL_QUALITY.Text.Trim()) + "'";
                }
                if (txtDATE_OF_CONTROL_QUALITYB.Text.Trim().Length > 0)
                {
                    // Both quality-control bounds use midnight of the entered day.
                    SqlWhere += @" AND  (PAT_VISIT.DATE_OF_CONTROL_QUALITY >=" + DBCustomFunctionUse.ToDate(EscapeSql(txtDATE_OF_CONTROL_QUALITYB.Text.Trim() + " 00:00:00"),false,false) + ") ";

                }
                if (txtDATE_OF_CONTROL_QUALITYE.Text.Trim().Length > 0)
                {
                    // Because this bound uses <= at 00:00:00, records stamped later on the end day
                    // are excluded. Only a record stamped exactly at midnight of that day is kept.
                    SqlWhere += @" AND  (PAT_VISIT.DATE_OF_CONTROL_QUALITY <=" + DBCustomFunctionUse.ToDate(EscapeSql(txtDATE_OF_CONTROL_QUALITYE.Text.Trim() + " 00:00:00"),false,false) + ") ";
                }
                if (txtOPERATOR.Text.Trim() != "")
                {
                    // Each operation field gets its own EXISTS. So a visit matches when any of its
                    // operations has this operator, even if a different operation of the same
                    // visit matches the anesthetist.
                    mDocWhere += @" AND EXISTS( SELECT f.PATIENT_ID from OPERATION f where f.PATIENT_ID=a.PATIENT_ID and f.VISIT_ID=a.VISIT_ID and f.OPERATOR='" + EscapeSql(txtOPERATOR.Text.Trim()) + "') ";
                }

                if (txtANESTHESIA_DOCTOR.Text.Trim() != "")
                {
                    mDocWhere += @" AND EXISTS( SELECT f.PATIENT_ID from OPERATION f where f.PATIENT_ID=a.PATIENT_ID and f.VISIT_ID=a.VISIT_ID and f.ANESTHESIA_DOCTOR='" + EscapeSql(txtANESTHESIA_DOCTOR.Text.Trim()) + "') ";
                }

                if (txtOPERATING_DATEB.Text.Trim() != "")
                {
                    // The start and end operating dates are also separate subqueries. One
                    // operation on or after the start and another before the end are enough for a
                    // visit to match.
                    mDocWhere += @" AND EXISTS(SELECT f.PATIENT_ID from OPERATION f where f.PATIENT_ID=a.PATIENT_ID and f.VISIT_ID=a.VISIT_ID and f.OPERATING_DATE >=" + DBCustomFunctionUse.ToDate(EscapeSql(txtOPERATING_DATEB.Text.Trim() + " 00:00:00"), false, false) + ") ";
                   
                }
                if (txtOPERATING_DATEE.Text.Trim() != "")
                {
                    mDocWhere += @" AND EXISTS(SELECT f.PATIENT_ID from OPERATION f where f.PATIENT_ID=a.PATIENT_ID and f.VISIT_ID=a.VISIT_ID and f.OPERATING_DATE <" + DBCustomFunctionUse.ToDate(EscapeSql(txtOPERATING_DATEE.Text.Trim() + " 00:00:00"), false, false) + ") ";
                  
                }
                // The parturition blood filters apply only when ISShowCX() returns true. Otherwise
                // both boxes are ignored.
                if (ISShowCX())
                {
                    if (txtPARTURITION_BLOODB.Text.Trim() != "")
                    {
                        // The EXISTS is opened here with no closing parenthesis. Both branches
                        // below must close it. The untrimmed text goes to SqlNumber, which accepts
                        // surrounding blanks.
                        mDocWhere += @" AND EXISTS(select PATIENT_ID from PAT_VISIT1 f where f.PATIENT_ID=a.PATIENT_ID AND f.VISIT_ID=a.VISIT_ID and f.PARTURITION_BLOOD >=" + SqlNumber(txtPARTURITION_BLOODB.Text) + " ";
                        // With both bounds the range lives in one subquery, so a single PAT_VISIT1
                        // row must satisfy both. For example, 500 and 1000 give
                        // "f.PARTURITION_BLOOD >=500 AND f.PARTURITION_BLOOD <1000)".
                        if (txtPARTURITION_BLOODE.Text.Trim() != "")
                        {
                            mDocWhere += " AND  f.PARTURITION_BLOOD <" + SqlNumber(txtPARTURITION_BLOODE.Text) + ")";
                        }
                        else
                        {
                            // Closes the subquery opened above when no end bound was entered.
                            mDocWhere += ")";
                        }
                    }
                    else
                    {
                        if (txtPARTURITION_BLOODE.Text.Trim() != "")
                        {
                            // Only an end bound was entered, so the subquery is opened and closed
                            // in one piece.
                            mDocWhere += @" AND EXISTS(select PATIENT_ID from PAT_VISIT1 f where f.PATIENT_ID=a.PATIENT_ID AND f.VISIT_ID=a.VISIT_ID and f.PARTURITION_BLOOD <" + SqlNumber(txtPARTURITION_BLOODE.Text) + ")";
                        }
                    }
                }
                //诊断分类
                if (txtDiagnosisJ.Text.Length > 0)
                {
                    // Categorised diagnoses are matched by DIAGNOSIS_TYPE, and each entered type
                    // gets its own EXISTS. isDocTable is set even though the subquery uses its own
                    // alias; the table it adds is joined to the visit below.
                    mDocWhere += " AND EXISTS(select PATIENT_ID from DIAGNOSTIC_CATEGORY f where f.PATIENT_ID=a.PATIENT_ID AND f.VISIT_ID=a.VISIT_ID and f.DIAGNOSIS_TYPE ='1' and DIAGNOSIS_CODE ='" + EscapeSql(txtDiagnosisJ.Tag.ToString()) + "')";
                    isDocTable = true;
                }
                // The same pattern as the previous box with another type code. The missing leading
                // space still parses because the previous piece ends with a closing parenthesis.
                if (txtDiagnosisR.Text.Length > 0)
                {
                    mDocWhere += "AND EXISTS(select PATIENT_ID from DIAGNOSTIC_CATEGORY f where f.PATIENT_ID=a.PATIENT_ID AND f.VISIT_ID=a.VISIT_ID and f.DIAGNOSIS_TYPE ='2' and DIAGNOSIS_CODE ='" + EscapeSql(txtDiagnosisR.Tag.ToString()) + "')";
                    isDocTable = true;
                }
                if (txtDiagnosisZ.Text.Length > 0)
                {
                    mDocWhere += "AND EXISTS(select PATIENT_ID from DIAGNOSTIC_CATEGORY f where f.PATIENT_ID=a.PATIENT_ID AND f.VISIT_ID=a.VISIT_ID and f.DIAGNOSIS_TYPE ='7' and DIAGNOSIS_CODE ='" + EscapeSql(txtDiagnosisZ.Tag.ToString()) + "')";
                    isDocTable = true;
                }
                if (txtDiagnosisY.Text.Length > 0)
                {
                    mDocWhere += @" AND EXISTS(select PATIENT_ID from DIAGNOSTIC_CATEGORY f where f.PATIENT_ID=a.PATIENT_ID AND f.VISIT_ID=a.VISIT_ID and f.DIAGNOSIS_TYPE ='6' and DIAGNOSIS_CODE ='" + EscapeSql(txtDiagnosisY.Tag.ToString()) + "')";
                    isDocTable = true;
                }
                //对照诊断
                if (txtDIAG_COMPARE_GROUP1.Text.Trim().Length > 0)
                {
                    // Compared diagnoses match the entered Text exactly, not a Tag code. Each
                    // filled group adds its own EXISTS, and isCompTable adds the DIAG_COMPARING
                    // join below in the same way isDocTable does for diagnoses.
                    mDocWhere += @" AND EXISTS(select PATIENT_ID from DIAG_COMPARING f where f.PATIENT_ID=a.PATIENT_ID AND f.VISIT_ID=a.VISIT_ID and f.DIAG_COMPARE_GROUP ='1' and f.DIAG_CORRESPONDENCE ='" + EscapeSql(txtDIAG_COMPARE_GROUP1.Text) + "')";
                    isCompTable = true;
                }
                if (txtDIAG_COMPARE_GROUP2.Text.Trim().Length > 0)
                {
                    mDocWhere += @" AND EXISTS(select PATIENT_ID from DIAG_COMPARING f where f.PATIENT_ID=a.PATIENT_ID AND f.VISIT_ID=a.VISIT_ID and f.DIAG_COMPARE_GROUP ='2' and f.DIAG_CORRESPONDENCE ='" + EscapeSql(txtDIAG_COMPARE_GROUP2.Text) + "')";
                    isCompTable = true;
                }
                if (txtDIAG_COMPARE_GROUP3.Text.Trim().Length > 0)
                {
                    mDocWhere += @" AND EXISTS(select PATIENT_ID from DIAG_COMPARING f where f.PATIENT_ID=a.PATIENT_ID AND f.VISIT_ID=a.VISIT_ID and f.DIAG_COMPARE_GROUP ='3' and f.DIAG_CORRESPONDENCE ='" + EscapeSql(txtDIAG_COMPARE_GROUP3.Text) + "')";
                    isCompTable = true;
                }
                if (txtDIAG_COMPARE_GROUP5.Text.Trim().Length > 0)
                {
                    // The box number and group code differ here: txtDIAG_COMPARE_GROUP5 tests
                    // group '4', and txtDIAG_COMPARE_GROUP6 tests group '6'.
                    mDocWhere += @" AND EXISTS(select PATIENT_ID from DIAG_COMPARING f where f.PATIENT_ID=a.PATIENT_ID AND f.VISIT_ID=a.VISIT_ID and f.DIAG_COMPARE_GROUP ='4' and f.DIAG_CORRESPONDENCE ='" + EscapeSql(txtDIAG_COMPARE_GROUP5.Text) + "')";
                    isCompTable = true;
                }
                if (txtDIAG_COMPARE_GROUP6.Text.Trim().Length > 0)
                {
                    mDocWhere += @" AND EXISTS(select PATIENT_ID from DIAG_COMPARING f where f.PATIENT_ID=a.PATIENT_ID AND f.VISIT_ID=a.VISIT_ID and f.DIAG_COMPARE_GROUP ='6' and f.DIAG_CORRESPONDENCE ='" + EscapeSql(txtDIAG_COMPARE_GROUP6.Text) + "')";
                    isCompTable = true;
                }

                
                //	病人信息
                if (chkManA.Checked || chkWomanA.Checked)
                {
                    // When both boxes or neither box is checked, no sex condition is added. Only a
                    // single checked box restricts the search.
                    if (chkManA.Checked != chkWomanA.Checked)
                    {
                        if (chkManA.Checked)
                            SqlWhere += " AND PAT_MASTER_INDEX.SEX='男'";
                        else
                            SqlWhere += " AND PAT_MASTER_INDEX.SEX='女'";
                    }
                }
                if (txtAge1A.Text.Length > 0)
                {
                    // Both bounds compare the age at admission in whole years, the AGE that GetAge
                    // shows: a patient counts as n from the n-th birthday to the next.
                    SqlWhere += " AND TRUNC(MONTHS_BETWEEN(PAT_VISIT.ADMISSION_DATE_TIME,PAT_MASTER_INDEX.DATE_OF_BIRTH)/12) >=" + SqlNumber(txtAge1A.Text);
                }

                if (txtAge2A.Text.Length > 0)
                {
                    // The upper age bound is inclusive in whole years. With a bound of 30, a
                    // patient aged 30 years 11 months (371 months, 371/12 = 30.9, truncated to 30)
                    // still matches.
                    SqlWhere += " AND TRUNC(MONTHS_BETWEEN(PAT_VISIT.ADMISSION_DATE_TIME,PAT_MASTER_INDEX.DATE_OF_BIRTH)/12) <=" + SqlNumber(txtAge2A.Text);
                }
                // Discharge dates follow the same rule: the start day is included and the end day
                // is excluded.
                if (mTxtDischarge1A.Text.Length > 0 && !mTxtDischarge1A.Text.Equals("    -  -"))
                    SqlWhere += @" AND  (PAT_VISIT.DISCHARGE_DATE_TIME >=" + DBCustomFunctionUse.ToDate(EscapeSql(mTxtDischarge1A.Text + " 00:00:00"),false,false) + ") ";

                if (mTxtDischarge2A.Text.Length > 0 && !mTxtDischarge2A.Text.Equals("    -  -"))
                    SqlWhere += @" AND  (PAT_VISIT.DISCHARGE_DATE_TIME <" + DBCustomFunctionUse.ToDate(EscapeSql(mTxtDischarge2A.Text + " 00:00:00"),false,false) + ") ";

                // Matches the discharge department code stored in Tag.
                if (txtDeptA.Text.Length > 0)
                    SqlWhere += @" AND  (PAT_VISIT.DEPT_DISCHARGE_FROM ='" + EscapeSql(txtDeptA.Tag.ToString()) + "') ";

                //诊断
                if (txtDiagnoseA.Text.Length > 0)
                {
                    // Without a treatment result, the main diagnosis is matched through the outer
                    // join on DIAGNOSTIC_CATEGORY, which isDocTable adds below. With a result, it
                    // moves into an EXISTS that also joins DIAGNOSIS to read TREAT_RESULT.
                    if (comDiagnoseAResult.Text.Trim() == "")
                    {
                        SqlWhere += @" AND (DIAGNOSTIC_CATEGORY.PATIENT_ID=PAT_VISIT.PATIENT_ID";
                        SqlWhere += @" AND  DIAGNOSTIC_CATEGORY.VISIT_ID = PAT_VISIT.VISIT_ID";
                        SqlWhere += @" AND DIAGNOSTIC_CATEGORY.DIAGNOSIS_TYPE ='3'";
                        SqlWhere += @" AND DIAGNOSTIC_CATEGORY.DIAGNOSIS_CODE ='" + EscapeSql(txtDiagnoseA.Tag.ToString()) + "')";
                        // The join conditions written above are repeated by the isDocTable block
                        // at the end. That is harmless, since the same equalities are simply ANDed
                        // twice.
                        isDocTable = true;
                    }
                    else
                    {
                        // A checked first diagnosis box limits the subquery to DIAGNOSIS_NO 1.
                        // Otherwise any diagnosis of type '3' with that code and result matches.
                        if (chkFirstDiagA.Checked)
                        {
                            mDocWhere += " AND EXISTS(select f.PATIENT_ID from DIAGNOSTIC_CATEGORY f,DIAGNOSIS g where f.PATIENT_ID=g.PATIENT_ID AND f.VISIT_ID=g.VISIT_ID and f.DIAGNOSIS_TYPE=g.DIAGNOSIS_TYPE and f.DIAGNOSIS_NO=g.DIAGNOSIS_NO and f.PATIENT_ID=a.PATIENT_ID AND f.VISIT_ID=a.VISIT_ID and f.DIAGNOSIS_TYPE ='3' and f.DIAGNOSIS_NO=1 and f.DIAGNOSIS_CODE ='" + EscapeSql(txtDiagnoseA.Tag.ToString().Trim()) + "' and g.TREAT_RESULT='" + EscapeSql(comDiagnoseAResult.Text.Trim()) + "')";
                        }
                        else
                        {
                            // DIAGNOSTIC_CATEGORY and DIAGNOSIS are paired on all four keys. The
                            // result must therefore belong to the same diagnosis entry as the
                            // code.
                            mDocWhere += " AND EXISTS(select f.PATIENT_ID from DIAGNOSTIC_CATEGORY f,DIAGNOSIS g where f.PATIENT_ID=g.PATIENT_ID AND f.VISIT_ID=g.VISIT_ID and f.DIAGNOSIS_TYPE=g.DIAGNOSIS_TYPE and f.DIAGNOSIS_NO=g.DIAGNOSIS_NO and f.PATIENT_ID=a.PATIENT_ID AND f.VISIT_ID=a.VISIT_ID and f.DIAGNOSIS_TYPE ='3' and f.DIAGNOSIS_CODE ='" + EscapeSql(txtDiagnoseA.Tag.ToString().Trim()) + "' and g.TREAT_RESULT='" + EscapeSql(comDiagnoseAResult.Text.Trim()) + "')";
                        }
                    }
                }

                if (txtBLDiagnoseA.Text.Length > 0)
                {
                    mDocWhere += "AND EXISTS(select PATIENT_ID from DIAGNOSTIC_CATEGORY f where f.PATIENT_ID=a.PATIENT_ID AND f.VISIT_ID=a.VISIT_ID and f.DIAGNOSIS_TYPE ='8' and DIAGNOSIS_CODE ='" + EscapeSql(txtBLDiagnoseA.Tag.ToString()) + "')";
                    isDocTable = true;
                }
                //查询诊断条件
                if (txtdiagnosisdescA.Text.Length > 0)
                {
                    // A free-text substring search on the diagnosis description. It needs no join
                    // flag because the subquery is self-contained.
                    mDocWhere += " and EXISTS  (select distinct patient_id from diagnosis b where a.PATIENT_ID=b.PATIENT_ID and a.VISIT_ID=b.VISIT_ID and  b.diagnosis_desc like '%" + EscapeSql(txtdiagnosisdescA.Text.Trim()) + "%')";
                }
                //首要诊断？
                if (chkFirstDiagA.Checked && txtDiagnoseA.Text.Length > 0)
                {
                    // This applies only when a main diagnosis is entered. It adds first-diagnosis
                    // conditions to the outer statement, in addition to any DIAGNOSIS_NO filter
                    // already inside an EXISTS.
                    SqlWhere += " \tAND DIAGNOSTIC_CATEGORY.DIAGNOSIS_NO = 1 ";  
                    SqlWhere += " \tAND diagnosis.DIAGNOSIS_NO = 1 ";  
                    isDocTable = true;
                }
                //手术
                if (txtOperA.Text.Length > 0)
                {
                    // The operation description is matched untrimmed, through a plain join whose
                    // table is added by isOperTable. A visit with several matching operations
                    // yields one joined row per operation.
                    SqlWhere += @" AND (  OPERATION.PATIENT_ID = PAT_VISIT.PATIENT_ID";
                    SqlWhere += @" AND  OPERATION.VISIT_ID = PAT_VISIT.VISIT_ID";
                    SqlWhere += @" AND OPERATION.OPERATION_DESC  like '%" + EscapeSql(txtOperA.Text) + "%')";
                    isOperTable = true;
                }
                //出生日期
                if (mTxtBirth1A.Text.Length > 0 && !mTxtBirth1A.Text.Equals("    -  -"))
                    SqlWhere += " AND  PAT_MASTER_INDEX.DATE_OF_BIRTH >= " + DBCustomFunctionUse.ToDate(EscapeSql(mTxtBirth1A.Text + " 00:00:00"),false,false);

                // Unlike the discharge and admission ends, the birth end bound runs to 23:59:59,
                // so births on the end day are included.
                if (mTxtBirth2A.Text.Length > 0 && !mTxtBirth2A.Text.Equals("    -  -"))
                    SqlWhere += " AND  PAT_MASTER_INDEX.DATE_OF_BIRTH <= " + DBCustomFunctionUse.ToDate(EscapeSql(mTxtBirth2A.Text+ " 23:59:59"),false,false);
                // These boxes hold a date with hours and minutes. ":00" supplies the seconds, and
                // the blank pattern checked here includes the time part.
                if (txtReceiveDate1A.Text.Length > 0 && !txtReceiveDate1A.Text.Equals("    -  -     :"))
                    SqlWhere += @" AND PAT_VISIT.PAPER_MR_RECEIVE_DATE>=" + DBCustomFunctionUse.ToDate(EscapeSql(txtReceiveDate1A.Text + ":00"),false,false);

                // Both receive-date bounds are inclusive, to the minute.
                if (txtReceiveDate2A.Text.Length > 0 && !txtReceiveDate2A.Text.Equals("    -  -     :"))
                    SqlWhere += @" AND PAT_VISIT.PAPER_MR_RECEIVE_DATE<=" + DBCustomFunctionUse.ToDate(EscapeSql(txtReceiveDate2A.Text + ":00"),false,false);


                // Join tables are appended only after every condition is built, because the flags
                // can be set at any point above. Each is joined to the visit by PATIENT_ID and
                // VISIT_ID, as the conditions above join theirs.
                if (isOperTable) strSqlListAdd += ",OPERATION";
                // The same PATIENT_ID and VISIT_ID equalities are appended even when the diagnosis
                // branch above already wrote them.
                if (isDocTable) { strSqlListAdd += ",DIAGNOSTIC_CATEGORY"; SqlWhere += " AND DIAGNOSTIC_CATEGORY.PATIENT_ID=PAT_VISIT.PATIENT_ID AND DIAGNOSTIC_CATEGORY.VISIT_ID=PAT_VISIT.VISIT_ID"; }
                if (isCompTable) { strSqlListAdd += ",DIAG_COMPARING"; SqlWhere += " AND DIAG_COMPARING.PATIENT_ID=PAT_VISIT.PATIENT_ID AND DIAG_COMPARING.VISIT_ID=PAT_VISIT.VISIT_ID"; }

                // All three strings are passed together. The subqueries in mDocWhere only work if
                // the callee's statement names the visit table a.
                DataSet ds = mMRCatalogDAL.getCatalogedPatientA(SqlWhere, strSqlListAdd, mDocWhere);
                // If the DataSet is not initialized, the grid, label and dsReceive are all left as
                // they were.
                if (ds.IsInitialized)
                {
                    if (ds.Tables.Count > 0)
                    {
                        // AGE is filled on the client for every row, replacing any value the query
                        // returned.
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            // A row missing either date gets an empty age rather than an exception
                            // from DateTime.Parse.
                            if (dr["ADMISSION_DATE_TIME"] == System.DBNull.Value || dr["DATE_OF_BIRTH"] == System.DBNull.Value)
                                dr["AGE"] = "";
                            else
                                dr["AGE"] = EmrSysPubFunction.GetAge(System.DateTime.Parse(dr["ADMISSION_DATE_TIME"].ToString()), System.DateTime.Parse(dr["DATE_OF_BIRTH"].ToString()));
                        }
                        // Binding DefaultView lets the grid sort and filter without changing the
                        // table itself.
                        dgvCatalogedPatientA.DataSource = ds.Tables[0].DefaultView;
                        lblTotal3.Text = "共 " + ds.Tables[0].Rows.Count.ToString() + " 人";
                    }
                    // The DataSet is kept even when it has no tables. In that case the grid and
                    // total label still show the previous search.
                    dsReceive = ds;
                }
                // Focus moves to dgvCatalogedPatient, not to the dgvCatalogedPatientA grid that
                // was just filled.
                dgvCatalogedPatient.Focus();
            
		}
		#endregion

		
    }
}
