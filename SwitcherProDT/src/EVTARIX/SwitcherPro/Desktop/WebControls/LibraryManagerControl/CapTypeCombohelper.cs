/*
 * Pairs an element type and a capacitor subtype with a description string, and returns that
 * description from ToString so anything that shows the object as text shows the description.
 */
using Enumerations = EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.LibraryManagerControl
{
    public class CapTypeCombohelper
    {
        public Enumerations.ElementTypes _CapType;
        public Enumerations.CapacitorSubTypes _CapSubType;
        public string _UIDesc;

        public CapTypeCombohelper(Enumerations.ElementTypes CapType, Enumerations.CapacitorSubTypes CapSubType, string uiDesc)
        {
            _CapType = CapType;
            _CapSubType = CapSubType;
            _UIDesc = uiDesc;
        }

        public override string ToString()
        {
            return _UIDesc;
        }
    }
}
