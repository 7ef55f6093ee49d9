/*
 * Saves a new design and one input row per output to the database, and moves compensation and
 * what-if values between this design's channel sockets, its gain-phase calculator and editable
 * data tables. The Retrieve methods clear or fill a caller's table from the populated calculator
 * and socket components. The matching Set methods read an edited table of the same shape back,
 * recompute values and write them into socket targets, components or channel overrides. The
 * methods share the design's Channels, _Controller, _DesignSpecToUse and _DesignCalcs. A Set call
 * expects the columns its Retrieve partner writes: FrequencyType and Value, or SocketID, Name and
 * Value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.ResistorVoltageDivider;
using EVTARIX.SwitcherPro.BusinessLayer.Parts;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// Responsible for direct interactions with the database. Extension of core.
    /// </summary>
    public partial class Design
    {
        /// <summary>
        /// Writes the design in three steps: an empty design row, then one design-input row per
        /// output, then the part list. Each step runs only if the one before it succeeded. The
        /// first failure returns a result with Success false and a message saying which table could
        /// not be written.
        /// </summary>
        protected OperationResult SaveNewDesignToDatabase(Guid UserID, int FolderID, string NewDesignName)
        {
            OperationResult result = new OperationResult(true, "\nSaving design to database.");
            // _DesignID is cleared before the insert and passed to it by ref, so after this call
            // it holds only the ID returned for this design.
            _DesignID = null;

            //1. create a design (empty)

            EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.DesignsTableAdapter DesignTableAdapter = new EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.DesignsTableAdapter();
            // A failed design insert returns at once, so no input rows or parts are written
            // against a missing design ID.
            try
            {
                DesignTableAdapter.InsertDesignReturnID(NewDesignName, UserID, FolderID, _SchematicID, 2, ref _DesignID);
                result.AddToUserMessage("Added new DesignID: " + _DesignID.ToString());
            }
            catch (Exception)
            {
                result.AddToUserMessage("Failed attempting to write a design to the Design table!");
                result.Success = false;
                return result;
            }

            //2. populate it with a design input for each output

            DesignInputNullable inputsToPutInDesign = this._DesignSpecUserInput;
            EVTARIX.SwitcherPro.DataSets.DesignInputDataSetTableAdapters.DesignInputsTableAdapter DesignInputTableAdapter = new EVTARIX.SwitcherPro.DataSets.DesignInputDataSetTableAdapters.DesignInputsTableAdapter();
            // When the output count is null, one channel is written. The count column itself still
            // receives the null value.
            int NumberOfOutputs = inputsToPutInDesign.NumberOfOutputs ?? 1;
            try
            {
                for (int CurrentOutput = 0; CurrentOutput < NumberOfOutputs; CurrentOutput++)
                {
                    DesignInputChannelNullable thisChannel = inputsToPutInDesign.GetChannel(CurrentOutput);

                    // For multi-phase designs, the stored IoutMax is the per-phase value times the
                    // phase count. For example, 10 A with 3 phases is written as 30 A.
                    if (inputsToPutInDesign.NumberOfPhases > 1)
                    {
                        thisChannel.IoutMax = thisChannel.IoutMax * inputsToPutInDesign.NumberOfPhases;
                    }

                    // Per-channel fields come from the channel, while design-wide options such as
                    // priority, capacitor types and mounting are repeated on every output's row.
                    DesignInputTableAdapter.Insert(
                        _DesignID,
                        CurrentOutput,
                        (Byte?)inputsToPutInDesign.NumberOfOutputs,
                        (Decimal?)thisChannel.Vout,
                        (Decimal?)thisChannel.VinMin,
                        (Decimal?)thisChannel.VinMax,
                        (Byte?)thisChannel.TransientStepVoltageMax,
                        (Byte?)thisChannel.WorstCaseTransientStep,
                        (Decimal?)thisChannel.IoutMax,
                        (Decimal?)thisChannel.IoutMin,
                        (Decimal?)thisChannel.IoutCurrentLimit,
                        (Decimal?)thisChannel.VoRipple,
                        (Decimal?)thisChannel.VinRipple,
                        (Byte?)thisChannel.GainMarginMin,
                        (Byte?)thisChannel.PhaseMarginMin,
                        (Byte?)inputsToPutInDesign.DesignPriority,
                        (Byte?)inputsToPutInDesign.OutputCapacitorTypes,
                        inputsToPutInDesign.UseSheildedInductorOnly,
                        inputsToPutInDesign.SynchronousSwitchingOnly,
                        inputsToPutInDesign.SurfaceMountOnly,
                        inputsToPutInDesign.InternalSoftStart,
                        (Decimal?)inputsToPutInDesign.SoftStartTime,
                        inputsToPutInDesign.InternalUVLO,
                        (Decimal?)thisChannel.DCMThreshold,
                        (Byte?)inputsToPutInDesign.HeightMax,
                        inputsToPutInDesign.FrequencySwitching,
                        (Byte?)inputsToPutInDesign.ControllerApplicationType, (Byte)inputsToPutInDesign.NumberOfPhases.Value);
                }
            }
            catch (Exception ex)
            {
                result.AddToUserMessage("Failed attempting to write a design input to the Design Inputs table!, " + ex.Message);
                result.Success = false;
                return result;
            }

            //5. populate part list
            //save all used parts to database
            OperationResult RetVal = SaveNewDesignElementsToDesignElementXRefTable();
            // When part-list saving fails, its result is merged with this one through
            // OperationResult's + operator, so both sets of messages reach the caller.
            if (!(RetVal.Success))
            {
                return result + RetVal;
            }

            //return
            result.AddToUserMessage("Design successfully saved.");
            return result;
        }

        // ------------------  Instance members for FrequencyTable and Design--- 
        public virtual OperationResult RetrieveDesignCompensationFrequenciesTable(int ChannelNum, ref DesignEngine.FrequencyTable FreqTable)
        {
            // The caller's table is emptied first, so it ends up holding only the frequencies
            // computed for this channel.
            FreqTable.Rows.Clear();
            System.Data.DataRow row;
            DesignInput DesInput = this._DesignSpecToUse;
            DesignInputChannel Channel = DesInput.GetChannel(0);
            // The calculator comes populated for the controller type and channel. The socket reads
            // below overwrite its component values only where a component is actually placed.
            GainPhaseCalculator GPCalculator = this.RetrievePopulatedGainPhaseCalculator(this._Controller.ControllerType, ChannelNum);
            // A socket that is missing or has no component leaves the matching calculator value as
            // it was.
            Socket socket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider);

            // Set Resistor Divider Top-Bottom
            if (socket != null && socket.Component != null)
            {
                GPCalculator.R1 = ((Resistor)(socket.Component)).Value;
            }
            socket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
            if (socket != null && socket.Component != null)
            {
                GPCalculator.R2 = ((Resistor)(socket.Component)).Value;
            }

            // Set R3
            socket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR3);
            if (socket != null && socket.Component != null)
            {
                GPCalculator.R3 = ((Resistor)(socket.Component)).Value;
            }

            // Set R5
            socket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR5);
            if (socket != null && socket.Component != null)
            {
                GPCalculator.R5 = ((Resistor)(socket.Component)).Value;
            }

            // Set C6
            socket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC6);
            if (socket != null && socket.Component != null)
            {
                GPCalculator.C6 = ((Capacitor)(socket.Component)).Value;
            }

            // Set C7
            socket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC7);
            if (socket != null && socket.Component != null)
            {
                GPCalculator.C7 = ((Capacitor)(socket.Component)).Value;
            }

            // Set C8
            socket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC8);
            if (socket != null && socket.Component != null)
            {
                GPCalculator.C8 = ((Capacitor)(socket.Component)).Value;
            }

            // calculate poles and zeros
            if (GPCalculator.R3 <= 0.0 && GPCalculator.C6 <= 0.0 && GPCalculator.C6 <= 0.0)
            {
                // default to internal
                GPCalculator.CalcPolesNZeroesInternalComponents();
            }
            else if (GPCalculator.C8 <= 0 && GPCalculator.R5 <= 0.0)
            {
                // type 2
                GPCalculator.CalcPolesNZeroesType2BasedOnComponents();
            }
            else
            {
                // type 3
                GPCalculator.CalcPolesNZeroesType3BasedOnComponents();
            }

            // A frequency is listed only when it is finite and positive, so undefined poles or
            // zeros produce no row. Values are rounded to whole hertz; for example, 1234.6 becomes
            // 1235.
            if (! double.IsInfinity(GPCalculator.Fint) && !double.IsNaN(GPCalculator.Fint) && GPCalculator.Fint > 0.0)
            {
                row = FreqTable.NewRow();
                row["FrequencyType"] = ((int)DesignEngine.FrequencyTypes.FreqIntCrossOver);
                row["Name"] = "Int Pole Crossover";
                row["Value"] = System.Math.Round(GPCalculator.Fint);
                row["Units"] = "Hz";
                FreqTable.Rows.Add(row);
            }

            // The order of the rows added here is the order the caller sees: crossover, first
            // zero, second zero, first pole, second pole.
            if (!double.IsInfinity(GPCalculator.Fz1) && !double.IsNaN(GPCalculator.Fz1) && GPCalculator.Fz1 > 0.0)
            {
                row = FreqTable.NewRow();
                row["FrequencyType"] = (int)(DesignEngine.FrequencyTypes.FirstZero);
                row["Name"] = "First Zero";
                row["Value"] = System.Math.Round(GPCalculator.Fz1);
                row["Units"] = "Hz";
                FreqTable.Rows.Add(row);
            }

            if (!double.IsInfinity(GPCalculator.Fz2) && !double.IsNaN(GPCalculator.Fz2) && GPCalculator.Fz2 > 0.0)
            {
                row = FreqTable.NewRow();
                row["FrequencyType"] = (int)(DesignEngine.FrequencyTypes.SecondZero);
                row["Name"] = "Second Zero";
                row["Value"] = System.Math.Round(GPCalculator.Fz2);
                row["Units"] = "Hz";
                FreqTable.Rows.Add(row);
            }

            if (!double.IsInfinity(GPCalculator.Fp1) && !double.IsNaN(GPCalculator.Fp1) && GPCalculator.Fp1 > 0.0)
            {
                row = FreqTable.NewRow();
                row["FrequencyType"] = (int)(DesignEngine.FrequencyTypes.FirstPole);
                row["Name"] = "First Pole";
                row["Value"] = System.Math.Round(GPCalculator.Fp1);
                row["Units"] = "Hz";
                FreqTable.Rows.Add(row);
            }

            if (!double.IsInfinity(GPCalculator.Fp2) && !double.IsNaN(GPCalculator.Fp2) && GPCalculator.Fp2 > 0.0)
            {
                row = FreqTable.NewRow();
                row["FrequencyType"] = (int)(DesignEngine.FrequencyTypes.SecondPole);
                row["Name"] = "Second Pole";
                row["Value"] = System.Math.Round(GPCalculator.Fp2);
                row["Units"] = "Hz";
                FreqTable.Rows.Add(row);
            }

            // Type, name and units are locked after the rows are added. This leaves Value as the
            // column a user can edit before passing the table back to
            // SetDesignCompensationComponentsFromFrequenciesTable.
            FreqTable.Columns["FrequencyType"].ReadOnly = true;
            FreqTable.Columns["Name"].ReadOnly = true;
            FreqTable.Columns["Units"].ReadOnly = true;
            return new OperationResult(true, "Compensation frequencies loaded.");
        }

        /// <summary>
        /// Turns edited target frequencies back into compensation part choices. The rows' values
        /// are loaded into the calculator, component values are recomputed from them, those values
        /// are written as targets on each compensation socket, and SelectCompensationComponents
        /// then picks the parts.
        /// </summary>
        public virtual OperationResult SetDesignCompensationComponentsFromFrequenciesTable(int ChannelNum, DesignEngine.FrequencyTable FreqTable)
        {
            DesignEngine.FrequencyTypes types;
            double val;
            GainPhaseCalculator GPCalculator = this.RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, ChannelNum);
            // The peak output voltage becomes the voltage limit for every compensation capacitor.
            // A rating derived from it is shared by all three capacitor targets.
            double MaxOutputDCVoltage = CalculatePeakOutputVoltage(ChannelNum);
            double commonSpecializedVoltageRating = Capacitor.FindReasonableVoltageRatingForVoltage(MaxOutputDCVoltage);

            // Each row overwrites one calculator frequency. If two rows carry the same type, the
            // later row wins. An unparsable type or value throws.
            for (int i = 0; i < FreqTable.Rows.Count; i++)
            {
                // Both columns are turned into text and parsed with the invariant culture, so the
                // decimal separator is always a period.
                types = (DesignEngine.FrequencyTypes)int.Parse(FreqTable.Rows[i]["FrequencyType"].ToString(), CultureInfo.InvariantCulture);
                val = double.Parse(Convert.ToString(FreqTable.Rows[i]["Value"], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);

                // Rows marked NotSet, and any type not matched below, leave the calculator
                // unchanged.
                if (types != DesignEngine.FrequencyTypes.NotSet)
                {
                    if (types == DesignEngine.FrequencyTypes.FirstPole)
                    {
                        GPCalculator.Fp1 = val;
                    }
                    else if (types == DesignEngine.FrequencyTypes.FirstZero)
                    {
                        GPCalculator.Fz1 = val;
                    }
                    else if (types == DesignEngine.FrequencyTypes.SecondPole)
                    {
                        GPCalculator.Fp2 = val;
                    }
                    else if (types == DesignEngine.FrequencyTypes.SecondZero)
                    {
                        GPCalculator.Fz2 = val;
                    }
                    else if (types == DesignEngine.FrequencyTypes.FreqIntCrossOver)
                    {
                        GPCalculator.Fint = val;
                    }
                    else if (types == DesignEngine.FrequencyTypes.FreqCrossOver)
                    {
                        GPCalculator.FcrossOver = val;
                    }
                }
            }

            // The recalculation depends on the amplifier. For an op-amp, a positive second pole
            // selects type 3. For a transconductance amplifier, an infinite or NaN second zero
            // selects type 2. For any other amplifier, no recalculation runs, and the targets
            // below take the calculator's values as they stand.
            if ((object)GPCalculator.AmplifierInstance is AmplifierOpAmp)
            {
                if (GPCalculator.Fp2 > 0.0)
                {
                    GPCalculator.CalcType3CompensationValuesForWhatIfCaseBasedOnFreq();
                }
                else
                {
                    GPCalculator.CalcType2CompensationValuesForWhatIfCaseBasedOnFreq();
                }
            }
            else if ((object)GPCalculator.AmplifierInstance is AmplifierTransAmp)
            {
                if (double.IsInfinity(GPCalculator.Fz2) || double.IsNaN(GPCalculator.Fz2))
                {
                    GPCalculator.CalcType2CompensationValuesForWhatIfCaseBasedOnFreq();
                }
                else
                {
                    GPCalculator.CalcType3CompensationValuesForWhatIfCaseBasedOnFreq();
                }
            }

            ElementSpecification tempComp;

            // Resistor R1
            Socket socket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider);
            // Only sockets that exist get targets. Each target's ValueMax is set to the computed
            // value and then, except for R1, replaced by a standard value.
            if (socket != null)
            {
                tempComp = socket.Target;
                tempComp.ValueMax = GPCalculator.R1;
                // All divider and compensation resistors get the same wattage target of 0.0625 W.
                tempComp.WattageRatingTarget = 0.0625;
            }

            // Resistor R2
            socket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
            if (socket != null)
            {
                tempComp = socket.Target;
                tempComp.ValueMax = GPCalculator.R2;
                // R2 is rounded down to a standard value. R3 and R5 are rounded to the closest
                // standard value. R1 keeps the exact calculated value.
                tempComp.ValueMax = DesignCalculations.FindStandardValueResistor(tempComp.ValueMax, StandardValueOptions.FindSmallerOrEqual);
                tempComp.WattageRatingTarget = 0.0625;
            }

            // Resistor R3
            socket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR3);
            if (socket != null)
            {
                tempComp = socket.Target;
                tempComp.ValueMax = GPCalculator.R3;
                tempComp.ValueMax = DesignCalculations.FindStandardValueResistor(tempComp.ValueMax, StandardValueOptions.FindClosest);
                tempComp.WattageRatingTarget = 0.0625;
            }

            // Resistor R5
            socket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR5);
            if (socket != null)
            {
                tempComp = socket.Target;
                tempComp.ValueMax = GPCalculator.R5;
                tempComp.ValueMax = DesignCalculations.FindStandardValueResistor(tempComp.ValueMax, StandardValueOptions.FindClosest);
                tempComp.WattageRatingTarget = 0.0625;
            }

            // Capacitor C6
            socket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC6);
            if (socket != null)
            {
                tempComp = socket.Target;
                tempComp.ValueMax = GPCalculator.C6;
                tempComp.ValueMax = DesignCalculations.FindStandardValueCapacitor(tempComp.ValueMax, StandardValueOptions.FindClosest);
                // Each capacitor gets both a working voltage limit (the peak output voltage) and a
                // rating target (the reasonable rating found for that voltage).
                tempComp.VoltageMax = MaxOutputDCVoltage;
                tempComp.VoltageRatingTarget = commonSpecializedVoltageRating;
            }

            // Capacitor C7
            socket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC7);
            if (socket != null)
            {
                tempComp = socket.Target;
                tempComp.ValueMax = GPCalculator.C7;
                tempComp.ValueMax = DesignCalculations.FindStandardValueCapacitor(tempComp.ValueMax, StandardValueOptions.FindClosest);
                tempComp.VoltageMax = MaxOutputDCVoltage;
                tempComp.VoltageRatingTarget = commonSpecializedVoltageRating;
            }

            // Capacitor C8
            socket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC8);
            if (socket != null)
            {
                tempComp = socket.Target;
                tempComp.ValueMax = GPCalculator.C8;
                tempComp.ValueMax = DesignCalculations.FindStandardValueCapacitor(tempComp.ValueMax, StandardValueOptions.FindClosest);
                tempComp.VoltageMax = MaxOutputDCVoltage;
                tempComp.VoltageRatingTarget = commonSpecializedVoltageRating;
            }

            // Part selection runs last, after every socket target above has been updated for this
            // channel.
            SelectCompensationComponents(_DesignSpecToUse, ChannelNum, _DesignCalcs);
            return new OperationResult(true, "Frequency falues loaded into design.");
        }

        /// <summary>
        /// Copies the Name column of each row to the RefDes of the component in the socket with
        /// that SocketID. Rows whose socket has no component are skipped, and no values are
        /// changed.
        /// </summary>
        public OperationResult SetDesignCompensationComponentsNamesFromComponentTable(ref DesignEngine.ComponentTable CompTable)
        {
            if (CompTable.Rows.Count > 0)
            {
                int SocketID;
                Socket socket;
                for (int i = 0; i < CompTable.Rows.Count; i++)
                {
                    // SocketID is unboxed directly as an int, so the column must hold int values,
                    // as RetrieveDesignCompensationComponentsTable writes them.
                    SocketID = (int)CompTable.Rows[i]["SocketID"];
                    socket = Channels.getSocket(SocketID);
                    if(socket.Component != null){
                        socket.Component.RefDes =  CompTable.Rows[i]["Name"].ToString();
                    }
                }
            }
            return new OperationResult(true, "Compensation names loaded.");
        }

        public virtual OperationResult RetrieveDesignCompensationComponentsTable(int ChannelNum,ref DesignEngine.ComponentTable CompTable)
        {
            // Rows are cleared first, so the table holds only this channel's placed compensation
            // parts.
            CompTable.Rows.Clear();
            System.Data.DataRow row;
			List<Socket> list = Channels.getSockets(ChannelNum);
			foreach(Socket socket in list){
                // Only sockets whose position maps to a compensation type and that hold a
                // component produce a row. The socket position is stored as SocketID, which the
                // Set methods pass back to Channels.getSocket.
                if(GetSocketTypeByPosition(socket.Position) == SocketTypes.Compensation && socket.Component != null){
                    row = CompTable.NewRow();
                    row["SocketID"] = socket.Position;
                    row["Name"] = socket.Component.RefDes;
                    // Empty components and components that are neither resistors nor capacitors
                    // are never added. The row built for them is dropped.
                    if (!socket.Component.isEmpty())
                    {
                        if (socket.Component is Resistor)
                        {
                            row["Value"] = ((Resistor)(socket.Component)).Value;
                            // Resistors in SPD are stored as Ohms.
                            row["Units"] = "Ω";
                        }
                        else if (socket.Component is Capacitor)
                        {
                            // Farads are scaled to picofarads for display. For example, 2.2e-9 F
                            // is shown as 2200 pF.
                            row["Value"] = ((Capacitor)(socket.Component)).Value * Math.Pow(10.0, 12.0);
                            // Capacitors in SPD are stored as Farads.
                            row["Units"] = "pF";
                        }
                        else
                        {
                            continue;
                        }
                        CompTable.Rows.Add(row);
                    }
                }
			}
            // Only the table's default view is sorted, by units and then socket ID. The Rows
            // collection keeps the order of the socket list.
            CompTable.DefaultView.Sort = "Units,SocketID";
            return new OperationResult(true, "Compensation Components Loaded.");
        }

        /// <summary>
        /// Applies edited resistor and capacitor values and names to the placed components,
        /// snapping each value to a standard part value. The output divider is then rebalanced so
        /// that its free resistor again matches the channel's Vout and the controller's Vref.
        /// </summary>
        public virtual OperationResult SetDesignCompensationComponentsFromComponentTable(int ChannelNum, DesignEngine.ComponentTable CompTable)
        {
            double val;
            string name;
            int SocketID;
            Socket socket;

            // Rows whose socket has no component, or holds something other than a resistor or
            // capacitor, are skipped without error.
            for (int i = 0; i < CompTable.Rows.Count; i++)
            {
                SocketID = int.Parse(CompTable.Rows[i]["SocketID"].ToString(), CultureInfo.InvariantCulture);


                socket = Channels.getSocket(SocketID);
                if (socket.Component != null)
                {
                    if (socket.Component is Resistor)
                    {
                        // Resistor values are taken as ohms and replaced by the closest standard
                        // value before being stored.
                        val = double.Parse(Convert.ToString(CompTable.Rows[i]["Value"], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                        name = CompTable.Rows[i]["Name"].ToString();
                        val = DesignCalculations.FindStandardValueResistor(val, StandardValueOptions.FindClosest);
                        ((Resistor)(socket.Component)).Value = val;
                        socket.Component.RefDes = name;
                    }
                    else if (socket.Component is Capacitor)
                    {
                        val = double.Parse(Convert.ToString(CompTable.Rows[i]["Value"], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                        name = CompTable.Rows[i]["Name"].ToString();
                        // Capacitor values arrive in picofarads and are scaled back to farads. For
                        // example, 2200 becomes 2.2e-9.
                        val *= Math.Pow(10.0, -12.0);

                        // A zero or negative capacitance skips the standard-value lookup and is
                        // stored as 1e-18 F, so the component never holds zero.
                        if (val > 0.0)
                        {
                            val = DesignCalculations.FindStandardValueCapacitor(val, StandardValueOptions.FindClosest);
                        }
                        else
                        {
                            val = Math.Pow(10.0, -18.0);
                        }

                        ((Capacitor)(socket.Component)).Value = val;
                        socket.Component.RefDes = name;
                    }
                }
            }
            
            GainPhaseCalculator GPCalculator = this.RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, ChannelNum);
            // If a default top-divider value is set, the bottom resistor is recalculated from the
            // top one. Otherwise, if a default bottom value is set, the top is recalculated from
            // the bottom. Either way, the result is snapped to the closest standard value. This
            // step overrides whatever divider value came from the table.
            if (ResistorDividerTopValueDefault != null)
            {
                val = PartSpecificationResistorVoltageDivider.CalculateValueForBottomResistorBasedOnTop(_DesignSpecToUse.GetChannel(ChannelNum).Vout, _Controller.Vref, ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider)).Value);
                val = DesignCalculations.FindStandardValueResistor(val, StandardValueOptions.FindClosest);
                socket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
                if (socket != null && socket.Component != null)
                {
                    ((Resistor)(socket.Component)).Value = val;
                }
            }
            else if (ResistorDividerBotValueDefault != null)
            {
                val = PartSpecificationResistorVoltageDivider.CalculateValueForTopResistorBasedOnBottom(_DesignSpecToUse.GetChannel(ChannelNum).Vout, _Controller.Vref, ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider)).Value);
                val = DesignCalculations.FindStandardValueResistor(val, StandardValueOptions.FindClosest);
                socket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider);
                if (socket != null && socket.Component != null)
                {
                    ((Resistor)(socket.Component)).Value = val;
                }
            }
            else
            {
                // With neither divider default set, the method throws instead of returning a
                // failed OperationResult. Component values and names from the loop above have
                // already been applied by then.
                throw new Exception("Error: in SetDesignCompensationComponentsFromComponentTable. "
                    + "No Default Resistor Divider Set.");
            }

            return new OperationResult(true, "Compensation values loaded into design.");
        }


        /// <summary>
        /// Fills the what-if conditions from the populated calculator and the placed parts. Vin,
        /// Vout, Load and SwitchingFreq must all be present. The first missing key returns failure,
        /// and conditions filled before that point keep their new values.
        /// </summary>
        public OperationResult RetrieveDesignWhatIfTestCase(int ChannelNum, ref DesignEngine.WhatIfTestCase TestCase)
        {
            GainPhaseCalculator GPCalculator = this.RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, ChannelNum);
            DesignEngine.WhatIfCondition wiCond;

            //set up what if test case
            //Vin
            if (TestCase.Conditions.ContainsKey("Vin"))
            {
                wiCond = (DesignEngine.WhatIfCondition)(TestCase.Conditions["Vin"]);
                wiCond.Value = GPCalculator.voltsIn;
            }
            else
            {
                return new OperationResult(false, "TempCond object contained no Vin reference");
            }

            //Vout
            if (TestCase.Conditions.ContainsKey("Vout"))
            {
                wiCond = (DesignEngine.WhatIfCondition)(TestCase.Conditions["Vout"]);
                wiCond.Value = GPCalculator.voltsOut;
            }
            else
            {
                return new OperationResult(false, "TempCond object contained no Vout reference");
            }

            //Load
            if (TestCase.Conditions.ContainsKey("Load"))
            {
                wiCond = (DesignEngine.WhatIfCondition)(TestCase.Conditions["Load"]);
                // The load shown is rounded to three decimals (for example, 2.34567 becomes
                // 2.346). _TempIoutMax keeps the unrounded calculator current.
                wiCond.Value = Math.Round(GPCalculator.currentOut, 3);

                _DesignCalcs._TempIoutMax = GPCalculator.currentOut;
            }
            else
            {
                return new OperationResult(false, "TempCond object contained no Load reference");
            }

            //SwitchingFreq
            if (TestCase.Conditions.ContainsKey("SwitchingFreq"))
            {
                wiCond = (DesignEngine.WhatIfCondition)(TestCase.Conditions["SwitchingFreq"]);
                // The switching frequency is rounded to whole hertz.
                wiCond.Value = Math.Round(GPCalculator.freqSwitching, 0);
            }
            else
            {
                return new OperationResult(false, "TempCond object contained no SwitchingFreq reference");
            }

            // Each named part entry is filled from the component in the matching role.
            RetrieveWhatIfComponent(ChannelNum, TestCase, "Inductor", ElementRoles.Inductor);
            RetrieveWhatIfComponent(ChannelNum, TestCase, "OutputCap1", ElementRoles.CapacitorOutBulk);
            RetrieveWhatIfComponent(ChannelNum, TestCase, "OutputCap2", ElementRoles.CapacitorOutHighFreq);
            RetrieveWhatIfComponent(ChannelNum, TestCase, "OutputCap3", ElementRoles.CapacitorOutBulkExtra);
            RetrieveWhatIfComponent(ChannelNum, TestCase, "HighSideSwitch", ElementRoles.MosFETHighSide);
            // The LowSideRectifier entry comes from the low-side MOSFET in synchronous designs and
            // from the rectifier diode otherwise.
            if (_DesignCalcs.IsSynchronous)
            {
                RetrieveWhatIfComponent(ChannelNum, TestCase, "LowSideRectifier", ElementRoles.MosFETLowSide);
            }
            else
            {
                RetrieveWhatIfComponent(ChannelNum, TestCase, "LowSideRectifier", ElementRoles.DiodeRectifier);
            }

            return new OperationResult(true, "Compensation Components Loaded.");
        }

        /// <summary>
        /// Applies a what-if test case to the channel. Each condition collapses a range to one
        /// operating point by writing the same value as both minimum and maximum. A missing key
        /// returns failure, but overrides made before that point stay applied.
        /// </summary>
        public OperationResult SetDesignWhatIfTestCase(int ChannelNum, DesignEngine.WhatIfTestCase TestCase)
        {
            DesignEngine.WhatIfCondition wiCond;
            DesignInputChannel Channel = _DesignSpecToUse.GetChannel(ChannelNum);

            //set up what if test case
            //Vin
            if (TestCase.Conditions.ContainsKey("Vin"))
            {
                wiCond = (DesignEngine.WhatIfCondition)(TestCase.Conditions["Vin"]);
                // Vin min and max are both set to the single test value, so later calculations see
                // a fixed input voltage.
                Channel.OverrideVinMax(wiCond.Value);
                Channel.OverrideVinMin(wiCond.Value);
            }
            else
            {
                return new OperationResult(false, "TempCond object contained no Vin reference");
            }

            //Vout
            if (TestCase.Conditions.ContainsKey("Vout"))
            {
                wiCond = (DesignEngine.WhatIfCondition)(TestCase.Conditions["Vout"]);
                Channel.OverridedVout(wiCond.Value);
            }
            else
            {
                return new OperationResult(false, "TempCond object contained no Vout reference");
            }
            // The channel calculation is fetched here because the Load step below writes its
            // minimum-load fields.
            DesignChannelCalculation calc = Channels.getCalculation(ChannelNum);

            //Load
            if (TestCase.Conditions.ContainsKey("Load"))
            {
                wiCond = (DesignEngine.WhatIfCondition)(TestCase.Conditions["Load"]);

                //fix for recalculation
                _DesignCalcs._TempIoutMax = _DesignSpecToUse.GetChannel(0).IoutMax;

                // IoutMax, IoutMin and both stored minimum-load values all take the same test
                // load.
                Channel.OverrideIoutMax(wiCond.Value);
                Channel.OverrideIoutMin(wiCond.Value);

                // save the iLMin value so that when we want it in the Whatifs case it is there
                calc.IoMinVinMax = wiCond.Value;
                calc.IoMinVinMin = wiCond.Value;
            }
            else
            {
                return new OperationResult(false, "TempCond object contained no Load reference");
            }

            //SwitchingFreq
            if (TestCase.Conditions.ContainsKey("SwitchingFreq"))
            {
                wiCond = (DesignEngine.WhatIfCondition)(TestCase.Conditions["SwitchingFreq"]);
                // The design spec receives the frequency truncated to an int (for example,
                // 500000.7 becomes 500000). The calculation's max and min keep the unrounded
                // value.
                _DesignSpecToUse.OverrideFrequencySwitching((int)wiCond.Value);
                _DesignCalcs.FrequencySwitchingMax = wiCond.Value;
                _DesignCalcs.FrequencySwitchingMin = wiCond.Value;
            }
            else
            {
                return new OperationResult(false, "TempCond object contained no SwitchingFreq reference");
            }

            // Part entries are written back to the sockets for each role. As in
            // RetrieveDesignWhatIfTestCase, the LowSideRectifier entry goes to the MOSFET or the
            // diode depending on IsSynchronous.
            SetWhatIfComponent(ChannelNum, TestCase, "Inductor", ElementRoles.Inductor);
            SetWhatIfComponent(ChannelNum, TestCase, "OutputCap1", ElementRoles.CapacitorOutBulk);
            SetWhatIfComponent(ChannelNum, TestCase, "OutputCap2", ElementRoles.CapacitorOutHighFreq);
            SetWhatIfComponent(ChannelNum, TestCase, "OutputCap3", ElementRoles.CapacitorOutBulkExtra);
            SetWhatIfComponent(ChannelNum, TestCase, "HighSideSwitch", ElementRoles.MosFETHighSide);
            if (_DesignCalcs.IsSynchronous)
            {
                SetWhatIfComponent(ChannelNum, TestCase, "LowSideRectifier", ElementRoles.MosFETLowSide);
            }
            else
            {
                SetWhatIfComponent(ChannelNum, TestCase, "LowSideRectifier", ElementRoles.DiodeRectifier);
            }

            return new OperationResult(true, "Compensation components loaded.");
        }
    }
}
