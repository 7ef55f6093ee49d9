/*
 * Tests a conversion that moves DesignElementXRef from integer element IDs to element GUIDs. Each
 * test builds an old-schema VistaDB design database from a SQL script in its own temporary folder,
 * next to a copy of the parts library. It then runs the conversion on its own thread, polls until
 * the conversion reports done, reopens the database and queries the result. The seed holds two
 * designs. Design 1 is kept and holds a controller, an empty resistor and a virtual resistor.
 * Design 2 is marked for deletion and holds an inductor that is not recommended for new designs.
 * The culture test reruns the first test under de-DE.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using DataConversion;
using VistaDB.Provider;
using Xunit;

namespace SwitcherPro.Tests.DataConversion
{
    /// <summary>
    /// DesignDatabaseBeforeGUIDs is internal because DesignMigratorUpgradeTests builds its
    /// version-192 database from the same script.
    /// </summary>
    public class ConvertSwitcherProDesignElementXRefToUseGUIDsTests
    {
        // The parts of a design database before its elements had GUIDs that the conversion reads.
        internal const string DesignDatabaseBeforeGUIDs = @"
create table ElementTypes (ID tinyint primary key, Name nvarchar(50) not null);
create table Manufacturers (ID int primary key, Name nvarchar(100) not null);
create table MountTypes (ID tinyint primary key, Name nvarchar(50) not null);
create table Regions (ID tinyint primary key, Name nvarchar(50) not null);
create table CapacitorSubTypes (ID tinyint primary key, SubTypeName nvarchar(50) not null);
create table DiodeTypes (ID tinyint primary key, Typename nvarchar(50) not null);
create table Packages (ID int primary key, Name nvarchar(50) not null, MountTypeID tinyint not null, RegionID tinyint not null, Area decimal(18,4),
  Height decimal(18,4), Length decimal(18,4), Width decimal(18,4), TypicalWorstCaseLoss decimal(18,4), PinCount tinyint, Cost1K decimal(18,4), Cost1M decimal(18,4), TemperatureAmbMin smallint, TemperatureAmbMax smallint);
create table Elements (ID int primary key, ElementManufacturerID int not null, ElementPartNumber nvarchar(50) not null, ElementSimpleDescription nvarchar(100),
  ElementNotRecommendForNewDesign bit not null, ElementType tinyint not null, ElementValue decimal(28,14), ElementPackageID int not null);
create table ResistorProperties (ElementID int not null, Tolerance tinyint not null);
create table CapacitorProperties (ID int not null, CapacitorSubTypeID tinyint, CapacitorIsStandard bit, CapacitorVoltageRating decimal(16,8), CapacitorESL decimal(28,14),
  CapacitorACCurrentRating decimal(16,8), CapacitorMinESR decimal(16,8), CapacitorMaxESR decimal(16,8), CapacitorTolerance tinyint, CapacitorTanP decimal(16,8));
create table InductorProperties (ID int not null, InductorDCR decimal(16,8), InductorSATCurrentRating decimal(16,8), InductorRMSCurrentRating decimal(16,8));
create table DiodeProperties (ID int not null, DiodeTypeID tinyint, DiodeNumChannels tinyint, DiodeVoltageForward0 decimal(16,8), DiodeVoltageForward decimal(16,8),
  DiodeCurrentForward decimal(16,8), DiodeLeakageCurrent decimal(28,14), DiodeBreakdownVoltage decimal(16,8), DiodeTimeSwitching decimal(28,14),
  DiodeReverseRecoveryCharge decimal(28,14), DiodeRJunctionCase decimal(16,8), DiodePowerDissipationMax decimal(16,8), DiodeJunctionCapacitance decimal(28,14));
create table MosfetsProperties (ID int not null, MosfetIsNType bit, MosfetNumChannels tinyint, MosfetBreakDownVoltage int, MosfetForwardCurrentRating decimal(16,8),
  MosfetRDSon2_5 decimal(16,8), MosfetRDSon4_5 decimal(16,8), MosfetRDSon10 decimal(16,8), MosfetRJunctionAmbient decimal(16,8), MosfetRJunctionCase decimal(16,8),
  MosfetPowerDissipationMax decimal(16,8), MosfetGateCharge decimal(28,14), MosfetGateDrainCharge decimal(28,14), MosfetGateSourceCharge decimal(28,14),
  MosfetSwitchCharge decimal(28,14), MosfetThresholdVoltage decimal(16,8), MosfetGateResistance decimal(16,8), MosfetCapacitanceOutput decimal(28,14),
  MosfetReverseRecoveryCharge decimal(28,14), MosfetForwardTransconductance decimal(16,8));
create table ControllerProperties (ElementID int not null, VoutMax decimal(18,4), VinMax decimal(18,4), IoutMax decimal(18,4), IoutMin decimal(18,4), VinMin decimal(18,4));
create table Designs (ID int primary key, Name nvarchar(50) not null, MarkedForDeletion bit);
create table DesignElementXRef (DesignID int not null, ElementID int not null, ElementPosition int not null, Quantity tinyint, ElementName nvarchar(50),
  IsElementLocked bit, IsVisible bit, SocketTypeID tinyint, IsReadOnly bit);
create table StoredProcedures (Name nvarchar(128) primary key, Body ntext);
insert into ElementTypes values (1, 'Controller'), (2, 'Inductor'), (3, 'EmptyResistor'), (6, 'VirtualResistor');
insert into Manufacturers values (1, 'Generic Semiconductor'), (38, 'Standard');
insert into MountTypes values (1, 'Surface Mount');
insert into Regions values (1, 'Global');
insert into Packages values (1, '0603', 1, 1, 1.28, 0.8, 1.6, 0.8, null, 2, 0.02, 0.012, -40, 85), (14, 'SON-10 3x3', 1, 1, 9, 1.0, 3, 3, null, 10, 0.95, 0.57, -40, 85);
insert into Elements values (1, 1, 'TPS40040', 'buck controller', 0, 1, null, 14), (2, 38, 'Empty', null, 0, 3, null, 1),
  (3, 38, 'Standard', 'Film Resistor', 0, 6, 10000, 1), (4, 38, 'L-OLD', null, 1, 2, 0.0000047, 1);
insert into ControllerProperties values (1, 4.5, 5.5, 15, 0, 2.25);
insert into ResistorProperties values (3, 1);
insert into Designs values (1, 'kept', null), (2, 'deleted', 1);
insert into DesignElementXRef values (1, 1, 1, 1, 'U1', 0, 1, 1, 0), (1, 2, 2, 1, 'R1', 0, 1, 1, 0), (1, 3, 3, 1, 'R2', 0, 1, 1, 0), (2, 4, 1, 1, 'L1', 0, 1, 1, 0);";

        // Converts a design database made from DesignDatabaseBeforeGUIDs and the given SQL in a new folder.
        private static VistaDBConnection ConvertDesignDatabase(string folder, string sql)
        {
            // File.Copy does not overwrite, so the folder must not already hold SystemParts.plib.
            // Each caller passes a new GUID-named folder.
            Directory.CreateDirectory(folder);
            string partsLibrary = Path.Combine(folder, "SystemParts.plib");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NewSystemPartsMaster.plib"), partsLibrary);
            string designDatabase = Path.Combine(folder, "SwitcherProDB.vdb3");
            // The design database starts as an empty file at the path the conversion later opens.
            // The schema script and the caller's SQL run as one batch, so the extra inserts can
            // refer to the seeded rows; an empty string adds nothing.
            File.WriteAllBytes(designDatabase, new byte[0]);
            VistaDBConnection design = new VistaDBConnection("Data Source=" + designDatabase);
            design.Open();
            new VistaDBCommand(DesignDatabaseBeforeGUIDs + sql, design).ExecuteNonQuery();
            // The test's connection stays closed while the conversion runs. It is reopened only
            // after DoneConversion is set.
            design.Close();

            // The conversion gets commands and connections of its own, unopened: a SQL CE
            // connection to the copied parts library and a VistaDB connection to the design
            // database.
            ConvertSwitcherProDesignElementXRefToUseGUIDs conversion = new ConvertSwitcherProDesignElementXRefToUseGUIDs(new SqlCeCommand(),
                new SqlCeConnection("Data Source=" + partsLibrary + ";password='x';"), new VistaDBCommand(), new VistaDBConnection("Data Source=" + designDatabase), true);
            // Start does not block here. The loop below checks DoneConversion every 100 ms and
            // stops after two minutes, so a conversion that never finishes fails the test rather
            // than hanging it.
            conversion.Start();
            Stopwatch waited = Stopwatch.StartNew();
            while (!conversion.DoneConversion && waited.Elapsed < TimeSpan.FromMinutes(2))
            {
                Thread.Sleep(100);
            }

            // After a timeout, the failure message is the conversion's StatusMessage.
            Assert.True(conversion.DoneConversion, conversion.StatusMessage);
            // The reopened connection goes back to the caller, which closes it.
            design.Open();
            return design;
        }

        [Fact]
        public void Start_PointsTheDesignElementsAtLibraryAndVirtualElementGUIDs()
        {
            // A GUID in the folder name keeps each run's files apart, including the nested run
            // made by the culture test.
            string folder = Path.Combine(Path.GetTempPath(), "conversion-" + Guid.NewGuid().ToString("N"));
            VistaDBConnection design = ConvertDesignDatabase(folder, "");
            DataTable xref = new DataTable();
            // Ordering by DesignID, then ElementPosition, puts design 1's U1, R1 and R2 at rows 0,
            // 1 and 2, because design 2's row is expected to be gone.
            new VistaDBDataAdapter(new VistaDBCommand("select ElementGUID from DesignElementXRef order by DesignID, ElementPosition", design)).Fill(xref);
            // SelectElementByPartNumber is a stored procedure in the converted design database.
            // Called with "Standard", it returns the GUID that the database gives its own virtual
            // resistor, so row 2 is compared with a value read back rather than a fixed GUID.
            VistaDBCommand selectElement = new VistaDBCommand("SelectElementByPartNumber", design);
            selectElement.CommandType = CommandType.StoredProcedure;
            selectElement.Parameters.AddWithValue("@PartNumber", "Standard");
            object virtualResistor = selectElement.ExecuteScalar();
            // DesignElementInformation in the design database must hold a copy of the controller,
            // found by the same GUID that row 0 points at.
            object copiedController = new VistaDBCommand("select ElementPartNumber from DesignElementInformation where GUID = 'c0000000-0000-4000-8000-000000040040'", design).ExecuteScalar();
            design.Close();
            // The deleted design's element is gone; the others point at the library's controller and
            // empty resistor and at the design database's own virtual resistor.
            Assert.Equal(3, xref.Rows.Count);
            // Rows 0 and 1 must hold the fixed library GUIDs of the controller and the empty
            // resistor.
            Assert.Equal(new Guid("c0000000-0000-4000-8000-000000040040"), xref.Rows[0][0]);
            Assert.Equal(new Guid("f0000000-0000-4000-8000-000000000001"), xref.Rows[1][0]);
            Assert.Equal(virtualResistor, xref.Rows[2][0]);
            Assert.Equal("TPS40040", copiedController);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void Start_KeepsAPartTheLibraryLacksWithItsOwnData()
        {
            string folder = Path.Combine(Path.GetTempPath(), "conversion-" + Guid.NewGuid().ToString("N"));
            // A user's own inductor, which the system library does not hold, in the kept design.
            VistaDBConnection design = ConvertDesignDatabase(folder, "insert into InductorProperties values (4, 0.02, 3, 2.5);" +
                "insert into DesignElementXRef values (1, 4, 4, 1, 'L1', 0, 1, 1, 0);");
            // Element 4 (L-OLD) was only in the deleted design; the extra row puts it in design 1
            // at position 4. The join passes only if that xref row points at a
            // DesignElementInformation row that still carries the old part number.
            object partNumber = new VistaDBCommand("select I.ElementPartNumber from DesignElementXRef X inner join DesignElementInformation I on I.GUID = X.ElementGuid where X.ElementPosition = 4", design).ExecuteScalar();
            design.Close();
            Assert.Equal("L-OLD", partNumber);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void Start_UnderACultureWithDecimalCommas_StillWritesTheCopiedElements()
        {
            // The current culture is saved and restored in finally, so later code on this thread
            // runs under its own culture.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Under Mono the conversion thread takes the culture of the thread that starts it.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // de-DE writes decimals with a comma. Copied values such as 0.0000047 or 1.28
                // would be written as text in a format other than the invariant one, and the same
                // assertions as under the default culture must still pass.
                Start_PointsTheDesignElementsAtLibraryAndVirtualElementGUIDs();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
