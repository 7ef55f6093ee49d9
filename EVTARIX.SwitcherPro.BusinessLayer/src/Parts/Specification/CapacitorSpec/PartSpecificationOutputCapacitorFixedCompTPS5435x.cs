using EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.ResistorVoltageDivider;
using System;
using System.Collections;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec
{
  public class PartSpecificationOutputCapacitorFixedCompTPS5435x : IPartSpecificationCapacitor
  {

    /// <summary>
    /// TOP DIVIDER IS REQUIRED IN THIS SPEC FILE FOR CONTROL SIDE PHASE CALCULATIONS
    /// SET THE VALUE FOR YOUR CONTROLLER NATIVELY, WITHIN THIS FILE, IN YOUR CONSTRUCTOR
    /// </summary>
    public double TopDividerDefaultValue;

    public OperationResult CalculateSpecForOutputCapacitor(out ElementSpecification elementSpec, Controller _Controller, int targetNumOutCaps,
      DesignInput inputs, DesignCalculations designCalc, ElementChannels elChannels, int ChannelNum,
      ElementRoles theRole)
    {
      double _Cout; //output capacitance to calc the target
      double _Fc; // minimum phase margin target
      double _Cdc; // dc capacitance
      double _ESR = 0; // LC Loop equivalent ESR

      _Fc = 60; 

      DesignInputChannel _ChanParams = inputs.GetChannel(ChannelNum);
      Inductor _Inductor = (Inductor) elChannels.getSocketComponent(ChannelNum, ElementRoles.Inductor);


      // FIXED COMPENSATIION CALCULATIONS AS PER SPEC
      double _Fz = 4800; // Placement of the zero AS PER SPEC
      // Capacitance that puts the LC resonance at the fixed zero, C = 1/(L(2πFz)²); with L = 10 µH
      // this is about 11 µF.
      _Cdc = 1/(_Inductor.Value*Math.Pow((2*Math.PI*_Fz), 2));

      _Cout = _Cdc;
      _Cout = DesignCalculations.FindStandardValueCapacitor(_Cout, StandardValueOptions.FindClosest);

      int _Loop = 0;
      ArrayList PhaseMarginList;
      EsrPoint _WorstPair;

      GainPhaseCalculatorTPS5435x _TPS5435x;
      double _Cff;
      double _GmEa;
      LoopResponseCurve[] ampPhaseCurves;
      double _FbVoltage;

      LoopDetails _LoopDetails;
      EsrPoint _ESR_Point;

      do
      {
        // zero location on controller
        _Cff = 20000;

        // ESR whose zero with Cout meets the 20 kHz placement; the sweep stops below this.
        double MaxEsr = 1/(2*Math.PI*_Cout*_Cff);
        
        if(MaxEsr <= .001)
        {
          // Keeps the sweep from being empty when the capacitance is so large that the limit falls
          // under the 1 mΩ start.
          MaxEsr = .01; // set a minimum allowable value of ESR, to spread across a range  
        }
        
        // Calculate the max/min phase margin values for a given ESR
        PhaseMarginList = new ArrayList(20);
        // Steps of 5 mΩ from 1 mΩ, so a 0.05 Ω limit gives ten points; each point's phase and
        // crossover start at -1 until computed.
        for (double nESR = .001; nESR < MaxEsr; nESR = nESR + .005)
        {
          EsrPoint _ESRPoint = new EsrPoint();
          _ESRPoint.ESRValue = nESR;
          _ESRPoint.PhaseOutput = -1;
          _ESRPoint.CrossOverFreq = -1;
          PhaseMarginList.Add(_ESRPoint);
        }
        _TPS5435x = new GainPhaseCalculatorTPS5435x();
        _GmEa = .2;

        // local variables required even if not used for PS, because of the fact that there is just one GainPhaseCalc for all platforms
        ampPhaseCurves = new LoopResponseCurve[1];
        ampPhaseCurves[0] = new LoopResponseCurve(LoopResponseChartTypes.Total,
          LoopResponseConditions.MinPhase);
        ampPhaseCurves[0].AddGraphData(new GainPhaseGraphData(-1, -1, -1));

        double _Vin = 8; // this value is specced, for all TPS5435x datasheet calculations, UCB design files match this assumption
        // Converts the open-loop gain from dB to a linear ratio, e.g. 60 dB becomes 1000.
        double _GmFa = Math.Pow(10, ((double) _Controller.ErrorAmpOpenLoopGain/20.0));

        // require compensation routine just to verify that top resistor is as default, during calculations of Cout..., TPS5435x only. Copout from TPS543x, and the DB inconsistancies.
        _FbVoltage = PartSpecificationResistorVoltageDivider.CalculateValueForBottomResistorBasedOnTop(_ChanParams.Vout, _Controller.Vref, TopDividerDefaultValue, StandardValueOptions.FindSmallerOrEqual);
        
        // Each point is evaluated with the same Cout and only the ESR changed, so the list shows
        // phase margin across ESR for this capacitance.
        for (int i = 0; i < PhaseMarginList.Count; i++)
        {
          _TPS5435x.SetInputParameters(
            _ChanParams.VinMin, // min input voltage
            _ChanParams.Vout, // output voltage
            _Controller.Vref, // vref
            _ChanParams.IoutMax, // target load current
            .11, // current limit threshold --- this can be adjusted AFTER as well
            inputs.FrequencySwitching, // switching frequency
            _Inductor.Value, // inductor value
            _Inductor.DCR, // inductor DCDR (resistance)
            _Cout, // output capacitance, chosen aggressively in the first step, based on Equation 16 assumptions for PS
            1, // Output caps number of caps in parallel
            ((EsrPoint) PhaseMarginList[i]).ESRValue , // output capacitor ESR , SWEEP
            _Vin, // input voltage taken as 8 volts SPEC!!
            new AmplifierOpAmp(
            _Controller.ErrorAmpGainBandwidthFreq,
            _GmFa
            ), // GmFA
            .2,
            _ChanParams.PhaseMarginMin, // phase margin, not really of significance for TPS5435x as we are just plotting the max/min
            _GmEa,
            _Controller,
            1, // Output caps number of caps in parallel
            TopDividerDefaultValue, // For TPS5435x top side divider is a spec value and is defined uniquely in DesignTPS5435 files
            _FbVoltage  // bottom side resistor value, set via the top divider to the specced value somewhat arbitrarily, just to verify in calcs, does not limit the final output of the spec files
            );

          _TPS5435x.GetAmplitudeAndPhaseGraph(out ampPhaseCurves, out _LoopDetails);
          _ESR_Point = (EsrPoint) PhaseMarginList[i];
          _ESR_Point.CrossOverFreq = _LoopDetails.CrossOverFreq;
          _ESR_Point.PhaseOutput = _LoopDetails.PhaseMargin;
        }
        // Now perform some sorting on the ESR list
        PhaseMarginList.Sort();

        // After sorting, the last element is treated as the worst case; this depends on the
        // ordering EsrPoint defines for Sort.
        _WorstPair = (EsrPoint) PhaseMarginList[PhaseMarginList.Count - 1];
        _ESR = _WorstPair.ESRValue;

        _Loop = _Loop + 1;
        // Steps Cout to the next larger standard value while margin is below 60 degrees; after 20
        // passes the last Cout and ESR are used even if the target is not met.
        if (_WorstPair.PhaseOutput < _Fc &&
            _Loop < 20)
        {
          _Cout = DesignCalculations.FindStandardValueCapacitor(_Cout, StandardValueOptions.FindLarger);
        }
      } while (_WorstPair.PhaseOutput < _Fc &&
               _Loop < 20);

      // Have enough info to flesh out some aspects of the output cap spec...
      Socket _Socket = elChannels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk);

      // Per-capacitor ceiling; a controller maximum of zero or less falls back to three times
      // Cout.
      double _CapacitanceOutputMax = _Controller.CapacitanceOutputMax/targetNumOutCaps;
      if (_CapacitanceOutputMax <= 0)
      {
        _CapacitanceOutputMax = _Cout*3;
        // don't allow more than 300% increase in capacitance
      }
      _Socket.Target.ValueMax = _CapacitanceOutputMax;
      // ESR and minimum capacitance are split evenly across the parallel capacitors.
      _Socket.Target.ValueMin = _Cout/targetNumOutCaps; // still sort by cout, which was our objective
      _Socket.Target.ResistanceMax = _ESR/targetNumOutCaps;
      _Socket.Target.QtyMax = targetNumOutCaps; // set the qty just in case the loop in the controller wanted to increase this value as a user option
      // If the total minimum exceeds the controller maximum, the per-capacitor minimum is lowered
      // to fit.
      if (_Controller.CapacitanceOutputMax > 0 &&
          _Controller.CapacitanceOutputMax < _Socket.Target.ValueMin*_Socket.Target.QtyMax)
      {
        _Socket.Target.ValueMin = (_Controller.CapacitanceOutputMax/_Socket.Target.QtyMax);
        // adjust the minimum found
      }
      // Raises the minimum when the minimum total would fall short of the controller minimum.
      if (_Controller.CapacitanceOutputMin > _Socket.Target.ValueMin*_Socket.Target.QtyMax)
      {
        _Socket.Target.ValueMin = (_Controller.CapacitanceOutputMin/_Socket.Target.QtyMax);
      }

      // rms current spec is equally divided between caps... known exact limitation here in TPS511
      _Socket.Target.CurrentRmsMax = DesignCalculations.GetLarger(_Socket.ActualCalulatedWithVinMax.RMSCurrent,
        _Socket.ActualCalulatedWithVinMin.RMSCurrent)/targetNumOutCaps;

      // The returned spec is the socket's own Target object, so later changes to one show in the
      // other.
      elementSpec = _Socket.Target;

      string UserMessage = OutputCapSelectionUtilities.GetCapacitorSelectionUserMessage(_Cout,
        elChannels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk).Target.VoltageMax,
        elChannels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk).Target.CurrentRmsMax,
        targetNumOutCaps,
        _ESR, _Socket.Target.TargetType);

      return new OperationResult(true,
        UserMessage);
    }
  }
}
