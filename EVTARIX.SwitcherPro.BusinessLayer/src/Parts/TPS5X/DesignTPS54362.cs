/*
 * Sets up a buck-converter design for one controller part and supplies the part-specific tables
 * and calculation steps that the DesignBuck base class overrides. The constructor picks
 * gate-voltage behaviours, looks up the schematic by the "TPS54362" base part reference, loads its
 * XAML and stores default inputs for channel 0. Two parallel enums give every schematic element an
 * integer position and a default reference designator. The role, position, designator and socket
 * lookups all translate through those positions. The overridden steps fill sockets with fixed
 * decoupling parts, force a non-N-type high-side FET and size the timing resistor. The spec step
 * writes the timing resistor's limits onto its socket target, and the selection step reads them
 * back, so the spec step must run first.
 */
using System;
using System.Globalization;
using System.Windows.Markup;
using Enums = EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using LibEngine = EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
   /// <summary>
   /// Only the part-specific pieces are here; everything else about a buck design comes from
   /// DesignBuck.
   /// </summary>
   public class DesignTPS54362 : EVTARIX.SwitcherPro.BusinessLayer.Engine.DesignBuck
      {        
        #region Methods

        //Initialization of schematics and inputs spec
        public DesignTPS54362()
        {
            // The high side uses a clamped gate-voltage model. The low side is marked not
            // available, which matches the enums below: they have a DiodeRectifier position and no
            // low-side FET position.
            this.GateVoltageBehaviorHighSide = new GateVoltageClamped(0, 6, -0.5, 1);
            this.GateVoltageBehaviorLowSide = new GateVoltageNotAvailable();
            EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter theAdapter = new EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            // Starts at 0 rather than null so the ref argument holds a value. If the adapter sets
            // it to null, .Value below throws InvalidOperationException.
            int? schematicID = 0;
            // Looks up the schematic row by base part reference and returns its ID through the ref
            // parameter.
            theAdapter.GetDataByBasePartReference("TPS54362", ref schematicID);
            this._SchematicID = schematicID.Value;
            // Called only after _SchematicID holds the looked-up ID.
            this.LoadSchematicXamlFile();

            //Setting up default values.
            this._DesignSpecDefaults = new LibEngine.DesignInput(1, EVTARIX.SwitcherPro.BusinessLayer.Enumerations.DesignPriorities.Efficiency, Enums.ElementTypes.CapPolymerAluminum, false, false, false, false, 2.2e-3, true, 25, 500e3, EVTARIX.SwitcherPro.BusinessLayer.Enumerations.ControllerApplicationTypes.Simple,4.25);
            // Only channel 0 is configured. This matches the literal 0 used for every selection in
            // Decouple and in SelectResistorForTimingResistor.
            LibEngine.DesignInputChannel CH0 = new LibEngine.DesignInputChannel(5, 8, 28, 3, 0.1, 4, 0.01, 0.3, 10, 4, 10, 45, 0);
            this._DesignSpecDefaults.SetChannel(0, CH0);
            this._KagrSpec = 0.15;
           }


        /// <summary>
        /// Pairs with ElementPositions by index, so both enums must keep the same order and the
        /// same count of 26. For example, index 0 is Controller and U1, index 3 is Inductor and L1,
        /// index 7 is ResTiming and R4, and index 25 is DiodeRectifier and D1. Reordering or
        /// inserting in just one enum silently gives parts the wrong default designators.
        /// </summary>
        public enum DefaultRefDes
        { U1, C1, C9, L1, C5, C10, C2, R4, C3, C13, C7, R3, C6, R5, R2, R1, C8, R7,
            R8, R9, C11, C12, C4, R10, R6, D1
        } ;

        /// <summary>
        /// The integer value of each member is the element's position, from 0 (Controller) to 25
        /// (DiodeRectifier). These integers are what GetPartPositionByRole returns and what the Pos
        /// parameters of the other lookups expect.
        /// </summary>
        public enum ElementPositions
        {
            Controller, CapInputBulk, CapInputHighFreq, Inductor, CapSlowStart,
            CapOutputHighFreq,
            CapOutputBulk, ResTiming, CapBoot, CapDelay, CapCompC7, ResCompR3,
            CapCompC6, ResCompR5, ResDividerOutputBottom, ResDividerOutputTop,
            CapCompC8, ResTh1, ResTh2, ResTh3, CapOvth1, CapOvth2, CapIn,
            ResSlew, ResRst, DiodeRectifier
        };

        //This method must exist in the inheriting class; derived classes will have their own definitions of enums which should be specified in here.
        public override int GetPartPositionByRole(int ChannelNum, LibEngine.ElementRoles Role)
        {
            // ChannelNum is not used. Every channel maps a role to the same position.
            int ElementPosition;
            // Each role that has a position here maps one-to-one onto an ElementPositions value.
            // Adding a new element needs a case here and the inverse case in
            // GetRoleByPartPosition.
            switch (Role)
            {
                case LibEngine.ElementRoles.Controller:
                    ElementPosition = (int)ElementPositions.Controller;
                    break;
                case LibEngine.ElementRoles.CapacitorInBulk:
                    ElementPosition = (int)ElementPositions.CapInputBulk;
                    break;
                case LibEngine.ElementRoles.CapacitorInHighFreq:
                    ElementPosition = (int)ElementPositions.CapInputHighFreq;
                    break;
                case LibEngine.ElementRoles.Inductor:
                    ElementPosition = (int)ElementPositions.Inductor;
                    break;
                case LibEngine.ElementRoles.CapacitorSlowStart:
                    ElementPosition = (int)ElementPositions.CapSlowStart;
                    break;
                case LibEngine.ElementRoles.CapacitorOutBulk:
                    ElementPosition = (int)ElementPositions.CapOutputBulk;
                    break;
                case LibEngine.ElementRoles.CapacitorOutHighFreq:
                    ElementPosition = (int)ElementPositions.CapOutputHighFreq;
                    break;
                case LibEngine.ElementRoles.ResistorTiming:
                    ElementPosition = (int)ElementPositions.ResTiming;
                    break;
                case LibEngine.ElementRoles.CapacitorBoot:
                    ElementPosition = (int)ElementPositions.CapBoot;
                    break;
                case LibEngine.ElementRoles.CapacitorDelay:
                    ElementPosition = (int)ElementPositions.CapDelay;
                    break;
                case LibEngine.ElementRoles.CapacitorCompC7:
                    ElementPosition = (int)ElementPositions.CapCompC7;
                    break;
                case LibEngine.ElementRoles.ResistorCompR3:
                    ElementPosition = (int)ElementPositions.ResCompR3;
                    break;
                case LibEngine.ElementRoles.CapacitorCompC6:
                    ElementPosition = (int)ElementPositions.CapCompC6;
                    break;
                case LibEngine.ElementRoles.ResistorCompR5:
                    ElementPosition = (int)ElementPositions.ResCompR5;
                    break;
                case LibEngine.ElementRoles.ResistorCompBotDivider:
                    ElementPosition = (int)ElementPositions.ResDividerOutputBottom;
                    break;
                case LibEngine.ElementRoles.ResistorCompTopDivider:
                    ElementPosition = (int)ElementPositions.ResDividerOutputTop;
                    break;
                case LibEngine.ElementRoles.CapacitorCompC8:
                    ElementPosition = (int)ElementPositions.CapCompC8;
                    break;
                case LibEngine.ElementRoles.ResistorTh1:
                    ElementPosition = (int)ElementPositions.ResTh1;
                    break;
                case LibEngine.ElementRoles.ResistorTh2:
                    ElementPosition = (int)ElementPositions.ResTh2;
                    break;
                case LibEngine.ElementRoles.ResistorTh3:
                    ElementPosition = (int)ElementPositions.ResTh3;
                    break;
                case LibEngine.ElementRoles.CapacitorOvth1:
                    ElementPosition = (int)ElementPositions.CapOvth1;
                    break;
                case LibEngine.ElementRoles.CapacitorOvth2:
                    ElementPosition = (int)ElementPositions.CapOvth2;
                    break;
                case LibEngine.ElementRoles.CapacitorIn:
                    ElementPosition = (int)ElementPositions.CapIn;
                    break;
                case LibEngine.ElementRoles.ResistorSlew:
                    ElementPosition = (int)ElementPositions.ResSlew;
                    break;
                case LibEngine.ElementRoles.ResistorRst:
                    ElementPosition = (int)ElementPositions.ResRst;
                    break;
                case LibEngine.ElementRoles.DiodeRectifier:
                    ElementPosition = (int)ElementPositions.DiodeRectifier;
                    break;
                // Roles with no position in this schematic, such as MosFETHighSide, get -1.
                default:
                    ElementPosition = -1;
                    break;
            }
            return ElementPosition;
        }

        public override LibEngine.ElementRoles GetRoleByPartPosition(int Pos)
        {
            ElementPositions position;
            // Casting an int to an enum in C# performs no range check. An out-of-range Pos such as
            // 26 or -1 reaches the switch and is handled by its default branch.
            try
            {
                position = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return LibEngine.ElementRoles.RoleNotDefined;
            }

            LibEngine.ElementRoles Role = LibEngine.ElementRoles.RoleNotDefined;
            // The exact inverse of GetPartPositionByRole. Every position maps back to the role
            // that produced it, so a role to position to role round trip returns the original
            // role.
            switch (position)
            {
                case ElementPositions.CapBoot:
                    Role = LibEngine.ElementRoles.CapacitorBoot;
                    break;
                case ElementPositions.CapCompC6:
                    Role = LibEngine.ElementRoles.CapacitorCompC6;
                    break;
                case ElementPositions.CapCompC7:
                    Role = LibEngine.ElementRoles.CapacitorCompC7;
                    break;
                case ElementPositions.CapCompC8:
                    Role = LibEngine.ElementRoles.CapacitorCompC8;
                    break;
                case ElementPositions.CapInputBulk:
                    Role = LibEngine.ElementRoles.CapacitorInBulk;
                    break;
                case ElementPositions.CapInputHighFreq:
                    Role = LibEngine.ElementRoles.CapacitorInHighFreq;
                    break;
                case ElementPositions.CapOutputBulk:
                    Role = LibEngine.ElementRoles.CapacitorOutBulk;
                    break;
                case ElementPositions.CapOutputHighFreq:
                    Role = LibEngine.ElementRoles.CapacitorOutHighFreq;
                    break;
                case ElementPositions.CapSlowStart:
                    Role = LibEngine.ElementRoles.CapacitorSlowStart;
                    break;
                case ElementPositions.CapDelay:
                    Role = LibEngine.ElementRoles.CapacitorDelay;
                    break;
                case ElementPositions.Controller:
                    Role = LibEngine.ElementRoles.Controller;
                    break;
                case ElementPositions.DiodeRectifier:
                    Role = LibEngine.ElementRoles.DiodeRectifier;
                    break;
                case ElementPositions.Inductor:
                    Role = LibEngine.ElementRoles.Inductor;
                    break;
                case ElementPositions.ResCompR3:
                    Role = LibEngine.ElementRoles.ResistorCompR3;
                    break;
                case ElementPositions.ResCompR5:
                    Role = LibEngine.ElementRoles.ResistorCompR5;
                    break;
                case ElementPositions.ResDividerOutputBottom:
                    Role = LibEngine.ElementRoles.ResistorCompBotDivider;
                    break;
                case ElementPositions.ResDividerOutputTop:
                    Role = LibEngine.ElementRoles.ResistorCompTopDivider;
                    break;
                case ElementPositions.ResTiming:
                    Role = LibEngine.ElementRoles.ResistorTiming;
                    break;
                case ElementPositions.ResTh1:
                    Role = LibEngine.ElementRoles.ResistorTh1;
                    break;
                case ElementPositions.ResTh2:
                    Role = LibEngine.ElementRoles.ResistorTh2;
                    break;
                case ElementPositions.ResTh3:
                    Role = LibEngine.ElementRoles.ResistorTh3;
                    break;
                case ElementPositions.CapOvth1:
                    Role = LibEngine.ElementRoles.CapacitorOvth1;
                    break;
                case ElementPositions.CapOvth2:
                    Role = LibEngine.ElementRoles.CapacitorOvth2;
                    break;
                case ElementPositions.CapIn:
                    Role = LibEngine.ElementRoles.CapacitorIn;
                    break;
                case ElementPositions.ResSlew:
                    Role = LibEngine.ElementRoles.ResistorSlew;
                    break;
                case ElementPositions.ResRst:
                    Role = LibEngine.ElementRoles.ResistorRst;
                    break;
                // Reached for any integer outside 0 to 25. For example, Pos = 26 yields
                // RoleNotDefined.
                default:
                    Role = LibEngine.ElementRoles.RoleNotDefined;
                    break;// RoleNotDefined
            }
            return Role;
        }


        //This method must exist in the inheriting class; derived classes will have their own definitions of enums which should be specified in here.
        public override string GetDefaultRefDesByPosition(int Position)
        {
            // Enum.IsDefined rejects values outside the 26 members. For example, Position 3
            // returns "L1", while 26 or -1 return "NoRefDes". The name comes from the enum member
            // itself, so the designator text is exactly the member name.
            if (Enum.IsDefined(typeof(DefaultRefDes), Position))
                return ((DefaultRefDes)Position).ToString(CultureInfo.InvariantCulture);
            else
                return "NoRefDes";
        }

        //This method must exist in the inheriting class; derived classes will have their own definitions of enums which should be specified in here.
        public override Array GetElementPositionsEnumerationArray()
        {
            // Returns all 26 ElementPositions values in ascending numeric order, from Controller
            // to DiodeRectifier.
            return Enum.GetValues(typeof(ElementPositions));
        }

        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool isReadOnly = false;
            // There is no range check. An out-of-range Pos simply matches no case and gives false.
            ElementPositions position = (ElementPositions)Pos;
            switch (position)
            {
                // Only the controller socket is read-only. Every other position, including
                // out-of-range values, is editable.
                case ElementPositions.Controller:
                    isReadOnly = true;
                    break;
                default:
                    isReadOnly = false;
                    break;
            }

            return isReadOnly;
        }

        public override Enums.SocketTypes GetSocketTypeByPosition(int Pos)
        {
            ElementPositions position;
            try
            {
                position = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return Enums.SocketTypes.NotDefined;
            }

            // NotDefined is only the initial value. The switch assigns a type in every branch,
            // including default.
            Enums.SocketTypes type = Enums.SocketTypes.NotDefined;
            switch (position)
            {
                // The compensation network's capacitors and resistors share the Compensation
                // socket type.
                case ElementPositions.CapCompC6:
                case ElementPositions.CapCompC7:
                case ElementPositions.CapCompC8:
                case ElementPositions.ResCompR3:
                case ElementPositions.ResCompR5:
                    type = Enums.SocketTypes.Compensation;
                    break;
                case ElementPositions.CapSlowStart:
                case ElementPositions.CapDelay:
                    type = Enums.SocketTypes.OnlyLabelCanBeChanged;
                    break;
                // The bottom divider resistor alone gets OuputVoltageDivider. The top divider
                // resistor, in the next case, is grouped as Compensation.
                case ElementPositions.ResDividerOutputBottom:
                    type = Enums.SocketTypes.OuputVoltageDivider;
                    break;             
                case ElementPositions.ResDividerOutputTop:
                    type = Enums.SocketTypes.Compensation;
                    break;
                // These positions, like the slow-start and delay capacitors above, receive fixed
                // or computed values in Decouple and in the timing-resistor steps. For them only
                // the label can be changed.
                case ElementPositions.ResTiming:
                case ElementPositions.CapBoot:
                case ElementPositions.ResTh1:
                case ElementPositions.ResTh2:
                case ElementPositions.ResTh3:
                case ElementPositions.CapOvth1:
                case ElementPositions.CapOvth2:
                case ElementPositions.CapIn:
                case ElementPositions.ResSlew:
                case ElementPositions.ResRst:
                    type = Enums.SocketTypes.OnlyLabelCanBeChanged;
                    break;
                // Covers Controller, both input capacitors, Inductor, both output capacitors and
                // DiodeRectifier. Out-of-range positions also land here, because the cast above
                // never throws.
                default:
                    type = Enums.SocketTypes.Normal;
                    break;
            }
            return type;
        }

        protected override double CalculateGainOfPWM(double VinMax, double VinMin)
        {
            // Uses the midpoint of the input range. For example, VinMax 28 and VinMin 8 give 18,
            // which falls in the middle band and returns 10. A midpoint of 6 returns 6, and 60
            // returns 12. Exactly 8 and exactly 48 both return 10.
            double Vin = (VinMax + VinMin) / 2;
            if (Vin < 8)
                return Vin;
            else if (Vin > 48)
                return Vin / 5;
            else
                return 10;
        }

        // Decouple
        protected override LibEngine.OperationResult Decouple(int ChannelNum)
        {
            // The ChannelNum argument is not used: every part is selected for channel 0. Only each
            // sub-result's UserMessage is collected; its success value is not checked here, so res
            // keeps the success flag it was created with.
            LibEngine.OperationResult res = new LibEngine.OperationResult(true, "\nDecouple Routine Started.");
            LibEngine.OperationResult subres;
            // Fixed capacitor values: 22 nF delay, 100 nF boot, 4.7 nF slow start, 56 pF and 22 pF
            // for the two Ovth capacitors, and 1 µF for CapIn. All use the same second argument of
            // 50 and a 10% tolerance.
            subres = SelectVirtualCapacitorForRole(0, LibEngine.ElementRoles.CapacitorDelay, 22.0 * Math.Pow(10, -9), 50, Enums.ToleranceSpecifications.TenPercent);
            res.AddToUserMessage(subres.UserMessage);
            subres = SelectVirtualCapacitorForRole(0, LibEngine.ElementRoles.CapacitorBoot, 100.0 * Math.Pow(10, -9), 50, Enums.ToleranceSpecifications.TenPercent);
            res.AddToUserMessage(subres.UserMessage);
            subres = SelectVirtualCapacitorForRole(0, LibEngine.ElementRoles.CapacitorSlowStart, 4.7 * Math.Pow(10, -9), 50, Enums.ToleranceSpecifications.TenPercent);
            res.AddToUserMessage(subres.UserMessage);
            subres = SelectVirtualCapacitorForRole(0, LibEngine.ElementRoles.CapacitorOvth1, 56 * Math.Pow(10, -12), 50, Enums.ToleranceSpecifications.TenPercent);
            res.AddToUserMessage(subres.UserMessage);
            subres = SelectVirtualCapacitorForRole(0, LibEngine.ElementRoles.CapacitorOvth2, 22 * Math.Pow(10, -12), 50, Enums.ToleranceSpecifications.TenPercent);
            res.AddToUserMessage(subres.UserMessage);
            subres = SelectVirtualCapacitorForRole(0, LibEngine.ElementRoles.CapacitorIn, 1.0 * Math.Pow(10, -6), 50, Enums.ToleranceSpecifications.TenPercent);
            res.AddToUserMessage(subres.UserMessage);
            // Fixed resistor values at 1% tolerance, with the wattage limit in the fourth
            // argument. These are 2 kΩ Rst and 30.1 kΩ Slew at 1/2 W, and 82.5 kΩ, 2.32 kΩ and 15
            // kΩ for Th1 to Th3. All of them except Slew are limited to 1/16 W.
            subres = SelectVirtualResistorForRole(0, LibEngine.ElementRoles.ResistorRst, 2 * Math.Pow(10, 3), 1.0 / 16, Enums.ToleranceSpecifications.OnePercent);
            res.AddToUserMessage(subres.UserMessage);
            subres = SelectVirtualResistorForRole(0, LibEngine.ElementRoles.ResistorSlew, 30.1 * Math.Pow(10, 3), 1.0 / 2, Enums.ToleranceSpecifications.OnePercent);
            res.AddToUserMessage(subres.UserMessage);
            subres = SelectVirtualResistorForRole(0, LibEngine.ElementRoles.ResistorTh1, 82.5 * Math.Pow(10, 3), 1.0 / 16, Enums.ToleranceSpecifications.OnePercent);
            res.AddToUserMessage(subres.UserMessage);
            subres = SelectVirtualResistorForRole(0, LibEngine.ElementRoles.ResistorTh2, 2.32 * Math.Pow(10, 3), 1.0 / 16, Enums.ToleranceSpecifications.OnePercent);
            res.AddToUserMessage(subres.UserMessage);
            subres = SelectVirtualResistorForRole(0, LibEngine.ElementRoles.ResistorTh3, 15.0 * Math.Pow(10, 3), 1.0 / 16, Enums.ToleranceSpecifications.OnePercent);
            res.AddToUserMessage(subres.UserMessage);
            res.AddToUserMessage("Standard Parts Selection Complete.");
            return res;
        }

        protected override LibEngine.OperationResult CalculateMosFETSpecForUpperFETSelection(LibEngine.DesignInput theInputsSpec, int ChannelNum, LibEngine.DesignPreference thePrefs)
        {
            // The base result is discarded. The base call fills the high-side FET spec first.
            base.CalculateMosFETSpecForUpperFETSelection(theInputsSpec, ChannelNum, thePrefs);
            // Set after the base call, so this value is the one left on the socket target. This
            // method always reports success.
            Channels.getSocket(ChannelNum, LibEngine.ElementRoles.MosFETHighSide).Target.UseNTypeFET = false;
            return new LibEngine.OperationResult(true, "\nMosFET specifications calculated successfully.");
        }

        protected override LibEngine.OperationResult CalculateResistorSpecForTimingResistor(int ChannelNum)
        {
            // Writes the target value and wattage limit onto the timing socket.
            // SelectResistorForTimingResistor later reads them back from the same socket.
            LibEngine.Socket socketSawTooth = Channels.getSocket(ChannelNum, LibEngine.ElementRoles.ResistorTiming);
            const double WattsMax = 0.0625;
            double tempKValue;
            // Two exponential curves of switching frequency meet at 750000. Values below it use
            // the first curve, and values at or above it use the second.
            if (_DesignSpecToUse.FrequencySwitching < 750000)
            {
               // For example, 500000 gives 1.073052574e6 × e^(−1.5566), which is about 1.073e6 ×
               // 0.2108, or roughly 2.26e5.
               tempKValue = 1.073052574108496E+06 * Math.Exp(-3.1132468693141897E-06 * _DesignSpecToUse.FrequencySwitching);
            }
            else
            {
               // For example, 1000000 gives 246129.34 × e^(−0.8212), which is about 246129 ×
               // 0.4399, or roughly 1.08e5.
               tempKValue = 246129.33919424942 * Math.Exp(-0.000000821179024663411 * _DesignSpecToUse.FrequencySwitching);
            }
            // The curve result becomes ValueMax, so the selection step treats it as the value to
            // match. The wattage limit is 0.0625, which equals 1/16 W.
            socketSawTooth.Target.ValueMax = tempKValue;
            socketSawTooth.Target.WattageMax = WattsMax;
            return new LibEngine.OperationResult(true, "Timing Resistor specked.");
        }

        protected override LibEngine.OperationResult SelectResistorForTimingResistor(int ChannelNum)
        {
            LibEngine.OperationResult res = new LibEngine.OperationResult(true, "\nTiming Resistor Selection Started.");
            LibEngine.OperationResult subres;

            // Reads the limits that CalculateResistorSpecForTimingResistor stored. If that step
            // has not run for this channel, the target holds whatever values it had before.
            LibEngine.Socket socketTiming = Channels.getSocket(ChannelNum, LibEngine.ElementRoles.ResistorTiming);

            // The socket is read for ChannelNum, but the selection itself is requested for channel
            // 0. The two match only when ChannelNum is 0.
            subres = SelectVirtualResistorForRole(0, LibEngine.ElementRoles.ResistorTiming, socketTiming.Target.ValueMax, socketTiming.Target.WattageMax, Enums.ToleranceSpecifications.OnePercent);
            res.AddToUserMessage(subres.UserMessage);

            // The selection sub-result's success value is not checked. Only its message is kept,
            // and this step reports success.
            res.AddToUserMessage("Timing Resistor Selection Complete.");
            return res;
        }

        #endregion //Methods
    }
}
