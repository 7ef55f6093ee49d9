/*
 * Computes a complex small-signal response for a buck stage at a complex frequency s. The result
 * is the input voltage divided by a series impedance made of the inductor, an effective conduction
 * resistance, and the parallel combination of three capacitors and the load. Scalar inputs pass
 * through ValidationUtilities in their setters, using the ValueBehavior and ViolationBehavior held
 * by LoopResponseBase. The inductor and capacitors are stored as given. The two constructors
 * differ only in whether those behaviors are set before the properties are assigned, which decides
 * how each input is validated.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.Gi
{
    public class GiBuck : LoopResponseBase
    {
        #region Properties
        
        private double _rload;
        public double Rload
        {
            get { return _rload; }
            // Every validated setter reads ValueBehavior and ViolationBehavior at assignment time,
            // so changing them later does not revalidate stored values.
            set { _rload = ValidationUtilities.ValidateDouble(value, ValueBehavior, ViolationBehavior); }
        }

        private Inductor _inductor;
        public Inductor Inductor
        {
            get { return _inductor; }
            // Not validated; Inductor and all three capacitors must be non-null before
            // CalculateResponse, which calls Impedance on each of them.
            set { _inductor = value; }
        }

        private double _vin;
        public double Vin
        {
            get { return _vin; }
            set { _vin = ValidationUtilities.ValidateDouble(value, ValueBehavior, ViolationBehavior); }
        }

        private Capacitor _cap1;
        public Capacitor Cap1
        {
            get { return _cap1; }
            set { _cap1 = value; }
        }

        private Capacitor _cap2;
        public Capacitor Cap2
        {
            get { return _cap2; }
            set { _cap2 = value; }
        }

        private Capacitor _cap3;
        public Capacitor Cap3
        {
            get { return _cap3; }
            set { _cap3 = value; }
        }

        private double _rdsonSwitch;
        public double RdsonSwitch
        {
            get { return _rdsonSwitch; }
            set { _rdsonSwitch = ValidationUtilities.ValidateDouble(value, ValueBehavior, ViolationBehavior); }
        }

        private int _switchQty;
        public int SwitchQty
        {
            get { return _switchQty; }
            // Zero is accepted here; CalculateResponse then drops the switch term instead of
            // dividing by it.
            set { _switchQty = ValidationUtilities.ValidateInteger(value, ValueBehavior, ViolationBehavior); }
        }

        private double _rdsonRectifier;
        public double RdsonRectifier
        {
            get { return _rdsonRectifier; }
            set { _rdsonRectifier = ValidationUtilities.ValidateDouble(value, ValueBehavior, ViolationBehavior); }
        }

        private int _rectifierQty;
        public int RectifierQty
        {
            get { return _rectifierQty; }
            set { _rectifierQty = ValidationUtilities.ValidateInteger(value, ValueBehavior, ViolationBehavior); }
        }

        private double _dutyCycle;
        public double DutyCycle
        {
            get { return _dutyCycle; }
            set { _dutyCycle = ValidationUtilities.ValidateDouble(value, ValueBehavior, ViolationBehavior); }
        }

        #endregion

        #region Calculations

        public override Complex CalculateResponse(Complex s)
        {
            Complex inductor_Impedance = Inductor.Impedance(s);
            Complex cap1_Impedance = Cap1.Impedance(s);
            Complex cap2_Impedance = Cap2.Impedance(s);
            Complex cap3_Impedance = Cap3.Impedance(s);

            double swRdsonOverQty;
            // Switch resistance is shared by SwitchQty parallel devices and weighted by DutyCycle;
            // e.g. 0.02 ohm, DutyCycle 0.25 and one switch give 0.005 ohm.
            if (SwitchQty == 0)
            {
                swRdsonOverQty = 0;
            }
            else
            {
                swRdsonOverQty = RdsonSwitch * DutyCycle / SwitchQty;
            }

            double rectRdsonOverQty;
            if (RectifierQty == 0)
            {
                rectRdsonOverQty = 0;
            }
            else
            {
                // Rectifier share is weighted by 1 - DutyCycle: 0.01 ohm over two devices at
                // DutyCycle 0.25 gives 0.005 * 0.75 = 0.00375 ohm, so rin in this example is
                // 0.00875 ohm.
                rectRdsonOverQty = (RdsonRectifier / RectifierQty) * (1 - DutyCycle);
            }

            double rin = swRdsonOverQty + rectRdsonOverQty;

            // Sums the admittances of the three capacitors and the load; its reciprocal below is
            // their parallel impedance.
            Complex temp = (1.0 / cap1_Impedance) + (1.0 / cap2_Impedance) + (1.0 / cap3_Impedance) + (1.0 / Rload);
            // The inductor, the parallel output network and rin are in series, and the complex
            // result carries both magnitude and phase at s.
            Complex Gi = Vin / (inductor_Impedance + (1.0 / temp) + rin);
            
            return Gi;
        }
        public GiBuck(double vin, Inductor inductor, Capacitor cap1, Capacitor cap2, Capacitor cap3, double rdsonSwitch, int switchQty, double rdsonRectifier, int rectifierQty, double dutyCycle, double rload)
        {
            Vin = vin;
            Inductor = inductor;
            Cap1 = cap1;
            Cap2 = cap2;
            Cap3 = cap3;
            RdsonSwitch = rdsonSwitch;
            SwitchQty = switchQty;
            RdsonRectifier = rdsonRectifier;
            RectifierQty = rectifierQty;
            DutyCycle = dutyCycle;
            Rload = rload;
        }
        public GiBuck(double vin, Inductor inductor, Capacitor cap1, Capacitor cap2, Capacitor cap3, double rdsonSwitch, int switchQty, double rdsonRectifier, int rectifierQty, double dutyCycle, double rload, ValidationUtilities.ValueBehavior valueBehavior, ValidationUtilities.ViolationBehavior violationBehavior)
        {
            // Behaviors are set first so every validated setter below uses them; the other
            // constructor validates with whatever values the base class already holds.
            ValueBehavior = valueBehavior;
            ViolationBehavior = violationBehavior;

            Vin = vin;
            Inductor = inductor;
            Cap1 = cap1;
            Cap2 = cap2;
            Cap3 = cap3;
            RdsonSwitch = rdsonSwitch;
            SwitchQty = switchQty;
            RdsonRectifier = rdsonRectifier;
            RectifierQty = rectifierQty;
            DutyCycle = dutyCycle;
            Rload = rload;
        }
      
        #endregion
    }
}
