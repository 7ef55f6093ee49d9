using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Parts;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.Core;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages
{
    /// <summary>
    /// Adds TPS54331-specific warnings, then the shared current-mode messages.
    /// </summary>
    public class CustomMessagesTPS54331 : CustomMessagesCurrentModeBase, ICustomMessages
    {
        public void GetCustomMessages(DesignInput inputs, ElementChannels elChannels, int channelNum, ref DesignMessages _DesignMessages)
        {
            // These lines are just reproducing the original code, but this doesn't make sense to me,
            // since there should not be an inductor between a Diode Rectifier and Rectified output,
            // similar to a Diode Emulator buck.
            // However, since I didn't write this code and don't know the history, will leave as is.
            Inductor ind = (Inductor)elChannels.getSocketComponent(channelNum, ElementRoles.Inductor);
            // The range check runs only when an inductor socket is filled.
            if (ind != null)
            {
                Controller cont = (Controller)elChannels.getSocketComponent(channelNum, ElementRoles.Controller);          
                if (ind.Value > cont.InductanceMax)
                {
                    _DesignMessages.Add("Inductor value is larger than specified range for this device.", DesignMessage.DesignMessageTypes.Warning, DesignMessage.DesignMesssageCategory.Inductor);
                }
                else if (ind.Value < cont.InductanceMin)
                {
                    _DesignMessages.Add("Inductor value is smaller than specified range for this device.", DesignMessage.DesignMessageTypes.Warning, DesignMessage.DesignMesssageCategory.Inductor);
                }
            }

            // Start-up Gate Drive Voltage and Undervoltage Lockout Drive Voltage are not defined.
            // Just made them up for now...

            double startUpGateDriveVolatage = inputs.GetChannel(0).Vout / 0.9;

            double undervoltageLockoutDriveVoltage = 1.25;
            double UVLOResistorTop = ((Resistor)elChannels.getSocketComponent(0, ElementRoles.ResistorUVLOTopDivider)).Value;
            double UVLOResistorBottom = ((Resistor)elChannels.getSocketComponent(0, ElementRoles.ResistorUVLOBotDivider)).Value;            
            // UVLO start voltage is Rtop·1.25/Rbot − 0.9e-6·Rtop + 1.25. For example, Rtop 100k
            // and Rbot 20k give 6.25 − 0.09 + 1.25 = 7.41 V.
            double underVoltageLockOut = UVLOResistorTop * undervoltageLockoutDriveVoltage / UVLOResistorBottom - 0.9 * Math.Pow(10, -6) * UVLOResistorTop + undervoltageLockoutDriveVoltage;
            // When VinMin is below the UVLO start voltage, the design cannot start at minimum
            // input, so an Info message is added.
            if (inputs.GetChannel(0).VinMin < underVoltageLockOut)
            {
                _DesignMessages.Add("UVLO(Start) Voltage of " + Math.Round(underVoltageLockOut, 3) + "V is higher than the specified minimum input voltage of " + Math.Round(inputs.GetChannel(0).VinMin,3) + "V." +
                    "This design will not start at minimum input voltage. Please increase VinMin above UVLO(Start).", DesignMessage.DesignMessageTypes.Info, DesignMessage.DesignMesssageCategory.Resistor);
            }
            // The base messages are added after the device-specific ones.
            base.GetCustomMessages(inputs, elChannels, channelNum, ref _DesignMessages);
        }
    }
}
