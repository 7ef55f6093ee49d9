using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MelviDor.PartsLibrary.Elements;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.ResistorVoltageDivider;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.BehaviorErrors;
using MelviDor.PartsLibrary.Provider;
using EVTARIX.SwitcherPro.DataSets;
using MelviDor.DesignReport;


namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
	/// <summary>
	/// Homepage of designer business rules
	/// </summary>
	public partial class Design
	{
		/// <summary>
		/// Redesign an existing design based on the given design spec.
		/// </summary>
		/// <param name="DesignId">The ID of the original design in the database</param>
		/// <param name="NewDesignName"></param>
		/// <param name="UserId"></param>
		/// <param name="FolderId"></param>
		/// <param name="theNewDesignSpec"></param>
		/// <param name="DesignPref"></param>
		/// <returns>The design output, informing of progress on success and describing errors on failure</returns>
		public DesignOutput ReDesignWithInput(int DesignId, string NewDesignName, Guid UserId, int FolderId,
			DesignInputNullable theNewDesignSpec, ref DesignPreference DesignPref)
		{
			
			// Runs the redesign one channel at a time and returns at the first failing step.
			// Nothing is saved unless every channel, the top-level parts and the error/warning
			// check all succeed.
			OperationResult opResult;

			// For timing
			DateTime before = DateTime.Now;

			// Start the design output object:
			_designOutput = new DesignOutput("Design " + NewDesignName + " started at " + before.ToShortDateString() + ", " + before.ToLongTimeString() + ".");

			/***** Load the original design *****/
			opResult = this.PopulateFromDatabase(DesignId);
			// This returns a fresh output object, so the start message already put in
			// _designOutput is not returned to the caller.
			if (!opResult.Success)
				return new DesignOutput(-1, "Failed to load the original design from the database");
		
			
			// Get the number of channels from the base Element class ElementChannels	
			int numChannels = this.Channels.Count;

			/***** Re-design the device *****/
			_DesignSpecUserInput = theNewDesignSpec; // use passed-in design input in this design engine
			// Within each channel the steps run in a fixed order. Each part-selection step relies
			// on the precalculation, and each Select call relies on the spec its Calculate call
			// just produced.
			for (int i = 0; i < numChannels; i++)
			{

				
				// Initialize so that we don't try to redesign this channel after it is done
				Channels.getCalculation(i).ChangeDesignStatus(Enumerations.DesignStatus.NotStarted);
					
				// Add markers (for use later with parsing text)
				_designOutput.AddUserMessage(String.Format("\nStarting design for Channel {0}...", i));

				// Populate this channel
				this._DesignPref = DesignPref;

				// Update all inputs to the new ones. The existing inputs will be overwritten
				_DesignSpecUserInput = theNewDesignSpec;

				// Adjust design inputs as required (controllers can override)
				this.DesignInputAdjustments(i, _DesignSpecUserInput);

				// Now fill null values in input with defaults
				this._DesignSpecToUse = this._DesignSpecUserInput.GetNonNullVersion(this._DesignSpecDefaults);

				// Store the redesign inputs in the database
				RecordDesignInputs();

				
				/***** STEP 1 - Design Input Checks *****/
				// Now check user inputs '_DesignSpecUserInput' against controller safe inputs
				opResult = this.DesignInputChecks();
				if (!opResult.Success)
				{
					_designOutput.AddUserMessage("Design inputs failed basic checks.", DesignMessageTypes.PrimaryMessage);
					_designOutput.AddUserMessage(opResult.UserMessage, DesignMessageTypes.PrimaryMessage);
					_designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
					return _designOutput;
				}
				else
					_designOutput.AddUserMessage(opResult.UserMessage);

				/***** STEP 2 - Predesign calculations *****/
				// Pre-calculate enough basic design inforamtion so the part-picking can be done
				opResult = this.PreCalculate_Basic_Design_Information_For_Part_Selection(this._DesignSpecToUse, i);
				if (!opResult.Success)
				{
					_designOutput.AddUserMessage("Unable to precalculate basic information for this design. ", DesignMessageTypes.PrimaryMessage);
					_designOutput.AddUserMessage(opResult.UserMessage, DesignMessageTypes.PrimaryMessage);
					_designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
					return _designOutput;
				}
				else
					_designOutput.AddUserMessage(opResult.UserMessage);

				// Record designer status as moving past predesign steps into pre-calculations
				this.Channels.getCalculation(i).ChangeDesignStatus(Enumerations.DesignStatus.StartedComponentSelection);



                /***** Get standard parts Timing Resistor based on frequency *****/
                opResult = this.CalculateResistorSpecForTimingResistor(i);
                if (!opResult.Success)
                {
                    _designOutput.AddUserMessage("Designer failed to calculate a timing-resistor specificaiton.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(opResult.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                    _designOutput.AddUserMessage(opResult.UserMessage);

                opResult = this.SelectResistorForTimingResistor(i);
                if (!opResult.Success)
                {
                    _designOutput.AddUserMessage("Designer failed to select a timing-resistor from the database.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(opResult.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                    _designOutput.AddUserMessage(opResult.UserMessage);

                /***** Get standard part Sync Resistor *****/
                opResult = this.CalculateResistorSpecForSyncResistor(i);
                if (!opResult.Success)
                {
                    _designOutput.AddUserMessage("Designer failed to calculate a sync-resistor specificaiton.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(opResult.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                    _designOutput.AddUserMessage(opResult.UserMessage);

                opResult = this.SelectResistorForSyncResistor(i);
                if (!opResult.Success)
                {
                    _designOutput.AddUserMessage("Designer failed to select a sync-resistor from the database.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(opResult.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                    _designOutput.AddUserMessage(opResult.UserMessage);

                /***** Get standard part Current Limit Resistor *****/
                opResult = this.CalculateResistorSpecForCurrentLimitResistor(i);
                if (!opResult.Success)
                {
                    _designOutput.AddUserMessage("Designer failed to calculate a Current Limit Resistor specificaiton.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(opResult.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                    _designOutput.AddUserMessage(opResult.UserMessage);

                opResult = this.SelectResistorForCurrentLimitResistor(i);
                if (!opResult.Success)
                {
                    _designOutput.AddUserMessage("Designer failed to select a Current Limit Resistor from the database.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(opResult.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                    _designOutput.AddUserMessage(opResult.UserMessage);

                /***** Get standard SNUBBER RC CIRCUIT *****/
                opResult = this.CalculateSpecForSnubberRCCircuit(i, false);
                if (!opResult.Success)
                {
                    _designOutput.AddUserMessage("Designer failed to calculate an RC snubber circuit specificaiton.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(opResult.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                    _designOutput.AddUserMessage(opResult.UserMessage);

                opResult = this.SelectSnubberRCCircuit(i);
                if (!opResult.Success)
                {
                    _designOutput.AddUserMessage("Designer failed to select an RC snubber circuit from the database.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(opResult.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                    _designOutput.AddUserMessage(opResult.UserMessage);

                /***** Get standard SLOW START COMPONENTS *****/
                opResult = this.CalculateSpecForSlowStartComponentSelection(i);
                if (!opResult.Success)
                {
                    _designOutput.AddUserMessage("Designer failed to calculate a slow-start component specificaiton.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(opResult.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                    _designOutput.AddUserMessage(opResult.UserMessage);

                opResult = this.SelectSlowStartComponents(i);
                if (!opResult.Success)
                {
                    _designOutput.AddUserMessage("Designer failed to select a slow-start component from the database.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(opResult.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                    _designOutput.AddUserMessage(opResult.UserMessage);

                /***** Get standard UVLO COMPONENTS *****/
                opResult = this.CalculateSpecForUVLOComponentSelection(i);
                if (!opResult.Success)
                {
                    _designOutput.AddUserMessage("Designer failed to calculate a UVLO component specificaiton.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(opResult.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                    _designOutput.AddUserMessage(opResult.UserMessage);

                opResult = this.SelectUVLOComponents(i);
                if (!opResult.Success)
                {
                    _designOutput.AddUserMessage("Designer failed to select UVLO components from the database.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(opResult.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                    _designOutput.AddUserMessage(opResult.UserMessage);

                // When loop calculations are skipped, neither compensation branch runs and the
                // divider socket targets are left as loaded.
                if (!this.SkipLoopCalculations())
                {
                    // If the compensation is set to Locked, dont perform Compensation. Else, run compensation design blocks.
                    // -------------------------------------------------------------

                    // If compensation is not locked (simulate design), calculate and select from database.
                    // If compensation is locked (check results against user-specified values), use parts in design

                    if (this.isCompensationLocked(i) == false)
                    {


                        // Find the compensation values
                        /***** CALCULATE the Compensation Component values *****/
                        opResult = this.CalculateSpecForCompensationSelection(this._DesignSpecToUse, i, DesignPref);
                        if (!opResult.Success)
                        {
                            _designOutput.AddUserMessage("Error in compensation calculation.", DesignMessageTypes.PrimaryMessage);
                            _designOutput.AddUserMessage(opResult.UserMessage, DesignMessageTypes.PrimaryMessage);
                            _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                            return _designOutput;
                        }
                        else
                            _designOutput.AddUserMessage(opResult.UserMessage);

                        // Select the standard parts
                        opResult = this.SelectCompensationComponents(this._DesignSpecToUse, i, this._DesignCalcs);
                        if (!opResult.Success)
                        {
                            _designOutput.AddUserMessage("Error in selecting compensation components.", DesignMessageTypes.PrimaryMessage);
                            _designOutput.AddUserMessage(opResult.UserMessage, DesignMessageTypes.PrimaryMessage);
                            _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                            return _designOutput;
                        }
                        else
                            _designOutput.AddUserMessage(opResult.UserMessage);
                    }
                    else
                    {
                        // Compensation is locked. Design output will not be checking compensation against the User-specified compvalues

                        // Format the target values for the resistors of the voltage divider
                        double topValue, bottomValue;
                        // Divider targets are fixed at 1/16 W and 1% tolerance in this branch,
                        // whatever the calculated dissipation is.
                        this.SetVoltageDividerValues(i, out topValue, out bottomValue);

                        Socket theSocket = this.Channels.getSocket(i, ElementRoles.ResistorCompTopDivider);
                        theSocket.Target.ValueMax = topValue;
                        theSocket.Target.WattageRatingTarget = 0.0625;
                        theSocket.Target.Tolerance = ToleranceSpecifications.OnePercent;

                        theSocket = this.Channels.getSocket(i, ElementRoles.ResistorCompBotDivider);
                        theSocket.Target.ValueMax = bottomValue;
                        theSocket.Target.WattageRatingTarget = 0.0625;
                        theSocket.Target.Tolerance = ToleranceSpecifications.OnePercent;
                    }

                }


                /***** Get standard DECOUPLING components *****/
                opResult = this.Decouple(i);
                if (!opResult.Success)
                {
                    _designOutput.AddUserMessage("Designer failed to select standard parts in Decouple. ", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(opResult.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                    _designOutput.AddUserMessage(opResult.UserMessage);

                // Marked finished before the recalculation below, so a recalculation failure
                // leaves the channel at FinishedComponentSelection rather than DesignComplete.
                this.Channels.getCalculation(i).ChangeDesignStatus(Enumerations.DesignStatus.FinishedComponentSelection);

                // Messages for this channel are cleared before the recalculation, so the
                // error/warning check after the loop sees only messages raised against the newly
                // selected parts.
                _DesignMessages.ClearAll(i);
				
                /***** Re-calculate all basic-design calcualtions to reflect the newly-selected parts *****/
                opResult = this.Update_Basic_Design_Calculations(i, false, false);
                if (!opResult.Success)
                {
                    _designOutput.AddUserMessage("Changed inputs caused design calculations to fail.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(opResult.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                    _designOutput.AddUserMessage(opResult.UserMessage);

                // Record the designer status as being finished
                this.Channels.getCalculation(i).ChangeDesignStatus(Enumerations.DesignStatus.DesignComplete);
            }

			/***** Create a few more parts at the top level - not done in the per-channel design *****/
			opResult = this.SetExtraComponents();
			if (!opResult.Success)
			{
				_designOutput.AddUserMessage("Designer failed to create some components. ", DesignMessageTypes.PrimaryMessage);
				_designOutput.AddUserMessage(opResult.UserMessage, DesignMessageTypes.PrimaryMessage);
				_designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
				return _designOutput;
			}
			else
				_designOutput.AddUserMessage(opResult.UserMessage);


			/***** Check the design to see if there are any errors, if any then exit -- so the incomplete design is not published *****/
			BehaviorErrors.DesignErrors designerBehaviors = new BehaviorErrors.DesignErrors();
			bool errorExit = false;

			// Errors are tested before warnings. With FailOnWarning set, a design with warnings
			// halts even when it has no errors.
			if (designerBehaviors.FailOnError && this._DesignMessages.DesignHasErrors())
				errorExit = true;

			else if (designerBehaviors.FailOnWarning && this._DesignMessages.DesignHasWarnings())
				errorExit = true;

			else
				errorExit = false;

			// Output the design errors to the design output
			if (errorExit == true)
			{
				this._designOutput.AddUserMessage("Error building the design. The designer could not successfully build a warning-free design with this device and these inputs.", DesignMessageTypes.PrimaryMessage);

				// Every stored message is listed, across all channels, each prefixed by its type.
				foreach (DesignMessage oneMessage in this._DesignMessages.GetAll())
					this._designOutput.AddUserMessage(oneMessage.Type + ":" + oneMessage.Text, DesignMessageTypes.PrimaryMessage);
				this._designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
				
				return this._designOutput;
			}


			/***** Save the new design *****/
			opResult = this.SaveNewDesignToDatabase(UserId, FolderId, NewDesignName);
			// Saving happens only after the error check passes, so a halted design never reaches
			// the database.
			if (!opResult.Success)
			{
				_designOutput.AddUserMessage("Designer failed to save the database with the design.", DesignMessageTypes.PrimaryMessage);
				_designOutput.AddUserMessage(opResult.UserMessage, DesignMessageTypes.PrimaryMessage);
				_designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
				return _designOutput;
			}
			else
				_designOutput.AddUserMessage(opResult.UserMessage);


			/***** Done *****/
			DateTime after = DateTime.Now;
			
			_designOutput.AddUserMessage("Design " + NewDesignName + " finished at " + after.ToShortDateString() + ", " + after.ToLongTimeString() + ".");
			_designOutput.AddUserMessage("Total design time = " + after.Subtract(before));

			// DesignID must have a value by this point; reading .Value on an empty nullable throws
			// InvalidOperationException.
			this._designOutput.DesignId = this.DesignID.Value;
			return _designOutput;
		}

		/// <summary>
		/// Returns null when the controller has no internal MOSFETs at all, or none at this side
		/// and channel. When several rows match, only the first one is used.
		/// </summary>
		public MosFET GetInternalMosfetByChannelAndRole(int channelNum, ElementRoles MosFETRole)
		{
			EVTARIX.SwitcherPro.DataSets.MosFETDataSetTableAdapters.MosFETViewTableAdapter mosFETDA = new EVTARIX.SwitcherPro.DataSets.MosFETDataSetTableAdapters.MosFETViewTableAdapter();
			DataSets.MosFETDataSet.MosFETViewDataTable dt = new DataSets.MosFETDataSet.MosFETViewDataTable();
			dt = mosFETDA.GetInternalMosFETsDataByControllerID(this._Controller.GUID);
			// This first query only tests whether the controller has any internal MOSFETs; its
			// table is replaced by the query below.
			if (dt.Rows.Count == 0)
				return null;

			// 0 = high
			byte highLowSide = 0;
			// Any role other than MosFETLowSide is looked up as high side (position 0).
			if (MosFETRole == ElementRoles.MosFETLowSide)
				highLowSide = 1; // 1 = low

			MosFET itemMosFET = new MosFET();
			dt = mosFETDA.GetInternalMosFETsDataByControllerIDAndPositionAndChannel(this._Controller.GUID, highLowSide, channelNum);
			if (dt.Rows.Count > 0)
			{
				itemMosFET.PopulateFromElementID(dt[0].GUID);
				itemMosFET.Quantity = 1;
				return itemMosFET;
			}
			else
				return null;
		}

		/// <summary>
		/// Check if compensation is locked.
		/// </summary>
		/// <param name="ChannelNum"></param>
		/// <returns></returns>
		public bool isCompensationLocked(int ChannelNum)
		{

			// The first compensation socket that holds a component decides the answer. With no
			// such socket, compensation counts as unlocked and will be recalculated.
			List<Socket> sockets = this.Channels.getSockets(ChannelNum);

			// Set target for Compensation
			foreach (Socket oneSocket in sockets)
            {
                if (this.GetSocketTypeByPosition(oneSocket.Position) == SocketTypes.Compensation && oneSocket.Component != null)
                    return oneSocket.Component.isLocked;
            }

			return false;
		}

		/// <summary>
		/// Each controller may have a different type of loop (eg, Current, Voltage, etc)
		/// This interface method returns the calculated gain and phase and the gain and phase measured
		/// in the EVTARIX lab (if available)
		/// Returns TRUE if there is loop analysis available, FALSE if none.
		/// </summary>
		/// <param name="ContType"></param>
		/// <param name="ChannelNum"></param>
		/// <param name="Curves"></param>
		/// <param name="Details"></param>
		/// <returns></returns>
		public virtual OperationResult GetLoopResponseCurves(EVTARIX.SwitcherPro.BusinessLayer.Enumerations.ControllerTypes ContType, int ChannelNum, out LoopResponseCurve[] Curves, out LoopDetails Details)
		{
			// Calculate loop data first
			OperationResult Result = this.CalculateLoopGainAndPhase(ContType, ChannelNum, out Curves, out Details);
			return Result;
		}
		
		/// <summary>
		/// Retrieve some performance calculations to display values on screen based on minval vin
		/// </summary>
		/// <param name="ChannelNum"></param>
		/// <param name="Ilpp"></param>
		/// <param name="DutyCycle"></param>
		/// <param name="MinLCalculated"></param>
		public void RetrieveDesignWhatIfTestCaseOutputs(int ChannelNum, out double Ilpp, out double DutyCycle, out double MinLCalculated)
		{
			// Duty cycle and ripple are rounded to 3 decimals for display only; the stored
			// calculations keep full precision.
			DutyCycle = Channels.getCalculation(ChannelNum).DutyCycleMax;
			DutyCycle = System.Math.Round(DutyCycle, 3);

			// The ripple is taken from the inductor socket's results at minimum input voltage.
			Ilpp = Channels.getSocket(ChannelNum, ElementRoles.Inductor).ActualCalulatedWithVinMin.PeakToPeakCurrent;
			Ilpp = System.Math.Round(Ilpp, 3);

			// We want to know what the Inductor value is at the max calculated current (not design current)			
			MinLCalculated = this.CalculateInductorTargetValue(ChannelNum, this._DesignCalcs._TempIoutMax);
			// A negative inductor target is shown as 0.
			if (MinLCalculated < 0)
				MinLCalculated = 0;
		}

		/// <summary>
		/// Retrieves efficiency curves for a specific voltage out based on  measured data from lab
		/// If boarrd spec table is empty then null is returned else the board spec that matches the board vout in the design (or
		/// the closest vout less than the vout in the design) is retrieved.
		/// Once this Guid is retrieved then all parts are added to the measured table based on the guid.
		/// All calcualtions are also performed to be fully consistent with the design output(efficiency is currently the onl one
		/// dependent on the calcualtions)
		/// </summary>
		/// <param name="ChannelNum"></param>
		/// <returns></returns>
		public BoardMeasurementsDataSet GetEfficiencyCurveMeasured(int ChannelNum)
		{
			// Returns null when no board specification exists for this controller. Otherwise it
			// returns every board spec whose VoutMax equals the closest measured Vout, each with
			// its efficiency measurements merged in.
			BoardMeasurementsDataSet dt = new BoardMeasurementsDataSet();
			BoardSpecificationRepository boardSpecRepo = new BoardSpecificationRepository();
			dt.BoardSpecifications.Rows.Clear();
			BoardMeasurementsDataSet.BoardSpecificationsDataTable bsTable = boardSpecRepo.GetBoardSpecsByControllerId(new Guid(this._Controller.GUID.ToString())
														, true, false);
			if(bsTable.Rows.Count==0)
				return null;
			
			EfficiencyMeasurementRepository efficiencyMeasureRepo = new EfficiencyMeasurementRepository();
			Double vOutClosestToDesign = FindClosestVoutMeasuredData(bsTable,ChannelNum);
			foreach (BoardMeasurementsDataSet.BoardSpecificationsRow bsRow in bsTable)
			{
				// An exact comparison is used here, which relies on vOutClosestToDesign being one
				// of the VoutMax values read from this same table.
				if ((Double)bsRow.VoutMax == vOutClosestToDesign)
				{
					BoardMeasurementsDataSet.MeasuredEfficiencyDataTable measureTable = efficiencyMeasureRepo.GetMeasurementsByBoardSpecId(new Guid(bsRow.BoardSpecID.ToString()));
					dt.BoardSpecifications.ImportRow(bsRow);
					dt.MeasuredEfficiency.Merge(measureTable);
				}
			}
			// Efficiency is recalculated at IoutMax and VinMax for the channel's Vout, so the
			// calculated values are consistent with the measured curves returned.
			AnalysisCalculateEfficiencyAtLoad(ChannelNum, this._DesignSpecToUse.GetChannel(ChannelNum).IoutMax,
											this._DesignSpecToUse.GetChannel(ChannelNum).VinMax
											, this._DesignSpecToUse.GetChannel(ChannelNum).Vout);
			return dt;
		}

		/// <summary>
		/// Retrieves a collection of efficiency data points versus load current, starting at a fraction of the max output load
		/// and ending at the max output load.
		/// The collection is broken up into 40 slices, and the current axis into 5 major intervals.
		/// Returns a curve structure that can be printed to a plot graph.
		/// </summary>
		/// <returns>
		/// The efficiency curve with its data points and current-axis formatting
		/// </returns>
		public virtual EfficiencyCurve GetEfficiencyCurve(int ChannelNum)
		{

			EfficiencyCurve theCurve;
			// Fill in graph sketch
			int NumberOfDataPoints = 40;
			double iMin = 0;
			double iMax = 0;
			double iIntervalSize = 0;
			double iOutput = 0; // Current at each data point
			double VinMin = 0;
			double VinMax = 0;
			double VoutOfChannel = 0;

			// The curve starts at 5% of IoutMax, e.g. 10 A gives 0.5 A, before any controller
			// adjustment.
			iMin = (this._DesignSpecToUse.GetChannel(ChannelNum).IoutMax * 0.05);
			iMax = this._DesignSpecToUse.GetChannel(ChannelNum).IoutMax;

			// In multiphase mode the range covers the total current of all phases. NumberOfPhases
			// must have a value here or .Value throws.
			if (this._DesignMode == DesignOperationMode.MultiPhase)
				iMax = (iMax * _DesignSpecUserInput.NumberOfPhases.Value);

			iMin = AdjustMinCurrentRangeForCurve(iMin, iMax);

			// Worked example: with iMin 0.5 A, iMax 10 A and 40 points, each step is 0.2375 A.
			iIntervalSize = (iMax - iMin) / NumberOfDataPoints;

			// We will use the min/max for this channel to determine effeincy,
			// but we woud expect the multiphase design to use the overall min/max
			VinMin = this._DesignSpecToUse.GetChannel(ChannelNum).VinMin;
			VinMax = this._DesignSpecToUse.GetChannel(ChannelNum).VinMax;
			VoutOfChannel = this._DesignSpecToUse.GetChannel(ChannelNum).Vout;


			theCurve = new EfficiencyCurve();

			for (int i = 0; i < NumberOfDataPoints; i++)
			{
				// Points start one step above iMin and the last one lands exactly on iMax, e.g.
				// 0.7375 A, 0.975 A, ... 10 A.
				iOutput = iMin + (iIntervalSize * (i + 1));

				// Creates a datapoint, but does not cause redesign of the device
				SetGraphDataPoints(ChannelNum, iOutput, VinMin, VoutOfChannel, VinMax, theCurve);
			}

			// Reset the design back to the applciation spec values rather than the max value of the last
			// calculated datapoint
			Update_Basic_Design_Calculations(ChannelNum, false, false);

			theCurve.CurrentIntervalToLabel = 4;
			theCurve.MinCurrentOnAxis = 0;

			// Format so that the values are round numbers, and this isn't changed back anywhere (eg in charting)
			double displayMax = 0;
			// The axis maximum is rounded up, never down. Below 1 A it goes to the next tenth
			// (0.73 becomes 0.8); otherwise it goes to the next whole amp (7.2 becomes 8). A value
			// already round is kept as is.
			if (iMax < 1)
			{
				if (System.Math.Round(iMax, 1) >= iMax)
					displayMax = System.Math.Round(iMax, 1);
				else
					displayMax = System.Math.Round((iMax + 0.05), 1);
			}
			else
			{
				if (System.Math.Round(iMax) >= iMax)
					displayMax = System.Math.Round(iMax);
				else
					displayMax = System.Math.Round((iMax + 0.5), 0);
			}
			theCurve.MaxCurrentOnAxis = displayMax;

			// The major marks are spaced from iMin, not from the axis minimum of 0. For example,
			// displayMax 10 and iMin 0.5 give marks every 1.9 A.
			theCurve.CurrentMajorMarkInterval = ((displayMax - iMin) / 5);
			// Return the struct of the created line

			return theCurve;
		}

		/// <summary>
		/// This is used to make more sense of measured data.
		/// </summary>
		/// <param name="iMin">Minimum current</param>
		/// <param name="iMax">Maximum current</param>
		/// <returns>New minimum current (specific to a controller, default is a no-op)</returns>
		public virtual double AdjustMinCurrentRangeForCurve(double iMin, double iMax)
		{
			return iMin;
		}


		/// <summary>
		/// Return the basic switching regulator test information such as stress analysis and loop response
		/// This is each controllers output and may contain different information depending on the controller
		/// Returns TRUE if results are valid, FALSE if not
		/// </summary>
		/// <param name="ContType"></param>
		/// <param name="AnalysisData"></param>
		/// <returns></returns>
		public virtual OperationResult GetAnalysisInformation(EVTARIX.SwitcherPro.BusinessLayer.Enumerations.ControllerTypes ContType, out DataTable AnalysisData)
		{
			// Calculate analysis first
			OperationResult Result = this.CalculateAnalysis(ContType, out AnalysisData);
			return Result;
		}

		/// <summary>
		/// Return the output voltage of the channel and the limits the controller allows for it
		/// </summary>
		/// <param name="ChannelNum"></param>
		/// <param name="VoltageOutput"></param>
		/// <param name="VoltageOutputMinLimit"></param>
		/// <param name="VoltageOutputMaxLimit"></param>
		/// <returns></returns>
		public virtual OperationResult GetOutputVoltage(int ChannelNum, out double VoltageOutput, out double VoltageOutputMinLimit, out double VoltageOutputMaxLimit)
		{
			VoltageOutput = this._DesignSpecToUse.GetChannel(ChannelNum).Vout;

			// Max limit is set by the max duty cycle at minimum input voltage
			VoltageOutputMaxLimit = this._DesignSpecToUse.GetChannel(ChannelNum).VinMin * this._Controller.DutyCycleMax;
			if (this._Controller.VoutMax < VoltageOutputMaxLimit)
				VoltageOutputMaxLimit = this._Controller.VoutMax;

			// Min limit is set by the minimum controllable on-time
			double minDutyCycle = this._DesignSpecToUse.FrequencySwitching * this._Controller.MinimumControllableOnTime;
			VoltageOutputMinLimit = this._DesignSpecToUse.GetChannel(ChannelNum).VinMax * minDutyCycle;
			if (this._Controller.VoutMin > VoltageOutputMinLimit)
				VoltageOutputMinLimit = this._Controller.VoutMin;

			return new OperationResult(true, "GetOutputVoltage Succeeded.");
		}

		public DesignInputNullable GetDesignInputFromDesign()
		{
			return this._DesignSpecUserInput;
		}

		public int GetChannelNumFromElementPostion(int ElementPosition)
		{
			return this.Channels.getChannelNumFromSocketPosition(ElementPosition);
		}

		/// <summary>
		/// Recalculate the design for a new output voltage and return the new voltage divider values
		/// </summary>
		/// <param name="ChannelNum"></param>
		/// <param name="DesiredVoltageOutput"></param>
		/// <param name="CalculatedResistorValue"></param>
		/// <param name="CalculatedOutputVoltage"></param>
		/// <param name="CalculatedWattageRating"></param>
		/// <returns></returns>
		public virtual OperationResult CalculateNewOutputVoltage(int ChannelNum, double DesiredVoltageOutput, out double CalculatedResistorValue, out double CalculatedOutputVoltage, out double CalculatedWattageRating)
		{
			CalculatedOutputVoltage = 0;
			CalculatedResistorValue = 0;
			CalculatedWattageRating = 0;

			// The range is checked before anything is changed, so a rejected Vout leaves the
			// design untouched.
			if (DesiredVoltageOutput > this._Controller.VoutMax)
				return new OperationResult(false, "Controller doesn't support Vout greater than" + this._Controller.VoutMax + "V");

			if (DesiredVoltageOutput < this._Controller.VoutMin)
				return new OperationResult(false, "Controller doesn't support Vout less than" + this._Controller.VoutMin + "V");

			// The spec is changed in place. If the recalculation below fails, the new Vout stays
			// in _DesignSpecToUse.
			this._DesignSpecToUse.GetChannel(ChannelNum).Vout = DesiredVoltageOutput;

			OperationResult opResult = this.Update_Basic_Design_Calculations(ChannelNum, false, false);
			if (!opResult.Success)
			{
				opResult.AddToUserMessage("This Vout won't work with this design.");
				return opResult;
			}

			Resistor topResistor = (Resistor)this.Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider);
			Resistor botResistor = (Resistor)this.Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider);

			double topValue, bottomValue;
			// When both divider resistors are already fitted, their values are passed in and any
			// exception is returned as a failed result. Without fitted parts, exceptions from
			// SetVoltageDividerValues propagate to the caller.
			if (topResistor != null && botResistor != null)
			{
				try
				{
					this.SetVoltageDividerValues(ChannelNum, out topValue, out bottomValue, topResistor.Value, botResistor.Value);
				}
				catch (Exception ex)
				{
					return new OperationResult(false, ex.Message);
				}
			}
			else
				this.SetVoltageDividerValues(ChannelNum, out topValue, out bottomValue);

			// Whichever divider resistor has a default value stays fixed, and the other one is the
			// calculated value reported. For example, a top default means the bottom value is
			// returned. If neither has a default, this throws.
			if (this.ResistorDividerTopValueDefault.HasValue)
				CalculatedResistorValue = bottomValue;
			else if (this.ResistorDividerBotValueDefault.HasValue)
				CalculatedResistorValue = topValue;
			else
				throw new Exception("Error: CalculateNewOutputVoltage, both resistors default value can't be null.");

			// The reported voltage comes from Vref and the divider values, so it can differ
			// slightly from the requested Vout.
			CalculatedOutputVoltage = PartSpecificationResistorVoltageDivider.CalculateVoltageOutputBasedOnResistorDivider(this._Controller.Vref, topValue, bottomValue);
			// The wattage comes from the bottom divider socket's target, even when the top
			// resistor is the calculated one.
			CalculatedWattageRating = this.Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider).Target.WattageMax;

			return new OperationResult(true, "CalculateNewOutputVoltage Succeeded.");
		}

		/// <summary>
		/// Return the stress information of the design
		/// </summary>
		/// <param name="ContType"></param>
		/// <param name="StressData"></param>
		/// <returns></returns>
		public virtual OperationResult GetStressInformation(EVTARIX.SwitcherPro.BusinessLayer.Enumerations.ControllerTypes ContType, out DataTable StressData)
		{
			// Calculate stress first
			OperationResult Result = this.CalculateStress(ContType, out StressData);
			return Result;
		}
	}
	}
