/*
 * Builds the small-signal loop-model blocks for a design from its CMT configuration, a map from
 * behavior type to block name. Each public Get*Instance method looks up its own behavior type in
 * designHandle.CmtConfiguration and, when found, hands the mapped block name to GetBehavior, which
 * constructs the concrete LoopResponseBase from the modeling conditions, compensation components,
 * power stage components and controller properties. When the type is absent, Fm, Ge, Gv and Xlc
 * fall back to a PassThroughLoopResponse, while GeArtificialPole, Gi, He and Ri fall back to their
 * own NotPresent blocks. The factory keeps no state, so every call returns a newly built object.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.Fm;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.Gi;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.Ri;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.He;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.LoopModelingDataObjects;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.Ge;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.XLC;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.Gv;
using System.Diagnostics.CodeAnalysis;
using EVTARIX.SwitcherPro.BusinessLayer.CustomExceptions;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse
{
    /// <summary>
    /// SpLm Factory
    /// </summary>
    public static class CmtBehaviorFactory
    {
        /// <summary>
        /// Fms the type of the CmtBehavior.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public enum CmtBehaviorType
        {
            /// <summary>
            /// Keys of Design.CmtConfiguration; each member has a matching public Get*Instance
            /// method in this factory.
            /// </summary>
            Fm,
            Gv,
            Xlc,
            Ri,
            He,
            Gi,
            Ge,
            GeArtificialPole
        }

        /// <summary>
        /// CmtBlockName
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public enum CmtBlockName
        {
            /// <summary>
            /// Values of Design.CmtConfiguration; every member listed here has its own case in
            /// GetBehavior, so adding a member also needs a new case there or GetBehavior throws
            /// BusinessLayerException for it.
            /// </summary>
            FmCurrentLeadingEdge,
            FmCurrentTrailingEdge,
            FmFixed,
            GeArtificialPoleNotPresent,
            GeArtificialPoleStandard,
            GeOpAmp,
            GeTransAmp,
            GiBuck,
            GiNotPresent,
            GVBuckVinOverVramp,
            GVFeedForward,
            HeNotPresent,
            HeRidley,
            HeStandard,
            RiNotPresent,
            RiStandard,
            XLCBuck,
            XLCBuckDaveSingleCap
        }

        /// <summary>
        /// Gets the fm instance.
        /// </summary>
        /// <param name="designHandle">The design handle.</param>
        /// <param name="conditions">The conditions.</param>
        /// <param name="powerStageComponents">The power stage components.</param>
        /// <param name="compensationComponents">The compensation components.</param>
        /// <param name="powerStageControllerProperties">The power stage controller properties.</param>
        /// <returns></returns>
        public static LoopResponseBase GetFmInstance(Design designHandle,
            LoopModelingConditions conditions,
            LoopModelingPowerStageComponents powerStageComponents,
            LoopModelingComponents compensationComponents,
            PowerStageControllerProperties powerStageControllerProperties)
        {
            // Both branches below assign lm, so the null here is never what gets returned.
            LoopResponseBase lm = null;
            // A present key decides the block; GetBehavior builds whatever block name the map
            // holds, and nothing here checks that the name is one of the Fm blocks.
            if (designHandle.CmtConfiguration.ContainsKey(CmtBehaviorType.Fm))
            {
                // The public methods take power stage components before compensation components,
                // but GetBehavior takes them the other way round, so the two arguments are swapped
                // in this call and in the same calls below.
                lm = GetBehavior(designHandle.CmtConfiguration[CmtBehaviorType.Fm],
                    conditions, compensationComponents, powerStageComponents, powerStageControllerProperties);
            }
            else
            {
                // Without an Fm entry the block is a pass-through rather than a NotPresent block,
                // unlike the Ge artificial pole, Gi, He and Ri cases.
                lm = new PassThroughLoopResponse();
            }
            return lm;
        }

        /// <summary>
        /// Gets the ge instance.
        /// </summary>
        /// <param name="designHandle">The design handle.</param>
        /// <param name="conditions">The conditions.</param>
        /// <param name="powerStageComponents">The power stage components.</param>
        /// <param name="compensationComponents">The compensation components.</param>
        /// <param name="powerStageControllerProperties">The power stage controller properties.</param>
        /// <returns></returns>
        public static LoopResponseBase GetGeInstance(Design designHandle,
            LoopModelingConditions conditions,
            LoopModelingPowerStageComponents powerStageComponents,
            LoopModelingComponents compensationComponents,
            PowerStageControllerProperties powerStageControllerProperties)
        {
            LoopResponseBase lm = null;
            // Looks up only the plain Ge key; the artificial-pole part of Ge is resolved
            // separately through GetGeArtificialPoleInstance.
            if (designHandle.CmtConfiguration.ContainsKey(CmtBehaviorType.Ge))
            {
                lm = GetBehavior(designHandle.CmtConfiguration[CmtBehaviorType.Ge],
                    conditions, compensationComponents, powerStageComponents, powerStageControllerProperties);
            }
            else
            {
                // A design with no Ge entry gets a pass-through block in place of an error
                // amplifier model.
                lm = new PassThroughLoopResponse();
            }
            return lm;
        }

        /// <summary>
        /// Gets the ge instance.
        /// </summary>
        /// <param name="designHandle">The design handle.</param>
        /// <param name="conditions">The conditions.</param>
        /// <param name="powerStageComponents">The power stage components.</param>
        /// <param name="compensationComponents">The compensation components.</param>
        /// <param name="powerStageControllerProperties">The power stage controller properties.</param>
        /// <returns></returns>
        public static LoopResponseBase GetGeArtificialPoleInstance(Design designHandle,
            LoopModelingConditions conditions,
            LoopModelingPowerStageComponents powerStageComponents,
            LoopModelingComponents compensationComponents,
            PowerStageControllerProperties powerStageControllerProperties)
        {
            LoopResponseBase lm = null;
            // Uses its own key, so a design can configure the artificial pole independently of the
            // Ge amplifier block.
            if (designHandle.CmtConfiguration.ContainsKey(CmtBehaviorType.GeArtificialPole))
            {
                lm = GetBehavior(designHandle.CmtConfiguration[CmtBehaviorType.GeArtificialPole],
                    conditions, compensationComponents, powerStageComponents, powerStageControllerProperties);
            }
            else
            {
                // With no entry, the GeArtificialPoleNotPresent block is built through GetBehavior
                // instead of returning a pass-through, so it goes through the same switch as
                // configured blocks.
                lm = GetBehavior(CmtBlockName.GeArtificialPoleNotPresent,
                    conditions, compensationComponents, powerStageComponents, powerStageControllerProperties);
            }
            return lm;
        }

        /// <summary>
        /// Gets the gi instance.
        /// </summary>
        /// <param name="designHandle">The design handle.</param>
        /// <param name="conditions">The conditions.</param>
        /// <param name="powerStageComponents">The power stage components.</param>
        /// <param name="compensationComponents">The compensation components.</param>
        /// <param name="powerStageControllerProperties">The power stage controller properties.</param>
        /// <returns></returns>
        public static LoopResponseBase GetGiInstance(Design designHandle,
            LoopModelingConditions conditions,
            LoopModelingPowerStageComponents powerStageComponents,
            LoopModelingComponents compensationComponents,
            PowerStageControllerProperties powerStageControllerProperties)
        {
            LoopResponseBase lm = null;
            // Gi configured as GiBuck needs a resolvable lower device in GetBehavior; otherwise
            // construction throws IncompleteLowSideComponentInfoException from here.
            if (designHandle.CmtConfiguration.ContainsKey(CmtBehaviorType.Gi))
            {
                lm = GetBehavior(designHandle.CmtConfiguration[CmtBehaviorType.Gi],
                    conditions, compensationComponents, powerStageComponents, powerStageControllerProperties);
            }
            else
            {
                // Missing Gi entry maps to GiNotPresent, which needs none of the components or
                // conditions.
                lm = GetBehavior(CmtBlockName.GiNotPresent,
                    conditions, compensationComponents, powerStageComponents, powerStageControllerProperties);
            }
            return lm;
        }

        /// <summary>
        /// Gets the gv instance.
        /// </summary>
        /// <param name="designHandle">The design handle.</param>
        /// <param name="conditions">The conditions.</param>
        /// <param name="powerStageComponents">The power stage components.</param>
        /// <param name="compensationComponents">The compensation components.</param>
        /// <param name="powerStageControllerProperties">The power stage controller properties.</param>
        /// <returns></returns>
        public static LoopResponseBase GetGvInstance(Design designHandle,
            LoopModelingConditions conditions,
            LoopModelingPowerStageComponents powerStageComponents,
            LoopModelingComponents compensationComponents,
            PowerStageControllerProperties powerStageControllerProperties)
        {
            LoopResponseBase lm = null;
            // Gv selects between the Vin-over-Vramp form and the fixed feed-forward form,
            // depending on the block name in the configuration.
            if (designHandle.CmtConfiguration.ContainsKey(CmtBehaviorType.Gv))
            {
                lm = GetBehavior(designHandle.CmtConfiguration[CmtBehaviorType.Gv],
                    conditions, compensationComponents, powerStageComponents, powerStageControllerProperties);
            }
            else
            {
                // Missing Gv entry yields a pass-through block.
                lm = new PassThroughLoopResponse();
            }
            return lm;
        }

        /// <summary>
        /// Returns the He block for the design; when no He entry exists it builds HeNotPresent, so
        /// callers always receive a non-null block unless GetBehavior throws.
        /// </summary>
        public static LoopResponseBase GetHeInstance(Design designHandle,
            LoopModelingConditions conditions,
            LoopModelingPowerStageComponents powerStageComponents,
            LoopModelingComponents compensationComponents,
            PowerStageControllerProperties powerStageControllerProperties)
        {
            LoopResponseBase lm = null;
            if (designHandle.CmtConfiguration.ContainsKey(CmtBehaviorType.He))
            {
                lm = GetBehavior(designHandle.CmtConfiguration[CmtBehaviorType.He],
                    conditions, compensationComponents, powerStageComponents, powerStageControllerProperties);
            }
            else
            {
                // Same fallback pattern as Gi and Ri: a NotPresent block built through
                // GetBehavior.
                lm = GetBehavior(CmtBlockName.HeNotPresent, conditions, compensationComponents, powerStageComponents,
                 powerStageControllerProperties);
            }
            return lm;
        }

        /// <summary>
        /// Returns the Ri block for the design; a configured RiStandard reads the current-sense
        /// resistor from the controller properties, and a missing entry yields RiNotPresent.
        /// </summary>
        public static LoopResponseBase GetRiInstance(Design designHandle,
                    LoopModelingConditions conditions,
                    LoopModelingPowerStageComponents powerStageComponents,
                    LoopModelingComponents compensationComponents,
                    PowerStageControllerProperties powerStageControllerProperties)
        {
            LoopResponseBase lm = null;
            if (designHandle.CmtConfiguration.ContainsKey(CmtBehaviorType.Ri))
            {
                lm = GetBehavior(designHandle.CmtConfiguration[CmtBehaviorType.Ri],
                    conditions, compensationComponents, powerStageComponents, powerStageControllerProperties);
            }
            else
            {
                // RiNotPresent is built with no arguments, so this fallback does not touch the
                // controller properties.
                lm = GetBehavior(CmtBlockName.RiNotPresent,
                    conditions, compensationComponents, powerStageComponents, powerStageControllerProperties);
            }
            return lm;
        }

        /// <summary>
        /// Gets the xlc instance.
        /// </summary>
        /// <param name="designHandle">The design handle.</param>
        /// <param name="conditions">The conditions.</param>
        /// <param name="powerStageComponents">The power stage components.</param>
        /// <param name="compensationComponents">The compensation components.</param>
        /// <param name="powerStageControllerProperties">The power stage controller properties.</param>
        /// <returns></returns>
        public static LoopResponseBase GetXlcInstance(Design designHandle,
            LoopModelingConditions conditions,
            LoopModelingPowerStageComponents powerStageComponents,
            LoopModelingComponents compensationComponents,
            PowerStageControllerProperties powerStageControllerProperties)
        {
            LoopResponseBase lm = null;
            // XLC configured as XLCBuck needs both an upper and a resolvable lower device; see
            // GetBehavior.
            if (designHandle.CmtConfiguration.ContainsKey(CmtBehaviorType.Xlc))
            {
                lm = GetBehavior(designHandle.CmtConfiguration[CmtBehaviorType.Xlc],
                    conditions, compensationComponents, powerStageComponents, powerStageControllerProperties);
            }
            else
            {
                // Missing XLC entry yields a pass-through block.
                lm = new PassThroughLoopResponse();
            }
            return lm;
        }

        /// <summary>
        /// Maps one block name to a newly constructed block, reading only the inputs that block
        /// needs; for example FmFixed reads only FmFixedGain, while XLCBuck reads load, devices,
        /// sense network and all three output capacitors. Each chosen block dereferences its
        /// inputs, so the components it reads must be populated for that block name or construction
        /// fails.
        /// </summary>
        private static LoopResponseBase GetBehavior(CmtBlockName blockName, LoopModelingConditions conditions, LoopModelingComponents components, LoopModelingPowerStageComponents powerStageComponent, PowerStageControllerProperties powerStageControllerProperties)
        {
            LoopResponseBase lm = null;

            switch (blockName)
            {
                // Leading-edge and trailing-edge current modulators take the same eight arguments
                // in the same order; they differ only in the class built.
                case CmtBlockName.FmCurrentLeadingEdge:
                    lm = new FmCurrentLeadingEdge(conditions.SwitchingFrequencyHz,
                         conditions.Vin,
                         conditions.Vout,
                         powerStageControllerProperties.ResistorCurrentSense.Value,
                         powerStageComponent.Inductor.Value,
                         conditions.DutyCycle,
                         powerStageControllerProperties.DutySlopeCompStart,
                         powerStageControllerProperties.SlopeCompFactor
                         );
                    break;

                case CmtBlockName.FmCurrentTrailingEdge:
                    lm = new FmCurrentTrailingEdge(conditions.SwitchingFrequencyHz,
                        conditions.Vin,
                        conditions.Vout,
                        powerStageControllerProperties.ResistorCurrentSense.Value,
                        powerStageComponent.Inductor.Value,
                        conditions.DutyCycle,
                        powerStageControllerProperties.DutySlopeCompStart,
                        powerStageControllerProperties.SlopeCompFactor
                        );
                    break;

                case CmtBlockName.FmFixed:
                    // Fixed modulator gain comes from the controller properties alone, independent
                    // of operating point.
                    lm = new FmFixed(
                        powerStageControllerProperties.FmFixedGain
                        );
                    break;

                case CmtBlockName.GeArtificialPoleNotPresent:
                    lm = new GeArtificialPoleNotPresent();
                    break;

                case CmtBlockName.GeArtificialPoleStandard:
                    // The artificial pole frequency, in hertz, comes from the controller
                    // properties.
                    lm = new GeArtificialPoleStandard(powerStageControllerProperties.GeArtificialPoleHz);
                    break;

                case CmtBlockName.GeOpAmp:
                    // The explicit cast throws InvalidCastException if AmplifierUsed is not an
                    // AmplifierOpAmp, so the configured Ge block must agree with the amplifier
                    // type in the components. The op-amp form uses the divider, R3, R5, C6, C7 and
                    // C8, and not R4, Rextra or CR4.
                    lm = new GeOpAmp(((AmplifierOpAmp)components.AmplifierUsed),
                        components.ResistorCompTopDivider.Value,
                        components.ResistorCompBotDivider.Value,
                        components.ResistorCompR3.Value,
                        components.ResistorCompR5.Value,
                        components.CapacitorCompC6.Value,
                        components.CapacitorCompC7.Value,
                        components.CapacitorCompC8.Value);
                    break;

                case CmtBlockName.GeTransAmp:
                    // Same cast rule as GeOpAmp but for AmplifierTransAmp; the transconductance
                    // form additionally reads R4, Rextra and CR4.
                    lm = new GeTransAmp(((AmplifierTransAmp)components.AmplifierUsed),
                        components.ResistorCompTopDivider.Value,
                        components.ResistorCompBotDivider.Value,
                        components.ResistorCompR3.Value,
                        components.ResistorCompR4.Value,
                        components.ResistorCompR5.Value,
                        components.ResistorRextra.Value,
                        components.CapacitorCompCR4.Value,
                        components.CapacitorCompC6.Value,
                        components.CapacitorCompC7.Value,
                        components.CapacitorCompC8.Value);
                    break;

                case CmtBlockName.GiBuck:
                    // Lower device is resolved before construction and may be a low-side MOSFET or
                    // a rectifier turned into an equivalent resistance; see GetLowerActiveDevice.
                    PowerStageActiveDevice lowerActiveDevice = GetLowerActiveDevice(conditions, powerStageComponent);
                    // Inductor and capacitors are passed as component objects rather than their
                    // Value, while the high-side MOSFET contributes its 25 °C on-resistance and
                    // parallel quantity.
                    lm = new GiBuck(
                            conditions.Vin,
                            powerStageComponent.Inductor,
                            powerStageComponent.CapacitorOutBulk,
                            powerStageComponent.CapacitorOutHighFreq,
                            powerStageComponent.CapacitorOutC3,
                            powerStageComponent.MosFETHighSide.RDSon25,
                            powerStageComponent.MosFETHighSide.Quantity,
                            lowerActiveDevice.Resistance,
                            lowerActiveDevice.Qty,
                            conditions.DutyCycle,
                            powerStageComponent.ResistorLoad.Value
                            );
                    break;

                case CmtBlockName.GiNotPresent:
                    lm = new GiNotPresent();
                    break;

                case CmtBlockName.GVBuckVinOverVramp:
                    // The ramp-based gain takes the input voltage from the conditions and the ramp
                    // amplitude from the controller properties.
                    lm = new GVBuckVinOverVramp(
                        conditions.Vin,
                        powerStageControllerProperties.Vramp);
                    break;

                case CmtBlockName.GVFeedForward:
                    // Feed-forward form takes only a fixed voltage, so input voltage does not
                    // enter this block.
                    lm = new GVFeedForward(
                        powerStageControllerProperties.VoltageFixed);
                    break;

                case CmtBlockName.HeNotPresent:
                    lm = new HeNotPresent();
                    break;

                case CmtBlockName.HeRidley:
                    // HeRidley and HeStandard both take only the switching frequency; the block
                    // name alone picks the model.
                    lm = new HeRidley(conditions.SwitchingFrequencyHz);
                    break;

                case CmtBlockName.HeStandard:
                    lm = new HeStandard(conditions.SwitchingFrequencyHz);
                    break;

                case CmtBlockName.RiNotPresent:
                    lm = new RiNotPresent();
                    break;

                case CmtBlockName.RiStandard:
                    // Standard Ri uses the same current-sense resistor value as the Fm
                    // current-mode blocks and XLCBuck.
                    lm = new RiStandard(
                        powerStageControllerProperties.ResistorCurrentSense.Value);
                    break;

                case CmtBlockName.XLCBuck:
                    // The upper device is always the high-side MOSFET here, with no rectifier
                    // alternative, so MosFETHighSide must be set for XLCBuck.
                    PowerStageActiveDevice upperDevice = new PowerStageActiveDevice(powerStageComponent.MosFETHighSide.RDSon25, powerStageComponent.MosFETHighSide.Quantity);
                    PowerStageActiveDevice lowerDevice = GetLowerActiveDevice(conditions, powerStageComponent);
                    // Passes the active-load setting, current-sense resistors Rs1 and Rs2 and the
                    // sense capacitor along with both devices and the output filter components.
                    lm = new XLCBuck(conditions.DutyCycle,
                        powerStageComponent.ResistorLoad.Value,
                        powerStageControllerProperties.ActiveLoad,
                        upperDevice,
                        lowerDevice,
                        powerStageControllerProperties.ResistorCurrentSense.Value,
                        powerStageControllerProperties.ResistorRs1.Value,
                        powerStageControllerProperties.ResistorRs2.Value,
                        powerStageControllerProperties.CapacitorCis,
                        powerStageComponent.Inductor,
                        powerStageComponent.CapacitorOutBulk,
                        powerStageComponent.CapacitorOutHighFreq,
                        powerStageComponent.CapacitorOutC3);
                    break;

                case CmtBlockName.XLCBuckDaveSingleCap:
                    // The single-capacitor form reads only the bulk output capacitor; the
                    // high-frequency and C3 capacitors are not used by this block.
                    lm = new XLCBuckDaveSingleCap(
                        powerStageComponent.ResistorLoad.Value,
                        powerStageComponent.Inductor,
                        powerStageComponent.CapacitorOutBulk);
                    break;

                default:
                    // Reached only by a block name outside the declared members, for example an
                    // integer cast to CmtBlockName; the message appends the name to the resource
                    // text.
                    throw new BusinessLayerException(DesignMessageResource.UnknownCmtBehavior + ": " + blockName);
            }
            return lm;
        }

        /// <summary>
        /// Exactly one of MosFETLowSide and Rectifier must be set: a MOSFET alone gives its RDSon25
        /// and quantity, a rectifier alone gives an equivalent resistance, and both or neither
        /// throw IncompleteLowSideComponentInfoException.
        /// </summary>
        private static PowerStageActiveDevice GetLowerActiveDevice(LoopModelingConditions conditions, LoopModelingPowerStageComponents powerStageComponent)
        {
            PowerStageActiveDevice lowerActiveDevice;
            if (powerStageComponent.Rectifier == null
                    && powerStageComponent.MosFETLowSide != null)
            {
                lowerActiveDevice = new PowerStageActiveDevice(powerStageComponent.MosFETLowSide.RDSon25, powerStageComponent.MosFETLowSide.Quantity);
            }
            else if (powerStageComponent.MosFETLowSide == null
                    && powerStageComponent.Rectifier != null)
            {
                // A rectifier has no on-resistance, so one is derived from its forward voltage and
                // the operating current.
                double rdson = CalcRectifierRdson(conditions, powerStageComponent);
                lowerActiveDevice = new PowerStageActiveDevice(rdson, powerStageComponent.Rectifier.Quantity);
            }
            else if (powerStageComponent.MosFETLowSide == null && powerStageComponent.Rectifier == null)
            {
                throw new IncompleteLowSideComponentInfoException("CmtBlockFactory: The LoopModelingPowerStageComponentObject for an GiBuck block had neither a lower MosFet nor a Diode.");
            }
            else
            {
                // Reached when both a low-side MOSFET and a rectifier are present, since the three
                // earlier branches cover the other combinations.
                throw new IncompleteLowSideComponentInfoException("CmtBlockFactory: The LoopModelingPowerStageComponentObject for an GiBuck block had both a lower MosFet and a Diode.  The factory cannot determine which to use.");
            }
            return lowerActiveDevice;
        }

        /// <summary>
        /// Models the rectifier as a resistor equal to forward voltage over current. For example,
        /// VoltageForward 0.5 V and Iout 2 A give 0.25 Ω.
        /// </summary>
        private static double CalcRectifierRdson(LoopModelingConditions conditions, LoopModelingPowerStageComponents powerStageComponents)
        {
            double current = conditions.Iout;
            // Exact zero check on the load current; any nonzero value, however small, is used as
            // it stands.
            if (current == 0)
            {
                // With no load current the rectifier's rated forward current is used instead, so
                // 0.5 V at 1 A gives 0.5 Ω; if that is also zero, 1E-17 A prevents division by
                // zero and 0.5 V gives 5E16 Ω, an effectively open device.
                if (powerStageComponents.Rectifier.CurrentForward == 0)
                    current = 1E-17;
                else
                    current = powerStageComponents.Rectifier.CurrentForward;
            }
            double rdson = powerStageComponents.Rectifier.VoltageForward / current;
            return rdson;
        }
    }
}
