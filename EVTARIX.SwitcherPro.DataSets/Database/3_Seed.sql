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

-- What the virtual (standard value) resistors and capacitors are made of.
insert into ElementTypes (ID, Name) values (1, 'Controller'), (2, 'Inductor'), (3, 'EmptyResistor'), (4, 'MosFET'), (5, 'Diode'), (6, 'VirtualResistor'), (7, 'VirtualCapacitor'),
 (8, 'Aluminum'), (9, 'Ceramic'), (10, 'Polymer Aluminum'), (11, 'InternalMosFET'), (12, 'EmptyCapacitor'), (13, 'OptionalLine'), (14, 'EmptyMosFET'), (15, 'EmptyDiode'), (16, 'Electrolytic'), (17, 'CustomLabel'), (18, 'OpenResistor');
insert into Manufacturers (ID, Name) values (38, 'Standard');
-- Mount type and region codes as in the parts library (MountTypes enumeration; regions USA, CHINA, JAPAN, OTHER).
insert into MountTypes (ID, Name) values (0, 'Surface Mount'), (1, 'Through Hole');
insert into Regions (ID, Name) values (0, 'USA'), (1, 'CHINA'), (2, 'JAPAN'), (3, 'OTHER');
insert into CapacitorSubTypes (ID, SubTypeName) values (6, 'N/A');
insert into Packages (ID, Name, MountTypeID, RegionID, Area, Height, Length, Width, TypicalWorstCaseLoss, PinCount, Cost1K, Cost1M, TemperatureAmbMin, TemperatureAmbMax) values
 (1, '0402', 0, 0, 0.5, 0.5, 1.0, 0.5, null, 2, 0.002, 0.001, -55, 125),
 (2, '0603', 0, 0, 1.28, 0.8, 1.6, 0.8, null, 2, 0.003, 0.0015, -55, 125),
 (3, '0805', 0, 0, 2.5, 1.25, 2.0, 1.25, null, 2, 0.004, 0.002, -55, 125),
 (4, '1206', 0, 0, 5.12, 1.6, 3.2, 1.6, null, 2, 0.006, 0.003, -55, 125);
insert into VirtualPackageLookUp (PackageID, MaximumVolts, MaximumCapacitance, MaximumWatts) values
 (1, 16, 0.000001, 0.0625), (2, 50, 0.0000047, 0.1), (3, 50, 0.000022, 0.125), (4, 100, 0.0001, 0.25);

-- One EVM design per seeded controller, as the design engine made and stored it (DesignEngine.CreateNewDesign
-- with these inputs; the engine saves into the user's folder, so FolderID is set to the EVM folder).
insert into Designs (ID, Name, UserID, FolderID, SchematicID, DesignTypeID, CreatedDate) values
 (1, 'TPS40040 EVM', '3e6c9e6c-7fa7-4ed9-9418-bf333f95a634', 1, 1, 2, '2026-12-14 21:36:13'),
 (2, 'TPS54620 EVM', '3e6c9e6c-7fa7-4ed9-9418-bf333f95a634', 1, 2, 2, '2026-12-14 21:36:13'),
 (3, 'TPS61175 EVM', '3e6c9e6c-7fa7-4ed9-9418-bf333f95a634', 1, 3, 2, '2026-12-14 21:36:13');
insert into DesignInputs (DesignID, ChannelNo, NumberOfOutputs, Vout, VinMin, VinMax, IoutMax, IoutMin, DesignPriority, OutputCapacitorType, UseSheildedInductorOnly, SynchronousSwitchingOnly, SurfaceMountOnly, InternalSoftStart, InternalUVLO, ControllerApplicationTypeID, NumberOfPhases) values
 (1, 0, 1, 1.5, 4.5, 5.5, 3, 0.1, 0, 9, 0, 0, 1, 0, 0, 9, 1),
 (2, 0, 1, 3.3, 8, 17, 3, 0.1, 0, 9, 0, 0, 1, 0, 0, 9, 1),
 (3, 0, 1, 15, 3.3, 6, 0.5, 0.001, 0, 9, 0, 0, 1, 0, 0, 9, 1);
insert into DesignElementXRef (DesignID, ElementGuid, ElementPosition, Quantity, ElementName, IsElementLocked, IsVisible, SocketTypeID, IsReadOnly) values
 (1, 'c0000000-0000-4000-8000-000000040040', 0, 1, 'U1', 0, 1, 1, 1),
 (1, 'f0000000-0000-4000-8000-000000000002', 1, 1, 'C1', 0, 1, 1, 0),
 (1, 'a0000000-0000-4000-8000-000000000011', 2, 1, 'C2', 0, 1, 1, 0),
 (1, '65703581-6459-4f0d-926c-543d847a2072', 3, 1, 'R7', 0, 1, 6, 0),
 (1, 'a16d368d-e49a-499a-926d-4473d06bc235', 4, 1, 'R3', 0, 1, 4, 0),
 (1, 'cfbbd4eb-8d9d-4782-b758-17f0b5599aeb', 5, 1, 'C4', 0, 1, 4, 0),
 (1, '174b3548-9464-4572-bbb7-bdfc0f0568f5', 6, 1, 'C3', 0, 1, 4, 0),
 (1, '9073ecdc-ac2a-4f02-a981-12bce54eeec7', 7, 1, 'R6', 0, 1, 4, 0),
 (1, '89c47905-341f-4f37-967c-851e1e4f1ef0', 8, 1, 'C5', 0, 1, 4, 0),
 (1, '754b4450-b372-4c8e-811d-4e937570d5f6', 9, 1, 'R8', 0, 1, 4, 0),
 (1, 'd7af60da-b2d8-4603-8fc5-efda66ae2cba', 10, 1, 'R5', 0, 1, 5, 0),
 (1, '7d00b6d5-ec36-4460-9b65-718cbfa7a3c1', 11, 1, 'C6', 0, 1, 6, 0),
 (1, 'e5bf0f98-37df-4af0-88f7-850105ee7f31', 12, 1, 'C7', 0, 1, 6, 0),
 (1, 'd0000000-0000-4000-8000-000000000005', 13, 1, 'Q2A', 0, 1, 1, 0),
 (1, 'd0000000-0000-4000-8000-000000000005', 14, 1, 'Q2B', 0, 1, 1, 0),
 (1, 'b0000000-0000-4000-8000-000000000012', 15, 1, 'L1', 0, 1, 1, 0),
 (1, 'a0000000-0000-4000-8000-000000000015', 16, 1, 'C8', 0, 1, 1, 0),
 (1, 'f0000000-0000-4000-8000-000000000002', 17, 1, 'C10', 0, 1, 1, 0),
 (2, 'c0000000-0000-4000-8000-000000054620', 0, 1, 'U1', 0, 1, 1, 1),
 (2, 'f0000000-0000-4000-8000-000000000002', 1, 1, 'C1', 0, 1, 1, 0),
 (2, 'b0000000-0000-4000-8000-000000000010', 2, 1, 'L1', 0, 1, 1, 0),
 (2, '84e2c884-5a4a-4087-8d2f-fcef874a51c6', 3, 1, 'R1', 0, 1, 5, 0),
 (2, '754b4450-b372-4c8e-811d-4e937570d5f6', 4, 1, 'R2', 0, 1, 4, 0),
 (2, 'a0000000-0000-4000-8000-000000000010', 5, 1, 'C3', 0, 1, 1, 0),
 (2, 'f0000000-0000-4000-8000-000000000002', 6, 1, 'C2', 0, 1, 1, 0),
 (2, 'deb83fc8-091c-4b96-b336-2a6cfa1c679f', 7, 1, 'C6', 0, 1, 4, 0),
 (2, '6a58d784-c9b0-4967-a008-e5311601a908', 8, 1, 'C9', 0, 1, 6, 0),
 (2, '1b2de27e-cb51-4856-b09f-aaa3999a4977', 9, 1, 'R3', 0, 1, 4, 0),
 (2, 'd67d26f8-1297-4a38-8d65-458094189b15', 10, 1, 'C4', 0, 1, 6, 0),
 (2, 'e1012a3f-52e2-44fb-b6f4-9b4f16b5eb49', 11, 1, 'R4', 0, 1, 6, 0),
 (2, 'fd981be6-cb2e-4dfe-8db0-91871730c100', 12, 1, 'C7', 0, 1, 4, 0),
 (2, 'a0000000-0000-4000-8000-000000000008', 13, 1, 'C8', 0, 1, 1, 0),
 (2, '1d4721fd-44ea-46d7-890f-c724eabdba95', 14, 1, 'C5', 0, 1, 6, 0),
 (2, '7f569c43-28c7-43ad-b584-a71a8db783a4', 15, 1, 'R5', 0, 1, 6, 0),
 (2, 'f022e558-93c0-4461-b43e-cd8ca340aee1', 16, 1, 'R6', 0, 1, 6, 0),
 (3, 'c0000000-0000-4000-8000-000000061175', 0, 1, 'U1', 0, 1, 1, 1),
 (3, 'a0000000-0000-4000-8000-000000000004', 1, 1, 'C1', 0, 1, 1, 0),
 (3, 'c5b4182b-07f2-4149-a556-1a160b705782', 2, 1, 'C3', 0, 1, 6, 0),
 (3, 'b0000000-0000-4000-8000-000000000012', 3, 1, 'L1', 0, 1, 1, 0),
 (3, 'e0000000-0000-4000-8000-000000000001', 4, 1, 'D1', 0, 1, 1, 0),
 (3, '00268306-c669-497c-8a29-f87639c8a424', 5, 1, 'C4', 0, 1, 6, 0),
 (3, '94840439-c365-4f6c-ac94-4d76b5fa4ff0', 6, 1, 'C7', 0, 1, 4, 0),
 (3, '84e2c884-5a4a-4087-8d2f-fcef874a51c6', 7, 1, 'R3', 0, 1, 4, 0),
 (3, 'c3792f55-bc11-4921-be4c-1c0a55bbacd6', 8, 1, 'C6', 0, 1, 4, 0),
 (3, '754b4450-b372-4c8e-811d-4e937570d5f6', 9, 1, 'R1', 0, 1, 6, 0),
 (3, '7700a159-806b-4dcf-a20c-3d1e6ff571b0', 10, 1, 'R2', 0, 1, 5, 0),
 (3, 'a0000000-0000-4000-8000-000000000012', 11, 9, 'C2', 0, 1, 1, 0),
 (3, '4d3888df-de3d-4edf-9b15-b2240ea12fc4', 12, 1, 'R4', 0, 1, 6, 0);
insert into DesignElementInformation (GUID, ElementPartNumber, ElementSimpleDescription, ElementNotRecommendForNewDesign, ElementType, ElementValue, ElementPackageID, ElementPackageName, ElementPackageArea, ElementPackageHeight, ElementPackageLength, ElementPackageWidth, ElementPackagePinCount, ElementPackageTemperatureAmbMin, ElementPackageTemperatureAmbMax, ElementPackageMountTypeName, ElementPackageMountTypeID, ElementManufacturerID, ElementManufacturerName, ElementPackageRegionID, ElementPackageRegionName, ElementPackageCost1K, ElementPackageCost1M) values
 ('c0000000-0000-4000-8000-000000040040', 'TPS40040', '2.25V-5.5V synchronous buck controller, 300kHz', 0, 1, null, 14, 'SON-10 3x3', 9, 1, 3, 3, 10, -40, 85, 'Surface Mount', 0, 1, 'Generic Semiconductor', 0, 'USA', 0.95, 0.57),
 ('c0000000-0000-4000-8000-000000054620', 'TPS54620', '4.5V-17V 6A synchronous buck converter, integrated FETs', 0, 1, null, 15, 'QFN-14 3.5x3.5', 12, 1, 3, 3, 14, -40, 85, 'Surface Mount', 0, 1, 'Generic Semiconductor', 0, 'USA', 1.6, 0.96),
 ('c0000000-0000-4000-8000-000000061175', 'TPS61175', '2.9V-18V boost converter, integrated 3A 40V switch', 0, 1, null, 16, 'HTSSOP-14', 32, 1, 5, 6, 14, -40, 85, 'Surface Mount', 0, 1, 'Generic Semiconductor', 0, 'USA', 1.2, 0.72),
 ('b0000000-0000-4000-8000-000000000012', 'IND7x7-10UH-3.8A', 'Shielded power inductor 10uH 3.8A', 0, 2, 1e-05, 7, 'SMD 7x7', 49, 3, 7, 7, 2, -40, 85, 'Surface Mount', 0, 3, 'Generic Magnetics', 0, 'USA', 0.3, 0.18),
 ('b0000000-0000-4000-8000-000000000010', 'IND7x7-6.8UH-4A', 'Shielded power inductor 6.8uH 4A', 0, 2, 6.8e-06, 7, 'SMD 7x7', 49, 3, 7, 7, 2, -40, 85, 'Surface Mount', 0, 3, 'Generic Magnetics', 0, 'USA', 0.3, 0.18),
 ('d0000000-0000-4000-8000-000000000005', 'NFET-100V-25M', 'N-channel MOSFET 100V 25A', 0, 4, null, 11, 'SON-8 5x6', 30, 1, 5, 6, 8, -40, 85, 'Surface Mount', 0, 1, 'Generic Semiconductor', 0, 'USA', 0.35, 0.21),
 ('e0000000-0000-4000-8000-000000000001', 'SCH-20V-1A', 'Schottky diode 20V 1A', 0, 5, null, 12, 'SMA', 11, 2, 4, 2, 2, -40, 85, 'Surface Mount', 0, 1, 'Generic Semiconductor', 0, 'USA', 0.06, 0.036),
 ('65703581-6459-4f0d-926c-543d847a2072', 'Standard', 'Film Resistor', 0, 6, 1, 4, '1206', 5.12, 1.6, 3.2, 1.6, 2, -55, 125, 'Surface Mount', 0, 38, 'Standard', 0, 'USA', 0.006, 0.003),
 ('1b2de27e-cb51-4856-b09f-aaa3999a4977', 'Standard', 'Film Resistor', 0, 6, 536, 2, '0603', 1.28, 0.8, 1.6, 0.8, 2, -55, 125, 'Surface Mount', 0, 38, 'Standard', 0, 'USA', 0.003, 0.0015),
 ('9073ecdc-ac2a-4f02-a981-12bce54eeec7', 'Standard', 'Film Resistor', 0, 6, 549, 1, '0402', 0.5, 0.5, 1, 0.5, 2, -55, 125, 'Surface Mount', 0, 38, 'Standard', 0, 'USA', 0.002, 0.001),
 ('7700a159-806b-4dcf-a20c-3d1e6ff571b0', 'Standard', 'Film Resistor', 0, 6, 887, 1, '0402', 0.5, 0.5, 1, 0.5, 2, -55, 125, 'Surface Mount', 0, 38, 'Standard', 0, 'USA', 0.002, 0.001),
 ('d7af60da-b2d8-4603-8fc5-efda66ae2cba', 'Standard', 'Film Resistor', 0, 6, 6650, 1, '0402', 0.5, 0.5, 1, 0.5, 2, -55, 125, 'Surface Mount', 0, 38, 'Standard', 0, 'USA', 0.002, 0.001),
 ('754b4450-b372-4c8e-811d-4e937570d5f6', 'Standard', 'Film Resistor', 0, 6, 10000, 1, '0402', 0.5, 0.5, 1, 0.5, 2, -55, 125, 'Surface Mount', 0, 38, 'Standard', 0, 'USA', 0.002, 0.001),
 ('a16d368d-e49a-499a-926d-4473d06bc235', 'Standard', 'Film Resistor', 0, 6, 26100, 1, '0402', 0.5, 0.5, 1, 0.5, 2, -55, 125, 'Surface Mount', 0, 38, 'Standard', 0, 'USA', 0.002, 0.001),
 ('84e2c884-5a4a-4087-8d2f-fcef874a51c6', 'Standard', 'Film Resistor', 0, 6, 31600, 1, '0402', 0.5, 0.5, 1, 0.5, 2, -55, 125, 'Surface Mount', 0, 38, 'Standard', 0, 'USA', 0.002, 0.001),
 ('f022e558-93c0-4461-b43e-cd8ca340aee1', 'Standard', 'Film Resistor', 0, 6, 57600, 2, '0603', 1.28, 0.8, 1.6, 0.8, 2, -55, 125, 'Surface Mount', 0, 38, 'Standard', 0, 'USA', 0.003, 0.0015),
 ('e1012a3f-52e2-44fb-b6f4-9b4f16b5eb49', 'Standard', 'Film Resistor', 0, 6, 100000, 2, '0603', 1.28, 0.8, 1.6, 0.8, 2, -55, 125, 'Surface Mount', 0, 38, 'Standard', 0, 'USA', 0.003, 0.0015),
 ('4d3888df-de3d-4edf-9b15-b2240ea12fc4', 'Standard', 'Film Resistor', 0, 6, 133000, 1, '0402', 0.5, 0.5, 1, 0.5, 2, -55, 125, 'Surface Mount', 0, 38, 'Standard', 0, 'USA', 0.002, 0.001),
 ('7f569c43-28c7-43ad-b584-a71a8db783a4', 'Standard', 'Film Resistor', 0, 6, 200000, 2, '0603', 1.28, 0.8, 1.6, 0.8, 2, -55, 125, 'Surface Mount', 0, 38, 'Standard', 0, 'USA', 0.003, 0.0015),
 ('94840439-c365-4f6c-ac94-4d76b5fa4ff0', 'Standard', 'Ceramic Capacitor', 0, 7, 2.2e-11, 2, '0603', 1.28, 0.8, 1.6, 0.8, 2, -55, 125, 'Surface Mount', 0, 38, 'Standard', 0, 'USA', 0.003, 0.0015),
 ('174b3548-9464-4572-bbb7-bdfc0f0568f5', 'Standard', 'Ceramic Capacitor', 0, 7, 3.3e-11, 1, '0402', 0.5, 0.5, 1, 0.5, 2, -55, 125, 'Surface Mount', 0, 38, 'Standard', 0, 'USA', 0.002, 0.001),
 ('cfbbd4eb-8d9d-4782-b758-17f0b5599aeb', 'Standard', 'Ceramic Capacitor', 0, 7, 5.6e-10, 1, '0402', 0.5, 0.5, 1, 0.5, 2, -55, 125, 'Surface Mount', 0, 38, 'Standard', 0, 'USA', 0.002, 0.001),
 ('89c47905-341f-4f37-967c-851e1e4f1ef0', 'Standard', 'Ceramic Capacitor', 0, 7, 1.5e-09, 1, '0402', 0.5, 0.5, 1, 0.5, 2, -55, 125, 'Surface Mount', 0, 38, 'Standard', 0, 'USA', 0.002, 0.001),
 ('fd981be6-cb2e-4dfe-8db0-91871730c100', 'Standard', 'Ceramic Capacitor', 0, 7, 4.7e-09, 1, '0402', 0.5, 0.5, 1, 0.5, 2, -55, 125, 'Surface Mount', 0, 38, 'Standard', 0, 'USA', 0.002, 0.001),
 ('d67d26f8-1297-4a38-8d65-458094189b15', 'Standard', 'Ceramic Capacitor', 0, 7, 1.8e-08, 1, '0402', 0.5, 0.5, 1, 0.5, 2, -55, 125, 'Surface Mount', 0, 38, 'Standard', 0, 'USA', 0.002, 0.001),
 ('c3792f55-bc11-4921-be4c-1c0a55bbacd6', 'Standard', 'Ceramic Capacitor', 0, 7, 3.3e-08, 2, '0603', 1.28, 0.8, 1.6, 0.8, 2, -55, 125, 'Surface Mount', 0, 38, 'Standard', 0, 'USA', 0.003, 0.0015),
 ('00268306-c669-497c-8a29-f87639c8a424', 'Standard', 'Ceramic Capacitor', 0, 7, 4.7e-08, 1, '0402', 0.5, 0.5, 1, 0.5, 2, -55, 125, 'Surface Mount', 0, 38, 'Standard', 0, 'USA', 0.002, 0.001),
 ('deb83fc8-091c-4b96-b336-2a6cfa1c679f', 'Standard', 'Ceramic Capacitor', 0, 7, 4.7e-08, 1, '0402', 0.5, 0.5, 1, 0.5, 2, -55, 125, 'Surface Mount', 0, 38, 'Standard', 0, 'USA', 0.002, 0.001),
 ('6a58d784-c9b0-4967-a008-e5311601a908', 'Standard', 'Ceramic Capacitor', 0, 7, 1e-07, 1, '0402', 0.5, 0.5, 1, 0.5, 2, -55, 125, 'Surface Mount', 0, 38, 'Standard', 0, 'USA', 0.002, 0.001),
 ('c5b4182b-07f2-4149-a556-1a160b705782', 'Standard', 'Ceramic Capacitor', 0, 7, 1e-07, 2, '0603', 1.28, 0.8, 1.6, 0.8, 2, -55, 125, 'Surface Mount', 0, 38, 'Standard', 0, 'USA', 0.003, 0.0015),
 ('e5bf0f98-37df-4af0-88f7-850105ee7f31', 'Standard', 'Ceramic Capacitor', 0, 7, 2.2e-07, 1, '0402', 0.5, 0.5, 1, 0.5, 2, -55, 125, 'Surface Mount', 0, 38, 'Standard', 0, 'USA', 0.002, 0.001),
 ('7d00b6d5-ec36-4460-9b65-718cbfa7a3c1', 'Standard', 'Ceramic Capacitor', 0, 7, 1e-06, 1, '0402', 0.5, 0.5, 1, 0.5, 2, -55, 125, 'Surface Mount', 0, 38, 'Standard', 0, 'USA', 0.002, 0.001),
 ('1d4721fd-44ea-46d7-890f-c724eabdba95', 'Standard', 'Ceramic Capacitor', 0, 7, 4.7e-06, 2, '0603', 1.28, 0.8, 1.6, 0.8, 2, -55, 125, 'Surface Mount', 0, 38, 'Standard', 0, 'USA', 0.003, 0.0015),
 ('a0000000-0000-4000-8000-000000000010', 'CC0805-22UF-6.3V', 'Ceramic 22uF 6.3V X5R', 0, 9, 2.2e-05, 3, '0805', 2, 1, 2, 1, 2, -40, 85, 'Surface Mount', 0, 2, 'Generic Passives', 0, 'USA', 0.04, 0.024),
 ('a0000000-0000-4000-8000-000000000004', 'CC0805-4.7UF-25V', 'Ceramic 4.7uF 25V X5R', 0, 9, 4.7e-06, 3, '0805', 2, 1, 2, 1, 2, -40, 85, 'Surface Mount', 0, 2, 'Generic Passives', 0, 'USA', 0.04, 0.024),
 ('a0000000-0000-4000-8000-000000000008', 'CC1206-10UF-25V', 'Ceramic 10uF 25V X5R', 0, 9, 1e-05, 4, '1206', 5, 1, 3, 1, 2, -40, 85, 'Surface Mount', 0, 2, 'Generic Passives', 0, 'USA', 0.08, 0.048),
 ('a0000000-0000-4000-8000-000000000011', 'CC1206-22UF-16V', 'Ceramic 22uF 16V X5R', 0, 9, 2.2e-05, 4, '1206', 5, 1, 3, 1, 2, -40, 85, 'Surface Mount', 0, 2, 'Generic Passives', 0, 'USA', 0.08, 0.048),
 ('a0000000-0000-4000-8000-000000000015', 'CC1210-100UF-6.3V', 'Ceramic 100uF 6.3V X5R', 0, 9, 0.0001, 5, '1210', 8, 2, 3, 2, 2, -40, 85, 'Surface Mount', 0, 2, 'Generic Passives', 0, 'USA', 0.15, 0.09),
 ('a0000000-0000-4000-8000-000000000012', 'CC1210-22UF-25V', 'Ceramic 22uF 25V X5R', 0, 9, 2.2e-05, 5, '1210', 8, 2, 3, 2, 2, -40, 85, 'Surface Mount', 0, 2, 'Generic Passives', 0, 'USA', 0.15, 0.09),
 ('f0000000-0000-4000-8000-000000000002', 'EMPTY-CAPACITOR', 'Empty capacitor position', 0, 12, null, 21, 'N/A', null, null, null, null, null, -40, 85, 'Surface Mount', 0, 2, 'Generic Passives', 0, 'USA', null, null);
-- The virtual (standard value) resistors and capacitors these designs use.
insert into Elements (GUID, ElementManufacturerID, ElementPartNumber, ElementSimpleDescription, ElementNotRecommendForNewDesign, ElementType, ElementValue, ElementPackageID) values
 ('65703581-6459-4f0d-926c-543d847a2072', 38, 'Standard', 'Film Resistor', 0, 6, 1, 4),
 ('1b2de27e-cb51-4856-b09f-aaa3999a4977', 38, 'Standard', 'Film Resistor', 0, 6, 536, 2),
 ('9073ecdc-ac2a-4f02-a981-12bce54eeec7', 38, 'Standard', 'Film Resistor', 0, 6, 549, 1),
 ('7700a159-806b-4dcf-a20c-3d1e6ff571b0', 38, 'Standard', 'Film Resistor', 0, 6, 887, 1),
 ('d7af60da-b2d8-4603-8fc5-efda66ae2cba', 38, 'Standard', 'Film Resistor', 0, 6, 6650, 1),
 ('754b4450-b372-4c8e-811d-4e937570d5f6', 38, 'Standard', 'Film Resistor', 0, 6, 10000, 1),
 ('a16d368d-e49a-499a-926d-4473d06bc235', 38, 'Standard', 'Film Resistor', 0, 6, 26100, 1),
 ('84e2c884-5a4a-4087-8d2f-fcef874a51c6', 38, 'Standard', 'Film Resistor', 0, 6, 31600, 1),
 ('f022e558-93c0-4461-b43e-cd8ca340aee1', 38, 'Standard', 'Film Resistor', 0, 6, 57600, 2),
 ('e1012a3f-52e2-44fb-b6f4-9b4f16b5eb49', 38, 'Standard', 'Film Resistor', 0, 6, 100000, 2),
 ('4d3888df-de3d-4edf-9b15-b2240ea12fc4', 38, 'Standard', 'Film Resistor', 0, 6, 133000, 1),
 ('7f569c43-28c7-43ad-b584-a71a8db783a4', 38, 'Standard', 'Film Resistor', 0, 6, 200000, 2),
 ('94840439-c365-4f6c-ac94-4d76b5fa4ff0', 38, 'Standard', 'Ceramic Capacitor', 0, 7, 2.2e-11, 2),
 ('174b3548-9464-4572-bbb7-bdfc0f0568f5', 38, 'Standard', 'Ceramic Capacitor', 0, 7, 3.3e-11, 1),
 ('cfbbd4eb-8d9d-4782-b758-17f0b5599aeb', 38, 'Standard', 'Ceramic Capacitor', 0, 7, 5.6e-10, 1),
 ('89c47905-341f-4f37-967c-851e1e4f1ef0', 38, 'Standard', 'Ceramic Capacitor', 0, 7, 1.5e-09, 1),
 ('fd981be6-cb2e-4dfe-8db0-91871730c100', 38, 'Standard', 'Ceramic Capacitor', 0, 7, 4.7e-09, 1),
 ('d67d26f8-1297-4a38-8d65-458094189b15', 38, 'Standard', 'Ceramic Capacitor', 0, 7, 1.8e-08, 1),
 ('c3792f55-bc11-4921-be4c-1c0a55bbacd6', 38, 'Standard', 'Ceramic Capacitor', 0, 7, 3.3e-08, 2),
 ('00268306-c669-497c-8a29-f87639c8a424', 38, 'Standard', 'Ceramic Capacitor', 0, 7, 4.7e-08, 1),
 ('deb83fc8-091c-4b96-b336-2a6cfa1c679f', 38, 'Standard', 'Ceramic Capacitor', 0, 7, 4.7e-08, 1),
 ('6a58d784-c9b0-4967-a008-e5311601a908', 38, 'Standard', 'Ceramic Capacitor', 0, 7, 1e-07, 1),
 ('c5b4182b-07f2-4149-a556-1a160b705782', 38, 'Standard', 'Ceramic Capacitor', 0, 7, 1e-07, 2),
 ('e5bf0f98-37df-4af0-88f7-850105ee7f31', 38, 'Standard', 'Ceramic Capacitor', 0, 7, 2.2e-07, 1),
 ('7d00b6d5-ec36-4460-9b65-718cbfa7a3c1', 38, 'Standard', 'Ceramic Capacitor', 0, 7, 1e-06, 1),
 ('1d4721fd-44ea-46d7-890f-c724eabdba95', 38, 'Standard', 'Ceramic Capacitor', 0, 7, 4.7e-06, 2);
insert into CapacitorProperties (GUID, CapacitorSubTypeID, CapacitorIsStandard, CapacitorTolerance, CapacitorVoltageRating, CapacitorESL, CapacitorACCurrentRating, CapacitorMinESR, CapacitorMaxESR, CapacitorTanP) values
 ('00268306-c669-497c-8a29-f87639c8a424', 6, 1, 20, 16, 0, 0, 0, 0, 0),
 ('174b3548-9464-4572-bbb7-bdfc0f0568f5', 6, 1, 20, 4, 0, 0, 0, 0, 0),
 ('1d4721fd-44ea-46d7-890f-c724eabdba95', 6, 1, 10, 25, 0, 0, 0, 0, 0),
 ('6a58d784-c9b0-4967-a008-e5311601a908', 6, 1, 10, 10, 0, 0, 0, 0, 0),
 ('7d00b6d5-ec36-4460-9b65-718cbfa7a3c1', 6, 1, 10, 10, 0, 0, 0, 0, 0),
 ('89c47905-341f-4f37-967c-851e1e4f1ef0', 6, 1, 20, 4, 0, 0, 0, 0, 0),
 ('94840439-c365-4f6c-ac94-4d76b5fa4ff0', 6, 1, 20, 20, 0, 0, 0, 0, 0),
 ('c3792f55-bc11-4921-be4c-1c0a55bbacd6', 6, 1, 20, 20, 0, 0, 0, 0, 0),
 ('c5b4182b-07f2-4149-a556-1a160b705782', 6, 1, 1, 35, 0, 0, 0, 0, 0),
 ('cfbbd4eb-8d9d-4782-b758-17f0b5599aeb', 6, 1, 20, 4, 0, 0, 0, 0, 0),
 ('d67d26f8-1297-4a38-8d65-458094189b15', 6, 1, 20, 10, 0, 0, 0, 0, 0),
 ('deb83fc8-091c-4b96-b336-2a6cfa1c679f', 6, 1, 20, 10, 0, 0, 0, 0, 0),
 ('e5bf0f98-37df-4af0-88f7-850105ee7f31', 6, 1, 10, 10, 0, 0, 0, 0, 0),
 ('fd981be6-cb2e-4dfe-8db0-91871730c100', 6, 1, 20, 10, 0, 0, 0, 0, 0);
insert into ResistorProperties (GUID, Tolerance) values
 ('1b2de27e-cb51-4856-b09f-aaa3999a4977', 1),
 ('4d3888df-de3d-4edf-9b15-b2240ea12fc4', 1),
 ('65703581-6459-4f0d-926c-543d847a2072', 1),
 ('754b4450-b372-4c8e-811d-4e937570d5f6', 1),
 ('7700a159-806b-4dcf-a20c-3d1e6ff571b0', 1),
 ('7f569c43-28c7-43ad-b584-a71a8db783a4', 1),
 ('84e2c884-5a4a-4087-8d2f-fcef874a51c6', 1),
 ('9073ecdc-ac2a-4f02-a981-12bce54eeec7', 1),
 ('a16d368d-e49a-499a-926d-4473d06bc235', 1),
 ('d7af60da-b2d8-4603-8fc5-efda66ae2cba', 1),
 ('e1012a3f-52e2-44fb-b6f4-9b4f16b5eb49', 1),
 ('f022e558-93c0-4461-b43e-cd8ca340aee1', 1);

-- The version of this database (DesignMigrator runs the migration scripts from the highest ID on).
insert into DatabaseVersion (ID) values (193);
