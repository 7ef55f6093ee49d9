/*
 * Specializes the buck design for one controller. The constructor sets the gate-voltage behaviour
 * for both switches and looks up the schematic ID by the base part reference "TPS40303". It then
 * builds the default design input and fixes the gate charge of both FETs. The overrides supply a
 * crossover-derived LC frequency target, a constant PWM gain, fixed-value decoupling and boot
 * parts, and a slow-start capacitor computed from the soft-start time. Every socket query turns on
 * the numeric ElementPositions index, which the role mappings, reference designators and socket
 * types all share.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.DataSets.Core;
using MelviDor.DesignReport;
using MelviDor.PartsLibrary;
using MelviDor.PartsLibrary.Elements;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS4X
{
  public class DesignTPS40303 : DesignBuck
  {
    #region Part Specific Data - External
    /// <summary>
    /// Position indexes 0 to 18, one per socket. GetPartPositionByRole returns these numbers, and
    /// DefaultRefDes is matched to them by value, not by name.
    /// </summary>
    public enum ElementPositions
    {
      Controller = 0,
      CapacitorCompC7 = 1,
      ResistorCompR3= 2,
      ResistorCompR5 = 3,
      CapacitorBoot = 4,
      MosFETLowSide = 5,
      CapacitorCompC6 = 6,
      MosFETHighSide = 7,
      Inductor = 8,
      CapacitorOutHighFreq = 9,
      CapacitorOutBulk = 10,
      CapacitorInHighFreq = 11,
      CapacitorByPass = 12,
      CapacitorSlowStart = 13,
      ResistorCompTopDivider = 14,
      ResistorCompBotDivider = 15,
      CapacitorCompC8 = 16,
      ResistorSwitchNode=17,
      ResistorBoot = 18
    }
    /// <summary>
    /// Designators are paired with ElementPositions by numeric value only, so reordering either
    /// enum changes the labels. For example, CapacitorCompC6 (6) gets C5 and CapacitorByPass (12)
    /// gets C6.
    /// </summary>
    public enum DefaultRefDes
    {
      U1 = 0,
      C7 = 1,
      R3 = 2,
      R5 = 3,
      C3 = 4,
      Q2 = 5,
      C5 = 6,
      Q1 = 7,
      L1 = 8,
      C10 = 9,
      C2 = 10,
      C9 = 11,
      C6 = 12,
      Css = 13,
      R1 = 14,
      R2 = 15,
      C8 = 16,
      R4 = 17,
      R9 = 18
    }
    #endregion

    #region Constructors
    /// <summary>
    /// Step order matters: _SchematicID is assigned before LoadSchematicXamlFile runs, and
    /// SetDefaultInputs creates _DesignSpecDefaults before SetChannel is called on it.
    /// </summary>
    public DesignTPS40303()
    {
      GateVoltageBehaviorHighSide = new GateVoltagetps40303();
      GateVoltageBehaviorLowSide = new GateVoltagetps40303();

      DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter SchematicsAdapter = new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
      // The lookup fills ID through the ref argument; the (int) cast below needs ID to be non-null
      // afterwards.
      int? ID = 0;
      SchematicsAdapter.GetDataByBasePartReference("TPS40303", ref ID);
      _SchematicID = (int)ID;
      LoadSchematicXamlFile();
      SetDefaultInputs();

      DesignInputChannel chan = SetDesignInputForChannel();
      _DesignSpecDefaults.SetChannel(0, chan);
      // Both gate charges are 30 nC (30 × 10^-9).
      _GateChargeLowerFETSpec = 30.0 * Math.Pow( 10.0, -9.0);
      _GateChargeUpperFETSpec = 30.0 * Math.Pow(10.0, -9.0);
    }
    #endregion

    #region OverRideMethods
    /// <summary>
    /// The LC target is one fifth of the channel's crossover target; a 50 kHz crossover gives 10
    /// kHz.
    /// </summary>
    protected override double CalculateFrequencyLCTarget(int ChannelNum)
    {
      DesignChannelCalculation Calcs = Channels.getCalculation(ChannelNum);
      return (0.2 * Calcs.FreqCrossOverTarget);
    }

    /// <summary>
    /// Supplies the default channel as fixed literals; the trailing 000 is simply 0.
    /// </summary>
    private DesignInputChannel SetDesignInputForChannel()
    {
      return new DesignInputChannel( 5.0, 12.0, 14.0, 14.0, .001, 10.0, .01, .03, 10, 4, 10, 45, 000);
    }

    private void SetDefaultInputs()
    {
      _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, true, false, 0.008, true, 25, 300000, ControllerApplicationTypes.Simple, 2.0);
    }   

    /// <summary>
    /// Selects four fixed-value virtual parts in turn and copies only each inner user message into
    /// the returned result. Their success flags are not read, so the result keeps the success value
    /// it was created with.
    /// </summary>
    protected override OperationResult Decouple(int ChannelNum)
    {
      OperationResult res = new OperationResult(true, "\nDecouple Routine Started.");
      // The boot capacitor is 0.1 µF at 6.3 with 10 % tolerance; value comes before voltage, as in
      // the slow-start call.
      OperationResult innerRes = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorBoot, 0.1 * Math.Pow(10, -6), 6.3, ToleranceSpecifications.TenPercent);
      res.AddToUserMessage(innerRes.UserMessage);

      // 324 * 10 evaluates to 3240 Ω, at 0.0625 with 1 % tolerance.
      innerRes = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorSwitchNode, 324 * 10, 0.0625, ToleranceSpecifications.OnePercent);
      res.AddToUserMessage(innerRes.UserMessage);

      // The bypass capacitor is 1 µF at 10 with 10 % tolerance.
      innerRes = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorByPass, 1 * Math.Pow(10, -6), 10.0, ToleranceSpecifications.TenPercent);
      res.AddToUserMessage(innerRes.UserMessage);

      // The boot resistor is 2 Ω at 0.0625 with 1 % tolerance.
      innerRes = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorBoot, 2.0, 0.0625, ToleranceSpecifications.OnePercent);
      res.AddToUserMessage(innerRes.UserMessage);

      res.AddToUserMessage("Standard Parts Selection Complete.");
      return res;
    }

    /// Set Slow Start
    protected override OperationResult CalculateSpecForSlowStartComponentSelection(int ChannelNum)
    {
      // Ic is 10 µA and Vref is 0.8. Css = tss · Ic / Vref, so a soft-start time of 0.002 s gives
      // 0.002 × 10e-6 / 0.8 = 25 nF before rounding.
      double Ic = 10.0 * Math.Pow(10.0, -6.0);
      double valTSS, valReal;
      double Vref = .8;

      valReal = _DesignSpecToUse.SoftStartTime;
      valTSS = (valReal * Ic) / Vref;

      OperationResult res; 
      // The socket target is filled in first (value rounded to the closest standard capacitor,
      // marked as needed, 8 as VoltageMax), and the selection call then reads its value and
      // voltage back from that target.
      Socket S = Channels.getSocket(ChannelNum, ElementRoles.CapacitorSlowStart);
      S.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(valTSS, StandardValueOptions.FindClosest);
      S.Target.IsNeeded = true;
      S.Target.VoltageMax = 8.0;
      res = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorSlowStart, S.Target.ValueMax, S.Target.VoltageMax, ToleranceSpecifications.TenPercent);
      // On failure only a generic message is returned; the inner result's message is not passed
      // on.
      if (!res.Success)
      {
        return new OperationResult(false, "Slow Start Cap Could not be selected.");
      }
      return new OperationResult(true, "Slow Start Cap Value Calculated and selected.");
    }

    /// <summary>
    /// Returns 6.0 whatever the input voltages are.
    /// </summary>
    protected override double CalculateGainOfPWM(double VinMax, double VinMin)
    {
      return 6.0;
    }
    #endregion

    #region Abstract Methods Overrides

    /// <summary>
    /// Maps every role listed in ElementPositions to its index; any other role gives -1, which
    /// callers must treat as "no socket".
    /// </summary>
    public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
    {
      int IndexVal = (-1);

      switch (Role)
      {
        case ElementRoles.Controller:
          {
            IndexVal = (int)ElementPositions.Controller;
            break;
          }
        case ElementRoles.CapacitorCompC7:
          {
            IndexVal = (int)ElementPositions.CapacitorCompC7;
            break;
          }
        case ElementRoles.ResistorCompR3:
          {
            IndexVal = (int)ElementPositions.ResistorCompR3;
            break;
          }
        case ElementRoles.ResistorCompR5:
          {
            IndexVal = (int)ElementPositions.ResistorCompR5;
            break;
          }
        case ElementRoles.CapacitorByPass:
          {
            IndexVal = (int)ElementPositions.CapacitorByPass;
            break;
          }
        case ElementRoles.CapacitorCompC6:
          {
            IndexVal = (int)ElementPositions.CapacitorCompC6;
            break;
          }
        case ElementRoles.MosFETHighSide:
          {
            IndexVal = (int)ElementPositions.MosFETHighSide;
            break;
          }
        case ElementRoles.Inductor:
          {
            IndexVal = (int)ElementPositions.Inductor;
            break;
          }
        case ElementRoles.CapacitorOutHighFreq:
          {
            IndexVal = (int)ElementPositions.CapacitorOutHighFreq;
            break;
          }
        case ElementRoles.CapacitorOutBulk:
          {
            IndexVal = (int)ElementPositions.CapacitorOutBulk;
            break;
          }
        case ElementRoles.CapacitorInHighFreq:
          {
            IndexVal = (int)ElementPositions.CapacitorInHighFreq;
            break;
          }
        case ElementRoles.CapacitorBoot:
          {
            IndexVal = (int)ElementPositions.CapacitorBoot;
            break;
          }
        case ElementRoles.ResistorCompTopDivider:
          {
            IndexVal = (int)ElementPositions.ResistorCompTopDivider;
            break;
          }
        case ElementRoles.ResistorCompBotDivider:
          {
            IndexVal = (int)ElementPositions.ResistorCompBotDivider;
            break;
          }
        case ElementRoles.CapacitorCompC8:
          {
            IndexVal = (int)ElementPositions.CapacitorCompC8;
            break;
          }
        case ElementRoles.MosFETLowSide:
          {
            IndexVal = (int)ElementPositions.MosFETLowSide;
            break;
          }
        case ElementRoles.ResistorSwitchNode:
          {
            IndexVal = (int)ElementPositions.ResistorSwitchNode;
            break;
          }
        case ElementRoles.CapacitorSlowStart:
          {
            IndexVal = (int)ElementPositions.CapacitorSlowStart;
            break;
          }
        case ElementRoles.ResistorBoot:
          {
            IndexVal = (int)ElementPositions.ResistorBoot;
            break;
          }
        default:
          {
            IndexVal = (-1);
            break;
          }
      }
      return IndexVal;
    }

    /// <summary>
    /// Reverse of GetPartPositionByRole. An integer outside 0 to 18 reaches the default branch and
    /// returns RoleNotDefined.
    /// </summary>
    public override ElementRoles GetRoleByPartPosition(int Pos)
    {
      ElementPositions enumPos;
      ElementRoles returnValue;
      try
      {
        enumPos = (ElementPositions)Pos;
      }
      catch (Exception)
      {
        return (ElementRoles.RoleNotDefined);
      }


      returnValue = ElementRoles.RoleNotDefined;

      switch (enumPos)
      {
        case ElementPositions.Controller:
          {
            returnValue = ElementRoles.Controller;
            break;
          }
        case ElementPositions.CapacitorCompC7:
          {
            returnValue = ElementRoles.CapacitorCompC7;
            break;
          }
        case ElementPositions.ResistorCompR3:
          {
            returnValue = ElementRoles.ResistorCompR3;
            break;
          }
        case ElementPositions.ResistorCompR5:
          {
            returnValue = ElementRoles.ResistorCompR5;
            break;
          }
        case ElementPositions.CapacitorByPass:
          {
            returnValue = ElementRoles.CapacitorByPass;
            break;
          }
        case ElementPositions.CapacitorCompC6:
          {
            returnValue = ElementRoles.CapacitorCompC6;
            break;
          }
        case ElementPositions.MosFETHighSide:
          {
            returnValue = ElementRoles.MosFETHighSide;
            break;
          }
        case ElementPositions.Inductor:
          {
            returnValue = ElementRoles.Inductor;
            break;
          }
        case ElementPositions.CapacitorOutHighFreq:
          {
            returnValue = ElementRoles.CapacitorOutHighFreq;
            break;
          }
        case ElementPositions.CapacitorOutBulk:
          {
            returnValue = ElementRoles.CapacitorOutBulk;
            break;
          }
        case ElementPositions.CapacitorInHighFreq:
          {
            returnValue = ElementRoles.CapacitorInHighFreq;
            break;
          }
        case ElementPositions.CapacitorBoot:
          {
            returnValue = ElementRoles.CapacitorBoot;
            break;
          }
        case ElementPositions.ResistorCompTopDivider:
          {
            returnValue = ElementRoles.ResistorCompTopDivider;
            break;
          }
        case ElementPositions.ResistorCompBotDivider:
          {
            returnValue = ElementRoles.ResistorCompBotDivider;
            break;
          }
        case ElementPositions.CapacitorCompC8:
          {
            returnValue = ElementRoles.CapacitorCompC8;
            break;
          }
        case ElementPositions.MosFETLowSide:
          {
            returnValue = ElementRoles.MosFETLowSide;
            break;
          }
        case ElementPositions.ResistorSwitchNode:
          {
            returnValue = ElementRoles.ResistorSwitchNode;
            break;
          }
        case ElementPositions.CapacitorSlowStart:
          {
            returnValue = ElementRoles.CapacitorSlowStart;
            break;
          }
        case ElementPositions.ResistorBoot:
          {
            returnValue = ElementRoles.ResistorBoot;
            break;
          }
        default:
          {
            returnValue = ElementRoles.RoleNotDefined;
            break;
          }
      }
      return returnValue;
    }

    public override string GetDefaultRefDesByPosition(int Position)
    {
      // Enum.IsDefined with an int checks whether a member has that numeric value. For example, 13
      // gives "Css" and 8 gives "L1", while 19 or -1 gives "NoRefDes".
      if (Enum.IsDefined(typeof(DefaultRefDes),Position))
      {
          return ((DefaultRefDes)Position).ToString(System.Globalization.CultureInfo.InvariantCulture);
      }
      return "NoRefDes";
    }

    public override Array GetElementPositionsEnumerationArray()
    {
      // Enum.GetValues returns the members ordered by value, so the array runs from Controller (0)
      // to ResistorBoot (18).
      return Enum.GetValues(typeof(ElementPositions));
    }


    /// <summary>
    /// Only the controller socket, position 0, is reported as read-only; every other integer,
    /// including values out of range, gives false.
    /// </summary>
    public override bool GetSocketReadOnlyInfoByPosition(int Pos)
    {
      bool IsRO = false;

      if ((ElementPositions)Pos == ElementPositions.Controller)
      {
        IsRO = true;
      }
      else
      {
        IsRO = false;
      }
      return IsRO;
    }

    public override SocketTypes GetSocketTypeByPosition(int Pos)
    {
      ElementPositions enumPos;
      SocketTypes returnValue;
      try
      {
        enumPos = (ElementPositions)Pos;
      }
      catch (Exception)
      {
        return (SocketTypes.NotDefined);
      }


      returnValue = SocketTypes.NotDefined;
      switch (enumPos)
      {
        // The fixed-value parts chosen in Decouple and the slow-start capacitor accept only label
        // changes.
        case ElementPositions.CapacitorBoot:
        case ElementPositions.CapacitorByPass:
        case ElementPositions.CapacitorSlowStart:
        case ElementPositions.ResistorSwitchNode:
        case ElementPositions.ResistorBoot:
          {
            returnValue = SocketTypes.OnlyLabelCanBeChanged;
            break;
          }
        // The top divider resistor is grouped with the compensation parts, while the bottom
        // divider alone is classed as the output-voltage divider.
        case ElementPositions.CapacitorCompC7:
        case ElementPositions.ResistorCompR3:
        case ElementPositions.ResistorCompR5:
        case ElementPositions.CapacitorCompC6:
        case ElementPositions.ResistorCompTopDivider:
        case ElementPositions.CapacitorCompC8:
          {
            returnValue = SocketTypes.Compensation;
            break;
          }
        case ElementPositions.ResistorCompBotDivider:
          {
            returnValue = SocketTypes.OuputVoltageDivider;
            break;
          }
        // The controller, both FETs, the inductor, the input and output capacitors, and any
        // out-of-range integer all fall through to Normal.
        default:
          {
            returnValue = SocketTypes.Normal;
            break;
          }
      }

      return returnValue;
    }
    #endregion
  }

}
