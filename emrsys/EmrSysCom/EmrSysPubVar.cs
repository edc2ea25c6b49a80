/*
 * Keeps the logged-in user's ids and names and the current patient in static fields, read and
 * written through get and set pairs. Each field starts as "" and each setter stores "" in place of
 * null, so no getter returns null. The current patient and visit are set together through
 * setCurPatient, with the visit id kept as text.
 */
namespace ELBEREX.EmrSysCom
{
    /// <summary>The logged-in user's state, set by the shell after login.</summary>
    public static class EmrSysPubVar
    {
        private static string m_userID = "";
        private static string m_operator = "";
        private static string m_hospitalName = "";
        private static string m_stationName = "";
        private static string m_curPatientID = "";
        private static string m_curPatientVisitID = "";

        public static string getUserID() { return m_userID; }
        public static void setUserID(string userID) { m_userID = userID ?? ""; }

        /// <summary>The operator's display name.</summary>
        public static string getOperator() { return m_operator; }
        public static void setOperator(string name) { m_operator = name ?? ""; }

        public static string getHospitalName() { return m_hospitalName; }
        public static void setHospitalName(string name) { m_hospitalName = name ?? ""; }

        /// <summary>
        /// LoadToolButtonByRole matches this value against EMR_MENU_DICT.APPLICATION.
        /// </summary>
        public static string getStationName() { return m_stationName; }
        public static void setStationName(string name) { m_stationName = name ?? ""; }

        public static string getCurPatientID() { return m_curPatientID; }
        public static string getCurPatientVisitID() { return m_curPatientVisitID; }
        public static void setCurPatient(string patientID, string visitID)
        {
            m_curPatientID = patientID ?? "";
            m_curPatientVisitID = visitID ?? "";
        }
    }
}
