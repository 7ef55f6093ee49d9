/*
 * Compares the total bulk output capacitance of a design against the controller's allowed range
 * and appends one warning when it falls outside. The controller limits come from channelNum, but
 * the bulk capacitor is always read from channel 0 and the warning is filed under channel 0.
 * Nothing is added when no bulk output capacitor is present or the total lies within the range.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages
{
    /// <summary>
    /// This class is for designing custom messages specific to this device.
    /// <para>These are called at the end of design</para>
    /// </summary>
    public class CustomMessagesTPS54329 : CustomMessagesPfmModeBase, ICustomMessages
    {

        public void GetCustomMessages(DesignInput inputs, ElementChannels elChannels, int channelNum, ref DesignMessages _DesignMessages)
        {
            Controller controller = (Controller)elChannels.getSocketComponent(channelNum, ElementRoles.Controller);
            // Capacitor Output bulk Cout
            Capacitor outputCap = (Capacitor)elChannels.getSocketComponent(0, ElementRoles.CapacitorOutBulk);
            // With no bulk output capacitor in the socket, no range check runs and no message is
            // added.
            if (outputCap != null)
            {
                // Total capacitance is the per-part value times the part count, e.g. 22e-6 × 3
                // parts = 66e-6.
                double capVal = outputCap.Value * outputCap.Quantity;
                // Both comparisons are strict, so a total exactly equal to a limit counts as in
                // range.
                if (capVal > controller.CapacitanceOutputMax)
                {
                    string msg = "Output Capacitance value is larger than specified range for this device. According " +
                    "to data sheet it should be between {0} and {1}.";
                    // Limits are turned into strings with the invariant culture, so the formatter
                    // always receives a dot as the decimal separator whatever the user's locale.
                    _DesignMessages.Add(string.Format(msg, Formatter.FormatCapacitorValueUserFriendly(controller.CapacitanceOutputMin.ToString(System.Globalization.CultureInfo.InvariantCulture)),
                                                            Formatter.FormatCapacitorValueUserFriendly(controller.CapacitanceOutputMax.ToString(System.Globalization.CultureInfo.InvariantCulture))), DesignMessage.DesignMessageTypes.Warning,
                                                                                                                          DesignMessage.DesignMesssageCategory.Capacitor, 0);
                }
                else if (capVal < controller.CapacitanceOutputMin)
                {
                    // The too-small warning quotes the same full min-to-max range as the too-large
                    // one, so the user sees both bounds either way.
                    string msg = "Output Capacitance value is smaller than specified range for this device. According " +
                    "to data sheet it should be between {0} and {1}.";
                    _DesignMessages.Add(string.Format(msg, Formatter.FormatCapacitorValueUserFriendly(controller.CapacitanceOutputMin.ToString(System.Globalization.CultureInfo.InvariantCulture)),
                                                            Formatter.FormatCapacitorValueUserFriendly(controller.CapacitanceOutputMax.ToString(System.Globalization.CultureInfo.InvariantCulture))),
                                                            DesignMessage.DesignMessageTypes.Warning, DesignMessage.DesignMesssageCategory.Capacitor, 0);
                }
            }

        }

    }
}
