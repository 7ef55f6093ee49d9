namespace EVTARIX.SwitcherPro.Desktop
{
    /// <summary>
    /// Names of the Library Manager's component branches (also the repository names kept in the
    /// profile), the label of the system library and the extension of user part libraries.
    /// </summary>
    public static class LibraryManagerConstants
    {
        public const string LibInductor = "Inductor";
        public const string LibCapacitor = "Capacitor";
        public const string LibMosfet = "MOSFET";
        public const string LibDiode = "Diode";
        public const string SystemPartText = "System Part Library";
        public const string UserPartLibExtension = ".plib";
    }
}
