using System;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.XLC
{
    /// <summary>
    /// Buck with external low-side switch driven synchronously with a high-side switch.
    /// </summary>
    public class XLCBuck : LoopResponseBase
    {
        #region Class fields.
        /// <summary>
        /// Output inductor.
        /// </summary>
        private Inductor _lo;
        /// <summary>
        /// Input capacitor.
        /// </summary>
        private Capacitor _c1;
        /// <summary>
        /// Output capacitor.
        /// </summary>
        private Capacitor _c2;
        /// <summary>
        /// Parallel output capacitor.
        /// </summary>
        private Capacitor _c3;
        /// <summary>
        /// Flag indicates if there's a voltage regulator in load.
        /// </summary>
        private bool _activeLoad;
        /// <summary>
        /// Driving high-side switch of synchronous rectifier.
        /// </summary>
        private PowerStageActiveDevice _upperSwitch;
        /// <summary>
        /// Low-side switch of synchronous rectifier.
        /// </summary>
        private PowerStageActiveDevice _rectifier;
        /// <summary>
        /// Resistance of the output load(Load for the outpt inductor or output aactive load). units:Ohm
        /// </summary>
        private double _rload;
        /// <summary>
        /// Resistance of current senstee resistor(Rsense). units:Ohm
        /// </summary>
        private double _rsense;
        /// <summary>
        /// Resistance of resistor connected in series with current senstee resistor(Rs1). units:Ohm
        /// </summary>
        private double _rS1;
        /// <summary>
        /// Resistance of resistor connected in parallel with capacitor senstee capacitor(Rs2). units:Ohm
        /// </summary>
        private double _rS2;
        /// <summary>
        /// Capacitance of current senstee capacitor(Cis). units:farad
        /// </summary>
        private Capacitor _cis;
        /// <summary>
        /// Converter duty cycle of the upper switch, as a fraction.
        /// </summary>
        private double _dutyCycle;
        /// <summary>
        /// Input resistance of the switches weighted by the duty cycle(ZIN). units:Ohm
        /// </summary>
        private double Zin;
        #endregion

        #region Class properties.
        /// <summary>
        /// Gets or sets output inductor.
        /// </summary>
        /// <value>The output inductor.</value>
        public Inductor InductorL
        {
            get { return _lo; }
            set { _lo = value; }
        }
        /// <summary>
        /// Gets or sets input capacitor.
        /// </summary>
        /// <value>The capacitor C1.</value>
        public Capacitor C1
        {
            get { return _c1; }
            set { _c1 = value; }
        }
        /// <summary>
        /// Gets or sets output capacitor.
        /// </summary>
        /// <value>The capacitor C2.</value>
        public Capacitor C2
        {
            get { return _c2; }
            set { _c2 = value; }
        }
        /// <summary>
        /// Gets or sets parallel output capacitor.
        /// </summary>
        /// <value>The capacitor C3.</value>
        public Capacitor C3
        {
            get { return _c3; }
            set { _c3 = value; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [active load].
        /// </summary>
        /// <value><c>true</c> if [active load]; otherwise, <c>false</c>.</value>
        public bool ActiveLoad
        {
            get { return _activeLoad; }
            set { _activeLoad = value; }
        }
        /// <summary>
        /// Gets or sets the upper switch.
        /// </summary>
        /// <value>The upper switch.</value>
        public PowerStageActiveDevice UpperSwitch
        {
            get { return _upperSwitch; }
            set { _upperSwitch = value; }
        }
        /// <summary>
        /// Gets or sets the lower switch FETS.
        /// </summary>
        /// <value>The lower switch.</value>
        public PowerStageActiveDevice Rectifier
        {
            get { return _rectifier; }
            set { _rectifier = value; }
        }
        /// <summary>
        /// Gets or sets the Resistor load.
        /// </summary>
        /// <value>The Resistor load.</value>
        public double Rload
        {
            get { return _rload; }
            set 
            {
                _rload = ValidationUtilities.ValidateDouble(value, ValueBehavior, ViolationBehavior);
            }
        }
        /// <summary>
        /// Gets or sets the current senstee resistor.
        /// </summary>
        /// <value>The current senstee resistor.</value>
        public double Rsense
        {
            get { return _rsense; }
            set 
            {
                _rsense = ValidationUtilities.ValidateDouble(value, ValueBehavior, ViolationBehavior);
            }
        }

        /// <summary>
        /// Gets or sets the resistor in current senstee circuit in series with Rsense.
        /// </summary>
        /// <value>The RS1.</value>
        public double RS1
        {
            get { return _rS1; }
            set 
            {
                _rS1 = ValidationUtilities.ValidateDouble(value, ValueBehavior, ViolationBehavior);
            }
        }

        /// <summary>
        /// Gets or sets the resistor in current senstee circuit in parallel with Cis.
        /// </summary>
        /// <value>The resistor in panalle with Cis.</value>
        public double RS2
        {
            get { return _rS2; }
            set 
            {
                _rS2 = ValidationUtilities.ValidateDouble(value, ValueBehavior, ViolationBehavior);
            }
        }

        /// <summary>
        /// Gets or sets the capacitor in current senstee circuit.
        /// </summary>
        /// <value>The capacitor in current senstee circuit.</value>
        public Capacitor Cis
        {
            get { return _cis; }
            set { _cis = value; }
        }

        /// <summary>
        /// Gets or sets the duty cycle.
        /// </summary>
        /// <value>The duty cycle.</value>
        public double DutyCycle
        {
            get { return _dutyCycle; }
            set 
            {
                _dutyCycle = ValidationUtilities.ValidateDouble(value, ValueBehavior, ViolationBehavior);
            }
        }
        #endregion

        #region Class methods
        /// <summary>
        /// Compute Zis(s) shown in the block diagram.
        /// Zis(s)=RS1+(1/(s*Cis+1/RS2))
        /// </summary>
        /// <returns></returns>
        protected Complex Zis(Complex s)
        {
            // The capacitance of Cis is read straight from Value rather than through Impedance.
            // With RS2 at zero the divide gives infinity, so the parallel branch collapses to a
            // short and Zis reduces to RS1.
            Complex z = RS1 + 1 / ( ( s * Cis.Value + 1 / RS2) );
            return z;
        }

        /// <summary>
        /// Compute ZLoad(S) which equals C1, C2 and C3 in parallel, with Rload also in parallel when the load is active.
        /// </summary>
        /// <param name="s">Laplace domain variable.</param>
        /// <returns></returns>
		protected Complex ZLoad( Complex s )
        {
     		Complex ZLoad;
            // Rload reaches the filter only through this flag. A resistive load that is set while
            // ActiveLoad is false has no effect on the response.
            if (ActiveLoad)
            {
                // Admittances add for parallel elements, so the sum is inverted once. Example:
                // Rload = 1 Ohm alongside three capacitors that each have 2 Ohm impedance gives 1
                // / (1 + 0.5 + 0.5 + 0.5) = 0.4 Ohm.
                ZLoad = 1 / (1 / Rload + 1 / C1.Impedance(s) + 1 / C2.Impedance(s) + 1 / C3.Impedance(s));
            }
            else
            {
                // Without an active load, Rload is left out entirely, so only the capacitors form
                // the load impedance. C1, C2 and C3 must all be non-null in both branches.
                ZLoad = 1 / (1 / C1.Impedance(s) + 1 / C2.Impedance(s) + 1 / C3.Impedance(s));
            }

            return ZLoad;
		}
        /// <summary>
        /// Compute Z(L) which equals to the parallel combination of inductor (L) and Zis.
        /// Z(L)=(Zis*L)/(Zis+L)
        /// </summary>
        /// <param name="s">Laplace domain variable.</param>
        /// <returns></returns>
        protected Complex Zl(Complex s)
        {
            Complex ZL,Z_is;
            // InductorL must be set before any response is calculated, because a null inductor
            // fails here.
            ZL = InductorL.Impedance(s);
            Z_is = Zis(s);
            // This is the product-over-sum formula for two impedances in parallel. If both are
            // equal, the result is half of either one; for example, 10 and 10 give 5.
            Complex ZL2 = (Z_is * ZL) / (Z_is + ZL);
            return ZL2;
        }

        /// <summary>
        /// Compute ZIN(s).
        /// ZIN(s)=DutyRH*RHON+(1-DutyRH)*RLON
        /// </summary>
        protected double CalcZin()
        {
            // Each switch's resistance is divided by its Qty, since identical devices in parallel
            // split the resistance. It is then weighted by the fraction of the period that switch
            // conducts. Example: 0.02 Ohm with Qty 2 at duty 0.25, plus 0.01 Ohm with Qty 1, gives
            // 0.01*0.25 + 0.01*0.75 = 0.01 Ohm. A Qty of zero makes the result infinite or NaN.
            return (UpperSwitch.Resistance / _upperSwitch.Qty) * DutyCycle + Rectifier.Resistance / Rectifier.Qty * (1 - DutyCycle);
        }

        /// <summary>
        /// Compute loop response and return it as complex value.
        /// </summary>
        /// <param name="s">Laplace domain variable.</param>
        /// <returns></returns>
        public override Complex CalculateResponse(Complex s)
        {
            // ZLoad is computed once so the same value is used in both the numerator and the
            // denominator.
            Complex ZL = ZLoad(s);
            // The filter acts as a divider: output impedance over the total series path of load,
            // inductor branch and switch resistance. Zin is a real scalar added to the complex
            // sum.
            Zin = CalcZin();
            Complex XLC =  ZL / (ZL + Zl(s) + Zin);
            return XLC;
        }
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="XLCBuck"/> class.
        /// </summary>
        /// <param name="dutyCycle">The duty cycle.</param>
        /// <param name="resistorLoad">The resistor load.</param>
        /// <param name="activeLoad">if set to <c>true</c> [active load].</param>
        /// <param name="switchHighSide">The switch high side.</param>
        /// <param name="rectifier">The rectifier.</param>
        /// <param name="currentSenseResistor">The current sense resistor.</param>
        /// <param name="currentSenseRs1">The current sense RS1.</param>
        /// <param name="currentSenseRs2">The current sense RS2.</param>
        /// <param name="capacitorCis">The capacitor cis.</param>
        /// <param name="inductor">The inductor.</param>
        /// <param name="capacitorC1">The capacitor c1.</param>
        /// <param name="capacitorC2">The capacitor c2.</param>
        /// <param name="capacitorC3">The capacitor c3.</param>
        public XLCBuck(double dutyCycle, double resistorLoad, bool activeLoad, PowerStageActiveDevice switchHighSide, PowerStageActiveDevice rectifier, double currentSenseResistor, double currentSenseRs1, double currentSenseRs2, Capacitor capacitorCis, Inductor inductor, Capacitor capacitorC1, Capacitor capacitorC2, Capacitor capacitorC3)
        {
            // These setters validate with whatever ValueBehavior and ViolationBehavior the base
            // class holds by default, since this constructor never assigns them.
            DutyCycle = dutyCycle;
            Rload = resistorLoad;
            ActiveLoad = activeLoad;
            UpperSwitch = switchHighSide;
            Rectifier = rectifier;
            Rsense = currentSenseResistor;
            RS1 = currentSenseRs1;
            RS2 = currentSenseRs2;
            Cis = capacitorCis;
            InductorL = inductor;
            C1 = capacitorC1;
            C2 = capacitorC2;
            C3 = capacitorC3;

            // Zin is set here and recomputed on each response calculation, so later changes to
            // DutyCycle, UpperSwitch or Rectifier are reflected in the switch resistance.
            Zin = CalcZin();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XLCBuck"/> class.
        /// </summary>
        /// <param name="dutyCycle">The duty cycle.</param>
        /// <param name="resistorLoad">The resistor load.</param>
        /// <param name="activeLoad">if set to <c>true</c> [active load].</param>
        /// <param name="switchHighSide">The switch high side.</param>
        /// <param name="rectifier">The rectifier.</param>
        /// <param name="currentSenseResistor">The current sense resistor.</param>
        /// <param name="currentSenseRs1">The current sense RS1.</param>
        /// <param name="currentSenseRs2">The current sense RS2.</param>
        /// <param name="capacitorCis">The capacitor cis.</param>
        /// <param name="inductor">The inductor.</param>
        /// <param name="capacitorC1">The capacitor c1.</param>
        /// <param name="capacitorC2">The capacitor c2.</param>
        /// <param name="capacitorC3">The capacitor c3.</param>
        /// <param name="valueBehavior">The value behavior.</param>
        /// <param name="violationBehavior">The violation behavior.</param>
        public XLCBuck( double dutyCycle, 
                        double resistorLoad, 
                        bool activeLoad, 
                        PowerStageActiveDevice switchHighSide,
                        PowerStageActiveDevice rectifier,
                        double currentSenseResistor,
                        double currentSenseRs1,
                        double currentSenseRs2,
                        Capacitor capacitorCis,
                        Inductor inductor, 
                        Capacitor capacitorC1, 
                        Capacitor capacitorC2, 
                        Capacitor capacitorC3,
                        ValidationUtilities.ValueBehavior valueBehavior,
                        ValidationUtilities.ViolationBehavior violationBehavior) 
        {
            // The behaviors must be assigned before the validated setters below run. Otherwise
            // DutyCycle, Rload, Rsense, RS1 and RS2 would be checked under the default behaviors.
            ValueBehavior = valueBehavior;
            ViolationBehavior = violationBehavior;

            DutyCycle = dutyCycle;
            Rload = resistorLoad;
            ActiveLoad = activeLoad;
            UpperSwitch = switchHighSide;
            Rectifier = rectifier;
            Rsense = currentSenseResistor;
            RS1 = currentSenseRs1;
            RS2 = currentSenseRs2;
            Cis = capacitorCis;
            InductorL = inductor;
            C1 = capacitorC1;
            C2 = capacitorC2;
            C3 = capacitorC3;

            // This must come after UpperSwitch, Rectifier and DutyCycle are assigned, because
            // CalcZin reads all three.
            Zin = CalcZin();
        }
    }
}
