/*
 * Defines the TPS54310 design type, which adds nothing of its own and takes all of its behaviour
 * from DesignTPS54x10Family; its constructor is empty.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.DataSets.Core;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    public class DesignTPS54310 : DesignTPS54x10Family
    {
        #region ctor

        /// <summary>
        /// Constructor
        /// </summary>
        public DesignTPS54310()
        {
        }
        #endregion

        
    }
}
