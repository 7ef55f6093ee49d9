/*
 * Subclasses the core capacitor data set, adding only a constructor that runs the base one.
 */
namespace EVTARIX.SwitcherPro.DataSets
{
    public class CapacitorDataSet : EVTARIX.SwitcherPro.DataSets.Core.CapacitorDataSet
    {
        public CapacitorDataSet() : base()
        { 
        
        }
    }
}
