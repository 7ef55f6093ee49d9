namespace EVTARIX.SwitcherPro.DataSets.Properties {
    
    
    /// <summary>
    /// Settings of the data sets: the design database is the one the program's configuration names
    /// (connection string SwitcherProConnectionStringDbo), the same one the hand-written adapters open.
    /// </summary>
    internal sealed partial class Settings {
        
        private static Settings defaultInstance = new Settings();
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        public string VistaDBConnectionString {
            get {
                return global::System.Configuration.ConfigurationManager.ConnectionStrings["SwitcherProConnectionStringDbo"].ConnectionString;
            }
        }
    }
}
