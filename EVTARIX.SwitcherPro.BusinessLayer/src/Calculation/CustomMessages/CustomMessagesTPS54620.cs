/*
 * Adds an info message when channel 0's maximum duty cycle is above 0.9, whatever channelNum is,
 * then lets the current-mode base add its own messages.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;


namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages
{
    public class CustomMessagesTPS54620 : CustomMessagesCurrentModeBase, ICustomMessages
    {
        public void GetCustomMessages(DesignInput inputs, ElementChannels elChannels, int channelNum,ref DesignMessages _DesignMessages)
        {
            
            double dutyMax = 0.9;

            if (elChannels.getCalculation(0).DutyCycleMax > dutyMax)
            {
                // DutyCycleMax is a fraction, so 0.9345 is shown as 93.45%.
                _DesignMessages.Add(String.Format("The maximum calculated duty cycle is {0}%. This device is rated up to 100% duty cycle, please refer to the data sheet for details.", Math.Round(elChannels.getCalculation(0).DutyCycleMax*100, 2)), DesignMessage.DesignMessageTypes.Info, DesignMessage.DesignMesssageCategory.DutyCycle, 0);               
            }
            base.GetCustomMessages(inputs, elChannels, channelNum, ref _DesignMessages);
        }
    }
}
