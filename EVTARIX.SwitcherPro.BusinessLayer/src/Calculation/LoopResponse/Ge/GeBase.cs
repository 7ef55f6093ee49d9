/*
 * Shared base for the Ge loop-response models. It holds a group of numeric parameters and the
 * open-loop gain, which subclasses can use when they implement CalculateResponse. Every setter
 * passes the incoming value through ValidationUtilities.ValidateDouble, using the ValueBehavior
 * and ViolationBehavior held on LoopResponseBase. Those two settings must therefore be in place
 * before any parameter is assigned. The constructor defaults ValueBehavior to
 * MustBeGreaterThanZero. Subclasses that take their own behaviors overwrite it before they set
 * anything.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.Ge
{
    public abstract class GeBase: LoopResponseBase
    {
        /// <summary>
        /// These backing fields sit behind the validated properties below, and C# initialises each
        /// to 0 until its property is assigned.
        /// </summary>
        private double _R1;
        private double _R2;
        private double _bandwidth;
        private double _AolVperV;
        private double _R3;
        private double _C6;
        private double _C7;
        private double _R5;
        private double _C8;
        private double _CR4;
        private double _R4;
        private double _Rextra;
        //If any subclass has something different, move these to the subclass.

        public abstract override Complex CalculateResponse(Complex s);

        /// <summary>
        /// This protected constructor runs before any subclass constructor body, so every subclass
        /// starts with the greater-than-zero rule unless it replaces it.
        /// </summary>
        protected GeBase()
        {
            ValueBehavior = ValidationUtilities.ValueBehavior.MustBeGreaterThanZero;
        }

        /// <summary>
        /// As with every setter in this class, the stored value is whatever ValidateDouble returns
        /// for the current ValueBehavior and ViolationBehavior, not necessarily the value passed
        /// in.
        /// </summary>
        public double R1
        {
            get { return _R1; }
            set { _R1 = ValidationUtilities.ValidateDouble(value, ValueBehavior, ViolationBehavior); }
        }

        public double R2
        {
            get { return _R2; }
            set { _R2 = ValidationUtilities.ValidateDouble(value, ValueBehavior, ViolationBehavior); }
        }

        public double Bandwidth
        {
            get { return _bandwidth; }
            set { _bandwidth = ValidationUtilities.ValidateDouble(value, ValueBehavior, ViolationBehavior); }
        }

        public double AolVperV 
        { 
            get { return _AolVperV; } 
            set { _AolVperV = ValidationUtilities.ValidateDouble(value, ValueBehavior, ViolationBehavior);}
        }

        /// <summary>
        /// This is read-only and is converted from AolVperV on every read, so it always tracks the
        /// current gain and has no setter of its own.
        /// </summary>
        public double AolDb 
        {
            get { return ElectricalEngineering.ConvertVoltsPerVoltToDecibels(_AolVperV); }
        }

        public double R3
        {
            get { return _R3; }
            set { _R3 = ValidationUtilities.ValidateDouble(value, ValueBehavior, ViolationBehavior); }
        }

        public double C6
        {
            get { return _C6; }
            set { _C6 = ValidationUtilities.ValidateDouble(value, ValueBehavior, ViolationBehavior); }
        }

        public double C7
        {
            get { return _C7; }
            set { _C7 = ValidationUtilities.ValidateDouble(value, ValueBehavior, ViolationBehavior); }
        }

        public double R5
        {
            get { return _R5; }
            set { _R5 = ValidationUtilities.ValidateDouble(value, ValueBehavior, ViolationBehavior); }
        }

        public double C8
        {
            get { return _C8; }
            set { _C8 = ValidationUtilities.ValidateDouble(value, ValueBehavior, ViolationBehavior); }
        }

        public double CR4
        {
            get { return _CR4; }
            set { _CR4 = ValidationUtilities.ValidateDouble(value, ValueBehavior, ViolationBehavior); }
        }

        public double R4
        {
            get { return _R4; }
            set { _R4 = ValidationUtilities.ValidateDouble(value, ValueBehavior, ViolationBehavior); }
        }

        public double Rextra
        {
            get { return _Rextra; }
            set { _Rextra = ValidationUtilities.ValidateDouble(value, ValueBehavior, ViolationBehavior); }
        }
    }
}
