namespace EVTARIX.SwitcherPro.DataSets.Core.CapacitorDataSetTableAdapters {
    using System;
    using System.Data;
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data: the virtual
    ///(standard value, element type 7) capacitors of the design database.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    public class CapacitorViewTableAdapter : global::EVTARIX.SwitcherPro.DataSets.Core.TableAdapterBase {
        
        private const string SelectCapacitors = "select E.GUID, E.ElementPartNumber, E.ElementSimpleDescription, E.ElementValue, E.ElementType as TypeID, T.Name as TypeName, C.CapacitorSubTypeID as SubTypeID, S.SubTypeName, " +
            "C.CapacitorVoltageRating, C.CapacitorIsStandard, C.CapacitorESL, C.CapacitorACCurrentRating, C.CapacitorMinESR, C.CapacitorMaxESR, C.CapacitorTolerance, C.CapacitorTanP, " +
            "E.ElementPackageID as PackageID, P.Name as PackageName, P.Area as PackageArea, P.Height as PackageHeight, P.Length as PackageLength, P.Width as PackageWidth, P.MountTypeID, M.Name as MountTypeName, " +
            "P.RegionID, R.Name as RegionName, E.ElementManufacturerID as ManufacturerID, F.Name as ManufacturerName, P.Cost1K, P.Cost1M, E.ElementNotRecommendForNewDesign " +
            "from Elements E inner join CapacitorProperties C on C.GUID = E.GUID inner join ElementTypes T on T.ID = E.ElementType inner join CapacitorSubTypes S on S.ID = C.CapacitorSubTypeID " +
            "inner join Packages P on P.ID = E.ElementPackageID inner join MountTypes M on M.ID = P.MountTypeID inner join Regions R on R.ID = P.RegionID inner join Manufacturers F on F.ID = E.ElementManufacturerID " +
            "where E.ElementType = 7 ";
        
        public virtual int Fill(CapacitorDataSet.CapacitorViewDataTable dataTable) {
            return this.FillTable(dataTable, SelectCapacitors, CommandType.Text);
        }
        
        public virtual CapacitorDataSet.CapacitorViewDataTable GetData() {
            CapacitorDataSet.CapacitorViewDataTable dataTable = new CapacitorDataSet.CapacitorViewDataTable();
            this.Fill(dataTable);
            return dataTable;
        }
        
        public virtual CapacitorDataSet.CapacitorViewDataTable GetDataUserFriendlyValues() {
            return this.GetData();
        }
        
        public virtual CapacitorDataSet.CapacitorViewDataTable GetDataByID(global::System.Nullable<global::System.Guid> ElementGUID) {
            CapacitorDataSet.CapacitorViewDataTable dataTable = new CapacitorDataSet.CapacitorViewDataTable();
            this.FillTable(dataTable, SelectCapacitors + "and E.GUID = @ElementGUID", CommandType.Text, "@ElementGUID", ElementGUID);
            return dataTable;
        }
        
        public virtual CapacitorDataSet.CapacitorViewDataTable GetDataByPartNumber(string PartNumber) {
            CapacitorDataSet.CapacitorViewDataTable dataTable = new CapacitorDataSet.CapacitorViewDataTable();
            this.FillTable(dataTable, SelectCapacitors + "and E.ElementPartNumber = @PartNumber", CommandType.Text, "@PartNumber", PartNumber);
            return dataTable;
        }
        
        public virtual CapacitorDataSet.CapacitorViewDataTable GetDataBySelectCapacitorOutput(global::System.Nullable<decimal> MaxValue, global::System.Nullable<decimal> MinValue, global::System.Nullable<int> TypeID, global::System.Nullable<decimal> VoltageRating, global::System.Nullable<decimal> ACCurrentRating, global::System.Nullable<decimal> MinESR, global::System.Nullable<decimal> MaxESR, global::System.Nullable<decimal> Tolerance, global::System.Nullable<short> MaxHeight, global::System.Nullable<int> RegionID) {
            CapacitorDataSet.CapacitorViewDataTable dataTable = new CapacitorDataSet.CapacitorViewDataTable();
            this.FillTable(dataTable, SelectCapacitors + "and (@MaxValue is null or E.ElementValue <= @MaxValue) and (@MinValue is null or E.ElementValue >= @MinValue) and (@TypeID is null or E.ElementType = @TypeID) " +
                "and (@VoltageRating is null or C.CapacitorVoltageRating >= @VoltageRating) and (@ACCurrentRating is null or C.CapacitorACCurrentRating >= @ACCurrentRating) and (@MinESR is null or C.CapacitorMaxESR >= @MinESR) " +
                "and (@MaxESR is null or C.CapacitorMaxESR <= @MaxESR) and (@Tolerance is null or C.CapacitorTolerance <= @Tolerance) and (@MaxHeight is null or P.Height <= @MaxHeight) and (@RegionID is null or P.RegionID = @RegionID)", CommandType.Text,
                "@MaxValue", MaxValue, "@MinValue", MinValue, "@TypeID", TypeID, "@VoltageRating", VoltageRating, "@ACCurrentRating", ACCurrentRating, "@MinESR", MinESR, "@MaxESR", MaxESR, "@Tolerance", Tolerance, "@MaxHeight", MaxHeight, "@RegionID", RegionID);
            return dataTable;
        }
        
        public virtual CapacitorDataSet.CapacitorViewDataTable GetDataBySelectCapacitorVirtualByValueAndVoltageAndTolerance(global::System.Nullable<decimal> Value, global::System.Nullable<decimal> Voltage, global::System.Nullable<int> Tolerance) {
            CapacitorDataSet.CapacitorViewDataTable dataTable = new CapacitorDataSet.CapacitorViewDataTable();
            this.FillTable(dataTable, SelectCapacitors + "and E.ElementValue = @Value and C.CapacitorVoltageRating = @Voltage and C.CapacitorTolerance = @Tolerance", CommandType.Text, "@Value", Value, "@Voltage", Voltage, "@Tolerance", Tolerance);
            return dataTable;
        }
    }
}
