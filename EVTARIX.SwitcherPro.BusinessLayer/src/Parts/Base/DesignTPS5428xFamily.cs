/*
 * Configures a two-channel buck design from a fixed table of 29 part positions. Each position maps
 * to an element role, a default reference designator and a socket kind, and sockets built from
 * that table are placed in channel 0 or channel 1. The constructor installs a custom
 * output-capacitor specification, a 20 kΩ default top divider with no bottom default, a fixed 8 V
 * high-side gate voltage and no low-side gate drive. Decoupling gives each channel fixed-value
 * virtual boot, switch-node and bypass parts. Compensation sizing computes the extra resistor
 * target first and then the extra capacitor from the resulting equivalent resistance, choosing
 * formulas by whether all output capacitors are ceramic. Both are then rounded to standard values,
 * and the gain-phase calculator later reads the selected parts back from the same sockets.
 */
using System;
using System.Globalization;
using System.Linq;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;

using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.Base
{
    public class DesignTPS5428xFamily : DesignBuck
    {
        #region Constructor
        #region Custom Message Types
        /// <summary>
        /// Reference designators listed in the same order as ElementPositions, so a position's
        /// integer value indexes its name. For example, CapCompExtraC0 (14) maps to C8 and
        /// ResCompExtraR0 (15) maps to R12. Reordering one enum without the other changes which
        /// designator each part shows.
        /// </summary>
        public enum DefaultRefDes
        {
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
         R11
        }

        
       
        #endregion
        public DesignTPS5428xFamily() : base()
        {
            PartSpecificationCapacitorOutputBulk = new PartSpecificationOutputCapacitorTPS5428x(); //Custom Output Cap Cutoffs
      
            ResistorDividerTopValueDefault = 20000;
            // Null leaves the bottom divider with no default, and the compensation code later
            // reads its computed Target.ValueMax as the divider value.
            ResistorDividerBotValueDefault = null;//the bottom divider must be calculated

            GateVoltageBehaviorHighSide = new GateVoltageIsFixed(8);
            GateVoltageBehaviorLowSide = new GateVoltageNotAvailable();
            CustomMessagesBehavior = new CustomMessagesTPS5428x();
        }
        #endregion

        #region Position to Role
        /// <summary>
        /// Socket positions, whose integer values run contiguously from 0 to 28.
        /// PopulateSocketsInDesignChannels relies on this when it loops by index, and DefaultRefDes
        /// is indexed by the same values. Members ending in 0 belong to channel 0 and those ending
        /// in 1 to channel 1, while Controller, CapInputBulk and CapByPass exist once and are
        /// placed in channel 0.
        /// </summary>
        public enum ElementPositions
        {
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
            CapCompExtraC0,
            ResCompExtraR0,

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
            CapCompExtraC1,
            ResCompExtraR1,
           
        }

        /// <summary>
        /// Maps a channel and role to a position value, or -1 when the pair has no socket. Channel
        /// 1 lists no Controller, input bulk or bypass entries, so those roles return -1 there, as
        /// does any channel number other than 0 or 1. Example: (1, ResistorBoost) gives ResBoot1,
        /// which is 16.
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            int PartPosition = -1;
            
           if (ChannelNum == 0)
           {
               switch (Role)
               {
                   case ElementRoles.Controller:
                       PartPosition = (int)ElementPositions.Controller;
                       break;
                     case ElementRoles.CapacitorBoot:
                       PartPosition = (int)ElementPositions.CapBoot0;
                       break;
                   case ElementRoles.CapacitorInBulk:
                       PartPosition = (int)ElementPositions.CapInputBulk;
                       break;
                   case ElementRoles.CapacitorInHighFreq:
                       PartPosition = (int)ElementPositions.CapInputHighFreq0;
                       break;
                   case ElementRoles.CapacitorOutBulk:
                       PartPosition = (int)ElementPositions.CapOutputBulk0;
                       break;
                   case ElementRoles.CapacitorOutHighFreq:
                       PartPosition = (int)ElementPositions.CapOutputHighFreq0;
                       break;
                   case ElementRoles.DiodeRectifier:
                       PartPosition = (int)ElementPositions.DiodeRectifier0;
                       break;
                   case ElementRoles.Inductor:
                       PartPosition = (int)ElementPositions.Inductor0;
                       break;
                   case ElementRoles.ResistorCompBotDivider:
                       PartPosition = (int)ElementPositions.ResDividerOutputBottom0;
                       break;
                   case ElementRoles.ResistorCompTopDivider:
                       PartPosition = (int)ElementPositions.ResDividerOutputTop0;
                       break;
                   case ElementRoles.ResistorSwitchNode:
                       PartPosition = (int)ElementPositions.ResSwitchNode0;
                       break;
                   // The default branch sits between cases, but it still catches only roles not
                   // listed in this switch; case order has no effect in C#.
                   default:
                       PartPosition = -1;
                       break;

                  // The boost roles are served by the switch-node capacitor and the boot resistor,
                  // which matches the reverse mapping in GetRoleByPartPosition.
                  case ElementRoles.CapacitorBoost:
                       PartPosition = (int)ElementPositions.CapSwitchNode0;
                       break;
                   case ElementRoles.ResistorBoost:
                       PartPosition = (int)ElementPositions.ResBoot0;
                       break;
                    case ElementRoles.ResistorCompExtraR:
                       PartPosition = (int)ElementPositions.ResCompExtraR0;
                       break;
                    case ElementRoles.CapacitorByPass:
                       PartPosition = (int)ElementPositions.CapByPass;
                       break;
                    case ElementRoles.CapacitorCompExtraC:
                       PartPosition = (int)ElementPositions.CapCompExtraC0;
                       break;

               }

           }
           else if(ChannelNum == 1)
           {
               switch (Role)
               {
                    case ElementRoles.CapacitorBoot:
                       PartPosition = (int)ElementPositions.CapBoot1;
                       break;
                   case ElementRoles.CapacitorInHighFreq:
                       PartPosition = (int)ElementPositions.CapInputHighFreq1;
                       break;
                   case ElementRoles.CapacitorOutBulk:
                       PartPosition = (int)ElementPositions.CapOutputBulk1;
                       break;
                   case ElementRoles.CapacitorOutHighFreq:
                       PartPosition = (int)ElementPositions.CapOutputHighFreq1;
                       break;
                   case ElementRoles.DiodeRectifier:
                       PartPosition = (int)ElementPositions.DiodeRectifier1;
                       break;
                   case ElementRoles.Inductor:
                       PartPosition = (int)ElementPositions.Inductor1;
                       break;
                   case ElementRoles.ResistorCompBotDivider:
                       PartPosition = (int)ElementPositions.ResDividerOutputBottom1;
                       break;
                   case ElementRoles.ResistorCompTopDivider:
                       PartPosition = (int)ElementPositions.ResDividerOutputTop1;
                       break;
                    case ElementRoles.CapacitorBoost:
                       PartPosition = (int)ElementPositions.CapSwitchNode1;
                       break;
                   case ElementRoles.ResistorBoost:
                       PartPosition = (int)ElementPositions.ResBoot1;
                       break;
                    case ElementRoles.ResistorCompExtraR:
                       PartPosition = (int)ElementPositions.ResCompExtraR1;
                       break; 
                    case ElementRoles.CapacitorCompExtraC:
                       PartPosition = (int)ElementPositions.CapCompExtraC1;
                       break;
                    case ElementRoles.ResistorSwitchNode:
                       PartPosition = (int)ElementPositions.ResSwitchNode1;
                       break;  
               }
           }

            return PartPosition;
        }
        
        /// <summary>
        /// Inverse of GetPartPositionByRole. Both channel copies of a position collapse to the same
        /// role, so the channel cannot be recovered from the result. An integer outside the enum
        /// reaches the default branch and yields RoleNotDefined.
        /// </summary>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
           ElementPositions Positions;
           ElementRoles FoundRole;
            try
            {
                Positions = (ElementPositions)Pos;
            }
            
            // If an exception (InvalidCastException) was thrown above, it means something was wrong with the update.
            // just return the role as NotDefined
            // it will be handeled properly downstream..
            catch (Exception) 
            {
                return ElementRoles.RoleNotDefined;
            }

            switch (Positions)
                {
                   case ElementPositions.Controller:
                       FoundRole = ElementRoles.Controller;
                       break;
                case ElementPositions.CapBoot0:
                case ElementPositions.CapBoot1:
                       FoundRole = ElementRoles.CapacitorBoot;
                       break;
                   case ElementPositions.CapByPass:
                       FoundRole = ElementRoles.CapacitorByPass;
                       break;
                case ElementPositions.CapCompExtraC0:
                case ElementPositions.CapCompExtraC1: 
                       FoundRole = ElementRoles.CapacitorCompExtraC;
                       break;
                   case ElementPositions.CapInputBulk:
                       FoundRole = ElementRoles.CapacitorInBulk;
                       break;
                case ElementPositions.CapInputHighFreq0:
                case ElementPositions.CapInputHighFreq1:
                       FoundRole = ElementRoles.CapacitorInHighFreq;
                       break;
                case ElementPositions.CapOutputBulk0:
                case ElementPositions.CapOutputBulk1:
                       FoundRole = ElementRoles.CapacitorOutBulk;
                       break;
                case ElementPositions.CapOutputHighFreq0:
                case ElementPositions.CapOutputHighFreq1:
                       FoundRole = ElementRoles.CapacitorOutHighFreq;
                       break;
                case ElementPositions.CapSwitchNode0:
                case ElementPositions.CapSwitchNode1:
                       FoundRole = ElementRoles.CapacitorBoost;
                       break;
                case ElementPositions.DiodeRectifier0:
                case ElementPositions.DiodeRectifier1:
                       FoundRole = ElementRoles.DiodeRectifier;
                       break;
                case ElementPositions.Inductor0:
                case ElementPositions.Inductor1:
                       FoundRole = ElementRoles.Inductor;
                       break;
                case ElementPositions.ResBoot0:
                case ElementPositions.ResBoot1:
                       FoundRole = ElementRoles.ResistorBoost;
                       break;
                case ElementPositions.ResCompExtraR0:
                case ElementPositions.ResCompExtraR1: 
                       FoundRole = ElementRoles.ResistorCompExtraR;
                       break;
                case ElementPositions.ResDividerOutputBottom0:
                case ElementPositions.ResDividerOutputBottom1:
                       FoundRole = ElementRoles.ResistorCompBotDivider;
                       break;
                   case ElementPositions.ResDividerOutputTop0:
                case ElementPositions.ResDividerOutputTop1:
                       FoundRole = ElementRoles.ResistorCompTopDivider;
                       break;
                case ElementPositions.ResSwitchNode0:
                case ElementPositions.ResSwitchNode1:
                       FoundRole = ElementRoles.ResistorSwitchNode;
                       break;
                   default:
                       FoundRole = ElementRoles.RoleNotDefined;
                       break;
               }
           
            return FoundRole;
        }
        #endregion

        /// <summary>
        /// Names the part at a position by casting it to DefaultRefDes, so position 0 gives U1.
        /// Values outside 0 to 28 give the literal NoRefDes.
        /// </summary>
        public override string GetDefaultRefDesByPosition(int Position)
        {
            if (Enum.IsDefined(typeof(DefaultRefDes), Position))
            {
                return (((DefaultRefDes)Position).ToString(CultureInfo.InvariantCulture));
            }
            else
            {
                return "NoRefDes";
            }
        }

        /// <summary>
        /// Enum.GetValues returns the positions in ascending value order, and the array's Length of
        /// 29 sets the loop bound in PopulateSocketsInDesignChannels.
        /// </summary>
        public override Array GetElementPositionsEnumerationArray()
        {
            return Enum.GetValues(typeof(ElementPositions));
        }

        /// <summary>
        /// Only the controller socket is read-only; every other integer, including one outside the
        /// enum, returns false.
        /// </summary>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool IsReadOnly = false;

            ElementPositions Position = (ElementPositions)Pos; 
            if (Position == ElementPositions.Controller)
            {
                IsReadOnly = true;
            }
            else
            {
                IsReadOnly = false;
            }

            return IsReadOnly;
        }

        /// <summary>
        /// Classifies sockets for editing. Boot, switch-node and bypass parts allow only label
        /// changes, and the top divider and extra compensation R and C are compensation sockets.
        /// The bottom dividers are output-voltage dividers, and every other position, including an
        /// out-of-range value reaching the default, is Normal.
        /// </summary>
        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            ElementPositions Position;

            try
            {
                Position = (ElementPositions)Pos;
            }

            // If an exception (InvalidCastException) was thrown above, it means something was wrong with the update.
            // just return the socket type as NotDefined.
            // it will be handeled properly downstream..
            catch (Exception)
            {
                return SocketTypes.NotDefined;
            }

            SocketTypes SocketInfo = SocketTypes.NotDefined;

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
                    SocketInfo = SocketTypes.OnlyLabelCanBeChanged;
                    break;

                case ElementPositions.ResDividerOutputTop0:
                case ElementPositions.CapCompExtraC0:
                case ElementPositions.ResCompExtraR0:
                case ElementPositions.ResDividerOutputTop1:
                case ElementPositions.CapCompExtraC1:
                case ElementPositions.ResCompExtraR1:
                    SocketInfo = SocketTypes.Compensation;
                    break;

                case ElementPositions.ResDividerOutputBottom0:
                case ElementPositions.ResDividerOutputBottom1:
                    SocketInfo = SocketTypes.OuputVoltageDivider;
                    break;

                default:
                    SocketInfo = SocketTypes.Normal;
                    break;

            }
            return SocketInfo;
        }

        #region Default Sockets Population

        /// <summary>
        /// Two channels, matching the 0- and 1-suffixed positions handled throughout this class.
        /// </summary>
        protected override int GetDefualtNumberOfChannels()
        {
            return 2;
        }

        /// <summary>
        /// Creates one socket per position and files it under that position's role in the channel
        /// the position belongs to. Because positions are contiguous from zero, the loop index
        /// doubles as the position value. Every index resolves to a defined role, so all 29
        /// positions receive sockets.
        /// </summary>
        protected override OperationResult PopulateSocketsInDesignChannels(Controller Controller)
        {
            OperationResult Result = new OperationResult();

            var PartPositionValues = GetElementPositionsEnumerationArray();
            ElementRoles PositionToRole;
            ElementPositions PositionEnum;
            Socket NewSocket;
            for (int i = 0; i < PartPositionValues.Length; i++)
            {
                PositionToRole = GetRoleByPartPosition(i);
                PositionEnum = (ElementPositions)i;
                // With the current enums every index has a role, so this test only matters if
                // ElementPositions gains a value that GetRoleByPartPosition does not map.
                if (PositionToRole != ElementRoles.RoleNotDefined)
                {
                    NewSocket = new Socket(i);
                    switch (PositionEnum)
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
                        case ElementPositions.CapCompExtraC1:
                        case ElementPositions.ResCompExtraR1:
                            Channels.setSocket(1, PositionToRole, NewSocket);
                            break;

                        // CapByPass is grouped with the default, so the single bypass capacitor,
                        // like the controller and input bulk capacitor, is stored only in channel
                        // 0.
                        case ElementPositions.CapByPass:
                        default:
                            Channels.setSocket(0, PositionToRole, NewSocket);
                            break;
                    }
                }
            }

            // Put invalid sockets for MosFET in CH0 and CH1 as expected by the Infra.
            NewSocket = new Socket();
            // Position -1 is the same value GetPartPositionByRole uses for no socket, so these
            // high-side MOSFET entries point at no part position.
            NewSocket.Position = -1;
            Channels.setSocket(0, ElementRoles.MosFETHighSide, NewSocket);

            NewSocket = new Socket();
            NewSocket.Position = -1;
            Channels.setSocket(1, ElementRoles.MosFETHighSide, NewSocket);

           

            Result.Success = true;
            return Result;
        }

        #endregion

        #region Part Specific Calculations
        /// <summary>
        /// PWM gain is taken as the maximum input voltage alone and VinMin has no effect; VinMax =
        /// 12 gives a gain of 12.
        /// </summary>
        protected override double CalculateGainOfPWM(double VinMax, double VinMin)
        {
            return VinMax;
        }

        /// <summary>
        /// Fills one channel's support parts with fixed virtual values: a 47 nF boot cap, a 470 pF
        /// switch-node cap, a 10 Ω switch-node resistor at 1/16 W and 1%, and a 4.7 µF bypass cap,
        /// each capacitor at 10% and 16 V. Each step runs only when the channel has a socket for
        /// that role. The first failed selection returns the messages gathered so far combined with
        /// the failure, and later roles are left untouched.
        /// </summary>
        protected override OperationResult Decouple(int ChannelNum)
        {
            OperationResult Result = new OperationResult(true, "\nDecouple Routine Started.");
            OperationResult SelectionProcessResult;
            double DesiredCapValue, DesiredCapVoltageRated, DesiredResistorValue, DesiredResistorWattage;
            ToleranceSpecifications DesiredTolerance;

            ElementRoles TargetRole = ElementRoles.CapacitorBoot;
            Socket RetrievedSocket = Channels.getSocket(ChannelNum, TargetRole);
            // A null socket means this channel has no such position, so that part is skipped
            // without a message.
            if (RetrievedSocket != null)
            {
                DesiredCapValue = 4.7E-8;
                DesiredTolerance = ToleranceSpecifications.TenPercent;
                DesiredCapVoltageRated = 16;

                SelectionProcessResult = SelectVirtualCapacitorForRole(ChannelNum, TargetRole, DesiredCapValue, DesiredCapVoltageRated, DesiredTolerance);

               
                if (!SelectionProcessResult.Success)
                {
                    return (Result = Result + SelectionProcessResult);
                }

                Result.AddToUserMessage("Boot Cap Selected.");
            }


            TargetRole = ElementRoles.CapacitorBoost;
            RetrievedSocket = Channels.getSocket(ChannelNum, TargetRole);
            if (RetrievedSocket != null)
            {
                DesiredCapValue = 470E-12;
                DesiredTolerance = ToleranceSpecifications.TenPercent;
                DesiredCapVoltageRated = 16;

                SelectionProcessResult = SelectVirtualCapacitorForRole(ChannelNum, TargetRole, DesiredCapValue, DesiredCapVoltageRated, DesiredTolerance);


                if (!SelectionProcessResult.Success)
                {
                    return (Result = Result + SelectionProcessResult);
                }
                Result.AddToUserMessage("SwitchNode Cap Selected.");
            }
           
            TargetRole = ElementRoles.ResistorSwitchNode;
            RetrievedSocket = Channels.getSocket(ChannelNum, TargetRole);
            if (RetrievedSocket != null)
            {
                DesiredResistorValue = 10;
                
                DesiredTolerance = ToleranceSpecifications.OnePercent;
                DesiredResistorWattage = 0.0625;
                SelectionProcessResult = SelectVirtualResistorForRole(ChannelNum, TargetRole, DesiredResistorValue, DesiredResistorWattage, DesiredTolerance);

               
                if (!SelectionProcessResult.Success)
                {
                    return (Result = Result + SelectionProcessResult);
                }
                Result.AddToUserMessage("SwitchNode Resistor Selected.");
           }


           TargetRole = ElementRoles.ResistorBoost;
           RetrievedSocket = Channels.getSocket(ChannelNum, TargetRole);
           if (RetrievedSocket != null)
           {
                // The boot-resistor role gets a placeholder built from the empty-resistor element
                // ID rather than a selected value. This step chooses no resistance, adds no user
                // message and has no failure path.
                Resistor TheSelectedPart = new Resistor();
                TheSelectedPart.PopulateFromElementID(EmptyElementGUIDs.EmptyResistor);
                RetrievedSocket.Component = TheSelectedPart;
           }


            TargetRole = ElementRoles.CapacitorByPass;
            RetrievedSocket = Channels.getSocket(ChannelNum, TargetRole);
            if (RetrievedSocket != null)
            {
                DesiredCapValue = 4.7E-6;
                DesiredTolerance = ToleranceSpecifications.TenPercent;
                DesiredCapVoltageRated = 16;

                SelectionProcessResult = SelectVirtualCapacitorForRole(ChannelNum, TargetRole, DesiredCapValue, DesiredCapVoltageRated, DesiredTolerance);

                
                if (!SelectionProcessResult.Success)
                {
                    return (Result = Result + SelectionProcessResult);
                }

                Result.AddToUserMessage("ByPass Cap Selected.");
            }


            Result.AddToUserMessage("Standard Parts Selection Complete.");
            return Result;
        }

        /// <summary>
        /// Controller loss is bias current times input voltage; 2 mA at 12 V gives 0.024 W.
        /// </summary>
        protected override double AnalysisCalculateControllerLoss(double Vin)
        {
            return _Controller.BiasCurrent * Vin;
        }

        #region Calculate Compensation Spec
        /// <summary>
        /// Computes compensation targets in a fixed order, the extra resistor first, because
        /// ReqFromDataSheetCompensation in the capacitor step adds the extra resistor's target into
        /// Req. Both the ceramic and non-ceramic resistor steps read the bottom divider's
        /// Target.ValueMax, so the divider must already be calculated. Any failing step returns its
        /// result at once and skips standardization.
        /// </summary>
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int ChannelNum, DesignPreference thePrefs)
        {
            DesignInputChannel TheChannelSpec = theInputsSpec.GetChannel(ChannelNum);
            Socket RetrievedSocket;
            // Working voltage for the compensation capacitor is the output voltage plus half the
            // ripple; Vout 3.3 V with 0.05 V ripple gives 3.325 V.
            double VccsNeeded = (TheChannelSpec.VoRipple / 2) + TheChannelSpec.Vout;

            GainPhaseCalculatorTPS5428x CalculatorLib = (GainPhaseCalculatorTPS5428x)RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, ChannelNum);

            OperationResult CompResult;
            if (AreAllOutputCapsCeramic(ChannelNum))
            {
                CompResult = CalculateExternalCompResistorExtraForCeramics(ChannelNum);
                if (!CompResult.Success) return CompResult;
                CompResult = CalculateExternalCompCapacitorExtraForCeramics(ChannelNum, VccsNeeded);
                if (!CompResult.Success) return CompResult;

            }
            else
            {
                CompResult = CalculateExternalCompResistorExtra(ChannelNum);
                if (!CompResult.Success) return CompResult;
                CompResult = CalculateExternalCompCapacitorExtra(ChannelNum, VccsNeeded);
                if (!CompResult.Success) return CompResult;

            }

            //Standardize the calculated external cap and external resistor
            RetrievedSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompExtraR);
            // Each target is replaced by its nearest standard value only after both are computed,
            // so the capacitor was sized from the unrounded resistor target.
            RetrievedSocket.Target.ValueMax = DesignCalculations.FindStandardValueResistor(RetrievedSocket.Target.ValueMax, StandardValueOptions.FindClosest);

            RetrievedSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompExtraC);
            RetrievedSocket.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(RetrievedSocket.Target.ValueMax, StandardValueOptions.FindClosest);


            OperationResult Result = new OperationResult(true, "\nCompensation Calculation Complete.");
            return Result;
        }

        
        //WARNING: ADDDITIVE EQUATION
        private OperationResult CalculateExternalCompCapacitorExtraForCeramics(int ChannelNum, double VoltageOnCompCaps)
        {
            // Ceramic-output case: sizes the extra compensation capacitor to form a zero at Fz1
            // with Req, using C = 1/(2π·Req·Fz1). It writes the value, the working voltage and the
            // rating found for that voltage into the capacitor socket's target. Example: Req 30 kΩ
            // at Fz1 2 kHz gives about 2.65 nF.
            double CombinedCapValue, Fz1, Req;

            double VoltageRatingNeeded = Capacitor.FindReasonableVoltageRatingForVoltage(VoltageOnCompCaps);
            //Takes care of the part of the equation that should only deal with ResistorCompTopDivider, ResistorCompBotDivider, ResistorCompExtraR
            Req = ReqFromDataSheetCompensation(ChannelNum);
            // Req can only be negative if stored targets are negative, and this check stops before
            // a negative capacitance is written.
            if (Req < 0)
            {
                return new OperationResult(false, "Req was negative in the compensation");
            }

            // The zero frequency is 2 kHz, raised to 5 kHz only when switching is above 300 kHz;
            // exactly 300 kHz keeps 2 kHz.
            Fz1 = 2000;
            if (_DesignSpecToUse.FrequencySwitching > 300000)
                Fz1 = 5000;



            CombinedCapValue = 1 / (2 * Math.PI * Req * Fz1);

            Socket OldCap = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompExtraC);
            if (OldCap != null)
            {
                OldCap.Target.ValueMax = CombinedCapValue;
                OldCap.Target.VoltageMax = VoltageOnCompCaps;
                OldCap.Target.VoltageRatingTarget = VoltageRatingNeeded;
            }

            return new OperationResult(true, "success");

        }

        //WARNING: ADDDITIVE EQUATION
        private OperationResult CalculateExternalCompResistorExtraForCeramics(int ChannelNum)
        {
            // Ceramic-output case for the extra resistor: the target is half the bottom divider's
            // target, rated 1/16 W, so a 10 kΩ bottom divider gives 5 kΩ. A missing bottom-divider
            // socket fails the step, while a missing extra-R socket is skipped and still reports
            // success.
            double RHigh;
            double Resistor3;

            Socket BotDivider = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
            if (BotDivider != null)
            {
                RHigh = BotDivider.Target.ValueMax;
            }
            else
            {
                return new OperationResult(false, string.Format("No Bottom Divider Resistor Calcualted for Channel {0}", ChannelNum));
            }

            Resistor3 = 0.5 * RHigh;

            Socket RExtraSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompExtraR);
            if (RExtraSocket != null)
            {
                RExtraSocket.Target.ValueMax = Resistor3;
                RExtraSocket.Target.WattageMax = 0.0625;
            }

            return new OperationResult(true, "success");
        }


        
        /// <summary>
        /// Non-ceramic case: the bulk output capacitor's ESR zero, Fz1 = 1/(2π·C·ESR), decides the
        /// capacitor. Strictly between 20 and 60 kHz the capacitor is set to 1E-17 F, a negligible
        /// value. Otherwise it is sized as 1/(2π·Req·Fz1) to place a zero at Fz1. Example: 100 µF
        /// with 50 mΩ ESR gives about 31.8 kHz, so the negligible value is used. The parameter
        /// carries the working voltage, and the rating comes from the lookup.
        /// </summary>
        private OperationResult CalculateExternalCompCapacitorExtra(int ChannelNum, double VoltageRatingNeeded)
        {
            double CompExtraC, Fz1, Req;
            //Takes care of the part of the equation that should only deal with ResistorCompTopDivider, ResistorCompBotDivider, ResistorCompExtraR

            double VoltageRating = Capacitor.FindReasonableVoltageRatingForVoltage(VoltageRatingNeeded);

            // The cast requires the bulk-output socket to hold a Capacitor, and a null component
            // fails the step.
            Capacitor CapOut1 = (Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorOutBulk);
            
            if (CapOut1 != null)
            {
                Fz1 = 1 / (2 * Math.PI * CapOut1.Value * CapOut1.MaxESR);
            }
            else
            {
                return new OperationResult(false, string.Format("No Bulk Output Cap for Channel {0}", ChannelNum));
            }

            if(Fz1 > 20000 && Fz1 < 60000)
            {
                CompExtraC = 1E-17;
            }
            else
            {
                Req = ReqFromDataSheetCompensation(ChannelNum);
                if (Req < 0)
                {
                    return new OperationResult(false, "Req was negative in the compensation");
                }

                CompExtraC = 1 / (2 * Math.PI * Req * Fz1);
            }
            

            Socket OldCap = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompExtraC);
            if (OldCap != null)
            {
                OldCap.Target.ValueMax = CompExtraC;
                OldCap.Target.VoltageMax = VoltageRatingNeeded;
                OldCap.Target.VoltageRatingTarget = VoltageRating;
            }

            return new OperationResult(true, "success");

        }

        /// <summary>
        /// Req is the extra compensation resistor plus the top and bottom dividers in parallel, all
        /// read from socket targets, and a missing socket leaves its term at zero. Example: 20 kΩ ∥
        /// 10 kΩ = 6.67 kΩ, plus 5 kΩ gives 11.67 kΩ. A divider value of zero makes 1/0 infinite in
        /// double arithmetic, so the parallel term becomes zero and Req equals the extra resistor
        /// alone.
        /// </summary>
        private double ReqFromDataSheetCompensation(int ChannelNum)
        {
            double R1 = 0, R2 = 0, Resistor3 = 0;
            double Req = 0;

            Socket RetrievedSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider);
            if (RetrievedSocket != null)
            {
                R1 = RetrievedSocket.Target.ValueMax;
            }

            RetrievedSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
            if (RetrievedSocket != null)
            {
                R2 = RetrievedSocket.Target.ValueMax;
            }

            RetrievedSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompExtraR);
            if (RetrievedSocket != null)
            {
                Resistor3 = RetrievedSocket.Target.ValueMax;
            }

            Req = Resistor3 + (1 / ((1 / R1) + (1 / R2)));

            return Req;
        }

        /// <summary>
        /// Non-ceramic case for the extra resistor, also driven by the bulk capacitor's ESR zero
        /// Fz1. Above 59 kHz the step fails. Below 20 kHz the target is R3 = RHigh/(Fz2/Fz1 − 1)
        /// with Fz2 = 30 kHz, where RHigh is the bottom divider target. For example, Fz1 10 kHz and
        /// 10 kΩ give 10 kΩ/(3 − 1) = 5 kΩ. From 20 to 59 kHz the target is 1E13 Ω.
        /// </summary>
        private OperationResult CalculateExternalCompResistorExtra(int ChannelNum)
        {
            double RHigh;
            double Fz1;
            double Resistor3;

            Socket BotDivider = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
            if(BotDivider != null)
            {
                RHigh = BotDivider.Target.ValueMax;
            }
            else
            {
                return new OperationResult(false, string.Format("No Bottom Divider Resistor Calcualted for Channel {0}", ChannelNum));
            }

            Capacitor CapOut1 = (Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorOutBulk);
            if(CapOut1 != null)
            {
                Fz1 = 1 / (2 * Math.PI * CapOut1.Value * CapOut1.MaxESR);
            }
            else
            {
                return new OperationResult(false, string.Format("No Bulk Output Cap for Channel {0}", ChannelNum));
            }

            // Because this step runs before the capacitor step, the capacitor's 20 to 60 kHz band
            // is only reached for Fz1 up to 59 kHz in this flow.
            if(Fz1 > 59000)
            {
                return new OperationResult(false, " Esr higher than 60kHz");
            }

            if(Fz1 < 20000)
            {
                double Fz2 = 30000;
                Resistor3 = RHigh / ((Fz2 / Fz1) - 1);

               Socket RExtraSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompExtraR);
                if(RExtraSocket != null)
                {
                    RExtraSocket.Target.ValueMax = Resistor3;
                    RExtraSocket.Target.WattageMax = 0.0625;
                }
            }
            else
            {
                Socket RExtraSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompExtraR);
                if(RExtraSocket != null)
                {
                    // 1E13 Ω is large enough to behave as an open circuit in the compensation
                    // network.
                    RExtraSocket.Target.ValueMax = 1E+13;
                    RExtraSocket.Target.WattageMax = 0.0625;
                }
            }

            return new OperationResult(true, "success");
        }
        #endregion

        #region Helper Functions
        /// <summary>
        /// Returns true when each of the bulk, extra bulk and high-frequency output capacitors is
        /// either absent or ceramic, empty or virtual, which includes the case where all three are
        /// absent. One present capacitor of any other type makes it false and sends compensation
        /// down the ESR-based path.
        /// </summary>
        bool AreAllOutputCapsCeramic(int ChannelNum)
        {
            bool Result = false;
            bool BulkOkay, BulkExtraOkay, HighFreqOkay; //Okay is used to mean the cap is ceramic, empty or virtual
            bool BulkExists, BulkExtraExists, HighFreqExists;

            BulkOkay = false;
            BulkExtraOkay = false;
            HighFreqOkay = false;

            Capacitor RetrivedCapacitor = (Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorOutBulk);
            if (RetrivedCapacitor != null)
            {
                BulkExists = true;
                if (RetrivedCapacitor.ElementType == ElementTypes.CapCeramic || RetrivedCapacitor.ElementType == ElementTypes.EmptyCapacitor || RetrivedCapacitor.ElementType == ElementTypes.VirtualCapacitor)
                {
                    BulkOkay = true;
                }
            }
            else
            {
                BulkExists = false;

            }

            RetrivedCapacitor = (Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorOutBulkExtra);
            if (RetrivedCapacitor != null)
            {
                BulkExtraExists = true;
                if (RetrivedCapacitor.ElementType == ElementTypes.CapCeramic || RetrivedCapacitor.ElementType == ElementTypes.EmptyCapacitor || RetrivedCapacitor.ElementType == ElementTypes.VirtualCapacitor)
                {

                    BulkExtraOkay = true;
                }

            }
            else
            {
                BulkExtraExists = false;
            }

            RetrivedCapacitor = (Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorOutHighFreq);

            if (RetrivedCapacitor != null)
            {
                HighFreqExists = true;
                if (RetrivedCapacitor.ElementType == ElementTypes.CapCeramic || RetrivedCapacitor.ElementType == ElementTypes.EmptyCapacitor || RetrivedCapacitor.ElementType == ElementTypes.VirtualCapacitor)
                {

                    HighFreqOkay = true;
                }

            }
            else
            {
                HighFreqExists = false;
            }

            // Each nested level passes when its capacitor is acceptable or missing, and all three
            // levels must pass.
            if ((BulkOkay || (!BulkExists)))
            {
                if ((BulkExtraOkay || (!BulkExtraExists)))
                {
                    if ((HighFreqOkay || (!HighFreqExists)))
                    {
                        Result = true;

                    }

                }
            }

            return Result;
        }
        #endregion
        #endregion

        #region Populating Gain, Phase, Compensation
        /// <summary>
        /// Starts from the base-populated calculator and overlays this part's compensation values.
        /// The local R2 holds the top divider and feeds R1, the extra compensation capacitor feeds
        /// C_2, and the extra resistor feeds R_2. C_1 and R_1 are pinned to 10 nF and 1E20 Ω. A
        /// missing component leaves that field as the base set it, and the cast throws
        /// InvalidCastException unless the base returns a GainPhaseCalculatorTPS5428x.
        /// </summary>
        protected override GainPhaseCalculator RetrievePopulatedGainPhaseCalculator(ControllerTypes ContType, int ChannelNum)
        {
            GainPhaseCalculatorTPS5428x RefToTargetCalculator = (GainPhaseCalculatorTPS5428x)base.RetrievePopulatedGainPhaseCalculator(ContType, ChannelNum);
            Capacitor C1 = (Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompExtraC);
            Resistor R1 = (Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompExtraR);
            Resistor R2 = (Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider);
            if (R2 != null)
                RefToTargetCalculator.R1 = R2.Value;
            if (C1 != null)
                RefToTargetCalculator.C_2 = C1.Value;
            if (R1 != null)
                RefToTargetCalculator.R_2 = R1.Value;
            RefToTargetCalculator.C_1 = 1E-8;
            RefToTargetCalculator.R_1 = 1E+20;
            // Both output capacitors are passed in as components, and either may be null when its
            // socket is empty.
            RefToTargetCalculator._capacitor1 = (Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorOutBulk);
            RefToTargetCalculator._capacitor2 = (Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorOutHighFreq);
            return RefToTargetCalculator;
        }
        #endregion

        #region Select Components Selection Step
        /// <summary>
        /// Selects database parts in the order top divider, bottom divider, extra resistor, extra
        /// capacitor. The first failure appends a message and returns the combined result, leaving
        /// later roles unselected.
        /// </summary>
        protected override OperationResult SelectCompensationComponents(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            OperationResult Result = new OperationResult(true, "Compensation Components Selection Started.");

            OperationResult SearchFoundPart = SelectResistorGenericForRole(ChannelNum, ElementRoles.ResistorCompTopDivider);
            if (!SearchFoundPart.Success)
            {
                Result.AddToUserMessage("Couldn't select and R1 Resistor from the Database.");
                return (Result = Result + SearchFoundPart);
            }
            SearchFoundPart = SelectResistorGenericForRole(ChannelNum, ElementRoles.ResistorCompBotDivider);
            if (!SearchFoundPart.Success)
            {
                Result.AddToUserMessage("Couldn't select an R2 Resistor from the Database.");
                return (Result = Result + SearchFoundPart);
            }
            SearchFoundPart = SelectResistorGenericForRole(ChannelNum, ElementRoles.ResistorCompExtraR);
            if (!SearchFoundPart.Success)
            {
                Result.AddToUserMessage("Couldn't select and R12 Resistor from the Database.");
                return (Result = Result + SearchFoundPart);
            }
            SearchFoundPart = SelectCapacitorGenericForRole(ChannelNum, ElementRoles.CapacitorCompExtraC);
            if (!SearchFoundPart.Success)
            {
                Result.AddToUserMessage("Couldn't select and C8 Capacitor from the Database.");
                return (Result = Result + SearchFoundPart);
            }
            
            Result.AddToUserMessage("Compensation Components Selected.");
            return Result;
        }
        #endregion

        #region Allocating tables

        /// <summary>
        /// Clears the caller's table, builds the populated calculator and sets its R1 and R2 from
        /// the selected top and bottom divider resistors. It then computes the type-2 poles and
        /// zeroes from those components and marks the descriptive columns read-only. Both divider
        /// sockets must already hold Resistor components, because their Value is read directly.
        /// </summary>
        public override OperationResult RetrieveDesignCompensationFrequenciesTable(int ChannelNum, ref DesignEngine.FrequencyTable FreqTable)
        {

            FreqTable.Rows.Clear();
            //Part 1: We need to have the gain calculator ready.
            GainPhaseCalculator TheCalcToUse = RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, ChannelNum);

            

            //Part 2: Use the object to calculate the poles and zeroes.
            TheCalcToUse.R1 = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider)).Value;
            TheCalcToUse.R2 = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider)).Value;

            TheCalcToUse.CalcPolesNZeroesType2BasedOnComponents();

             
            //Part 3: Set some columns to Read Only.
            FreqTable.Columns["FrequencyType"].ReadOnly = true;
            FreqTable.Columns["Name"].ReadOnly = true;
            FreqTable.Columns["Units"].ReadOnly = true;
            
            return new OperationResult(true, "Compensation Frequencies Loaded.");
        }

    
        #endregion
    }
}
