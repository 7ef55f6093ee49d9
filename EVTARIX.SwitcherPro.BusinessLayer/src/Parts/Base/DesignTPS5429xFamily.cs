namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.Base
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    //busisness layer imports

    using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
    using EVTARIX.SwitcherPro.BusinessLayer.Engine;
    using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
    using EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators;
    using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators;
    using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;

    /// <summary>
    /// Buck design for the two channel TPS5429x controller family.
    /// </summary>
    public class DesignTPS5429xFamily : DesignBuck
    {
        /// <summary>
        /// Starting top divider value. The constructor sets ResistorDividerTopValueDefault
        /// separately to 20500.
        /// </summary>
        private double R1DefaultValue = 20000;

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public DesignTPS5429xFamily()
        {
            // Both gate drives are held at a fixed 5 V rather than following the input voltage.
            this.GateVoltageBehaviorHighSide = new GateVoltageIsFixed(5);
            this.GateVoltageBehaviorLowSide = new GateVoltageIsFixed(5);
            this.ResistorDividerTopValueDefault = 20500;
            // There is no default bottom divider value. The bottom resistor is left to the
            // compensation and divider calculations.
            this.ResistorDividerBotValueDefault = null;
        }

        /// <summary>
        /// Returns the Channel and Position in the preferred part layout for a given DesignRole
        /// </summary>
        /// <param name="ChannelNum">Channel number</param>
        /// <param name="Role">Design Role</param>
        /// <returns>Returns the Channel and Position in the preferred part layout</returns>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            int returnVal = -1;
            // Only channels 0 and 1 are mapped. Any other channel number returns -1.
            if (ChannelNum == 0)
            {
                switch (Role)
                {
                    case ElementRoles.CapacitorBoot:
                        returnVal = (int)DesignTPS5429xFamily.ElementPositions.CapBoot0;
                        break;
                    case ElementRoles.CapacitorByPass:
                        returnVal = (int)DesignTPS5429xFamily.ElementPositions.CapByPass;
                        break;
                    case ElementRoles.CapacitorCompC6:
                        returnVal = (int)DesignTPS5429xFamily.ElementPositions.CapCompC60;
                        break;
                    case ElementRoles.CapacitorInBulk:
                        returnVal = (int)DesignTPS5429xFamily.ElementPositions.CapInputBulk;
                        break;
                    case ElementRoles.CapacitorInHighFreq:
                        returnVal = (int)DesignTPS5429xFamily.ElementPositions.CapInputHighFreq0;
                        break;
                    case ElementRoles.CapacitorOutBulk:
                        returnVal = (int)DesignTPS5429xFamily.ElementPositions.CapOutputBulk0;
                        break;
                    case ElementRoles.CapacitorOutHighFreq:
                        returnVal = (int)DesignTPS5429xFamily.ElementPositions.CapOutputHighFreq0;
                        break;
                    case ElementRoles.CapacitorBoost:
                        returnVal = (int)DesignTPS5429xFamily.ElementPositions.CapSwitchNode0;
                        break;
                    case ElementRoles.Controller:
                        returnVal = (int)DesignTPS5429xFamily.ElementPositions.Controller;
                        break;
                    case ElementRoles.Inductor:
                        returnVal = (int)DesignTPS5429xFamily.ElementPositions.Inductor0;
                        break;
                    case ElementRoles.ResistorBoost:
                        returnVal = (int)DesignTPS5429xFamily.ElementPositions.ResBoot0;
                        break;
                    case ElementRoles.ResistorCompBotDivider:
                        returnVal = (int)DesignTPS5429xFamily.ElementPositions.ResDividerOutputBottom0;
                        break;
                    case ElementRoles.ResistorCompR3:
                        returnVal = (int)DesignTPS5429xFamily.ElementPositions.ResCompR30;
                        break;
                    case ElementRoles.CapacitorCompC7:
                        returnVal = (int)DesignTPS5429xFamily.ElementPositions.CapCompC70;
                        break;
                    case ElementRoles.ResistorCompTopDivider:
                        returnVal = (int)DesignTPS5429xFamily.ElementPositions.ResDividerOutputTop0;
                        break;
                    case ElementRoles.ResistorSwitchNode:
                        returnVal = (int)DesignTPS5429xFamily.ElementPositions.ResSwitchNode0;
                        break;
                    default:
                        returnVal = -1;
                        break;
                }
            }
            else if (ChannelNum == 1)
            {
                // Channel 1 has no Controller, CapacitorInBulk or CapacitorByPass cases. Those
                // parts are shared and exist only under channel 0, so asking for them on channel 1
                // returns -1.
                switch (Role)
                {
                    case ElementRoles.CapacitorBoot:
                        returnVal = (int)DesignTPS5429xFamily.ElementPositions.CapBoot1;
                        break;
                    case ElementRoles.CapacitorCompC6:
                        returnVal = (int)DesignTPS5429xFamily.ElementPositions.CapCompC61;
                        break;
                    case ElementRoles.CapacitorInHighFreq:
                        returnVal = (int)DesignTPS5429xFamily.ElementPositions.CapInputHighFreq1;
                        break;
                    case ElementRoles.CapacitorOutBulk:
                        returnVal = (int)DesignTPS5429xFamily.ElementPositions.CapOutputBulk1;
                        break;
                    case ElementRoles.CapacitorOutHighFreq:
                        returnVal = (int)DesignTPS5429xFamily.ElementPositions.CapOutputHighFreq1;
                        break;
                    case ElementRoles.CapacitorBoost:
                        returnVal = (int)DesignTPS5429xFamily.ElementPositions.CapSwitchNode1;
                        break;
                    case ElementRoles.Inductor:
                        returnVal = (int)DesignTPS5429xFamily.ElementPositions.Inductor1;
                        break;
                    case ElementRoles.ResistorBoost:
                        returnVal = (int)DesignTPS5429xFamily.ElementPositions.ResBoot1;
                        break;
                    case ElementRoles.ResistorCompBotDivider:
                        returnVal = (int)DesignTPS5429xFamily.ElementPositions.ResDividerOutputBottom1;
                        break;
                    case ElementRoles.ResistorCompR3:
                        returnVal = (int)DesignTPS5429xFamily.ElementPositions.ResCompR31;
                        break;
                    case ElementRoles.CapacitorCompC7:
                        returnVal = (int)DesignTPS5429xFamily.ElementPositions.CapCompC71;
                        break;
                    case ElementRoles.ResistorCompTopDivider:
                        returnVal = (int)DesignTPS5429xFamily.ElementPositions.ResDividerOutputTop1;
                        break;
                    case ElementRoles.ResistorSwitchNode:
                        returnVal = (int)DesignTPS5429xFamily.ElementPositions.ResSwitchNode1;
                        break;
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Returns the ElementRoles for a given Channel and Position
        /// </summary>
        /// <param name="Pos">Position #</param>
        /// <returns>Role associated with the Pos</returns>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            ElementPositions position;
            ElementRoles returnRole;
            try
            {
                // Casting an int to an enum does not check range, so a number with no named
                // position passes through here and reaches the default branch of the switch below,
                // giving RoleNotDefined.
                position = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return ElementRoles.RoleNotDefined;
            }
            switch (position)
            {
                case ElementPositions.Controller:
                    returnRole = ElementRoles.Controller;
                    break;
                case ElementPositions.CapBoot0:
                case ElementPositions.CapBoot1:
                    returnRole = ElementRoles.CapacitorBoot;
                    break;
                case ElementPositions.CapByPass:
                    returnRole = ElementRoles.CapacitorByPass;
                    break;
                case ElementPositions.CapCompC70:
                case ElementPositions.CapCompC71:
                    returnRole = ElementRoles.CapacitorCompC7;
                    break;
                case ElementPositions.CapInputBulk:
                    returnRole = ElementRoles.CapacitorInBulk;
                    break;
                case ElementPositions.CapInputHighFreq0:
                case ElementPositions.CapInputHighFreq1:
                    returnRole = ElementRoles.CapacitorInHighFreq;
                    break;
                case ElementPositions.CapOutputBulk0:
                case ElementPositions.CapOutputBulk1:
                    returnRole = ElementRoles.CapacitorOutBulk;
                    break;
                case ElementPositions.CapOutputHighFreq0:
                case ElementPositions.CapOutputHighFreq1:
                    returnRole = ElementRoles.CapacitorOutHighFreq;
                    break;
                case ElementPositions.CapSwitchNode0:
                case ElementPositions.CapSwitchNode1:
                    returnRole = ElementRoles.CapacitorBoost;
                    break;
                case ElementPositions.Inductor0:
                case ElementPositions.Inductor1:
                    returnRole = ElementRoles.Inductor;
                    break;
                case ElementPositions.ResBoot0:
                case ElementPositions.ResBoot1:
                    returnRole = ElementRoles.ResistorBoost;
                    break;
                case ElementPositions.ResCompR30:
                case ElementPositions.ResCompR31:
                    returnRole = ElementRoles.ResistorCompR3;
                    break;
                case ElementPositions.CapCompC60:
                case ElementPositions.CapCompC61:
                    returnRole = ElementRoles.CapacitorCompC6;
                    break;
                case ElementPositions.ResDividerOutputBottom0:
                case ElementPositions.ResDividerOutputBottom1:
                    returnRole = ElementRoles.ResistorCompBotDivider;
                    break;
                case ElementPositions.ResDividerOutputTop0:
                case ElementPositions.ResDividerOutputTop1:
                    returnRole = ElementRoles.ResistorCompTopDivider;
                    break;
                case ElementPositions.ResSwitchNode0:
                case ElementPositions.ResSwitchNode1:
                    returnRole = ElementRoles.ResistorSwitchNode;
                    break;
                default:
                    returnRole = ElementRoles.RoleNotDefined;
                    break;
            }

            return returnRole;
        }

        /// <summary>
        /// Returns the Default RefDes based on its assigned Position
        /// </summary>
        /// <param name="Position">Position</param>
        /// <returns>Returns the Default RefDes based on its assigned Position</returns>
        public override string GetDefaultRefDesByPosition(int Position)
        {
            // DefaultRefDes and ElementPositions share the same numbers, so a position number
            // doubles as a reference-label number. Both enums must be edited together, or a
            // position will print another part's label.
            if (Enum.IsDefined(typeof(DesignTPS5429xFamily.DefaultRefDes), Position))
            {
                // The enum member name is the label, so position 13 becomes "C8".
                return ((DesignTPS5429xFamily.DefaultRefDes)Position).ToString();
            }

            else
            {
                return "NoRefDes";
            }
        }

        /// <summary>
        /// Returns an Array of the Elements Positions Enumurations
        /// </summary>
        /// <returns>Returns an Array of the Elements Positions Enumurations</returns>
        public override Array GetElementPositionsEnumerationArray()
        {
            return Enum.GetValues(typeof(ElementPositions));
        }

        /// <summary>
        /// Returns if the socket is a readonly socket.
        /// </summary>
        /// <param name="Pos">Socket Position</param>
        /// <returns>True for Readonly socket, false otherwise</returns>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool returnVal = false;
            // Any number that is not 0 counts as not read-only. This includes numbers with no
            // named position.
            ElementPositions Position = (ElementPositions)Pos;
            if (Position == ElementPositions.Controller)
            {
                returnVal = true;
            }
            else
            {
                returnVal = false;
            }
            return returnVal;
        }

        /// <summary>
        /// Return the Socket Type of a given Socket Position.
        /// </summary>
        /// <param name="Pos">Socket Position</param>
        /// <returns>SocketType</returns>
        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            ElementPositions position;
            SocketTypes returnVal;
            try
            {
                position = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return SocketTypes.NotDefined;
            }
            // NotDefined is only the starting value. Every path through the switch below replaces
            // it, so a number with no named position comes back as Normal.
            returnVal = SocketTypes.NotDefined;
            switch (position)
            {
                // Boot, switch-node and bypass parts get fixed values in Decouple, so only their
                // labels are meant to be edited.
                case ElementPositions.CapBoot0:
                case ElementPositions.ResBoot0:
                case ElementPositions.CapSwitchNode0:
                case ElementPositions.ResSwitchNode0:
                case ElementPositions.ResBoot1:
                case ElementPositions.CapBoot1:
                case ElementPositions.CapSwitchNode1:
                case ElementPositions.CapByPass:
                case ElementPositions.ResSwitchNode1:
                    returnVal = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                // The top divider, C6, R3 and C7 sockets of both channels receive values from the
                // compensation routines below.
                case ElementPositions.ResDividerOutputTop0:
                case ElementPositions.CapCompC60:
                case ElementPositions.ResCompR30:
                case ElementPositions.ResDividerOutputTop1:
                case ElementPositions.CapCompC61:
                case ElementPositions.ResCompR31:
                case ElementPositions.CapCompC70:
                case ElementPositions.CapCompC71:
                    returnVal = SocketTypes.Compensation;
                    break;
                // Only the bottom divider resistor is marked as setting the output voltage. The
                // top divider is treated as a compensation part.
                case ElementPositions.ResDividerOutputBottom0:
                case ElementPositions.ResDividerOutputBottom1:
                    returnVal = SocketTypes.OuputVoltageDivider;
                    break;
                default://normal socket
                    returnVal = SocketTypes.Normal;
                    break;
            }
            return returnVal;
        }

        /// <summary>
        /// Returns the number default number of channels, in this case 2.
        /// </summary>
        /// <returns>number of channels - int</returns>
        protected override int GetDefualtNumberOfChannels()
        {
            // Matches the two channel sets in ElementPositions. Changing this alone would leave
            // positions mapped to a missing channel.
            return 2;
        }

        /// <summary>
        /// Populates the Channel Sockets of the Design.
        /// </summary>
        /// <param name="Controller">Controller</param>
        /// <returns>OperationResult status at end of routine.</returns>
        protected override OperationResult PopulateSocketsInDesignChannels(Controller Controller)
        {
            OperationResult returnOpResult = new OperationResult();

            ElementRoles role;
            ElementPositions pos;
            Socket socket;

            //populate the sockets
            System.Array PositionValues = this.GetElementPositionsEnumerationArray();
            // This loop treats the count of ElementPositions values as the highest position plus
            // one, so the positions must stay a gapless run starting at 0. A gap would skip the
            // top position and pass an unnamed number to GetRoleByPartPosition.
            for (int i = 0; i < PositionValues.Length; i++)
            {
                role = GetRoleByPartPosition(i);
                pos = (ElementPositions)i;

                if (role != ElementRoles.RoleNotDefined)
                {
                    socket = new Socket(i);

                    // Positions are grouped by channel here, not by number. CapByPass (19) and
                    // CapCompC70 (27) sit among the channel 1 numbers but belong to channel 0. Any
                    // position not listed under channel 1 falls to channel 0.
                    switch (pos)
                    {
                        case ElementPositions.CapInputHighFreq1:
                        case ElementPositions.ResBoot1:
                        case ElementPositions.CapBoot1:
                        case ElementPositions.Inductor1:
                        case ElementPositions.CapSwitchNode1:
                        case ElementPositions.ResSwitchNode1:
                        case ElementPositions.CapOutputBulk1:
                        case ElementPositions.CapOutputHighFreq1:
                        case ElementPositions.ResDividerOutputTop1:
                        case ElementPositions.ResDividerOutputBottom1:
                        case ElementPositions.CapCompC61:
                        case ElementPositions.ResCompR31:
                        case ElementPositions.CapCompC71:
                            this.Channels.setSocket(1, role, socket);
                            break;
                        // These two cases lead to the same branch as default. They are written out
                        // so nobody moves them into the channel 1 list because of their numbers.
                        case ElementPositions.CapByPass:
                        case ElementPositions.CapCompC70:
                        default:
                            this.Channels.setSocket(0, role, socket);
                        break;
                    }
                }
            }

            //add empty mosfets
            socket = new Socket();
            // The switching transistors have no board position in this layout. The sockets still
            // exist on both channels so code that asks for a MosFET role gets a socket back, and
            // position -1 keeps them from matching any ElementPositions value.
            socket.Position = -1;
            Channels.setSocket(0, ElementRoles.MosFETHighSide, socket);

            socket = new Socket();
            socket.Position = -1;
            Channels.setSocket(1, ElementRoles.MosFETHighSide, socket);

            socket = new Socket();
            socket.Position = -1;
            Channels.setSocket(0, ElementRoles.MosFETLowSide, socket);

            socket = new Socket();
            socket.Position = -1;
            Channels.setSocket(1, ElementRoles.MosFETLowSide, socket);
            //then return :)
            returnOpResult.Success = true;
            return returnOpResult;
        }

        /// <summary>
        /// Calculates the Gain of the PWM for use in Compenstation Calculations.
        /// </summary>
        /// <param name="VinMax">MaxVin</param>
        /// <param name="VinMin">MinVin</param>
        /// <returns>the Gain value to use in compensation calculations</returns>
        protected override double CalculateGainOfPWM(double VinMax, double VinMin)
        {
            // The gain used for compensation is VinMax itself, and VinMin is not used. For
            // example, a 12 V maximum input gives a gain of 12.
            return VinMax;
        }

        //-----------------------------------------Decouple--------------------------------------------
        /// <summary>
        /// Decouple.
        /// </summary>
        /// <param name="ChannelNum">Channel number.</param>
        /// <returns>Success/Failure of operation as OperationResult</returns>
        protected override OperationResult Decouple(int ChannelNum)
        {
            // Each selection step below returns as soon as one fails, so parts later in this order
            // keep whatever value they had before. The message from the failed step is joined onto
            // the messages collected so far.
            OperationResult result = new OperationResult(true, "\nDecouple Routine Started.");
            OperationResult HarvestOp;

            //Boot Cap selection routine startup.
            ElementRoles role = ElementRoles.CapacitorBoot;
            // A part is chosen only when its socket exists for this channel, so a role missing on
            // a channel is skipped without error.
            Socket socket = this.Channels.getSocket(ChannelNum, role);
            if (socket != null)
            {
                // 4.7 × 10^-8 F is 47 nF, at 10 % tolerance and a 16 V rating.
                double capValueBoostNeeds = 4.7 * Math.Pow(10, -8);
                ToleranceSpecifications toleranceReq = ToleranceSpecifications.TenPercent;
                double voltRatingNeeded = 16;
                HarvestOp = this.SelectVirtualCapacitorForRole(ChannelNum, role, capValueBoostNeeds, voltRatingNeeded, toleranceReq);
                if (!HarvestOp.Success) { return result += HarvestOp; }
                result.AddToUserMessage("Boot Cap Selected.");
            }
            
            role = ElementRoles.CapacitorBoost;
            socket = this.Channels.getSocket(ChannelNum, role);
            if (socket != null)
            {
                // 470 × 10^-12 F is 470 pF for the switch-node capacitor.
                double capValueSwitchNodeNeeds = 470 * Math.Pow(10, -12);
                ToleranceSpecifications toleranceReq = ToleranceSpecifications.TenPercent;
                double voltRatingNeeded = 16;
                HarvestOp = this.SelectVirtualCapacitorForRole(ChannelNum, role, capValueSwitchNodeNeeds, voltRatingNeeded, toleranceReq);
                if (!HarvestOp.Success) { return result += HarvestOp; }
                result.AddToUserMessage("SwitchNode Cap Selected.");
            }

            role = ElementRoles.ResistorSwitchNode;
            socket = this.Channels.getSocket(ChannelNum, role);
            if (socket != null)
            {
                // 10 Ω at 1 %. The minimum power rating of 0.0625 W is 1/16 W.
                double resValue = 10;
                ToleranceSpecifications resTolerance = ToleranceSpecifications.OnePercent;
                double MinWattsRating = 0.0625;
                HarvestOp = this.SelectVirtualResistorForRole(ChannelNum, role, resValue, MinWattsRating, resTolerance);
                if (!HarvestOp.Success) { return result += HarvestOp; }
                result.AddToUserMessage("SwitchNode Resistor Selected.");
            }

            //Zero Boot resistor.
            role = ElementRoles.ResistorBoost;
            socket = this.Channels.getSocket(ChannelNum, role);
            if (socket != null)
            {
                // The boot resistor gets the empty resistor element and is not picked from a value
                // search.
                Resistor be0ResistorHighSideGateDrive = new Resistor();
                be0ResistorHighSideGateDrive.PopulateFromElementID(EmptyElementGUIDs.EmptyResistor);
                socket.Component = be0ResistorHighSideGateDrive;
            }

            // The bypass socket exists only on channel 0, so on channel 1 this step is skipped.
            // 4.7 × 10^-6 F is 4.7 µF.
            role = ElementRoles.CapacitorByPass;
            socket = this.Channels.getSocket(ChannelNum, role);
            if (socket != null)
            {
                double capValueSwitchNodeNeeds = 4.7 * Math.Pow(10, -6);
                ToleranceSpecifications toleranceReq = ToleranceSpecifications.TenPercent;
                double voltRatingNeeded = 16;
                HarvestOp = this.SelectVirtualCapacitorForRole(ChannelNum, role, capValueSwitchNodeNeeds, voltRatingNeeded, toleranceReq);
                if (!HarvestOp.Success) { return result += HarvestOp; }
                result.AddToUserMessage("ByPass Cap Selected.");
            }
            result.AddToUserMessage("Standard Parts Selection Complete.");
            return result;
        }

        /// <summary>
        /// Figures out the controller's power losses.
        /// </summary>
        /// <param name="Vin">input voltage</param>
        /// <returns>the losses for the controller</returns>
        protected override double AnalysisCalculateControllerLoss(double Vin)
        {
            // Loss is bias current times input voltage. For example, 0.005 A at 12 V gives 0.06 W.
            return this._Controller.BiasCurrent * Vin;
        }

        /// <summary>
        /// Does the calculations required to Select Compensation Parts for DCS Access.
        /// </summary>
        /// <param name="theInputsSpec">Design input specification.</param>
        /// <param name="ChannelNum">Channel number.</param>
        /// <param name="thePrefs">Design preferences.</param>
        /// <returns>Success/Failure of operation as OperationResult</returns>
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec,
                                                                                    int ChannelNum,
                                                                                    DesignPreference thePrefs)
        {
            double outputVoltage = CalculatePeakOutputVoltage(ChannelNum);
            double voltageRating = Capacitor.FindReasonableVoltageRatingForVoltage(outputVoltage);

            // The cast requires the base class to create a GainPhaseCalculatorTPS5429x for this
            // controller type. Any other calculator type throws an InvalidCastException here.
            GainPhaseCalculatorTPS5429x gain = (GainPhaseCalculatorTPS5429x)RetrievePopulatedGainPhaseCalculator(this._Controller.ControllerType, ChannelNum);

            // This fills R1, R2, R3, C6 and C7 on the calculator from the design spec. The sockets
            // below only read those results.
            gain.CalcType2CompensationValuesForNewDesign();

            Socket socket;
            // The compensation sockets are assumed to exist on this channel. A null socket would
            // throw when its Target is set.
            socket = this.Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider);
            // R1 is stored as calculated, with no rounding to a standard value.
            socket.Target.ValueMax = gain.R1;
            socket.Target.WattageMax = 0.0625;

            socket = this.Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
            socket.Target.ValueMax = gain.R2;
            // R2 is rounded down or kept when already standard. R3, C6 and C7 below are rounded to
            // the next smaller standard value. For example, an R3 of 10.3 kΩ becomes 10 kΩ in the
            // E-series.
            socket.Target.ValueMax = DesignCalculations.FindStandardValueResistor(socket.Target.ValueMax, StandardValueOptions.FindSmallerOrEqual);
            socket.Target.WattageMax = 0.0625;

            double r3stdvalue = DesignCalculations.FindStandardValueResistor(gain.R3, StandardValueOptions.FindSmaller);
            socket = this.Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR3);
            socket.Target.ValueMax = r3stdvalue;
            socket.Target.WattageMax = 0.0625;

            socket = this.Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC6);
            socket.Target.ValueMax = gain.C6;
            socket.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(socket.Target.ValueMax, StandardValueOptions.FindSmaller);
            // Compensation capacitors see the peak output voltage. The rating target is the value
            // chosen by FindReasonableVoltageRatingForVoltage for that voltage.
            socket.Target.VoltageMax = outputVoltage;
            socket.Target.VoltageRatingTarget = voltageRating;

            socket = this.Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC7);
            socket.Target.ValueMax = gain.C7;
            socket.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(socket.Target.ValueMax, StandardValueOptions.FindSmaller);
            socket.Target.VoltageMax = outputVoltage;
            socket.Target.VoltageRatingTarget = voltageRating;

            OperationResult result = new OperationResult(true, "\nCompensation Calculation Complete.");
            return result;
        }

        /// <summary>
        /// A capacitor counts as ceramic when it is ceramic, empty or virtual. A missing capacitor
        /// does not count against the result, so a channel with none of the three output capacitors
        /// returns true.
        /// </summary>
        private bool AreAllOutputCapsCeramic(int ChannelNum)
        {
            bool areAllCapsCeramic = false;
            bool outBulkCapIsCeramic = false;
            bool outBulkExtraCapIsCeramic = false;
            bool outHighCapIsCeramic = false;

            bool outBulkCapIsChecked = false;
            bool outBulkExtraCapIsChecked = false;
            bool outHighCapIsChecked = false;

            Capacitor cap;
            cap = (Capacitor)this.Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorOutBulk);
            if (cap != null)
            {
                outBulkCapIsChecked = true;
                if (cap.ElementType == ElementTypes.CapCeramic
                    || cap.ElementType == ElementTypes.EmptyCapacitor
                    || cap.ElementType == ElementTypes.VirtualCapacitor)
                {
                    outBulkCapIsCeramic = true;
                }
            }
            else
            {
                outBulkCapIsChecked = false;
            }

            cap = (Capacitor)this.Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorOutBulkExtra);
            if (cap != null)
            {
                outBulkExtraCapIsChecked = true;
                if (cap.ElementType == ElementTypes.CapCeramic
                    || cap.ElementType == ElementTypes.EmptyCapacitor
                    || cap.ElementType == ElementTypes.VirtualCapacitor)
                {
                    outBulkExtraCapIsCeramic = true;
                }
            }
            else
            {
                outBulkExtraCapIsChecked = false;
            }

            cap = (Capacitor)this.Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorOutHighFreq);
            if (cap != null)
            {
                outHighCapIsChecked = true;
                if (cap.ElementType == ElementTypes.CapCeramic
                    || cap.ElementType == ElementTypes.EmptyCapacitor
                    || cap.ElementType == ElementTypes.VirtualCapacitor)
                {
                    outHighCapIsCeramic = true;
                }
            }
            else
            {
                outHighCapIsChecked = false;
            }


            if ((outBulkCapIsCeramic || !outBulkCapIsChecked)
                && (outBulkExtraCapIsCeramic || !outBulkExtraCapIsChecked)
                && (outHighCapIsCeramic || !outHighCapIsChecked))
            {
                areAllCapsCeramic = true;
            }

            return areAllCapsCeramic;

        }

        /// <summary>
        /// Retrieves the populated gain phase calculator.
        /// </summary>
        /// <param name="ContType">Controller type.</param>
        /// <param name="ChannelNum">Channel number.</param>
        /// <returns>The populated gain phase calculator.</returns>
        protected override GainPhaseCalculator RetrievePopulatedGainPhaseCalculator(ControllerTypes ContType, int ChannelNum)
        {
            // The cast requires the base class to return a GainPhaseCalculatorTPS5429x for this
            // controller type.
            GainPhaseCalculatorTPS5429x gainPhaseCalculatorToReturn = (GainPhaseCalculatorTPS5429x)base.RetrievePopulatedGainPhaseCalculator(ContType, ChannelNum);

            Resistor rTop = (Resistor)this.Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider);
            // When there is no top divider part, R1 keeps the value the base calculator gave it.
            if (rTop != null)
            {
                gainPhaseCalculatorToReturn.R1 = rTop.Value;
            }

            gainPhaseCalculatorToReturn.C_1 = .00000001;
            gainPhaseCalculatorToReturn.R_1 = 1e+20;
            // Both output capacitors must be present on this channel. A null component throws on
            // the Clone call.
            gainPhaseCalculatorToReturn._capacitor1 = (Capacitor)this.Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorOutBulk).Clone();
            // The derated value at this channel's Vout is written into Value on a copy of the
            // socket's capacitor, so the design keeps the nominal value for the next call. The
            // calculator then works with the capacitance under bias rather than the nominal value.
            gainPhaseCalculatorToReturn._capacitor1.Value = gainPhaseCalculatorToReturn._capacitor1.ValueDerated(this._DesignSpecToUse.GetChannel(ChannelNum).Vout);

            gainPhaseCalculatorToReturn._capacitor2 = (Capacitor)this.Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorOutHighFreq).Clone();
            gainPhaseCalculatorToReturn._capacitor2.Value = gainPhaseCalculatorToReturn._capacitor2.ValueDerated(this._DesignSpecToUse.GetChannel(ChannelNum).Vout);

            return gainPhaseCalculatorToReturn;
        }
        /// <summary>
        /// Calculates the size of the compensation components using Fz1,Fp1,and Fint frequencies and Laplace equations.
        /// </summary>
        /// <param name="ChannelNum">Channel number.</param>
        /// <param name="FreqTable">User supplied input frequency table.</param>
        /// <returns>Success/Failure of operation as OperationResult</returns>
        public override OperationResult SetDesignCompensationComponentsFromFrequenciesTable(int ChannelNum, DesignEngine.FrequencyTable FreqTable)
        {
            // This uses the same calculator setup as the spec path, so output capacitors are
            // derated here as well.
            GainPhaseCalculator gain = this.RetrievePopulatedGainPhaseCalculator(this._Controller.ControllerType, ChannelNum);
            double outputVoltage = CalculatePeakOutputVoltage(ChannelNum);
            double voltageRating = Capacitor.FindReasonableVoltageRatingForVoltage(outputVoltage);

            DesignEngine.FrequencyTypes ft;
            double dblFreqVal;

            // Each table row carries a FrequencyType code and a Value, both parsed with the
            // invariant culture, so "1.5e3" reads the same on any locale. A row that does not
            // parse throws FormatException.
            for (int i = 0; i < FreqTable.Rows.Count; i++)
            {
                ft = (DesignEngine.FrequencyTypes)int.Parse(FreqTable.Rows[i]["FrequencyType"].ToString(), CultureInfo.InvariantCulture);
                dblFreqVal = double.Parse(Convert.ToString(FreqTable.Rows[i]["Value"], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                // Unknown frequency types are ignored. A type that appears twice keeps its last
                // value, and a type that is missing keeps the value the calculator already held.
                switch (ft)
                {
                    case DesignEngine.FrequencyTypes.FirstPole:
                        gain.Fp1 = dblFreqVal;
                        break;
                    case DesignEngine.FrequencyTypes.FirstZero:
                        gain.Fz1 = dblFreqVal;
                        break;
                    case DesignEngine.FrequencyTypes.FreqIntCrossOver:
                        gain.Fint = dblFreqVal;
                        break;
                }
            }

            // Component values are derived from the Fp1, Fz1 and Fint values loaded above, not
            // from the design spec.
            gain.CalcType2CompensationValuesForWhatIfCaseBasedOnFreq();

            Socket sck;
            //actual r1
            sck = this.Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider);
            sck.Target.ValueMax = gain.R1;
            sck.Target.WattageMax = 0.0625;

            //r2 if not expected to be a standard value use the lower standard value
            //to calculate r3
            sck = this.Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
            sck.Target.ValueMax = gain.R2;
            // R2 still rounds down or stays equal, as in the spec path.
            sck.Target.ValueMax = DesignCalculations.FindStandardValueResistor(sck.Target.ValueMax, StandardValueOptions.FindSmallerOrEqual); ;
            sck.Target.WattageMax = 0.0625;

            //r3 alter r3 closest to recalculate c7            
            sck = this.Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR3);
            // Unlike the spec path, R3, C6 and C7 round to the closest standard value, in either
            // direction.
            sck.Target.ValueMax = gain.R3;
            sck.Target.ValueMax = DesignCalculations.FindStandardValueResistor(sck.Target.ValueMax, StandardValueOptions.FindClosest);
            sck.Target.WattageMax = 0.0625;

            //c6            
            sck = this.Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC6);
            sck.Target.ValueMax = gain.C6;
            sck.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(sck.Target.ValueMax, StandardValueOptions.FindClosest);
            sck.Target.VoltageMax = outputVoltage;
            sck.Target.VoltageRatingTarget = voltageRating;

            sck = this.Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC7);
            sck.Target.ValueMax = gain.C7;
            sck.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(sck.Target.ValueMax, StandardValueOptions.FindClosest);
            sck.Target.VoltageMax = outputVoltage;
            sck.Target.VoltageRatingTarget = voltageRating;

            //now figure out the closest choice by looking at the Laplace equation component
            //and choose the closest component per node.
            SelectCompensationComponents(this._DesignSpecToUse, ChannelNum, this._DesignCalcs);

            return new OperationResult(true, "Frequency Values Loaded into design.");
        }

        ///<summary>
        ///List of DefaultRefDeses.
        ///</summary>
        public enum DefaultRefDes : int
        {
            ///<summary>
            ///Default RefDes for Controller
            ///</summary>
            U1 = 0,

            ///<summary>
            ///Default RefDes for Input Bulk Cap.
            ///</summary>
            C1 = 1,

            ///<summary>
            /// Default RefDes for Input High Freq cap for channel 0 of 2.
            ///</summary>
            C10 = 2,

            ///<summary>
            ///Default RefDes for Input High Freq cap for channel 1 of 2.
            ///</summary>
            C11 = 3,

            ///<summary>
            ///Default RefDes for inductor 
            ///</summary>
            L1 = 4,

            ///<summary>
            ///Default RefDes for output high freq cap for channel 0 of 2.
            ///</summary>
            C3 = 5,

            ///<summary>
            ///Default RefDes for output cap for cahnnel 0 of 2
            ///</summary>
            C4 = 6,

            ///<summary>
            ///Default RefDes for boot strap cap for channel 0 of 2.
            ///</summary>
            C9 = 7,

            ///<summary>
            ///Default RefDes for boot strap resistor for channel 0 of 2.
            ///</summary>
            R5 = 8,

            ///<summary>
            ///Default RefDes for switchnode capacitor for channel 0 of 2.
            ///</summary>
            C7 = 9,

            ///<summary>
            ///Default RefDes for switchnode resistor for channel 0 of 2.
            ///</summary>
            R3 = 10,

            ///<summary>
            ///Default RefDes for top output divider resistor for channel 0 of 2.
            ///</summary>
            R2 = 11,

            ///<summary>
            ///Default RefDes for bottom output divider resistor for channel 0 of 2
            ///</summary>
            R4 = 12,

            ///<summary>
            ///Default RefDes for component compensation cap c6 for channel 0 of 2
            ///</summary>
            C8 = 13,

            ///<summary>
            ///Default RefDes for component compensation resistor r3 in channel 0 of 2
            ///</summary>
            R12 = 14,

            ///<summary>
            ///Default bootstrap resistor for channel 1 of 2
            ///</summary>
            R6 = 15,

            ///<summary>
            ///Default RefDes for bootstrap cap in channel 1 of 2.
            ///</summary>
            C13 = 16,

            ///<summary>
            ///Default RefDes for inductor in channel 1 of 2.
            ///</summary>
            L2 = 17,

            ///<summary>
            ///Default RefDes for switchnode capacitor in channel 1 of 2.
            ///</summary>
            C14 = 18,

            ///<summary>
            ///Default RefDes for ByPass Capacitor.
            ///</summary>
            C12 = 19,

            ///<summary>
            ///Default RefDes for switchnode resistor in channel 1 of 2. 
            ///</summary>
            R8 = 20,

            ///<summary>
            ///Default RefDes for Outbulk cap in channel 1 of 2.
            ///</summary>
            C18 = 21,

            ///<summary>
            ///Default RefDes for high freq output cap in channel 1 of 2.
            ///</summary>
            C19 = 22,

            ///<summary>
            ///Default RefDes for component compensation resistor r1 in channel 1 of 2.
            ///</summary>
            R1 = 23,

            ///<summary>
            ///Default RefDes for component compensation resistor r2 in channel 1 of 2.
            ///</summary>
            R7 = 24,

            ///<summary>
            ///Default RefDes for component compensation cap c6 in channel 1 of 2.
            ///</summary>
            C15 = 25,

            ///<summary>
            ///Default RefDes for component compensation resistor r3 in channel 1 of 2.
            ///</summary>
            R11 = 26,

            ///<summary>
            ///Default RefDes for component compensation capacitor c7 in channel 0 of 2.
            ///</summary>
            C20 = 27,

            ///<summary>
            ///Default RefDes for component compensation capacitor c7 for channel 1 of 2.
            ///</summary>
            C21 = 28

        }

        ///<summary>
        ///Position Indices into the Total Design Ouput Array from GetPartPositionByRole.
        ///</summary>
        public enum ElementPositions : int
        {
            ///<summary>
            ///Controller index
            ///</summary>
            Controller = 0,

            ///<summary>
            ///Input bulk capacitor index
            ///</summary>
            CapInputBulk = 1,

            ///<summary>
            ///Input high freq capacitor index for channel 0
            ///</summary>
            CapInputHighFreq0 = 2,

            ///<summary>
            ///Input high freq capacitor index for channel 1
            ///</summary>
            CapInputHighFreq1 = 3,

            ///<summary>
            ///Inductor index for channel 0
            ///</summary>
            Inductor0 = 4,

            ///<summary>
            ///Output high freq capacitor index for channel 0
            ///</summary>
            CapOutputHighFreq0 = 5,

            ///<summary>
            ///Output bulk capacitor index for channel 0
            ///</summary>
            CapOutputBulk0 = 6,

            ///<summary>
            ///Boot capacitor index for channel 0
            ///</summary>
            CapBoot0 = 7,

            ///<summary>
            ///Boot resistor index for channel 0
            ///</summary>
            ResBoot0 = 8,

            ///<summary>
            ///Switch node capacitor index for channel 0
            ///</summary>
            CapSwitchNode0 = 9,

            ///<summary>
            ///Switch node resistor index for channel 0
            ///</summary>
            ResSwitchNode0 = 10,

            ///<summary>
            ///Top output divider resistor index for channel 0
            ///</summary>
            ResDividerOutputTop0 = 11,

            ///<summary>
            ///Bottom output divider resistor index for channel 0
            ///</summary>
            ResDividerOutputBottom0 = 12,

            ///<summary>
            ///Compensation capacitor C6 index for channel 0
            ///</summary>
            CapCompC60 = 13,

            ///<summary>
            ///Compensation resistor R3 index for channel 0
            ///</summary>
            ResCompR30 = 14,

            ///<summary>
            ///Boot resistor index for channel 1
            ///</summary>
            ResBoot1 = 15,

            ///<summary>
            ///Boot capacitor index for channel 1
            ///</summary>
            CapBoot1 = 16,

            ///<summary>
            ///Inductor index for channel 1
            ///</summary>
            Inductor1 = 17,

            ///<summary>
            ///Switch node capacitor index for channel 1
            ///</summary>
            CapSwitchNode1 = 18,

            ///<summary>
            ///Bypass capacitor index
            ///</summary>
            CapByPass = 19,

            ///<summary>
            ///Switch node resistor index for channel 1
            ///</summary>
            ResSwitchNode1 = 20,

            ///<summary>
            ///Output bulk capacitor index for channel 1
            ///</summary>
            CapOutputBulk1 = 21,

            ///<summary>
            ///Output high freq capacitor index for channel 1
            ///</summary>
            CapOutputHighFreq1 = 22,

            ///<summary>
            ///Top output divider resistor index for channel 1
            ///</summary>
            ResDividerOutputTop1 = 23,

            ///<summary>
            ///Bottom output divider resistor index for channel 1
            ///</summary>
            ResDividerOutputBottom1 = 24,

            ///<summary>
            ///Compensation capacitor C6 index for channel 1
            ///</summary>
            CapCompC61 = 25,

            ///<summary>
            ///Compensation resistor R3 index for channel 1
            ///</summary>
            ResCompR31 = 26,

            ///<summary>
            ///Compensation capacitor C7 index for channel 0
            ///</summary>
            CapCompC70 = 27,

            ///<summary>
            ///Compensation capacitor C7 index for channel 1
            ///</summary>
            CapCompC71 = 28
        }
    }
}
