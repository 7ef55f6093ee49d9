-- Conversion step 19/23: the catalogue parts now come from the system parts library, so the design
-- database keeps only its virtual resistors and capacitors, keyed by GUID (the tables are rebuilt in
-- their new form: SQLite cannot drop a key or change a column in place).
drop view if exists View_Elements
GO
drop table InductorProperties
GO
drop table DiodeProperties
GO
drop table MosfetsProperties
GO
drop table ControllerProperties
GO
drop table DiodeTypes
GO
create table ElementsByGUID (GUID uniqueidentifier primary key, ElementManufacturerID int, ElementPartNumber nvarchar(50), ElementSimpleDescription nvarchar(100), ElementNotRecommendForNewDesign bit not null default 0, ElementType tinyint, ElementValue decimal(28,15), ElementPackageID int)
GO
insert into ElementsByGUID (GUID, ElementManufacturerID, ElementPartNumber, ElementSimpleDescription, ElementNotRecommendForNewDesign, ElementType, ElementValue, ElementPackageID)
select GUID, ElementManufacturerID, ElementPartNumber, ElementSimpleDescription, ifnull(ElementNotRecommendForNewDesign, 0), ElementType, ElementValue, ElementPackageID from Elements where GUID is not null
GO
drop table Elements
GO
alter table ElementsByGUID rename to Elements
GO
create table CapacitorPropertiesByGUID (GUID uniqueidentifier primary key, CapacitorSubTypeID tinyint, CapacitorIsStandard bit, CapacitorTolerance tinyint, CapacitorVoltageRating decimal(18,4), CapacitorESL decimal(28,15), CapacitorACCurrentRating decimal(18,4), CapacitorMinESR decimal(18,6), CapacitorMaxESR decimal(18,6), CapacitorTanP decimal(18,6))
GO
insert into CapacitorPropertiesByGUID (GUID, CapacitorSubTypeID, CapacitorIsStandard, CapacitorTolerance, CapacitorVoltageRating, CapacitorESL, CapacitorACCurrentRating, CapacitorMinESR, CapacitorMaxESR, CapacitorTanP)
select GUID, CapacitorSubTypeID, CapacitorIsStandard, CapacitorTolerance, CapacitorVoltageRating, CapacitorESL, CapacitorACCurrentRating, CapacitorMinESR, CapacitorMaxESR, CapacitorTanP from CapacitorProperties where GUID is not null
GO
drop table CapacitorProperties
GO
alter table CapacitorPropertiesByGUID rename to CapacitorProperties
GO
create table ResistorPropertiesByGUID (GUID uniqueidentifier primary key, Tolerance decimal(18,4))
GO
insert into ResistorPropertiesByGUID (GUID, Tolerance) select GUID, Tolerance from ResistorProperties
GO
drop table ResistorProperties
GO
alter table ResistorPropertiesByGUID rename to ResistorProperties
