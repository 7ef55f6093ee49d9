-- Conversion step 1/23: GUID columns beside the integer element IDs of the design database, and the
-- table that keeps a copy of the catalogue data of each element a design uses.
alter table Elements add GUID uniqueidentifier
GO
alter table ResistorProperties add GUID uniqueidentifier
GO
alter table CapacitorProperties add GUID uniqueidentifier
GO
alter table DesignElementXRef add ElementGUID uniqueidentifier
GO
create table DesignElementInformation (GUID uniqueidentifier primary key, ElementPartNumber nvarchar(50), ElementSimpleDescription nvarchar(100), ElementNotRecommendForNewDesign bit, ElementType tinyint, ElementValue decimal(28,15), ElementPackageID int, ElementPackageName nvarchar(50), ElementPackageArea decimal(18,4), ElementPackageHeight decimal(18,4), ElementPackageLength decimal(18,4), ElementPackageWidth decimal(18,4), ElementPackageTypicalWorstCaseLoss decimal(18,4), ElementPackagePinCount tinyint, ElementPackageTemperatureAmbMin smallint, ElementPackageTemperatureAmbMax smallint, ElementPackageMountTypeName nvarchar(50), ElementPackageMountTypeID tinyint, ElementManufacturerID int, ElementManufacturerName nvarchar(50), ElementPackageRegionID tinyint, ElementPackageRegionName nvarchar(50), ElementPackageCost1K decimal(18,4), ElementPackageCost1M decimal(18,4))
