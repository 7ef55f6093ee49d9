/*
 * Sets up a step-down module design that inherits from DesignTPS84410. The constructor names the
 * schematic, rebuilds the map from schematic labels to element roles, and picks gate-voltage and
 * measured-data message behaviours. It also stores default design inputs. During a design run, the
 * overridden hooks pick the timing resistor from Vout bands and fix both output capacitors to
 * named parts. Input checks require VinMin to be at least Vout plus 1.1 V, and never below 2.95 V.
 * The maximum-duty-cycle and minimum-Vin checks are turned off.
 */
using System.Diagnostics.CodeAnalysis;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS8X
{
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "TPS")]
    public class DesignTPS84210 : DesignTPS84410
    {
        public DesignTPS84210()
        {
            Init();
        }

        private void Init()
        {
            SchematicName = "TPS84210";
            
            // Clears and rebuilds the element map, so any entries made by the base class
            // constructor are replaced by this part's labels.
            InitializeXamlSchematic();

            GateVoltageBehaviorHighSide = new GateVoltageEqualToVin();
            GateVoltageBehaviorLowSide = new GateVoltageEqualToVin();
            CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS84210EVM", false);

            // The first channel's defaults are 1.8 Vout and 2.95 VinMin, which meet the headroom
            // rule below, since 1.8 + 1.1 < 2.95.
            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, false, true, .0011, true, 25, 500000, ControllerApplicationTypes.Simple, 0);

            DesignInputChannel c1 = new DesignInputChannel(1.8, 2.95, 6, 2, .001, 3, 1.755, .35, 10, 4, 10, 45, 0);
            _DesignSpecDefaults.SetChannel(0, c1);
        }

        private void InitializeXamlSchematic()
        {
            XamlMapClear();
            XamlMapAdd(0, "U1", ElementRoles.Controller, SocketTypes.Normal, true);
            XamlMapAdd(1, "C7", ElementRoles.CapacitorInBulk, SocketTypes.Normal, false);
            XamlMapAdd(2, "C1", ElementRoles.CapacitorInHighFreq, SocketTypes.Normal, false);
            XamlMapAdd(3, "C2", ElementRoles.CapacitorOutHighFreq, SocketTypes.Normal, false);
            XamlMapAdd(4, "C8", ElementRoles.CapacitorOutBulk, SocketTypes.Normal, false);
            XamlMapAdd(5, "R2", ElementRoles.ResistorTiming, SocketTypes.OnlyLabelCanBeChanged, true);
            XamlMapAdd(6, "R1", ElementRoles.ResistorCompExtraR, SocketTypes.OnlyLabelCanBeChanged, true);
            // Runs only after all seven roles, indices 0 to 6, have been added, so the whole map
            // is validated at once.
            XamlMapValidate();
        }

        protected override OperationResult CalculateResistorSpecForTimingResistor(int ChannelNum)
        {
            OperationResult ret = new OperationResult(true, "\nCalculateResistorSpecForTimingResistor routine started.");

            Socket RTSpec = Channels.getSocket(ChannelNum, ElementRoles.ResistorTiming);
            RTSpec.Target.WattageMax = 62.5e-3;
            RTSpec.Target.IsNeeded = true;

            // This starting value stays in place when Vout falls in a gap between the bands, such
            // as 1.45 V, 1.15 V or anything below 0.8 V. For example, Vout 1.8 lands in the second
            // band and gives 348 kΩ.
            double RtMin = 715e3;
            double Vout = _DesignSpecToUse.GetChannel(ChannelNum).Vout;
            if (Vout >= 2.0)
            {
                RtMin = 174e3;
            }
            else if (Vout >= 1.5 && Vout < 2.0)
            {
                RtMin = 348e3;
            }
            else if (Vout >= 1.2 && Vout <= 1.4)
            {
                RtMin = 715e3;
            }
            else if (Vout >= 0.8 && Vout <= 1.1)
            {
                RtMin = 1.2e6;
            }

            // The closest standard value to the band minimum becomes the resistor's ValueMax and
            // is also the value passed to the virtual selection below.
            RTSpec.Target.ValueMax = DesignCalculations.FindStandardValueResistor(RtMin, StandardValueOptions.FindClosest);
            // Assigning to ret replaces the result that held the "routine started" message, so
            // only the selection result and the line added next are returned.
            ret = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorTiming, RTSpec.Target.ValueMax, 62.5e-3,
                                               ToleranceSpecifications.OnePercent);
            ret.AddToUserMessage("RT resistor selected");

            return ret;
        }

        protected override OperationResult SelectCapacitorOutputHighFreq(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            int numParalled = 1;

            // One fixed ceramic part is used whatever the input spec or the calculations contain.
            return SetCapacitorSocket("GRM32ER61A476K", ChannelNum, ElementRoles.CapacitorOutHighFreq, numParalled);
        }

        protected override OperationResult SelectCapacitorOutput(ElementSpecification CapSpec, DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            int numParalled = 1;

            // One fixed bulk part is used, again without reference to the capacitor spec passed
            // in.
            return SetCapacitorSocket("6TPE100MPB", ChannelNum, ElementRoles.CapacitorOutBulk, numParalled);
        }

        protected override OperationResult DesignInputChecks()
        {
            // for specific checks on input values, and output compared to input
            DesignInputChannel channelSpec = _DesignSpecToUse.GetChannel(0);
            // Only channel 0 is checked.
            double inVmin = channelSpec.VinMin;
            double outV = channelSpec.Vout;
            double supportedVoutMin = 0.0;

            OperationResult ret = new OperationResult(false, string.Empty);
            // The shared base checks run first, and any failure there is returned before the
            // part-specific limits are applied.
            ret = BaseDesignInputChecks();
            if (!ret.Success)
            {
                return ret;
            }

            if (outV > inVmin)
            {
                ret.Success = false;
                ret.UserMessage = _Controller.PartNumber + " is a Buck (Step Down) device. Vout must be less than or equal to VinMin.";
                return (ret);
            }

            // For example, Vout 1.8 gives max(2.9, 2.95) = 2.95 V, and Vout 3.3 gives 4.4 V. This
            // is the smallest VinMin that is accepted.
            supportedVoutMin = (System.Math.Round(System.Math.Max(outV + 1.1, 2.95), 3));
            if (inVmin < supportedVoutMin)
            {
                ret.AddToUserMessage("For the given VOut, VInMin must not be less than " + (System.Math.Round(supportedVoutMin, 3)) + "V.");
                ret.Success = false;
                return (ret);
            }

            return ret;
        }

        protected override OperationResult CheckDutyCycleMax(int ChannelNum)
        {
            // Returns success, so the design goes on without checking the maximum duty cycle.
            return new OperationResult(true, "Skip max. duty cycle check for this device.");
        }

        protected override OperationResult CheckMinimumVin(int ChannelNum)
        {
            // Returns success with an empty message, so the minimum-Vin step never blocks a
            // design.
            return new OperationResult(true, string.Empty);
        }
    }
}
