namespace EVTARIX.SwitcherPro.DataSets.Core {
    
    
    /// <summary>
    ///Packages (typed data set; the virtual packages are read untyped by PackagesTableAdapter).
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PackageDataSet : global::System.Data.DataSet {
        
        public PackageDataSet() {
            this.DataSetName = "PackageDataSet";
        }
    }
}
