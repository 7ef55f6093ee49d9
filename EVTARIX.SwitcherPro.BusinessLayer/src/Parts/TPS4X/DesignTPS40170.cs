/*
 * Specializes the generic buck design flow for one controller by supplying fixed part constants,
 * the formulas that size its timing, soft-start, undervoltage-lockout and current-limit parts, and
 * the analysis formulas that turn installed parts back into thresholds. The constructor fills
 * default gate-drive limits, controller properties, loop-model block choices and a default design
 * input. The protected overrides read the working spec in _DesignSpecToUse and write targets into
 * channel sockets. Selection and analysis share the same constants, so the UVLO and current-limit
 * analyses run the selection formulas backwards. A private position enumeration ties element
 * roles, schematic reference designators and socket types together, and its member order fixes the
 * integers that the public lookups return.
 */
#region Using Directives

using System;
using System.Globalization;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse;
using static EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.CmtBehaviorFactory;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.LoopModelingDataObjects;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using DesignMessageResource = EVTARIX.SwitcherPro.BusinessLayer.DesignMessageResource;

#endregion

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS4X
{
   /// <summary>
   /// Class to define Part specific design to realize generic buck converter design partlet
   /// </summary>
   public class DesignTPS40170 : DesignBuck
   {
      #region Private fields
      
      private double constOverCurrentSource = 0.000009; // Current source is 9 micro-A
      /// <summary>
      /// 5 µA; multiplied by the UVLO top resistor it sets the gap between the start and stop
      /// voltages, so 200e3 gives a 1 V gap.
      /// </summary>
      private double constUVLOCurrent = 0.000005;
      /// <summary>
      /// The UVLO divider formulas use this 0.9 V as the voltage at the divider midpoint; both the
      /// start-voltage analysis and the bottom-resistor selection depend on it.
      /// </summary>
      private double constUVLOVoltageThreshold = 0.9;
      private double resistanceSwitch = Double.NaN;
      /// <summary>
      /// Index of the only channel this part configures; several methods use it instead of their
      /// channelNumber argument, so they always act on channel 0's sockets.
      /// </summary>
      private const int PRIMARYCHANNELCHANNELNUMBER = 0;

      #endregion

      #region Public Constructor

      /// <summary>
      /// Constructor to initialize member variables to their part specific values
      /// </summary>
      public DesignTPS40170()
      {

         resistanceSwitch = Double.NaN;

         GateVoltageBehaviorHighSide = new GateVoltageClamped(0, 7.9, 0, 1.0);
         GateVoltageBehaviorLowSide = new GateVoltageClamped(0, 7.9, 0, 1.0);
         
         // Kfactor is set only on channel 0's calculation object, matching the single default
         // channel stored at the end of the constructor.
         Channels.getCalculation(PRIMARYCHANNELCHANNELNUMBER).Kfactor = 0.2;
         ResistorDividerTopValueDefault = 20e3;
         ResistorDividerBotValueDefault = null;
         // Besides building the controller properties, this call sets _KagrSpec to 0.3;
         // ConfigureCmtBehaviors then registers the loop-model blocks.
         PopulatePowerStageControllerProperties();
         ConfigureCmtBehaviors();
         SchematicName = "TPS40170";
         // The default spec is built in two steps: the design-wide DesignInput here, then
         // per-channel defaults attached under channel 0 by SetChannel; all arguments are
         // positional, so their order must match the constructors.
         _DesignSpecDefaults = new DesignInput(
               1,
               DesignPriorities.Efficiency,
               ElementTypes.CapCeramic,
               false,
               true,
               false,
               true,
               0.004,
               true,
               25.0,
               300 * 1000,
               ControllerApplicationTypes.Simple,
                 3);

         DesignInputChannel defaultDesignInputChannel = new DesignInputChannel(6,   //input
                                                                     10,    //input
                                                                     50.0,  //input               
                                                                     25.0, //input 
                                                                     0.06,  //input 
                                                                     1.1,  //input 
                                                                     0.12, //input
                                                                     0.05, //input
                                                                     10,   //input
                                                                     4,    //input     
                                                                     10,    //input
                                                                     30,   //input  
                                                                     1.5);  //input
         _DesignSpecDefaults.SetChannel(PRIMARYCHANNELCHANNELNUMBER, defaultDesignInputChannel);
      }

      #endregion

      #region Protected Methods

      /// <summary>
      /// Sizes the auxiliary parts by requesting virtual components with fixed values and
      /// tolerances; only the boot capacitor depends on another part. Each step contributes only
      /// its user message, so the returned result is created successful and keeps that flag
      /// whatever the individual selections report.
      /// </summary>
      protected override OperationResult Decouple(int channelNumber)
      {
         var result = new OperationResult(true, String.Format(CultureInfo.InvariantCulture, DesignMessageResource.FunctionStartText, "Decouple"));

         var tempResult = SelectVirtualCapacitorForRole(channelNumber, ElementRoles.CapacitorOptional1, 1e-6, 16, ToleranceSpecifications.TenPercent);
         result.AddToUserMessage(tempResult.UserMessage);

         tempResult = SelectVirtualCapacitorForRole(channelNumber, ElementRoles.CapacitorCurrentLimit, 1e-9, 50, ToleranceSpecifications.TenPercent);
         result.AddToUserMessage(tempResult.UserMessage);

         tempResult = SelectVirtualResistorForRole(channelNumber, ElementRoles.ResistorVddFilter, 1, 0.0625, ToleranceSpecifications.OnePercent);
         result.AddToUserMessage(tempResult.UserMessage);

         tempResult = SelectVirtualCapacitorForRole(channelNumber, ElementRoles.CapacitorVdd, 1e-6, 90, ToleranceSpecifications.TenPercent);
         result.AddToUserMessage(tempResult.UserMessage);

         tempResult = SelectVirtualCapacitorForRole(channelNumber, ElementRoles.CapacitorByPass, 4.7e-6, 16, ToleranceSpecifications.TenPercent);
         result.AddToUserMessage(tempResult.UserMessage);

         // The high-side MOSFET must already be in its socket, since its GateCharge is read
         // through a cast of the socket component; dividing by 0.25 makes the request four times
         // the charge, so 20e-9 asks for 80e-9.
         var Qg = ((MosFET)Channels.getSocketComponent(channelNumber, ElementRoles.MosFETHighSide)).GateCharge;
         var f = Qg / 0.25;

         tempResult = SelectVirtualCapacitorForRole(channelNumber, ElementRoles.CapacitorBoot, f, 90, ToleranceSpecifications.TenPercent);
         result.AddToUserMessage(tempResult.UserMessage);

         result.AddToUserMessage(String.Format(CultureInfo.InvariantCulture, DesignMessageResource.FunctionStopText, "Decouple"));
         return result;
      }

      /// <summary>
      /// Does Part Specific Standard Value Selection for Timing Resistor
      /// </summary>
      /// <param name="channelNumber">Channel Number</param>
      /// <returns>Operation Result</returns>
      protected override OperationResult CalculateResistorSpecForTimingResistor(int channelNumber)
      {
         // Always sizes the channel-0 timing socket and marks it needed, whatever channelNumber is
         // passed.
         var socket = Channels.getSocket(PRIMARYCHANNELCHANNELNUMBER, ElementRoles.ResistorTiming);
         socket.Target.IsNeeded = true;
         // Switching frequency divided by 1000, so 300000 becomes 300; zero or negative fails
         // before the division below.
         var dMax = _DesignSpecToUse.FrequencySwitching / 1000;

         if (dMax <= 0)
         {
            return new OperationResult(false, String.Format(CultureInfo.InvariantCulture, DesignMessageResource.ComponentSelectionFailed, "Timing Resistor"));
         }
         // With 300 this gives (10000 / 300 - 2) * 1000, about 31.3e3, before rounding to the
         // closest standard resistor; a scaled value of 5000 or more makes the result zero or
         // negative and fails.
         var rawValue = (1e4 / dMax - 2) * 1e3;
         if (rawValue <= 0)
         {
            return new OperationResult(false, String.Format(CultureInfo.InvariantCulture, DesignMessageResource.ComponentSelectionFailed, "Timing Resistor"));
         }
         socket.Target.WattageMax = Resistor.SixteenthWatt;
         socket.Target.ValueMax = DesignCalculations.FindStandardValueResistor(rawValue, StandardValueOptions.FindClosest);
         // The final power rating is the bias voltage squared over the chosen resistance,
         // replacing the sixteenth-watt value set two lines above; for example 6 V across 30e3
         // gives 1.2e-3.
         socket.Target.WattageMax = Math.Pow(_Controller.BiasVoltage, 2) / socket.Target.ValueMax;


         return new OperationResult(true, String.Format(CultureInfo.InvariantCulture, DesignMessageResource.ComponentSelectionPassed, "Timing Resistor"));
      }

      /// <summary>
      /// Calculates value and VoltageMax for the Slow start capacitor
      /// </summary>
      /// <param name="channelNumber">Channel Number</param>
      /// <returns>Operation Result</returns>
      protected override OperationResult CalculateSpecForSlowStartComponentSelection(int channelNumber)
      {
         // The time is divided by 0.09 and scaled by 1e-6, so a SoftStartTime of 0.9 asks for
         // 10e-6 before the closest standard capacitor is taken.
         var rawValue = (_DesignSpecToUse.SoftStartTime / (0.09)) * 1e-6;

         var socket = Channels.getSocket(channelNumber, ElementRoles.CapacitorSlowStart);
         socket.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(rawValue, StandardValueOptions.FindClosest);
         socket.Target.IsNeeded = true;


         // The voltage rating is fixed at 50 regardless of the input voltage.
         socket.Target.VoltageMax = 50;

         return new OperationResult(true, String.Format(CultureInfo.InvariantCulture, DesignMessageResource.ComponentSelectionPassed, "Slow Start Compensation Capacitor"));
      }



      /// <summary>
      /// Calculates part specific Start UVLO voltage Analysis with nom Resistors
      /// </summary>
      /// <returns>Start UVLO voltage</returns>
      protected override double AnalysisCalculateUVLOVinStartNom()
      {
         // Both UVLO resistors are read from channel 0 as installed parts, so they must already be
         // selected; the 0.9 V midpoint is scaled by the divider, so 200e3 over 20e3 gives 0.9 *
         // 220e3 / 20e3 = 9.9 V.
         var rTop = ((Resistor)Channels.getSocketComponent(PRIMARYCHANNELCHANNELNUMBER, ElementRoles.ResistorUVLOTopDivider)).Value;
         var rBot = ((Resistor)Channels.getSocketComponent(PRIMARYCHANNELCHANNELNUMBER, ElementRoles.ResistorUVLOBotDivider)).Value;

         var tempCalculatedValue = constUVLOVoltageThreshold / rBot * (rTop + rBot);
         return tempCalculatedValue;
      }

      /// <summary>
      /// Calculates part specific Stop UVLO voltage Analysis with nom Resistors
      /// </summary>
      /// <returns>Stop UVLO voltage</returns>
      protected override double AnalysisCalculateUVLOVinStopNom()
      {
         double tempCalculatedValue;

         // The stop level is derived from the start level and the same top resistor; the 5 µA
         // current lowers it, so 9.9 V - 5e-6 * 200e3 = 8.9 V.
         var startVoltage = AnalysisCalculateUVLOVinStartNom();

         var rTop = ((Resistor)Channels.getSocketComponent(PRIMARYCHANNELCHANNELNUMBER, ElementRoles.ResistorUVLOTopDivider)).Value;


         tempCalculatedValue = startVoltage - constUVLOCurrent * rTop;
         return tempCalculatedValue;
      }

      /// <summary>
      /// Does Part Specific Standard Value Selection for UVLO Components
      /// </summary>
      /// <param name="channelNumber">Channel Number</param>
      /// <returns>Operation Result</returns>
      protected override OperationResult CalculateSpecForUVLOComponentSelection(int channelNumber)
      {
         var vStart = 0.0;
         var vStop = 0.0;

         // Picks the start level: 80 % of VinMin when the threshold is 0, VinMin when the
         // requested threshold lies above it, otherwise the requested threshold; VinMin 10 with no
         // threshold gives 8.
         if (_DesignSpecToUse.UVLOVinStartThreshold == 0)
         {
            vStart = _DesignSpecToUse.GetChannel(channelNumber).VinMin * 0.8;
         }
         else if (_DesignSpecToUse.GetChannel(channelNumber).VinMin < _DesignSpecToUse.UVLOVinStartThreshold)
         {
            vStart = _DesignSpecToUse.GetChannel(channelNumber).VinMin;
         }
         else
         {
            vStart = _DesignSpecToUse.UVLOVinStartThreshold;
         }

         // The stop level sits 1 V below the start level, or at half of it when the start is 1 V
         // or less, so for a positive start the gap is always positive.
         if (vStart > 1.0)
         {
            vStop = vStart - 1.0;
         }
         else
         {
            vStop = vStart * 0.5;
         }

         // Both UVLO sockets are taken from channel 0, not from channelNumber.
         var topSocket = Channels.getSocket(PRIMARYCHANNELCHANNELNUMBER, ElementRoles.ResistorUVLOTopDivider);
         var botSocket = Channels.getSocket(PRIMARYCHANNELCHANNELNUMBER, ElementRoles.ResistorUVLOBotDivider);
         // The start-to-stop gap divided by 5 µA sets the top resistor, the reverse of
         // AnalysisCalculateUVLOVinStopNom; a 1 V gap gives 200e3.
         var rawValues = (vStart - vStop) / constUVLOCurrent;
         topSocket.Target.ValueMax = rawValues;


         topSocket.Target.ValueMax = DesignCalculations.FindStandardValueResistor(rawValues, StandardValueOptions.FindClosest);

         // Uses the rounded top value so the divider puts 0.9 V at its midpoint at vStart; 200e3 *
         // 0.9 / (8 - 0.9) is about 25.4e3, and a positive result needs vStart above 0.9.
         var rbot = topSocket.Target.ValueMax * constUVLOVoltageThreshold / (vStart - constUVLOVoltageThreshold);


         botSocket.Target.ValueMax = rbot;//here rbot is the max value of the resistor 
         botSocket.Target.WattageMax = Resistor.SixteenthWatt;
         botSocket.Target.ValueMax = DesignCalculations.FindStandardValueResistor(rbot, StandardValueOptions.FindClosest);

         return new OperationResult(true, String.Format(CultureInfo.InvariantCulture, DesignMessageResource.ComponentSelectionPassed, "UVLO Top & Bottom Resistor"));
      }

      /// <summary>
      /// Does Part Specific Standard Value Selection for CurrentLimit Resistor
      /// </summary>
      /// <param name="channelNumber">Channel Number</param>
      /// <returns>Operation Result</returns>
      protected override OperationResult CalculateResistorSpecForCurrentLimitResistor(int channelNumber)
      {

         var channel = _DesignSpecToUse.GetChannel(channelNumber);

         // Ripple and low-side resistance come from the results calculated at maximum input
         // voltage, so the inductor and low-side MOSFET sockets must already hold them.
         var deltaI = Channels.getSocket(channelNumber, ElementRoles.Inductor).ActualCalulatedWithVinMax.PeakToPeakCurrent;
         var resistanceLowSide = Channels.getSocket(channelNumber, ElementRoles.MosFETLowSide).ActualCalulatedWithVinMax.Resistance;
         // Margined peak current (130 % of IoutMax plus half the ripple, times 1.25) times the
         // low-side resistance, over the 9 µA source; 10 A, 3 A ripple and 5e-3 give 18.125 * 5e-3
         // / 9e-6, about 10.1e3.
         var rawValue = (1.3 * channel.IoutMax + 0.5 * deltaI) * 1.25 * resistanceLowSide / constOverCurrentSource; ;


         // A zero or negative current or resistance makes the value non-positive and fails before
         // the current-limit socket is changed.
         if (rawValue <= 0)
         {
            return new OperationResult(false, String.Format(CultureInfo.InvariantCulture, DesignMessageResource.ComponentSelectionFailed, "Current Limit Resistor"));
         }


         rawValue = DesignCalculations.FindStandardValueResistor(rawValue, StandardValueOptions.FindClosest);
         Channels.getSocket(channelNumber, ElementRoles.ResistorCurrentLimit).Target.ValueMax = rawValue;
         // The power rating is the 9 µA source current squared times the chosen resistance, so
         // 10e3 gives 8.1e-7.
         Channels.getSocket(channelNumber, ElementRoles.ResistorCurrentLimit).Target.WattageMax = constOverCurrentSource * constOverCurrentSource * rawValue;

         return new OperationResult(true, String.Format(CultureInfo.InvariantCulture, DesignMessageResource.ComponentSelectionPassed, "Current Limit Resistor"));

      }


      /// <summary>
      /// Calculates Part specific Current Limit Analysis at nominal Resistance
      /// </summary>
      /// <param name="channelNumber">Channel Number</param>
      /// <returns>Current Limit</returns>
      protected override double AnalysisCalculateCurrentLimitNom(int channelNumber)
      {
         // Ripple and low-side resistance come from channelNumber, but the current-limit resistor
         // is read from channel 0's installed component.
         var deltaI = Channels.getSocket(channelNumber, ElementRoles.Inductor).ActualCalulatedWithVinMax.PeakToPeakCurrent;
         var resistanceLowSide = Channels.getSocket(channelNumber, ElementRoles.MosFETLowSide).ActualCalulatedWithVinMax.Resistance;
         var resistanceCurrentLimit = ((Resistor) Channels.getSocketComponent(PRIMARYCHANNELCHANNELNUMBER, ElementRoles.ResistorCurrentLimit)).Value;

         // Returning NaN avoids dividing by a zero or negative low-side resistance.
         if (resistanceLowSide <= 0)
         {
            return double.NaN;
         }
         else
         {
            // This inverts the selection formula without its margins: 9 uA * Rcl / Rds minus half
            // the ripple. For example, 10 kOhm and 5 mOhm give 18 A - 1.5 A = 16.5 A.
            return (constOverCurrentSource * resistanceCurrentLimit - 0.5 * deltaI * resistanceLowSide) / resistanceLowSide;
         }

      }

      #endregion

      #region Public Methods

      /// <summary>
      /// Method to Get the invariant position of the part's elements. Position is an integer. Most parts do not have more than 100 elements
      /// </summary>
      /// <param name="channelNumber">Channel Number</param>
      /// <param name="elementRole">Element Role</param>
      /// <returns>A position value</returns>
      public override int GetPartPositionByRole(int channelNumber, ElementRoles elementRole)
      {
         // Maps each role this part uses to its private position value, and unused roles give -1;
         // GetRoleByPartPosition holds the same 26 pairs in reverse, so both switches must change
         // together.
         var position = -1;

         switch (elementRole)
         {
            case ElementRoles.Controller:
               position = (int)ElementPositions.Controller;
               break;
            case ElementRoles.CapacitorInHighFreq:
               position = (int)ElementPositions.CapacitorInHighFreq;
               break;
            case ElementRoles.CapacitorInBulk:
               position = (int)ElementPositions.CapacitorInBulk;
               break;
            case ElementRoles.CapacitorOptional1:
               position = (int)ElementPositions.CapacitorOptional1;
               break;

            case ElementRoles.ResistorCompR3:
               position = (int)ElementPositions.ResistorCompR3;
               break;
            case ElementRoles.CapacitorCompC7:
               position = (int)ElementPositions.CapacitorCompC7;
               break;
            case ElementRoles.CapacitorCompC6:
               position = (int)ElementPositions.CapacitorCompC6;
               break;
            case ElementRoles.CapacitorCompC8:
               position = (int)ElementPositions.CapacitorCompC8;
               break;

            case ElementRoles.CapacitorOutHighFreq:
               position = (int)ElementPositions.CapacitorOutHighFreq;
               break;
            case ElementRoles.CapacitorOutBulk:
               position = (int)ElementPositions.CapacitorOutBulk;
               break;
            case ElementRoles.CapacitorCurrentLimit:
               position = (int)ElementPositions.CapacitorCurrentLimit;
               break;
            case ElementRoles.ResistorUVLOTopDivider:
               position = (int)ElementPositions.ResistorUVLOTopDivider;
               break;
            case ElementRoles.ResistorVddFilter:
               position = (int)ElementPositions.ResistorVddFilter;
               break;
            case ElementRoles.ResistorCurrentLimit:
               position = (int)ElementPositions.ResistorCurrentLimit;
               break;
            case ElementRoles.Inductor:
               position = (int)ElementPositions.Inductor;
               break;
            case ElementRoles.CapacitorVdd:
               position = (int)ElementPositions.CapacitorVdd;
               break;

            case ElementRoles.ResistorCompTopDivider:
               position = (int)ElementPositions.ResistorCompTopDivider;
               break;
            case ElementRoles.ResistorCompR5:
               position = (int)ElementPositions.ResistorCompR5;
               break;
            case ElementRoles.CapacitorByPass:
               position = (int)ElementPositions.CapacitorByPass;
               break;

            case ElementRoles.ResistorUVLOBotDivider:
               position = (int)ElementPositions.ResistorUVLOBotDivider;
               break;
            case ElementRoles.ResistorTiming:
               position = (int)ElementPositions.ResistorTiming;
               break;
            case ElementRoles.CapacitorSlowStart:
               position = (int)ElementPositions.CapacitorSlowStart;
               break;

            case ElementRoles.ResistorCompBotDivider:
               position = (int)ElementPositions.ResistorCompBotDivider;
               break;
            case ElementRoles.CapacitorBoot:
               position = (int)ElementPositions.CapacitorBoot;
               break;
            case ElementRoles.MosFETLowSide:
               position = (int)ElementPositions.MosFETLowSide;
               break;
            case ElementRoles.MosFETHighSide:
               position = (int)ElementPositions.MosFETHighSide;
               break;

            default:
               position = -1;
               break;
         }
         return position;
      }

      /// <summary>
      /// Gets a corresponding role for a part's element based on the given position
      /// </summary>
      /// <returns>A Role based on the given position</returns>
      public override ElementRoles GetRoleByPartPosition(int elementPositions)
      {
         var role = ElementRoles.RoleNotDefined;
         // The int is cast without a range check; values outside the enumeration fall to the
         // default and give RoleNotDefined.
         var position = (ElementPositions)elementPositions;

         switch (position)
         {
            case ElementPositions.Controller:
               role = ElementRoles.Controller;
               break;
            case ElementPositions.CapacitorInHighFreq:
               role = ElementRoles.CapacitorInHighFreq;
               break;
            case ElementPositions.CapacitorInBulk:
               role = ElementRoles.CapacitorInBulk;
               break;
            case ElementPositions.CapacitorOptional1:
               role = ElementRoles.CapacitorOptional1;
               break;

            case ElementPositions.ResistorCompR3:
               role = ElementRoles.ResistorCompR3;
               break;
            case ElementPositions.CapacitorCompC7:
               role = ElementRoles.CapacitorCompC7;
               break;
            case ElementPositions.CapacitorCompC6:
               role = ElementRoles.CapacitorCompC6;
               break;
            case ElementPositions.CapacitorCompC8:
               role = ElementRoles.CapacitorCompC8;
               break;

            case ElementPositions.CapacitorOutHighFreq:
               role = ElementRoles.CapacitorOutHighFreq;
               break;
            case ElementPositions.CapacitorOutBulk:
               role = ElementRoles.CapacitorOutBulk;
               break;
            case ElementPositions.CapacitorCurrentLimit:
               role = ElementRoles.CapacitorCurrentLimit;
               break;
            case ElementPositions.ResistorUVLOTopDivider:
               role = ElementRoles.ResistorUVLOTopDivider;
               break;
            case ElementPositions.ResistorVddFilter:
               role = ElementRoles.ResistorVddFilter;
               break;
            case ElementPositions.ResistorCurrentLimit:
               role = ElementRoles.ResistorCurrentLimit;
               break;
            case ElementPositions.Inductor:
               role = ElementRoles.Inductor;
               break;
            case ElementPositions.CapacitorVdd:
               role = ElementRoles.CapacitorVdd;
               break;

            case ElementPositions.ResistorCompTopDivider:
               role = ElementRoles.ResistorCompTopDivider;
               break;
            case ElementPositions.ResistorCompR5:
               role = ElementRoles.ResistorCompR5;
               break;
            case ElementPositions.CapacitorByPass:
               role = ElementRoles.CapacitorByPass;
               break;

            case ElementPositions.ResistorUVLOBotDivider:
               role = ElementRoles.ResistorUVLOBotDivider;
               break;
            case ElementPositions.ResistorTiming:
               role = ElementRoles.ResistorTiming;
               break;
            case ElementPositions.CapacitorSlowStart:
               role = ElementRoles.CapacitorSlowStart;
               break;

            case ElementPositions.ResistorCompBotDivider:
               role = ElementRoles.ResistorCompBotDivider;
               break;
            case ElementPositions.CapacitorBoot:
               role = ElementRoles.CapacitorBoot;
               break;
            case ElementPositions.MosFETLowSide:
               role = ElementRoles.MosFETLowSide;
               break;
            case ElementPositions.MosFETHighSide:
               role = ElementRoles.MosFETHighSide;
               break;

            default:
               role = ElementRoles.RoleNotDefined;
               break;
         }

         return role;
      }

      /// <summary>
      /// Method for DefaultRefDess
      /// </summary>
      /// <param name="position">position</param>
      /// <returns>DefaultRefDes</returns>
      public override string GetDefaultRefDesByPosition(int position)
      {
         // DefaultRefDes members take their numbers from ElementPositions, so a position converts
         // straight to its designator name, for example ResistorTiming (21) gives R7; numbers with
         // no designator give NoRefDes.
         return Enum.IsDefined(typeof(DefaultRefDes), position) ? ((DefaultRefDes)position).ToString(CultureInfo.InvariantCulture) : "NoRefDes";
      }

      /// <summary>
      /// Returns an Array of positions
      /// </summary>
      /// <returns>Array</returns>
      public override Array GetElementPositionsEnumerationArray()
      {
         // Returns all 26 position values, 0 through 25.
         return Enum.GetValues(typeof(ElementPositions));
      }

      /// <summary>
      /// Gets the read only info by position.
      /// </summary>
      /// <param name="position">The position.</param>
      /// <returns>Returns the read only info by position</returns>
      public override bool GetSocketReadOnlyInfoByPosition(int position)
      {
         var returnFlag = false;
         var direction = (ElementPositions)position;

         // Only the controller position is reported read-only; every other number, defined or not,
         // gives false.
         if (direction == ElementPositions.Controller)
         {
            returnFlag = true;
         }
         else
         {
            returnFlag = false;
         }

         return returnFlag;
      }

      /// <summary>
      /// Gets the type of the socket by position.
      /// </summary>
      /// <param name="position">The position.</param>
      /// <returns>Returns the socket type by position</returns>
      public override SocketTypes GetSocketTypeByPosition(int position)
      {
         var direction = (ElementPositions)position;

         SocketTypes socketType;
         // Negative positions, such as the -1 GetPartPositionByRole returns for unused roles, are
         // rejected before the switch; positive numbers outside the enumeration fall to Normal.
         if (position < 0)
         {
            return SocketTypes.NotDefined;
         }

         switch (direction)
         {
            // The UVLO, current-limit, timing, soft-start, VDD, bypass and boot parts allow only
            // label changes.
            case ElementPositions.ResistorUVLOTopDivider:
            case ElementPositions.ResistorCurrentLimit:
            case ElementPositions.CapacitorVdd:
            case ElementPositions.CapacitorByPass:

            case ElementPositions.ResistorUVLOBotDivider:
            case ElementPositions.ResistorTiming:
            case ElementPositions.CapacitorSlowStart:
            case ElementPositions.CapacitorBoot:
               socketType = SocketTypes.OnlyLabelCanBeChanged;
               break;

            // Compensation parts; the bottom divider resistor below is classed separately as the
            // output-voltage divider.
            case ElementPositions.ResistorCompR3:
            case ElementPositions.CapacitorCompC7:
            case ElementPositions.CapacitorCompC6:
            case ElementPositions.CapacitorCompC8:

            case ElementPositions.ResistorCompTopDivider:
            case ElementPositions.ResistorCompR5:
               socketType = SocketTypes.Compensation;
               break;

            case ElementPositions.ResistorCompBotDivider:
               socketType = SocketTypes.OuputVoltageDivider;
               break;

            default:
               // Everything else, including the controller, the input and output capacitors, the
               // inductor and both MOSFETs, is Normal.
               socketType = SocketTypes.Normal;
               break;
         }
         return socketType;
      }

      #endregion

      #region Private Methods
      private void PopulatePowerStageControllerProperties()
      {
         // All values are fixed; the same resistor object is passed in three argument positions
         // and the same capacitor in two, while resistorRT has value 0.
         var VF = 0.0;
         var QE = 1.0;
         // _KagrSpec is stored on the instance and also passed into the properties below, so both
         // carry 0.3.
         _KagrSpec = 0.3;
         var tidealDefault = 15.0; // workaround to fix Gvt error
         var resistor = new Resistor(1e19, ToleranceSpecifications.OnePercent, Resistor.SixteenthWatt, 1);
         var resistorRT = new Resistor(0.0, ToleranceSpecifications.OnePercent, Resistor.SixteenthWatt, 1);
         var capacitor = new Capacitor(1e-17, 1);
         _powerStageControllerProperties = new PowerStageControllerProperties(0.0, //minimal required control voltage difference
                                                                               resistor,
                                                                               resistor,
                                                                               capacitor,
                                                                               tidealDefault,
                                                                               VF,
                                                                               0.0,
                                                                               true,
                                                                               0.0, // Fm    
                                                                               resistorRT,
                                                                               resistor,
                                                                               capacitor,
                                                                               _KagrSpec,
                                                                               QE);
      }


      protected override double CalculateFrequencyLCTarget(int channelNumber)
      {
         // The LC target is a fifth of the same channel's crossover target, so 30e3 gives 6e3.
         var calculatedValue = Channels.getCalculation(channelNumber).FreqCrossOverTarget * 0.2;
         return calculatedValue;
      }

      #endregion

      #region Enum

      /// <summary>
      /// The member names are the schematic designators, so GetDefaultRefDesByPosition can return
      /// them through ToString; a position without a member here falls back to NoRefDes.
      /// </summary>
      private enum DefaultRefDes
      {
         U1 = ElementPositions.Controller,
         C1 = ElementPositions.CapacitorInHighFreq,
         C6 = ElementPositions.CapacitorInBulk,
         C16 = ElementPositions.CapacitorOptional1,
         R4 = ElementPositions.ResistorCompR3,

         C14 = ElementPositions.CapacitorCompC7,
         C13 = ElementPositions.CapacitorCompC6,
         C21 = ElementPositions.CapacitorCompC8,
         C9 = ElementPositions.CapacitorOutHighFreq,
         C22 = ElementPositions.CapacitorOutBulk,

         C17 = ElementPositions.CapacitorCurrentLimit,
         R2 = ElementPositions.ResistorUVLOTopDivider,
         R1 = ElementPositions.ResistorVddFilter,
         R9 = ElementPositions.ResistorCurrentLimit,
         L1 = ElementPositions.Inductor,

         Q1 = ElementPositions.MosFETHighSide,
         C18 = ElementPositions.CapacitorVdd,
         R11 = ElementPositions.ResistorCompTopDivider,
         R13 = ElementPositions.ResistorCompR5,
         C19 = ElementPositions.CapacitorByPass,

         R6 = ElementPositions.ResistorUVLOBotDivider,
         R7 = ElementPositions.ResistorTiming,
         C15 = ElementPositions.CapacitorSlowStart,
         R10 = ElementPositions.ResistorCompBotDivider,
         C7 = ElementPositions.CapacitorBoot,

         Q2 = ElementPositions.MosFETLowSide,
      }

      /// <summary>
      /// Members take implicit values 0 to 25 in declaration order, so inserting or reordering them
      /// changes the numbers every public lookup returns and shifts the DefaultRefDes mapping with
      /// them.
      /// </summary>
      private enum ElementPositions
      {
         Controller,
         CapacitorInHighFreq,
         CapacitorInBulk,
         CapacitorOptional1,
         ResistorCompR3,

         CapacitorCompC7,
         CapacitorCompC6,
         CapacitorCompC8,
         CapacitorOutHighFreq,
         CapacitorOutBulk,

         CapacitorCurrentLimit,
         ResistorUVLOTopDivider,
         ResistorVddFilter,
         ResistorCurrentLimit,
         Inductor,

         MosFETHighSide,
         CapacitorVdd,
         ResistorCompTopDivider,
         ResistorCompR5,
         CapacitorByPass,

         ResistorUVLOBotDivider,
         ResistorTiming,
         CapacitorSlowStart,
         ResistorCompBotDivider,
         CapacitorBoot,

         MosFETLowSide,
      }
      #endregion

      /// <summary>
      /// Returns true, matching the block configuration registered in ConfigureCmtBehaviors.
      /// </summary>
      public override bool UseCmtBlocks
      {
         get { return true; }
      }

      public override int MaxAllowableControllerTemperature
      {
         get { return 150; }
      }


      #region Private Methods

      /// <summary>
      /// Registers one block name per behavior type, eight in all; Gi, Ri, He and GeArtificialPole
      /// are registered as not present, Gv uses GVFeedForward, Fm a fixed block and Ge an op-amp
      /// block.
      /// </summary>
      private void ConfigureCmtBehaviors()
      {
         // For Controller
         CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Gv, CmtBehaviorFactory.CmtBlockName.GVFeedForward);
         CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Xlc, CmtBehaviorFactory.CmtBlockName.XLCBuck);
         CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Gi, CmtBehaviorFactory.CmtBlockName.GiNotPresent);
         CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Ri, CmtBehaviorFactory.CmtBlockName.RiNotPresent);
         CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.He, CmtBehaviorFactory.CmtBlockName.HeNotPresent);
         CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Fm, CmtBehaviorFactory.CmtBlockName.FmFixed);

         // This is the Block behavior that defines Ge, There are 2 of them. 
         CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Ge, CmtBehaviorFactory.CmtBlockName.GeOpAmp);
         CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.GeArtificialPole, CmtBehaviorFactory.CmtBlockName.GeArtificialPoleNotPresent);

      }

      #endregion

      #region implement overrides

      protected override double CalculatePeakOutputVoltage(int channelNumber)
      {
         var channel = _DesignSpecToUse.GetChannel(channelNumber);

         // Adds half of VoRipple to Vout, so 5 V with 0.05 V gives 5.025 V.
         return channel.Vout + 0.5 * channel.VoRipple;
      }

      protected override double CalculatePeakInputVoltage(int channelNumber)
      {
         var channel = _DesignSpecToUse.GetChannel(channelNumber);
         // Input peaks add half of VinRipple to VinMax here and to VinMin in the next method, so
         // 10 V with 0.5 V gives 10.25 V.
         return channel.VinMax + (channel.VinRipple * 0.5);
      }

      protected override double CalculatePeakInputVoltageVinMin(int channelNumber)
      {
         var channel = _DesignSpecToUse.GetChannel(channelNumber);
         return channel.VinMin + (channel.VinRipple * 0.5);
      }
      #endregion
   }
}
