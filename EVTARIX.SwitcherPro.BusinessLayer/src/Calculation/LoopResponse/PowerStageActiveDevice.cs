/*
 * Pairs a device resistance with a quantity, and Equals compares both with exact equality, so
 * resistances differing only by floating-point rounding count as different.
 */
namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse
{
    public struct PowerStageActiveDevice
    {
        int _qty;
        double _resistance;

        public int Qty
        {
            get { return _qty; }
            set { _qty = value; }
        }

        public double Resistance
        {
            get { return _resistance; }
            set { _resistance = value; }
        }

        public PowerStageActiveDevice(double resistance, int qty)
        {
            _qty = qty;
            _resistance = resistance;
        }
        
         /// <summary>
         /// This overload takes the struct type directly and leaves object.Equals and GetHashCode
         /// as they are.
         /// </summary>
         public bool Equals(PowerStageActiveDevice test)
        {
            bool result = ((this.Qty == test.Qty) && (this.Resistance == test.Resistance));
            return result;
        }
    }
}
