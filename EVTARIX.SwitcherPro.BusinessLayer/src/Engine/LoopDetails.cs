/*
 * Holds the results of a control loop analysis: a stability flag, characteristic frequencies, gain
 * and phase margins, and design messages. Each property is a plain get/set over a protected field
 * with no validation. Values are stored exactly as callers set them, and nothing here derives one
 * value from another.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// This class stores control loop details.
    /// </summary>
    [Serializable()]
    public class LoopDetails
    {
        #region Private variables
        /// <summary>
        /// Protected, so subclasses can write these fields directly without going through the
        /// property setters.
        /// </summary>
        protected bool _isStable;
        protected double _crossOverFreq;
        protected double _LCcornerFreq;
        protected double _DominantPoleFreq;
        /// <summary>
        /// CurrentMode and _DesignMessages are public fields rather than properties.
        /// </summary>
        public bool CurrentMode;
        /// <summary>
        /// Each double starts at 0 until it is set, so an unset frequency or margin reads as 0
        /// rather than as missing.
        /// </summary>
        protected double _GainAtLCcornerFreq;
        protected double _PhaseMargin;
        protected double _GainMargin;
        protected double _FreqSwitching;
        protected double _ESRzeroFreq;
        protected double _IntegratorFreq;
        public DesignMessages _DesignMessages; 
        #endregion

        #region Public Properties


        /// <summary>
        /// The flag is stored as given; nothing here checks it against PhaseMargin or GainMargin.
        /// </summary>
        public bool isStable
        {
            get { return _isStable; }
            set { _isStable = value; }
        }
        public double CrossOverFreq
        {
            get { return _crossOverFreq; }
            set { _crossOverFreq = value; }
        }
        public double LCcornerFreq
        {
            get { return _LCcornerFreq; }
            set { _LCcornerFreq = value; }
        }
        public double DominantPoleFreq
        {
            get { return _DominantPoleFreq; }
            set { _DominantPoleFreq = value; }
        }
        public double GainAtLCcornerFreq
        {
            get { return _GainAtLCcornerFreq; }
            set { _GainAtLCcornerFreq = value; }
        }
        public double PhaseMargin
        {
            get { return _PhaseMargin; }
            set { _PhaseMargin = value; }
        }
        public double GainMargin
        {
            get { return _GainMargin; }
            set { _GainMargin = value; }
        }
        /// <summary>
        /// This is a double, unlike the int switching frequency held in the design inputs.
        /// </summary>
        public double FreqSwitching
        {
            get { return _FreqSwitching; }
            set { _FreqSwitching = value; }
        }
        public double ESRzeroFreq
        {
            get { return _ESRzeroFreq; }
            set { _ESRzeroFreq = value; }
        }
        public double IntegratorFreq
        {
            get { return _IntegratorFreq; }
            set { _IntegratorFreq = value; }
        }


        #endregion
        public LoopDetails()
        {
            // Messages are created up front so callers can add to them without a null check.
            _DesignMessages = new DesignMessages(); 
        }
    }
}
