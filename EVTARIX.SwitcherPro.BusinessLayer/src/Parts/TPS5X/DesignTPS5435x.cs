/*
 * Configures a fixed-output regulator design that inherits from DesignTPS54350 and removes its
 * external compensation. The constructor sets the divider defaults, replaces the bulk output
 * capacitor specification, then looks up and loads the schematic for the "TPS5435x" base part. The
 * compensation overrides report that no compensation is needed, fill every compensation role with
 * empty elements and leave the compensation table empty. The inductor step sets a ripple factor
 * from the capacitor type, runs the base calculation, then scales the resulting inductance by
 * output voltage.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    public class DesignTPS5435x : DesignTPS54350
    {

        public DesignTPS5435x()
        {
            ResistorDividerTopValueDefault = 3.6e6;
            // Only the top default is set here, so the capacitor specification below reads a
            // non-null top value.
            ResistorDividerBotValueDefault = null;
            PartSpecificationCapacitorOutputBulk = new Parts.Specification.CapacitorSpec.PartSpecificationOutputCapacitorFixedCompTPS5435x();
            ((Parts.Specification.CapacitorSpec.PartSpecificationOutputCapacitorFixedCompTPS5435x)this.PartSpecificationCapacitorOutputBulk).TopDividerDefaultValue = ResistorDividerTopValueDefault.Value;



            // The table adapter writes the schematic ID into s_id through the ref parameter; if it
            // leaves it null, .Value throws. The ID is stored before the schematic XAML is loaded.
            int? s_id = 0;
            var schematicsTA = new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            schematicsTA.GetDataByBasePartReference("TPS5435x", ref s_id);
            _SchematicID = s_id.Value;
            LoadSchematicXamlFile();

        }

        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int ChannelNum, DesignPreference thePrefs)
        {
            return new OperationResult(true, "\nFixed Output, No External Compensation Needed.");

        }

        protected override OperationResult SelectCompensationComponents(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            // One empty capacitor and one empty resistor instance are built and passed to every
            // compensation role, so those roles hold no real part.
            Element capopulator = new Capacitor();
            capopulator.PopulateFromElementID(Enumerations.EmptyElementGUIDs.EmptyCapacitor);

            Element resopulator = new Resistor();
            resopulator.PopulateFromElementID(Enumerations.EmptyElementGUIDs.EmptyResistor);

            UpdateElementByRole((int)ChannelNum, ElementRoles.ResistorCompTopDivider, resopulator);
            UpdateElementByRole((int)ChannelNum, ElementRoles.ResistorCompBotDivider, resopulator);
            UpdateElementByRole((int)ChannelNum, ElementRoles.ResistorCompR3, resopulator);
            UpdateElementByRole((int)ChannelNum, ElementRoles.ResistorCompR5, resopulator);

            UpdateElementByRole((int)ChannelNum, ElementRoles.CapacitorCompC6, capopulator);
            UpdateElementByRole((int)ChannelNum, ElementRoles.CapacitorCompC7, capopulator);
            UpdateElementByRole((int)ChannelNum, ElementRoles.CapacitorCompC8, capopulator);
            return new OperationResult(true, "Fixed Output No Compensation Components Needed.");
        }
        protected override OperationResult CalculateInductorSpecsForInductorSelection(DesignInput theInputSpec, int ChannelNum, DesignPreference thePrefs)
        {
            //We need to change the ripple acceptable window depending on which output cap is chosen.
            if (theInputSpec.OutputCapacitorTypes == ElementTypes.CapCeramic) {
                // The factor is set before the base calculation runs: 0.3 for ceramic output
                // capacitors and 0.2 for any other type.
                Channels.getCalculation(ChannelNum).Kfactor = 0.3;
            } else {
                Channels.getCalculation(ChannelNum).Kfactor = 0.2;
            }

            OperationResult opsResult = base.CalculateInductorSpecsForInductorSelection(theInputSpec, ChannelNum, thePrefs);
            if (opsResult.Success == false)
            {
                return opsResult;
            }

            Socket inductorSocket = Channels.getSocket(ChannelNum, ElementRoles.Inductor);
            // The base calculation's maximum inductance is scaled below and written back to the
            // same socket target.
            Double indValue = inductorSocket.Target.ValueMax;

            // Outputs of 6 V or more keep the base value. At 2 V or below the value is doubled and
            // rounded to the closest standard inductor.
            if (!((theInputSpec.GetChannel(ChannelNum).Vout >= 6)))
                if (theInputSpec.GetChannel(ChannelNum).Vout <= 2)
                {
                    indValue = indValue * 2;
                    indValue = DesignCalculations.FindStandardValueInductor(indValue,StandardValueOptions.FindClosest);
                }
                else
                {
                    double ind_adj_factor;
                    double slope = -0.25;
                    double constant = 2.5;
                    double vout = theInputSpec.GetChannel(ChannelNum).Vout;
                    // The factor falls linearly from 2.0 at 2 V to 1.0 at 6 V, so it meets both
                    // neighbouring branches. For example, Vout = 3.3 gives -0.825 + 2.5 = 1.675.
                    // The scaled value is then rounded up to the next larger standard value.
                    ind_adj_factor = slope * vout + constant;
                    indValue = indValue * ind_adj_factor;
                    indValue = DesignCalculations.FindStandardValueInductor(indValue,StandardValueOptions.FindLarger);
                }

            inductorSocket.Target.ValueMax = indValue;

            opsResult.AddToUserMessage("Inductor Value Adjusted to = " + Formatter.ConvertToUserFriendlyValue((indValue).ToString(System.Globalization.CultureInfo.InvariantCulture), ElementTypes.Inductor) + " to keep cap value smaller.");
            return opsResult;
        }
        /// <summary>
        /// Clears every row of the caller's table and reports success, so no compensation
        /// components are listed.
        /// </summary>
        public override OperationResult RetrieveDesignCompensationComponentsTable(int ChannelNum, ref DesignEngine.ComponentTable CompTable)
        {
            CompTable.Rows.Clear();
            return new OperationResult(true, "Compensation Components Loaded.");
        }


    }
}
