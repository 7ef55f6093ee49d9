/*
 * Checks the part tables that design selection queries through the table adapters against the
 * seeded design database, which the "Design database" collection shares. Each test builds its
 * adapters, reads a whole view and one filtered query, and compares part numbers, counts or stored
 * GUIDs with known seeded rows. The capacitor adapter's ClearCache is static. It is called in the
 * constructor and between the two reads of a test, so that no read is answered from a table an
 * earlier read left behind.
 */
using System;
using System.Linq;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.CapacitorDataSetTableAdapters;
using EVTARIX.SwitcherPro.DataSets.DiodeDataSetTableAdapters;
using EVTARIX.SwitcherPro.DataSets.InductorDataSetTableAdapters;
using EVTARIX.SwitcherPro.DataSets.MosFETDataSetTableAdapters;
using Xunit;
using Core = EVTARIX.SwitcherPro.DataSets.Core;

namespace SwitcherPro.Tests.DataSets
{
    /// <summary>The part tables the design engine selects from: the parts libraries plus the design database's virtual parts.</summary>
    [Collection("Design database")]
    public class PartsTests : DesignDatabase
    {
        public PartsTests()
        {
            // Runs before every test in the shared collection, so capacitor data read by an
            // earlier test cannot answer this test's queries.
            CapacitorViewTableAdapter.ClearCache();
        }

        [Fact]
        public void Capacitors_LibraryPartsAndASelectionByRatings()
        {
            Core.CapacitorDataSet.CapacitorViewDataTable all = new CapacitorViewTableAdapter().GetData();
            Core.CapacitorDataSet.CapacitorViewDataTable selected = new CapacitorViewTableAdapter().GetDataBySelectCapacitorOutput(0.00001m, 0.00001m, 9, 25m, null, null, null, null, null, 1);

            // Select() with no filter returns every row as a plain DataRow, so each row is cast to
            // the typed row before ElementPartNumber is read.
            Assert.Contains(all.Select(), r => ((Core.CapacitorDataSet.CapacitorViewRow)r).ElementPartNumber == "CC0805-2.2UF-50V");
            // The filtered rows are sorted by ElementPartNumber before the comparison, so the
            // adapter's own row order does not affect the result.
            Assert.Equal(new[] { "CC1206-10UF-25V", "CC1210-10UF-50V" }, selected.Select("", "ElementPartNumber").Select(r => (string)r["ElementPartNumber"]));
        }

        [Fact]
        public void GetDataBySelectCapacitorVirtualByValueAndVoltageAndTolerance_CreatesTheVirtualCapacitorOnceInTheSmallestPackage()
        {
            CapacitorViewTableAdapter capacitors = new CapacitorViewTableAdapter();

            // The first call creates the virtual capacitor. The second, identical call runs after
            // ClearCache, so it must find the stored part again; an equal GUID and a count of one
            // show it found that row rather than adding a second one.
            Core.CapacitorDataSet.CapacitorViewDataTable created = capacitors.GetDataBySelectCapacitorVirtualByValueAndVoltageAndTolerance(0.000001m, 6.3m, 10);
            CapacitorViewTableAdapter.ClearCache();
            Core.CapacitorDataSet.CapacitorViewDataTable found = capacitors.GetDataBySelectCapacitorVirtualByValueAndVoltageAndTolerance(0.000001m, 6.3m, 10);

            // The created part takes the smallest package, which is expected to be 0402.
            Assert.Equal("0402", created[0].PackageName);
            Assert.Equal(created[0].GUID, found[0].GUID);
            Assert.Equal(1, found.Count);
        }

        [Fact]
        public void GetDataBySelectCapacitorVirtualByValueAndVoltageAndTolerance_NoPackageHoldsIt_GivesNoCapacitor()
        {
            CapacitorViewTableAdapter capacitors = new CapacitorViewTableAdapter();
            // The seeded EVM designs' virtual capacitors are in the design database's region (USA) and mount type codes.
            int virtualCapacitors = capacitors.GetData().Select("TypeID = 7").Length;
            // A non-zero count guards the final comparison. With no seeded virtual rows, equal
            // counts of zero before and after would pass even if the failed call had stored a row.
            Assert.NotEqual(0, virtualCapacitors);

            // With no package able to hold this value, the call returns an empty table. Re-reading
            // after ClearCache confirms that the number of TypeID 7 rows did not change.
            Assert.Equal(0, capacitors.GetDataBySelectCapacitorVirtualByValueAndVoltageAndTolerance(0.001m, 6.3m, 10).Count);
            CapacitorViewTableAdapter.ClearCache();
            Assert.Equal(virtualCapacitors, capacitors.GetData().Select("TypeID = 7").Length);
        }

        [Fact]
        public void Inductors_LibraryPartsAndASelectionByValueAndCurrents()
        {
            InductorViewTableAdapter inductors = new InductorViewTableAdapter();

            Core.InductorDataSet.InductorViewDataTable selected = inductors.GetDataByValueAndRmsAndSATandHeightAndRegion(0.0000047m, 0.0000047m, 4m, null, null, null, null, null);

            // 19 is the number of inductor rows in the seeded library, so adding or removing a
            // seeded inductor changes this expectation.
            Assert.Equal(19, inductors.GetData().Count);
            Assert.Equal("IND7x7-4.7UH-5A", selected[0].ElementPartNumber);
            // Only one seeded inductor meets the given value bounds and current.
            Assert.Equal(1, selected.Count);
        }

        [Fact]
        public void MosFETs_LibraryPartsAndASelectionByRatings()
        {
            MosFETViewTableAdapter mosfets = new MosFETViewTableAdapter();

            // The nulls leave those filters unset, and of the seeded MOSFETs exactly one is
            // expected to pass the given limits.
            MosFETDataSet.MosFETViewDataTable selected = mosfets.GetDataByTypeAndVoltageAndGateChargeAndForwardCurrentAndHeightAndMount(true, 50m, null, 30m, null, null);

            Assert.Contains(mosfets.GetDataMosFETview().Select(), r => (string)r["ElementPartNumber"] == "NFET-25V-3M");
            Assert.Equal(new[] { "NFET-60V-12M" }, selected.Select().Select(r => (string)r["ElementPartNumber"]));
        }

        [Fact]
        public void Diodes_LibraryPartsAndASelectionByVoltageAndCurrent()
        {
            DiodeViewTableAdapter diodes = new DiodeViewTableAdapter();

            DiodeDataSet.DiodeViewDataTable selected = diodes.GetDataByVinCurrentMountAndPriority(50m, 2.5m, 3, 0, 1);

            // 6 is the number of seeded diode rows; only one of them meets the voltage, current
            // and mount arguments below.
            Assert.Equal(6, diodes.GetData().Count);
            Assert.Equal(new[] { "SCH-100V-3A" }, selected.Select().Select(r => (string)r["ElementPartNumber"]));
        }
    }
}
