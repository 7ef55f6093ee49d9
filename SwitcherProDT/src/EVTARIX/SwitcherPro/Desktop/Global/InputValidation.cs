/*
 * Provides static helpers for checking that text converts to a given type and for pinning the
 * current thread to culture identifier 1033.
 */
using System;
using System.Net.Mail;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;

namespace EVTARIX.SwitcherPro.Desktop.Global
{
    public class InputValidation
    {
        public static bool ValidateNumericInput<T>(string inputValue)
        {
            // Trim runs before the empty check, so a null argument throws rather than returning
            // false.
            inputValue = inputValue.Trim();

            if (String.IsNullOrEmpty(inputValue))
                return false;

            //Perform check to see if number is valid.
            IConvertible convertible = inputValue.Trim();

            try
            {
                // Conversion uses the invariant culture: for T of int, " 12 " passes after
                // trimming, while "12.5" throws and yields false.
                T newValue = (T)convertible.ToType(typeof(T), CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public static void SetEnglishOnly()
        {
            //Set the threads language
            if (Thread.CurrentThread.CurrentCulture.LCID != 1033 || Thread.CurrentThread.CurrentUICulture.LCID != 1033)
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo(1033);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(1033);
            }
        }
    }
}
