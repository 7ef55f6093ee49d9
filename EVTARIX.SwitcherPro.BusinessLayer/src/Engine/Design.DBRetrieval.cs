/*
 * Rebuilds a stored design into this object's fields and writes its element cross-reference rows
 * back to the database. RetrieveDesignFromDatabase first reads the design row. It then calls
 * GetDesignInputChannelRowFromDatabase, once for channel 0's shared settings and once per channel,
 * and reads the design-element rows, turning each stored position into a typed element placed in a
 * channel socket. After loading, it merges user input with defaults, reruns the calculations for
 * each channel and rebuilds the schematic handles and labels through
 * PopulateSchematicHandlesFromDatabase. The save methods walk the same socket list and insert or
 * update one cross-reference row per occupied socket.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.Core;
using System.Web;
using System.Globalization;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    public partial class Design
    {
        /// <summary>
        /// Loads the design with this ID into _DesignID, _SchematicID, _DesignSpecUserInput, the
        /// channel sockets and the schematic lists, and returns the first failure it meets. Fields
        /// are written step by step, so an early return leaves whatever was set before it in place.
        /// A calculation failure after loading does not stop the schematic rebuild; it is recorded
        /// in _DesignMessages and returned.
        /// </summary>
        protected OperationResult RetrieveDesignFromDatabase(int DesignID)
        {
            DataSets.DesignDataSetTableAdapters.DesignsTableAdapter da = new DataSets.DesignDataSetTableAdapters.DesignsTableAdapter();
            DesignDataSet.DesignsDataTable dt = new DesignDataSet.DesignsDataTable();
            // Only dt[0] is read below, so any further rows returned for the same ID are ignored.
            dt = da.GetDataByID(DesignID);

            if (dt.Rows.Count == 0)
            {
                return new OperationResult(false, "The design was not found in the database.");
            }
            else
            {
                // ID and SchematicID are checked with IsNull before they are read, because reading
                // a null column through the typed row property throws instead of returning a
                // value.
                if (dt[0].IsNull("ID"))
                {
                    return new OperationResult(false, "The design has no ID.");
                }
                else
                {
                    this._DesignID = dt[0].ID;
                }


                if (dt[0].IsNull("SchematicID"))
                {
                    return new OperationResult(false, "The schematic for this design has no ID.");
                }
                else
                {
                    this._SchematicID = (int)dt[0].SchematicID;
                }




                OperationResult OR;
                DesignInputDataSet.DesignInputsRow DIR;
                // Shared design settings are taken from the channel-0 input row only; the same
                // columns on other channel rows are never read for them.
                OR = GetDesignInputChannelRowFromDatabase(_DesignID.Value, 0, out DIR);   //get the first channel to fill in common parameters

                if (!OR.Success)
                {
                    return OR;
                }
                else
                {
                    #region PopulateCommonDesignInput
                    // Null handling varies by field. ControllerApplicationType and DesignPriority
                    // fall back to _DesignSpecDefaults here, NumberOfPhases falls back to 1, and
                    // every other shared field stays null until _DesignSpecToUse is built further
                    // down.
                    if (DIR.IsNull("ControllerApplicationTypeID"))
                    {
                        this._DesignSpecUserInput.ControllerApplicationType = this._DesignSpecDefaults.ControllerApplicationType;
                    }
                    else
                    {
                        this._DesignSpecUserInput.ControllerApplicationType = (ControllerApplicationTypes)DIR.ControllerApplicationTypeID;
                    }

                    if (DIR.IsNull("DesignPriority"))
                    {
                        this._DesignSpecUserInput.DesignPriority = this._DesignSpecDefaults.DesignPriority;
                    }
                    else
                    {
                        this._DesignSpecUserInput.DesignPriority = (DesignPriorities)DIR.DesignPriority;
                    }

                    if (DIR.IsNull("FrequencySwitching"))
                    {
                        this._DesignSpecUserInput.FrequencySwitching = null;
                    }
                    else
                    {
                        this._DesignSpecUserInput.FrequencySwitching = DIR.FrequencySwitching;
                    }
                    if (DIR.IsNull("HeightMax"))
                    {
                        this._DesignSpecUserInput.HeightMax = null;
                    }
                    else
                    {
                        this._DesignSpecUserInput.HeightMax = (int)DIR.HeightMax;
                    }
                    if (DIR.IsNull("InternalSoftStart"))
                    {
                        this._DesignSpecUserInput.InternalSoftStart = null;
                    }
                    else
                    {
                        this._DesignSpecUserInput.InternalSoftStart = DIR.InternalSoftStart;
                    }
                    if (DIR.IsNull("InternalUVLO"))
                    {
                        this._DesignSpecUserInput.InternalUVLO = null;
                    }
                    else
                    {
                        this._DesignSpecUserInput.InternalUVLO = DIR.InternalUVLO;
                    }
                    if (DIR.IsNull("OutputCapacitorType"))
                    {
                        this._DesignSpecUserInput.OutputCapacitorTypes = null;
                    }
                    else
                    {
                        this._DesignSpecUserInput.OutputCapacitorTypes = (ElementTypes)DIR.OutputCapacitorType;
                    }                    
                    if (DIR.IsNull("SoftStartTime"))
                    {
                        this._DesignSpecUserInput.SoftStartTime = null;
                    }
                    else
                    {
                        this._DesignSpecUserInput.SoftStartTime = (double)DIR.SoftStartTime;
                    }                    
                    if (DIR.IsNull("SurfaceMountOnly"))
                    {
                        this._DesignSpecUserInput.SurfaceMountOnly = null;
                    }
                    else
                    {
                        this._DesignSpecUserInput.SurfaceMountOnly = DIR.SurfaceMountOnly;
                    }

                    if (DIR.IsNull("SynchronousSwitchingOnly"))
                    {
                        this._DesignSpecUserInput.SynchronousSwitchingOnly = null;
                    }
                    else
                    {
                        this._DesignSpecUserInput.SynchronousSwitchingOnly = DIR.SynchronousSwitchingOnly;
                    }



                    if (DIR.IsNull("UseSheildedInductorOnly"))
                    {
                        this._DesignSpecUserInput.UseSheildedInductorOnly = null;
                    }
                    else
                    {
                        this._DesignSpecUserInput.UseSheildedInductorOnly = DIR.UseSheildedInductorOnly;
                    }



                    // NumberOfPhases has to be set before the channel loop, because each channel's
                    // IoutMax is divided by it there.
                    if (DIR.IsNull("NumberOfPhases"))
                    {
                        this._DesignSpecUserInput.NumberOfPhases = 1;
                    }
                    else
                    {
                        this._DesignSpecUserInput.NumberOfPhases = (int)DIR.NumberOfPhases;
                    }                    

                    #endregion
                }




                #region PopulateChannelSpecificInput

                // Every channel from 0 up to GetDefualtNumberOfChannels() minus one needs its own
                // input row; one missing row aborts the whole load with that lookup's message.
                for (int channum = 0; channum < this.GetDefualtNumberOfChannels(); channum++)
                {
                    // A fresh object is made for each channel, so no value carries over from the
                    // previous channel; unset columns stay null in it.
                    DesignInputChannelNullable dic = new DesignInputChannelNullable();

                    OR = GetDesignInputChannelRowFromDatabase(_DesignID.Value, channum, out DIR);
                    if (!OR.Success)
                    {
                        return OR;
                    }
                    else
                    {
                        if (DIR.IsNull("DCMThreshold"))
                        {
                            dic.DCMThreshold = null;
                        }
                        else
                        {
                            dic.DCMThreshold = DIR.DCMThreshold;
                        }
                        if (DIR.IsNull("GainMarginMin"))
                        {
                            dic.GainMarginMin = null;
                        }
                        else
                        {
                            dic.GainMarginMin = (int)DIR.GainMarginMin;
                        }
                        if (DIR.IsNull("IoutCurrentLimit"))
                        {
                            dic.IoutCurrentLimit = null;
                        }
                        else
                        {
                            dic.IoutCurrentLimit = DIR.IoutCurrentLimit;
                        }
                        if (DIR.IsNull("IoutMax"))
                        {
                            dic.IoutMax = null;
                        }
                        else
                        {
                            dic.IoutMax = DIR.IoutMax;

                            // For example, a stored 20 with NumberOfPhases 4 becomes 5, and with
                            // one phase the stored value is kept. Only IoutMax is scaled; IoutMin
                            // and IoutCurrentLimit are kept as stored.
                            if (this._DesignSpecUserInput.NumberOfPhases > 1)
                            {
                                dic.IoutMax = dic.IoutMax / this._DesignSpecUserInput.NumberOfPhases;//convert from total current to individual phase current.
                            }

                        }
                        if (DIR.IsNull("IoutMin"))
                        {
                            dic.IoutMin = null;
                        }
                        else
                        {
                            dic.IoutMin = (double)DIR.IoutMin;
                        }
                        if (DIR.IsNull("PhaseMarginMin"))
                        {
                            dic.PhaseMarginMin = null;
                        }
                        else
                        {
                            dic.PhaseMarginMin =(int) DIR.PhaseMarginMin;
                        }
                        if (DIR.IsNull("TransientStepVoltageMax"))
                        {
                            dic.TransientStepVoltageMax = null;
                        }
                        else
                        {
                            dic.TransientStepVoltageMax = (int)DIR.TransientStepVoltageMax;
                        }
                        if (DIR.IsNull("VinMax"))
                        {
                            dic.VinMax = null;
                        }
                        else
                        {
                            dic.VinMax = DIR.VinMax; 
                        }
                        if (DIR.IsNull("VinMin"))
                        {
                            dic.VinMin = null;
                        }
                        else
                        {
                            dic.VinMin = DIR.VinMin;
                        }
                        if (DIR.IsNull("VinRipple"))
                        {
                            dic.VinRipple = null;
                        }
                        else
                        {
                            dic.VinRipple = DIR.VinRipple;
                        }
                        if (DIR.IsNull("VoRipple"))
                        {
                            dic.VoRipple = null;
                        }
                        else
                        {
                            dic.VoRipple = DIR.VoRipple;
                        }
                        if (DIR.IsNull("Vout"))
                        {
                            dic.Vout = null;
                        }
                        else
                        {
                            dic.Vout = DIR.Vout;
                        }                                              
                        if (DIR.IsNull("WorstCaseTransientStep"))
                        {
                            dic.WorstCaseTransientStep = null;
                        }
                        else
                        {
                            dic.WorstCaseTransientStep = DIR.WorstCaseTransientStep;
                        }
                        // The finished channel object is handed to the user input under its
                        // zero-based channel number.
                        this._DesignSpecUserInput.SetChannel(channum, dic);
                    }
                }
                #endregion


                #region GetAllElementsAndCommonDesignInput
                DataSets.DesignElementDataSetTableAdapters.DesignElementsTableAdapter daExtended = new DataSets.DesignElementDataSetTableAdapters.DesignElementsTableAdapter();
                DataSets.DesignElementDataSet.DesignElementsDataTable dtExtended = new DataSets.DesignElementDataSet.DesignElementsDataTable();

                // One query returns every element row for the design, and both the cache entry and
                // the controller lookup use this table.
                dtExtended = daExtended.GetData(DesignID);
                //cache the table so we dont have to requery it later.
                string cacheKey = "Design_" + DesignID.ToString(CultureInfo.InvariantCulture) + "_ElementTable";
                // The entry has a fixed expiry five seconds after insertion and is not extended by
                // reads. It is inserted before the empty check, so an empty table is cached too.
                HttpRuntime.Cache.Insert(cacheKey, dtExtended, null, DateTime.UtcNow.AddSeconds(5), System.Web.Caching.Cache.NoSlidingExpiration);


                if (dtExtended.Rows.Count == 0)
                {
                    return new OperationResult(false, "No elements were found for this design");
                }

                // The controller is looked up at channel 0's controller position. If that position
                // were 5, the filter would be "ElementPosition =5", and only the first matching
                // row is used.
                int p = GetPartPositionByRole(0, ElementRoles.Controller);
                string expression = "ElementPosition =" + p.ToString(CultureInfo.InvariantCulture);
                DataSets.DesignElementDataSet.DesignElementsRow[] rows = (DataSets.DesignElementDataSet.DesignElementsRow[])dtExtended.Select(expression);
                if (rows.Length == 0)
                {
                    return new OperationResult(false, "No controller was found for this design");
                }

                Controller c = new Controller();

                bool success = c.PopulateFromElementID(rows[0].ElementGUID);
                // Quantity is set to 1 before the success check, but a failed lookup still returns
                // below, so the value only matters on success.
                c.Quantity = 1;
                if (!success)
                {
                    return new OperationResult(false, "Controller not found in the database.");
                }
                else
                {
                    this.PopulateSocketsInDesignChannels(c);
                }

                #endregion

                #region GetEvery Element for each channel

                // Every ElementRoles value is tried on every channel; a role with no position on
                // that channel returns -1 and is skipped.
                Array rolesAsArray = Enum.GetValues(typeof(ElementRoles));
                // Declared outside the loops, but the out parameter of
                // GetElementIDAndQtyFromDesignPosition overwrites it on every iteration, so a GUID
                // from an earlier position is never reused.
                Guid? GUIDToMatch = null;


                for (int channel = 0; channel < this.GetDefualtNumberOfChannels(); channel++)
                {
                    foreach (var r in rolesAsArray)
                    {
                        int position = GetPartPositionByRole(channel, (ElementRoles)r);

                        if (position == -1)
                        {
                            continue;
                        }


                        int qty;
                        bool locked;
                        bool visible;
                        string refdes;
                        bool readonlysocket;

                        // Reads the element stored at this position for the loaded design; a
                        // position with no stored element comes back with no GUID and is skipped
                        // just below.
                        Element.GetElementIDAndQtyFromDesignPosition(this.DesignID.Value, position, out GUIDToMatch, out qty, out locked, out refdes, out visible, out readonlysocket);

                        if (!GUIDToMatch.HasValue)
                        {
                            // skip this position and continue loading the rest of the design.
                            continue;
                        }

                        // The stored type picks the class that is created. Every capacitor
                        // variant, including virtual and empty ones, becomes a Capacitor, and the
                        // diode, MOSFET and three resistor variants are grouped the same way.
                        ElementTypes ctype = Element.GetElementTypeByID(GUIDToMatch.Value);
                        Element newElement;

                        switch (ctype)
                        {
                            // Invalid, like any type not listed, leaves newElement null, which
                            // ends the load with the role's name in the message.
                            case ElementTypes.Invalid:
                                newElement = null;
                                break;

                            case ElementTypes.VirtualCapacitor:
                            case ElementTypes.CapAluminum:
                            case ElementTypes.CapCeramic:
                            case ElementTypes.CapPolymerAluminum:
                            case ElementTypes.EmptyCapacitor:
                            case ElementTypes.Electrolytic:
                                newElement = new Capacitor();
                                break;

                            case ElementTypes.Controller:
                                newElement = new Controller();
                                break;
                            case ElementTypes.Diode:
                            case ElementTypes.EmptyDiode:
                                newElement = new Diode();
                                break;

                            case ElementTypes.Inductor:
                                newElement = new Inductor();
                                break;
                            case ElementTypes.MosFET:
                            case ElementTypes.InternalMosFET:
                            case ElementTypes.EmptyMosFET:
                                newElement = new MosFET();
                                break;

                            case ElementTypes.EmptyResistor:
                            case ElementTypes.VirtualResistor:
                            case ElementTypes.OpenResistor:
                                newElement = new Resistor();
                                break;

                            case ElementTypes.OptionalLine:
                                newElement = new OptionalLine();
                                break;

                            default:
                                newElement = null;
                                break;
                        }

                        if (newElement != null)
                        {
                            // The element loads its own data from the row at the same position
                            // computed above, then is placed in the socket for this channel and
                            // role.
                            newElement.PopulateFromDesignPosition(this.DesignID.Value, GetPartPositionByRole(channel, (ElementRoles)r));
                            this.Channels.setSocketComponent(channel, (ElementRoles)r, newElement);
                        }
                        else
                        {
                            // The load stops at the first position whose type has no mapping;
                            // elements placed earlier stay in their sockets.
                            return new OperationResult(false, "Retrieving design from database failed because element role " + (ElementRoles)r + " had no type of element specified for it.");
                        }
                    }
                }

                #endregion


                #region PopulateinternalMosFETs have their ElementIDs backwards from what they need to be.

                // These flags on _Controller decide whether the high-side and low-side MOSFET
                // sockets get their components replaced on every channel. The replacement
                // overwrites whatever the element loop placed there.
                if (_Controller.MosFETInternalHighSide)
                {
                    for (int channel = 0; channel < this.GetDefualtNumberOfChannels(); channel++)
                    {
                       MosFET m = GetInternalMosfetByChannelAndRole(channel, ElementRoles.MosFETHighSide); //fix their GUIDs - they are stored backwards in the database
                         if (m == null)
                        {
                     // A missing internal part stops the load before any calculation runs, leaving
                     // the sockets of earlier channels already replaced.
                     return new OperationResult(false, "The controller specifies an internal high-side MOSFET that is not available in the database. ");
                        }
                        this.Channels.getSocket(channel, ElementRoles.MosFETHighSide).Component = m;
                    }
                }
                if (_Controller.MosFETInternalLowSide)
                {
                    for (int channel = 0; channel < this.GetDefualtNumberOfChannels(); channel++)
                    {
                      MosFET m = GetInternalMosfetByChannelAndRole(channel, ElementRoles.MosFETLowSide); //fix their GUIDs - they are stored backwards in the database
                        if (m == null)
                        {
                        // Same as the high-side case: the first channel without a low-side
                        // internal part ends the load.
                        return new OperationResult(false, "The controller specifies an internal low-side MOSFET that is not available in the database. ");
                        }
                        this.Channels.getSocket(channel, ElementRoles.MosFETLowSide).Component = m;
                    }
                }
                #endregion





                // The internal inductor is chosen for channel 0 only, and before the input
                // adjustments and the merge with defaults below.
                if (this.HasInternalInductor)
                {
                    int channelzerobased = 0;
                    this.SelectInductor(null, channelzerobased, null);
                }
                int thechannel = 0;

                // The adjustments run on channel 0 and write into _DesignSpecUserInput, so they
                // are already included when the merge on the next line copies it.
                DesignInputAdjustments(thechannel, _DesignSpecUserInput);//gotta be able to do this before ui designs to find inductors - user inductors may have changed	from command line setting.

                _DesignSpecToUse = _DesignSpecUserInput.GetNonNullVersion(_DesignSpecDefaults);//gotta be able to do this before ui designs to find inductors - user inductors may have changed	from command line setting.

                //Do the pre calcs and post calcs
                OperationResult OR2 = new OperationResult();
                // Each channel gets the pre-calculation and then the update, in that order. The
                // first failure breaks the loop, so later channels are not calculated and OR2
                // keeps the failing result with the added note.
                for (int i = 0; i < this.Channels.Count; i++)
                {
                    OR2 = this.PreCalculate_Basic_Design_Information_For_Part_Selection(this._DesignSpecToUse, i);
                    if (!OR2.Success)
                    {
                        OR2.AddToUserMessage("Failed to finish basic calculations after loading design.");
                        break;
                    }
                    OR2 = this.Update_Basic_Design_Calculations(i, true, false);
                    if (!OR2.Success)
                    {
                        OR2.AddToUserMessage("Failed to finish updating calculations after loading design.");
                        break;
                    }
                }

                // This runs whether or not the calculations succeeded, so the schematic handles
                // and labels always match the sockets that were loaded.
                PopulateSchematicHandlesFromDatabase();

                // On failure every earlier design message is cleared and replaced by one error
                // holding OR2's user message, and the failing OR2 is still returned. The earlier
                // failures return before this point and leave _DesignMessages as it was.
                if (!OR2.Success)
                {
                    _DesignMessages.ClearAll();
                    _DesignMessages.Add(new DesignMessage(OR2.UserMessage, DesignMessage.DesignMessageTypes.Error, DesignMessage.DesignMesssageCategory.General, 0));
                }
                else
                {
                    // On success the result is replaced with a fresh success message, so notes
                    // from the calculation steps are not passed on.
                    OR2 = new OperationResult(true, "Design successfully retrieved from database. All calculations succeeded.");
                }
                return OR2;
            }
        }

        /// <summary>
        /// Rebuilds SchematicHandles and SchematicNameValueLabels from scratch using the current
        /// sockets. A socket is included only if it has a component and its position maps to a
        /// defined role, and optional lines are left out. Each included socket adds one handle and
        /// one name/value label for the same position, so both lists stay in step.
        /// </summary>
        void PopulateSchematicHandlesFromDatabase()
        {
            this.SchematicHandles.Clear();
            this.SchematicNameValueLabels.Clear();
            List<Socket> sockets = Channels.getSockets();
            SchematicHandle sh;
            Element tmpel;
            ElementRoles aRole;
            foreach (Socket s in sockets)
            {
                if (s.Component != null)
                {
                    aRole = GetRoleByPartPosition(s.Position);
                    if (aRole != ElementRoles.RoleNotDefined)
                    {
                        tmpel = s.Component;
                        if (tmpel.ElementType == ElementTypes.OptionalLine)
                        {
                            continue;//don't add the optional line to the list of schematic handles.
                        }

                        sh = new SchematicHandle();
                        // DesignID.Value is read here, so this method relies on a design ID being
                        // set, as RetrieveDesignFromDatabase does before calling it.
                        sh.DesignID = this.DesignID.Value;
                        sh.ElementPosition = s.Position;
                        sh.ElementType = (int)tmpel.ElementType;
                        sh.SocketType = (int)GetSocketTypeByPosition(s.Position);
                        sh.ToolTip_HTML = tmpel.ToolTip_HTML;

                        this.SchematicHandles.Add(sh);

                        SchematicNameValueLabel snvl = new SchematicNameValueLabel();
                        // The label name is the component's own RefDes, not the default designator
                        // for the position.
                        snvl.Name = new BaseLabel(tmpel.RefDes);

                        // Any element type not matched in the switch below keeps this empty value.
                        string value = "";

                        // Capacitors, inductors and virtual resistors show their numeric value
                        // formatted with a unit. Controllers, diodes and MOSFETs show their part
                        // number. Empty parts and open resistors show "Open", and an empty
                        // resistor shows "Short".
                        switch (tmpel.ElementType)
                        {
                            case ElementTypes.VirtualCapacitor:
                            case ElementTypes.CapAluminum:
                            case ElementTypes.CapCeramic:
                            case ElementTypes.CapPolymerAluminum:
                            case ElementTypes.Electrolytic:
                                // The number is written with the invariant culture before
                                // formatting, so the decimal separator is a dot whatever the
                                // server's locale is.
                                double capacitanceValue = ((Capacitor)tmpel).Value;
                                value = capacitanceValue.ToString(CultureInfo.InvariantCulture).ConvertToUserFriendlyValue(ElectricalUnitTypes.Farads);
                                break;
                            case ElementTypes.Controller:
                            case ElementTypes.MosFET:
                            case ElementTypes.Diode:
                            case ElementTypes.InternalMosFET:
                                value = tmpel.PartNumber;
                                break;

                            case ElementTypes.Inductor:
                                double inductanceValue = ((Inductor)tmpel).Value;
                                value = inductanceValue.ToString(CultureInfo.InvariantCulture).ConvertToUserFriendlyValue(ElectricalUnitTypes.Henrys);
                                break;

                            case ElementTypes.VirtualResistor:
                                value = ((Resistor)tmpel).Value.ToString(CultureInfo.InvariantCulture).ConvertToUserFriendlyValue(ElectricalUnitTypes.Ohms);
                                break;
                            case ElementTypes.EmptyCapacitor:
                            case ElementTypes.EmptyMosFET:
                            case ElementTypes.EmptyDiode:
                            case ElementTypes.OpenResistor:
                                value = "Open";
                                break;

                            case ElementTypes.EmptyResistor:
                                value = "Short";
                                break;

                        }

                        // For example, quantity 3 with value "Open" gives "3x Open"; quantities of
                        // 1 or less keep the plain text.
                        if (tmpel.Quantity > 1)
                        {
                            value = tmpel.Quantity + "x " + value;
                        }

                        snvl.Value = new BaseLabel(value);
                        // SocketNumber gets the same position as the handle's ElementPosition,
                        // which ties each label to its handle.
                        snvl.SocketNumber = s.Position;
                        this.SchematicNameValueLabels.Add(snvl);

                    }
                }
            }//end foreach socket.
        }



        /// <summary>
        /// Attempts to retrieve a design input channel row from the database.  
        /// </summary>
        /// <param name="ID">The id of the design to get.</param>
        /// <param name="ChannelNumZeroBased">The channel you want to get zero indexed number. For single channel designs this will be zero and the only record it will get.  Setting this to greater than zero will always fail if the design is a single channel design.</param>
        protected OperationResult GetDesignInputChannelRowFromDatabase(int ID, int ChannelNumZeroBased, out DesignInputDataSet.DesignInputsRow DIR)
        {
            DataSets.DesignInputDataSetTableAdapters.DesignInputsTableAdapter da = new DataSets.DesignInputDataSetTableAdapters.DesignInputsTableAdapter();
            DesignInputDataSet.DesignInputsDataTable dt = new DesignInputDataSet.DesignInputsDataTable();

            da.Fill(dt, DesignID);



            // With no rows, every channel fails. With one row, only channel 0 can succeed. With
            // several rows, the first row must have a ChannelNo, the requested channel must be
            // below the row count, and the row whose ChannelNo matches is returned. DIR is null on
            // every failure path.
            if (dt.Rows.Count == 0)
            {
                DIR = null;
                return new OperationResult(false, "The design inputs were not found in the database.");
            }
            else if (dt.Rows.Count == 1)
            {
                // A single row is taken as channel 0 without reading its ChannelNo, so channel 0
                // succeeds here even when that column is null.
                if (ChannelNumZeroBased > 0)
                {
                    DIR = null;
                    return new OperationResult(false, "There is only one input channel in this design and it is channel zero");
                }
                DIR = (DesignInputDataSet.DesignInputsRow)dt.Rows[0];

                return new OperationResult(true, "success");

            }
            else
            {
                // Only the first row's ChannelNo is checked for null; the filter below simply does
                // not match rows with a null ChannelNo.
                if (dt[0].IsNull("ChannelNo"))
                {
                    DIR = null;
                    return new OperationResult(false, "There is more than one design input channel in this design but the ChannelNo field is null, unable to determine which input is which.");
                }
                else
                {
                    // For example, with 3 rows channel 2 passes, since 3 is greater than 2, and
                    // channel 3 fails with the "greater than the collection" message.
                    if (dt.Rows.Count > ChannelNumZeroBased)
                    {
                        // For channel 1 the filter string is "ChannelNo =1". If several rows share
                        // that number, the first one selected is used.
                        DesignInputDataSet.DesignInputsRow[] rows = (DesignInputDataSet.DesignInputsRow[])dt.Select("ChannelNo =" + ChannelNumZeroBased);
                        if (rows.Length == 0)
                        {
                            DIR = null;
                            return new OperationResult(false, "The design input for channel 0 was not found in the database.");
                        }
                        else
                        {
                            DIR = rows[0];
                            return new OperationResult(true, "success");
                        }
                    }
                    else
                    {
                        DIR = null;
                        return new OperationResult(false, "The design input channel record you need is greater than the collection of Design input records.");
                    }
                }
            }
        }

        /// <summary>
        /// Inserts one cross-reference row for each socket that has a component and a non-negative
        /// position, using the default reference designator for the position rather than the
        /// component's RefDes. The first failed insert returns at once. Rows inserted earlier in
        /// the loop stay, since no transaction is opened here.
        /// </summary>
        protected virtual OperationResult SaveNewDesignElementsToDesignElementXRefTable()
        {
            DataSets.DesignElementDataSetTableAdapters.DesignElementsTableAdapter ada = new DataSets.DesignElementDataSetTableAdapters.DesignElementsTableAdapter();

            List<Socket> sockets = Channels.getSockets();
            foreach (Socket s in sockets)
            {
                if (s.Component == null)
                {
                    continue;
                }
                if (s.Position < 0)
                {
                    continue;
                }

                try
                {
                    string refdes = GetDefaultRefDesByPosition(s.Position);

                    // Reference designators are cut to 10 characters, so a 12-character value such
                    // as "ABCDEFGHIJKL" is saved as "ABCDEFGHIJ"; shorter ones are saved as they
                    // are.
                    if (refdes.Length > 10)
                    {
                        refdes = refdes.Substring(0, 10);
                    }

                    // Quantity and socket type are cast to byte for the insert, while the
                    // read-only flag comes from GetSocketReadOnlyInfoByPosition for the same
                    // position.
                    ada.Insert(this.DesignID, s.Component.GUID, s.Position, (byte)s.Component.Quantity, refdes, s.Component.isLocked, s.Component.isVisible, (byte)GetSocketTypeByPosition(s.Position), GetSocketReadOnlyInfoByPosition(s.Position));
                }
                catch (Exception)
                {
                    // The exception details are discarded; only the socket position appears in the
                    // returned message.
                    return new OperationResult(false, "\nFailed to save an element reference to the database for position " + s.Position);
                }
            }
            return new OperationResult(true, "All element references saved To DesignXRef table.");
        }
        /// <summary>
        /// Updates the existing cross-reference row for each occupied socket with a non-negative
        /// position, using the component's own RefDes. Unlike the insert, the designator is not cut
        /// to 10 characters. The loop stops at the first failed update.
        /// </summary>
        protected virtual OperationResult SaveUpdateDesignElementsInDesignElementXRefTable()
        {
            DataSets.DesignElementDataSetTableAdapters.DesignElementsTableAdapter ada = new DataSets.DesignElementDataSetTableAdapters.DesignElementsTableAdapter();
            List<Socket> sockets = Channels.getSockets();
            foreach (Socket s in sockets)
            {
                if (s.Component != null)
                {
                    // A missing RefDes is filled in on the component itself with the position's
                    // default, so the object changes even for sockets with negative positions that
                    // are never written.
                    if (string.IsNullOrEmpty(s.Component.RefDes))
                    {
                        s.Component.RefDes = GetDefaultRefDesByPosition(s.Position);
                    }
                    if (s.Position >= 0)
                    {
                        try
                        {
                            ada.UpdateDesignElementByDesignID(this.DesignID, s.Component.GUID, s.Position, (byte)s.Component.Quantity, s.Component.RefDes, s.Component.isLocked, s.Component.isVisible, (byte)GetSocketTypeByPosition(s.Position), GetSocketReadOnlyInfoByPosition(s.Position));
                        }
                        catch (Exception)
                        {
                            return new OperationResult(false, "\nFailed to save an element reference to the database for position " + s.Position);
                        }
                    }
                }
            }
            return new OperationResult(true, "All element references updated in DesignXRef table.");
        }

        /// <summary>
        /// Updates the row for the single socket at schematicPosition and stops the loop after the
        /// first socket that matches. Every occupied socket visited before the match still gets a
        /// default RefDes if its own is empty. If no socket matches, nothing is written and the
        /// success result is still returned.
        /// </summary>
        protected virtual OperationResult SaveUpdateDesignElementsInDesignElementXRefTable(int schematicPosition)
        {
            DataSets.DesignElementDataSetTableAdapters.DesignElementsTableAdapter ada = new DataSets.DesignElementDataSetTableAdapters.DesignElementsTableAdapter();
            List<Socket> sockets = Channels.getSockets();
            foreach (Socket s in sockets)
            {
                if (s.Component != null)
                {
                    if (string.IsNullOrEmpty(s.Component.RefDes))
                    {
                        s.Component.RefDes = GetDefaultRefDesByPosition(s.Position);
                    }
                    try
                    {
                        // No check for a negative position is made here, so the row is written for
                        // whatever position matches the argument.
                        if (s.Position == schematicPosition)
                        {
                            ada.UpdateDesignElementByDesignID(this.DesignID, s.Component.GUID, s.Position, (byte)s.Component.Quantity, s.Component.RefDes, s.Component.isLocked, s.Component.isVisible, (byte)GetSocketTypeByPosition(s.Position), GetSocketReadOnlyInfoByPosition(s.Position));
                            // The break means only the first socket with this position is updated,
                            // even if later sockets share it.
                            break;
                        }
                    }
                    catch (Exception)
                    {
                        // Only the matching socket's update is attempted inside this try, so a
                        // failure here always refers to schematicPosition.
                        return new OperationResult(false, "\nFailed to save an element reference to the database for position " + s.Position);
                    }
                }
            }
            return new OperationResult(true, "All element references updated in DesignXRef table.");
        }



    }
}
