namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// Contains the column names of the inductor table.
    /// </summary>
    public static class InductorTableColumnName
    {
        /// <summary>
        /// Inductor GUID
        /// </summary>
        public static string GUID = "GUID";

        /// <summary>
        /// The inductor rms rating.
        /// </summary>
        public static string RMSRating = "RMSRating";

       
    }

}
