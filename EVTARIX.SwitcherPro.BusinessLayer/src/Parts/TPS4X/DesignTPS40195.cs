/*
 * Sets up a buck-converter design for one controller part. The constructor sets the default
 * inputs, gate-drive behaviour and schematic ID. The overrides of the base design steps size the
 * UVLO divider, the current-limit and timing resistors, the decoupling parts and the soft-start
 * option. The soft-start option is one of three, with times in the ratio 512:1024:2048 scaled by
 * the switching frequency. It is held in a shared field that spec calculation sets and component
 * selection reads, while the schematic methods read it back from the stored slow-start capacitor
 * and optional-line parts. Analysis methods invert the sizing formulas, and the rest maps roles to
 * fixed positions, reference designators and socket types.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using MelviDor.DesignReport;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS4X
{
	public class DesignTPS40195: DesignBuck
	{
		/// <summary>
		/// Please note that values in Enumerations can be greater than 255 (byte)
		/// Once the number of default RefDes exceeds 255, the values should be changed to int
		/// </summary>
		public enum DefaultRefDes : int
		{
			/// <summary>
			/// This is the designated index for the controller, 
			/// set a reasonable default Ref Des for Controller 
			/// </summary>
			U1 = 0,
			/// <summary>
			/// Each reference designator's value is the socket position it labels, so entries must
			/// stay in the same order as ElementPositions; for example Css is 23 and BpConnect is
			/// 24, the slow-start capacitor and the optional line.
			/// </summary>
			C1 = 1,
			C7 = 2,
			R3 = 3,
			R5 = 4,
			C5 = 5,
			C6 = 6,
			Q1 = 7,
			L1 = 8,
			C10 = 9,
			C2 = 10,
			C9 = 11,
			C3 = 12,
			R8 = 13,
			R1 = 14,
			R2 = 15,
			R9 = 16,
			C8 = 17,
			C12 = 18,
			R6 = 19,
			R7 = 20,
			Q2 = 21,
			R4 = 22,
			Css = 23,
			BpConnect = 24,
		}

		/// <summary>
		/// Socket positions 0 to 24, used as plain integers by the role/position mapping methods
		/// below; inserting or reordering an entry shifts every later position and must be matched
		/// in DefaultRefDes.
		/// </summary>
		public enum ElementPositions
		{
			/// <summary>
			/// integer value must match DefaultRefDes enumeration above at the same position
			/// </summary>
			Controller,
			CapacitorInBulk,
			CapacitorCompC7,
			ResistorCompR3,
			ResistorCompR5,
			CapacitorByPass,
			CapacitorCompC6,
			MosFETHighSide,
			Inductor,
			CapacitorOutHighFreq,
			CapacitorOutBulk,
			CapacitorInHighFreq,
			CapacitorBoot,
			ResistorUVLOTopDivider,
			ResistorCompTopDivider,
			ResistorCompBotDivider,
			ResistorUVLOBotDivider,
			CapacitorCompC8,
			CapacitorVdd,
			ResistorCurrentLimit,
			ResistorTiming,
			MosFETLowSide,
			ResistorSwitchNode,
			CapacitorSlowStart,
			ssToBpConnect,
		}


		/// <summary>
		/// Soft-start time for each option, rebuilt by CalculateSoftStartTimes on every spec
		/// calculation; it is null until that has run once.
		/// </summary>
		private IDictionary<TssOption, double> tss;
		/// <summary>
		/// Option chosen during spec calculation and read by SelectSlowStartComponents, so that
		/// method relies on CalculateSpecForSlowStartComponentSelection having run first; the
		/// schematic methods overwrite it with the value read back from the stored components.
		/// </summary>
		private TssOption SSselectedOption;

		private enum TssOption
		{
			BP, Floating, Ground
		}

		/// <summary>
		/// Shared by the current-limit sizing and analysis formulas, so changing ViliMosfet or
		/// IlimMin changes both the chosen resistor and the limit reported for it.
		/// </summary>
		private double ViliMosfet = 0.02;
		private double IlimMin = 7 * Math.Pow(10, -6);


		public DesignTPS40195()
		{
			// Both gates get the same clamped behaviour, built from the same four arguments.
			GateVoltageBehaviorHighSide = new GateVoltageClamped(0, 5.3, -0.35, 1);
			GateVoltageBehaviorLowSide = new GateVoltageClamped(0, 5.3, -0.35, 1);

			DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter schematicsTableAdapter
				= new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
			// Starts the ref argument at 0; the table adapter writes the found ID back, and .Value
			// below requires it to be non-null after the lookup.
			int? schematicId = 0;
			schematicsTableAdapter.GetDataByBasePartReference("TPS40195", ref schematicId);
			_SchematicID = schematicId.Value;
			// Runs only after _SchematicID is set, since the schematic file to load depends on it.
			LoadSchematicXamlFile();

			// Must come before SetChannel, because SetDefaultInputs creates the
			// _DesignSpecDefaults object that receives the channel.
			SetDefaultInputs();
			DesignInputChannel DesignInputChannel = SetDesignInputForChannel();
			_DesignSpecDefaults.SetChannel(0, DesignInputChannel);

            //From Spreadsheet
//			BOM!$M$117 * 1E9  fg  = 30 nC
//			BOM!$M$118 * 1E9  fg1 = 30 nC
            _GateChargeLowerFETSpec = 30 * Math.Pow(10, -9);
            // Both gate charges are fixed at 30 nC whatever MOSFETs are later chosen.
            _GateChargeUpperFETSpec = 30 * Math.Pow(10, -9);

		}

		protected override double CalculateFrequencyLCTarget(int ChannelNum)
		{
			// Places the LC target at one fifth of the crossover target; a 10 kHz crossover target
			// gives 2 kHz.
			DesignChannelCalculation DesignChannelCalculation = Channels.getCalculation(ChannelNum);
			return DesignChannelCalculation.FreqCrossOverTarget * 0.2;
		}

		/// <summary>
		/// Builds channel 0 defaults from fixed numbers; they are used only through
		/// _DesignSpecDefaults.SetChannel in the constructor.
		/// </summary>
		private DesignInputChannel SetDesignInputForChannel()
		{
			// From Spreadsheet
			return new DesignInputChannel(1.5, 3, 5.5, 15, .1, 20, 0.010, 0.030, 10, 4, 10, 45, 0.0);
		}

		private void SetDefaultInputs()
		{
			// From Spreadsheet
			this._DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic,
				false, true, true, true, 0.0045, true, 25, 300000, ControllerApplicationTypes.Simple, 2);

		}


		protected override OperationResult Decouple(int ChannelNum)
		{
			// Success is set here, and the selections below add only their user messages, so a
			// failed selection shows up in the message text but leaves the returned flag true.
			OperationResult OperationResult = new OperationResult(true, "\nDecouple Routine Started.");

			OperationResult result;

			/*
			VBoot
			In the Boot tab of the spreadsheet, the at-speed is multiplied by 6 to find the recommended Cboot.
			However, the minimum stated for Cboot is 100n, in which case the minimum should be multiplied by 1 using the AnalogInputs!Y159 of 1
			*/
			double CapacitorBootTargetValue = 1 * Math.Pow(10, -6);
			// Fixed targets: 1 µF at 6.3 V with ten percent tolerance; none of these parts depend
			// on the design inputs.
			double CapacitorBootTargetVoltageRating = 6.3;
			result = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorBoot, CapacitorBootTargetValue, CapacitorBootTargetVoltageRating, ToleranceSpecifications.TenPercent);
			OperationResult.AddToUserMessage(result.UserMessage);

			// Switch-node resistor target of 2 Ω, with 0.65 passed as the rating, at five percent
			// tolerance.
			result = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorSwitchNode, 2, 0.65, ToleranceSpecifications.FivePercent);
			OperationResult.AddToUserMessage(result.UserMessage);

			double CapacitorByPassTargetValue = 10 * Math.Pow(10, -6);
			double CapacitorByPassTargetVoltageRating = 25;
			result = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorByPass, CapacitorByPassTargetValue, CapacitorByPassTargetVoltageRating, ToleranceSpecifications.TenPercent);
			OperationResult.AddToUserMessage(result.UserMessage);

			double CapacitorVddTargetValue = Math.Pow(10, -6);
			double CapacitorVddTargetVoltageRating = 25;
			result = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorVdd, CapacitorVddTargetValue, CapacitorVddTargetVoltageRating, ToleranceSpecifications.TenPercent);
			OperationResult.AddToUserMessage(result.UserMessage);


			OperationResult.AddToUserMessage("Standard Parts Selection Complete.");
			return OperationResult;
		}

		protected override double AnalysisCalculateUVLOVinStartNom()
		{
			// Reads the chosen divider parts from channel 0, whatever channel the analysis is for;
			// both sockets must already hold Resistor components, or the cast fails.
			double topRes = ((Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorUVLOTopDivider)).Value;
			double botRes = ((Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorUVLOBotDivider)).Value;

			double refernce = 1.25;  //Vui referenced in datasheet


			// Start voltage of the divider: for top 100 kΩ and bottom 40 kΩ, 1.25 / 40k × 140k =
			// 4.375.
			double vinStart = refernce / botRes * (topRes + botRes);
			return vinStart;
		}

		protected override double AnalysisCalculateCurrentLimitNom(int ChannelNum)
		{
			// Inverse of CalculateResistorSpecForCurrentLimitResistor, using the high-side MOSFET
			// resistance at VinMax; with 0.01 Ω and 11.5 kΩ it gives (7e-6 × 11500 + 0.02) / 0.01
			// = 10.05.
			double rdsonBottom = Channels.getSocket(0, ElementRoles.MosFETHighSide).ActualCalulatedWithVinMax.Resistance;
			double rclim = ((Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorCurrentLimit)).Value;

			return (IlimMin * rclim + ViliMosfet) / rdsonBottom;
		}


		protected override OperationResult CalculateSpecForUVLOComponentSelection(int ChannelNumber)
		{
			double VinStart;
			// A missing or zero user threshold falls back to 80% of the in-use VinMin; a threshold
			// above the user VinMin is lowered to VinMin, and any other threshold is used as
			// given.
			if ((null == _DesignSpecUserInput.UVLOVinStartThreshold) || (_DesignSpecUserInput.UVLOVinStartThreshold.Value == 0))
				VinStart = _DesignSpecToUse.GetChannel(0).VinMin * 0.8;
			// If the user input VinStart value is larger than Vin Min, Vin Min is used as VinStart
			else if ((_DesignSpecUserInput.GetChannel(0).VinMin < _DesignSpecUserInput.UVLOVinStartThreshold) &&
				(_DesignSpecUserInput.GetChannel(0).VinMin != null && _DesignSpecUserInput.UVLOVinStartThreshold != null))
				VinStart = (double)_DesignSpecUserInput.GetChannel(0).VinMin;
			else
				VinStart = (double)_DesignSpecUserInput.UVLOVinStartThreshold;

			double vinMinClampingDiode;
			// Above 1 V the difference VinStart − vinMinClampingDiode is always exactly 1; at or
			// below 1 V it is half of VinStart.
			if (VinStart > 1)
				vinMinClampingDiode = VinStart - 1;
			else
				vinMinClampingDiode = VinStart * 0.5;

			Socket TopSocket = Channels.getSocket(0, ElementRoles.ResistorUVLOTopDivider);
			Socket BotSocket = Channels.getSocket(0, ElementRoles.ResistorUVLOBotDivider);

			// With VinStart above 1 V this is 1 / 5.2e-6 ≈ 192.3 kΩ; the next lines keep only the
			// closest standard value as the top target.
			double uvloClampingDiodeRequiredResistance = (VinStart - vinMinClampingDiode) / (5.2 * Math.Pow(10, -6));
			TopSocket.Target.ValueMax = uvloClampingDiodeRequiredResistance;
			TopSocket.Target.ValueMax = DesignCalculations.FindStandardValueResistor(uvloClampingDiodeRequiredResistance, StandardValueOptions.FindClosest);

			// Sized from the snapped top value, not the raw one, so the pair stays consistent; for
			// VinStart 4.4 V the bottom is top × 1.26 / 3.14 ≈ 0.40 × top. VinStart must be above
			// 1.26 for a positive result.
			double uvloBotDividerRequiredResistance = (TopSocket.Target.ValueMax * 1.26) / (VinStart - 1.26);
			BotSocket.Target.ValueMax = uvloBotDividerRequiredResistance;
			BotSocket.Target.WattageMax = 0.0625;
			BotSocket.Target.ValueMax = DesignCalculations.FindStandardValueResistor(uvloBotDividerRequiredResistance, StandardValueOptions.FindClosest);

			return new OperationResult(true, "UVLO Top and Bottom Resistor Spec Calculated.");

		}

		protected override OperationResult CalculateResistorSpecForCurrentLimitResistor(int ChannelNum)
		{
			//CL = (hsON    *  IL  - vili) / ilim
			Socket ResCurrentLimitSocket = Channels.getSocket(0, ElementRoles.ResistorCurrentLimit);
			// Marks the socket as required so a part is selected for it even if other steps would
			// skip it.
			ResCurrentLimitSocket.Target.IsNeeded = true;

			// Takes the worse (larger) on-resistance of the two input-voltage cases, which needs
			// both MOSFET calculations to exist already.
			double highSideMosfetResistance = DesignCalculations.GetLarger(Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide).ActualCalulatedWithVinMax.Resistance, Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide).ActualCalulatedWithVinMin.Resistance);
	
			double iout = _DesignSpecToUse.GetChannel(0).IoutCurrentLimit;

			ResCurrentLimitSocket.Target.WattageMax = 0.0625;
			// For 0.01 Ω and 10 A: (0.1 − 0.02) / 7e-6 ≈ 11.43 kΩ, then snapped to the closest
			// standard value. A product at or below 0.02 gives zero or a negative value.
			double rclim = (highSideMosfetResistance * iout - ViliMosfet) / IlimMin;
			rclim = DesignCalculations.FindStandardValueResistor(rclim, StandardValueOptions.FindClosest);
			ResCurrentLimitSocket.Target.ValueMax = rclim;
			// Replaces the earlier 0.0625 W setting with a rating computed from IlimMin squared
			// times the snapped resistance.
			ResCurrentLimitSocket.Target.WattageMax = IlimMin * IlimMin * rclim;


			return new OperationResult(true, "Current Limit Resistor Spec Calculated.");
		}

		protected override OperationResult CalculateResistorSpecForTimingResistor(int ChannelNum)
		{
			Socket RtSocket = Channels.getSocket(0, ElementRoles.ResistorTiming);
			RtSocket.Target.IsNeeded = true;

			// The timing formula expects kilohertz; 300,000 Hz becomes 300.
			double frequencySwitchInkHz = _DesignSpecToUse.FrequencySwitching / 1000;

			RtSocket.Target.WattageMax = 0.0625;
			// At 300 kHz: 2.5e4 / 300 × 1000 ≈ 83.3 kΩ, then replaced by the closest standard
			// resistor.
			RtSocket.Target.ValueMax = 2.5 * Math.Pow(10, 4) / frequencySwitchInkHz * 1.000E+03; //From Spreadsheet
			RtSocket.Target.ValueMax = DesignCalculations.FindStandardValueResistor(RtSocket.Target.ValueMax, StandardValueOptions.FindClosest);
			// Overwrites the 0.0625 W value with the bias voltage squared over the snapped
			// resistance, so _Controller must already be set.
			RtSocket.Target.WattageMax = Math.Pow(_Controller.BiasVoltage, 2) / RtSocket.Target.ValueMax;

			return new OperationResult(true, "Timing Resistor is selected.");
		}


		// If SS needed, we will select either Floating, Bypass, or grounding
		protected override OperationResult CalculateSpecForSlowStartComponentSelection(int channelNum)
		{
		
			// The table must be rebuilt first because FindClosestOrSmallerTss indexes all three
			// options; with no user soft-start time the bypass option stays.
			CalculateSoftStartTimes();
			SSselectedOption = TssOption.BP;				//Setting default to be by pass
			if (_DesignSpecUserInput.SoftStartTime.HasValue)
				FindClosestOrSmallerTss();

			if (TssOption.Floating == SSselectedOption)
			{
				// code copied from HTS 4402
				Socket SlowStartingCapacitor = Channels.getSocket(channelNum, ElementRoles.CapacitorSlowStart);
				// Only the floating option needs a real capacitor: 10 µF, 6.3 V, ten percent, read
				// back by SelectSlowStartComponents.
				SlowStartingCapacitor.Target.ValueMax = 10.0e-6;
				SlowStartingCapacitor.Target.VoltageMax = 6.3;
				SlowStartingCapacitor.Target.VoltageRatingTarget = 6.3;
				SlowStartingCapacitor.Target.Tolerance = ToleranceSpecifications.TenPercent;
			}


			return new OperationResult(true, "Soft start time calculated");
		}

		// If SS needed, we will select either Floating, Bypass or grounding
		protected override OperationResult SelectSlowStartComponents(int ChannelNum)
		{

			// Both placeholder parts start hidden; the option chosen earlier decides which one
			// changes before both sockets are written.
			Socket SlowStartingCapacitorSocket = Channels.getSocket(0, ElementRoles.CapacitorSlowStart);

			Element optionalLine = new OptionalLine();
			optionalLine.PopulateFromElementID(EmptyElementGUIDs.OptionalLine);
			optionalLine.isVisible = false;


			Capacitor emptyCapacitor = new Capacitor();
			emptyCapacitor.PopulateFromElementID(EmptyElementGUIDs.EmptyCapacitor);
			emptyCapacitor.isVisible = false;

			switch(SSselectedOption)
            {
				// The out argument replaces the empty placeholder with the selected capacitor, so
				// GetSsSelectedFromDB later sees a non-empty part and reports Floating.
				case TssOption.Floating:	//selecting commercially available capacitor
					if (SlowStartingCapacitorSocket != null)
					{ 
					// code copied from HTS 4402
						DesignEngine._SelectVirtualCapacitor(SlowStartingCapacitorSocket.Target.ValueMax, SlowStartingCapacitorSocket.Target.VoltageRatingTarget,
							SlowStartingCapacitorSocket.Target.Tolerance, out emptyCapacitor, true);
					}
					optionalLine.isVisible = false;
					break;

				// Keeps the empty capacitor and a hidden line, which GetSsSelectedFromDB reads
				// back as Ground.
				case TssOption.Ground:
					optionalLine.isVisible = false;
					break;

				// Reached only for BP: a visible line with an empty capacitor is what
				// GetSsSelectedFromDB reads as bypass.
				default:
					optionalLine.isVisible = true;		// no other option
					break;
            }

			// Both sockets are written on every path, so the stored pair always encodes the
			// current option.
			Channels.setSocketComponent(0, ElementRoles.CapacitorSlowStart, emptyCapacitor);
			//also setting the optional line, otherwise what is already there stays
			Channels.setSocketComponent(0, ElementRoles.Option1, optionalLine);

			return new OperationResult(true, "Success");
		}

		// Note: have to be careful or else region of operation might not work consistently
		private void FindClosestOrSmallerTss()
		{
			// Each threshold sits 60% of the way from the shorter time to the longer. At 300 kHz
			// the times are about 1008.6, 2017.3 and 4034.6, so requests up to about 1613.8 keep
			// BP, up to about 3227.6 get Floating, and longer ones get Ground.
			double midPointBetweenGroundAndFloating = (tss[TssOption.Ground] - tss[TssOption.Floating]) * 0.6;
			double midPointBetweenFloatingAndBp = (tss[TssOption.Floating] - tss[TssOption.BP]) * 0.6;
			double desiredSoftStartTime = (double)_DesignSpecUserInput.SoftStartTime.Value;
			SSselectedOption = TssOption.BP;
			// Requests inside a range go to the longer option only once they pass that range's 60%
			// point. A request above both ranges falls to the final branch; one below keeps BP.
			if ((desiredSoftStartTime <= tss[TssOption.Floating]) && (desiredSoftStartTime > tss[TssOption.BP]))
			{
				SSselectedOption = TssOption.Floating;
				if (desiredSoftStartTime <= (midPointBetweenFloatingAndBp + tss[TssOption.BP]))
					SSselectedOption = TssOption.BP;

			}
			else if ((desiredSoftStartTime <= tss[TssOption.Ground]) && (desiredSoftStartTime > tss[TssOption.Floating]))
			{
				SSselectedOption = TssOption.Ground;
				if (desiredSoftStartTime <= (midPointBetweenGroundAndFloating + tss[TssOption.Floating]))
					SSselectedOption = TssOption.Floating;
			}
			else if (desiredSoftStartTime > tss[TssOption.Ground])
			{
				SSselectedOption = TssOption.Ground;
			}
		}

		/// <summary>
		/// This function calculates all 3 possible soft start time.
		/// </summary>
		private void CalculateSoftStartTimes()
		{
			// All three times depend only on the switching frequency, so they are recomputed
			// whenever the spec is calculated.
			tss = new Dictionary<TssOption, double>();
			tss.Add(TssOption.Ground, SoftStartTimeValue(2048));
			tss.Add(TssOption.Floating, SoftStartTimeValue(1024));
			tss.Add(TssOption.BP, SoftStartTimeValue(512));
		}


		/// <summary>
		/// Scales linearly with NDac and inversely with frequency: 0.591 × 512 / 300,000 × 1e6 ≈
		/// 1008.6.
		/// </summary>
		private double SoftStartTimeValue(double NDac)
		{
			return 0.591 * NDac / _DesignSpecToUse.FrequencySwitching * Math.Pow(10, 6);
		}

		protected override double CalculateGainOfPWM(double VinMax, double VinMin)
		{
			// The PWM gain is simply VinMax here; VinMin is not used.
			return VinMax;
		}


		protected override void SchematicAddRemoveSpecialHandles()
		{
			// Recovers the option from the stored components rather than trusting the field, since
			// it may have been set on a different run.
			SSselectedOption = GetSsSelectedFromDB();

			switch(SSselectedOption)
            {
				case TssOption.BP:
					// Bypass and ground both drop the slow-start capacitor's handle; only floating
					// keeps an adjustable part.
					SchematicHandleRemoveBasedOnElementRole(0, ElementRoles.CapacitorSlowStart);
					break;

				case TssOption.Ground:
					SchematicHandleRemoveBasedOnElementRole(0, ElementRoles.CapacitorSlowStart);
					break;

				case TssOption.Floating:
					break;
				default:
					// GetSsSelectedFromDB returns only the three handled values, so this is
					// reached only if the enumeration grows.
					throw new NotSupportedException();
			}
		}

		// refer that of HTS445x for switching ssToBp ==> HTS445x.DesignHTS4456::SchematicAddRemoveSpecialHandles
		protected override void SchematicAddRemoveSpecialPicturesAndNameValueLabels()
		{
			//Schematic!C32 an internal (hidden) option including "floating", "bypass" or "ground"
			SSselectedOption = GetSsSelectedFromDB();
			// All three pictures are cleared first so exactly one remains after the switch,
			// whatever was shown before.
			SchematicElementsRemovePicture("ssBypass");
			SchematicElementsRemovePicture("ssFloating");
			SchematicElementsRemovePicture("ssGround");
			switch (SSselectedOption)
			{
				case TssOption.BP:
					// by pass schematics is used.
					SchematicElementsAddNewPicture("ssBypass");
					// Bypass has no real capacitor, so its name/value label is removed too.
					SchematicNameValueLabelRemove(0, ElementRoles.CapacitorSlowStart);
					break;

				case TssOption.Floating:
					SchematicElementsAddNewPicture("ssFloating");
					break;

				case TssOption.Ground:
					// ground schematics is used.
					SchematicElementsAddNewPicture("ssGround");
					// Ground removes the capacitor's handle but, unlike bypass, leaves its
					// name/value label.
					SchematicHandleRemoveBasedOnElementRole(0, ElementRoles.CapacitorSlowStart);
					break;

				default:
					throw new NotSupportedException();
			}
		}

		private TssOption GetSsSelectedFromDB()
		{
			// Reverses the encoding written by SelectSlowStartComponents: an empty capacitor with
			// a visible optional line means BP, empty with the line absent or hidden means Ground,
			// anything else means Floating.
			Element customCss = Channels.getSocketComponent(0, ElementRoles.CapacitorSlowStart);
			Element customOptionalLine = Channels.getSocketComponent(0, ElementRoles.Option1);

			if (customCss != null)
			{
				if (customCss.isEmpty())
				{
					if (customOptionalLine != null && customOptionalLine.isVisible == true)
						return TssOption.BP;

					return TssOption.Ground;
				}

				return TssOption.Floating;
			}

			// An unset slow-start socket is treated as Floating, the only option that shows a
			// capacitor.
			return TssOption.Floating;
		}


		public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
		{
			// Roles with no socket in this design return -1.
			int Pos = -1;

			switch (Role)
			{
				case ElementRoles.Controller:
					Pos = (int)ElementPositions.Controller;
					break;
				case ElementRoles.CapacitorInBulk:
					Pos = (int)ElementPositions.CapacitorInBulk;
					break;
				case ElementRoles.CapacitorCompC7:
					Pos = (int)ElementPositions.CapacitorCompC7;
					break;
				case ElementRoles.ResistorCompR3:
					Pos = (int)ElementPositions.ResistorCompR3;
					break;
				case ElementRoles.ResistorCompR5:
					Pos = (int)ElementPositions.ResistorCompR5;
					break;
				case ElementRoles.CapacitorByPass:
					Pos = (int)ElementPositions.CapacitorByPass;
					break;
				case ElementRoles.CapacitorCompC6:
					Pos = (int)ElementPositions.CapacitorCompC6;
					break;
				case ElementRoles.MosFETHighSide:
					Pos = (int)ElementPositions.MosFETHighSide;
					break;
				case ElementRoles.Inductor:
					Pos = (int)ElementPositions.Inductor;
					break;
				case ElementRoles.CapacitorOutHighFreq:
					Pos = (int)ElementPositions.CapacitorOutHighFreq;
					break;
				case ElementRoles.CapacitorOutBulk:
					Pos = (int)ElementPositions.CapacitorOutBulk;
					break;
				case ElementRoles.CapacitorInHighFreq:
					Pos = (int)ElementPositions.CapacitorInHighFreq;
					break;
				case ElementRoles.CapacitorBoot:
					Pos = (int)ElementPositions.CapacitorBoot;
					break;
				case ElementRoles.ResistorUVLOTopDivider:
					Pos = (int)ElementPositions.ResistorUVLOTopDivider;
					break;
				case ElementRoles.ResistorCompTopDivider:
					Pos = (int)ElementPositions.ResistorCompTopDivider;
					break;
				case ElementRoles.ResistorCompBotDivider:
					Pos = (int)ElementPositions.ResistorCompBotDivider;
					break;
				case ElementRoles.ResistorUVLOBotDivider:
					Pos = (int)ElementPositions.ResistorUVLOBotDivider;
					break;
				case ElementRoles.CapacitorCompC8:
					Pos = (int)ElementPositions.CapacitorCompC8;
					break;
				case ElementRoles.CapacitorVdd:
					Pos = (int)ElementPositions.CapacitorVdd;
					break;
				case ElementRoles.ResistorCurrentLimit:
					Pos = (int)ElementPositions.ResistorCurrentLimit;
					break;
				case ElementRoles.ResistorTiming:
					Pos = (int)ElementPositions.ResistorTiming;
					break;
				case ElementRoles.MosFETLowSide:
					Pos = (int)ElementPositions.MosFETLowSide;
					break;
				case ElementRoles.ResistorSwitchNode:
					Pos = (int)ElementPositions.ResistorSwitchNode;
					break;
				case ElementRoles.CapacitorSlowStart:
					Pos = (int)ElementPositions.CapacitorSlowStart;
					break;
				case ElementRoles.Option1:
					// The optional line shares its socket with the ssToBpConnect position, whose
					// default designator is BpConnect.
					Pos = (int)ElementPositions.ssToBpConnect;
					break;

				default:
					Pos = -1;
					break;
			}
			return Pos;
		}

		public override ElementRoles GetRoleByPartPosition(int Pos)
		{
			ElementPositions PositionConvert;
			ElementRoles Role;


			try
			{
				// Casting an int to an enum never throws, so out-of-range positions reach the
				// default case instead and return RoleNotDefined.
				PositionConvert = (ElementPositions)Pos;
			}
			catch (Exception)
			{
				return ElementRoles.RoleNotDefined;
			}


			Role = ElementRoles.RoleNotDefined;

			switch (PositionConvert)
			{
				case ElementPositions.Controller:
					Role = ElementRoles.Controller;
					break;
				case ElementPositions.CapacitorInBulk:
					Role = ElementRoles.CapacitorInBulk;
					break;
				case ElementPositions.CapacitorCompC7:
					Role = ElementRoles.CapacitorCompC7;
					break;
				case ElementPositions.ResistorCompR3:
					Role = ElementRoles.ResistorCompR3;
					break;
				case ElementPositions.ResistorCompR5:
					Role = ElementRoles.ResistorCompR5;
					break;
				case ElementPositions.CapacitorByPass:
					Role = ElementRoles.CapacitorByPass;
					break;
				case ElementPositions.CapacitorCompC6:
					Role = ElementRoles.CapacitorCompC6;
					break;
				case ElementPositions.MosFETHighSide:
					Role = ElementRoles.MosFETHighSide;
					break;
				case ElementPositions.Inductor:
					Role = ElementRoles.Inductor;
					break;
				case ElementPositions.CapacitorOutHighFreq:
					Role = ElementRoles.CapacitorOutHighFreq;
					break;
				case ElementPositions.CapacitorOutBulk:
					Role = ElementRoles.CapacitorOutBulk;
					break;
				case ElementPositions.CapacitorInHighFreq:
					Role = ElementRoles.CapacitorInHighFreq;
					break;
				case ElementPositions.CapacitorBoot:
					Role = ElementRoles.CapacitorBoot;
					break;
				case ElementPositions.ResistorUVLOTopDivider:
					Role = ElementRoles.ResistorUVLOTopDivider;
					break;
				case ElementPositions.ResistorCompTopDivider:
					Role = ElementRoles.ResistorCompTopDivider;
					break;
				case ElementPositions.ResistorCompBotDivider:
					Role = ElementRoles.ResistorCompBotDivider;
					break;
				case ElementPositions.ResistorUVLOBotDivider:
					Role = ElementRoles.ResistorUVLOBotDivider;
					break;
				case ElementPositions.CapacitorCompC8:
					Role = ElementRoles.CapacitorCompC8;
					break;
				case ElementPositions.CapacitorVdd:
					Role = ElementRoles.CapacitorVdd;
					break;
				case ElementPositions.ResistorCurrentLimit:
					Role = ElementRoles.ResistorCurrentLimit;
					break;
				case ElementPositions.ResistorTiming:
					Role = ElementRoles.ResistorTiming;
					break;
				case ElementPositions.MosFETLowSide:
					Role = ElementRoles.MosFETLowSide;
					break;
				case ElementPositions.ResistorSwitchNode:
					Role = ElementRoles.ResistorSwitchNode;
					break;
				case ElementPositions.CapacitorSlowStart:
					Role = ElementRoles.CapacitorSlowStart;
					break;
				case ElementPositions.ssToBpConnect:
					Role = ElementRoles.Option1;
					break;

				default:
					Role = ElementRoles.RoleNotDefined;
					break;
			}

			return Role;
		}

		public override string GetDefaultRefDesByPosition(int Position)
		{
			// Verify that Integer value lies in valid range for enumeration
			if (Enum.IsDefined(typeof(DefaultRefDes), Position))
			{
				// Determines the name of the Default RefDes at the given position
				return ((DefaultRefDes)Position).ToString(CultureInfo.InvariantCulture);
			}
			else
				return "NoRefDes";
		}

		public override Array GetElementPositionsEnumerationArray()
		{
			return Enum.GetValues(typeof(ElementPositions));
		}
		/// <summary>
		/// Only the controller socket is read-only; any other integer, including out-of-range ones,
		/// returns false.
		/// </summary>
		public override bool GetSocketReadOnlyInfoByPosition(int Pos)
		{
			bool ReadOnly = false;

			ElementPositions InputPos = (ElementPositions)Pos;

			switch (InputPos)
			{
				case ElementPositions.Controller:   ReadOnly = true; break;
				default:                            ReadOnly = false; break;
			}

			return ReadOnly;
		}//end GetSocketReadOnlyInfoByPosition
		public override SocketTypes GetSocketTypeByPosition(int Pos)
		{
			ElementPositions InputPos;
			SocketTypes SocketTypeByPos;

			try
			{
				// As in GetRoleByPartPosition, an out-of-range value is not caught here and ends
				// up in the default case as Normal.
				InputPos = (ElementPositions)Pos;
			}
			catch (Exception)
			{
				return SocketTypes.NotDefined;
			}

			SocketTypeByPos = SocketTypes.NotDefined;


			switch (InputPos)
			{
				// Fixed-value support parts sized by this class's own formulas or constants; only
				// their labels may change.
				case ElementPositions.CapacitorByPass:
				case ElementPositions.CapacitorBoot:
				case ElementPositions.ResistorUVLOTopDivider:
				case ElementPositions.ResistorUVLOBotDivider:
				case ElementPositions.CapacitorVdd:
				case ElementPositions.ResistorCurrentLimit:
				case ElementPositions.ResistorTiming:
				case ElementPositions.ResistorSwitchNode:
				case ElementPositions.CapacitorSlowStart:
					SocketTypeByPos = SocketTypes.OnlyLabelCanBeChanged;
					break;

				case ElementPositions.CapacitorCompC7:
				case ElementPositions.ResistorCompR3:
				case ElementPositions.ResistorCompR5:
				case ElementPositions.CapacitorCompC6:
				case ElementPositions.ResistorCompTopDivider:
				case ElementPositions.CapacitorCompC8:
					SocketTypeByPos = SocketTypes.Compensation;
					break;

				// Only the bottom divider resistor is treated as setting the output voltage; the
				// top one is grouped with compensation.
				case ElementPositions.ResistorCompBotDivider:
					SocketTypeByPos = SocketTypes.OuputVoltageDivider;
					break;

				default:
					SocketTypeByPos = SocketTypes.Normal;
					break;
			}//end Switch


			return SocketTypeByPos;

		}//end of GetSocketTypeByPosition

	}
}
