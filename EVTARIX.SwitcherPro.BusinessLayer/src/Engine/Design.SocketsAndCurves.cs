/*
 * Fills a design channel's component sockets and derives figures for them. Capacitors and
 * inductors are looked up by part number, and resistor and capacitor targets are rounded to
 * standard values. Capacitor ripple (RMS) currents are split between a bulk socket and a
 * high-frequency socket by their impedance ratio at the switching frequency. Measured loop data is
 * picked from the board spec whose output and input voltages best match the channel, and stability
 * margins are read from it. Smaller helpers read canvas positions from schematic XAML, turn GDI
 * bitmaps into WPF images, add efficiency curve points and flag type 3 compensation.
 */
using System;
using System.Xml;
using System.Data;
using System.Windows;
using System.Windows.Media;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using System.IO.Compression;

using Microsoft.Win32;

using MelviDor.PartsLibrary.Elements;
using MelviDor.PartsLibrary.Provider;
using MelviDor.DesignReport;

using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.Core;
using EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters;

using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using System.Drawing;
using MelviDor.ModelLibrary;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.CurrentSharing;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using System.Globalization;

using EVTARIX.SwitcherPro.BusinessLayer.BehaviorDebug;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// Main Design class
    /// </summary>
    public partial class Design
    {

        public BoardMeasurementsDataSet GetLoopCurveMeasured(int channelNum, out double frequencyCrossover, out double gainMargin, out double phaseMargin)
        {
            // The three out values are zeroed first so they are still set when the method returns
            // null because no board specs exist.
            frequencyCrossover = 0.0;
            gainMargin = 0.0;
            phaseMargin = 0.0;

                BoardMeasurementsDataSet LoopMeasurementDataSetToUse = new BoardMeasurementsDataSet();
                BoardSpecificationRepository boardSpecRepository = new BoardSpecificationRepository();
                LoopMeasurementDataSetToUse.BoardSpecifications.Rows.Clear();

                // Board specs are fetched for this controller's GUID, which is round-tripped
                // through a string into a new Guid.
                BoardMeasurementsDataSet.BoardSpecificationsDataTable boardSpecsTable = boardSpecRepository.GetBoardSpecsByControllerId(new Guid(_Controller.GUID.ToString()), false, true);

                // Returning here also protects FindClosestVoutMeasuredData, which reads row 0 and
                // needs at least one row.
                if (boardSpecsTable.Rows.Count == 0) /// NA found
                {
                    return null;
                }

                ///Getting Board specs with closest Vout
                double voutToUse = FindClosestVoutMeasuredData(boardSpecsTable, channelNum);
                // The filter text is built with the invariant culture so the decimal separator is
                // always '.', whatever the user's locale. Only rows whose VoutMax equals the
                // chosen value are kept, and the closest VinMax is then searched among them.
                BoardMeasurementsDataSet.BoardSpecificationsRow[] boardSpecRow = boardSpecsTable.Select("VoutMax=" + voutToUse.ToString(CultureInfo.InvariantCulture)) as BoardMeasurementsDataSet.BoardSpecificationsRow[];

                double VinToUse = FindClosestVinMeasuredData(boardSpecRow, channelNum);
                LoopMeasurementRepository loopMeasurementRepository = new LoopMeasurementRepository();

                //Merge the board meas and loop Meas
                foreach (BoardMeasurementsDataSet.BoardSpecificationsRow boardSpec in boardSpecsTable)
                {
                    // Both values came from this same table, so exact equality matches the chosen
                    // rows. If several specs share the chosen Vout and Vin, all of them and all of
                    // their measurements are merged into the result.
                    if (boardSpec.VoutMax == voutToUse && boardSpec.VinMax == VinToUse)
                    {
                        BoardMeasurementsDataSet.MeasuredLoopDataTable measuredLoop = loopMeasurementRepository.GetMeasurementsByBoardSpecId(new Guid(boardSpec.BoardSpecID.ToString()));
                        LoopMeasurementDataSetToUse.BoardSpecifications.ImportRow(boardSpec);
                        LoopMeasurementDataSetToUse.MeasuredLoop.Merge(measuredLoop);
                    }
                }

                GainPhaseCalculator gainPhaseCalculator = new GainPhaseCalculator();
                // The gain crossover row index is used as a direct index into MeasuredLoop. Phase
                // margin and crossover frequency are read raw from that row's Phase and Frequency.
                int gainMagRow = gainPhaseCalculator.FindGainCrossoverPoint(LoopMeasurementDataSetToUse);
                phaseMargin = LoopMeasurementDataSetToUse.MeasuredLoop[gainMagRow].Phase;
                frequencyCrossover = LoopMeasurementDataSetToUse.MeasuredLoop[gainMagRow].Frequency;
                // Gain margin is likewise the raw Gain value at the row the calculator reports as
                // the phase crossover.
                int phaseRow = gainPhaseCalculator.FindPhaseCrossoverPoint(LoopMeasurementDataSetToUse);
                gainMargin = LoopMeasurementDataSetToUse.MeasuredLoop[phaseRow].Gain;

                return LoopMeasurementDataSetToUse;
        }

        /// <summary>
        /// Virtual so derived designs can report a different limit; this base returns a fixed 125.
        /// </summary>
        public virtual int MaxAllowableControllerTemperature { get { return 125; } }

        protected OperationResult SetCapacitorSocket(string partNumber, int channelNum, ElementRoles role, int quantity = 1)
        {

            EVTARIX.SwitcherPro.DataSets.ElementDataSetTableAdapters.ElementsTableAdapter capacitorAdapter = new EVTARIX.SwitcherPro.DataSets.ElementDataSetTableAdapters.ElementsTableAdapter();
            DataSets.ElementDataSet.ElementsDataTable capTable = new DataSets.ElementDataSet.ElementsDataTable();
            // Only the first matching element row is used if the part number appears more than
            // once.
            capTable = capacitorAdapter.GetDataByPartNumber(partNumber);

            if (capTable.Rows.Count <= 0)
            {
                // On a lookup miss the socket is left unchanged and only a failed result is
                // returned.
                return new OperationResult(false, "Capacitor with part number: " + partNumber + " not found in database.");
            }

            Capacitor c = new Capacitor();
            // The capacitor is populated from the element GUID, given the requested quantity
            // (default 1) and placed in the channel socket for the role.
            c.PopulateFromElementID(capTable[0].GUID);
            c.Quantity = quantity;
            Channels.setSocketComponent(channelNum, role, c);

            return new OperationResult(true, partNumber + " recommended capacitor, found in the database and selected.");
        }
        protected OperationResult SetInductorSocket(string partNumber, int channelNum, ElementRoles role, int quantity = 1)
        {
            EVTARIX.SwitcherPro.DataSets.ElementDataSetTableAdapters.ElementsTableAdapter inductorAdapter = new EVTARIX.SwitcherPro.DataSets.ElementDataSetTableAdapters.ElementsTableAdapter();
            DataSets.ElementDataSet.ElementsDataTable indTable = new DataSets.ElementDataSet.ElementsDataTable();
            // Mirrors SetCapacitorSocket: look up by part number, take the first row's GUID,
            // populate an Inductor and place it in the socket.
            indTable = inductorAdapter.GetDataByPartNumber(partNumber);

            if (indTable.Rows.Count <= 0)
            {
                return new OperationResult(false, "Inductor with part number: " + partNumber + " not found in database.");
            }

            Inductor i = new Inductor();
            i.PopulateFromElementID(indTable[0].GUID);
            i.Quantity = quantity;
            Channels.setSocketComponent(channelNum, role, i);

            return new OperationResult(true, partNumber + " recommended inductor, found in the database and selected.");
        }

        /// <summary>
        /// Rounds the requested resistance to the nearest standard value, picks a matching virtual
        /// resistor and puts it in the role's socket. If none is found, the socket is emptied
        /// instead.
        /// </summary>
        public OperationResult SelectStandardValueVirtualResistorForRole(int ChannelNum, ElementRoles theRole, double ResValue, double ResWattage, ToleranceSpecifications ResTol)
        {
            
            Resistor selectedRes;
            OperationResult result = new OperationResult();

            // set the "FindClosest" option
            StandardValueOptions stdOption = StandardValueOptions.FindClosest;

            // FindClosest is fixed here, unlike SetResistorSocket, which lets the caller choose
            // the rounding option.
            double StdValueRes = DesignCalculations.FindStandardValueResistor(ResValue, stdOption);

            // change small wattages
            if (ResWattage < 0.0625)
            {
                ResWattage = 0.0625;
            }

            result = DesignEngine._SelectVirtualResistor(StdValueRes, ResWattage, ResTol, out selectedRes);

            if (!result.Success)
            {
                //we found no resistor that came close enough, SO we're going to make a virtual one, empty for the user to change...
                SelectEmptyResitorForRole(ChannelNum, theRole);
                return result;
            }
            else
            {
                ///Update the socket

                OperationResult returnVal = UpdateElementByRole(ChannelNum, theRole, selectedRes);
                // The success message is replaced only when the socket update succeeded; a failed
                // update's result is returned as is.
                if (returnVal.Success)
                {
                    returnVal.UserMessage = "update succeeded.";
                }
                return returnVal;
            }
        }




        /// <summary>
        /// Use CMT blocks?
        /// </summary>
        public virtual bool UseCmtBlocks { get { return false; } }

        /// <summary>
        /// Allow automatic "compensation switching" from Type 2 to Type3 compensation in certain CMT blocks where applicable.
        /// </summary>
        public virtual bool AllowAutoType2Type3CompSwitch { get { return false; } }

        /// <summary>
        /// Whether the controller switches synchronously (drives a low-side switch).
        /// </summary>
        public virtual bool IsSynchronousControllerType { get { return _Controller.SychronousSwitchingSupport; } }

        /// <summary>
        /// for setting the Resistor values only
        /// </summary>
        public void SetResistorSocket(int channelNumber, ElementRoles role, double valueToSet,
                                      double wattageRating,
                                      ToleranceSpecifications tolerance, StandardValueOptions option)
        {
            // A missing socket (null) makes this a no-op.
            Socket currentSocket = Channels.getSocket(channelNumber, role);
            if (currentSocket != null)
            {
                // A value of zero or less clears the target value to 0 and leaves the previous
                // tolerance and wattage targets in place.
                if (valueToSet > 0)
                {
                    // The requested value is rounded to a standard resistor value using the
                    // caller's option before it is stored as the target maximum.
                    currentSocket.Target.ValueMax = DesignCalculations.FindStandardValueResistor(valueToSet, option);
                    currentSocket.Target.Tolerance = tolerance;
                    currentSocket.Target.WattageMax = wattageRating;
                }
                else
                {
                    currentSocket.Target.ValueMax = 0;
                }
            }

        }
        /// <summary>
        /// Same pattern as SetResistorSocket, but it rounds to a standard capacitor value and sets
        /// a voltage rating target instead of wattage.
        /// </summary>
        public void SetCapacitorSocket(int channelNumber, ElementRoles role, double valueToSet, double voltageRating,
                                       ToleranceSpecifications tolerance, StandardValueOptions option)
        {
            Socket currentSocket = Channels.getSocket(channelNumber, role);
            if (currentSocket != null)
            {
                if (valueToSet > 0)
                {
                    currentSocket.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(valueToSet, option);
                    currentSocket.Target.Tolerance = tolerance;
                    currentSocket.Target.VoltageRatingTarget = voltageRating;
                }
                else
                {
                    currentSocket.Target.ValueMax = 0;
                }
            }
        }
        
        /// <summary>
        /// Resolves the schematic key for SchematicName through the adapter's ref parameter, then
        /// loads the schematic XAML.
        /// </summary>
        public void LoadSchematicFromDataBase()
        {
            SchematicsTableAdapter schematicAdapter = new SchematicsTableAdapter();
            int? SchematicKeyFromDB = 0;

            schematicAdapter.GetDataByBasePartReference(SchematicName, ref SchematicKeyFromDB);

            // If the adapter sets the key to null, _SchematicID keeps its previous value.
            // LoadSchematicXamlFile still runs either way.
            if (SchematicKeyFromDB != null)
            {
                _SchematicID = (int)SchematicKeyFromDB;
            }
            LoadSchematicXamlFile();
        }

        /// <summary>
        /// if true, show Duty Cycle values under Normal Analysis tab
        /// </summary>
        public virtual bool ShowDutyCycleValueInAnalysis()
        {
            return true;
        }

        public virtual bool ShowOnTimeMinValueInAnalysis()
        {
            return true;
        }

        /// <summary>
        /// Shows on the efficiency tab in the analysis tab the value for default input nominal switching frequency
        /// </summary>
        public virtual bool ShowDefaultInputNominalSwitchingFrequencyInAnalysis()
        {
            return true;
        }

        /// <summary>
        /// Splits the output capacitor RMS current between the bulk and the high frequency capacitor.
        /// </summary>
        protected void CalculateOutputCapacitorRMSCurrents(int channelNumber,
                                                        int frequencySwitching,
                                                        Socket bulkCapSocket,
                                                        Socket highFreqCapSocket,
                                                        double rmsAtVinMax,
                                                        double rmsAtVinMin)
        {
           // Only a real, non-empty, non-virtual capacitor takes part in the split, because its
           // Impedance is needed. A virtual or empty part leaves the variable null.
           Capacitor selectedBulkCapOutput = null;
            if (bulkCapSocket != null)
            {
                if (bulkCapSocket.Component != null && !bulkCapSocket.Component.isEmpty() && bulkCapSocket.Component.ElementType != ElementTypes.VirtualCapacitor)
                {
                    selectedBulkCapOutput = (Capacitor)bulkCapSocket.Component;
                }
                // Each existing socket first gets the full, unsplit currents. These remain the
                // final values unless both sockets hold real capacitors.
                SetRMSonCapacitorSocket(bulkCapSocket, rmsAtVinMin, rmsAtVinMax);
            }

            Capacitor selectedHighFreqCapOutput = null;
            if (highFreqCapSocket != null)
            {
                if (highFreqCapSocket.Component != null && !highFreqCapSocket.Component.isEmpty() && highFreqCapSocket.Component.ElementType != ElementTypes.VirtualCapacitor)
                {
                    selectedHighFreqCapOutput = (Capacitor)highFreqCapSocket.Component;
                }
                SetRMSonCapacitorSocket(highFreqCapSocket, rmsAtVinMin, rmsAtVinMax);
            }

            double cap1_RMSVinMax = 0;
            double cap1_RMSVinMin = 0;
            double cap2_RMSVinMax = 0;
            double cap2_RMSVinMin = 0;

            if ((selectedBulkCapOutput != null) && (selectedHighFreqCapOutput != null))
            {
                Complex j = new Complex(0, -1);
                // s is the complex frequency at the switching frequency, which each capacitor's
                // Impedance evaluates.
                Complex s = 2.0 * Math.PI * j * frequencySwitching;
                DualCapacitorImpedanceRatio dualCapImpedanceRatio = new DualCapacitorImpedanceRatio();
                double impedanceRatio = dualCapImpedanceRatio.GetImpedanceRatio(selectedBulkCapOutput.Impedance(s), selectedHighFreqCapOutput.Impedance(s));
                // With ratio r, the bulk socket gets 1/(1+r) of the current and the high-frequency
                // socket gets r/(1+r), so the two shares add back to the total. For example, with
                // r = 3 and 2 A RMS, the bulk gets 0.5 A and the high-frequency cap gets 1.5 A.
                double totalImpedance = impedanceRatio + 1;
                
                cap1_RMSVinMax = rmsAtVinMax / (totalImpedance);
                cap1_RMSVinMin = rmsAtVinMin / (totalImpedance);
                cap2_RMSVinMax = (rmsAtVinMax * (impedanceRatio)) / (totalImpedance);
                cap2_RMSVinMin = (rmsAtVinMin * (impedanceRatio)) / (totalImpedance);
                /// For Out put Cap, Higher RMS value will occur when Vin is Vin min
                SetRMSonCapacitorSocket(bulkCapSocket, cap1_RMSVinMin, cap1_RMSVinMax);
                // The second SetRMSonCapacitorSocket call overwrites the full currents stored
                // earlier, and each socket's worst case is recomputed from its own share.
                SetRMSonCapacitorSocket(highFreqCapSocket, cap2_RMSVinMin, cap2_RMSVinMax);
            }
        }


        /// <summary>
        /// Stores both per-Vin currents and takes the worst case as the larger of the two. For
        /// example, 0.8 A at VinMin and 1.2 A at VinMax gives a worst case of 1.2 A.
        /// </summary>
        protected void SetRMSonCapacitorSocket(Socket capacitorSocket, double rmsAtVinMin, double rmsAtVinMax)
        {
            if (capacitorSocket != null)
            {
                // Arguments arrive in (VinMin, VinMax) order; swapping them at a call site would
                // store each value under the wrong Vin case.
                capacitorSocket.ActualCalulatedWithVinMax.RMSCurrent = rmsAtVinMax;
                capacitorSocket.ActualCalulatedWithVinMin.RMSCurrent = rmsAtVinMin;
                capacitorSocket.WorstCaseRMS.RMSCurrent = DesignCalculations.GetLarger(rmsAtVinMax, rmsAtVinMin);
            }
        }

        /// <summary>
        /// This overload takes the worst case from the caller instead of deriving it, which lets
        /// the input-cap path store a nominal worst case computed elsewhere.
        /// </summary>
        protected void SetRMSonCapacitorSocket(Socket capacitorSocket, double rmsAtVinMin, double rmsAtVinMax, double worstCaseRms)
        {
            if (capacitorSocket != null)
            {
                capacitorSocket.ActualCalulatedWithVinMax.RMSCurrent = rmsAtVinMax;
                capacitorSocket.ActualCalulatedWithVinMin.RMSCurrent = rmsAtVinMin;
                capacitorSocket.WorstCaseRMS.RMSCurrent = worstCaseRms;
            }
        }


        /// <summary>
        /// Splits the input capacitor RMS current between the bulk and the high frequency capacitor.
        /// </summary>
        /// assumes cap value is non-zero
        protected void CalculateInputCapacitorCurrentShare(int channelNumber,
                                                           int frequencySwitching,
                                                           double nominalWorstCaseRms,
                                                           double vin,
                                                           double dutyCycle,
                                                           double Ipk2pk)
        {
            // Works like the output split, but the worst case uses the caller's nominal value and
            // the per-Vin currents come from this class's input-cap RMS calculations.
            Socket bulkCapSocket = Channels.getSocket(channelNumber, ElementRoles.CapacitorInBulk);
            Capacitor selectedBulkCap = null;
            double rmsAtVinMin = CalculateRMSCurrentForInputCapVinMin(channelNumber);
            double rmsAtVinMax = CalculateRMSCurrentForInputCapVinMax(channelNumber);

            if (bulkCapSocket != null)
            {
                if (bulkCapSocket.Component != null && !bulkCapSocket.Component.isEmpty() && bulkCapSocket.Component.ElementType != ElementTypes.VirtualCapacitor)
                {
                    selectedBulkCap = (Capacitor)bulkCapSocket.Component;
                }
                // The operating point behind the worst case (Vin, duty cycle, peak-to-peak
                // current) is recorded on the socket alongside the currents.
                bulkCapSocket.WorstCaseRMS.Vin = vin;
                bulkCapSocket.WorstCaseRMS.DutyCycle = dutyCycle;
                bulkCapSocket.WorstCaseRMS.PeakToPeakCurrent = Ipk2pk;
                // The full currents are stored first and stay as the result when either socket is
                // missing or holds an empty or virtual part.
                SetRMSonCapacitorSocket(bulkCapSocket, rmsAtVinMin, rmsAtVinMax, nominalWorstCaseRms);
            }


            Socket lowerCapValueSocket = Channels.getSocket(channelNumber, ElementRoles.CapacitorInHighFreq);
            Capacitor selectedHighFreqCap = null;
            if (lowerCapValueSocket != null)
            {
                if (lowerCapValueSocket.Component != null && !lowerCapValueSocket.Component.isEmpty() && lowerCapValueSocket.Component.ElementType != ElementTypes.VirtualCapacitor)
                {
                    selectedHighFreqCap = (Capacitor)lowerCapValueSocket.Component;
                }
                lowerCapValueSocket.WorstCaseRMS.Vin = vin;
                lowerCapValueSocket.WorstCaseRMS.DutyCycle = dutyCycle;
                lowerCapValueSocket.WorstCaseRMS.PeakToPeakCurrent = Ipk2pk;
                SetRMSonCapacitorSocket(lowerCapValueSocket, rmsAtVinMin, rmsAtVinMax, nominalWorstCaseRms);
            }

            double cap1_RMSVinMax = 0;
            double cap1_RMSVinMin = 0;
            double cap1_RMSWorstCase = 0;
            double cap2_RMSVinMax = 0;
            double cap2_RMSVinMin = 0;
            double cap2_RMSWorstCase = 0;
            
        

            if ((selectedBulkCap != null) && (selectedHighFreqCap != null))
            {
                Complex j = new Complex(0, -1);
                Complex s = 2.0 * Math.PI * j * frequencySwitching;
                DualCapacitorImpedanceRatio dualCapImpedanceRatio = new DualCapacitorImpedanceRatio();
                double impedanceRatio = dualCapImpedanceRatio.GetImpedanceRatio(selectedBulkCap.Impedance(s), selectedHighFreqCap.Impedance(s));
                double totalImpedance = impedanceRatio + 1;

                // The per-Vin currents are recalculated here rather than reusing rmsAtVinMin/Max.
                // Each total, including the nominal worst case, is split as 1/(1+r) to bulk and
                // r/(1+r) to high frequency.
                cap1_RMSVinMax = CalculateRMSCurrentForInputCapVinMax(channelNumber) / (totalImpedance);
                cap1_RMSVinMin = CalculateRMSCurrentForInputCapVinMin(channelNumber) / (totalImpedance);
                cap1_RMSWorstCase = nominalWorstCaseRms / (totalImpedance);
                cap2_RMSVinMax = (CalculateRMSCurrentForInputCapVinMax(channelNumber) * (impedanceRatio)) / (totalImpedance);
                cap2_RMSVinMin = (CalculateRMSCurrentForInputCapVinMin(channelNumber) * (impedanceRatio)) / (totalImpedance);
                cap2_RMSWorstCase = (nominalWorstCaseRms * (impedanceRatio)) / (totalImpedance);
                // These calls overwrite the full currents set above with each capacitor's share.
                SetRMSonCapacitorSocket(bulkCapSocket, cap1_RMSVinMin, cap1_RMSVinMax, cap1_RMSWorstCase);
                SetRMSonCapacitorSocket(lowerCapValueSocket, cap2_RMSVinMin, cap2_RMSVinMax, cap2_RMSWorstCase);
            }
        }

        private void ReportUnsuccessfulOutputCapSelection(ref DesignOutput _designOutput)
        {
            // The first message uses AddUserMessage's default type, while the capacitor-type hint
            // and the halt notice are marked as primary messages.
            _designOutput.AddUserMessage("Unable to select a Bulk Output Cap for this design.");

            // The hint naming the chosen capacitor types is added only when output capacitor types
            // were given in the user's design spec.
            if (this._DesignSpecUserInput.OutputCapacitorTypes != null)
                _designOutput.AddUserMessage("The capacitor selected is of type : " + this._DesignSpecUserInput.OutputCapacitorTypes + ". Please try some other capacitor types from Advanced Input option for better results. ", DesignMessageTypes.PrimaryMessage);

            _designOutput.AddUserMessage("Design Halted, because no capacitors could be found to meet the design specifications.", DesignMessageTypes.PrimaryMessage);
        }

        /// <summary>
        /// Reads a node's Canvas.Left and Canvas.Top attributes as pixel coordinates. A missing or
        /// empty attribute counts as 0.
        /// </summary>
        private System.Drawing.Point GetPosition(XmlNode Node)
        {
            int nodeLeft = 0;
            if (Node.Attributes["Canvas.Left"] != null)
            {
                if (Node.Attributes["Canvas.Left"].Value != String.Empty)
                    nodeLeft = (int)Math.Round(double.Parse(Node.Attributes["Canvas.Left"].Value, CultureInfo.InvariantCulture));
            }
            int nodeTop = 0;
            if (Node.Attributes["Canvas.Top"] != null)
            {
                if (Node.Attributes["Canvas.Top"].Value != String.Empty)
                    nodeTop = (int)Math.Round(double.Parse(Node.Attributes["Canvas.Top"].Value, CultureInfo.InvariantCulture));
            }

            return new System.Drawing.Point(nodeLeft, nodeTop);
        }

        /// <summary>
        /// Linear search for the table row whose VoutMax is nearest the channel's spec Vout. For
        /// example, a target of 3.3 V against rows of 1.8, 5.0 and 3.0 V returns 3.0. The table
        /// must not be empty.
        /// </summary>
        private double FindClosestVoutMeasuredData(BoardMeasurementsDataSet.BoardSpecificationsDataTable boardSpecsTable, int ChannelNum)
        {
            double voutToUse = this._DesignSpecToUse.GetChannel(ChannelNum).Vout;
            double closestVout = boardSpecsTable[0].VoutMax;
            double closestVoutSubtracted = Math.Abs(voutToUse - boardSpecsTable[0].VoutMax);

            for (int count = 1; count < boardSpecsTable.Count; count++)
            {
                double temporaryVoutSubtracted = Math.Abs(voutToUse - boardSpecsTable[count].VoutMax);

                // Strict less-than means that on a tie the earlier row wins; 2.5 V against 2.0 and
                // 3.0 V returns 2.0.
                if (temporaryVoutSubtracted < closestVoutSubtracted)
                {
                    closestVoutSubtracted = temporaryVoutSubtracted;
                    closestVout = boardSpecsTable[count].VoutMax;
                }
            }

            return closestVout;
        }

        /// <summary>
        /// Frees the GDI bitmap handle created by GetHbitmap, which the garbage collector does not
        /// release.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Converts a GDI+ bitmap to a WPF BitmapSource by going through an HBITMAP handle. No
        /// palette is passed, and the full image is copied.
        /// </summary>
        private BitmapSource GetBitmapSource(System.Drawing.Bitmap image)
        {
            Bitmap bm = image;
            IntPtr hBitmap = bm.GetHbitmap();
            BitmapSource bs;
            try
            {
                bs = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(hBitmap, (IntPtr)0, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            }
            finally
            {
                // The bitmap source holds its own copy of the pixels, so the GDI handle is freed here.
                DeleteObject(hBitmap);
            }

            return bs;
        }

        /// <summary>
        /// Same nearest-match search over the Vout-filtered rows, against the channel's VinMax. Row
        /// 0 is the starting best match and is compared again inside the loop, which changes
        /// nothing. The array must hold at least one row.
        /// </summary>
        private double FindClosestVinMeasuredData(BoardMeasurementsDataSet.BoardSpecificationsRow[] boardSpecRow, int ChannelNum)
        {

            double VinToUse = this._DesignSpecToUse.GetChannel(ChannelNum).VinMax;
            double closestVin = boardSpecRow[0].VinMax;
            double closestVinSubtracted = Math.Abs(VinToUse - boardSpecRow[0].VinMax);

            double temporaryVinSubtracted;

            foreach (BoardMeasurementsDataSet.BoardSpecificationsRow row in boardSpecRow)
            {
                temporaryVinSubtracted = Math.Abs(VinToUse - row.VinMax);
                // Ties again keep the earlier row, because only a strictly smaller distance
                // replaces it.
                if (temporaryVinSubtracted < closestVinSubtracted)
                {
                    closestVinSubtracted = temporaryVinSubtracted;
                    closestVin = row.VinMax;
                }
            }

            return closestVin;
        }

        /// <summary>
        /// Adds one efficiency curve point at a given load current, holding Vout and evaluating
        /// efficiency at both VinMin and VinMax.
        /// </summary>
        private void SetGraphDataPoints(int ChannelNum, double CurrentToUse, double VinMin, double Vout, double VinMax, EfficiencyCurve Curve)
        {
            double efficiencyVinMax;
            double efficiencyVinMin;

            efficiencyVinMin = this.AnalysisCalculateEfficiencyAtLoad(ChannelNum, CurrentToUse, VinMin, Vout);
            efficiencyVinMax = this.AnalysisCalculateEfficiencyAtLoad(ChannelNum, CurrentToUse, VinMax, Vout);

            // Efficiencies are scaled to percent and all three values are rounded to 5 decimals;
            // an efficiency of 0.91234567 is stored as 91.23457. The constructor receives the
            // VinMax efficiency before the VinMin one.
            Curve.AddGraphData(new EfficiencyGraphData(Math.Round(CurrentToUse, 5),
                                                      Math.Round(efficiencyVinMax * 100.0, 5),
                                                      Math.Round(efficiencyVinMin * 100.0, 5)));

        }


        /// <remarks>
        /// The ChannelNum is not used simply because it is there to caste to be used
        /// in the DebugInit function pointer which is in the Weak ordered dictionary
        /// of Input Field UC Events. 
        /// Although the parameter is not being used it is required as the call for this
        /// will fail if it wasnt maintained to be an Integer type for ChannelNum
        /// </remarks>
        [System.Diagnostics.Conditional("DEBUG")]
        private void PerformEfficiencyDebug(int ChannelNum)
        {
            // Because of the Conditional attribute, calls to this method are compiled only in
            // builds that define DEBUG. The efficiency result here is discarded, and the debug
            // flag is set only for the duration of this call.
            if (this.Logic_Debug.CheckForEfficiencyDebug())
            {
                Logic_Debug.DebugForEfficiency = true;
                this.AnalysisCalculateEfficiencyAtLoad(ChannelNum, Logic_Debug.IoutDebugValue, Logic_Debug.VinDebugValue, Logic_Debug.VoutDebugValue);
                Logic_Debug.DebugForEfficiency = false;
            }
        }

        /// <returns>
        ///  Officially determines type 3 compensation.
        ///  Both Cap and Res at socket 8 and 5 respetively needs to be filled out.
        /// </returns>
        private bool IsType3Compensation(int channelNum)
        {
            // Returns true only when getSocket returns a non-null socket for both the C8 and R5
            // roles. Whether those sockets hold parts is not checked here.
            Socket capacitorEight = Channels.getSocket(channelNum, ElementRoles.CapacitorCompC8);
            Socket resistorFive = Channels.getSocket(channelNum, ElementRoles.ResistorCompR5);

            bool CapNotEmpty = (capacitorEight != null);
            bool ResNotEmpty = (resistorFive != null);

            if (CapNotEmpty)
            {
                if (ResNotEmpty)
                {
                    return true;
                }
            }
            return false;
        }


    }
}
