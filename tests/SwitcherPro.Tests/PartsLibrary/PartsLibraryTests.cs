/*
 * Tests the parts libraries the way the desktop program opens them: system library first, then the
 * user library files. NewManager builds a new LibraryManager for each step, so a file changed on
 * disk is read again, not taken from a cache. FilePath gets a library's file from its connection
 * string, and Execute runs raw SQL on a file to create an older or newer schema. Tests that change
 * a schema work on a copy of MyParts in the same folder and delete it in a finally block. Parts a
 * test adds to MyParts are deleted again, since another test expects MyParts to hold no inductors.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Reflection;
using MelviDor.PartsLibrary;
using MelviDor.PartsLibrary.Elements;
using Xunit;

namespace SwitcherPro.Tests.PartsLibrary
{
    /// <summary>
    /// The parts libraries as the desktop program opens them: the system library of the output folder and the
    /// user libraries of the folder the test App.config names under the home folder.
    /// </summary>
    public class PartsLibraryTests
    {
        /// <summary>
        /// Under Mono the first use of HttpRuntime (the library manager's cache) swaps the configuration system for
        /// the ASP.NET one, which does not read the test App.config; the client one is put back after it.
        /// </summary>
        static PartsLibraryTests()
        {
            // Reading the cache triggers the configuration swap here, once, before any test reads
            // configuration.
            object touch = System.Web.HttpRuntime.Cache;
            // The client configuration type is internal, so it is fetched by name and created
            // through its non-public constructor (the true argument).
            Type client = typeof(ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem");
            // The internal static ChangeConfigurationSystem puts the client configuration system
            // back in place of the one the cache access installed.
            typeof(ConfigurationManager).GetMethod("ChangeConfigurationSystem", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new[] { Activator.CreateInstance(client, true) });
        }

        /// <summary>A manager built the way LibraryManager.Instance builds the desktop one, without its cache.</summary>
        private static LibraryManager NewManager()
        {
            LibraryManager manager = new LibraryManager();
            // The desktop initialiser fills the manager passed by ref with its libraries.
            new LibraryManagerDesktop().InitializeLibraryManager(ref manager);
            return manager;
        }

        private static string FilePath(Library library)
        {
            // The connection is only used to parse the connection string; it is never opened, and
            // DataSource is the library's file path.
            return new SqlCeConnection(library.LibraryFilePath).DataSource;
        }

        private static void AssertSortedByPartNumber<T>(List<T> parts, int count) where T : Element
        {
            // The count is checked first, so a list that is sorted but has a part missing still
            // fails.
            Assert.Equal(count, parts.Count);
            // The repository order must equal a case-insensitive sort by part number; for example
            // "a", "B" passes, while "B", "a" fails.
            Assert.Equal(parts.Select(p => p.ElementPartNumber).OrderBy(n => n, StringComparer.CurrentCultureIgnoreCase), parts.Select(p => p.ElementPartNumber));
        }

        [Fact]
        public void Libraries_SystemLibraryFirstThenMyPartsCreatedOnFirstUse()
        {
            // Index 1 is the MyParts library; its file is deleted so the next manager has to
            // create it again.
            string myParts = FilePath(NewManager()[1]);
            File.Delete(myParts);

            // A second manager opens the folder after the delete, which is what creates the new
            // MyParts file.
            Library[] libraries = NewManager().Libraries;

            Assert.True(libraries[0].IsSystemLibrary);
            Assert.Equal(LibraryConnectionStatus.ConnectedToTheDatabase, libraries[0].LibraryConnectionStatus);
            Assert.Equal("MyParts", libraries[1].ToString());
            Assert.False(libraries[1].IsSystemLibrary);
            Assert.True(File.Exists(myParts));
            Assert.Equal(LibraryFileFormatCompatibilityStatus.CurrentReadWrite, libraries[1].LibraryFileFormatCompatibilityStatus);
            // A newly created MyParts holds no inductors, while the seeded system library holds
            // 19.
            Assert.Equal(0, libraries[1].GetInductorCount());
            Assert.Equal(19, libraries[0].GetInductorCount());
        }

        [Fact]
        public void Repositories_ReadThePartsOfEveryLibrarySortedByPartNumber()
        {
            LibraryManager manager = NewManager();

            // The system library's EMPTY-CAPACITOR is in the capacitor view but not in the count.
            AssertSortedByPartNumber(manager.CapacitorRepository.GetData(), manager.Libraries.Sum(l => l.GetCapacitorCount()) + 1);
            // Each repository list must hold exactly the parts counted across all open libraries.
            AssertSortedByPartNumber(manager.InductorRepository.GetData(), manager.Libraries.Sum(l => l.GetInductorCount()));
            AssertSortedByPartNumber(manager.MosFETRepository.GetDataMosFETview(), manager.Libraries.Sum(l => l.GetMosfetCount()));
            AssertSortedByPartNumber(manager.DiodeRepository.GetData(), manager.Libraries.Sum(l => l.GetDiodeCount()));

            Inductor inductor = manager.InductorRepository.GetData().Single(i => i.ElementPartNumber == "IND7x7-4.7UH-5A");
            // The inductance is stored in henries: 4.7 µH reads back as 0.0000047.
            Assert.Equal(0.0000047m, inductor.ElementValue);
            Assert.Equal(0.025m, inductor.InductorDCR);
            Assert.Equal("SMD 7x7", inductor.PackageName);
            Assert.Equal("Generic Magnetics", inductor.ManufacturerName);
            // The first diode in part-number order is expected to be a Schottky.
            Assert.Equal("Schottky", manager.DiodeRepository.GetData()[0].DiodeTypeName);
        }

        [Fact]
        public void AddInductor_ToMyParts_IsReadBackWithTheSystemParts()
        {
            LibraryManager manager = NewManager();
            Library myParts = manager[1];
            OperationalResult result = null;
            int manufacturerID = 0, packageID = 0;
            Guid guid = Guid.Empty;

            // Each step is asserted, so the test stops at the first add that fails, and the
            // inductor assert shows result.Message.
            Assert.True(myParts.AddManufacturer("Test Magnetics", "", "", ref result, ref manufacturerID));
            Assert.True(myParts.AddPackage("Test 6x6", 1, 1, 36m, 3m, 6m, 6m, null, 2, null, null, null, null, ref result, ref packageID));
            Assert.True(myParts.AddInductor(manufacturerID, packageID, "TEST-IND-3.3UH", 0.0000033m, "Test inductor", 0.02m, 6m, 5m, ref result, ref guid), result.Message);
            try
            {
                // Single requires the lookup by GUID to return exactly one inductor.
                Inductor inductor = manager.InductorRepository.GetDataByID(guid).Single();
                Assert.Equal("Test Magnetics", inductor.ManufacturerName);
                Assert.Equal("Test 6x6", inductor.PackageName);
                Assert.Equal(0.0000033m, inductor.ElementValue);
                Assert.Equal(6m, inductor.InductorSATCurrentRating);
                List<Inductor> all = manager.InductorRepository.GetData();
                // MyParts holds no other inductors, so the combined list is the system count plus
                // this one.
                Assert.Equal(manager[0].GetInductorCount() + 1, all.Count);
                Assert.Contains(all, i => i.GUID == guid);
            }
            finally
            {
                // The inductor is deleted even if an assertion failed, so MyParts is again empty
                // of inductors for later tests.
                myParts.DeleteElement(guid, ref result);
            }
        }

        [Fact]
        public void DeleteElement_RemovesThePartFromTheUserLibrary()
        {
            LibraryManager manager = NewManager();
            Library myParts = manager[1];
            OperationalResult result = null;
            int manufacturerID = 0, packageID = 0;
            Guid guid = Guid.Empty;
            myParts.AddManufacturer("Test Passives", "", "", ref result, ref manufacturerID);
            myParts.AddPackage("Test 0805", 1, 1, 2.5m, 1.25m, 2m, 1.25m, null, 2, null, null, null, null, ref result, ref packageID);
            Assert.True(myParts.AddCapacitor(manufacturerID, packageID, 9, "TEST-CAP-10UF", 0.00001m, "Test capacitor", 2, 0.0000000005m,
                0.002m, 0.004m, 16m, 3m, 10, 0.05m, true, ref result, ref guid), result.Message);
            // Exactly one capacitor is found by the new GUID before it is deleted.
            Assert.Single(manager.CapacitorRepository.GetDataByID(guid));

            Assert.True(myParts.DeleteElement(guid, ref result));

            Assert.Empty(manager.CapacitorRepository.GetDataByID(guid));
            // The count of 0 holds only while MyParts has no other capacitors left in it.
            Assert.Equal(0, myParts.GetCapacitorCount());
        }

        [Fact]
        public void NewerMajorVersionFile_IsIncompatible_RefusesWritesAndIsLeftOutOfReads()
        {
            Library myParts = NewManager()[1];
            // The copy sits in the MyParts folder, so the next manager opens it as a user library
            // named Newer.plib.
            string newer = Path.Combine(Path.GetDirectoryName(FilePath(myParts)), "Newer.plib");
            File.Copy(FilePath(myParts), newer, true);
            try
            {
                // Raising the schema's major number makes the copy a newer format than the code
                // supports.
                Execute(newer, "update SchemaVersion set Major = 2");
                LibraryManager manager = NewManager();
                Library library = manager.Libraries.Single(l => l.Name == "Newer.plib");
                OperationalResult result = null;
                int manufacturerID = 0;

                Assert.Equal(LibraryConnectionStatus.IncompatibleLibrary, library.LibraryConnectionStatus);
                Assert.Equal(LibraryFileFormatCompatibilityStatus.NewerUnSupported, library.LibraryFileFormatCompatibilityStatus);
                // Writes to the incompatible library are refused with false.
                Assert.False(library.AddManufacturer("Refused", "", "", ref result, ref manufacturerID));
                // The inductor total equals the system library's count alone, so nothing from the
                // refused library is read.
                Assert.Equal(manager[0].GetInductorCount(), manager.InductorRepository.GetData().Count);
            }
            finally
            {
                // The copy is deleted so that later managers do not open it.
                File.Delete(newer);
            }
        }

        [Fact]
        public void Version1_0File_IsUpgradedTo1_1WhenOpened()
        {
            Library myParts = NewManager()[1];
            string old = Path.Combine(Path.GetDirectoryName(FilePath(myParts)), "Old.plib");
            File.Copy(FilePath(myParts), old, true);
            try
            {
                // Minor 0 and the four columns removed from Packages, together with the matching
                // ElementPackage columns of Elements, turn the copy into the older schema; Cost1K,
                // for example, also drops ElementPackageCost1K.
                Execute(old, "update SchemaVersion set Minor = 0");
                foreach (string column in new[] { "Cost1K", "Cost1M", "TemperatureAmbMin", "TemperatureAmbMax" })
                {
                    Execute(old, "alter table Packages drop column " + column);
                    Execute(old, "alter table Elements drop column ElementPackage" + column);
                }
                // Opening the library through a new manager is what upgrades it.
                Library library = NewManager().Libraries.Single(l => l.Name == "Old.plib");
                OperationalResult result = null;
                int packageID = 0;

                Assert.Equal(1, library.DBSchemaMinorVersion);
                Assert.Equal(LibraryFileFormatCompatibilityStatus.CurrentReadWrite, library.LibraryFileFormatCompatibilityStatus);
                // The add fills the package's last four parameters, so it succeeds only if the
                // upgraded file has columns to take them.
                Assert.True(library.AddPackage("Upgraded", 1, 1, null, null, null, null, null, null, 0.5m, 0.3m, -40, 125, ref result, ref packageID), result.Message);
            }
            finally
            {
                File.Delete(old);
            }
        }

        [Fact]
        public void ElementRepository_FindsTheSinglePlaceholderElements()
        {
            // Uses the shared LibraryManager.Instance, not a new manager.
            MelviDor.PartsLibrary.Provider.IElementRepository elements = LibraryManager.Instance.ElementRepository;

            // Each placeholder must have exactly this fixed GUID.
            Assert.Equal(new Guid("f0000000-0000-4000-8000-000000000001"), elements.EmptyResistor);
            Assert.Equal(new Guid("f0000000-0000-4000-8000-000000000002"), elements.EmptyCapacitor);
            Assert.Equal(new Guid("f0000000-0000-4000-8000-000000000003"), elements.OptionalLine);
            Assert.Equal(new Guid("f0000000-0000-4000-8000-000000000004"), elements.OpenResistor);
        }

        private static void Execute(string file, string sql)
        {
            // The file path is quoted inside the connection string, so a path with spaces still
            // parses; the using block closes the connection after the one command.
            using (SqlCeConnection connection = new SqlCeConnection("Data Source = \"" + file + "\""))
            {
                connection.Open();
                new SqlCeCommand(sql) { Connection = connection }.ExecuteNonQuery();
            }
        }
    }
}
