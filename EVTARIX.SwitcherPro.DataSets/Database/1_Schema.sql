-- Design database (SwitcherProDB.vdb3): the tables and views the data set adapters read and write.
-- Column types use SQL Server names so values come back as the .NET types the typed tables hold.

create table StoredProcedures (Name nvarchar(128) primary key, Body ntext);

create table Users (ID uniqueidentifier primary key, FirstName nvarchar(50), LastName nvarchar(50), Email nvarchar(100), SubscribedToAllTopics bit not null default 0);
create table TopicSubscriptions (TopicID int not null, UserID uniqueidentifier not null);

create table Folders (ID int primary key not null, Name nvarchar(100) not null, ParentID int, FolderTypeID tinyint not null, IsGlobal bit not null default 0, UserId uniqueidentifier);

create table Schematics (ID int primary key not null, BasePartReference nvarchar(50) not null, DiagramFileName nvarchar(255), LayoutFileName nvarchar(255), LayoutDescription nvarchar(4000));

create table Designs (ID int primary key not null, Name nvarchar(100) not null, UserID uniqueidentifier, FolderID int not null, SchematicID int, DesignTypeID tinyint, CreatedDate datetime, UserComment nvarchar(4000), MarkedForDeletion bit);

create table DesignInputs (DesignID int not null, ChannelNo int, NumberOfOutputs tinyint, Vout float, VinMin float, VinMax float, TransientStepVoltageMax tinyint, WorstCaseTransientStep tinyint, IoutMax float, IoutMin float, IoutCurrentLimit float, VoRipple float, VinRipple float, GainMarginMin tinyint, PhaseMarginMin tinyint, DesignPriority tinyint, OutputCapacitorType tinyint, UseSheildedInductorOnly bit, SynchronousSwitchingOnly bit, SurfaceMountOnly bit, InternalSoftStart bit, SoftStartTime decimal(18,9), InternalUVLO bit, DCMThreshold float, HeightMax tinyint, FrequencySwitching int, ControllerApplicationTypeID tinyint, NumberOfPhases tinyint not null default 1);

create table DesignElementXRef (DesignID int not null, ElementGuid uniqueidentifier not null, ElementPosition int not null, Quantity tinyint, ElementName nvarchar(50), IsElementLocked bit, IsVisible bit, SocketTypeID tinyint, IsReadOnly bit);

create table DesignElementInformation (GUID uniqueidentifier primary key, ElementPartNumber nvarchar(50), ElementSimpleDescription nvarchar(100), ElementNotRecommendForNewDesign bit, ElementType tinyint, ElementValue decimal(28,15), ElementPackageID int, ElementPackageName nvarchar(50), ElementPackageArea decimal(18,4), ElementPackageHeight decimal(18,4), ElementPackageLength decimal(18,4), ElementPackageWidth decimal(18,4), ElementPackageTypicalWorstCaseLoss decimal(18,4), ElementPackagePinCount tinyint, ElementPackageTemperatureAmbMin smallint, ElementPackageTemperatureAmbMax smallint, ElementPackageMountTypeName nvarchar(50), ElementPackageMountTypeID tinyint, ElementManufacturerID int, ElementManufacturerName nvarchar(50), ElementPackageRegionID tinyint, ElementPackageRegionName nvarchar(50), ElementPackageCost1K decimal(18,4), ElementPackageCost1M decimal(18,4));

create table DesignMessages (DesignID int not null, Message nvarchar(1000), MessageTypeID int);

-- The virtual (standard value) parts that designs create: elements of types 6 (resistor) and 7 (capacitor).
create table ElementTypes (ID tinyint primary key, Name nvarchar(50));
create table Manufacturers (ID int primary key, Name nvarchar(50));
create table MountTypes (ID tinyint primary key, Name nvarchar(50));
create table Regions (ID tinyint primary key, Name nvarchar(50));
create table CapacitorSubTypes (ID tinyint primary key, SubTypeName nvarchar(50));
create table Packages (ID int primary key not null, Name nvarchar(50), MountTypeID tinyint, RegionID tinyint, Area decimal(18,4), Height decimal(18,4), Length decimal(18,4), Width decimal(18,4), TypicalWorstCaseLoss decimal(18,4), PinCount tinyint, Cost1K decimal(18,4), Cost1M decimal(18,4), TemperatureAmbMin smallint, TemperatureAmbMax smallint);
create table VirtualPackageLookUp (PackageID int not null, MaximumVolts decimal(18,4), MaximumCapacitance decimal(28,15), MaximumWatts decimal(18,4));
create table Elements (GUID uniqueidentifier primary key, ElementManufacturerID int, ElementPartNumber nvarchar(50), ElementSimpleDescription nvarchar(100), ElementNotRecommendForNewDesign bit not null default 0, ElementType tinyint, ElementValue decimal(28,15), ElementPackageID int);
create table CapacitorProperties (GUID uniqueidentifier primary key, CapacitorSubTypeID tinyint, CapacitorIsStandard bit, CapacitorTolerance tinyint, CapacitorVoltageRating decimal(18,4), CapacitorESL decimal(28,15), CapacitorACCurrentRating decimal(18,4), CapacitorMinESR decimal(18,6), CapacitorMaxESR decimal(18,6), CapacitorTanP decimal(18,6));
create table ResistorProperties (GUID uniqueidentifier primary key, Tolerance decimal(18,4));

create view View_Elements as
select E.GUID, E.ElementManufacturerID, E.ElementValue, E.ElementPartNumber, E.ElementSimpleDescription, E.ElementNotRecommendForNewDesign, E.ElementType, T.Name as TypeName, E.ElementPackageID,
       P.Name as PackageName, P.Area as PackageArea, P.Height as PackageHeight, P.Length as PackageLength, P.Width as PackageWidth, P.PinCount, P.TypicalWorstCaseLoss, P.Cost1K, P.Cost1M,
       P.MountTypeID, M.Name as MountTypeName, P.RegionID, R.Name as RegionName, F.Name as ManufacturerName, P.TemperatureAmbMin, P.TemperatureAmbMax
from Elements E inner join ElementTypes T on T.ID = E.ElementType inner join Packages P on P.ID = E.ElementPackageID
     inner join MountTypes M on M.ID = P.MountTypeID inner join Regions R on R.ID = P.RegionID inner join Manufacturers F on F.ID = E.ElementManufacturerID;

-- What DesignMigrator reads and changes when it upgrades a design database: the version of the
-- database (the highest ID; the migration scripts add a row each) and the message log, whose
-- SystemMessage default it sets to 1 while the scripts run and back to 0 after.
create table DatabaseVersion (ID int primary key not null);
create table MessageLog (ID int primary key not null, Message nvarchar(1000), SystemMessage bit not null default 0);
