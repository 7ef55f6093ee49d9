using System;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// A value shown as a label on the schematic (for example the reference voltage); it has no
    /// part data.
    /// </summary>
    [Serializable]
    public class CustomLabel : Element
    {
        public Double Value;

        public CustomLabel()
        {
            _elementType = ElementTypes.CustomLabel;
        }
    }
}
