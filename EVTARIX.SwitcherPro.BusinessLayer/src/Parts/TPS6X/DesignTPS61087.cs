/*
 * Configures a boost-converter design for one controller part and turns its input spec into
 * component targets stored on each socket's Target (ValueMax, VoltageMax, WattageMax). The
 * constructor picks the calculation strategies, divider defaults, schematic and default spec. Role
 * and position mapping, designators and socket types come from the two parallel enumerations.
 * Compensation, soft-start, decoupling and inductor targets are computed per channel. The
 * frequency-table methods round-trip compensation: Retrieve turns the fitted components into zero
 * and pole rows, and Set parses edited rows back into new component targets. Input checks limit
 * the estimated switch current and allow only two switching frequencies.
 */
using System;
using System.Data;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentInductor;
using System.Linq.Expressions;
using System.Globalization;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using System.Diagnostics;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
  public class DesignTPS61087 : DesignBoost
  {
    /// <summary>
    /// Values are socket positions, and DefaultRefDes uses the same numbering, so one integer
    /// indexes both; for example 6 is CapCompC7 here and C7 there.
    /// </summary>
    public enum ElementPositions
    {
        Controller = 0, 
        CapInputHighFreq = 1, 
        CapByPass = 2, 
        Inductor = 3, 
        DiodeRectifier = 4, 
        CapSoftStart = 5, 
        CapCompC7 = 6,
        ResCompR3 = 7,
        CapCompC6 = 8,
        ResDividerOutputTop = 9,
        ResDividerOutputBottom = 10,
        CapOutBulk = 11
    };
    /// <summary>
    /// Must stay aligned with ElementPositions: GetDefaultRefDesByPosition casts a position
    /// straight to this enum, so 9 (top divider) yields "R1" and 10 (bottom divider) yields "R2".
    /// </summary>
    public enum DefaultRefDes
    {
        U1 = 0,
        C1 = 1,
        C3 = 2,
        L1 = 3,
        D1 = 4,
        C4 = 5,
        C7 = 6,
        R3 = 7,
        C6 = 8,
        R1 = 9,
        R2 = 10,
        C2 = 11
    }; 
    public DesignTPS61087()
    {
        RMSCurrentInductorCalculation = new RMSCurrentInductorCalculation40210();
        GateVoltageBehaviorHighSide = new GateVoltageIsVin(0.0);
        GateVoltageBehaviorLowSide = new GateVoltageIsVin(0.0);
        CustomMessagesBehavior = new CustomMessagesTPS61087();
        // No default for the top divider resistor; the bottom one defaults to 18e3 ohms.
        ResistorDividerTopValueDefault = null;
        ResistorDividerBotValueDefault = 18.0e3;
        int? schematicId = 0;
        // The adapter fills schematicId through the ref argument; if it comes back null, .Value on
        // the next line throws InvalidOperationException.
        new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter().GetDataByBasePartReference("TPS61087", ref schematicId);
        _SchematicID = schematicId.Value;
        LoadSchematicXamlFile();
        // The default spec's 1200000 switching frequency is one of the two that DesignInputChecks
        // accepts, and it selects the "FreqHigh" picture in
        // SchematicAddRemoveSpecialPicturesAndNameValueLabels.
        _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, true, true, 0.01238, true, 25, 1200000, ControllerApplicationTypes.Simple, 0);
        DesignInputChannel InputChan_0 = new DesignInputChannel(15.0, 2.5, 6.0, 0.5, 0.001, 4.0, 1.353, 1.57, 10, 4, 10, 60, 0);
        _DesignSpecDefaults.SetChannel(0, InputChan_0);
    } 
    override protected double CalculateRMSCurrentForInductorVinMax(int channelNum)
    {
      DesignInput theInputsSpec = _DesignSpecToUse;
      DesignInputChannel theInputChannel = theInputsSpec.GetChannel(channelNum);
      // Delegates to the strategy object set in the constructor, passing the active spec, the
      // shared calculations and the channel collection.
      return RMSCurrentInductorCalculation.CalculateRMSCurrentForInductorVinMax(theInputsSpec, _DesignCalcs, Channels, channelNum); 
    }
    override protected double CalculateRMSCurrentForInductorVinMin(int channelNum)
    {
      DesignInput theInputsSpec = _DesignSpecToUse;
      DesignInputChannel theInputChannel = theInputsSpec.GetChannel(channelNum);
      return RMSCurrentInductorCalculation.CalculateRMSCurrentForInductorVinMin(theInputsSpec, _DesignCalcs, Channels, channelNum); 
    }
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
    {
      // Roles that have no socket in this design fall through to -1.
      int Pos = -1;
      switch (Role)
      {
        case ElementRoles.Controller: Pos = (int)ElementPositions.Controller; break;
        case ElementRoles.CapacitorInHighFreq: Pos = (int)ElementPositions.CapInputHighFreq; break;
        case ElementRoles.CapacitorByPass: Pos = (int)ElementPositions.CapByPass; break;
        case ElementRoles.Inductor: Pos = (int)ElementPositions.Inductor; break;
        case ElementRoles.DiodeRectifier: Pos = (int)ElementPositions.DiodeRectifier; break;
        case ElementRoles.CapacitorSlowStart: Pos = (int)ElementPositions.CapSoftStart; break;
        case ElementRoles.CapacitorCompC6: Pos = (int)ElementPositions.CapCompC6; break;
        case ElementRoles.ResistorCompR3: Pos = (int)ElementPositions.ResCompR3; break;
        case ElementRoles.CapacitorCompC7: Pos = (int)ElementPositions.CapCompC7; break;
        case ElementRoles.ResistorCompTopDivider: Pos = (int)ElementPositions.ResDividerOutputTop; break;
        case ElementRoles.ResistorCompBotDivider: Pos = (int)ElementPositions.ResDividerOutputBottom; break;
        case ElementRoles.CapacitorOutBulk: Pos = (int)ElementPositions.CapOutBulk; break;
        default: Pos = -1;break;
      }
      return Pos;
    } 
    public override ElementRoles GetRoleByPartPosition(int Pos)
    {
      try
      {
        // Casting an int to an enum does not throw in C#, so an out-of-range position reaches the
        // default branch and yields RoleNotDefined.
        ElementPositions pos = (ElementPositions)Pos;
        ElementRoles role = ElementRoles.RoleNotDefined;
        switch (pos)
        {
          case ElementPositions.Controller: role = ElementRoles.Controller; break;
          case ElementPositions.CapInputHighFreq: role = ElementRoles.CapacitorInHighFreq; break;
          case ElementPositions.CapByPass: role = ElementRoles.CapacitorByPass; break;
          case ElementPositions.Inductor: role = ElementRoles.Inductor; break;
          case ElementPositions.DiodeRectifier: role = ElementRoles.DiodeRectifier; break;
          case ElementPositions.CapSoftStart: role = ElementRoles.CapacitorSlowStart; break;
          case ElementPositions.CapCompC6: role = ElementRoles.CapacitorCompC6; break;
          case ElementPositions.ResCompR3: role = ElementRoles.ResistorCompR3; break;
          case ElementPositions.CapCompC7: role = ElementRoles.CapacitorCompC7; break;
          case ElementPositions.ResDividerOutputTop: role = ElementRoles.ResistorCompTopDivider; break;
          case ElementPositions.ResDividerOutputBottom: role = ElementRoles.ResistorCompBotDivider; break;
          case ElementPositions.CapOutBulk: role = ElementRoles.CapacitorOutBulk; break;
          default: role = ElementRoles.RoleNotDefined; break;
        }
        return role;
      }
      catch (Exception ex)
      {
        return ElementRoles.RoleNotDefined;
      }
    }
        public override string GetDefaultRefDesByPosition(int Position)
    {
      // Only positions 0 through 11 have a designator; for example 3 gives "L1" and 12 gives
      // "NoRefDes".
      if(Enum.IsDefined(typeof(DefaultRefDes),Position))
        return ((DefaultRefDes)Position).ToString(CultureInfo.InvariantCulture);
      return "NoRefDes";
    }
        public override Array GetElementPositionsEnumerationArray()
    {
      return Enum.GetValues(typeof(ElementPositions));
    } 
    public override bool GetSocketReadOnlyInfoByPosition(int Pos)
    {
      // Only the controller socket is read-only; every other value, including out-of-range ones,
      // returns false.
      bool Value = false;
      ElementPositions CompPos = (ElementPositions)Pos;
      switch (CompPos)
      {
        case ElementPositions.Controller:
          Value = true; break;
        default:
          Value = false; break;
      }
      return Value;
    } 
    public override SocketTypes GetSocketTypeByPosition(int Pos)
    {
      try
      {
        ElementPositions comp = (ElementPositions)Pos;
        SocketTypes socType = SocketTypes.NotDefined;
        // The bottom divider is the output-voltage divider; C7, R3, C6 and the top divider form
        // the compensation group; the bypass cap allows only a label change; all other positions,
        // including unknown integers, are Normal.
        switch (comp)
        {
          case ElementPositions.ResDividerOutputBottom : socType = SocketTypes.OuputVoltageDivider; break;
          case ElementPositions.CapCompC7:
          case ElementPositions.ResCompR3:
          case ElementPositions.CapCompC6:
          case ElementPositions.ResDividerOutputTop : socType = SocketTypes.Compensation; break;
          case ElementPositions.CapByPass : socType = SocketTypes.OnlyLabelCanBeChanged; break;
          default : socType = SocketTypes.Normal; break;
        }
        return socType;
      }
      catch (Exception ex)
      {
        return SocketTypes.NotDefined;
      }
    } 
    override protected OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int ChannelNum, DesignPreference thePrefs)
    {        
      DesignInputChannel theInputChannel = theInputsSpec.GetChannel(ChannelNum);
      // The explicit cast needs the retrieved calculator to be a GainPhaseCalculatorTPS61087, or
      // it throws InvalidCastException; the calculator must be populated before the type-2 values
      // are computed.
      GainPhaseCalculatorTPS61087 myGainPhaseCalculator = (GainPhaseCalculatorTPS61087)RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, ChannelNum);
      myGainPhaseCalculator.CalcType2CompensationValuesForNewDesign();         
      Socket soc;
      double R3;
      // FindSmaller rounds the calculated R3 to a standard value below it, not the closest one.
      R3 = DesignCalculations.FindStandardValueResistor(myGainPhaseCalculator.R3, StandardValueOptions.FindSmaller);
      soc = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR3);
      soc.Target.ValueMax = R3;
      soc.Target.WattageMax = 0.0625;
      soc = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC6);
      soc.Target.ValueMax = myGainPhaseCalculator.C6;
      // ValueMax first holds the raw calculated C6 and is then overwritten with the standard value
      // below it; C7 below follows the same two steps.
      soc.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(soc.Target.ValueMax, StandardValueOptions.FindSmaller);
      soc.Target.VoltageMax = 16;
      soc = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC7);
      soc.Target.ValueMax = myGainPhaseCalculator.C7;
      soc.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(soc.Target.ValueMax, StandardValueOptions.FindSmaller);      
      soc.Target.VoltageMax = 16;
      OperationResult OpRes = new OperationResult(true, "\nCompensation Calculation Complete.");
      return OpRes;
    }
    protected override OperationResult CalculateSpecForSlowStartComponentSelection(int ChannelNum)
    {
      // The target follows C = I·t / Vref with a 10e-6 current constant.
      double ConstI = 10.0 * Math.Pow(10.0, -6.0);
      double nTSS = _DesignSpecDefaults.SoftStartTime;
      // Null or non-positive user input falls back to the spec in use. User input is scaled by
      // 1e-6, so it is taken as microseconds, while the spec and default values are used unscaled.
      if (_DesignSpecUserInput.SoftStartTime != null && _DesignSpecUserInput.SoftStartTime > 0)
      {
        nTSS = (double)_DesignSpecUserInput.SoftStartTime * Math.Pow(10.0, -6.0);
      }
      else
      {
        if (_DesignSpecToUse.SoftStartTime > 0)
          nTSS = (double)_DesignSpecToUse.SoftStartTime;
      }

      Socket soc = Channels.getSocket(ChannelNum, ElementRoles.CapacitorSlowStart);
      // Example: a user value of 1000 gives t = 1e-3; if Vref were 1.25, C = 10e-6 × 1e-3 / 1.25 =
      // 8e-9, which is then rounded to the closest standard capacitor.
      soc.Target.ValueMax = ConstI * nTSS / _Controller.Vref;
      soc.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(soc.Target.ValueMax, StandardValueOptions.FindClosest);
      soc.Target.VoltageMax = 6.3;

      return new OperationResult(true, "Slow Start Component values Calculated.");
    }
    override protected double AnalysisCalculateSoftStartNom()
    {      
      double ConstI = 10.0 * Math.Pow(10.0, -6.0);

      double CSS = ((Capacitor)Channels.getSocketComponent(0, ElementRoles.CapacitorSlowStart)).Value;

      // Inverse of the slow-start target formula, t = C·Vref / I, using the capacitor actually
      // fitted on channel 0; 8e-9 with a Vref of 1.25 gives back 1e-3.
      return CSS * _Controller.Vref / ConstI;
    }
    override protected OperationResult Decouple(int ChannelNum)
    {
      OperationResult OpRes = new OperationResult(true,"\nDecouple Routine Started.");
      OperationResult Ret;

      // In this design only the bypass capacitor is chosen, with a 16 V working voltage, 1%
      // tolerance and this derating factor.
      double Derate = Math.Pow(10.0, -6.0);
      ToleranceSpecifications Tol = ToleranceSpecifications.OnePercent;   

      double WV = 16;

      // Begin Decoupling Cap calculation for Input     
      Ret = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorByPass,Derate,WV, Tol);
      // On failure, the start message is combined with the selection result and returned without
      // the completion message.
      if (!Ret.Success)
        return OpRes += Ret;
      else
        OpRes.AddToUserMessage("Capacitor ByPass  Selected.");

      OpRes.AddToUserMessage("Standard Parts Selection Complete.");
      return OpRes;
    }
    override protected void SchematicAddRemoveSpecialPicturesAndNameValueLabels()
    {
      // "FreqHigh" is shown when the user gave no frequency or the spec in use is 1200000;
      // otherwise "FreqLow". Each branch removes the other picture first, so only one of them is
      // shown.
      if (!_DesignSpecUserInput.FrequencySwitching.HasValue || _DesignSpecToUse.FrequencySwitching == 1200000)
      {
        SchematicElementsRemovePicture("FreqLow");
        SchematicElementsAddNewPicture("FreqHigh");
      }
      else
      {
        SchematicElementsRemovePicture("FreqHigh");
        SchematicElementsAddNewPicture("FreqLow");
      }
    } 
    public override OperationResult SetDesignCompensationComponentsFromFrequenciesTable(int ChannelNum, DesignEngine.FrequencyTable FreqTable)
    {
      DesignEngine.FrequencyTypes Ftype;
      double val;
      GainPhaseCalculator myGainPhaseCalculator = RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, ChannelNum);
      // Reverse of RetrieveDesignCompensationFrequenciesTable: each row sets Fp1, Fz1 or Fint by
      // its type, and any other type is ignored.
      for (int i = 0; i < FreqTable.Rows.Count; i++)
      {
        // Each row is turned into text and parsed with the invariant culture; a non-numeric
        // entry throws here.
        Ftype = (DesignEngine.FrequencyTypes)int.Parse(FreqTable.Rows[i]["FrequencyType"].ToString(), CultureInfo.InvariantCulture);
        // The value is first converted to text with the invariant culture, then parsed the same
        // way, so boxed numbers and strings are both accepted.
        val = double.Parse(Convert.ToString(FreqTable.Rows[i]["Value"], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
        switch (Ftype)
        {
          case DesignEngine.FrequencyTypes.FirstPole:
            myGainPhaseCalculator.Fp1 = val;
            break;
          case DesignEngine.FrequencyTypes.FirstZero:
            myGainPhaseCalculator.Fz1 = val;
            break;
          case DesignEngine.FrequencyTypes.FreqIntCrossOver:
            myGainPhaseCalculator.Fint = val;
            break;
        }
      }
      // Component values are recomputed from the edited frequencies. The table's rows replace only
      // the frequencies they name; any frequency not in the table keeps its value in the
      // calculator.
      myGainPhaseCalculator.CalcType2CompensationValuesForWhatIfCaseBasedOnFreq();

      Socket soc;
      soc = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider);
      // The top divider gets the raw calculated R1 with no standard-value rounding.
      soc.Target.ValueMax = myGainPhaseCalculator.R1;
      soc.Target.WattageMax = 0.0625;

      soc = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
      soc.Target.ValueMax = myGainPhaseCalculator.R2;
      // The bottom divider uses FindSmallerOrEqual, while R3, C6 and C7 below use FindClosest,
      // unlike the FindSmaller used for a new design.
      soc.Target.ValueMax = DesignCalculations.FindStandardValueResistor(soc.Target.ValueMax, StandardValueOptions.FindSmallerOrEqual);
      soc.Target.WattageMax = 0.0625;

      soc = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR3);
      soc.Target.ValueMax = myGainPhaseCalculator.R3;
      soc.Target.ValueMax = DesignCalculations.FindStandardValueResistor(soc.Target.ValueMax, StandardValueOptions.FindClosest);
      soc.Target.WattageMax = 0.0625;

      soc = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC6);
      soc.Target.ValueMax = myGainPhaseCalculator.C6;
      soc.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(soc.Target.ValueMax, StandardValueOptions.FindClosest);
      soc.Target.VoltageMax = 16;

      soc = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC7);
      soc.Target.ValueMax = myGainPhaseCalculator.C7;
      soc.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(soc.Target.ValueMax, StandardValueOptions.FindClosest);
      soc.Target.VoltageMax = 16;

      // Actual parts are picked only after every compensation target has been written.
      SelectCompensationComponents(_DesignSpecToUse, ChannelNum, _DesignCalcs);
      return new OperationResult(true, "Frequency Values Loaded into design.");
    }
    public override OperationResult RetrieveDesignCompensationFrequenciesTable(int ChannelNum, ref DesignEngine.FrequencyTable FreqTable)
    {
      // Clearing first means repeated calls do not pile up rows.
      FreqTable.Rows.Clear();
      DataRow row;
      GainPhaseCalculator myGainPhaseCalculator = RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, ChannelNum);

      // Each component fitted on the channel overwrites the calculator's value; empty sockets
      // leave the calculator's own value in place.
      if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider) != null)
        myGainPhaseCalculator.R1 = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider)).Value;
      if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider) != null)
        myGainPhaseCalculator.R2 = ((Resistor)(Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider))).Value;
      if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompR3) != null)
        myGainPhaseCalculator.R3 = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompR3)).Value;
      if (Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC6) != null)
        myGainPhaseCalculator.C6 = ((Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC6)).Value;
      if (Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC7) != null)
        myGainPhaseCalculator.C7 = ((Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC7)).Value;
      myGainPhaseCalculator.CalcPolesNZeroesType2BasedOnComponents();

      // Only a zero row and a pole row are produced, each rounded to whole hertz, so the
      // FreqIntCrossOver case in the setter applies only if a caller adds that row.
      row = FreqTable.NewRow();
      row["FrequencyType"] = (int)DesignEngine.FrequencyTypes.FirstZero;
      row["Name"] = "First Zero";
      row["Value"] = Math.Round(myGainPhaseCalculator.Fz1);
      row["Units"] = "Hz";
      FreqTable.Rows.Add(row);

      row = FreqTable.NewRow();
      row["FrequencyType"] = (int)DesignEngine.FrequencyTypes.FirstPole;
      row["Name"] = "First Pole";
      row["Value"] = Math.Round(myGainPhaseCalculator.Fp1);
      row["Units"] = "Hz";
      FreqTable.Rows.Add(row);

      // Type, Name and Units are locked, so only Value can be edited before the table goes back to
      // SetDesignCompensationComponentsFromFrequenciesTable.
      FreqTable.Columns["FrequencyType"].ReadOnly = true;
      FreqTable.Columns["Name"].ReadOnly = true;
      FreqTable.Columns["Units"].ReadOnly = true;

      return new OperationResult(true, "Compensation Frequencies Loaded.");
    }

    override protected OperationResult DesignInputChecks()
    {
      OperationResult OpRes;
      OperationResult Return = new OperationResult(true,"");

      // Base checks run first, and their failure is returned as is, without the checks below.
      OpRes = base.DesignInputChecks();
      if(!OpRes.Success)
        return OpRes;

      double val;

      DesignInput theDesignInput = _DesignSpecToUse;
      DesignInputChannel theChannel = theDesignInput.GetChannel(0);
      // The switch current is estimated as 1.1·Iout·Vout / VinMin for channel 0 only. Example:
      // Iout 1, Vout 12, VinMin 5 gives 2.64, which is within 3.2 but fails the limit of 2 used
      // when the part number is "TPS61085".
      val = 1.1 * theChannel.IoutMax * theChannel.Vout / theChannel.VinMin;
      double maxSwitchCurrent = 3.2;
      if(_Controller.PartNumber == "TPS61085")
      {
          maxSwitchCurrent = 2;
      }
      if(val > maxSwitchCurrent)
      {
        Return.Success = false;
        Return.UserMessage = "Switch current " + val.ToString() + "A is higher than datasheet specification (" + maxSwitchCurrent.ToString() + "A) for the device. Please lower your Iout and VoutMax or increase VinMin";
        return Return;
      }

      // Any frequency other than exactly 650000 or 1200000 fails, including one that is only close
      // to them.
      if (_DesignSpecToUse.FrequencySwitching != 650000 && _DesignSpecToUse.FrequencySwitching != 1200000)
      {
        Return.Success = false;
        Return.UserMessage = "Incorrect switching frequency. According to the datasheet this device works only at 650kHz or 1200kHz";
        return Return;
      }

      return Return;
    }
    override protected double CalculateInductorTargetValue(int ChannelNum, double IoutToUse)
    {
        // The target depends only on frequency: 6e-6 at 650000 and 3e-6 otherwise, regardless of
        // channel or output current.
        double Lind = 3.0e-6;
        if(_DesignSpecToUse.FrequencySwitching == 650000)
        {
            Lind = 6.0e-6;
        }
        return Lind;
    }
    override protected OperationResult CheckMinimumVin(int ChannelNum)
    {
      // Overrides the minimum-Vin check so it always passes.
      return new OperationResult(true, "Vin check completed successfully");
    }

  }
}
