using System;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// Ratings shared by the semiconductor elements (Diode, MosFET), read from their part rows.
    /// </summary>
    [Serializable]
    public class ActiveDevice : Element
    {
        public double CurrentForward { get; set; }
        public double BreakdownVoltage { get; set; }
        public double MaxPowerDissapation { get; set; }
        public double ResJunctionAmbient { get; set; }
        public double ResJunctionCase { get; set; }
        public double ReverseRecoveryCharge { get; set; }
        public int NumChannels { get; set; }
    }
}
