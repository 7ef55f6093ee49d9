/*
 * Base buck design for low-power parts whose decoupling step does no calculation and only reports
 * completion.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;



namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.Base
{
    public class DesignLoPwrDC : DesignBuck
    {
        public DesignLoPwrDC()
            : base()
        {
        }




        /// <summary>
        /// Returns success with a fixed message for any channel number.
        /// </summary>
        protected override OperationResult Decouple(int ChannelNum)
        {
			OperationResult result = new OperationResult(true, ("\nDecouple Complete.")); 
			return result;
        }
    }
}
