-- Conversion step 22/23: the procedures that read elements look them up by GUID.
delete from StoredProcedures where Name in ('InsertOrUpdateVirtualDeisgnElementInformation', 'SelectElement', 'SelectElementByPartNumber')
GO
insert into StoredProcedures (Name, Body) values ('InsertOrUpdateVirtualDeisgnElementInformation',
'insert or replace into DesignElementInformation (GUID, ElementPartNumber, ElementSimpleDescription, ElementNotRecommendForNewDesign, ElementType, ElementValue, ElementPackageID, ElementPackageName, ElementPackageArea, ElementPackageHeight, ElementPackageLength, ElementPackageWidth, ElementPackageTypicalWorstCaseLoss, ElementPackagePinCount, ElementPackageTemperatureAmbMin, ElementPackageTemperatureAmbMax, ElementPackageMountTypeName, ElementPackageMountTypeID, ElementManufacturerID, ElementManufacturerName, ElementPackageRegionID, ElementPackageRegionName, ElementPackageCost1K, ElementPackageCost1M)
 select GUID, ElementPartNumber, ElementSimpleDescription, ElementNotRecommendForNewDesign, ElementType, ElementValue, ElementPackageID, PackageName, PackageArea, PackageHeight, PackageLength, PackageWidth, TypicalWorstCaseLoss, PinCount, TemperatureAmbMin, TemperatureAmbMax, MountTypeName, MountTypeID, ElementManufacturerID, ManufacturerName, RegionID, RegionName, Cost1K, Cost1M from View_Elements where GUID = @GUID;')
GO
insert into StoredProcedures (Name, Body) values ('SelectElement', 'select * from View_Elements where GUID = @GUID;')
GO
insert into StoredProcedures (Name, Body) values ('SelectElementByPartNumber', 'select * from View_Elements where ElementPartNumber = @PartNumber;')
