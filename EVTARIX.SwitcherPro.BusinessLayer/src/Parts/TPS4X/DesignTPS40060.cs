/*
 * Declares the TPS40060 design as a subclass of DesignTPS40055, whose empty constructor adds
 * nothing to that base.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;


using PartsElements = MelviDor.PartsLibrary.Elements;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS4X
{
    public class DesignTPS40060 : DesignTPS40055
    {
        public DesignTPS40060()
        {

        }
    }
}
