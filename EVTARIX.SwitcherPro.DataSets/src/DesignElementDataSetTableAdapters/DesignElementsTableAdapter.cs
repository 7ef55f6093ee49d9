/*
 * Stores and reads the elements placed in a design, and keeps a per-design copy of each element's
 * catalogue data in step with them. Insert and UpdateDesignElementByDesignID first gather the
 * element's fields and write them to the design element information table, and only then write or
 * update the cross-reference row. Insert looks the GUID up in the shared passive-element table and
 * falls back to the shared virtual-element table. Update fetches the element through a new
 * ElementsTableAdapter instead. GetData reads back through an inner join on that information
 * table, so a cross-reference row only appears once its information row exists. GetDataByDualFets
 * narrows the base query to MOSFETs with more than one channel, copying the matches into a new
 * table.
 */
using System;
using System.ComponentModel;
using System.Data;
using VistaDB.Provider;
using System.Data.Common;
using System.Diagnostics;
using System.Collections.Generic;
using System.Configuration;

using MelviDor.PartsLibrary;
using MelviDor.PartsLibrary.Elements;

using EVTARIX.SwitcherPro.DataSets.Core;
using EVTARIX.SwitcherPro.DataSets.ElementDataSetTableAdapters;
using EVTARIX.SwitcherPro.DataSets.Core.DesignElementDataSetTableAdapters;

namespace EVTARIX.SwitcherPro.DataSets.DesignElementDataSetTableAdapters
{
    /// <summary>
    /// Represents the connection and commands used to retrieve and save data.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("Code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public class DesignElementsTableAdapter : Core.DesignElementDataSetTableAdapters.DesignElementsTableAdapter
    {
        /// <summary>
        /// Insert a new design element into the db
        /// </summary>
        /// <param name="DesignID"></param>
        /// <param name="ElementGUID"></param>
        /// <param name="ElementPosition"></param>
        /// <param name="Quantity"></param>
        /// <param name="ElementName"></param>
        /// <param name="IsElementLocked"></param>
        /// <param name="IsVisible"></param>
        /// <param name="SocketTypeID"></param>
        /// <param name="IsReadOnly"></param>
        /// <remarks>We need to check if this a virtual element or not before adding it to the design element table.  If it is not
        /// virtual, we need to add its information to the design element information table</remarks>
        /// <returns></returns>
        public override int Insert(Nullable<int> DesignID, Nullable<System.Guid> ElementGUID, Nullable<int> ElementPosition, Nullable<byte> Quantity, string ElementName, Nullable<bool> IsElementLocked, Nullable<bool> IsVisible, Nullable<byte> SocketTypeID, Nullable<bool> IsReadOnly)
        {
            // Filter expression for DataTable.Select; the GUID is formatted with "D", which gives
            // 32 hex digits in hyphen-separated groups, 36 characters in all, quoted as a string
            // literal.
            const string whereCriteria = "GUID = '{0}'";
            
            // Passive elements are looked up in the passive element table first; any other element
            // is treated as a virtual element.
            string strWhereClause = string.Format(whereCriteria, ElementGUID.Value.ToString("D"));
            // The passive table is a shared static instance, so no database call happens here. The
            // cast to ElementsRow[] depends on that instance being the typed ElementsDataTable,
            // whose Select builds its result array from its own row type.
            Core.ElementDataSet.ElementsRow[] foundRows = (Core.ElementDataSet.ElementsRow[])ElementsTableAdapter.GetPassiveElementDataTableInstance.Select(
                strWhereClause);

            // Only a single match takes this branch. No match, or two or more rows with the same
            // GUID, falls through to the virtual-element path.
            if ( foundRows.Length == 1) // If an electrical component is found in the data row
            {
                // The Element is filled column by column and then passed to the private helper
                // that writes the design element information row.
                Element element = new Element();
                Core.ElementDataSet.ElementsRow elementsRow = foundRows[0];

                // Every column of the passive table must have a case below. The default case
                // throws, so adding a column to that table without adding a case here makes every
                // Insert of a passive element fail.
                foreach (DataColumn dataColumn in elementsRow.Table.Columns)
                {
                    string columnName = dataColumn.ColumnName;

                    switch (columnName)
                    {
                        case "GUID":
                            // GUID, manufacturer, part number, the not-recommended flag, type and
                            // package ID are read without a null test. The typed getter throws a
                            // StrongTypingException if any of them holds DBNull, so these columns
                            // must be filled for every passive element.
                            element.GUID = elementsRow.GUID;
                            break;
                        case "ElementManufacturerID":
                            element.ManufacturerID = elementsRow.ElementManufacturerID;
                            break;
                        case "ElementPartNumber":
                            element.ElementPartNumber = elementsRow.ElementPartNumber;
                            break;
                        case "ElementSimpleDescription":
                            // Nullable columns are tested first because the typed property throws
                            // on DBNull. When the value is null the Element property keeps its
                            // default, and that default is what reaches the information table.
                            if (!elementsRow.IsElementSimpleDescriptionNull())
                            {
                                element.ElementSimpleDescription = elementsRow.ElementSimpleDescription;
                            }
                            break;
                        case "ElementNotRecommendForNewDesign":
                            element.ElementNotRecommendForNewDesign = elementsRow.ElementNotRecommendForNewDesign;
                            break;
                        case "ElementType":
                            element.TypeID = elementsRow.ElementType;
                            break;
                        case "ElementValue":
                            if (!elementsRow.IsElementValueNull())
                            {
                                element.ElementValue = elementsRow.ElementValue;
                            }
                            break;
                        case "ElementPackageID":
                            element.PackageID = elementsRow.ElementPackageID;
                            break;
                        case "TypeName":
                            element.TypeName = elementsRow.TypeName;
                            break;
                        case "PackageName":
                            element.PackageName = elementsRow.PackageName;
                            break;
                        case "PackageArea":
                            if (!elementsRow.IsPackageAreaNull())
                            {
                                element.PackageArea = elementsRow.PackageArea;
                            }
                            break;
                        case "PackageHeight":
                            if (!elementsRow.IsPackageHeightNull())
                            {
                                element.PackageHeight = elementsRow.PackageHeight;
                            }
                            break;
                        case "PackageLength":
                            if (!elementsRow.IsPackageLengthNull())
                            {
                                element.PackageLength = elementsRow.PackageLength;
                            }
                            break;
                        case "PackageWidth":
                            if (!elementsRow.IsPackageWidthNull())
                            {
                                element.PackageWidth = elementsRow.PackageWidth;
                            }
                            break;
                        case "PinCount":
                            if (!elementsRow.IsPinCountNull())
                            {
                                element.PinCount = elementsRow.PinCount;
                            }
                            break;
                        case "TypicalWorstCaseLoss":
                            if (!elementsRow.IsTypicalWorstCaseLossNull())
                            {
                                element.TypicalWorstCaseLoss = elementsRow.TypicalWorstCaseLoss;
                            }
                            break;
                        case "Cost1K":
                            if (!elementsRow.IsCost1KNull())
                            {
                                element.Cost1K = elementsRow.Cost1K;
                            }
                            break;
                        case "Cost1M":
                            if (!elementsRow.IsCost1MNull())
                            {
                                element.Cost1M = elementsRow.Cost1M;
                            }
                            break;
                        case "MountTypeID":
	                        // Mount type, region and manufacturer name are also read without a
	                        // null test, so a DBNull in any of them throws here.
	                        element.MountTypeID = elementsRow.MountTypeID;
                            break;
                        case "MountTypeName":
	                        element.MountTypeName = elementsRow.MountTypeName;
                            break;
                        case "RegionID":
	                        element.RegionID = elementsRow.RegionID;
                            break;
                        case "RegionName":
	                        element.RegionName = elementsRow.RegionName;
                            break;
                        case "ManufacturerName":
	                        element.ManufacturerName = elementsRow.ManufacturerName;
                            break;
                        case "TemperatureAmbMin":
                            if (!elementsRow.IsTemperatureAmbMinNull())
                            {
                                // The row's TemperatureAmbMin column maps to the Element's
                                // ElementPackageTemperatureAmbMin property; the names differ only
                                // on the Element side.
                                element.ElementPackageTemperatureAmbMin = elementsRow.TemperatureAmbMin;
                            }
                            break;
                        case "TemperatureAmbMax":
                            if (!elementsRow.IsTemperatureAmbMaxNull())
                            {
                                element.ElementPackageTemperatureAmbMax = elementsRow.TemperatureAmbMax;
                            }
                            break;
                        default:
                            // Reached for any column not named above. Its message carries the
                            // column and table name, which shows which case is missing.
                            throw new Exception("Column " + columnName + " is not defined in the FillDataTable method for " + elementsRow.Table.TableName);
                    }
                }
                // This write must come before the cross-reference insert below. GetData joins on
                // the information table, so a cross-reference row without its information row is
                // left out of every GetData result.
                InsertOrUpdateDesignElementInformation(element);
            }
			else
            {
                // The virtual-element lookup assumes the GUID is present in the virtual table. It
                // indexes the first match without checking the count.
                this.InsertOrUpdateVirtualDeisgnElementInformation(ElementGUID);
            }

            // ElementGuid is the only identifying value stored in the cross-reference table.
            // Element details come back through the join with DesignElementInformation instead.
            string strVistaDBSql = @"Insert into DesignElementXRef (DesignID, ElementPosition, Quantity, ElementName, IsElementLocked, IsVisible, SocketTypeID, IsReadOnly, ElementGuid)
									values(@DesignID,@ElementPosition,@Quantity,@ElementName,@IsElementLocked,@IsVisible,@SocketTypeID,@IsReadOnly,@ElementGuid)";

            //Responsible for inserting the design element into the VistaDB db
            VistaDBCommand cmd = new VistaDBCommand();
            cmd.CommandText = strVistaDBSql;
            // Each nullable argument is boxed into the parameter value. An empty Nullable, such as
            // a DesignID with no value, boxes to null and becomes DBNull in AddParameter.
            AddParameter(cmd, "@DesignID", DesignID);
            AddParameter(cmd, "@ElementPosition", ElementPosition);
            AddParameter(cmd, "@Quantity", Quantity);
            AddParameter(cmd, "@ElementName", ElementName);
            AddParameter(cmd, "@IsElementLocked", IsElementLocked);
            AddParameter(cmd, "@IsVisible", IsVisible);
            AddParameter(cmd, "@SocketTypeID", SocketTypeID);
            AddParameter(cmd, "@IsReadOnly", IsReadOnly);
            AddParameter(cmd, "@ElementGuid", ElementGUID);

            // The connection string is read from application configuration under this name on
            // every call. GetData uses the same name, so both methods always reach the same
            // database.
            string connectionString = ConfigurationManager.ConnectionStrings["SwitcherProConnectionStringDbo"].ConnectionString;
            // The using block disposes the connection even if ExecuteNonQuery throws, so a failed
            // insert does not leave it open.
            using (VistaDBConnection con = new VistaDBConnection(connectionString))
            {
                cmd.Connection = con;
                con.Open();
                // ExecuteNonQuery returns the number of rows inserted, which is 1 for this
                // single-row INSERT when it succeeds. That count is what Insert returns.
                int insertedValue = cmd.ExecuteNonQuery();
                con.Close();

                return insertedValue;
            }
        }

        /// <summary>
        /// Adds a named parameter to the command, using DBNull for a missing value
        /// </summary>
        /// <param name="command"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        private static void AddParameter(DbCommand command, string name, object value)
        {
            // CreateParameter gives a parameter of the command's own provider type, so this helper
            // works with the VistaDBCommand instances built above.
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // A boxed empty Nullable is null, so a missing value is sent as DBNull.Value. For
            // example, a SocketTypeID with no value reaches the insert as a database NULL.
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Get a list of designs elements based on their DesignID
        /// </summary>
        /// <param name="DesignID"></param>
        /// <returns></returns>
        /// <remarks>This function will return a list of design elements for a given design ID and inserts this information in a datatable.</remarks>
        public Core.DesignElementDataSet.DesignElementsDataTable GetData(Nullable<int> DesignID)
        {
            // DesignID is written into the SQL text rather than passed as a parameter. DesignID =
            // 7 yields the clause "(DesignElementXRef.DesignID =7)". Rows come back ordered by
            // ElementPosition, and the inner join drops cross-reference rows that have no matching
            // information row.
            string strVistaDBSql = string.Format(
                @"SELECT		DesignElementXRef.ElementGUID, 
													DesignElementXRef.ElementPosition, 
													DesignElementXRef.Quantity,
													DesignElementXRef.ElementName, 
													DesignElementXRef.IsElementLocked,
													DesignElementXRef.IsVisible, 
													DesignElementXRef.SocketTypeID,
													DesignElementXRef.IsReadOnly,
													DesignElementInformation.ElementPartNumber, 
													DesignElementInformation.ElementType, 
													DesignElementInformation.ElementValue
										FROM        DesignElementXRef 
													INNER JOIN  DesignElementInformation ON DesignElementXRef.ElementGUID = DesignElementInformation.GUID
										WHERE     (DesignElementXRef.DesignID ={0})
										ORDER BY DesignElementXRef.ElementPosition", DesignID);

            // The command gets a connection but is never opened here. The data adapter below takes
            // care of that.
            VistaDBCommand cmd = new VistaDBCommand();
            cmd.CommandText = strVistaDBSql;

            string connectionString = ConfigurationManager.ConnectionStrings["SwitcherProConnectionStringDbo"].ConnectionString;
            VistaDBConnection con = new VistaDBConnection(connectionString);
            cmd.Connection = con;

            // DbDataAdapter.Fill opens a closed connection for the read and closes it again
            // afterwards.
            VistaDBDataAdapter da = new VistaDBDataAdapter(cmd);
            Core.DesignElementDataSet.DesignElementsDataTable dt = new Core.DesignElementDataSet.DesignElementsDataTable();
            // Fill maps result columns onto the typed table by name. The columns this SELECT does
            // not return stay unfilled in each row.
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Update a design element record based on its DesignID.
        /// </summary>
        /// <param name="DesignID"></param>
        /// <param name="ElementGUID"></param>
        /// <param name="ElementPosition"></param>
        /// <param name="Quantity"></param>
        /// <param name="ElementName"></param>
        /// <param name="IsElementLocked"></param>
        /// <param name="IsVisible"></param>
        /// <param name="SocketTypeID"></param>
        /// <param name="IsReadOnly"></param>
        /// <remarks> We need to populate the design element information table with its appropriate value before adding or updating
        /// the module to a design</remarks>
        /// <returns></returns>
        public override int UpdateDesignElementByDesignID(Nullable<int> DesignID, Nullable<System.Guid> ElementGUID, Nullable<int> ElementPosition, Nullable<byte> Quantity, string ElementName, Nullable<bool> IsElementLocked, Nullable<bool> IsVisible, Nullable<byte> SocketTypeID, Nullable<bool> IsReadOnly)
        {
            Core.ElementDataSet.ElementsDataTable elementDataSetElementList = new Core.ElementDataSet.ElementsDataTable();
            ElementsTableAdapter elementTableAdapter = new ElementsTableAdapter();

            // The element is read through a new ElementsTableAdapter rather than the shared
            // passive and virtual tables used by Insert. Rows[0] requires at least one row for the
            // GUID; an empty result throws before anything is written.
            elementDataSetElementList = elementTableAdapter.GetData(ElementGUID);
            Core.ElementDataSet.ElementsRow elementDataSetRow = (Core.ElementDataSet.ElementsRow)elementDataSetElementList.Rows[0];
            Element element = new Element();

            //Responsible for retrieving columns from the row
            foreach (DataColumn column in elementDataSetElementList.Columns)
            {
                string columnName = column.ColumnName;
                switch (columnName)
                {
                    case "GUID":
                        // GUID, manufacturer ID and part number have no DBNull test, so a null in
                        // any of them fails the cast. Here ElementNotRecommendForNewDesign is
                        // tested for DBNull, unlike the Insert path.
                        element.GUID = (System.Guid)elementDataSetRow[columnName];
                        break;
                    case "ElementManufacturerID":
                        element.ManufacturerID = (int)elementDataSetRow[columnName];
                        break;
                    case "ElementValue":
                        // A DBNull value is skipped, and the Element keeps its default for that
                        // property.
                        if (elementDataSetRow[columnName] != System.DBNull.Value)
                        {
                            element.ElementValue = (decimal)elementDataSetRow[columnName];
                        }
                        break;
                    case "ElementPartNumber":
                        element.ElementPartNumber = (string)elementDataSetRow[columnName];
                        break;
                    case "ElementSimpleDescription":
                        if (elementDataSetRow[columnName] != System.DBNull.Value)
                        {
                            element.ElementSimpleDescription = (string)elementDataSetRow[columnName];
                        }
                        break;
                    case "ElementNotRecommendForNewDesign":
                        if (elementDataSetRow[columnName] != System.DBNull.Value)
                        {
                            element.ElementNotRecommendForNewDesign = (bool)elementDataSetRow[columnName];
                        }
                        break;
                    case "ElementType":
                        if (elementDataSetRow[columnName] != System.DBNull.Value)
                        {
                            element.TypeID = (byte)elementDataSetRow[columnName];
                        }
                        break;
                    case "TypeName":
                        if (elementDataSetRow[columnName] != System.DBNull.Value)
                        {
                            element.TypeName = (string)elementDataSetRow[columnName];
                        }
                        break;
                    case "ElementPackageID":
                        if (elementDataSetRow[columnName] != System.DBNull.Value)
                        {
                            element.PackageID = (int)elementDataSetRow[columnName];
                        }
                        break;
                    case "PackageName":
                        if (elementDataSetRow[columnName] != System.DBNull.Value)
                        {
                            element.PackageName = (string)elementDataSetRow[columnName];
                        }
                        break;
                    case "PackageArea":
                        if (elementDataSetRow[columnName] != System.DBNull.Value)
                        {
                            element.PackageArea = (decimal)elementDataSetRow[columnName];
                        }
                        break;
                    case "PackageLength":
                        if (elementDataSetRow[columnName] != System.DBNull.Value)
                        {
                            element.PackageLength = (decimal)elementDataSetRow[columnName];
                        }
                        break;
                    case "PackageWidth":
                        if (elementDataSetRow[columnName] != System.DBNull.Value)
                        {
                            element.PackageWidth = (decimal)elementDataSetRow[columnName];
                        }
                        break;
                    case "PackageHeight":
                        if (elementDataSetRow[columnName] != System.DBNull.Value)
                        {
                            element.PackageHeight = (decimal)elementDataSetRow[columnName];
                        }
                        break;
                    case "PinCount":
                        if (elementDataSetRow[columnName] != System.DBNull.Value)
                        {
                            element.PinCount = (byte)elementDataSetRow[columnName];
                        }
                        break;
                    case "TypicalWorstCaseLoss":
                        if (elementDataSetRow[columnName] != System.DBNull.Value)
                        {
                            element.TypicalWorstCaseLoss = (decimal)elementDataSetRow[columnName];
                        }
                        break;
                    case "Cost1K":
                        if (elementDataSetRow[columnName] != System.DBNull.Value)
                        {
                            element.Cost1K = (decimal)elementDataSetRow[columnName];
                        }
                        break;
                    case "Cost1M":
                        if (elementDataSetRow[columnName] != System.DBNull.Value)
                        {
                            element.Cost1M = (decimal)elementDataSetRow[columnName];
                        }
                        break;
                    case "MountTypeID":
                        if (elementDataSetRow[columnName] != System.DBNull.Value)
                        {
                            element.MountTypeID = (byte)elementDataSetRow[columnName];
                        }                        
                        break;
                    case "MountTypeName":
                        if (elementDataSetRow[columnName] != System.DBNull.Value)
                        {
                            element.MountTypeName = (string)elementDataSetRow[columnName];
                        }     
                        break;
                    case "RegionID":
                        if (elementDataSetRow[columnName] != System.DBNull.Value)
                        {
                            element.RegionID = (byte)elementDataSetRow[columnName];
                        }     
                        break;
                    case "RegionName":
                        if (elementDataSetRow[columnName] != System.DBNull.Value)
                        {
                            element.RegionName = (string)elementDataSetRow[columnName];
                        }     
                        break;
                    case "ManufacturerName":
                        if (elementDataSetRow[columnName] != System.DBNull.Value)
                        {
                            element.ManufacturerName = (string)elementDataSetRow[columnName];
                        } 
                        break;
                    case "TemperatureAmbMin":
                        if (elementDataSetRow[columnName] != System.DBNull.Value)
                        {
                            element.ElementPackageTemperatureAmbMin = (Int16)elementDataSetRow[columnName];
                        }                         
                        break;
                    case "TemperatureAmbMax":
                        if (elementDataSetRow[columnName] != System.DBNull.Value)
                        {
                            element.ElementPackageTemperatureAmbMax= (Int16)elementDataSetRow[columnName];
                        } 
                        break;
                    default:
                        // Any column of the fetched table that is not listed above stops the
                        // update before either table is written.
                        throw new Exception("Column Name" + columnName + " not defined in the element builder");
                }
            }//foreach
            // The information row is written before the cross-reference update, matching the order
            // used by Insert.
            InsertOrUpdateDesignElementInformation(element);

            // The base method does the actual cross-reference update; its affected-row count is
            // returned unchanged.
            int updatedRows = base.UpdateDesignElementByDesignID(DesignID, ElementGUID, ElementPosition, Quantity, ElementName, IsElementLocked, IsVisible, SocketTypeID, IsReadOnly);
            return updatedRows;
        }

        /// <summary>
        /// Get a data table containing all design elements with only the dual fets uses.
        /// </summary>
        /// <param name="DesignID"></param>
        /// <returns></returns>
        /// <remarks>This function will return a data table of design elements (GetDataByDesignIDAndDualsFets) with only dual fets in it.  To do
        /// this, we first need to run this command to get all the dual fets of the design and insert into a data table. Afterwards,
        /// we check to see if the fet in the list of dual fets is in the dataable that GetDataByDesignIDAndDualsFets returns.</remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("EVTARIX.SwitcherPro.DataSets.Core", "0.1")]
        public virtual Core.DesignElementDataSet.DesignElementsDataTable GetDataByDualFets(Nullable<int> DesignID)
        {
            // The base query returns the design's candidate rows. They are filtered below against
            // the MOSFET library, not against anything in the returned table.
            Core.DesignElementDataSet.DesignElementsDataTable dt = base.GetDataByDualFets(DesignID);

            List<MosFET> listOfMosFets = null;
            // LibraryManager.Instance is a shared instance, and the full MOSFET list is fetched
            // from its repository on every call to this method.
            LibraryManager libraryManager = LibraryManager.Instance;
            listOfMosFets = libraryManager.MosFETRepository.GetDataMosFETview();

            List<MosFET> listOfDualMosFets = null;
            // Only MOSFETs with more than one channel are kept. For example, a part with
            // MosFETNumChannels 1 or 0 is dropped and one with 2 is kept.
            listOfDualMosFets = listOfMosFets.FindAll(
                (MosFET listItem) =>
                {
                    if (listItem.MosFETNumChannels <= 1)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                });
            
            // A new table is filled instead of removing rows from dt, so the base table is left
            // unchanged while it is being looped over.
            Core.DesignElementDataSet.DesignElementsDataTable newDataTable = new Core.DesignElementDataSet.DesignElementsDataTable();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Core.DesignElementDataSet.DesignElementsRow MosfetRowUsedInTheDesign = (Core.DesignElementDataSet.DesignElementsRow)dt.Rows[i];
                MosFET mosFet = null;

                // List.Find returns the first MOSFET whose GUID equals the row's ElementGUID, or
                // null when none of the dual MOSFETs match.
                mosFet = listOfDualMosFets.Find(
                    (MosFET listItem) =>
                    {
                        if (listItem.GUID == MosfetRowUsedInTheDesign.ElementGUID)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    });

                // A null result means the row's element is not a multi-channel MOSFET, so the row
                // is left out. Rows that are kept stay in the base query's order.
                if( mosFet != null )
                {
                    CloneDataRowAndAddToTable(MosfetRowUsedInTheDesign, ref newDataTable);
                }
            } // for

            return newDataTable;
        }

        /// <summary>
        /// Clone a datarow from one data table into a new data table using the DesignsDataRow and DesignsDataTable
        /// </summary>
        /// <param name="dataRow"></param>
        /// <param name="newDataTable"></param>
        private void CloneDataRowAndAddToTable(Core.DesignElementDataSet.DesignElementsRow dataRow, ref Core.DesignElementDataSet.DesignElementsDataTable newDataTable)
        {
            // Any source column missing from the target is added with the same name and type. When
            // both tables are DesignElementsDataTable instances, every column already exists and
            // none is added.
            foreach (DataColumn dataColumn in dataRow.Table.Columns)
            {
                string columnName = dataColumn.ColumnName;
                if (newDataTable.Columns.IndexOf(columnName) < 0)
                {
                    DataColumn CloneDataColumn = new DataColumn(dataColumn.ColumnName, dataColumn.DataType);
                    newDataTable.Columns.Add(CloneDataColumn);
                }                   
            }

            // NewDesignElementsRow creates a detached row with the target table's schema. It has
            // to be created after the columns are added so that it includes them.
            Core.DesignElementDataSet.DesignElementsRow newDataRow = newDataTable.NewDesignElementsRow();
            
            foreach (DataColumn dataColumn in dataRow.Table.Columns)
            {
                string columnName = dataColumn.ColumnName;
                // Values are copied by column name, so column order in the two tables does not
                // matter. DBNull values are copied as they are.
                newDataRow[columnName] = dataRow[columnName];
            }
            // Rows.Add attaches the row and applies the target table's constraints to the copied
            // values.
            newDataTable.Rows.Add(newDataRow);            
        }

        /// <summary>
        /// Inserts Virtual Design element by its guid into a the Element Information Table
        /// </summary>
        /// <param name="GUID"></param>
        /// <returns></returns>
        public override int InsertOrUpdateVirtualDeisgnElementInformation(Nullable<System.Guid> GUID)
        {            
            // The virtual-element table is a shared static instance, so the lookup stays in
            // memory.
            Core.ElementDataSet.ElementsDataTable virtualTableOfElements = ElementsTableAdapter.GetVirtualElementDataTableInstance;
            // Guid.ToString() with no format uses the same hyphenated "D" form as Insert, so both
            // lookups produce the same filter text for a given GUID.
            System.Data.DataRow[] foundRows = virtualTableOfElements.Select("GUID = '" + GUID.Value.ToString() + "'");
            // The first match is used without a count check, so a GUID missing from the virtual
            // table throws IndexOutOfRangeException here.
            Core.ElementDataSet.ElementsRow elementsRow = (Core.ElementDataSet.ElementsRow)foundRows[0];

            // Null columns are mapped by hand because the typed getters throw on DBNull. A null
            // description becomes an empty string, and null decimals and temperatures become empty
            // Nullables. PinCount and the other fields are passed directly, so they must not be
            // null. The base method's return value is passed back to the caller.
            return base.InsertOrUpdateDesignElementInformation(
                elementsRow.GUID,
                elementsRow.ElementPartNumber,
                (elementsRow.IsElementSimpleDescriptionNull() ? "" : elementsRow.ElementSimpleDescription),
                elementsRow.ElementNotRecommendForNewDesign,
                elementsRow.ElementType,
                (elementsRow.IsElementValueNull() ? (Decimal?)null : elementsRow.ElementValue),
                elementsRow.ElementPackageID,
                elementsRow.PackageName,
                (elementsRow.IsPackageAreaNull() ? (Decimal?)null : elementsRow.PackageArea),
                (elementsRow.IsPackageHeightNull() ? (Decimal?)null : elementsRow.PackageHeight),
                (elementsRow.IsPackageLengthNull() ? (Decimal?)null : elementsRow.PackageLength),
                (elementsRow.IsPackageWidthNull() ? (Decimal?)null : elementsRow.PackageWidth),
                (elementsRow.IsTypicalWorstCaseLossNull() ? (Decimal?)null : elementsRow.TypicalWorstCaseLoss),
                elementsRow.PinCount,
                (elementsRow.IsTemperatureAmbMinNull() ? (Int16?)null : elementsRow.TemperatureAmbMin),
                (elementsRow.IsTemperatureAmbMaxNull() ? (Int16?)null : elementsRow.TemperatureAmbMax),
                elementsRow.MountTypeName,
                elementsRow.MountTypeID,
                elementsRow.ElementManufacturerID,
                elementsRow.ManufacturerName,
                elementsRow.RegionID,
                elementsRow.RegionName,
                (elementsRow.IsCost1KNull() ? (Decimal?)null : elementsRow.Cost1K),
                (elementsRow.IsCost1MNull() ? (Decimal?)null : elementsRow.Cost1M)
                );
        }

        /// <summary>
        /// Overload that takes an Element and hands its properties to the base field-list method in
        /// that method's parameter order. The explicit base call reaches the field-list version
        /// rather than this one. Its return value is discarded, so Insert and Update return only
        /// their cross-reference row counts.
        /// </summary>
        private void InsertOrUpdateDesignElementInformation(Element element)
        {
            base.InsertOrUpdateDesignElementInformation(
                element.GUID,
                element.ElementPartNumber,
                element.ElementSimpleDescription,
                element.ElementNotRecommendForNewDesign,
                element.TypeID,
                element.ElementValue,
                element.PackageID,
                element.PackageName,
                element.PackageArea,
                element.PackageHeight,
                element.PackageLength,
                element.PackageWidth,
                element.TypicalWorstCaseLoss,
                element.PinCount,
                element.ElementPackageTemperatureAmbMin,
                element.ElementPackageTemperatureAmbMax,
                element.MountTypeName,
                element.MountTypeID,
                element.ManufacturerID,
                element.ManufacturerName,
                element.RegionID,
                element.RegionName,
                element.Cost1K,
                element.Cost1M);
        }
    }
}
