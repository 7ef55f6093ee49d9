/*
 * Holds the set of power stage and controller parameters consumed by loop response modelling, as
 * plain get/set properties with no checks of their own. The two long constructors fill the values
 * through populatePowerStageControllerProperties; the thirteen-argument form chains to the
 * fourteen-argument form with FmFixedGain = 0. The three-argument constructor supplies real values
 * only for VoltageFixed, FmFixedGain and KaggressiveFactor. It fills every resistor slot with a
 * very large resistance, every capacitor slot with a very small capacitance, and the remaining
 * numbers with zero.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.LoopModelingDataObjects
{
    public class PowerStageControllerProperties
    {
        double _vramp;
        Resistor _resistorRs1;
        Resistor _resistorRs2;
        Capacitor _capacitorCis;
        double _voltageFixed;
        double _dutySlopeCompStart;
        double _slopeCompFactor;
        bool _activeLoad;
        double _geArtificialPoleHz;
        Resistor _resistorCurrentSense;
        Resistor _resistorRo;
        Capacitor _capacitorCo;
        double _kaggressiveFactor;
        /// <summary>
        /// The only field populatePowerStageControllerProperties leaves alone, so each constructor
        /// must set it separately.
        /// </summary>
        double _fmFixedGain;

        public double Vramp
        {
            get { return _vramp; }
            set { _vramp = value; }
        }

        public Resistor ResistorRs1
        {
            get { return _resistorRs1; }
            set { _resistorRs1 = value; }
        }

        public Resistor ResistorRs2
        {
            get { return _resistorRs2; }
            set { _resistorRs2 = value; }
        }

        public Capacitor CapacitorCis
        {
            get { return _capacitorCis; }
            set { _capacitorCis = value; }
        }

        public double VoltageFixed
        {
            get { return _voltageFixed; }
            set { _voltageFixed = value; }
        }

        public double DutySlopeCompStart
        {
            get { return _dutySlopeCompStart; }
            set { _dutySlopeCompStart = value; }
        }

        public double SlopeCompFactor
        {
            get { return _slopeCompFactor; }
            set { _slopeCompFactor = value; }
        }

        public bool ActiveLoad
        {
            get { return _activeLoad; }
            set { _activeLoad = value; }
        }

        public double GeArtificialPoleHz
        {
            get { return _geArtificialPoleHz; }
            set { _geArtificialPoleHz = value; }
        }

        public Resistor ResistorCurrentSense
        {
            get { return _resistorCurrentSense; }
            set { _resistorCurrentSense = value; }
        }

        public Resistor ResistorRo
        {
            get { return _resistorRo; }
            set { _resistorRo = value; }
        }

        public Capacitor CapacitorCo
        {
            get { return _capacitorCo; }
            set { _capacitorCo = value; }
        }

        public double KaggressiveFactor
        {
            get { return _kaggressiveFactor; }
            set { _kaggressiveFactor = value; }
        }

        public double FmFixedGain
        {
            get { return _fmFixedGain; }
            set { _fmFixedGain = value; }
        }

        /// <summary>
        /// Writes all fields except _fmFixedGain. Some go to fields directly and some through
        /// properties; since the setters do nothing but store, both routes give the same result. A
        /// null Resistor or Capacitor is stored as given.
        /// </summary>
        private void populatePowerStageControllerProperties(double vramp, Resistor resistorRs1, Resistor resistorRs2,
            Capacitor capacitorCis, double voltageFixed, double dutySlopeCompStart, double slopeCompFactor, bool activeLoad, 
            double artificialPoleHz, Resistor resistorCurrentSense, Resistor resistorRo, Capacitor capacitorCo, double kaggressiveFactor)
        {
            this._vramp = vramp;
            this._resistorRs1 = resistorRs1;
            this._resistorRs2 = resistorRs2;
            this._capacitorCis = capacitorCis;
            this._voltageFixed = voltageFixed;
            this._dutySlopeCompStart = dutySlopeCompStart;
            this._slopeCompFactor = slopeCompFactor;
            this.ActiveLoad = activeLoad;
            this.GeArtificialPoleHz = artificialPoleHz;
            this.ResistorCurrentSense = resistorCurrentSense;
            this.ResistorRo = resistorRo;
            this.CapacitorCo = capacitorCo;
            this.KaggressiveFactor = kaggressiveFactor;
        }

        /// <summary>
        /// Callers without a FmFixedGain get 0 for it through this chain.
        /// </summary>
        public PowerStageControllerProperties(double vramp, Resistor resistorRs1, Resistor resistorRs2,
            Capacitor capacitorCis, double voltageFixed, double dutySlopeCompStart, double slopeCompFactor, bool activeLoad, 
            double artificialPoleHz, Resistor resistorCurrentSense, Resistor resistorRo, Capacitor capacitorCo, double kaggressiveFactor)
            : this(vramp, resistorRs1, resistorRs2, capacitorCis,
                voltageFixed, dutySlopeCompStart, slopeCompFactor, activeLoad, artificialPoleHz, resistorCurrentSense, resistorRo, capacitorCo, kaggressiveFactor, 0) { }


        public PowerStageControllerProperties(double vramp, Resistor resistorRs1, Resistor resistorRs2,
           Capacitor capacitorCis, double voltageFixed, double dutySlopeCompStart, double slopeCompFactor, bool activeLoad, 
           double artificialPoleHz, Resistor resistorCurrentSense, Resistor resistorRo, Capacitor capacitorCo, double kaggressiveFactor, double fmFixedGain)
        {
            // Setting FmFixedGain before the populate call is safe in either order, because the
            // helper never writes that field.
            this.FmFixedGain = fmFixedGain;

            populatePowerStageControllerProperties(vramp, resistorRs1, resistorRs2,
                capacitorCis, voltageFixed, dutySlopeCompStart, slopeCompFactor, activeLoad, artificialPoleHz, resistorCurrentSense, resistorRo, capacitorCo, kaggressiveFactor);
        }

        public PowerStageControllerProperties(double gvVfixed, double fmFixedGain, double kaggressiveFactor)
        {
            this.FmFixedGain = fmFixedGain;

            // These magnitudes are used only to build the placeholder components below.
            double huge = 1e19;
            double tiny = 1e-17;

            // The single huge_R object is passed to all four resistor slots, and the single tiny_C
            // object to both capacitor slots.
            Resistor huge_R = new Resistor(huge, ToleranceSpecifications.TwentyPercent, 0, 1);
            Capacitor tiny_C = new Capacitor(tiny, 1);
            bool g = true;

            // In this call Vramp, DutySlopeCompStart, SlopeCompFactor and GeArtificialPoleHz are
            // 0, ActiveLoad is true, and VoltageFixed takes gvVfixed. Code reading this object
            // cannot tell these placeholder components from real ones except by their values.
            populatePowerStageControllerProperties(0, huge_R, huge_R, tiny_C, gvVfixed, 0, 0, g, 0, huge_R, huge_R, tiny_C, kaggressiveFactor);
        }

    }
}
