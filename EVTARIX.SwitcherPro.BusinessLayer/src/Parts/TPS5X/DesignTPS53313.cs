#define CODE_ANALYSIS

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
	using System.Diagnostics.CodeAnalysis;

	using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
	using EVTARIX.SwitcherPro.BusinessLayer.Engine;
	using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
	using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
	using EVTARIX.SwitcherPro.BusinessLayer.Parts.XamlMap;

	using AnalogCal = Calculation.AnalogCalculators;

	/// <summary>
	/// Design for the TPS53313 buck converter.
	/// </summary>
	public class DesignTPS53313 : DesignBuckWithXamlMap
	{
		#region Constructors

		public DesignTPS53313()
		{
			// Init runs from the constructor, so every instance has its sockets mapped and
			// validated before any selection method is called.
			this.Init();
		}

		#endregion Constructors

		#region Methods

		private void Init()
		{
			// Both gate drives are modelled as following Vin with a 0.0 argument. Both sides share
			// the same behaviour type.
			this.GateVoltageBehaviorHighSide = new AnalogCal.GateVoltage.GateVoltageIsVin(0.0);
			this.GateVoltageBehaviorLowSide = new AnalogCal.GateVoltage.GateVoltageIsVin(0.0);
			this.SchematicName = "TPS53313";
			// The mapper must exist before InitializeXamlSchematic fills it, so these two lines
			// keep this order.
			this._xamlMap = new XamlMapper();
			this.InitializeXamlSchematic();
			// Measured data comes from the named evaluation board. The false argument is passed as
			// it stands.
			this.CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS53313EVM", false);
		}

		protected void InitializeXamlSchematic()
		{
			// Socket indices are not in reference-designator order; R5 lives at socket 22 and R2
			// at socket 19, so look up parts by index, not by label.
			this._xamlMap.Add(0, "U1", ElementRoles.Controller, SocketTypes.Normal, true);
			this._xamlMap.Add(1, "C1", ElementRoles.CapacitorInBulk, SocketTypes.Normal, false);

			////New circuit added for HFCapacitor
			this._xamlMap.Add(18, "C18", ElementRoles.CapacitorInHighFreq, SocketTypes.Normal, false);
			this._xamlMap.Add(4, "C4", ElementRoles.CapacitorOutHighFreq, SocketTypes.Normal, false);
			this._xamlMap.Add(8, "C8", ElementRoles.CapacitorOutBulk, SocketTypes.Normal, false);
			this._xamlMap.Add(7, "C7", ElementRoles.CapacitorOutBulkExtra, SocketTypes.Normal, false);

			this._xamlMap.Add(6, "L1", ElementRoles.Inductor, SocketTypes.Normal, false);
			this._xamlMap.Add(9,  "C9", ElementRoles.CapacitorBoot, SocketTypes.OnlyLabelCanBeChanged, true);
			this._xamlMap.Add(21, "R21", ElementRoles.ResistorBoot, SocketTypes.OnlyLabelCanBeChanged, true);
			this._xamlMap.Add(10, "C10", ElementRoles.CapacitorByPassExtra, SocketTypes.OnlyLabelCanBeChanged, false);
			this._xamlMap.Add(11, "C11", ElementRoles.CapacitorByPass, SocketTypes.OnlyLabelCanBeChanged, false);
			this._xamlMap.Add(22, "R5", ElementRoles.ResistorPowerGood, SocketTypes.OnlyLabelCanBeChanged, false);
			this._xamlMap.Add(20, "R6A", ElementRoles.ResistorENABLEPullUp, SocketTypes.OnlyLabelCanBeChanged, false);
			this._xamlMap.Add(19, "R2", ElementRoles.ResistorCompBotDivider, SocketTypes.OuputVoltageDivider, false);
			this._xamlMap.Add(5,  "R3", ElementRoles.ResistorCompR5,  SocketTypes.Compensation, false);
			this._xamlMap.Add(16, "R1", ElementRoles.ResistorCompTopDivider, SocketTypes.Compensation, false);
			this._xamlMap.Add(17, "R4", ElementRoles.ResistorCompR3, SocketTypes.Compensation, false);
			// Ordering is not shown to matter here; every socket index must be registered before
			// Validate runs.
			this._xamlMap.Add(12, "C12", ElementRoles.CapacitorCompC8, SocketTypes.Compensation, false);
			this._xamlMap.Add(13, "C13", ElementRoles.CapacitorCompC6, SocketTypes.Compensation, false);
			this._xamlMap.Add(14, "C14", ElementRoles.CapacitorCompC7, SocketTypes.Compensation, false);
			this._xamlMap.Add(15, "C15", ElementRoles.CapacitorSlowStart, SocketTypes.OnlyLabelCanBeChanged, false);
			this._xamlMap.Add(2,  "R15", ElementRoles.ResistorCurrentLimit, SocketTypes.OnlyLabelCanBeChanged, false);
			this._xamlMap.Add(3,  "R8",  ElementRoles.ResistorTiming, SocketTypes.OnlyLabelCanBeChanged, false);

			// Validate runs only after every socket is added, so any index or role that is added
			// after this call is never checked.
			this._xamlMap.Validate();
		}

		public override bool SkipLoopCalculations()
		{
			// Loop analysis is skipped because compensation is internal; the compensation sockets
			// hold no calculated values to analyse.
			return true;
		}

		/// <summary>
		/// May overrided, especially DC/DC converters where input and output may originate from different circuits.
		/// </summary>
		/// <returns></returns>
		public override bool DisplayLoopMeasuredData()
		{
			// Evaluation-board measured data is shown, but no measured loop data.
			return false;
		}

		/// <summary>
		/// Overridden by ICs that need to return true.
		/// </summary>
		/// <returns></returns>
		public override bool IsEfficiencyCalculated()
		{
			return false;
		}

		/// <summary>
		/// Returns true when duty cycle needs to be Calculated. Otherwise the method
		/// returns false and no duty cycle is displayed in altanalysis .
		/// </summary>
		/// <returns></returns>
		public override bool ShowDutyCycleValueInAnalysis()
		{
			return false;
		}

		/// <summary>
		/// Returns true when the minimum On time  needs to be Calculated. Otherwise the method
		/// returns false and no minimum on time is displayed in altanalysis .
		/// </summary>
		/// <returns></returns>
		public override bool ShowOnTimeMinValueInAnalysis()
		{
			return false;
		}

		/// <summary>
		/// Selects a virtual capacitor on VDD.
		/// </summary>
		/// <param name="ChannelNum"></param>
		/// <returns></returns>
		protected override OperationResult Decouple(int ChannelNum)
		{
			// Select a Capacitor on VDD pin.
			OperationResult retVal = new OperationResult(true, "");
			// A 100 nF, 6.3 V, 20% part is placed on VDD whatever the design input. Only its user
			// message is kept, so a failed selection still leaves retVal reporting success.
			OperationResult m_opresult = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorVdd, 100e-9, 6.3, ToleranceSpecifications.TwentyPercent);
			retVal.AddToUserMessage(m_opresult.UserMessage);

			return retVal;
		}

		/// <summary>
		/// Sets a specific inductor on the inductor socket.
		/// </summary>
		/// <param name="designInput"></param>
		/// <param name="channelNumber"></param>
		/// <param name="calculationsForSelection"></param>
		/// <returns></returns>
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration",
			MessageId = "0#")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration",
			MessageId = "1#")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration",
			MessageId = "2#")]
		protected override OperationResult SelectInductor(DesignInput designInput, int channelNumber,
			DesignCalculations calculationsForSelection)
		{
			// The inductor is fixed whatever the input, output or ripple target, so the design
			// inputs and calculations passed in are not used.
			return SetInductorSocket("XFL4020-102ME", channelNumber, ElementRoles.Inductor, 1);
		}

		/// <summary>
		/// No inductor specs are calculated; a specific inductor is recommended.
		/// </summary>
		/// <param name="designInput"></param>
		/// <param name="channelNumber"></param>
		/// <param name="designPreference"></param>
		/// <returns></returns>
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration",
			MessageId = "1#")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration",
			MessageId = "2#")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration",
			MessageId = "0#")]
		protected override OperationResult CalculateInductorSpecsForInductorSelection(
			DesignInput designInput, int channelNumber, DesignPreference designPreference)
		{
			// Returning success with a message, rather than computed specs, lets the flow carry on
			// to SelectInductor, which places the fixed part.
			return new OperationResult(true, DesignMessageResource.SpecificInductorRecommended);
		}

		/// <summary>
		/// Hardcoded to photolib part until it's available for selection.
		/// </summary>
		/// <param name="theInputSpec"></param>
		/// <param name="ChannelNum"></param>
		/// <param name="CalculationsForSelection"></param>
		/// <returns></returns>
		protected override OperationResult SelectCapacitorInputHighFreq(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
		{
			// The input high-frequency capacitor is a fixed part on socket C18 at index 18,
			// whatever the input spec.
			return SetCapacitorSocket("GCM188R71H104KA57B", ChannelNum, ElementRoles.CapacitorInHighFreq, 1);
		}

		/// <summary>
		/// Hardcoded to photolib part for the input bulk capacitor.
		/// </summary>
		/// <param name="theInputSpec"></param>
		/// <param name="CalculationsForSelection"></param>
		/// <returns></returns>
		protected override OperationResult SelectCapacitorInputBulk(DesignInput theInputSpec,
			DesignCalculations CalculationsForSelection)
		{
			// This call alone passes channel 0 rather than a channel parameter, so the input bulk
			// capacitor is always placed on the first channel.
			return SetCapacitorSocket("GRM188R60J106ME47D", 0, ElementRoles.CapacitorInBulk, 1);
		}

		/// <summary>
		/// Hardcoded to photolib part until available for selection issue recorded SE-639.
		/// </summary>
		/// <param name="CapSpec"></param>
		/// <param name="theInputSpec"></param>
		/// <param name="ChannelNum"></param>
		/// <param name="CalculationsForSelection"></param>
		/// <returns></returns>
		protected override OperationResult SelectCapacitorOutput(ElementSpecification CapSpec, DesignInput theInputSpec,
			int ChannelNum, DesignCalculations CalculationsForSelection)
		{
			// The output capacitor is fixed and CapSpec is ignored, so whatever capacitance the
			// base class computed has no effect on the part chosen.
			return SetCapacitorSocket("GRM188R60J106ME47D", ChannelNum, ElementRoles.CapacitorOutBulk, 1);
		}

		/// <summary>
		/// No compensation specs are calculated; the compensation is internal.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration",
			MessageId = "2#")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration",
			MessageId = "1#")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration",
			MessageId = "0#")]
		protected override OperationResult CalculateSpecForCompensationSelection(
			DesignInput designInput, int channelNumber, DesignPreference designPreference)
		{
			// Returning success here shows the message and places no computed values in the
			// Compensation sockets mapped in InitializeXamlSchematic.
			return new OperationResult(true, DesignMessageResource.InternalCompensationExclusive);
		}

		#endregion Methods
	}
}
