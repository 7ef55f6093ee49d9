/*
 * Appends part-specific design messages for one channel to the passed-in collection. It always
 * adds an info note and warns when the inductor falls outside the controller's range. When both
 * output capacitor sockets hold components, it adds an error if total capacitance is under 4.5
 * times the inductance and an error if any non-empty output capacitor is not ceramic.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;


namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages
{
    public class CustomMessagesTPS6300x : ICustomMessages
    {

        public void GetCustomMessages(DesignInput inputs, ElementChannels elChannels, int channelNum, ref DesignMessages _DesignMessages)
        {
            // Added on every call, before any check.
            _DesignMessages.Add("This application currently does not support simulation in Power Save mode.", DesignMessage.DesignMessageTypes.Info, DesignMessage.DesignMesssageCategory.GainCross, 0);
            Inductor Inductor = (Inductor)elChannels.getSocketComponent(channelNum , ElementRoles.Inductor);
            Capacitor outputCapBulk = (Capacitor)elChannels.getSocketComponent(channelNum, ElementRoles.CapacitorOutBulk);
            Capacitor outputCapHighFreq = (Capacitor)elChannels.getSocketComponent(channelNum , ElementRoles.CapacitorOutHighFreq);
            // Controller is dereferenced without a null check whenever an inductor is present.
            Controller Controller = (Controller)elChannels.getSocketComponent(channelNum , ElementRoles.Controller);

            if (Inductor != null)
            {
                // The two warnings are exclusive, and a value within InductanceMin to
                // InductanceMax inclusive raises neither.
                if (Inductor.Value > Controller.InductanceMax)
                {
                    _DesignMessages.Add("Inductor value is larger than specified range for this device.", DesignMessage.DesignMessageTypes.Warning, DesignMessage.DesignMesssageCategory.Inductor, 0);
                }
                else if (Inductor.Value < Controller.InductanceMin)
                {
                    _DesignMessages.Add("Inductor value is smaller than specified range for this device.", DesignMessage.DesignMessageTypes.Warning, DesignMessage.DesignMesssageCategory.Inductor, 0);
                }
            }
            // If either output capacitor component is null, neither the capacitance check nor the
            // type check runs.
            if ((outputCapBulk != null) && (outputCapHighFreq != null))
            {
                // The "* +" is a unary plus, so this is Qty × Value summed over both caps, e.g. 2
                // × 22 µF + 1 × 0.1 µF = 44.1 µF, which is below a 22 µH inductor's 99 µF minimum.
                double C1 = (outputCapBulk.Quantity * outputCapBulk.Value) + (outputCapHighFreq.Quantity * + outputCapHighFreq.Value);
                // The minimum capacitance check is skipped when no inductor is placed; for example,
                // 10 uH gives a 45 uF minimum.
                double Cmin = (Inductor != null) ? Inductor.Value * 4.5 : 0;
                if (Inductor != null && C1 < Cmin)
                {
                    // Cmin is turned into a string with InvariantCulture, so the formatter
                    // receives a decimal point regardless of locale.
                    _DesignMessages.Add(string.Format("Total Capacitance must be at least 4.5x the Inductor value for this device. Minimum Capacitance is '{0}' for this Inductor.", Formatter.FormatCapacitorValueUserFriendly(Cmin.ToString(System.Globalization.CultureInfo.InvariantCulture))), DesignMessage.DesignMessageTypes.Error, DesignMessage.DesignMesssageCategory.Capacitor, 0);
                }

                // Empty slots are exempt, so an empty high-frequency slot with a non-ceramic bulk
                // part still raises the error.
                if (((!outputCapHighFreq.isEmpty()) && outputCapHighFreq.ElementType != ElementTypes.CapCeramic) || ((!outputCapBulk.isEmpty()) && outputCapBulk.ElementType != ElementTypes.CapCeramic))
                {
                    _DesignMessages.Add("This converter is only specified to operate with ceramic output caps. Please use ceramics only.", DesignMessage.DesignMessageTypes.Error, DesignMessage.DesignMesssageCategory.Capacitor, 0);
                }
            }
        }

    }
}
