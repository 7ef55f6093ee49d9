/*
 * Chooses the output capacitor type from the user's design input and builds the text shown to the
 * user about a capacitor selection. SetUserSpecifiedTargetOutputCapType overrides the caller's
 * type only when the user picked aluminum, polymer aluminum or ceramic, and otherwise hands the
 * caller's value back unchanged. The two public message methods each add a fixed heading and pass
 * to a private formatter. The formatters turn every number into an invariant-culture string and
 * pass it to Formatter.ConvertToUserFriendlyValue with its unit, so the number text uses '.'
 * decimals whatever the thread culture.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using System.Globalization;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec
{
    public class OutputCapSelectionUtilities
    {
        public static ElementTypes SetUserSpecifiedTargetOutputCapType(ElementTypes targetCapType, 
            DesignInput designSpecUserInput)
        {
            // An enum value can match at most one of these three checks, so their order does not
            // matter. Any other OutputCapacitorTypes value matches none of them, and targetCapType
            // is then returned as it was passed in.
            if (designSpecUserInput.OutputCapacitorTypes == ElementTypes.CapAluminum)
            {
                targetCapType = ElementTypes.CapAluminum;
            }
            if (designSpecUserInput.OutputCapacitorTypes == ElementTypes.CapPolymerAluminum)
            {
                targetCapType = ElementTypes.CapPolymerAluminum;
            }
            if (designSpecUserInput.OutputCapacitorTypes == ElementTypes.CapCeramic)
            {
                targetCapType = ElementTypes.CapCeramic;
            }

            return targetCapType;
        }

        public static string GetCapacitorSelectionUserMessage(double value, double voltage, double current, int qty, double resistance, ElementTypes capType)
        {
            // The leading newline lets the caller append this text straight after earlier
            // messages. The resulting heading reads "Calculated specs for cap are:".
            var cckOutputCapSelection = "\nCalculated specs for cap are:  " + GetCapMessageString(value, voltage, current, qty, resistance, capType);
            return cckOutputCapSelection;
        }

        public static string GetCapacitorSelectionNotFoundMessage(double value, double voltage, double current, int qty, double resistanceHigh, double resistanceLow, ElementTypes capType)
        {
            var cckOutputCapSelection = "\nNo capacitors found with:  " + GetCapMessageStringNoCapFound(value, voltage, current, qty, resistanceHigh, resistanceLow, capType);
            return cckOutputCapSelection;
        }

        private static string GetCapMessageString(double value, double voltage, double current, int qty, double resistance, ElementTypes capType)
        {
            // capType is printed through the enum's ToString, so the text shows the member name,
            // for example "CapCeramic". Value and ESR are given as exact figures, while voltage
            // and current are minimums.
            var strMessage = string.Format("Value = {0}", Formatter.ConvertToUserFriendlyValue(value.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Farads))
                  + string.Format(", Qty = {0}", qty)
                  + string.Format(", ESR = {0}", Formatter.ConvertToUserFriendlyValue(resistance.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Ohms))
                  + string.Format("\nType = {0}", capType)
                  + string.Format(", Voltage >= {0}", Formatter.ConvertToUserFriendlyValue(voltage.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts))
                  + string.Format(", Current Rating >= {0}", Formatter.ConvertToUserFriendlyValue(current.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps));
            return strMessage;
        }

        private static string GetCapMessageStringNoCapFound(double value, double voltage, double current, int qty, double resistanceHigh, double resistanceLow, ElementTypes capType)
        {
            // This is the no-match variant. The value is given as a minimum and ESR as a range:
            // "ESR <=" takes resistanceHigh and "ESR >=" takes resistanceLow, so the caller must
            // pass the bounds in that order.
            var strMessage = string.Format("Value >= {0}", Formatter.ConvertToUserFriendlyValue(value.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Farads))
                  + string.Format(", Qty = {0}", qty)
                  + string.Format(", ESR <= {0}", Formatter.ConvertToUserFriendlyValue(resistanceHigh.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Ohms))
                  + string.Format(", ESR >= {0}", Formatter.ConvertToUserFriendlyValue(resistanceLow.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Ohms))
                  + string.Format("\nType = {0}", capType)
                  + string.Format(", Voltage >= {0}", Formatter.ConvertToUserFriendlyValue(voltage.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts))
                  + string.Format(", Current Rating >= {0}", Formatter.ConvertToUserFriendlyValue(current.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps));
            return strMessage;
        }
    }
}
