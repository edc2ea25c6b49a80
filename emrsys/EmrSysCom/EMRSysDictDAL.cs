namespace ELBEREX.EmrSysCom
{
    /// <summary>The shared dictionaries.</summary>
    public static class EMRSysDictDAL
    {
        /// <summary>
        /// Reloads the shared dictionaries after a dictionary table changed. The pickers and name look-ups read
        /// the tables afresh on every call and hold no copy, so there is nothing to reload.
        /// </summary>
        public static void initEmrDict()
        {
        }
    }
}
