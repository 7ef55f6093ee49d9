/*
 * Models a two-channel buck converter design. It maps the 31 part positions to element roles and
 * channels, and gives each position a default reference designator, a socket type and a read-only
 * flag. PopulateSocketsInDesignChannels walks the position enumeration, asks GetRoleByPartPosition
 * for each role, and stores a socket under that channel and role in the shared Channels
 * collection. Every later step reads these sockets back by channel and role. Decouple fixes the
 * boot, switch-node and bypass parts, and two compensation paths turn gain-phase calculator
 * results into socket targets: one for a new design, one from a user frequency table. The
 * compensation paths dereference the sockets they fetch without a null check, so the sockets must
 * be populated first.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using System.Globalization;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.Base
{
    /// <summary>
    /// Overrides DesignBuck hooks for positions, roles, sockets and calculations, and works on
    /// state held by the base class: Channels, _Controller, _DesignSpecToUse and _DesignCalcs.
    /// </summary>
    public class DesignTPS5538xFamily:DesignBuck
    {
        private double R1DefaultValue = 20000d;

        /// <summary>
        /// Use to set the value of Designator for parts by position
        /// </summary>
        public enum DefaultRefDes
        {
          /// <summary>
          /// The members pair with ElementPositions by ordinal, not by name, because
          /// GetDefaultRefDesByPosition casts a position number straight to this enum. Position 0
          /// (Controller) reads U1, 12 (ResDividerOutputTop0) reads R2 and 30 (CapCompC71) reads
          /// C21. Both enums have 31 members, so inserting or reordering in only one of them shifts
          /// every designator after that point.
          /// </summary>
          U1,
          C1,
          C10,
          C11,
          L1,
          C3,
          C4,
          D1,
          C9,
          R5,
          C7,
          R3,
          R2,
          R4,
          C8,
          R12,
          R6,
          C13,
          L2,
          C14,
          C12,
          R8,
          D2,
          C18,
          C19,
          R1,
          R7,
          C15,
          R11,
          C20,
          C21,
        }
        /// <summary>
        /// Use an enum like this to mark possibe part positions.
        /// </summary>
        public enum ElementPositions
        {
            /// <summary>
            /// Members take the implicit values 0 to 30, and those numbers are the socket
            /// positions, since PopulateSocketsInDesignChannels loops over them as ints and passes
            /// each to new Socket. Order does not decide the channel. CapByPass (20) and CapCompC70
            /// (29) sit among channel-1 entries yet go to channel 0, because an explicit list in
            /// that method chooses the channel.
            /// </summary>
            Controller,
            CapInputBulk,
            CapInputHighFreq0,
            CapInputHighFreq1,
            Inductor0,
            CapOutputHighFreq0,
            CapOutputBulk0,
            DiodeRectifier0,
            CapBoot0,
            ResBoot0,
            CapSwitchNode0,
            ResSwitchNode0,
            ResDividerOutputTop0,
            ResDividerOutputBottom0,
            CapCompC60,
            ResCompR30,
            ResBoot1,
            CapBoot1,
            Inductor1,
            CapSwitchNode1,
            CapByPass,
            ResSwitchNode1,
            DiodeRectifier1,
            CapOutputBulk1,
            CapOutputHighFreq1,
            ResDividerOutputTop1,
            ResDividerOutputBottom1,
            CapCompC61,
            ResCompR31,
            CapCompC70, 
            CapCompC71
        }


        public DesignTPS5538xFamily():base()
        {
            // Both gate drive behaviours are a fixed 8. The top divider resistor defaults to 20500
            // and the bottom one has no default; the compensation methods later set its target
            // from the calculator's R2.
            GateVoltageBehaviorHighSide = new GateVoltageIsFixed(8);
            GateVoltageBehaviorLowSide = new GateVoltageIsFixed(8);
            ResistorDividerTopValueDefault = 20500;
            ResistorDividerBotValueDefault = null;
        }
        /// <summary>
        /// Returns the position number of the part with the given role on channel 0 or 1, the
        /// inverse of GetRoleByPartPosition for one channel. The input bulk cap, bypass cap and
        /// controller exist only on channel 0. Asking channel 1 for them, asking for any unlisted
        /// role, or using a channel other than 0 or 1 leaves -1. For example, (0, CapacitorInBulk)
        /// gives 1 and (1, CapacitorInBulk) gives -1.
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles Role)
        {
            int retVal = -1; //start invalid

            if (ChannelNum == 0)
            {
                switch (Role)
                {
                    case ElementRoles.CapacitorBoot:
                        retVal = (int)ElementPositions.CapBoot0;
                        break;
                    case ElementRoles.CapacitorByPass:
                        retVal = (int)ElementPositions.CapByPass;
                        break;
                    case ElementRoles.CapacitorCompC6:
                        retVal = (int)ElementPositions.CapCompC60;
                        break;
                    case ElementRoles.CapacitorInBulk:
                        retVal = (int)ElementPositions.CapInputBulk;
                        break;
                    case ElementRoles.CapacitorInHighFreq:
                        retVal = (int)ElementPositions.CapInputHighFreq0;
                        break;
                    case ElementRoles.CapacitorOutBulk:
                        retVal = (int)ElementPositions.CapOutputBulk0;
                        break;
                    case ElementRoles.CapacitorOutHighFreq:
                        retVal = (int)ElementPositions.CapOutputHighFreq0;
                        break;
                    // CapacitorBoost maps to the switch-node cap position and ResistorBoost to the
                    // boot resistor position, so role names and position names do not line up one
                    // to one.
                    case ElementRoles.CapacitorBoost:
                        retVal = (int)ElementPositions.CapSwitchNode0;
                        break;
                    case ElementRoles.Controller:
                        retVal = (int)ElementPositions.Controller;
                        break;
                    case ElementRoles.DiodeRectifier:
                        retVal = (int)ElementPositions.DiodeRectifier0;
                        break;
                    case ElementRoles.Inductor:
                        retVal = (int)ElementPositions.Inductor0;
                        break;
                    case ElementRoles.ResistorBoost:
                        retVal = (int)ElementPositions.ResBoot0;
                        break;
                    case ElementRoles.ResistorCompBotDivider:
                        retVal = (int)ElementPositions.ResDividerOutputBottom0;
                        break;
                    case ElementRoles.ResistorCompR3:
                        retVal = (int)ElementPositions.ResCompR30;
                        break;
                    case ElementRoles.CapacitorCompC7:
                        retVal = (int)ElementPositions.CapCompC70;
                        break;
                    case ElementRoles.ResistorCompTopDivider:
                        retVal = (int)ElementPositions.ResDividerOutputTop0;
                        break;
                    case ElementRoles.ResistorSwitchNode:
                        retVal = (int)ElementPositions.ResSwitchNode0;
                        break;
                    default:
                        retVal = -1;
                        break;

                }
            }
            else if(ChannelNum==1)
            {
                switch (Role)
                {
                    case ElementRoles.CapacitorBoot:
                        retVal = (int)ElementPositions.CapBoot1;
                        break;
                    case ElementRoles.CapacitorCompC6:
                        retVal = (int)ElementPositions.CapCompC61;
                        break;
                    case ElementRoles.CapacitorInHighFreq:
                        retVal = (int)ElementPositions.CapInputHighFreq1;
                        break;
                    case ElementRoles.CapacitorOutBulk:
                        retVal = (int)ElementPositions.CapOutputBulk1;
                        break;
                    case ElementRoles.CapacitorOutHighFreq:
                        retVal = (int)ElementPositions.CapOutputHighFreq1;
                        break;
                    case ElementRoles.CapacitorBoost:
                        retVal = (int)ElementPositions.CapSwitchNode1;
                        break;
                    case ElementRoles.DiodeRectifier:
                        retVal = (int)ElementPositions.DiodeRectifier1;
                        break;
                    case ElementRoles.Inductor:
                        retVal = (int)ElementPositions.Inductor1;
                        break;
                    case ElementRoles.ResistorBoost:
                        retVal = (int)ElementPositions.ResBoot1;
                        break;
                    case ElementRoles.ResistorCompBotDivider:
                        retVal = (int)ElementPositions.ResDividerOutputBottom1;
                        break;
                    case ElementRoles.ResistorCompR3:
                        retVal = (int)ElementPositions.ResCompR31;
                        break;
                    case ElementRoles.CapacitorCompC7:
                        retVal = (int)ElementPositions.CapCompC71;
                        break;
                    case ElementRoles.ResistorCompTopDivider:
                        retVal = (int)ElementPositions.ResDividerOutputTop1;
                        break;
                    case ElementRoles.ResistorSwitchNode:
                        retVal = (int)ElementPositions.ResSwitchNode1;
                        break;
                    default:
                        retVal = -1;
                        break;

                }
            }
                
            return retVal;
        
        }
        /// <summary>
        /// Many positions share one role: each channel-0/channel-1 pair maps to the same role, so
        /// the channel cannot be recovered here and PopulateSocketsInDesignChannels decides it
        /// separately. Any int matching no member, such as -1 from a MOSFET socket or 31, reaches
        /// the default and yields RoleNotDefined.
        /// </summary>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            ElementPositions Position;
            try
            {
                Position = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                //invalid data for enum. return undefined.
                return ElementRoles.RoleNotDefined;
            }
            ElementRoles retVal = ElementRoles.RoleNotDefined;
            switch (Position)
            {
                case ElementPositions.Controller:
                    retVal = ElementRoles.Controller;
                    break;
                case ElementPositions.CapBoot0:
                case ElementPositions.CapBoot1:
                    retVal = ElementRoles.CapacitorBoot;
                    break;
                case ElementPositions.CapByPass:
                    retVal = ElementRoles.CapacitorByPass;
                    break;
                case ElementPositions.CapCompC70:
                case ElementPositions.CapCompC71:
                    retVal = ElementRoles.CapacitorCompC7;
                    break;
                case ElementPositions.CapInputBulk:
                    retVal = ElementRoles.CapacitorInBulk;
                    break;
                case ElementPositions.CapInputHighFreq0:
                case ElementPositions.CapInputHighFreq1:
                    retVal = ElementRoles.CapacitorInHighFreq;
                    break;
                case ElementPositions.CapOutputBulk0:
                case ElementPositions.CapOutputBulk1:
                    retVal = ElementRoles.CapacitorOutBulk;
                    break;
                case ElementPositions.CapOutputHighFreq0:
                case ElementPositions.CapOutputHighFreq1:
                    retVal = ElementRoles.CapacitorOutHighFreq;
                    break;
                case ElementPositions.CapSwitchNode0:
                case ElementPositions.CapSwitchNode1:
                    retVal = ElementRoles.CapacitorBoost;
                    break;
                case ElementPositions.DiodeRectifier0:
                case ElementPositions.DiodeRectifier1:
                    retVal = ElementRoles.DiodeRectifier;
                    break;
                case ElementPositions.Inductor0:
                case ElementPositions.Inductor1:
                    retVal = ElementRoles.Inductor;
                    break;
                case ElementPositions.ResBoot0:
                case ElementPositions.ResBoot1:
                    retVal = ElementRoles.ResistorBoost;
                    break;
                case ElementPositions.ResCompR30:
                case ElementPositions.ResCompR31:
                    retVal = ElementRoles.ResistorCompR3;
                    break;
                case ElementPositions.CapCompC60:
                case ElementPositions.CapCompC61:
                    retVal = ElementRoles.CapacitorCompC6;
                    break;
                case ElementPositions.ResDividerOutputBottom0:
                case ElementPositions.ResDividerOutputBottom1:
                    retVal = ElementRoles.ResistorCompBotDivider;
                    break;
                case ElementPositions.ResDividerOutputTop0:
                case ElementPositions.ResDividerOutputTop1:
                    retVal = ElementRoles.ResistorCompTopDivider;
                    break;
                case ElementPositions.ResSwitchNode0:
                case ElementPositions.ResSwitchNode1:
                    retVal = ElementRoles.ResistorSwitchNode;
                    break;
                default:
                    retVal = ElementRoles.RoleNotDefined;
                    break;
            }
            return retVal;
        }
        public override string GetDefaultRefDesByPosition(int Position)
        {
            // Enum.IsDefined stops an out-of-range number from being formatted as a bare number
            // string. -1 or 31 return "NoRefDes", while 0 to 30 return the DefaultRefDes member
            // name at the same ordinal.
            if (Enum.IsDefined(typeof(DefaultRefDes), Position))
            {
                return ((DefaultRefDes)Position).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                return "NoRefDes";
            }
        }
        
        public override System.Array GetElementPositionsEnumerationArray()
        {
            // Enum.GetValues returns the members sorted by value, so index i of this array holds
            // position i. Callers that loop up to arr.Length and use the index as a position rely
            // on the values staying contiguous from 0.
            return Enum.GetValues(typeof(ElementPositions));
        }
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            // Only the Controller position (0) is read-only. Every other number, including one
            // outside the enumeration, gives false, because the cast value is only compared with
            // Controller.
            bool ReadOnly = false;
            ElementPositions Position;
            Position = (ElementPositions)Pos;//used for autocomplete
            if (Position == ElementPositions.Controller) 
            {
                ReadOnly = true;
            }
            else
            {
                ReadOnly = false;
            }
            return ReadOnly;
        }
    /// <summary>
    /// Sorts positions into editing classes. The boot, switch-node and bypass positions are the
    /// ones Decouple fills with fixed parts, so only their labels may change. The top divider and
    /// the R3, C6 and C7 positions of each channel are Compensation, set from calculator targets.
    /// The bottom divider gets its own OuputVoltageDivider type, although the compensation methods
    /// also set its target. Controller, input and output caps, inductors, diodes and any undefined
    /// number fall to Normal.
    /// </summary>
    public override SocketTypes GetSocketTypeByPosition(int Pos)
    {
        ElementPositions Position;
        try
        {
            Position = (ElementPositions)Pos;
        }
        catch (Exception)
        {
            //invalid data for enum. return undefined.
            return SocketTypes.NotDefined;
        }
        SocketTypes retVal = SocketTypes.NotDefined;
        retVal = SocketTypes.NotDefined;
        switch (Position)
        {
            case ElementPositions.CapBoot0:
            case ElementPositions.ResBoot0:
            case ElementPositions.CapSwitchNode0:
            case ElementPositions.ResSwitchNode0:
            case ElementPositions.ResBoot1:
            case ElementPositions.CapBoot1:
            case ElementPositions.CapSwitchNode1:
            case ElementPositions.CapByPass:
            case ElementPositions.ResSwitchNode1:
                retVal = SocketTypes.OnlyLabelCanBeChanged;
                break;
            case ElementPositions.ResDividerOutputTop0:
            case ElementPositions.CapCompC60:
            case ElementPositions.ResCompR30:
            case ElementPositions.ResDividerOutputTop1:
            case ElementPositions.CapCompC61:
            case ElementPositions.ResCompR31:
            case ElementPositions.CapCompC70:
            case ElementPositions.CapCompC71:
                retVal = SocketTypes.Compensation;
                break;
            case ElementPositions.ResDividerOutputBottom0:
            case ElementPositions.ResDividerOutputBottom1:
                retVal = SocketTypes.OuputVoltageDivider;
                break;
            default:
                retVal = SocketTypes.Normal;
                break;
        }
        return retVal;
    }
    protected override int GetDefualtNumberOfChannels()
    {

        // Two channels, indexed 0 and 1, matching the two branches of GetPartPositionByRole and
        // the channel split in PopulateSocketsInDesignChannels.
        return 2;
    }
    /// <summary>
    /// Initialize all OutputChannel sockets
    /// </summary>
    protected override OperationResult PopulateSocketsInDesignChannels(Controller Controller)
    {
        OperationResult theResult = new OperationResult();
        Array arr = GetElementPositionsEnumerationArray();
        ElementRoles TheRole;
        ElementPositions ThePos;
        Socket theSocket;

        // Each loop index serves both as the role lookup and as the new socket's position, which
        // holds only while position values run from 0 without gaps. With the current mapping all
        // 31 positions get a socket: 14 on channel 1 and 17 on channel 0.
        for (int i = 0; i < arr.Length; i++)
        {
            TheRole = GetRoleByPartPosition(i);
            ThePos = (ElementPositions)i;
            if (TheRole != ElementRoles.RoleNotDefined)
            {
                theSocket = new Socket(i);

                // This list must be kept in step with the channel-1 members of ElementPositions,
                // because a position left out falls to the default and is stored on channel 0. The
                // shared controller, input bulk cap and bypass cap land on channel 0 only.
                switch (ThePos)
                {
                    case ElementPositions.CapInputHighFreq1:
                    case ElementPositions.ResBoot1:
                    case ElementPositions.CapBoot1:
                    case ElementPositions.Inductor1:
                    case ElementPositions.CapSwitchNode1:
                    case ElementPositions.ResSwitchNode1:
                    case ElementPositions.DiodeRectifier1:
                    case ElementPositions.CapOutputBulk1:
                    case ElementPositions.CapOutputHighFreq1:
                    case ElementPositions.ResDividerOutputTop1:
                    case ElementPositions.ResDividerOutputBottom1:
                    case ElementPositions.CapCompC61:
                    case ElementPositions.ResCompR31:
                    case ElementPositions.CapCompC71:
                        this.Channels.setSocket(1, TheRole, theSocket);
                        break;
                    default:
                        this.Channels.setSocket(0, TheRole, theSocket);
                        break;
                }
            }
        }


        //set mosfet
        theSocket = new Socket();
        // Each channel also gets a high-side MOSFET socket at position -1, outside
        // ElementPositions. It therefore has no role mapping, "NoRefDes" as its designator and
        // Normal as its socket type. A fresh Socket is created for each channel so the two
        // channels do not share one object.
        theSocket.Position = -1; //NoBody
        Channels.setSocket(0, ElementRoles.MosFETHighSide, theSocket);
        theSocket = new Socket();
        theSocket.Position = -1; //NoBody
        Channels.setSocket(1, ElementRoles.MosFETHighSide, theSocket);

        // Success is set unconditionally; nothing in the loop above reports a failure.
        theResult.Success = true;
        return theResult;
    }
    protected override double CalculateGainOfPWM(double VinMax, double VinMin)
    {

        // The PWM gain is the maximum input voltage itself, e.g. VinMax 12 gives 12.
        return VinMax;
    }
    /// <summary>
    /// Selects the fixed boot, switch node and bypass parts of a channel and removes the boost resistor.
    /// </summary>

    protected override OperationResult Decouple(int ChannelNum)
    {
        // Parts are handled in a fixed order: boot cap, switch-node cap, switch-node resistor,
        // boot resistor, bypass cap. Each step runs only when the channel has a socket for that
        // role, and a missing socket is skipped without a message. If a selection fails, the
        // method returns at once with the messages so far combined with the failing result, and
        // parts already selected stay in place.
        OperationResult theResult = new OperationResult(true, "\nDecouple Routine Started.");
        OperationResult returningResult;

        ElementRoles ThisRole = ElementRoles.CapacitorBoot;

        Socket SocketToWork = Channels.getSocket(ChannelNum, ThisRole);

        double Value; double Voltage; double Watt; ToleranceSpecifications Tol;

        if (SocketToWork != null)
        {
            //Boot cap:
          Value = 4.7 * Math.Pow(10,-8);
          // The boot cap is 4.7 × 10^-8 F = 47 nF at 10 % tolerance and a 16 V rating, selected as
          // a virtual part for the role.
          Tol = ToleranceSpecifications.TenPercent;
          Voltage =16 ;
          returningResult = SelectVirtualCapacitorForRole(ChannelNum, ThisRole, Value, Voltage, Tol);
          if (!returningResult.Success)
          {
              return theResult+returningResult;
          }

          theResult.AddToUserMessage("Boot Cap Selected.");
        }

        ThisRole = ElementRoles.CapacitorBoost;

        SocketToWork = Channels.getSocket(ChannelNum, ThisRole);

        if (SocketToWork != null)
        {
            //SwitchNode cap:
            Value = 470 * Math.Pow(10, -12);
            // 470 × 10^-12 F = 470 pF on the CapacitorBoost role, which maps to the switch-node
            // cap position.
            Tol = ToleranceSpecifications.TenPercent;
            Voltage = 16;
            returningResult = SelectVirtualCapacitorForRole(ChannelNum, ThisRole, Value, Voltage, Tol);
            if (!returningResult.Success)
            {
                return theResult+returningResult;
            }

            theResult.AddToUserMessage("SwitchNode Cap Selected.");
        }

        ThisRole = ElementRoles.ResistorSwitchNode;

        SocketToWork = Channels.getSocket(ChannelNum, ThisRole);

        if (SocketToWork != null)
        {
            //SwitchNode res:
            Value = 10;
            // The switch-node resistor is 10 Ω at 1 % tolerance and 0.0625 W, i.e. 1/16 W.
            Tol = ToleranceSpecifications.OnePercent;
            Watt = 0.0625;
            returningResult = SelectVirtualResistorForRole(ChannelNum, ThisRole, Value, Watt, Tol);
            if (!returningResult.Success)
            {
                return theResult+returningResult;
            }

            theResult.AddToUserMessage("SwitchNode Resistor Selected.");
        }

        ThisRole = ElementRoles.ResistorBoost;

        SocketToWork = Channels.getSocket(ChannelNum, ThisRole);

        if (SocketToWork != null)
        {
            //Boost res removed:
           Resistor resRemoved = new Resistor();

           // The boot resistor is not selected by value. Its socket's component is replaced
           // directly by an empty resistor built from EmptyElementGUIDs.EmptyResistor, and no
           // result is checked, so this step cannot stop the routine.
           resRemoved.PopulateFromElementID(EmptyElementGUIDs.EmptyResistor);

           SocketToWork.Component = resRemoved;
        }

        ThisRole = ElementRoles.CapacitorByPass;

        SocketToWork = Channels.getSocket(ChannelNum, ThisRole);

        if (SocketToWork != null)
        {
            //BypassCap cap:
            Value = 4.7 * Math.Pow(10,-6);
            // The bypass cap is 4.7 × 10^-6 F = 4.7 µF. Only channel 0 has a CapacitorByPass
            // position, so PopulateSocketsInDesignChannels creates no socket for this role on
            // channel 1.
            Tol = ToleranceSpecifications.TenPercent;
            Voltage = 16;
            returningResult = SelectVirtualCapacitorForRole(ChannelNum, ThisRole, Value, Voltage, Tol);
            if (!returningResult.Success)
            {
                return theResult+returningResult;
            }

            theResult.AddToUserMessage("ByPass Cap Selected.");
        }
        theResult.AddToUserMessage("Standard Parts Selection Complete.");
        return theResult;
    }
    protected override double AnalysisCalculateControllerLoss(double Vin)
    {
        // Controller loss is bias current times input voltage, e.g. a BiasCurrent of 0.002 at Vin
        // 12 gives 0.024. Load current and switching frequency do not enter it.
        return this._Controller.BiasCurrent * Vin;
    }
    protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int ChannelNum, DesignPreference thePrefs)
    {
        // Writes socket targets only. Unlike SetDesignCompensationComponentsFromFrequenciesTable,
        // it does not call SelectCompensationComponents. Capacitor targets carry the peak output
        // voltage and a rating derived from it by Capacitor.FindReasonableVoltageRatingForVoltage.
        double Vout = this.CalculatePeakOutputVoltage(ChannelNum);
        double OutputCapVoltage = Capacitor.FindReasonableVoltageRatingForVoltage(Vout);
        // The cast expects the overridden RetrievePopulatedGainPhaseCalculator to return its
        // subtype, already filled with the fitted R1 and the derated output caps.
        GainPhaseCalculatorTPS5538x GPWork = (GainPhaseCalculatorTPS5538x)this.RetrievePopulatedGainPhaseCalculator(this._Controller.ControllerType, ChannelNum);


        
        // Fills the calculator's R1, R2, R3, C6 and C7, which are read back right below.
        GPWork.CalcType2CompensationValuesForNewDesign();

        //use standard values for R1..., almost all caps will need filling...
        Socket theSocket =  Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider);
        // R1 is passed through unrounded, unlike the other parts. R2 goes through
        // FindStandardValueResistor with FindSmallerOrEqual, and every resistor gets a 0.0625 W
        // ceiling.
        theSocket.Target.ValueMax = GPWork.R1;
        theSocket.Target.WattageMax = 0.0625;
        theSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
        theSocket.Target.ValueMax = GPWork.R2;
        theSocket.Target.ValueMax = DesignCalculations.FindStandardValueResistor(theSocket.Target.ValueMax, StandardValueOptions.FindSmallerOrEqual);
        theSocket.Target.WattageMax = 0.0625;
        //R3 is choosing smaller becauase of our ripple injection circuit put in the design.
        double R3StandardVal = DesignCalculations.FindStandardValueResistor(GPWork.R3, StandardValueOptions.FindSmaller);
        theSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR3);
        theSocket.Target.ValueMax = R3StandardVal;
        theSocket.Target.WattageMax = 0.0625;
        // C6 and C7 are rounded with FindSmaller here, while the frequency-table path uses
        // FindClosest for R3, C6 and C7. The same calculator output can therefore give different
        // targets on the two paths.
        theSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC6);
        theSocket.Target.ValueMax = GPWork.C6;
        theSocket.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(theSocket.Target.ValueMax, StandardValueOptions.FindSmaller);
        theSocket.Target.VoltageMax = Vout;
        theSocket.Target.VoltageRatingTarget = OutputCapVoltage;
        theSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC7);
        theSocket.Target.ValueMax = GPWork.C7;
        theSocket.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(theSocket.Target.ValueMax, StandardValueOptions.FindSmaller);
        theSocket.Target.VoltageMax = Vout;
        theSocket.Target.VoltageRatingTarget = OutputCapVoltage;
        OperationResult theResult = new OperationResult(true, "\nCompensation Calculation Complete.");

        return theResult;
        
    }

    /// <summary>
    /// Returns true when each of the three output capacitor roles (bulk, extra bulk,
    /// high-frequency) either has no component or holds a ceramic, empty or virtual capacitor. Any
    /// other ElementType in any of them makes the result false. For example, a ceramic bulk cap, no
    /// extra bulk part and a high-frequency cap of another type give false. Each cast to Capacitor
    /// assumes the socket holds a capacitor.
    /// </summary>
    private bool AreAllOutputCapsCeramic(int ChannelNum)
    {
        bool Result=false;
        bool CapOutOk; bool CapExtOk; bool CapHFOk;
        bool CapOutExist = false;
        bool CapExtExist = false;
        bool CapHFExist = false;
        CapOutOk = false;
        CapExtOk = false;
        CapHFOk = false;
        Capacitor wCap = (Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorOutBulk);
        if (wCap != null)
        {
            CapOutExist = true;
            if ((wCap.ElementType == ElementTypes.CapCeramic) || (wCap.ElementType == ElementTypes.EmptyCapacitor) || (wCap.ElementType == ElementTypes.VirtualCapacitor))
            {
                CapOutOk = true;
            }
        }
        else
        {
            CapOutExist = false;
        }
        wCap = (Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorOutBulkExtra);
        if (wCap != null)
        {
            CapExtExist = true;
            if ((wCap.ElementType == ElementTypes.CapCeramic) || (wCap.ElementType == ElementTypes.EmptyCapacitor) || (wCap.ElementType == ElementTypes.VirtualCapacitor))
            {
                CapExtOk = true;
            }
        }
        else
        {
            CapExtExist = false;
        }
        wCap = (Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorOutHighFreq);
        if (wCap != null)
        {
            CapHFExist = true;
            if ((wCap.ElementType == ElementTypes.CapCeramic) || (wCap.ElementType == ElementTypes.EmptyCapacitor) || (wCap.ElementType == ElementTypes.VirtualCapacitor))
            {
                CapHFOk = true;
            }
        }
        else
        {
            CapHFExist = false;
        }

        // A missing part counts as passing, so a channel with none of the three parts also returns
        // true.
        if ((CapOutOk || (!CapOutExist)) && (CapExtOk || (!CapExtExist)) && (CapHFOk || (!CapHFExist)))
        {
            Result = true;
        }
        return Result;
    }

    #region DesignFrequencyTable


    protected override GainPhaseCalculator RetrievePopulatedGainPhaseCalculator(ControllerTypes ContType, int ChannelNum)
    {
        // Starts from the base calculator and then overwrites channel-specific inputs; a null base
        // result is passed on as null.
        GainPhaseCalculatorTPS5538x GPC = (GainPhaseCalculatorTPS5538x)base.RetrievePopulatedGainPhaseCalculator(ContType, ChannelNum);
        if (GPC == null)
        {
            return null;
        }
        // R1 comes from the fitted top divider resistor when one is present; otherwise the value
        // the base set is kept.
        Resistor resTop = (Resistor)this.Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider);
        if (resTop != null)
        {
            GPC.R1 = resTop.Value;
        }
        // C_1 and R_1 are set to the same fixed values on every call, whatever the design.
        GPC.C_1 = 0.00000001;
        GPC.R_1 = 1e+20;
        // Both output capacitors are cloned before derating, and Clone is called without a null
        // check, so the output bulk and high-frequency components must be present. The derating
        // voltage is the spec's Vout for the channel, not CalculatePeakOutputVoltage.
        GPC._capacitor1 = (Capacitor)this.Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorOutBulk).Clone();
        // The copy's Value is replaced by its value derated at the channel's output voltage, so
        // the model uses the effective capacitance while the design keeps the nominal one.
        GPC._capacitor1.Value = GPC._capacitor1.ValueDerated(_DesignSpecToUse.GetChannel(ChannelNum).Vout);
        GPC._capacitor2 = (Capacitor)this.Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorOutHighFreq).Clone();
        GPC._capacitor2.Value = GPC._capacitor2.ValueDerated(_DesignSpecToUse.GetChannel(ChannelNum).Vout);

        return GPC;
    }

  
    public override OperationResult SetDesignCompensationComponentsFromFrequenciesTable(int ChannelNum, DesignEngine.FrequencyTable FreqTable)
    {

        DesignEngine.FrequencyTypes FrType;
        double val;

        // The calculator comes back holding the fitted R1 and the derated output capacitors, so
        // the what-if calculation works from the parts now in the design.
        GainPhaseCalculator GPC = this.RetrievePopulatedGainPhaseCalculator(this._Controller.ControllerType, ChannelNum);

        double OutPutVoltage = CalculatePeakOutputVoltage(ChannelNum);
        double OutputCapVoltage = Capacitor.FindReasonableVoltageRatingForVoltage(OutPutVoltage);
        // Rows are applied in order, so a repeated frequency type keeps the last row's value, and
        // rows with any other FrequencyType are read and ignored. For example, a FirstZero row
        // with Value 1500 sets Fz1 to 1500.
        for (int i = 0; i < FreqTable.Rows.Count; i++)
        {
            // Both columns are turned into text and parsed with the invariant culture, so the
            // decimal separator is always ".". A row that does not parse throws here, and no targets are changed.
            FrType = (DesignEngine.FrequencyTypes)int.Parse(FreqTable.Rows[i]["FrequencyType"].ToString(),System.Globalization.CultureInfo.InvariantCulture);
            val = double.Parse(Convert.ToString(FreqTable.Rows[i]["Value"], System.Globalization.CultureInfo.InvariantCulture), System.Globalization.CultureInfo.InvariantCulture);
            switch (FrType)
            {
                case DesignEngine.FrequencyTypes.FirstPole:
                    GPC.Fp1 = val;
                    break;
                case DesignEngine.FrequencyTypes.FirstZero:
                    GPC.Fz1 = val;
                    break;
                case DesignEngine.FrequencyTypes.FreqIntCrossOver:
                    GPC.Fint = val;
                    break;
                default:
                    break;
            }
        }
        // Recomputes the compensation values from the loaded frequencies. Any of Fp1, Fz1 or Fint
        // that the table does not supply keeps what the populated calculator held.
        GPC.CalcType2CompensationValuesForWhatIfCaseBasedOnFreq();
       
        //use standard values for R1...,
        Socket theSocket = Channels.getSocket(ChannelNum,ElementRoles.ResistorCompTopDivider);
        // The top divider target is GPC.R1, which held the fitted top resistor's value before the
        // calculation ran, and it is not rounded.
        theSocket.Target.ValueMax = GPC.R1;
        theSocket.Target.WattageMax = 0.0625;
        
        theSocket = Channels.getSocket(ChannelNum,ElementRoles.ResistorCompBotDivider);
        theSocket.Target.ValueMax = GPC.R2;
        theSocket.Target.ValueMax = DesignCalculations.FindStandardValueResistor(theSocket.Target.ValueMax, StandardValueOptions.FindSmallerOrEqual);
        theSocket.Target.WattageMax = 0.0625;
        
        theSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR3);
        theSocket.Target.ValueMax = GPC.R3;
        // On this path R3, C6 and C7 round to the closest standard value, while R2 still uses
        // FindSmallerOrEqual.
        theSocket.Target.ValueMax = DesignCalculations.FindStandardValueResistor(theSocket.Target.ValueMax, StandardValueOptions.FindClosest);
        theSocket.Target.WattageMax = 0.0625;
        
        theSocket = Channels.getSocket(ChannelNum,ElementRoles.CapacitorCompC6);
        theSocket.Target.ValueMax = GPC.C6;
        theSocket.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(theSocket.Target.ValueMax, StandardValueOptions.FindClosest);
        theSocket.Target.VoltageMax = OutPutVoltage;
        theSocket.Target.VoltageRatingTarget = OutputCapVoltage;
        
        theSocket = Channels.getSocket(ChannelNum,ElementRoles.CapacitorCompC7);
        theSocket.Target.ValueMax = GPC.C7;
        theSocket.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(theSocket.Target.ValueMax, StandardValueOptions.FindClosest);
        theSocket.Target.VoltageMax = OutPutVoltage;
        theSocket.Target.VoltageRatingTarget = OutputCapVoltage;
        // This path then selects actual compensation parts from the targets just written, using
        // the stored design spec and calculations. Nothing from that call feeds the result below,
        // so success is reported once execution gets here.
        this.SelectCompensationComponents(this._DesignSpecToUse, ChannelNum, this._DesignCalcs);
        OperationResult theResult = new OperationResult(true, "Frequency Values Loaded into design.");

        return theResult;
    }
    #endregion DesignFrequencyTable



    }
}
