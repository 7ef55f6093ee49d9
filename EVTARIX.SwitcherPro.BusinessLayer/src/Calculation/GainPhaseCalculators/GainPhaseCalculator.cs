/*
 * Models a switching regulator's control loop, designs Type 2 or Type 3 error-amplifier
 * compensation parts for a crossover frequency, and reports gain and phase curves with margins.
 * Inputs arrive through one of the two SetInputParameters overloads, which validate them and copy
 * them into protected fields that every later calculation shares. The structured overload also
 * fills compensation parts from design sockets and builds the CMT response blocks. The design
 * methods bisect a crossover frequency between a low limit based on the LC corner and the target,
 * design parts at each trial, and check for phase dips and for exceeding the amplifier gain.
 * Amplitude and phase come from the CMT blocks when UseCmtBlocks is set and the blocks exist, and
 * from the closed-form Wpt and Wcomp models otherwise. Methods pass results to each other mostly
 * through fields such as _freqCrossOverTarget, _Kfactor, the Fz/Fp frequencies and the R/C values,
 * so the order of calls matters.
 */
using System;
using MelviDor.PartsLibrary.Elements;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.Ge;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.LoopModelingDataObjects;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    /// <summary>
    /// Most members are protected or virtual, so a derived calculator can replace validation, input
    /// processing, transfer functions and individual component formulas while keeping the search
    /// and graph logic.
    /// </summary>
    public class GainPhaseCalculator
    {
        /// <summary>
        /// Sets the number of log-spaced points on each graph, and also the iteration limit for
        /// each bisection pass in the gain and phase margin searches.
        /// </summary>
        private const int NUMBER_POINTS = 150;

        /// <summary>
        /// Assigned by both setup paths. GetAmplitudeAndPhaseGraph reads its ControlMethod: a null
        /// controller skips all voltage-mode checks and reports CurrentMode as false.
        /// </summary>
        public Engine.Controller _Controller;

        //external configuration
        protected Engine.Inductor _inductor;
        /// <summary>
        /// Output bulk capacitor. Its Value, Quantity and MaxESR feed Wpt, the ESR zero, the LC
        /// corner and the dominant pole. The structured setup replaces it with the caller's object,
        /// and InitializeMixedCapacitorForLoop replaces it with a clone.
        /// </summary>
        protected Engine.Capacitor _capacitor;
        /// <summary>
        /// Optional second capacitor bank. When it is non-null, CalcFreqLCCorner and
        /// CalcFreqESRZero add its capacitance and ESR. Wpt reads only _capacitor.
        /// </summary>
        protected Engine.Capacitor _capacitorHighFrequency = null;
        /// <summary>
        /// Stored by ProcessInputParameters; none of the calculations in this class read it.
        /// </summary>
        protected Engine.Capacitor _capacitor3 = null;
        /// <summary>
        /// Error amplifier. Its runtime type, AmplifierOpAmp or AmplifierTransAmp, selects the
        /// component formulas. Its freqBandwidth sets the extra pole in Wcomp and the range of the
        /// amplifier-gain check. Most compensation and graph methods dereference it, so it must be
        /// set first.
        /// </summary>
        protected Engine.Amplifier _errorAmplifier;

        //internal configuration
        private double _freqDominantPole;
        protected double _freqCrossOverCalculated;
        /// <summary>
        /// Crossover target in hertz. It starts as _kAgressive times the switching frequency. Each
        /// design trial overwrites it, and it can also be set through FcrossOver. The integrator
        /// and R3 formulas read it.
        /// </summary>
        protected double _freqCrossOverTarget;
        /// <summary>
        /// Written by CalcFreqPowerStageCrossover each time the low limit for crossover is
        /// computed.
        /// </summary>
        protected double _freqPowerStageCrossOver;
        /// <summary>
        /// LC corner in hertz, refreshed by CalcFreqLCCorner. The Type 3 search passes it as the
        /// low end of its phase-dip check, so CalcLowLimitForCrossOver must run before that search.
        /// </summary>
        protected double _freqLCcorner;
        /// <summary>
        /// ESR zero in hertz, refreshed by CalcFreqESRZero. CalcFreqPowerStageCrossover divides by
        /// it.
        /// </summary>
        protected double _freqESRzero;
        /// <summary>
        /// Integrator frequency in hertz, exposed as Fint. It is written either from the crossover
        /// target, power-stage gain and K, or from R1 and C6. The C6 and C7 formulas read it.
        /// </summary>
        protected double _freqIntegratorPoleCrossOver;


        //Load condition
        protected double _freqSwitching;

        /// <summary>
        /// Multiplied by the switching frequency to give the first crossover target. For example,
        /// 0.05 at 500 kHz gives 25 kHz.
        /// </summary>
        protected double _kAgressive;
        /// <summary>
        /// Gain factor that multiplies Wpt's numerator, so it scales the power-stage gain at every
        /// frequency.
        /// </summary>
        protected double _kPulseWidthModulator;

        protected double _voltsIn;

        protected double _voltsOut;

        /// <summary>
        /// Feedback reference voltage. The transconductance formulas for R3 and C8 use it through
        /// the Vout/Vref ratio.
        /// </summary>
        protected double _voltsReference;

        protected double _currentOut;

        /// <summary>
        /// Top FET on-resistance. Wpt adds it in series with the inductor DCR and inductance.
        /// </summary>
        protected double _resistanceFETtop;

        protected double _numFETsTop;

        /// <summary>
        /// Phase margin in degrees. CalcPhaseBoost and the phase-at-crossover check both compare
        /// against it.
        /// </summary>
        protected double _phaseMarginTarget;
        protected double _phaseMarginRequired;

        /// <summary>
        /// Computed on each read from the current output voltage and current. For example, 3.3 V at
        /// 10 A gives 0.33 Ω.
        /// </summary>
        protected double _resistanceLoad
        {
            get
            {
                 // Zero output current gives a load resistance of 0, not infinity.
                 if (_currentOut > 0){
                     return _voltsOut / _currentOut;
                 }

                 return 0;          
            }
        }
        

        /// <summary>
        /// Number of phases, stored by both setup paths. It stays 1 until set.
        /// </summary>
        protected int _numberOfPhases = 1;

        /// <summary>
        /// Creates empty inductor and capacitor objects so the flat SetInputParameters has objects
        /// to write into. The amplifier stays null until it is set.
        /// </summary>
        public GainPhaseCalculator()
        {
            _inductor = new Engine.Inductor();
            _capacitor = new Engine.Capacitor();
        }

        /// <summary>
        /// The OperationResult from SetInputParameters is not returned to the caller, so a rejected
        /// input leaves the object with default fields and gives no signal. The diode-drop argument
        /// is passed into the low-side diode voltage parameter.
        /// </summary>
        public GainPhaseCalculator(double Vin, double Vout, double Vref, double Iout, double RdsonTtotal, double FreqSW, double L, double ResistanceL, double CapValue, int CapQty, double CapESRMax, double KPWM_val, Engine.Amplifier ErrorAmpInstance, double Kagr_Val, double PhaseTarget, double VDropRectifierDiode, Controller _Cont, double RTopDividerValue, double RBotDividerValue)
        {
            _inductor = new Engine.Inductor();
            _capacitor = new Engine.Capacitor();
            // Passes the field _numberOfPhases, which is still 1 at this point, as the phase
            // count.
            SetInputParameters(Vin, Vout, Vref, Iout, RdsonTtotal, FreqSW, L, ResistanceL, CapValue, CapQty, CapESRMax, KPWM_val, ErrorAmpInstance, Kagr_Val, PhaseTarget, VDropRectifierDiode, _Cont, _numberOfPhases, RTopDividerValue, RBotDividerValue);            
        }


        /// <summary>
        /// All range checks run before any field except _Controller is written. A rejected call
        /// therefore changes only _Controller, and the first failed check decides the message.
        /// </summary>
        public virtual Engine.OperationResult SetInputParameters(double Vin, double Vout, double Vref, double Iout, double RdsonTtotal, double FreqSW, double L, double ResistanceL, double CapValue, int CapQty, double CapESRMax, double KPWM_val, Engine.Amplifier ErrorAmpInstance, double Kagr_Val, double PhaseTarget, double LowSideDiodeVoltage, Controller _Cont, int numberOfPhases, double RTopDividerValue, double RBotDividerValue)
        {
            _Controller = _Cont;
            if (Vin <= 0)
            {
                return new Engine.OperationResult(false, "Bad Vin");
            }

            if (Vout <= 0)
            {
                return new Engine.OperationResult(false, "Bad Vout");
            }

            // Vout equal to Vin is accepted; only a strictly greater Vout is rejected.
            if (Vout> Vin)
            {
                return new Engine.OperationResult(false, "Vout must be less than VinMin");
            }            

            if (Iout <= 0)
            {
                return new Engine.OperationResult(false, "Bad IoutMax");
            }
            if (RdsonTtotal <= 0)
            {
                return new Engine.OperationResult(false, "Bad RdsonTtotal");
            }
            // The on-resistance must lie in the range (0, 10] ohms.
            if (RdsonTtotal>10)
            {
                return new Engine.OperationResult(false, "Bad RdsonTtotal");
            }

            // Any value of 1 Hz or more passes, including fractional values.
            if (FreqSW < 1)
            {
                return new Engine.OperationResult(false, "Bad Freq Switching");
            }

            if (L <= 0)
            {
                return new Engine.OperationResult(false, "Bad L Value");
            }

            if (ResistanceL <= 0)
            {
                return new Engine.OperationResult(false, "Bad L resitance value");
            }

            if (CapESRMax <= 0)
            {
                return new Engine.OperationResult(false, "Bad ESRMax Value");
            }

            if (CapValue <= 0)
            {
                return new Engine.OperationResult(false, "Bad Cap Value");
            }

            if (CapQty <= 0)
            {
                return new Engine.OperationResult(false, "Bad Cap Qty");
            }

            // When a divider resistor is missing, near-zero 1e-17 placeholders replace it, so
            // later RC formulas see the network branch as absent instead of dividing by zero.
            if (RTopDividerValue <= 0 || RBotDividerValue <= 0)
            {
                // When both resistors are missing, or an op-amp has only the bottom resistor, no
                // branch matches. The zero or negative values then reach _R1 and _R2 unchanged.
                if (RTopDividerValue > 0 && ErrorAmpInstance is Engine.AmplifierOpAmp)
                {
                    // Only an op-amp with a top resistor keeps R1; a missing bottom resistor
                    // becomes 1e-17.
                    RBotDividerValue = 1e-17;
                }
                else if (RTopDividerValue > 0 && ErrorAmpInstance is Engine.AmplifierTransAmp)
                {
                    // For a transconductance amplifier, both divider values become 1e-17 even
                    // though the top resistor was given.
                    RTopDividerValue = 1e-17;
                    RBotDividerValue = 1e-17;
                }
                else if (RBotDividerValue > 0 && ErrorAmpInstance is Engine.AmplifierTransAmp)
                {
                    // Same result when only the bottom resistor is given with a transconductance
                    // amplifier.
                    RBotDividerValue = 1e-17;
                    RTopDividerValue = 1e-17;
                }
            }

            // The divider adjustment above reads the amplifier's type before this null check. A
            // null amplifier simply matches none of those branches.
            if (ErrorAmpInstance != null)
            {
                _errorAmplifier = ErrorAmpInstance;
            }
            else
            {
                return new Engine.OperationResult(false, "Bad Error Amplifier Instance");
            }

            // These take the divider values after any 1e-17 replacement above.
            _R1 = RTopDividerValue;
            _R2 = RBotDividerValue;
            
            _voltsIn = Vin;
            _voltsOut = Vout;
            _voltsReference = Vref;
            _currentOut = Iout;
            // Unreachable after the Iout check above, but it keeps _resistanceLoad finite if that
            // check is ever relaxed.
            if (_currentOut <= 0)
            {
                _currentOut = .001;
            }
            _resistanceFETtop = RdsonTtotal;
            _freqSwitching = FreqSW;
            // These writes change whatever inductor and capacitor objects the fields hold at this
            // moment. That may be a clone from InitializeMixedCapacitorForLoop, or an object
            // supplied through the structured setup.
            _inductor.Value = L;
            _inductor.DCR = ResistanceL;
            _capacitor.Value = CapValue;
            _capacitor.Quantity = CapQty;
            _capacitor.MaxESR = CapESRMax;
            _kAgressive = Kagr_Val;
            _kPulseWidthModulator = KPWM_val;
            _phaseMarginTarget = PhaseTarget;
            // The required margin is fixed at 30°, matching the hard-coded floor in the phase dip
            // check.
            _phaseMarginRequired = 30.0;
            _voltageDropDiode = LowSideDiodeVoltage;
            _numberOfPhases = numberOfPhases;

            return new Engine.OperationResult(true, "Set Inputs Completed Successfully");
        }

        /// <summary>
        /// This function will combine the lowfrequency high capacitance capacitor to be equivalent to
        /// it's DC value in one input capacitor of higher capacitance using the fact that ~2*pi*fL*C << 1
        /// @ our corner frequency of interest. The capacitor instance initialized with this function should 
        /// be set in this object before the GainPhaseCalculator is used! 
        /// </summary>
        /// <param name="cBulk"></param>
        /// <param name="cHighFrequency"></param>
        /// <returns></returns>
        public Engine.OperationResult InitializeMixedCapacitorForLoop(Engine.Capacitor cBulk, Engine.Capacitor cHighFrequency)
        {
            // The clones give this calculator its own copies, so later edits to the caller's
            // capacitor objects do not reach the loop model.
            _capacitor = new Engine.Capacitor();
            _capacitor = (Engine.Capacitor)cBulk.Clone();

            _capacitorHighFrequency = new Engine.Capacitor();
            _capacitorHighFrequency = (Engine.Capacitor)cHighFrequency.Clone();

            // From now on the LC corner and ESR zero include the high-frequency bank. A later flat
            // SetInputParameters call keeps _capacitorHighFrequency and rewrites only the bulk
            // clone's Value, Quantity and MaxESR.
            return new Engine.OperationResult(true, "Mixed capacitor model initialized successfully");
        }

        /// <summary>
        /// Structured setup. It reads the CMT flags, validates, copies inputs into fields and fills
        /// parts from sockets, then builds the CMT blocks. Each stage returns at its first failure,
        /// and changes made by earlier stages stay in place. designHandle is dereferenced first, so
        /// it must not be null.
        /// </summary>
        public virtual Engine.OperationResult SetInputParameters( LoopModelingConditions conditions,
                                                                    LoopModelingPowerStageComponents powerstageComponents,
                                                                    LoopModelingComponents compensationComponents,
                                                                    PowerStageControllerProperties pscontrollerProperties,
                                                                    Engine.ElementChannels elChannels,
                                                                    int channelNum,
                                                                    Engine.Design designHandle)
        {
            // The flags are read before validation, so they are in effect even when validation
            // fails. PopulateCompValuesFromDesignSockets and the amplitude and phase routines read
            // them.
            UseCmtBlocks = designHandle.UseCmtBlocks;
            AllowAutoType2Type3CompSwitch = designHandle.AllowAutoType2Type3CompSwitch;

            OperationResult OpResult = ValidateInputParameters(conditions, powerstageComponents, compensationComponents, pscontrollerProperties);
            if (!OpResult.Success) { return OpResult; }

            OpResult = ProcessInputParameters(conditions, powerstageComponents, compensationComponents, pscontrollerProperties, elChannels, channelNum);
            if (!OpResult.Success) { return OpResult; }

            // The factory receives compensationComponents after the socket filling in
            // ProcessInputParameters has written into it.
            OpResult = BuildCmtBehaviorInstance(designHandle, conditions, powerstageComponents, compensationComponents, pscontrollerProperties);
            if (!OpResult.Success) { return OpResult; }

            return new Engine.OperationResult(true, DesignMessageResource.CmtSetInputParameterComplete); 
        }

        /// <summary>
        /// Applies the same numeric limits as the flat overload, but returns resource messages and
        /// adds a topology direction check. It also writes into compensationComponents, so the
        /// caller's object is changed.
        /// </summary>
        protected virtual Engine.OperationResult ValidateInputParameters(LoopModelingConditions conditions,
                                                                            LoopModelingPowerStageComponents powerstageComponents,
                                                                            LoopModelingComponents compensationComponents,
                                                                            PowerStageControllerProperties pscontrollerProperties)
        {
            if (conditions.Vin <= 0) { return new Engine.OperationResult(false, DesignMessageResource.IncorrectVinMax); }
            if (conditions.Vout <= 0) { return new Engine.OperationResult(false, DesignMessageResource.IncorrectVout); }

            // Boost requires Vout ≥ Vin and Buck requires Vout ≤ Vin, so equal voltages pass both.
            // Other topologies skip the direction check.
            if(powerstageComponents.Controller.Topology == ControllerTopologies.Boost)
            {
                if(conditions.Vout < conditions.Vin)
                {
                    return new Engine.OperationResult(false, DesignMessageResource.BoostCheckFailed);
                }
            }
            else if(powerstageComponents.Controller.Topology == ControllerTopologies.Buck)
            {
                if(conditions.Vout > conditions.Vin)
                {
                    return new Engine.OperationResult(false, DesignMessageResource.BuckCheckFailed);
                }
            }
            
            if (conditions.Iout <= 0) { return new Engine.OperationResult(false, DesignMessageResource.IncorrectIout); }
            // Uses the high-side FET's RDSon25, with the same (0, 10] ohm range as the flat
            // overload.
            if (powerstageComponents.MosFETHighSide.RDSon25 <= 0 || powerstageComponents.MosFETHighSide.RDSon25 > 10) { return new Engine.OperationResult(false, DesignMessageResource.IncorrectMosFetRdson); }
            if (conditions.SwitchingFrequencyHz < 1) { return new Engine.OperationResult(false, DesignMessageResource.IncorrectFsw); }
            if (powerstageComponents.Inductor.Value <= 0) { return new Engine.OperationResult(false, DesignMessageResource.IncorrectInductorValue); }
            if (powerstageComponents.Inductor.DCR <= 0) { return new Engine.OperationResult(false, DesignMessageResource.IncorrectInductorDcr); }
            if (powerstageComponents.CapacitorOutBulk.MaxESR <= 0) { return new Engine.OperationResult(false, DesignMessageResource.IncorrectCapacitorEsr); }
            if (powerstageComponents.CapacitorOutBulk.Value <= 0) { return new Engine.OperationResult(false, DesignMessageResource.IncorrectCapacitorValue); }
            if (powerstageComponents.CapacitorOutBulk.Quantity <= 0) { return new Engine.OperationResult(false, DesignMessageResource.IncorrectCapacitorQuantity); }

            // Zero or negative divider values are replaced with 1e-17 before processing.
            // PopulateCompValuesFromDesignSockets therefore never sees a divider value of exactly
            // 0, so it never reads these two from a socket.
            if (compensationComponents.ResistorCompTopDivider.Value <= 0)
            {
                compensationComponents.ResistorCompTopDivider.Value = 1e-17;
            }

            if (compensationComponents.ResistorCompBotDivider.Value <= 0)
            {
                compensationComponents.ResistorCompBotDivider.Value = 1e-17;
            }

            return new Engine.OperationResult(true, DesignMessageResource.BasicInputCheckComplete); 
        }

        /// <summary>
        /// The capacitors are reference types, so after this method _capacitor and the related
        /// fields refer to the caller's objects. Later edits to those objects show up in every
        /// calculation.
        /// </summary>
        protected virtual Engine.OperationResult ProcessInputParameters(LoopModelingConditions conditions,
                                                                                    LoopModelingPowerStageComponents powerstageComponents,
                                                                                    LoopModelingComponents compensationComponents,
                                                                                    PowerStageControllerProperties pscontrollerProperties,
                                                                                    Engine.ElementChannels elChannels,
                                                                                    int channelNum)
        {

            // By this point ValidateInputParameters has already replaced nonpositive divider
            // values with 1e-17.
            _R1 = compensationComponents.ResistorCompTopDivider.Value;
            _R2 = compensationComponents.ResistorCompBotDivider.Value;

            // PowerStage Component & Condition. Most of the parameters required are now in powerstageComponents object.
            _voltsIn = conditions.Vin;
            _voltsOut = conditions.Vout;
            // The reference voltage comes from the controller, not from the conditions.
            _voltsReference = powerstageComponents.Controller.Vref;
            _currentOut = conditions.Iout;
            _Controller = powerstageComponents.Controller;

            _resistanceFETtop = powerstageComponents.MosFETHighSide.RDSon25;
            _freqSwitching = conditions.SwitchingFrequencyHz;
            _inductor = powerstageComponents.Inductor;
            _capacitor = powerstageComponents.CapacitorOutBulk;
            _capacitorHighFrequency = powerstageComponents.CapacitorOutHighFreq;
            _capacitor3 = powerstageComponents.CapacitorOutC3;

            // PowerStage Controller
            _kAgressive = pscontrollerProperties.KaggressiveFactor;
            // The aggressiveness factor comes from the controller properties, while the modulator
            // gain comes from the conditions.
            _kPulseWidthModulator = conditions.KpwmGain;

            // Conditions
            _phaseMarginTarget = conditions.MinPhaseMargin; //The design engineer choose minumum phase as a condition rather than target
            _phaseMarginRequired = 30.0;  // This can be fixed now, as there's no need for user to input this.

            // With no rectifier, the diode drop stays 0.
            _voltageDropDiode = 0.0;
            if (powerstageComponents.Rectifier != null)
            {
                _voltageDropDiode = powerstageComponents.Rectifier.VoltageForward;
            }

            _numberOfPhases = powerstageComponents.Controller.NumberOfPhases;

            // Socket filling writes only into compensationComponents. _R1 and _R2 were copied
            // above, and _R3, _R5 and the C fields are not loaded from it here. _errorAmplifier is
            // also not set on this path, so it must come from SetAmplifier or the flat overload.
            PopulateCompValuesFromDesignSockets(elChannels, channelNum, compensationComponents);            

            return new Engine.OperationResult(true, DesignMessageResource.ProcessInputParameterComplete); 
        }

        /// <summary>
        /// Only parts whose value is exactly 0 are looked up; any other value, including a negative
        /// one, is kept. A socket with a component supplies its value. Otherwise resistors become
        /// 1e19 and capacitors 1e-17.
        /// </summary>
        protected virtual Engine.OperationResult PopulateCompValuesFromDesignSockets(Engine.ElementChannels elChannels,
                                                                                        int channelNum,
                                                                                        LoopModelingComponents compensationComponents)
        {
            Engine.OperationResult OpResult = new Engine.OperationResult(false, "");

            if (elChannels != null)
            {
                if (compensationComponents.ResistorCompTopDivider.Value == 0)
                {
                    // Sockets are found by channel number and element role. The cast assumes the
                    // socket holds a Resistor.
                    Engine.Socket sockResistorCompTopDivider = elChannels.getSocket(channelNum, Engine.ElementRoles.ResistorCompTopDivider);
                    if (sockResistorCompTopDivider != null && sockResistorCompTopDivider.Component != null)
                    {
                        compensationComponents.ResistorCompTopDivider.Value = ((Engine.Resistor)sockResistorCompTopDivider.Component).Value;
                    }
                    else
                    {
                        // A missing resistor becomes 1e19 (an open circuit), while a missing
                        // capacitor becomes 1e-17 (also an open). Both remove the branch from the
                        // transfer function without producing infinities.
                        compensationComponents.ResistorCompTopDivider.Value = 1e19;
                    }
                }

                if (compensationComponents.ResistorCompBotDivider.Value == 0)
                {
                    Engine.Socket sockResistorCompBotDivider = elChannels.getSocket(channelNum, Engine.ElementRoles.ResistorCompBotDivider);
                    if (sockResistorCompBotDivider != null && sockResistorCompBotDivider.Component != null)
                    {
                        compensationComponents.ResistorCompBotDivider.Value = ((Engine.Resistor)sockResistorCompBotDivider.Component).Value;
                    }
                    else
                    {
                        compensationComponents.ResistorCompBotDivider.Value = 1e19;
                    }
                }

                if (compensationComponents.ResistorCompR3.Value == 0)
                {
                    Engine.Socket sockResistorCompR3 = elChannels.getSocket(channelNum, Engine.ElementRoles.ResistorCompR3);
                    if (sockResistorCompR3 != null && sockResistorCompR3.Component != null)
                    {
                        compensationComponents.ResistorCompR3.Value = ((Engine.Resistor)sockResistorCompR3.Component).Value;
                    }
                    else
                    {
                        compensationComponents.ResistorCompR3.Value = 1e19;
                    }
                }

                if (compensationComponents.ResistorCompR4.Value == 0)
                {
                    // ResistorCompR4 is filled from the ResistorCompExtraR role.
                    Engine.Socket sockResistorCompR4 = elChannels.getSocket(channelNum, Engine.ElementRoles.ResistorCompExtraR);
                    if (sockResistorCompR4 != null && sockResistorCompR4.Component != null)
                    {
                        compensationComponents.ResistorCompR4.Value = ((Engine.Resistor)sockResistorCompR4.Component).Value;
                    }
                    else
                    {
                        compensationComponents.ResistorCompR4.Value = 1e19;
                    }
                }

                if (compensationComponents.ResistorCompR5.Value == 0)
                {
                    Engine.Socket sockResistorCompR5 = elChannels.getSocket(channelNum, Engine.ElementRoles.ResistorCompR5);
                    if (sockResistorCompR5 != null && sockResistorCompR5.Component != null)
                    {
                        compensationComponents.ResistorCompR5.Value = ((Engine.Resistor)sockResistorCompR5.Component).Value;
                    }
                    else if (UseCmtBlocks && AllowAutoType2Type3CompSwitch && _errorAmplifier is AmplifierTransAmp)
                    {
                        // With CMT blocks, automatic Type 2/Type 3 switching and a
                        // transconductance amplifier, a missing R5 becomes 1e-17, a near short,
                        // instead of 1e19. This reads whichever amplifier was set before this
                        // call.
                        compensationComponents.ResistorCompR5.Value = 1e-17;
                    }
                    else
                    {
                        compensationComponents.ResistorCompR5.Value = 1e19;
                    }
                }

                if (compensationComponents.CapacitorCompC6.Value == 0)
                {
                    Engine.Socket sockCapacitorCompC6 = elChannels.getSocket(channelNum, Engine.ElementRoles.CapacitorCompC6);
                    if (sockCapacitorCompC6 != null && sockCapacitorCompC6.Component != null)
                    {
                        compensationComponents.CapacitorCompC6.Value = ((Engine.Capacitor)sockCapacitorCompC6.Component).Value;
                    }
                    else
                    {
                        compensationComponents.CapacitorCompC6.Value = 1e-17;
                    }
                }

                if (compensationComponents.CapacitorCompC7.Value == 0)
                {
                    Engine.Socket sockCapacitorCompC7 = elChannels.getSocket(channelNum, Engine.ElementRoles.CapacitorCompC7);
                    if (sockCapacitorCompC7 != null && sockCapacitorCompC7.Component != null)
                    {
                        compensationComponents.CapacitorCompC7.Value = ((Engine.Capacitor)sockCapacitorCompC7.Component).Value;
                    }
                    else
                    {
                        compensationComponents.CapacitorCompC7.Value = 1e-17;
                    }
                }

                if (compensationComponents.CapacitorCompC8.Value == 0)
                {
                    Engine.Socket sockCapacitorCompC8 = elChannels.getSocket(channelNum, Engine.ElementRoles.CapacitorCompC8);
                    if (sockCapacitorCompC8 != null && sockCapacitorCompC8.Component != null)
                    {
                        compensationComponents.CapacitorCompC8.Value = ((Engine.Capacitor)sockCapacitorCompC8.Component).Value;
                    }
                    else
                    {
                        compensationComponents.CapacitorCompC8.Value = 1e-17;
                    }
                }

                // This is always forced open, whatever the socket holds.
                compensationComponents.ResistorRextra.Value = 1e19; 

                // Success is reported only when channel data was given, whether or not any socket
                // supplied a value.
                OpResult.Success = true;
                OpResult.UserMessage = DesignMessageResource.CompensationValuesCheckComplete;
            }
            else
            {
                 // With no channel data, nothing is filled in and the result stays unsuccessful.
                 // ProcessInputParameters ignores this result.
                 OpResult.AddToUserMessage(DesignMessageResource.CompensationValuesIncorrect);
            }

            return OpResult;
        }

        protected virtual Engine.OperationResult BuildCmtBehaviorInstance(Engine.Design designHandle,
                                                                                LoopModelingConditions conditions,
                                                                                LoopModelingPowerStageComponents powerstageComponents,
                                                                                LoopModelingComponents compensationComponents,
                                                                                PowerStageControllerProperties pscontrollerProperties)
        {
            try
            {
                // All eight CMT blocks are built together. Any exception leaves some of them set
                // and the rest null; the null checks in the amplitude and phase routines then fall
                // back to the classic model.
                CmtFmBlock = CmtBehaviorFactory.GetFmInstance(designHandle, conditions, powerstageComponents, compensationComponents, pscontrollerProperties);
                CmtGeBlock = CmtBehaviorFactory.GetGeInstance(designHandle, conditions, powerstageComponents, compensationComponents, pscontrollerProperties);
                CmtGeBlockArtificialPole = CmtBehaviorFactory.GetGeArtificialPoleInstance(designHandle, conditions, powerstageComponents, compensationComponents, pscontrollerProperties);
                CmtGiBlock = CmtBehaviorFactory.GetGiInstance(designHandle, conditions, powerstageComponents, compensationComponents, pscontrollerProperties);
                CmtGVBlock = CmtBehaviorFactory.GetGvInstance(designHandle, conditions, powerstageComponents, compensationComponents, pscontrollerProperties);
                CmtHeBlock = CmtBehaviorFactory.GetHeInstance(designHandle, conditions, powerstageComponents, compensationComponents, pscontrollerProperties);
                CmtRiBlock = CmtBehaviorFactory.GetRiInstance(designHandle, conditions, powerstageComponents, compensationComponents, pscontrollerProperties);
                CmtXLCBlock = CmtBehaviorFactory.GetXlcInstance(designHandle, conditions, powerstageComponents, compensationComponents, pscontrollerProperties);
            }
            catch (Exception)
            {
                return new Engine.OperationResult(false, DesignMessageResource.BuildCmtBehaviorInstanceError);
            }            

            // An empty message marks success.
            return new Engine.OperationResult(true, ""); 
        }

        /// <summary>
        /// Response blocks built by BuildCmtBehaviorInstance. CmtGeBlock supplies the compensation
        /// and error-amplifier responses, and a non-null CmtXLCBlock selects the CMT power-stage
        /// path. Six of them combine in CmtLoopGainTotalTransferFunction.
        /// </summary>
        protected LoopResponseBase CmtGeBlock = null;
        protected LoopResponseBase CmtGeBlockArtificialPole = null;
        protected LoopResponseBase CmtFmBlock = null;
        protected LoopResponseBase CmtGiBlock = null;
        protected LoopResponseBase CmtRiBlock = null;
        protected LoopResponseBase CmtHeBlock = null;
        protected LoopResponseBase CmtGVBlock = null;
        protected LoopResponseBase CmtXLCBlock = null;
        /// <summary>
        /// Set only by the structured setup from the design. The flat overload leaves both flags as
        /// they were, so on a fresh object only the closed-form models run.
        /// </summary>
        protected bool UseCmtBlocks = false;
        protected bool AllowAutoType2Type3CompSwitch = false;

        /// <summary>
        /// All six blocks must be non-null. The callers check only CmtXLCBlock before calling.
        /// </summary>
        protected virtual Complex CmtLoopGainTotalTransferFunction(Complex s)
        {
            Complex XlcTransferFunction = CmtXLCBlock.CalculateResponse(s);
            Complex GvTransferFunction = CmtGVBlock.CalculateResponse(s);
            Complex FmTransferFunction = CmtFmBlock.CalculateResponse(s);
            Complex GiTransferFunction = CmtGiBlock.CalculateResponse(s);
            Complex HeTransferFunction = CmtHeBlock.CalculateResponse(s);
            Complex RiTransferFunction = CmtRiBlock.CalculateResponse(s);

            // Closed current-loop form: Gv·Xlc·Fm / (1 + Gi·Ri·He·Fm).
            Complex totalTransferFunction = GvTransferFunction * XlcTransferFunction * FmTransferFunction / (1 + (GiTransferFunction * RiTransferFunction * HeTransferFunction * FmTransferFunction));

            return totalTransferFunction;
        }

        /// <summary>
        /// CalcPhasePowerStage converts this angle with −180/π, so it is used as radians.
        /// </summary>
        protected double CmtLoopResponseAngleFunction(Complex s)
        {
            Complex TransferFunctionComplex = CmtLoopGainTotalTransferFunction(s);
            double angle = TransferFunctionComplex.Angle();
            return angle;
        }

        //---------------------------------- X. SERVICE ROUTINES -------------------------------

        public OperationResult CalculateResponseBasics()
        {
            try
            {
                // Computes the ESR zero, the first crossover target and the dominant pole. An
                // exception in any of them becomes a failed result carrying the exception message.
                CalcFreqESRZero(); //_freqESRzero

                calcFreqCrossover(); //_freqCrossOverTarget 

                CalcFreqDominantPole(); //_freqDominantPole

            }
            catch (Exception exc)
            {
                return new Engine.OperationResult(false, exc.Message);
            }

            return new OperationResult(true, "success");
        }

        //---------------------------------- X. SERVICE ROUTINES -------------------------------

        //---------------------------------- 1. CrossOver Frequency Finder -------------------------------


        protected virtual void calcFreqCrossover()
        {
            //Select a target crossover frequency based on the switching frequency. 5% is a good typical select a target crossover frequency. 10% is a good typical maximum
            _freqCrossOverTarget = _kAgressive * freqSwitching;
            
        }

        
        /// <summary>
        /// Searches between two frequencies for the lowest total gain, the sum of compensation and
        /// power-stage dB, in ten narrowing passes. The result is the lowest sampled end or
        /// midpoint, not a guaranteed global minimum.
        /// </summary>
        protected OperationResult FindLowestClosedLoopGainBetweenTwoFrequencies(double _Freq1, double _Freq2, out double _FreqFinal, out double _GainFinal)
        {
            OperationResult opResult = new OperationResult();
            // Both outputs stay 0 when the input is rejected.
            _FreqFinal = 0;
            _GainFinal = 0;

            // Negative frequencies and an empty interval are rejected. The frequencies may be
            // passed in either order.
            if (_Freq1 < 0 || _Freq2 < 0)
            {
                opResult.Success = false;
                opResult.UserMessage = "Bad freq input.";
                return opResult;
            }

            // Equal frequencies give an empty interval and are rejected.
            if (_Freq1 == _Freq2)
            {
                opResult.Success = false;
                opResult.UserMessage = "input frequencies are the same.";
                return opResult;
            }

            // FreqCheck is a struct, so assigning TempLowestFreq below copies the sampled
            // frequency and gain as they are at that moment.
            FreqCheck TempARangeFreq = new FreqCheck();
            FreqCheck TempBRangeFreq = new FreqCheck();
            FreqCheck TempCAverageFreq = new FreqCheck();
            FreqCheck TempLowestFreq = new FreqCheck();

            if (_Freq1 < _Freq2)
            {
                TempARangeFreq.Freq = _Freq1;
                TempBRangeFreq.Freq = _Freq2;
            }
            else
            {
                TempARangeFreq.Freq = _Freq2;
                TempBRangeFreq.Freq = _Freq1;
            }

            // The starting value of 100 dB acts as a sentinel. If every sampled gain is 100 dB or
            // more, the result stays at 0 Hz and 100 dB.
            TempLowestFreq.Gain = 100;

            double GainATemp2, GainATemp1;

            // Ten narrowing passes over the gain curve. Each pass re-evaluates the total gain at
            // both ends and the midpoint, and records the lowest sampled point in TempLowestFreq.
            for (int i = 0; i < 10; i++)
            {
                // The interval ends may swap order during the search. The midpoint formula works
                // either way.
                TempCAverageFreq.Freq = (TempARangeFreq.Freq + TempBRangeFreq.Freq) / 2;

                CalcAmplitudeCompensation(TempCAverageFreq.Freq, out GainATemp1);
                CalcAmplitudePowerStage(TempCAverageFreq.Freq, out GainATemp2);

                TempCAverageFreq.Gain = GainATemp2 + GainATemp1;


                CalcAmplitudeCompensation(TempBRangeFreq.Freq, out GainATemp1);
                CalcAmplitudePowerStage(TempBRangeFreq.Freq, out GainATemp2);

                TempBRangeFreq.Gain = GainATemp2 + GainATemp1;

                CalcAmplitudeCompensation(TempARangeFreq.Freq, out GainATemp1);
                CalcAmplitudePowerStage(TempARangeFreq.Freq, out GainATemp2);

                TempARangeFreq.Gain = GainATemp2 + GainATemp1;

                // Midpoint is highest, so the minimum is taken to lie toward the lower end. For
                // example, with A = 1 kHz at 10 dB, C = 2 kHz at 12 dB and B = 3 kHz at 8 dB, the
                // else branch records B (8 dB at 3 kHz). The next interval then runs from 3 kHz to
                // 2 kHz.
                if (TempCAverageFreq.Gain > TempBRangeFreq.Gain & TempCAverageFreq.Gain > TempARangeFreq.Gain)
                {
                    // A is the lower end: it is recorded, and the interval shrinks to the
                    // A-to-midpoint half.
                    if (TempBRangeFreq.Gain > TempARangeFreq.Gain)
                    {
                        if (TempARangeFreq.Gain < TempLowestFreq.Gain)
                        {
                            TempLowestFreq = TempARangeFreq;
                        }

                        TempBRangeFreq = TempCAverageFreq;
                    }
                    else
                    {
                        if (TempBRangeFreq.Gain < TempLowestFreq.Gain)
                        {
                            TempLowestFreq = TempBRangeFreq;
                        }
                        TempARangeFreq = TempBRangeFreq;
                        TempBRangeFreq = TempCAverageFreq;
                    }
                }
                else if (TempARangeFreq.Gain > TempBRangeFreq.Gain & TempARangeFreq.Gain > TempCAverageFreq.Gain)
                {
                    // A is highest and B is above the midpoint: the midpoint is recorded, and the
                    // interval becomes midpoint to B.
                    if (TempBRangeFreq.Gain > TempCAverageFreq.Gain)
                    {
                        if (TempCAverageFreq.Gain < TempLowestFreq.Gain)
                        {
                            TempLowestFreq = TempCAverageFreq;
                        }

                        TempARangeFreq = TempCAverageFreq;
                    }
                    else
                    {
                        if (TempBRangeFreq.Gain < TempLowestFreq.Gain)
                        {
                            TempLowestFreq = TempBRangeFreq;
                        }
                        TempARangeFreq = TempBRangeFreq;
                        TempBRangeFreq = TempCAverageFreq;
                    }
                }
                else if (TempARangeFreq.Gain > TempCAverageFreq.Gain)
                {
                    // Neither of the first two cases matched and A is above the midpoint. The
                    // midpoint is recorded, and the interval becomes midpoint to A with the ends
                    // swapped.
                    if (TempCAverageFreq.Gain < TempLowestFreq.Gain)
                    {
                        TempLowestFreq = TempCAverageFreq;
                    }

                    TempBRangeFreq = TempARangeFreq;
                    TempARangeFreq = TempCAverageFreq;
                }
                else
                {
                    // Remaining case, where A is at or below the midpoint: A is recorded and the
                    // lower half is kept.
                    if (TempARangeFreq.Gain < TempLowestFreq.Gain)
                    {
                        TempLowestFreq = TempARangeFreq;
                    }

                    TempBRangeFreq = TempCAverageFreq;
                }
            }

            // Returns the lowest point recorded across the passes, or 0 Hz and 100 dB if none fell
            // below 100 dB.
            _FreqFinal = TempLowestFreq.Freq;
            _GainFinal = TempLowestFreq.Gain;

            return new OperationResult(true, "");
        }

        //---------------------------------- 1. CrossOver Frequency Finder -------------------------------

        //---------------------------------- 2. Poles N Zeroes Calculation -------------------------------

        public virtual OperationResult CalcPolesNZeroesType3BasedOnComponents()
        {
            // Rebuilds the pole and zero frequencies from the current R and C fields, the inverse
            // of the design formulas. Each RC product goes through CalculateAngularValue, so a
            // product of zero or less gives +infinity.
            double TempVar1 = 0;
            // Op-amp network: Fz1 comes from C8·(R1+R5), Fz2 from C6·R3, Fp1 from C8·R5, and Fp2
            // from R3 with C6 and C7 in series.
            if (_errorAmplifier is AmplifierOpAmp)
            {
                //fz1
                TempVar1 = _C8 * (_R1 + _R5);
                _Fz1 = CalculateAngularValue(TempVar1);

                //fz2
                TempVar1 = _C6 * _R3;
                _Fz2 = CalculateAngularValue(TempVar1);

                //fp1
                TempVar1 = _C8 * _R5;
                _Fp1 = CalculateAngularValue(TempVar1);

                //fp2
                TempVar1 = _R3 * (_C6 * _C7) / (_C6 + C7);
                _Fp2 = CalculateAngularValue(TempVar1);

                // A positive C6 gives Fint from R1 and C6. Otherwise Fint is taken from the
                // crossover target, the power-stage gain and K.
                if (_C6 > 0)
                {
                    CalcFreqIntegratorFromC6AndR1();
                }
                else
                {
                    CalcFreqIntegratorFromCrossOverAndGainPSAndKfactor();
                }
            }
            else if (_errorAmplifier is AmplifierTransAmp)
            {
                //fz1
                TempVar1 = _C6 * _R3;
                // For a transconductance amplifier the zero assignment swaps: Fz1 comes from C6·R3
                // and Fz2 from C8·R1.
                _Fz1 = CalculateAngularValue(TempVar1);

                //fz2
                TempVar1 = _C8 * _R1;
                _Fz2 = CalculateAngularValue(TempVar1);

                //fp1
                double R1_R2_Parallel = (_R1 * _R2) / (_R1 + _R2);
                // Fp1 uses R1 in parallel with R2. For example, 10 kΩ with 10 kΩ gives 5 kΩ, so
                // with C8 = 1 nF, Fp1 ≈ 31.8 kHz.
                TempVar1 = R1_R2_Parallel * _C8;
                _Fp1 = CalculateAngularValue(TempVar1);

                //fp2
                TempVar1 = _R3 * (_C6 * _C7) / (_C6 + C7);
                _Fp2 = CalculateAngularValue(TempVar1);

                //fint
                TempVar1 = ((AmplifierTransAmp)_errorAmplifier).Ro * _C6;
                // Fint comes from the amplifier's output resistance Ro and C6.
                _freqIntegratorPoleCrossOver = CalculateAngularValue(TempVar1);        
            }

            return new OperationResult(true, "Poles N Zeroes calculated successfully");
        }

        /// <summary>
        /// Converts a time constant to a corner frequency. For example, 1 kΩ·1 nF = 1 µs gives
        /// about 159 kHz.
        /// </summary>
        protected double CalculateAngularValue(double value)
        {
            if (value > 0)
            {
                // Converts an RC time constant into a corner frequency, 1/(2πRC). A zero or
                // negative product gives +infinity, meaning the pole or zero is absent.
                return 1 / (2 * Math.PI * value);
            }
            else
            {
                return double.PositiveInfinity;
            }
        }

        /// <summary>
        /// The base calculator has no internal network, so this reports success without changing
        /// any field.
        /// </summary>
        public virtual OperationResult CalcPolesNZeroesInternalComponents()
        {
            return new OperationResult(true, "Poles N Zeroes not needed.");
        }

        /// <summary>
        /// Rebuilds Type 2 frequencies from the parts. _Fz2 is never written here, and neither is
        /// _Fp2 on the op-amp path, so both keep their previous values.
        /// </summary>
        public virtual OperationResult CalcPolesNZeroesType2BasedOnComponents()
        {
            if (_errorAmplifier is AmplifierOpAmp)
            {
                //fz1
                double temp1 = _R3 * _C6;
                // Op-amp Type 2: the zero comes from R3·C6, and the pole comes from R3 with C6 and
                // C7 in series.
                double temp2 = 1.0 / temp1;
                _Fz1 = temp2 / (2 * Math.PI);

                //fp1
                temp1 = _R3 * (1.0 / ((1.0 / _C6) + (1.0 / _C7)));
                temp2 = 1.0 / temp1;
                _Fp1 = temp2 / (2 * Math.PI);

                // A C6 of 0 passes this test. CalcFreqIntegratorFromC6AndR1 then returns an Fint
                // of 0.
                if (_C6 >= 0)
                {
                    CalcFreqIntegratorFromC6AndR1();
                }
                else
                {
                    CalcFreqIntegratorFromCrossOverAndGainPSAndKfactor();
                }
            }
            else if (_errorAmplifier is AmplifierTransAmp)
            {
                //fp1
                double temp1 = ((AmplifierTransAmp)_errorAmplifier).Ro;
                double temp2 = temp1 * _C6;
                double temp3 = 1.0 / temp2;
                _Fp1 = temp3 / (2 * Math.PI);

                //fz1
                temp2 = _R3 * _C6;
                temp3 = 1.0 / temp2;
                _Fz1 = temp3 / (2 * Math.PI);

                //fp2
                temp2 = _R3 * (1.0 / ((1.0 / _C6) + (1.0 / _C7)));
                temp3 = 1.0 / temp2;
                _Fp2 = temp3 / (2 * Math.PI);
            }

            return new OperationResult(true, "Poles N Zeroes calculated successfully");
        }

        //------------------------------------------ 3. Compensation Spec Builder ----------------


        public virtual OperationResult CalcType3CompensationValuesForNewDesign()
        {
            // BB is the upper bound, CC the lower bound and AA the trial midpoint. Only their Freq
            // and Gain are used.
            FreqCheck AA, BB, CC;
            AA = new FreqCheck();
            BB = new FreqCheck();
            CC = new FreqCheck();

            double TempVar1;
            bool PhaseDippedBelow30Deg;
            bool GainedExceededAmpGain;
            int Count = 0;
            // The pass counter is checked after each pass, so up to 21 passes run.
            int MaxRetries = 20;

            // The search starts from the current target, normally set by calcFreqCrossover through
            // CalculateResponseBasics.
            BB.Freq = _freqCrossOverTarget;
            CC.Freq = CalcLowLimitForCrossOver();

            // Target compensation gain, in dB, at the amplifier bandwidth.
            double desiredGain = -1;

            // The search needs the low limit to be strictly below the target crossover. Otherwise
            // there is no interval to bisect.
            if (CC.Freq >= BB.Freq)
            {
                return new OperationResult(false, "Unable to calculate compensation for this LC combination because the corner frequency is too high.  Make the inductor or output capacitor value larger.");
            }

            // Bisection between the LC-based low limit (CC) and the target (BB). Each pass designs
            // a compensation at the midpoint and narrows the interval. It stops once the
            // compensation gain at the amplifier bandwidth lands within 1 dB below −1 dB, or after
            // MaxRetries passes.
            while (CC.Freq < BB.Freq)
            {
                AA.Freq = (BB.Freq + CC.Freq) / 2;

                // Sets _freqCrossOverTarget to the trial and computes every part value. The
                // phase-dip check that follows samples from the LC corner up to the trial
                // frequency.
                DesignType3Compensation(AA.Freq);


                //intermediate checks
                CheckForPhaseDipBetweenTwoFreq(_freqLCcorner, AA.Freq, out PhaseDippedBelow30Deg);

                if (PhaseDippedBelow30Deg)
                {
                    BB.Freq = AA.Freq;
                }
                else
                {

                    // Checks the decade below the amplifier bandwidth with a 1 dB margin. Any
                    // excess makes the trial too high, so the upper bound comes down.
                    CheckForCompGainExceedingErrorAmpGainBetweenTwoFreq(_errorAmplifier.freqBandwidth / 10, _errorAmplifier.freqBandwidth, out GainedExceededAmpGain, true);

                    if (GainedExceededAmpGain)
                    {
                        BB.Freq = AA.Freq;
                    }
                    else
                    {
                        // For example, with CC = 10 kHz and BB = 50 kHz the trial is 30 kHz. A
                        // gain of −0.5 dB there is above −1 dB, so BB becomes 30 kHz and the next
                        // trial is 20 kHz.
                        CalcAmplitudeCompensation(_errorAmplifier.freqBandwidth, out TempVar1);
                        AA.Gain = TempVar1;
                        // Accept the midpoint when the gain at the amplifier bandwidth lies in
                        // (−2, −1) dB. Lower gain raises the low bound; higher gain lowers the
                        // upper bound.
                        if (AA.Gain < desiredGain && AA.Gain > (desiredGain - 1))
                        {
                            _freqCrossOverTarget = AA.Freq;
                            break;
                        }
                        else if (AA.Gain < desiredGain)
                        {
                            CC.Freq = AA.Freq;
                        }
                        else if (AA.Gain > desiredGain)
                        {
                            BB.Freq = AA.Freq;
                        }
                        else
                        {
                            _freqCrossOverTarget = AA.Freq;
                            break;
                        }
                    }
                }


                Count++;
                // After 21 passes, the low bound is taken as the crossover target, the most
                // conservative frequency tried.
                if (Count > MaxRetries)
                {
                    _freqCrossOverTarget = CC.Freq;
                    break;
                }
            }

            // When the retry limit is hit, the part fields still hold the values designed for the
            // last trial frequency, not for the CC value stored as the target.
            return new OperationResult(true, "Compensation Spec Calculated");
        }

        /// <summary>
        /// Bisects for the highest crossover at which a Type 2 network can be designed and passes
        /// the phase-dip, phase-margin and amplifier-gain checks. Passing trials raise the lower
        /// bound and failing trials lower the upper bound.
        /// </summary>
        public virtual OperationResult CalcType2CompensationValuesForNewDesign()
        {
            FreqCheck AA, BB, CC;
            AA = new FreqCheck();
            BB = new FreqCheck();
            CC = new FreqCheck();
            var IncreaseFzFp = false;

            double TempVar1;

            // With CMT blocks, a required boost of 90° or more cannot come from a single Type 2
            // pair, so the design switches to Type 3 when the design allows it.
            if (UseCmtBlocks)
            {
                // Only on the CMT path is the required boost checked up front. There, 90° or more
                // hands the whole search to Type 3 when the design allows it.
                var phaseRequired = CalcPhaseBoost(_freqCrossOverTarget, _phaseMarginTarget);
                if (phaseRequired >= 90 && AllowAutoType2Type3CompSwitch)
                {
                    return CalcType3CompensationValuesForNewDesign();
                }
            }

            bool PhaseDippedBelow30Deg = false;
            bool IsSufficientPhaseAtFco;

            // Both check results start pessimistic and are set on each pass before being read.
            bool GainedExceededAmpGain = true;

            int Count = 0;
            int MaxRetries = 20;


            BB.Freq = _freqCrossOverTarget;
            // AA starts at the target, so if the loop never runs it still holds the target.
            AA.Freq = _freqCrossOverTarget;

            // Kept in a local because the Type 2 phase-dip check starts from this limit, unlike
            // the Type 3 search, which starts from the LC corner.
            double TempLowLimit = CalcLowLimitForCrossOver();

            CC.Freq = TempLowLimit;

            if (CC.Freq >= BB.Freq)
            {
                return new OperationResult(false, "Unable to calculate compensation for this LC combination because the corner frequency is too high.  Make the inductor or output capacitor value larger.");
            }

            // The loop stops when the interval shrinks below 1 Hz.
            while (CC.Freq + 1 < BB.Freq)
            {
                AA.Freq = (BB.Freq + CC.Freq) / 2;

                // Here the flag holds DesignType2Compensation's result: true when parts were
                // designed, false when the boost needed was 87° or more. It is reused for the real
                // phase-dip check below.
                PhaseDippedBelow30Deg = DesignType2Compensation(AA.Freq);

                //intermediate checks
                if (PhaseDippedBelow30Deg == false)
                {
                    // A failed Type 2 design lowers the upper bound. Count only advances on
                    // successful designs, so once 20 successful passes have been counted, a
                    // further failed design aborts instead of narrowing the interval again.
                    if (Count < MaxRetries)
                    {
                        BB.Freq = AA.Freq;
                    }
                    else
                    {
                        return new OperationResult(false, "Type 2 Compensation could not be calculated.");
                    }
                }
                else
                {
                    // For example, with a low limit of 12 kHz and a trial of 26 kHz, the phase is
                    // sampled at 12, 13.4, 14.8 kHz and so on up to 24.6 kHz.
                    CheckForPhaseDipBetweenTwoFreq(TempLowLimit, AA.Freq, out PhaseDippedBelow30Deg);

                    // Compares the target margin with the total phase at the trial frequency.
                    CheckForInsufficientPhaseAtFco(AA.Freq, out IsSufficientPhaseAtFco);

                    if (PhaseDippedBelow30Deg)
                    {
                        BB.Freq = AA.Freq;
                    }
                    else if (!IsSufficientPhaseAtFco)
                    {
                        BB.Freq = AA.Freq;
                    }
                    else
                    {
                        // Same amplifier-gain check as the Type 3 search, with a 1 dB margin.
                        CheckForCompGainExceedingErrorAmpGainBetweenTwoFreq(_errorAmplifier.freqBandwidth / 10, _errorAmplifier.freqBandwidth, out GainedExceededAmpGain, true);
                        if (GainedExceededAmpGain)
                        {
                            BB.Freq = AA.Freq;
                        }
                        else
                        {
                            // All checks passed, so try higher crossover frequencies.
                            CC.Freq = AA.Freq;
                        }
                    }

                    // Only passes that produced a design are counted.
                    Count++;
                    if (Count > MaxRetries)
                    {
                        _freqCrossOverTarget = CC.Freq;
                        break;
                    }
                }
            }

            // When the loop ends because the interval is under 1 Hz, _freqCrossOverTarget holds
            // the last trial set by DesignType2Compensation. That trial may lie above CC.
            return new OperationResult(true, "Compensation Spec Calculated");
        }

        protected virtual double CalcLowLimitForCrossOver()
        {
            // CalcFreqLCCorner runs first, so the power-stage routine below reads a current
            // _freqLCcorner.
            CalcFreqLCCorner();
            double DiffCAndPStage = CalcFreqPowerStageCrossover();
            

            // The value returned by CalcFreqPowerStageCrossover is overwritten here. The call is
            // kept only because it updates _freqPowerStageCrossOver as a side effect; the low
            // limit itself is the LC corner.
            DiffCAndPStage = _freqLCcorner; 

            // A corner above the target falls back to 1000 Hz. For example, a 30 kHz corner with a
            // 20 kHz target returns 1000, so the search can still run whenever the target is above
            // 1 kHz.
            if (DiffCAndPStage > _freqCrossOverTarget)
            {
                DiffCAndPStage = 1000;
            }

            return DiffCAndPStage;
        }
       
        /// <summary>
        /// The output starts at true, so a reversed range returns a failed result with the flag
        /// still true. Callers read the flag without checking Success.
        /// </summary>
        protected OperationResult CheckForPhaseDipBetweenTwoFreq(double LowFreq, double HighFreq, out bool PhaseDippedBelow30Deg)
        {
            PhaseDippedBelow30Deg = true;
            OperationResult opResult = new OperationResult();
            // Equal endpoints give a step of 0, so the same low frequency is sampled ten times.
            double DiffLocal = HighFreq - LowFreq;

            if (DiffLocal < 0)
            {
                opResult.Success = false;
                return opResult;
            }

            double tempPhaseCo, tempPhasePS;

            double DividedDiff = DiffLocal / 10;
            double TempFreq = LowFreq;

            double TempPhaseComboFreq;


            // Samples 10 evenly spaced points from LowFreq upward. HighFreq itself is never
            // sampled.
            for (int i = 0; i < 10; i++)
            {
                // Total phase is the sum of the compensation phase and the power-stage phase, each
                // already folded by its own routine.
                TempFreq = LowFreq + DividedDiff * i;
                CalcPhaseCompensation(TempFreq, out tempPhaseCo);
                CalcPhasePowerStage(TempFreq, out tempPhasePS);

                TempPhaseComboFreq = tempPhasePS + tempPhaseCo;

                // 30° is a fixed floor, independent of _phaseMarginRequired.
                if (TempPhaseComboFreq < 30)
                {
                    PhaseDippedBelow30Deg = true;
                    opResult.Success = true;
                    return opResult;
                }
            }

            opResult.Success = true;
            PhaseDippedBelow30Deg = false;
            return opResult;
        }

        /// <summary>
        /// The locals named Gain hold phases in degrees here. For example, a target of 45° with
        /// −120° from the power stage and 170° from the compensation gives 50°, which is
        /// sufficient.
        /// </summary>
        protected OperationResult CheckForInsufficientPhaseAtFco(double CrossOverFreq, out bool PhaseIsSufficient)
        {
            double GainPS = 0;
            double GainCo = 0;
            double GainCombo = 0;

            CalcPhasePowerStage(CrossOverFreq, out GainPS);
            CalcPhaseCompensation(CrossOverFreq, out GainCo);
            GainCombo = GainCo + GainPS;

            // A total equal to the target counts as sufficient.
            if(_phaseMarginTarget <= GainCombo)
            {
                PhaseIsSufficient = true;
            }
            else
            {
                PhaseIsSufficient = false;
            }


            return new OperationResult() { Success = true };
        }

        protected OperationResult CheckForInsufficientGainMargin(double PhaseCrossOver, out bool GainIsSufficient)
        {
            double GainPS = 0;
            double GainCo = 0;
            double GainCombo = 0;

            // The argument is a frequency, the phase crossover, at which the two amplitudes in dB
            // are summed.
            CalcAmplitudePowerStage(PhaseCrossOver, out GainPS);
            CalcAmplitudeCompensation(PhaseCrossOver, out GainCo);
            GainCombo = GainCo + GainPS;

            // Gain margin counts as sufficient only when the loop gain at the phase crossover is
            // at or below −10 dB.
            if (-10 >= GainCombo)
            {
                GainIsSufficient = true;
            }
            else
            {
                GainIsSufficient = false;
            }


            return new OperationResult() { Success = true };
        }

        protected OperationResult CheckForCompGainExceedingErrorAmpGainBetweenTwoFreq(double LowFreq, double HighFreq, out bool CompGainExceededErrorAmpGain, bool BuildInSomeMargin)
        {
            CompGainExceededErrorAmpGain = true;
            OperationResult opResult = new OperationResult();
            // The output starts at true, so a reversed range returns a failed result with the flag
            // still true.
            double DiffLocal = HighFreq - LowFreq;

            if (DiffLocal < 0)
            {
                opResult.Success = false;
                return opResult;
            }




            double tempGainCo, tempGainEA;

            // Samples 20 linear points from LowFreq; HighFreq itself is excluded.
            double DividedDiff = DiffLocal / 20;
            double TempFreq = LowFreq;

            double marginFactor = 0;
            if (BuildInSomeMargin)
            {
                // With margin, the compensation gain must stay 1 dB under the amplifier gain.
                // Without margin, it may exceed it by up to 1 dB before being flagged.
                marginFactor = 1;
            }
            else
            {
                marginFactor = -1;
            }

            for (int i = 0; i < 20; i++)
            {
                TempFreq = LowFreq + DividedDiff * i;
                // For example, with a 10 MHz bandwidth the samples run from 1 MHz in 450 kHz steps
                // up to 9.55 MHz. The amplifier gain and compensation gain are compared in dB at
                // each sample.
                CalcAmplitudeErrorAmplifier(TempFreq, out tempGainEA);
                CalcAmplitudeCompensation(TempFreq, out tempGainCo);

                if (tempGainCo + marginFactor > tempGainEA)
                {
                    CompGainExceededErrorAmpGain = true;
                    opResult.Success = true;
                    return opResult;
                }
            }

            opResult.Success = true;
            CompGainExceededErrorAmpGain = false;
            return opResult;
        }

        protected virtual bool DesignType3Compensation(double targetCrossoverFrequency)
        {
            // This overwrites the shared crossover target. The search loops in the callers depend
            // on this side effect.
            _freqCrossOverTarget = targetCrossoverFrequency;  //we say design cross over is the new target

            double _phasePowerStage;
            CalcPhasePowerStage(_freqCrossOverTarget, out _phasePowerStage);

            //STEP 1: Determine f(boost) amount, also called phase boost, based on desired phase margin
            double phaseBoostNeeded = CalcPhaseBoost(
            _freqCrossOverTarget,
            _phaseMarginTarget);


            double PhaseBoostInRads = phaseBoostNeeded * Math.PI / 180;
            // Type 3 K factor is tan((boost + 180°) / 4), because two coincident zero/pole pairs
            // each contribute half the boost. For example, a 120° boost gives tan(75°) ≈ 3.73, so
            // poles sit at about 3.73·fco and zeros at about fco/3.73.
            _Kfactor = Math.Tan((PhaseBoostInRads + Math.PI) / 4);

            // Both poles sit at fco·K and both zeros at fco/K. For example, fco = 20 kHz with K ≈
            // 3.73 gives poles near 74.6 kHz and zeros near 5.36 kHz.
            _Fp1 = _freqCrossOverTarget * _Kfactor;
            _Fp2 = _Fp1;
            _Fz1 = _freqCrossOverTarget / _Kfactor;
            _Fz2 = _Fz1;

            // The target Fint is needed here because CalcValueForC7 on the op-amp path reads Fint
            // and K.
            CalcFreqIntegratorFromCrossOverAndGainPSAndKfactor();

            if(_errorAmplifier is AmplifierTransAmp)
            {
                // For a transconductance amplifier, the order matters: C6 and C8 are both derived
                // from the R3 just computed.
                CalcValueForR3Type3CompBasedOnCrossOverFreq_CurrentModeCMT();
                CalcValueForR5Type3Comp_CurrentModeCMT();
                CalcValueForC6Type3CompBasedOnR3_CurrentModeCMT();
                CalcValueForC7Type3Comp_CurrentModeCMT();
                CalcValueForC8Type3CompBasedOnR3_CurrentModeCMT();
            }
            else
            {            
                // For an op-amp, the order matters: R5 feeds C8, Fint and K feed C7, C7 feeds C6,
                // and C6 feeds R3.
                CalcValueForR5();
                CalcValueForC8();
                CalcValueForC7();
                CalcValueForC6();
                CalcValueForR3();
                // Recomputes Fint from the actual R1 and C6, replacing the target value set above.
                CalcFreqIntegratorFromC6AndR1();
            }

            // Always called, so on the CMT path the Ge block holds these values before any later
            // gain or phase query.
            UpdateCmtCompensationValues();

            // Always returns true. The Type 3 search does not read the result.
            return true;
        }

        protected double CalcPhaseBoost(double targetCrossOver, double phaseMarginTarget)
        {
            // Calculates the power stage phase before calculating the phase boost.

            double phasePowerStage;
            CalcPhasePowerStage(targetCrossOver, out phasePowerStage);

            double temp = 2.5; //gives little more margin
            // Phase boost is (target margin − 90) − power stage phase + 2.5° of margin. For
            // example, with a 45° target and a −100° power stage phase, the boost is −45 + 100 +
            // 2.5 = 57.5°.
            double PhaseBoostNeeded = (phaseMarginTarget - 90) - phasePowerStage + temp;
            return PhaseBoostNeeded;
        }

        /// <summary>
        /// Returns false with no fields changed except _freqCrossOverTarget when the boost is 87°
        /// or more. Otherwise it sets K, the frequencies and all parts. The same formulas run
        /// whatever the amplifier type.
        /// </summary>
        protected virtual bool DesignType2Compensation(double TargetCrossoverFrequency)
        {
            _freqCrossOverTarget = TargetCrossoverFrequency;  //we say design cross over is the new target

            //STEP 1: Determine f(boost) amount, also called phase boost, based on desired phase margin
            double phaseBoostNeeded;

            phaseBoostNeeded = CalcPhaseBoost(TargetCrossoverFrequency, _phaseMarginTarget);

            // Returning false tells the caller's search that this crossover needs too much phase
            // boost for Type 2, so it moves the upper frequency bound down.
            if (phaseBoostNeeded >= 87)
            {
                return false;
            }
            else
            {
                double PhaseBoostInRads = phaseBoostNeeded * Math.PI / 180;
                // Type 2 K factor is tan((boost + 90°) / 2), from a single zero/pole pair. For
                // example, a 60° boost gives tan(75°) ≈ 3.73; as the boost nears 90° the tangent
                // grows without bound, which is why boosts of 87° or more are rejected above.
                double _ThetaOut = (PhaseBoostInRads + (Math.PI / 2)) / 2;
                _Kfactor = Math.Tan(_ThetaOut);

                // For example, fco = 20 kHz with K ≈ 3.73 gives Fp1 ≈ 74.6 kHz and Fz1 ≈ 5.36 kHz.
                _Fp1 = _freqCrossOverTarget * _Kfactor;
                _Fp2 = 0;
                _Fz1 = _freqCrossOverTarget / _Kfactor;
                _Fz2 = 0;

                // The target Fint is computed from fco, the power-stage gain and K, but the part
                // formulas below do not read it.
                CalcFreqIntegratorFromCrossOverAndGainPSAndKfactor();
                // R3 comes from R1 and the power-stage gain at fco. C6 then places the zero at Fz1
                // using that R3, and C7 places the pole at Fp1 using R3 and C6, so the order is
                // fixed.
                CalcValueForR3Type2CompBasedOnCrossOverFreq();
                CalcValueForC6Type2CompBasedOnR3();
                CalcValueForC7Type2Comp();


                //These components are not used in the T2 amp
                _C8 = 0;
                _R5 = 0;

                // Must follow the C6 calculation, because it recomputes Fint from the real R1 and
                // C6.
                CalcFreqIntegratorFromC6AndR1();

                UpdateCmtCompensationValues();

                return true;
            }
        }

        //---------------------------------------------------------------

        public OperationResult CalcType3CompensationValuesForWhatIfCaseBasedOnPolesAndZeroFreq()
        {
            // Runs the op-amp Type 3 formula chain whatever the amplifier type, starting from
            // whatever Fp1, Fz1, Fz2, K and Fint currently hold, for example values set through
            // the properties.
            CalcValueForR5();            
            CalcValueForC8();            
            CalcValueForC7();          
            CalcValueForC6();            
            CalcValueForR3();

            UpdateCmtCompensationValues();

            return new OperationResult(true, "Compensation Spec Calculated");
        }

        public OperationResult CalcType3CompensationValuesForWhatIfCaseBasedOnFreq()
        {
            // Parts come from user-set pole and zero frequencies and Fint. Amplifier types other
            // than op-amp and transconductance change no part and only refresh the CMT block.
            if(_errorAmplifier is AmplifierOpAmp)
            {
                // Fp1 and Fz1 set R5, then C8. Fint and R1 set C6 without subtracting C7. Fz2 sets
                // R3, and Fp2 then sets C7 from C6 and R3.
                CalcValueForR5();            
                CalcValueForC8();
            
                // C6 is derived without C7 here, because C7 is computed afterwards from C6 and R3.
                CalcValueForC6woC7();
            
                CalcValueForR3();
                CalcValueForC7BasedOnC6AndR3();
            }
            else if(_errorAmplifier is AmplifierTransAmp)
            {
                // C6 comes from Ro and Fint, R3 from C6 and Fz1, C8 from R1 and Fz2, and C7 from
                // Fp2. When Fint is 0 or less, C6 keeps its previous value.
                CalcValueForC6TransAmpWhatIf();
                CalcValueForR3TransAmpWhatIf();
                CalcValueForC8ForTransAmpWhatIf();
                CalcValueForC7BasedOnC6AndR3TransAmpWhatIf();
            }


            UpdateCmtCompensationValues();

            return new OperationResult(true, "Compensation Spec Calculated");
        }

        /// <summary>
        /// Type 2 parts from user-set frequencies. Fz1 places the zero and Fp1 or Fp2 the pole,
        /// depending on amplifier type.
        /// </summary>
        public virtual OperationResult CalcType2CompensationValuesForWhatIfCaseBasedOnFreq()
        {
            if (_errorAmplifier is AmplifierOpAmp)
            {
                // C6 is set from R1 and then R3 from C6 at the same Fz1, so R3 comes out equal to
                // R1.
                CalcValueForC6Type2CompBasedOnR1();

                CalcValueForR3Type2();
                CalcValueForC7Type2Comp();
            }
            else if (_errorAmplifier is AmplifierTransAmp)
            {
                // Transconductance path: C6 from Fp1 and Ro, then R3 from Fz1 and C6, then C7 from
                // Fp2 and R3.
                CalcValueForC6Type2CompTrans();
                CalcValueForR3Type2CompTrans();
                CalcValueForC7Type2CompTrans();
            }

            UpdateCmtCompensationValues();

            return new OperationResult(true, "Compensation Spec Calculated");
        }

        /// <summary>
        /// For example, Ro = 1 MΩ with Fp1 = 10 Hz gives C6 ≈ 15.9 nF.
        /// </summary>
        private double CalcValueForC6Type2CompTrans()
        {
            double Ro = ((AmplifierTransAmp)_errorAmplifier).Ro;
            double bottom = 2 * Math.PI * _Fp1 * Ro;
            _C6 = 1 / bottom;

            return _C6;
        }

        /// <summary>
        /// Places the zero at Fz1 using the C6 just computed.
        /// </summary>
        private double CalcValueForR3Type2CompTrans()
        {
            double bottom = 2 * Math.PI * _Fz1 * _C6;
            _R3 = 1 / bottom;

            return _R3;
        }

        /// <summary>
        /// Places the second pole at Fp2 using the R3 just computed.
        /// </summary>
        private double CalcValueForC7Type2CompTrans()
        {
            double temp2 = 2 * Math.PI * _R3 * _Fp2;
            _C7 = 1/temp2;
            return _R3;
        }

        //------------------------------ 4.Amplitude and Phase Graph Calculator -------------------------


        public OperationResult GetAmplitudeAndPhaseGraph(out LoopResponseCurve[] _Graphs, out LoopDetails _Details)
        {
            // The result returned at the end is whatever the last phase-compensation call in the
            // loop left here. The margin and warning checks do not change it.
            OperationResult opResult = new OperationResult();

            int NumberOfPoints = NUMBER_POINTS;

            int TempLogCount;
            double TempGainPS;
            double TempPSPhase;
            double TempEAGainVolts;
            double TempCompAmplGrpah;
            double TempCompPhaseGraph;
            // Four curves: power stage, error amplifier, compensation and total, all tagged
            // MinGain.
            LoopResponseCurve[] GraphsTemp = new LoopResponseCurve[4];
            GraphsTemp[0] = new LoopResponseCurve(LoopResponseChartTypes.PowerStage, LoopResponseConditions.MinGain);           
            GraphsTemp[1] = new LoopResponseCurve(LoopResponseChartTypes.ErrorAmp, LoopResponseConditions.MinGain);
            GraphsTemp[2] = new LoopResponseCurve(LoopResponseChartTypes.Compensation, LoopResponseConditions.MinGain);
            GraphsTemp[3] = new LoopResponseCurve(LoopResponseChartTypes.Total, LoopResponseConditions.MinGain);

            for (int i = 0; i < NumberOfPoints; i++)
            {
                // Log-spaced frequencies of 10·1.1^i, truncated to whole hertz. With 150 points,
                // this runs from 10 Hz up to about 10·1.1^149 ≈ 14.5 MHz. At low i, truncation can
                // repeat the same frequency.
                TempLogCount = (int)(10 * Math.Pow(1.1, (double)i));
                // The whole-hertz integer frequency is what every calculation and graph point
                // uses.
                opResult = CalcAmplitudePowerStage(TempLogCount, out TempGainPS);
                opResult = CalcPhasePowerStage(TempLogCount, out TempPSPhase);
                GraphsTemp[0].AddGraphData(new GainPhaseGraphData(TempGainPS, TempPSPhase, TempLogCount));

                //EA graph
                opResult = CalcAmplitudeErrorAmplifier(TempLogCount, out TempEAGainVolts);
                // The error-amplifier curve carries gain only; its phase is recorded as 0.
                GraphsTemp[1].AddGraphData(new GainPhaseGraphData(TempEAGainVolts, 0, TempLogCount));

                //Comp graphs
                opResult = CalcAmplitudeCompensation(TempLogCount, out TempCompAmplGrpah);
                opResult = CalcPhaseCompensation(TempLogCount, out TempCompPhaseGraph);
                // Compensation curve. The total curve after it adds the power-stage and
                // compensation values, in dB and in degrees.
                GraphsTemp[2].AddGraphData(new GainPhaseGraphData(TempCompAmplGrpah, TempCompPhaseGraph, TempLogCount));

                //Total Graph
                GraphsTemp[3].AddGraphData(new GainPhaseGraphData(TempGainPS + TempCompAmplGrpah, TempPSPhase + TempCompPhaseGraph, TempLogCount));
            }



            _Graphs = GraphsTemp;
            _Details = new LoopDetails();

            double GainCro;
            // CrossOverFreq receives the gain crossover frequency. It and the phase margin are
            // both −1 when no crossover was found.
            double PhaseMar = CalculatePhaseMargin(out GainCro);
            _Details.CrossOverFreq = GainCro;
            _Details.PhaseMargin = PhaseMar;

            double PhaseCro;
            // The phase crossover frequency is computed here but not stored in the details.
            double GainMar = CalculateGainMargin(out PhaseCro);
            _Details.GainMargin = GainMar;

            // Also refreshes _freqLCcorner for the checks below.
            _Details.LCcornerFreq = CalcFreqLCCorner();

            double tempGainPS;
            double tempGainCompGain;
            double tempCmd;
            double tempGainCmd;

            tempCmd = _Details.LCcornerFreq;
            CalcAmplitudeCompensation(tempCmd, out tempGainCompGain);
            CalcAmplitudePowerStage(tempCmd, out tempGainPS);
            tempGainCmd = tempGainPS + tempGainCompGain;

            // Total loop gain in dB at the LC corner. Zero or less means the gain crossed over
            // below the corner.
            _Details.GainAtLCcornerFreq = tempGainCmd;
            // The LC-corner check is applied only to voltage mode. A null _Controller skips
            // the check.
            if (_Details.GainAtLCcornerFreq <= 0 && _Controller != null && _Controller.ControlMethod == ControlMethods.VoltageMode)
            {
                _Details._DesignMessages.Add("Gain crosses over before LC corner frequency! This condition may cause poor transient response. To fix this problem, you could lower the LC corner freq by choosing a larger output capacitor.  You could also increase crossover frequency by updating the compensation components (if externally available). ", DesignMessage.DesignMessageTypes.Warning, DesignMessage.DesignMesssageCategory.GainCross);
            }

           


            double TempGainFZ1;
            double TempGainFZ2;
            double TempGainFZ3;
            double TempPhaseFZ1;
            double TempPhaseFZ2;
            double TempPhaseFZ3;
            double TempGainMinForLoop;
            double TempFreq;
            double TempPhaseMinForLoop;
            double TempMinGainPhase;
            

            // Voltage-mode only. Rebuilding from components overwrites the Fz and Fp fields with
            // values derived from the current parts.
            if (_Controller != null && _Controller.ControlMethod == ControlMethods.VoltageMode)
            {
                // When R5 and C8 are both zero or less, the network is treated as Type 2.
                if (_R5 <= 0 && _C8 <= 0)
                {
                    CalcPolesNZeroesType2BasedOnComponents();
                }
                else
                {
                    CalcPolesNZeroesType3BasedOnComponents();
                }

                // No warning when the LC corner is at or below both zeros.
                if (_Details.LCcornerFreq <= _Fz1 && _Details.LCcornerFreq <= _Fz2)
                {
                    //OK
                }
                else
                {
                    // A Type 2 design leaves Fz2 and Fp2 at 0, so the two-zero gain check is
                    // skipped.
                    if ((_Fz1 == 0 || _Fz2 == 0) && (_Fp1 == 0 || _Fp2 == 0))
                    {
                        //Probably t2 amp, don't do anythign
                    }
                    else
                    {
                        // Both zeros lie below the LC corner. The total gain is evaluated at each
                        // zero; if both are positive, the search looks for the lowest gain between
                        // them, erroring at 0 dB or less and warning at 5 dB or less.
                        if (_Details.LCcornerFreq > _Fz1 && _Details.LCcornerFreq > _Fz2)
                        {
                            CalcAmplitudeCompensation(_Fz2, out TempGainFZ1);
                            CalcAmplitudePowerStage(_Fz2, out TempGainFZ2);
                            TempGainFZ3 = TempGainFZ2 + TempGainFZ1;

                            CalcAmplitudeCompensation(_Fz1, out TempGainFZ1);
                            CalcAmplitudePowerStage(_Fz1, out TempGainFZ2);
                            TempGainFZ2 = TempGainFZ2 + TempGainFZ1;

                            if (TempGainFZ2 > 0 && TempGainFZ3 > 0)
                            {
                                FindLowestClosedLoopGainBetweenTwoFrequencies(_Fz1, _Fz2, out TempFreq, out TempGainMinForLoop);

                                if (TempGainMinForLoop <= 0)
                                {
                                    _Details._DesignMessages.Add("Gain dips below zero before LC corner frequency! This condition may cause poor transient response.", DesignMessage.DesignMessageTypes.Error, DesignMessage.DesignMesssageCategory.GainCross);
                                }
                                else if (TempGainMinForLoop <= 5)
                                {
                                    _Details._DesignMessages.Add("Gain is close to zero before LC corner frequency! This condition may cause poor transient response.", DesignMessage.DesignMessageTypes.Warning, DesignMessage.DesignMesssageCategory.GainCross);
                                }
                            }
                            else
                            {
                                _Details._DesignMessages.Add("Gain dips below zero before LC corner frequency! This condition may cause poor transient response.", DesignMessage.DesignMessageTypes.Error, DesignMessage.DesignMesssageCategory.GainCross);
                            }
                        }
                        else
                        {
                            // The LC corner lies above one zero and at or below the other, so the
                            // search runs from the lower zero up to the corner. For example, Fz1 =
                            // 3 kHz, Fz2 = 8 kHz and a 5 kHz corner give a search from 3 kHz to 5
                            // kHz.
                            if (_Fz1 < _Fz2)
                            {
                                TempPhaseFZ3 = _Fz1;
                            }
                            else
                            {
                                TempPhaseFZ3 = _Fz2;
                            }

                            CalcAmplitudeCompensation(TempPhaseFZ3, out TempPhaseFZ1);
                            CalcAmplitudePowerStage(TempPhaseFZ3, out TempPhaseFZ2);
                            TempPhaseFZ2 = TempPhaseFZ2 + TempPhaseFZ1;

                            if (TempPhaseFZ2 > 0)
                            {
                                FindLowestClosedLoopGainBetweenTwoFrequencies(TempPhaseFZ3, _Details.LCcornerFreq, out TempMinGainPhase, out TempPhaseMinForLoop);

                                // Messages for the minimum found are raised only when the gain
                                // crossover lies above the LC corner.
                                if (_Details.CrossOverFreq > _Details.LCcornerFreq)
                                {
                                    if (TempPhaseMinForLoop <= 0)
                                    {
                                        _Details._DesignMessages.Add("Gain dips below zero before LC corner frequency! This condition may cause poor transient response.", DesignMessage.DesignMessageTypes.Error, DesignMessage.DesignMesssageCategory.GainCross);
                                    }
                                    else if (TempPhaseMinForLoop <= 5)
                                    {
                                        _Details._DesignMessages.Add("Gain is close to zero before LC corner frequency! This condition may cause poor transient response.", DesignMessage.DesignMessageTypes.Warning, DesignMessage.DesignMesssageCategory.GainCross);
                                    }
                                }
                            }
                            else
                            {
                                _Details._DesignMessages.Add("Gain dips below zero before LC corner frequency! This condition may cause poor transient response.", DesignMessage.DesignMessageTypes.Error, DesignMessage.DesignMesssageCategory.GainCross);
                            }
                        }
                    }
                }
            }


            // The flag starts true and is overwritten by the check, since the bandwidth range is
            // never reversed.
            bool GainExceededErrorAmpGain = true;
            // Uses no margin (false), so only a real excess over the amplifier gain raises the
            // warning.
            CheckForCompGainExceedingErrorAmpGainBetweenTwoFreq(_errorAmplifier.freqBandwidth / 10, _errorAmplifier.freqBandwidth, out GainExceededErrorAmpGain, false);

            if (GainExceededErrorAmpGain)
            {
                _Details._DesignMessages.Add("The gain of the compensation is exceeding the gain of the open loop error amplifier! This is unrealistic because the open loop error amplifier bounds the compensation. Without correct compensation the design will most likely be unstable. To fix the problem, lower the target crossover frequency or change the compensation to fit inside the bounds of the Error Amplifier.", DesignMessage.DesignMessageTypes.Warning, DesignMessage.DesignMesssageCategory.CompensationExceedsErrorAmplifier);
            }

            // Also refreshes _freqLCcorner and _freqPowerStageCrossOver as side effects.
            double LowLimitForCrossOverCalc = CalcLowLimitForCrossOver();

            if (_freqCrossOverTarget < LowLimitForCrossOverCalc)
            {
                _Details._DesignMessages.Add("Unable to calculate compensation for this LC filter combination. Corner frequency is too high! Solve this by increasing the output capacitor value.", DesignMessage.DesignMessageTypes.Error, DesignMessage.DesignMesssageCategory.CompensationFailure);
            }

            

            // Both calls recompute and store their fields, so the details reflect the current
            // capacitors and load.
            _Details.FreqSwitching = freqSwitching;
            _Details.ESRzeroFreq = CalcFreqESRZero();
            _Details.IntegratorFreq = Fint;
            _Details.DominantPoleFreq = CalcFreqDominantPole();

            // Only an explicit CurrentMode controller sets the flag; a null controller or any
            // other method leaves it false.
            if (_Controller == null)
            {
                _Details.CurrentMode = false;
            }
            else if (_Controller.ControlMethod == ControlMethods.CurrentMode)
            {
                _Details.CurrentMode = true;
            }
            else
            {
                _Details.CurrentMode = false;
            }
                            

            return opResult;
        }

        /// <summary>
        /// Searches 1 kHz to 100 MHz for the phase crossover. Returns the total gain there in dB,
        /// or −1 when none is found.
        /// </summary>
        public virtual double CalculateGainMargin(out double PhaseXoverPoint)
        {
            double lowestFreq = 1000;
            double highestFreq = 100000000;


            return CalculateGainMargin(lowestFreq, highestFreq, out PhaseXoverPoint);
        }

        /// <summary>
        /// The bisection starts from the given range, but any retry always uses 1 kHz to 100 MHz.
        /// </summary>
        protected virtual double CalculateGainMargin(double startLowFreq, double startHighFreq, out double PhaseXoverPoint)
        {
            double FreqX1 = startLowFreq;
            double FreqX2 = startHighFreq;

            double GainCrossPoint;
            double GainPower;
            double GainCompee;
            double TempNumberOne;
            double TempNumberTwo;
            double TempNumberThree;
            double FreqAverage = FreqX1;
            int Count = 0;
            
            // Bisection for the phase crossover, where the total phase passes through 0 within
            // ±0.0001°. This assumes phase falls with frequency over the interval.
            for (Count = 0; Count < NUMBER_POINTS; Count++)
            {
                FreqAverage = (FreqX1 + FreqX2) / 2;
                CalcPhaseCompensation(FreqAverage, out TempNumberTwo);
                CalcPhasePowerStage(FreqAverage, out TempNumberOne);
                TempNumberThree = TempNumberOne + TempNumberTwo;

                // A positive total phase moves the low end up, and a negative one moves the high
                // end down. For example, the first trial on 1 kHz to 100 MHz is about 50 MHz.
                if (TempNumberThree > .0001)
                {
                    FreqX1 = FreqAverage;
                }
                else if (TempNumberThree < -.0001)
                {
                    FreqX2 = FreqAverage;
                }
                else
                {
                    break;
                }

            }

            // If the tight tolerance never converges, the search restarts over 1 kHz–100 MHz with
            // a looser ±1° tolerance. If that also fails, −1 is returned as a "not found" marker,
            // for both the gain and the frequency.
            if (Count >= NUMBER_POINTS)
            {
                FreqX1 = 1000;
                FreqX2 = 100000000;
                FreqAverage = FreqX1;
                Count = 0;

                for (Count = 0; Count < NUMBER_POINTS; Count++)
                {
                    FreqAverage = (FreqX1 + FreqX2) / 2;
                    CalcPhaseCompensation(FreqAverage, out TempNumberTwo);
                    CalcPhasePowerStage(FreqAverage, out TempNumberOne);
                    TempNumberThree = TempNumberOne + TempNumberTwo;

                    if (TempNumberThree > 1)
                    {
                        FreqX1 = FreqAverage;
                    }
                    else if (TempNumberThree < -1)
                    {
                        FreqX2 = FreqAverage;
                    }
                    else
                    {
                        break;
                    }

                }

                if (Count >= NUMBER_POINTS)
                {
                    PhaseXoverPoint = -1;
                    return -1;
                }
                else
                {
                    CalcAmplitudeCompensation(FreqAverage, out GainCompee);
                    CalcAmplitudePowerStage(FreqAverage, out GainPower);
                    GainCrossPoint = GainCompee + GainPower;

                    PhaseXoverPoint = FreqAverage;
                    return GainCrossPoint;
                }
            }
            else
            {
                // Total loop gain in dB at the phase crossover, reported as the gain margin value.
                CalcAmplitudeCompensation(FreqAverage, out GainCompee);
                CalcAmplitudePowerStage(FreqAverage, out GainPower);
                GainCrossPoint = GainCompee + GainPower;

                PhaseXoverPoint = FreqAverage;
                return GainCrossPoint;
            }
        }

        /// <summary>
        /// Searches 10 Hz to 1 MHz for the gain crossover and returns the total phase there.
        /// </summary>
        public double CalculatePhaseMargin(out double GainXoverPoint)
        {
            double lowestFreq = 10;
            double highestFreq = 1000000;

            return CalculatePhaseMargin(lowestFreq, highestFreq, out GainXoverPoint);
        }

        protected virtual double CalculatePhaseMargin(double startLowFreq, double startHighFreq, out double GainXoverPoint)
        {
            double FreqX1 = startLowFreq;
            double FreqX2 = startHighFreq;

            double GainCompee;
            double GainPower;
            double GainCrossPoint;
            double PhaseCompee;
            double PhasePower;
            double PhaseCrossPoint;
            double FreqAverage = FreqX1;
            int Count = 0;
                        
            // Bisection for the gain crossover, where the total gain passes through 0 dB within
            // ±0.0001 dB, between 10 Hz and 1 MHz by default. This assumes gain falls with
            // frequency.
            for (Count = 0; Count < NUMBER_POINTS; Count++)
            {
                FreqAverage = (FreqX1 + FreqX2) / 2;
                CalcAmplitudeCompensation(FreqAverage, out GainCompee);
                CalcAmplitudePowerStage(FreqAverage, out GainPower);
                GainCrossPoint = GainPower + GainCompee;

                // A positive gain means the crossover lies higher, so the low end moves up.
                if (GainCrossPoint > .0001)  
                {
                    FreqX1 = FreqAverage;
                }
                else if (GainCrossPoint < -.0001)  
                {
                    FreqX2 = FreqAverage;
                }
                else
                {
                    break;
                }
            }

            // −1 for both outputs means no crossover was found within NUMBER_POINTS halvings.
            if (Count >= NUMBER_POINTS)
            {
                GainXoverPoint = -1;
                return -1;
            }

            // The frequency is stored before the phase is computed, so both outputs refer to the
            // same point.
            GainXoverPoint = FreqAverage;

            CalcPhaseCompensation(FreqAverage, out PhaseCompee);
            CalcPhasePowerStage(FreqAverage, out PhasePower);
            PhaseCrossPoint = PhaseCompee + PhasePower;

            return PhaseCrossPoint;
           
        }

        //----------------------------------4. General Purpose calculation functions--------------


        public double CalcFreqESRZero()
        {
            // Bulk capacitance is the part value times the quantity.
            double TotalCapacitorCapacitance = _capacitor.Quantity * _capacitor.Value;
            double TotalCapacitance = TotalCapacitorCapacitance;
            double TotalCapacitorHighFreqCapacitance = 0;

            // ESR is divided by quantity because identical capacitors share the current in
            // parallel. The high-frequency bank's ESR is added in series rather than paralleled.
            double PrimaryCapacitorESR = _capacitor.MaxESR / _capacitor.Quantity;

            double HighFreqCapacitorESR = 0;
            double WeightedTotalCapacitorESR = PrimaryCapacitorESR;

            if (_capacitorHighFrequency != null)
            {
                TotalCapacitorHighFreqCapacitance = _capacitorHighFrequency.Quantity * _capacitorHighFrequency.Value;
                TotalCapacitance = TotalCapacitorHighFreqCapacitance + TotalCapacitorCapacitance;

                HighFreqCapacitorESR = _capacitorHighFrequency.MaxESR / _capacitorHighFrequency.Quantity;
                WeightedTotalCapacitorESR = PrimaryCapacitorESR + HighFreqCapacitorESR;
            }


            // For example, two 100 µF parts of 10 mΩ each give 5 mΩ and 200 µF, so the zero is
            // about 159 kHz.
            _freqESRzero = 1 / (2 * Math.PI * WeightedTotalCapacitorESR * TotalCapacitance);
            return _freqESRzero;

        }

        /// <summary>
        /// Angle of Wpt at s. CalcPhasePowerStage scales it by −180/π and wraps it.
        /// </summary>
        protected virtual double Angpt(Complex s)
        {
            Complex Wpt1 = Wpt(s);
            double AngPt2 = Wpt1.Angle();


            return AngPt2;
        }

        protected virtual OperationResult CalcAmplitudePowerStage(double freq, out double gain)
        {

            // s is built as −j·2πf. The phase routines compensate for this sign by negating the
            // angle.
            Complex I = new Complex(0, -1);
            Complex S = 2 * Math.PI * I * freq;

            // When the CMT blocks exist, they replace the voltage-mode power stage model with the
            // full loop expression.
            if (UseCmtBlocks && CmtXLCBlock != null)
            {
                // The CMT loop expression replaces Wpt entirely, so the capacitor and load fields
                // do not affect this result.
                Complex temp2 = CmtLoopGainTotalTransferFunction(S);
                gain = ElectricalEngineering.ConvertVoltsPerVoltToDecibels(temp2.mag);
                return new OperationResult(true, "Gain CMT Control to Output calculated");
            }

            double Gain;

            try
            {
                Complex PowerFun = Wpt(S);
                // Math.Log10 returns −infinity for a zero magnitude and NaN for a NaN magnitude,
                // without throwing, so the catch only covers exceptions raised inside Wpt.
                Gain = 20 * (Math.Log10(Math.Abs(PowerFun.mag)));
            }
            catch (Exception)
            {
                gain = 0;
                return new Engine.OperationResult(false, "Failed attempting to calculate gain of Power Stage");
            }

            // Power-stage gain in dB. For example, a magnitude of 0.1 gives −20 dB.
            gain = Gain;
            return new OperationResult(true, "");
        }

        protected double CalcFreqDominantPole()
        {
            // Uses one capacitor's value, not the whole bank. With a zero load resistance (no
            // output current), this divides by zero and gives infinity.
            _freqDominantPole = 1 / (2 * Math.PI * _capacitor.Value * _resistanceLoad);

            return _freqDominantPole;

        }

        /// <summary>
        /// Converts the angular result to hertz by dividing by 2π.
        /// </summary>
        protected double CalcFreqDominantPole(double inductorValue, double inductorDcr, double capacitance, double capEsr, double VoltsOut, double CurrentOut)
        {
            double WdominantPole = CalcOmegaDominantPole(inductorValue, inductorDcr, capacitance, capEsr, VoltsOut, CurrentOut);
            double FreqDom = WdominantPole / (2 * Math.PI);
            return FreqDom;
           
        }

        /// <summary>
        /// Uses the bulk capacitor's single value and ESR with the stored inductor, output voltage
        /// and output current.
        /// </summary>
        private double CalcOmegaDominantPole(){
            return CalcOmegaDominantPole(_inductor.Value, _inductor.DCR, _capacitor.Value, _capacitor.MaxESR, _voltsOut, _currentOut);
        }

        /// <summary>
        /// ω = (1/√(LC))·√(1+DCR/R)/√(1+ESR/R). For example, 1 µH and 100 µF with a large load
        /// resistance give 1e5 rad/s, about 15.9 kHz.
        /// </summary>
        private double CalcOmegaDominantPole(double InductorValue, double InductorDCR, double Capacitance, double CapESR, double VoltsOut, double CurrentOut){
            double RLoad;
            // A zero CurrentOut makes RLoad infinite, which reduces the ESR and DCR terms to 1.
            RLoad = VoltsOut / CurrentOut;

            double FirstNumerator = 1 / Math.Pow((InductorValue * Capacitance), .5);
            double SecondNumerator = Math.Pow((1 + InductorDCR / RLoad), .5);
            double SecondDemonator = Math.Pow((1 + CapESR / RLoad), .5);

            double FirstNumberThenDivide = FirstNumerator * SecondNumerator / SecondDemonator;


            return FirstNumberThenDivide;
           
        }

        /// <summary>
        /// Q = 1/(ω·(L/(DCR+R) + C·(ESR + DCR∥R))), where R is Vout/Iout and ω comes from
        /// CalcOmegaDominantPole with the same arguments.
        /// </summary>
        protected double CalcQCurrentMode(double WdomPole, double InductorValue, double InductorDCR, double Capacitance, double CapESR, double VoltsOut, double CurrentOut)
        {
            double Temp, TempDenominator, TempJustDenominator;
            double RLoad;
            RLoad = VoltsOut / CurrentOut;

            double WdominantPole = CalcOmegaDominantPole(InductorValue, InductorDCR, Capacitance, CapESR, VoltsOut, CurrentOut);

            TempDenominator = InductorValue / (InductorDCR + RLoad);
            TempJustDenominator = Capacitance * ((CapESR + (1 / ((1 / InductorDCR) + (1 / RLoad)))));

            Temp = 1 / WdominantPole * (1 / (TempDenominator + TempJustDenominator));

            return Temp;
        }

        /// <summary>
        /// Applies the current-mode Q formula to the stored inductor, bulk capacitor, output
        /// voltage and output current.
        /// </summary>
        protected double CalcQCurrmentMode(){
            return CalcQCurrentMode(CalcOmegaDominantPole(), _inductor.Value, _inductor.DCR, _capacitor.Value, _capacitor.MaxESR, _voltsOut, _currentOut);
        }

        /// <summary>
        /// Error-amplifier gain in dB at one frequency, used for the amplifier curve and the
        /// gain-limit checks.
        /// </summary>
        protected virtual OperationResult CalcAmplitudeErrorAmplifier(double freq, out double gain)
        {
            double MagHolder;

            Complex I = new Complex(0, -1);
            // The CMT path uses the Ge block's open response, while the closed form calls the
            // amplifier's GainInVoltsPerVolt.
            if (UseCmtBlocks && CmtGeBlock != null)
            {
                gain = 20 * (Math.Log10(CmtGeBlock.CalculateResponse(2 * Math.PI * freq * I).mag));
                return new OperationResult(true, "Gain CMT Compensation calculated");
            }

            try
            {
                Complex S = 2 * Math.PI * freq * I;

                Complex WerrorAmpTemp = WerrorAmp(S);
                MagHolder = 20 * (Math.Log10(Math.Abs(WerrorAmpTemp.mag)));
            }
            catch (Exception)
            {
                gain = 0;
                return new Engine.OperationResult(false, "Failed attempting to calculate gain of Power Stage");
            }

            gain = MagHolder;
            return new OperationResult(true, "");

        }

        protected virtual Complex WerrorAmp(Complex s)
        {
            return _errorAmplifier.GainInVoltsPerVolt(s);
        }

        /// <summary>
        /// There is no try/catch here, so an exception from Wcomp or the Ge block reaches the
        /// caller. A zero magnitude gives −infinity dB.
        /// </summary>
        protected virtual OperationResult CalcAmplitudeCompensation(double freq, out double gain)
        {
            Complex I = new Complex(0, -1);
            if (UseCmtBlocks && CmtGeBlock != null)
            {
                gain = 20 * (Math.Log10(CmtGeBlock.CalculateResponseClosedLoop(2 * Math.PI * freq * I).mag));
                return new OperationResult(true, "Gain CMT Compensation calculated");
            }

            I = new Complex(0, -1);
            Complex Wcomp1 = Wcomp(2 * Math.PI * freq * I);

            double holder;
            double TempVar = Wcomp1.mag;

            holder = 20 * (Math.Log10(Math.Abs(TempVar)));

            gain = holder;

            return new OperationResult(true, "CalcAmplitudeCompensation Complete.");
        }




        /// <summary>
        /// The CMT path returns the negated closed-loop phase of the Ge block. The closed form
        /// returns the Wcomp angle in degrees, folded by 180°.
        /// </summary>
        protected virtual OperationResult CalcPhaseCompensation(double freq, out double phase)
        {
            Complex I = new Complex(0, -1);
            if (UseCmtBlocks && CmtGeBlock != null)
            {
                phase = CmtGeBlock.CalculateResponseClosedLoop(2 * Math.PI * freq * I).phase;
                // The CMT path negates the phase, to undo the −j convention used to build s.
                phase = -phase;
                return new OperationResult(true, "Phase CMT calculated");
            }

            // Unlike the gain path, this path uses +j. The ±180° shift below then folds the
            // inverting-amplifier angle into the range used by the power stage phase.
            I = new Complex(0, 1);
            Complex Wcomp1 = Wcomp(2 * Math.PI * freq * I);
            double TempVar;
            
            TempVar = Wcomp1.Angle(true);
            phase = TempVar;

            // For example, 120° becomes −60° and −80° becomes 100°.
            if (phase > 90)
            {
                phase = phase - 180;
            }
            else
            {
                phase = phase + 180;
            }


            return new OperationResult(true, "CalcPhaseCompensation Complete."); ;
        }

        /// <summary>
        /// Power-stage phase in degrees. On failure the phase is set to 0 and a failed result is
        /// returned.
        /// </summary>
        protected virtual OperationResult CalcPhasePowerStage(double freq, out double phase)
        {
            double TempVar2;

            // NOTE: Powerstage waves are modeled as [+jw0]. Thus, positive phase
            //       is in [-j]*atan(wi/w0) format. Hence, we multiply phase with
            //       -1 to get [+j]*atan(wi/w) representation of phase.

            Complex I = new Complex(0, -1);
            try
            {
                if (UseCmtBlocks && CmtXLCBlock != null)
                {
                    phase = CmtLoopResponseAngleFunction(2 * Math.PI * freq * I);
                    // A NaN angle is turned into an exception, so the caller gets a failed result
                    // with the phase set to 0 rather than NaN.
                    if (double.IsNaN(phase)) { throw new Exception(); }
                    // The CMT path returns before the wrap below, so its phase is never folded by
                    // 360°.
                    phase = phase * (-180 / Math.PI);
                    return new OperationResult(true, "Phase CMT calculated");
                }

                TempVar2 = Angpt(2 * Math.PI * freq * I);
                TempVar2 *= (-180 / Math.PI);
            }
            catch (Exception)
            {
                phase = 0;
                return new Engine.OperationResult(false, "Failed attempting to calculate Phase of Power Stage");
            }

            phase = TempVar2;

            // A phase above 90° is wrapped down by 360°, so a lagging phase reads as a negative
            // number and the sum with the compensation phase stays continuous.
            if (TempVar2 > 90)
            {
                // For example, 120° becomes −240°.
                phase = TempVar2 - 360;
            }
            else
            {
                phase = TempVar2;
            }

            return new OperationResult(true, "");

        }

        /// <summary>
        /// Op-amp network transfer function. The zeros come from C8·(R1+R5) and C6·R3, the
        /// integrator from s·(C6+C7)·R1, and the poles from C8·R5 and R3 with C6 and C7 in series,
        /// times the amplifier bandwidth pole. With R5 and C8 at 0, the C8 factors become 1, and
        /// the same expression gives a Type 2 network.
        /// </summary>
        protected virtual Complex Wcomp(Complex s)
        {
            Complex WcompTemp = new Complex();
            Complex WcompLogic1 = new Complex();
            Complex WcompLogic2 = new Complex();
            Complex WcompLogic3 = new Complex();

            Complex pC8 = new Complex(_C8, 0);
            Complex pC7 = new Complex(_C7, 0);
            Complex pC6 = new Complex(_C6, 0);
            Complex pR5 = new Complex(_R5, 0);
            Complex pR3 = new Complex(_R3, 0);
            Complex pR1 = new Complex(_R1, 0);

            //Top of Wcomp
            WcompLogic1 = (1 + s * pC8 * (pR1 + pR5)) * (1 + s * pC6 * pR3);

            //Bottom of Wcomp (looks more complicated than it really is)
                WcompLogic2 = s * (pC6 + pC7) * pR1 * (1 + s * pC8 * pR5) * (1 + s * pR3 * ((pC6 * pC7) / (pC6 + pC7)));
           


            //Multiply by impedance
            WcompLogic2 *= CalcImpedanceAtFreq(_errorAmplifier.freqBandwidth, s);


            // Used for every amplifier type; the closed-form compensation model does not branch on
            // op-amp or transconductance.
            WcompTemp = WcompLogic1 / WcompLogic2;


            return WcompTemp;
        }

        /// <summary>
        /// Closed-form power-stage response: the output filter and load form a divider against the
        /// FET, DCR and inductor, scaled by the modulator gain.
        /// </summary>
        protected virtual Complex Wpt(Complex s)
        {
            Complex wpTemp = new Complex();
            Complex power1 = new Complex();
            Complex Power2 = new Complex();
            Complex Power3 = new Complex();

            // Output capacitor branch: ESR divided among parallel parts, in series with the total
            // bank capacitance. It is then placed in parallel with the load, and the result is
            // divided against the FET, DCR and inductor impedance.
            power1 = _capacitor.MaxESR / _capacitor.Quantity + (1 / (s * _capacitor.Value * _capacitor.Quantity));
            Power2 = _resistanceFETtop + _inductor.DCR + (_inductor.Value * s);
            // With zero output current, _resistanceLoad is 0, so this parallel combination
            // collapses to 0 and the power stage gain becomes zero.
            Power3 = (power1 * _resistanceLoad) / (power1 + _resistanceLoad);
            // At low frequency the capacitor branch is large, so Power3 approaches the load
            // resistance and the gain tends toward K·R/(R+Rfet+DCR).
            wpTemp = (_kPulseWidthModulator * Power3) / (Power3 + Power2);

            return wpTemp;

        }

        /// <summary>
        /// The base calculator adds no part-specific checks and always succeeds.
        /// </summary>
        protected virtual OperationResult CheckPartSpecificRequirements(ref LoopDetails _Details)
        {
            return new OperationResult(true, "Success.");
        }

        /// <summary>
        /// Pole-zero form built from the Fz, Fp and bandwidth frequencies rather than from the part
        /// values: two zero factors over three pole factors.
        /// </summary>
        protected virtual Complex Wpz(Complex s) //Fz1,2  Fp1,2
        {

            //Note to self...this is only a special case!

            Complex Z1LoopComp;
            Complex Z2LoopComp;
            Complex Z3LoopComp;
            Complex Z_FavLoopComp;
            Complex Z4ErrorAmp;

            Z1LoopComp = CalcImpedanceAtFreq(_Fz1, s);
            Z2LoopComp = CalcImpedanceAtFreq(_Fz2, s);
            Z3LoopComp = CalcImpedanceAtFreq(_Fp1, s);
            Z_FavLoopComp = CalcImpedanceAtFreq(_Fp2, s);
            Z4ErrorAmp = CalcImpedanceAtFreq(_errorAmplifier.freqBandwidth, s);

            // Every factor comes from CalcImpedanceAtFreq, so any frequency left at 0 makes its
            // factor infinite.
            Complex RetVal = Z1LoopComp * Z2LoopComp / (Z3LoopComp * Z_FavLoopComp * Z4ErrorAmp);

            return RetVal;

        }

        public Complex CalcImpedanceAtFreq(double Frequency, Complex S)
        {
            // Returns the single-pole/zero factor 1 + s/(2πf). A frequency of 0 gives infinity,
            // which is why Type 2's zeroed Fz2 and Fp2 break Wpz.
            return 1 + (S / (2 * Math.PI * Frequency));
        }

        protected double CalcFreqLCCorner()
        {

            double TotalCapacitorCapacitance = _capacitor.Quantity * _capacitor.Value;
            double TotalCapacitance = TotalCapacitorCapacitance;
            double TotalCapacitorHighFreqCapacitance = 0;
            if (_capacitorHighFrequency != null)
            {
                TotalCapacitorHighFreqCapacitance = _capacitorHighFrequency.Quantity * _capacitorHighFrequency.Value;
                TotalCapacitance = TotalCapacitorHighFreqCapacitance + TotalCapacitorCapacitance;
            }


            // Includes the high-frequency bank in the capacitance when one is set. For example, 1
            // µH with 100 µF gives a corner of about 15.9 kHz.
            _freqLCcorner = 1 / (2 * Math.PI * Math.Sqrt(_inductor.Value * TotalCapacitance));
            return _freqLCcorner;
        }

        /// <summary>
        /// Estimates the power-stage crossover from the low-frequency gain, the LC corner and the
        /// ESR zero in closed form, and stores it in _freqPowerStageCrossOver.
        /// </summary>
        protected virtual double CalcFreqPowerStageCrossover()
        {
            double FreqZeroESR;
            double FreqCornerLC;

            //Since it's not possible to solve for fco in the power stage directly,
            // we will find the power state gain at 10 Hz, and use that to calculate 
            // fco.

            //10 Hz
            Complex Xs = new Complex(0, -1);
            Xs = Xs * 2 * Math.PI * 10;

            // The linear magnitude of Wpt at 10 Hz is used as the low-frequency gain G.
            double TempGain = Wpt(Xs).mag;

            // This needs _freqESRzero and _freqLCcorner to be computed first; otherwise their
            // default of 0 yields a division by zero above.
            FreqZeroESR = 2 * Math.PI * _freqESRzero;
            FreqCornerLC = 2 * Math.PI * _freqLCcorner;

            double LocalNumbOne = 1 / (2 * FreqZeroESR);

            // A negative discriminant makes Math.Sqrt return NaN. That NaN would then flow into
            // the low-limit calculation.
            double LocalNumbTwo = Math.Pow(TempGain, 2) * Math.Pow(FreqCornerLC, 2) - 4 * Math.Pow(FreqZeroESR, 2) + 4 * Math.Pow(FreqZeroESR, 2) * TempGain;

            double TempNumb = (TempGain * FreqCornerLC) + Math.Sqrt(LocalNumbTwo);



            // fco = (ωLC/2π)·(G·ωLC + √disc)/(2·ωESR), with the ω values in rad/s.
            _freqPowerStageCrossOver = LocalNumbOne * TempNumb * FreqCornerLC / (2 * Math.PI);

            return _freqPowerStageCrossOver;
        }

        protected double CalcFreqIntegratorFromC6AndR1()
        {
            double TempNumber = 2 * Math.PI * _R1 * _C6;
            // An R1·C6 product of zero yields an Fint of 0 rather than infinity.
            if (TempNumber == 0)
            {
                _freqIntegratorPoleCrossOver = 0;
                return _freqIntegratorPoleCrossOver;
            }

            // For example, R1 = 10 kΩ and C6 = 10 nF give an Fint of about 1.59 kHz.
            _freqIntegratorPoleCrossOver = 1 / TempNumber;
            return _freqIntegratorPoleCrossOver;
        }

        /// <summary>
        /// Reads _freqCrossOverTarget and _Kfactor, so both must be set for the current design
        /// first.
        /// </summary>
        protected double CalcFreqIntegratorFromCrossOverAndGainPSAndKfactor()
        {
            double LocalGainPSAtCrossOver;
            CalcAmplitudePowerStage(_freqCrossOverTarget, out LocalGainPSAtCrossOver);

            // Integrator frequency is fco · 10^(−Gps/20) / K². For example, with fco = 20 kHz, Gps
            // = −20 dB and K = 2, the result is 20000 · 10 / 4 = 50 kHz.
            _freqIntegratorPoleCrossOver = (_freqCrossOverTarget * Math.Pow(10, (-1 * LocalGainPSAtCrossOver) / 20)) / Math.Pow(_Kfactor, 2);

            return _freqIntegratorPoleCrossOver;
        }

        /// <summary>
        /// Reads _freqCrossOverTarget and Fint and overwrites _Kfactor, which the Type 3 op-amp C7
        /// formula reads.
        /// </summary>
        protected double CalcKfactorFromFreqIntegrator()
        {
            double LocalGainPSAtCrossOver;
            CalcAmplitudePowerStage(_freqCrossOverTarget, out LocalGainPSAtCrossOver);

            // This is the inverse of CalcFreqIntegratorFromCrossOverAndGainPSAndKfactor. It needs
            // a nonzero Fint, or the division goes to infinity.
            _Kfactor = Math.Sqrt((_freqCrossOverTarget * Math.Pow(10, (-1 * LocalGainPSAtCrossOver) / 20)) / _freqIntegratorPoleCrossOver);

            return _Kfactor;
        }


        //---------------------------------------------- --- ------------- -------------------------
        //---------------------------------------------- START OF PROPERTIES -------------------------
        //---------------------------------------------- --- ------------- -------------------------

        public double FcrossOver
        {
            get
            {
                return _freqCrossOverTarget;
            }

            set
            {
                // The property setters here silently ignore negative values.
                if (value >= 0)
                {
                    _freqCrossOverTarget = value;
                }
            }
        }

        /// <summary>
        /// CalcValueForC6 and the what-if C6 formulas write C6 only when this is above 0; otherwise
        /// C6 keeps its previous value.
        /// </summary>
        public double Fint
        {
            get
            {
                return _freqIntegratorPoleCrossOver;
            }

            set
            {
                if (value >= 0)
                {
                    _freqIntegratorPoleCrossOver = value;
                }
            }
        }

        /// <summary>
        /// The design and rebuild methods write _Fp1 and the other frequency fields directly,
        /// bypassing these setters and their nonnegative check.
        /// </summary>
        public double Fp1
        {
            get
            {
                return _Fp1;
            }

            set
            {
                if (value >= 0)
                {
                    _Fp1 = value;
                }
            }
        }

        public double Fp2
        {
            get
            {
                return _Fp2;
            }

            set
            {
                if (value >= 0)
                {
                    _Fp2 = value;
                }
            }
        }

        public double Fz1
        {
            get
            {
                return _Fz1;
            }

            set
            {
                if (value >= 0)
                {
                    _Fz1 = value;
                }
            }
        }

        public double Fz2
        {
            get
            {
                return _Fz2;
            }

            set
            {
                if (value >= 0)
                {
                    _Fz2 = value;
                }
            }
        }

        /// <summary>
        /// Component values are in farads and ohms, since every formula uses them in 1/(2π·R·C).
        /// Virtual, so a derived calculator can redirect them.
        /// </summary>
        public virtual double C6
        {
            get
            {
                return _C6;
            }

            set
            {
                if (value >= 0)
                {
                    _C6 = value;
                }
            }
        }

        public virtual double C7
        {
            get
            {
                return _C7;
            }

            set
            {
                if (value >= 0)
                {
                    _C7 = value;
                }
            }
        }

        public virtual double C8
        {
            get
            {
                return _C8;
            }

            set
            {
                if (value >= 0)
                {
                    _C8 = value;
                }
            }
        }

        /// <summary>
        /// The divider top resistor. Almost every op-amp formula scales from it, so it must be
        /// positive before any part is computed.
        /// </summary>
        public virtual double R1
        {
            get
            {
                return _R1;
            }

            set
            {
                if (value >= 0)
                {
                    _R1 = value;
                }
            }
        }

        public virtual double R2
        {
            get
            {
                return _R2;
            }

            set
            {
                if (value >= 0)
                {
                    _R2 = value;
                }
            }
        }

        public virtual double R3
        {
            get
            {
                return _R3;
            }

            set
            {
                if (value >= 0)
                {
                    _R3 = value;
                }
            }
        }

        public virtual double R5
        {
            get
            {
                return _R5;
            }

            set
            {
                if (value >= 0)
                {
                    _R5 = value;
                }
            }
        }

        /// <summary>
        /// These setters store any value without a range check, unlike the setup methods.
        /// </summary>
        public double voltsIn
        {
            get
            {
                return _voltsIn;
            }

            set
            {
                _voltsIn = value;
            }
        }

        public double voltsOut
        {
            get
            {
                return _voltsOut;
            }

            set
            {
                _voltsOut = value;
            }
        }

        public double currentOut
        {
            get
            {
                return _currentOut;
            }

            set
            {
                _currentOut = value;
            }
        }

        public double freqSwitching
        {
            get
            {
                return _freqSwitching;
            }

            set
            {
                _freqSwitching = value;
            }
        }

        /// <summary>
        /// Overwritten whenever CalcFreqDominantPole runs.
        /// </summary>
        public double FreqDominantPole
        {
            get
            {
                return _freqDominantPole;
            }

            set
            {
                _freqDominantPole = value;
            }
        }

        /// <summary>
        /// Read-only; the amplifier is set through SetAmplifier or the flat setup.
        /// </summary>
        public Amplifier AmplifierInstance
        {
            get
            {
                return _errorAmplifier;
            }
        }

        /// <summary>
        /// A value type, so assigning one FreqCheck to another copies it. The minimum search relies
        /// on this when it records a point.
        /// </summary>
        protected struct FreqCheck
        {
            public double Freq;
            public double Gain;
            public double Phase;
        }

        //--------------------------------------------- ------------------ --------------------- ----
        //-- Type 2 Compensation

        protected virtual double CalcValueForC6Type2CompBasedOnR3()
        {
            // For example, Fz1 = 5 kHz with R3 = 10 kΩ gives C6 ≈ 3.18 nF.
            _C6 = 1 / (2 * Math.PI * _Fz1 * _R3);
            return _C6;
        }

        /// <summary>
        /// Places the zero at Fz1 using R1 instead of R3.
        /// </summary>
        protected virtual double CalcValueForC6Type2CompBasedOnR1()
        {
            _C6 = 1 / (2 * Math.PI * _Fz1 * _R1);
            return _C6;
        }

        /// <summary>
        /// Solves R3·(C6·C7)/(C6+C7) = 1/(2π·Fp1) for C7. When R3 is at or below 1/(2π·Fp1·C6), the
        /// result is infinite or negative.
        /// </summary>
        protected virtual void CalcValueForC7Type2Comp()
        {
            double TempVar = 2 * Math.PI * _Fp1;
            double TempVar2 = 1 / (2 * Math.PI * _Fp1 * _C6);
            _C7 = 1 / (TempVar * (_R3 - TempVar2));
        }

        /// <summary>
        /// Places the zero at Fz1 using the current C6.
        /// </summary>
        protected virtual void CalcValueForR3Type2()
        {
            _R3 = 1 / (2 * Math.PI * _Fz1 * _C6);
        }

        /// <summary>
        /// For example, R1 = 10 kΩ, fco = 20 kHz and a linear gain of 0.1 give R3 = 10000·20·0.1 =
        /// 20 kΩ.
        /// </summary>
        protected virtual void CalcValueForR3Type2CompBasedOnCrossOverFreq()
        {
            double phaseMag;

            Complex I = new Complex(0, -1);

            Complex Wpt1 = I * 2 * Math.PI * _freqCrossOverTarget;

            phaseMag = Wpt(Wpt1).mag;

            // R3 scales with R1, with fco in kHz, and with the linear power stage gain at fco.
            _R3 = _R1 * (_freqCrossOverTarget / 1000) * Math.Abs(phaseMag);

        }

        //--------------------------------------------- ------------------ --------------------- ----
        //-- Type 3 Compensation

        protected virtual void CalcValueForR5()
        {
            // R5 comes from the ratio Fp1/Fz1. When Fp1 equals Fz1 the divisor is zero and R5
            // becomes infinite; when Fp1 < Fz1, R5 comes out negative.
            _R5 = _R1 / ((_Fp1 / _Fz1) - 1);
        }

        /// <summary>
        /// Places the zero at Fz1 using R1+R5, so CalcValueForR5 must run first.
        /// </summary>
        protected virtual void CalcValueForC8()
        {
            _C8 = 1 / (2 * Math.PI * (_R1 + _R5) * _Fz1);
        }

        /// <summary>
        /// C8 = 1/(2π·Fz2·R1). A product of zero or less gives +infinity.
        /// </summary>
        protected virtual void CalcValueForC8ForTransAmpWhatIf()
        {
            double value = _Fz2 * _R1;
            _C8 = CalculateAngularValue(value);
        }

        /// <summary>
        /// Op-amp C6 from R1 and Fint, less the C7 already computed.
        /// </summary>
        protected virtual double CalcValueForC6()
        {

            // With Fint at 0 or less, C6 keeps its previous value.
            if (Fint > 0)
            {
                double TempVar = 2 * Math.PI * _R1 * Fint;
                double TempVar6;

                if (TempVar != 0)
                {
                    TempVar6 = 1 / TempVar;
                    // C6 is what remains of 1/(2π·R1·Fint) after taking out C7, so CalcValueForC7
                    // must run first. This matches the order used in DesignType3Compensation.
                    _C6 = TempVar6 - _C7;
                }
                else
                {
                    _C6 = 0;
                }
            }

            return _C6;
        }

        /// <summary>
        /// C6 = 1/(2π·Ro·Fint), where Ro is the transconductance amplifier's output resistance.
        /// </summary>
        protected virtual double CalcValueForC6TransAmpWhatIf()
        {
            if (Fint > 0)
            {
                double TempVar = 2 * Math.PI * ((AmplifierTransAmp)_errorAmplifier).Ro * Fint;

                if (TempVar != 0)
                {
                    _C6 = 1 / TempVar;
                }
                else
                {
                    _C6 = 0;
                }
            }

            return _C6;
        }

        /// <summary>
        /// C6 = 1/(2π·R1·Fint), without subtracting C7.
        /// </summary>
        protected virtual double CalcValueForC6woC7()
        {
            if (Fint > 0)
            {
                double TempVar = 2 * Math.PI * _R1 * Fint;
                double TempVar2;

                if (TempVar != 0)
                {
                    TempVar2 = 1 / TempVar;
                    _C6 = TempVar2;
                }
                else
                {
                    _C6 = 0;
                }
            }

            return _C6;
        }

        /// <summary>
        /// Places the second zero at Fz2 using the current C6.
        /// </summary>
        protected virtual void CalcValueForR3()
        {
            _R3 = 1 / (2 * Math.PI * _C6 * _Fz2);
        }

        /// <summary>
        /// R3 = 1/(2π·C6·Fz1).
        /// </summary>
        protected virtual void CalcValueForR3TransAmpWhatIf()
        {
            double value = _C6 * _Fz1;
            _R3 = CalculateAngularValue(value);
        }

        /// <summary>
        /// C7 = 1/(2π·K²·Fint·R1). When Fint was set from crossover and K, the K² terms cancel,
        /// leaving 1/(2π·fco·10^(−Gps/20)·R1).
        /// </summary>
        protected virtual void CalcValueForC7()
        {
            _C7 = 1 / (2 * Math.PI * _Kfactor * _Kfactor * Fint * _R1);
        }

        protected void CalcValueForC7BasedOnC6AndR3()
        {
            double TempVar6 = _Fp2;
            double TempVar1 = _Fp1;
            // C7 goes negative or infinite when 2π·C6·R3·Fp2 is at or below 1, that is, when Fp2
            // is not above the C6/R3 zero.
            _C7 = _C6 / ((2 * Math.PI * _C6 * _R3 * _Fp2) - 1);
        }

        /// <summary>
        /// Same C7 formula as the op-amp version, using Fp2.
        /// </summary>
        protected void CalcValueForC7BasedOnC6AndR3TransAmpWhatIf()
        {
            double temp = _C6 * _R3 * _Fp2;
            _C7 = _C6 / ((2 * Math.PI * temp) - 1);
        }

        //--------------------------------------------- ------------------ --------------------- ------

        public int FindGainCrossoverPoint(BoardMeasurementsDataSet measurementDataSet)
        {
            // For example, gains of 20, 10, 3, −2 and −8 give trials at index 2 (Low becomes 2),
            // index 3 (High becomes 3), then index 2 again with no change. The search returns 2,
            // the last non-negative row.
            int MidIndex = 0;
            double TempGain;
            int LowIndex = 0;
            // HighIndex starts at Count, one past the last row. An empty table returns 0 without
            // reading any row.
            int HighIndex = measurementDataSet.MeasuredLoop.Rows.Count;
            int PreviousLowIndex = LowIndex;
            int PreviousHighIndex = HighIndex;

            while (LowIndex < HighIndex)
            {
                // Binary search over the measured rows for the last point with non-negative gain.
                // This assumes the gain falls monotonically with row index.
                MidIndex = (LowIndex + HighIndex) / 2;
                // MidIndex always stays below HighIndex, so the row at index Count is never read.
                BoardMeasurementsDataSet.MeasuredLoopRow row = measurementDataSet.MeasuredLoop[MidIndex];
                TempGain = (double)row.Gain;

                PreviousLowIndex = LowIndex;
                PreviousHighIndex = HighIndex;

                if (TempGain >= 0)
                {
                    LowIndex = MidIndex;
                }
                else if (TempGain < 0)
                {
                    HighIndex = MidIndex;
                }

                // The loop stops once an iteration leaves both bounds unchanged, which happens
                // when LowIndex and HighIndex are adjacent.
                if (PreviousLowIndex == LowIndex && PreviousHighIndex == HighIndex)
                {
                    break;
                }
            }

            return MidIndex;
        }

        /// <summary>
        /// Returns the last row with a non-negative phase, assuming phase falls with row index. An
        /// empty table returns 0.
        /// </summary>
        public int FindPhaseCrossoverPoint(BoardMeasurementsDataSet measurementDataSet)
        {
            int MidIndex = 0;
            double TempPhase;
            int LowIndex = 0;
            int HighIndex = measurementDataSet.MeasuredLoop.Rows.Count;
            int PreviousLowIndex = LowIndex;
            int PreviousHighIndex = HighIndex;

            while (LowIndex < HighIndex)
            {
                // Same search as FindGainCrossoverPoint, applied to phase instead of gain.
                MidIndex = (LowIndex + HighIndex) / 2;
                BoardMeasurementsDataSet.MeasuredLoopRow row = measurementDataSet.MeasuredLoop[MidIndex];
                TempPhase = (double)row.Phase;

                PreviousLowIndex = LowIndex;
                PreviousHighIndex = HighIndex;

                if (TempPhase >= 0)
                {
                    LowIndex = MidIndex;
                }
                else if (TempPhase < 0)
                {
                    HighIndex = MidIndex;
                }

                if (PreviousLowIndex == LowIndex && PreviousHighIndex == HighIndex)
                {
                    break;
                }
            }

            return MidIndex;
        }

        /// <summary>
        /// The only setter for the amplifier besides the flat setup. The structured setup relies on
        /// it having been called.
        /// </summary>
        public void SetAmplifier(Amplifier _AmplifierInstance)
        {
            _errorAmplifier = _AmplifierInstance;
        }

        protected void UpdateCmtCompensationValues()
        {
            // Copies the freshly computed part values into the CMT Ge block, so CMT-based gain and
            // phase reflect the new design. This must run after every component update.
            if (UseCmtBlocks && CmtGeBlock != null)
            {
                ((GeBase)CmtGeBlock).R1 = _R1;
                ((GeBase)CmtGeBlock).R2 = _R2;
                ((GeBase)CmtGeBlock).R3 = _R3;
                ((GeBase)CmtGeBlock).R5 = _R5;
                ((GeBase)CmtGeBlock).C6 = _C6;
                ((GeBase)CmtGeBlock).C7 = _C7;
                ((GeBase)CmtGeBlock).C8 = _C8;
            }
        }

        /// <summary>
        /// Returns Vout·Ro/(A·Vref·Gps), using the amplifier's DC gain A and the linear power-stage
        /// gain, without storing it in _R3.
        /// </summary>
        protected double CalcValueForR3Type2CompBasedOnCrossOverFreq_CurrentModeCMT()
        {
            double GainPSAtCrossOver = 0;
            CalcAmplitudePowerStage(_freqCrossOverTarget, out GainPSAtCrossOver);
            double GainPSVoltsPerVolt = Math.Pow(10, GainPSAtCrossOver / 20);

            return _voltsOut * ((AmplifierTransAmp)_errorAmplifier).Ro / (_errorAmplifier.gainDcVoltsPerVolt * _voltsReference * GainPSVoltsPerVolt);
        }

        /// <summary>
        /// For example, Gps = −20 dB gives 10; with Vout/Vref = 4 and Gm = 1 mS, R3 = 10·2/0.001 =
        /// 20 kΩ.
        /// </summary>
        protected virtual void CalcValueForR3Type3CompBasedOnCrossOverFreq_CurrentModeCMT()
        {
            double GainPSAtCrossOver = 0;
            CalcAmplitudePowerStage(_freqCrossOverTarget, out GainPSAtCrossOver);
            double InverseGainPS = Math.Pow(10, (-1 * GainPSAtCrossOver) / 20);
            double Gm = ((AmplifierTransAmp)_errorAmplifier).Gm;

            _R3 = InverseGainPS * Math.Sqrt(_voltsOut / _voltsReference) / Gm;
        }

        /// <summary>
        /// R5 is 0 on the transconductance Type 3 path.
        /// </summary>
        protected virtual void CalcValueForR5Type3Comp_CurrentModeCMT()
        {
            _R5 = 0;
        }

        protected virtual void CalcValueForC7Type3Comp_CurrentModeCMT()
        {
            // Near-zero C7 effectively removes the high-frequency pole capacitor.
            _C7 = 1e-17;
        }

        protected virtual void CalcValueForC6Type3CompBasedOnR3_CurrentModeCMT()
        {
            // Places the C6/R3 zero a decade below the crossover target.
            _C6 = 1 / (2 * Math.PI * _R3 * _freqCrossOverTarget / 10);
        }

        /// <summary>
        /// For example, R1 = 10 kΩ, fco = 20 kHz and Vref/Vout = 0.25 give C8 = 1/(2π·1e4·2e4·0.5)
        /// ≈ 1.59 nF.
        /// </summary>
        protected virtual void CalcValueForC8Type3CompBasedOnR3_CurrentModeCMT()
        {
            _C8 = 1 / (2 * Math.PI * _R1 * _freqCrossOverTarget * Math.Sqrt(_voltsReference / _voltsOut));
        }




        /// <summary>
        /// Spacing factor between crossover and the pole and zero frequencies. The design methods
        /// and CalcKfactorFromFreqIntegrator set it.
        /// </summary>
        protected double _Kfactor;
        /// <summary>
        /// Pole and zero frequencies in hertz. Type 2 designs set _Fp2 and _Fz2 to 0.
        /// </summary>
        protected double _Fp2;
        protected double _Fp1;
        protected double _Fz1;
        protected double _Fz2;
        /// <summary>
        /// Compensation part values shared by the design, rebuild, Wcomp and CMT update routines.
        /// </summary>
        protected double _R1;
        protected double _R2;
        protected double _R3;
        protected double _R5;
        protected double _C6;
        protected double _C7;
        protected double _C8;
        protected double _ExtraErrorAmpPoleFreq;

        //Locals
        protected double _voltageDropDiode;

        protected bool _ModeDCM;

        public bool IsUsingType3Comp
        {
            get
            {
                return _isUsingType3Comp;
            }
            set
            {
                _isUsingType3Comp = value;
            }
        }

        private bool _isUsingType3Comp = false;

        /// <summary>
        /// Always false in this class; virtual so that a derived calculator can report otherwise.
        /// </summary>
        public virtual bool UseMixedCapacitorModel
        {
            get
            {
                return false;
            }
        }
    }


}
