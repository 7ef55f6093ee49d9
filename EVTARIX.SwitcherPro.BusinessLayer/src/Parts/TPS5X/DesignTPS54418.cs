/*
 * Describes a switcher design built around a single-channel TPS54418-style controller, layered on
 * the DesignSWIFT base. The ElementPositions enum fixes the socket slot numbers. The role,
 * socket-type, read-only and reference-designator lookups all translate through those same
 * numbers. The calculation overrides turn the design inputs into target values on sockets: timing,
 * soft-start, UVLO, inductor and compensation parts. The Analysis methods run the soft-start and
 * UVLO formulas backwards from the parts actually placed. The frequency-table pair lets a dialog
 * read the compensation poles and zeros and write edited ones back.
 */
using System;
using System.Data;
using System.Globalization;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using DR = MelviDor.DesignReport;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
	/// <summary>
	/// Everything here works on channel 0 of a single-phase part; the Analysis methods read channel
	/// 0 no matter which channel is being designed.
	/// </summary>
	public class DesignTPS54418 : DesignSWIFT
	{
		#region Enums
		//create labels for each position - this static list is also used in the base layer to relate each position to an element role
		public enum ElementPositions
		{
			/// <summary>
			/// Each number is the socket slot index that the lookup overrides below convert to and
			/// from an ElementRoles value; the numbers must stay unique and match the DefaultRefDes
			/// numbering.
			/// </summary>
			Controller = 0,
			CapInputBulk = 1,
			Inductor = 2,
			ResDividerOutputTop = 3,
			ResDividerOutputBottom = 4,
			CapOutputBulk = 5,
			CapOutputHighFreq = 6,
			CapCompC7 = 7,
			CapBoot = 8,
			ResUVLOBottom = 9,
			CapCompC6 = 10,
			ResUVLOTop = 11,
			ResCompR3 = 12,
			CapInputHighFreq = 13,
			CapSlowStart = 14,
			ResistorTiming = 15,
		}

		//create indexes to reference default ref descriptors in store
		public enum DefaultRefDes
		{
			/// <summary>
			/// Shares its numbering with ElementPositions, so a slot's default label is the name
			/// with the same number: slot 9 (ResUVLOBottom) is labelled R3 and slot 13
			/// (CapInputHighFreq) is labelled C7.
			/// </summary>
			U1 = 0,
			C1 = 1,
			L1 = 2,
			R1 = 3,
			R2 = 4,
			C2 = 5,
			C3 = 6,
			C4 = 7,
			C5 = 8,
			R3 = 9,
			C6 = 10,
			R4 = 11,
			R5 = 12,
			C7 = 13,
			C8 = 14,
			R6 = 15,
		}

		#endregion Enums

		#region Constructors

		/// <summary>
		/// Base construction must run first because Channels.getCalculation(0) has to exist before
		/// its Kfactor is set at the end.
		/// </summary>
		public DesignTPS54418()
			: base()
		{
            PartSpecificationCapacitorOutputBulk = new Specification.CapacitorSpec.PartSpecificationOutputCapacitorCurrentModeSWIFT();
			// Only the top feedback resistor has a default (100 kΩ); the bottom one is left null.
			ResistorDividerTopValueDefault = new double?(100.0E3);
			ResistorDividerBotValueDefault = null;
            GateVoltageBehaviorHighSide = new GateVoltageIsVin(0.0);
			GateVoltageBehaviorLowSide = new GateVoltageIsVin(0.0);


			CustomMessagesBehavior = new Calculation.CustomMessages.CustomMessagesTPS54620();

			SchematicName = @"TPS54418";
			#region Default Specs
			//sets defaults for input form - use changeable property settings get/set
			_DesignSpecDefaults =	new DesignInput
				(
					1,
					DesignPriorities.Efficiency,
					ElementTypes.CapCeramic,
					false,
					false,
					false,
					false,
					0.006,
					false,
					25,
					1000.0E3,
					ControllerApplicationTypes.Simple,
					3.5
				);

			//channel 1 settings
			DesignInputChannel dsic1	= new DesignInputChannel
				(
					1.8,
					3.3,
					5.0,
					6.0,
					0.1,
					7,
					0.7560,
					0.35,
					TRANSIENT_SWIFT_CURRENT_STEP,
					TRANSIENT_SWIFT_VOLTAGE_STEP,
					10,
					70,
					0.0
				);
			// Only slot 0 is filled; no second channel is configured.
			_DesignSpecDefaults.SetChannel(0, dsic1);
			//channel 2 settings - not used since not a dual phase controller

			#endregion Default Specs

			_NetListSupported = false;

            _KagrSpec = 0.1;
            // This Kfactor is the ripple fraction in the inductor sizing denominator, so 0.3 sizes
            // the inductor for about 30% ripple of the output current.
            Channels.getCalculation(0).Kfactor = 0.3;
		}

        #endregion

        #region Virtual Property and Method Overrides

        /// <summary>
        /// Gives the same slot for every channel. Roles with no slot here return -1, including
        /// MosFETHighSide, CapacitorCompC8 and ResistorCompR5. Those roles are later fetched with
        /// null checks.
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
		{
			// -1 is the "no slot" result that callers get for any unmapped role.
			int position = -1;
			switch (Role)
			{
				case ElementRoles.Controller:
					position = (int)DesignTPS54418.ElementPositions.Controller;
					break;
				case ElementRoles.CapacitorInBulk:
					position = (int)DesignTPS54418.ElementPositions.CapInputBulk;
					break;
				case ElementRoles.CapacitorInHighFreq:
					position = (int)DesignTPS54418.ElementPositions.CapInputHighFreq;
					break;
				case ElementRoles.ResistorUVLOTopDivider:
					position = (int)DesignTPS54418.ElementPositions.ResUVLOTop;
					break;
				case ElementRoles.ResistorUVLOBotDivider:
					position = (int)DesignTPS54418.ElementPositions.ResUVLOBottom;
					break;
				case ElementRoles.CapacitorBoot:
					position = (int)DesignTPS54418.ElementPositions.CapBoot;
					break;
				case ElementRoles.CapacitorSlowStart:
					position = (int)DesignTPS54418.ElementPositions.CapSlowStart;
					break;
				case ElementRoles.Inductor:
					position = (int)DesignTPS54418.ElementPositions.Inductor;
					break;
                case ElementRoles.ResistorTiming:
                    position = (int)DesignTPS54418.ElementPositions.ResistorTiming;
                    break;

                case ElementRoles.CapacitorOutBulk:
					position = (int)DesignTPS54418.ElementPositions.CapOutputBulk;
					break;
				case ElementRoles.CapacitorCompC7:
					position = (int)DesignTPS54418.ElementPositions.CapCompC7;
					break;
				case ElementRoles.CapacitorCompC6:
					position = (int)DesignTPS54418.ElementPositions.CapCompC6;
					break;
				case ElementRoles.ResistorCompR3:
					position = (int)DesignTPS54418.ElementPositions.ResCompR3;
					break;
				case ElementRoles.ResistorCompTopDivider:
					position = (int)DesignTPS54418.ElementPositions.ResDividerOutputTop;
					break;
				case ElementRoles.ResistorCompBotDivider:
					position = (int)DesignTPS54418.ElementPositions.ResDividerOutputBottom;
					break;
				case ElementRoles.CapacitorOutHighFreq:
					position = (int)DesignTPS54418.ElementPositions.CapOutputHighFreq;
					break;

				default:
					position = -1;
					break;
			}
			return position;
		}

		/// <summary>
		/// The inverse of GetPartPositionByRole for the sixteen defined slots. Any other integer
		/// falls through to the default branch and yields RoleNotDefined.
		/// </summary>
		public override ElementRoles GetRoleByPartPosition(int Pos)
		{
			DesignTPS54418.ElementPositions pos;
			try
			{
				pos = (DesignTPS54418.ElementPositions)Pos;
			}
			catch (System.Exception)
			{
				return ElementRoles.RoleNotDefined;
			}

			ElementRoles theRole = ElementRoles.RoleNotDefined;
			switch (pos)
			{
				case DesignTPS54418.ElementPositions.Controller:
					theRole = ElementRoles.Controller;
					break;
				case ElementPositions.CapInputBulk:
					theRole = ElementRoles.CapacitorInBulk;
					break;
				case ElementPositions.CapInputHighFreq:
					theRole = ElementRoles.CapacitorInHighFreq;
					break;
				case ElementPositions.ResUVLOTop:
					theRole = ElementRoles.ResistorUVLOTopDivider;
					break;
				case ElementPositions.ResUVLOBottom:
					theRole = ElementRoles.ResistorUVLOBotDivider;
					break;
				case ElementPositions.CapBoot:
					theRole = ElementRoles.CapacitorBoot;
					break;
				case ElementPositions.CapSlowStart:
					theRole = ElementRoles.CapacitorSlowStart;
					break;
				case ElementPositions.Inductor:
					theRole = ElementRoles.Inductor;
					break;
				case ElementPositions.ResistorTiming:
					theRole = ElementRoles.ResistorTiming;
					break;

				case ElementPositions.CapOutputBulk:
					theRole = ElementRoles.CapacitorOutBulk;
					break;
				case ElementPositions.CapCompC7:
					theRole = ElementRoles.CapacitorCompC7;
					break;
				case ElementPositions.CapCompC6:
					theRole = ElementRoles.CapacitorCompC6;
					break;
				case ElementPositions.ResCompR3:
					theRole = ElementRoles.ResistorCompR3;
					break;
				case ElementPositions.ResDividerOutputTop:
					theRole = ElementRoles.ResistorCompTopDivider;
					break;
				case ElementPositions.ResDividerOutputBottom:
					theRole = ElementRoles.ResistorCompBotDivider;
					break;
				case ElementPositions.CapOutputHighFreq:
					theRole = ElementRoles.CapacitorOutHighFreq;
					break;

				default:
					theRole = ElementRoles.RoleNotDefined;
					break;
			}
			return theRole;
		}

		/// <summary>
		/// Enum.IsDefined keeps out-of-range numbers from turning into a bare numeric string. For
		/// example, 3 gives "R1", while 16 or -1 gives "NoRefDes".
		/// </summary>
		public override string GetDefaultRefDesByPosition(int Position)
		{
			//used to pull default RefDes assigned to a position from ENUM list
			if (Enum.IsDefined(typeof(DesignTPS54418.DefaultRefDes), Position))
			{
				DesignTPS54418.DefaultRefDes theRefDes = (DesignTPS54418.DefaultRefDes)Position;
				return theRefDes.ToString(CultureInfo.InvariantCulture);
			}
			return "NoRefDes";
		}

		/// <summary>
		/// Returns all sixteen slot values in ascending numeric order, which callers can use to
		/// walk every socket.
		/// </summary>
		public override System.Array GetElementPositionsEnumerationArray()
		{
			return Enum.GetValues(typeof(DesignTPS54418.ElementPositions));
		}

		/// <summary>
		/// Only the controller slot (0) is read-only; every other number, including undefined ones,
		/// reports editable.
		/// </summary>
		public override bool GetSocketReadOnlyInfoByPosition(int Pos)
		{
			bool readOnly = false;
			ElementPositions thePos = (ElementPositions)Pos;
			if (thePos == ElementPositions.Controller)
			{
				readOnly = true;
			}
			else
			{
				readOnly = false;
			}
			return readOnly;
		}

        /// <summary>
        /// Groups slots by how they may be edited. Boot, UVLO, soft-start and timing parts only
        /// allow a label change. The bottom feedback resistor is the output-voltage divider. The
        /// top divider resistor and the R3/C6/C7 network are compensation parts. Every other slot
        /// is Normal.
        /// </summary>
        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            DesignTPS54418.ElementPositions pos;
            try
            {
                pos = (DesignTPS54418.ElementPositions)Pos;
            }
            catch (System.Exception)
            {
                return SocketTypes.NotDefined;
            }

            SocketTypes theSocketType = SocketTypes.NotDefined;
            switch (pos)
            {
                case ElementPositions.CapBoot:
                case ElementPositions.ResUVLOBottom:
                case ElementPositions.ResUVLOTop:
                case ElementPositions.CapSlowStart:
                case ElementPositions.ResistorTiming:
                    theSocketType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.ResDividerOutputBottom:
                    theSocketType = SocketTypes.OuputVoltageDivider;
                    break;
                case ElementPositions.ResDividerOutputTop:
                case ElementPositions.CapCompC7:
                case ElementPositions.CapCompC6:
                case ElementPositions.ResCompR3:
                    theSocketType = SocketTypes.Compensation;
                    break;
                default:
                    theSocketType = SocketTypes.Normal;
                    break;
            }
            return theSocketType;
        }

        #endregion Virtual Property and Method Overrides

        #region Selection/Calculation Methods

        /// <summary>
        /// Calculates the resistor spec for the Timing Resistor
        /// </summary>
        /// <param name="ChannelNum">The channel number</param>
        /// <returns>OperationResult</returns>
        protected override OperationResult CalculateResistorSpecForTimingResistor(int ChannelNum)
        {
            // Marks the timing resistor as required so it is kept in the design even though its
            // value is fixed by frequency alone.
            Socket theTimingSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorTiming);
            theTimingSocket.Target.IsNeeded = true;

            // Calculate Timing resistor value using formula: RT (R4) = [(311890Ω) • (ƒSW)-1.0793] • 1000
            double resTimingTargetVal = 311890 * Math.Pow(_DesignSpecToUse.FrequencySwitching / 1000, -1.0793) * 1000;
            // FrequencySwitching is in Hz and is divided by 1000 to give kHz. For example, 1 MHz
            // gives 1000 kHz. Then 1000^-1.0793 is about 5.78e-4, times 311890 is about 180.3, and
            // times 1000 is about 180 kΩ before snapping to the nearest standard value.
            theTimingSocket.Target.ValueMax = DesignCalculations.FindStandardValueResistor(resTimingTargetVal,
                                                                                    StandardValueOptions.FindClosest);
            // 0.0625 W is the power rating target used for every small-signal resistor in this
            // file.
            theTimingSocket.Target.WattageMax = 0.0625;

            return new OperationResult(true, @"Timing Resistor is selected.");          
        }


        /// <summary>
        /// Method to update the Voltage Calculations for K-Factor, PeakToPeakRipple, PercentRippleInCurrent and PeakCurrentInInductor
        /// </summary>
        /// <param name="ChannelNum">The channel number</param>
        /// <returns>An Operation Result object that contains succes/fail and a message as its public properties</returns>
        protected override OperationResult UpdateVoltageCalculations(int ChannelNum)
        {
            // First we have to assign the RdsonSlope25to125degC parameter for the part
            Socket over = Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);

            // The high-side FET may be absent from the design, so the slope is set only when both
            // the socket and its component exist.
            if (over != null && over.Component != null)
            {
                MosFET theMOS = (MosFET)Channels.getSocketComponent(ChannelNum, ElementRoles.MosFETHighSide);

                theMOS.RdsonSlope25to125degC = 0.002;
            }

            // The slope is written before delegating so the base voltage calculations run with
            // 0.002 already on the FET.
            return base.UpdateVoltageCalculations(ChannelNum);
        }

        /// <summary>
        /// Sizes the inductor at the worst case: maximum input voltage and minimum switching
        /// frequency.
        /// </summary>
        protected override double CalculateInductorTargetValue(int ChannelNum, double IoutToUse)
        {
            double LMin;
            double ind;
            DesignInputChannel dsic = _DesignSpecToUse.GetChannel(ChannelNum);

            //use an 30% ripple current
            LMin = (dsic.Vout * (dsic.VinMax - dsic.Vout)) / (dsic.VinMax * _DesignCalcs.FrequencySwitchingMin * IoutToUse * Channels.getCalculation(ChannelNum).Kfactor);

            // The minimum clamp runs before the maximum clamp, so if the controller's range were
            // inverted the maximum would win.
            if (_Controller.InductanceMin > LMin)
            {
                LMin = _Controller.InductanceMin;
            }
            if (_Controller.InductanceMax < LMin)
            {
                LMin = _Controller.InductanceMax;
            }
            // Rounding down keeps the chosen inductance at or below the clamped value, which gives
            // slightly more ripple rather than less.
            ind = DesignCalculations.FindStandardValueInductor(LMin, StandardValueOptions.FindSmallerOrEqual);

            return ind;
        }

        /// <summary>
        /// Applies frequencies edited in the dialog. It copies them into the loop calculator,
        /// derives the R1, R2, R3, C6 and C7 values, writes those as socket targets, then lets the
        /// base pick real parts.
        /// </summary>
        public override OperationResult SetDesignCompensationComponentsFromFrequenciesTable(int ChannelNum, DesignEngine.FrequencyTable FreqTable)
        {

            // Calculate highest peak output voltage and then find minimum rating to use.
            double OutputPeakVoltageMax = CalculatePeakOutputVoltage(ChannelNum);
            double voltageRating = Capacitor.FindReasonableVoltageRatingForVoltage(OutputPeakVoltageMax);

            DesignEngine.FrequencyTypes theType;
            double theValue;
            // The calculator comes back already filled from the current design, so any frequency
            // type missing from the table keeps its existing value.
            GainPhaseCalculator TPS544LoopStability = RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, ChannelNum);

            for (int i = 0; i < FreqTable.Rows.Count; i++)
            {
                // FrequencyType is stored as the integer enum value, as
                // RetrieveDesignCompensationFrequenciesTable writes it. Value is parsed with
                // invariant culture so decimal separators don't depend on the user's locale.
                theType = (EVTARIX.SwitcherPro.BusinessLayer.Engine.DesignEngine.FrequencyTypes)int.Parse(FreqTable.Rows[i]["FrequencyType"].ToString(), CultureInfo.InvariantCulture);
                theValue = (double)double.Parse(Convert.ToString(FreqTable.Rows[i]["Value"], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                // FreqCrossOver rows are read and ignored. If two rows share a type, the later row
                // wins.
                if (theType == EVTARIX.SwitcherPro.BusinessLayer.Engine.DesignEngine.FrequencyTypes.FreqCrossOver)
                { //Not in use... Alternative for Fint.  Allows you to select crossover frequency given Rdroop
                }
                else if (theType == EVTARIX.SwitcherPro.BusinessLayer.Engine.DesignEngine.FrequencyTypes.FirstPole)
                {
                    TPS544LoopStability.Fp1 = theValue;
                }
                else if (theType == EVTARIX.SwitcherPro.BusinessLayer.Engine.DesignEngine.FrequencyTypes.FirstZero)
                {
                    TPS544LoopStability.Fz1 = theValue;
                }
                else if (theType == EVTARIX.SwitcherPro.BusinessLayer.Engine.DesignEngine.FrequencyTypes.FreqIntCrossOver)
                {
                    TPS544LoopStability.Fint = theValue;
                }
            }
            // Must run after all three frequencies are loaded, since it derives the component
            // values from Fp1, Fz1 and Fint together.
            TPS544LoopStability.CalcType2CompensationValuesForWhatIfCaseBasedOnFreq();
            //The other computation values are not used unless you changed them directly.
            Socket SocketToUse = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider);
            // R1 is written exactly as calculated. The other four values are snapped to standard
            // values below.
            SocketToUse.Target.ValueMax = TPS544LoopStability.R1;
            SocketToUse.Target.WattageMax = 0.0625;

            SocketToUse = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
            SocketToUse.Target.ValueMax = TPS544LoopStability.R2;
            // R2 is rounded down, while R3, C6 and C7 go to the closest standard value.
            SocketToUse.Target.ValueMax = DesignCalculations.FindStandardValueResistor(SocketToUse.Target.ValueMax, StandardValueOptions.FindSmallerOrEqual);
            SocketToUse.Target.WattageMax = 0.0625;

            SocketToUse = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR3);
            SocketToUse.Target.ValueMax = TPS544LoopStability.R3;
            SocketToUse.Target.ValueMax = DesignCalculations.FindStandardValueResistor(SocketToUse.Target.ValueMax, StandardValueOptions.FindClosest);
            SocketToUse.Target.WattageMax = 0.0625;

            SocketToUse = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC6);
            SocketToUse.Target.ValueMax = TPS544LoopStability.C6;
            SocketToUse.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(SocketToUse.Target.ValueMax, StandardValueOptions.FindClosest);
            // Both compensation capacitors are rated against the peak output voltage computed at
            // the top of the method.
            SocketToUse.Target.VoltageMax = OutputPeakVoltageMax;
            SocketToUse.Target.VoltageRatingTarget = voltageRating;

            SocketToUse = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC7);
            SocketToUse.Target.ValueMax = TPS544LoopStability.C7;
            SocketToUse.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(SocketToUse.Target.ValueMax, StandardValueOptions.FindClosest);
            SocketToUse.Target.VoltageMax = OutputPeakVoltageMax;
            SocketToUse.Target.VoltageRatingTarget = voltageRating;

            // Runs only after every target has been written, so part selection sees the complete
            // set.
            SelectCompensationComponents(_DesignSpecToUse, ChannelNum, _DesignCalcs);

            return new OperationResult(true, @"Frequency Values Loaded into design.");
        }



        /// <summary>
        /// The base adjustments run first; the overrides below then replace whatever frequency
        /// limits they set.
        /// </summary>
        protected override void DesignInputAdjustments(int ChannelNum, DesignInputNullable UsersInputSpec)
        {
            base.DesignInputAdjustments(ChannelNum, UsersInputSpec);

            // Channel settings
            _DesignSpecDefaults.GetChannel(0).IoutCurrentLimit = 10.0; // 10A Maximum

            #region Freq Calc Overrides

            // The band comes from the default switching frequency, not the user's. For 1 MHz it is
            // 774 kHz to 1.2 MHz, and the minimum feeds the inductor sizing above.
            _DesignCalcs.FrequencySwitchingMax = _DesignSpecDefaults.FrequencySwitching * 1.2;
            _DesignCalcs.FrequencySwitchingMin = _DesignSpecDefaults.FrequencySwitching * 0.774;

            #endregion Freq Calc Overrides

        }

        //Used to Create compensation table in dialog
        public override OperationResult RetrieveDesignCompensationFrequenciesTable(int ChannelNum,ref DesignEngine.FrequencyTable FreqTable)
        {
            // The table is refilled from scratch on each call, so the caller's earlier rows are
            // discarded.
            FreqTable.Rows.Clear();
            DataRow theRow;

            GainPhaseCalculator TPS544LoopStability = RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, ChannelNum);
            // Each placed compensation part overrides the calculator's populated value. An empty
            // socket leaves the calculator's own value in place.
            if (Channels.getSocketComponent(ChannelNum,ElementRoles.ResistorCompTopDivider) != null)
            {
                TPS544LoopStability.R1 = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider)).Value;
            }
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider) != null)
            {
                TPS544LoopStability.R2 = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider)).Value;
            }
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompR3) != null)
            {
                TPS544LoopStability.R3 = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompR3)).Value; ;
            }
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC6) != null)
            {
                TPS544LoopStability.C6 = ((Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC6)).Value; ;
            }
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC7) != null)
            {
                TPS544LoopStability.C7 = ((Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC7)).Value; ;
            }
            // Computes Fint, Fz1 and Fp1 from the component values just loaded. This is the
            // reverse direction of CalcType2CompensationValuesForWhatIfCaseBasedOnFreq.
            TPS544LoopStability.CalcPolesNZeroesType2BasedOnComponents();
            theRow = FreqTable.NewRow();
            theRow["FrequencyType"] = (int)DesignEngine.FrequencyTypes.FreqIntCrossOver;
            theRow["Name"] = @"Int Pole Crossover";
            // Values are rounded to whole hertz for display. Editing and reapplying them therefore
            // works from the rounded numbers.
            theRow["Value"] = Math.Round(TPS544LoopStability.Fint);
            theRow["Units"] = @"Hz";
            FreqTable.Rows.Add(theRow);
            theRow = FreqTable.NewRow();
            theRow["FrequencyType"] = (int)DesignEngine.FrequencyTypes.FirstZero;
            theRow["Name"] = @"First Zero";
            theRow["Value"] = Math.Round(TPS544LoopStability.Fz1);
            theRow["Units"] = @"Hz";
            FreqTable.Rows.Add(theRow);
            theRow = FreqTable.NewRow();
            theRow["FrequencyType"] = (int)DesignEngine.FrequencyTypes.FirstPole;
            theRow["Name"] = @"First Pole";
            theRow["Value"] = Math.Round(TPS544LoopStability.Fp1);
            theRow["Units"] = @"Hz";
            FreqTable.Rows.Add(theRow);

            // Only the Value column stays editable, so the type integers that
            // SetDesignCompensationComponentsFromFrequenciesTable parses can't be changed.
            FreqTable.Columns["FrequencyType"].ReadOnly = true;
            FreqTable.Columns["Name"].ReadOnly = true;
            FreqTable.Columns["Units"].ReadOnly = true;

            return new OperationResult(true, @"Compensation Frequencies Loaded.");
        }


        /// <summary>
        /// Method to select soft start capacitor value
        /// Calculate the Slow Start Capacitor using CSS = (ssTime(uSec) * Iss(2uA) * 10^-6)/Vref(1.25V)
        /// </summary>
        /// <param name="ChannelNum">channel number</param>
        /// <returns>OperationResult</returns>
        protected override OperationResult CalculateSpecForSlowStartComponentSelection(int ChannelNum)
        {
            // Calculate the Slow Start Capacitor using CSS = (ssTime(uSec x 10^-6) * Iss(2uA)/Vref(1.25V)
            double softStartTimeSec = _DesignSpecDefaults.SoftStartTime;
            // A positive user entry is taken as microseconds and scaled to seconds. Otherwise a
            // positive active-spec value is used as-is; failing both, the default's soft-start
            // time is used unscaled.
            if(_DesignSpecUserInput.SoftStartTime != null && _DesignSpecUserInput.SoftStartTime > 0.0)
            {
                softStartTimeSec = (double)_DesignSpecUserInput.SoftStartTime * Math.Pow(10.0, -6.0);
            }
            else
            {
                if (_DesignSpecToUse.SoftStartTime > 0.0)
                {
                    softStartTimeSec = (double)_DesignSpecToUse.SoftStartTime;
                }
            }

            Socket theSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorSlowStart);
            // C = 2 µA · t / Vref. For example, 2 ms with a Vref of 0.8 V gives 2e-6 · 2e-3 / 0.8
            // = 5 nF before snapping to the nearest standard value.
            theSocket.Target.ValueMax = (2.0 * Math.Pow(10, -6) * softStartTimeSec / _Controller.Vref) ;
            theSocket.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(theSocket.Target.ValueMax, StandardValueOptions.FindClosest);
            // The soft-start capacitor gets a fixed 3 V working voltage and a 6.3 V rating target,
            // independent of Vin or Vout.
            theSocket.Target.VoltageMax = 3.0;
            theSocket.Target.VoltageRatingTarget = 6.3;

            return new OperationResult(true, @"Slow Start Component values Calculated.");
        }

        /// <summary>
        /// Method to calculate the soft start tss nominal - used for modes other than design mode (also this method be will re-written in derived classes)
        /// </summary>
        /// <returns>Nominal Softstart</returns>
        protected override double AnalysisCalculateSoftStartNom()
        {
            //1.25 (Vref) * (Css) / [10^-6 * 2uA]
            double cssValue = ((Capacitor)Channels.getSocketComponent(0, ElementRoles.CapacitorSlowStart)).Value;
            // Inverts the sizing formula: t = C · Vref / 2 µA. The 5 nF, 0.8 V example above
            // returns 2 ms.
            return cssValue*_Controller.Vref / (2.0*Math.Pow(10, -6));
        }


        /// <summary>
        /// Method to calculate UVLO component values - ro be written by derived classes
        /// </summary>
        /// <param name="ChannelNum">Channel number for calculation</param>
        /// <returns>Vin stop voltage nominal</returns>
        protected override OperationResult CalculateSpecForUVLOComponentSelection(int ChannelNum)
        {
            DesignInputChannel dsic = _DesignSpecToUse.GetChannel(ChannelNum);
            // we are calculating the value of (VinStart + VinStop)/2 = Vin
            const double vHysteresis = 1.18; //the EN Pin has a 1.18V Hysteresis
            // The stop threshold is set to Vout / 0.9 but never below 2.8 V. For example, Vout 1.8
            // V gives 2.0 V, which is raised to 2.8 V, and the start threshold becomes 3.1 V.
            double vInAtUVLO = dsic.Vout / 0.9; // Vin should always be at 90% of Vout so selecting that no matter how small Vout is.
			double realVIN = vInAtUVLO;
			if (realVIN < 2.8)
				realVIN = 2.8;
			
            double vInStart = realVIN + 0.3;
            // Continuing the example: (3.1 · 0.944 − 2.8) / 2.59e-6 = 0.1264 / 2.59e-6, about 48.8
            // kΩ for the top resistor.
            double ResUVLO_Top = (vInStart * 0.944 - realVIN) / 2.59E-6;

            Socket UVLO_Top = Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOTopDivider);
            UVLO_Top.Target.ValueMax = DesignCalculations.FindStandardValueResistor(ResUVLO_Top, StandardValueOptions.FindClosest);
            // The snapped top value is read back so the bottom resistor is sized against the part
            // that will actually be fitted.
            ResUVLO_Top = UVLO_Top.Target.ValueMax;
            UVLO_Top.Target.WattageMax = 0.0625;

            // With top ≈ 48.8 kΩ: 48.8k · 1.18 / (2.8 − 1.18 + 48.8k · 3.2e-6) = 57.6k / 1.776,
            // about 32.4 kΩ.
            double ResUVLO_Bot = (ResUVLO_Top * vHysteresis) / (realVIN - vHysteresis + ResUVLO_Top * 3.2E-6);

            Socket UVLO_Bot = Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOBotDivider);
            UVLO_Bot.Target.ValueMax = DesignCalculations.FindStandardValueResistor(ResUVLO_Bot, StandardValueOptions.FindClosest);
            UVLO_Bot.Target.WattageMax = 0.0625;

            return new OperationResult(true, @"UVLO Component values Calculated.");

        }

        /// <summary>
        /// Method to calculate the VinStop Nominal value from NetLIst populated Designs - to be written in derived classes
        /// </summary>
        /// <returns>Vin Stop Voltage</returns>
        protected override double AnalysisCalculateUVLOVinStopNom()
        {
            const double vHysteresis = 1.18; //1.18V Hysteresis on EN
            double r1 = ((Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorUVLOTopDivider)).Value;
            double r2 = ((Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorUVLOBotDivider)).Value;
            // Solves the bottom-resistor formula for Vin. With 48.8 kΩ and 32.4 kΩ: 1.776 + 1.18 −
            // 0.156 ≈ 2.8 V, recovering the stop threshold.
            double vInStop = (r1 * vHysteresis) / r2 + vHysteresis - r1 * 3.2E-6; 
            return vInStop;
        }
        
        /// <summary>
        /// Method to calculate the VinStart Nominal value from NetLIst populated Designs - to be written in derived classes
        /// </summary>
        /// <returns>Vin Start Voltage</returns>
        protected override double AnalysisCalculateUVLOVinStartNom()
        {
            double r1 = ((Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorUVLOTopDivider)).Value;
            // R2 is read but not used in this calculation
            double r2 = ((Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorUVLOBotDivider)).Value;
            double vInStop = AnalysisCalculateUVLOVinStopNom();
            // Solves the top-resistor formula for the start voltage, building on the stop value.
            // With 48.8 kΩ and 2.8 V: (0.1264 + 2.8) / 0.944 ≈ 3.1 V.
            double vInStart = (2.59E-6 * r1 + vInStop) / 0.944;
            return vInStart;
        }
        
        /// <summary>
        /// Method to decouple the device - this method should find any virtual passives and design critical (important) passives
        /// </summary>
        /// <param name="ChannelNum">The channel number</param>
        /// <returns>returns nothing</returns>
        protected override OperationResult Decouple(int ChannelNum)
        {
            // The leading newline separates this routine's messages from earlier ones in the
            // combined user message.
            OperationResult theResult = new OperationResult(true, "\nDecouple Routine Started.");

            double voltageAcrossCapSwitchVoltage = CalculatePeakOutputVoltage(ChannelNum);
            double voltageAcrossBootCap  = CalculatePeakInputVoltage(ChannelNum);
            double CapSwitchVoltageRating = Capacitor.FindReasonableVoltageRatingForVoltage(voltageAcrossCapSwitchVoltage);
            // Places a virtual boot capacitor of 1e-7 F (100 nF) with 10% tolerance. Its voltage
            // rating comes from the peak output voltage.
            SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorBoot, Math.Pow(10, -7),CapSwitchVoltageRating,ToleranceSpecifications.TenPercent);
            theResult.AddToUserMessage("Standard Parts Selection Complete.");

            return theResult;
        }

        /// <summary>
        /// New-design path. The calculator chooses its own component values, and only R3, C6 and C7
        /// are targeted here; the divider resistors are not touched.
        /// </summary>
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int ChannelNum, DesignPreference thePrefs)
        {
            // Calculate highest peak output voltage and then find minimum rating to use.
            double OutputPeakVoltageMax = CalculatePeakOutputVoltage(ChannelNum);
            double voltageRating = Capacitor.FindReasonableVoltageRatingForVoltage(OutputPeakVoltageMax);

            // The returned calculator must be a GainPhaseCalculatorTPS54418, otherwise the cast
            // throws an InvalidCastException.
            GainPhaseCalculatorTPS54418 gainPhase = (GainPhaseCalculatorTPS54418)RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, ChannelNum);

            gainPhase.CalcType2CompensationValuesForNewDesign();

            double toUse;
            Socket SocketToUse;
            //R13 in Analyzer = R3
            toUse = DesignCalculations.FindStandardValueResistor(gainPhase.R3, StandardValueOptions.FindSmaller);
            SocketToUse = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR3);
            SocketToUse.Target.ValueMax = toUse;
            SocketToUse.Target.WattageMax = 0.0625;

            //C14 in Analyzer = C3
            SocketToUse = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC6);
            SocketToUse.Target.ValueMax = gainPhase.C6;
            SocketToUse.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(SocketToUse.Target.ValueMax, StandardValueOptions.FindSmaller);
            SocketToUse.Target.VoltageMax = OutputPeakVoltageMax;
            SocketToUse.Target.VoltageRatingTarget = voltageRating;

            //C15 in Analizer = C4
            SocketToUse = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC7);
            SocketToUse.Target.ValueMax = gainPhase.C7;
            SocketToUse.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(SocketToUse.Target.ValueMax, StandardValueOptions.FindSmaller);
            SocketToUse.Target.VoltageMax = OutputPeakVoltageMax;
            SocketToUse.Target.VoltageRatingTarget = voltageRating;

            // Extra compensation sockets from the base layout are zeroed only if they exist. This
            // part has no slot for them, so normally they are absent.
            SocketToUse = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC8);
            if (SocketToUse != null)
            {
                SocketToUse.Target.ValueMax = 0.0;
            }

            SocketToUse = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR5);
            if (SocketToUse != null)
            {
                SocketToUse.Target.ValueMax = 0.0;
            }

            OperationResult theResult = new OperationResult(true, "\nCompensation Calculation Complete.");

            return theResult;

        }
        #endregion Selection/Calculation Methods
    }
}
