/*
 * Turns raw electrical quantities into short display strings with an SI prefix and a unit suffix.
 * A caller passes a number, as a double or as invariant-culture text, together with either a unit
 * type or a circuit element type. The overloads send it to one per-unit formatter, and the double
 * overloads first turn the number into text, so every path ends in the same string formatters.
 * Each formatter parses the text, tests thresholds from largest to smallest, scales into the first
 * range that matches, rounds with Math.Round and appends the suffix. The class holds no state, so
 * its methods can be called in any order.
 */
using System;
using System.Globalization;
namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics {
    /// <summary>
    /// All members are static and the class has no fields. Every numeric branch rounds with
    /// Math.Round, which by default sends an exact midpoint to the even neighbour, so 2.5 becomes 2
    /// and 3.5 becomes 4 where a branch rounds to a whole number.
    /// </summary>
    public static class Formatter {
        /// <summary>
        /// Takes the value as a string and returns a formatted string, with an abbreviation
        /// and the number rounded
        /// </summary>
        /// <param name="value">The value read in as a string</param>
        /// <param name="_elementType">the element type being read in</param>
        public static string ConvertToUserFriendlyValue(string value, Enumerations.ElementTypes _elementType) {

            // Element types that carry no numeric value get fixed text, and the value argument is
            // ignored for them. An element type not listed here gives "No Case Found".
            string t_ConvertedValue = "";
            // The switch picks a formatter by the kind of element and passes the value text
            // through unchanged. That text must be empty or in invariant-culture form for the
            // chosen formatter to parse it.
            switch (_elementType) {
                // All five capacitor kinds share the farad formatter, so any change to how
                // capacitors are shown applies to every one of them at once.
                case Enumerations.ElementTypes.VirtualCapacitor:
                case Enumerations.ElementTypes.CapAluminum:
                case Enumerations.ElementTypes.CapCeramic:
                case Enumerations.ElementTypes.CapPolymerAluminum:
                case Enumerations.ElementTypes.Electrolytic:
                    t_ConvertedValue = EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.FormatCapacitorValueUserFriendly(value);
                    break;
                case Enumerations.ElementTypes.VirtualResistor:
                    t_ConvertedValue = EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.FormatResistorValueUserFriendly(value);
                    break;
                case Enumerations.ElementTypes.Inductor:
                    t_ConvertedValue = EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.FormatInductorValueUserFriendly(value);
                    break;
                // No formatter is called for these fixed-text kinds, so a null or non-numeric
                // value cannot make them throw.
                case Enumerations.ElementTypes.EmptyCapacitor:
                    t_ConvertedValue = "Open";
                    break;
                case Enumerations.ElementTypes.EmptyResistor:
                    t_ConvertedValue = "Short";
                    break;
                case Enumerations.ElementTypes.MosFET:
                    t_ConvertedValue = "N/A";
                    break;
                case Enumerations.ElementTypes.Diode:
                    t_ConvertedValue = "N/A";
                    break;
                case Enumerations.ElementTypes.OpenResistor:
                    t_ConvertedValue = "Open";
                    break;
                default:
                    t_ConvertedValue = "No Case Found";
                    break;
            }
            // The result is never empty, because every case assigns text and every formatter
            // returns a non-empty string.
            return t_ConvertedValue;

        }
        /// <summary>
        /// The value is converted with the invariant culture so that the string formatters, which
        /// parse with the invariant culture, always read a '.' decimal separator whatever the
        /// machine's locale.
        /// </summary>
        public static string ConvertToUserFriendlyValue(double value, Enumerations.ElectricalUnitTypes _TypeOfUnit) {
            // For small numbers the invariant ToString may give exponent text such as "4.7E-05".
            // The formatters read it back because the provider-only double.Parse overload allows
            // an exponent. NaN becomes "NaN", which parses and then fails every threshold test, so
            // it ends in the chosen formatter's final fallback.
            return EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(value.ToString(CultureInfo.InvariantCulture), _TypeOfUnit);
        }
        /// <summary>
        /// This overload converts the number the same way but dispatches on element type. For the
        /// fixed-text element kinds the converted number is not used.
        /// </summary>
        public static string ConvertToUserFriendlyValue(double value, Enumerations.ElementTypes _elemType) {
            return EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(value.ToString(CultureInfo.InvariantCulture), _elemType);
        }
        /// <summary>
        /// Takes the value as a string, and returns a nicely converted
        /// string
        /// </summary>
        /// <param name="value"> The actual value</param>
        /// <param name="_TypeOfUnit">The unit type of the value you want to convert</param>
        /// <returns>the converted/rounded value</returns>
        public static string ConvertToUserFriendlyValue(this string value, Enumerations.ElectricalUnitTypes _TypeOfUnit) {

            // A unit type that is not listed here gives "No Case Found".
            string t_ConvertedValue = "";
            // The method is declared with this, so it can also be called on a string as an
            // extension. For example "0.5".ConvertToUserFriendlyValue(ElectricalUnitTypes.Amps)
            // reaches the amp formatter and gives "0.5A". The watt, degree, hertz and seconds
            // formatters are private, so code outside the class reaches them only through this
            // switch, either directly or through the double overload.
            switch (_TypeOfUnit) {
                case Enumerations.ElectricalUnitTypes.Amps:
                    t_ConvertedValue = EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.FormatAmpValueUserFriendly(value);
                    break;
                case Enumerations.ElectricalUnitTypes.Culombs:
                    t_ConvertedValue = EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.FormatCoulombValueUserFriendly(value);
                    break;
                case Enumerations.ElectricalUnitTypes.Farads:
                    // Farads and Henrys use the same formatters as the capacitor and inductor
                    // element types, so a value outside their ranges shows "Open" here as well,
                    // not a zero.
                    t_ConvertedValue = EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.FormatCapacitorValueUserFriendly(value);
                    break;
                case Enumerations.ElectricalUnitTypes.Henrys:
                    t_ConvertedValue = EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.FormatInductorValueUserFriendly(value);
                    break;
                case Enumerations.ElectricalUnitTypes.Ohms:
                    t_ConvertedValue = EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.FormatResistorValueUserFriendly(value);
                    break;
                case Enumerations.ElectricalUnitTypes.Volts:
                    t_ConvertedValue = EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.FormatVoltValueUserFriendly(value);
                    break;
                case Enumerations.ElectricalUnitTypes.Watts:
                    t_ConvertedValue = EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.FormatWattValueUserFriendly(value);
                    break;
                case Enumerations.ElectricalUnitTypes.DegreesC:
                    t_ConvertedValue = EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.FormatDegreesCValueUserFriendly(value);
                    break;
                case Enumerations.ElectricalUnitTypes.Hertz:
                    t_ConvertedValue = EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.FormatHertzValueUserFriendly(value);
                    break;
                case Enumerations.ElectricalUnitTypes.Seconds:
                    t_ConvertedValue = EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.FormatSecondsValueUserFriendly(value);
                    break;
                default:
                    t_ConvertedValue = "No Case Found";
                    break;
            }
            return t_ConvertedValue;

        }

        /// <summary>
        /// Empty text and any value below 1e-12, including zero and every negative number, show
        /// "Open" rather than a zero. Non-numeric text makes double.Parse throw FormatException.
        /// </summary>
        public static string FormatCoulombValueUserFriendly(string _CoulombValue) {
            // Equals is called on the argument itself, so a null value throws
            // NullReferenceException rather than showing "Open".
            if (_CoulombValue.Equals("")) {
                return "Open";
            }
            // Text such as "4.7e-5" or "4.7E-05" is accepted, because this Parse overload allows
            // an exponent.
            double t_Value = double.Parse(_CoulombValue, CultureInfo.InvariantCulture);
            double t_converted;

            // Thresholds are tested from largest to smallest, so each branch handles values from
            // its own bound up to the previous one. Values above 1e-5 are shown as whole
            // microcoulombs, for example 4.7e-5 becomes "47uC".
            if (t_Value > (Math.Pow(10, -5))) {
                // micro coulombs
                t_converted = t_Value * (Math.Pow(10, 6));
                // With no digit count the value is rounded to a whole number, so 1.234e-4 gives
                // 123.4 and then "123uC".
                t_converted = System.Math.Round(t_converted);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "uC";
            }
            else if (t_Value >= (Math.Pow(10, -6))) {
                // The exact bound 1e-5 fails the strict test above and lands here as "10uC".
                // Values from 1e-6 up to 1e-5 keep one decimal, for example 3.3e-6 gives "3.3uC".
                t_converted = t_Value * (Math.Pow(10, 6));
                t_converted = System.Math.Round(t_converted, 1);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "uC";
            }
            else if (t_Value >= (Math.Pow(10, -7))) {

                // nano coulombs
                t_converted = t_Value * (Math.Pow(10, 9));
                // Values from 1e-7 to just under 1e-6 switch to nanocoulombs with two decimals,
                // for example 4.7e-7 gives "470nC".
                t_converted = System.Math.Round(t_converted, 2);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "nC";

            }
            else if (t_Value >= (Math.Pow(10, -8))) {
                // From 1e-8 to just under 1e-7 the nanocoulomb figure keeps three decimals, for
                // example 2.2e-8 gives "22nC".
                t_converted = t_Value * (Math.Pow(10, 9));
                t_converted = System.Math.Round(t_converted, 3);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "nC";
            }
            else if (t_Value >= (Math.Pow(10, -11))) {
                // pico Coulombs
                t_converted = t_Value * (Math.Pow(10, 12));
                // This range runs from 1e-11 up to 1e-8, so it covers three decades in whole
                // picocoulombs. For example, 5e-9 gives "5000pC" and 4.7e-11 gives "47pC".
                t_converted = System.Math.Round(t_converted);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "pC";
            }
            else if (t_Value >= (Math.Pow(10, -12))) {
                // Values from 1e-12 up to 1e-11 keep one decimal, for example 2.2e-12 gives
                // "2.2pC".
                t_converted = t_Value * (Math.Pow(10, 12));
                t_converted = System.Math.Round(t_converted, 1);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "pC";
            }
            else {
                return "Open";
            }
        }
        /// <summary>
        /// This follows the coulomb thresholds, but it stays in microfarads down to 1e-8 and then
        /// jumps straight to picofarads; no nanofarad suffix is produced. Empty text and values
        /// above 100000 or below 1e-12, including zero and negatives, show "Open".
        /// </summary>
        public static string FormatCapacitorValueUserFriendly(string _CapValue) {
            if (_CapValue.Equals("")) {
                return "Open";
            }
            double t_Value = double.Parse(_CapValue, CultureInfo.InvariantCulture);
            double t_converted;
            // Values above 100000 farads are read as "Open". This check has to come first, because
            // otherwise the next branch would take them.
            if (t_Value > 100000.0) {
                return "Open";
            }
            else if (t_Value > (Math.Pow(10, -5))) {
                // Above 1e-5 the result is in whole microfarads, for example 0.001 gives "1000uF"
                // and 4.7e-5 gives "47uF".
                t_converted = t_Value * (Math.Pow(10, 6));
                t_converted = System.Math.Round(t_converted);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "uF";
            }
            else if (t_Value >= (Math.Pow(10, -6))) {
                // Values from 1e-6 up to 1e-5 keep one decimal, for example 2.2e-6 gives "2.2uF".
                t_converted = t_Value * (Math.Pow(10, 6));
                t_converted = System.Math.Round(t_converted, 1);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "uF";
            }
            else if (t_Value >= (Math.Pow(10, -7))) {

                // Below 1e-6 the unit stays uF and more decimals are kept instead, so 4.7e-7 gives
                // "0.47uF".
                t_converted = t_Value * (Math.Pow(10, 6));
                t_converted = System.Math.Round(t_converted, 2);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "uF";

            }
            else if (t_Value >= (Math.Pow(10, -8))) {
                // Values from 1e-8 up to 1e-7 keep three decimals, for example 2.2e-8 gives
                // "0.022uF".
                t_converted = t_Value * (Math.Pow(10, 6));
                t_converted = System.Math.Round(t_converted, 3);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "uF";
            }
            else if (t_Value >= (Math.Pow(10, -11))) {
                // From 1e-11 up to 1e-8 the result is in whole picofarads, so 4.7e-9 gives
                // "4700pF" and 1e-10 gives "100pF".
                t_converted = t_Value * (Math.Pow(10, 12));
                t_converted = System.Math.Round(t_converted);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "pF";
            }
            else if (t_Value >= (Math.Pow(10, -12))) {
                // Values from 1e-12 up to 1e-11 keep one decimal, for example 2.2e-12 gives
                // "2.2pF".
                t_converted = t_Value * (Math.Pow(10, 12));
                t_converted = System.Math.Round(t_converted, 1);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "pF";
            }
            else {
                return "Open";
            }
        }
        #region SPA Fun
        /// <summary>
        /// Empty text, zero, negative values and anything below 1e-8 all give "0V". Text that is
        /// not a number makes double.Parse throw.
        /// </summary>
        public static string FormatVoltValueUserFriendly(string _VoltValue) {

            // Only truly empty text takes this early return. Whitespace-only text goes on to
            // double.Parse and throws.
            if (_VoltValue.Equals("")) {
                return "0V";
            }
            double t_Value = double.Parse(_VoltValue, CultureInfo.InvariantCulture);
            double t_converted;
            // The thresholds run from giga down to micro. Because the kilo test is strict, exactly
            // 1000 skips it and the volts branch shows it as "1000V".
            if (t_Value >= (Math.Pow(10, 9))) {
                t_converted = t_Value * (Math.Pow(10, -9));
                t_converted = System.Math.Round(t_converted);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "GV";
            }
            else if (t_Value >= (Math.Pow(10, 6))) {
                t_converted = t_Value * (Math.Pow(10, -6));
                t_converted = System.Math.Round(t_converted);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "MV";
            }
            else if (t_Value > (Math.Pow(10, 3))) {
                // Kilo, mega and giga all round to whole numbers, so 1234 V gives "1KV" and 15500
                // V gives "16KV".
                t_converted = t_Value * (Math.Pow(10, -3));
                t_converted = System.Math.Round(t_converted);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "KV";
            }
            else if (t_Value > 10) {
                // Above 10 one decimal is kept, for example 12.345 gives "12.3V". Exactly 10 fails
                // this strict test and goes to the next branch, which still shows "10V".
                t_converted = t_Value;
                t_converted = System.Math.Round(t_converted, 1);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "V";
            }
            else if (t_Value >= 1) {
                // Values from 1 up to 10 keep two decimals, so 3.456 gives "3.46V".
                t_converted = t_Value;
                t_converted = System.Math.Round(t_converted, 2);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "V";
            }
            else if (t_Value >= (Math.Pow(10, -3))) {
                // Values from 1e-3 up to 1 become millivolts with one decimal, for example 0.0123
                // gives "12.3mV".
                t_converted = t_Value * (Math.Pow(10, 3));
                t_converted = System.Math.Round(t_converted, 1);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "mV";
            }
            else if (t_Value >= (Math.Pow(10, -7))) {
                // From 1e-7 up to 1e-3 the unit is microvolts with two decimals, for example
                // 4.7e-4 gives "470uV".
                t_converted = t_Value * (Math.Pow(10, 6));
                t_converted = System.Math.Round(t_converted, 2);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "uV";
            }
            else if (t_Value >= (Math.Pow(10, -8))) {
                // Values from 1e-8 up to 1e-7 keep three decimals, for example 5e-8 gives
                // "0.05uV".
                t_converted = t_Value * (Math.Pow(10, 6));
                t_converted = System.Math.Round(t_converted, 3);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "uV";
            }
            else {
                return "0V";
            }

        }
        /// <summary>
        /// There is no kilo or mega range, so large currents stay in amps, for example 1234.56
        /// becomes "1234.6A". Zero, negative values and anything below 1e-6 give "0A".
        /// </summary>
        public static string FormatAmpValueUserFriendly(string _AmpValue) {

            if (_AmpValue.Equals("")) {
                return "0A";
            }
            double t_Value = double.Parse(_AmpValue, CultureInfo.InvariantCulture);
            double t_converted;
            if (t_Value >= 10) {
                t_converted = t_Value;
                t_converted = System.Math.Round(t_converted, 1);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "A";
            }
            else if (t_Value >= 1) {
                // The branches for 1 to 10 and for 0.1 to 1 both keep two decimals in amps, for
                // example 3.456 gives "3.46A" and 0.456 gives "0.46A".
                t_converted = t_Value;
                t_converted = System.Math.Round(t_converted, 2);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "A";
            }
            else if (t_Value >= 0.1) {
                t_converted = t_Value;
                t_converted = System.Math.Round(t_converted, 2);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "A";
            }
            else if (t_Value >= (Math.Pow(10, -2))) {
                // From 0.01 up to 0.1 the value becomes whole milliamps, so 0.0456 gives "46mA".
                t_converted = t_Value * (Math.Pow(10, 3));
                t_converted = System.Math.Round(t_converted);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "mA";
            }
            else if (t_Value >= (Math.Pow(10, -3))) {
                // From 0.001 up to 0.01 one decimal is kept, so 0.00456 gives "4.6mA".
                t_converted = t_Value * (Math.Pow(10, 3));
                t_converted = System.Math.Round(t_converted, 1);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "mA";
            }
            else if (t_Value >= (Math.Pow(10, -6))) {
                // From 1e-6 up to 1e-3 the value is shown in whole microamps, for example 4.56e-5
                // gives "46uA".
                t_converted = t_Value * (Math.Pow(10, 6));
                t_converted = System.Math.Round(t_converted);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "uA";
            }
            else {
                return "0A";
            }
        }
        /// <summary>
        /// This method is private and is reached only through the unit-type overload. Empty text,
        /// zero, negative values and anything below 1e-12 give "0W".
        /// </summary>
        static string FormatWattValueUserFriendly(string _WattValue) {
            if (_WattValue.Equals("")) {
                return "0W";
            }
            double t_Value = double.Parse(_WattValue, CultureInfo.InvariantCulture);
            double t_converted;
            // Every range here rounds to a whole number except 1 to 10 watts, which keeps one
            // decimal. The kilo test is strict, so exactly 1000 is shown by the watts branch as
            // "1000W".
            if (t_Value >= Math.Pow(10, 6)) {
                t_converted = t_Value * (Math.Pow(10, -6));
                t_converted = System.Math.Round(t_converted);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "MW";
            }
            else if (t_Value > Math.Pow(10, 3)) {
                // Kilowatts are whole numbers, so 1499 W gives "1KW" and 1500 W gives "2KW".
                t_converted = t_Value * (Math.Pow(10, -3));
                t_converted = System.Math.Round(t_converted);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "KW";
            }
            else if (t_Value >= 10) {
                // Values from 10 W up to 1000 W are shown as whole watts, for example 47.6 gives
                // "48W".
                t_converted = t_Value;
                t_converted = System.Math.Round(t_converted);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "W";

            }
            else if (t_Value >= 1) {
                // Values from 1 up to 10 keep one decimal, for example 3.47 gives "3.5W".
                t_converted = t_Value;
                t_converted = System.Math.Round(t_converted, 1);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "W";
            }
            else if (t_Value >= Math.Pow(10, -3)) {
                // Each smaller range is a factor of 1000 and rounds to a whole number. For
                // example, 0.0256 gives "26mW" and 2.56e-5 gives "26uW".
                t_converted = t_Value * (Math.Pow(10, 3));
                t_converted = System.Math.Round(t_converted);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "mW";
            }
            else if (t_Value >= Math.Pow(10, -6)) {
                t_converted = t_Value * (Math.Pow(10, 6));
                t_converted = System.Math.Round(t_converted);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "uW";
            }
            else if (t_Value >= Math.Pow(10, -9)) {
                t_converted = t_Value * (Math.Pow(10, 9));
                t_converted = System.Math.Round(t_converted);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "nW";
            }
            else if (t_Value >= Math.Pow(10, -12)) {
                // From 1e-12 up to 1e-9 the value is in whole picowatts, so 3e-10 gives "300pW".
                t_converted = t_Value * (Math.Pow(10, 12));
                t_converted = System.Math.Round(t_converted);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "pW";
            }
            else {
                return "0W";
            }
        }
        /// <summary>
        /// This uses the same steps as the watt method, with "˚C" as the suffix. Negative
        /// temperatures are shown in degrees to one decimal; zero and anything else below 1e-6 give "0˚C".
        /// </summary>
        static string FormatDegreesCValueUserFriendly(string _DegreeValue) {
            if (_DegreeValue.Equals("")) {
                return "0˚C";
            }
            double t_Value = double.Parse(_DegreeValue, CultureInfo.InvariantCulture);
            double t_converted;
            if (t_Value >= Math.Pow(10, 6)) {
                t_converted = t_Value * (Math.Pow(10, -6));
                t_converted = System.Math.Round(t_converted);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "M˚C";
            }
            else if (t_Value > Math.Pow(10, 3)) {
                // Exactly 1000 fails the strict kilo test and shows as "1000˚C". In the next
                // range, 25.6 gives "26˚C".
                t_converted = t_Value * (Math.Pow(10, -3));
                t_converted = System.Math.Round(t_converted);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "K˚C";
            }
            else if (t_Value >= 10) {
                t_converted = t_Value;
                t_converted = System.Math.Round(t_converted);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "˚C";

            }
            else if (t_Value >= 1) {
                t_converted = t_Value;
                t_converted = System.Math.Round(t_converted, 1);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "˚C";
            }
            else if (t_Value >= Math.Pow(10, -3)) {
                t_converted = t_Value * (Math.Pow(10, 3));
                t_converted = System.Math.Round(t_converted);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "m˚C";
            }
            else if (t_Value >= Math.Pow(10, -6)) {
                t_converted = t_Value * (Math.Pow(10, 6));
                t_converted = System.Math.Round(t_converted);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "u˚C";
            }
            else if (t_Value < 0) {
                // Negative numbers fail every positive threshold above and reach this test. For
                // example, -12.34 gives "-12.3˚C".
                t_converted = System.Math.Round(t_Value, 1);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "˚C";
            }
            else {
                return "0˚C";
            }
        }
        /// <summary>
        /// Values below 1, including zero and negatives, give "0Hz". Every range keeps one decimal,
        /// for example 250000 becomes "250KHz" and 1.25e6 becomes "1.2MHz" under banker's rounding.
        /// </summary>
        static string FormatHertzValueUserFriendly(string _HertzValue) {
            if (_HertzValue.Equals("")) {
                return "0Hz";
            }
            double t_Value = double.Parse(_HertzValue, CultureInfo.InvariantCulture);
            double t_converted;
            // There are only four ranges, starting at 1 Hz. The kilo test is strict, so exactly
            // 1000 gives "1000Hz", while 1000.5 gives "1KHz".
            if (t_Value >= Math.Pow(10, 6)) {
                t_converted = t_Value * (Math.Pow(10, -6));
                t_converted = System.Math.Round(t_converted, 1);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "MHz";
            }
            else if (t_Value > Math.Pow(10, 3)) {
                t_converted = t_Value * (Math.Pow(10, -3));
                t_converted = System.Math.Round(t_converted, 1);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "KHz";
            }
            else if (t_Value >= 10) {
                t_converted = t_Value;
                t_converted = System.Math.Round(t_converted, 1);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "Hz";

            }
            else if (t_Value >= 1) {
                // This branch rounds the same way as the one above, so 9.87 shows as "9.9Hz".
                t_converted = t_Value;
                t_converted = System.Math.Round(t_converted, 1);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "Hz";
            }
            else {
                return "0Hz";
            }
        }
        /// <summary>
        /// Each prefix step is 1000, and every range keeps one decimal place. For example 2.5e-6
        /// becomes "2.5us" and 3e-10 becomes "300ps". Zero, negatives and anything below 1e-12 give
        /// "0s".
        /// </summary>
        static string FormatSecondsValueUserFriendly(string _SecondsValue) {
            if (_SecondsValue.Equals("")) {
                return "0s";
            }
            double t_Value = double.Parse(_SecondsValue, CultureInfo.InvariantCulture);
            double t_converted;
            // Above 1000 s the value is shown in Ks and then Ms, for example 3600 gives "3.6Ks".
            // Exactly 1000 fails the strict kilo test and gives "1000s".
            if (t_Value >= Math.Pow(10, 6)) {
                t_converted = t_Value * (Math.Pow(10, -6));
                t_converted = System.Math.Round(t_converted, 1);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "Ms";
            }
            else if (t_Value > Math.Pow(10, 3)) {
                t_converted = t_Value * (Math.Pow(10, -3));
                t_converted = System.Math.Round(t_converted, 1);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "Ks";
            }
            else if (t_Value >= 10) {
                t_converted = t_Value;
                t_converted = System.Math.Round(t_converted, 1);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "s";

            }
            else if (t_Value >= 1) {
                t_converted = t_Value;
                t_converted = System.Math.Round(t_converted, 1);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "s";
            }
            else if (t_Value >= .001) {
                // The decimal literal bounds here equal the powers of ten used elsewhere. For
                // example, 0.0123 gives "12.3ms".
                t_converted = t_Value * (Math.Pow(10, 3));
                t_converted = System.Math.Round(t_converted, 1);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "ms";
            }
            else if (t_Value >= .000001) {
                t_converted = t_Value * (Math.Pow(10, 6));
                t_converted = System.Math.Round(t_converted, 1);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "us";
            }
            else if (t_Value >= .000000001) {
                // Values from 1e-9 up to 1e-6 become nanoseconds, for example 4.7e-9 gives
                // "4.7ns".
                t_converted = t_Value * (Math.Pow(10, 9));
                t_converted = System.Math.Round(t_converted, 1);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "ns";
            }
            else if (t_Value >= .000000000001) {
                t_converted = t_Value * (Math.Pow(10, 12));
                t_converted = System.Math.Round(t_converted, 1);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "ps";
            }
            else {
                return "0s";
            }
        }
        #endregion
        /// <summary>
        /// Empty text, zero, negatives and anything below 1e-6 give "0.0Ω". Kilo and mega keep two
        /// decimals, for example 4700 becomes "4.7KΩ" and 1.5e6 becomes "1.5MΩ".
        /// </summary>
        public static string FormatResistorValueUserFriendly(string _ResValue) {
            if (_ResValue.Equals("")) {
                return "0.0Ω";
            }
            double t_Value = double.Parse(_ResValue, CultureInfo.InvariantCulture);
            double t_converted;
            // The kilo test here is inclusive, unlike in the volt, watt, degree, hertz and seconds
            // formatters, so exactly 1000 gives "1KΩ".
            if (t_Value >= Math.Pow(10, 6)) {
                t_converted = t_Value * (Math.Pow(10, -6));
                t_converted = System.Math.Round(t_converted, 2);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "MΩ";
            }
            else if (t_Value >= 1000) {
                t_converted = t_Value * (Math.Pow(10, -3));
                t_converted = System.Math.Round(t_converted, 2);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "KΩ";

            }
            else if (t_Value >= 1) {
                // Values from 1 up to 1000 keep one decimal, for example 220 gives "220Ω" and 4.73
                // gives "4.7Ω".
                t_converted = t_Value;
                t_converted = System.Math.Round(t_converted, 1);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "Ω";

            }
            else if (t_Value >= .001) {
                // Values from 0.001 up to 1 become milliohms, for example 0.047 gives "47mΩ".
                t_converted = t_Value * (Math.Pow(10, 3));
                t_converted = System.Math.Round(t_converted, 1);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "mΩ";

            }
            else if (t_Value >= Math.Pow(10, -6)) {
                // Values from 1e-6 up to 1e-3 become microohms, for example 4.7e-5 gives "47uΩ".
                t_converted = t_Value * (Math.Pow(10, 6));
                t_converted = System.Math.Round(t_converted, 1);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "uΩ";
            }
            else {
                // This fallback keeps a decimal place, "0.0Ω", while the other zero fallbacks in
                // this class have none.
                return "0.0Ω";
            }


        }
        /// <summary>
        /// This is the only formatter that uses TryParse with AllowThousands. Text such as "1,000"
        /// is accepted, and text that cannot be parsed shows as "Open" instead of throwing.
        /// </summary>
        public static string FormatInductorValueUserFriendly(string _IndValue) {
            if (_IndValue.Equals("")) {
                return "Open";
            }
            double t_Value;
            // NumberStyles.Float allows white space, a sign, a decimal point and an exponent, and
            // AllowThousands adds ',' group separators. So "1,000" reads as 1000, which falls in
            // the whole-microhenry range as "1000000000uH".
            if (!double.TryParse(_IndValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out t_Value)) {
                return "Open";
            }
            double t_converted;
            // The bound 1.0 / 100000.0 equals 1e-5, the same threshold the capacitor and coulomb
            // methods use. For example 2.2e-5 becomes "22uH".
            if (t_Value > (1.0 / 100000.0)) {
                // micro Henrys
                t_converted = t_Value * (Math.Pow(10, 6));
                t_converted = System.Math.Round(t_converted);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "uH";
            }
            else if (t_Value >= (Math.Pow(10, -6))) {
                // Values from 1e-6 up to 1e-5 keep one decimal, for example 4.7e-6 gives "4.7uH".
                t_converted = t_Value * (Math.Pow(10, 6));
                t_converted = System.Math.Round(t_converted, 1);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "uH";
            }
            else if (t_Value >= (Math.Pow(10, -7))) {
                // Below 1e-6 the unit stays uH with two decimals, so 4.7e-7 gives "0.47uH".
                t_converted = t_Value * (Math.Pow(10, 6));
                t_converted = System.Math.Round(t_converted, 2);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "uH";

            }
            else if (t_Value >= (Math.Pow(10, -9))) {

                // nano Henrys
                t_converted = t_Value * (Math.Pow(10, 9));
                // From 1e-9 up to 1e-7 the value is shown in whole nanohenrys, for example 4.7e-8
                // gives "47nH".
                t_converted = System.Math.Round(t_converted);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "nH";

            }
            else if (t_Value >= (Math.Pow(10, -11))) {
                // From 1e-11 up to 1e-9 the value is shown in whole picohenrys, so 4.7e-10 gives
                // "470pH".
                t_converted = t_Value * (Math.Pow(10, 12));
                t_converted = System.Math.Round(t_converted);
                return t_converted.ToString(CultureInfo.InvariantCulture) + "pH";
            }
            else {
                // Values below 1e-11, including zero and negatives, show "Open", the same text as
                // input that cannot be parsed.
                return "Open";
            }
        }
    }
}
