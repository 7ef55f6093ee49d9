/*
 * Frequency-independent gain block that returns Vin / Vramp as a real complex value. Vin must be
 * at least zero and Vramp greater than zero; these rules are fixed in the setters, and only
 * ViolationBehavior can be chosen.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.Gv
{
    public class GVBuckVinOverVramp : LoopResponseBase
    {
        private double _Vin;
        private double _Vramp;

        public double Vin
        {
            get { return _Vin; }
            set { _Vin = ValidationUtilities.ValidateDouble(value, ValidationUtilities.ValueBehavior.MustBeGreaterThanOrEqualToZero, ViolationBehavior); }
        }

        public double Vramp
        {
            get { return _Vramp; }
            set { _Vramp = ValidationUtilities.ValidateDouble(value, ValidationUtilities.ValueBehavior.MustBeGreaterThanZero, ViolationBehavior); }
        }

        /// <summary>
        /// s is unused. Example: Vin 12 and Vramp 1.2 give 10 + 0i.
        /// </summary>
        public override Complex CalculateResponse(Complex s)
        {
            Complex response = new Complex(Vin / Vramp, 0D);
            return response;
        }

        public GVBuckVinOverVramp(double vin, double vramp)
        {
            Vin = vin;
            Vramp = vramp;
        }

        public GVBuckVinOverVramp(double vin, double vramp, ValidationUtilities.ViolationBehavior violationBehavior)
        {
            // Set before Vin and Vramp so their validation uses the chosen behavior.
            ViolationBehavior = violationBehavior;
            Vin = vin;
            Vramp = vramp;
        }
    }
}
