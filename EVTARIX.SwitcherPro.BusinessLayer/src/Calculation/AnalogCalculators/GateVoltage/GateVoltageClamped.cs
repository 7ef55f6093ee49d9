/*
 * Turns an input voltage into a gate voltage by a linear offset, input times multiplier plus
 * adder, and then bounds the result between a low and a high limit. When
 * GateVoltageHelper.IsInputVoltageLessThanOrEqualZero returns true for the input, the method
 * yields -1 instead. The parameterless constructor uses multiplier 1, adder 0 and limits 0 to
 * double.MaxValue, so a positive input comes back unchanged.
 */
namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage
{
    public class GateVoltageClamped : IGateVoltageCalculation
    {

        #region Member Variables

        double _clampedVoltageHighLimit;
        double _clampedVoltageLowLimit;

        double _offsetVoltageAdder;
        double _offsetMultiplier;

        #endregion

        #region Constructor

        public GateVoltageClamped(
            double ClampedVoltageLowLimit,
            double ClampedVoltageHighLimit,
            double OffsetVoltageAdd,
            double OffsetMultipler)
        {
            _clampedVoltageHighLimit = ClampedVoltageHighLimit;
            _clampedVoltageLowLimit = ClampedVoltageLowLimit;

            _offsetVoltageAdder = OffsetVoltageAdd;
            _offsetMultiplier = OffsetMultipler;
        }



        /// <summary>
        /// No clamp: the gate voltage follows the input voltage.
        /// </summary>
        public GateVoltageClamped()
            : this(0.0, double.MaxValue, 0.0, 1.0)
        {
        }
        #endregion

        #region Public Methods


        /// <summary>
        /// Clamped values using formula:  vg = Min ( Vin max (VMIN , vin - 0.4) , vcc )
        /// </summary>
        /// <param name="InputVoltage"></param>
        /// <returns></returns>
        public double CaclulateGateVoltage(double InputVoltage)
        {
            double returnValue;

            // The -1 sentinel is returned before any scaling or limiting, so it can lie below the
            // low limit and callers must test for it.
            if (GateVoltageHelper.IsInputVoltageLessThanOrEqualZero(InputVoltage))
            {
                return -1;
            }

            // Example: multiplier 1, adder -0.4 and limits 2 to 5. Input 3 gives 2.6 and is
            // returned; 10 gives 9.6 and is cut to 5; 2 gives 1.6 and is raised to 2.
            returnValue = (InputVoltage * _offsetMultiplier) + _offsetVoltageAdder;

            if (returnValue > _clampedVoltageHighLimit)
            {
                return _clampedVoltageHighLimit;
            }
            if (returnValue < _clampedVoltageLowLimit)
            {
                return _clampedVoltageLowLimit;
            }


            return returnValue;

        }


        #endregion


    }


}
