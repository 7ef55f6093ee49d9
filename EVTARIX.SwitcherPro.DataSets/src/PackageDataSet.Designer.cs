namespace EVTARIX.SwitcherPro.DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public class PackageDataSet : EVTARIX.SwitcherPro.DataSets.Core.PackageDataSet {
        
		public PackageDataSet()
		{
		}
    }
}
