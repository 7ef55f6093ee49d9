using System;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using System.Globalization;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.Base
{
    /// <summary>
    /// A buck design whose only change is how the high-frequency output capacitor spec is built.
    /// </summary>
    public class DesignTPS40K : DesignBuck
    {
        public DesignTPS40K()
        {

        }

        //OVERRIDE
        protected override OperationResult CalculateCapacitorSpecForOutputCapacitorHighFreqSelection(DesignInput theInputSpec, int ChannelNum,
            DesignPreference thePrefs)
        {
            //TPS40k use ceramic  cap but inside of the controller
            //so the spec we pass is a "virtual cap"

            Channels.getSocket(ChannelNum, ElementRoles.CapacitorOutHighFreq).Target.TargetType = ElementTypes.VirtualCapacitor;//hack !!

            //TPS 40K does not specify ripple on output spec so we leave it to 1uf.
            Channels.getSocket(ChannelNum, ElementRoles.CapacitorOutHighFreq).Target.ValueMin = 1e-6;

            // The high-frequency output capacitor is limited to a single virtual capacitor. The
            // RMS target below is the larger of the VinMax and VinMin results.
            Channels.getSocket(ChannelNum, ElementRoles.CapacitorOutHighFreq).Target.QtyMax = 1;

            //RMS current is the worst possible between both situations
            Channels.getSocket(ChannelNum, ElementRoles.CapacitorOutHighFreq).Target.CurrentRmsMax = DesignCalculations.GetLarger(
                CalculateRMSCurrentForOutputCapVinMax(ChannelNum),
                CalculateRMSCurrentForOutputCapVinMin(ChannelNum));


            //Cap ESR spec is in Cap element properties

            return new OperationResult(true, string.Format("\nCalculated Specs for Output Cap HighFreq are:\nCap Value= {0}, ESR= {1}, Type= {2}",
                Formatter.ConvertToUserFriendlyValue(Channels.getSocket(ChannelNum, ElementRoles.CapacitorOutHighFreq).Target.ValueMin.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Farads),
                Formatter.ConvertToUserFriendlyValue(Channels.getSocket(ChannelNum, ElementRoles.CapacitorOutHighFreq).Target.ResistanceMax.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Ohms),
                Channels.getSocket(ChannelNum, ElementRoles.CapacitorOutHighFreq).Target.TargetType));

        }
    }
}
