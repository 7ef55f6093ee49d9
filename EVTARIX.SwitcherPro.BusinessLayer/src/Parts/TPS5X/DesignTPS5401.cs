/*
 * Defines a single-channel buck design that inherits from DesignTPS54040, maps its schematic parts
 * through its own XamlMapper and supplies its own loop-model settings. The constructor only names
 * the schematic. Init must be called afterwards: it fills the part map that every position and
 * role lookup override delegates to, sets the power-stage controller properties and registers the
 * loop building blocks. Decouple then picks only the boot capacitor as a standard part.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.LoopModelingDataObjects;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.XamlMap;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    public class DesignTPS5401 : DesignTPS54040
    {
        /// <summary>
        /// Each instance has its own map linking a part position to its role, default reference
        /// designator and socket type; it is filled only by InitializeXamlSchematic.
        /// </summary>
        private readonly XamlMapper _xamlMap = new XamlMapper();

        /// <summary>
        /// The base constructor runs first, so this schematic name replaces whatever name the base
        /// class set.
        /// </summary>
        public DesignTPS5401()
            : base()
        {
            SchematicName = "TPS5401";
        }

        /// <summary>
        /// Lookups through the map give results only after this call, since the constructor does
        /// not fill it.
        /// </summary>
        public void Init()
        {
            InitializeXamlSchematic();
            PopulatePowerStageControllerProperties();
            ConfigureCmtBehaviors();
        }

        #region Schematic

        private void InitializeXamlSchematic()
        {
            // The map is cleared first, so a repeated Init rebuilds it from an empty state.
            _xamlMap.Clear();
            // Positions run from 0 to 16 without gaps, and reference designators do not follow
            // position order; for example, position 11 is C8 for role CapacitorCompC7. Only the
            // controller entry passes the extra true argument.
            _xamlMap.Add(0, "U1", ElementRoles.Controller, SocketTypes.Normal, true);
            _xamlMap.Add(1, "C1", ElementRoles.CapacitorInBulk, SocketTypes.Normal);
            _xamlMap.Add(2, "C2", ElementRoles.CapacitorInHighFreq, SocketTypes.Normal);
            _xamlMap.Add(3, "R1", ElementRoles.ResistorUVLOTopDivider, SocketTypes.OnlyLabelCanBeChanged);
            _xamlMap.Add(4, "R2", ElementRoles.ResistorUVLOBotDivider, SocketTypes.OnlyLabelCanBeChanged);
            _xamlMap.Add(5, "C6", ElementRoles.CapacitorBoot, SocketTypes.OnlyLabelCanBeChanged);
            _xamlMap.Add(6, "C4", ElementRoles.CapacitorSlowStart, SocketTypes.OnlyLabelCanBeChanged);
            _xamlMap.Add(7, "D1", ElementRoles.DiodeRectifier, SocketTypes.Normal);
            _xamlMap.Add(8, "L1", ElementRoles.Inductor, SocketTypes.Normal);
            _xamlMap.Add(9, "R3", ElementRoles.ResistorTiming, SocketTypes.OnlyLabelCanBeChanged);
            _xamlMap.Add(10, "C9", ElementRoles.CapacitorOutBulk, SocketTypes.Normal);
            _xamlMap.Add(11, "C8", ElementRoles.CapacitorCompC7, SocketTypes.Compensation);
            _xamlMap.Add(12, "C7", ElementRoles.CapacitorCompC6, SocketTypes.Compensation);
            _xamlMap.Add(13, "R4", ElementRoles.ResistorCompR3, SocketTypes.Compensation);
            // The top divider is the only socket of type OuputVoltageDivider; its bottom partner
            // is a Compensation socket.
            _xamlMap.Add(14, "R6", ElementRoles.ResistorCompTopDivider, SocketTypes.OuputVoltageDivider);
            _xamlMap.Add(15, "R7", ElementRoles.ResistorCompBotDivider, SocketTypes.Compensation);
            _xamlMap.Add(16, "C5", ElementRoles.CapacitorOutHighFreq, SocketTypes.Normal);
            _xamlMap.Validate();
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "1#")]
        public override int GetPartPositionByRole(int channelNumber, ElementRoles elementRole)
        {
            // Adopt XamlMapper behavior. Ignore channelNumber due to the single channel design.
            int pos = _xamlMap.GetPartPositionByRole(elementRole);
            return pos;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        public override ElementRoles GetRoleByPartPosition(int position)
        {
            // Adopt XamlMapper behavior.
            ElementRoles role = _xamlMap.GetRoleByPartPosition(position);
            return role;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        public override string GetDefaultRefDesByPosition(int position)
        {
            return _xamlMap.GetDefaultRefDesByPosition(position);
        }

        /// <summary>
        /// The position array comes straight from the map, so it matches the entries added in
        /// InitializeXamlSchematic.
        /// </summary>
        public override Array GetElementPositionsEnumerationArray()
        {
            return _xamlMap.GetElementPositionsEnumerationArray();
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        public override bool GetSocketReadOnlyInfoByPosition(int position)
        {
            return _xamlMap.GetSocketReadOnlyInfoByPosition(position);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        public override SocketTypes GetSocketTypeByPosition(int position)
        {
            return _xamlMap.GetSocketTypeByPosition(position);
        }
        #endregion


        #region CalcLcTargetFreqAdjust
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "0#")]
        protected override double CalculateFrequencyLCTarget(int channelNumber)
        {
            DesignChannelCalculation channelCalc = Channels.getCalculation(channelNumber);
            // The LC target is one fifth of the crossover target, e.g. a 50 kHz crossover target
            // gives 10 kHz.
            return channelCalc.FreqCrossOverTarget * 0.2;
        }

        private void ConfigureCmtBehaviors()
        {
            // Exactly one block is registered for each of the eight behavior types; UseCmtBlocks
            // below always reports true for this design.
            CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Gv, CmtBehaviorFactory.CmtBlockName.GVBuckVinOverVramp);
            CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Xlc, CmtBehaviorFactory.CmtBlockName.XLCBuck);
            CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Gi, CmtBehaviorFactory.CmtBlockName.GiBuck);
            CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Ri, CmtBehaviorFactory.CmtBlockName.RiStandard);
            CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.He, CmtBehaviorFactory.CmtBlockName.HeRidley);
            CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Fm, CmtBehaviorFactory.CmtBlockName.FmCurrentTrailingEdge);
            CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Ge, CmtBehaviorFactory.CmtBlockName.GeTransAmp);
            CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.GeArtificialPole, CmtBehaviorFactory.CmtBlockName.GeArtificialPoleNotPresent);
        }

        public override bool UseCmtBlocks { get { return true; } }
        #endregion
        #region PowerStageControllerProperties



        private void PopulatePowerStageControllerProperties()
        {
            // The same rOpen and cNone instances are passed into several argument slots below, so
            // those slots share one object each.
            Resistor ri = new Resistor(0.5263157894736842, ToleranceSpecifications.OnePercent, Resistor.SixteenthWatt, 1);
            double gf = 1.0;
            Resistor rOpen = new Resistor(1e19, ToleranceSpecifications.OnePercent, Resistor.SixteenthWatt, 1);
            Capacitor cNone = new Capacitor(1e-17, 1);

            // This assigns the inherited _powerStageControllerProperties field. _KagrSpec is not
            // set in this class, so its value comes from the inherited state.
            _powerStageControllerProperties = new PowerStageControllerProperties(
                gf,
                rOpen,
                rOpen,
                cNone,
                0.0,
                0.1,
                0.8050847,
                true,
                2e6,
                ri,
                rOpen,
                cNone,
                _KagrSpec);
        }
        #endregion

        protected override OperationResult Decouple(int ChannelNum)
        {
            // The result starts successful, and nothing in this override changes that.
            OperationResult opResult = new OperationResult(true, "\nDecouple Routine Started.");
            // Only the boot capacitor is chosen here, using 0.1 µF, 16 and ten-percent tolerance;
            // no other role is decoupled by this override.
            SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorBoot, 0.1e-6, 16, ToleranceSpecifications.TenPercent);

            opResult.AddToUserMessage("Standard Parts Selection Complete.");
            return opResult;
        }
    }
}
