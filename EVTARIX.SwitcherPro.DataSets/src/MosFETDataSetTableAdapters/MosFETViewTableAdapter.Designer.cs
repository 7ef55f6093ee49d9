using System;
using System.Collections.Generic;
using System.Linq;
using MelviDor.PartsLibrary;
using MelviDor.PartsLibrary.Elements;

namespace EVTARIX.SwitcherPro.DataSets.MosFETDataSetTableAdapters
{
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("Code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public class MosFETViewTableAdapter
    {
        private void FillDataTableWithProFrameWorkMosFETList(ref EVTARIX.SwitcherPro.DataSets.MosFETDataSet.MosFETViewDataTable dataTable,
            List<MosFET> mosfetList)
        {
            dataTable.Rows.Clear();

            EVTARIX.SwitcherPro.DataSets.MosFETDataSet.MosFETViewRow mosfetViewRow;
            foreach (MosFET mosfetView in mosfetList)
            {
                mosfetViewRow = dataTable.NewMosFETViewRow();
                foreach (System.Data.DataColumn col in dataTable.Columns)
                {
                    string columnName = col.ColumnName;
                    switch (columnName)
                    {
                        case "GUID":
                            mosfetViewRow.GUID = mosfetView.GUID;
                            break;
                        case "ElementManufacturerID":
                            mosfetViewRow.ElementManufacturerID = mosfetView.ManufacturerID;
                            break;
                        case "ElementPartNumber":
                            mosfetViewRow.ElementPartNumber = mosfetView.ElementPartNumber;
                            break;
                        case "ElementSimpleDescription":
                            mosfetViewRow.ElementSimpleDescription = mosfetView.ElementSimpleDescription;
                            break;
                        case "ElementNotRecommendForNewDesign":
                            mosfetViewRow.ElementNotRecommendForNewDesign = mosfetView.ElementNotRecommendForNewDesign;
                            break;
                        case "ElementType":
                            mosfetViewRow.ElementType = mosfetView.TypeID;
                            break;
                        case "ElementValue":
                            if (mosfetView.ElementValue != null) mosfetViewRow.ElementValue = mosfetView.ElementValue.Value;
                            break;
                        case "ElementPackageID":
                            mosfetViewRow.ElementPackageID = mosfetView.PackageID;
                            break;
                        case "MosFETIsNType": mosfetViewRow.MosFETIsNType = mosfetView.MosFETIsNType;
                            break;

                        case "MosFETNumChannels": mosfetViewRow.MosFETNumChannels = mosfetView.MosFETNumChannels;
                            break;
                        case "MosFETBreakDownVoltage": mosfetViewRow.MosFETBreakDownVoltage = mosfetView.MosFETBreakDownVoltage;
                            break;

                        case "MosFETForwardCurrentRating": mosfetViewRow.MosFETForwardCurrentRating = mosfetView.MosFETForwardCurrentRating;
                            break;
                        case "MosFETRDSon2_5": mosfetViewRow.MosFETRDSon2_5 = mosfetView.MosFETRDSon2_5;
                            break;
                        case "MosFETRDson4_5": mosfetViewRow.MosFETRDson4_5 = mosfetView.MosFETRDson4_5;
                            break;
                        case "MosFETRDson10": mosfetViewRow.MosFETRDson10 = mosfetView.MosFETRDson10;
                            break;
                        case "MosFETRJunctionAmbient": mosfetViewRow.MosFETRJunctionAmbient = mosfetView.MosFETRJunctionAmbient;
                            break;
                        case "MosFETRJunctionCase": mosfetViewRow.MosFETRJunctionCase = mosfetView.MosFETRJunctionCase;
                            break;
                        case "MosFETPowerDissipationMax": mosfetViewRow.MosFETPowerDissipationMax = mosfetView.MosFETPowerDissipationMax;
                            break;

                        case "MosFETGateCharge": mosfetViewRow.MosFETGateCharge = mosfetView.MosFETGateCharge;
                            break;
                        case "MosFETGateDrainCharge": mosfetViewRow.MosFETGateDrainCharge = mosfetView.MosFETGateDrainCharge;
                            break;
                        case "MosFETGateSourceCharge": mosfetViewRow.MosFETGateSourceCharge = mosfetView.MosFETGateSourceCharge;
                            break;
                        case "MosFETSwitchCharge": mosfetViewRow.MosFETSwitchCharge = mosfetView.MosFETSwitchCharge;
                            break;
                        case "MosFETThresholdVoltage": mosfetViewRow.MosFETThresholdVoltage = mosfetView.MosFETThresholdVoltage;
                            break;
                        case "MosFETGateResistance": mosfetViewRow.MosFETGateResistance = mosfetView.MosFETGateResistance;
                            break;
                        case "MosFETCapacitanceOutput": mosfetViewRow.MosFETCapacitanceOutput = mosfetView.MosFETCapacitanceOutput;
                            break;
                        case "MosFETReverseRecoveryCharge": mosfetViewRow.MosFETReverseRecoveryCharge = mosfetView.MosFETReverseRecoveryCharge;
                            break;

                        case "MosFETForwardTransconductance": mosfetViewRow.MosFETForwardTransconductance = mosfetView.MosFETForwardTransconductance;
                            break;
                        case "ManufacturerName":
                            mosfetViewRow.ManufacturerName = mosfetView.ManufacturerName;
                            break;
                        case "PackageName":
                            mosfetViewRow.PackageName = mosfetView.PackageName;
                            break;
                        case "MountTypeID":
                            mosfetViewRow.MountTypeID = mosfetView.MountTypeID;
                            break;
                        case "MountTypeName":
                            mosfetViewRow.MountTypeName = mosfetView.MountTypeName;
                            break;
                        case "RegionID":
                            mosfetViewRow.RegionID = mosfetView.RegionID;
                            break;
                        case "Area":
                            if (mosfetView.PackageArea != null) mosfetViewRow.Area = mosfetView.PackageArea.Value;
                            break;
                        case "Height":
                            if (mosfetView.PackageHeight != null) mosfetViewRow.Height = mosfetView.PackageHeight.Value;
                            break;
                        case "Length":
                            if (mosfetView.PackageLength != null) mosfetViewRow.Length = mosfetView.PackageLength.Value;
                            break;
                        case "Width":
                            if (mosfetView.PackageWidth != null) mosfetViewRow.Width = mosfetView.PackageWidth.Value;
                            break;
                        case "TypicalWorstCaseLoss":
                            if (mosfetView.TypicalWorstCaseLoss != null) mosfetViewRow.TypicalWorstCaseLoss = mosfetView.TypicalWorstCaseLoss.Value;
                            break;
                        case "PinCount":
                            if (mosfetView.PinCount != null) mosfetViewRow.PinCount = mosfetView.PinCount.Value;
                            break;
                        case "Cost1K":
                            if (mosfetView.Cost1K != null) mosfetViewRow.Cost1K = mosfetView.Cost1K.Value;
                            break;
                        case "Cost1M":
                            if (mosfetView.Cost1M != null) mosfetViewRow.Cost1M = mosfetView.Cost1M.Value;
                            break;
                        case "RegionName":
                            mosfetViewRow.RegionName = mosfetView.RegionName;
                            break;
                        case "MosFETDeadTime":
                            mosfetViewRow.MosFETDeadTime = mosfetView.MosFETDeadTime;
                            break;

                        case "MosFETFallTime":
                            mosfetViewRow.MosFETFallTime = mosfetView.MosFETFallTime;
                            break;

                        case "MosFET125to25Ratio":
                            mosfetViewRow.MosFET125to25Ratio = mosfetView.MosFET125to25Ratio;
                            break;

                        default:
                            throw new Exception("Column " + columnName + " is not defined in the FillDataTable method for " + dataTable.TableName);
                    }

                }
                dataTable.Rows.Add(mosfetViewRow);
            }

        }
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual MosFETDataSet.MosFETViewDataTable GetDataMosFETview()
        {

            MosFETDataSet.MosFETViewDataTable dataTable = new MosFETDataSet.MosFETViewDataTable();
            LibraryManager libManager = LibraryManager.Instance;
            List<MosFET> mosfetList = null;
            mosfetList = libManager.MosFETRepository.GetDataMosFETview();

            FillDataTableWithProFrameWorkMosFETList(ref dataTable, mosfetList);

            return dataTable;
        }

        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual MosFETDataSet.MosFETViewDataTable GetDataByID(System.Nullable<global::System.Guid> GUID)
        {
            MosFETDataSet.MosFETViewDataTable dataTable = new MosFETDataSet.MosFETViewDataTable();
            LibraryManager libManager = LibraryManager.Instance;
            List<MosFET> mosfetList = null;
            mosfetList = libManager.MosFETRepository.GetDataByID(GUID.Value);

            FillDataTableWithProFrameWorkMosFETList(ref dataTable, mosfetList);
            return dataTable;
        }

        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual MosFETDataSet.MosFETViewDataTable GetDataByPartNumber(string PartNumber)
        {
            MosFETDataSet.MosFETViewDataTable dataTable = new MosFETDataSet.MosFETViewDataTable();
            LibraryManager libManager = LibraryManager.Instance;
            List<MosFET> mosfetList = null;
            mosfetList = libManager.MosFETRepository.GetDataByPartNumber(PartNumber);

            FillDataTableWithProFrameWorkMosFETList(ref dataTable, mosfetList);
            return dataTable;
        }

        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual MosFETDataSet.MosFETViewDataTable GetDataByTypeAndVoltageAndGateChargeAndForwardCurrentAndHeightAndMount(
         global::System.Nullable<bool> IsTypeNFet,
         global::System.Nullable<decimal> MinVoltage,
         global::System.Nullable<decimal> MaxGateCharge,
                global::System.Nullable<decimal> MinForwardCurrent,
         global::System.Nullable<short> MaxHeight,
         global::System.Nullable<byte> MountType)
        {
            MosFETDataSet.MosFETViewDataTable dataTable = new MosFETDataSet.MosFETViewDataTable();
            LibraryManager libManager = LibraryManager.Instance;
            List<MosFET> mosfetList = null;
            mosfetList = libManager.MosFETRepository.
                GetDataByTypeAndVoltageAndGateChargeAndForwardCurrentAndHeightAndMount(
                IsTypeNFet,
                MinVoltage,
                MaxGateCharge,
                MinForwardCurrent,
                MaxHeight,
                MountType);

            FillDataTableWithProFrameWorkMosFETList(ref dataTable, mosfetList);
            return dataTable;


        }


        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual MosFETDataSet.MosFETViewDataTable GetDataByUserFriendly()
        {
            MosFETDataSet.MosFETViewDataTable dataTable = new MosFETDataSet.MosFETViewDataTable();
            LibraryManager libManager = LibraryManager.Instance;
            List<MosFET> mosfetList = null;
            mosfetList = libManager.MosFETRepository.GetDataByUserFriendly();

            FillDataTableWithProFrameWorkMosFETList(ref dataTable, mosfetList);
            return dataTable;
        }

        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual MosFETDataSet.MosFETViewDataTable GetInternalMosFETsDataByControllerID(global::System.Nullable<global::System.Guid> ControllerGUID)
        {
            MosFETDataSet.MosFETViewDataTable dataTable = new MosFETDataSet.MosFETViewDataTable();
            LibraryManager libManager = LibraryManager.Instance;
            List<MosFET> mosfetList = null;
            mosfetList = libManager.MosFETRepository.
                GetInternalMosFETsDataByControllerID(ControllerGUID.Value);

            FillDataTableWithProFrameWorkMosFETList(ref dataTable, mosfetList);
            return dataTable;
        }

        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual MosFETDataSet.MosFETViewDataTable GetInternalMosFETsDataByControllerIDAndPositionAndChannel(
            global::System.Nullable<global::System.Guid> ControllerGUID,
            byte position, int channel)
        {
            MosFETDataSet.MosFETViewDataTable dataTable = new MosFETDataSet.MosFETViewDataTable();
            LibraryManager libManager = LibraryManager.Instance;
            List<MosFET> mosfetList = null;
            mosfetList = libManager.MosFETRepository.
                GetInternalMosFETsDataByControllerIDAndPositionAndChannel(ControllerGUID.Value, position,channel);

            FillDataTableWithProFrameWorkMosFETList(ref dataTable, mosfetList);
            return dataTable;
        }

        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual MosFETDataSet.MosFETViewDataTable GetInternalMosFETsDataByControllerIDAndPosition(
            global::System.Nullable<global::System.Guid> ControllerGUID,
            byte position)
        {
            MosFETDataSet.MosFETViewDataTable dataTable = new MosFETDataSet.MosFETViewDataTable();
            LibraryManager libManager = LibraryManager.Instance;
            List<MosFET> mosfetList = null;
            mosfetList = libManager.MosFETRepository.
                GetInternalMosFETsDataByControllerIDAndPosition(ControllerGUID.Value, position);

            FillDataTableWithProFrameWorkMosFETList(ref dataTable, mosfetList);
            return dataTable;
        }



        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual MosFETDataSet.MosFETViewDataTable GetDataByRecommendedMosfets(
            global::System.Nullable<decimal> breakDownVoltage,
         global::System.Nullable<decimal> gateVoltage)
        {
            MosFETDataSet.MosFETViewDataTable dataTable = new MosFETDataSet.MosFETViewDataTable();

            LibraryManager libManager = LibraryManager.Instance;
            List<MosFET> optimalMosFetList
                 = libManager.MosFETRepository.GetDataByRecommendedMosfets(breakDownVoltage.Value, gateVoltage.Value);

            FillDataTableWithProFrameWorkMosFETList(ref dataTable, optimalMosFetList);
            return dataTable;
        }


        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual MosFETDataSet.MosFETViewDataTable GetDataByRecommendedMosfets(
            Library library,
            global::System.Nullable<decimal> breakDownVoltage,
         global::System.Nullable<decimal> gateVoltage)
        {
            MosFETDataSet.MosFETViewDataTable dataTable = new MosFETDataSet.MosFETViewDataTable();

            List<MosFET> optimalMosFetList;

            optimalMosFetList = library.MosFETRepository.GetDataByRecommendedMosfets(breakDownVoltage.Value, gateVoltage.Value);

            FillDataTableWithProFrameWorkMosFETList(ref dataTable, optimalMosFetList);
            return dataTable;
        }

        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual MosFETDataSet.MosFETViewDataTable GetDataUserFriendlyValuesFromLibrary(Library library)
        {
            MosFETDataSet.MosFETViewDataTable dataTable = new MosFETDataSet.MosFETViewDataTable();
            List<MosFET> mosfetList = null;
            mosfetList = library.MosFETRepository.GetDataByUserFriendly();

            FillDataTableWithProFrameWorkMosFETList(ref dataTable, mosfetList);
            return dataTable;
        }




        /// <summary>
        /// Deletes the Mosfet from the library and clears the element cache on success
        /// </summary>
        /// <param name="GUID"></param>
        /// <returns>true if suceed </returns>
        public bool DeleteMosfet(Library library, Guid GUID, ref OperationalResult opResult)
        {
            library.DeleteElement(GUID, ref opResult);
            if (opResult.IsSuccess)
                ElementDataSetTableAdapters.ElementsTableAdapter.ClearCache();

            return opResult.IsSuccess;

        }
    }

}
