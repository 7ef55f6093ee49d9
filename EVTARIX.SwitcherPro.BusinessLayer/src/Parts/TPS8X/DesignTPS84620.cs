/*
 * Sets up and sizes a buck design for a device whose inductor is internal. The constructor fixes
 * the gate-drive behaviors, the output bulk capacitor part and the measured-data messages, reads
 * the schematic ID from the database, and builds default design inputs for channel 0. The
 * role/position methods convert between the base class's ElementRoles and the local
 * ElementPositions order, and that order also indexes DefaultRefDes. The selection overrides
 * replace calculated sizing with lookup tables keyed on output voltage, minimum input voltage or
 * soft-start time. They write targets into the channel sockets and round them to standard values,
 * and some also select a virtual part.
 */
using System;
using MelviDor.DesignReport;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Parts;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS8X
{
    /// <summary>
    /// Derives from DesignBuck and overrides its role mapping, socket attribute and
    /// component-selection hooks with fixed tables and fixed parts.
    /// </summary>
    public class DesignTPS84620 : DesignBuck
    {
        #region Enums

        /// <summary>
        /// Each name's integer value equals the ElementPositions value of the same part, so a
        /// position can be cast straight to this enum. For example, position 5 (ResistorTiming)
        /// yields R1 and position 8 yields R12.
        /// </summary>
        private enum DefaultRefDes
        {
            U1, C1, C2, C9, C10, R1, R2, C8, R12, R14
        }

        /// <summary>
        /// The integer values are the socket positions returned by GetPartPositionByRole and listed
        /// by GetElementPositionsEnumerationArray. Inserting or reordering entries shifts every
        /// later position, and DefaultRefDes must then be reordered to match.
        /// </summary>
        private enum ElementPositions
        {
            /// <summary>
            /// controller U1
            /// </summary>
            Controller, 
            /// <summary>
            /// HF Input Caps C1
            /// </summary>
            CapacitorInHighFreq, 
            /// <summary>
            /// Bulk Input Caps C2
            /// </summary>
            CapacitorInBulk, 
            /// <summary>
            /// Output Caps C9
            /// </summary>
            CapacitorOutHighFreq,
            /// <summary>
            /// Bulk Output Caps C10
            /// </summary>
            CapacitorOutBulk, 
            /// <summary>
            /// Timing Resistor R1
            /// </summary>
            ResistorTiming, 
            /// <summary>
            /// Set Resistor R2
            /// </summary>
            ResistorCompTopDivider, 
            /// <summary>
            /// Soft-start Caps C8
            /// </summary>
            CapacitorSlowStart,
            /// <summary>
            /// UVLO R12
            /// </summary>
            ResistorUVLOTopDivider, 
            /// <summary>
            /// UVLO R14
            /// </summary>
            ResistorUVLOBotDivider
                    }
         

        #endregion

 

        /// <summary>
        /// Runs in three steps: behaviors and fixed parts first, then the schematic load, then a
        /// DesignInput with only channel 0 filled through SetChannel.
        /// </summary>
        public DesignTPS84620()
        {
            #region Set Device Intelligence

            // The high side and the low side both use the same behavior class, so both gate drives
            // are modeled as equal to Vin.
            GateVoltageBehaviorHighSide = new Calculation.AnalogCalculators.GateVoltage.GateVoltageEqualToVin();
            GateVoltageBehaviorLowSide = new Calculation.AnalogCalculators.GateVoltage.GateVoltageEqualToVin();

           

            // Fixes the output bulk capacitor to one part number with a quantity of one. The casts
            // are needed because the field is typed as the base specification class.
            PartSpecificationCapacitorOutputBulk = new PartSpecificationOutputCapacitorByPartNumber();
            ((PartSpecificationOutputCapacitorByPartNumber)PartSpecificationCapacitorOutputBulk).PartToChoose = "6TPE330MFL";
            ((PartSpecificationOutputCapacitorByPartNumber)PartSpecificationCapacitorOutputBulk).Quantity = 1;

            // Switches custom messages to measured-data mode for the named board identifier,
            // passing the flag true as given.
            CustomMessagesBehavior = new Calculation.CustomMessages.CustomMessagesMeasuredData(
                              "TPS84620EVM-692"
                              , true);

            #endregion
            // Sets _SchematicID and loads the schematic file during construction, before the
            // default specification is built.
            LoadSchematicFromDb();

            #region Set Design Specification defaults
            // The arguments are positional, and the inline comments name the boolean flags. The
            // unnamed numeric arguments are passed through as they stand.
            _DesignSpecDefaults = new DesignInput(1,
                                                    DesignPriorities.Efficiency,
                                                    ElementTypes.CapCeramic,
                                                    false, //IsCostEffective
                                                    true, //IsRmsLoadZeroOrLessThanTenTimesRippleCurrentAssumedMaximumLoad
                                                    true, //IsRmsLoadEqualOrMoreThanTenTimesRippleCurrentAssumedMaximumLoad
                                                    true,  //IsDesignConserative
                                                    0.0028,
                                                    true,
                                                    25,
                                                    480000,
                                                    ControllerApplicationTypes.Simple, 0);
            DesignInputChannel channelSettings;

            // Channel defaults are positional, so their order must match the DesignInputChannel
            // constructor. They are stored at index 0, the only channel this design fills.
            channelSettings = new DesignInputChannel(3.35,
                                                    4.50,
                                                    14.5,
                                                    6.0,
                                                    .10,
                                                    4.0,
                                                    .067,
                                                    .19,
                                                    10, 4, 10, 60,0);
           
            _DesignSpecDefaults.SetChannel(0, channelSettings);

            #endregion Set Design Specification defaults
        }
        /// <summary>
        /// Looks up the schematic row by the base part reference string through a table adapter,
        /// which returns the ID in the ref parameter.
        /// </summary>
        protected void LoadSchematicFromDb()
        {
            DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter AdapterSch
            = new EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            // Starts the nullable at 0 so it has a value before the call. If the adapter leaves it
            // null, the .Value read below throws InvalidOperationException.
            int? fromDB = new int?(0);
            AdapterSch.GetDataByBasePartReference("TPS84620", ref fromDB);
            _SchematicID = fromDB.Value;
            // Loads the schematic file for the ID just stored, so the assignment above has to come
            // first.
            LoadSchematicXamlFile();
        }
        #region Implementation of abstract methods

        /// <summary>
        /// ChannelNum is not used, so every channel maps roles to the same positions. Roles without
        /// a socket here, such as ElementRoles.Inductor used in SelectInductor, fall to the default
        /// and return -1.
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            int ret = -1;
            switch (Role)
            {
                case ElementRoles.Controller:
                    ret = (int)ElementPositions.Controller;
                    break;
                case ElementRoles.CapacitorInBulk:
                    ret = (int)ElementPositions.CapacitorInBulk;
                    break;
                case ElementRoles.CapacitorInHighFreq:
                    ret = (int)ElementPositions.CapacitorInHighFreq;
                    break;
                case ElementRoles.CapacitorOutHighFreq:
                    ret = (int)ElementPositions.CapacitorOutHighFreq;
                    break;
                case ElementRoles.CapacitorOutBulk:
                    ret = (int)ElementPositions.CapacitorOutBulk;
                    break;
                case ElementRoles.ResistorTiming:
                    ret = (int)ElementPositions.ResistorTiming;
                    break;
                case ElementRoles.ResistorCompTopDivider:
                    ret = (int)ElementPositions.ResistorCompTopDivider;
                    break;
                case ElementRoles.CapacitorSlowStart:
                    ret = (int)ElementPositions.CapacitorSlowStart;
                    break;
                case ElementRoles.ResistorUVLOTopDivider:
                    ret = (int)ElementPositions.ResistorUVLOTopDivider;
                    break;
                case ElementRoles.ResistorUVLOBotDivider:
                    ret = (int)ElementPositions.ResistorUVLOBotDivider;
                    break;

                default:
                    ret = -1;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Inverse of GetPartPositionByRole. Negative positions return RoleNotDefined before the
        /// cast. A non-negative value outside the enum, such as 10, also reaches the default and
        /// gives RoleNotDefined.
        /// </summary>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            ElementRoles ret = ElementRoles.RoleNotDefined;
            if (Pos < 0)
            {
                return ret;
            }
            ElementPositions temp = (ElementPositions)Pos;
            switch (temp)
            {
                case ElementPositions.Controller:
                    ret = ElementRoles.Controller;
                    break;
                case ElementPositions.CapacitorInBulk:
                    ret = ElementRoles.CapacitorInBulk;
                    break;
                case ElementPositions.CapacitorInHighFreq:
                    ret = ElementRoles.CapacitorInHighFreq;
                    break;
                case ElementPositions.CapacitorOutHighFreq:
                    ret = ElementRoles.CapacitorOutHighFreq;
                    break;
                case ElementPositions.CapacitorOutBulk:
                    ret = ElementRoles.CapacitorOutBulk;
                    break;
                case ElementPositions.ResistorTiming:
                    ret = ElementRoles.ResistorTiming;
                    break;
                case ElementPositions.ResistorCompTopDivider:
                    ret = ElementRoles.ResistorCompTopDivider;
                    break;
                case ElementPositions.CapacitorSlowStart:
                    ret = ElementRoles.CapacitorSlowStart;
                    break;
                case ElementPositions.ResistorUVLOTopDivider:
                    ret = ElementRoles.ResistorUVLOTopDivider;
                    break;
                case ElementPositions.ResistorUVLOBotDivider:
                    ret = ElementRoles.ResistorUVLOBotDivider;
                    break;
              default:
                    ret = ElementRoles.RoleNotDefined;
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Enum.IsDefined checks the integer against DefaultRefDes, so out-of-range positions such
        /// as -1 or 10 return the NoRefDes marker instead of a bare number.
        /// </summary>
        public override string GetDefaultRefDesByPosition(int Position)
        {
            //check to see if the given value exists in the layout enumeration
            if (Enum.IsDefined(typeof(DefaultRefDes), Position))
            {
                return ((DefaultRefDes)Position).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                return "NoRefDes";
            }
        }
        /// <summary>
        /// Returns all ten ElementPositions values in declaration order, one per socket position,
        /// from Controller (0) to ResistorUVLOBotDivider (9).
        /// </summary>
        public override Array GetElementPositionsEnumerationArray()
        {
            return Enum.GetValues(typeof(ElementPositions));
        }
        /// <summary>
        /// Only the Controller position reports read-only. Every other position, including
        /// undefined or negative values, falls to the default and returns false.
        /// </summary>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool ret = false;
            ElementPositions temp = (ElementPositions)Pos;
            switch (temp)
            {
                case ElementPositions.Controller:
                    ret = true;
                    break;
               default:
                    ret = false;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// The timing, RSet, soft-start and both UVLO positions allow only label changes. The
        /// controller, the four capacitor positions and any undefined non-negative value are
        /// Normal, and negative positions return NotDefined.
        /// </summary>
        public override SocketTypes GetSocketTypeByPosition(int Position)
        {
            SocketTypes ret = SocketTypes.NotDefined;
            if (Position < 0)
            {
                return ret;
            }

            ElementPositions temp = (ElementPositions)Position;
            switch (temp)
            {
                case ElementPositions.ResistorTiming:
                case ElementPositions.ResistorCompTopDivider:
                case ElementPositions.CapacitorSlowStart:
                case ElementPositions.ResistorUVLOTopDivider:
                case ElementPositions.ResistorUVLOBotDivider:
                    ret = SocketTypes.OnlyLabelCanBeChanged;
                    break;

                default:
                    ret = SocketTypes.Normal;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Chooses how many of one fixed ceramic part to place, by output voltage band taken from
        /// _DesignSpecToUse. In the 1.8–2.5 V and 1.5–1.8 V bands, FrequencySwitching decides the
        /// count.
        /// </summary>
        protected override OperationResult SelectCapacitorOutputHighFreq(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
          
            // Starts at one, which also applies when Vout is below 1.2 and no branch matches.
            int NumbCaps = 1;
            double Vout = this._DesignSpecToUse.GetChannel(ChannelNum).Vout;
            if (Vout >= 5.0)
            {
                NumbCaps = 1;
            }
            else if (Vout >= 3.3 && Vout < 5.0)
            {
                NumbCaps = 2;
            }
            else if (Vout >= 2.5 && Vout < 3.3)
            {
                NumbCaps = 4;
            }
            else if (Vout >= 1.8 && Vout < 2.5)
            {
                // From 1.8 up to 2.5, FrequencySwitching of 580000 or more gives four caps and
                // anything lower gives one. For example, Vout 2.0 at 480000 places one cap.
                if (this._DesignSpecToUse.FrequencySwitching >= 580000)
                {
                    NumbCaps = 4;
                }
                else
                {
                    NumbCaps = 1;
                }
            }
            else if (Vout >= 1.5 && Vout < 1.8)
            {
                // This comparison is <= 480000, so exactly 480000 gives two caps and 500000 gives
                // one. For example, Vout 1.6 at 500000 places one cap.
                if (this._DesignSpecToUse.FrequencySwitching <= 480000)
                {
                    NumbCaps = 2;
                }
                else
                {
                    NumbCaps = 1;
                }
            }
            else if (Vout >= 1.2 && Vout < 1.5)
            {
                NumbCaps = 1;
            }

            // Passes the part number, channel, role and computed count to SetCapacitorSocket and
            // returns its result unchanged.
            return SetCapacitorSocket("GRM32ER60J476M", ChannelNum, ElementRoles.CapacitorOutHighFreq, NumbCaps);
        }

        /// <summary>
        /// Uses a fixed part and a count of two, whatever the input specification or calculations.
        /// </summary>
        protected override OperationResult SelectCapacitorInputHighFreq(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            return SetCapacitorSocket("GRM32ER61E226K", ChannelNum, ElementRoles.CapacitorInHighFreq, 2);
        }

        /// <summary>
        /// Has no channel parameter, so the input bulk socket is always set on channel 0 with a
        /// single fixed part.
        /// </summary>
        protected override OperationResult SelectCapacitorInputBulk(DesignInput theInputSpec, DesignCalculations CalculationsForSelection)
        {
            return SetCapacitorSocket("16TQC68M", 0, ElementRoles.CapacitorInBulk, 1);
        }

        /// <summary>
        /// Sizes the RSet resistor in the ResistorCompTopDivider socket from Vout. The exact points
        /// 5.0, 3.3, 2.5, 1.8, 1.5 and 1.2 map to table values, and values between two neighbouring
        /// points go through GetLinearInterpolation with those two points. The result is rounded to
        /// a standard value and selected as a virtual resistor.
        /// </summary>
        protected override OperationResult Decouple(int ChannelNum)
        {
            OperationResult theDecoupleOpResult = new OperationResult(true, "\nDecouple Routine Started.");

            Socket iSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider);
            // The 0.0625 wattage limit goes on the target before any value is chosen, and the same
            // figure is passed again at selection below.
            iSocket.Target.WattageMax = 0.0625;
            
            double multiplier = 330000;
            

            double tempVout = _DesignSpecToUse.GetChannel(ChannelNum).Vout;

            // Vout of 5.0 or more is clamped to 267, and 1.2 or less to 2870. The equality
            // branches return table points exactly, so interpolation runs only strictly between
            // two points, such as 4.0 between 5.0 and 3.3.
            if (tempVout >= 5.0)
            {
                multiplier = 267;
            }
            else if ((tempVout > 3.3) && (tempVout < 5.0))
            {
                multiplier = DesignCalculations.GetLinearInterpolation(5.0, 267, 3.3, 453, tempVout);
            }
            else if (tempVout == 3.3)
            {
                multiplier = 453;
            }
            else if ((tempVout > 2.5) && (tempVout < 3.3))
            {
                multiplier = DesignCalculations.GetLinearInterpolation(3.3, 453, 2.5, 665, tempVout);
            }
            else if (tempVout == 2.5)
            {
                multiplier = 665;
            }
            else if ((tempVout > 1.8) && (tempVout < 2.5))
            {
                multiplier = DesignCalculations.GetLinearInterpolation(2.5, 665, 1.8, 1130, tempVout);
            }
            else if (tempVout == 1.8)
            {
                multiplier = 1130;
            }
            else if ((tempVout > 1.5) && (tempVout < 1.8))
            {
                multiplier = DesignCalculations.GetLinearInterpolation(1.8, 1130, 1.5, 1620, tempVout);
            }
            else if (tempVout == 1.5)
            {
                multiplier = 1620;
            }
            else if ((tempVout > 1.2) && (tempVout < 1.5))
            {
                multiplier = DesignCalculations.GetLinearInterpolation(1.5, 1620, 1.2, 2870, tempVout);
            }
            else if (tempVout <= 1.2)
            {
                multiplier = 2870;
            }

            // Rounds the table or interpolated figure with the FindClosest option. It stores the
            // result as ValueMax, which is then used for the selection.
            iSocket.Target.ValueMax = DesignCalculations.FindStandardValueResistor(multiplier, StandardValueOptions.FindClosest);

            // Selects the virtual resistor with one-percent tolerance from the rounded ValueMax.
            // This result is the one the method returns, with a message appended.
            theDecoupleOpResult = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorCompTopDivider,
                        iSocket.Target.ValueMax, 0.0625, ToleranceSpecifications.OnePercent);
            theDecoupleOpResult.AddToUserMessage("RSet resistor selected");


            return theDecoupleOpResult;


        }

        /// <summary>
        /// Follows the same table-and-interpolate pattern as Decouple for the RT socket, with
        /// points at 5.0, 3.3 and 2.5. Below 2.5 the socket is set open and no value is chosen.
        /// </summary>
        protected override OperationResult CalculateResistorSpecForTimingResistor(int ChannelNum)
        {
            OperationResult theResult = new OperationResult(true, "\nCalculateResistorSpecForTimingResistor Routine Started.");

            Socket iSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorTiming);
            // Sets the wattage limit and IsNeeded on the target before the voltage check, so
            // low-Vout designs also get these settings before the socket is set open.
            iSocket.Target.WattageMax = 0.0625;
            iSocket.Target.IsNeeded = true;

            #region Timing resistor code
            double multiplier = 100000;

            double tempVout = this._DesignSpecToUse.GetChannel(ChannelNum).Vout;

            if (tempVout >= 5.0)
            {
                multiplier = 165000;
            }
            else if ((tempVout > 3.3) && (tempVout < 5.0))
            {
                multiplier = DesignCalculations.GetLinearInterpolation(5.0, 165000, 3.3, 332000, tempVout);
            }
            else if (tempVout == 3.3)
            {
                multiplier = 332000;
            }
            else if ((tempVout > 2.5) && (tempVout < 3.3))
            {
                multiplier = DesignCalculations.GetLinearInterpolation(3.3, 332000, 2.5, 1000000, tempVout);
            }
            else if (tempVout == 2.5)
            {
                multiplier = 1000000;
            }
            else if (tempVout < 2.5)
            {
                // Below 2.5 the socket gets an open resistor and the guard below skips value
                // selection. theResult then keeps its start message, and the RT message is added
                // to it.
                SelectOpenResitorForRole(ChannelNum, ElementRoles.ResistorTiming);
            }


            // For Vout of 2.5 or more, multiplier holds a table or interpolated value. For
            // example, exactly 3.3 gives 332000, which is rounded to the closest standard value
            // and selected at one-percent tolerance.
            if (tempVout >= 2.5)
            {
                iSocket.Target.ValueMax = DesignCalculations.FindStandardValueResistor(multiplier, StandardValueOptions.FindClosest);

                theResult = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorTiming,
                            iSocket.Target.ValueMax, .0625, ToleranceSpecifications.OnePercent);
            }
            #endregion
            theResult.AddToUserMessage("RT resistor selected");

            return theResult;
        }
        /// <summary>
        /// This method and the next two return fixed flags: loop calculations skipped, measured
        /// loop data displayed, efficiency not calculated.
        /// </summary>
        public override bool SkipLoopCalculations()
        {
            return true;
        }
        public override bool DisplayLoopMeasuredData()
        {
            return true;
        }
        public override bool IsEfficiencyCalculated()
        {
            return false;
        }
        /// <summary>
        /// Returns success without writing any inductor specification, because SelectInductor
        /// installs a fixed part instead.
        /// </summary>
        protected override OperationResult CalculateInductorSpecsForInductorSelection(DesignInput theInputSpec, int ChannelNumber, DesignPreference thePrefs)
        {
            //No need to calculate the values as the device has the inductor internal
            return new OperationResult(true, "This device has Internal inductor.");
        }

        protected override OperationResult SelectInductor(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            ////since this device has internal inductor
            Inductor customInductor = new Inductor();
            // Uses fixed figures: DCR 0.013, value 1125 × 10^-9 (1.125e-6), and 12 for both the
            // RMS and the saturation current ratings.
            customInductor.DCR = .013;
            customInductor.Value = 1125 * Math.Pow(10,-9);
            customInductor.RMSCurrentRating = 12;
            customInductor.SatCurrentRating = 12;
            // Places this object directly in the channel's Inductor socket. GetPartPositionByRole
            // gives that role no position, so it is not one of the ten schematic positions.
            Channels.setSocketComponent(ChannelNum, ElementRoles.Inductor, customInductor);

            return new OperationResult(true, "Fixed internal inductor for this device.");
        }

        /// <summary>
        /// Reports the inductor as internal, consistent with the fixed part set in SelectInductor.
        /// </summary>
        protected override bool HasInternalInductor
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Sizes no compensation parts and only returns success with a message.
        /// </summary>
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int ChannelNum, DesignPreference thePrefs)
        {
            return new OperationResult(true, "No divider.");
        }

        /// <summary>
        /// Picks a UVLO divider pair from the user's minimum input voltage in 0.5 V bands. The top
        /// resistor is 68.1 in every band, and the bottom one rises as VinMin falls, from 9.31 at
        /// 10 or more to 21.5 below 5.5.
        /// </summary>
        protected override OperationResult CalculateSpecForUVLOComponentSelection(int ChannelNum)
        {
            OperationResult theResult = new OperationResult(true, "\nCalculateSpecForUVLOComponentSelection routine started.");
            double resTop = 0;
            double resBot = 0;

            // Reads VinMin from _DesignSpecUserInput, while the Vout-based methods above read from
            // _DesignSpecToUse.
            double Vin = (double)(_DesignSpecUserInput.GetChannel(ChannelNum).VinMin);
            if ((Vin >= 10.0))
            {
                resTop = 68.1;
                resBot = 9.31;
            }
            else if ((Vin >= 9.5) && (Vin < 10.0))
            {
                resTop = 68.1;
                resBot = 9.76;
            }
            else if ((Vin >= 9.0) && (Vin < 9.5))
            {
                resTop = 68.1;
                resBot = 10.5;
            }
            else if ((Vin >= 8.5) && (Vin < 9.0))
            {
                resTop = 68.1;
                resBot = 11.3;
            }
            else if ((Vin >= 8.0) && (Vin < 8.5))
            {
                resTop = 68.1;
                resBot = 12.1;
            }
            else if ((Vin >= 7.5) && (Vin < 8.0))
            {
                resTop = 68.1;
                resBot = 13;
            }
            else if ((Vin >= 7.0) && (Vin < 7.5))
            {
                resTop = 68.1;
                resBot = 14;
            }
            else if ((Vin >= 6.5) && (Vin < 7.0))
            {
                resTop = 68.1;
                resBot = 15.4;
            }
            else if ((Vin >= 6.0) && (Vin < 6.5))
            {
                resTop = 68.1;
                resBot = 16.9;
            }
            else if ((Vin >= 5.5) && (Vin < 6.0))
            {
                resTop = 68.1;
                resBot = 18.7;
            }
            else if (Vin < 5.5)
            {
                resTop = 68.1;
                resBot = 21.5;
            }

            // The table values are in thousands. For example, VinMin 8.2 falls in the 8.0–8.5
            // band, giving 68100 and 12100 before rounding to standard values.
            resTop *= 1000;
            resBot *= 1000;

           // Each UVLO socket gets a rounded ValueMax and the 0.0625 wattage limit. Unlike the
           // RSet and RT paths, no virtual resistor is selected here; only the targets are set.
           Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOTopDivider).Target.ValueMax =
                (double)DesignCalculations.FindStandardValueResistor(resTop, StandardValueOptions.FindClosest);
            Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOTopDivider).Target.WattageMax = .0625;

            Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOBotDivider).Target.ValueMax =
                (double)DesignCalculations.FindStandardValueResistor(resBot, StandardValueOptions.FindClosest);
            Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOBotDivider).Target.WattageMax = .0625;
            theResult.AddToUserMessage("UVLO component values calculated.");

            return new OperationResult(true, "UVLO component values calculated.");
        }
        /// <summary>
        /// Starts from the default soft-start time. A positive user value takes precedence;
        /// otherwise a positive value from _DesignSpecToUse does. The resulting number is then
        /// banded into a capacitor value.
        /// </summary>
        protected override OperationResult CalculateSpecForSlowStartComponentSelection(int ChannelNum)
        {
            double capInput = this._DesignSpecDefaults.SoftStartTime * Math.Pow(10, 3);
            if (this._DesignSpecUserInput.SoftStartTime > 0)
            {
                capInput = (double)this._DesignSpecUserInput.SoftStartTime * Math.Pow(10, -3);
            }
            else if (_DesignSpecToUse.SoftStartTime > 0)
            {
                capInput = _DesignSpecToUse.SoftStartTime * Math.Pow(10, 3);
            }

            double cap = 0;

            // The bands run from 9.8 and above (25 × 10^-9) down to 1.9–2.8 (2.2 × 10^-9). For
            // example, capInput 5.0 falls in 4.6–6.4 and gives 10 × 10^-9 before rounding.
            if (capInput >= 9.8)
            {
                cap = 25 * Math.Pow(10, -9);
            }
            else if ((capInput >= 8.8) && (capInput < 9.8))
            {
                cap = 22 * Math.Pow(10, -9);
            }
            else if ((capInput >= 6.4) && (capInput < 8.8))
            {
                cap = 15 * Math.Pow(10, -9);
            }
            else if ((capInput >= 4.6) && (capInput < 6.4))
            {
                cap = 10 * Math.Pow(10, -9);
            }
            else if ((capInput >= 2.8) && (capInput < 4.6))
            {
                cap = 4.7 * Math.Pow(10, -9);
            }
            else if ((capInput >= 1.9) && (capInput < 2.8))
            {
                cap = 2.2 * Math.Pow(10, -9);
            }
            else if (capInput < 1.9)
            {
                cap = 100;
            }

            // Sets only ValueMax on the soft-start socket, rounded to the closest standard
            // capacitor value, and returns success without selecting a part.
            Socket theSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorSlowStart);
            theSocket.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(cap, StandardValueOptions.FindClosest);
            return new OperationResult(true, "Slow Start Component values Calculated.");
        }
        /// <summary>
        /// Reports this controller as not of the synchronous type.
        /// </summary>
        public override bool IsSynchronousControllerType { get { return false; } }

        #endregion
    }

}
