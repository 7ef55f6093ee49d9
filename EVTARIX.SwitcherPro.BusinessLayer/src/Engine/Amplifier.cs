using System;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.Amplifier;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// Error amplifier of a controller: gain-bandwidth and DC gain, with the response of its kind.
    /// </summary>
    [Serializable]
    public abstract class Amplifier
    {
        public double freqBandwidth;
        public double gainDcVoltsPerVolt;
        protected IAmplifierResponse _response;

        protected Amplifier(double freqBandwidth, double gainDcVoltsPerVolt)
        {
            this.freqBandwidth = freqBandwidth;
            this.gainDcVoltsPerVolt = gainDcVoltsPerVolt;
        }

        /// <summary>Open-loop gain of the amplifier at s.</summary>
        public Complex GainInVoltsPerVolt(Complex s)
        {
            return _response.CalculateResponse(s, freqBandwidth, gainDcVoltsPerVolt);
        }
    }

    /// <summary>Voltage-output (op-amp) error amplifier with a single pole.</summary>
    [Serializable]
    public class AmplifierOpAmp : Amplifier
    {
        public AmplifierOpAmp(double freqBandwidth, double gainDcVoltsPerVolt)
            : base(freqBandwidth, gainDcVoltsPerVolt)
        {
            _response = new AmplifierOpAmpResponse();
        }
    }

    /// <summary>Transconductance error amplifier: gm into its output resistance Ro.</summary>
    [Serializable]
    public class AmplifierTransAmp : Amplifier
    {
        public AmplifierTransAmp(double freqBandwidth, double gainDcVoltsPerVolt, double gm)
            : base(freqBandwidth, gainDcVoltsPerVolt)
        {
            _response = new AmplifierTransAmpResponse(gm);
        }

        public double Gm
        {
            get { return ((AmplifierTransAmpResponse)_response).GM; }
            set { ((AmplifierTransAmpResponse)_response).GM = value; }
        }

        public double Ro
        {
            get { return ((AmplifierTransAmpResponse)_response).Ro(gainDcVoltsPerVolt); }
        }
    }
}
