-- Seed rows of the design database shipped as SwitcherProDBvFull.vdb3.

-- The desktop user (DesktopProfile.GetUser) and its top folder; the global folder of the EVM designs.
-- FolderTypeID: 0 = the user's My Designs root, 3 = EVM designs.
insert into Users (ID, FirstName, LastName, Email, SubscribedToAllTopics) values ('3e6c9e6c-7fa7-4ed9-9418-bf333f95a634', 'Desktop', 'User', null, 0);
insert into Folders (ID, Name, ParentID, FolderTypeID, IsGlobal, UserId) values (1, 'EVM Designs', null, 3, 1, null);
insert into Folders (ID, Name, ParentID, FolderTypeID, IsGlobal, UserId) values (2, 'My Designs', null, 0, 0, '3e6c9e6c-7fa7-4ed9-9418-bf333f95a634');

-- One schematic per seeded controller (base part reference); the files are relative to the program folder.
insert into Schematics (ID, BasePartReference, DiagramFileName, LayoutFileName, LayoutDescription) values
 (1, 'TPS40040', 'WebControls/SchematicControls/Xaml/TPS40040.xaml', 'WebControls/LayoutControl/TPS40040.png', 'Buck controller with external FETs'),
 (2, 'TPS54620', 'WebControls/SchematicControls/Xaml/TPS54620.xaml', 'WebControls/LayoutControl/TPS54620.png', 'Buck converter with integrated FETs'),
 (3, 'TPS61175', 'WebControls/SchematicControls/Xaml/TPS61175.xaml', 'WebControls/LayoutControl/TPS61175.png', 'Boost converter');

-- One EVM design per seeded controller: its inputs and its controller (element position 0).
insert into Designs (ID, Name, UserID, FolderID, SchematicID, DesignTypeID, CreatedDate, UserComment, MarkedForDeletion) values
 (1, 'TPS40040 EVM', '3e6c9e6c-7fa7-4ed9-9418-bf333f95a634', 1, 1, 2, '2010-01-01 00:00:00', null, null),
 (2, 'TPS54620 EVM', '3e6c9e6c-7fa7-4ed9-9418-bf333f95a634', 1, 2, 2, '2010-01-01 00:00:00', null, null),
 (3, 'TPS61175 EVM', '3e6c9e6c-7fa7-4ed9-9418-bf333f95a634', 1, 3, 2, '2010-01-01 00:00:00', null, null);
insert into DesignInputs (DesignID, ChannelNo, NumberOfOutputs, Vout, VinMin, VinMax, IoutMax, IoutMin, VoRipple, DesignPriority, OutputCapacitorType, NumberOfPhases) values
 (1, 0, 1, 1.5, 5.5, 15, 10, 0.1, 3, 0, 9, 1),
 (2, 0, 1, 3.3, 8, 17, 6, 0.1, 10, 0, 9, 1),
 (3, 0, 1, 15, 3, 6, 0.5, 0.001, 2.5, 0, 9, 1);
insert into DesignElementXRef (DesignID, ElementGuid, ElementPosition, Quantity, ElementName, IsElementLocked, IsVisible, SocketTypeID, IsReadOnly) values
 (1, 'c0000000-0000-4000-8000-000000040040', 0, 1, 'U1', 1, 1, 0, 1),
 (2, 'c0000000-0000-4000-8000-000000054620', 0, 1, 'U1', 1, 1, 0, 1),
 (3, 'c0000000-0000-4000-8000-000000061175', 0, 1, 'U1', 1, 1, 0, 1);
insert into DesignElementInformation (GUID, ElementPartNumber, ElementSimpleDescription, ElementNotRecommendForNewDesign, ElementType, ElementPackageName, ElementPackageMountTypeName, ElementPackageMountTypeID, ElementManufacturerID, ElementManufacturerName, ElementPackageRegionID, ElementPackageRegionName) values
 ('c0000000-0000-4000-8000-000000040040', 'TPS40040', 'Buck controller', 0, 1, 'MSOP-10', 'Surface Mount', 1, 38, 'Standard', 1, 'USA'),
 ('c0000000-0000-4000-8000-000000054620', 'TPS54620', 'Buck converter', 0, 1, 'QFN-14', 'Surface Mount', 1, 38, 'Standard', 1, 'USA'),
 ('c0000000-0000-4000-8000-000000061175', 'TPS61175', 'Boost converter', 0, 1, 'HTSSOP-14', 'Surface Mount', 1, 38, 'Standard', 1, 'USA');

-- What the virtual (standard value) resistors and capacitors are made of.
insert into ElementTypes (ID, Name) values (1, 'Controller'), (2, 'Inductor'), (3, 'EmptyResistor'), (4, 'MosFET'), (5, 'Diode'), (6, 'VirtualResistor'), (7, 'VirtualCapacitor'),
 (8, 'Aluminum'), (9, 'Ceramic'), (10, 'Polymer Aluminum'), (11, 'InternalMosFET'), (12, 'EmptyCapacitor'), (13, 'OptionalLine'), (14, 'EmptyMosFET'), (15, 'EmptyDiode'), (16, 'Electrolytic'), (17, 'CustomLabel'), (18, 'OpenResistor');
insert into Manufacturers (ID, Name) values (38, 'Standard');
insert into MountTypes (ID, Name) values (1, 'Surface Mount'), (2, 'Through Hole');
insert into Regions (ID, Name) values (1, 'USA');
insert into CapacitorSubTypes (ID, SubTypeName) values (6, 'N/A');
insert into Packages (ID, Name, MountTypeID, RegionID, Area, Height, Length, Width, TypicalWorstCaseLoss, PinCount, Cost1K, Cost1M, TemperatureAmbMin, TemperatureAmbMax) values
 (1, '0402', 1, 1, 0.5, 0.5, 1.0, 0.5, null, 2, 0.002, 0.001, -55, 125),
 (2, '0603', 1, 1, 1.28, 0.8, 1.6, 0.8, null, 2, 0.003, 0.0015, -55, 125),
 (3, '0805', 1, 1, 2.5, 1.25, 2.0, 1.25, null, 2, 0.004, 0.002, -55, 125),
 (4, '1206', 1, 1, 5.12, 1.6, 3.2, 1.6, null, 2, 0.006, 0.003, -55, 125);
insert into VirtualPackageLookUp (PackageID, MaximumVolts, MaximumCapacitance, MaximumWatts) values
 (1, 16, 0.000001, 0.0625), (2, 50, 0.0000047, 0.1), (3, 50, 0.000022, 0.125), (4, 100, 0.0001, 0.25);

-- The version of this database (DesignMigrator runs the migration scripts from the highest ID on).
insert into DatabaseVersion (ID) values (193);
