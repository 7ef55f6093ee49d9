/*
 * A buck design that keeps all of DesignBuck's calculations and replaces only decoupling, placing
 * one fixed virtual boot capacitor. It also exposes two public static transient step values.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentOutputCapacitor;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;


namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.Base
{
    public class DesignSWIFT : DesignBuck
    {
        public DesignSWIFT()
        {
        }

        /// <summary>
        /// Implements the SWIFT Decoupling circuit.
        /// </summary>
        protected override OperationResult Decouple(int ChannelNum)
        {
            OperationResult result = new OperationResult(true,"\nDecouple Routine Started.");
            OperationResult boom;
            
            // The boot capacitor is fixed at 10^-8 F with one-percent tolerance, and 16 is passed
            // as its voltage.
            double cBootCap_Value = Math.Pow(10, -8);//10nF
            ToleranceSpecifications cBootCap_Tolerance = ToleranceSpecifications.OnePercent;

            double cBootCap_Voltage = 16;

            boom = this.SelectVirtualCapacitorForRole(
                ChannelNum,
                ElementRoles.CapacitorBoot,
                cBootCap_Value,
                cBootCap_Voltage,
                cBootCap_Tolerance);
           
            // On failure the selection result is joined to the start result with OperationResult's
            // += operator and returned, so both messages reach the caller.
            if (!boom.Success)
            {
                return (result += boom);
            }
                result.AddToUserMessage("Boot Cap Selected.");

            result.AddToUserMessage("Standard Parts Selection Complete.");
            return result;
        }

        public static int TRANSIENT_SWIFT_VOLTAGE_STEP = 3;
        public static int TRANSIENT_SWIFT_CURRENT_STEP = 50;
    }
}
