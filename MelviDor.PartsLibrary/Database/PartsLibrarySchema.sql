-- Parts library file (.plib), schema version 1.1. Column types use SQL Server type names so that
-- the provider hands back Byte/Int16/Int32/Boolean/Decimal/Guid/String values.
-- IDs of Manufacturers and Packages are numbered by the triggers below (max + 1).
create table SchemaVersion (Major int not null, Minor int not null);
insert into SchemaVersion (Major, Minor) values (1, 1);

create table ElementTypes (ID tinyint primary key, Name nvarchar(50) not null);
create table DiodeTypes (ID tinyint primary key, TypeName nvarchar(50) not null);
create table CapacitorSubTypes (ID tinyint primary key, SubTypeName nvarchar(50) not null);
create table MountTypes (ID tinyint primary key, Name nvarchar(50) not null);
create table Regions (ID tinyint primary key, Name nvarchar(50) not null);

create table Manufacturers (ID int primary key, Name nvarchar(100) not null, Email nvarchar(100), WebPage nvarchar(250), Phone nvarchar(50));
create trigger ManufacturersID after insert on Manufacturers when new.ID is null
begin update Manufacturers set ID = (select ifnull(max(ID), 0) + 1 from Manufacturers) where rowid = new.rowid; end;

create table Packages (ID int primary key, Name nvarchar(50) not null, MountTypeID tinyint not null, RegionID tinyint not null,
  Area decimal(18,4), Height decimal(18,4), Length decimal(18,4), Width decimal(18,4), TypicalWorstCaseLoss decimal(18,4),
  PinCount tinyint, Cost1K decimal(18,4), Cost1M decimal(18,4), TemperatureAmbMin smallint, TemperatureAmbMax smallint);
create trigger PackagesID after insert on Packages when new.ID is null
begin update Packages set ID = (select ifnull(max(ID), 0) + 1 from Packages) where rowid = new.rowid; end;

-- Package and manufacturer data are copied onto each element row.
create table Elements (GUID uniqueidentifier primary key, ElementManufacturerID int not null, ElementManufacturerName nvarchar(100) not null,
  ElementPartNumber nvarchar(50) not null, ElementSimpleDescription nvarchar(100), ElementNotRecommendForNewDesign bit not null,
  ElementType tinyint not null, ElementValue decimal(28,14), ElementPackageID int not null, NewElementGUID uniqueidentifier,
  ElementPackageName nvarchar(50) not null, ElementPackageRegionID tinyint not null, ElementPackageRegionName nvarchar(50) not null,
  ElementPackageArea decimal(18,4), ElementPackageHeight decimal(18,4), ElementPackageLength decimal(18,4), ElementPackageWidth decimal(18,4),
  ElementPackageTypicalWorstCaseLoss decimal(18,4), ElementPackagePinCount tinyint, ElementPackageTemperatureAmbMin smallint,
  ElementPackageTemperatureAmbMax smallint, ElementPackageCost1K decimal(18,4), ElementPackageCost1M decimal(18,4),
  ElementPackageMountTypeID tinyint not null, ElementPackageMountTypeName nvarchar(50) not null);

create table CapacitorProperties (GUID uniqueidentifier primary key, CapacitorSubTypeID tinyint not null, CapacitorIsStandard bit not null,
  CapacitorVoltageRating decimal(16,8) not null, CapacitorESL decimal(28,14), CapacitorACCurrentRating decimal(16,8) not null,
  CapacitorMinESR decimal(16,8), CapacitorMaxESR decimal(16,8) not null, CapacitorTolerance tinyint not null, CapacitorTanP decimal(16,8));
create table InductorProperties (GUID uniqueidentifier primary key, InductorDCR decimal(16,8) not null,
  InductorSATCurrentRating decimal(16,8), InductorRMSCurrentRating decimal(16,8) not null);
create table DiodeProperties (GUID uniqueidentifier primary key, DiodeTypeID tinyint not null, DiodeNumChannels tinyint not null,
  DiodeVoltageForward0 decimal(16,8) not null, DiodeVoltageForward decimal(16,8) not null, DiodeCurrentForward decimal(16,8) not null,
  DiodeLeakageCurrent decimal(28,14) not null, DiodeBreakdownVoltage decimal(16,8) not null, DiodeTimeSwitching decimal(28,14),
  DiodeReverseRecoveryCharge decimal(28,14), DiodeRJunctionAmbient decimal(16,8), DiodeRJunctionCase decimal(16,8),
  DiodePowerDissipationMax decimal(16,8), DiodeJunctionCapacitance decimal(28,14));
create table MosfetsProperties (GUID uniqueidentifier primary key, MosFETIsNType bit not null, MosFETNumChannels tinyint not null,
  MosFETBreakDownVoltage int not null, MosFETForwardCurrentRating decimal(16,8) not null, MosFETRDSon2_5 decimal(16,8) not null,
  MosFETRDson4_5 decimal(16,8) not null, MosFETRDson10 decimal(16,8) not null, MosFETRJunctionAmbient decimal(16,8) not null,
  MosFETRJunctionCase decimal(16,8) not null, MosFETPowerDissipationMax decimal(16,8) not null, MosFETGateCharge decimal(28,14) not null,
  MosFETGateDrainCharge decimal(28,14) not null, MosFETGateSourceCharge decimal(28,14) not null, MosFETSwitchCharge decimal(28,14) not null,
  MosFETThresholdVoltage decimal(16,8) not null, MosFETGateResistance decimal(16,8) not null, MosFETCapacitanceOutput decimal(28,14) not null,
  MosFETReverseRecoveryCharge decimal(28,14) not null, MosFETForwardTransconductance decimal(16,8) not null, MosFETFallTime int not null,
  MosFETDeadTime int not null, MosFET125to25Ratio decimal(16,8) not null);
-- Internal switches of converters with integrated FETs (Position 0 = high side, 1 = low side; ChannelNo counts from 0).
create table InternalMosFETs (ControllerGUID uniqueidentifier not null, MosFETGUID uniqueidentifier not null, Position tinyint not null, ChannelNo int not null);

create table ControllerProperties (GUID uniqueidentifier primary key, NumberOfOutputs tinyint not null,
  VoutMax decimal(18,4) not null, VoutMin decimal(18,4) not null, IoutMax decimal(18,4) not null, IoutMin decimal(18,4) not null,
  VinMin decimal(18,4) not null, VinMax decimal(18,4) not null, Vref decimal(18,6) not null,
  DefaultSwitchingFreq int not null, MinSwitchingFreq int not null, MaxSwitchingFreq int not null, ControllerApplicationTypeName nvarchar(50) not null,
  SupportExternalSoftStart bit not null, SupportInternalSoftStart bit not null, InternalSoftStartTimeMin int not null, InternalSoftStartTimeMax int not null,
  ExternalSoftStartTimeMax int not null, ExternalSoftStartTimeMin int not null, SupportSynchronous bit not null, SupportNonSynchronous bit not null,
  SupportInternalUVLO bit not null, SupportExternalUVLO bit not null, MinGainMargin decimal(18,4) not null, MaxGainMargin decimal(18,4) not null,
  MinPhaseMargin decimal(18,4) not null, MaxPhaseMargin decimal(18,4) not null, MinCrossOverFreq decimal(18,4) not null, MaxCrossOverFreq decimal(18,4) not null,
  MaxOutRippleVoltage decimal(18,6) not null, MinOutRippleVoltage decimal(18,6) not null, MaxInRippleVoltage decimal(18,6) not null, MinInRippleVoltage decimal(18,6) not null,
  PackageArea smallint, PackageHeight smallint, ControllerFamilyTypeName nvarchar(250) not null, ControllerControlMethodTypeName nvarchar(50) not null,
  VrefTolerance decimal(18,6) not null, FamilyTypeID int not null, CurrentDirection bit not null, ControlMethodTypeID tinyint not null, FreqTol decimal(18,4) not null,
  InternalHighSideMosFET bit, InternalLowSideMosFET bit, TopologyID tinyint, Name nvarchar(25) not null,
  MinimumOutputCapacitance decimal(28,14), MaximumOutputCapacitance decimal(28,14), MinimumInputCapacitance decimal(28,14), MaximumInputCapacitance decimal(28,14),
  MinimumInductance decimal(28,14), MaximumInductance decimal(28,14), MaximumLCFrequency int, MinimumLCFrequency int, MaximumDutyCycle tinyint, MinimumDutyCycle tinyint,
  SoftStartChargeCurrentMin decimal(28,14), SoftStartChargeCurrentMax decimal(28,14), SoftStartChargeCurrentNominal decimal(28,14), ErrorAmplifierTypeID tinyint,
  InternalBoostRegulator bit, InternalBoostRegulatorVoltage decimal(18,4), InternalBoostDropOutVoltage decimal(18,4), OscillatorVoltageRampMin decimal(18,4),
  OscillatorVoltageRampMax decimal(18,4), OscillatorPulseWidthDelay int, BiasVoltage decimal(18,4), ErrorAmpGainBandwidthFrequency int, ErrorAmpOpenLoopGain tinyint,
  BiasCurrent decimal(28,14), AmplifierTypeName nvarchar(50) not null, LineRegulation decimal(18,6) not null, LoadRegulation decimal(18,6) not null,
  MinimumControllableOnTime int, ExternalUVLOMaxStop decimal(18,4), ExternalUVLONomStop decimal(18,4), ExternalUVLOMinStop decimal(18,4),
  ExternalUVLOMaxStart decimal(18,4), ExternalUVLONomStart decimal(18,4), ExternalUVLOMinStart decimal(18,4), InternalUVLOMaxStop decimal(18,4),
  InternalUVLONomStop decimal(18,4), InternalUVLOMinStop decimal(18,4), InternalUVLOMaxStart decimal(18,4), InternalUVLONomStart decimal(18,4),
  InternalUVLOMinStart decimal(18,4), CurrentLimitThresholdMin decimal(18,6), CurrentLimitThresholdNom decimal(18,6), CurrentLimitThresholdMax decimal(18,6),
  NumberOfPhases tinyint not null default 1);

-- Measured evaluation-board data read through MeasuredDbProvider.
create table BoardSpecifications (BoardSpecID uniqueidentifier primary key, ControllerGUID uniqueidentifier not null, VinMax float not null,
  VoutMax float not null, IoutMax float not null, HasEfficiencyData bit not null, HasLoopData bit not null, IsDefaultDisplay bit not null,
  BoardName nvarchar(100), SwitchingFrequency int);
create table SpinCoreRef (SpinControllerGUID uniqueidentifier not null, CoreControllerGUID uniqueidentifier not null);
create table MeasuredEfficiency (BoardSpecID uniqueidentifier not null, Iout float not null, Efficiency float not null);
create table MeasuredLoop (BoardSpecID uniqueidentifier not null, Frequency float not null, Gain float not null, Phase float not null);

-- Deleting an element removes its property rows with it.
create trigger ElementsDelete after delete on Elements
begin
  delete from CapacitorProperties where GUID = old.GUID;
  delete from InductorProperties where GUID = old.GUID;
  delete from DiodeProperties where GUID = old.GUID;
  delete from MosfetsProperties where GUID = old.GUID;
  delete from ControllerProperties where GUID = old.GUID;
end;

insert into ElementTypes (ID, Name) values (1, 'Controller'), (2, 'Inductor'), (3, 'Empty Resistor'), (4, 'MOSFET'), (5, 'Diode'),
  (8, 'Aluminum Capacitor'), (9, 'Ceramic Capacitor'), (10, 'Polymer Aluminum Capacitor'), (11, 'Internal MOSFET'),
  (12, 'Empty Capacitor'), (13, 'Optional Line'), (16, 'Electrolytic Capacitor'), (18, 'Open Resistor');
insert into DiodeTypes (ID, TypeName) values (1, 'Fast'), (2, 'Ultrafast'), (3, 'Schottky'), (4, 'Rectifier'), (5, 'Zener');
insert into CapacitorSubTypes (ID, SubTypeName) values (1, 'Electrolytic'), (2, 'Organic'), (3, 'Polymer Aluminum'), (4, 'Polymer Tantalum'),
  (5, 'Tantalum'), (6, 'N/A'), (7, 'Ceramic'), (9, 'Aluminum'), (10, 'Class1 Dielectric'), (11, 'Class2 Dielectric');
-- Mount type and region IDs are the codes the library manager stores (regions in the order USA, CHINA, JAPAN, OTHER).
insert into MountTypes (ID, Name) values (0, 'Surface Mount'), (1, 'Through Hole');
insert into Regions (ID, Name) values (0, 'USA'), (1, 'CHINA'), (2, 'JAPAN'), (3, 'OTHER');
