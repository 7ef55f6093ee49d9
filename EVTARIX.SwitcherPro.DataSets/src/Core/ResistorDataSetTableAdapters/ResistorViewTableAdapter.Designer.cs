namespace EVTARIX.SwitcherPro.DataSets.Core.ResistorDataSetTableAdapters {
    using System;
    using System.Data;
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data: the virtual
    ///(standard value, element type 6) resistors of the design database.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    public class ResistorViewTableAdapter : global::EVTARIX.SwitcherPro.DataSets.Core.TableAdapterBase {
        
        private const string SelectResistors = "select E.GUID, E.ElementPartNumber, E.ElementSimpleDescription, E.ElementNotRecommendForNewDesign, E.ElementType, E.ElementPackageID, E.ElementValue as Value, R.Tolerance, " +
            "V.MaximumWatts as WattRating, P.Name as PackageName, P.Area, P.Height, P.MountTypeID, P.RegionID, P.Cost1K, P.Cost1M " +
            "from Elements E inner join ResistorProperties R on R.GUID = E.GUID inner join Packages P on P.ID = E.ElementPackageID left join VirtualPackageLookUp V on V.PackageID = P.ID " +
            "where E.ElementType = 6 ";
        
        public virtual ResistorDataSet.ResistorViewDataTable GetData() {
            ResistorDataSet.ResistorViewDataTable dataTable = new ResistorDataSet.ResistorViewDataTable();
            this.FillTable(dataTable, SelectResistors, CommandType.Text);
            return dataTable;
        }
        
        public virtual ResistorDataSet.ResistorViewDataTable GetDataByID(global::System.Nullable<global::System.Guid> ElementGUID) {
            ResistorDataSet.ResistorViewDataTable dataTable = new ResistorDataSet.ResistorViewDataTable();
            this.FillTable(dataTable, SelectResistors + "and E.GUID = @ElementGUID", CommandType.Text, "@ElementGUID", ElementGUID);
            return dataTable;
        }
        
        public virtual ResistorDataSet.ResistorViewDataTable GetDataByValueAndWattsAndTolerance(global::System.Nullable<decimal> Value, global::System.Nullable<decimal> Watts, global::System.Nullable<int> Tolerance) {
            ResistorDataSet.ResistorViewDataTable dataTable = new ResistorDataSet.ResistorViewDataTable();
            this.FillTable(dataTable, SelectResistors + "and E.ElementValue = @Value and V.MaximumWatts >= @Watts and R.Tolerance = @Tolerance", CommandType.Text, "@Value", Value, "@Watts", Watts, "@Tolerance", Tolerance);
            return dataTable;
        }
    }
}
