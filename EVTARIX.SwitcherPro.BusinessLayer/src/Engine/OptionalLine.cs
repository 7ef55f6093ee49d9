using System;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// A schematic line that a design shows or hides (isVisible); it has no part data.
    /// </summary>
    [Serializable]
    public class OptionalLine : Element
    {
        public OptionalLine()
        {
            _elementType = ElementTypes.OptionalLine;
        }

        public override Boolean PopulateFromElementID(Guid GUID)
        {
            this.GUID = GUID;
            return true;
        }
    }
}
