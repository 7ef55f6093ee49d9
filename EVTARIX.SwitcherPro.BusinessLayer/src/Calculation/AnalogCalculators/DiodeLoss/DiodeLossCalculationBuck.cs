using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.DiodeLoss
{
    public class DiodeLossCalculationBuck : IDiodeLossCalculation
    {
      /// <summary>
      /// NumChannels is the channel index for inputs and components.
      /// </summary>
      public double CalculateLoss(DesignInput inputs, DesignCalculations designCalcs, ElementChannels elChannels, double Vin, double DutyCycle, double JunctionTemp, int NumChannels)
         {
          DesignInputChannel inputsChannel = inputs.GetChannel(NumChannels);
                   
          Diode tmpDiode = (Diode)elChannels.getSocketComponent(NumChannels, ElementRoles.DiodeRectifier);
          DesignChannelCalculation tmpCals = elChannels.getCalculation(NumChannels);
          
          //freewheeling (low-side) rectifier diode loss
          double powerLoss;
          double Current;
          double Vpk;
          double powerLossTotal = 0;
          double vdiode;
          double Vinpk;
          
          // Peak input is Vin plus half the ripple, used only for the leakage term.
          Vinpk = Vin + inputsChannel.VinRipple/2;

          // A part with no channel count splits the current only by the diode count. Otherwise it
          // is divided by the part's channel count too.
          if(tmpDiode.NumChannels > 0)
          {
            Current = (inputsChannel.IoutMax / (tmpDiode.NumChannels * tmpDiode.Quantity));
          }
          else
          {
             Current = inputsChannel.IoutMax / tmpDiode.Quantity;
          }

          DiodeLossHelper  diodeHelper = new DiodeLossHelper();
          
          diodeHelper.CalcDiodeVoltageDrop(inputsChannel.IoutMax,JunctionTemp, tmpDiode, tmpDiode.NumChannels, out vdiode);

          // Conduction happens only during the off-time, 1-D. For example 0.5 V·3 A·0.6 = 0.9 W.
          powerLoss = (vdiode * Current * (1.0 - DutyCycle));
          powerLossTotal = powerLossTotal + powerLoss;

          //Calculate leakage loss
          double  powerLossLeak = (Vinpk * tmpDiode.LeakageCurrent * (1 - DutyCycle));
          powerLossTotal = powerLossTotal + powerLossLeak;
       
          //Calculate switching loss
         double powerLossSwitching = (vdiode * Current * tmpDiode.TimeSwitching * inputs.FrequencySwitching * 2/3.0);

         powerLossTotal = powerLossTotal + powerLossSwitching;

          // Calculate reverse recovery loss
         double  powerLossReverseRecoveryTotal = ((tmpDiode.ReverseRecoveryCharge * Vin) * inputs.FrequencySwitching);
  
         powerLossTotal = powerLossTotal + powerLossReverseRecoveryTotal;


          // Calculate Capacitive loss
          double powerLossCapacitive = (tmpDiode.JunctionCapacitance * Math.Pow(Vin, 2.0) * inputs.FrequencySwitching / 2.0);
          powerLossTotal = powerLossTotal + powerLossCapacitive;

          return powerLossTotal;
         }
    }
}
