/*
 * Adds device-specific design messages for one channel of this controller family. It checks the
 * chosen inductor and bulk output capacitor against the controller's inductance and
 * output-capacitance ranges, and flags non-ceramic input or output capacitors as errors. It always
 * adds an info note that PFM simulation is unavailable. It then checks the input-voltage bands
 * that cap output current for particular part numbers. Finally it calls the base class's
 * GetCustomMessages, so those messages follow these in _DesignMessages.
 */
using System;
using System.Linq;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;




namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages
{
    public class CustomMessagesTPS6224x : CustomMessagesPfmModeBase, ICustomMessages
    {

        public void GetCustomMessages(DesignInput inputs, ElementChannels elChannels, int channelNum, ref DesignMessages _DesignMessages)
        {

            // Both lookups use channelNum. A socket holding a component of another type makes the
            // cast throw, while an empty socket yields null.
            Inductor inductor = (Inductor)elChannels.getSocketComponent(channelNum, ElementRoles.Inductor);
            Controller controller = (Controller)elChannels.getSocketComponent(channelNum, ElementRoles.Controller);
            string inductorFormattedStringMax;
            string inductorFormattedStringMin;
            // With no inductor in the socket, no inductor range message is added.
            if (inductor != null)
            {
                // The bounds are exclusive, so a value exactly equal to InductanceMax or
                // InductanceMin passes. The else-if means at most one of the two messages appears.
                if (inductor.Value > controller.InductanceMax)
                {
                    inductorFormattedStringMax = "Inductor value is larger than specified range for this device. According to data sheet it should be between {0} and {1}.";
                    // Each limit is turned into a string with the invariant culture, so the
                    // decimal separator is '.' on any locale before the formatter renders it in
                    // friendly units. Both the too-large and too-small messages show the full
                    // min–max range.
                    _DesignMessages.Add(String.Format(inductorFormattedStringMax, Mathematics.Formatter.FormatInductorValueUserFriendly(controller.InductanceMin.ToString(System.Globalization.CultureInfo.InvariantCulture)), Mathematics.Formatter.FormatInductorValueUserFriendly(controller.InductanceMax.ToString(System.Globalization.CultureInfo.InvariantCulture))), DesignMessage.DesignMessageTypes.Warning, DesignMessage.DesignMesssageCategory.Inductor);
                }
                else if (inductor.Value < controller.InductanceMin)
                {
                    inductorFormattedStringMin = "Inductor value is smaller than specified range for this device. According to data sheet it should be between {0} and {1}.";
                    _DesignMessages.Add(String.Format(inductorFormattedStringMin, Mathematics.Formatter.FormatInductorValueUserFriendly(controller.InductanceMin.ToString(System.Globalization.CultureInfo.InvariantCulture)), Mathematics.Formatter.FormatInductorValueUserFriendly(controller.InductanceMax.ToString(System.Globalization.CultureInfo.InvariantCulture))), DesignMessage.DesignMessageTypes.Warning, DesignMessage.DesignMesssageCategory.Inductor);
                }
            }

            //Capacitor Warning -- Ceramic Only
            Capacitor inputCapacitor = (Capacitor)elChannels.getSocketComponent(0, ElementRoles.CapacitorInHighFreq);
            // The input high-frequency capacitor is read from socket 0, not channelNum. Any type
            // other than CapCeramic produces an Error in the IncompatibleComponent category.
            if (inputCapacitor != null)
            {
                if (inputCapacitor.ElementType != ElementTypes.CapCeramic)
                {
                    _DesignMessages.Add(String.Format("Only ceramic input capacitors are recommended for this design."), DesignMessage.DesignMessageTypes.Error, DesignMessage.DesignMesssageCategory.IncompatibleComponent);
                } 
            }


            // The type check and the range check below are independent. A non-ceramic bulk
            // capacitor outside the range receives both an error and a warning.
            Capacitor outputCapacitorBulk = (Capacitor)elChannels.getSocketComponent(0, ElementRoles.CapacitorOutBulk);
            string outputCapacitorFormattedStringMax;
            string outputCapacitorFormattedStringMin;
            if (outputCapacitorBulk != null)
            {
                if (outputCapacitorBulk.ElementType != ElementTypes.CapCeramic)
                {
                    _DesignMessages.Add(String.Format("Only ceramic output capacitors are recommended for this design."), DesignMessage.DesignMessageTypes.Error, DesignMessage.DesignMesssageCategory.IncompatibleComponent);
                }
                // These are the same exclusive bounds and either-or structure as the inductor
                // check, applied to CapacitanceOutputMin and CapacitanceOutputMax.
                if (outputCapacitorBulk.Value > controller.CapacitanceOutputMax)
                {
                    outputCapacitorFormattedStringMax = "Output Capacitance value is larger than specified range for this device. According to data sheet it should be between {0} and {1}.";
                    _DesignMessages.Add(String.Format(outputCapacitorFormattedStringMax, Mathematics.Formatter.FormatCapacitorValueUserFriendly(controller.CapacitanceOutputMin.ToString(System.Globalization.CultureInfo.InvariantCulture)), Mathematics.Formatter.FormatCapacitorValueUserFriendly(controller.CapacitanceOutputMax.ToString(System.Globalization.CultureInfo.InvariantCulture))), DesignMessage.DesignMessageTypes.Warning, DesignMessage.DesignMesssageCategory.Capacitor);
                }
                else if (outputCapacitorBulk.Value < controller.CapacitanceOutputMin)
                {
                    outputCapacitorFormattedStringMin = "Output Capacitance value is smaller than specified range for this device. According to data sheet it should be between {0} and {1}.";
                    _DesignMessages.Add(String.Format(outputCapacitorFormattedStringMin, Mathematics.Formatter.FormatCapacitorValueUserFriendly(controller.CapacitanceOutputMin.ToString(System.Globalization.CultureInfo.InvariantCulture)), Mathematics.Formatter.FormatCapacitorValueUserFriendly(controller.CapacitanceOutputMax.ToString(System.Globalization.CultureInfo.InvariantCulture))), DesignMessage.DesignMessageTypes.Warning, DesignMessage.DesignMesssageCategory.Capacitor);
                }
            }

            //PFM Mode -- simulation is not possible
            _DesignMessages.Add("This application currently does not support simulation in PFM mode.", DesignMessage.DesignMessageTypes.Info, DesignMessage.DesignMesssageCategory.GainCross);

            // The current-limit checks run after the component checks and before the base class,
            // which fixes the order of the messages.
            GenerateUserInputCheckMessage(inputs, elChannels, channelNum, ref _DesignMessages);

            base.GetCustomMessages(inputs, elChannels, channelNum, ref _DesignMessages);
        }

        /// <summary>
        /// Applies data sheet current limits for low input-voltage bands. The voltages and current
        /// come from channel 0, while the controller comes from channelNum. A band fires when
        /// VinMin or VinMax falls inside it, but a spec that straddles a band without either
        /// endpoint inside it does not fire. For example, on a TPS62290 with VinMin 2.4, VinMax 5.5
        /// and IoutMax 0.5: 2.4 lies in [2.3, 2.5) and 0.5 &gt; 0.3, so one error is added. With
        /// VinMin 2.4, VinMax 2.6 and IoutMax 0.7, both bands add errors.
        /// </summary>
        public void GenerateUserInputCheckMessage(DesignInput inputs, ElementChannels elChannels, int channelNum, ref DesignMessages _DesignMessages)
        {

            DesignInputChannel channel = inputs.GetChannel(0);
            Double VinMin = channel.VinMin;
            Double IoutMax = channel.IoutMax;
            double VinMax = channel.VinMax;

            Controller controller = (Controller)elChannels.getSocketComponent(channelNum, ElementRoles.Controller);

            // These three part numbers share two bands: 2.5 to under 2.7 V, limited to 0.6 A, and
            // 2.3 to under 2.5 V, limited to 0.3 A.
            if (controller.ControllerType == ControllerTypes.TPS62290 || controller.ControllerType == ControllerTypes.TPS62291 || controller.ControllerType == ControllerTypes.TPS62293)
            {
                // Vin ranging from 2.5 to 2.69V supports an lout of 600mA max
                if ((VinMax >= 2.5 && VinMax < 2.7) || (VinMin >= 2.5 && VinMin < 2.7))
                {
                    // The comparison is strict, so an IoutMax of exactly 0.6 passes.
                    if (IoutMax > 0.6)
                    {
                        _DesignMessages.Add("As per the data sheet Iout should be less than or equal to 0.6A for input voltages between 2.5 to 2.69V.", DesignMessage.DesignMessageTypes.Error, DesignMessage.DesignMesssageCategory.General);
                    }
                }
                //Vin ranging from 2.3 to 2.49V supports 300mA max
                if ((VinMax >= 2.3 && VinMax < 2.5) || (VinMin >= 2.3 && VinMin < 2.5))
                {
                    if (IoutMax > 0.3)
                    {
                        _DesignMessages.Add("As per the data sheet Iout should be less than or equal to 0.3A for input voltages between 2.3 to 2.49V.", DesignMessage.DesignMessageTypes.Error, DesignMessage.DesignMesssageCategory.General);
                    }
                }

            }

            // This group checks only the lowest band, 2 to under 2.3 V with a 0.15 A limit. A
            // controller type in none of the three groups gets no current-limit message.
            if (controller.ControllerType == ControllerTypes.TPS62240 || controller.ControllerType == ControllerTypes.TPS62242 || controller.ControllerType == ControllerTypes.TPS62243)
            {
                // Vin ranging from 2 to 2.29V supports an lout of 150mA max
                if ((VinMax >= 2 && VinMax < 2.3) || (VinMin >= 2 && VinMin < 2.3))
                {
                    if (IoutMax > 0.15)
                    {
                        _DesignMessages.Add("As per the data sheet Iout should be less than or equal to 0.15A for input voltages between 2 to 2.29V.", DesignMessage.DesignMessageTypes.Error, DesignMessage.DesignMesssageCategory.General);
                    }
                }
            }

            // The bands are disjoint half-open intervals tested with separate ifs, so a spec can
            // trigger both when VinMin and VinMax fall in different bands.
            if (controller.ControllerType == ControllerTypes.TPS62260 || controller.ControllerType == ControllerTypes.TPS62262 || controller.ControllerType == ControllerTypes.TPS62263)
            {
                //Vin ranging from 2.3 to 2.49V supports 300mA max
                if ((VinMax >= 2.3 && VinMax < 2.5) || (VinMin >= 2.3 && VinMin < 2.5))
                {
                    if (IoutMax > 0.3)
                    {
                        _DesignMessages.Add("As per the data sheet Iout should be less than or equal to 0.3A for input voltages between 2.3 to 2.49V.", DesignMessage.DesignMessageTypes.Error, DesignMessage.DesignMesssageCategory.General);
                    }
                }
                
                // Vin ranging from 2 to 2.29V supports an lout of 150mA max
                if ((VinMax >= 2 && VinMax < 2.3) || (VinMin >= 2 && VinMin < 2.3))
                {
                    if (IoutMax > 0.15)
                    {
                        _DesignMessages.Add("As per the data sheet Iout should be less than or equal to 0.15A for input voltages between 2 to 2.29V.", DesignMessage.DesignMessageTypes.Error, DesignMessage.DesignMesssageCategory.General);
                    }
                }
            }

        }
    }
}
