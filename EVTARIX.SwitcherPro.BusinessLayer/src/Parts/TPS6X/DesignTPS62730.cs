namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
    using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
    using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
    using EVTARIX.SwitcherPro.BusinessLayer.Engine;
    using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
    using EVTARIX.SwitcherPro.BusinessLayer.Parts.XamlMap;

    /// <summary>
    /// The class for the TPS6X device Inductor channel.
    /// </summary>
    public class DesignTPS62730 : DesignLoPwrDC
    {
        #region Declarations

        /// <summary>
        /// Maps socket positions to reference designators and element roles for this device; every
        /// position and role lookup below goes through it.
        /// </summary>
        XamlMapper _componentMap;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor for the class.
        /// </summary>
        // Ignore Spelling: TPS
        public DesignTPS62730()
        {
            // Both gate voltage behaviors follow Vin, with a zero offset.
            GateVoltageBehaviorHighSide = new GateVoltageIsVin(0.0);
            GateVoltageBehaviorLowSide = new GateVoltageIsVin(0.0);

            // The name has to match the schematic used for this device.
            SchematicName = "TPS62730";

            // New XAML Mapping
            _componentMap = new XamlMapper();
            // The map has to be populated here, before any of the lookup overrides below can
            // answer.
            PopulateComponentMap();

            // Measured data for this device comes from the named evaluation module; the second
            // argument is false.
            CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS62730EVM-726", false);

            // set the defaults for inputs for each part
            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, false,
              true, 5.0e-5, true, 25, 3.0e6, ControllerApplicationTypes.Simple, 0.0);

            // global inputs for each channel
            DesignInputChannel aChannel = new DesignInputChannel(2.1, 1.9, 2.9, 0.06, 0.1, 2.25, .21, 0.12,
                10, 4, 10, 30, 0.0);
            // Only channel 0 is given defaults, so this device is treated as single-channel.
            _DesignSpecDefaults.SetChannel(0, aChannel);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Populate the component map with the sockets of this device.
        /// </summary>
        private void PopulateComponentMap()
        {
            // Only the controller socket passes the extra true flag; the other sockets use the
            // default.
            _componentMap.Add(0, "U1", ElementRoles.Controller, SocketTypes.Normal, true);
            // Map indices are not in reference-designator order: C3 is at 5 and L1 is at 3.
            // Positions are looked up by index, so the pairs must stay as listed.
            _componentMap.Add(1, "C1", ElementRoles.CapacitorInHighFreq, SocketTypes.Normal);
            _componentMap.Add(5, "C3", ElementRoles.CapacitorInBulk, SocketTypes.Normal);
            _componentMap.Add(2, "C2", ElementRoles.CapacitorOutHighFreq, SocketTypes.Normal);
            _componentMap.Add(4, "C4", ElementRoles.CapacitorOutBulk, SocketTypes.Normal);
            _componentMap.Add(3, "L1", ElementRoles.Inductor, SocketTypes.Normal);
            // Validate runs after every Add, so the finished map is what gets checked.
            _componentMap.Validate();
        }

        /// <summary>
        /// Loads values for the decoupling resistor RBOOT no matter the Frequency, Duty Cycle or Fsw.
        /// </summary>
        /// <param name="channelNumber">The channel Number being worked on.</param>
        /// <returns>Whether it loaded or not.</returns>    
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        protected override OperationResult Decouple(int channelNumber)
        {
            // This starts as success and stays success, so a failed resistor fetch only adds its
            // message and never fails the step.
            OperationResult opResults = new OperationResult(true, "");
            OperationResult fetchResult;
            // This is a fixed 10 kOhm value, whatever the frequency, duty cycle or Fsw.
            const double rBoot = 10000;
            fetchResult = SelectVirtualResistorForRole(
                channelNumber,
                ElementRoles.ResistorBoot,
                rBoot,
                EVTARIX.SwitcherPro.BusinessLayer.Engine.Resistor.SixteenthWatt,
                ToleranceSpecifications.OnePercent);
            // Only the user message is copied from the fetch result; its success flag is dropped.
            opResults.AddToUserMessage(fetchResult.UserMessage);
            return opResults;
        }

        /// <summary>
        /// Get the location in the array by element.
        /// </summary>
        /// <param name="channelNumber">Channel index in the Channel array.</param>
        /// <param name="elementRole">The element Role to be evaluated.</param>
        /// <returns>Index location/position in the element array for the element Role passed in.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        public override int GetPartPositionByRole(int channelNumber, ElementRoles elementRole)
        {
            // The channel number is ignored, so every channel shares one socket map.
            return _componentMap.GetPartPositionByRole(elementRole);
        }

        /// <summary>
        /// This function returns the Element Role for the part position passed in.
        /// </summary>
        /// <param name="elementPositions">Parts position in the element array.</param>
        /// <returns>ElementRoles.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        public override EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles GetRoleByPartPosition(int elementPositions)
        {
            return _componentMap.GetRoleByPartPosition(elementPositions);
        }

        /// <summary>
        /// Get the reference designator for by position for this device
        /// </summary>
        /// <param name="position">Position of the part.</param>
        /// <returns>The reference designator based on element position.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        public override string GetDefaultRefDesByPosition(int position)
        {
            return _componentMap.GetDefaultRefDesByPosition(position);
        }

        /// <summary>
        /// Get the array of Element Positions for this device.
        /// </summary>
        /// <returns>The array of Element Positions for this device.</returns>
        public override Array GetElementPositionsEnumerationArray()
        {
            return _componentMap.GetElementPositionsEnumerationArray();
        }

        /// <summary>
        /// Returns whether the selectablility of the socket based on the position.
        /// </summary>
        /// <param name="position">Parts position in the element array.</param>
        /// <returns>SelectableByUser of type Returns whether the selectablility of the socket based on the position.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        public override bool GetSocketReadOnlyInfoByPosition(int position)
        {
            return _componentMap.GetSocketReadOnlyInfoByPosition(position);
        }

        /// <summary>
        /// Get the SocketType based on the socket position in the element array.
        /// </summary>
        /// <param name="position">Parts position in the element array.</param>
        /// <returns>SocketTypes of the requested element.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        public override SocketTypes GetSocketTypeByPosition(int position)
        {
            return _componentMap.GetSocketTypeByPosition(position);
        }

        /// <summary>
        /// Does this design require calculations for Loop Optimization?
        /// Should this object require loop calcs?
        /// Override in derived classes to change this value
        /// </summary>
        /// <returns>Always returns true since this design requires no loop optimization.</returns>
        public override bool SkipLoopCalculations()
        {
            // The base class takes true to mean loop calculations are skipped.
            return true;
        }
        /// <summary>
        /// Is efficiency calculated for the device?
        /// </summary>
        /// <returns>False for this device.</returns>
        public override bool IsEfficiencyCalculated()
        {
            return false;
        }

        /// <summary>
        /// Should Loop Measured data be displayed.
        /// </summary>
        /// <returns>false since the design has no loop stability.</returns>
        public override bool DisplayLoopMeasuredData()
        {
            return false;
        }
        #endregion

        #region Private/Internal virtual methods

        /// <summary>
        /// Calculate the inductor Spec
        /// </summary>
        /// <param name="designInput">Starting specifications container.</param>
        /// <param name="channelNumber">channel to calculate.</param>
        /// <param name="designPreference">Indicates whether to use design preferences when calculating.</param>
        /// <returns>The answer contained in an OperationResult object</returns>
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "2#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        protected override OperationResult CalculateInductorSpecsForInductorSelection(DesignInput designInput, int channelNumber, DesignPreference designPreference)
        {
            // No inductor spec is calculated; the user only gets a message that a specific
            // inductor is recommended.
            return new OperationResult(true, DesignMessageResource.SpecificInductorRecommended);
        }

        /// <summary>
        /// Select the inductor based on the criteria specified
        /// </summary>
        /// <param name="designInput">The DesignInput container with the inputs for calculation.</param>
        /// <param name="channelNumber">The channel to do the work for.</param>
        /// <param name="calculationsForSelection">The DesignCalculation container with the calculation results.</param>
        /// <returns>An OperationResult object containing whether the selection succeeded and a userMessage</returns>
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "2#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        protected override OperationResult SelectInductor(DesignInput designInput, int channelNumber, DesignCalculations calculationsForSelection)
        {
            // The position is 1, and the same value is used for every fixed part in this class.
            const int position = 1;
            OperationResult dummy;
            // The inductor is fixed by part number, so the design input and calculations are not
            // read.
            dummy = SetInductorSocket("LQM21PN2R2NGC", channelNumber, ElementRoles.Inductor, position);
            return dummy;
        }

        /// <summary>
        /// Select the Input ceramic capacitor based on the criteria specified
        /// </summary>
        /// <param name="designInput">The DesignInput container with the inputs for calculation.</param>
        /// <param name="channelNumber">The channel to do the work for.</param>
        /// <param name="calculationsForSelection">The DesignCalculation container with the calculation results.</param>
        /// <returns>An OperationResult object containing whether the selection succeeded and a userMessage</returns>
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "2#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        protected override OperationResult SelectCapacitorInputHighFreq(DesignInput designInput, int channelNumber, DesignCalculations calculationsForSelection)
        {
            const int position = 1;
            OperationResult dummy;

            // A fixed ceramic part is used, the same part number as the output high-frequency
            // capacitor.
            dummy = SetCapacitorSocket("GRM155R60J225ME15D", channelNumber, ElementRoles.CapacitorInHighFreq, position);
            return dummy;
        }
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        protected override OperationResult SelectCapacitorInputBulk(DesignInput designInput, EVTARIX.SwitcherPro.BusinessLayer.Engine.DesignCalculations CalculationsForSelection)
        {
            // A value of -1 means the role has no socket in the map. C3 is mapped, so this branch
            // is taken.
            if (GetPartPositionByRole(0, ElementRoles.CapacitorInBulk) != -1)
            {
                EVTARIX.SwitcherPro.BusinessLayer.Engine.Capacitor emptyCapacitor = new EVTARIX.SwitcherPro.BusinessLayer.Engine.Capacitor();
                // The bulk socket is filled with the empty-capacitor element instead of a real
                // part.
                emptyCapacitor.PopulateFromElementID(EmptyElementGUIDs.EmptyCapacitor);
                emptyCapacitor.Quantity = 1;
                // This always writes to channel 0, whatever channel the caller is working on.
                Channels.setSocketComponent(0, ElementRoles.CapacitorInBulk, emptyCapacitor);
                // The result is success, with a message telling the user the input bulk capacitor
                // is left open.
                return new OperationResult(true, String.Format(System.Globalization.CultureInfo.CurrentCulture, DesignMessageResource.OpenCapacitorMessage, "Input Bulk"));
            }

            // This can only be reached if the component map no longer has an input bulk socket.
            return new OperationResult(false, String.Format(System.Globalization.CultureInfo.CurrentCulture, DesignMessageResource.CapacitorNotFoundMessage, "Input Bulk"));
        }

        /// <summary>
        /// Select the Output ceramic capacitor based on the criteria specified
        /// </summary>
        /// <param name="designInput">The DesignInput container with the inputs for calculation.</param>
        /// <param name="channelNumber">The channel to do the work for.</param>
        /// <param name="designCalculations">The DesignCalculation container with the calculation results.</param>
        /// <returns>An OperationResult object containing whether the selection succeeded and a userMessage</returns>
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "2#")]
        protected override OperationResult SelectCapacitorOutputHighFreq(DesignInput designInput, int channelNumber, DesignCalculations designCalculations)
        {
            const int position = 1;

            OperationResult dummy;

            // This is the same fixed part as the input high-frequency capacitor.
            dummy = SetCapacitorSocket("GRM155R60J225ME15D", channelNumber, ElementRoles.CapacitorOutHighFreq, position);
            return dummy;
        }

        /// <summary>
        /// Select the output capacitor based on the criteria specified
        /// </summary>
        /// <param name="capSpecification">specifications for the element</param>
        /// <param name="designInput">The DesignInput container with the inputs for calculation.</param>
        /// <param name="channelNumber">The channel to do the work for.</param>
        /// <param name="calculationsForSelection">The DesignCalculation container with the calculation results.</param>
        /// <returns>An OperationResult object containing whether the selection succeeded and a userMessage</returns>
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "3#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "2#")]
        protected override OperationResult SelectCapacitorOutput(ElementSpecification capSpecification, DesignInput designInput, int channelNumber, DesignCalculations calculationsForSelection)
        {
            // This checks the output bulk role (C4), but the method is the general output
            // capacitor selection, so it fills C4 with the empty capacitor.
            if (GetPartPositionByRole(0, ElementRoles.CapacitorOutBulk) != -1)
            {
                EVTARIX.SwitcherPro.BusinessLayer.Engine.Capacitor emptyCapacitor = new EVTARIX.SwitcherPro.BusinessLayer.Engine.Capacitor();
                emptyCapacitor.PopulateFromElementID(EmptyElementGUIDs.EmptyCapacitor);
                emptyCapacitor.Quantity = 1;
                // Like the input bulk capacitor, this always writes to channel 0.
                Channels.setSocketComponent(0, ElementRoles.CapacitorOutBulk, emptyCapacitor);
                return new OperationResult(true, String.Format(System.Globalization.CultureInfo.CurrentCulture, DesignMessageResource.OpenCapacitorMessage, "Output Bulk"));
            }

            return new OperationResult(false, String.Format(System.Globalization.CultureInfo.CurrentCulture, DesignMessageResource.CapacitorNotFoundMessage, "Output Bulk"));
        }

        /// <summary>
        /// Virtual function to calculate the inductance and current requirements.
        /// </summary>
        /// <param name="theInputsSpec">Starting specifications container.</param>
        /// <param name="channelNumber">channel to calculate.</param>
        /// <param name="designPreference">Indicates whether to use design preferences when calculating.</param>
        /// <returns>An OperationResult object containing whether the selection succeeded and a userMessage.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "2#")]
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int channelNumber, DesignPreference designPreference)
        {
            // Compensation is internal to the device, so nothing is calculated here.
            return new OperationResult(true, DesignMessageResource.InternalCompensationExclusive);
        }

        #endregion
    }
}
