/*
 * Holds no data or behavior; the type has only an empty public parameterless constructor.
 */
namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    public class DesignPreference
    {
        public DesignPreference()
        {    
        }
    }
}
