/*
 * Supplies the TPS40055-specific part of a switching-regulator design with a high-side and a
 * low-side MOSFET. The constructor sets the gate-drive models, the schematic ID and XAML file, the
 * default design input, and the gate charges. Two parallel enums number the schematic slots; the
 * translation methods use them to map slots to roles, reference designators, read-only flags and
 * socket types. The calculation overrides write value, wattage and voltage limits into each
 * socket's Target spec, and Decouple places fixed-value parts, a database diode and an optional
 * low-FET capacitor. Some steps read earlier results: the UVLO resistor uses the chosen timing
 * resistor, the current limit uses computed FET and inductor figures, and the schematic step
 * reacts to whatever Decouple left in CapacitorOptional5.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.DiodeDataSetTableAdapters;
using System.Linq;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS4X
{
	/// <summary>
	/// Overrides the hooks of the DesignTPS40K base for this controller. The base class decides
	/// when each override runs, and this class only supplies the numbers and mappings.
	/// </summary>
	public class DesignTPS40055 : Parts.Base.DesignTPS40K
    {

        #region "enumerations"

        /// <summary>
        /// This is the order these items were placed in the arrays for FrontEndChannelSpecifications and
        /// is what is defined in the spec.
        /// </summary>
        public enum ElementPositions : int
        {
            /// <summary>
            /// Values count up from 0 in declaration order, from Controller = 0 to CapLowFETdVdT =
            /// 33. That index ties each slot to its role, its DefaultRefDes entry and its socket
            /// type, so inserting or reordering a member shifts every later slot in all of those
            /// mappings.
            /// </summary>
            Controller,
            CapInputBulk,
            ResUVLOTopDivider,
            ResTiming,
            CapByPass,
            CapSlowStart,
            ResCompR3,
            CapCompC6,
            CapCompC7,
            ResCompR5,
            CapCompC8,
            ResDividerOutputBottom,
            ResDividerOutputTop,
            CapCurrentLimit,
            ResCurrentLimit,
            CapVdd,
            CapBoost,
            MosFetTop,
            MosFetBottom,
            CapByPassExtra,
            CapInputHighFreq,
            Inductor,
            CapOutputHighFreq,
            CapOutputBulk, 
            /// <summary>
            /// Neither role-mapping method has a case for CapOutputExtra. GetPartPositionByRole
            /// never returns it, and GetRoleByPartPosition maps it to RoleNotDefined.
            /// </summary>
            CapOutputExtra,
            ResSwitchNode,
            ResBoost,
            DioHysteresis,
            CapHysteresis,
            ResHysteresis,
            ResSnubber,
            CapSnubber,
            ResSync,
            /// <summary>
            /// Paired with ElementRoles.CapacitorOptional5 in both mapping methods. Decouple fills
            /// or clears this capacitor depending on the low-side FET's charge figures.
            /// </summary>
            CapLowFETdVdT


        }




        /// <summary>
        /// Pairs with ElementPositions only by index, and both enums have 34 members. For example,
        /// ResTiming (3) gets R4, ResDividerOutputTop (12) gets R1 and DioHysteresis (27) gets D1.
        /// Keep both lists in the same order and length.
        /// </summary>
        public enum DefaultRefDes : int
        {
            U1,
            C1,
            R7,
            R4,
            C4,
            C5,
            R3,
            C6,
            C7,
            R5,
            C8,
            R2,
            R1,
            C14,
            R6,
            C12,
            C3,
            Q1,
            Q2,
            C13,
            C9,
            L1,
            C10,
            C2,
            D2,
            R25,
            R26, 
            D1, 
            C28,
            R29,
            R30,
            C31,
            R32,
            C33,
    }
        #endregion


        #region "constructor"

        
        public DesignTPS40055() : base()
        {
            // The high-side and low-side gate-drive models are built with identical clamp
            // arguments.
            GateVoltageBehaviorHighSide =
                new BusinessLayer.Calculation.AnalogCalculators.GateVoltage.GateVoltageClamped(
                    0.0,
                    9.5,
                    -0.5,
                    1.0);

            GateVoltageBehaviorLowSide =
                new BusinessLayer.Calculation.AnalogCalculators.GateVoltage.GateVoltageClamped(
                    0.0,
                    9.5,
                    -0.5,
                    1.0);

            // The nullable result is filled through the ref argument of the table-adapter query
            // for base part "TPS40055". Its Value is then stored as the schematic ID before
            // LoadSchematicXamlFile runs.
            int? SchematicIdResult = 0;
            new EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter().GetDataByBasePartReference("TPS40055", ref SchematicIdResult);
            this._SchematicID = SchematicIdResult.Value;
            LoadSchematicXamlFile();

            // These defaults become the baseline spec. DesignInputAdjustments later overwrites
            // channel values in this same object, such as IoutCurrentLimit.
            this._DesignSpecDefaults = new DesignInput(1,
                                        DesignPriorities.Efficiency,
                                        ElementTypes.CapCeramic,
                                        false,
                                        true,
                                        false,
                                        false,
                                        0.004,
                                        false,
                                        25,
                                        300000,
                                        ControllerApplicationTypes.Simple,
                                        0.0);


            //setup defaults for default design spec information
            _DesignSpecDefaults.SetChannel(0, new DesignInputChannel(
                        1.8,
                        10.0,
                        14.0,
                        15.0,
                        0.100,
                        16.0,
                        0.036,
                        0.30,
                        10,
                        4,
                        10,
                        60,
                        0
                        ));
			
			//Set up gate charge values.  For 4xx assume charge of 30nC
            _GateChargeLowerFETSpec =  30 * System.Math.Pow(10, -9);
			// Both FET gate charges are fixed at 30 nC (30 × 10^-9 C), no matter which MOSFETs are
			// chosen later.
			_GateChargeUpperFETSpec =  30 * System.Math.Pow(10, -9);

        }

        #endregion





        #region "Supporting design process methods"

        /// <summary>
        /// Takes VinMin from channel 0 of the active spec and returns 0.8 × VinMin / 2. For
        /// example, VinMin = 10 V gives 0.8 × 10 / 2 = 4.
        /// </summary>
        protected override double CalculateGainOfPWM(double VinMax, double VinMin)
        {
            return 0.8 * (double)_DesignSpecToUse.GetChannel(0).VinMin / 2;
        }


        /// <summary>
        /// Runs the base adjustments first, then sets the default channel's current limit to 1.2
        /// times the user's IoutMax. For example, IoutMax = 10 A gives IoutCurrentLimit = 12 A.
        /// Because the base call comes first, this value is the one that stays.
        /// </summary>
        protected override void DesignInputAdjustments(int ChannelNum, DesignInputNullable UsersInputSpec)
        {
            base.DesignInputAdjustments(ChannelNum, UsersInputSpec);

            this._DesignSpecDefaults.GetChannel(ChannelNum).IoutCurrentLimit = (double) UsersInputSpec.GetChannel(ChannelNum).IoutMax * 1.2;

        }


        /// <summary>
        /// Calculates the timing resistor from the switching frequency.
        /// </summary>
        /// <param name="ChannelNum"></param>
        /// <returns></returns>
        protected override OperationResult CalculateResistorSpecForTimingResistor(int ChannelNum)
        {
            // The socket's Target is the spec that component selection later has to satisfy. The
            // socket is marked needed so that a resistor gets placed there.
            Socket Target = Channels.getSocket(ChannelNum, ElementRoles.ResistorTiming);
            Target.Target.IsNeeded = true;

            // Resistance = (1 / (f × 17.82e-9) − 17) × 1000. At f = 300 kHz: 1 / (300000 ×
            // 17.82e-9) ≈ 187.06, minus 17 ≈ 170.06, times 1000 ≈ 170.06 kΩ. The result is then
            // snapped to the nearest standard value. A higher frequency gives a smaller resistor.
            double TimingResistance = (1 / (this._DesignSpecToUse.FrequencySwitching * 17.82 * System.Math.Pow(10, -9.0)) - 17) * 1000;
            Target.Target.ValueMax = DesignCalculations.FindStandardValueResistor(TimingResistance, StandardValueOptions.FindClosest);


            // A fixed 1/16 W rating. The same 0.0625 W is used for the UVLO, current-limit and
            // hysteresis resistors.
            Target.Target.WattageMax = 0.0625;

            return new OperationResult(true, "Timing Resistor is selected.");

        }




		/// <summary>
		/// Get a Part Position index in order from left to right from a particular Role
		/// This should only be used for the generic accessor use of Socket X Y Values
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
		{
			// Starts at −1 so that any role without a case reports "no position". The default
			// branch returns −1 as well.
			int Pos = -1;


			// Each case maps one ElementRoles value to its ElementPositions index. Callers get −1
			// for every role this controller does not place, so they must check for it before
			// indexing.
			switch (Role) {
				case BusinessLayer.Engine.ElementRoles.Controller:
					Pos = (int)ElementPositions.Controller;
					break;
				case BusinessLayer.Engine.ElementRoles.CapacitorInBulk:
					Pos = (int)DesignTPS40055.ElementPositions.CapInputBulk;
					break;
				case BusinessLayer.Engine.ElementRoles.ResistorUVLOTopDivider:
					Pos = (int)DesignTPS40055.ElementPositions.ResUVLOTopDivider;
					break;
				case BusinessLayer.Engine.ElementRoles.ResistorTiming:
					Pos = (int)DesignTPS40055.ElementPositions.ResTiming;
					break;
				case BusinessLayer.Engine.ElementRoles.CapacitorByPass:
					Pos = (int)DesignTPS40055.ElementPositions.CapByPass;
					break;
                case BusinessLayer.Engine.ElementRoles.CapacitorBoost:
                    Pos = (int)DesignTPS40055.ElementPositions.CapBoost;
                    break;
                case BusinessLayer.Engine.ElementRoles.ResistorBoost:
                    Pos = (int)DesignTPS40055.ElementPositions.ResBoost;
                    break;
                case BusinessLayer.Engine.ElementRoles.CapacitorByPassExtra:
					Pos = (int)DesignTPS40055.ElementPositions.CapByPassExtra;
					break;
				case BusinessLayer.Engine.ElementRoles.CapacitorInHighFreq:
					Pos = (int)DesignTPS40055.ElementPositions.CapInputHighFreq;
					break;
				case BusinessLayer.Engine.ElementRoles.CapacitorHysteresis:
					Pos = (int)DesignTPS40055.ElementPositions.CapHysteresis;
					break;
                case BusinessLayer.Engine.ElementRoles.DiodeHysteresis:
                    Pos = (int)DesignTPS40055.ElementPositions.DioHysteresis;
                    break;
                case BusinessLayer.Engine.ElementRoles.CapacitorCompC6:
					Pos = (int)DesignTPS40055.ElementPositions.CapCompC6;
					break;
                case BusinessLayer.Engine.ElementRoles.CapacitorCompC7:
					Pos = (int)DesignTPS40055.ElementPositions.CapCompC7;
					break;
                case BusinessLayer.Engine.ElementRoles.CapacitorCompC8:
					Pos = (int)DesignTPS40055.ElementPositions.CapCompC8;
					break;
                case BusinessLayer.Engine.ElementRoles.ResistorHysteresis:
                    Pos = (int)DesignTPS40055.ElementPositions.ResHysteresis;
                    break;
                case BusinessLayer.Engine.ElementRoles.CapacitorSlowStart:
					Pos = (int)DesignTPS40055.ElementPositions.CapSlowStart;
					break;
                case BusinessLayer.Engine.ElementRoles.CapacitorVdd:
                    Pos = (int)DesignTPS40055.ElementPositions.CapVdd;
					break;
                case BusinessLayer.Engine.ElementRoles.CapacitorSnubber:
					Pos = (int)DesignTPS40055.ElementPositions.CapSnubber;
					break;
                case BusinessLayer.Engine.ElementRoles.CapacitorOutHighFreq:
					Pos = (int)DesignTPS40055.ElementPositions.CapOutputHighFreq;
					break;
                case BusinessLayer.Engine.ElementRoles.CapacitorOutBulk:
					Pos = (int)DesignTPS40055.ElementPositions.CapOutputBulk;
					break;
				case BusinessLayer.Engine.ElementRoles.Inductor:
					Pos = (int)DesignTPS40055.ElementPositions.Inductor;
					break;
                case BusinessLayer.Engine.ElementRoles.ResistorCurrentLimit:
                    Pos = (int)DesignTPS40055.ElementPositions.ResCurrentLimit;
					break;
                case BusinessLayer.Engine.ElementRoles.ResistorCompR3:
                    Pos = (int)DesignTPS40055.ElementPositions.ResCompR3;
					break;
                case BusinessLayer.Engine.ElementRoles.ResistorCompR5:
                    Pos = (int)DesignTPS40055.ElementPositions.ResCompR5;
					break;
                case BusinessLayer.Engine.ElementRoles.ResistorCompTopDivider:
                    Pos = (int)DesignTPS40055.ElementPositions.ResDividerOutputTop;
					break;
                case BusinessLayer.Engine.ElementRoles.ResistorCompBotDivider:
                    Pos = (int)DesignTPS40055.ElementPositions.ResDividerOutputBottom;
					break;
                case BusinessLayer.Engine.ElementRoles.ResistorSwitchNode:
					Pos = (int)DesignTPS40055.ElementPositions.ResSwitchNode;
					break;
                case BusinessLayer.Engine.ElementRoles.ResistorSnubber:
					Pos = (int)DesignTPS40055.ElementPositions.ResSnubber;
					break;
                case BusinessLayer.Engine.ElementRoles.CapacitorCurrentLimit:
                    Pos = (int)DesignTPS40055.ElementPositions.CapCurrentLimit;
					break;
                case BusinessLayer.Engine.ElementRoles.MosFETHighSide:
                    Pos = (int)DesignTPS40055.ElementPositions.MosFetTop;
					break;
                case BusinessLayer.Engine.ElementRoles.MosFETLowSide:
                    Pos = (int)DesignTPS40055.ElementPositions.MosFetBottom;
					break;
                case BusinessLayer.Engine.ElementRoles.ResistorSYNC:
					Pos = (int)DesignTPS40055.ElementPositions.ResSync;
					break;
				case BusinessLayer.Engine.ElementRoles.CapacitorOptional5:
					Pos = (int)DesignTPS40055.ElementPositions.CapLowFETdVdT;
					break;
				default:
					Pos = -1;
					break;
			}
			// For example, ResistorTiming returns 3 and CapacitorOptional5 returns 33.
			return Pos;
		}


		//  This function receives a Part array position as input
		//  and returns that position's matching ElementRole for this Controller.
		public override ElementRoles GetRoleByPartPosition(int Pos)
		{
			// Integers outside 0..33 still convert to the enum type. They fall through to the
			// default branch and give RoleNotDefined.
			ElementPositions Position;
			try {
				Position = (ElementPositions)Pos;
			} catch (Exception) {
				return ElementRoles.RoleNotDefined;
			}

			ElementRoles AssignRole = ElementRoles.RoleNotDefined;
			// This is the inverse of GetPartPositionByRole for every position that has a role.
			// Keep the two switches in step when adding a slot.
			switch (Position) {
                case ElementPositions.ResTiming:
					AssignRole = ElementRoles.ResistorTiming;
					break;
                case ElementPositions.ResHysteresis:
					AssignRole = ElementRoles.ResistorHysteresis;
					break;
				case ElementPositions.CapByPass:
					AssignRole = ElementRoles.CapacitorByPass;
					break;
                case ElementPositions.ResBoost:
                    AssignRole = ElementRoles.ResistorBoost;
					break;
                case ElementPositions.CapBoost:
                    AssignRole = ElementRoles.CapacitorBoost;
					break;
				case ElementPositions.CapByPassExtra:
					AssignRole = ElementRoles.CapacitorByPassExtra;
					break;
                case ElementPositions.CapHysteresis:
					AssignRole = ElementRoles.CapacitorHysteresis;
					break;
                case ElementPositions.ResSwitchNode:
					AssignRole = ElementRoles.ResistorSwitchNode;
					break;
                case ElementPositions.DioHysteresis:
                    AssignRole = ElementRoles.DiodeHysteresis;
                    break;
                case ElementPositions.CapCurrentLimit:
                    AssignRole = ElementRoles.CapacitorCurrentLimit;
					break;
                case ElementPositions.ResUVLOTopDivider:
                    AssignRole = ElementRoles.ResistorUVLOTopDivider;
					break;
				case ElementPositions.CapInputBulk:
					AssignRole = ElementRoles.CapacitorInBulk;
					break;
				case ElementPositions.CapInputHighFreq:
					AssignRole = ElementRoles.CapacitorInHighFreq;
					break;
                case ElementPositions.CapOutputBulk:
					AssignRole = ElementRoles.CapacitorOutBulk;
					break;
                case ElementPositions.CapOutputHighFreq:
					AssignRole = ElementRoles.CapacitorOutHighFreq;
					break;
                case ElementPositions.Controller:
                    AssignRole = ElementRoles.Controller;
					break;
				case ElementPositions.CapSnubber:
					AssignRole = ElementRoles.CapacitorSnubber;
					break;
				case ElementPositions.CapVdd:
                    AssignRole = ElementRoles.CapacitorVdd;
					break;
                case ElementPositions.CapSlowStart:
                    AssignRole = ElementRoles.CapacitorSlowStart;
					break;
                case ElementPositions.CapCompC6:
                    AssignRole = ElementRoles.CapacitorCompC6;
					break;
                case ElementPositions.CapCompC7:
                    AssignRole = ElementRoles.CapacitorCompC7;
					break;
                case ElementPositions.CapCompC8:
                    AssignRole = ElementRoles.CapacitorCompC8;
					break;
				case ElementPositions.Inductor:
					AssignRole = ElementRoles.Inductor;
					break;
                case ElementPositions.ResCurrentLimit:
                    AssignRole = ElementRoles.ResistorCurrentLimit;
					break;
				case ElementPositions.ResSnubber:
					AssignRole = ElementRoles.ResistorSnubber;
					break;
				case ElementPositions.ResDividerOutputBottom:
					AssignRole = ElementRoles.ResistorCompBotDivider;
					break;
				case ElementPositions.ResDividerOutputTop:
					AssignRole = ElementRoles.ResistorCompTopDivider;
					break;
				case ElementPositions.ResCompR3:
                    AssignRole = ElementRoles.ResistorCompR3;
					break;
                case ElementPositions.ResCompR5:
                    AssignRole = ElementRoles.ResistorCompR5;
					break;
				case ElementPositions.MosFetTop:
                    AssignRole = ElementRoles.MosFETHighSide;
					break;
				case ElementPositions.MosFetBottom:
					AssignRole = ElementRoles.MosFETLowSide;
					break;
				case ElementPositions.ResSync:
					AssignRole = ElementRoles.ResistorSYNC;
					break;
				case ElementPositions.CapLowFETdVdT:
					AssignRole = ElementRoles.CapacitorOptional5;
					break;
				default:
					AssignRole = ElementRoles.RoleNotDefined;
					break;
			}

			// RoleNotDefined signals both an out-of-range position and a slot with no role, such
			// as CapOutputExtra.
			return AssignRole;

		}

        /// <summary>
        /// Uses the same integer index as ElementPositions. For example, position 13
        /// (CapCurrentLimit) yields "C14".
        /// </summary>
        public override string GetDefaultRefDesByPosition(int Position)
        {
            // Enum.IsDefined checks that the integer is one of DefaultRefDes's values, 0 to 33.
            // Anything else, including negatives such as the −1 from GetPartPositionByRole,
            // returns the "NoRefDes" text.
            if (Enum.IsDefined(typeof(DefaultRefDes), Position))
            {
                return ((DefaultRefDes)Position).ToString();
            }
            return "NoRefDes";
        }



        /// <summary>
        /// Not so important for regulator architecture, the old way wanted the elementpositions enumeration array i.e. not an
        /// array of the channels enumeration positions 
        /// </summary>
        /// <returns></returns>
        public override System.Array GetElementPositionsEnumerationArray()
        {
            // Returns all 34 ElementPositions values in ascending numeric order.
            return Enum.GetValues(typeof(DesignTPS40055.ElementPositions));
        }


        /// <summary>
        /// True if Refdes should be Read-Only.
        /// False otherwise.
        /// </summary>
        /// <param name="Pos"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool IsReadOnly = false;
            // A value outside the enum's range reaches the default branch and reports not
            // read-only.
            ElementPositions Position = (ElementPositions)Pos;
            // Only the Controller (0) and timing resistor (3) slots are read-only; every other
            // slot can be edited.
            switch (Position) {
                case ElementPositions.Controller:
                    IsReadOnly = true;
                    break;

                case ElementPositions.ResTiming:
                    IsReadOnly = true;
                    break;

                default:
                    IsReadOnly = false;
                    break;
            }
            return IsReadOnly;
        }



        /// <summary>
        /// Sorts each slot into an editing category. Any slot without a case, and any out-of-range
        /// integer, is Normal.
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
                return SocketTypes.NotDefined;
            }

            SocketTypes AssignSocketType = SocketTypes.NotDefined;
            switch (Position)
            {
                // These support parts allow only label changes.
                case ElementPositions.ResUVLOTopDivider:
                case ElementPositions.ResTiming: 
                case ElementPositions.CapByPass:
                case ElementPositions.CapSlowStart:
                case ElementPositions.CapCurrentLimit:
				case ElementPositions.ResCurrentLimit:
				case ElementPositions.CapVdd:
				case ElementPositions.CapBoost:
				case ElementPositions.CapByPassExtra:
				case ElementPositions.ResSwitchNode:
				case ElementPositions.ResBoost:
				case ElementPositions.CapHysteresis:
				case ElementPositions.ResHysteresis:
                case ElementPositions.ResSnubber:
                case ElementPositions.CapSnubber:
                case ElementPositions.ResSync:

                    AssignSocketType = SocketTypes.OnlyLabelCanBeChanged;
                    break;

                // The top output divider resistor is grouped with the compensation network.
                case ElementPositions.ResCompR3:
                case ElementPositions.CapCompC6:
                case ElementPositions.CapCompC7:
                case ElementPositions.ResCompR5:
                case ElementPositions.CapCompC8:
                case ElementPositions.ResDividerOutputTop: 
                    AssignSocketType = SocketTypes.Compensation;
                    break;

                // Only the bottom output divider resistor has its own category, separate from the
                // top resistor above.
                case ElementPositions.ResDividerOutputBottom:
                    AssignSocketType = SocketTypes.OuputVoltageDivider;
                    break;

                // This covers the controller, input and output capacitors, inductor, both MOSFETs,
                // the hysteresis diode, CapOutputExtra and CapLowFETdVdT.
                default:
                    AssignSocketType = SocketTypes.Normal;
                    break;
            }
            return AssignSocketType;
        }

        #endregion



		#region "Calculation Process Methods"

		protected override OperationResult CalculateSpecForUVLOComponentSelection(int ChannelNum)
		{
			// This runs after the timing resistor has been chosen. It reads the Value of the
			// actual Resistor component in that socket, not its Target spec, so the socket must
			// already hold a Resistor.
			Socket Target = Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOTopDivider);
			Target.Target.IsNeeded = true;
            double TimingResistance = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorTiming)).Value;
            // R = (VinMin − 3.5) × (58.14 × Rt / 1000 + 1340), with Rt in ohms. For VinMin = 10 V
            // and Rt = 170 kΩ: 58.14 × 170 + 1340 = 11223.8, and times 6.5 ≈ 72.95 kΩ, which is
            // then snapped to the closest standard value. A VinMin below 3.5 V makes the result
            // negative.
            double UVLOResistance = (_DesignSpecToUse.GetChannel(ChannelNum).VinMin - 3.5) * (58.14 * TimingResistance / 1000 + 1340);

            Target.Target.ValueMax = DesignCalculations.FindStandardValueResistor(UVLOResistance, StandardValueOptions.FindClosest);
			Target.Target.WattageMax = 0.0625;

			return new OperationResult(true, "R kff is selected.");
		}

        protected override OperationResult CalculateSpecForSnubberRCCircuit(int ChannelNum, bool Enable)
        {
            // The capacitor voltage limit is the output voltage plus half the ripple. For example,
            // 1.8 V with 0.036 V of ripple gives 1.818 V.
            double Vout = _DesignSpecToUse.GetChannel(ChannelNum).Vout + _DesignSpecToUse.GetChannel(ChannelNum).VoRipple / 2;
            double Vin = _DesignSpecToUse.GetChannel(ChannelNum).VinMax;

            ElementRoles ElementToLookFor = ElementRoles.CapacitorSnubber;
            // The snubber sockets are always looked up on channel 0, while the voltages come from
            // ChannelNum.
            Socket TargetSocketC = Channels.getSocket(0, ElementToLookFor);

            if (!(TargetSocketC == null))
            {
                TargetSocketC.Target.IsNeeded = true;
                // The snubber capacitor is fixed at 2.2 nF.
                TargetSocketC.Target.ValueMax = 2.2 * System.Math.Pow(10, -9);
                TargetSocketC.Target.VoltageMax = Vout;
            }

            double RSnubberC = Convert.ToDouble(TargetSocketC.Target.ValueMax);

            Socket TargetSocketR = Channels.getSocket(0, ElementRoles.ResistorSnubber);

            if (!(TargetSocketR == null))
            {
                TargetSocketR.Target.IsNeeded = true;
                // The snubber resistor is fixed at 4.7 Ω.
                TargetSocketR.Target.ValueMax = 4.7;

                // P = Vin² × C × f. For example, VinMax = 14 V at 300 kHz: 196 × 2.2e-9 × 300000 ≈
                // 0.129 W, which falls in the (0.125, 0.250] band and is rounded up to 0.25 W.
                double Watt = (Vin * Vin * RSnubberC * this._DesignSpecToUse.FrequencySwitching);

                // Rounds the computed power up to a rating step: up to 0.05 → 0.063, up to 0.063 →
                // 0.100, up to 0.125 → 0.125, up to 0.250 → 0.250. Anything above 0.25 W is left
                // unrounded.
                if (Watt <= 0.05)
                {
                    Watt = 0.063;
                } else if (Watt > 0.05 && Watt <= 0.063)
                {
                    Watt = 0.100;
                } else if (Watt > 0.063 && Watt <= 0.125)
                {
                    Watt = 0.125;
                } else if (Watt > 0.125 && Watt <= 0.250)
                {
                    Watt = 0.250;
                }

                TargetSocketR.Target.WattageMax = Watt;
                TargetSocketR.Target.Tolerance =  ToleranceSpecifications.FivePercent;
            }

            return new OperationResult(true, "success");
        }

        protected override OperationResult CalculateResistorSpecForSyncResistor(int ChannelNum)
        {
            //set 1000 ohms spec
            Socket TargetSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorSYNC);

            // If the socket is missing, nothing is set, and the method still reports success.
            if (!(TargetSocket == null))
            {
                // ValueMin and ValueMax are both 1000 Ω, which pins the resistor to exactly 1 kΩ,
                // with one part, 10% tolerance and a 1/16 W rating.
                TargetSocket.Target.QtyMax = 1;
                TargetSocket.Target.Tolerance = ToleranceSpecifications.TenPercent;
                TargetSocket.Target.ValueMax = 1000;
                TargetSocket.Target.ValueMin = 1000;
                TargetSocket.Target.WattageMax = Resistor.SixteenthWatt;
                TargetSocket.Target.IsNeeded = true;
            }

            return new OperationResult(true, "Sync Resistor set to 1K.");
        }

        protected override OperationResult Decouple(int ChannelNum)
        {
            // OPR collects user messages as each part is placed.
            var OPR = new OperationResult(true, "\nDecouple Routine Started.");
            OperationResult OPRResults;
           //now select decouple Capacitor and Snubber Capacitor
           //CBYP  = 0.1uF
            OPRResults = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorByPass, System.Math.Pow(10, -7), 5, ToleranceSpecifications.OnePercent);
            // From here through the hysteresis resistor, each failure returns at once with the
            // failed result merged into OPR via +=. Later parts are then left unselected.
            if (!OPRResults.Success)
                    return OPR += OPRResults;

            OPR.AddToUserMessage("Capacitor ByPass  Selected.");

            //CBYPEX = 1uF
			OPRResults = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorByPassExtra, System.Math.Pow(10, -6), 10, ToleranceSpecifications.OnePercent);
			if (!OPRResults.Success)
				return OPR += OPRResults;

			OPR.AddToUserMessage("Capacitor ByPass 10 (CapacitorByPassExtra)  Selected.");
            //CSL =100pF
			OPRResults = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorCurrentLimit, System.Math.Pow(10, -10), 40, ToleranceSpecifications.OnePercent);
			if (!OPRResults.Success)
					return OPR += OPRResults;

			OPR.AddToUserMessage("Current Limit Capacitor is Selected.");

            //CBOOST =0.1uF
			OPRResults = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorBoost, System.Math.Pow(10, -7), _DesignSpecToUse.GetChannel(0).VinMax + 9, ToleranceSpecifications.OnePercent);
			if (!OPRResults.Success)
				return OPR += OPRResults;


			OPR.AddToUserMessage("Boost Capacitor is Selected.");


            //CVDD 0.1uF
			OPRResults = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorVdd, (0.1 * (System.Math.Pow(10, -6))), 25, ToleranceSpecifications.TenPercent);
            if (!OPRResults.Success)
                return OPR += OPRResults;
                 
            OPR.AddToUserMessage("VDD Cap Selected.");


            //Rsw90 = 0 ohm +-1%
			OPRResults = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorSwitchNode, 0, 0, ToleranceSpecifications.OnePercent);
			if (!OPRResults.Success)
					return OPR += OPRResults;

			OPR.AddToUserMessage("Switch Node Res Selected.");

            //Rboost = 0Ohm +- 1%
			OPRResults = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorBoost, 0, 0, ToleranceSpecifications.OnePercent);
			if (!OPRResults.Success)
					return OPR += OPRResults;

			OPR.AddToUserMessage("Boost Res Selected.");

            //Chyst = 470pF
			OPRResults = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorHysteresis, (470 * (System.Math.Pow(10, -12))), 20, ToleranceSpecifications.OnePercent);
			if (!OPRResults.Success)
					return OPR += OPRResults;

			OPR.AddToUserMessage("Capacitor Hysteresis  Selected.");

            //Rhyst = 243K
			OPRResults = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorHysteresis, 243000, 0.0625, ToleranceSpecifications.OnePercent);
			if (!OPRResults.Success)
				return OPR += OPRResults;

			OPR.AddToUserMessage("Hysteresis Res Selected.");
            
            //Select Diode for Chyst
            var daDiodes = new DiodeViewTableAdapter();
			// The hysteresis diode is a real database part, found by the fixed part number
			// "1N4148W", not a virtual part.
			Diode DiodeHy = new Diode();
            DiodeDataSet.DiodeViewDataTable dtDiodes = new DiodeDataSet.DiodeViewDataTable();
			dtDiodes = daDiodes.GetDataByPartNumber("1N4148W");



			// If the part number is not found, the method returns a new failed OperationResult
			// instead of OPR. The messages gathered so far in OPR are not part of that result.
			if (dtDiodes.Rows.Count < 1) {
                OPR.AddToUserMessage("\nHysterisis Diode not found in the datbase.");
				return new OperationResult(false, "\nHysterisis Diode not found in the datbase.");

            }


			// Only the first matching row is used. The diode is stored in the socket only when it
			// populates from that row's GUID; otherwise Decouple stops with a failure.
			bool isok = DiodeHy.PopulateFromElementID(dtDiodes[0].GUID);
			if (isok) {
				Channels.setSocketComponent(ChannelNum, ElementRoles.DiodeHysteresis, DiodeHy);
				OPR.AddToUserMessage("\nHysteresis Diode Selection Complete.");

            } else {
				return OPR += new OperationResult(false, "\nHysteresis Diode Selection Failed, couldn't populate the Hysteresis Diode from the database.");

			}


            //'Select any Missing Resistors
			OPRResults = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorBoost, 8.2, 0.0625, ToleranceSpecifications.OnePercent);
            OPR.AddToUserMessage(OPRResults.UserMessage);

			OPRResults = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorSwitchNode, 0, 0.0625, ToleranceSpecifications.OnePercent);
			OPR.AddToUserMessage(OPRResults.UserMessage);

            
            //Logic Fet, Low Side FET
            

            bool OnlySetFalseOnLogicFetFailure = false;

            // The optional low-side capacitor is sized only when a low-side MOSFET is already in
            // its socket. Decouple must therefore run after FET selection for this branch to
            // apply.
            Socket LowFetSocket = Channels.getSocket(ChannelNum, ElementRoles.MosFETLowSide);
            if (!(LowFetSocket == null))
            {
                if (!(LowFetSocket.isComponentNullOrEmpty()))
                {
                    BusinessLayer.Engine.MosFET LowFet = (BusinessLayer.Engine.MosFET)LowFetSocket.Component;
                    // The reference point is taken as half the FET's breakdown voltage, with a
                    // gate-source voltage of one third of that. For example, a 30 V breakdown
                    // gives VDrainMax = 15 V and VGateSource = 5 V.
                    double VDrainMax = LowFet.BreakdownVoltage * 0.5;
                    double VGateSource = VDrainMax / 3;

                    // These checks keep the divisors nonzero: the scaling denominator, Qgs in the
                    // ratio and the threshold voltage in the capacitor formula.
                    if (VDrainMax + VGateSource != 0.0 && LowFet.GateSourceCharge != 0.0 && LowFet.ThresholdVoltage != 0.0)
                    {
                        //Scale Qgd from the breakdown voltage point to VinMax
                        double VinMax = _DesignSpecToUse.GetChannel(ChannelNum).VinMax;
                        double Qgd = LowFet.GateDrainCharge;
                        // Qgd is scaled in a straight line from (VDrainMax + VGateSource) to
                        // (VinMax + VGateSource). For example, Qgd = 4 nC, VinMax = 14 V and VGS =
                        // 5 V give 4 × 19 / 20 = 3.8 nC.
                        double ScaledQgd = Qgd * (VinMax + VGateSource) / (VDrainMax + VGateSource);
                        double Qgs = LowFet.GateSourceCharge;
                        // The capacitor is needed only when the scaled Qgd is larger than Qgs.
                        if (ScaledQgd / Qgs > 1)
                        {
                            // C = (1.25 × ScaledQgd − Qgs) / Vth, rounded up to a standard value.
                            // With 3.8 nC, Qgs = 3 nC and Vth = 2 V: (4.75 − 3) / 2 = 0.875 nF,
                            // and the next standard value at or above that is used.
                            double tmpValue = ((1.25 * ScaledQgd - Qgs) / LowFet.ThresholdVoltage);
                            tmpValue = DesignCalculations.FindStandardValueCapacitor(tmpValue, StandardValueOptions.FindLargerOrEqual);

                            OPRResults = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorOptional5, tmpValue, VinMax, ToleranceSpecifications.TwentyPercent);
                            OPR.AddToUserMessage(OPRResults.UserMessage);
                            if (OPRResults.Success)
                            {
                                // Set true only when the capacitor was actually selected. Every
                                // other path, including the skipped ones, leads to the clearing
                                // step below.
                                OnlySetFalseOnLogicFetFailure = true;
                            }
                            else
                            {
                                // The selection failure marks the whole result failed but does not
                                // return early, so the closing message is still added.
                                OPR.Success = false;
                            }
                        }
                    }
                }
            }

            // When the capacitor was not selected, any component already in channel 0's
            // CapacitorOptional5 socket is cleared.
            // SchematicAddRemoveSpecialPicturesAndNameValueLabels then sees it empty and removes
            // that capacitor's label and pictures.
            if (!OnlySetFalseOnLogicFetFailure)
            {
                Socket OptionalCap5 = Channels.getSocket(0, ElementRoles.CapacitorOptional5);
                if (!(OptionalCap5 == null))
                {
                    OptionalCap5.Component = null;
                }
            }

			
            OPR.AddToUserMessage("Standard Parts Selection Complete.");

			return OPR;

		}

		#endregion


		#region "Analysis Calculation Methods"

		protected override double AnalysisCalculateUVLOVinStartNom()
		{
			// The start threshold is 80% of channel 0's VinMin, but never below the controller's
			// internal nominal start level. For example, VinMin = 10 V gives 8 V, unless the
			// controller's level is higher.
			double VinstartNom = _DesignSpecToUse.GetChannel(0).VinMin * 0.8;
            if (VinstartNom < _Controller.UVLOInternalNomStart)
			{
                VinstartNom = _Controller.UVLOInternalNomStart;
			}

			return VinstartNom;
		}


		protected override double AnalysisCalculateUVLOVinStopNom()
		{
			// Uses the same 80% of VinMin as the start threshold, so start and stop differ only
			// when one of the controller's internal floors applies.
			double VinstopNom = _DesignSpecToUse.GetChannel(0).VinMin * 0.8;
            if (VinstopNom < _Controller.UVLOInternalNomStop)
			{
                VinstopNom = _Controller.UVLOInternalNomStop;
			}

			return VinstopNom;
		}


		protected override double AnalysisCalculateSoftStartMin()
		{
            // The soft-start time comes straight from the controller's internal minimum. It does
            // not depend on the slow-start capacitor chosen below.
            double SoftStart = _Controller.SoftStartInternalTimeMin;
			return SoftStart;
		}


		protected override double AnalysisCalculateSoftStartMax()
		{
            double SoftStart = _Controller.SoftStartInternalTimeMax;
			return SoftStart;
		}


        /// <summary>
        /// Controller loss is bias current × Vin. For example, 1.5 mA at 12 V gives 18 mW.
        /// </summary>
        protected override double AnalysisCalculateControllerLoss(double Vin)
        {
            double PwrLoss = _Controller.BiasCurrent * Vin;
            return PwrLoss;


        }

		#endregion


		#region "Schematic and Design Tool Specific Methods"

		/// <summary>
		/// Calculates the slow start capacitor.
		/// </summary>
		/// <param name="ChannelNum"></param>
		/// <returns></returns>
		protected override OperationResult CalculateSpecForSlowStartComponentSelection(int ChannelNum)
		{
            // Marks the slow-start capacitor as needed on the given channel before sizing it.
            Socket Target = Channels.getSocket(ChannelNum, ElementRoles.CapacitorSlowStart);
			Target.Target.IsNeeded = true;
            double VOUT = 0.7; //0.7V vout,ss

            //The Slow Start Time = C[SS] * VREF / I[CH,SS] = 0.7 x C[SS] / I[CH,SS]
            Target.Target.ValueMax = _DesignSpecToUse.SoftStartTime * _Controller.SoftStartChargeCurrentNominal / VOUT;
            Target.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(Target.Target.ValueMax, StandardValueOptions.FindClosest);
            // The capacitor only sees the 0.7 V level, so its voltage rating target is derived
            // from that and not from Vin or Vout.
            Target.Target.VoltageMax = VOUT;
            Target.Target.VoltageRatingTarget = Capacitor.FindReasonableVoltageRatingForVoltage(Target.Target.VoltageMax);

			return new OperationResult(true, "Slow Start Cap Value Calculated.");
		}


		protected override void SchematicAddRemoveSpecialPicturesAndNameValueLabels()
		{
			//The logic fet cap needs to be removed if it isn't needed.  The pictures and Label.
            Socket LogicFet = Channels.getSocket(0, ElementRoles.CapacitorOptional5);
            // The CapacitorOptional5 socket on channel 0 is read here; Decouple fills or clears
            // it. A missing socket or an empty one removes that capacitor's label and pictures; a
            // filled one adds the extra picture element "Image33".
            if (LogicFet == null || LogicFet.isComponentNullOrEmpty())
            {
                SchematicNameValueLabelRemove(0, ElementRoles.CapacitorOptional5);
                SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.CapacitorOptional5);
                
            } else {
                SchematicElementsAddNewPicture("Image33");
            }

		}


		protected override OperationResult CalculateResistorSpecForCurrentLimitResistor(int ChannelNum)
		{
            // Uses the larger high-side FET on-resistance of the VinMax and VinMin analyses. Those
            // ActualCalulated results must already exist, so this step runs after the FET
            // analysis.
            double MaxRDSon = DesignCalculations.GetLarger(Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide).ActualCalulatedWithVinMax.Resistance, Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide).ActualCalulatedWithVinMin.Resistance);
            // The peak current is channel 0's IoutMax plus half the larger of two peak-to-peak
            // currents. One comes from the inductor's VinMax results and the other from the
            // high-side FET's VinMin results.
            double MaxCurrent = _DesignSpecToUse.GetChannel(0).IoutMax + DesignCalculations.GetLarger(Channels.getSocket(ChannelNum, ElementRoles.Inductor).ActualCalulatedWithVinMax.PeakToPeakCurrent, Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide).ActualCalulatedWithVinMin.PeakToPeakCurrent) / 2;
            double RCS;
            double CSS = 8.5 * System.Math.Pow(10, -6);
			// R = (I × Rds − 0.020) / (1.12 × CSS) + 0.04286 / CSS, with CSS = 8.5 µA. For I = 11
			// A and Rds = 10 mΩ: 0.09 / 9.52e-6 ≈ 9454, plus 5042 ≈ 14.5 kΩ.
			RCS = (MaxCurrent * MaxRDSon - 0.020) / (1.12 * CSS) + 0.04286 / CSS;
            // A zero or negative result falls back to 1 kΩ before being snapped to the closest
            // standard value.
            if (RCS <= 0)
                RCS = 1 * System.Math.Pow(10, 3);
			Socket CL = Channels.getSocket(ChannelNum, ElementRoles.ResistorCurrentLimit);
			CL.Target.WattageMax = 0.0625;
			CL.Target.ValueMax = DesignCalculations.FindStandardValueResistor(RCS, Enumerations.StandardValueOptions.FindClosest);
			return new OperationResult(true, "Current Limit Resistor Spec Calculated.");
        }

		#endregion


	}

}
