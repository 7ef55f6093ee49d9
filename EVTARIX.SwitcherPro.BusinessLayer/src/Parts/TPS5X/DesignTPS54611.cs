using System;
using System.Globalization;
using System.Linq;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using static EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles;
using static EVTARIX.SwitcherPro.BusinessLayer.Engine.DesignEngine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using static EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X.DesignTPS54611.DefaultRefDes;
using static EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X.DesignTPS54611.ElementPositions;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    public class DesignTPS54611 : EVTARIX.SwitcherPro.BusinessLayer.Parts.Base.DesignSWIFT
    {
        public enum ElementPositions
        {
            Controller,
            ResPowerGood,
            CapBoot,
            Inductor,
            CapOutputBulk,
            CapOutputHighFreq,
            ResTiming,
            CapSlowStart,
            CapInputHighFreq,
            CapVBias,
            CapInputBulk,
            OptionSyncPinToVin
        }
        public enum DefaultRefDes
        {
            U1,
            R1,
            C3,
            L1,
            C2,
            C10,
            R4,
            C5,
            C9,
            C6,
            C1,
            LineSyncToVin
        }

        public DesignTPS54611()
        {
            // 1. Set the elements used in the design
            GateVoltageBehaviorHighSide = new EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage.GateVoltageIsVin(0); // internal driver set to pre-bias conditions
            GateVoltageBehaviorLowSide = new EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage.GateVoltageIsVin(0); // internal driver set to pre-bias conditions

            // set the specific capacitor specification for the output
            PartSpecificationCapacitorOutputBulk = new EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec.PartSpecificationOutputCapacitorFixedCompTPS5431x();

            // 2. set the default specification for DEsignSpecDefaults
            //retrieve the schematic id from the database
            EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter schematicsTa = new EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            // The adapter fills the schematic id through the ref argument; the cast below throws
            // if no schematic row matches and the value comes back null.
            int? temp_schematicID = 0;
            schematicsTa.GetDataByBasePartReference("TPS54611", ref temp_schematicID);
            // The schematic id must be set before LoadSchematicXamlFile, which picks the schematic
            // to load.
            this._SchematicID = (int)temp_schematicID;

            // loadup the xaml file
            LoadSchematicXamlFile();
            this._DesignSpecDefaults = new DesignInput(
                    1, //Number of Channels
                    DesignPriorities.Efficiency, // Prioritization set to Efficiency
                    ElementTypes.CapPolymerAluminum, // type of capacitor used (does not support other cap types properly).
                    false, //DCR Mode
                    true, // Efficiency Mode
                    true, // Internal Compensation
                    true, // Output Tolerance Mode
                    0.003, // 0.3% Output Voltage Accuracy Target
                    true, // Synchronization Feature is active
                    25, // ambient temp
                    550000, // switching frequency
                    ControllerApplicationTypes.Simple, //Controller Application setting
                    0); // Synchronization target is 0 
            // initialize channel spec
            DesignInputChannel theInputChannel = new DesignInputChannel(
                    0.9, // Vout Min
                    3, // Vout Max
                    6, //Vin Max
                    6, // Vin Min
                    0.1, //Iout Min
                    6.5, // Iout Max
                    66E-3, // Pout Max
                    300E-3, // Ipripple Max
                    DesignSWIFT.TRANSIENT_SWIFT_CURRENT_STEP, //Transient Current Step
                    DesignSWIFT.TRANSIENT_SWIFT_VOLTAGE_STEP, // Transient Voltage Step
                    10, // Transient Recovery Time
                    60, // Efficiency Target
                    0 // Startup current
                    );
            // set the channel
            _DesignSpecDefaults.SetChannel(0, theInputChannel);

            // Kept consistent with the 550000 Hz default switching frequency above;
            // AnalysisCalculateFreqSwitchingSetting recomputes it from the spec in use.
            FreqSetting = SwitchingFreqSetting.internal550Khz; // based on Fsw setting = 550Khz set the result
        }

        /// <summary>
        /// Returns the part specific index in the collection of trees for a given ElementRole
        /// </summary>
        /// <param name="Role">The Element Role</param>
        /// <returns></returns>
        public override int GetPartPositionByRole(int ChannelNum, EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles Role)
        {
            // Returns -1 for any role this part has no socket for; callers must treat -1 as
            // absent.
            int position = -1;
            switch (Role)
            {
                // Fixed Socket Spaces
                case ElementRoles.Controller:
                    position = (int)ElementPositions.Controller;
                    break;
                case ElementRoles.CapacitorInBulk:
                    position = (int)ElementPositions.CapInputBulk;
                    break;
                case ElementRoles.CapacitorInHighFreq:
                    position = (int)ElementPositions.CapInputHighFreq;
                    break;
                case ElementRoles.Inductor:
                    position = (int)ElementPositions.Inductor;
                    break;
                case ElementRoles.CapacitorBoot:
                    position = (int)ElementPositions.CapBoot;
                    break;
                case ElementRoles.CapacitorOutHighFreq:
                    position = (int)ElementPositions.CapOutputHighFreq;
                    break;
                case ElementRoles.CapacitorOutBulk:
                    position = (int)ElementPositions.CapOutputBulk;
                    break;
                case ElementRoles.ResistorTiming:
                    position = (int)ElementPositions.ResTiming;
                    break;
                case ElementRoles.CapacitorSlowStart:
                    position = (int)ElementPositions.CapSlowStart;
                    break;
                case ElementRoles.CapacitorVBias:
                    position = (int)ElementPositions.CapVBias;
                    break;
                case ElementRoles.Option1:
                    position = (int)ElementPositions.OptionSyncPinToVin;
                    break;
                case ElementRoles.ResistorPowerGood:
                    position = (int)ElementPositions.ResPowerGood;
                    break;
                default:
                    position = -1; // There is no role other than what could be specified here
                    break;
            }
            return position;
        }

        /// <summary>
        /// Returns the Role for a given part specific tree position
        /// </summary>
        /// <param name="Pos"></param>
        /// <returns></returns>
        public override EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles GetRoleByPartPosition(int Pos)
        {
            // part specific positions
            ElementPositions re;

            try
            {
                // An enum cast from int never throws, so undefined values fall through to the
                // default branch instead of the catch.
                re = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return ElementRoles.RoleNotDefined; // no role found at this position
            }

            switch (re)
            {
                // Fixed Socket Spaces I -> XX
                case ElementPositions.Controller:
                    return ElementRoles.Controller;
                case ElementPositions.CapInputBulk:
                    return ElementRoles.CapacitorInBulk;
                case ElementPositions.CapInputHighFreq:
                    return ElementRoles.CapacitorInHighFreq;
                case ElementPositions.Inductor:
                    return ElementRoles.Inductor;
                case ElementPositions.CapBoot:
                    return ElementRoles.CapacitorBoot;
                case ElementPositions.CapOutputHighFreq:
                    return ElementRoles.CapacitorOutHighFreq;
                case ElementPositions.CapOutputBulk:
                    return ElementRoles.CapacitorOutBulk;
                case ElementPositions.ResTiming:
                    return ElementRoles.ResistorTiming;
                case ElementPositions.CapSlowStart:
                    return ElementRoles.CapacitorSlowStart;
                case ElementPositions.CapVBias:
                    return ElementRoles.CapacitorVBias;
                case ElementPositions.OptionSyncPinToVin:
                    return ElementRoles.Option1;
                case ElementPositions.ResPowerGood:
                    return ElementRoles.ResistorPowerGood;
                default:
                    return ElementRoles.RoleNotDefined; // no role found at this position
            }
        }

        /// <summary>
        /// Returns the default ref des for an integer position
        /// </summary>
        /// <param name="Position"></param>
        /// <returns></returns>
        public override string GetDefaultRefDesByPosition(int Position)
        {
            // Positions outside the enum yield "NoRefDes"; the DefaultRefDes order must stay
            // parallel to ElementPositions so each position maps to its label.
            if (Enum.IsDefined(typeof(DefaultRefDes), Position))
            {
                return ((DefaultRefDes)Position).ToString(CultureInfo.InvariantCulture);
            }
            return "NoRefDes";
        }

        /// <summary>
        ///  Retrieves the Elements Positions Enumeration as an array.
        /// </summary>
        /// <returns></returns>
        public override Array GetElementPositionsEnumerationArray()
        {
            return Enum.GetValues(typeof(ElementPositions));
        }

        /// <summary>
        /// Returns a bool representing if the Designer can or cannot alter the given socket.
        /// </summary>
        /// <param name="Pos"></param>
        /// <returns></returns>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool result = false;
            // Any undefined position falls to the default and is reported as editable.
            switch ((ElementPositions)Pos)
            {
                // The Controller's socket is always readonly
                case ElementPositions.Controller:
                // The sync-to-Vin option is fixed by the frequency choice, so the user cannot
                // change it directly.
                case ElementPositions.OptionSyncPinToVin:
                    result = true;
                    break;
                default:
                    result = false;
                    break;
            }
            return result;
        }

        /// <summary>
        /// What type of element should be supported in the socket at a given position.
        /// </summary>
        /// <param name="Pos"></param>
        /// <returns></returns>
        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            //initialize variable
            SocketTypes result = SocketTypes.NotDefined;

            // part specific positions
            ElementPositions re;

            try
            {
                re = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return SocketTypes.NotDefined; // no role found at this position
            }


            // typical case
            result = SocketTypes.NotDefined;
            switch (re)
            {
                // Fixed Socket Spaces I -> XX
                case ElementPositions.CapBoot:
                    result = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.ResTiming:
                    result = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.CapSlowStart:
                    result = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.CapVBias:
                    result = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.ResPowerGood:
                    result = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                default:
                    result = SocketTypes.Normal;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Calculates Values and Ranges for Compensation Components
        /// </summary>
        /// <param name="theInputsSpec"></param>
        /// <param name="ChannelNum"></param>
        /// <param name="thePrefs"></param>
        /// <returns></returns>
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int ChannelNum, DesignPreference thePrefs)
        {
            // Compensation is internal to the chip, so all compensation steps report success
            // without changing anything.
            return new OperationResult(true, "Internally Compensated Part.");
        }

        /// <summary>
        /// Selects Row based off Spec 
        /// </summary>
        /// <param name="theInputSpec"></param>
        /// <param name="ChannelNum"></param>
        /// <param name="CalculationsForSelection"></param>
        /// <returns></returns>
        protected override OperationResult SelectCompensationComponents(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            return new OperationResult(true, "not needed for internally compensated parts.");
        }

        /// <summary>
        /// Using a component Table as input, compensation is calculated.
        /// </summary>
        /// <param name="ChannelNum"></param>
        /// <param name="CompTable"></param>
        /// <returns></returns>
        public override OperationResult SetDesignCompensationComponentsFromComponentTable(int ChannelNum, ComponentTable CompTable)
        {
            return new OperationResult(true, "not needed for internally compensated parts.");
        }

        /// <summary>
        /// Given a realized design, the compensation frequencies are determined
        /// </summary>
        /// <param name="ChannelNum"></param>
        /// <param name="FreqTable"></param>
        /// <returns></returns>
        public override OperationResult SetDesignCompensationComponentsFromFrequenciesTable(int ChannelNum, FrequencyTable FreqTable)
        {
            return new OperationResult(true, "not needed for internally compensated parts.");
        }

        /// <summary>
        /// Fills in a frequency table with the crossover frequencies for the selected parts.
        /// Frequency Table is initialized from consutrctor with the FreqTableDefinition class.
        /// </summary>
        /// <param name="ChannelNum"></param>
        /// <param name="FreqTable"></param>
        /// <returns></returns>
        public override OperationResult RetrieveDesignCompensationFrequenciesTable(int ChannelNum, ref FrequencyTable FreqTable)
        {
            return new OperationResult(true, "not needed for internally compensated parts.");
        }

        /// <summary>
        /// Calculate the System Gain of the Power Stage.
        /// </summary>
        /// <param name="VinMax"></param>
        /// <param name="VinMin"></param>
        /// <returns></returns>
        protected override double CalculateGainOfPWM(double VinMax, double VinMin)
        {
            // The PWM gain is taken as VinMax alone; VinMin is not used.
            return VinMax;
        }

        /// <summary>
        /// Add decoupling scheme to output if needed such as bootstrap cap or rc filters
        /// </summary>
        /// <param name="ChannelNum"></param>
        protected override OperationResult Decouple(int ChannelNum)
        {
            OperationResult theResult = null;

            theResult = new OperationResult(true, "\nDecouple Routine Started.");

            // Boot Strap Cap 47nF
            SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorBoot, 4.7 * Math.Pow(10, -8), 16, ToleranceSpecifications.TenPercent);

            // Vbias Cap 10nF
            SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorVBias, Math.Pow(10, -8), 16, ToleranceSpecifications.TenPercent);

            //Power Good Resistor
            SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorPowerGood, 10000, 0.001, ToleranceSpecifications.OnePercent);

            theResult.AddToUserMessage("Standard Parts Selection Complete.");
            return theResult;
        }

        /// <summary>
        /// Returns the total input current consumed in analysing the controller's IC
        /// </summary>
        /// <param name="Vin"></param>
        /// <returns></returns>
        protected override double AnalysisCalculateControllerLoss(double Vin)
        {
            // Controller loss is bias current times input voltage; with no external drivers there
            // is no gate-drive term.
            return _Controller.BiasCurrent * Vin; // simple controller, no external drivers, just the bias current
        }

        /// <summary>
        /// Calculates the Specification for the Soft Start Capacitor
        /// </summary>
        /// <param name="ChannelNum"></param>
        /// <returns></returns>
        protected override OperationResult CalculateSpecForSlowStartComponentSelection(int ChannelNum)
        {
            // determine the slow start cap 
            Socket theSoftStartSocket = this.Channels.getSocket(ChannelNum, ElementRoles.CapacitorSlowStart);
            // A missing socket is a failure, whereas an unneeded capacitor returns success with
            // IsNeeded false.
            if (theSoftStartSocket == null)
            {
                return new OperationResult(false, "no Slow Start Cap Socket found in the design.");
            }

            // determined by OPTIONS setting.
            if (_DesignSpecToUse.InternalSoftStart)
            {
                theSoftStartSocket.Target.IsNeeded = false;
                return new OperationResult(true, "No Slow Start Cap Needed.");
            }
            // At or below 3.35 ms the chip's own minimum soft-start time applies, so no capacitor
            // is placed; an internal soft-start setting above also skips the part regardless of
            // the time asked for.
            if (_DesignSpecToUse.SoftStartTime <= 3.35e-3) // the datasheet states that a minimum of 3.35ms will be enforced.
            {
                theSoftStartSocket.Target.IsNeeded = false;
                return new OperationResult(true, "No Slow Start Cap Needed.");
            }
            theSoftStartSocket.Target.IsNeeded = true;

            // Css = Tss * Iss / Vref with Iss = 5uA and Vref = 1.2V, where Tss is in seconds; Iss
            // may vary for this part since it is a function of temperature
            theSoftStartSocket.Target.ValueMin = _DesignSpecToUse.SoftStartTime * 5e-6 / 1.2;
            theSoftStartSocket.Target.ValueMin = DesignCalculations.FindStandardValueCapacitor(theSoftStartSocket.Target.ValueMin, StandardValueOptions.FindClosest);
            // Min and max are pinned to the same standard value so the selector looks for exactly
            // this capacitance.
            theSoftStartSocket.Target.ValueMax = theSoftStartSocket.Target.ValueMin;
            theSoftStartSocket.Target.VoltageMax = 1.2;
            // The capacitor only sees the 1.2 V reference, so the rating is chosen from that
            // voltage.
            theSoftStartSocket.Target.VoltageRatingTarget = Capacitor.FindReasonableVoltageRatingForVoltage(theSoftStartSocket.Target.VoltageMax);

            return new OperationResult(true, "Slow Start Cap Value Calculated.");
        }

        /// <summary>
        /// Calculate Frequency Switching Setting
        /// </summary>
        /// <param name="ChannelNum"></param>
        /// <returns></returns>
        protected override OperationResult CalculateResistorSpecForTimingResistor(int ChannelNum)
        {
            // determine the timing resistor
            Socket theResistorSocket = this.Channels.getSocket(ChannelNum, ElementRoles.ResistorTiming);
            if (theResistorSocket == null)
            {
                return new OperationResult(false, "no Timing Resistor Socket found in the design.");
            }

            // The sync pin is tied to Vin only for the 550 kHz internal setting; 350 kHz and
            // programmed frequencies leave it off, and the Option1 socket's visibility later
            // follows this flag.
            if(_DesignSpecToUse.FrequencySwitching == 550000)
            {
                isSyncPinConnectedToVin = true;
            }
            else
            {
                isSyncPinConnectedToVin = false;
            }

            // is a timing resistor needed?
            if ((_DesignSpecToUse.FrequencySwitching == 550000) || (_DesignSpecToUse.FrequencySwitching == 350000))
            {
                theResistorSocket.Target.IsNeeded = false;
                return new OperationResult(true, "No Timing Resistor Needed.");
            }
            else
            {
                theResistorSocket.Target.IsNeeded = true;
            }

            // calculate the Rt resistor value
            theResistorSocket.Target.ValueMin = Math.Pow(10, 5) * 5 * Math.Pow(10,5) / _DesignSpecToUse.FrequencySwitching;
            theResistorSocket.Target.ValueMin = DesignCalculations.FindStandardValueResistor(theResistorSocket.Target.ValueMin, StandardValueOptions.FindClosest);
            // The clamp to 68k..180k ohm applies after rounding, so a frequency outside roughly
            // 278 kHz to 735 kHz is silently held at a limit rather than reported.
            if (theResistorSocket.Target.ValueMin > 180000)
            {
                theResistorSocket.Target.ValueMin = 180000;
            }
            if (theResistorSocket.Target.ValueMin < 68000)
            {
                theResistorSocket.Target.ValueMin = 68000;
            }
            // Wattage is sized as BiasVoltage squared over Rt, computed after the clamp so it
            // matches the resistor actually chosen.
            theResistorSocket.Target.WattageMax = Math.Pow(this._Controller.BiasVoltage,2) / theResistorSocket.Target.ValueMin;

            return new OperationResult(true, "Timing Resistor Spec Calculated.");
        }

        /// <summary>
        /// Inserts Timing Resistor into design engine when calculated.
        /// </summary>
        /// <param name="ChannelNum"></param>
        /// <returns></returns>
        protected override OperationResult SelectResistorForTimingResistor(int ChannelNum)
        {
            // Resistor Focused Integration
            OperationResult theResult = base.SelectResistorForTimingResistor(0);
            if (!theResult.Success)
            {
                return new OperationResult(false, "Timing Res Could not be selected.");
            }

            OperationResult tempResult;
            Element temp;
            EVTARIX.SwitcherPro.DataSets.Core.ElementDataSet.ElementsDataTable table = new EVTARIX.SwitcherPro.DataSets.Core.ElementDataSet.ElementsDataTable();
            EVTARIX.SwitcherPro.DataSets.ElementDataSetTableAdapters.ElementsTableAdapter localAdapter = new EVTARIX.SwitcherPro.DataSets.ElementDataSetTableAdapters.ElementsTableAdapter();
            // The optional-line element supplies the sync-to-Vin trace; without that row the
            // timing resistor result is returned with a failure added.
            table = localAdapter.GetData(EmptyElementGUIDs.OptionalLine);
            if (table.Rows.Count < 1)
            {
                tempResult = new OperationResult(false, "Couldn't Connect FSEL Pin to Vin");
                theResult += tempResult;
                return theResult;
            }

            temp = new Element();
            temp.GUID = table[0].GUID;
            // isSyncPinConnectedToVin is set only in CalculateResistorSpecForTimingResistor, so
            // that step must run before this one or the flag keeps its earlier value.
            if (isSyncPinConnectedToVin)
            {
                temp.isVisible = true;
            }
            else
            {
                temp.isVisible = false;
            }
            Channels.setSocketComponent(
                 0,
                 ElementRoles.Option1,
                 temp);

            return theResult;
        }

        /// <summary>
        /// Returns a calculated crossover frequency based on the given switching frequency
        /// on the internal settings for this part.
        /// </summary>
        /// <param name="SwitchingFreq"></param>
        /// <returns></returns>
        protected override double CalculateFrequencyCrossOverTarget(double SwitchingFreq)
        {
            // The crossover target is KagrSpec times Fsw, capped at 70 kHz for the internal
            // compensation; at 550 kHz a ratio of 0.2 would give 110 kHz, cut to 70 kHz.
            double fc = SwitchingFreq * this.KagrSpec;


            // for internal comp, you should check the max allowable on the data sheet
            if(fc > 70E3)
            {
                fc = 70E3;
            }

            // KagrSpec is rewritten to the ratio actually used, so after a cap at 550 kHz it
            // becomes about 0.127 and later reads see the capped value.
            this._KagrSpec = fc / SwitchingFreq; // set KaGr to be the same value.
            return fc;
        }
        
        public enum SwitchingFreqSetting
        {
            internal550Khz,
            internal350Khz,
            externallyProgrammed
        }
        public SwitchingFreqSetting FreqSetting;
        protected bool isSyncPinConnectedToVin;
        /// <summary>
        /// 350 kHz and 550 kHz map to internal settings; every other frequency is treated as
        /// externally programmed by Rt.
        /// </summary>
        protected void AnalysisCalculateFreqSwitchingSetting()
        {
            if (_DesignSpecToUse.FrequencySwitching == 350000)
            {
                FreqSetting = SwitchingFreqSetting.internal350Khz;
            }
            else if (_DesignSpecToUse.FrequencySwitching == 550000)
            {
                FreqSetting = SwitchingFreqSetting.internal550Khz;
            }
            else
            {
                FreqSetting = SwitchingFreqSetting.externallyProgrammed;
            }
        }

        /// <summary>
        /// Removes and Adds Picture Elements based on the design decisions
        /// </summary>
        protected override void SchematicAddRemoveSpecialPicturesAndNameValueLabels()
        {
            Socket tempSock;

            tempSock = this.Channels.getSocket(0, ElementRoles.Option1);
            // The FSEL trace picture is added only when the Option1 element was made visible by
            // the 550 kHz choice.
            if(tempSock!= null && tempSock.Component != null && tempSock.Component.isVisible)
                this.SchematicElementsAddNewPicture("FSELTrace");

            tempSock  = this.Channels.getSocket(0, ElementRoles.CapacitorSlowStart);
            if (tempSock != null && tempSock.Component != null)
            {
                // An empty soft-start socket loses both its label and picture; otherwise the SS
                // trace picture is added.
                if (tempSock.Component.isEmpty())
                {
                    this.SchematicNameValueLabelRemove(0, ElementRoles.CapacitorSlowStart);
                    this.SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.CapacitorSlowStart);
                }

                else
                    this.SchematicElementsAddNewPicture("SSTrace");
            }


            tempSock = this.Channels.getSocket(0, ElementRoles.ResistorTiming);
            if (tempSock != null && tempSock.Component != null)
            {
                // An empty timing socket loses only its label, with no picture removed; a placed
                // resistor adds the Rt picture.
                if (tempSock.Component.isEmpty())
                {
                    this.SchematicNameValueLabelRemove(0, ElementRoles.ResistorTiming);
                }

                else
                    this.SchematicElementsAddNewPicture("RTResistorOn");
            }
        }
    }
}
