/*
 * Chooses the parts for one channel of a power-stage design and writes them into that channel's
 * sockets: the output bulk and high-frequency capacitors, the high- and low-side MOSFETs, the
 * rectifier diode and the input capacitors. The spec methods fill in a socket's Target. The
 * matching Select methods read that Target, query the element database through table adapters or
 * DatabaseCapacitorSelector, and set the socket's Component, so a spec step must run before its
 * select step. The MOSFET and diode selectors test each candidate by placing it in the socket and
 * rerunning Update_Basic_Design_Calculations. They then judge it by the junction temperatures and
 * RMS currents the recalculation leaves on the socket. Every method reports its outcome through an
 * OperationResult whose user message collects the details.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.Core.ElementDataSetTableAdapters;
using MelviDor.DesignReport;
namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
	public partial class Design
	{
		#region CREATE I/O CAPS

		/// <summary>
		/// Has two paths. A part number recommended in CapSpec is used directly. Otherwise
		/// DatabaseCapacitorSelector picks the part, and any extra bulk position is then emptied.
		/// CapSpec may be null, which sends the call to the selector path.
		/// </summary>
		protected virtual OperationResult SelectCapacitorOutput(ElementSpecification CapSpec, DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
		{
            OperationResult theResult;
			Capacitor Cap;

			// The recommended part bypasses the selector and its checks. If the number is not in
			// the Elements table, the whole call fails and the socket is left unchanged.
			if (CapSpec != null && !string.IsNullOrEmpty(CapSpec.PartNumberToChoose))
			{
				// Choose the part number that was recommended
				DataSets.ElementDataSetTableAdapters.ElementsTableAdapter EleTblAdp = new DataSets.ElementDataSetTableAdapters.ElementsTableAdapter();
				EVTARIX.SwitcherPro.DataSets.Core.ElementDataSet.ElementsDataTable EleTblNmfct = new DataSets.Core.ElementDataSet.ElementsDataTable();
				EleTblNmfct = EleTblAdp.GetDataByPartNumber(CapSpec.PartNumberToChoose);

				if (EleTblNmfct.Rows.Count <= 0)
				{
					return new OperationResult(false, CapSpec.PartNumberToChoose + " is recommended but is not found in Database.");
				}
				else
				{
					theResult = new OperationResult(true, CapSpec.PartNumberToChoose + " recommended cap, found in the database.");
				}

				Cap = new Capacitor();
				Cap.PopulateFromElementID(EleTblNmfct[0].GUID);
				// The quantity defaults to 1 and rises to QtyMax only when QtyMax exceeds 1. For
				// example, QtyMax 3 gives 3 parts, while QtyMax 0 or 1 gives 1.
				Cap.Quantity = 1;
				if (CapSpec.QtyMax > 1)
				{
					Cap.Quantity = CapSpec.QtyMax;
				}
				
                Channels.setSocketComponent(ChannelNum, ElementRoles.CapacitorOutBulk, Cap);
                // The part number in the message is read back from the socket, not from the local
                // Cap instance.
                Capacitor c = (Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorOutBulk);

				theResult.AddToUserMessage(c.PartNumber + " selected.");
                return theResult;
			}

            DesignInput theInput = theInputSpec;
            DesignInputChannel theChannel = theInput.GetChannel(ChannelNum);
            DatabaseCapacitorSelector Selector = new DatabaseCapacitorSelector(theInput, CapSpec);
            // The selector returns its choice through the out parameter. A null Cap skips the
            // socket update and returns the selector's result unchanged.
            theResult = Selector.getCapacitor(out Cap);
			
			if (Cap != null)
			{
                Channels.setSocketComponent(ChannelNum, ElementRoles.CapacitorOutBulk, Cap);
				theResult.AddToUserMessage(Cap.PartNumber + " selected.");

				// GetPartPositionByRole returns -1 when the layout has no extra bulk output
				// position. When the position exists, it gets the empty-capacitor element instead
				// of a second selected part.
				if (GetPartPositionByRole(ChannelNum, ElementRoles.CapacitorOutBulkExtra) != -1)
				{
	                Cap = new Capacitor();
	                Cap.PopulateFromElementID(EmptyElementGUIDs.EmptyCapacitor);
	                Channels.setSocketComponent(ChannelNum, ElementRoles.CapacitorOutBulkExtra, Cap);
				}
			}
			return theResult;
		}

        /// <summary>
        /// Branches on the Target type of the high-frequency output socket. A virtual capacitor is
        /// sized from the target values, a ceramic type goes through the database selector, and any
        /// other type gets the empty capacitor. A channel without this socket returns success with
        /// an empty message.
        /// </summary>
        protected virtual  OperationResult SelectCapacitorOutputHighFreq(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
		{
			Socket theSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorOutHighFreq);
			OperationResult theResult = new OperationResult(true, "");

			if (theSocket != null)
			{
                if (theSocket.Target.TargetType == ElementTypes.VirtualCapacitor)
                {
                    double MinimumCapacitance = theSocket.Target.ValueMin; //in farads.
                    double MinimumVoltageRating = theSocket.Target.VoltageRatingTarget; //in volts.
                    // The requested voltage rating is capped at the socket's VoltageMax. For
                    // example, a 25 V target with VoltageMax 16 V asks for 16 V.
                    if (MinimumVoltageRating > theSocket.Target.VoltageMax)
                    {
                        MinimumVoltageRating = theSocket.Target.VoltageMax;
                    }
                    int TotalQty = theSocket.Target.QtyMax;
                    // The virtual capacitor is requested with a ten percent tolerance.
                    theResult = SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorOutHighFreq, MinimumCapacitance, MinimumVoltageRating, ToleranceSpecifications.TenPercent);
                }
                else if (theSocket.Target.TargetType == ElementTypes.CapCeramic)
                {
                    ElementSpecification CapSpec = theSocket.Target;
                    DatabaseCapacitorSelector Selector = new DatabaseCapacitorSelector(theInputSpec, CapSpec);
                    Capacitor theSelectedCapacitor;
                    theResult = Selector.getCapacitor(out theSelectedCapacitor);
                    // On selector failure, the selector's result is returned and the socket is not
                    // touched. On success, the result of UpdateElementByRole replaces it.
                    if (theResult.Success)
                    {
                       theResult= UpdateElementByRole(ChannelNum, ElementRoles.CapacitorOutHighFreq, theSelectedCapacitor);
                       
                    }
					
                }
                else
                {
                    Capacitor c = new Capacitor();
                    c.PopulateFromElementID(EmptyElementGUIDs.EmptyCapacitor);
                    c.Quantity = 1;
                    theSocket.Component = c;
                    theResult = new OperationResult(true, "\nHigh-frequency output capacitor has been left open.");
                }
			
			}
            return theResult;
		}
    	
		/// <summary>
		/// Writes the limits that SelectMosFETByRole later enforces for the high-side switch:
		/// N-channel, a bounded gate charge and a quantity of 1 to 4. It always reports success.
		/// </summary>
		protected virtual OperationResult CalculateMosFETSpecForUpperFETSelection(DesignInput theInputsSpec,int ChannelNum, DesignPreference thePrefs)
		{
			Socket theSocket = Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);
            theSocket.Target.UseNTypeFET = true;
            // Gate charge is held in coulombs, so this limit is 40 nC.
            theSocket.Target.GateChargeMax = 40 * Math.Pow(10, -9);
            theSocket.Target.QtyMin = 1; //at least 1 MosFET must be used.
            theSocket.Target.QtyMax = 4; //Use no more than 4 MosFETs.
		  
                OperationResult theResult = new OperationResult(true, "\nMosFET specifications calculated successfully.");
				return theResult;
	
		}

		/// <summary>
		/// Searches the database for a MOSFET and quantity that keep the recalculated design within
		/// limits. It collects up to five approved candidates and then picks one by design
		/// priority. The socket must already carry the Target values from the spec step.
		/// </summary>
		protected  OperationResult SelectMosFETByRole(DesignInput theInputsSpec, int ChannelNum, DesignCalculations CalculationsForSelection, ElementRoles FETRole)
		{
            
             EVTARIX.SwitcherPro.DataSets.MosFETDataSet.MosFETViewDataTable MosFETData = new DataSets.MosFETDataSet.MosFETViewDataTable();
			 EVTARIX.SwitcherPro.DataSets.MosFETDataSet.MosFETViewDataTable OptimalFETs = new DataSets.MosFETDataSet.MosFETViewDataTable();
			 EVTARIX.SwitcherPro.DataSets.MosFETDataSetTableAdapters.MosFETViewTableAdapter MosFETView = new DataSets.MosFETDataSetTableAdapters.MosFETViewTableAdapter();
                        
            Socket theSocket = Channels.getSocket(ChannelNum, FETRole);
			// Only the high-side and low-side roles are accepted. The socket is fetched before
			// this check, so an invalid role still performs the lookup.
			if (FETRole != ElementRoles.MosFETHighSide && FETRole != ElementRoles.MosFETLowSide)
			{ return new OperationResult(false, "SelectMosFETByRole failed because and invalide role was chosen."); }

            DesignInput theInput = theInputsSpec;
            DesignInputChannel theChannel = theInput.GetChannel(ChannelNum);
            double VoltageMax = theSocket.Target.VoltageMax;
            bool usen = theSocket.Target.UseNTypeFET;
            short? HeightMax = (short)theInput.HeightMax;
            int QtyMax = theSocket.Target.QtyMax;
			// These added columns record the quantity at which each candidate passed and its total
			// footprint at that quantity.
			OptimalFETs.Columns.Add("QuantityApproved");
			OptimalFETs.Columns.Add("CombinedArea", typeof(int));

            // The query filters on FET type, voltage rating and the design's height limit. The
            // gate charge, forward current and mount arguments are passed as null.
            MosFETData = MosFETView.GetDataByTypeAndVoltageAndGateChargeAndForwardCurrentAndHeightAndMount(usen,
                (decimal)VoltageMax, null, null, HeightMax, null);

			if (MosFETData.Count < 1)
			{
				return new OperationResult(false, "\nMosFET selection failed. For Role =" + FETRole.ToString(CultureInfo.InvariantCulture) + " No compatible MosFETs met voltage rating, max height, mount type and FET type.");
			}
				// Sorting by manufacturer ID and then part number fixes the order in which
				// candidates are tried.
				MosFETData.DefaultView.Sort = MosFETData.ElementManufacturerIDColumn.ColumnName + ",ElementPartNumber";
			    int QtyCounter = 0;
			    int FETCounter = 0;
                Guid? OptimalFET;
                OptimalFET = null;

			// Quantities are tried from 1 upward, across all candidates for each quantity. Each
			// part is therefore approved at its lowest passing quantity. The GUID lookup below
			// keeps an approved part from being added again at a higher quantity.
			for (QtyCounter = 1; QtyCounter <= QtyMax; QtyCounter++)
			{
				for (FETCounter = 0; FETCounter<MosFETData.DefaultView.Count;FETCounter++)
				{
                    DataRowView MosFETRow = MosFETData.DefaultView[FETCounter];
                    // Only parts with at most one channel per package are considered.
                    if (Convert.ToInt16(MosFETRow.Row[MosFETData.MosFETNumChannelsColumn.ColumnName]) <= 1)
                    {
                        string FiltString = "GUID = '" + ((Guid)MosFETRow.Row[MosFETData.GUIDColumn.ColumnName]).ToString("D", CultureInfo.InvariantCulture) + "'";

                        DataRow[] BestMosFetDataRow;
                        BestMosFetDataRow = OptimalFETs.Select(FiltString);
                        if (BestMosFetDataRow.Length <= 0)
                        {
                            MosFET TestMosFET = new MosFET();
                            TestMosFET.PopulateFromElementID(((Guid)MosFETRow.Row[MosFETData.GUIDColumn.ColumnName]), MosFETData);
                            TestMosFET.Quantity = QtyCounter;
                            // Setting the candidate as the socket's component before recalculating
                            // makes ActualCalulatedWithVinMax and ActualCalulatedWithVinMin
                            // describe this candidate.
                            theSocket.Component = TestMosFET;
                            OperationResult theResult = Update_Basic_Design_Calculations(ChannelNum, false, false);

                            // To pass, the recalculation must succeed and the gate charge must fit
                            // GateChargeMax, where a limit of 0 or less disables that check.
                            // Junction temperature must be at most 125 at both input-voltage
                            // extremes. RMS current must stay below the part's forward current
                            // rating at both extremes.
                            if (theResult.Success && (theSocket.Target.GateChargeMax <= 0 || TestMosFET.GateCharge <= theSocket.Target.GateChargeMax) &&
                                (theSocket.ActualCalulatedWithVinMax.JunctionTemperature <= 125) &&
                                (theSocket.ActualCalulatedWithVinMin.JunctionTemperature <= 125) &&
                                theSocket.ActualCalulatedWithVinMax.RMSCurrent < TestMosFET.CurrentForward &&
                                theSocket.ActualCalulatedWithVinMin.RMSCurrent < TestMosFET.CurrentForward)
                            {

                                // Area is parsed with the invariant culture and rounded to an
                                // integer before being multiplied by the quantity. For example, an
                                // area of 12.6 rounds to 13, so two parts give a CombinedArea of
                                // 26.
                                decimal individualarea = decimal.Parse(MosFETData.DefaultView[FETCounter]["Area"].ToString(), CultureInfo.InvariantCulture);
                                int individualAreaInt = Convert.ToInt32(individualarea);

                                OptimalFETs.ImportRow(MosFETData.DefaultView[FETCounter].Row);
                                OptimalFETs[OptimalFETs.Count - 1]["QuantityApproved"] = QtyCounter;
                                OptimalFETs[OptimalFETs.Count - 1]["CombinedArea"] = QtyCounter * individualAreaInt;

                                // Stops the inner loop once five candidates are approved; the
                                // check after the loop ends the quantity loop as well.
                                if (OptimalFETs.Count >= 5)
                                {
                                    break;
                                }
                            }
                        }
                    }
				}
				if (OptimalFETs.Count >= 5)
				{
					break;
				}

			}
            if (OptimalFETs.Count > 0)
			{
                // Under size priority, the smallest CombinedArea wins, with ties broken by
                // manufacturer ID. Under any other priority, the row with the lowest manufacturer
                // ID wins. The filter "true" returns every row.
                if (theInput.DesignPriority == DesignPriorities.Size)
				{
					OptimalFET = (Guid)OptimalFETs.Select("true", "CombinedArea," + OptimalFETs.ElementManufacturerIDColumn.ColumnName)[0][OptimalFETs.GUIDColumn.ColumnName];
				}
				else
				{
					OptimalFET = (Guid)OptimalFETs.Select("true", OptimalFETs.ElementManufacturerIDColumn.ColumnName)[0][OptimalFETs.GUIDColumn.ColumnName];
				}
                
                MosFET TheMosFET = new MosFET();
				TheMosFET.PopulateFromElementID(OptimalFET.Value, OptimalFETs);
				// The quantity comes from the QuantityApproved value stored for the chosen GUID,
				// so the final part count matches the count that passed the checks.
				TheMosFET.Quantity = int.Parse(OptimalFETs.Select(OptimalFETs.GUIDColumn.ColumnName + " = '" + OptimalFET.ToString() +  "'")[0]["QuantityApproved"].ToString(),CultureInfo.InvariantCulture);

                theSocket.Component = TheMosFET;

                OperationResult theResult = new OperationResult(true, string.Format("\nMosFET selection for role = {0} was successful.", FETRole.ToString(CultureInfo.InvariantCulture)));
				theResult.AddToUserMessage(string.Format("PN: {0}\nQty: {1}\nRatedVoltage: {2}\nCurrent Rating(individual): {3}\nGateCharge(individual): {4}\nArea(individual): {5}mm²",
                    TheMosFET.PartNumber, TheMosFET.Quantity.ToString(CultureInfo.InvariantCulture), Formatter.ConvertToUserFriendlyValue(TheMosFET.BreakdownVoltage.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts),
                    Formatter.ConvertToUserFriendlyValue(TheMosFET.CurrentForward.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps), Formatter.ConvertToUserFriendlyValue(TheMosFET.GateCharge.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Culombs), TheMosFET.Area.ToString(CultureInfo.InvariantCulture)));
				
				return theResult;
			}
            // When no candidate passes, the socket still holds the last MOSFET tested in the loop.
            return new OperationResult(false, string.Format("\nMosFET Selection for role = {0} failed.", FETRole.ToString(CultureInfo.InvariantCulture)));
		}
		

		protected virtual OperationResult SelectMosFETUpper(DesignInput theInputsSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
		{
           return SelectMosFETByRole(theInputsSpec,ChannelNum, CalculationsForSelection, ElementRoles.MosFETHighSide);
		}

		/// <summary>
		/// Sets the same limits as the high-side spec, this time on the low-side socket: N-channel,
		/// at most 40 nC gate charge, and 1 to 4 parts.
		/// </summary>
		protected virtual OperationResult CalculateMosFETSpecForLowerFETSelection(DesignInput theInputsSpec, int ChannelNum, DesignPreference thePrefs)
		{
			Socket theSocket = Channels.getSocket(ChannelNum, ElementRoles.MosFETLowSide);
            theSocket.Target.UseNTypeFET = true;
            theSocket.Target.GateChargeMax = 40 * Math.Pow(10, -9);
            theSocket.Target.QtyMin = 1; //at least 1 MosFET must be used.
            theSocket.Target.QtyMax = 4; //Use no more than 4 MosFETs.

                OperationResult theResult = new OperationResult(true, "\nMosFET specifications calculated successfully.");
				return theResult;
		
		}

		protected virtual OperationResult SelectMosFETLower(DesignInput theInputsSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
		{
            return SelectMosFETByRole(theInputsSpec, ChannelNum, CalculationsForSelection,ElementRoles.MosFETLowSide);
		}


		/// <summary>
		/// Sets the rectifier socket's RMS current limit to the channel's IoutMax. The voltage
		/// limit stays at whatever VoltageMax the target already holds. The Schottky type appears
		/// only in the message; SelectDiodeRectifier sets its own type.
		/// </summary>
		protected virtual OperationResult CalculateDiodeSpecForRectifierDiodeSelection(DesignInput theInputsSpec, int ChannelNum, DesignPreference thePrefs)
		{
			Socket theSocket = Channels.getSocket(ChannelNum, ElementRoles.DiodeRectifier);
			double VoltageMaxDesired = theSocket.Target.VoltageMax;
            double CurrentDesired = theInputsSpec.GetChannel(ChannelNum).IoutMax;
			theSocket.Target.CurrentRmsMax = CurrentDesired;
			DiodeTypes DiodeType = DiodeTypes.Schottky;

			OperationResult theResult = new OperationResult(true, string.Format("\nCalculated spec for rectifier diode. \nBreakDown voltage >= {0}.\nForward Current Rating >= {1}\nType={2}.", Formatter.ConvertToUserFriendlyValue(VoltageMaxDesired.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts), Formatter.ConvertToUserFriendlyValue(CurrentDesired.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps), DiodeType));
      			return theResult;
		
		}

		protected virtual OperationResult SelectDiodeRectifier(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
		{
			Socket theSocket = Channels.getSocket(ChannelNum, ElementRoles.DiodeRectifier);
			DiodeTypes DiodeType = DiodeTypes.Schottky;
			int QtyWanted = 1;
            DesignInput theInput = theInputSpec;
            DesignInputChannel theChannel = theInput.GetChannel(ChannelNum);
			DataSets.DiodeDataSetTableAdapters.DiodeViewTableAdapter DiodeView = new DataSets.DiodeDataSetTableAdapters.DiodeViewTableAdapter();
			DataSets.DiodeDataSet.DiodeViewDataTable DiodeData = new DataSets.DiodeDataSet.DiodeViewDataTable();

			double? VoltageMax = theSocket.Target.VoltageMax;
			double? CurrentMax = theSocket.Target.CurrentRmsMax;

			// The query asks for Schottky, surface-mount diodes rated for the voltage and current,
			// and passes the design priority as a byte.
			DiodeData = DiodeView.GetDataByVinCurrentMountAndPriority((decimal?)VoltageMax, (decimal?)CurrentMax,
				(byte)DiodeType, (byte)0, // 0: Surface mount. 1: thru-hole.
                (byte)theInput.DesignPriority);
				
			// If no single diode qualifies, the query is retried for two diodes sharing the
			// current. For example, a 6 A limit then asks for parts rated for 3 A each.
			if (DiodeData.Rows.Count == 0)
			{
				QtyWanted = 2;
                DiodeData = DiodeView.GetDataByVinCurrentMountAndPriority((decimal?)VoltageMax, (decimal?)CurrentMax / QtyWanted,
                (byte)DiodeType, (byte)0, // 0: Surface mount. 1: thru-hole.
                (byte)theInput.DesignPriority);

                if (DiodeData.Rows.Count == 0)
                {
                    return new OperationResult(false, "No diode met the requirements for this design.");
                }
			}			
				// Candidates are ordered by channel count and then by area.
				DataRow[] Diodes = DiodeData.Select("", "DiodeNumChannels, Area", DataViewRowState.CurrentRows);
				Diode TheDiode = new Diode();
			 	// Each candidate is placed in the socket and the design is recalculated. The loop
			 	// stops at the first diode whose junction temperature is at most 125 at both
			 	// input-voltage extremes. Candidates whose recalculation fails are skipped.
			 	for (int i = 0; i < Diodes.Length; i++)
			 	{
			    // Once the first 21 candidates (indexes 0 to 20) have failed, the first row in
			    // sort order is installed and the search ends. With fewer candidates, if all of
			    // them fail, the last one tried remains in the socket.
			    if (i > 20)
                {
                    Guid TheDiodeID = (Guid)Diodes[0]["GUID"];
                    TheDiode.PopulateFromElementID(TheDiodeID);
                    TheDiode.Quantity = QtyWanted;
                    theSocket.Component = TheDiode;
                    break;
                }

                Guid ID = (Guid)Diodes[i]["GUID"];
			    TheDiode.PopulateFromElementID(ID);
                TheDiode.Quantity = QtyWanted;
                theSocket.Component = TheDiode;
			     OperationResult theResult = Update_Basic_Design_Calculations(ChannelNum,false,false);
			    
				if (!theResult.Success)
				{
					continue;
				}
			    if ((theSocket.ActualCalulatedWithVinMax.JunctionTemperature <= 125) &&
                    (theSocket.ActualCalulatedWithVinMin.JunctionTemperature <= 125  ))
			    {
			        break;
			    }
			}

			// The reported count is the number of rows from the query, not the number of diodes
			// tested.
			OperationResult theSelectrionResult = new OperationResult(true, DiodeData.Rows.Count + " Diodes Found,");
			// A DesignPriority of 0 is labelled as efficiency, and any other value as size.
			if ((int)theInput.DesignPriority == 0)
			{
				theSelectrionResult.AddToUserMessage("sorted by Efficiency.");
			}
			else
			{
				theSelectrionResult.AddToUserMessage("sorted by Size.");
			}
			theSelectrionResult.AddToUserMessage( string.Format("PN {0} Selected.", TheDiode.PartNumber));
	    
			return theSelectrionResult;
                 
		}

		protected virtual double CalculateFrequencyCrossOverTarget(double SwitchingFreq)
		{
			// The crossover target is a fixed fraction KagrSpec of the switching frequency. For
			// example, a factor of 0.1 at 500 kHz gives 50 kHz.
			return SwitchingFreq * KagrSpec;
		}

		protected virtual double CalculateFrequencyLCTarget(int ChannelNum)
		{
			DesignChannelCalculation theCalculation = Channels.getCalculation(ChannelNum);
			// Reads the crossover target already stored in the channel calculation, so that value
			// must be set first. For example, a 50 kHz crossover gives an LC target of 5 kHz.
			return theCalculation.FreqCrossOverTarget * 0.1;
		}

		/// <summary>
		/// Sizes the high-frequency input capacitors for a given count, TargetNumberOfInputCaps.
		/// The ESR allowance is 5 mΩ spread across the capacitors, and the ripple left after the
		/// ESR drop sets the capacitance. The result is stored in the socket Target for the later
		/// selection step. A missing socket returns success without changes.
		/// </summary>
		protected virtual OperationResult CalculateCapacitorSpecForInputCapacitorHighFreqSelection(DesignInput theInputSpec, int ChannelNum, DesignPreference thePrefs, int TargetNumberOfInputCaps)
		{
			Socket theSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorInHighFreq);
			if (theSocket == null)
			{
				return new OperationResult(true, "Input high-frequency cap not needed for this design.");
			}

			double CapValue;
			double ESRMax = 0.005;
			double DeltaVcap = 0.005 / TargetNumberOfInputCaps;
            if (TargetNumberOfInputCaps <= 0)
            {
                return new OperationResult(false, string.Format("Invalid value {0} for TargetNumberOfInputCaps", TargetNumberOfInputCaps));
            }

            DesignInput theInput = theInputSpec;
            DesignInputChannel theChannel = theInput.GetChannel(ChannelNum);
			double Irms1 = CalculateRMSCurrentForInputCapVinMax(ChannelNum);
			double Irms2 = CalculateRMSCurrentForInputCapVinMin(ChannelNum);
			double IrmsMax = DesignCalculations.GetLarger(Irms1, Irms2);

			// The ESR drop is 5 mΩ divided by the count, times the worst-case input RMS current.
			// The remaining ripple sets the per-capacitor value, IoutMax / (4·fsw·ΔVin·n). For
			// example, 10 A out, 500 kHz, 0.1 V ripple, 5 A RMS and n = 2 give a drop of 0.0125 V,
			// a ΔVin of 0.0875 V and about 28.6 µF each.
			double DeltaVCapAllowed = DeltaVcap * IrmsMax;
			double DeltaVin = theChannel.VinRipple - DeltaVCapAllowed;
			double denominator = theInput.FrequencySwitching * DeltaVin * 4f;
			// If the ESR drop uses up the whole ripple budget, the denominator is zero or negative
			// and sizing fails.
			if (denominator <= 0)
			{
				return new OperationResult(false, "Error in calculating value for input cap.");
			}
			CapValue = theChannel.IoutMax / (denominator * TargetNumberOfInputCaps);
            // The total capacitance is clamped to the controller's input-capacitance range and
            // then split evenly over the capacitor count.
            if (CapValue * TargetNumberOfInputCaps < _Controller.CapacitanceInputMin)
            {
                // the minimum per cap level because the min at the total level.
                CapValue = _Controller.CapacitanceInputMin / TargetNumberOfInputCaps;
            }
            else if (CapValue * TargetNumberOfInputCaps > _Controller.CapacitanceInputMax)
            {
                // the maximum per cap level because the max at the total level.
                CapValue = _Controller.CapacitanceInputMax / TargetNumberOfInputCaps;
            }
			// The per-capacitor value is rounded to the closest standard capacitor value.
			CapValue = DesignCalculations.FindStandardValueCapacitor(CapValue,StandardValueOptions.FindClosest);

			theSocket.Target.ResistanceMax = ESRMax;
			theSocket.Target.QtyMax = TargetNumberOfInputCaps;
			theSocket.Target.ValueMin = CapValue;
            // Any ceramic part rated from the computed value up to ten times that value satisfies
            // the target.
            theSocket.Target.ValueMax = CapValue * 10;
            theSocket.Target.TargetType = ElementTypes.CapCeramic;
			theSocket.Target.CurrentRmsMax = IrmsMax;

            OperationResult theOperationResult = new OperationResult(true, string.Format("\nCalculated specification for HF input capacitor(s).\nQty= {0}, Value= {1}, ESR= {2} and Type={3}", TargetNumberOfInputCaps, Formatter.ConvertToUserFriendlyValue(CapValue.ToString(CultureInfo.InvariantCulture), ElementTypes.CapCeramic), 
                Formatter.ConvertToUserFriendlyValue(ESRMax.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Ohms), theSocket.Target.TargetType));
			
			return theOperationResult;

		}

		/// <summary>
		/// Handles only channel 0. When the layout has a bulk input position, it is filled with the
		/// empty-capacitor element. The method returns success whether or not that position exists.
		/// </summary>
		protected virtual OperationResult SelectCapacitorInputBulk(DesignInput theInputSpec,DesignCalculations CalculationsForSelection)
		{
			if (GetPartPositionByRole(0, ElementRoles.CapacitorInBulk) != -1)
			{
                Capacitor c = new Capacitor();
                c.PopulateFromElementID(EmptyElementGUIDs.EmptyCapacitor);
                c.Quantity = 1;
                Channels.setSocketComponent(0, ElementRoles.CapacitorInBulk, c);
				return new OperationResult(true,"\nBulk input-capacitor has been left open.");
			}
			return new OperationResult(true, "\nNo Bulk input-cap socket in this design.");
		}

        #endregion create I/O caps
      
	}

}
