/*
 * Holds the compensation-network parts and the amplifier used by loop modeling: six resistors,
 * four capacitors and one amplifier. Each is exposed as a get/set property that only stores and
 * returns its backing field, with no validation. The full constructor fills all eleven, and the
 * parameterless one leaves every member at its default value.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.LoopModelingDataObjects
{
    public class LoopModelingComponents
    {
        Resistor _resistorCompTopDivider;
        Resistor _resistorCompBotDivider;
        Resistor _resistorCompR3;
        Resistor _resistorCompR4;
        Resistor _resistorCompR5;
        Resistor _resistorRextra;
        Capacitor _capacitorCompCr4;
        Capacitor _capacitorCompC6;
        Capacitor _capacitorCompC7;
        Capacitor _capacitorCompC8;
        Amplifier _amplifier;

        public Resistor ResistorCompTopDivider
        {
            get { return _resistorCompTopDivider; }
            set { _resistorCompTopDivider = value; }
        }

        public Resistor ResistorCompBotDivider
        {
            get { return _resistorCompBotDivider; }
            set { _resistorCompBotDivider = value; }
        }
        
        public Resistor ResistorCompR3
        {
            get { return _resistorCompR3; }
            set { _resistorCompR3 = value; }
        }

        public Resistor ResistorCompR4
        {
            get { return _resistorCompR4; }
            set { _resistorCompR4 = value; }
        }

        public Resistor ResistorCompR5
        {
            get { return _resistorCompR5; }
            set { _resistorCompR5 = value; }
        }

        public Resistor ResistorRextra
        {
            get { return _resistorRextra; }
            set { _resistorRextra = value; }
        }

        public Capacitor CapacitorCompCR4
        {
            get { return _capacitorCompCr4; }
            set { _capacitorCompCr4 = value; }
        }

        public Capacitor CapacitorCompC6
        {
            get { return _capacitorCompC6; }
            set { _capacitorCompC6 = value; }
        }

        public Capacitor CapacitorCompC7
        {
            get { return _capacitorCompC7; }
            set { _capacitorCompC7 = value; }
        }

        public Capacitor CapacitorCompC8
        {
            get { return _capacitorCompC8; }
            set { _capacitorCompC8 = value; }
        }

        public Amplifier AmplifierUsed
        {
            get { return _amplifier; }
            set { _amplifier = value; }
        }

        /// <summary>
        /// Parameters map in order: r1 to the top divider, r2 to the bottom divider, r3 to r5 to R3
        /// to R5, rextra to Rextra, cr4 and c6 to c8 to the four capacitors, and amplifier to
        /// AmplifierUsed.
        /// </summary>
        public LoopModelingComponents
        (
            Resistor r1,
            Resistor r2,
            Resistor r3,
            Resistor r4,
            Resistor r5,
            Resistor rextra,
            Capacitor cr4,
            Capacitor c6,
            Capacitor c7,
            Capacitor c8,
            Amplifier amplifier
        )
        {
            this.ResistorCompTopDivider = r1;
            this.ResistorCompBotDivider = r2;
            this.ResistorCompR3 = r3;
            this.ResistorCompR4 = r4;
            this.ResistorCompR5 = r5;
            this.ResistorRextra = rextra;
            // Writing the backing field directly is equivalent to using the property, because each
            // setter only stores the value.
            this._capacitorCompCr4 = cr4;
            this.CapacitorCompC6 = c6;
            this.CapacitorCompC7 = c7;
            this._capacitorCompC8 = c8;
            this.AmplifierUsed = amplifier;
        }

        /// <summary>
        /// Every member stays at its default until set through the properties.
        /// </summary>
        public LoopModelingComponents() { }
    }
}
