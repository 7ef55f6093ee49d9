/*
 * Sets up and sizes a TPS54350 switching-regulator design on top of DesignSWIFT. The constructor
 * looks up the schematic ID, loads the schematic and fills default specs. Two enumerations and
 * paired switch methods translate between component roles, 25 slot positions, default reference
 * designators and socket edit types. Analysis overrides report a fixed PWM gain, the controller's
 * internal soft-start times, UVLO start and stop voltages and bias-current loss, while synthesis
 * overrides write socket Target values for slow-start, UVLO, timing and sync parts and pick the
 * boot and VBias parts. Order matters for the RT pin: the timing spec sets isRTpinShortedToGround,
 * the timing selection turns it into a shown or hidden trace in the Option1 socket, and the
 * schematic methods later read that socket with the other channel-0 components to drop or add
 * labels, pictures and handles.
 */
using System;
using System.Data;
using System.Data .SqlClient ;
using System.Linq;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.BusinessLayer;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using MelviDor.ModelLibrary;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    /// <summary>
    /// Design class for the TPS54350 part.
    /// </summary>
    /// <remarks>Contains constructors to create instances of the TPS54350 Design</remarks>
    public class DesignTPS54350 : Base.DesignSWIFT
    {
        /// <summary>
        /// Set by CalculateResistorSpecForSyncResistor: true for every spec switching frequency
        /// except exactly 500000 and 250000, where the sync resistor target is marked not needed.
        /// </summary>
        protected bool isSyncPinGrounded;
        /// <summary>
        /// Set by CalculateResistorSpecForTimingResistor (true only at exactly 250000) and read
        /// later by SelectResistorForTimingResistor to choose the shorted-RT trace's visibility.
        /// The spec step therefore has to run first; until it does, the flag keeps the default
        /// false.
        /// </summary>
        protected bool isRTpinShortedToGround;

        #region Constructors
        /// <summary>
        /// Default Constructor sets up all properties to default values
        /// </summary>
        public DesignTPS54350 ()
            : base ()
        {

          // Set the Default behavior for HighSide and LowSide Gate Voltage Behavior
            this.GateVoltageBehaviorHighSide = new GateVoltageClamped(0, 8.0, 0, 1);
            // Both gate-drive behaviours get the same clamped settings, but each side receives its
            // own instance, so changing one does not change the other.
            this.GateVoltageBehaviorLowSide = new GateVoltageClamped(0, 8.0, 0, 1);


            // Determine SchematicID
            EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter da = new EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            // Starts at 0 because it is passed by ref; GetDataByBasePartReference writes the
            // schematic ID found for the "TPS54350" base part reference back into it.
            int? LocalSchematicID = 0;
            da.GetDataByBasePartReference("TPS54350", ref LocalSchematicID);
            // The cast from int? to int throws InvalidOperationException if the lookup leaves the
            // nullable without a value, so construction fails in that case.
            _SchematicID = (int)LocalSchematicID;

            // Runs only after _SchematicID has been assigned from the lookup above.
            LoadSchematicXamlFile();

            // Setup the Design Specification Defaults
            _DesignSpecDefaults = new DesignInput(1,
            DesignPriorities.Efficiency, // This can be Efficiency, Size, Performance
            ElementTypes.CapPolymerAluminum,
            false,
            false,
            false,
            true,
            0.004,
            true,
            25,
            500000,
            ControllerApplicationTypes.Simple,
            0); // This is the TPS54350 Specific property for Voltage Compensation

            // Channel defaults are built separately and installed as channel 0 with SetChannel.
            // The transient current and voltage steps come from the shared DesignSWIFT constants
            // rather than from literals.
            DesignInputChannel ChannelUpperDefaults = new DesignInputChannel(3.3, 6.0, 18, 3.0, .10, 4.5, .066, 0.3, Base.DesignSWIFT.TRANSIENT_SWIFT_CURRENT_STEP, EVTARIX.SwitcherPro.BusinessLayer.Parts.Base.DesignSWIFT.TRANSIENT_SWIFT_VOLTAGE_STEP, 10, 60, 0.0);
            _DesignSpecDefaults.SetChannel(0, ChannelUpperDefaults);


            // This is not supported
            this._NetListSupported = false;

            // _KagrSpec is set to 0.1.
            _KagrSpec = .1;
            // Both gate-charge specs are 15 × 10^-9, i.e. 15 nC for each FET.
            _GateChargeLowerFETSpec = 15.0 * System.Math.Pow(10, -9.0);
            _GateChargeUpperFETSpec = 15.0 * System.Math.Pow(10, -9.0);
        }
        /// <summary>
        /// These four field initialisers sit after the constructor in the source, but C# runs field
        /// initialisers before any constructor body, so they are set before anything below uses
        /// them. RUvloTop and RUvloBot are the fixed divider used whenever the internal UVLO option
        /// is selected.
        /// </summary>
        double RUvloTop = 320000;
        double RUvloBot = 125000;
        /// <summary>
        /// Worked example for the internal path: (320000 + 125000) / 125000 = 3.56, so the nominal
        /// start is 1.20 × 3.56 = 4.272 V and the nominal stop is 1.10 × 3.56 = 3.916 V.
        /// </summary>
        double UVLOStartThresholdNom = 1.20;
        double UVLOStopThresholdNom = 1.10;


        #endregion

        /// <summary>
        /// enhanced enumeration of the default designators for this part
        /// </summary>
        public enum DefaultRefDes
        {
            /// <summary>
            /// Each designator takes its integer value from ElementPositions, so casting a position
            /// number to DefaultRefDes yields the designator name. GetDefaultRefDesByPosition
            /// relies on this; for example position 12 (ResTiming) prints as R4.
            /// </summary>
            U1 = (int)ElementPositions.Controller,
            C1 = (int)ElementPositions.CapInputBulk,
            C9 = (int)ElementPositions.CapInputHighFreq,
            C3 = (int)ElementPositions.CapBoot,
            D1 = (int)ElementPositions.DiodeRectifier,
            L1 = (int)ElementPositions.Inductor,
            C10 = (int)ElementPositions.CapOutBulkExtra,
            C2 = (int)ElementPositions.CapOutputBulk,
            R2 = (int)ElementPositions.ResDividerOutputBottom,
            R1 = (int)ElementPositions.ResDividerOutputTop,
            R6 = (int)ElementPositions.ResUVLOTop,
            R7 = (int)ElementPositions.ResUVLOBottom,
            R4 = (int)ElementPositions.ResTiming,
            C6 = (int)ElementPositions.CapCompC6,
            R3 = (int)ElementPositions.ResCompR3,
            C7 = (int)ElementPositions.CapCompC7,
            R5 = (int)ElementPositions.ResCompR5,
            C5 = (int)ElementPositions.CapSlowStart,
            R15 = (int)ElementPositions.ResSlowStart,
            R18 = (int)ElementPositions.ResSYNC,
            C8 = (int)ElementPositions.CapCompC8,
            Q1 = (int)ElementPositions.MosFETLowSide,
            C4 = (int)ElementPositions.CapVBias,
            /// <summary>
            /// ShortedRTTrace is not a real designator; it names the slot that holds the optional
            /// RT-to-ground trace element.
            /// </summary>
            ShortedRTTrace = (int)ElementPositions.ShortedRTTrace,
            R10 = (int)ElementPositions.ResBoot,
        }


        /// <summary>
        /// Enhanced Enumeration of the Element Positions for a TPS54350 design
        /// </summary>
        public enum ElementPositions
        {
            /// <summary>
            /// Positions run 0 to 24 with no gaps, 25 in all, and DefaultRefDes plus both
            /// role-mapping switches below cover every one of them.
            /// </summary>
            Controller = 0,
            CapInputBulk = 1,
            CapInputHighFreq = 2,
            CapBoot = 3,
            DiodeRectifier = 4,
            Inductor = 5,
            CapOutBulkExtra = 6,
            CapOutputBulk = 7,
            ResDividerOutputBottom = 8,
            ResDividerOutputTop = 9,
            ResUVLOTop = 10,
            ResUVLOBottom = 11,
            ResTiming = 12,
            CapCompC6 = 13,
            ResCompR3 = 14,
            CapCompC7 = 15,
            ResCompR5 = 16,
            CapSlowStart = 17,
            ResSlowStart = 18,
            ResSYNC = 19,
            CapCompC8 = 20,
            MosFETLowSide = 21,
            CapVBias = 22,
            ShortedRTTrace = 23,
            ResBoot = 24,
        }

        #region Design Methods

        /// <summary>
        /// see <see cref="Design.GetPartPositionByRole"/>
        /// </summary>
        /// <param name="Role"></param>
        /// <returns></returns>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            // Maps a component role to its slot number. ChannelNum is not consulted, so every
            // channel gets the same layout. Roles this part does not use fall to the default and
            // return -1.
            int Position = -1;
            switch (Role)
            {
                case ElementRoles.Controller:
                    Position = (int)ElementPositions.Controller;
                    break;
                case ElementRoles.CapacitorInBulk:
                    Position = (int)ElementPositions.CapInputBulk;
                    break;
                case ElementRoles.CapacitorInHighFreq:
                    Position = (int)ElementPositions.CapInputHighFreq;
                    break;
                case ElementRoles.CapacitorBoot:
                    Position = (int)ElementPositions.CapBoot;
                    break;
                case ElementRoles.DiodeRectifier:
                    Position = (int)ElementPositions.DiodeRectifier;
                    break;
                case ElementRoles.Inductor:
                    Position = (int)ElementPositions.Inductor;
                    break;
                case ElementRoles.CapacitorOutBulkExtra:
                    Position = (int)ElementPositions.CapOutBulkExtra;
                    break;
                case ElementRoles.CapacitorOutBulk:
                    Position = (int)ElementPositions.CapOutputBulk;
                    break;
                case ElementRoles.ResistorCompTopDivider:
                    Position = (int)ElementPositions.ResDividerOutputTop;
                    break;
                case ElementRoles.ResistorCompBotDivider:
                    Position = (int)ElementPositions.ResDividerOutputBottom;
                    break;
                case ElementRoles.ResistorUVLOTopDivider:
                    Position = (int)ElementPositions.ResUVLOTop;
                    break;
                case ElementRoles.ResistorUVLOBotDivider:
                    Position = (int)ElementPositions.ResUVLOBottom;
                    break;
                case ElementRoles.ResistorTiming:
                    Position = (int)ElementPositions.ResTiming;
                    break;
                case ElementRoles.CapacitorCompC6:
                    Position = (int)ElementPositions.CapCompC6;
                    break;
                case ElementRoles.ResistorCompR3:
                    Position = (int)ElementPositions.ResCompR3;
                    break;
                case ElementRoles.CapacitorCompC7:
                    Position = (int)ElementPositions.CapCompC7;
                    break;
                case ElementRoles.ResistorCompR5:
                    Position = (int)ElementPositions.ResCompR5;
                    break;
                case ElementRoles.CapacitorSlowStart:
                    Position = (int)ElementPositions.CapSlowStart;
                    break;
                case ElementRoles.ResistorSlowStart:
                    Position = (int)ElementPositions.ResSlowStart;
                    break;
                case ElementRoles.ResistorSYNC:
                    Position = (int)ElementPositions.ResSYNC;
                    break;
                case ElementRoles.CapacitorCompC8:
                    Position = (int)ElementPositions.CapCompC8;
                    break;
                case ElementRoles.MosFETLowSide:
                    Position = (int)ElementPositions.MosFETLowSide;
                    break;
                case ElementRoles.CapacitorVBias:
                    Position = (int)ElementPositions.CapVBias;
                    break;            
                // Option1 is the generic role this design uses for the shorted RT trace;
                // GetRoleByPartPosition maps ShortedRTTrace back to Option1.
                case ElementRoles.Option1:
                    Position = (int)ElementPositions.ShortedRTTrace;
                    break;
                case ElementRoles.ResistorBoost: //Boost Res for TPS54550
                    Position = (int)ElementPositions.ResBoot;
                    break;
                default:
                    Position = -1;
                    break;
            }
            return Position;
        }
        /// <summary>
        /// see <see cref="Design.GetRoleByPartPosition"/>
        /// </summary>
        /// <param name="Pos"></param>
        /// <returns></returns>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            ElementPositions Position;
            try
            {
                Position = (ElementPositions)Pos;
            }
            catch (Exception ex)
            {
                return ElementRoles.RoleNotDefined;
            }
            // Set default Return value
            ElementRoles ElementRole = ElementRoles.RoleNotDefined;
            // This switch is the exact inverse of GetPartPositionByRole for all 25 positions, so a
            // role to position to role round trip gives back the starting role. Numbers outside 0
            // to 24 reach the default and give RoleNotDefined.
            switch (Position)
            {
                case ElementPositions.CapBoot:
                    ElementRole = ElementRoles.CapacitorBoot;
                    break;
                case ElementPositions.CapCompC6:
                    ElementRole = ElementRoles.CapacitorCompC6;
                    break;
                case ElementPositions.CapCompC7:
                    ElementRole = ElementRoles.CapacitorCompC7;
                    break;
                case ElementPositions.CapCompC8:
                    ElementRole = ElementRoles.CapacitorCompC8;
                    break;
                case ElementPositions.CapInputBulk:
                    ElementRole = ElementRoles.CapacitorInBulk;
                    break;
                case ElementPositions.CapInputHighFreq:
                    ElementRole = ElementRoles.CapacitorInHighFreq;
                    break;
                case ElementPositions.CapOutBulkExtra:
                    ElementRole = ElementRoles.CapacitorOutBulkExtra;
                    break;
                case ElementPositions.CapOutputBulk:
                    ElementRole = ElementRoles.CapacitorOutBulk;
                    break;
                case ElementPositions.CapSlowStart:
                    ElementRole = ElementRoles.CapacitorSlowStart;
                    break;
                case ElementPositions.CapVBias:
                    ElementRole = ElementRoles.CapacitorVBias;
                    break;
                case ElementPositions.Controller:
                    ElementRole = ElementRoles.Controller;
                    break;
                case ElementPositions.DiodeRectifier:
                    ElementRole = ElementRoles.DiodeRectifier;
                    break;
                case ElementPositions.Inductor:
                    ElementRole = ElementRoles.Inductor;
                    break;
                case ElementPositions.MosFETLowSide:
                    ElementRole = ElementRoles.MosFETLowSide;
                    break;
                case ElementPositions.ResCompR3:
                    ElementRole = ElementRoles.ResistorCompR3;
                    break;
                case ElementPositions.ResCompR5:
                    ElementRole = ElementRoles.ResistorCompR5;
                    break;
                case ElementPositions.ResDividerOutputBottom:
                    ElementRole = ElementRoles.ResistorCompBotDivider;
                    break;
                case ElementPositions.ResDividerOutputTop:
                    ElementRole = ElementRoles.ResistorCompTopDivider;
                    break;
                case ElementPositions.ResSlowStart:
                    ElementRole = ElementRoles.ResistorSlowStart;
                    break;
                case ElementPositions.ResSYNC:
                    ElementRole = ElementRoles.ResistorSYNC;
                    break;
                case ElementPositions.ResTiming:
                    ElementRole = ElementRoles.ResistorTiming;
                    break;
                case ElementPositions.ResUVLOBottom:
                    ElementRole = ElementRoles.ResistorUVLOBotDivider;
                    break;
                case ElementPositions.ResUVLOTop:
                    ElementRole = ElementRoles.ResistorUVLOTopDivider;
                    break;
                case ElementPositions.ShortedRTTrace:
                    ElementRole = ElementRoles.Option1;
                    break;
                case ElementPositions.ResBoot: //Boost Res on TPS54550 only
                    ElementRole = ElementRoles.ResistorBoost;
                    break;
                default:
                    ElementRole = ElementRoles.RoleNotDefined;
                    break;
            }
            return ElementRole;

        }

        public override string GetDefaultRefDesByPosition(int Position)
        {
            // Enum.IsDefined guards the cast, so an unknown position gives the literal "NoRefDes"
            // instead of a bare number string. Examples: 23 gives "ShortedRTTrace", 99 gives
            // "NoRefDes".
            if (Enum.IsDefined(typeof(DefaultRefDes), Position)) return ((DefaultRefDes)Position).ToString(System.Globalization.CultureInfo.InvariantCulture);
            return "NoRefDes";
        }

        public override Array GetElementPositionsEnumerationArray()
        {
            // Returns all 25 ElementPositions values in ascending numeric order.
            return System.Enum.GetValues(typeof(ElementPositions));
        }
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool IsReadOnly = false;
            // A plain cast from int to an enum does not validate the value. Only the controller
            // slot is read-only; every other number, including ones outside ElementPositions,
            // returns false.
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

        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {

            ElementPositions Position;
            try
            {
                Position = (ElementPositions)Pos;
            }
            catch (Exception ex)
            {
                return SocketTypes.NotDefined;
            }

            // Initialize
            SocketTypes SocketType = SocketTypes.NotDefined;

            // Sockets fall into three groups. The top output divider plus C6, C7, C8, R3 and R5
            // are Compensation. The bottom divider is OuputVoltageDivider. The fixed support parts
            // (boot cap and resistor, UVLO pair, timing, sync, slow-start pair, VBias) are
            // OnlyLabelCanBeChanged.
            switch (Position)
            {
                case ElementPositions.CapBoot:
                    SocketType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.ResDividerOutputBottom:
                    SocketType = SocketTypes.OuputVoltageDivider;
                    break;
                case ElementPositions.ResDividerOutputTop:
                    SocketType = SocketTypes.Compensation;
                    break;
                case ElementPositions.ResUVLOBottom:
                    SocketType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.ResUVLOTop:
                    SocketType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.ResTiming:
                    SocketType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.ResSYNC:
                    SocketType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.ResSlowStart:
                    SocketType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.CapSlowStart:
                    SocketType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.CapVBias:
                    SocketType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.CapCompC6:
                    SocketType = SocketTypes.Compensation;
                    break;
                case ElementPositions.CapCompC7:
                    SocketType = SocketTypes.Compensation;
                    break;
                case ElementPositions.CapCompC8:
                    SocketType = SocketTypes.Compensation;
                    break;
                case ElementPositions.ResCompR3:
                    SocketType = SocketTypes.Compensation;
                    break;
                case ElementPositions.ResCompR5:
                    SocketType = SocketTypes.Compensation;
                    break;
                case ElementPositions.ResBoot:
                    SocketType = SocketTypes.OnlyLabelCanBeChanged;
                    break;

                // Controller, input and output capacitors, diode, inductor, low-side MOSFET, the
                // shorted-RT trace and any number outside the enumeration all end up Normal.
                default:
                    SocketType = SocketTypes.Normal;
                    break;

            }
            return SocketType;
        }


        #endregion

        #region Design Analysis

        protected override double CalculateGainOfPWM(double VinMax, double VinMin)
        {
            // Fixed value; the result does not depend on VinMax or VinMin.
            double Gain = 8.0;
            return Gain;
        }

        protected override double AnalysisCalculateSoftStartMin()
        {
            double startTime;
            // Both soft-start bounds come straight from the selected controller's internal
            // soft-start times, so they do not reflect any external slow-start capacitor chosen
            // during synthesis.
            startTime = this._Controller.SoftStartInternalTimeMin;
            return startTime;
        }
        protected override double AnalysisCalculateSoftStartMax()
        {
            double startTime;
            startTime = this._Controller.SoftStartInternalTimeMax;
            return startTime;
        }
        protected override double AnalysisCalculateUVLOVinStartNom()
        {
            double UVLOVinStart;
            // If the Internal UVLOThreshold is to be used
            if (this._DesignSpecToUse.InternalUVLO)
            {
                // Uses the fixed divider fields, never the resistors placed in the UVLO sockets.
                UVLOVinStart = UVLOStartThresholdNom * (RUvloTop + RUvloBot) / RUvloBot;
            }
            else
            {
                // External path: reads both UVLO resistors from channel 0. A missing socket,
                // missing component or empty component leaves that value at 0.
                double RUvloBotVal = 0;
                double RUvloTopVal = 0;
                Socket TempSocket = this.Channels.getSocket(0, ElementRoles.ResistorUVLOBotDivider);
                if (TempSocket != null && TempSocket.Component != null && (TempSocket.Component.isEmpty ()) == false )
                {
                    RUvloBotVal = (TempSocket.Component as Resistor).Value;
                }
                TempSocket = this.Channels.getSocket(0, ElementRoles.ResistorUVLOTopDivider);
                if (TempSocket != null && TempSocket.Component != null && (TempSocket.Component.isEmpty())==false)
                {
                    RUvloTopVal = (TempSocket.Component as Resistor).Value;
                }
                if (RUvloBotVal != 0 && RUvloTopVal != 0)
                {
                    UVLOVinStart = (UVLOStartThresholdNom
                        * ((RUvloTop * RUvloTopVal) / (RUvloTop + RUvloTopVal))
                        + ((RUvloBot * RUvloBotVal) / (RUvloBot + RUvloBotVal))) / (RUvloBot * RUvloBot / (RUvloBot + RUvloBot));
                }
                else
                {
                    // If either resistor value is still 0, the method reports 0 V.
                    UVLOVinStart = 0;
                }
            }
            return UVLOVinStart;
        }


        protected override double AnalysisCalculateUVLOVinStopNom()
        {
            double UVLOVinStop;
            // If the Internal UVLO Threshold is to be used
            if (this._DesignSpecToUse.InternalUVLO)
            {
                // Same structure as the start calculation, with the 1.10 V stop threshold in place
                // of 1.20 V; with the fixed divider this gives 3.916 V.
                UVLOVinStop = UVLOStopThresholdNom * (RUvloTop + RUvloBot) / RUvloBot;
            }
            else
            {
                // The external UVLO Threshold is to be used.  Causes changes in the RUvloTop and BOT
                double RUvloBotVal = 0;
                double RUvloTopVal = 0;
                Socket TempSocket = this.Channels.getSocket(0, ElementRoles.ResistorUVLOBotDivider);
                if (TempSocket != null && TempSocket.Component != null && (TempSocket.Component.isEmpty()) == false)
                {
                    RUvloBotVal = (TempSocket.Component as Resistor).Value;
                }
                TempSocket = this.Channels.getSocket(0, ElementRoles.ResistorUVLOTopDivider);
                if (TempSocket != null && TempSocket.Component != null && TempSocket.Component.isEmpty() == false)
                {
                    RUvloTopVal = (TempSocket.Component as Resistor).Value;
                }
                if (RUvloBotVal != 0 && RUvloTopVal != 0)
                {
                    UVLOVinStop = (UVLOStopThresholdNom
                        * ((RUvloTop * RUvloTopVal) / (RUvloTop + RUvloTopVal))
                        + ((RUvloBot * RUvloBotVal) / (RUvloBot + RUvloBotVal))) / (RUvloBot * RUvloBot / (RUvloBot + RUvloBot));
                }
                else
                {
                    UVLOVinStop = 0;
                }
            }
            return UVLOVinStop;
        }

        protected override double AnalysisCalculateControllerLoss(double Vin)
        {
            double PCtrlLoss = 0;
            // Loss is bias current times input voltage; for example, 5 mA of bias current at 12 V
            // gives 0.06 W.
            PCtrlLoss = this._Controller.BiasCurrent * Vin;
            return PCtrlLoss;
        }

        #endregion

        #region Design Synthesis

        protected override OperationResult Decouple(int ChannelNum)
        {

            // Result collects messages from each step. When a selection fails, the failure is
            // merged in with += and returned at once, so later parts are not selected.
            OperationResult Result = new OperationResult(true, "\nDecouple Routine Started.");
            // Select Standard Parts
            OperationResult StandardPartsResult;

            // Select Boot Capacitor
            double CCapacitanceReq = (Math.Pow(10, -7.0));
            // Boot capacitor requirement: 10^-7 F (0.1 µF), at least 16 V, one-percent tolerance.
            // Every selection here targets channel 0, whatever ChannelNum holds.
            ToleranceSpecifications TolSpec = ToleranceSpecifications.OnePercent;
            double VoltageRatingMin = 16;
            StandardPartsResult = SelectVirtualCapacitorForRole(0, ElementRoles.CapacitorBoot, CCapacitanceReq, VoltageRatingMin, TolSpec);
            if (StandardPartsResult.Success == false)
            {
                return Result += StandardPartsResult;
            }

            // Select boot Resistor.
            if (this is DesignTPS54550)
            {
                // The boot resistor depends on the runtime type. A DesignTPS54550 object gets a 24
                // Ω, 0.0625 W, one-percent virtual resistor; any other instance gets an empty
                // resistor in the ResistorBoost socket.
                SelectVirtualResistorForRole(0, ElementRoles.ResistorBoost, 24.0, 0.0625, ToleranceSpecifications.OnePercent);
            }
            else
            {
                this.SelectEmptyResitorForRole(0, ElementRoles.ResistorBoost);
            }

            // Select VBias Capacitors
            // use a 1uF cap
            double VCapacitanceReq = (Math.Pow(10, -6.0));
            // VBias capacitor: 10^-6 F (1 µF), 16 V minimum, one-percent tolerance. A failure here
            // returns after the boot parts have already been chosen.
            TolSpec = ToleranceSpecifications.OnePercent;
            VoltageRatingMin = 16;
            StandardPartsResult = SelectVirtualCapacitorForRole(0, ElementRoles.CapacitorVBias, VCapacitanceReq, VoltageRatingMin, TolSpec);
            if (StandardPartsResult.Success == false)
            {
                return Result += StandardPartsResult;
            }

            // Report Success
            Result.AddToUserMessage("Standard Parts Selection Complete.");
            return Result;
        }
        protected override OperationResult CalculateSpecForSlowStartComponentSelection(int ChannelNum)
        {
            // get the Soft Start Sockets
            Socket CapSlowStartSocket;
            Socket ResSlowStartSocket;
            // Both sockets must exist for the channel, because every branch below dereferences
            // them without a null check.
            CapSlowStartSocket = this.Channels.getSocket(ChannelNum, ElementRoles.CapacitorSlowStart);
            ResSlowStartSocket = this.Channels.getSocket(ChannelNum, ElementRoles.ResistorSlowStart);

            // Internal soft start switches off both the capacitor and the resistor targets.
            if (_DesignSpecToUse.InternalSoftStart)
            {
                CapSlowStartSocket.Target.IsNeeded = false;
                ResSlowStartSocket.Target.IsNeeded = false;
                return new OperationResult(true, "No Slow Start Components Needed.");
            }

            // The frequency-specific checks run first. At other frequencies, any soft-start time of
            // 4.6 ms or less then skips the capacitor. Only the capacitor is switched off on
            // these paths, and the resistor target is left as it was.
            if (this._DesignCalcs.FrequencySwitchingNom == 250000 && this._DesignSpecToUse.SoftStartTime <= 4.6e-3)
            {
                CapSlowStartSocket.Target.IsNeeded = false;
                return new OperationResult(true, "No Slow Start Components Needed.");
            }

            // These checks read _DesignCalcs.FrequencySwitchingNom, the calculated nominal
            // frequency. The timing and sync resistor methods instead test the requested
            // _DesignSpecToUse.FrequencySwitching.
            if (this._DesignCalcs.FrequencySwitchingNom == 500000 && this._DesignSpecToUse.SoftStartTime <= 2.3e-3)
            {
                CapSlowStartSocket.Target.IsNeeded = false;
                return new OperationResult(true, "No Slow Start Components Needed.");
            }

            if (this._DesignCalcs.FrequencySwitchingNom != 500000 && this._DesignSpecToUse.SoftStartTime <= 4.6e-3)
            {
                CapSlowStartSocket.Target.IsNeeded = false;
                return new OperationResult(true, "No Slow Start Components Needed.");
            }

            // Reaching this point means an external capacitor is wanted. That happens for a
            // soft-start time above 2.3 ms at a nominal 500 kHz, or above 4.6 ms at any other
            // frequency.
            CapSlowStartSocket.Target.IsNeeded = true;
            // now with the target's set, calculate the soft start capacitor
            CapSlowStartSocket.Target.ValueMax = 5.55 * this._DesignSpecToUse.SoftStartTime / (1000000);
            // Capacitance is 5.55 × SoftStartTime / 10^6 F, snapped to the closest standard value
            // and then clamped to 30 to 470 nF. Example: 10 ms gives 55.5 nF before snapping; 3 ms
            // at 500 kHz gives 16.65 nF, which the lower clamp raises to 30 nF.
            CapSlowStartSocket.Target.ValueMax = Engine.DesignCalculations.FindStandardValueCapacitor(CapSlowStartSocket.Target.ValueMax, StandardValueOptions.FindClosest);
            // The clamps run after snapping, so the limit values are written directly. Any
            // soft-start time above about 84.7 ms (0.47e-6 × 10^6 / 5.55 s) ends at 470 nF, and
            // anything under about 5.4 ms ends at 30 nF.
            if (CapSlowStartSocket.Target.ValueMax > 0.47 * System.Math.Pow(10.0, -6.0))
            {
                CapSlowStartSocket.Target.ValueMax = 0.470000 * System.Math.Pow(10.0, -6.0);
            }
            if (CapSlowStartSocket.Target.ValueMax < 0.03 * System.Math.Pow(10.0, -6.0))
            {
                CapSlowStartSocket.Target.ValueMax = 0.030000 * System.Math.Pow(10.0, -6.0);
            }
            // The capacitor's working voltage is fixed at 1.2 V, and the rating target is derived
            // from it through Capacitor.FindReasonableVoltageRatingForVoltage.
            CapSlowStartSocket.Target.VoltageMax = 1.2;
            CapSlowStartSocket.Target.VoltageRatingTarget = Capacitor.FindReasonableVoltageRatingForVoltage(CapSlowStartSocket.Target.VoltageMax);

            // Set the Resistor to Needed
            ResSlowStartSocket.Target.IsNeeded = true;
            // Whenever the capacitor is needed, the slow-start resistor is fixed at 2 kΩ and
            // 0.0625 W.
            ResSlowStartSocket.Target.ValueMax = 2000.00;
            ResSlowStartSocket.Target.WattageMax = 0.0625;

            return new OperationResult(true, "Slow Start Component values Calculated.");
        }

        /// <summary>
        /// Select Slow Start Components
        /// </summary>
        /// <param name="ChannelNum"></param>
        /// <returns></returns>
        protected override OperationResult SelectSlowStartComponents(int ChannelNum)
        {
            // Base selection runs first so the sockets hold whatever it chose; the steps below
            // only hide parts whose target CalculateSpecForSlowStartComponentSelection switched
            // off. The casts require the slow-start sockets to hold a Capacitor and a Resistor (or
            // null); another element type throws InvalidCastException.
            OperationResult Result = base.SelectSlowStartComponents(ChannelNum);

            // Turn off any left over caps
            Capacitor Cap = (Capacitor)this.Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorSlowStart);
            Socket CapSocket = this.Channels.getSocket(ChannelNum, ElementRoles.CapacitorSlowStart);
            // A hidden component stays in its socket; only isVisible is cleared.
            if (Cap != null && CapSocket.Target.IsNeeded == false)
            {
                Cap.isVisible = false;
            }
            // Turn off any left over RESS
            Resistor Res = (Resistor)this.Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorSlowStart);
            Socket ResSocket = this.Channels.getSocket(ChannelNum, ElementRoles.ResistorSlowStart);
            if (Res != null && ResSocket.Target.IsNeeded == false)
            {
                Res.isVisible = false;
            }

            return Result;
        }

        /// <summary>
        /// Calculate Spec for the UVLO Components
        /// </summary>
        /// <param name="ChannelNum"></param>
        /// <returns></returns>
        protected override OperationResult CalculateSpecForUVLOComponentSelection(int ChannelNum)
        {
            // This method sets IsNeeded only on the top divider. The bottom socket gets value and
            // wattage targets, but its IsNeeded flag is left as it was.
            Socket SocketSpec = this.Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOTopDivider);

            // Internal UVLO skips the external divider by marking the top socket not needed.
            if (this._DesignSpecToUse.InternalUVLO)
            {
                SocketSpec.Target.IsNeeded = false;
                return new OperationResult(true, "No UVLO Components Needed.");
            }

            if (this._DesignSpecToUse.UVLOVinStartThreshold <= 4.49)
            {
                // 4.49 is the internal UVLO
                SocketSpec.Target.IsNeeded = false;
                return new OperationResult(true, "No UVLO Components Needed.");
            }

            SocketSpec.Target.IsNeeded = true;

            // Top resistor over a 1k bottom resistor and a 1.24V threshold
            SocketSpec.Target.ValueMax = this._DesignSpecToUse.UVLOVinStartThreshold * 1000 / 1.24 - 1000;
            // Now convert this value into a standard resistor value
            SocketSpec.Target.ValueMax = EVTARIX.SwitcherPro.BusinessLayer.Engine.DesignCalculations.FindStandardValueResistor(SocketSpec.Target.ValueMax, StandardValueOptions.FindClosest);
            // Example: a 9 V start threshold gives 9 × 1000 / 1.24 − 1000 ≈ 6258 Ω before snapping
            // to the closest standard value. The top resistor is rated at 0.0625 W.
            SocketSpec.Target.WattageMax = 0.0625;

            // Bottom resistor
            SocketSpec = this.Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOBotDivider);
            // This must stay at the same 1000 used in the top-resistor formula; changing one
            // without the other shifts the start threshold.
            SocketSpec.Target.ValueMax = 1000;
            SocketSpec.Target.WattageMax = 0.0625;

            return new OperationResult(true, "UVLO Component values Calculated.");
        }


        /// <summary>
        /// Calculate the Specification for the Timing Resistor Selection
        /// </summary>
        /// <param name="ChannelNum"></param>
        /// <returns></returns>
        protected override OperationResult CalculateResistorSpecForTimingResistor(int ChannelNum)
        {
            //Set the class variable to a boolean value to choose between shorted and unshorted RT pins...
            if (this._DesignSpecToUse.FrequencySwitching == 250000)
            {
                // The flag is set before the early return below, so it is current even when no RT
                // resistor is needed.
                isRTpinShortedToGround = true;
            }
            else
            {
                isRTpinShortedToGround = false;
            }

            Socket RTSocketSpec;
            RTSocketSpec = this.Channels.getSocket(ChannelNum, ElementRoles.ResistorTiming);

            // if the frequency is 500khz or 250khz, the RTResistor is not needed
            if (this._DesignSpecToUse.FrequencySwitching == 500000 || this._DesignSpecToUse.FrequencySwitching == 250000)
            {
                // At exactly 500 kHz or 250 kHz no external RT resistor is used, and the return
                // leaves ValueMax and WattageMax as they were. At 250 kHz the shorted trace is
                // shown instead.
                RTSocketSpec.Target.IsNeeded = false;
                return new OperationResult(true, "No Timing Resistor Needed.");
            }
            else
            {
                RTSocketSpec.Target.IsNeeded = true;
            }
            // RT = 46000 / (f_kHz − 35.9) × 1000 Ω. Example: 400000 Hz gives 400 − 35.9 = 364.1,
            // and 46000 / 364.1 ≈ 126.34, so about 126.3 kΩ before snapping to the closest
            // standard value.
            RTSocketSpec.Target.ValueMax = (46000 / ((this._DesignSpecToUse.FrequencySwitching / 1000) - 35.9)) * 1000;
            RTSocketSpec.Target.ValueMax = EVTARIX.SwitcherPro.BusinessLayer.Engine.DesignCalculations.FindStandardValueResistor(RTSocketSpec.Target.ValueMax, StandardValueOptions.FindClosest);

            // Limit the resistor to between 69kohm and 215kohm
            if (RTSocketSpec.Target.ValueMax > 215000)
            {
                // The clamps act after snapping. By the formula, frequencies below about 249.9 kHz
                // would exceed 215 kΩ and frequencies above about 702.6 kHz would fall under 69
                // kΩ, so both ends are pinned. The wattage that follows is BiasVoltage² over the
                // clamped value.
                RTSocketSpec.Target.ValueMax = 215000;
            }
            if (RTSocketSpec.Target.ValueMax < 69000)
            {
                RTSocketSpec.Target.ValueMax = 69000;
            }

            // Estimated Wattage
            // PRT = VRT^2 / RT
            RTSocketSpec.Target.WattageMax = Math.Pow(this._Controller.BiasVoltage, 2.0) / RTSocketSpec.Target.ValueMax;

            // Report Success
            return new OperationResult(true, "Timing Resistor Spec Calculated.");
        }


        /// <summary>
        /// Must run after CalculateResistorSpecForTimingResistor, whose isRTpinShortedToGround flag
        /// it reads. It lets the base class select the RT resistor, hides that resistor when its
        /// target is not needed, then places a new element for the shorted RT trace in the Option1
        /// socket.
        /// </summary>
        protected override OperationResult SelectResistorForTimingResistor(int ChannelNum)
        {
            // call the base functions
            OperationResult Result = base.SelectResistorForTimingResistor(ChannelNum);
            OperationResult Status;
            // turn off any left over resistors
            Element Res = this.Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorTiming);
            if (Res != null && this.Channels.getSocket(ChannelNum, ElementRoles.ResistorTiming).Target.IsNeeded == false)
            {
                Res.isVisible = false;
            }

            // Show the shorted RT trace if the RT pin is grounded at 250kHz, else make sure it is not visible...
            Element ShortedRTTrace;
            // The trace element is looked up in the element table by the OptionalLine GUID; the
            // table created on the next line is replaced by the query result.
            DataSets.ElementDataSetTableAdapters.ElementsTableAdapter ta = new DataSets.ElementDataSetTableAdapters.ElementsTableAdapter();
            DataSets.Core.ElementDataSet.ElementsDataTable dt = new DataSets.Core.ElementDataSet.ElementsDataTable();
            dt = ta.GetData(EmptyElementGUIDs.OptionalLine);
            if (dt.Rows.Count < 1)
            {
                // A missing row is recorded as a failed OperationResult merged into Result. The
                // method still returns normally and leaves the Option1 socket unchanged.
                Status = new OperationResult(false, "Couldn't Find the RT to Ground element in the database");
                Result += Status;
            }
            else
            {
                // Only the GUID is taken from the row. The element goes into the Option1 role,
                // which GetPartPositionByRole maps to the ShortedRTTrace slot.
                ShortedRTTrace = new Element();
                ShortedRTTrace.GUID = dt[0].GUID;
                if (isRTpinShortedToGround)
                {
                    ShortedRTTrace.isVisible = true;
                }
                else
                {
                    ShortedRTTrace.isVisible = false;
                }
                this.Channels.setSocketComponent(ChannelNum, ElementRoles.Option1, ShortedRTTrace);
            }
            return Result;
        }

        /// <summary>
        /// Edits the channel-0 schematic from the components chosen during synthesis. For each
        /// optional group it removes name/value labels and pictures when the socket is empty;
        /// otherwise it adds a named picture. The Option1 socket must already be filled by
        /// SelectResistorForTimingResistor, since it is dereferenced without a null check.
        /// </summary>
        protected override void SchematicAddRemoveSpecialPicturesAndNameValueLabels()
        {
            // if no comp network parts, mark comp circuit with an x
            Element CompCapOutputBulk = this.Channels.getSocketComponent(0, ElementRoles.ResistorCompTopDivider);
            // A null component in the top divider socket skips this block entirely, so neither
            // CompOff nor CompOn is added.
            if (CompCapOutputBulk != null)
            {
                // An empty top divider is treated as the whole compensation network being absent.
                // All seven compensation labels and pictures are removed and CompOff is added.
                if (CompCapOutputBulk.ElementType == ElementTypes.EmptyResistor)
                {
                    this.SchematicNameValueLabelRemove(0, ElementRoles.ResistorCompBotDivider);
                    this.SchematicNameValueLabelRemove(0, ElementRoles.ResistorCompTopDivider);
                    this.SchematicNameValueLabelRemove(0, ElementRoles.ResistorCompR3);
                    this.SchematicNameValueLabelRemove(0, ElementRoles.ResistorCompR5);
                    this.SchematicNameValueLabelRemove(0, ElementRoles.CapacitorCompC6);
                    this.SchematicNameValueLabelRemove(0, ElementRoles.CapacitorCompC7);
                    this.SchematicNameValueLabelRemove(0, ElementRoles.CapacitorCompC8);

                    this.SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.CapacitorCompC8);
                    this.SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.CapacitorCompC6);
                    this.SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.CapacitorCompC7);
                    this.SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.ResistorCompBotDivider);
                    this.SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.ResistorCompTopDivider);
                    this.SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.ResistorCompR3);
                    this.SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.ResistorCompR5);
                    this.SchematicElementsAddNewPicture("CompOff");
                }
                else
                {
                    this.SchematicElementsAddNewPicture("CompOn");
                }
            }

            //Remove the component's image from schematic file if the component is not assinged to this design.
            Element ECompJustChecking = this.Channels.getSocketComponent(0, ElementRoles.DiodeRectifier);
            // The diode and MOSFET sockets are dereferenced without a null check, so both must
            // hold an element, possibly an empty one, at this point.
            if (ECompJustChecking.ElementType == ElementTypes.EmptyDiode)
            {
                this.SchematicNameValueLabelRemove(0, ElementRoles.DiodeRectifier);
                this.SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.DiodeRectifier);
            }
            else
            {
                this.SchematicElementsAddNewPicture("ImageDiode");
            }

            ECompJustChecking = this.Channels.getSocketComponent(0, ElementRoles.MosFETLowSide);
            if (ECompJustChecking.ElementType == ElementTypes.EmptyMosFET)
            {
                this.SchematicNameValueLabelRemove(0, ElementRoles.MosFETLowSide);
                this.SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.MosFETLowSide);
            }
            else
            {
                this.SchematicElementsAddNewPicture("ImageMosfet");
            }

            // Boot Res Handles
            Element RBootJustChecking = this.Channels.getSocketComponent(0, ElementRoles.ResistorBoost);
            // Unlike the diode and MOSFET, the boot resistor may be null; either null or an empty
            // component removes its label and adds the ImageBootResOff picture.
            if (RBootJustChecking == null || RBootJustChecking.isEmpty())
            {
                this.SchematicNameValueLabelRemove(0, ElementRoles.ResistorBoost);
                this.SchematicElementsAddNewPicture("ImageBootResOff");
            }
            else
            {
                this.SchematicElementsAddNewPicture("ImageBootResOn");
            }

            // Remove UVLO trace if part doesn't need it
            Element EResUVLOTop = this.Channels.getSocketComponent(0, ElementRoles.ResistorUVLOTopDivider);
            // Only the two UVLO labels are removed here, not any UVLO pictures. The UVLOTrace
            // picture is added only when a non-empty top resistor is present.
            if (EResUVLOTop == null || EResUVLOTop.ElementType == ElementTypes.EmptyResistor)
            {
                this.SchematicNameValueLabelRemove(0, ElementRoles.ResistorUVLOTopDivider);
                this.SchematicNameValueLabelRemove(0, ElementRoles.ResistorUVLOBotDivider);
            }
            else
            {
                this.SchematicElementsAddNewPicture("UVLOTrace");
            }

            Element ECapSlowStart = this.Channels.getSocketComponent(0, ElementRoles.CapacitorSlowStart);
            // The slow-start group depends on the capacitor alone. An empty or missing capacitor
            // also removes the slow-start resistor's label, while a real one adds the Enable
            // picture.
            if (ECapSlowStart == null || ECapSlowStart.ElementType == ElementTypes.EmptyCapacitor)
            {
                this.SchematicNameValueLabelRemove(0, ElementRoles.CapacitorSlowStart);
                this.SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.CapacitorSlowStart);
                this.SchematicNameValueLabelRemove(0, ElementRoles.ResistorSlowStart);
            }
            else
            {
                this.SchematicElementsAddNewPicture("Enable");
            }

            Element EResTOn = this.Channels.getSocketComponent(0, ElementRoles.ResistorTiming);
            // EResTOn is reused below to decide whether the RTResistor picture is added.
            if (EResTOn == null || EResTOn.ElementType == ElementTypes.EmptyResistor)
            {
                this.SchematicNameValueLabelRemove(0, ElementRoles.ResistorTiming);
            }

            //Add the Pictures of the Shorted RT trace and the RT resistor in the case of a 250kys design...Marual/Blind Add
            if (this.Channels.getSocketComponent(0, ElementRoles.Option1).isVisible)    //Shorted trace needed
            {
                this.SchematicElementsAddNewPicture("RTShort");
            }
            if (EResTOn != null && EResTOn.ElementType != ElementTypes.EmptyResistor)//RT resistor needed
            {
                this.SchematicElementsAddNewPicture("RTResistor");
            }

            // Sync Resistor Handles
            Element RDivOutW = this.Channels.getSocketComponent(0, ElementRoles.ResistorTiming);
            if (RDivOutW == null || RDivOutW.ElementType == ElementTypes.EmptyResistor)
            {
                this.SchematicNameValueLabelRemove(0, ElementRoles.ResistorSYNC);
                return;
            }
            else
            {
                this.SchematicElementsAddNewPicture("Sync");
            }
        }

        /// <summary>
        /// Removes interactive handles for empty optional groups on channel 0 and adds nothing. The
        /// checks largely follow the picture and label method above.
        /// </summary>
        protected override void SchematicAddRemoveSpecialHandles()
        {
            // if no comp network parts, mark comp circuit with an x
            Element CompCapOutputBulk = this.Channels.getSocketComponent(0, ElementRoles.ResistorCompTopDivider);
            // As in the picture method, a null top-divider component leaves the compensation
            // handles in place.
            if (CompCapOutputBulk != null)
            {
                if (CompCapOutputBulk.ElementType == ElementTypes.EmptyResistor)
                {
                    this.SchematicHandleRemoveBasedOnElementRole(0, ElementRoles.ResistorCompBotDivider);
                    this.SchematicHandleRemoveBasedOnElementRole(0, ElementRoles.ResistorCompTopDivider);
                    this.SchematicHandleRemoveBasedOnElementRole(0, ElementRoles.ResistorCompR3);
                    this.SchematicHandleRemoveBasedOnElementRole(0, ElementRoles.ResistorCompR5);
                    this.SchematicHandleRemoveBasedOnElementRole(0, ElementRoles.CapacitorCompC6);
                    this.SchematicHandleRemoveBasedOnElementRole(0, ElementRoles.CapacitorCompC7);
                    this.SchematicHandleRemoveBasedOnElementRole(0, ElementRoles.CapacitorCompC8);

                }
            }

            //Remove the component's image from schematic file if the component is not assinged to this design.
            Element ECompJustChecking = this.Channels.getSocketComponent(0, ElementRoles.DiodeRectifier);
            // No null check here either: the diode and MOSFET sockets must hold an element.
            if (ECompJustChecking.ElementType == ElementTypes.EmptyDiode)
            {
                this.SchematicHandleRemoveBasedOnElementRole(0, ElementRoles.DiodeRectifier);
            }

            ECompJustChecking = this.Channels.getSocketComponent(0, ElementRoles.MosFETLowSide);
            if (ECompJustChecking.ElementType == ElementTypes.EmptyMosFET)
            {
                this.SchematicHandleRemoveBasedOnElementRole(0, ElementRoles.MosFETLowSide);
            }

            // Remove UVLO trace if part doesn't need it
            Element EResUVLOTop = this.Channels.getSocketComponent(0, ElementRoles.ResistorUVLOTopDivider);
            // Both UVLO handles go when the top resistor is null or empty.
            if (EResUVLOTop == null || EResUVLOTop.ElementType == ElementTypes.EmptyResistor)
            {
                this.SchematicHandleRemoveBasedOnElementRole(0, ElementRoles.ResistorUVLOTopDivider);
                this.SchematicHandleRemoveBasedOnElementRole(0, ElementRoles.ResistorUVLOBotDivider);
            }

            Element ECapSlowStart = this.Channels.getSocketComponent(0, ElementRoles.CapacitorSlowStart);
            if (ECapSlowStart == null || ECapSlowStart.ElementType == ElementTypes.EmptyCapacitor)
            {
                // An empty slow-start capacitor also removes the slow-start resistor's handle.
                this.SchematicHandleRemoveBasedOnElementRole(0, ElementRoles.CapacitorSlowStart);
                this.SchematicHandleRemoveBasedOnElementRole(0, ElementRoles.ResistorSlowStart);
            }

            Element EResTOn = this.Channels.getSocketComponent(0, ElementRoles.ResistorTiming);
            if (EResTOn == null || EResTOn.ElementType == ElementTypes.EmptyResistor)
            {
                this.SchematicHandleRemoveBasedOnElementRole(0, ElementRoles.ResistorTiming);
            }

            // Sync Resistor Handles
            Element ERes = this.Channels.getSocketComponent(0, ElementRoles.ResistorSYNC);
            // The sync handle is removed when the ResistorSYNC socket is null or holds an empty
            // resistor.
            if (ERes == null || ERes.ElementType == ElementTypes.EmptyResistor)
            {
                this.SchematicHandleRemoveBasedOnElementRole(0, ElementRoles.ResistorSYNC);
            }
        }

        /// <summary>
        /// The sync resistor is needed at every spec frequency except exactly 500 kHz and 250 kHz,
        /// the same two frequencies at which no RT resistor is used.
        /// </summary>
        protected override OperationResult CalculateResistorSpecForSyncResistor(int ChannelNum)
        {
            if (_DesignSpecToUse.FrequencySwitching == 500000 || _DesignSpecToUse.FrequencySwitching == 250000)
            {
                isSyncPinGrounded = false;
            }
            else
            {
                isSyncPinGrounded = true;
            }

            Socket SyncResSocketSpec = this.Channels.getSocket(ChannelNum, ElementRoles.ResistorSYNC);

            if (isSyncPinGrounded == false)
            {
                // Returns before any value is written, so ValueMax and WattageMax keep whatever
                // they held before.
                SyncResSocketSpec.Target.IsNeeded = false;
                return new OperationResult(true, "No Sync Resistor Needed.");
            }
            else
            {
                SyncResSocketSpec.Target.IsNeeded = true;
            }

            // When needed, the sync resistor is fixed at 10 kΩ. For example, a 5 V bias voltage
            // gives a wattage target of 25 / 10000 = 2.5 mW.
            SyncResSocketSpec.Target.ValueMax = 10000.0;

            // Estimated Wattage
            // PRT = VRT^2 / RT
            SyncResSocketSpec.Target.WattageMax = Math.Pow(this._Controller.BiasVoltage, 2.0) / SyncResSocketSpec.Target.ValueMax;

            // Report Success
            return new OperationResult(true, "Timing Resistor Spec Calculated.");
        }


        #endregion


    }

}
