/*
 * Turns a switching-regulator design into analysis figures such as output voltage limits, input
 * voltage range, ripple, board area, height, switching frequency range and efficiency, and checks
 * and adjusts user input. Most figures come from the selected controller (_Controller), the design
 * spec (_DesignSpecToUse), earlier results (_DesignCalcs) and the components placed in each
 * channel's sockets (Channels). The efficiency calculation temporarily rewrites the spec for one
 * operating point, reruns the basic design calculations and restores the spec afterwards. Several
 * virtual members return neutral defaults that a specific design is expected to override, and the
 * area and height sums only count roles for which GetPartPositionByRole gives a position.
 */
using System;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
namespace EVTARIX.SwitcherPro.BusinessLayer.Engine {
    public partial class Design {

        /// <summary>
        /// Returns the controller's internal maximum start threshold unchanged; the other five UVLO
        /// start and stop methods below work the same way for the nominal and minimum values.
        /// </summary>
        protected virtual double AnalysisCalculateUVLOVinStartMax()
        {
            double result = _Controller.UVLOInternalMaxStart;

            return result;
        }

        protected virtual double AnalysisCalculateUVLOVinStartNom()
        {
            double result = _Controller.UVLOInternalNomStart;

            return result;
        }

        protected virtual double AnalysisCalculateUVLOVinStartMin()
        {
            double result = _Controller.UVLOInternalMinStart;

            return result;
        }

        /// <summary>
        /// The stop thresholds are taken from the controller as-is, so any hysteresis is the gap
        /// between the controller's start and stop values.
        /// </summary>
        protected virtual double AnalysisCalculateUVLOVinStopMax()
        {
            double result = _Controller.UVLOInternalMaxStop;

            return result;
        }

        protected virtual double AnalysisCalculateUVLOVinStopNom()
        {
            double result = _Controller.UVLOInternalNomStop;

            return result;
        }

        protected virtual double AnalysisCalculateUVLOVinStopMin()
        {
            double result = _Controller.UVLOInternalMinStop;

            return result;

        }

        /// <summary>
        /// Computes the worst-case high output voltage from the feedback divider, pushing Vref up
        /// by its tolerance and each resistor 1% in the direction that raises the output.
        /// </summary>
        protected virtual double AnalysisCalculateVoutMax(int ChannelNum)
        {
            double RUpper = 0;
            double RLower = 0;
            double result = 0;
            double VrefWithTolerance = 0;


            // A resistor value stays 0 when its socket is missing or holds an EmptyResistor, and
            // that zero selects the case below.
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider) != null)
                if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider).ElementType != ElementTypes.EmptyResistor)
                    RUpper = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider)).Value;
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider) != null)
                if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider).ElementType != ElementTypes.EmptyResistor)
                    RLower = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider)).Value;

            // For example, Vref 0.8 V with tolerance 0.01 gives 0.808 V.
            VrefWithTolerance = _Controller.Vref + (_Controller.Vref * _Controller.VrefTolerance);

            if (RUpper != 0 && RLower != 0)
            {
                // Upper resistor +1% and lower -1%; for example, 10 k and 10 k with 0.808 V give
                // 0.808 * 20000 / 9900 ≈ 1.632 V.
                result = VrefWithTolerance * ((RUpper + (RUpper * 0.01)) + (RLower - (RLower * 0.01))) / (RLower - (RLower * 0.01));
            }
            else if (RUpper != 0 && RLower == 0)
            {
                // With no lower resistor, the output is taken to equal the raised Vref.
                result = VrefWithTolerance;
            }
            else if (RUpper == 0 && RLower == 0)
            {
                // With no divider at all, the spec's Vout is used, raised by the absolute Vref
                // tolerance.
                result = _DesignSpecToUse.GetChannel(ChannelNum).Vout + _Controller.Vref * _Controller.VrefTolerance;
            }
            else
            {
                // -1 marks a divider that has only its lower resistor.
                result = -1;
            }

            return result;
        }

        /// <summary>
        /// Mirrors AnalysisCalculateVoutMax for the low limit: Vref is lowered by its tolerance,
        /// the upper resistor drops 1% and the lower one rises 1%.
        /// </summary>
        protected virtual double AnalysisCalculateVoutMin(int ChannelNum)
        {
            double RUpper = 0;
            double RLower = 0;
            double result = 0;
            double VrefWithTolerance = 0;


            if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider) != null)
                if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider).ElementType != ElementTypes.EmptyResistor)
                    RUpper = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider)).Value;
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider) != null)
                if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider).ElementType != ElementTypes.EmptyResistor)
                    RLower = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider)).Value;

            VrefWithTolerance = _Controller.Vref - (_Controller.Vref * _Controller.VrefTolerance);

            if (RUpper != 0 && RLower != 0)
            {
                // For example, 0.792 V with 10 k and 10 k gives 0.792 * 20000 / 10100 ≈ 1.568 V.
                result = VrefWithTolerance * ((RUpper - (RUpper * 0.01)) + (RLower + (RLower * 0.01))) / (RLower + (RLower * 0.01));
            }
            else if (RUpper != 0 && RLower == 0)
            {
                result = VrefWithTolerance;
            }
            else if (RUpper == 0 && RLower == 0)
            {
                result = _DesignSpecToUse.GetChannel(ChannelNum).Vout - _Controller.Vref * _Controller.VrefTolerance;
            }
            else
            {
                result = -1;
            }

            return result;
        }

        /// <summary>
        /// Finds the lowest input voltage that still regulates: Vout at maximum duty cycle, plus
        /// the drop across the high-side FET resistance and the inductor DCR at peak current.
        /// </summary>
        protected virtual double AnalysisCalculateVinMin(int ChannelNum)
        {
            double vinTemp;

            DesignInputChannel channel = _DesignSpecToUse.GetChannel(ChannelNum);

            Socket s_FetHigh = Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);
            Socket s_Inductor = Channels.getSocket(ChannelNum, ElementRoles.Inductor);

            // Reads the inductor's DCR and the sockets' VinMin results directly, so the sockets
            // must already hold calculated values for this channel.
            Inductor l = (Inductor)Channels.getSocketComponent(ChannelNum, ElementRoles.Inductor);

            // For example, Vout 3.3 V, DutyCycleMax 0.9, Rds 0.01 Ω, DCR 0.02 Ω, IoutMax 5 A and
            // ripple 1 A give 3.667 + 0.03 * 5.5 ≈ 3.832 V.
            vinTemp = (channel.Vout / _Controller.DutyCycleMax) + ((s_FetHigh.ActualCalulatedWithVinMin.Resistance + l.DCR) * (channel.IoutMax + (s_Inductor.ActualCalulatedWithVinMin.PeakToPeakCurrent / 2)));

            // The result never drops below the controller's own minimum input voltage.
            if (vinTemp < _Controller.VinMin)
            {
                vinTemp = _Controller.VinMin;
            }

            return vinTemp;

        }

        /// <summary>
        /// The maximum input voltage is simply the spec's VinMax for the channel.
        /// </summary>
        protected virtual double AnalysisCalculateVinMax(int ChannelNum)
        {
            double result;
            DesignInputChannel channel = _DesignSpecToUse.GetChannel(ChannelNum);

            result = channel.VinMax;

            return result;

        }

        /// <summary>
        /// Sums the footprint of every placed component across all channels, multiplied by its
        /// quantity and by a 1.875 margin.
        /// </summary>
        protected virtual double AnalysisCalculatePCBArea()
        {
            double totalArea = 0;
            // For example, one part of area 10 with quantity 2 adds 10 * 2 * 1.875 = 37.5.
            double margin = 1.875;

            Element tempElement;
            int partPosition;

            int channelCount = Channels.Count;
            Array keys;

            keys = Enum.GetValues(typeof(ElementRoles));

            for (int i = 0; i < channelCount; i++)
            {
                foreach (ElementRoles key in keys)
                {
                    // Roles whose position is -1 are not on the board and are skipped; with the
                    // base GetPartPositionByRole, which returns -1 for every role, the total stays
                    // 0.
                    partPosition = GetPartPositionByRole(i, key);
                    if (partPosition != -1)
                    {
                        tempElement = Channels.getSocketComponent(i, key);
                        if (tempElement != null)
                        {
                            totalArea = (totalArea) + ((double)tempElement.Area * tempElement.Quantity * margin);
                        }
                    }
                }
            }

            return totalArea;

        }

        /// <summary>
        /// Lowers the nominal switching frequency by the controller's frequency tolerance, for
        /// example 500 kHz at 0.1 gives 450 kHz.
        /// </summary>
        protected double AnalysisCalculateFreqSwitchingMin()
        {
            double Tolerance = _Controller.FreqTolerance;
            double result = -1;
            double FreqSwitching = _DesignSpecToUse.FrequencySwitching;

            // A tolerance outside [0, 1) or a negative frequency returns -1 instead of a
            // frequency.
            if (Tolerance >= 1)
            {
                return -1;
            }

            if (Tolerance < 0)
            {
                return -1;
            }

            if (FreqSwitching < 0)
            {
                return -1;
            }

            result = FreqSwitching * (1 - Tolerance);

            return result;
        }

        /// <summary>
        /// Same checks as the minimum; for example, 500 kHz at 0.1 gives 550 kHz.
        /// </summary>
        protected double AnalysisCalculateFreqSwitchingMax()
        {
            double Tolerance = _Controller.FreqTolerance;
            double result = -1;
            double FreqSwitching = _DesignSpecToUse.FrequencySwitching;

            if (Tolerance >= 1)
            {
                return -1;
            }

            if (Tolerance < 0)
            {
                return -1;
            }

            if (FreqSwitching < 0)
            {
                return -1;
            }

            result = FreqSwitching * (1 + Tolerance);

            return result;
        }

        protected virtual double AnalysisCalculateFreqSwitchingNom()
        {
            return _DesignSpecToUse.FrequencySwitching;
        }

        /// <summary>
        /// Returns the tallest placed component over all channels, counting only roles with a part
        /// position; this is 0 when none is placed.
        /// </summary>
        protected virtual double AnalysisCalculateMaxHeight()
        {
            double maxHeight = 0;
            Element tempElement;
            int partPosition;

            int channelCount = Channels.Count;
            Array keys;

            keys = Enum.GetValues(typeof(ElementRoles));

            for (int i = 0; i < channelCount; i++)
            {
                foreach (ElementRoles key in keys)
                {
                    partPosition = GetPartPositionByRole(i, key);
                    if (partPosition != -1)
                    {
                        tempElement = Channels.getSocketComponent(i, key);
                        if (tempElement != null)
                        {
                            if ((double)tempElement.Height > maxHeight)
                            {
                                maxHeight = (double)tempElement.Height;
                            }
                        }
                    }
                }
            }

            return maxHeight;

        }

        /// <summary>
        /// Output ripple at VinMin is delegated to OutputRippleVoltageCalculation using the spec,
        /// earlier results and sockets of this channel.
        /// </summary>
        protected virtual double AnalysisCalculateVoRippleMin(int ChannelNum)
        {

            return OutputRippleVoltageCalculation.CalculateOutputRippleVoltageVinMin(_DesignSpecToUse, _DesignCalcs, Channels, ChannelNum);

        }

        protected virtual double AnalysisCalculateVoRippleMax(int ChannelNum)
        {
            return OutputRippleVoltageCalculation.CalculateOutputRippleVoltageVinMax(_DesignSpecToUse, this._DesignCalcs, Channels, ChannelNum);

        }

        /// <summary>
        /// The lower input ripple bound is fixed at 0.
        /// </summary>
        protected virtual double AnalysisCalculateVinRippleMin()
        {
            double result = 0;

            return result;
        }

        /// <summary>
        /// Estimates worst-case input voltage ripple for channel 0 as a capacitive term plus an ESR
        /// term, using the bulk and high-frequency input capacitors in parallel.
        /// </summary>
        protected virtual double AnalysisCalculateVinRippleMax()
        {
            // Duty cycle and inductor peak-to-peak current come from the high-frequency input
            // socket's worst-case RMS results.
            Socket sock = Channels.getSocket(0, ElementRoles.CapacitorInHighFreq);
            double Vin = sock.WorstCaseRMS.Vin;
            double DutyCycle = sock.WorstCaseRMS.DutyCycle;
            double PeakToPeakCurrent = sock.WorstCaseRMS.PeakToPeakCurrent;

            double FreqSwitchingMin = _DesignCalcs.FrequencySwitchingMin;
            double TotalValue = 0.0;
            double Esr = 0.0;
            double tempEsr1 = 0.0;
            double tempEsr2 = 0.0;
            Socket sock_temp1 = null;
            Socket sock_temp2 = null;
            Capacitor tempCap1 = null;
            Capacitor tempCap2 = null;

            //check if cap is in both inputs for 2 channel design
            sock_temp1 = Channels.getSocket(0, ElementRoles.CapacitorInBulk);
            sock_temp2 = Channels.getSocket(0, ElementRoles.CapacitorInHighFreq);
            if (sock_temp1 != null)
            {
                if (sock_temp1.Component != null)
                {
                    tempCap1 = (Capacitor)sock_temp1.Component;
                    if (tempCap1 != null)
                        if (tempCap1.ElementType != ElementTypes.EmptyCapacitor)
                        {
                            // The derated capacitance is multiplied by the part count, and ESR is
                            // divided by it, because the parts sit in parallel.
                            TotalValue = TotalValue + (sock_temp1.ValueDerated * tempCap1.Quantity);
                            tempEsr1 = tempCap1.MaxESR / tempCap1.Quantity;
                        }
                }
            }


            if (sock_temp2 != null)
            {
                if (sock_temp2.Component != null)
                {
                    tempCap2 = (Capacitor)sock_temp2.Component;
                    if (tempCap2 != null && tempCap2.ElementType != ElementTypes.EmptyCapacitor)
                    {
                        TotalValue = TotalValue + (sock_temp2.ValueDerated * tempCap2.Quantity);
                        tempEsr2 = tempCap2.MaxESR / tempCap2.Quantity;
                    }
                }
            }

            // When neither socket holds a real capacitor, the ripple is reported as 0 rather than
            // dividing by zero.
            if (TotalValue <= 0)
            {
                return 0;
            }

            // The two ESRs combine in parallel; for example, 0.01 Ω and 0.02 Ω give about 0.00667
            // Ω.
            if (tempEsr1 > 0 && tempEsr2 > 0)
            {
                Esr = (tempEsr1 * tempEsr2) / (tempEsr1 + tempEsr2);
            }
            else if (tempEsr1 > 0)
            {
                Esr = tempEsr1;
            }
            else
            {
                Esr = tempEsr2;
            }

            DesignInputChannel channel = _DesignSpecToUse.GetChannel(0);

            double current = channel.IoutMax;

            // For example, 10 A, D 0.25, 450 kHz and 100 µF give 10 * 0.1875 / 45 ≈ 0.0417 V; ESR
            // 0.005 Ω with 2 A ripple adds 0.005 * 11 = 0.055 V, for a total of about 0.097 V.
            double temp1 = current * DutyCycle * (1 - DutyCycle) / (FreqSwitchingMin * TotalValue);
            double temp2 = Esr * (current + (PeakToPeakCurrent / 2));
            double temp3 = temp1 + temp2;

            return temp3;
        }

        /// <summary>
        /// The current limit thresholds come straight from the controller data.
        /// </summary>
        protected virtual double AnalysisCalculateCurrentLimitMin()
        {
            return _Controller.CurrentLimitThresholdMin;
        }

        /// <summary>
        /// ChannelNum is not read, so every channel gets the same nominal threshold.
        /// </summary>
        protected virtual double AnalysisCalculateCurrentLimitNom(int ChannelNum)
        {
            return _Controller.CurrentLimitThresholdNom;
        }

        protected virtual double AnalysisCalculateCurrentLimitMax()
        {
            return _Controller.CurrentLimitThresholdMax;
        }

        protected virtual double AnalysisCalculateSoftStartMin()
        {
            return _Controller.SoftStartInternalTimeMin;
        }

        protected virtual double AnalysisCalculateSoftStartMax()
        {
            return _Controller.SoftStartInternalTimeMax;
        }

        /// <summary>
        /// The nominal soft-start time is the midpoint of the controller's range, for example 1 ms
        /// and 3 ms give 2 ms.
        /// </summary>
        protected virtual double AnalysisCalculateSoftStartNom()
        {
            return (_Controller.SoftStartInternalTimeMax + _Controller.SoftStartInternalTimeMin) / 2;
        }

        protected double AnalysisCalculateEfficiencyPeak(int ChannelNum)
        {
            //Efficiency = Pout / (Pout + Ploss)
            //Ploss = PConverter + Ploss(ConverterElements)

            EfficiencyCurve epc = GetEfficiencyCurve(ChannelNum);

            // The peak efficiency is read from the channel's efficiency curve rather than computed
            // here.
            return epc.PeakEfficiency;
        }

        /// <summary>
        /// Computes efficiency at one operating point by forcing the channel spec to that Vin, Vout
        /// and load, rerunning the basic design calculations and summing the component losses;
        /// returns -1 if any loss is negative.
        /// </summary>
        protected virtual double AnalysisCalculateEfficiencyAtLoad(int ChannelNum, double LoadCondition, double VinCondition, double VoutCondition)
        {
            // The original values are saved so the finally block can put them back, even when an
            // early return -1 leaves the try block.
            double vinMax = _DesignSpecToUse.GetChannel(ChannelNum).VinMax;
            double vinMin = _DesignSpecToUse.GetChannel(ChannelNum).VinMin;
            double vout = _DesignSpecToUse.GetChannel(ChannelNum).Vout;
            double ioutMax = _DesignSpecToUse.GetChannel(ChannelNum).IoutMax;
            double ioutMin = _DesignSpecToUse.GetChannel(ChannelNum).IoutMin;

            // VinMax and VinMin are both set to VinCondition, so results calculated at VinMax
            // describe the requested input voltage.
            _DesignSpecToUse.GetChannel(ChannelNum).OverrideVinMax(VinCondition);
            _DesignSpecToUse.GetChannel(ChannelNum).OverrideVinMin(VinCondition);
            _DesignSpecToUse.GetChannel(ChannelNum).OverridedVout(VoutCondition);
            _DesignSpecToUse.GetChannel(ChannelNum).OverrideIoutMax(LoadCondition);
            _DesignSpecToUse.GetChannel(ChannelNum).OverrideIoutMin(LoadCondition);
            try
            {
            // In multiphase mode each phase carries an equal share of the load, for example 20 A
            // over 4 phases is 5 A per phase.
            if (_DesignMode == DesignOperationMode.MultiPhase)
            {
                _DesignSpecToUse.GetChannel(ChannelNum).OverrideIoutMax(LoadCondition / _DesignSpecToUse.NumberOfPhases);
                _DesignSpecToUse.GetChannel(ChannelNum).OverrideIoutMin(LoadCondition / _DesignSpecToUse.NumberOfPhases);
            }


            // Recalculates the channel with the overridden spec so the socket losses read below
            // describe this operating point.
            this.Update_Basic_Design_Calculations(ChannelNum, false, true);

            double PTotal = 0;
            double POut = 0;
            double PLoss = 0;
            double efficiency = 0;

            double temp = 0;



            // Controller loss is bias current times VinCondition.
            temp = AnalysisCalculateControllerLoss(VinCondition);
            if (temp >= 0)
            {
                PTotal = PTotal + temp;
            }
            else
            {
                return -1;
            }

            //MosFET High Fet
            temp = Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide).ActualCalulatedWithVinMax.Loss;
            if (temp >= 0)
            {
                // FET, input capacitor and inductor losses are per phase, so they are multiplied
                // by the phase count; output capacitor and sense resistor losses are added once.
                if (_DesignMode == DesignOperationMode.MultiPhase)
                    temp = temp * _DesignSpecToUse.NumberOfPhases;
                PTotal = PTotal + temp;
            }
            else
            {
                return -1;
            }

            Socket sockTemp;

            //MosFet Low Fet or Rectifier
            sockTemp = Channels.getSocket(ChannelNum, ElementRoles.MosFETLowSide);
            // The low-side FET is used when present; otherwise a diode rectifier, if any, supplies
            // the loss.
            if (sockTemp != null && sockTemp.Component.isEmpty() == false)
            {
                temp = sockTemp.ActualCalulatedWithVinMax.Loss;
                if (temp >= 0)
                {
                    if (_DesignMode == DesignOperationMode.MultiPhase)
                        temp = temp * _DesignSpecToUse.NumberOfPhases;
                    PTotal = PTotal + temp;
                }
                else
                {
                    return -1;
                }
            }
            else if (Channels.getSocket(ChannelNum, ElementRoles.DiodeRectifier) != null)
            {
                sockTemp = Channels.getSocket(ChannelNum, ElementRoles.DiodeRectifier);
                if (sockTemp != null && sockTemp.Component != null && sockTemp.Component.isEmpty() == false)
                {
                    temp = sockTemp.ActualCalulatedWithVinMax.Loss;
                    if (temp >= 0)
                    {
                        Diode tempDiode = (Diode)sockTemp.Component;
                        // The diode loss is scaled by both its quantity and its channel count.
                        PTotal = PTotal + (temp * tempDiode.Quantity * tempDiode.NumChannels);
                    }
                    else
                    {
                        return -1;
                    }
                }
            }


            //input bulk cap
            sockTemp = Channels.getSocket(ChannelNum, ElementRoles.CapacitorInBulk);
            if (sockTemp != null && sockTemp.Component.isEmpty() == false)
            {
                temp = sockTemp.ActualCalulatedWithVinMax.Loss;
                if (temp >= 0)
                {
                    if (_DesignMode == DesignOperationMode.MultiPhase)
                        temp = temp * _DesignSpecToUse.NumberOfPhases;
                    PTotal = PTotal + temp;
                }
                else
                {
                    return -1;
                }
            }


            //Input high frequency Cap
            sockTemp = Channels.getSocket(ChannelNum, ElementRoles.CapacitorInHighFreq);
            if (sockTemp != null && sockTemp.Component.isEmpty() == false)
            {
                temp = sockTemp.ActualCalulatedWithVinMax.Loss;
                if (temp >= 0)
                {
                    if (_DesignMode == DesignOperationMode.MultiPhase)
                        temp = temp * _DesignSpecToUse.NumberOfPhases;
                    PTotal = PTotal + temp;
                }
                else
                {
                    return -1;
                }
            }



            //Output bulk Cap
            sockTemp = Channels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk);
            if (sockTemp != null && sockTemp.Component.isEmpty() == false)
            {
                temp = sockTemp.ActualCalulatedWithVinMax.Loss;
                if (temp >= 0)
                {
                    PTotal = PTotal + temp;
                }
                else
                {
                    return -1;
                }
            }

            //Output high frequency cap
            sockTemp = Channels.getSocket(ChannelNum, ElementRoles.CapacitorOutHighFreq);
            if (sockTemp != null && sockTemp.Component.isEmpty() == false)
            {
                temp = sockTemp.ActualCalulatedWithVinMax.Loss;
                if (temp >= 0)
                {
                    PTotal = PTotal + temp;
                }
                else
                {
                    return -1;
                }
            }

            //Output bulk extra cap
            sockTemp = Channels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulkExtra);
            if (sockTemp != null && sockTemp.Component.isEmpty() == false)
            {
                temp = sockTemp.ActualCalulatedWithVinMax.Loss;
                if (temp >= 0)
                {
                    PTotal = PTotal + temp;
                }
                else
                {
                    return -1;
                }
            }

            //Inductor
            sockTemp = Channels.getSocket(ChannelNum, ElementRoles.Inductor);
            if (sockTemp != null && sockTemp.Component.isEmpty() == false)
            {
                temp = sockTemp.ActualCalulatedWithVinMax.Loss;
                if (temp >= 0)
                {
                    if (_DesignMode == DesignOperationMode.MultiPhase)
                        temp = temp * _DesignSpecToUse.NumberOfPhases;
                    PTotal = PTotal + temp;
                }
                else
                {
                    return -1;
                }
            }

            //Current sense resistor
            sockTemp = Channels.getSocket(ChannelNum, ElementRoles.ResistorCurrentSense);
            if (sockTemp != null && sockTemp.Component.isEmpty() == false)
            {
                temp = sockTemp.ActualCalulatedWithVinMax.Loss;
                if (temp >= 0)
                {
                    PTotal = PTotal + temp;
                }
                else
                {
                    return -1;
                }
            }

            //Internal Rsense
            sockTemp = _InternalRsenseResistor;
            // The internal sense resistor is a socket held by the design itself, not one taken
            // from the channel's sockets.
            if (sockTemp != null && sockTemp.Component.isEmpty() == false)
            {
                temp = sockTemp.ActualCalulatedWithVinMax.Loss;
                if (temp >= 0)
                {
                    PTotal = PTotal + temp;
                }
                else
                {
                    return -1;
                }
            }



            // Output power at the requested point, e.g. 1.2 V at 20 A is 24 W, taken over all
            // phases to match the summed losses.
            POut = VoutCondition * LoadCondition;

            // Despite its name, PLoss holds the input power, that is output power plus all losses.
            PLoss = POut + PTotal;

            // For example, 24 W out with 2 W of losses gives 24 / 26 ≈ 0.923.
            efficiency = POut / PLoss;

            return efficiency;
            }
            finally
            {
            _DesignSpecToUse.GetChannel(ChannelNum).OverrideVinMax(vinMax);
            _DesignSpecToUse.GetChannel(ChannelNum).OverrideVinMin(vinMin);
            _DesignSpecToUse.GetChannel(ChannelNum).OverridedVout(vout);
            _DesignSpecToUse.GetChannel(ChannelNum).OverrideIoutMax(ioutMax);
            _DesignSpecToUse.GetChannel(ChannelNum).OverrideIoutMin(ioutMin);
            }
        }

        /// <summary>
        /// Divides the input voltage span sum by the oscillator ramp sum, which equals average Vin
        /// over average ramp; for example, (12 + 5) / (1.1 + 0.9) = 8.5.
        /// </summary>
        protected virtual double CalculateGainOfPWM(double VinMax, double VinMin)
        {
            return (VinMax + VinMin) / (_Controller.OscillatorVoltageRampMax + _Controller.OscillatorVoltageRampMin);
        }

        /// <summary>
        /// Inductor ripple during the off time is (Vout + low-side drop) * (1 - Dmin) / f / L; for
        /// example, (1.2 + 0.05) * 0.8 / 500 kHz / 1 µH = 2 A.
        /// </summary>
        protected static double EstimateInductorPeakPeakCurrent(double _Vout, double _VoltagedropLowerFet, double _FreqSwitchingMin, double _InductorValue, double _DutyCycleMin)
        {
            double peakToPeakCurrent;

            // A frequency or inductance that is not positive returns -1.
            if (_FreqSwitchingMin > 0 && _InductorValue > 0)
            {
                peakToPeakCurrent = ((_Vout + _VoltagedropLowerFet) * ((1 - _DutyCycleMin) / (_FreqSwitchingMin))) / _InductorValue;

                return peakToPeakCurrent;
            }
            else
            {
                return -1;
            }

        }

        protected double EstimateDutyCycleMax(double _Vout, double _VinMin, double _VoltageDropUpperFET, double _VoltageDropLowerFet)
        {

            // Duty cycle estimates are delegated to DutyCycleCalculation.
            return DutyCycleCalculation.EstimateDutyCycleMax(_Vout, _VinMin, _VoltageDropUpperFET, _VoltageDropLowerFet);

        }

        protected double EstimateDutyCycleMin(double _Vout, double _VinMax, double _VoltageDropUpperFET, double _VoltageDropLowerFet)
        {
            return DutyCycleCalculation.EstimateDutyCycleMin(_Vout, _VinMax, _VoltageDropUpperFET, _VoltageDropLowerFet);

        }

        protected double EstimateDutyCycleNominal(double _Vout, double _VinMax, double _VinMin, double _VoltageDropUpperFET, double _VoltageDropLowerFet)
        {
            // Passes the midpoint of VinMax and VinMin to
            // DutyCycleCalculation.EstimateDutyCycleMin, for example 12 V and 5 V give 8.5 V.
            return DutyCycleCalculation.EstimateDutyCycleMin(_Vout, (_VinMax + _VinMin) / 2, _VoltageDropUpperFET, _VoltageDropLowerFet);

        }

        /// <summary>
        /// On-time is the duty cycle over the frequency, for example 0.25 at 500 kHz gives 0.5 µs;
        /// a zero frequency returns -1.
        /// </summary>
        private static double CalculateOnTime(double DutyCycle, double FrequencySwitching)
        {
            if (FrequencySwitching != 0)
            {
                double OnTime = DutyCycle / FrequencySwitching;
                return OnTime;
            }

            return -1;
        }

        /// <summary>
        /// For example, a 2 mA bias current at 12 V is 24 mW.
        /// </summary>
        protected virtual double AnalysisCalculateControllerLoss(double Vin)
        {
            return _Controller.BiasCurrent * Vin;
        }

        /// <summary>
        /// Validates the spec against the controller's limits, returning the first failure as a
        /// message, or Success true when every check passes.
        /// </summary>
        protected virtual OperationResult DesignInputChecks()
        {
            DesignInput channel = _DesignSpecToUse;

            // The result starts as a failure and becomes a success only after the loop finishes,
            // so a spec with zero outputs also succeeds.
            OperationResult result = new OperationResult(false, "");

            // check if more than the number of outputs
            int numOut = channel.NumberOfOutputs;

            for (int i = 0; i < numOut; i++)
            {
                DesignInputChannel v = channel.GetChannel(i);
                // The frequency and output count checks do not depend on the channel; they are
                // rechecked on every pass and can only fail on the first one. Frequencies are
                // shown in kHz by dividing by 1000.
                if (channel.FrequencySwitching > _Controller.FreqSwitchingMax || channel.FrequencySwitching < _Controller.FreqSwitchingMin)
                {
                    result.Success = false;
                    result.UserMessage = "Switching Frequency = " + channel.FrequencySwitching / 1000 + "Khz does not fit the range for " + _Controller.PartNumber + ", it must be between " + (_Controller.FreqSwitchingMin / 1000) + "Khz and " + (_Controller.FreqSwitchingMax / 1000) + "Khz.";
                    return result;
                }
                if (channel.NumberOfOutputs > _Controller.NumOutputs)
                {
                    result.Success = false;
                    result.UserMessage = _Controller.PartNumber + " does not allow " + channel.NumberOfOutputs + " Outputs! ";
                    return result;
                }
                // Because && binds tighter than ||, a single-phase design is compared to the
                // controller's IoutMax, and a design with more than one phase to IoutMax times the
                // phase count.
                if ((v.IoutMax > _Controller.IoutMax) && _DesignSpecToUse.NumberOfPhases == 1 || _DesignSpecToUse.NumberOfPhases > 1 && v.IoutMax > (_Controller.IoutMax * _DesignSpecToUse.NumberOfPhases))
                {
                    result.Success = false;
                    result.UserMessage = "IoutMax = " + v.IoutMax + " Amp(s) does not fit the range for " + _Controller.PartNumber + ", it must be less than or equal to " + _Controller.IoutMax + " Amp(s).";
                    return result;
                }
                if (v.VinMax > _Controller.VinMax)
                {
                    result.Success = false;
                    result.UserMessage = "VinMax = " + v.VinMax + " Volt(s) does not fit the range for " + _Controller.PartNumber + ", it must be between " + _Controller.VinMin + " and " + _Controller.VinMax + " Volt(s).";
                    return result;
                }
                if (v.VinMin < _Controller.VinMin)
                {
                    result.Success = false;
                    result.UserMessage = "VinMin = " + v.VinMin + " Volt(s) does not fit the range for " + _Controller.PartNumber + ", it must be between " + _Controller.VinMin + " and " + _Controller.VinMax + " Volt(s).";
                    return result;
                }
                if (v.VinMax < v.VinMin)
                {
                    result.Success = false;
                    result.UserMessage = "VinMin must be less than or equal to VinMax. ";
                    return result;
                }
                if (v.Vout < _Controller.VoutMin || v.Vout > _Controller.VoutMax)
                {
                    result.Success = false;
                    result.UserMessage = "Vout = " + v.Vout + " Volt(s) does not fit the range for " + _Controller.PartNumber + ", it must be between " + _Controller.VoutMin + " and " + _Controller.VoutMax + " Volt(s).";
                    return result;
                }
            }
            result.Success = true;
            return result;

        }

        /// <summary>
        /// Derives default ripple targets and a current limit in _DesignSpecDefaults from the
        /// user's partly filled input for one channel; it does nothing when either channel is
        /// missing.
        /// </summary>
        protected virtual void DesignInputAdjustments(int ChannelNum, DesignInputNullable UsersInputSpec)
        {
            DesignInputChannelNullable channelIn = UsersInputSpec.GetChannel(ChannelNum);
            DesignInputChannel channelOut = _DesignSpecDefaults.GetChannel(ChannelNum);
            double ioutlimitTemp;
            double ioutlimit;
            double ioutlimitTemp2;
            double ioutlimit2;

            if (channelIn != null && channelOut != null)
            {
                if (UsersInputSpec.GetChannel(ChannelNum).VinMax != null)
                {
                    // The ripple targets default to 2% of the given value, for example 12 V VinMax
                    // gives 0.24 V.
                    channelOut.VinRipple = (double)channelIn.VinMax * 0.02;
                }

                if (UsersInputSpec.GetChannel(ChannelNum).Vout != null)
                {
                    channelOut.VoRipple = (double)channelIn.Vout * 0.02;
                }

                // The current limit becomes 1.3 * IoutMax rounded up to a whole amp, e.g. 4.2 A
                // gives 5.46 A, rounded to 6 A. This branch also runs when the default limit is 0
                // and IoutMax is set.
                if ((channelIn.IoutCurrentLimit != null && channelIn.IoutMax != null && channelIn.IoutCurrentLimit < channelIn.IoutMax) || (channelOut.IoutCurrentLimit == 0 && channelIn.IoutMax != null))
                {
                    ioutlimitTemp = ((double)channelIn.IoutMax);
                    ioutlimitTemp = (ioutlimitTemp * 1.3);
                    // Math.Round rounds to the nearest value (ties to even), so the increment
                    // below only runs when rounding went down; for example, 5.6 rounds to 6 and is
                    // left as is.
                    ioutlimit = Math.Round(ioutlimitTemp, 0);
                    if (ioutlimit < ioutlimitTemp)
                    {
                        ioutlimit++;
                    }
                    channelOut.IoutCurrentLimit = ioutlimit;
                }

                // This runs after the step above; if IoutMax is null, the lifted comparison is
                // false and the block is skipped. For example, a default limit of 10 A with
                // IoutMax 2 A is lowered to 3 A.
                if (channelIn.IoutCurrentLimit == null && channelOut.IoutCurrentLimit > channelIn.IoutMax * 1.5)
                {
                    //User entered Ipeak but not current limit

                    ioutlimitTemp2 = ((double)channelIn.IoutMax);
                    ioutlimitTemp2 = (ioutlimitTemp2 * 1.5);
                    // The cap is rounded up to the next 0.001 A, for example 6.0004 becomes 6.001.
                    ioutlimit2 = Math.Round(ioutlimitTemp2, 3);
                    if (ioutlimit2 < ioutlimitTemp2)
                    {
                        ioutlimit2 += 0.001;
                    }
                    channelOut.IoutCurrentLimit = ioutlimit2;

                }
            }
        }

        /// <summary>
        /// The base design places no parts: -1 for every role, which keeps area and height at 0
        /// unless a derived design overrides this.
        /// </summary>
        public virtual int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            return -1;
        }

        /// <summary>
        /// The remaining virtual members return neutral defaults: no role, a placeholder reference
        /// designator, an empty position list and the Normal socket type.
        /// </summary>
        public virtual ElementRoles GetRoleByPartPosition(int Pos)
        {
            return ElementRoles.RoleNotDefined;

        }

        public virtual string GetDefaultRefDesByPosition(int Position)
        {
            return "NoRefDes";
        }

        public virtual System.Array GetElementPositionsEnumerationArray()
        {
            return new int[0];
        }

        public virtual SocketTypes GetSocketTypeByPosition(int Position)
        {
            return SocketTypes.Normal;
        }

        /// <summary>
        /// Exposes the controller's part number, which is also used in the validation messages
        /// above.
        /// </summary>
        public string ControllerPartNumber {
            get {
                return _Controller.PartNumber;
            }
        }

        /// <summary>
        /// Passes through the controller's not-recommended-for-new-design flag.
        /// </summary>
        public bool IsControllerNotRecommendedForNewDesign {
            get {
                return _Controller.NotRecommendForNewDesign;
            }
        }

        /// <summary>
        /// By default, no position is read-only.
        /// </summary>
        public virtual bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool isReadOnly = false;

            return isReadOnly;
        }

    }
}
