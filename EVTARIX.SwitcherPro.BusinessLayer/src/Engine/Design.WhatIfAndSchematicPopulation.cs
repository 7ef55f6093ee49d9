/*
 * Moves component data in both directions between the design's channel sockets and What-If test
 * cases, builds a compensation frequency table from component rows, logs the spec inputs, creates
 * the first channel's sockets, places schematic labels and loads a design from the database.
 * SetWhatIfComponent and RetrieveWhatIfComponent both find a socket in Channels by channel number
 * and role. They convert between the test case's units (uF, uH, mOhm, volts) and the component's
 * base units. PopulateSocketsInDesignChannels fills that same Channels state for channel 0, so the
 * What-If methods and PopulateSchematicNameValueLabels depend on it having run first.
 * PopulateFromDatabase loads the stored design and then runs the basic calculations on each
 * channel.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Xml;
using System.Configuration;
using System.Windows;
using EVTARIX.SwitcherPro.BusinessLayer;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.CustomExceptions;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// This class represent a switching power supply design
    /// </summary>
    public partial class Design
    {
        /// <summary>
        /// Writes one What-If entry, looked up by Key, into the socket for the given channel and
        /// role. It returns false when the key is absent or when the socket's component type or
        /// MOSFET role is not handled. It returns true when values were written, or when the socket
        /// was empty and the entry was marked empty instead.
        /// </summary>
        protected bool SetWhatIfComponent(int ChannelNum, DesignEngine.WhatIfTestCase TestCase, String Key, ElementRoles Role)
        {
            if (!TestCase.Components.ContainsKey(Key))
            {
                return false;   //i.e. The WhatIfTestCase  did not contain the basic information about the given component
            }

            double dValue;

            DesignEngine.WhatIfComponent TestCaseComponent = (DesignEngine.WhatIfComponent)TestCase.Components[Key];

            Socket DesignSocket
                = Channels.getSocket(ChannelNum, Role);

            // With no socket for the role, the three output capacitor keys get a new socket
            // holding a virtual capacitor, so their What-If values still have a place to go. Any
            // other key only marks the test case entry empty.
            if (DesignSocket == null)
            {
                // wi #32515
                if (Key == "OutputCap1" || Key == "OutputCap2" || Key == "OutputCap3")
                {
                    var vc = new Capacitor(ElementTypes.VirtualCapacitor);

                    DesignSocket = new Socket();
                    DesignSocket.Component = vc;
                    // The new socket is stored in Channels before the values are written, so later
                    // lookups for this channel and role return this same socket.
                    Channels.setSocket(ChannelNum, Role, DesignSocket);
                    // Continue code down below
                }
                else
                {
                    TestCaseComponent.SetToEmptyComponent();  // Socket is currently empty
                    return true;
                }
            }

            // Whatever capacitor the socket held, it is replaced by a newly selected virtual
            // capacitor, built from the arguments 1e-6 and 16.0 with ten percent tolerance. Its
            // value, ESR and quantity are then overwritten from the test case.
            if (DesignSocket.Component is Capacitor)
            {
                Capacitor NewCapacitor;
                DesignEngine._SelectVirtualCapacitor(1.0 * Math.Pow(10, -6), 16.0, ToleranceSpecifications.TenPercent, out NewCapacitor, false);
                DesignSocket.Component = NewCapacitor;

                // Example: a test value of 22 uF becomes 22e-6, and a resistance of 5 mOhm becomes
                // 0.005 ohms on the next step.
                dValue = TestCaseComponent.Value * Math.Pow(10, -6);                    //Convert from uF
                ((Capacitor)DesignSocket.Component).Value = dValue; 

                // Max and min ESR get the same number, so the capacitor carries one fixed ESR
                // instead of a range.
                dValue = TestCaseComponent.Resistance * Math.Pow(10, -3);       //Convert from mOhms
                ((Capacitor)DesignSocket.Component).MaxESR = dValue;
                ((Capacitor)DesignSocket.Component).MinESR = dValue;

                ((Capacitor)DesignSocket.Component).Quantity = TestCaseComponent.Qty;
            }
            else if (DesignSocket.Component is Inductor)
            {
                dValue = TestCaseComponent.Value * Math.Pow(10, -6);                    //Convert from uH
                ((Inductor)DesignSocket.Component).Value = dValue;

                dValue = TestCaseComponent.Resistance * Math.Pow(10, -3);       //Convert from mOhms
                ((Inductor)DesignSocket.Component).DCR = dValue;
            }
            else if (DesignSocket.Component is Diode)
            {
                // Diode voltage stays in volts and is stored on the socket's calculated-at-VinMax
                // results, not on the component; only the quantity goes onto the component itself.
                dValue = TestCaseComponent.Value;                               ////Volts
                DesignSocket.ActualCalulatedWithVinMax.Voltage = TestCaseComponent.Value;
                ((Diode)DesignSocket.Component).Quantity = TestCaseComponent.Qty;
            }
            else if (DesignSocket.Component is MosFET)
            {
                // Both MOSFET roles write the same things: resistance converted from mOhm to ohms
                // into the socket's calculated results, plus quantity. Any other role on a MOSFET
                // socket returns false with nothing written.
                if (Role == ElementRoles.MosFETHighSide)
                {
                    dValue = TestCaseComponent.Resistance * Math.Pow(10, -3);           //Convert from mOhms
                    DesignSocket.ActualCalulatedWithVinMax.Resistance = dValue;
                    DesignSocket.Component.Quantity = TestCaseComponent.Qty;
                }
                else if (Role == ElementRoles.MosFETLowSide)
                {
                    dValue = TestCaseComponent.Resistance * Math.Pow(10, -3);           //Convert from mOhms
                    DesignSocket.ActualCalulatedWithVinMax.Resistance = dValue;
                    DesignSocket.Component.Quantity = TestCaseComponent.Qty;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reverse of SetWhatIfComponent: fills the What-If entry from the socket's current part.
        /// It returns false only when Key is missing. When the element type matches no case below,
        /// the entry is left unchanged and true is still returned.
        /// </summary>
        protected bool RetrieveWhatIfComponent(int ChannelNum, DesignEngine.WhatIfTestCase TestCase, String Key, ElementRoles Role)
        {
            if (!TestCase.Components.ContainsKey(Key))
            {
                return false;   //i.e. The WhatIfTestCase  did not contain the basic information about the given component
            }

            Socket DesignSocket
                = Channels.getSocket(ChannelNum, Role);            

            if (DesignSocket == null)
            {
                ((DesignEngine.WhatIfComponent)TestCase.Components[Key]).SetToEmptyComponent();  // Socket is currently empty
                return true;
            }

            ElementTypes ComponentElementType = ElementTypes.Invalid;
            // A position of -1 means the role has no database part position. MOSFET roles are then
            // treated as internal; other roles keep Invalid, fall through the switch and leave the
            // entry untouched.
            int iSocketPartPosition = GetPartPositionByRole(ChannelNum, Role);

            if (iSocketPartPosition != -1)
            {
                ComponentElementType = Element.GetElementTypeFromDesignPosition(this.DesignID.Value, iSocketPartPosition);
            }
            else
            {
                if (Role == ElementRoles.MosFETHighSide || Role == ElementRoles.MosFETLowSide)
                {
                    ComponentElementType = ElementTypes.InternalMosFET;
                }
            }

            DesignEngine.WhatIfComponent wic = (DesignEngine.WhatIfComponent)TestCase.Components[Key];

            Element Component;
            double dComponentValue;
            switch (ComponentElementType)
            {
                case ElementTypes.EmptyCapacitor:
                    wic.SetToEmptyComponent();
                    break;

                // Ceramic capacitors report their value derated at the socket's target maximum
                // voltage, converted to uF. ESR goes to mOhm rounded to one decimal, e.g. 0.00323
                // ohms becomes 3.2.
                case ElementTypes.CapCeramic:
                    Component = new Capacitor();
                    Component.PopulateFromDesignPosition(DesignID.Value, iSocketPartPosition);
                    wic.Value
                        = ((Capacitor)Component).ValueDerated(DesignSocket.Target.VoltageMax) * Math.Pow(10, 6);
                    wic.Resistance = Math.Round(((Capacitor)Component).MaxESR * Math.Pow(10, 3),1);
                    wic.Qty = ((Capacitor)Component).Quantity;
                    break;

                // These capacitor types report their nominal value in uF without voltage derating,
                // unlike the ceramic case.
                case ElementTypes.CapAluminum:
                case ElementTypes.CapPolymerAluminum:
                case ElementTypes.VirtualCapacitor:
                    Component = new Capacitor();
                    Component.PopulateFromDesignPosition(DesignID.Value, iSocketPartPosition);
                    wic.Value = ((Capacitor)Component).Value * Math.Pow(10, 6);
                    wic.Resistance = Math.Round(((Capacitor)Component).MaxESR * Math.Pow(10, 3),1);
                    wic.Qty = ((Capacitor)Component).Quantity;
                    break;

                // The inductor is read from the socket's current component rather than reloaded by
                // part position. DCR is rounded to whole mOhm, e.g. 0.01234 ohms gives 12.34 and
                // then 12. Qty is not filled and is marked read-only.
                case ElementTypes.Inductor:
                    Component = DesignSocket.Component;
                    dComponentValue = ((Inductor)Component).Value;
                    wic.Value = dComponentValue * Math.Pow(10, 6);
                    dComponentValue = ((Inductor)Component).DCR;
                    dComponentValue = dComponentValue * 1000;
                    wic.Resistance = Math.Round(dComponentValue);
                    wic.QtyReadOnly = true;
                    break;

                // Both MOSFET roles take resistance from the socket's calculated-at-VinMax results
                // in mOhm, one decimal, plus the component quantity. Value is set to zero, and
                // isDiode is cleared so the part is not treated as a diode.
                case ElementTypes.MosFET:
                case ElementTypes.InternalMosFET:

                    if (Role == ElementRoles.MosFETHighSide)
                    {
                        wic.Resistance = Math.Round(DesignSocket.ActualCalulatedWithVinMax.Resistance * Math.Pow(10, 3), 1);
                        wic.Qty = DesignSocket.Component.Quantity;
                         wic.Value = 0;    //This value is not used
                     }
                   else
                    {
                        wic.Resistance = Math.Round(DesignSocket.ActualCalulatedWithVinMax.Resistance * Math.Pow(10, 3), 1);
                        wic.Qty = DesignSocket.Component.Quantity;
                          wic.Value = 0;
                    }
                    wic.isDiode = false;      //Do not treat as a diode in the What If Analysis
                    break;

                // Diode entries are limited to 0.010 through 10 volts. The forward voltage is
                // rounded to three decimals, resistance is given in mOhm, and isDiode is set so
                // the part is treated as a diode.
                case ElementTypes.Diode:
                    wic.ValueMaxLimit = 10;
                    wic.ValueMinLimit = 0.010;
                    ////Remain in Volts
                    wic.Value = Math.Round(DesignSocket.ActualCalulatedWithVinMax.Voltage, 3);
                    wic.Resistance = Math.Round(DesignSocket.ActualCalulatedWithVinMax.Resistance * Math.Pow(10, 3), 1);
                    wic.Qty = DesignSocket.Component.Quantity;
                    wic.isDiode = true;       //Treat as a diode in the What If Analysis
                    break;
            }

            return true;
        }

        /// <summary>
        /// Appends channel 0 of the design spec to the design output as user messages, with blank
        /// lines between groups. Each format string fixes the decimals, e.g. Vout 3.3 prints as
        /// "3.30" and Iout 2 as "2.000".
        /// </summary>
        protected void RecordDesignInputs()
        {
            _designOutput.AddUserMessage("");
            _designOutput.AddUserMessage("Basic Design Inputs:");
            _designOutput.AddUserMessage("Vout = " + string.Format("{0:0.00}", _DesignSpecToUse.GetChannel(0).Vout));
            _designOutput.AddUserMessage("Iout = " + string.Format("{0:0.000}", _DesignSpecToUse.GetChannel(0).IoutMax));
            _designOutput.AddUserMessage("VinMin = " + string.Format("{0:0.00}", _DesignSpecToUse.GetChannel(0).VinMin));
            _designOutput.AddUserMessage("VinMax = " + string.Format("{0:0.00}", _DesignSpecToUse.GetChannel(0).VinMax));
            _designOutput.AddUserMessage("");
            _designOutput.AddUserMessage("Other Design Inputs:");

            _designOutput.AddUserMessage("VoRipple = " + string.Format("{0:0.000}", _DesignSpecToUse.GetChannel(0).VoRipple));
            _designOutput.AddUserMessage("VinRipple = " + string.Format("{0:0.000}", _DesignSpecToUse.GetChannel(0).VinRipple));
            _designOutput.AddUserMessage("Phase Margin Min = " + string.Format("{0:0.0}", _DesignSpecToUse.GetChannel(0).PhaseMarginMin));
            _designOutput.AddUserMessage("Gain Margin Min = " + string.Format("{0:0.0}", _DesignSpecToUse.GetChannel(0).GainMarginMin));
        }

        /// <summary>
        /// Rebuilds FreqTable from scratch. Component values in CompTable override the gain-phase
        /// calculator fetched for this controller type and channel, then the compensation zeros and
        /// poles are recalculated and written as four rows. Rows whose SocketID maps to none of the
        /// seven compensation roles are ignored. The result always reports success.
        /// </summary>
        protected OperationResult RetrieveDesignCompensationFrequenciesTableWhatIfCase(int ChannelNum, ref DesignEngine.FrequencyTable FreqTable, ref DesignEngine.ComponentTable CompTable)
        {
            FreqTable.Rows.Clear();

            DataRow NewFreqRow;

            DesignInput localDesignSpec = _DesignSpecToUse;
            localDesignSpec.GetChannel(0);

            GainPhaseCalculator gpc = RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, ChannelNum);

            if (CompTable.Rows.Count > 0)
            {
                int iSocketID;
                ElementRoles rRole;
                for (int index = 0; index < CompTable.Rows.Count; index++)
                {
                    // SocketID must be stored as a boxed int and Value as a boxed double; any
                    // other stored type makes these unboxing casts throw InvalidCastException.
                    iSocketID = (int)CompTable.Rows[index]["SocketID"];
                    rRole = GetRoleByPartPosition(iSocketID);

                    switch (rRole)
                    {
                        case ElementRoles.ResistorCompTopDivider:
                            gpc.R1 = (double)CompTable.Rows[index]["Value"];
                            break;

                        case ElementRoles.ResistorCompBotDivider:
                            gpc.R2 = (double)CompTable.Rows[index]["Value"];
                            break;

                        case ElementRoles.ResistorCompR3:
                            gpc.R3 = (double)CompTable.Rows[index]["Value"];
                            break;

                        case ElementRoles.ResistorCompR5:
                            gpc.R5 = (double)CompTable.Rows[index]["Value"];
                            break;

                        case ElementRoles.CapacitorCompC6:
                            gpc.C6 = (double)CompTable.Rows[index]["Value"];
                            break;

                        case ElementRoles.CapacitorCompC7:
                            gpc.C7 = (double)CompTable.Rows[index]["Value"];
                            break;

                        case ElementRoles.CapacitorCompC8:
                            gpc.C8 = (double)CompTable.Rows[index]["Value"];
                            break;

                    }
                }
            }

            // The Type 2 calculation runs only when both C8 and R5 are zero or negative; if either
            // is positive, Type 3 is used. Example: R5 = 0 and C8 = 1e-9 selects Type 3.
            if (gpc.C8 <= 0 && gpc.R5 <= 0)
            {
                gpc.CalcPolesNZeroesType2BasedOnComponents();
            }
            else
            {
                gpc.CalcPolesNZeroesType3BasedOnComponents();
            }

            // Rows go in fixed order: first zero, second zero, first pole, second pole. Each
            // frequency is rounded to a whole number, e.g. 1234.6 becomes 1235.
            NewFreqRow = FreqTable.NewRow();
            NewFreqRow["FrequencyType"] = (int)DesignEngine.FrequencyTypes.FirstZero;
            NewFreqRow["FrequencyValue"] = Math.Round(gpc.Fz1);
            FreqTable.Rows.Add(NewFreqRow);

            NewFreqRow = FreqTable.NewRow();
            NewFreqRow["FrequencyType"] = (int)DesignEngine.FrequencyTypes.SecondZero;
            NewFreqRow["FrequencyValue"] = Math.Round(gpc.Fz2);
            FreqTable.Rows.Add(NewFreqRow);

            NewFreqRow = FreqTable.NewRow();
            NewFreqRow["FrequencyType"] = (int)DesignEngine.FrequencyTypes.FirstPole;
            NewFreqRow["FrequencyValue"] = Math.Round(gpc.Fp1);
            FreqTable.Rows.Add(NewFreqRow);

            NewFreqRow = FreqTable.NewRow();
            NewFreqRow["FrequencyType"] = (int)DesignEngine.FrequencyTypes.SecondPole;
            NewFreqRow["FrequencyValue"] = Math.Round(gpc.Fp2);
            FreqTable.Rows.Add(NewFreqRow);

            return new OperationResult(true,"Compensation frequencies loaded.");
        }

        /// <summary>
        /// This is called internally, if the device has not set it to something else.
        /// </summary>
        /// <returns></returns>
        protected virtual int GetDefualtNumberOfChannels()
        {
            // Base designs have a single channel; derived classes override this to report more.
            return 1;
        }

        protected virtual OperationResult SetExtraComponents()
        {
            // The base design adds no parts and reports success, so derived designs override this
            // only when they need extra components.
            return new OperationResult(true,"No extra components needed");
        }

        /// <summary>
        /// Creates the sockets of the first channel from the part positions and the controller's internal parts.
        /// </summary>
        protected virtual OperationResult PopulateSocketsInDesignChannels(Controller Controller)
        {
            // Every part position with a defined role gets a socket built from that index, placed
            // in channel 0 under the role. Only channel 0 is populated here.
            OperationResult res = new OperationResult();
            
            ElementRoles rRole;

            System.Array aryAllPositions
                = this.GetElementPositionsEnumerationArray();
            for (int i = 0; i < aryAllPositions.Length; i++)
            {
                rRole = this.GetRoleByPartPosition(i);
                if (rRole != ElementRoles.RoleNotDefined)
                {
                    Socket oSocket = new Socket(i);
                    this.Channels.setSocket(0, rRole, oSocket);
                }
            }

            // Sockets for the internal MOSFETs and the internal inductor carry Position -1 and are
            // set after the position loop. For the same role, they are therefore the last socket
            // set. RetrieveWhatIfComponent relies on -1 to treat MOSFETs as internal.
            if (Controller.MosFETInternalHighSide)
            {
                Socket oSocket = new Socket();
                oSocket.Position = -1;
                Channels.setSocket(0, ElementRoles.MosFETHighSide, oSocket);

            }

            if (Controller.MosFETInternalLowSide)
            {
                Socket oSocket = new Socket();
                oSocket.Position = -1;
                Channels.setSocket(0, ElementRoles.MosFETLowSide, oSocket);
            }

            if (HasInternalInductor)
            {
                Socket oSocket = new Socket();
                oSocket.Position = -1;
                Channels.setSocket(0, ElementRoles.Inductor, oSocket);
            }

            // No step above reports failure, so the result is always successful.
            res.Success = true;
            return res;
        }

        /// <summary>
        /// Sets the positions of the name and value labels in the SchematicNameValueLabels collection
        /// from the text blocks of the schematic diagram.
        /// </summary>
        /// <param name="picWidth"></param>
        /// <param name="picHeight"></param>
        protected virtual void PopulateSchematicNameValueLabels(int picWidth, int picHeight)
        {
            // For each part position, finds the schematic label for that socket and copies the
            // positions of its name and value text blocks from the XAML. Positions are skipped
            // when their role is undefined or Option1, when the socket has no component or holds
            // an OptionalLine, or when no label has that socket number.
            string foreground;
            XmlNodeList textBlocks = GetSchematicNodesFromXamlFile("TextBlock");
            int positionCount = this.GetElementPositionsEnumerationArray().Length;

            for (int position = 0; position < positionCount; position++)
            {
                ElementRoles role = this.GetRoleByPartPosition(position);
                if (role == ElementRoles.RoleNotDefined || role == ElementRoles.Option1)
                {
                    continue;
                }

                Element component = Channels.getSocket(position).Component;
                if (component == null || component.ElementType == ElementTypes.OptionalLine)
                {
                    continue;
                }

                // The first label whose SocketNumber equals the position is used; any later
                // duplicates are ignored.
                SchematicNameValueLabel label = null;
                foreach (SchematicNameValueLabel candidate in SchematicNameValueLabels)
                {
                    if (candidate.SocketNumber == position)
                    {
                        label = candidate;
                        break;
                    }
                }

                if (label == null)
                {
                    continue;
                }

                // Get Refdes name position and weight
                foreach (XmlNode node in textBlocks)
                {
                    // Text blocks are matched by x:Name built from the position, e.g. position 5
                    // matches "Refdes5" here and "Value5" in the next loop.
                    if (node.Attributes["x:Name"].Value == String.Concat("Refdes", position))
                    {
                        label.Name.Position = GetPosition(node);
                        foreground = node.Attributes["Foreground"].Value;
                        // Blue appears either as the named color or as its ARGB hex form, and
                        // either one makes the reference name bold.
                        if (foreground == "Blue" || foreground == "#FF0000FF")
                        {
                            label.Name.isBold = true;
                        }
                        break;
                    }
                }

                // Get value position
                foreach (XmlNode node in textBlocks)
                {
                    if (node.Attributes["x:Name"].Value == String.Concat("Value", position))
                    {
                        label.Value.Position = GetPosition(node);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the directory path that contains the application's files.
        /// </summary>
        /// <returns></returns>
        protected virtual string getApplicationPath()
        {
            // A desktop build resolves files next to the executable and makes sure a trailing
            // directory separator is added; a web build resolves them from the site's bin folder.
            if (ConfigurationSettings.AppSettings["IsWinFormsApplication"] == "1")
                return AppDomain.CurrentDomain.BaseDirectory + (AppDomain.CurrentDomain.BaseDirectory.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()) ? "" : System.IO.Path.DirectorySeparatorChar.ToString());
            // The web path ends with a directory separator, matching the desktop branch, so
            // callers can append a file name directly.
            return System.IO.Path.Combine(HttpRuntime.AppDomainAppPath, "bin") + System.IO.Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// WARNING:  Override this function in all descendant classes where extra, special pictures 
        /// are needed on the schematic diagram for certain part positions.  Look to NBSingleOutputOptoFB 
        /// for example code of how to do this.
        /// </summary>
        protected virtual void SchematicAddRemoveSpecialPicturesAndNameValueLabels() { }

        /// <summary>
        /// WARNING:  Override this function in all descendant classes where extra, special Handles 
        /// are needed on the schematic diagram for certain part positions.  Look to SchematicHandleBFB 
        /// for example code of how to do this.
        /// </summary>
        protected virtual void SchematicAddRemoveSpecialHandles() { }

        /// <summary>
        /// Fill out the design
        /// </summary>
        /// <param name="DesignID"></param>
        public OperationResult PopulateFromDatabase(int DesignID)
        {
            ////Retrieve ALL instances of each element to populate the Design Channels
            OperationResult res = RetrieveDesignFromDatabase(DesignID);
            // After the design loads, the basic calculations run on every channel in order. The
            // first failing channel stops the loop, marks the whole result failed and appends that
            // channel's message.
            if (res.Success)
            {
                OperationResult tempRes;
                for (int t = 0; t < Channels.Count; t++)
                {
                    tempRes = ( Update_Basic_Design_Calculations(t, true, true));
                    if (!tempRes.Success)
                    {
                        res.Success = false;
                        res.AddToUserMessage(tempRes.UserMessage);
                        break;
                    }
                }
                //Check if this controller is flagged NRND
                if (res.Success && _Controller.ElementNotRecommendForNewDesign)
                {
                    // The not-recommended-for-new-design notice is added only when loading and
                    // every channel calculation succeeded.
                    _DesignMessages.Add(DesignMessageResource.DeviceDisabledMessage, DesignMessage.DesignMessageTypes.Info, DesignMessage.DesignMesssageCategory.ControllerNRND, 0);
                }
            }
            return res;
        }
    }
    //end of public partial class Design
}
