/*
 * Sets up a single-channel TPS40400 buck controller design on top of the shared 40K design base
 * class. The constructor runs one Init pass. Init sets the default specification, gate-voltage
 * clamps and defaults. It then builds the schematic socket map, the controller ramp properties and
 * the CMT block table, in that order. Later overrides fill the remaining sockets with fixed
 * values, size the LBI top resistor from the chosen inductor, pick a divider pair, and lower the
 * base efficiency estimate. Decouple ends by calling UpdateOtherComponentsAfterDesignChange, which
 * re-derives the LBI top resistor whenever an inductor is present in the channel.
 */
using System.Windows;
using System.Web;
using System.Diagnostics.CodeAnalysis;

using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;

using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.LoopModelingDataObjects;



namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS4X
{
	public class DesignTPS40400 : EVTARIX.SwitcherPro.BusinessLayer.Parts.Base.Design40KWithXamlMap
	{
        private const int CHANNEL_ZERO = 0;

        /// <summary>
        /// Init calls the virtual PopulatePowerStageControllerProperties. A derived class's
        /// override therefore runs before that class's own constructor body, which is why this
        /// analyzer warning is suppressed.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public DesignTPS40400()
		{
			// Everything the design needs is set up in this single call, so no separate
			// initialisation step is required after construction.
			Init();
		}

		private void Init()
		{
            // Set default resistor divider values
            ResistorDividerTopValueDefault = 10.0E3;
            // Only the top divider resistor gets a default here. The bottom value is left unset.
            ResistorDividerBotValueDefault = null;

            // clamped values from TPS40400 electrical spec rev D, Table 2
            GateVoltageBehaviorHighSide = new Calculation.AnalogCalculators.GateVoltage.GateVoltageClamped(0, 5.8, 0, 1);
            // Low-side gate drive is clamped at 6.5, a higher limit than the 5.8 used for the high
            // side. All other clamp arguments are the same for both sides.
            GateVoltageBehaviorLowSide = new Calculation.AnalogCalculators.GateVoltage.GateVoltageClamped(0, 6.5, 0, 1);

			// This name selects which schematic is used for this design.
			SchematicName = "TPS40400";

			// Default User Inputs
			_DesignSpecDefaults = new DesignInput(
				1, //Channels
				DesignPriorities.Efficiency,
				ElementTypes.Electrolytic, //OutputCapType
				false,  // UseAdaptiveCompensation
				true, // SynchronousMode
				true, // DcmMode
				false,  // UseSynchronousFet
				0,   // modulation index
				false, // TrackingOn
                25, // Ambient temperature default in Celsius
                600000, //Switching Frequency default
				ControllerApplicationTypes.Simple, //ControllerAppType
                0   // FminSpec
				);

			// Channels
			DesignInputChannel theChan = new DesignInputChannel(
				3.3,        // Vout
				8,          // Vin
				20,         // Vripple
				100,        // Iout
				0.001,      // Iripple
				100,        // Iload Max specification
				0,          // Iload Min specification (default to '0' load)
				0,
				50,         // Vout Tolerance (%)
				3,          // Iout Tolerance (%)
				10,         // spread, 
				70,          // efficiency (%)
                0	        // TdelayOvershoot
				);

			// This K factor is written straight onto channel 0's calculation object, not into the
			// default input channel built above.
			Channels.getCalculation(0).Kfactor = 0.3;

			// Set the default "DesignInput" channel 0 to the above spec
			_DesignSpecDefaults.SetChannel(0, theChan);
			_NetListSupported = false; // netlist generation is not supported for LBI
            _KagrSpec = 0.050;

            // These three setup steps run only after the default specification is stored. Each
            // fills its own piece of base-class state: the socket map, the controller properties
            // and the CMT configuration.
            InitializeXamlSchematic();
            PopulatePowerStageControllerProperties();
            ConfigureCmtBehaviors();
        }

        /// <summary>
        /// Each CMT behaviour type is registered with exactly one block. Gi, Ri, He and the
        /// artificial pole are marked not present. The modulator is fixed, the error amplifier is
        /// an op-amp, and the buck output filter and feed-forward Gv blocks make up the power path.
        /// </summary>
        private void ConfigureCmtBehaviors()
        {
            CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Gv, CmtBehaviorFactory.CmtBlockName.GVFeedForward);
            CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Xlc, CmtBehaviorFactory.CmtBlockName.XLCBuck);
            CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Gi, CmtBehaviorFactory.CmtBlockName.GiNotPresent);
            CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Ri, CmtBehaviorFactory.CmtBlockName.RiNotPresent);
            CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.He, CmtBehaviorFactory.CmtBlockName.HeNotPresent);
            CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Fm, CmtBehaviorFactory.CmtBlockName.FmFixed);
            CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Ge, CmtBehaviorFactory.CmtBlockName.GeOpAmp);
            CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.GeArtificialPole, CmtBehaviorFactory.CmtBlockName.GeArtificialPoleNotPresent);
        }

        /// <summary>
        /// The answer is constant, so loop modelling for this part always goes through the
        /// CmtConfiguration table filled in Init.
        /// </summary>
        public override bool UseCmtBlocks
        {
            get { return true; }
        }

        /// <summary>
        /// Protected and virtual so a derived part can supply its own ramp values. It runs from the
        /// constructor through Init.
        /// </summary>
        protected virtual void PopulatePowerStageControllerProperties()
        {
            // From loop parameter table
            double Ve = 6;
            double Vp = 1;
            double pk_to_ppk = 0.3;  // Ramp amplitude adjust from LTSpice neutral_lightload_time_domain circuit sim.
            // The three numbers are passed to the constructor positionally as Ve, Vp and the
            // peak-to-peak ramp adjustment.
            _powerStageControllerProperties = new PowerStageControllerProperties(Ve, Vp, pk_to_ppk);
        }

		/// <summary>
		/// Initializes the XAML schematic.
		/// </summary>
        private void InitializeXamlSchematic()
		{
			// Clearing first means the map holds exactly the 29 entries below, indices 0 through
			// 28. Each entry ties one reference designator to one element role and one socket
			// type.
			XamlMapClear();
            #region SpiecesASpecificXamlMapValues

            XamlMapAdd(0, "U1", ElementRoles.Controller, SocketTypes.Normal, true);
            XamlMapAdd(1, "R7", ElementRoles.ResistorOutputSenseTop, SocketTypes.OnlyLabelCanBeChanged, true);
            XamlMapAdd(2, "R5", ElementRoles.ResistorTh2, SocketTypes.OnlyLabelCanBeChanged, true);
            XamlMapAdd(3, "R14", ElementRoles.ResistorLBIBotDivider, SocketTypes.OnlyLabelCanBeChanged, true);
            XamlMapAdd(4, "R4", ElementRoles.ResistorTh1, SocketTypes.OnlyLabelCanBeChanged, true);
            XamlMapAdd(5, "R17", ElementRoles.ResistorCompBotDivider, SocketTypes.OuputVoltageDivider, true);
            XamlMapAdd(6, "C8", ElementRoles.CapacitorCompC8, SocketTypes.Compensation, false);
            XamlMapAdd(7, "C7", ElementRoles.CapacitorCompC7, SocketTypes.Compensation, false);
            XamlMapAdd(8, "C5", ElementRoles.CapacitorInBulk, SocketTypes.Normal, false);
            XamlMapAdd(9, "C13", ElementRoles.CapacitorOutHighFreq, SocketTypes.Normal, false);
            XamlMapAdd(10, "C11", ElementRoles.CapacitorOutBulk, SocketTypes.Normal, false);
            XamlMapAdd(11, "C9", ElementRoles.CapacitorBoot, SocketTypes.OnlyLabelCanBeChanged, false);
            XamlMapAdd(12, "C17", ElementRoles.CapacitorCurrentSense, SocketTypes.OnlyLabelCanBeChanged, true);
            XamlMapAdd(13, "Q1", ElementRoles.MosFETHighSide, SocketTypes.Normal, false);
            XamlMapAdd(14, "C15", ElementRoles.CapacitorByPass, SocketTypes.OnlyLabelCanBeChanged, false);
            XamlMapAdd(15, "C6", ElementRoles.CapacitorCompC6, SocketTypes.Compensation, false);
            XamlMapAdd(16, "C4", ElementRoles.CapacitorInHighFreq, SocketTypes.Normal, false);
            XamlMapAdd(17, "L1", ElementRoles.Inductor, SocketTypes.Normal, false);
            XamlMapAdd(18, "R10", ElementRoles.ResistorCompTopDivider, SocketTypes.Compensation, false);
            XamlMapAdd(19, "R8", ElementRoles.ResistorCompR5, SocketTypes.Compensation, false);
            XamlMapAdd(20, "R6", ElementRoles.ResistorCompR3, SocketTypes.Compensation, false);
            XamlMapAdd(21, "C18", ElementRoles.CapacitorByPassExtra, SocketTypes.OnlyLabelCanBeChanged, false);
            XamlMapAdd(22, "Q2", ElementRoles.MosFETLowSide, SocketTypes.Normal, false);
            XamlMapAdd(23, "R18", ElementRoles.ResistorOutputSenseBottom, SocketTypes.OnlyLabelCanBeChanged, true);
            XamlMapAdd(24, "R16", ElementRoles.ResistorLBITopDivider, SocketTypes.OnlyLabelCanBeChanged, false);
            XamlMapAdd(25, "C1", ElementRoles.CapacitorVINAFilter, SocketTypes.OnlyLabelCanBeChanged, false);
            XamlMapAdd(26, "R3", ElementRoles.ResistorVddFilter, SocketTypes.OnlyLabelCanBeChanged, true);
            XamlMapAdd(27, "C16", ElementRoles.CapacitorSnubber, SocketTypes.OnlyLabelCanBeChanged, false);
            XamlMapAdd(28, "R12", ElementRoles.ResistorSnubber, SocketTypes.OnlyLabelCanBeChanged, false);


            
            #endregion

            // Validation runs once, after every entry has been added, so it checks the complete
            // map.
            XamlMapValidate();
		}

		#region SPK SPS
		#region overrides
        /// <summary>
        /// These suppressions cover parameter names that differ from the base declaration. The
        /// signature itself matches the override.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "2#")]
        protected override OperationResult SelectInductor(DesignInput theInputSpec, int channelNum, DesignCalculations calculationsForSelection)
        {
            // A new database selector is built on each call from the spec, the calculations and
            // the channel collection. It does the whole selection for the requested channel.
            DatabaseInductorSelector Selector = new DatabaseInductorSelector(theInputSpec, calculationsForSelection,Channels);
            return Selector.SelectInductor(channelNum);
        }

        /// <summary>
        /// Every socket that is neither a power-stage part nor a compensation part gets a fixed
        /// virtual value here. Nothing in this method is computed from the design inputs.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "opResult")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
		protected override OperationResult Decouple(int channelNumber)
		{
            //All capacitors in the schematic are decoupling capacitors, beacues
            // the resistor divider is out of the CMT loop , and is removed during AC simulation
           
			// Current Sense Max Nano Farad rating (spec): 
            double csFarads = 0.10E-6;

            // The current-sense capacitor is fixed at 0.10E-6 F with a 20 percent tolerance.
            this.SelectVirtualCapacitorForRole(channelNumber, ElementRoles.CapacitorCurrentSense, csFarads, 6, ToleranceSpecifications.TwentyPercent);

			// R7 Vout Sense Top Resistor 
            this.SelectVirtualResistorForRole(channelNumber, ElementRoles.ResistorOutputSenseTop,
                49.9,
                Resistor.SixteenthWatt,
                ToleranceSpecifications.OnePercent);

			// The bottom sense resistor uses the same 49.9 value and one percent tolerance as the
			// top one.
			this.SelectVirtualResistorForRole(channelNumber, ElementRoles.ResistorOutputSenseBottom, 
				49.9,
                Resistor.SixteenthWatt, 
                ToleranceSpecifications.OnePercent);

			// R5 Th2 value
			this.SelectVirtualResistorForRole(channelNumber, ElementRoles.ResistorTh2, 
				64.9E3F, 
                Resistor.SixteenthWatt, 
                ToleranceSpecifications.FivePercent);
			// R4 Th1 value
			this.SelectVirtualResistorForRole(channelNumber, ElementRoles.ResistorTh1, 
				39.2E3F, 
                Resistor.SixteenthWatt,
                ToleranceSpecifications.FivePercent);

			// The LBI bottom divider is given a value of 0. The LBI top divider is not set here;
			// it is sized later from the inductor.
			this.SelectVirtualResistorForRole(channelNumber, ElementRoles.ResistorLBIBotDivider, 
				0, 
                Resistor.SixteenthWatt,
                ToleranceSpecifications.FivePercent);
            // The snubber resistor and capacitor, the Vdd filter resistor and the boot, bypass and
            // VINA capacitors below are all fixed values, unaffected by Vin, Vout or load.
            this.SelectVirtualResistorForRole(channelNumber, ElementRoles.ResistorSnubber, 2.74,
                Resistor.SixteenthWatt,
                ToleranceSpecifications.FivePercent);
            this.SelectVirtualResistorForRole(channelNumber, ElementRoles.ResistorVddFilter, 10,
                Resistor.SixteenthWatt,
                ToleranceSpecifications.TenPercent);
            this.SelectVirtualCapacitorForRole(channelNumber, ElementRoles.CapacitorBoot, 1E-7,
                23, ToleranceSpecifications.TwentyPercent);
            this.SelectVirtualCapacitorForRole(channelNumber, ElementRoles.CapacitorByPass, 1E-6, 10,
                ToleranceSpecifications.TwentyPercent);
            this.SelectVirtualCapacitorForRole(channelNumber, ElementRoles.CapacitorByPassExtra, 1E-6,
                6.3, ToleranceSpecifications.TwentyPercent);
            this.SelectVirtualCapacitorForRole(channelNumber, ElementRoles.CapacitorVINAFilter, 1E-7,
                23, ToleranceSpecifications.TwentyPercent);
            this.SelectVirtualCapacitorForRole(channelNumber, ElementRoles.CapacitorSnubber, 1E-9,
                23, ToleranceSpecifications.TwentyPercent);
            // Recalculate dependent components on change of selection
            this.UpdateOtherComponentsAfterDesignChange(channelNumber);
            // Success is reported even if UpdateOtherComponentsAfterDesignChange returned false
            // because no inductor was selected yet.
            return new OperationResult(true, DesignMessageResource.ExtraComponentSelectionComplete);
        }

        /// <summary>
        /// Besides being called from Decouple, this public override can be invoked on its own after
        /// a design change to refresh the LBI top divider.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        public override OperationResult UpdateOtherComponentsAfterDesignChange(int channelNumber)
        {
            // updating the LBI top divider value after changing the inductor selection
            Inductor inductor = (Inductor)Channels.getSocketComponent(channelNumber, ElementRoles.Inductor);
            // With no inductor in the socket, the method returns false with an empty message and
            // leaves the LBI top divider unchanged.
            if (inductor != null)
            {
                double ICLTH = 0.0000001;
                // Resistance is 1.10 times inductance over DCR times ICLTH. For example, a 1e-6 H
                // inductor with 0.01 ohm DCR gives 1.1e-6 / (0.01 * 1e-7), which is 1100 ohms.
                double resistance = 1.10 * inductor.Value / (inductor.DCR * ICLTH);
                this.SelectVirtualResistorForRole(channelNumber, ElementRoles.ResistorLBITopDivider, 
                    resistance, 
                    Resistor.SixteenthWatt, 
                    ToleranceSpecifications.FivePercent);
                // The newly chosen resistor is saved into the design element cross-reference table
                // at the position mapped to the LBI top divider role.
                this.SaveUpdateDesignElementsInDesignElementXRefTable(GetPartPositionByRole(channelNumber,ElementRoles.ResistorLBITopDivider));
                return new OperationResult(true,string.Empty);
            }
            return new OperationResult(false, string.Empty);
        }

        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "3#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "2#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "4#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        public override void SetVoltageDividerValues(int channelNum, out double topDividerValue, out double botDividerValue, double? userSetTopDividerValue, double? userSetBotDividerValue)
        {
        
            // Vout comes from the design spec currently in use, not from the default spec built in
            // Init.
            double vout = _DesignSpecToUse.GetChannel(channelNum).Vout;
            double vref = _Controller.Vref;

            // Exact double equality: a Vout that differs from Vref by any amount falls through to
            // the base implementation. The user-set divider values are not consulted in this
            // branch.
            if (vout == vref)
            {
                // Fixed out values of 10 kOhm on top and 10 MOhm on the bottom are returned to the
                // caller whatever the sockets below hold.
                topDividerValue = 10.0E3;
                botDividerValue = 10.0E6;

                Socket s = Channels.getSocket(channelNum, ElementRoles.ResistorCompTopDivider);
                if (s != null)
                {
                    // The top divider socket's target is limited to 10 kOhm, one percent tolerance
                    // and a sixteenth-watt rating, if the socket exists.
                    s.Target.ValueMax = topDividerValue;
                    s.Target.Tolerance = ToleranceSpecifications.OnePercent;
                    s.Target.WattageRatingTarget = Resistor.SixteenthWatt;
                }

                s = Channels.getSocket(channelNum, ElementRoles.ResistorCompBotDivider);
                if (s != null)
                {
                    // R17 = Open
                    Resistor openres = new Resistor();
                    // The bottom divider is replaced by the open-resistor placeholder element, so
                    // in this branch the schematic leaves R17 open.
                    openres.PopulateFromElementID(EmptyElementGUIDs.OpenResistor);
                    UpdateElementByRole(channelNum, ElementRoles.ResistorCompBotDivider, openres);
                }

            }
            else
            {
                // All other cases use the base class's divider calculation, including any user-set
                // values passed through.
                base.SetVoltageDividerValues(channelNum, out topDividerValue, out botDividerValue, userSetTopDividerValue, userSetBotDividerValue);
            }

        }

		/// <summary>
		///  wrapper around the performAnalysis CalculateEfficiencyAtLoad
		///  Note : This efficiency num should be derived based on empirical data
		/// </summary>
		protected override double AnalysisCalculateEfficiencyAtLoad(int ChannelNum, double LoadCondition, double VinCondition, double VoutCondition)
		{
            // The base analytical efficiency is computed first. The method then returns it reduced
            // by a flat 0.03, in whatever units the base result uses, at every load, Vin and Vout
            // condition.
            double eff = base.AnalysisCalculateEfficiencyAtLoad(ChannelNum, LoadCondition, VinCondition, VoutCondition);

			// This part has gate driver losses that are included in the calculations
			// Similar Sweet Pea Part (TPS40210) has anlytical efficiency overshoot at light load
			//      This means the inductor loss calc is too low at light load
            return eff-0.03;
		}
		#endregion
		#endregion
	}
}
