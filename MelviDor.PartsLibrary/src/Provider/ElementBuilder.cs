/*
 * Copies the cells of one DataRowView onto an Element or one of its subtypes. Each method walks a
 * static column-name array owned by the target type, switches on each name and casts the boxed
 * cell to the property's type. The subtype methods run the Element pass first, so shared columns
 * are filled before their own. A name in an array with no matching case throws, so the arrays and
 * these switches must change together. ElementRepository creates one new Element per row of the
 * sorted view and fills it here, so elements come out in view order.
 */
using System;
using System.Data;

using MelviDor.PartsLibrary.Elements;

namespace MelviDor.PartsLibrary.Provider
{
    /// <summary>
    /// Holds no state, so one instance can be reused for any number of rows; ElementRepository
    /// makes one per result list.
    /// </summary>
    internal class ElementBuilder
    {
        /// <summary>
        /// Reads only the names listed in Element.ElementColumns, and any other columns in the view
        /// are ignored. Every listed name must exist in the view or the indexer throws. The element
        /// is filled in place rather than returned.
        /// </summary>
        internal void BuildElementFromDataRowView(DataRowView drv, Element element)
        {            
            for (int i = 0; i < Element.ElementColumns.Length; i++)
            {                
                string ColumnName = Element.ElementColumns[i];
                // Cases without a DBNull check treat the column as required: DBNull.Value cannot
                // be cast to Guid, int, byte, string or bool, so a null cell there throws
                // InvalidCastException.
                switch (ColumnName)
                {
                    case "GUID":
                        element.GUID = (Guid)drv[ColumnName];
                        break;
                    case "ElementPartNumber":
                        // For optional columns a DBNull cell skips the assignment, so the property
                        // keeps whatever value the element already had before this call.
                        if(drv[ColumnName]!=System.DBNull.Value)
                        {
                            element.ElementPartNumber = (string)drv[ColumnName];
                        }
                        break;
                    case "ManufacturerID":
                        element.ManufacturerID = (int)drv[ColumnName];
                        break;
                    case "ManufacturerName":
                        element.ManufacturerName = (string)drv[ColumnName];
                        break;
                    case "ElementSimpleDescription":
                        if (drv[ColumnName] != System.DBNull.Value)
                        {
                            element.ElementSimpleDescription = (string)drv[ColumnName];
                        }
                        break;
                    case "ElementValue":
                        if (drv[ColumnName] != System.DBNull.Value)
                        {
                            element.ElementValue = (decimal)drv[ColumnName];
                        }
                        break;
                    
                   
                    case "TypeID":
                        // The explicit cast unboxes, which only succeeds when the boxed value is
                        // exactly a byte. A cell holding the int 5 throws InvalidCastException
                        // here, while the same cell would pass through Convert.ToByte.
                        element.TypeID = (byte)drv[ColumnName];
                        break;
                    case "TypeName":
                        element.TypeName = (string)drv[ColumnName];
                        break;

                    case "PackageID":
                        element.PackageID = (int)drv[ColumnName];
                        break;
                    case "PackageName":
                        element.PackageName = (string)drv[ColumnName];
                        break;
                    case "PackageArea":
                        if (drv[ColumnName] != System.DBNull.Value)
                        {
                            element.PackageArea = (decimal)drv[ColumnName];
                        }
                        break;
                    case "PackageHeight":
                        if (drv[ColumnName] != System.DBNull.Value)
                        {
                            element.PackageHeight = (decimal)drv[ColumnName];
                        }
                        break;

                    case "PackageLength":
                        if (drv[ColumnName] != System.DBNull.Value)
                        {
                            element.PackageLength = (decimal)drv[ColumnName];
                        }
                        break;
                    case "PackageWidth":
                        if (drv[ColumnName] != System.DBNull.Value)
                        {
                            element.PackageWidth =(decimal) drv[ColumnName];
                        }
                        break;
                    case "PinCount":
                        if (drv[ColumnName] != System.DBNull.Value)
                        {
                            element.PinCount = (byte)drv[ColumnName];
                        }
                        break;
                    case "TypicalWorstCaseLoss":
                        if (drv[ColumnName] != System.DBNull.Value)
                        {
                            element.TypicalWorstCaseLoss = (decimal)drv[ColumnName];
                        }
                        break;
                    case "MountTypeID":
                        element.MountTypeID = (byte)drv[ColumnName];
                        break;
                    case "MountTypeName":
                        element.MountTypeName = (string)drv[ColumnName];
                        break;
                    case "RegionID":
                        // Unlike the unboxing casts around it, Convert.ToByte accepts any numeric
                        // type that fits. A boxed int or short 7 becomes 7, a value of 300 throws
                        // OverflowException, and DBNull throws InvalidCastException.
                        element.RegionID = Convert.ToByte(drv[ColumnName]);
                        break;
                    case "RegionName":
                        element.RegionName = (string)drv[ColumnName];
                        break;
                 
                    case "ElementNotRecommendForNewDesign":
                        element.ElementNotRecommendForNewDesign=(bool)drv[ColumnName];
                        break;
                    case "ElementPackageTemperatureAmbMin":
                         if (drv[ColumnName] != System.DBNull.Value)
                        {
                            // The cell must hold a boxed short; a boxed int in this column would
                            // fail the unboxing cast even for small values such as 25.
                            element.ElementPackageTemperatureAmbMin = (short)drv[ColumnName];
                        }
                        break;
                    case "ElementPackageTemperatureAmbMax":
                        if (drv[ColumnName] != System.DBNull.Value)
                        {
                            element.ElementPackageTemperatureAmbMax = (short)drv[ColumnName];
                        }
                        break;
                    case "NewElementGuid":
                        if (drv[ColumnName] != System.DBNull.Value)
                        {
                            // A DBNull here leaves NewElementGuid as it was.
                            element.NewElementGuid = (Guid)drv[ColumnName];
                        }
                        break;
                    case "Cost1K":
                        if (drv[ColumnName] != System.DBNull.Value)
                        {
                            element.Cost1K = (decimal)drv[ColumnName];
                        }
                        break;

                    case "Cost1M":
                        if (drv[ColumnName] != System.DBNull.Value)
                        {
                            element.Cost1M = (decimal)drv[ColumnName];
                        }
                        break;

                    // Reached only when ElementColumns lists a name with no case above. Adding a
                    // column to that array without a matching case makes every build throw on the
                    // first row.
                    default:
                        throw new Exception("Column Name" + ColumnName + " not defined in the element builder");

                }
            }
        }

        /// <summary>
        /// Runs the Element pass first and then the names in Capacitor.CapacitorColumns, so the
        /// view must carry both sets of columns. An exception in either pass leaves cap holding the
        /// values assigned before it.
        /// </summary>
        internal void BuildCapacitorFromDataRowView(DataRowView drv, Capacitor cap)
        {
            BuildElementFromDataRowView(drv, cap);
            for (int i = 0; i < Capacitor.CapacitorColumns.Length; i++)
            {
                string ColumnName = Capacitor.CapacitorColumns[i];
                switch (ColumnName)
                {
                    case "SubTypeID":
                        // Converted like RegionID, so any in-range numeric type is accepted for
                        // the sub type.
                        cap.SubTypeID = Convert.ToByte(drv[ColumnName]);
                        break;
                    case "SubTypeName":
                        cap.SubTypeName = (string)drv[ColumnName];
                        break;
                    case "CapacitorVoltageRating":
                        // Required column: the voltage rating, AC current rating and maximum ESR
                        // must be boxed decimals, and a DBNull throws.
                        cap.CapacitorVoltageRating = (decimal)drv[ColumnName];
                        break;
                    case "CapacitorIsStandard":
                        cap.CapacitorIsStandard = (bool)drv[ColumnName];
                        break;
                    case "CapacitorESL":
                        // Here DBNull is written as an explicit null, so a reused capacitor cannot
                        // keep a stale value from an earlier row; the Element pass instead leaves
                        // its optional fields untouched.
                        if (drv[ColumnName] != System.DBNull.Value)
                        {
                            cap.CapacitorESL = (decimal)drv[ColumnName];
                        }
                        else
                        {
                            cap.CapacitorESL = null;
                        }
                            break;
                    case "CapacitorACCurrentRating":
                        cap.CapacitorACCurrentRating = (decimal)drv[ColumnName];
                        break;
                    case "CapacitorMinESR":
                        if (drv[ColumnName] != System.DBNull.Value)
                        {
                            cap.CapacitorMinESR = (decimal)drv[ColumnName];
                        }
                        else
                        {
                            cap.CapacitorMinESR = null;
                        }
                        break;
                    case "CapacitorMaxESR":
                        cap.CapacitorMaxESR = (decimal)drv[ColumnName];
                        break;
                    case "CapacitorTolerance":
                        // Tolerance is unboxed as byte, so the cell must be exactly a byte, unlike
                        // SubTypeID just above.
                        cap.CapacitorTolerance = (byte)drv[ColumnName];
                        break;
                    case "CapacitorTanP":
                        if (drv[ColumnName] != System.DBNull.Value)
                        {
                            cap.CapacitorTanP = (decimal)drv[ColumnName];
                        }
                        else
                        {
                            cap.CapacitorTanP = null;
                        }
                        break;
                    default:
                        // Thrown for any CapacitorColumns name that has no case here.
                        throw new Exception("Column Name" + ColumnName + " not defined in the capacitor builder");
                }
            }

        }
        /// <summary>
        /// Follows the same two-pass order as the capacitor builder: shared Element columns first,
        /// then Diode.DiodeColumns.
        /// </summary>
        internal void BuildDiodeFromDataRowView(DataRowView drv, Diode diode)
        {
            BuildElementFromDataRowView(drv, diode);
            for (int i = 0; i < Diode.DiodeColumns.Length; i++)
            {
                string ColumnName = Diode.DiodeColumns[i];
                switch (ColumnName)
                {
                    case "DiodeTypeID":
                        // Unboxed as byte, unlike the capacitor's sub type, which goes through
                        // Convert.ToByte; a cell of any other integer type throws.
                        diode.DiodeTypeID = (byte)drv[ColumnName];
                        break;
                    case "DiodeTypeName":
                        diode.DiodeTypeName = (string)drv[ColumnName];
                        break;
                    case "DiodeNumChannels":
                        diode.DiodeNumChannels = (byte)drv[ColumnName];
                        break;
                    case "DiodeVoltageForward0":
                        // The forward voltages, forward current, leakage current and breakdown
                        // voltage are required decimals with no DBNull handling.
                        diode.DiodeVoltageForward0 = (decimal)drv[ColumnName];
                        break;
                    case "DiodeVoltageForward":
                        diode.DiodeVoltageForward = (decimal)drv[ColumnName];
                        break;
                    case "DiodeCurrentForward":
                        diode.DiodeCurrentForward = (decimal)drv[ColumnName];
                        break;
                    case "DiodeLeakageCurrent":
                        diode.DiodeLeakageCurrent = (decimal)drv[ColumnName];
                        break;
                    case "DiodeBreakdownVoltage":
                        diode.DiodeBreakdownVoltage = (decimal)drv[ColumnName];
                        break;
                    case "DiodeTimeSwitching":
                        // For this and most later optional diode columns, DBNull sets the property
                        // to null, which clears a value left from an earlier row.
                        if (drv[ColumnName] != System.DBNull.Value)
                        {
                            diode.DiodeTimeSwitching = (decimal)drv[ColumnName];
                        }
                        else
                        {
                            diode.DiodeTimeSwitching = null;
                        }
                        break;
                    case "DiodeReverseRecoveryCharge":
                        if (drv[ColumnName] != System.DBNull.Value)
                        {
                            diode.DiodeReverseRecoveryCharge = (decimal)drv[ColumnName];
                        }
                        else
                        {
                            diode.DiodeReverseRecoveryCharge = null;
                        }
                        break;
                    case "DiodeRJunctionAmbient":
                        if (drv[ColumnName] != System.DBNull.Value)
                        {
                            diode.DiodeRJunctionAmbient = (decimal)drv[ColumnName];
                        }
                        else
                        {
                            diode.DiodeRJunctionAmbient = null;
                        }
                        break;
                    case "DiodeRJunctionCase":
                        // Unlike the other optional diode columns, a DBNull here leaves
                        // DiodeRJunctionCase unchanged instead of setting it to null.
                        if (drv[ColumnName] != System.DBNull.Value)
                        {
                            diode.DiodeRJunctionCase = (decimal)drv[ColumnName];
                        }
                        break;
                    case "DiodePowerDissipationMax":
                        if (drv[ColumnName] != System.DBNull.Value)
                        {
                            diode.DiodePowerDissipationMax = (decimal)drv[ColumnName];
                        }
                        else
                        {
                            diode.DiodePowerDissipationMax = null;
                        }
                        break;
                    case "DiodeJunctionCapacitance":
                        if (drv[ColumnName] != System.DBNull.Value)
                        {
                            diode.DiodeJunctionCapacitance = (decimal)drv[ColumnName];
                        }
                        else
                        {
                            diode.DiodeJunctionCapacitance = null;
                        }
                        break;
                    default:
                        // Thrown for any DiodeColumns name that has no case here.
                        throw new Exception("Column Name" + ColumnName + " not defined in the diode builder");
                }
            }

        }

        /// <summary>
        /// Reads the shared Element columns and then the three Inductor.InductorColumns names; only
        /// the saturation current rating may be DBNull.
        /// </summary>
        internal void BuildInductorFromDataRowView(DataRowView drv, Inductor inductor)
        {
            BuildElementFromDataRowView(drv, inductor);
            for (int i = 0; i < Inductor.InductorColumns.Length; i++)
            {
                string ColumnName = Inductor.InductorColumns[i];
                switch (ColumnName)
                {
                    case "InductorDCR":
                        // DC resistance and RMS current rating are required, so a DBNull in either
                        // throws InvalidCastException.
                        inductor.InductorDCR = (decimal)drv[ColumnName];
                        break;
                    case "InductorSATCurrentRating":
                        if (drv[ColumnName] != System.DBNull.Value)
                        {
                            inductor.InductorSATCurrentRating = (decimal)drv[ColumnName];
                        }
                        else
                        {
                            // An explicit null, so a missing saturation rating never keeps a value
                            // from a previous row.
                            inductor.InductorSATCurrentRating = null;
                        }
                        break;
                    case "InductorRMSCurrentRating":
                        inductor.InductorRMSCurrentRating = (decimal)drv[ColumnName];
                        break;
                    default:
                        throw new Exception("Column Name" + ColumnName + " not defined in the inductor builder");
                }
            }

        }

        /// <summary>
        /// Every MosFET-specific case casts without a DBNull check, so a null cell in any
        /// MosFETColumns column throws InvalidCastException after the Element pass has already
        /// filled the shared fields.
        /// </summary>
        internal void BuildMosfetFromDataRowView(DataRowView drv, MosFET mosfet)
        {
            BuildElementFromDataRowView(drv, mosfet);
            for (int i = 0; i < MosFET.MosFETColumns.Length; i++)
            {
                string ColumnName = MosFET.MosFETColumns[i];
                switch (ColumnName)
                {
                    case "MosFETIsNType":
                        // The N-type flag must be a boxed bool; an integer 0 or 1 fails the cast.
                        mosfet.MosFETIsNType = (bool)drv[ColumnName];
                        break;
                    case "MosFETNumChannels":
                        mosfet.MosFETNumChannels = (byte)drv[ColumnName];
                        break;
                    case "MosFETBreakDownVoltage":
                        // The breakdown voltage, fall time and dead time are unboxed as int, so
                        // those cells must hold Int32 values; the other numeric MosFET columns
                        // must hold decimals.
                        mosfet.MosFETBreakDownVoltage = (int)drv[ColumnName];
                        break;
                    case "MosFETForwardCurrentRating":
                        mosfet.MosFETForwardCurrentRating = (decimal)drv[ColumnName];
                        break;
                    case "MosFETRDSon2_5":
                        // The three on-resistance cases read separate columns, and each name must
                        // match its MosFETColumns entry exactly, including case, for the switch to
                        // reach it.
                        mosfet.MosFETRDSon2_5 = (decimal)drv[ColumnName];
                        break;
                    case "MosFETRDson4_5":
                        mosfet.MosFETRDson4_5 = (decimal)drv[ColumnName];
                        break;
                    case "MosFETRDson10":
                        mosfet.MosFETRDson10 = (decimal)drv[ColumnName];
                        break;
                    case "MosFETRJunctionAmbient":
                        mosfet.MosFETRJunctionAmbient = (decimal)drv[ColumnName];
                        break;
                    case "MosFETRJunctionCase":
                        mosfet.MosFETRJunctionCase = (decimal)drv[ColumnName];
                        break;
                    case "MosFETPowerDissipationMax":
                        mosfet.MosFETPowerDissipationMax = (decimal)drv[ColumnName];
                        break;
                    case "MosFETGateCharge":
                        mosfet.MosFETGateCharge = (decimal)drv[ColumnName];
                        break;
                    case "MosFETGateDrainCharge":
                        mosfet.MosFETGateDrainCharge = (decimal)drv[ColumnName];
                        break;
                    case "MosFETGateSourceCharge":
                        mosfet.MosFETGateSourceCharge = (decimal)drv[ColumnName];
                        break;
                    case "MosFETSwitchCharge":
                        mosfet.MosFETSwitchCharge = (decimal)drv[ColumnName];
                        break;
                    case "MosFETThresholdVoltage":
                        mosfet.MosFETThresholdVoltage = (decimal)drv[ColumnName];
                        break;

                    case "MosFETGateResistance":
                        mosfet.MosFETGateResistance = (decimal)drv[ColumnName];
                        break;
                    case "MosFETCapacitanceOutput":
                        mosfet.MosFETCapacitanceOutput = (decimal)drv[ColumnName];
                        break;
                    case "MosFETReverseRecoveryCharge":
                        mosfet.MosFETReverseRecoveryCharge = (decimal)drv[ColumnName];
                        break;
                    case "MosFETForwardTransconductance":
                        mosfet.MosFETForwardTransconductance = (decimal)drv[ColumnName];
                        break;
                    case "MosFETFallTime":
                        // Unboxed as int like the breakdown voltage; a decimal cell such as 12.0
                        // would throw here.
                        mosfet.MosFETFallTime = (int)drv[ColumnName];
                        break;
                    case "MosFETDeadTime":
                        mosfet.MosFETDeadTime = (int)drv[ColumnName];
                        break;
                    case "MosFET125to25Ratio":
                        // Stored as given; no range check is made on the ratio.
                        mosfet.MosFET125to25Ratio = (decimal)drv[ColumnName];
                        break;

                    default:
                        // Thrown for any MosFETColumns name that has no case in this switch.
                        throw new Exception("Column Name" + ColumnName + " not defined in the inductor builder");
                }
            }

        }

    }
}
