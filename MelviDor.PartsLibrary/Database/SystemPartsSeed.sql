-- System parts library seed (NewSystemPartsMaster.plib), run after PartsLibrarySchema.sql.
-- Values are SI units (F, H, Ohm, A, V, C, s); soft-start times in microseconds, on-time in nanoseconds; MOSFET charges in nC, output capacitance in pF, fall and dead times in ps; diode leakage in uA, junction capacitance in pF.
insert into Manufacturers (ID, Name, Email, WebPage, Phone) values
  (1, 'Generic Semiconductor', null, null, null), (2, 'Generic Passives', null, null, null), (3, 'Generic Magnetics', null, null, null);

insert into Packages (ID, Name, MountTypeID, RegionID, Area, Height, Length, Width, TypicalWorstCaseLoss, PinCount, Cost1K, Cost1M, TemperatureAmbMin, TemperatureAmbMax) values
  (1, '0402', 0, 0, 0.5, 0.5, 1.0, 0.5, null, 2, 0.01, 0.006, -40, 85),
  (2, '0603', 0, 0, 1.28, 0.8, 1.6, 0.8, null, 2, 0.02, 0.012, -40, 85),
  (3, '0805', 0, 0, 2.5, 1.25, 2.0, 1.25, null, 2, 0.04, 0.024, -40, 85),
  (4, '1206', 0, 0, 5.12, 1.6, 3.2, 1.6, null, 2, 0.08, 0.048, -40, 85),
  (5, '1210', 0, 0, 8.0, 2.5, 3.2, 2.5, null, 2, 0.15, 0.09, -40, 85),
  (6, 'SMD 5x5', 0, 0, 25, 3.0, 5, 5, null, 2, 0.2, 0.12, -40, 85),
  (7, 'SMD 7x7', 0, 0, 49, 3.0, 7, 7, null, 2, 0.3, 0.18, -40, 85),
  (8, 'SMD 10x10', 0, 0, 100, 4.0, 10, 10, null, 2, 0.45, 0.27, -40, 85),
  (9, 'SMD 12x12', 0, 0, 144, 6.0, 12, 12, null, 2, 0.6, 0.36, -40, 85),
  (10, 'SON-8 3.3x3.3', 0, 0, 10.9, 1.0, 3.3, 3.3, null, 8, 0.25, 0.15, -40, 85),
  (11, 'SON-8 5x6', 0, 0, 30, 1.0, 5, 6, null, 8, 0.35, 0.21, -40, 85),
  (12, 'SMA', 0, 0, 11.2, 2.3, 4.3, 2.6, null, 2, 0.06, 0.036, -40, 85),
  (13, 'SMB', 0, 0, 19.5, 2.3, 4.3, 3.6, null, 2, 0.08, 0.048, -40, 85),
  (14, 'SON-10 3x3', 0, 0, 9, 1.0, 3, 3, null, 10, 0.95, 0.57, -40, 85),
  (15, 'QFN-14 3.5x3.5', 0, 0, 12.25, 1.0, 3.5, 3.5, null, 14, 1.6, 0.96, -40, 85),
  (16, 'HTSSOP-14', 0, 0, 32, 1.2, 5, 6.4, null, 14, 1.2, 0.72, -40, 85),
  (17, 'Can 6.3x7.7', 0, 0, 39.7, 7.7, 6.3, 6.3, null, 2, 0.1, 0.06, -40, 85),
  (18, 'Can 8x10', 0, 0, 64, 10, 8, 8, null, 2, 0.15, 0.09, -40, 85),
  (19, 'D-case 7.3x4.3', 0, 0, 31.4, 2.8, 7.3, 4.3, null, 2, 0.3, 0.18, -40, 85),
  (20, 'Internal', 0, 0, null, null, null, null, null, null, null, null, -40, 85),
  (21, 'N/A', 0, 0, null, null, null, null, null, null, null, null, -40, 85);

-- Package and manufacturer data are copied onto the element rows.
with v (GUID, ManufacturerID, PartNumber, Description, ElementType, ElementValue, PackageID) as (values
  ('c0000000-0000-4000-8000-000000040040', 1, 'TPS40040', '2.25V-5.5V synchronous buck controller, 300kHz', 1, null, 14),
  ('c0000000-0000-4000-8000-000000054620', 1, 'TPS54620', '4.5V-17V 6A synchronous buck converter, integrated FETs', 1, null, 15),
  ('c0000000-0000-4000-8000-000000061175', 1, 'TPS61175', '2.9V-18V boost converter, integrated 3A 40V switch', 1, null, 16),
  ('f0000000-0000-4000-8000-000000000001', 2, 'EMPTY-RESISTOR', 'Empty resistor position', 3, null, 21),
  ('f0000000-0000-4000-8000-000000000002', 2, 'EMPTY-CAPACITOR', 'Empty capacitor position', 12, null, 21),
  ('f0000000-0000-4000-8000-000000000003', 2, 'OPTIONAL-LINE', 'Optional connection', 13, null, 21),
  ('f0000000-0000-4000-8000-000000000004', 2, 'OPEN-RESISTOR', 'Open resistor position', 18, null, 21),
  ('a0000000-0000-4000-8000-000000000001', 2, 'CC0402-100NF-50V', 'Ceramic 100nF 50V X7R', 9, 1e-07, 1),
  ('a0000000-0000-4000-8000-000000000002', 2, 'CC0603-1UF-25V', 'Ceramic 1uF 25V X5R', 9, 1e-06, 2),
  ('a0000000-0000-4000-8000-000000000003', 2, 'CC0805-2.2UF-50V', 'Ceramic 2.2uF 50V X7R', 9, 2.2e-06, 3),
  ('a0000000-0000-4000-8000-000000000004', 2, 'CC0805-4.7UF-25V', 'Ceramic 4.7uF 25V X5R', 9, 4.7e-06, 3),
  ('a0000000-0000-4000-8000-000000000005', 2, 'CC1206-4.7UF-50V', 'Ceramic 4.7uF 50V X7R', 9, 4.7e-06, 4),
  ('a0000000-0000-4000-8000-000000000006', 2, 'CC1206-1UF-100V', 'Ceramic 1uF 100V X7R', 9, 1e-06, 4),
  ('a0000000-0000-4000-8000-000000000007', 2, 'CC0805-10UF-16V', 'Ceramic 10uF 16V X5R', 9, 1e-05, 3),
  ('a0000000-0000-4000-8000-000000000008', 2, 'CC1206-10UF-25V', 'Ceramic 10uF 25V X5R', 9, 1e-05, 4),
  ('a0000000-0000-4000-8000-000000000009', 2, 'CC1210-10UF-50V', 'Ceramic 10uF 50V X7R', 9, 1e-05, 5),
  ('a0000000-0000-4000-8000-000000000010', 2, 'CC0805-22UF-6.3V', 'Ceramic 22uF 6.3V X5R', 9, 2.2e-05, 3),
  ('a0000000-0000-4000-8000-000000000011', 2, 'CC1206-22UF-16V', 'Ceramic 22uF 16V X5R', 9, 2.2e-05, 4),
  ('a0000000-0000-4000-8000-000000000012', 2, 'CC1210-22UF-25V', 'Ceramic 22uF 25V X5R', 9, 2.2e-05, 5),
  ('a0000000-0000-4000-8000-000000000013', 2, 'CC1206-47UF-6.3V', 'Ceramic 47uF 6.3V X5R', 9, 4.7e-05, 4),
  ('a0000000-0000-4000-8000-000000000014', 2, 'CC1210-47UF-10V', 'Ceramic 47uF 10V X5R', 9, 4.7e-05, 5),
  ('a0000000-0000-4000-8000-000000000015', 2, 'CC1210-100UF-6.3V', 'Ceramic 100uF 6.3V X5R', 9, 0.0001, 5),
  ('a0000000-0000-4000-8000-000000000016', 2, 'AL-100UF-35V', 'Aluminum electrolytic 100uF 35V', 8, 0.0001, 17),
  ('a0000000-0000-4000-8000-000000000017', 2, 'AL-220UF-50V', 'Aluminum electrolytic 220uF 50V', 8, 0.00022, 18),
  ('a0000000-0000-4000-8000-000000000018', 2, 'AL-470UF-16V', 'Aluminum electrolytic 470uF 16V', 8, 0.00047, 18),
  ('a0000000-0000-4000-8000-000000000019', 3, 'PA-100UF-16V', 'Polymer aluminum 100uF 16V', 10, 0.0001, 19),
  ('a0000000-0000-4000-8000-000000000020', 3, 'PA-220UF-6.3V', 'Polymer aluminum 220uF 6.3V', 10, 0.00022, 19),
  ('a0000000-0000-4000-8000-000000000021', 3, 'PA-330UF-6.3V', 'Polymer aluminum 330uF 6.3V', 10, 0.00033, 19),
  ('a0000000-0000-4000-8000-000000000022', 2, 'OS-470UF-6.3V', 'Organic polymer electrolytic 470uF 6.3V', 16, 0.00047, 18),
  ('b0000000-0000-4000-8000-000000000001', 3, 'IND7x7-0.47UH-12A', 'Shielded power inductor 0.47uH 12A', 2, 4.7e-07, 7),
  ('b0000000-0000-4000-8000-000000000002', 3, 'IND7x7-1UH-10A', 'Shielded power inductor 1uH 10A', 2, 1e-06, 7),
  ('b0000000-0000-4000-8000-000000000003', 3, 'IND10x10-1UH-18A', 'Shielded power inductor 1uH 18A', 2, 1e-06, 8),
  ('b0000000-0000-4000-8000-000000000004', 3, 'IND10x10-1.5UH-14A', 'Shielded power inductor 1.5uH 14A', 2, 1.5e-06, 8),
  ('b0000000-0000-4000-8000-000000000005', 3, 'IND7x7-2.2UH-7A', 'Shielded power inductor 2.2uH 7A', 2, 2.2e-06, 7),
  ('b0000000-0000-4000-8000-000000000006', 3, 'IND5x5-2.2UH-3.5A', 'Shielded power inductor 2.2uH 3.5A', 2, 2.2e-06, 6),
  ('b0000000-0000-4000-8000-000000000007', 3, 'IND7x7-3.3UH-6A', 'Shielded power inductor 3.3uH 6A', 2, 3.3e-06, 7),
  ('b0000000-0000-4000-8000-000000000008', 3, 'IND5x5-4.7UH-3A', 'Shielded power inductor 4.7uH 3A', 2, 4.7e-06, 6),
  ('b0000000-0000-4000-8000-000000000009', 3, 'IND7x7-4.7UH-5A', 'Shielded power inductor 4.7uH 5A', 2, 4.7e-06, 7),
  ('b0000000-0000-4000-8000-000000000010', 3, 'IND7x7-6.8UH-4A', 'Shielded power inductor 6.8uH 4A', 2, 6.8e-06, 7),
  ('b0000000-0000-4000-8000-000000000011', 3, 'IND5x5-10UH-2.2A', 'Shielded power inductor 10uH 2.2A', 2, 1e-05, 6),
  ('b0000000-0000-4000-8000-000000000012', 3, 'IND7x7-10UH-3.8A', 'Shielded power inductor 10uH 3.8A', 2, 1e-05, 7),
  ('b0000000-0000-4000-8000-000000000013', 3, 'IND7x7-15UH-3A', 'Shielded power inductor 15uH 3A', 2, 1.5e-05, 7),
  ('b0000000-0000-4000-8000-000000000014', 3, 'IND7x7-22UH-2.5A', 'Shielded power inductor 22uH 2.5A', 2, 2.2e-05, 7),
  ('b0000000-0000-4000-8000-000000000015', 3, 'IND10x10-22UH-4A', 'Shielded power inductor 22uH 4A', 2, 2.2e-05, 8),
  ('b0000000-0000-4000-8000-000000000016', 3, 'IND10x10-33UH-3A', 'Shielded power inductor 33uH 3A', 2, 3.3e-05, 8),
  ('b0000000-0000-4000-8000-000000000017', 3, 'IND10x10-47UH-2.5A', 'Shielded power inductor 47uH 2.5A', 2, 4.7e-05, 8),
  ('b0000000-0000-4000-8000-000000000018', 3, 'IND12x12-68UH-2.4A', 'Shielded power inductor 68uH 2.4A', 2, 6.8e-05, 9),
  ('b0000000-0000-4000-8000-000000000019', 3, 'IND12x12-100UH-2A', 'Shielded power inductor 100uH 2A', 2, 0.0001, 9),
  ('d0000000-0000-4000-8000-000000000001', 1, 'NFET-25V-3M', 'N-channel MOSFET 25V 80A', 4, null, 11),
  ('d0000000-0000-4000-8000-000000000002', 1, 'NFET-30V-6M', 'N-channel MOSFET 30V 60A', 4, null, 10),
  ('d0000000-0000-4000-8000-000000000003', 1, 'NFET-30V-12M', 'N-channel MOSFET 30V 30A', 4, null, 10),
  ('d0000000-0000-4000-8000-000000000004', 1, 'NFET-60V-12M', 'N-channel MOSFET 60V 35A', 4, null, 11),
  ('d0000000-0000-4000-8000-000000000005', 1, 'NFET-100V-25M', 'N-channel MOSFET 100V 25A', 4, null, 11),
  ('d0000000-0000-4000-8000-000000000006', 1, 'TPS54620-HSFET', 'Internal switch of TPS54620', 11, null, 20),
  ('d0000000-0000-4000-8000-000000000007', 1, 'TPS54620-LSFET', 'Internal switch of TPS54620', 11, null, 20),
  ('d0000000-0000-4000-8000-000000000008', 1, 'TPS61175-SWITCH', 'Internal switch of TPS61175', 11, null, 20),
  ('e0000000-0000-4000-8000-000000000001', 1, 'SCH-20V-1A', 'Schottky diode 20V 1A', 5, null, 12),
  ('e0000000-0000-4000-8000-000000000002', 1, 'SCH-40V-1A', 'Schottky diode 40V 1A', 5, null, 12),
  ('e0000000-0000-4000-8000-000000000003', 1, 'SCH-40V-2A', 'Schottky diode 40V 2A', 5, null, 12),
  ('e0000000-0000-4000-8000-000000000004', 1, 'SCH-40V-3A', 'Schottky diode 40V 3A', 5, null, 13),
  ('e0000000-0000-4000-8000-000000000005', 1, 'SCH-60V-2A', 'Schottky diode 60V 2A', 5, null, 13),
  ('e0000000-0000-4000-8000-000000000006', 1, 'SCH-100V-3A', 'Schottky diode 100V 3A', 5, null, 13))
insert into Elements (GUID, ElementManufacturerID, ElementManufacturerName, ElementPartNumber, ElementSimpleDescription, ElementNotRecommendForNewDesign,
  ElementType, ElementValue, ElementPackageID, NewElementGUID, ElementPackageName, ElementPackageRegionID, ElementPackageRegionName, ElementPackageArea,
  ElementPackageHeight, ElementPackageLength, ElementPackageWidth, ElementPackageTypicalWorstCaseLoss, ElementPackagePinCount,
  ElementPackageTemperatureAmbMin, ElementPackageTemperatureAmbMax, ElementPackageCost1K, ElementPackageCost1M, ElementPackageMountTypeID, ElementPackageMountTypeName)
select v.GUID, M.ID, M.Name, v.PartNumber, v.Description, 0, v.ElementType, v.ElementValue, P.ID, null, P.Name, P.RegionID, R.Name, P.Area,
  P.Height, P.Length, P.Width, P.TypicalWorstCaseLoss, P.PinCount, P.TemperatureAmbMin, P.TemperatureAmbMax, P.Cost1K, P.Cost1M, P.MountTypeID, MT.Name
from v inner join Manufacturers M on M.ID = v.ManufacturerID inner join Packages P on P.ID = v.PackageID
  inner join Regions R on R.ID = P.RegionID inner join MountTypes MT on MT.ID = P.MountTypeID;

insert into CapacitorProperties (GUID, CapacitorSubTypeID, CapacitorIsStandard, CapacitorVoltageRating, CapacitorESL, CapacitorACCurrentRating, CapacitorMinESR, CapacitorMaxESR, CapacitorTolerance, CapacitorTanP) values
  ('a0000000-0000-4000-8000-000000000001', 11, 1, 50, 0.4, 2.0, 0.01, 0.02, 10, 0.05),
  ('a0000000-0000-4000-8000-000000000002', 11, 1, 25, 0.5, 2.0, 0.005, 0.01, 10, 0.05),
  ('a0000000-0000-4000-8000-000000000003', 11, 1, 50, 0.5, 2.0, 0.004, 0.008, 10, 0.05),
  ('a0000000-0000-4000-8000-000000000004', 11, 1, 25, 0.6, 2.0, 0.0025, 0.005, 10, 0.05),
  ('a0000000-0000-4000-8000-000000000005', 11, 1, 50, 0.8, 3.0, 0.0025, 0.005, 10, 0.05),
  ('a0000000-0000-4000-8000-000000000006', 11, 1, 100, 0.8, 3.0, 0.005, 0.01, 10, 0.05),
  ('a0000000-0000-4000-8000-000000000007', 11, 1, 16, 0.6, 2.0, 0.002, 0.004, 10, 0.05),
  ('a0000000-0000-4000-8000-000000000008', 11, 1, 25, 0.8, 3.0, 0.002, 0.004, 10, 0.05),
  ('a0000000-0000-4000-8000-000000000009', 11, 1, 50, 1, 3.0, 0.002, 0.004, 10, 0.05),
  ('a0000000-0000-4000-8000-000000000010', 11, 1, 6.3, 0.6, 2.0, 0.0015, 0.003, 10, 0.05),
  ('a0000000-0000-4000-8000-000000000011', 11, 1, 16, 0.8, 3.0, 0.0015, 0.003, 10, 0.05),
  ('a0000000-0000-4000-8000-000000000012', 11, 1, 25, 1, 3.0, 0.0015, 0.003, 10, 0.05),
  ('a0000000-0000-4000-8000-000000000013', 11, 1, 6.3, 0.8, 3.0, 0.001, 0.002, 10, 0.05),
  ('a0000000-0000-4000-8000-000000000014', 11, 1, 10, 1, 3.0, 0.001, 0.002, 10, 0.05),
  ('a0000000-0000-4000-8000-000000000015', 11, 1, 6.3, 1, 3.0, 0.001, 0.002, 10, 0.05),
  ('a0000000-0000-4000-8000-000000000016', 9, 1, 35, 3, 0.3, 0.18, 0.3, 20, 0.12),
  ('a0000000-0000-4000-8000-000000000017', 9, 1, 50, 3, 0.6, 0.09, 0.15, 20, 0.12),
  ('a0000000-0000-4000-8000-000000000018', 9, 1, 16, 3, 1.0, 0.048, 0.08, 20, 0.12),
  ('a0000000-0000-4000-8000-000000000019', 3, 1, 16, 3, 2.5, 0.015, 0.025, 20, 0.12),
  ('a0000000-0000-4000-8000-000000000020', 3, 1, 6.3, 3, 3.0, 0.009, 0.015, 20, 0.12),
  ('a0000000-0000-4000-8000-000000000021', 3, 1, 6.3, 3, 4.0, 0.005399999999999999, 0.009, 20, 0.12),
  ('a0000000-0000-4000-8000-000000000022', 2, 1, 6.3, 3, 4.0, 0.006, 0.01, 20, 0.12),
  ('f0000000-0000-4000-8000-000000000002', 6, 0, 0, 0, 0, 0, 0, 0, 0);

insert into InductorProperties (GUID, InductorDCR, InductorSATCurrentRating, InductorRMSCurrentRating) values
  ('b0000000-0000-4000-8000-000000000001', 0.004, 16, 12),
  ('b0000000-0000-4000-8000-000000000002', 0.006, 12, 10),
  ('b0000000-0000-4000-8000-000000000003', 0.002, 25, 18),
  ('b0000000-0000-4000-8000-000000000004', 0.004, 18, 14),
  ('b0000000-0000-4000-8000-000000000005', 0.012, 8, 7),
  ('b0000000-0000-4000-8000-000000000006', 0.03, 4, 3.5),
  ('b0000000-0000-4000-8000-000000000007', 0.018, 7, 6),
  ('b0000000-0000-4000-8000-000000000008', 0.05, 3.5, 3),
  ('b0000000-0000-4000-8000-000000000009', 0.025, 6, 5),
  ('b0000000-0000-4000-8000-000000000010', 0.035, 5, 4),
  ('b0000000-0000-4000-8000-000000000011', 0.09, 2.5, 2.2),
  ('b0000000-0000-4000-8000-000000000012', 0.045, 4.5, 3.8),
  ('b0000000-0000-4000-8000-000000000013', 0.07, 3.5, 3),
  ('b0000000-0000-4000-8000-000000000014', 0.1, 3, 2.5),
  ('b0000000-0000-4000-8000-000000000015', 0.06, 4.5, 4),
  ('b0000000-0000-4000-8000-000000000016', 0.09, 3.5, 3),
  ('b0000000-0000-4000-8000-000000000017', 0.13, 3, 2.5),
  ('b0000000-0000-4000-8000-000000000018', 0.15, 3, 2.4),
  ('b0000000-0000-4000-8000-000000000019', 0.22, 2.5, 2);

insert into MosfetsProperties (GUID, MosFETIsNType, MosFETNumChannels, MosFETBreakDownVoltage, MosFETForwardCurrentRating, MosFETRDSon2_5, MosFETRDson4_5, MosFETRDson10, MosFETRJunctionAmbient, MosFETRJunctionCase, MosFETPowerDissipationMax, MosFETGateCharge, MosFETGateDrainCharge, MosFETGateSourceCharge, MosFETSwitchCharge, MosFETThresholdVoltage, MosFETGateResistance, MosFETCapacitanceOutput, MosFETReverseRecoveryCharge, MosFETForwardTransconductance, MosFETFallTime, MosFETDeadTime, MosFET125to25Ratio) values
  ('d0000000-0000-4000-8000-000000000001', 1, 1, 25, 80, 0.0045, 0.0032, 0.0025, 40, 1.2, 3.0, 26, 5, 7, 8, 1.2, 1.0, 900, 30, 90, 6000, 20000, 1.5),
  ('d0000000-0000-4000-8000-000000000002', 1, 1, 30, 60, 0.008, 0.006, 0.0045, 40, 1.5, 2.5, 14, 3, 4, 5, 1.5, 1.0, 500, 20, 60, 5000, 20000, 1.5),
  ('d0000000-0000-4000-8000-000000000003', 1, 1, 30, 30, 0.016, 0.011, 0.008, 50, 2.5, 2.1, 7, 1.5, 2, 2.5, 1.6, 1.2, 250, 10, 35, 4000, 20000, 1.5),
  ('d0000000-0000-4000-8000-000000000004', 1, 1, 60, 35, 0.03, 0.016, 0.012, 45, 2.0, 2.5, 18, 4, 5, 6, 2.0, 1.5, 350, 40, 40, 8000, 30000, 1.7),
  ('d0000000-0000-4000-8000-000000000005', 1, 1, 100, 25, 0.08, 0.032, 0.025, 45, 2.0, 2.5, 22, 5, 6, 7, 2.5, 1.5, 300, 80, 30, 10000, 40000, 1.8),
  ('d0000000-0000-4000-8000-000000000006', 1, 1, 17, 9, 0.035, 0.026, 0.026, 40, 2.0, 2.0, 1, 0.3, 0.3, 0.6, 1.0, 1.0, 300, 0, 20, 2000, 10000, 1.4),
  ('d0000000-0000-4000-8000-000000000007', 1, 1, 17, 9, 0.025, 0.019, 0.019, 40, 2.0, 2.0, 1, 0.3, 0.3, 0.6, 1.0, 1.0, 300, 0, 20, 2000, 10000, 1.4),
  ('d0000000-0000-4000-8000-000000000008', 1, 1, 40, 3, 0.2, 0.13, 0.13, 40, 2.0, 2.0, 1, 0.3, 0.3, 0.6, 1.0, 1.0, 100, 0, 10, 2000, 10000, 1.5);

insert into DiodeProperties (GUID, DiodeTypeID, DiodeNumChannels, DiodeVoltageForward0, DiodeVoltageForward, DiodeCurrentForward, DiodeLeakageCurrent, DiodeBreakdownVoltage, DiodeTimeSwitching, DiodeReverseRecoveryCharge, DiodeRJunctionAmbient, DiodeRJunctionCase, DiodePowerDissipationMax, DiodeJunctionCapacitance) values
  ('e0000000-0000-4000-8000-000000000001', 3, 1, 0.2, 0.38, 1, 500, 20, null, null, 100, 30, 1.0, 100),
  ('e0000000-0000-4000-8000-000000000002', 3, 1, 0.25, 0.45, 1, 200, 40, null, null, 100, 30, 1.0, 80),
  ('e0000000-0000-4000-8000-000000000003', 3, 1, 0.25, 0.5, 2, 500, 40, null, null, 100, 30, 1.0, 150),
  ('e0000000-0000-4000-8000-000000000004', 3, 1, 0.25, 0.5, 3, 500, 40, null, null, 75, 20, 1.5, 200),
  ('e0000000-0000-4000-8000-000000000005', 3, 1, 0.3, 0.6, 2, 300, 60, null, null, 75, 20, 1.5, 120),
  ('e0000000-0000-4000-8000-000000000006', 3, 1, 0.35, 0.75, 3, 200, 100, null, null, 75, 20, 1.5, 150);

-- Internal switches: Position 0 = high side, 1 = low side; channels count from 0. The boost switch stands in the high-side place.
insert into InternalMosFETs (ControllerGUID, MosFETGUID, Position, ChannelNo) values
  ('c0000000-0000-4000-8000-000000054620', 'd0000000-0000-4000-8000-000000000006', 0, 0),
  ('c0000000-0000-4000-8000-000000054620', 'd0000000-0000-4000-8000-000000000007', 1, 0),
  ('c0000000-0000-4000-8000-000000061175', 'd0000000-0000-4000-8000-000000000008', 0, 0);

-- Controllers: TPS40040 buck controller (external FETs), TPS54620 buck converter (integrated FETs), TPS61175 boost converter.
insert into ControllerProperties (GUID, NumberOfOutputs, VoutMax, VoutMin, IoutMax, IoutMin, VinMin, VinMax, Vref, DefaultSwitchingFreq, MinSwitchingFreq, MaxSwitchingFreq, ControllerApplicationTypeName, SupportExternalSoftStart, SupportInternalSoftStart, InternalSoftStartTimeMin, InternalSoftStartTimeMax, ExternalSoftStartTimeMax, ExternalSoftStartTimeMin, SupportSynchronous, SupportNonSynchronous, SupportInternalUVLO, SupportExternalUVLO, MinGainMargin, MaxGainMargin, MinPhaseMargin, MaxPhaseMargin, MinCrossOverFreq, MaxCrossOverFreq, MaxOutRippleVoltage, MinOutRippleVoltage, MaxInRippleVoltage, MinInRippleVoltage, PackageArea, PackageHeight, ControllerFamilyTypeName, ControllerControlMethodTypeName, VrefTolerance, FamilyTypeID, CurrentDirection, ControlMethodTypeID, FreqTol, InternalHighSideMosFET, InternalLowSideMosFET, TopologyID, Name, MinimumOutputCapacitance, MaximumOutputCapacitance, MinimumInputCapacitance, MaximumInputCapacitance, MinimumInductance, MaximumInductance, MaximumLCFrequency, MinimumLCFrequency, MaximumDutyCycle, MinimumDutyCycle, SoftStartChargeCurrentMin, SoftStartChargeCurrentMax, SoftStartChargeCurrentNominal, ErrorAmplifierTypeID, InternalBoostRegulator, InternalBoostRegulatorVoltage, InternalBoostDropOutVoltage, OscillatorVoltageRampMin, OscillatorVoltageRampMax, OscillatorPulseWidthDelay, BiasVoltage, ErrorAmpGainBandwidthFrequency, ErrorAmpOpenLoopGain, BiasCurrent, AmplifierTypeName, LineRegulation, LoadRegulation, MinimumControllableOnTime, ExternalUVLOMaxStop, ExternalUVLONomStop, ExternalUVLOMinStop, ExternalUVLOMaxStart, ExternalUVLONomStart, ExternalUVLOMinStart, InternalUVLOMaxStop, InternalUVLONomStop, InternalUVLOMinStop, InternalUVLOMaxStart, InternalUVLONomStart, InternalUVLOMinStart, CurrentLimitThresholdMin, CurrentLimitThresholdNom, CurrentLimitThresholdMax, NumberOfPhases) values
  ('c0000000-0000-4000-8000-000000040040', 1, 4.5, 0.6, 15, 0, 2.25, 5.5, 0.6, 300000, 255000, 345000, 'Simple', 0, 1, 2000, 3000, 0, 0, 1, 0, 1, 0, 10, 20, 45, 60, 15000, 60000, 0.05, 0.005, 0.25, 0.05, 9, 1, 'TPS40K', 'Voltage Mode', 0.01, 1, 0, 0, 0.15, 0, 0, 1, 'TPS40040', 2.2e-05, 0.002, 1e-05, 0.001, 3e-07, 1e-05, 30000, 1000, 85, 0, 0, 0, 0, 1, 0, 0, 0, 0.75, 0.75, 0, 3.3, 10000000, 90, 1e-05, 'Operational', 0.005, 0.005, 100, 0, 0, 0, 0, 0, 0, 1.85, 1.8, 1.75, 2.15, 2.05, 1.95, 0.08, 0.1, 0.12, 1),
  ('c0000000-0000-4000-8000-000000054620', 1, 15, 0.8, 6, 0, 4.5, 17, 0.8, 480000, 200000, 1600000, 'Simple', 1, 0, 0, 0, 100000, 1000, 1, 0, 1, 1, 10, 20, 45, 60, 20000, 100000, 0.05, 0.005, 0.3, 0.05, 12, 1, 'SWIFT', 'Current Mode', 0.01, 0, 0, 1, 0.1, 1, 1, 1, 'TPS54620', 2.2e-05, 0.001, 1e-05, 0.001, 4.7e-07, 1.5e-05, 40000, 1000, 98, 0, 1.7e-06, 2.9e-06, 2.3e-06, 2, 1, 6.4, 0.1, 0, 0, 0, 0.8, 5000000, 80, 0.0006, 'Transconductance', 0.005, 0.005, 135, 1.15, 1.18, 1.21, 1.26, 1.21, 1.16, 3.7, 3.5, 3.3, 4.3, 4.0, 3.7, 7.5, 9.5, 11, 1),
  ('c0000000-0000-4000-8000-000000061175', 1, 38, 3, 1.5, 0, 2.9, 18, 1.229, 1200000, 200000, 2200000, 'Simple', 1, 0, 0, 0, 50000, 500, 0, 1, 1, 0, 10, 20, 45, 60, 5000, 40000, 0.1, 0.01, 0.3, 0.05, 32, 1, 'LoPwrDC', 'Current Mode', 0.015, 2, 0, 1, 0.15, 1, 0, 2, 'TPS61175', 1e-06, 0.0005, 4.7e-06, 0.0005, 2.2e-06, 4.7e-05, 20000, 500, 93, 0, 4e-06, 8e-06, 6e-06, 2, 0, 0, 0, 0, 0, 0, 1.229, 3000000, 80, 0.0035, 'Transconductance', 0.005, 0.005, 120, 0, 0, 0, 0, 0, 0, 2.5, 2.4, 2.3, 2.9, 2.7, 2.5, 3.0, 3.8, 4.6, 1);
