/*
 * Builds a complete switching-converter design from one controller part and the user's inputs,
 * choosing components channel by channel and saving the result only when every step succeeds.
 * DesignWithInput loads the controller, then for each channel runs a fixed chain of steps, mostly
 * "calculate a spec, then select a part", that read and write state shared across the partial
 * Design class: the Channels sockets, _DesignCalcs, _DesignSpecToUse and _DesignMessages. Each
 * step returns an OperationResult; a failure appends primary messages to _designOutput and returns
 * it at once, while a success appends the step's own message and moves on. After all channels,
 * extra components are added, logged errors and warnings are judged against DesignErrors flags,
 * and the design is saved.
 */
#region using declarations...
using System;
using System.Linq;

using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts;

using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;


using MelviDor.DesignReport;

using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.BusinessLayer.BehaviorErrors;
#endregion

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    public partial class Design
    {
        #region Public Methods...

        /// <summary>
        /// Runs the whole design and returns the accumulated DesignOutput in every case, success or
        /// halt. UserID, FolderID and NewDesignName are used only for messages and the final save.
        /// DesignSpec and DesignPref are assigned to the _DesignSpecUserInput and _DesignPref
        /// fields at the start of every channel pass, so all later steps read them through those
        /// fields. A caller can tell a finished design from a halted one because DesignId is set on
        /// the output only at the very end, after the save has succeeded.
        /// </summary>
        public DesignOutput DesignWithInput(Guid UserID, int FolderID, string NewDesignName, Guid ControllerGUIDToDesignWith, ref DesignInputNullable DesignSpec, ref DesignPreference DesignPref)
        {
            // Holds the result of whichever step ran last; each step overwrites it, and it is
            // checked right after the call that set it.
            OperationResult result;
            // The same start time feeds the opening message and the total-time figure, so both
            // measure from this instant.
            DateTime start = DateTime.Now;
            // A fresh DesignOutput replaces any earlier one on this Design object, so messages
            // from a previous run are not carried into this one.
            _designOutput = new DesignOutput("Design " + NewDesignName + " Started at " 
                + start.ToShortDateString() + ", " + start.ToLongTimeString() + ".");

            // True only when the controller record was found and loaded from its element ID.
            bool populateSuccess;


            //retrieve controller
            Controller contr = new Controller();
            // Loads the controller's data from the database by GUID; the halt check below depends
            // on this return value.
            populateSuccess = contr.PopulateFromElementID(ControllerGUIDToDesignWith);
            // The controller counts as a single part, whatever the loaded record holds.
            contr.Quantity = 1;

            // An unknown controller ends the run before any channel work starts.
            if (!populateSuccess)
            {
                // This returns a new output rather than _designOutput, so the caller sees only
                // this one message and not the start message written above.
                return new DesignOutput("Controller not found in the database.");
            }
            else
            {
                //set the controller to the component in controller socket
                PopulateSocketsInDesignChannels(contr);
                
                // The controller goes into the controller socket of channel 0 only, after the
                // sockets have been built from it, since placing a component needs an existing
                // socket.
                Channels.setSocketComponent(0, ElementRoles.Controller, contr);
                // The part number is read back through _Controller once the controller has been
                // placed; the later steps also read the controller's flags through _Controller.
                _designOutput.AddUserMessage("\n" + _Controller.PartNumber + " selected for this design.");

            }
            
            #region  main design loop

            // The channel count sets how many times the per-channel chain runs. With a count of
            // zero the loop body never runs, and control goes straight to SetExtraComponents, the
            // evaluation and the save.
            int channelCount = GetDefualtNumberOfChannels();

            #region start design - set up
            //////////// start design //////////////
                      
            for (int channel = 0; channel < channelCount; channel++)
            {
                //mark design uncompleted
                Channels.getCalculation(channel).ChangeDesignStatus(DesignStatus.NotStarted);
                // Each channel's messages start with a header, so a two-channel run logs "Starting
                // design for Channel 0..." and then "Starting design for Channel 1...".
                _designOutput.AddUserMessage(String.Format("\nStarting design for Channel {0}...", channel));

                //set preferences
                _DesignPref = DesignPref;

                //set the input spec for the design
                _DesignSpecUserInput = DesignSpec;
                //adjust user inputs for specific designs
                DesignInputAdjustments(channel, _DesignSpecUserInput);
                // From here on each step reads _DesignSpecToUse, the adjusted user input with its
                // gaps filled from _DesignSpecDefaults; the raw user input is consulted again only
                // for the output-capacitor message further down.
                _DesignSpecToUse = _DesignSpecUserInput.GetNonNullVersion(_DesignSpecDefaults);

                //record the design spec
                RecordDesignInputs();

                //check that we have all the inputs we need
                result = DesignInputChecks();

                // Every check-and-halt block below follows this same shape: a headline, the step's
                // own message and "Design halted." are all tagged PrimaryMessage, then
                // _designOutput is returned, leaving this channel's status at its last value.
                if (!result.Success)
                {
                    _designOutput.AddUserMessage("Design inputs failed basic checks.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                {
                    // On success the step's message is added without a type argument, so it takes
                    // AddUserMessage's default type and ranks below the primary messages of a
                    // halt.
                    _designOutput.AddUserMessage(result.UserMessage);
                }

                //design macros...
                result = PreCalculate_Basic_Design_Information_For_Part_Selection(_DesignSpecToUse, channel);                
                // The basic values computed here feed every part-selection step below, so a
                // failure stops the channel before any part is chosen.
                if (!result.Success)
                {
                    _designOutput.AddUserMessage("Unable to precalculate basic information for this design. ", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                {
                    _designOutput.AddUserMessage(result.UserMessage);
                }

                #endregion

                //mark design component selection started
                Channels.getCalculation(channel).ChangeDesignStatus(DesignStatus.StartedComponentSelection);



                #region find the controller's internal mosfet if applicable

                // An internal high-side MOSFET is taken as given by the controller and placed
                // straight into its socket, with no spec and no database selection; the external
                // spec and selection blocks further down skip this side for the same flag.
                if (_Controller.MosFETInternalHighSide)
                {
                    // The lookup is per channel, so a multi-channel controller can supply a
                    // different internal part for each channel.
                    MosFET mosfet = GetInternalMosfetByChannelAndRole(channel, ElementRoles.MosFETHighSide);

                    // A controller that claims an internal MOSFET with no matching part halts the
                    // design, because later calculations would run without a switch in that
                    // socket.
                    if (mosfet == null)
                    {
                        _designOutput.AddUserMessage("The controller specifies an internal high-side MOSFET that is not available in the database. ", DesignMessageTypes.PrimaryMessage);
                        _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                        return _designOutput;
                    }

                    // Component holds the chosen part itself, while the spec used to choose a part
                    // is kept separately in the socket's Target.
                    Channels.getSocket(channel, ElementRoles.MosFETHighSide).Component = mosfet;
                }

                // The low-side switch exists only in a synchronous design; an asynchronous one
                // uses a rectifier diode instead, handled further down.
                if (_DesignCalcs.IsSynchronous)
                {
                    if (_Controller.MosFETInternalLowSide)
                    {
                        MosFET mosfet = GetInternalMosfetByChannelAndRole(channel, ElementRoles.MosFETLowSide);

                        if (mosfet == null)
                        {
                            _designOutput.AddUserMessage("The controller specifies an internal low-side MOSFET that is not available in the database. ", DesignMessageTypes.PrimaryMessage);
                            _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                            return _designOutput;
                        }

                        Channels.getSocket(channel, ElementRoles.MosFETLowSide).Component = mosfet;
                    }             
                } 
                #endregion               
                
                #region select inductor
                // The inductor spec is computed from the precalculated values and the preferences
                // before any inductor is chosen.
                result = CalculateInductorSpecsForInductorSelection(_DesignSpecToUse, channel, _DesignPref);
                if (!result.Success)
                {
                    _designOutput.AddUserMessage("Unable to calculate inductor spec for this design. ", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                {
                    _designOutput.AddUserMessage(result.UserMessage);
                }

                // The selected inductor is placed using the spec just computed and the current
                // _DesignCalcs.
                result = SelectInductor(_DesignSpecToUse, channel, _DesignCalcs);
                if (!result.Success)
                {
                    _designOutput.AddUserMessage("Unable to select an inductor for this design. ", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                {
                    _designOutput.AddUserMessage(result.UserMessage);
                }
                #endregion

                // The calculations are refreshed after the inductor is chosen because the
                // output-capacitor spec below is computed from _DesignCalcs and the channels as
                // they now stand.
                result = Update_Basic_Design_Calculations(channel, false, false);//we don't want hist secondary effects yet..must wait for FEOs.

                if (!result.Success)
                {
                    _designOutput.AddUserMessage("Selected inductor caused design calculations to fail.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                {
                    _designOutput.AddUserMessage(result.UserMessage);
                }
                #region select output bulk capacitor

                // Makes up to ten attempts at a bulk output capacitor, passing the attempt number
                // i (1 to 10) into the spec calculation. A spec that cannot be calculated halts at
                // once, but a failed selection is only logged and the next attempt runs with a new
                // spec; the first successful selection breaks out of the loop.
                for(int i=1; i <= 10; i++)
                {

                    ElementSpecification CapacitorSpecOutput;

                    // The spec is returned through the out parameter and depends on the attempt
                    // number, so attempt 3 asks for a different spec than attempt 1.
                    result = PartSpecificationCapacitorOutputBulk.CalculateSpecForOutputCapacitor(out CapacitorSpecOutput, _Controller, i, _DesignSpecToUse, _DesignCalcs, Channels, channel, ElementRoles.CapacitorOutBulk);
                    if (!result.Success)
                    {
                        _designOutput.AddUserMessage("Unable to calculate output capacitor spec for this design. ", DesignMessageTypes.PrimaryMessage);
                        _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                        _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                        return _designOutput;
                    }
                    else
                    {
                        _designOutput.AddUserMessage(result.UserMessage);
                    }
                    // The spec is stored as the socket's Target before selection, and the
                    // reselection step further down reads it back from there.
                    Channels.getSocket(channel, ElementRoles.CapacitorOutBulk).Target = CapacitorSpecOutput;
                    result = SelectCapacitorOutput(CapacitorSpecOutput, _DesignSpecToUse, channel, _DesignCalcs);
                    if (!result.Success)
                    {
                        // A failed attempt is logged as a general message, not a primary one,
                        // because a later attempt may still succeed.
                        _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.GeneralMessage);
                        //graciously handle...
                    }
                    else
                    {
                        _designOutput.AddUserMessage(result.UserMessage);
                        break;
                    }
                }
                // The loop can end by breaking on success or by running out of attempts; this
                // check tells them apart through the socket's component, which is null when no
                // attempt placed a capacitor.
                if (Channels.getSocketComponent(channel, ElementRoles.CapacitorOutBulk) == null) /*after 10 attempts*/
                {
                    _designOutput.AddUserMessage("Unable to select a bulk output cap for this design.");

                    // The capacitor-type hint is shown only when the user chose output capacitor
                    // types, since only then can a different choice in the advanced inputs change
                    // the outcome.
                    if(_DesignSpecUserInput.OutputCapacitorTypes != null)
                    {
                        _designOutput.AddUserMessage("The capacitor selected is of type : "+ _DesignSpecUserInput.OutputCapacitorTypes + ". Please try some other capacitor types from Advanced Input option for better results. ",
                        DesignMessageTypes.PrimaryMessage);
                    }
                    _designOutput.AddUserMessage("Design halted because no capacitors could be found to meet the design specifications. ", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                #endregion
                #region select output high-freq capacitor
                // The high-frequency output capacitor is specified after the bulk one has been
                // chosen. A failure here returns with only the step's own primary message, without
                // a headline or "Design halted." line.
                result = CalculateCapacitorSpecForOutputCapacitorHighFreqSelection(_DesignSpecToUse, channel, _DesignPref);
                if (!result.Success)
                {
                    _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                {
                    _designOutput.AddUserMessage(result.UserMessage);
                }

                // Selection uses the spec from the previous call; like the spec step, a failure
                // returns with just the step's message.
                result = SelectCapacitorOutputHighFreq(_DesignSpecToUse, channel, _DesignCalcs);
                if (!result.Success)
                {
                    _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                {
                    _designOutput.AddUserMessage(result.UserMessage);
                }

                #endregion

                #region re-select low ESR bulk cap if necessary

                // When reselection is called for, the bulk capacitor's current Target is replaced
                // by a respecified version and the selection is run again. A failure is reported
                // through ReportUnsuccessfulOutputCapSelection, and a success adds no message.
                if (ReselectLowESRBulkCap())
                {
                    ElementSpecification CapacitorSpecOutput;
                    CapacitorSpecOutput = Channels.getSocket(channel, ElementRoles.CapacitorOutBulk).Target;
                    // The new spec is derived from the Target stored by the selection loop above,
                    // so it starts from the spec of the attempt that succeeded.
                    Channels.getSocket(channel, ElementRoles.CapacitorOutBulk).Target = RespecifyBulkCap(CapacitorSpecOutput);

                    result = SelectCapacitorOutput(Channels.getSocket(channel, ElementRoles.CapacitorOutBulk).Target, _DesignSpecToUse, channel, _DesignCalcs);
                    if (!result.Success)
                    {
                        ReportUnsuccessfulOutputCapSelection(ref _designOutput);
                        return _designOutput;
                    }
                }

                #endregion                

                #region Specify upper or lower FET, if external

                // Both external MOSFET specs are calculated before either part is selected.
                if (!_Controller.MosFETInternalHighSide)
                {
                    result = CalculateMosFETSpecForUpperFETSelection(_DesignSpecToUse, channel, _DesignPref);
                    if (!result.Success)
                    {
                        _designOutput.AddUserMessage("Unable to calculate high-side MOSFET spec for this design. ", DesignMessageTypes.PrimaryMessage);
                        _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                        _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                        return _designOutput;
                    }
                    else
                    {
                        _designOutput.AddUserMessage(result.UserMessage);
                    }
                }

                // A low-side spec is needed only when the design is synchronous and the controller
                // has no internal low-side switch, the same condition the selection block below
                // tests in nested form.
                if (_DesignCalcs.IsSynchronous && !_Controller.MosFETInternalLowSide)
                {
                    result = CalculateMosFETSpecForLowerFETSelection(_DesignSpecToUse, channel, _DesignPref);

                    if (!result.Success)
                    {
                        _designOutput.AddUserMessage("Unable to calculate low-side MOSFET spec for this design. ", DesignMessageTypes.PrimaryMessage);
                        _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                        _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                        return _designOutput;
                    }
                    else
                    {
                        _designOutput.AddUserMessage(result.UserMessage);
                    }
                } 
                #endregion

                #region select MOSFETs, if external to controller

                // Only external switches are selected; internal ones were already placed in their
                // sockets near the top of this pass.
                if (!_Controller.MosFETInternalHighSide)
                {
                    result = SelectMosFETUpper(_DesignSpecToUse, channel, _DesignCalcs);
                    if (!result.Success)
                    {
                        _designOutput.AddUserMessage("Unable to select a high-side MOSFET for this design. ", DesignMessageTypes.PrimaryMessage);
                        _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                        _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                        return _designOutput;
                    }
                    else
                    {
                        _designOutput.AddUserMessage(result.UserMessage);
                    }
                }

                // Synchronous designs select an external low-side part when needed, and the else
                // branch covers asynchronous designs, which get a placeholder part instead.
                if (_DesignCalcs.IsSynchronous)
                {
                    if (!_Controller.MosFETInternalLowSide)
                    {
                        result = SelectMosFETLower(_DesignSpecToUse, channel, _DesignCalcs);
                        if (!result.Success)
                        {
                            _designOutput.AddUserMessage("Unable to select a low-side MOSFET for this design. ", DesignMessageTypes.PrimaryMessage);
                            _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                            _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                            return _designOutput;
                        }
                        else
                        {
                            _designOutput.AddUserMessage(result.UserMessage);
                        }
                    }
                }
                // default to empty MOSFET
                else
                {
                    // GetPartPositionByRole returns -1 when the channel has no position for the
                    // role, and in that case nothing is placed and no halt occurs.
                    if (GetPartPositionByRole(channel, ElementRoles.MosFETLowSide) != -1) //On controller, this SE was not added, hence this check
                    {
                        var empty = new EVTARIX.SwitcherPro.DataSets.Core.ElementDataSet.ElementsDataTable();
                        var adapter = new EVTARIX.SwitcherPro.DataSets.ElementDataSetTableAdapters.ElementsTableAdapter();
                        // The placeholder is looked up by the fixed part number "EmptyMosFET"; if
                        // several rows match, the first is used.
                        empty = adapter.GetDataByPartNumber("EmptyMosFET");
                        if (empty.Rows.Count > 0)
                        {
                            MosFET myMosFET = new MosFET();
                            myMosFET.PopulateFromElementID(empty[0].GUID);
                            // The placeholder counts as one part, like the controller.
                            myMosFET.Quantity = 1;

                            Channels.getSocket(channel, ElementRoles.MosFETLowSide).Component = myMosFET;
                        }
                        else
                        {
                            // A missing placeholder record halts the design, since an asynchronous
                            // channel with a low-side position would otherwise keep an empty
                            // socket.
                            _designOutput.AddUserMessage("Empty MOSFET not found in the database.", DesignMessageTypes.PrimaryMessage);
                            _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                            return _designOutput;
                        }
                    }
                }
                #endregion

                #region specify and select rectifier diode, if asynchronous

                // Only asynchronous designs need a rectifier diode; synchronous ones use the
                // low-side switch and get a placeholder diode in the else branch.
                if (!_DesignCalcs.IsSynchronous)
                {
                    result = CalculateDiodeSpecForRectifierDiodeSelection(_DesignSpecToUse, channel, _DesignPref);
                    if (!result.Success)
                    {
                        _designOutput.AddUserMessage("Unable to dalculate rectifierd diode spec for this design. ", DesignMessageTypes.PrimaryMessage);
                        _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                        _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                        return _designOutput;
                    }
                    else
                    {
                        _designOutput.AddUserMessage(result.UserMessage);
                    }

                    // The diode is selected against the spec calculated just above.
                    result = SelectDiodeRectifier(_DesignSpecToUse, channel, _DesignCalcs);
                    if (!result.Success)
                    {
                        _designOutput.AddUserMessage("Unable to select a rectifier diode for this design. ", DesignMessageTypes.PrimaryMessage);
                        _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                        _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                        return _designOutput;
                    }
                    else
                    {
                        _designOutput.AddUserMessage(result.UserMessage);
                    }
                }
                // default to empty diode
                else
                {
                    // As with the placeholder MOSFET, a channel with no position for the diode
                    // role is left as it is.
                    if (GetPartPositionByRole(channel, ElementRoles.DiodeRectifier) != -1)
                    {
                        var emptyDiode = new EVTARIX.SwitcherPro.DataSets.Core.ElementDataSet.ElementsDataTable();
                        var diodeAdapter = new EVTARIX.SwitcherPro.DataSets.ElementDataSetTableAdapters.ElementsTableAdapter();
                        // The placeholder diode is found by the fixed part number "EmptyDiode",
                        // taking the first matching row.
                        emptyDiode = diodeAdapter.GetDataByPartNumber("EmptyDiode");
                        if (emptyDiode.Rows.Count > 0)
                        {
                            Diode myDiode = new Diode();
                            myDiode.PopulateFromElementID(emptyDiode[0].GUID);
                            myDiode.Quantity = 1;

                            Channels.getSocket(channel, ElementRoles.DiodeRectifier).Component = myDiode;
                        }
                        else
                        {
                            _designOutput.AddUserMessage("Empty diode not found in the database.", DesignMessageTypes.PrimaryMessage);
                            _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                            return _designOutput;
                        }
                    }
                }
                #endregion

                #region Catch any secondary effects

                // The calculations are refreshed again now that the switches and rectifier are
                // fixed, because the input capacitors and control components that follow are sized
                // from _DesignCalcs.
                result = Update_Basic_Design_Calculations(channel, false, false);

                if (!result.Success)
                {
                    _designOutput.AddUserMessage("Selected switches/rectifiers caused design calculations to fail.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                {
                    _designOutput.AddUserMessage(result.UserMessage);
                }
                #endregion

                #region select Bulk Input capacitors

                // The bulk input capacitor is selected from the spec and calculations alone;
                // unlike the other steps, no channel index is passed.
                result = SelectCapacitorInputBulk(_DesignSpecToUse, _DesignCalcs);
                if (!result.Success)
                {
                    _designOutput.AddUserMessage("Unable to select a bulk input capacitor for this design. ", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                {
                    _designOutput.AddUserMessage(result.UserMessage);
                }
                #endregion

                #region Specify input high freq cap, if available
                // Makes up to twenty attempts at a high-frequency input capacitor, passing the
                // attempt number i into the spec calculation. A spec failure halts at once; a
                // failed selection is logged and retried, and the first success breaks out.
                for (int i = 1; i <= 20; i++)
                {
                    result = CalculateCapacitorSpecForInputCapacitorHighFreqSelection(_DesignSpecToUse, channel, _DesignPref, i);
                    if (!result.Success)
                    {
                        _designOutput.AddUserMessage("Unable to Calculate High Freq Input Capacitor Spec for this design. ", DesignMessageTypes.PrimaryMessage);
                        _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                        _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                        return _designOutput;
                    }
                    else
                    {
                        _designOutput.AddUserMessage(result.UserMessage);
                    }

                    result = SelectCapacitorInputHighFreq(_DesignSpecToUse, channel, _DesignCalcs);
                    if (!result.Success)
                    {
                        // A failed selection is logged with the default type rather than as
                        // primary, so the loop can go on to the next attempt.
                        _designOutput.AddUserMessage(result.UserMessage);// graciously handle, so that design can proceed if nothing is there.
                    }
                    else
                    {
                        _designOutput.AddUserMessage(result.UserMessage);
                        break;
                    }
                }
                // As with the bulk output capacitor, a null component in the socket after the loop
                // means no attempt succeeded, and the design halts.
                if (Channels.getSocketComponent(channel, ElementRoles.CapacitorInHighFreq) == null) /*after 20 attempts */
                {
                    _designOutput.AddUserMessage("Unable to select a high-freq input cap for this Design.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                #endregion

                #region specify and select timing resistor...
                // The timing, sync, current-limit, snubber, slow-start, UVLO and current-sense
                // steps below each run as a spec calculation followed by a selection, all keyed
                // only by the channel index. Their order is fixed here, and the first failure ends
                // the run.
                result = CalculateResistorSpecForTimingResistor(channel);
                if (!result.Success)
                {
                    _designOutput.AddUserMessage("Designer failed to calculate a timing-resistor specificaiton.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                {
                    _designOutput.AddUserMessage(result.UserMessage);
                }


                // Selection depends on the spec the previous call produced for this channel, so
                // the two calls must stay in this order.
                result = SelectResistorForTimingResistor(channel);
                if (!result.Success)
                {
                    _designOutput.AddUserMessage("Designer failed to select a timing-resistor from the database.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                {
                    _designOutput.AddUserMessage(result.UserMessage);
                }
                #endregion
                #region specify and select sync resistor...
                // The sync resistor is specified for this channel only after the timing resistor
                // has been selected.
                result = CalculateResistorSpecForSyncResistor(channel);
                if (!result.Success)
                {
                    _designOutput.AddUserMessage("Designer failed to calculate a sync resistor specificaiton.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                {
                    _designOutput.AddUserMessage(result.UserMessage);
                }


                // A sync-resistor selection failure halts the design like the other component
                // steps.
                result = SelectResistorForSyncResistor(channel);
                if (!result.Success)
                {
                    _designOutput.AddUserMessage("Designer failed to select a sync resistor from the database.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                {
                    _designOutput.AddUserMessage(result.UserMessage);
                }
                #endregion

                #region specify and select current limit resistor...
                // The current-limit resistor spec is worked out for this channel before its
                // selection.
                result = CalculateResistorSpecForCurrentLimitResistor(channel);
                if (!result.Success)
                {
                    _designOutput.AddUserMessage("Designer failed to calculate a current limit resistor specificaiton.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                {
                    _designOutput.AddUserMessage(result.UserMessage);
                }


                // The current-limit resistor is selected from the database against the spec just
                // calculated.
                result = SelectResistorForCurrentLimitResistor(channel);
                if (!result.Success)
                {
                    _designOutput.AddUserMessage("Designer failed to select a current limit resistor from the database.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                {
                    _designOutput.AddUserMessage(result.UserMessage);
                }
                #endregion

                #region specify and select rc snubber filter...
                // The false argument is passed to the snubber spec calculation for this main
                // design pass.
                result = CalculateSpecForSnubberRCCircuit(channel, false);
                if (!result.Success)
                {
                    _designOutput.AddUserMessage("Designer failed to calculate an RC snubber circuit specificaiton.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                {
                    _designOutput.AddUserMessage(result.UserMessage);
                }


                // The snubber parts are chosen after their spec, with the same halt-on-failure
                // handling.
                result = SelectSnubberRCCircuit(channel);
                if (!result.Success)
                {
                    _designOutput.AddUserMessage("Designer failed to select an RC snubber circuit from the database.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                {
                    _designOutput.AddUserMessage(result.UserMessage);
                }
                #endregion

                #region specify and select slow-start components...
                // Slow-start components are specified for this channel after the snubber has been
                // selected.
                result = CalculateSpecForSlowStartComponentSelection(channel);
                if (!result.Success)
                {
                    _designOutput.AddUserMessage("Designer failed to calculate a slow-start component specificaiton.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                {
                    _designOutput.AddUserMessage(result.UserMessage);
                }

                // The slow-start parts are selected from the database against their spec.
                result = SelectSlowStartComponents(channel);
                if (!result.Success)
                {
                    _designOutput.AddUserMessage("Designer failed to select a slow-start component from the database.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                {
                    _designOutput.AddUserMessage(result.UserMessage);
                }
                #endregion

                #region specify and select UVLO components...
                // UVLO components are specified after the slow-start parts.
                result = CalculateSpecForUVLOComponentSelection(channel);
                if (!result.Success)
                {
                    _designOutput.AddUserMessage("Designer failed to calculate a UVLO component specificaiton.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                {
                    _designOutput.AddUserMessage(result.UserMessage);
                }

                // A UVLO selection failure halts the design like the steps before it.
                result = SelectUVLOComponents(channel);
                if (!result.Success)
                {
                    _designOutput.AddUserMessage("Designer failed to select UVLO components from the database.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                {
                    _designOutput.AddUserMessage(result.UserMessage);
                }
                #endregion

                #region specify and select resistor sense...
                // The current-sense resistor is specified near the end of the chain, once the
                // switching parts have been chosen.
                result = CalculateSpecForResistorCurrentSense(channel);
                if (!result.Success)
                {
                    _designOutput.AddUserMessage("Designer failed to calculate a current sense resistor specificaiton.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                {
                    _designOutput.AddUserMessage(result.UserMessage);
                }

                // The sense resistor is selected from the database against the spec just
                // calculated.
                result = SelectResistorCurrentSense(channel);
                if (!result.Success)
                {
                    _designOutput.AddUserMessage("Designer failed to select current sense resistor from the database.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                {
                    _designOutput.AddUserMessage(result.UserMessage);
                }
                #endregion

                #region determine compensation components...
                // Compensation is specified near the end, after the inductor, output capacitors
                // and switches that it is calculated around have been chosen.
                result = CalculateSpecForCompensationSelection(_DesignSpecToUse, channel, DesignPref);

                if (!result.Success)
                {
                    _designOutput.AddUserMessage("Error in compensation calculation.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                {
                    _designOutput.AddUserMessage(result.UserMessage);
                }

                // Compensation parts are selected using the spec from the previous call and the
                // current _DesignCalcs.
                result = SelectCompensationComponents(_DesignSpecToUse, channel, _DesignCalcs);

                if (!result.Success)
                {
                    _designOutput.AddUserMessage("Error in selecting compensation components.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                {
                    _designOutput.AddUserMessage(result.UserMessage);
                }
                #endregion

                #region decoupling 
                // Decoupling runs last for the channel and adds its standard parts through the
                // channel index.
                result = Decouple(channel);
                if (!result.Success)
                {
                    _designOutput.AddUserMessage("Designer failed to select sandard parts in Decouple. ", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                {
                    _designOutput.AddUserMessage(result.UserMessage);
                }
                #endregion

                //mark design component selection completed
                Channels.getCalculation(channel).ChangeDesignStatus(DesignStatus.FinishedComponentSelection);


                #region make one last go round to calculate all of the basic design issues 
                // The message store is cleared for this channel right before the final
                // recalculation, so the error and warning check after the loop works from messages
                // recorded around this last pass rather than from earlier passes.
                _DesignMessages.ClearAll(channel);
                // Recomputes the channel's calculations with every component in place, so the
                // final figures reflect the full parts list.
                result = Update_Basic_Design_Calculations(channel, false, false);

                if (!result.Success)
                {
                    _designOutput.AddUserMessage("Final component selections caused the design to fail the basic design calculations.", DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                    _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                    return _designOutput;
                }
                else
                {
                    _designOutput.AddUserMessage(result.UserMessage);
                }

                #endregion   
                // Reached only after every step above succeeded, so a channel stays at an earlier
                // status whenever the run halts partway.
                Channels.getCalculation(channel).ChangeDesignStatus(DesignStatus.DesignComplete);

            }//////////// end loop ///////

            // Runs once, after all channels are complete, so any extra components exist before the
            // design is evaluated and saved.
            SetExtraComponents();
            

            #endregion///////// end main design loop ///////////

            #region Determine if design achieved its goals

            //according to the level of strictness chose, we reevaluate the design... 
            DesignErrors EvaluationLevel = new DesignErrors();
            // Starts as pass; the checks below set it when the chosen strictness and the logged
            // messages call for a failure.
            bool failsEvaluate = false;
            // Defaults to the warning wording and is switched only when errors cause the failure,
            // so the message reads "a warning-free" or "an error-free" design.
            string whatFailed = "a warning-";

            this._DesignMessages.DesignHasErrors();
            this._DesignMessages.DesignHasWarnings();
            // Errors are checked before warnings. With FailOnError set and errors logged, the run
            // fails with "an error-" wording; with FailOnError unset, FailOnWarning set and
            // warnings logged, it fails with "a warning-" wording.
            if (EvaluationLevel.FailOnError && this._DesignMessages.DesignHasErrors())
            {
                failsEvaluate = true;
                whatFailed = "an error-";
            }
            else if (EvaluationLevel.FailOnWarning && this._DesignMessages.DesignHasWarnings())
            {
                failsEvaluate = true;
            }
            else
            {
                failsEvaluate = false;
            }

            if (failsEvaluate)
            {
                _designOutput.AddUserMessage("Error building the design. The designer could not successfully build " + whatFailed + "free design with this device and these inputs.", DesignMessageTypes.PrimaryMessage);
                // Only errors and warnings are copied into the output, each prefixed by its type,
                // for example "Error: " followed by the message text.
                foreach (DesignMessage dsm in this._DesignMessages.GetAll())
                {
                    if (dsm.Type == DesignMessage.DesignMessageTypes.Error || dsm.Type == DesignMessage.DesignMessageTypes.Warning)
                        _designOutput.AddUserMessage(dsm.Type + ": " + dsm.Text, DesignMessageTypes.PrimaryMessage);
                }

                _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);

                //exit - fail
                return _designOutput;
            }

            #endregion

            #region save the design spec to the database

            // The database write is reached only after every channel and the evaluation have
            // passed, so a halted run saves nothing.
            result = SaveNewDesignToDatabase(UserID, FolderID, NewDesignName);

            if (!result.Success)
            {
                _designOutput.AddUserMessage("Designer failed to update the database with the design.", DesignMessageTypes.PrimaryMessage);
                _designOutput.AddUserMessage(result.UserMessage, DesignMessageTypes.PrimaryMessage);
                _designOutput.AddUserMessage("Design halted.", DesignMessageTypes.PrimaryMessage);
                return _designOutput;
            }
            else
            {
                _designOutput.AddUserMessage(result.UserMessage);
            }
            #endregion

            DateTime end = DateTime.Now;
            _designOutput.AddUserMessage("Design " + NewDesignName + " finished at " + end.ToShortDateString() + ", " + end.ToLongTimeString() + ".");
            _designOutput.AddUserMessage("Total design time = " + end.Subtract(start));

            // DesignID is read only after the save step succeeded; setting DesignId on the output
            // is what marks the run as finished.
            _designOutput.DesignId = DesignID.Value;

            return _designOutput;
        }

        #endregion        

       
    }
}
