/*
 * Designs the parts around one switching controller by overriding steps of the DesignTPS40K base
 * flow. The constructor loads the schematic ID and default specs. The Calculate* overrides set
 * value, voltage and wattage targets on channel sockets. Decouple picks the fixed support parts,
 * and several lookup methods map element roles to positions, reference designators and socket
 * types. Inputs come from _DesignSpecToUse, _Controller and the parts already placed in Channels,
 * so order matters: the UVLO resistor reads the chosen timing resistor, and the current-limit
 * capacitor reads the chosen current-limit resistor. The schematic overrides hide the slow-start
 * resistor whenever Decouple has placed an empty one.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.DiodeDataSetTableAdapters;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS4X;
using System.Windows;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;


namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS4X
{
    /// <summary>
    /// Design class for one controller part: the base class runs the overall design flow and calls
    /// back into the overrides below.
    /// </summary>
    public class DesignTPS40077 : DesignTPS40K
    {
        /// <summary>
        /// Default reference designators, indexed by the same integers as ElementPositions, so
        /// position 3 (ResTiming) shows as R4 and position 27 (DioBoost) as D1.
        /// </summary>
        public enum DefaultRefDes
        {
            U1 = 0,
            C1 = 1,
            R7 = 2,
            R4 = 3,
            C4 = 4,
            C5 = 5,
            R3 = 6,
            C6 = 7,
            C7 = 8,
            R5 = 9,
            C8 = 10,
            R2 = 11,
            R1 = 12,
            C14 = 13,
            R6 = 14,
            C12 = 15,
            C3 = 16,
            Q1 = 17,
            Q2 = 18,
            C13 = 19,
            C9 = 20,
            L1 = 21,
            C10 = 22,
            C2 = 23,
            C24 = 24,
            R25 = 25,
            R26 = 26,
            D1 = 27,
            R28 = 28,
            C29 = 29,
            R30 = 30,
        }

        /// <summary>
        /// Slot numbers for every part of this design; GetPartPositionByRole, GetRoleByPartPosition
        /// and the socket-info methods all translate through these values.
        /// </summary>
        public enum ElementPositions
        {
            Controller = 0,
            CapInputBulk = 1,
            ResUVLOTopDivider = 2,
            ResTiming = 3,
            CapByPass = 4,
            CapSlowStart = 5,
            ResCompR3 = 6,
            CapCompC6 = 7,
            CapCompC7 = 8,
            ResCompR5 = 9,
            CapCompC8 = 10,
            ResDividerOutputBottom = 11,
            ResDividerOutputTop = 12,
            CapCurrentLimit = 13,
            ResCurrentLimit = 14,
            CapVdd = 15,
            CapBoost = 16,
            MosFetTop = 17,
            MosFetBottom = 18,
            CapBoot = 19,
            CapInputHighFreq = 20,
            Inductor = 21,
            CapOutputHighFreq = 22,
            CapOutputBulk = 23,
            CapSnubber = 24,
            ResSwitchNode = 25,
            ResSnubber = 26,
            DioBoost = 27,
            ResPowerGood = 28,
            CapOutputBulkExtra = 29,
            ResSlowStart = 30,
        }


        #region Constructor

        /// <summary>
        /// Sets up gate drive behavior, the schematic and the default design spec before any user
        /// input is applied.
        /// </summary>
        public DesignTPS40077()
        {
            // High and low side gates share one clamped gate-voltage model built with the same
            // four arguments.
            this.GateVoltageBehaviorHighSide = new GateVoltageClamped(0, 9.5, -0.5, 1);
            this.GateVoltageBehaviorLowSide = new GateVoltageClamped(0, 9.5, -0.5, 1);

            //Identify the schematic ID to use from the data setTableAdapters

            DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter taSch = new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            // SchematicId starts at 0 and is passed by ref so the lookup can overwrite it; if it
            // ends up null, .Value throws InvalidOperationException.
            Nullable<int> SchematicId = 0;
            taSch.GetDataByBasePartReference("TPS40077", ref SchematicId);
            // The schematic XAML is loaded only after _SchematicID is set, because the load reads
            // that field.
            this._SchematicID = SchematicId.Value; //use the data set value as default
            this.LoadSchematicXamlFile();
            
            //Assign reasonable default values for design spec, assume a lot here.
            this._DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, false, false, 4.0 / 1000, false, 25, 300000, ControllerApplicationTypes.Simple, 0);
            DesignInputChannel channel = new DesignInputChannel(1.8, 8, 16, 10, 0.1, 20,  0.036, 320.0 / 1000, 10, 4, 10, 50, 0);
            this._DesignSpecDefaults.SetChannel(0, channel);

            //assign typical FET Specs, minimize investment
            _GateChargeLowerFETSpec = 30 * Math.Pow(10, -9);
            // Both FETs assume a gate charge of 30 nC (30 × 10^-9 C) until real parts are chosen.
            _GateChargeUpperFETSpec = 30 * Math.Pow(10, -9); 
        }
        #endregion

        /// <summary>
        /// Returns 80% of channel 0's VinMin as the PWM gain term, e.g. VinMin 10 V gives 8.
        /// </summary>
        protected override double CalculateGainOfPWM(double VinMax, double VinMin)
        {
            double Vin;

            //pg 63 note 10, min overdrive is 80% of the min 
            Vin = _DesignSpecToUse.GetChannel(0).VinMin * 0.8;

            return Vin;
        }

        protected override void DesignInputAdjustments(int ChannelNum, DesignInputNullable UsersInputSpec)
        {
            // After the base adjustments run, the current limit in the defaults' channel 0 is set
            // to 1.2 × the user's IoutMax, e.g. 8 A gives 9.6 A; IoutMax must have a value or
            // .Value throws.
            base.DesignInputAdjustments(ChannelNum, UsersInputSpec);            

            //this equation is on the top of Pg98, to fit the buck spec
            _DesignSpecDefaults.GetChannel(0).IoutCurrentLimit = (double)UsersInputSpec.GetChannel(0).IoutMax.Value * 1.2;
        }

        /// <summary>
        /// Sizes the timing resistor from the switching frequency and marks its socket as needed.
        /// </summary>
        protected override OperationResult CalculateResistorSpecForTimingResistor(int ChannelNum)
        {
            Double RtCalculated;
            Socket soc = Channels.getSocket(ChannelNum, ElementRoles.ResistorTiming);

            soc.Target.IsNeeded = true;
            // Rt in ohms = (1 / (fs × 17.82 ns) − 23) × 1000; at 300 kHz: 1 / 0.005346 ≈ 187.05,
            // minus 23 gives 164.05, times 1000 ≈ 164 kΩ, which is then rounded to the closest
            // standard value.
            RtCalculated = (1.0 / (_DesignSpecToUse.FrequencySwitching * 17.82 * Math.Pow(10, -9)) - 23) * 1000;
            
            //Find Standard Value Resistor
            soc.Target.ValueMax = DesignCalculations.FindStandardValueResistor(RtCalculated, StandardValueOptions.FindClosest);

            // The wattage target is 0.0625 W (1/16 W).
            soc.Target.WattageMax = 0.0625;

            return new OperationResult(true, "Timing Resistor is selected.");

        }

        /// <summary>
        /// Sizes the UVLO top-divider resistor from the chosen timing resistor and the minimum
        /// input voltage; it needs the timing resistor to be placed first.
        /// </summary>
        protected override OperationResult CalculateSpecForUVLOComponentSelection(int ChannelNum)
        {
            Double Vstart, Rt, kff;
            
            Socket soc = Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOTopDivider);
           
            // With no timing resistor placed yet, the socket is left untouched, but the method
            // still reports success.
            Resistor r = (Resistor) Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorTiming);
            if (r != null)
            {
                soc.Target.IsNeeded = true;
                //Find target Vstart, account for Minimum Overdrive
                Vstart = _DesignSpecToUse.GetChannel(0).VinMin * 0.8;
                
                // Rt is in kilo-ohms here, as the fitted equation below expects.
                Rt = r.Value / 1000.0;
                
                // Equation fitting from Web Bench FIt results
                kff = 0.131 * Rt * Vstart - 0.00161 * Vstart * Vstart + 1.886 * Vstart - 1.363 - 0.002 * Rt - 4.87e-05 * Rt * Rt;
             
                // Example: Vstart 8 and Rt 164 give 171.872 − 0.103 + 15.088 − 1.363 − 0.328 −
                // 1.310 ≈ 183.86. That number goes straight to the closest-standard-value search.
                soc.Target.ValueMax = DesignCalculations.FindStandardValueResistor(kff, StandardValueOptions.FindClosest);
                soc.Target.WattageMax = 0.1;
            }
            return new OperationResult(true, "R kff is selected.");
        }

        /// <summary>
        /// Sets a fixed snubber capacitor target sized for the switch-node voltage and marks the
        /// snubber resistor as not needed.
        /// </summary>
        protected override OperationResult CalculateSpecForSnubberRCCircuit(int ChannelNum, Boolean Enable)
        {
            Double vsw, PO_P2P;
            Int32 ChannelNumber = 0;
            // The switch-node voltage is taken as Vout plus half the output ripple, e.g. 1.8 V +
            // 0.036 / 2 = 1.818 V, and becomes the capacitor's voltage target.
            PO_P2P = _DesignSpecToUse.GetChannel(ChannelNum).Vout + ((double)_DesignSpecToUse.GetChannel(ChannelNum).VoRipple / 2);
            vsw = PO_P2P;
            ElementRoles r;
            Socket soc;

            r = ElementRoles.CapacitorSnubber;
            soc = Channels.getSocket(ChannelNumber, r);
            // ValueMin equals ValueMax, pinning the capacitor to exactly 2.2 nF.
            if (soc != null)
            {
                soc.Target.IsNeeded = true;
                soc.Target.ValueMax = 2.2 * Math.Pow(10, -9);
                soc.Target.ValueMin = soc.Target.ValueMax;
                soc.Target.VoltageMax = vsw;
            }

            // The resistor socket stays in the design but is flagged IsNeeded = false, so no
            // resistor is sized for it.
            r = ElementRoles.ResistorSnubber;
            soc = Channels.getSocket(ChannelNumber, r);
            if (soc != null)
            { soc.Target.IsNeeded = false; }

            return new OperationResult(true, "Snubber Resistor & Capacitor are calculated.");
        }
        /// <summary>
        /// Selects the support parts step by step. On the first failing selection it returns the
        /// messages gathered so far joined with that failure, so later parts are left unselected.
        /// </summary>
        protected override OperationResult Decouple(int ChannelNum)
        {
            // 'or' collects the user messages from every step and is the result returned on
            // success.
            OperationResult or = new OperationResult(true, "\nDecouple Routine Started.");
            OperationResult result;

            //--------------------------------------------------
            Double minCapacitance = Math.Pow(10, -7);
            // Bypass capacitor: at least 0.1 µF, 5 V, 1% tolerance; the Vdd capacitor below uses
            // 0.1 µF, 25 V, 10%.
            ToleranceSpecifications toleranceSpec = ToleranceSpecifications.OnePercent;
            double minVoltage = 5;
            result = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorByPass, minCapacitance, minVoltage, toleranceSpec);
            if (!result.Success) { return or + result; }

            //--------------------------------------------------
            minCapacitance = Math.Pow(10, -7);
            toleranceSpec = ToleranceSpecifications.TenPercent;
            minVoltage = 25;
            result = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorVdd, minCapacitance, minVoltage, toleranceSpec);
            if (!result.Success) { return or + result; }
            
            //--------------------------------------------------

            Double Css, CssMin;
            ToleranceSpecifications specCss;
            Double minVoltageCss;

            // LowerLimit stays 0 unless a current-limit resistor has already been placed, so this
            // step relies on CalculateResistorSpecForCurrentLimitResistor having run.
            double LowerLimit = 0;
            Resistor rClim = (Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCurrentLimit);
            if (rClim != null)
            {
                LowerLimit = rClim.Value;
            }

            double Vout = _DesignSpecToUse.GetChannel(0).Vout;
            double VinMin = _DesignSpecToUse.GetChannel(0).VinMin;
            double fs = _DesignSpecToUse.FrequencySwitching;
            // CssMin = 0.2 × Vout / (VinMin × Rlimit × fs), e.g. 0.36 / (10 × 1000 × 300000) = 1.2
            // × 10^-10 F, i.e. 120 pF.
            CssMin = (Vout * 0.2 )/ (VinMin * LowerLimit * fs);
            specCss = ToleranceSpecifications.OnePercent;
            minVoltageCss = 40;
            result = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorCurrentLimit, CssMin, minVoltageCss, specCss);
            if (!result.Success) { return or + result; }

            //--------------------------------------------------            
            //Decide Boost Capacitor
            minCapacitance = Math.Pow(10, -7);
            toleranceSpec = ToleranceSpecifications.OnePercent;
            // Boost capacitor voltage target is VinMax + 9 V, e.g. 16 V input gives 25 V.
            minVoltage = _DesignSpecToUse.GetChannel(0).VinMax + 9;
            result = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorBoost, minCapacitance, minVoltage, toleranceSpec);
            if (!result.Success) { return or + result; }

            // The extra output bulk slot is always filled with the empty placeholder capacitor at
            // quantity 1, so that position never holds a real part.
            Capacitor c1 = new Capacitor();
            c1.PopulateFromElementID(EmptyElementGUIDs.EmptyCapacitor);
            c1.Quantity = 1;
            UpdateElementByRole(ChannelNum, ElementRoles.CapacitorOutBulkExtra, c1);
            or.AddToUserMessage("Empty OutputBulkExtra Capacitor is Selected.");

            //--------------------------------------------------
            //Upper FET Boot
            minCapacitance = Math.Pow(10, -6);
            toleranceSpec = ToleranceSpecifications.OnePercent;
            // The boot capacitor uses the same VinMax + 9 V rating as the boost capacitor, but at
            // least 1 µF.
            minVoltage = _DesignSpecToUse.GetChannel(0).VinMax + 9;
            result = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorBoot, minCapacitance, minVoltage, toleranceSpec);
            if (!result.Success) { return or + result; }

            //--------------------------------------------------
            //Decide Switch node resistor
            Double minResistanceSwitchNode = 0;
            ToleranceSpecifications toleranceResistorSwitchNode = ToleranceSpecifications.OnePercent;
            Double minPowerResistor = 0;
            // With zero minimum resistance and power, the switch-node resistor selection gets no
            // sizing constraint.
            result = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorSwitchNode, minResistanceSwitchNode, minPowerResistor, toleranceResistorSwitchNode);
            if (!result.Success) { return or + result; }

            //--------------------------------------------------
            //Slow start resistor to use if the Vin min is less than 6
            Double resTargetValue;
            ToleranceSpecifications resTargetToleranceSpec;
            Double resTargetWattage;
            Resistor rempty;
            // The threshold compares 80% of VinMin with 6 V, so a real 330 kΩ resistor is chosen
            // for VinMin below 7.5 V (e.g. 7 V × 0.8 = 5.6). Otherwise the empty placeholder is
            // placed, which the schematic overrides then hide.
            if (_DesignSpecToUse.GetChannel(0).VinMin * 0.8 < 6)
            {
                resTargetValue = 330000;//378 k, or a 330 which would be safer
                resTargetToleranceSpec = ToleranceSpecifications.OnePercent;
                resTargetWattage = 0;
                result = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorSlowStart, resTargetValue, resTargetWattage, resTargetToleranceSpec);
                if (!result.Success) { return or + result; }
            }
            else
            {
                rempty = new Resistor();
                rempty.PopulateFromElementID(EmptyElementGUIDs.EmptyResistor);
                UpdateElementByRole(ChannelNum, ElementRoles.ResistorSlowStart, rempty);
            }
            or.AddToUserMessage("Slow Start Res Selected.");

            //--------------------------------------------------
            //Decider Power Good
            Double minResistance = 10000;
            ToleranceSpecifications toleranceResistor = ToleranceSpecifications.OnePercent;
            Double minPower = 0;
            result = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorPowerGood, minResistance, minPower, toleranceResistor);
            if (!result.Success) { return or + result; }

            //--------------------------------------------------
            //Boost Diode
            DiodeViewTableAdapter daDiode = new DiodeViewTableAdapter();
            Diode dDiode = new Diode();
            DiodeDataSet.DiodeViewDataTable dtDiode = new DiodeDataSet.DiodeViewDataTable();

            // The boost diode is found by a fixed part number in the diode view, and the first row
            // that matches is used.
            dtDiode = daDiode.GetDataByPartNumber("BAT54");

            // When no row matches, a failing result is returned at once and the diode role is left
            // unassigned.
            if (dtDiode.Rows.Count < 1)
            {
                or.AddToUserMessage("\nBoost Diode not found in the datbase.");
                return new OperationResult(false, "\nBoost Diode not found in the datbase.");
            }

            // PopulateFromElementID reports whether the diode loaded from the database; only then
            // is it placed in the DiodeBoost role.
            bool retVal = dDiode.PopulateFromElementID(dtDiode[0].GUID);
            if (retVal)
            {
                UpdateElementByRole(ChannelNum, ElementRoles.DiodeBoost, dDiode);
                or.AddToUserMessage("\nBoost Diode Selection Complete.");
            }
            else
            {
                return (or + new OperationResult(false, "\nBoost Diode Selection Failed, couldn't populate the Boost Diode from the database."));
            }
            //--------------------------------------------------

            or.AddToUserMessage("Standard Parts Selection Complete.");

            return or;
        }

        #region Class Interface 

        /// <summary>
        /// Maps an element role to its ElementPositions slot and returns -1 for any role not used
        /// by this design.
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles Role)
        {
            int Pos = -1;

            switch (Role)
            {
                case ElementRoles.Controller:
                    Pos = (int)DesignTPS40077.ElementPositions.Controller;
                    break;
                case ElementRoles.CapacitorInBulk:
                    Pos = (int)DesignTPS40077.ElementPositions.CapInputBulk;
                    break;
                case ElementRoles.ResistorUVLOTopDivider:
                    Pos = (int)DesignTPS40077.ElementPositions.ResUVLOTopDivider;
                    break;
                case ElementRoles.ResistorTiming:
                    Pos = (int)DesignTPS40077.ElementPositions.ResTiming;
                    break;
                case ElementRoles.CapacitorByPass:
                    Pos = (int)DesignTPS40077.ElementPositions.CapByPass;
                    break;
                case ElementRoles.CapacitorBoost:
                    Pos = (int)DesignTPS40077.ElementPositions.CapBoost;
                    break;
                case ElementRoles.CapacitorBoot:
                    Pos = (int)DesignTPS40077.ElementPositions.CapBoot;
                    break;
                case ElementRoles.CapacitorOutBulkExtra:
                    Pos = (int)DesignTPS40077.ElementPositions.CapOutputBulkExtra;
                    break;
                case ElementRoles.CapacitorInHighFreq:
                    Pos = (int)DesignTPS40077.ElementPositions.CapInputHighFreq;
                    break;
                case ElementRoles.ResistorSlowStart:
                    Pos = (int)DesignTPS40077.ElementPositions.ResSlowStart;
                    break;
                case ElementRoles.CapacitorCompC6:
                    Pos = (int)DesignTPS40077.ElementPositions.CapCompC6;
                    break;
                case ElementRoles.CapacitorCompC7:
                    Pos = (int)DesignTPS40077.ElementPositions.CapCompC7;
                    break;
                case ElementRoles.CapacitorCompC8:
                    Pos = (int)DesignTPS40077.ElementPositions.CapCompC8;
                    break;
                case ElementRoles.CapacitorSlowStart:
                    Pos = (int)DesignTPS40077.ElementPositions.CapSlowStart;
                    break;
                case ElementRoles.CapacitorVdd:
                    Pos = (int)DesignTPS40077.ElementPositions.CapVdd;
                    break;
                case ElementRoles.CapacitorSnubber:
                    Pos = (int)DesignTPS40077.ElementPositions.CapSnubber;
                    break;
                case ElementRoles.CapacitorOutHighFreq:
                    Pos = (int)DesignTPS40077.ElementPositions.CapOutputHighFreq;
                    break;
                case ElementRoles.CapacitorOutBulk:
                    Pos = (int)DesignTPS40077.ElementPositions.CapOutputBulk;
                    break;
                case ElementRoles.Inductor:
                    Pos = (int)DesignTPS40077.ElementPositions.Inductor;
                    break;
                case ElementRoles.ResistorCurrentLimit:
                    Pos = (int)DesignTPS40077.ElementPositions.ResCurrentLimit;
                    break;
                case ElementRoles.ResistorCompR3:
                    Pos = (int)DesignTPS40077.ElementPositions.ResCompR3;
                    break;
                case ElementRoles.ResistorCompR5:
                    Pos = (int)DesignTPS40077.ElementPositions.ResCompR5;
                    break;
                case ElementRoles.ResistorCompTopDivider:
                    Pos = (int)DesignTPS40077.ElementPositions.ResDividerOutputTop;
                    break;
                case ElementRoles.ResistorCompBotDivider:
                    Pos = (int)DesignTPS40077.ElementPositions.ResDividerOutputBottom;
                    break;
                case ElementRoles.ResistorSwitchNode:
                    Pos = (int)DesignTPS40077.ElementPositions.ResSwitchNode;
                    break;
                case ElementRoles.ResistorPowerGood:
                    Pos = (int)DesignTPS40077.ElementPositions.ResPowerGood;
                    break;
                case ElementRoles.DiodeBoost:
                    Pos = (int)DesignTPS40077.ElementPositions.DioBoost;
                    break;
                case ElementRoles.ResistorSnubber:
                    Pos = (int)DesignTPS40077.ElementPositions.ResSnubber;
                    break;
                case ElementRoles.CapacitorCurrentLimit:
                    Pos = (int)DesignTPS40077.ElementPositions.CapCurrentLimit;
                    break;
                case ElementRoles.MosFETHighSide:
                    Pos = (int)DesignTPS40077.ElementPositions.MosFetTop;
                    break;
                case ElementRoles.MosFETLowSide:
                    Pos = (int)DesignTPS40077.ElementPositions.MosFetBottom;
                    break;

                default:
                    Pos = -1;
                    break;
            }

            return Pos;

        }

        /// <summary>
        /// Inverse of GetPartPositionByRole: integers outside ElementPositions fall through to the
        /// default case and give RoleNotDefined.
        /// </summary>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            ElementPositions pos;
            try
            { pos = (ElementPositions)Pos; }
            catch (Exception) { return ElementRoles.RoleNotDefined; }

            ElementRoles Role = ElementRoles.RoleNotDefined;

            switch (pos)
            {
                case ElementPositions.ResTiming:
                    Role = ElementRoles.ResistorTiming;
                    break;
                case ElementPositions.CapByPass:
                    Role = ElementRoles.CapacitorByPass;
                    break;
                case ElementPositions.CapBoost:
                    Role = ElementRoles.CapacitorBoost;
                    break;
                case ElementPositions.ResSwitchNode:
                    Role = ElementRoles.ResistorSwitchNode;
                    break;
                case ElementPositions.ResSlowStart:
                    Role = ElementRoles.ResistorSlowStart;
                    break;
                case ElementPositions.CapCurrentLimit:
                    Role = ElementRoles.CapacitorCurrentLimit;
                    break;
                case ElementPositions.ResUVLOTopDivider:
                    Role = ElementRoles.ResistorUVLOTopDivider;
                    break;
                case ElementPositions.CapBoot:
                    Role = ElementRoles.CapacitorBoot;
                    break;
                case ElementPositions.CapInputBulk:
                    Role = ElementRoles.CapacitorInBulk;
                    break;
                case ElementPositions.CapInputHighFreq:
                    Role = ElementRoles.CapacitorInHighFreq;
                    break;
                case ElementPositions.CapOutputBulk:
                    Role = ElementRoles.CapacitorOutBulk;
                    break;
                case ElementPositions.CapOutputBulkExtra:
                    Role = ElementRoles.CapacitorOutBulkExtra;
                    break;
                case ElementPositions.CapOutputHighFreq:
                    Role = ElementRoles.CapacitorOutHighFreq;
                    break;
                case ElementPositions.Controller:
                    Role = ElementRoles.Controller;
                    break;
                case ElementPositions.CapSnubber:
                    Role = ElementRoles.CapacitorSnubber;
                    break;
                case ElementPositions.CapVdd:
                    Role = ElementRoles.CapacitorVdd;
                    break;
                case ElementPositions.CapSlowStart:
                    Role = ElementRoles.CapacitorSlowStart;
                    break;
                case ElementPositions.CapCompC6:
                    Role = ElementRoles.CapacitorCompC6;
                    break;
                case ElementPositions.CapCompC7:
                    Role = ElementRoles.CapacitorCompC7;
                    break;
                case ElementPositions.CapCompC8:
                    Role = ElementRoles.CapacitorCompC8;
                    break;
                case ElementPositions.Inductor:
                    Role = ElementRoles.Inductor;
                    break;
                case ElementPositions.ResCurrentLimit:
                    Role = ElementRoles.ResistorCurrentLimit;
                    break;
                case ElementPositions.ResSnubber:
                    Role = ElementRoles.ResistorSnubber;
                    break;
                case ElementPositions.ResDividerOutputBottom:
                    Role = ElementRoles.ResistorCompBotDivider;
                    break;
                case ElementPositions.ResDividerOutputTop:
                    Role = ElementRoles.ResistorCompTopDivider;
                    break;
                case ElementPositions.ResCompR3:
                    Role = ElementRoles.ResistorCompR3;
                    break;
                case ElementPositions.ResCompR5:
                    Role = ElementRoles.ResistorCompR5;
                    break;
                case ElementPositions.DioBoost:
                    Role = ElementRoles.DiodeBoost;
                    break;
                case ElementPositions.ResPowerGood:
                    Role = ElementRoles.ResistorPowerGood;
                    break;
                case ElementPositions.MosFetTop:
                    Role = ElementRoles.MosFETHighSide;
                    break;
                case ElementPositions.MosFetBottom:
                    Role = ElementRoles.MosFETLowSide;
                    break;
                default:
                    Role = ElementRoles.RoleNotDefined;
                    break;
            }

            return Role;
        }

        /// <summary>
        /// Uses the DefaultRefDes name with the same integer value, e.g. 14 gives "R6"; integers
        /// with no defined member give "NoRefDes".
        /// </summary>
        public override string GetDefaultRefDesByPosition(Int32 Position)
        {
            if (System.Enum.IsDefined(typeof(DefaultRefDes), Position))
            {
                return ((DefaultRefDes)Position).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                return "NoRefDes";
            }

        }

        /// <summary>
        /// Returns every ElementPositions value, which callers can use to walk all slots of the
        /// design.
        /// </summary>
        public override System.Array GetElementPositionsEnumerationArray()
        { 
            return Enum.GetValues(typeof(ElementPositions));
        }

        /// <summary>
        /// Only the controller and the timing-resistor slots are read-only; every other position,
        /// including undefined ones, is editable.
        /// </summary>
        public override Boolean GetSocketReadOnlyInfoByPosition(Int32 Pos)
        {
            Boolean ReadOnly = false;
            ElementPositions pos = (ElementPositions)Pos;

            switch (pos)
            {
                case ElementPositions.Controller:
                    ReadOnly = true;
                    break;
                case ElementPositions.ResTiming:
                    ReadOnly = true;
                    break;
                default:
                    ReadOnly = false;
                    break;
            }

            return ReadOnly;
        }
        
        /// <summary>
        /// Groups slots into socket types: fixed support parts allow only label changes, and
        /// compensation parts include the top output divider.
        /// </summary>
        public override SocketTypes GetSocketTypeByPosition(Int32 Pos)
        {
            ElementPositions pos;
            try
            { pos = (ElementPositions)Pos; }
            catch (Exception) { return SocketTypes.NotDefined; }            
            SocketTypes socType = SocketTypes.NotDefined;

            switch (pos)
            {
                case ElementPositions.ResUVLOTopDivider:
                case ElementPositions.ResTiming:
                case ElementPositions.CapByPass:
                case ElementPositions.CapSlowStart:
                case ElementPositions.CapCurrentLimit:
                case ElementPositions.ResCurrentLimit:
                case ElementPositions.CapVdd:
                case ElementPositions.CapBoost:
                case ElementPositions.CapBoot:
                case ElementPositions.CapSnubber:
                case ElementPositions.ResSwitchNode:
                case ElementPositions.ResSnubber:
                case ElementPositions.ResPowerGood:
                case ElementPositions.ResSlowStart:
                    socType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.ResCompR3:
                case ElementPositions.CapCompC6:
                case ElementPositions.CapCompC7:
                case ElementPositions.ResCompR5:
                case ElementPositions.CapCompC8:
                case ElementPositions.ResDividerOutputTop:
                    socType = SocketTypes.Compensation;
                    break;
                // The bottom output divider gets its own socket type, separate from the top
                // divider in the compensation group.
                case ElementPositions.ResDividerOutputBottom:                
                    socType = SocketTypes.OuputVoltageDivider;
                    break;
                default:
                    socType = SocketTypes.Normal;
                    break;
            }

            return socType;
        }
        #endregion
        
        #region Protected

        /// <summary>
        /// Nominal start voltage is 80% of VinMin, raised to the controller's internal nominal
        /// start threshold if lower, e.g. VinMin 5 V gives 4 V, which is replaced by a higher
        /// internal threshold.
        /// </summary>
        protected override double AnalysisCalculateUVLOVinStartNom()
        {
            double ControllerVin;

            //per Simetrix "VIN_over drive" value, which is min of 80%
            ControllerVin = _DesignSpecToUse.GetChannel(0).VinMin * 0.8;
            if (ControllerVin < _Controller.UVLOInternalNomStart)
            { ControllerVin = _Controller.UVLOInternalNomStart; }

            return ControllerVin;
        }

        /// <summary>
        /// Same 80% rule as the start voltage, but floored at the internal nominal stop threshold
        /// instead.
        /// </summary>
        protected override double AnalysisCalculateUVLOVinStopNom()
        {
            double ControllerVin;
            //per Simetrix "VIN_over drive" value, which is min of 80%
            ControllerVin = _DesignSpecToUse.GetChannel(0).VinMin * 0.8;
            if (ControllerVin < _Controller.UVLOInternalNomStop)
            { ControllerVin = _Controller.UVLOInternalNomStop; }

            return ControllerVin;
        }

        /// <summary>
        /// Soft-start limits come straight from the controller data, not from the chosen slow-start
        /// capacitor.
        /// </summary>
        protected override double AnalysisCalculateSoftStartMin()
        {
            return _Controller.SoftStartInternalTimeMin;
        }
        protected override double AnalysisCalculateSoftStartMax()
        {
            return _Controller.SoftStartInternalTimeMax;
        }

        /// <summary>
        /// Controller loss is only bias current times input voltage, e.g. 1.5 mA at 12 V gives 18
        /// mW.
        /// </summary>
        protected override double AnalysisCalculateControllerLoss(double Vin)
        {
            double BiasLoss;
            BiasLoss = _Controller.BiasCurrent * Vin;

            return BiasLoss;
        }

        /// <summary>
        /// Do calculations to find the slow start capacitor needed, and select it.
        /// Updates _ElementList with the capacitor selected.
        /// </summary>
        /// <returns>Success True / False and Details</returns>
        protected override OperationResult CalculateSpecForSlowStartComponentSelection(int ChannelNum)
        {
            // Target capacitance = soft-start time × nominal charge current / 0.7 V, e.g. 4 ms × 5
            // µA / 0.7 ≈ 28.6 nF, rounded to the closest standard value.
            Socket soc = Channels.getSocket(ChannelNum, ElementRoles.CapacitorSlowStart);
            soc.Target.IsNeeded = true;
            Double Veocc = 0.7;
            soc.Target.ValueMax = (_DesignSpecToUse.SoftStartTime * _Controller.SoftStartChargeCurrentNominal) / Veocc;

            //Find Standard Value Capacitor
            soc.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(soc.Target.ValueMax, StandardValueOptions.FindClosest);
            // The capacitor only charges to 0.7 V, so its voltage rating target is derived from
            // that level.
            soc.Target.VoltageMax = Veocc;
            soc.Target.VoltageRatingTarget = Capacitor.FindReasonableVoltageRatingForVoltage(soc.Target.VoltageMax);

            return new OperationResult(true, "Slow Start Cap Value Calculated.");
        }

        /// <summary>
        /// Sizes the current-limit resistor from the high-side FET and inductor results; these
        /// sockets need ActualCalulated data from both the VinMax and VinMin cases before this
        /// runs.
        /// </summary>
        protected override OperationResult CalculateResistorSpecForCurrentLimitResistor(int ChannelNum)
        {

            // Uses the worse (larger) high-side on-resistance of the VinMax and VinMin cases.
            Double rdselmax = DesignCalculations.GetLarger(Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide).ActualCalulatedWithVinMax.Resistance, Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide).ActualCalulatedWithVinMin.Resistance);
            // Peak limit current = IoutMax plus half of the larger peak-to-peak ripple, e.g. 8 A +
            // 2 A / 2 = 9 A.
            Double Ilimitmax = _DesignSpecToUse.GetChannel(0).IoutMax + DesignCalculations.GetLarger(Channels.getSocket(ChannelNum, ElementRoles.Inductor).ActualCalulatedWithVinMax.PeakToPeakCurrent, Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide).ActualCalulatedWithVinMin.PeakToPeakCurrent) / 2;
            Double Rlimit;
            Double Tleb = 110 * Math.Pow(10, -6);
            Double inputPower;

            // Voltage across the on-resistance at peak current plus a 0.05 V offset, e.g. 9 A ×
            // 0.01 Ω + 0.05 = 0.14 V.
            inputPower = (Ilimitmax * rdselmax) + 0.05;
            // Divides by 110 µA, e.g. 0.14 / 110e-6 ≈ 1273 Ω, before rounding to a standard value.
            Rlimit = inputPower / Tleb;

            //Find Standard Value Resistor
            Rlimit = DesignCalculations.FindStandardValueResistor(Rlimit, StandardValueOptions.FindClosest);

            Socket soc = Channels.getSocket(ChannelNum, ElementRoles.ResistorCurrentLimit);
            soc.Target.ValueMax = Rlimit;
            soc.Target.WattageMax = Tleb * Tleb * Rlimit;
            return new OperationResult(true, "Current Limit Resistor Spec Calculated.");
        }

        #endregion

        #region schematic event overrides

        /// <summary>
        /// Shows or hides the slow-start resistor on the channel 0 schematic. An empty placeholder
        /// loses its label and picture; a real part gets the "SSRes" picture.
        /// </summary>
        protected override void SchematicAddRemoveSpecialPicturesAndNameValueLabels()
        {
            //add or remove the slow start resistor picture
            Resistor r = (Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorSlowStart);
            if (r != null)
            {
                if (r.isEmpty())
                {
                    this.SchematicNameValueLabelRemove(0, ElementRoles.ResistorSlowStart);                    
                    this.SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.ResistorSlowStart);
                }
                else
                {
                    SchematicElementsAddNewPicture("SSRes");
                }
            }
        }


        /// <summary>
        /// Removes the slow-start resistor's handle when that slot holds the empty placeholder; a
        /// missing component or a real resistor leaves the handles as they are.
        /// </summary>
        protected override void SchematicAddRemoveSpecialHandles()
        {
            Resistor r = (Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorSlowStart);
            if (r != null)
            {
                //drop the hande if it's empty
                if (r.isEmpty())
                {
                    this.SchematicHandleRemoveBasedOnElementRole(0, ElementRoles.ResistorSlowStart);
                }
            }
        }


        #endregion

    }
}
