/*
 * Configures a converter design for the TPS40200 controller on top of the shared TPS40K design
 * base: the constructor fixes the gate-drive models, looks up the schematic record and seeds the
 * default design inputs. Three lookups translate between element roles, integer part positions and
 * reference designators, and they agree only because ElementPositions and DefaultRefDes list their
 * 24 members in matching order. The overridden calculation steps write target values onto channel
 * sockets, and later selection steps read them back, so the timing spec must be calculated before
 * the timing parts are selected.
 */
namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS4X
{
    using Base;
    using System;
    using Engine;
    using Enumerations;
    using System.Globalization;

    using BusinessLayer.Calculation.AnalogCalculators;

    /// <summary>
    /// Designs a Converter using the TPS40K family of controllers.
    /// </summary>
    public class DesignTPS40200 : Base.DesignTPS40K
    {
        #region Default Constructor (1)

        /// <summary>
        /// Order matters here: the schematic ID is stored before LoadSchematicXamlFile is called,
        /// and the default inputs are built last, with one channel attached at index 0.
        /// </summary>
        public DesignTPS40200()
        {
            //Setup the converter gain behavior objects for each switch
            this.GateVoltageBehaviorHighSide =
                new Calculation.AnalogCalculators.GateVoltage.GateVoltageClamped(0.0, 8.32, 6.61, 46.0e-3);
            // Both switches get the same clamped gate-voltage model with identical parameters, so
            // changing one without the other makes the high and low sides behave differently.
            this.GateVoltageBehaviorLowSide =
                new Calculation.AnalogCalculators.GateVoltage.GateVoltageClamped(0.0, 8.32, 6.61, 46.0e-3);

            // Load SchematicID
            DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter s = new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            // Seeded with 0 and passed by ref so the lookup by the base-part reference "TPS40200"
            // can write the found ID back; the cast on the following line requires a non-null
            // value to be left there.
            int? SchematicID = 0;
            s.GetDataByBasePartReference("TPS40200", ref SchematicID);
            _SchematicID = (int)SchematicID;


            this.LoadSchematicXamlFile();

            // A 30 nC gate charge is assumed for each FET, and both values are equal.
            _GateChargeLowerFETSpec = 30.0 * System.Math.Pow(10.0, -9.0);
            _GateChargeUpperFETSpec = 30.0 * System.Math.Pow(10.0, -9.0);
            _DesignSpecDefaults = new DesignInput(1,
                DesignPriorities.Efficiency,
                ElementTypes.CapCeramic,
                false,
                false,
                false,
                false,
                1.0e-3, 
                true, 
                25, 
                300000, 
                ControllerApplicationTypes.Simple,
                4.25);
            // The single default channel is built here and placed at index 0, which is also the
            // channel that Decouple reads for its first selections and its voltage target.
            DesignInputChannel d = new DesignInputChannel(3.3, 8.0, 16.0, 2.5, 0.1, 4.0, 0.01, 0.30,10, 4, 10, 45, 0D);
            _DesignSpecDefaults.SetChannel(0, d);

            _KagrSpec = 0.20;
        }

        #endregion

        #region Public Methods (9)

        /// <summary>
        /// Returns the Part Index that matches the input role.
        /// A return of -1 means that the role was not found.
        /// 
        /// NOTICE!! this mapping must agree with that in GetRoleByPartPosition 
        ///          and GetDefaultRefDesByPosition.
        /// </summary>
        /// <param name="Role"></param>
        /// <returns></returns>
        public override int GetPartPositionByRole(int ChannelNum, BusinessLayer.Engine.ElementRoles Role)
        {
            //Set to not found
            int Pos = -1;

            // ChannelNum is not consulted, so the result depends only on Role. Each of the 24
            // listed roles maps to one ElementPositions value, for example MosFETHighSide gives 14
            // and ResistorTiming gives 3. Any role not listed returns -1.
            switch (Role)
            {
                case ElementRoles.Controller:
                    Pos = (int)ElementPositions.Controller;
                    break;
                case ElementRoles.CapacitorInBulk:
                    Pos = (int)ElementPositions.CapInputBulk;
                    break;
                case ElementRoles.CapacitorInHighFreq:
                    Pos = (int)ElementPositions.CapInputHighFreq;
                    break;
                case ElementRoles.ResistorTiming:
                    Pos = (int)ElementPositions.ResTiming;
                    break;
                case ElementRoles.CapacitorTiming:
                    Pos = (int)ElementPositions.CapTiming;
                    break;
                case ElementRoles.CapacitorSlowStart:
                    Pos = (int)ElementPositions.CapSlowStart;
                    break;
                case ElementRoles.CapacitorCompC6:
                    Pos = (int)ElementPositions.CapCompC6;
                    break;
                case ElementRoles.ResistorCompR3:
                    Pos = (int)ElementPositions.ResCompR3;
                    break;
                case ElementRoles.CapacitorCompC7:
                    Pos = (int)ElementPositions.CapCompC7;
                    break;
                case ElementRoles.ResistorCompTopDivider:
                    Pos = (int)ElementPositions.ResDividerOutputTop;
                    break;
                case ElementRoles.ResistorCompBotDivider:
                    Pos = (int)ElementPositions.ResDividerOutputBottom;
                    break;
                case ElementRoles.ResistorCompR5:
                    Pos = (int)ElementPositions.ResCompR5;
                    break;
                case ElementRoles.CapacitorCompC8:
                    Pos = (int)ElementPositions.CapCompC8;
                    break;
                case ElementRoles.ResistorCurrentSense:
                    Pos = (int)ElementPositions.ResCurrentSense;
                    break;
                case ElementRoles.MosFETHighSide:
                    Pos = (int)ElementPositions.MosFetTop;
                    break;
                case ElementRoles.Inductor:
                    Pos = (int)ElementPositions.Inductor;
                    break;
                case ElementRoles.DiodeRectifier:
                    Pos = (int)ElementPositions.DiodeRectifier;
                    break;
                case ElementRoles.CapacitorOutHighFreq:
                    Pos = (int)ElementPositions.CapOutputHighFreq;
                    break;
                case ElementRoles.ResistorCurrentLimit:
                    Pos = (int)ElementPositions.ResCurrentLimit;
                    break;
                case ElementRoles.CapacitorOutBulk:
                    Pos = (int)ElementPositions.CapOutputBulk;
                    break;
                case ElementRoles.CapacitorCurrentSense:
                    Pos = (int)ElementPositions.CapCurrentSense;
                    break;
                case ElementRoles.ResistorCurrentSenseFilter:
                    Pos = (int)ElementPositions.ResCurrentSenseFilter;
                    break;
                case ElementRoles.ResistorVddFilter:
                    Pos = (int)ElementPositions.ResVddFilter;
                    break;
                case ElementRoles.CapacitorVddFilter:
                    Pos = (int)ElementPositions.CapVddFilter;
                    break;
                default:
                    Pos = -1;
                    break;
            }

            return Pos;
        }

        /// <summary>
        /// Converts a part position into its associated role.
        /// 
        /// NOTICE! this mapping must agree with GetPartPositionByRole
        ///         and GetDefaultRefDesByPosition.
        /// </summary>
        /// <param name="Pos"></param>
        /// <returns></returns>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            // Controller is only a placeholder that the cast below replaces. An integer outside
            // 0..23, such as 24 or -1, still casts, then reaches the default case and yields
            // RoleNotDefined.
            ElementPositions Sel = ElementPositions.Controller;
            try
            {
                //Convert int into Location (which is the order of part selection)
                Sel = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                //Return role as not found.
                return ElementRoles.RoleNotDefined;
            }

            //Default is  not defined
            ElementRoles theRole = ElementRoles.RoleNotDefined;
            //Map parts into roles.
            switch (Sel)
            {
                    //Note the mapping must agree with GetPartPositionByRole

                case ElementPositions.CapCompC6:
                    // Every case is the inverse of GetPartPositionByRole, so
                    // GetRoleByPartPosition(GetPartPositionByRole(0, r)) returns r for each of the
                    // 24 mapped roles; adding a role means adding it to both switches.
                    theRole = ElementRoles.CapacitorCompC6;
                    break;
                case ElementPositions.CapCompC7:
                    theRole = ElementRoles.CapacitorCompC7;
                    break;
                case ElementPositions.CapCompC8:
                    theRole = ElementRoles.CapacitorCompC8;
                    break;
                case ElementPositions.CapCurrentSense:
                    theRole = ElementRoles.CapacitorCurrentSense;
                    break;
                case ElementPositions.CapInputBulk:
                    theRole = ElementRoles.CapacitorInBulk;
                    break;
                case ElementPositions.CapInputHighFreq:
                    theRole = ElementRoles.CapacitorInHighFreq;
                    break;
                case ElementPositions.CapOutputBulk:
                    theRole = ElementRoles.CapacitorOutBulk;
                    break;
                case ElementPositions.CapOutputHighFreq:
                    theRole = ElementRoles.CapacitorOutHighFreq;
                    break;
                case ElementPositions.CapSlowStart:
                    theRole = ElementRoles.CapacitorSlowStart;
                    break;
                case ElementPositions.CapTiming:
                    theRole = ElementRoles.CapacitorTiming;
                    break;
                case ElementPositions.Controller:
                    theRole = ElementRoles.Controller;
                    break;
                case ElementPositions.DiodeRectifier:
                    theRole = ElementRoles.DiodeRectifier;
                    break;
                case ElementPositions.Inductor:
                    theRole = ElementRoles.Inductor;
                    break;
                case ElementPositions.MosFetTop:
                    theRole = ElementRoles.MosFETHighSide;
                    break;
                case ElementPositions.ResCompR3:
                    theRole = ElementRoles.ResistorCompR3;
                    break;
                case ElementPositions.ResCompR5:
                    theRole = ElementRoles.ResistorCompR5;
                    break;
                case ElementPositions.ResCurrentSense:
                    theRole = ElementRoles.ResistorCurrentSense;
                    break;
                case ElementPositions.ResDividerOutputBottom:
                    theRole = ElementRoles.ResistorCompBotDivider;
                    break;
                case ElementPositions.ResDividerOutputTop:
                    theRole = ElementRoles.ResistorCompTopDivider;
                    break;
                case ElementPositions.ResCurrentLimit:
                    theRole = ElementRoles.ResistorCurrentLimit;
                    break;
                case ElementPositions.ResTiming:
                    theRole = ElementRoles.ResistorTiming;
                    break;
                case ElementPositions.ResCurrentSenseFilter:
                    theRole = ElementRoles.ResistorCurrentSenseFilter;
                    break;
                case ElementPositions.ResVddFilter:
                    theRole = ElementRoles.ResistorVddFilter;
                    break;
                case ElementPositions.CapVddFilter:
                    theRole = ElementRoles.CapacitorVddFilter;
                    break;
                default:
                    theRole = ElementRoles.RoleNotDefined;
                    break;
            }

            //Return results.
            return theRole;
        }

        public override string GetDefaultRefDesByPosition(int Position)
        {
            // Relies on DefaultRefDes sharing the numeric order of ElementPositions. Position 14
            // (MosFetTop) gives "Q1", 3 (ResTiming) gives "R4" and 23 (CapVddFilter) gives "C11".
            // 24 or any negative number is not defined and yields "NoRefDes".
            if (System.Enum.IsDefined(typeof(DefaultRefDes), Position))
            {
                return ((DefaultRefDes)Position).ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                return "NoRefDes";
            }
        }

        public override Array GetElementPositionsEnumerationArray()
        {
            // The values come back sorted by their underlying value, 0 through 23.
            return System.Enum.GetValues(typeof(DesignTPS40200.ElementPositions));
        }

        /// <summary>
        /// Returns true is the component at a position is read only. All others are
        /// not read only.
        /// </summary>
        /// <param name="Pos"></param>
        /// <returns></returns>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool Stat = false;
            // Only position 0 (Controller) is read-only. Every other value returns false,
            // including integers outside the enum.
            ElementPositions ThePos = (ElementPositions)Pos;

            //Set to default value.
            if (ThePos == ElementPositions.Controller)
            {
                //Set read only.
                Stat = true;
            }
            else
            {
                //Set to not read only.
                Stat = false;
            }

            //Return the results.
            return Stat;
        }

        /// <summary>
        /// Gets the socket type based on the part position. This specify
        /// what the component can be changed to or if it even can be changed on
        /// the schematic.
        /// </summary>
        /// <param name="Pos"></param>
        /// <returns></returns>
        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            ElementPositions ThePosition;
            SocketTypes theType = SocketTypes.NotDefined;
            try
            {
                ThePosition = (ElementPositions)Pos;
            }
            catch (System.Exception)
            {
                return theType;
            }

            // Positions without a case fall to Normal: Controller, the input and output
            // capacitors, MosFetTop, Inductor and DiodeRectifier. Any integer outside the enum
            // also falls to Normal. The divider pair is split: the top resistor is grouped with
            // the compensation parts, while only the bottom one is OuputVoltageDivider.
            theType = SocketTypes.NotDefined;
            switch (ThePosition)
            {
                case ElementPositions.CapCompC6:
                    theType = SocketTypes.Compensation;
                    break;
                case ElementPositions.CapCompC7:
                    theType = SocketTypes.Compensation;
                    break;
                case ElementPositions.CapCompC8:
                    theType = SocketTypes.Compensation;
                    break;
                case ElementPositions.CapCurrentSense:
                    theType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.CapSlowStart:
                    theType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.CapTiming:
                    theType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.ResCompR3:
                    theType = SocketTypes.Compensation;
                    break;
                case ElementPositions.ResCompR5:
                    theType = SocketTypes.Compensation;
                    break;
                case ElementPositions.ResCurrentSense:
                    theType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.ResDividerOutputBottom:
                    theType = SocketTypes.OuputVoltageDivider;
                    break;
                case ElementPositions.ResDividerOutputTop:
                    theType = SocketTypes.Compensation;
                    break;
                case ElementPositions.ResCurrentLimit:
                    theType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.ResTiming:
                    theType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.ResVddFilter:
                    theType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.ResCurrentSenseFilter:
                    theType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.CapVddFilter:
                    theType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                default:
                    theType = SocketTypes.Normal;
                    break;
            }

            return theType;
        }

        #endregion

        #region Soft (10)

        #region Protected Methods (10)

        /// <summary>
        /// Calculates the gain of hte PWM given the operating VinRange
        /// </summary>
        /// <param name="VinMax"></param>
        /// <param name="VinMin"></param>
        /// <returns>The DC Gain of the controller.</returns>
        protected override double CalculateGainOfPWM(double VinMax, double VinMin)
        {
            // Fixed gain of 10; VinMax and VinMin do not affect the result.
            return 10.0;
        }
        protected override OperationResult Decouple(int ChannelNum)
        {
            // Starts as success and collects each selection's user message. Only the last
            // selection can turn the routine into a failure.
            OperationResult theResult = new OperationResult(true, "\nDecouple Routine Started.");

            // The first four selections target channel 0 and their Success flags are not checked,
            // so a failed pick shows up only in the appended user message and the routine carries
            // on.
            OperationResult results;
            //CapacitorVddFilter (0.1 uF, 50 V, 10 %)
            results = this.SelectVirtualCapacitorForRole(0, ElementRoles.CapacitorVddFilter, 
                Math.Pow(10,-7), 50.0, ToleranceSpecifications.TenPercent);
            theResult.AddToUserMessage(results.UserMessage);

            //ResistorVddFilter (10 Ohm, 62.5 mW, 1%)
            results = this.SelectVirtualResistorForRole(0, ElementRoles.ResistorVddFilter,
                10.0, 0.0625, ToleranceSpecifications.OnePercent);
            theResult.AddToUserMessage(results.UserMessage);

            //ResistorCurrentSense (20 mOhm, 500 mW, 5%)
            results = this.SelectVirtualResistorForRole(0, ElementRoles.ResistorCurrentSense,
                0.020, 0.5, ToleranceSpecifications.FivePercent);
            theResult.AddToUserMessage(results.UserMessage);

            //CapacitorCurrentSense (470 pF to VinMax + (0.5)*VinRipple ,10%)
            double Value = 470 * Math.Pow(10, -12);
            ToleranceSpecifications TolEnum = ToleranceSpecifications.TenPercent;
            //Integrated Voltage Spec
            double VoltageNeeded = (_DesignSpecToUse.GetChannel(0).VinMax + 0.5 * _DesignSpecToUse.GetChannel(0).VinRipple);
            // The voltage target is channel 0's VinMax plus half its input ripple; with VinMax 16
            // V and VinRipple 0.1 V it asks for 16.05 V.
            results = this.SelectVirtualCapacitorForRole(0, ElementRoles.CapacitorCurrentSense, Value, VoltageNeeded, TolEnum);
            theResult.AddToUserMessage(results.UserMessage);

            //ResistorCurrentSenseFilter (2kOhm,1%)
            double ResistanceNeeded = 2 * Math.Pow(10, 3);
            ToleranceSpecifications TolNeeded = ToleranceSpecifications.OnePercent;
            double PowerNeeded = 0.0625;
            // Unlike the earlier picks, this one uses ChannelNum and its result is checked. On
            // failure the two results combined with + are returned, and the completion messages
            // are not added.
            results = this.SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorCurrentSenseFilter,
                ResistanceNeeded, PowerNeeded, TolNeeded);

            if (!results.Success)
            {
                return theResult = theResult + results;
            }
            theResult.AddToUserMessage("Current Sense Res Filter Selected.");

            theResult.AddToUserMessage("Standard Parts Selection Complete.");
            return theResult;
        }
        /// <summary>
        /// Lets the base class compute the upper-FET specification, then forces the high-side
        /// socket to a P-type device. The flag is written after the base call, so false is what
        /// remains on the socket whatever the base left there. The returned result is success
        /// regardless of the base call's outcome.
        /// </summary>
        protected override OperationResult CalculateMosFETSpecForUpperFETSelection(DesignInput theInputsSpec, int ChannelNum, DesignPreference thePrefs)
        {
            //Call the base class routine
            base.CalculateMosFETSpecForUpperFETSelection(theInputsSpec, ChannelNum, thePrefs);

            //Set the device type to P-Type
            this.Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide).Target.UseNTypeFET = false;

            //Return results
            return new OperationResult(true, "\nMosFET specifications calculated successfully.");
        }
        /// <summary>
        /// Fixes the timing resistor at 68.1 kΩ and 62.5 mW rather than deriving it, then sizes the
        /// timing capacitor from it as C = 1 / (R × 0.105 × Fsw). At 300 kHz, 68100 × 0.105 ×
        /// 300000 ≈ 2.145e9, so C ≈ 466 pF before it is rounded to the closest standard value.
        /// </summary>
        protected override EVTARIX.SwitcherPro.BusinessLayer.Engine.OperationResult CalculateResistorSpecForTimingResistor(int ChannelNum)
        {
            //Step 1. Calculate Resistor Value
            EVTARIX.SwitcherPro.BusinessLayer.Engine.Socket tmpSocket =
                this.Channels.getSocket(ChannelNum, ElementRoles.ResistorTiming);
            // SelectResistorForTimingResistor later reads these target values back, so this method
            // has to run before it.
            tmpSocket.Target.ValueMax = 68100.0;
            tmpSocket.Target.WattageMax = 0.0625;

            ////Step 2. Calculate the value for the timing capacitor.
            double CapValue = 1.0 / (tmpSocket.Target.ValueMax * 0.105 * this._DesignSpecToUse.FrequencySwitching);
            tmpSocket = this.Channels.getSocket(ChannelNum, ElementRoles.CapacitorTiming);
            tmpSocket.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(CapValue,
                Enumerations.StandardValueOptions.FindClosest);
            // The capacitor voltage is VinMax plus half the input ripple, and
            // FindReasonableVoltageRatingForVoltage then derives the rating target from that
            // voltage.
            tmpSocket.Target.VoltageMax = this._DesignSpecToUse.GetChannel(ChannelNum).VinMax +
                0.5 * this._DesignSpecToUse.GetChannel(ChannelNum).VinRipple;
            tmpSocket.Target.VoltageRatingTarget = Engine.Capacitor.FindReasonableVoltageRatingForVoltage(tmpSocket.Target.VoltageMax);
            return new EVTARIX.SwitcherPro.BusinessLayer.Engine.OperationResult(true, "Timing Resistor/Capacitor specked.");
        }
        protected override OperationResult SelectResistorForTimingResistor(int ChannelNum)
        {
            //See if Parts were selected.
            if (this.GetPartPositionByRole(ChannelNum, EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles.ResistorTiming) == -1)
            {
                return new EVTARIX.SwitcherPro.BusinessLayer.Engine.OperationResult(true, "No Timing Resistor Selected.");
            }

            //Select the timing resistor
            EVTARIX.SwitcherPro.BusinessLayer.Engine.OperationResult theResult;
            EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles theRole = EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles.ResistorTiming;
            Engine.Socket tmpSocket = this.Channels.getSocket(ChannelNum, theRole);
            // Uses the value, wattage and tolerance stored on the socket target. ValueMax and
            // WattageMax come from CalculateResistorSpecForTimingResistor, and the tolerance is
            // whatever the target already holds.
            theResult = this.SelectVirtualResistorForRole(ChannelNum, theRole,
                tmpSocket.Target.ValueMax, tmpSocket.Target.WattageMax, tmpSocket.Target.Tolerance);
            if (!theResult.Success)
            {
                // A failed resistor returns before the capacitor is tried, and the selection's own
                // messages are replaced by this fixed text.
                return new Engine.OperationResult(false, "Timing Res Could not be selected.");
            }

            //Select the timing capacitor.
            theRole = EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles.CapacitorTiming;
            Engine.Socket tmpSocket1 = this.Channels.getSocket(ChannelNum, theRole);
            // The capacitor tolerance is fixed at 10% here instead of being read from the socket.
            // The value and voltage are read from the socket, as set by the spec step.
            theResult = this.SelectVirtualCapacitorForRole(ChannelNum, theRole,
                tmpSocket1.Target.ValueMax, tmpSocket1.Target.VoltageMax, EVTARIX.SwitcherPro.BusinessLayer.Enumerations.ToleranceSpecifications.TenPercent);
            if (!theResult.Success)
            {
                return new EVTARIX.SwitcherPro.BusinessLayer.Engine.OperationResult(false, "Timing Cap Could not be selected.");
            }
            return new EVTARIX.SwitcherPro.BusinessLayer.Engine.OperationResult(true, "Timing Components Selected.");
        }
        protected override OperationResult CalculateSpecForSlowStartComponentSelection(int ChannelNum)
        {
            double VinMax;
            // Clamps the voltage used in the charge formula at 8 V: a VinMax below 8 is used as
            // is, and anything at or above 8 uses 8.
            if (this._DesignSpecToUse.GetChannel(ChannelNum).VinMax < 8.0)
            {
                VinMax = this._DesignSpecToUse.GetChannel(ChannelNum).VinMax;
            }
            else
            {
                VinMax = 8.0;
            }

            double TicAt25 = 105.0e3; //Hertz
            double VapproxMinPullup;
            VapproxMinPullup = 1.4;

            //Step 1.) Calculate timing cap value
            double SoftStartTimeTarget = this._DesignSpecToUse.SoftStartTime;
            // Log10(x)/Log10(e) equals ln(x), so C = t / (105e3 × ln(V / (V − 1.4))). With VinMax
            // 16 V (clamped to 8) and a 1 ms target, ln(8/6.6) ≈ 0.1924, 105e3 × 0.1924 ≈ 20200,
            // and C ≈ 49.5 nF before rounding to the closest standard value. V must exceed 1.4 V:
            // at exactly 1.4 the logarithm is infinite and C becomes 0, and below it the result is
            // NaN.
            double SlowStartCapTarget = SoftStartTimeTarget /
                (TicAt25 * Math.Log10(VinMax / (VinMax - VapproxMinPullup)) / Math.Log10(Math.E));

            //Step 2.) Select slow start capacitor standard value and set timing diagram value.
            Engine.Socket tmpSocket = this.Channels.getSocket(ChannelNum, ElementRoles.CapacitorSlowStart);
            tmpSocket.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(SlowStartCapTarget,
                Enumerations.StandardValueOptions.FindClosest);
            tmpSocket.Target.IsNeeded = true;
            // The voltage requirement is the same 8 V used as the clamp above, not the channel's
            // VinMax.
            tmpSocket.Target.VoltageMax = 8.0;
            return new OperationResult(true, "Slow Start Cap Value Calculated.");
        }

        #endregion Protected Methods

        #endregion Soft

        #region Public Enumerations (2)

        /// <summary>
        /// Reference designators identical to those in the first release of the schematic.
        /// </summary>
        public enum DefaultRefDes
        {
            /// <summary>
            /// Members are implicitly numbered 0 to 23 and pair by number with ElementPositions, so
            /// U1 is position 0 (Controller) and Q1 is 14 (MosFetTop). Reordering, inserting or
            /// removing a member here without the same change in ElementPositions mislabels parts
            /// in GetDefaultRefDesByPosition.
            /// </summary>
            U1,
			C1,
			C9,
			R4,
			C3,
			C5,
			C6,
			R3,
			C7,
			R1,
			R2,
			R5,
			C8,
			R6,
			Q1,
			L1,
			D1,
			C10,
			R8,
			C2,
			C4,
			R9,
			R10,
            C11

        }

        /// <summary>
        /// The underlying values 0 to 23 are the part positions used by every mapping in this
        /// class. Integers are cast straight to this enum, so the member order is part of the
        /// contract with DefaultRefDes and with the role switches.
        /// </summary>
        public enum ElementPositions
        {
            Controller,
            CapInputBulk,
            CapInputHighFreq,
            ResTiming,
            CapTiming,
            CapSlowStart,
            CapCompC6,
            ResCompR3,
            CapCompC7,
            ResDividerOutputTop,
            ResDividerOutputBottom,
            ResCompR5,
            CapCompC8,
            ResCurrentSense,
            MosFetTop,
            Inductor,
            DiodeRectifier,
            CapOutputHighFreq,
            ResCurrentLimit,
            CapOutputBulk,
            CapCurrentSense,
            ResCurrentSenseFilter,
            ResVddFilter,
            CapVddFilter
        }

        #endregion Public Enumerations
    }
}
