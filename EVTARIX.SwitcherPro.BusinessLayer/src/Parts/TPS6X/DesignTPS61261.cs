/*
 * Reuses the previous boost design, including its component map, fixed inductor and input
 * capacitor, placeholders, duty-cycle and ripple logic, current-limit rule and minimum-Vin check.
 * The constructor replaces the schematic name, measured-data source and defaults, the output
 * high-frequency capacitor is a different fixed part, and Decouple sizes only the set resistor.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    public class DesignTPS61261 : DesignTPS61260
    {
        /// <summary>
        /// The base constructor runs first and builds the map and its own defaults; the assignments
        /// here then replace the name, messages and defaults it set.
        /// </summary>
        public DesignTPS61261()
        {
            SchematicName = "TPS61261";
            CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS61261EVM-673", false);

            #region DesignSpec Defaults
            //Create Design Defaults
            _DesignSpecDefaults = new DesignInput(
                1,
                DesignPriorities.Efficiency,
                ElementTypes.CapCeramic,
                false,
                true,
                false,
                true,
                .001,
                true,
                25.0,
                2500000,
                ControllerApplicationTypes.Simple,
                0.0);
            //Set Default Values
            DesignInputChannel DefaultChan1 = new DesignInputChannel(3.3, 1.9, 2.9,
                                                                        .10, .001, 2.25, .21, .12,
                                                                        10, 4, 10, 30,0.0);
            // The only default that differs from the base is the first channel argument, 3.3
            // instead of 4.
            _DesignSpecDefaults.SetChannel(0, DefaultChan1);
            #endregion
        } // End Constructor
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "2#")]
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        protected override OperationResult SelectCapacitorOutputHighFreq(DesignInput designInput, Int32 channelNumber, DesignCalculations designCalculations)
        {
            Int32 partPos = 1;
            ElementRoles chosedRole = ElementRoles.CapacitorOutHighFreq;
            // A fixed part that differs from the one the base selects; inputs and calculations are
            // again ignored.
            String partNr = "C2012X5R1A225K";
            return SetCapacitorSocket(partNr, channelNumber, chosedRole, partPos);
        }
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        protected override OperationResult Decouple(int channelNumber)
        {
            OperationResult result = new OperationResult(true, "");
            OperationResult oper;

            // Only R1 is sized here; the divider roles stay in the inherited map but get no
            // virtual part. A 2000 ohm R1 still yields a 0.7 current limit through the inherited
            // DesignInputAdjustments.
            Double minimumResistance = 2000;
            oper = SelectVirtualResistorForRole(channelNumber, ElementRoles.ResistorRst, minimumResistance, Resistor.SixteenthWatt, ToleranceSpecifications.OnePercent);
            result.AddToUserMessage(oper.UserMessage);

            return result;
        }
    }
}
