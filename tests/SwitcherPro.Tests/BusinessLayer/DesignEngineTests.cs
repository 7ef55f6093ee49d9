/*
 * Tests that drive the design engine the way the desktop does and then read the results back
 * through the table adapters. Input builds a one-channel request, Create hands it to
 * CreateNewDesign, and CreateDesign additionally insists that a design id came back;
 * AssertDesignWritten then checks the stored rows. MyDesignsFolder, DesktopUser and
 * TPS54620EVMDesign come from the DesignDatabase base. Tests in the "Design database" collection
 * do not run in parallel with each other, and xUnit builds a new instance per test, so the
 * constructor clears the application cache before every test.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlServerCe;
using System.Globalization;
using System.Linq;
using System.Threading;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters;
using EVTARIX.SwitcherPro.DataSets.DesignElementDataSetTableAdapters;
using EVTARIX.SwitcherPro.DataSets.DesignInputDataSetTableAdapters;
using EVTARIX.SwitcherPro.DataSets.DesignMessageDataSetTableAdapters;
using SwitcherPro.Tests.DataSets;
using Xunit;

namespace SwitcherPro.Tests.BusinessLayer
{
    /// <summary>
    /// The design engine's jobs as the desktop calls them, on the seeded parts library and a fresh
    /// copy of the design database.
    /// </summary>
    [Collection("Design database")]
    public class DesignEngineTests : DesignDatabase
    {
        /// <summary>
        /// Controller IDs for the external-FET buck, integrated-FET buck and boost cases below;
        /// each test passes them as the controller of a new design.
        /// </summary>
        private static readonly Guid TPS40040 = new Guid("c0000000-0000-4000-8000-000000040040");
        private static readonly Guid TPS54620 = new Guid("c0000000-0000-4000-8000-000000054620");
        private static readonly Guid TPS61175 = new Guid("c0000000-0000-4000-8000-000000061175");

        /// <summary>
        /// One engine per test instance, since xUnit creates a fresh instance for each test.
        /// </summary>
        private readonly DesignEngine engine = new DesignEngine();

        public DesignEngineTests()
        {
            // The engine and the adapters cache designs and parts in the application cache; each
            // test starts on its own database copy, so nothing cached by another may be used.
            foreach (System.Collections.DictionaryEntry entry in System.Web.HttpRuntime.Cache)
                System.Web.HttpRuntime.Cache.Remove((string)entry.Key);
        }

        // What the new-design page hands over: one channel with Vin range, Vout and Iout.
        private static DesignInputNullable Input(double vinMin, double vinMax, double vout, double ioutMax)
        {
            // Fixed options for a simple single-phase, surface-mount design; only the four channel
            // values below vary between tests, and the other channel fields keep their defaults.
            DesignInputNullable input = new DesignInputNullable(1);
            input.ControllerApplicationType = ControllerApplicationTypes.Simple;
            input.NumberOfPhases = 1;
            input.SurfaceMountOnly = true;
            input.SynchronousSwitchingOnly = false;
            input.UseSheildedInductorOnly = false;
            input.InternalSoftStart = false;
            input.InternalUVLO = false;
            DesignInputChannelNullable channel = new DesignInputChannelNullable();
            channel.VinMin = vinMin;
            channel.VinMax = vinMax;
            channel.Vout = vout;
            channel.IoutMax = ioutMax;
            input.SetChannel(0, channel);
            return input;
        }

        /// <summary>
        /// The folder, input and preference are passed by ref, so local copies are used; this way
        /// the engine cannot change the shared MyDesignsFolder value.
        /// </summary>
        private DesignOutput Create(Guid controller, DesignInputNullable input)
        {
            DesignPreference preference = new DesignPreference();
            int folder = MyDesignsFolder;
            return engine.CreateNewDesign("Test design", controller, ref folder, DesktopUser, ref input, ref preference);
        }

        private int CreateDesign(Guid controller, double vinMin, double vinMax, double vout, double ioutMax)
        {
            // The failure text is the engine's messages, so a rejected design shows why. Tests
            // that expect a rejection call Create instead, because it returns an id of -1.
            DesignOutput output = Create(controller, Input(vinMin, vinMax, vout, ioutMax));
            Assert.True(output.DesignId > 0, output.AllMessagesWithPrimaryOnTop);
            return output.DesignId;
        }

        // The design row, its parts, its inputs and its messages are in the database.
        private static void AssertDesignWritten(int designID, Guid controller, double vout)
        {
            Assert.Equal("Test design", new DesignsTableAdapter().GetDataByID(designID)[0].Name);
            Guid? stored = null;
            new DesignsTableAdapter().SelectDesignControllerIDbyDesignID(designID, ref stored);
            Assert.Equal(controller, stored);
            // A written design has more than five element rows, so the check fails if the parts
            // were not stored.
            Assert.True(new DesignElementsTableAdapter().GetData(designID).Rows.Count > 5);
            Assert.Equal(vout, new DesignInputsTableAdapter().GetData(designID)[0].Vout);

            ControllerTypes type;
            Design design;
            // A new engine reloads the design from the database, so the message counts come from
            // what was stored and not from the engine that wrote it.
            Assert.True(new DesignEngine().LoadDesignObjectFromDatabase(designID, out type, out design).Success);
            int errorsAndWarnings = design.GetDesignMessages().Count(m => m.Type == DesignMessage.DesignMessageTypes.Error || m.Type == DesignMessage.DesignMessageTypes.Warning);
            // The stored error-and-warning count must match what the reloaded design reports.
            Assert.Equal(errorsAndWarnings, (int)new DesignMessagesTableAdapter().SelectDesignMessagesErrorWarningCount(designID));
        }

        [Fact]
        public void CreateNewDesign_ExternalFetBuck_WritesTheDesign()
        {
            AssertDesignWritten(CreateDesign(TPS40040, 4.5, 5.5, 1.8, 3), TPS40040, 1.8);
        }

        [Fact]
        public void CreateNewDesign_IntegratedFetBuck_WritesTheDesign()
        {
            AssertDesignWritten(CreateDesign(TPS54620, 8, 17, 3.3, 3), TPS54620, 3.3);
        }

        [Fact]
        public void CreateNewDesign_Boost_WritesTheDesign()
        {
            // Vout of 15 V is above the whole 3.3 to 6 V input range, which a boost needs.
            AssertDesignWritten(CreateDesign(TPS61175, 3.3, 6, 15, 0.5), TPS61175, 15);
        }

        [Fact]
        public void CreatedDesign_GivesAnalysisStressEfficiencyLoopAndSchematic()
        {
            int id = CreateDesign(TPS54620, 8, 17, 3.3, 3);

            DataTable analysis, stress;
            Assert.True(engine.GetAnalysisInformation(id, out analysis).Success);
            Assert.True(analysis.Rows.Count > 0);
            Assert.True(engine.GetStressInformation(id, out stress).Success);
            Assert.True(stress.Rows.Count > 0);

            // Every efficiency point must be a percentage between 1 and 100.
            EfficiencyCurve efficiency = engine.GetDesignEfficiencyCurve(id, 0);
            Assert.True(efficiency.NumberOfPoints > 0);
            Assert.All(efficiency.GetEfficiencyData(), p => Assert.InRange(p.PercentageForVinMax, 1, 100));
            // At full load the losses include at least the inductor's Iout²·DCR.
            ControllerTypes type;
            Design design;
            Assert.True(engine.LoadDesignObjectFromDatabase(id, out type, out design).Success);
            // Example: Pout = 9.9 W; with a DCR of 0.01 ohm, inductorLoss = 0.09 W, so full-load
            // efficiency must stay below 100 * 9.9 / 9.99, about 99.1%.
            double pout = 3.3 * 3, inductorLoss = 3 * 3 * ((Inductor)design.Channels.getSocketComponent(0, ElementRoles.Inductor)).DCR;
            Assert.True(efficiency.GetEfficiencyData().Last().PercentageForVinMax < 100 * pout / (pout + inductorLoss));
            // The seeded ESL (nH) is loaded in henries, and the output ripple counts it.
            Capacitor output = (Capacitor)design.Channels.getSocketComponent(0, ElementRoles.CapacitorOutBulk);
            // The ESL must lie between 0.1 and 10 nH in henries; a value left in nanohenries would
            // fall far outside this range.
            Assert.InRange(output.ESL, 1e-10, 1e-8);
            double ripple = OutputRipple(design, type);
            // Only the in-memory design is changed here. OutputRipple recalculates from that
            // object, so the ripple must drop by more than 0.2 mV once the ESL is practically
            // removed.
            output.ESL = 1e-15;
            Assert.True(ripple > OutputRipple(design, type) + 0.2, ripple + " mV");

            LoopResponseCurve[] curves;
            LoopDetails details;
            Assert.True(engine.GetDesignLoopResponseCurves(id, 0, out curves, out details).Success);
            Assert.Contains(curves, c => c.Type == LoopResponseChartTypes.Total && c.NumberOfPoints > 0);
            Assert.True(details.CrossOverFreq > 0);

            // The bitmap is disposed after its width is checked.
            using (System.Drawing.Bitmap schematic = engine.GetDesignSchematicImage(id))
                Assert.True(schematic.Width > 0);
        }

        // The analysis table's Output Ripple maximum, in mV.
        private static double OutputRipple(Design design, ControllerTypes type)
        {
            DataTable analysis;
            Assert.True(design.GetAnalysisInformation(type, out analysis).Success);
            // The analysis table holds its figures as invariant-culture text, so the Output Ripple
            // row's maximum is parsed back into a number.
            return double.Parse((string)analysis.Select("Parameter = 'Output Ripple'")[0]["Calculated Maximum"], CultureInfo.InvariantCulture);
        }

        private static double Value(DataRow row)
        {
            // Component values are read through ToString and parsed with the invariant culture,
            // whatever type the column has.
            return double.Parse(row["Value"].ToString(), CultureInfo.InvariantCulture);
        }

        // The What If view's "Apply to Design" (its recalculation is tested through the view).
        [Fact]
        public void WhatIf_SaveChangesToCompensationComponents_StoresTheNewComponents()
        {
            int id = CreateDesign(TPS40040, 4.5, 5.5, 1.8, 3);
            DesignEngine.WhatIfTestCase testCase = new DesignEngine.WhatIfTestCase();
            DesignEngine.ComponentTable components = new DesignEngine.ComponentTable(), saved = new DesignEngine.ComponentTable();
            DesignEngine.FrequencyTable frequencies = new DesignEngine.FrequencyTable();
            bool locked = false;
            LoopResponseCurve[] curves;
            LoopDetails details;
            double ilpp, duty, minL;
            // The first read fills components with the compensation parts of the stored design.
            Assert.True(engine.GetDesignWhatIfAnalysis(id, DesignEngine.WhatIfMode.GetDataFromRealDesign, ref testCase, ref components, ref frequencies,
                ref locked, out curves, out ilpp, out duty, out minL, out details, 0).Success);
            DataRow r3 = components.Select("Name = 'R3'")[0];
            // Only R3 is changed, to twice its value, written back as invariant text.
            r3["Value"] = (Value(r3) * 2).ToString(CultureInfo.InvariantCulture);

            Assert.True(engine.SaveChangesToCompensationComponents(0, id, components, locked).Success);

            // The second read goes into a separate table, saved, so the comparison below reads
            // what was actually stored and not the edited table.
            Assert.True(engine.GetDesignWhatIfAnalysis(id, DesignEngine.WhatIfMode.GetDataFromRealDesign, ref testCase, ref saved, ref frequencies,
                ref locked, out curves, out ilpp, out duty, out minL, out details, 0).Success);
            // Rows are matched by SocketID and must agree to 6 decimals: R3 must come back doubled
            // and every other part unchanged.
            foreach (DataRow row in components.Rows)
                Assert.Equal(Value(row), Value(saved.Select("SocketID = " + row["SocketID"])[0]), 6);
        }

        [Fact]
        public void ReDesignWithNewInput_SavesTheRedesign()
        {
            int id = CreateDesign(TPS54620, 8, 17, 3.3, 3);
            DesignPreference preference = new DesignPreference();
            int folder = MyDesignsFolder;
            // Same inputs except Vout, which drops from 3.3 to 1.8 V.
            DesignOutput output = engine.ReDesignWithNewInput(id, "Test design", ref folder, DesktopUser, Input(8, 17, 1.8, 3), ref preference);
            // The redesign is saved as a new design.
            Assert.True(output.DesignId > id, output.AllMessagesWithPrimaryOnTop);
            // The new design's stored inputs carry the new Vout.
            Assert.Equal(1.8, new DesignInputsTableAdapter().GetData(output.DesignId)[0].Vout);
        }

        [Fact]
        public void CreateNewDesign_UnknownPartNumber_IsUnsupported()
        {
            // A random GUID matches no controller, so it is reported as an unsupported device and
            // CreateNewDesign gives no design.
            Assert.Equal(ControllerTypes.UnsupportedDevice, DesignEngine.GetControllerTypeByControllerID(Guid.NewGuid()));
            DesignOutput output = Create(Guid.NewGuid(), Input(8, 17, 3.3, 3));
            Assert.Equal(-1, output.DesignId);
            Assert.Contains("isn't supported", output.AllMessagesWithPrimaryOnTop);
        }

        [Fact]
        public void CreateNewDesign_InputOutsideTheControllerRange_GivesAMessage()
        {
            // VinMax of 15 V is outside what TPS40040 accepts, and the exact message text is
            // checked.
            DesignOutput output = Create(TPS40040, Input(5.5, 15, 1.8, 3));
            Assert.Equal(-1, output.DesignId);
            Assert.Contains("VinMax = 15 Volt(s) does not fit the range for TPS40040", output.AllMessagesWithPrimaryOnTop);
        }

        [Fact]
        public void MeasuredLoopCurve_CommaDecimalCulture_FindsTheBoard()
        {
            // A board measured at 3.3 V out, for the controller of this design only; a culture that
            // writes 3,3 must still find it.
            ControllerTypes type;
            Design design;
            Assert.True(engine.LoadDesignObjectFromDatabase(TPS54620EVMDesign, out type, out design).Success);
            // A fresh controller GUID is put into the loaded design, so only the board inserted
            // below can match it.
            Guid controller = Guid.NewGuid(), board = Guid.NewGuid();
            design.Channels.getSocketComponent(0, ElementRoles.Controller).GUID = controller;
            // The three measured points cross 0 dB at 10 kHz, where the phase is 50, so crossover
            // is 10000 and the phase margin 50.
            SystemParts("insert into BoardSpecifications (BoardSpecID, ControllerGUID, VinMax, VoutMax, IoutMax, HasEfficiencyData, HasLoopData, IsDefaultDisplay) values (@Board, @Controller, 12, 3.3, 3, 0, 1, 1);" +
                "insert into MeasuredLoop (BoardSpecID, Frequency, Gain, Phase) values (@Board, 1000, 20, 60), (@Board, 10000, 0, 50), (@Board, 100000, -20, -10);", board, controller);
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // de-DE writes 3.3 as 3,3, so the board lookup must not depend on the current
                // culture's number format.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                double crossover, gainMargin, phaseMargin;
                Assert.NotNull(design.GetLoopCurveMeasured(0, out crossover, out gainMargin, out phaseMargin));
                Assert.Equal(10000, crossover);
                Assert.Equal(50, phaseMargin);
            }
            finally
            {
                // The culture and the inserted rows are restored in finally, so a failed assertion
                // does not leave the board in the library for other tests.
                Thread.CurrentThread.CurrentCulture = culture;
                SystemParts("delete from MeasuredLoop where BoardSpecID = @Board; delete from BoardSpecifications where BoardSpecID = @Board;", board, controller);
            }
        }

        private static void SystemParts(string sql, Guid board, Guid controller)
        {
            // The system parts library is opened from its configured connection string. The
            // multi-statement SQL runs in one ExecuteNonQuery call.
            using (SqlCeConnection connection = new SqlCeConnection(ConfigurationManager.ConnectionStrings["SystemPartsLibrary"].ConnectionString))
            {
                connection.Open();
                SqlCeCommand command = new SqlCeCommand(sql) { Connection = connection };
                // Both GUIDs are bound in their string form.
                command.Parameters.AddWithValue("@Board", board.ToString());
                command.Parameters.AddWithValue("@Controller", controller.ToString());
                command.ExecuteNonQuery();
            }
        }
    }
}
