/*
 * Builds a per-device stress report for every channel of a design: it compares calculated voltage,
 * RMS current and power with the ratings of each populated part, and collects any over-rating
 * messages. CalculateStress walks the channels in order and reads each role's socket (input and
 * output capacitors, inductor, switches, rectifier, current-sense resistor), adding one formatted
 * text row per part. While walking, it sums losses and keeps running maxima for switches that sit
 * inside the controller. After the loop those totals become one combined controller row. A final
 * pass may overwrite that row's current with the inductor current.
 */
namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    #region References
    using System;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using Calculation.Mathematics;
    using Enumerations;
    using Properties;
    using EVTARIX.SwitcherPro.DataSets;
    using EVTARIX.SwitcherPro.DataSets.Core;
    #endregion


    public partial class Design
    {
        #region Protected members

        /// <summary>
        /// Fills StressInfo with one string row per stressed part and returns a success result;
        /// every path that reaches the end returns true, so over-rating shows up only as text in
        /// the "Error Message" column. ContType is not read in this body. Channel data must already
        /// be calculated, because every value here is read from sockets, the design spec and
        /// _DesignCalcs.
        /// </summary>
        protected virtual OperationResult CalculateStress(ControllerTypes ContType, out DataTable StressInfo)
        {
            // Every column is a string because each cell holds a display value from Formatter,
            // such as a value with its unit, or "-" where a quantity does not apply to the part. A
            // caller cannot do numeric comparisons on this table without parsing it first.
            StressInfo = new DataTable("Stress");
            StressInfo.Columns.Add("Device", System.Type.GetType("System.String"));
            StressInfo.Columns.Add("Rated Voltage", System.Type.GetType("System.String"));
            StressInfo.Columns.Add("Calculated Voltage", System.Type.GetType("System.String"));
            StressInfo.Columns.Add("Rated Current (RMS)", System.Type.GetType("System.String"));
            StressInfo.Columns.Add("Calculated Current (RMS)", System.Type.GetType("System.String"));
            StressInfo.Columns.Add("Error Message", System.Type.GetType("System.String"));
            StressInfo.Columns.Add("Power", System.Type.GetType("System.String"));
            StressInfo.Columns.Add("Calculated Max Temp", System.Type.GetType("System.String"));

            // Declared outside the loop but assigned only in the non-synchronous branch, just
            // before it is used in that same branch.
            Socket DiodeRectifierSocket;
            bool isRectifierIntegrated = false;
            EVTARIX.SwitcherPro.DataSets.DesignElementDataSetTableAdapters.DesignElementsTableAdapter DEAdapter = new EVTARIX.SwitcherPro.DataSets.DesignElementDataSetTableAdapters.DesignElementsTableAdapter();
            // The row count from GetDataByDualFets for this DesignID is the only input to
            // isRectifierIntegrated, and that flag decides how the high-side and low-side rows are
            // named and emitted later.
            DataSets.DesignElementDataSet.DesignElementsDataTable DesignElementData = DEAdapter.GetDataByDualFets(DesignID);
            if (DesignElementData.Rows.Count > 0)
            {
                // The flag is set only for a positive even count. For example, 0 rows gives false,
                // 2 or 4 rows give true, and 3 rows give false.
                if (((DesignElementData.Rows.Count % 2) == 0))
                {
                    isRectifierIntegrated = true;
                }
            }

            DataRow DR;
            // Reused in two roles: as a per-channel scratch value inside the internal-switch
            // blocks, and after the loop as the final temperature for the combined controller row.
            double MaxJunctionTemp = 0;
            // Summed across all channels rather than maximised, so two channels with 0.4 W and 0.6
            // W of internal switch loss give 1.0 W on the controller row.
            double TotalLoss = 0;
            // These two are running maxima over every internal high-side and low-side switch in
            // every channel. They start at 0, so they stay 0 when no internal switch socket has a
            // component.
            double SWPartStrNewVoltage = 0;
            double SWPartStrNewCurrent = 0;
            // Despite the "HS" in their names, these also take the low-side breakdown voltage and
            // forward current when the low side is internal. They end up holding the largest
            // rating seen on either side.
            double HSMosfetVoltageRating = 0;
            double HSMosfetCurrentRating = 0;
            // Hold the hottest junction temperature found for internal high-side (Str) and
            // internal low-side (Loss) switches respectively. The block after the loop chooses
            // between them.
            double MosFETStrRise = 0;
            double MosFETLossRise = 0;
            // Overwritten on every channel that has an inductor, so after the loop it holds the
            // inductor current of the last such channel, not a maximum.
            double ConverterCurrent = 0;
            // Assigned at the end of each channel from the channel's VinMin (ControllerLoss) and
            // VinMax (ControllerMinLoss). They are used only when the high side is internal.
            double ControllerLoss;
            double ControllerMinLoss;

            // Each channel is handled independently for per-part rows. Rows are appended in
            // channel order, and within a channel they follow the fixed role order below.
            for (int i = 0; i < Channels.Count; i++)
            {
                // The returned calculation object is discarded here. Later code reaches the
                // channel calculation again through Channels.getCalculation(i) where it needs duty
                // cycles.
                Channels.getCalculation(i);

                ///////////////////////////////////////////////////// BulkInCapacitor Stress /////////////////

                Socket CBulkInSocket = Channels.getSocket(i, ElementRoles.CapacitorInBulk);

                // For input capacitors a missing socket, a null component and an empty component
                // are all skipped without adding a row. Output roles are instead gated by
                // GetPartPositionByRole.
                if (CBulkInSocket != null)
                {
                    if (CBulkInSocket.Component != null)
                        if (!CBulkInSocket.Component.isEmpty())
                        {
                            Capacitor CapInBulk = (Capacitor)CBulkInSocket.Component;
                            double CICurrecnt;
                            // Input capacitors use the socket's WorstCaseRMS current. The extra
                            // output bulk capacitor, the inductor and the switches instead take
                            // the larger of the VinMin and VinMax results.
                            CICurrecnt = CBulkInSocket.WorstCaseRMS.RMSCurrent;
                            DR = StressInfo.NewRow();
                            // If RefDes is null, string concatenation treats it as empty, so the
                            // Device cell becomes just " (Bulk Input Cap)".
                            DR["Device"] = CapInBulk.RefDes + " (Bulk Input Cap)";// SPL-69601 Column "Device" returned only Capacitor instead of Real Designator.
                            DR["Rated Voltage"] = Formatter.ConvertToUserFriendlyValue(CapInBulk.VoltageRating.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts);
                            DR["Calculated Voltage"] = Formatter.ConvertToUserFriendlyValue(CBulkInSocket.Target.VoltageMax.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts);
                            DR["Rated Current (RMS)"] = Formatter.ConvertToUserFriendlyValue(CapInBulk.ACCurrentRating.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps);
                            // The socket current is shared across parallel parts, so the per-part
                            // value is the total divided by Quantity, for example 3 A over 2 parts
                            // is 1.5 A each. This is double division, so a zero Quantity yields
                            // Infinity or NaN rather than throwing.
                            DR["Calculated Current (RMS)"] = Formatter.ConvertToUserFriendlyValue((CICurrecnt / CapInBulk.Quantity).ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps);
                            string refDes;
                            // The fallback name is used only in the error text; the Device cell
                            // above keeps the raw RefDes.
                            if (CapInBulk.RefDes == null)
                                refDes = "Bulk Input Capacitor";
                            else
                                refDes = CapInBulk.RefDes;

                            string ErrorMsg = refDes + " calculated current (RMS) is greater than rated current (RMS) for the device.";

                            // The current check runs first and either sets the message or clears
                            // it to "", so the voltage check below always finds a non-null string
                            // to test.
                            if (IsCurrentStressed(CICurrecnt / CapInBulk.Quantity, CapInBulk.ACCurrentRating, ErrorMsg, i))
                                DR["Error Message"] = ErrorMsg;
                            else
                                DR["Error Message"] = "";

                            ErrorMsg = refDes + " calculated voltage is greater than rated voltage for the device.";
                            // A second failure is appended after a "<br/>" separator. For example,
                            // a part over both limits gets "X calculated current ... device.<br/>X
                            // calculated voltage ... device." in one cell.
                            if (IsVoltageStressed(CBulkInSocket.Target.VoltageMax, CapInBulk.VoltageRating, ErrorMsg, i))
                                if (DR["Error Message"].ToString() == "")
                                    DR["Error Message"] = ErrorMsg;
                                else
                                    DR["Error Message"] = (string)DR["Error Message"] + "<br/>" + ErrorMsg;

                            // This is the total dissipation of all parallel parts: n parts each
                            // carrying I/n through MaxESR give n·(I/n)²·ESR = I²·ESR/n. For
                            // example, 2 A through two parts of 0.01 Ω gives 4 × 0.005 = 0.02 W.
                            DR["Power"] = Formatter.ConvertToUserFriendlyValue((Math.Pow(CICurrecnt, 2) * (CapInBulk.MaxESR / CapInBulk.Quantity)).ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Watts);
                            // Capacitors have no junction temperature here, so the column shows
                            // "-".
                            DR["Calculated Max Temp"] = "-";

                            // NewRow only creates a detached row; it appears in the table once
                            // Rows.Add runs.
                            StressInfo.Rows.Add(DR);
                        }
                }
                /////////////////////////////////BulkInCapacitor Stress //////////////////////////////////


                //////////////////////////////////////// HiInCapacitor Stress ///////////////////////////

                Socket CHFInSocket = Channels.getSocket(i, ElementRoles.CapacitorInHighFreq);

                // Same guards, per-part current, message merging and I²·ESR/n power as the bulk
                // input capacitor, with its own label and fallback name.
                if (CHFInSocket != null)
                {
                    if (CHFInSocket.Component != null)
                        if (!CHFInSocket.Component.isEmpty())
                        {
                            Capacitor CapInHF = (Capacitor)CHFInSocket.Component;
                            double CICurrecnt;
                            CICurrecnt = CHFInSocket.WorstCaseRMS.RMSCurrent;
                            DR = StressInfo.NewRow();
                            DR["Device"] = CapInHF.RefDes + " (High Freq. Input Cap)";
                            DR["Rated Voltage"] = Formatter.ConvertToUserFriendlyValue(CapInHF.VoltageRating.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts);
                            DR["Calculated Voltage"] = Formatter.ConvertToUserFriendlyValue(CHFInSocket.Target.VoltageMax.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts);
                            DR["Rated Current (RMS)"] = Formatter.ConvertToUserFriendlyValue(CapInHF.ACCurrentRating.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps);
                            DR["Calculated Current (RMS)"] = Formatter.ConvertToUserFriendlyValue((CICurrecnt / CapInHF.Quantity).ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps);
                            string refDes;
                            if (CapInHF.RefDes == null)
                                refDes = "High-Frequency Input Capacitor";
                            else
                                refDes = CapInHF.RefDes;

                            string ErrorMsg = refDes + " calculated current (RMS) is greater than rated current (RMS) for the device.";

                            if (IsCurrentStressed(CICurrecnt / CapInHF.Quantity, CapInHF.ACCurrentRating, ErrorMsg, i))
                                DR["Error Message"] = ErrorMsg;
                            else
                                DR["Error Message"] = "";

                            ErrorMsg = refDes + " calculated voltage is greater than rated voltage for the device.";
                            if (IsVoltageStressed(CHFInSocket.Target.VoltageMax, CapInHF.VoltageRating, ErrorMsg, i))
                                if (DR["Error Message"].ToString() == "")
                                    DR["Error Message"] = ErrorMsg;
                                else
                                    DR["Error Message"] = (string)DR["Error Message"] + "<br/>" + ErrorMsg;


                            // The current is again the full socket RMS, squared and multiplied by
                            // the per-part ESR divided by Quantity, giving the combined
                            // dissipation of the parallel group.
                            DR["Power"] = Formatter.ConvertToUserFriendlyValue((Math.Pow(CICurrecnt, 2) * (CapInHF.MaxESR / CapInHF.Quantity)).ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Watts);
                            DR["Calculated Max Temp"] = "-";

                            StressInfo.Rows.Add(DR);
                        }
                }
                /////////////////////////////──────────────────────────///////////////////////////////////


                ///////////////////////////////////////// BulkOutCapacitor Stress ////////////////////////

                if (GetPartPositionByRole(i, ElementRoles.CapacitorOutBulk) != -1)
                {

                    // Reached only when GetPartPositionByRole finds the role in channel i. The
                    // socket returned here is then dereferenced directly, without the null check
                    // the input sockets get.
                    Socket COB = Channels.getSocket(i, ElementRoles.CapacitorOutBulk);

                    if (COB.Component != null)
                    {
                        if (!COB.Component.isEmpty())
                        {

                            Capacitor OutBulkCap = (Capacitor)COB.Component;


                            double OBCurrecnt;
                            // Uses the worst-case RMS current, like the input capacitors.
                            OBCurrecnt = COB.WorstCaseRMS.RMSCurrent;

                            DR = StressInfo.NewRow();
                            DR["Device"] = OutBulkCap.RefDes + " (Bulk Output Cap)";
                            DR["Rated Voltage"] = Formatter.ConvertToUserFriendlyValue(OutBulkCap.VoltageRating.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts);
                            DR["Calculated Voltage"] = Formatter.ConvertToUserFriendlyValue(COB.Target.VoltageMax.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts);
                            DR["Rated Current (RMS)"] = Formatter.ConvertToUserFriendlyValue(OutBulkCap.ACCurrentRating.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps);
                            DR["Calculated Current (RMS)"] = Formatter.ConvertToUserFriendlyValue((OBCurrecnt / OutBulkCap.Quantity).ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps);

                            string refDes;
                            if (OutBulkCap.RefDes == null)
                                refDes = "Bulk Output Capacitor";
                            else
                                refDes = OutBulkCap.RefDes;

                            string ErrorMsg = refDes + " calculated current (RMS) is greater than rated current (RMS) for the device.";

                            if (IsCurrentStressed(OBCurrecnt / OutBulkCap.Quantity, OutBulkCap.ACCurrentRating, ErrorMsg, i))
                                DR["Error Message"] = ErrorMsg;
                            else
                                DR["Error Message"] = "";

                            ErrorMsg = refDes + " calculated voltage is greater than rated voltage for the device.";
                            if (IsVoltageStressed(COB.Target.VoltageMax, OutBulkCap.VoltageRating, ErrorMsg, i))
                                if (DR["Error Message"].ToString() == "")
                                    DR["Error Message"] = ErrorMsg;
                                else
                                    DR["Error Message"] = (string)DR["Error Message"] + "<br/>" + ErrorMsg;

                            // The power uses the same I²·ESR/n relation, for example 1 A through
                            // one part of 0.05 Ω gives 0.05 W.
                            DR["Power"] = Formatter.ConvertToUserFriendlyValue((Math.Pow(OBCurrecnt, 2) * (OutBulkCap.MaxESR / OutBulkCap.Quantity)).ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Watts);
                            DR["Calculated Max Temp"] = "-";

                            StressInfo.Rows.Add(DR);
                        }
                    }
                }

                ////////////////////////////////////////___________________////////////////////////////////


                ///////////////////////////////////////// HFOutCapacitor Stress ////////////////////////

                if (GetPartPositionByRole(i, ElementRoles.CapacitorOutHighFreq) != -1)
                {

                    // Output high-frequency capacitors get a row only when they are populated and
                    // their ElementType is not VirtualCapacitor; virtual parts are left out of the
                    // report.
                    Socket COH = Channels.getSocket(i, ElementRoles.CapacitorOutHighFreq);

                    if (COH.Component != null)
                    {
                        if (!COH.Component.isEmpty())
                            if (COH.Component.ElementType != ElementTypes.VirtualCapacitor)
                            {

                                Capacitor OutHFCap = (Capacitor)COH.Component;


                                double OHFCurrecnt;
                                OHFCurrecnt = COH.WorstCaseRMS.RMSCurrent;

                                DR = StressInfo.NewRow();
                                DR["Device"] = OutHFCap.RefDes + " (High Freq. Output Cap)";
                                DR["Rated Voltage"] = Formatter.ConvertToUserFriendlyValue(OutHFCap.VoltageRating.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts);
                                DR["Calculated Voltage"] = Formatter.ConvertToUserFriendlyValue(COH.Target.VoltageMax.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts);
                                DR["Rated Current (RMS)"] = Formatter.ConvertToUserFriendlyValue(OutHFCap.ACCurrentRating.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps);
                                DR["Calculated Current (RMS)"] = Formatter.ConvertToUserFriendlyValue((OHFCurrecnt / OutHFCap.Quantity).ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps);
                                // This block has no fallback name, so a null RefDes produces a
                                // message that starts with " calculated current".
                                string ErrorMsg = OutHFCap.RefDes + " calculated current (RMS) is greater than rated current (RMS) for the device.";

                                if (IsCurrentStressed(OHFCurrecnt / OutHFCap.Quantity, OutHFCap.ACCurrentRating, ErrorMsg, i))
                                    DR["Error Message"] = ErrorMsg;
                                else
                                    DR["Error Message"] = "";

                                ErrorMsg = OutHFCap.RefDes + " calculated voltage is greater than rated voltage for the device.";
                                if (IsVoltageStressed(COH.Target.VoltageMax, OutHFCap.VoltageRating, ErrorMsg, i))
                                    if (DR["Error Message"].ToString() == "")
                                        DR["Error Message"] = ErrorMsg;
                                    else
                                        DR["Error Message"] = (string)DR["Error Message"] + "<br/>" + ErrorMsg;

                                // The power uses the same I²·ESR/Quantity form as the other
                                // capacitors.
                                DR["Power"] = Formatter.ConvertToUserFriendlyValue((Math.Pow(OHFCurrecnt, 2) * (OutHFCap.MaxESR / OutHFCap.Quantity)).ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Watts);
                                DR["Calculated Max Temp"] = "-";

                                StressInfo.Rows.Add(DR);
                            }
                    }
                }

                ////////////////////////////////////////___________________////////////////////////////////


                ////////////////////////////////////////// BulkOut-ExtraCapacitor Stress/////////////////

                if (GetPartPositionByRole(i, ElementRoles.CapacitorOutBulkExtra) != -1)
                {
                    // The extra bulk capacitor is gated the same way as the main output bulk
                    // capacitor and also reads the socket without a null check.
                    Socket COBE = Channels.getSocket(i, ElementRoles.CapacitorOutBulkExtra);

                    if (COBE.Component != null)
                    {
                        if (!COBE.Component.isEmpty())
                        {
                            Capacitor EOB = (Capacitor)COBE.Component;
                            double EOBCurrecnt;
                            // Takes the larger of the VinMax and VinMin results rather than
                            // WorstCaseRMS. For example, 1.2 A at VinMax and 0.9 A at VinMin give
                            // 1.2 A.
                            EOBCurrecnt = DesignCalculations.GetLarger(COBE.ActualCalulatedWithVinMax.RMSCurrent, COBE.ActualCalulatedWithVinMin.RMSCurrent);

                            DR = StressInfo.NewRow();
                            // Labelled " (Bulk Output Cap)" just like the main output bulk
                            // capacitor, so only RefDes tells the two rows apart.
                            DR["Device"] = EOB.RefDes + " (Bulk Output Cap)";
                            DR["Rated Voltage"] = Formatter.ConvertToUserFriendlyValue(EOB.VoltageRating.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts);
                            DR["Calculated Voltage"] = Formatter.ConvertToUserFriendlyValue(COBE.Target.VoltageMax.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts);
                            DR["Rated Current (RMS)"] = Formatter.ConvertToUserFriendlyValue(EOB.ACCurrentRating.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps);
                            DR["Calculated Current (RMS)"] = Formatter.ConvertToUserFriendlyValue((EOBCurrecnt / EOB.Quantity).ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps);
                            string refDes;
                            if (EOB.RefDes == null)
                                refDes = "Extra Bulk Output Capacitor";
                            else
                                refDes = EOB.RefDes;

                            string ErrorMsg = refDes + " calculated current (RMS) is greater than rated current (RMS) for the device.";

                            if (IsCurrentStressed(EOBCurrecnt / EOB.Quantity, EOB.ACCurrentRating, ErrorMsg, i))
                                DR["Error Message"] = ErrorMsg;
                            else
                                DR["Error Message"] = "";

                            ErrorMsg = refDes + " calculated voltage is greater than rated voltage for the device.";
                            if (IsVoltageStressed(COBE.Target.VoltageMax, EOB.VoltageRating, ErrorMsg, i))
                                if (DR["Error Message"].ToString() == "")
                                    DR["Error Message"] = ErrorMsg;
                                else
                                    DR["Error Message"] = (string)DR["Error Message"] + "<br/>" + ErrorMsg;

                            DR["Power"] = Formatter.ConvertToUserFriendlyValue((Math.Pow(EOBCurrecnt, 2) * (EOB.MaxESR / EOB.Quantity)).ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Watts);
                            DR["Calculated Max Temp"] = "-";
                            StressInfo.Rows.Add(DR);
                        }
                    }
                }



                ////////////////////////////////////////////_____________////////////////////////////////


                ///////////////////////////////////////////// Inductor Stress //////////////////////////////

                if (GetPartPositionByRole(i, ElementRoles.Inductor) != -1)
                {

                    Socket MagSocket = Channels.getSocket(i, ElementRoles.Inductor);

                    // Unlike the capacitors, there is no isEmpty() check here, so any non-null
                    // inductor component produces a row.
                    if (MagSocket.Component != null)
                    {
                        Inductor _Inductor = (Inductor)MagSocket.Component;

                        double mgCurrecnt;
                        // The larger of the VinMax and VinMin RMS currents is used for the
                        // inductor's row, and the same value is saved for the controller row
                        // fix-up after the loop.
                        mgCurrecnt = DesignCalculations.GetLarger(MagSocket.ActualCalulatedWithVinMax.RMSCurrent, MagSocket.ActualCalulatedWithVinMin.RMSCurrent);



                        // Assigned on each channel, so with several channels the last channel's
                        // inductor current wins.
                        ConverterCurrent = mgCurrecnt;
                        DR = StressInfo.NewRow();
                        DR["Device"] = _Inductor.RefDes + " (Output Inductor)"; // SPL-69601 Device didn't originally return any reference designator. Added " + (Output Inductor)" to be consistent with the naming convention of other Devices.
                        // No voltage rating is compared for the inductor, so both voltage cells
                        // hold "-" and only a current message can appear.
                        DR["Rated Voltage"] = "-";
                        DR["Calculated Voltage"] = "-";
                        DR["Rated Current (RMS)"] = Formatter.ConvertToUserFriendlyValue(_Inductor.RMSCurrentRating.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps);
                        DR["Calculated Current (RMS)"] = Formatter.ConvertToUserFriendlyValue(mgCurrecnt.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps);

                        string ErrorMsg = _Inductor.RefDes + " calculated current (RMS) is greater than rated current (RMS) for the device.";

                        // Compares the full current with RMSCurrentRating without dividing by any
                        // quantity.
                        if (IsCurrentStressed(mgCurrecnt, _Inductor.RMSCurrentRating, ErrorMsg, i))
                            DR["Error Message"] = ErrorMsg;
                        else
                            DR["Error Message"] = "";

                        // Copper loss is the current squared times DCR, for example 3 A through
                        // 0.01 Ω gives 0.09 W.
                        DR["Power"] = Formatter.ConvertToUserFriendlyValue((Math.Pow(mgCurrecnt, 2) * _Inductor.DCR).ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Watts);
                        DR["Calculated Max Temp"] = "-";

                        StressInfo.Rows.Add(DR);


                    }
                }

                ////////////////////////////////////////______________////////////////////////


                ////////////////////////////////////////// HighSideMOSFET Stress//////////////////

                if (_Controller.MosFETInternalHighSide == false)
                    if (GetPartPositionByRole(i, ElementRoles.MosFETHighSide) != -1)
                    {

                        // Reached only for an external high-side switch whose role is present in
                        // the channel. Internal switches are reported later on the combined
                        // controller row instead.
                        Socket MFHSock = Channels.getSocket(i, ElementRoles.MosFETHighSide);

                        if (MFHSock.Component != null)
                        {
                            MosFET MFMOS = (MosFET)MFHSock.Component;

                            // Current, loss and junction temperature are each taken independently
                            // as the larger of the VinMin and VinMax results, so a single row can
                            // mix values from the two input-voltage cases.
                            double SWRMS = DesignCalculations.GetLarger(MFHSock.ActualCalulatedWithVinMin.RMSCurrent, MFHSock.ActualCalulatedWithVinMax.RMSCurrent);
                            double HSFETTotalLoss = DesignCalculations.GetLarger(MFHSock.ActualCalulatedWithVinMin.Loss, MFHSock.ActualCalulatedWithVinMax.Loss);
                            double MaxJuncTemp = DesignCalculations.GetLarger(MFHSock.ActualCalulatedWithVinMin.JunctionTemperature, MFHSock.ActualCalulatedWithVinMax.JunctionTemperature);

                            DR = StressInfo.NewRow();
                            // When isRectifierIntegrated is set, this row stands for both the
                            // switch and the low-side part and is labelled "HS/LS
                            // (Switch/Rectifier)". The low-side row built later is then not added
                            // to the table.
                            if (isRectifierIntegrated == true)
                            {
                                Socket MFLSock = Channels.getSocket(i, ElementRoles.MosFETLowSide);
                                if (MFLSock != null && MFLSock.Component != null)
                                    DR["Device"] = MFMOS.RefDes + "/" + MFLSock.Component.RefDes + " (Switch/Rectifier)";
                                else
                                    DR["Device"] = MFMOS.RefDes + " (Switch/Rectifier)";
                            }
                            else
                            {
                                DR["Device"] = MFMOS.RefDes + " (Power Switch)";
                            }
                            // The MOSFET's breakdown voltage serves as the rated voltage, and its
                            // forward current serves as the rated RMS current.
                            DR["Rated Voltage"] = Formatter.ConvertToUserFriendlyValue(MFMOS.BreakdownVoltage.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts);
                            DR["Calculated Voltage"] = Formatter.ConvertToUserFriendlyValue(MFHSock.Target.VoltageMax.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts);
                            DR["Rated Current (RMS)"] = Formatter.ConvertToUserFriendlyValue(MFMOS.CurrentForward.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps);
                            // The per-part current divides by Quantity, for example 8 A across 2
                            // FETs shows 4 A. Both the current check and the displayed value use
                            // this per-part figure.
                            DR["Calculated Current (RMS)"] = Formatter.ConvertToUserFriendlyValue((SWRMS / MFMOS.Quantity).ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps);
                            string refDes;
                            if (MFMOS.RefDes == null)
                                refDes = "High Side FET";
                            else
                                refDes = MFMOS.RefDes;

                            string ErrorMsg = refDes + " calculated current (RMS) is greater than rated current (RMS) for the device.";

                            if (IsCurrentStressed(SWRMS / MFMOS.Quantity, MFMOS.CurrentForward, ErrorMsg, i))
                                DR["Error Message"] = ErrorMsg;
                            else
                                DR["Error Message"] = "";

                            ErrorMsg = refDes + " calculated voltage is greater than rated voltage for the device.";
                            if (IsVoltageStressed(MFHSock.Target.VoltageMax, MFMOS.BreakdownVoltage, ErrorMsg, i))
                                if (DR["Error Message"].ToString() == "")
                                    DR["Error Message"] = ErrorMsg;
                                else
                                    DR["Error Message"] = (string)DR["Error Message"] + "<br/>" + ErrorMsg;

                            // Unlike the capacitor rows, the loss is divided by Quantity, so this
                            // shows the dissipation of one FET, for example 1.2 W over 2 FETs
                            // gives 0.6 W.
                            DR["Power"] = Formatter.ConvertToUserFriendlyValue((HSFETTotalLoss / MFMOS.Quantity).ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Watts);
                            // The hotter of the two junction temperatures is formatted in degrees
                            // C; it is not divided by Quantity.
                            DR["Calculated Max Temp"] = Formatter.ConvertToUserFriendlyValue(MaxJuncTemp.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.DegreesC);

                            StressInfo.Rows.Add(DR);
                        }
                    }

                ////////////////////////////////////////____________________//////////////////////////


                ////////////////////////////////////////// LowSideMOSFET Stress///////////////////////

                if (_Controller.MosFETInternalLowSide == false)
                    if (_DesignCalcs.IsSynchronous == true)
                    {
                        // Reached only for an external low side in a synchronous design. The else
                        // branch of the IsSynchronous test handles a diode rectifier instead.
                        if (GetPartPositionByRole(i, ElementRoles.MosFETLowSide) != -1)
                        {

                            Socket LFMSock = Channels.getSocket(i, ElementRoles.MosFETLowSide);

                            if (LFMSock.Component != null)
                            {
                                MosFET LFMOS = (MosFET)LFMSock.Component;

                                // As on the high side, the RMS current, loss and temperature are
                                // each the larger of the VinMin and VinMax values.
                                double LFSWRMS = DesignCalculations.GetLarger(LFMSock.ActualCalulatedWithVinMin.RMSCurrent, LFMSock.ActualCalulatedWithVinMax.RMSCurrent);
                                double LowFETTotalLoss = DesignCalculations.GetLarger(LFMSock.ActualCalulatedWithVinMax.Loss, LFMSock.ActualCalulatedWithVinMin.Loss);
                                double MaxJuncTemp = DesignCalculations.GetLarger(LFMSock.ActualCalulatedWithVinMax.JunctionTemperature, LFMSock.ActualCalulatedWithVinMin.JunctionTemperature);

                                DR = StressInfo.NewRow();
                                // The row is built in full even when it is not added, so the
                                // isRectifierIntegrated test below is the only thing that decides
                                // whether it appears.
                                DR["Device"] = LFMOS.RefDes + " (Sync. Rectifier)";
                                DR["Rated Voltage"] = Formatter.ConvertToUserFriendlyValue(LFMOS.BreakdownVoltage.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts);
                                DR["Calculated Voltage"] = Formatter.ConvertToUserFriendlyValue(LFMSock.Target.VoltageMax.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts);
                                DR["Rated Current (RMS)"] = Formatter.ConvertToUserFriendlyValue(LFMOS.CurrentForward.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps);
                                DR["Calculated Current (RMS)"] = Formatter.ConvertToUserFriendlyValue((LFSWRMS / LFMOS.Quantity).ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps);
                                string refDes;
                                if (LFMOS.RefDes == null)
                                    refDes = "Low Side FET";
                                else
                                    refDes = LFMOS.RefDes;

                                string ErrorMsg = refDes + " calculated current (RMS) is greater than rated current (RMS) for the device.";

                                if (IsCurrentStressed(LFSWRMS / LFMOS.Quantity, LFMOS.CurrentForward, ErrorMsg, i))
                                    DR["Error Message"] = ErrorMsg;
                                else
                                    DR["Error Message"] = "";

                                ErrorMsg = refDes + " calculated voltage is greater than rated voltage for the device.";
                                if (IsVoltageStressed(LFMSock.Target.VoltageMax, LFMOS.BreakdownVoltage, ErrorMsg, i))
                                    if (DR["Error Message"].ToString() == "")
                                        DR["Error Message"] = ErrorMsg;
                                    else
                                        DR["Error Message"] = (string)DR["Error Message"] + "<br/>" + ErrorMsg;

                                DR["Power"] = Formatter.ConvertToUserFriendlyValue((LowFETTotalLoss / LFMOS.Quantity).ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Watts);
                                DR["Calculated Max Temp"] = Formatter.ConvertToUserFriendlyValue(MaxJuncTemp.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.DegreesC);
                                // When the rectifier is integrated, the high-side row already
                                // names this part in its Device label, so adding this row would
                                // list the pair twice.
                                if (isRectifierIntegrated == false)
                                    StressInfo.Rows.Add(DR);
                            }
                        }
                    }
                    else
                    {
                        // Non-synchronous case: the rectifier socket is read without checking that
                        // the role is present, unlike the other output roles.
                        DiodeRectifierSocket = Channels.getSocket(i, ElementRoles.DiodeRectifier);
                        if (DiodeRectifierSocket.Component != null)
                        {
                            Diode DIR = (Diode)DiodeRectifierSocket.Component;

                            if (DIR != null)
                            {

                                // The diode uses the same larger-of-two rule for RMS current, loss
                                // and junction temperature.
                                double DIRRMS = DesignCalculations.GetLarger(DiodeRectifierSocket.ActualCalulatedWithVinMin.RMSCurrent, DiodeRectifierSocket.ActualCalulatedWithVinMax.RMSCurrent);
                                double DIRTotalLoss = DesignCalculations.GetLarger(DiodeRectifierSocket.ActualCalulatedWithVinMax.Loss, DiodeRectifierSocket.ActualCalulatedWithVinMin.Loss);
                                double MaxJuncTemp = DesignCalculations.GetLarger(DiodeRectifierSocket.ActualCalulatedWithVinMax.JunctionTemperature, DiodeRectifierSocket.ActualCalulatedWithVinMin.JunctionTemperature);

                                DR = StressInfo.NewRow();
                                // The label says "Catch Diode", while the fallback name in error
                                // messages is "Rectifier".
                                DR["Device"] = DIR.RefDes + " (Catch Diode)";
                                DR["Rated Voltage"] = Formatter.ConvertToUserFriendlyValue(DIR.BreakdownVoltage.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts);
                                DR["Calculated Voltage"] = Formatter.ConvertToUserFriendlyValue(DiodeRectifierSocket.Target.VoltageMax.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts);
                                DR["Rated Current (RMS)"] = Formatter.ConvertToUserFriendlyValue(DIR.CurrentForward.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps);
                                DR["Calculated Current (RMS)"] = Formatter.ConvertToUserFriendlyValue((DIRRMS / DIR.Quantity).ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps);
                                string refDes;
                                if (DIR.RefDes == null)
                                    refDes = "Rectifier";
                                else
                                    refDes = DIR.RefDes;

                                string ErrorMsg = refDes + " calculated current (RMS) is greater than rated current (RMS) for the device.";

                                if (IsCurrentStressed(DIRRMS / DIR.Quantity, DIR.CurrentForward, ErrorMsg, i))
                                    DR["Error Message"] = ErrorMsg;
                                else
                                    DR["Error Message"] = "";

                                ErrorMsg = refDes + " calculated voltage is greater than rated voltage for the device.";
                                if (IsVoltageStressed(DiodeRectifierSocket.Target.VoltageMax, DIR.BreakdownVoltage, ErrorMsg, i))
                                    if (DR["Error Message"].ToString() == "")
                                        DR["Error Message"] = ErrorMsg;
                                    else
                                        DR["Error Message"] = (string)DR["Error Message"] + "<br/>" + ErrorMsg;

                                // The loss is divided per part, like the MOSFET rows, and the
                                // junction temperature is shown as is.
                                DR["Power"] = Formatter.ConvertToUserFriendlyValue((DIRTotalLoss / DIR.Quantity).ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Watts);
                                DR["Calculated Max Temp"] = Formatter.ConvertToUserFriendlyValue(MaxJuncTemp.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.DegreesC);

                                StressInfo.Rows.Add(DR);
                            }
                        }
                    }
                /////////////////////////////////////////_______________//////////////////////////////


                /////////////////////////////// CurrentSenseResstor Stress ///////////////////////////

                if (GetPartPositionByRole(i, ElementRoles.ResistorCurrentSense) != -1)
                {

                    // The cast happens before the null check, so the null check below guards only
                    // the isEmpty() call.
                    Socket CSenseSock = Channels.getSocket(i, ElementRoles.ResistorCurrentSense);
                    Resistor CSER = (Resistor)CSenseSock.Component;
                    if (CSenseSock.Component != null)
                        if (!CSER.isEmpty())
                        {


                            // Both the loss and the RMS current are the larger of the VinMin and
                            // VinMax results.
                            double CSERTLoss = DesignCalculations.GetLarger(CSenseSock.ActualCalulatedWithVinMin.Loss, CSenseSock.ActualCalulatedWithVinMax.Loss);
                            double CSERRMS = DesignCalculations.GetLarger(CSenseSock.ActualCalulatedWithVinMin.RMSCurrent, CSenseSock.ActualCalulatedWithVinMax.RMSCurrent);

                            DR = StressInfo.NewRow();
                            DR["Device"] = CSER.RefDes + " (Current Sense Resistor)";
                            DR["Rated Voltage"] = "-";
                            DR["Calculated Voltage"] = "-";
                            // The current-sense resistor has no current or voltage rating here, so
                            // only its wattage is checked.
                            DR["Rated Current (RMS)"] = "-";
                            DR["Calculated Current (RMS)"] = Formatter.ConvertToUserFriendlyValue(CSERRMS.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps);

                            string ErrorMsg = CSER.RefDes + " calculated wattage is greater than rated wattage for this device.";

                            // IsCurrentStressed is reused to compare watts with watts: the loss
                            // against WattageRating. Its message speaks of wattage, for example
                            // 0.3 W against a 0.25 W rating produces the wattage message.
                            if (IsCurrentStressed(CSERTLoss, CSER.WattageRating, ErrorMsg, i))
                                DR["Error Message"] = ErrorMsg;
                            else
                                DR["Error Message"] = "";
                            // The power column shows the whole loss, with no division by quantity.
                            DR["Power"] = Formatter.ConvertToUserFriendlyValue(CSERTLoss.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Watts);
                            DR["Calculated Max Temp"] = "-";

                            StressInfo.Rows.Add(DR);
                        }
                }

                ////////////////////////////////////////_____________________////////////////////////////

                //////////////////////////////////////// TotalLoss Calculation/////////////////////////

                ControllerMinLoss = AnalysisCalculateControllerLoss(_DesignSpecToUse.GetChannel(i).VinMax);
                // These loss values run from VinMax into ControllerMinLoss and from VinMin into
                // ControllerLoss. They are added only to the internal high-side loss below, never
                // to the low side.
                ControllerLoss = AnalysisCalculateControllerLoss(_DesignSpecToUse.GetChannel(i).VinMin);

                // An internal high-side switch gets no row of its own; its figures are folded into
                // the totals that feed the combined controller row after the loop.
                if (_Controller.MosFETInternalHighSide == true)
                {

                    Socket MFHSock = Channels.getSocket(i, ElementRoles.MosFETHighSide);

                    if (MFHSock.Component != null)
                    {
                        MosFET MFMOST = (MosFET)MFHSock.Component;

                        // The VinMax case is paired with the channel's minimum duty cycle, and the
                        // VinMin call below is paired with the maximum duty cycle. Both use the
                        // minimum switching frequency. Both calls run before the loss and
                        // temperature values are read from the socket below.
                        MFMOST.CalculateLoss(_DesignSpecToUse.GetChannel(i).VinMax, MFHSock.ActualCalulatedWithVinMax.GateVoltage, MFHSock.ActualCalulatedWithVinMax.RMSCurrent, _DesignSpecToUse.GetChannel(i).IoutMax, Channels.getCalculation(i).DutyCycleMin, _DesignCalcs.FrequencySwitchingMin, MFHSock.ActualCalulatedWithVinMax.Resistance, 0, false);

                        MFMOST.CalculateLoss(_DesignSpecToUse.GetChannel(i).VinMin, MFHSock.ActualCalulatedWithVinMin.GateVoltage, MFHSock.ActualCalulatedWithVinMin.RMSCurrent, _DesignSpecToUse.GetChannel(i).IoutMax, Channels.getCalculation(i).DutyCycleMax, _DesignCalcs.FrequencySwitchingMin, MFHSock.ActualCalulatedWithVinMin.Resistance, 0, false);

                        // The larger of the two RMS currents is kept for the running maximum of
                        // switch current.
                        double HighFetRMSCurrent = DesignCalculations.GetLarger(MFHSock.ActualCalulatedWithVinMin.RMSCurrent, MFHSock.ActualCalulatedWithVinMax.RMSCurrent);

                        // Each operating point's switch loss is combined with the controller loss
                        // at the same input voltage before comparing them. For example, 0.5 + 0.1
                        // = 0.6 W at VinMax and 0.4 + 0.3 = 0.7 W at VinMin give 0.7 W.
                        double HSFETTotalLoss = DesignCalculations.GetLarger(MFHSock.ActualCalulatedWithVinMax.Loss + ControllerMinLoss, MFHSock.ActualCalulatedWithVinMin.Loss + ControllerLoss);

                        // This per-channel value is only scratch data; the value that survives is
                        // the running maximum kept in MosFETStrRise.
                        MaxJunctionTemp = DesignCalculations.GetLarger(MFHSock.ActualCalulatedWithVinMax.JunctionTemperature, MFHSock.ActualCalulatedWithVinMin.JunctionTemperature);

                        // This is a running maximum, so with several channels it holds the
                        // hottest high-side junction temperature.
                        MosFETStrRise = DesignCalculations.GetLarger(MosFETStrRise, MaxJunctionTemp);
                        // The loss is accumulated, not maximised, so the controller row reports
                        // the sum over all channels.
                        TotalLoss = TotalLoss + HSFETTotalLoss;

                        // The switch node voltage and current keep the highest value seen across
                        // every internal switch on either side of every channel.
                        SWPartStrNewVoltage = DesignCalculations.GetLarger(SWPartStrNewVoltage, MFHSock.Target.VoltageMax);
                        SWPartStrNewCurrent = DesignCalculations.GetLarger(SWPartStrNewCurrent, HighFetRMSCurrent);

                        // Keeping the largest rating means the controller row compares the worst
                        // stress with the best rating found, not with a matched pair from one
                        // switch.
                        HSMosfetVoltageRating = DesignCalculations.GetLarger(HSMosfetVoltageRating, MFMOST.BreakdownVoltage);
                        HSMosfetCurrentRating = DesignCalculations.GetLarger(HSMosfetCurrentRating, MFMOST.CurrentForward);
                    }
                }

                // An internal low side is handled the same way as the high side, with the same
                // operating-point pairing, but without any controller loss added.
                if (_Controller.MosFETInternalLowSide == true)
                {

                    Socket LFMSock = Channels.getSocket(i, ElementRoles.MosFETLowSide);

                    if (LFMSock.Component != null)
                    {
                        MosFET LFMOST = (MosFET)LFMSock.Component;

                        LFMOST.CalculateLoss(_DesignSpecToUse.GetChannel(i).VinMax, LFMSock.ActualCalulatedWithVinMax.GateVoltage, LFMSock.ActualCalulatedWithVinMax.RMSCurrent, _DesignSpecToUse.GetChannel(i).IoutMax, Channels.getCalculation(i).DutyCycleMin, _DesignCalcs.FrequencySwitchingMin, LFMSock.ActualCalulatedWithVinMax.Resistance, 0, false);

                        LFMOST.CalculateLoss(_DesignSpecToUse.GetChannel(i).VinMin, LFMSock.ActualCalulatedWithVinMin.GateVoltage, LFMSock.ActualCalulatedWithVinMin.RMSCurrent, _DesignSpecToUse.GetChannel(i).IoutMax, Channels.getCalculation(i).DutyCycleMax, _DesignCalcs.FrequencySwitchingMin, LFMSock.ActualCalulatedWithVinMin.Resistance, 0, false);

                        // The low-side total is the plain larger of the two losses, with no
                        // ControllerLoss term, unlike the high-side sum above.
                        double ILFETTotalLoss = DesignCalculations.GetLarger(LFMSock.ActualCalulatedWithVinMin.Loss, LFMSock.ActualCalulatedWithVinMax.Loss);
                        double LowFetRMSCurrent = DesignCalculations.GetLarger(LFMSock.ActualCalulatedWithVinMin.RMSCurrent, LFMSock.ActualCalulatedWithVinMax.RMSCurrent);
                        MaxJunctionTemp = DesignCalculations.GetLarger(LFMSock.ActualCalulatedWithVinMax.JunctionTemperature, LFMSock.ActualCalulatedWithVinMin.JunctionTemperature);

                        // As with the high side, this keeps the hottest channel's temperature.
                        MosFETLossRise = DesignCalculations.GetLarger(MosFETLossRise, MaxJunctionTemp);
                        // Added into the same TotalLoss as the high-side losses, so the controller
                        // row's power covers both sides of every channel.
                        TotalLoss = TotalLoss + ILFETTotalLoss;

                        SWPartStrNewVoltage = DesignCalculations.GetLarger(SWPartStrNewVoltage, LFMSock.Target.VoltageMax);
                        SWPartStrNewCurrent = DesignCalculations.GetLarger(SWPartStrNewCurrent, LowFetRMSCurrent);

                        // The low-side ratings are folded into the variables named for the high
                        // side, so the controller row's rated values are the maximum over both
                        // sides.
                        HSMosfetVoltageRating = DesignCalculations.GetLarger(HSMosfetVoltageRating, LFMOST.BreakdownVoltage);
                        HSMosfetCurrentRating = DesignCalculations.GetLarger(HSMosfetCurrentRating, LFMOST.CurrentForward);

                    }
                }
            }
            // The combined controller row is added only when IsEfficiencyCalculated() holds and at
            // least one side is internal. Otherwise the accumulated totals are not reported.
            if (IsEfficiencyCalculated())
            {

                if (_Controller.MosFETInternalHighSide || _Controller.MosFETInternalLowSide)
                {

                    // The temperature shown is the running maximum for each internal side, taking
                    // the hotter of the two when both sides are internal.
                    if (_Controller.MosFETInternalHighSide == true && _Controller.MosFETInternalLowSide == true)
                        MaxJunctionTemp = DesignCalculations.GetLarger(MosFETStrRise, MosFETLossRise);
                    else if (_Controller.MosFETInternalHighSide == true)
                        MaxJunctionTemp = MosFETStrRise;
                    else
                        MaxJunctionTemp = MosFETLossRise;

                    DR = StressInfo.NewRow();
                    // With a null RefDes the label becomes " (Converter)". The lookup further down
                    // builds the same string in the same way, so the two still match.
                    DR["Device"] = _Controller.RefDes + " (Converter)";
                    DR["Rated Voltage"] = Formatter.ConvertToUserFriendlyValue(HSMosfetVoltageRating.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts);
                    DR["Calculated Voltage"] = Formatter.ConvertToUserFriendlyValue(SWPartStrNewVoltage.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts);
                    DR["Rated Current (RMS)"] = Formatter.ConvertToUserFriendlyValue(HSMosfetCurrentRating.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps);
                    DR["Calculated Current (RMS)"] = Formatter.ConvertToUserFriendlyValue(SWPartStrNewCurrent.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps);
                    string refDes;
                    if (_Controller.RefDes == null)
                        refDes = "Controller";
                    else
                        refDes = _Controller.RefDes;

                    string ErrorMsg = refDes + " calculated current (RMS) is greater than rated current (RMS) for the device.";

                    // Channel index 0 is passed because this row combines all channels rather than
                    // belonging to one of them.
                    if (IsCurrentStressed(SWPartStrNewCurrent, HSMosfetCurrentRating, ErrorMsg, 0))
                        DR["Error Message"] = ErrorMsg;
                    else
                        DR["Error Message"] = "";

                    ErrorMsg = refDes + " calculated voltage is greater than rated voltage for the device.";
                    // The same "<br/>" merging rule as the part rows applies here, comparing the
                    // highest switch node voltage with the highest breakdown rating.
                    if (IsVoltageStressed(SWPartStrNewVoltage, HSMosfetVoltageRating, ErrorMsg, 0))
                        if (DR["Error Message"].ToString() == "")
                            DR["Error Message"] = ErrorMsg;
                        else
                            DR["Error Message"] = (string)DR["Error Message"] + "<br/>" + ErrorMsg;

                    // This is the TotalLoss summed over all channels, with controller loss
                    // included only through the high-side terms.
                    DR["Power"] = Formatter.ConvertToUserFriendlyValue(TotalLoss.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Watts);
                    DR["Calculated Max Temp"] = Formatter.ConvertToUserFriendlyValue(MaxJunctionTemp.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.DegreesC);

                    StressInfo.Rows.Add(DR);
                }
            }

            // Runs after the controller row exists. It only changes that row, and only for a
            // synchronous design with both switches internal.
            if (IsEfficiencyCalculated())
            {
                if (_DesignCalcs.IsSynchronous == true)

                    if (_Controller.MosFETInternalHighSide == true && _Controller.MosFETInternalLowSide == true)
                    {
                        string refDes = _Controller.RefDes + " (Converter)";
                        // Single quotes in RefDes are doubled so the DataTable filter expression
                        // stays valid. The [0] index expects the row added by the block above,
                        // whose Device value is built by the same concatenation. The row's current
                        // is replaced by ConverterCurrent, the last channel's inductor current.
                        StressInfo.Select("Device = '" + refDes.Replace("'", "''") + "'")[0]["Calculated Current (RMS)"] = Formatter.ConvertToUserFriendlyValue(ConverterCurrent.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps);

                    }
            }

            // The only return statement. Over-rating never changes this result; it shows up only
            // in the "Error Message" cells.
            return new OperationResult(true, "successfully calculated Stress information.");
        }
        #endregion
    }
}
