namespace EVTARIX.SwitcherPro.DataSets.Core.DesignElementDataSetTableAdapters {
    using System;
    using System.Data;
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    public class DesignElementsTableAdapter : global::EVTARIX.SwitcherPro.DataSets.Core.TableAdapterBase {
        
        private const string SelectDesignElements = "select X.ElementGuid as ElementGUID, X.ElementPosition, X.Quantity, X.ElementName, X.IsElementLocked, X.IsVisible, X.SocketTypeID, X.IsReadOnly, I.ElementPartNumber, I.ElementType, I.ElementValue from DesignElementXRef X inner join DesignElementInformation I on X.ElementGuid = I.GUID ";
        
        public virtual DesignElementDataSet.DesignElementsDataTable GetDataByPosition(global::System.Nullable<int> DesignID, global::System.Nullable<int> ElementPosition) {
            DesignElementDataSet.DesignElementsDataTable dataTable = new DesignElementDataSet.DesignElementsDataTable();
            this.FillTable(dataTable, SelectDesignElements + "where X.DesignID = @DesignID and X.ElementPosition = @ElementPosition", CommandType.Text, "@DesignID", DesignID, "@ElementPosition", ElementPosition);
            return dataTable;
        }
        
        /// <summary>
        /// The MOSFETs (element type 4) of a design, in element position order.
        /// </summary>
        public virtual DesignElementDataSet.DesignElementsDataTable GetDataByDualFets(global::System.Nullable<int> DesignID) {
            DesignElementDataSet.DesignElementsDataTable dataTable = new DesignElementDataSet.DesignElementsDataTable();
            this.FillTable(dataTable, SelectDesignElements + "where X.DesignID = @DesignID and I.ElementType = 4 order by X.ElementPosition", CommandType.Text, "@DesignID", DesignID);
            return dataTable;
        }
        
        public virtual int Insert(global::System.Nullable<int> DesignID, global::System.Nullable<global::System.Guid> ElementGUID, global::System.Nullable<int> ElementPosition, global::System.Nullable<byte> Quantity, string ElementName, global::System.Nullable<bool> IsElementLocked, global::System.Nullable<bool> IsVisible, global::System.Nullable<byte> SocketTypeID, global::System.Nullable<bool> IsReadOnly) {
            return this.ExecuteNonQuery("insert into DesignElementXRef (DesignID, ElementGuid, ElementPosition, Quantity, ElementName, IsElementLocked, IsVisible, SocketTypeID, IsReadOnly) values (@DesignID, @ElementGUID, @ElementPosition, @Quantity, @ElementName, @IsElementLocked, @IsVisible, @SocketTypeID, @IsReadOnly)", CommandType.Text, "@DesignID", DesignID, "@ElementGUID", ElementGUID, "@ElementPosition", ElementPosition, "@Quantity", Quantity, "@ElementName", ElementName, "@IsElementLocked", IsElementLocked, "@IsVisible", IsVisible, "@SocketTypeID", SocketTypeID, "@IsReadOnly", IsReadOnly);
        }
        
        /// <summary>
        /// Puts another part (and its settings) into an element position of a design.
        /// </summary>
        public virtual int UpdateDesignElementByDesignID(global::System.Nullable<int> DesignID, global::System.Nullable<global::System.Guid> ElementGUID, global::System.Nullable<int> ElementPosition, global::System.Nullable<byte> Quantity, string ElementName, global::System.Nullable<bool> IsElementLocked, global::System.Nullable<bool> IsVisible, global::System.Nullable<byte> SocketTypeID, global::System.Nullable<bool> IsReadOnly) {
            return this.ExecuteNonQuery("update DesignElementXRef set ElementGuid = @ElementGUID, Quantity = @Quantity, ElementName = @ElementName, IsElementLocked = @IsElementLocked, IsVisible = @IsVisible, SocketTypeID = @SocketTypeID, IsReadOnly = @IsReadOnly where DesignID = @DesignID and ElementPosition = @ElementPosition", CommandType.Text, "@DesignID", DesignID, "@ElementGUID", ElementGUID, "@ElementPosition", ElementPosition, "@Quantity", Quantity, "@ElementName", ElementName, "@IsElementLocked", IsElementLocked, "@IsVisible", IsVisible, "@SocketTypeID", SocketTypeID, "@IsReadOnly", IsReadOnly);
        }
        
        /// <summary>
        /// Copies a virtual part (View_Elements) into the design's part information.
        /// </summary>
        public virtual int InsertOrUpdateVirtualDeisgnElementInformation(global::System.Nullable<global::System.Guid> GUID) {
            return this.ExecuteNonQuery("InsertOrUpdateVirtualDeisgnElementInformation", CommandType.StoredProcedure, "@GUID", GUID);
        }
        
        /// <summary>
        /// Stores a copy of a part's catalogue data with the designs, replacing an older copy.
        /// </summary>
        public virtual int InsertOrUpdateDesignElementInformation(global::System.Nullable<global::System.Guid> GUID, string ElementPartNumber, string ElementSimpleDescription, global::System.Nullable<bool> ElementNotRecommendForNewDesign, global::System.Nullable<byte> ElementType, global::System.Nullable<decimal> ElementValue, global::System.Nullable<int> ElementPackageID, string ElementPackageName, global::System.Nullable<decimal> ElementPackageArea, global::System.Nullable<decimal> ElementPackageHeight, global::System.Nullable<decimal> ElementPackageLength, global::System.Nullable<decimal> ElementPackageWidth, global::System.Nullable<decimal> ElementPackageTypicalWorstCaseLoss, global::System.Nullable<byte> ElementPackagePinCount, global::System.Nullable<short> ElementPackageTemperatureAmbMin, global::System.Nullable<short> ElementPackageTemperatureAmbMax, string ElementPackageMountTypeName, global::System.Nullable<byte> ElementPackageMountTypeID, global::System.Nullable<int> ElementManufacturerID, string ElementManufacturerName, global::System.Nullable<byte> ElementPackageRegionID, string ElementPackageRegionName, global::System.Nullable<decimal> ElementPackageCost1K, global::System.Nullable<decimal> ElementPackageCost1M) {
            return this.ExecuteNonQuery("insert or replace into DesignElementInformation (GUID, ElementPartNumber, ElementSimpleDescription, ElementNotRecommendForNewDesign, ElementType, ElementValue, ElementPackageID, ElementPackageName, ElementPackageArea, ElementPackageHeight, ElementPackageLength, ElementPackageWidth, ElementPackageTypicalWorstCaseLoss, ElementPackagePinCount, ElementPackageTemperatureAmbMin, ElementPackageTemperatureAmbMax, ElementPackageMountTypeName, ElementPackageMountTypeID, ElementManufacturerID, ElementManufacturerName, ElementPackageRegionID, ElementPackageRegionName, ElementPackageCost1K, ElementPackageCost1M) values (@GUID, @ElementPartNumber, @ElementSimpleDescription, @ElementNotRecommendForNewDesign, @ElementType, @ElementValue, @ElementPackageID, @ElementPackageName, @ElementPackageArea, @ElementPackageHeight, @ElementPackageLength, @ElementPackageWidth, @ElementPackageTypicalWorstCaseLoss, @ElementPackagePinCount, @ElementPackageTemperatureAmbMin, @ElementPackageTemperatureAmbMax, @ElementPackageMountTypeName, @ElementPackageMountTypeID, @ElementManufacturerID, @ElementManufacturerName, @ElementPackageRegionID, @ElementPackageRegionName, @ElementPackageCost1K, @ElementPackageCost1M)", CommandType.Text,
                "@GUID", GUID, "@ElementPartNumber", ElementPartNumber, "@ElementSimpleDescription", ElementSimpleDescription, "@ElementNotRecommendForNewDesign", ElementNotRecommendForNewDesign, "@ElementType", ElementType, "@ElementValue", ElementValue, "@ElementPackageID", ElementPackageID, "@ElementPackageName", ElementPackageName,
                "@ElementPackageArea", ElementPackageArea, "@ElementPackageHeight", ElementPackageHeight, "@ElementPackageLength", ElementPackageLength, "@ElementPackageWidth", ElementPackageWidth, "@ElementPackageTypicalWorstCaseLoss", ElementPackageTypicalWorstCaseLoss, "@ElementPackagePinCount", ElementPackagePinCount,
                "@ElementPackageTemperatureAmbMin", ElementPackageTemperatureAmbMin, "@ElementPackageTemperatureAmbMax", ElementPackageTemperatureAmbMax, "@ElementPackageMountTypeName", ElementPackageMountTypeName, "@ElementPackageMountTypeID", ElementPackageMountTypeID, "@ElementManufacturerID", ElementManufacturerID, "@ElementManufacturerName", ElementManufacturerName,
                "@ElementPackageRegionID", ElementPackageRegionID, "@ElementPackageRegionName", ElementPackageRegionName, "@ElementPackageCost1K", ElementPackageCost1K, "@ElementPackageCost1M", ElementPackageCost1M);
        }
    }
}
