/*
 * Turns a design ID into a design object for its controller and routes each request through that
 * object. The controller type comes from the controller's part number, and the operating mode
 * comes from the stored inputs. A matching Design subclass is then built, filled from the database
 * and kept in the ASP.NET runtime cache. Most public methods follow one pattern: load the object,
 * return a neutral value or a failed result if the load fails, and otherwise hand the work to the
 * design. The cache is shared across requests under the keys DesignObject plus the ID and
 * DesignContType plus the ID, so methods that change a design in memory or need fresh data remove
 * the DesignObject entry. The what-if types carry trial conditions, components and frequencies
 * between callers and the design, and two static selectors look up virtual capacitors and
 * resistors by value, rating and tolerance.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Globalization;
using System.Web;
using System.Web.Caching;
using System.Web.UI.WebControls;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Media;

using System.Xml.Serialization;

using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.BusinessLayer;
using MelviDor.DesignReport;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;

using EVTARIX.SwitcherPro.BusinessLayer.Parts;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS4X;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS8X;
using MelviDor.ModelLibrary;
using MelviDor.PartsLibrary.Elements;


using EVTARIX.SwitcherPro.DataSets.Core;


namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// The engine has no fields. Every method works from a design ID or a controller GUID, and all
    /// state lives in the database and the shared runtime cache, so one instance can serve any
    /// number of designs.
    /// </summary>
    public class DesignEngine 
    {
        #region Class Definition

        /// <summary>
        /// Nothing needs setting up, because the engine holds no state of its own.
        /// </summary>
        public DesignEngine()
        {
            
        }

        #region Local Enums

        /// <summary>
        /// Modes of What If
        /// </summary>
        public enum WhatIfMode
        {
            /// <summary>
            /// GetDesignWhatIfAnalysis fills the test case, both tables, the scalar outputs, the
            /// curves and the lock flag from the design as it is stored.
            /// </summary>
            GetDataFromRealDesign,
            /// <summary>
            /// The caller's test case and edited component table are pushed into the design before
            /// recalculating, and both tables are read back afterwards.
            /// </summary>
            GetDataBasedOnNewComponents,
            /// <summary>
            /// The caller's edited frequency table decides the compensation components, which are
            /// derived from it before recalculating.
            /// </summary>
            GetDataBasedOnNewFrequencies
        };

        /// <summary>
        /// Enumerated list of What-If Conditions
        /// </summary>
        public enum ConditionTypes
        {
            /// <summary>
            /// Output Inductor Value
            /// </summary>
            IndValue,

            /// <summary>
            /// Output Inductor Parasitic DCR Value
            /// </summary>
            IndDCR,

            /// <summary>
            /// Output Capacitor Value
            /// </summary>
            CapValue,

            /// <summary>
            /// Output Capacitor ESR Value
            /// </summary>
            CapESR,

            /// <summary>
            /// Output Capacitor Quantity
            /// </summary>
            CapQty,

            /// <summary>
            /// Input Voltage (DCDC Input)
            /// </summary>
            Vin,

            /// <summary>
            /// DCDC Output Loaded Max Current
            /// </summary>
            Load,

            /// <summary>
            /// Upper Device's Rdson
            /// </summary>
            UpperFetRdson,

            /// <summary>
            /// Upper Device's Quantity (Active Phases)
            /// </summary>
            UpperFetQty,

            /// <summary>
            /// Switching Frequency
            /// </summary>
            SwitchingFreq
        };

        /// <summary>
        /// Enumerated list of What-If Frequencies
        /// </summary>
        public enum FrequencyTypes
        {
           /// <summary>
            /// Expected Error Amp Zero
            /// </summary>
            EAPoleAtFo,

            /// <summary>
            /// LC Filter Zero
            /// </summary>
            FirstZero,

            /// <summary>
            /// Second Zero
            /// </summary>
            SecondZero,

            /// <summary>
            /// LC Filter Pole
            /// </summary>
            FirstPole,

            /// <summary>
            /// Second Pole
            /// </summary>
            SecondPole,

            /// <summary>
            /// Internal Crossover Frequency
            /// </summary>
            FreqIntCrossOver,

            /// <summary>
            /// Dominant Pole
            /// </summary>
            FreqDominantPole,

            /// <summary>
            /// Loop CrossOver Frequency
            /// </summary>
            FreqCrossOver,

            /// <summary>
            /// No value is written, so this takes 8, the next after FreqCrossOver at 7. NotSet is
            /// the only member with an explicit value. FrequencyTable stores these integers, so
            /// reordering the members would change what stored rows mean.
            /// </summary>
            ErrorAmplifierGain,

            /// <summary>
            /// Row with no frequency type; ignored when a table is loaded.
            /// </summary>
            NotSet = -1
        };

        #endregion

        #endregion

        #region  Methods

        #region Designer Operation

        /// <summary>
        /// Delegates to the static Design.isDesignEVM. No design object is built or loaded, and the
        /// cache is not used.
        /// </summary>
        public bool isDesignEVM(int DesignID)
        {
            return Design.isDesignEVM(DesignID);
        }

        /// <summary>
        /// True only when the folder exists and its type is EVMCollection. An unknown folder ID
        /// gives false.
        /// </summary>
        public bool isFolderEVM(int FolderID)
        {
            // Reads the folder row straight from the database on every call. Folder types are not
            // cached.
            DataSets.FolderDataSetTableAdapters.FoldersTableAdapter Folderadap = new DataSets.FolderDataSetTableAdapters.FoldersTableAdapter();

            FolderDataSet.FoldersDataTable Folders;
            Folders = Folderadap.GetDataByID(FolderID);
            if (Folders.Rows.Count > 0)
            {
                FolderDataSet.FoldersRow currentRow;
                currentRow = Folders[0];
                // Only the first returned row is compared with the EVM folder type.
                return (currentRow.FolderTypeID == (int)DesignManagerObjectTypes.EVM);
            }
            // No matching folder row gives false, so an unknown ID is treated like an ordinary
            // folder and is not redirected.
            return false;
        }

        //Get Users home folder ID
        public int GetUsersHomeFolder(Guid UserID)
        {
            // Finds the user's MyDesignsRoot folder by scanning every folder the query returns for
            // this user. It gives that folder's ID, or -1 when the user has none. The local starts
            // at 0 but is only returned after a matching row sets it.
            DataSets.FolderDataSetTableAdapters.FoldersTableAdapter Folderadap = new DataSets.FolderDataSetTableAdapters.FoldersTableAdapter();
            FolderDataSet.FoldersDataTable myDataTable;
            int FolderID = 0 ;
            //Get Design Information
            myDataTable = Folderadap.GetData(null, UserID);
            if (myDataTable.Rows.Count > 0)
            {
                foreach (DataRow row in myDataTable.Rows)
                {
                    // The type is read as text, parsed as a byte with the invariant culture, then
                    // cast to the enum. Text that is not a number from 0 to 255 makes byte.Parse
                    // throw FormatException or OverflowException.
                    DesignManagerObjectTypes type = (DesignManagerObjectTypes)byte.Parse(row["FolderTypeID"].ToString(), CultureInfo.InvariantCulture);
                    if (type == DesignManagerObjectTypes.MyDesignsRoot)
                    {
                        // The first MyDesignsRoot row in query order wins if a user has more than
                        // one.
                        FolderID = int.Parse(row["ID"].ToString(),CultureInfo.InvariantCulture);
                        return FolderID;
                    }
                }
            }
                
            // CreateNewDesign and ReDesignWithNewInput copy this result straight into their ref
            // FolderID, so -1 reaches the design write when no root exists.
            return -1;
        }

        /// <summary>
        /// Returns the value of the field named exactly Value, or null when no field matches.
        /// Comparison is ordinal and case-sensitive.
        /// </summary>
        public static object StringToEnum(Type TypeOfEnumeration, string Value)
        {
            // For an enum type the public fields include one static field per named member.
            // GetValue(null) reads that static field and returns the member boxed as the enum
            // type.
            foreach (System.Reflection.FieldInfo field in TypeOfEnumeration.GetFields())
            {
                if (field.Name == Value)
                {
                    // The first field whose name matches exactly is returned, and the scan stops
                    // there.
                    return field.GetValue(null);
                }
            }
            // GetControllerTypeByControllerID treats null as UnsupportedDevice.
            return null;
        }

        // creates a new design and puts it in the database.
        public DesignOutput CreateNewDesign(string NewDesignName,Guid ControllerGUID,ref int FolderID,Guid UserID, ref DesignInputNullable DesignSpec, ref DesignPreference DesignPref)
        {
            // Order of work: resolve the controller type from its GUID, pick the mode from the
            // spec, build an empty design of the matching class, move the folder out of an EVM
            // folder if needed, then let the design create and store itself.
            Design newDesign;
            // The output starts as DesignOutput(-1). If the controller has no design class, it is
            // returned with only the user message added.
            DesignOutput NewDesignOut = new DesignOutput(-1);
            OperationResult Result;
            // The controller is looked up by GUID directly, not through the per-design cache,
            // because the design has no ID yet.
            ControllerTypes ControllerType = GetControllerTypeByControllerID(ControllerGUID);
            // Normal is the default, and it stays when neither rule below matches.
            DesignOperationMode mode = DesignOperationMode.Normal;

            // The mode follows the phase and output counts. More than one phase with a single
            // output is multi-phase. A single phase with more than one output is multi-output. Any
            // other mix, including both above one, stays Normal.
            if ((Convert.ToInt32(DesignSpec.NumberOfPhases) > 1) && (Convert.ToInt32(DesignSpec.NumberOfOutputs) == 1))
            {
                mode = DesignOperationMode.MultiPhase;
            }
            else if ((Convert.ToInt32(DesignSpec.NumberOfPhases) == 1) && (Convert.ToInt32(DesignSpec.NumberOfOutputs) > 1))
            {
                mode = DesignOperationMode.MultiVout;
            }

          
            // The design object is only a builder here. DesignWithInput writes the new design, and
            // its messages are merged into the result.
            Result = BuildDesignObjectByControllerType(ControllerType,mode, out newDesign);
            // A failed build does not throw. The caller must read the user messages in the
            // returned output to learn why nothing was created.
            if (!Result.Success)
            {
                // This fixed user message stands in for the build result's own text, which is not
                // passed on.
                NewDesignOut.AddUserMessage("Selected Controller isn't supported by the Designer at this time.");
            }
            else
            {
                //put switcherpro design in evm folder, then check if it is a member of the evm folder, if yes add new folder id
                if (isFolderEVM(FolderID))
                {
                    // FolderID is a ref parameter, so the caller sees the redirected folder. A
                    // user with no MyDesignsRoot folder gets -1.
                    FolderID = GetUsersHomeFolder(UserID);
                }
                //create the design
                NewDesignOut += newDesign.DesignWithInput(UserID,FolderID,NewDesignName,ControllerGUID, ref DesignSpec, ref DesignPref);
            
            }

            // DesignSpec and DesignPref are passed by ref down to DesignWithInput, so any changes
            // it makes to them reach the caller.
            return NewDesignOut;
        }

        public DesignOutput ReDesignWithNewInput( int DesignId,string DesignName,ref int FolderID, Guid UserID, DesignInputNullable DesignSpec, ref DesignPreference DesignPref)
        {
            // Redesigns an existing design under the same ID. Unlike CreateNewDesign, the design
            // object comes from the cached load, and the spec is not passed by ref.
            Design DesignObject;
            ControllerTypes ControllerType;
            DesignOutput NewDesignOut = new DesignOutput(-1);
            OperationResult Result;

            // The load may return the cached instance, so the redesign runs on the object other
            // requests are also using.
            Result = LoadDesignObjectFromDatabase(DesignId, out ControllerType, out DesignObject);
            if (Result.Success)
            {
                //put switcherpro design in evm folder, then check if it is a member of the evm folder, if yes add new folder id
                if (isFolderEVM(FolderID))
                {
                    // The same EVM-folder redirect as in CreateNewDesign, written back through the
                    // ref FolderID.
                    FolderID = GetUsersHomeFolder(UserID);
                }
                //create the design
                NewDesignOut = DesignObject.ReDesignWithInput(DesignId,DesignName, UserID, FolderID, DesignSpec, ref  DesignPref);

            }
            // If the load fails, the untouched DesignOutput(-1) is returned and the load result's
            // message is not added to it.
            return NewDesignOut;
        }

        /// <summary>
        /// Maps a design ID to its controller type through the design's controller GUID. It is
        /// called only from LoadDesignObjectFromDatabase, after that method has refused IDs of zero
        /// or less.
        /// </summary>
        private ControllerTypes GetDesignControllerTypeByDesignID(int DesignID)
        {
            ControllerTypes ControllerType;

            // The controller type per design is cached under "DesignContType" plus the ID with a
            // 20 minute sliding expiry.
            if (HttpRuntime.Cache["DesignContType" + DesignID] != null)
                ControllerType = (ControllerTypes)HttpRuntime.Cache["DesignContType" + DesignID];
            else
            {
                //get the controller GUID from the DesignManager row that corresponds with this DesignID
                DataSets.DesignDataSetTableAdapters.DesignsTableAdapter Designadap = new DataSets.DesignDataSetTableAdapters.DesignsTableAdapter();
                // The adapter writes the GUID into this ref argument. Starting it at null lets the
                // check below detect a design that has no controller.
                Guid? ControllerGuid = null;
                Designadap.SelectDesignControllerIDbyDesignID(DesignID,ref ControllerGuid);
                // A design with no controller GUID resolves to UnsupportedDevice and is not
                // cached, so the next call queries again.
                if (ControllerGuid == null)
                {
                    ControllerType = ControllerTypes.UnsupportedDevice;
                }
                else
                {
                    //using the controllerGUID
                    ControllerType = GetControllerTypeByControllerID((Guid)ControllerGuid);
                    // The insert key uses invariant-culture formatting while the lookup above uses
                    // plain concatenation. For the positive IDs that reach this method, both give
                    // the same digit string, so the entry is found again.
                    HttpRuntime.Cache.Insert("DesignContType" + DesignID.ToString(CultureInfo.InvariantCulture), ControllerType, null, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(20));
                }
                
            }
            // The value is a ControllerTypes member, either read from the cache, newly resolved,
            // or UnsupportedDevice.
            return ControllerType;
        }

        /// <summary>
        /// Static, so CreateNewDesign can resolve a controller before any design exists. It reads
        /// the controller view by GUID and maps the stored part number to a ControllerTypes member
        /// by name. Each failure, whether no row, no part number or no matching member, gives
        /// UnsupportedDevice instead of throwing.
        /// </summary>
        public static ControllerTypes GetControllerTypeByControllerID(Guid ControllerGUID)
        {
            DataSets.ControllerDataSetTableAdapters.ControllerViewTableAdapter ControllAD = new DataSets.ControllerDataSetTableAdapters.ControllerViewTableAdapter();
            // Only the first returned row is used.
            ControllerDataSet.ControllerViewDataTable Controllers = ControllAD.GetDataSelectControllersByID(ControllerGUID);
            if (Controllers.Rows.Count > 0)
            {
                // A controller row with no part number cannot be mapped to an enum member.
                if (((DataRow)Controllers[0]).IsNull("ElementPartNumber"))
                    return ControllerTypes.UnsupportedDevice;
                
                //convert from database string to an enumerated device type for our tools
                string ControllerText = Controllers[0].ElementPartNumber ;
                
                // Hyphens are removed so the database part number can match an enum member name.
                // For example, "TPS54362-Q1" becomes "TPS54362Q1".
                ControllerText = ControllerText.Replace("-", "");
                // The match is exact and case-sensitive. A part number with no enum member of the
                // same name gives UnsupportedDevice.
                object o = StringToEnum(typeof(ControllerTypes), ControllerText);
                if (o == null)
                    return ControllerTypes.UnsupportedDevice;
                // The boxed field value from StringToEnum is unboxed back to ControllerTypes.
                return (ControllerTypes)o;
            }
            else
                return ControllerTypes.UnsupportedDevice;
        }

        /// <summary>
        /// To check wether a controller status is not recommneded for new design.
        /// </summary>
        /// <param name="designID"></param>
        /// <returns></returns>
        public bool GetControllerNotRecommendedForNewDesignStatusByID(int designID)
        {
            // Reads the design's controller and its status from the database on every call,
            // without using the engine's caches, so a status change shows on the next call.
            DataSets.DesignDataSetTableAdapters.DesignsTableAdapter designAdap = new DataSets.DesignDataSetTableAdapters.DesignsTableAdapter();
            Guid? ControllerGuid =null ;
            designAdap.SelectDesignControllerIDbyDesignID(designID, ref ControllerGuid);
            // A design without a controller cannot be evaluated and throws instead of returning a
            // default.
            if (ControllerGuid == null)
            {
                throw new NotSupportedException(DesignMessageResource.ControllerNotSupported);
            }

            // This is the same controller view query used by GetControllerTypeByControllerID.
            DataSets.ControllerDataSetTableAdapters.ControllerViewTableAdapter ControllAD = new DataSets.ControllerDataSetTableAdapters.ControllerViewTableAdapter();
            ControllerDataSet.ControllerViewDataTable Controllers = ControllAD.GetDataSelectControllersByID((Guid)ControllerGuid);
            // The first controller row is read without a count check, so the controller GUID must
            // still exist in the controller view.
            return (Controllers[0].ElementNotRecommendForNewDesign);
        }

        /// <summary>
        /// Loads the design through the cache and lets it judge whether the part at a position may
        /// be swapped for another element.
        /// </summary>
        public ValidationResult ValidatePartChangeRequest(int DesignID, int PositionToChange, Guid NewElementGUID)
        {
            ValidationResult Result;
            Design d;
            ControllerTypes Type;

            OperationResult OpResult = LoadDesignObjectFromDatabase(DesignID, out Type, out d);

            if (!OpResult.Success)
            {
                // A design that cannot load blocks the change with an error dialog result instead
                // of throwing.
                Result = new ValidationResult(ValidationResult.DialogType.DontAllowChange, "Unable to Validate this Request.", "Error:", ValidationResult.IconType.error);
                return Result;
            }
            // The decision, and which dialog and icon to show, come entirely from the loaded
            // design.
            Result = d.ValidatePartChangeRequest(PositionToChange, NewElementGUID);
            return Result;
        }

        #endregion

        #region Workflow Operation

        /// <summary>
        /// Maps a controller type to its design class. Several part numbers share one class where
        /// the cases are grouped. Any type without a case gives a null design and a failed result.
        /// </summary>
        private OperationResult BuildDesignObjectByControllerType(ControllerTypes ControllerType, DesignOperationMode deviceMode, out Design _Design )
        {
            // DesignBuilt is tracked separately from _Design because the TPS40140 case can end
            // with no design. Every other named case sets it to true.
            bool DesignBuilt = false;
            // An out parameter must be assigned on every path, and null here is also the value the
            // default case leaves.
            _Design = null;


            // The regions group part families for reading only. Case order has no effect, and C#
            // rejects a value that appears in two cases.
            switch (ControllerType)
            {
                #region TPS5x
                case ControllerTypes.TPS5450:
                    _Design = new DesignTPS5450();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54550:
                    _Design = new DesignTPS54550();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS5430:
                case ControllerTypes.TPS5431:
                    _Design = new DesignTPS5430();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS5420:
                    _Design = new DesignTPS5420();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS5410:
                    _Design = new DesignTPS5410();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54010:
                    _Design = new DesignTPS54010();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS53313:
                    _Design = new DesignTPS53313();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS53355:
                // Two part numbers share DesignTPS53355, so a class name does not always match the
                // controller that was selected.
                case ControllerTypes.TPS53353:
                    _Design = new DesignTPS53355();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54110:
                    _Design = new DesignTPS54110();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54310:
                    _Design = new DesignTPS54310();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54311:
                case ControllerTypes.TPS54312:
                case ControllerTypes.TPS54313:
                case ControllerTypes.TPS54314:
                case ControllerTypes.TPS54315:
                case ControllerTypes.TPS54316:
                    _Design = new DesignTPS54311();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54317:
                    _Design = new DesignTPS54317();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54610:
                    _Design = new DesignTPS54610();
                    DesignBuilt = true;
                    break;
                #endregion

                #region TPS4x
                case ControllerTypes.TPS40222:
                    _Design = new DesignTPS40222();
                    DesignBuilt = true;
                    break;
                #endregion

                #region TPS5x continued
                case ControllerTypes.TPS54810:
                    _Design = new DesignTPS54810();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54910:
                    _Design = new DesignTPS54910();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54283:
                case ControllerTypes.TPS54383:
                    _Design = new DesignTPS54283();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54286:
                case ControllerTypes.TPS54386:
                    _Design = new DesignTPS54286();
                    DesignBuilt = true;
                    break;
                #endregion

                #region TPS4x continued
                case ControllerTypes.TPS40007:
                    _Design = new DesignTPS40007();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS40009:
                    _Design = new DesignTPS40009();
                    DesignBuilt = true;
                    break;
                #endregion

                #region TPS5x continued
                case ControllerTypes.TPS54917:
                    _Design = new DesignTPS54917();
                    DesignBuilt = true;
                    break;
                #endregion

                #region TPS6x
                case ControllerTypes.TPS62200:
                case ControllerTypes.TPS62201:
                case ControllerTypes.TPS62202:
                case ControllerTypes.TPS62203:
                case ControllerTypes.TPS62204:
                case ControllerTypes.TPS62205:
                case ControllerTypes.TPS62207:
                case ControllerTypes.TPS62208:
                    _Design = new DesignTPS6220x();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS62230:
                    _Design = new DesignTPS62230();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS62231:
                    _Design = new DesignTPS62231();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS62232:
                    _Design = new DesignTPS62232();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS62233:
                    _Design = new DesignTPS62233();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS62234:
                    _Design = new DesignTPS62234();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS62235:
                    _Design = new DesignTPS62235();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS62236:
                    _Design = new DesignTPS62236();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS62237:
                    _Design = new DesignTPS62237();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS62238:
                    _Design = new DesignTPS62238();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS62239:
                    _Design = new DesignTPS62239();
                    DesignBuilt = true;
                    break;

                // These are separate enum members and not longer forms of TPS62231. StringToEnum
                // matches whole names exactly, so TPS622310 never resolves to TPS62231.
                case ControllerTypes.TPS622310:
                    _Design = new DesignTPS622310();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS622311:
                    _Design = new DesignTPS622311();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS622312:
                    _Design = new DesignTPS622312();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS622313:
                    _Design = new DesignTPS622313();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS622314:
                    _Design = new DesignTPS622314();
                    DesignBuilt = true;
                    break;
                #endregion

                // The TPS8x modules sit outside any region. TPS82672 and TPS82676 share
                // DesignTPS82676.
                case ControllerTypes.TPS82671:
                    _Design = new DesignTPS82671();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS82675:
                    _Design = new DesignTPS82675();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS82672:
                case ControllerTypes.TPS82676:
                    _Design = new DesignTPS82676();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS82690:
                    _Design = new DesignTPS82690();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS82695:
                    _Design = new DesignTPS82695();
                    DesignBuilt = true;
                    break;

                #region TPS5x continued
                case ControllerTypes.TPS54350:
                    _Design = new DesignTPS54350();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54352:
                case ControllerTypes.TPS54353:
                case ControllerTypes.TPS54354:
                case ControllerTypes.TPS54355:
                case ControllerTypes.TPS54356:
                case ControllerTypes.TPS54357:
                    _Design = new DesignTPS5435x();
                    DesignBuilt = true;
                    break;
                #endregion

                #region TPS4x continued
                case ControllerTypes.TPS40055:
                case ControllerTypes.TPS40056:
                case ControllerTypes.TPS40057:
                case ControllerTypes.TPS40054:
                    _Design = new DesignTPS40055();
                    DesignBuilt = true;
                    break;
                #endregion

                #region TPS6x continued
                case ControllerTypes.TPS62110:
                case ControllerTypes.TPS62111:
                case ControllerTypes.TPS62112:
                    _Design = new DesignTPS6211x();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS62240:
                case ControllerTypes.TPS62242:
                case ControllerTypes.TPS62243:
                case ControllerTypes.TPS62260:
                case ControllerTypes.TPS62261:
                case ControllerTypes.TPS62262:
                case ControllerTypes.TPS62263:
                case ControllerTypes.TPS62290:
                case ControllerTypes.TPS62291:
                case ControllerTypes.TPS62293:
                    _Design = new DesignTPS6224x();
                    DesignBuilt = true;
                    break;
                #endregion

                #region TPS4x and TPS54x continued
                case ControllerTypes.TPS40210:
                case ControllerTypes.TPS40211:
                    _Design = new DesignTPS40210();
                    DesignBuilt = true;
                    break;

                case ControllerTypes.TPS54331:
                    _Design = new DesignTPS54331();
                    DesignBuilt = true;
                    break;

                case ControllerTypes.TPS40200:
                    _Design = new DesignTPS40200();
                    DesignBuilt = true;
                    break;

                case ControllerTypes.TPS40021:
                    _Design = new DesignTPS40021();
                    DesignBuilt = true;
                    break;

                case ControllerTypes.TPS40190:
                    _Design = new DesignTPS40190();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS40193:
                    _Design = new DesignTPS40193();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS40192:
                    _Design = new DesignTPS40192();
                    DesignBuilt = true;
                    break;

                case ControllerTypes.TPS40042:
                    _Design = new DesignTPS40042();
                    DesignBuilt = true;
                    break;

                case ControllerTypes.TPS40040:
                    _Design = new DesignTPS40040();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS40041:
                    _Design = new DesignTPS40041();
                    DesignBuilt = true;
                    break;
                #endregion

                #region 5x continued
                case ControllerTypes.TPS54160:
                    _Design = new DesignTPS54160();
                    DesignBuilt = true;
                    break;

                case ControllerTypes.TPS54140:
                case ControllerTypes.TPS54060:
                    _Design = new DesignTPS54140();
                    DesignBuilt = true;
                    break;

                case ControllerTypes.TPS54040:
                    _Design = new DesignTPS54040();
                    DesignBuilt = true;
                    break;

                case ControllerTypes.TPS54611:
                case ControllerTypes.TPS54612:
                case ControllerTypes.TPS54613:
                case ControllerTypes.TPS54614:
                case ControllerTypes.TPS54615:
                case ControllerTypes.TPS54616:
                    _Design = new DesignTPS54611();
                    DesignBuilt = true;
                    break;
                #endregion

                #region 5x continued
                case ControllerTypes.TPS54231:
                    _Design = new DesignTPS54231();
                    DesignBuilt = true;
                    break;
                #endregion

                #region 5x continued
                case ControllerTypes.TPS54233:
                    _Design = new DesignTPS54233();
                    DesignBuilt = true;
                    break;
                #endregion
                #region 4x continued
                case ControllerTypes.TPS40195:
                    _Design = new DesignTPS40195();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS40170:
                    _Design = new DesignTPS40170();
                    DesignBuilt = true;
                    break;
                #endregion
                #region 5x continued
                case ControllerTypes.TPS54617:
                    _Design = new DesignTPS54617();
                    DesignBuilt = true;
                    break;
                #endregion
                #region 6x continued
                case ControllerTypes.TPS61087:
                    _Design = new DesignTPS61087();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS61085:
                    _Design = new DesignTPS61085();
                    DesignBuilt = true;
                    break;
                #endregion
                #region 4x continued
                case ControllerTypes.TPS40077:
                    _Design = new DesignTPS40077();
                    DesignBuilt = true;
                    break;
                #endregion
                #region 5x continued
                case ControllerTypes.TPS54332:
                    _Design = new DesignTPS54332();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54232:
                    _Design = new DesignTPS54232();
                    DesignBuilt = true;
                    break;
                #endregion
                #region 6x continued
                case ControllerTypes.TPS63000:
                case ControllerTypes.TPS63001:
                case ControllerTypes.TPS63002:
                    _Design = new DesignTPS6300x();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS63030:
                case ControllerTypes.TPS63031:
                    _Design = new DesignTPS6303x();
                    DesignBuilt = true;
                    break;
                #endregion
                #region 5x continued
                // The enum member keeps the Q1 suffix while the class name drops it. TPS55332Q1
                // further down follows the same pattern.
                case ControllerTypes.TPS54362Q1:
                    _Design = new DesignTPS54362();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54620:
                    _Design = new DesignTPS54620();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54418:
                case ControllerTypes.TPS54218:
                case ControllerTypes.TPS54318:
                    _Design = new DesignTPS54418();
                    DesignBuilt = true;
                    break;
                #endregion
                #region 6x continued
                case ControllerTypes.TPS61175:
                    _Design = new DesignTPS61175();
                    DesignBuilt = true;
                    break;
                #endregion
                #region 5x continued
                case ControllerTypes.TPS55386:
                    _Design = new DesignTPS55386();
                    DesignBuilt = true;
                    break;
                #endregion
                #region 6x continued
                case ControllerTypes.TPS61170:
                    _Design = new DesignTPS61170();
                    DesignBuilt = true;
                    break;
                #endregion
                #region 5x continued
                case ControllerTypes.TPS55383:
                    _Design = new DesignTPS55383();
                    DesignBuilt = true;
                    break;
                #endregion
                #region 6x continued
                case ControllerTypes.TPS61220:
                    _Design = new DesignTPS61220();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS61221:
                    _Design = new DesignTPS61221();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS61222:
                    _Design = new DesignTPS61222();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS61240:
                    _Design = new DesignTPS61240();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS62060:
                    _Design = new DesignTPS62060();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS62065:
                    _Design = new DesignTPS62065();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS62067:
                    _Design = new DesignTPS62067();
                    DesignBuilt = true;
                    break;
                #endregion
                #region 4x continued
                case ControllerTypes.TPS40304:
                    _Design = new DesignTPS40304();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS40303:
                    _Design = new DesignTPS40303();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS40305:
                    _Design = new DesignTPS40305();
                    DesignBuilt = true;
                    break;
                #endregion
                #region 5x continued
                case ControllerTypes.TPS55332Q1:
                    _Design = new DesignTPS55332();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS40140:
                    // TPS40140 is the only controller whose class depends on the mode. In Normal
                    // mode neither branch runs, so no design is built and the build fails.
                    if (deviceMode == DesignOperationMode.MultiPhase)
                        _Design = new DesignTPS40140MultiPhase();
                    else if (deviceMode == DesignOperationMode.MultiVout)
                        _Design = new DesignTPS40140DualOutput();
                    // Only this case writes the mode onto the design. Other classes keep whatever
                    // mode they have after construction.
                    if (_Design != null)
                        _Design._DesignMode = deviceMode;
                    DesignBuilt = (_Design != null);
                    break;
                case ControllerTypes.TPS51315:
                    _Design = new DesignTPS51315();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54290:
                    _Design = new DesignTPS54290();
                    DesignBuilt = true;
                    break;
                    
                case ControllerTypes.TPS54291:
                    _Design = new DesignTPS54291();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54292:
                    _Design = new DesignTPS54292();
                    DesignBuilt = true;
                    break;

                //6x
                case ControllerTypes.TPS63020:
                    _Design = new DesignTPS63020();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS63060:
                    _Design = new DesignTPS63060();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS63061:
                    _Design = new DesignTPS63061();
                    DesignBuilt = true;
                    break;

                //5x again
                case ControllerTypes.TPS54260:
                    _Design = new DesignTPS54260();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54240:
                    _Design = new DesignTPS54240();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54225:
                    _Design = new DesignTPS54225();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54226:
                    _Design = new DesignTPS54226();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54325:
                    _Design = new DesignTPS54325();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54326:
                    _Design = new DesignTPS54326();
                    DesignBuilt = true;
                    break;

                //8x
                case ControllerTypes.TPS84620:
                    _Design = new DesignTPS84620();
                    DesignBuilt = true;
                    break;

                //6x
                case ControllerTypes.TPS62120:
                    _Design = new DesignTPS62120();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS62122:
                    _Design = new DesignTPS62122();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS62671:
                    _Design = new DesignTPS62671();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS62674:
                    _Design = new DesignTPS62674();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS62675:
                    _Design = new DesignTPS62675();
                    DesignBuilt = true;
                    break;

                // 5x
                case ControllerTypes.TPS54320:
                    DesignBuilt = true;
                    _Design = new DesignTPS54320();
                    break;
                case ControllerTypes.TPS54425:
                    _Design = new DesignTPS54425();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54426:
                    _Design = new DesignTPS54426();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54521:
                    DesignBuilt = true;
                    _Design = new DesignTPS54521();
                    break;
                case ControllerTypes.TPS56221:
                    _Design = new DesignTPS56221();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS56121:
                    _Design = new DesignTPS56121();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS62360:
                    _Design = new DesignTPS62360();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS62730:
                    _Design = new DesignTPS62730();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS62361:
                    _Design = new DesignTPS62361();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS62365:
                    _Design = new DesignTPS62365();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS61254:
                case ControllerTypes.TPS61256:
                    _Design = new DesignTPS61254();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS82677:
                    _Design = new DesignTPS82677();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS5401:
                    // TPS5401 and TPS54062 are the only cases that call Init after construction.
                    // It runs before the schematic load below, which works on the initialized
                    // object.
                    _Design = new DesignTPS5401();
                    ((DesignTPS5401)_Design).Init();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54062:
                    _Design = new DesignTPS54062();
                    ((DesignTPS54062)_Design).Init();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54527:
                    _Design = new DesignTPS54527();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54528:
                    _Design = new DesignTPS54528();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54329:
                    _Design = new DesignTPS54329();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54329E:
                    _Design = new DesignTPS54329E();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54229:
                    _Design = new DesignTPS54229();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54229E:
                    _Design = new DesignTPS54229E();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS84410:
                    _Design = new DesignTPS84410();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS62362:
                    _Design = new DesignTPS62362();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54478:
                    _Design = new DesignTPS54478();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS61260:
                    _Design = new DesignTPS61260();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS61261:
                    _Design = new DesignTPS61261();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS40400:
                    _Design = new DesignTPS40400();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54227:
                    _Design = new DesignTPS54227();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS62080:
                    _Design = new DesignTPS62080();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS62081:
                    _Design = new DesignTPS62081();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS62082:
                    _Design = new DesignTPS62082();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54519:
                    _Design = new DesignTPS54519();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS84320:
                    _Design = new DesignTPS84320();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS84210:
                    _Design = new DesignTPS84210();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54294:
                    _Design = new DesignTPS54294();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54295:
                    _Design = new DesignTPS54295();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS84621:
                    _Design = new DesignTPS84621();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS84610:
                    _Design = new DesignTPS84610();
                    DesignBuilt = true;
                    break;
                case ControllerTypes.TPS54331DDA:
                    _Design = new DesignTPS54331DDA();
                    DesignBuilt = true;
                    break;
                #endregion

                // Any member without a case ends here. That includes UnsupportedDevice, which the
                // controller lookups return for unknown parts.
                default:
                    _Design = null;
                    DesignBuilt = false;
                    break;
            }

            //Load the path to the SVG, and some other Database dependent values down here:
            if (_Design != null && !String.IsNullOrEmpty(_Design.SchematicName))
                _Design.LoadSchematicFromDataBase();

            // The schematic load above runs only for a non-null design with a schematic name and
            // reads the database. Building a design therefore touches the database even before
            // PopulateFromDatabase.
            if (DesignBuilt)
            {
                return new OperationResult(true, "Build Design");
            }
            else
            {
                // CreateNewDesign does not pass this text on and adds its own message instead.
                // Load failures carry it back to callers of LoadDesignObjectFromDatabase.
                return new OperationResult(false, "Controller Not Supported At this Time");
            }
        }

        /// <summary>
        /// Loads the design through the cache and asks it for one channel's loop curves and
        /// details. The controller type from the load is passed along, because the design call
        /// takes it as an argument.
        /// </summary>
        public OperationResult GetDesignLoopResponseCurves(int DesignID, int ChannelNum, out LoopResponseCurve[] _Curves, out LoopDetails _Details)
        {
            ControllerTypes ControllerType;
            Design Design;

            OperationResult Result = LoadDesignObjectFromDatabase(DesignID, out ControllerType, out Design);
            if (!Result.Success)
            {
                // On load failure the outputs are still filled in: one empty curve slot and
                // details marked unstable.
                _Curves = new LoopResponseCurve[1];
                // The details object is new, and only isStable is set, to false.
                _Details = new LoopDetails();
                _Details.isStable = false;
                return new OperationResult(false, "Loop Could not be calculated!");
            }
            Result = Design.GetLoopResponseCurves(ControllerType, ChannelNum, out _Curves, out _Details);

            return new OperationResult(true, "success.");
        }

        /// <summary>
        /// Gives the loaded design's schematic as a bitmap, or null when the design cannot load.
        /// </summary>
        public Bitmap GetDesignSchematicImage(int DesignID)
        {
            ControllerTypes ControllerType;
            Design Design;

            OperationResult Result = LoadDesignObjectFromDatabase(DesignID, out ControllerType, out Design);
            if (!Result.Success)
            {
                // Null is returned, not an empty image, so callers must check before drawing.
                Bitmap b = null;
                return b;
            }

            return Design.GetSchematicImage();
        }

        /// <summary>
        /// Returns the report visuals and also hands back the loaded design through DesignObject,
        /// so the report can read design data without a second load.
        /// </summary>
        public List<DrawingVisual> GetDesignSchematicVisualsForReport(int DesignID, out Design DesignObject, Rect workArea, List<SwitcherProSchematicDesignReport.DesignMessage> designMessages)
        {
            ControllerTypes ControllerType;
            Design Design;

            OperationResult Result = LoadDesignObjectFromDatabase(DesignID, out ControllerType, out Design);
            if (!Result.Success)
            {
                // Both the visuals and DesignObject are null on a failed load.
                DesignObject = null;
                return null;
            }

            DesignObject = Design;
            return Design.GetSchematicVisualsForReport(workArea, designMessages);
        }

        /// <summary>
        /// Gives the loaded design's schematic buttons, which are WebControls ImageButtons.
        /// </summary>
        public List<ImageButton> GetDesignSchematicButtons(int DesignID)
        {
            ControllerTypes ControllerType;
            Design Design;

            OperationResult Result = LoadDesignObjectFromDatabase(DesignID, out ControllerType, out Design);
            
            // The load result is not checked here, so DesignID must refer to a design that loads.
            return Design.GetSchematicButtons();
        }

        #region Cached Design Loading
        /// <summary>
        /// Populates the Design object from the cache if it is already loaded into memory,
        /// otherwise builds it and populates it from the database.
        /// </summary>
        /// <param name="DesignID"></param>
        /// <param name="Type"></param>
        /// <param name="DesignObject"></param>
        /// <returns></returns>
        public OperationResult LoadDesignObjectFromDatabase(int DesignID, out ControllerTypes Type, out Design DesignObject)
        {
            // DesignObject starts as null, so the ID check and a failed build both leave it null.
            // The cache path assigns it when an object is found.
            DesignObject = null;
            // Zero and negative IDs are refused before any database or cache access. Type is set
            // to UnsupportedDevice so the out parameter is always assigned.
            if (DesignID <= 0)
            {
                Type = ControllerTypes.UnsupportedDevice;
                DesignObject = null;
                return new OperationResult(false, "Design Id = 0 does not exist");
            }
            else
            {
                // The controller type is resolved first, even on a cache hit, because callers such
                // as the loop response code need it alongside the design object.
                Type = GetDesignControllerTypeByDesignID(DesignID);
                if (HttpRuntime.Cache["DesignObject" + DesignID] != null)
                {
                    object oo = HttpRuntime.Cache["DesignObject" + DesignID.ToString(CultureInfo.InvariantCulture)];
                    // A string stored under the design key marks a failed load rather than a
                    // design. It is reported as a failure, with the stored text added to the
                    // message.
                    if (oo is String)
                        return new OperationResult(false, "No design in Cache!" + oo.ToString());
                    else
                    {
                        DesignObject = (Design)oo;
                        // The cache returns the stored instance itself, so every caller within the
                        // window works on the same object. A change made by one request is seen by
                        // the next until the entry expires or is removed.
                        return new OperationResult(true, "loaded from cache!");
                    }
                }
                // The operating mode has to be known before construction, because for TPS40140 it
                // picks between the multi-phase and dual-output classes.
                DesignOperationMode mode = SetDesignModeByDesignId(DesignID);
                // Building gives an empty instance of the right class. It holds no design data
                // until PopulateFromDatabase fills it.
                OperationResult Result = BuildDesignObjectByControllerType(Type, mode, out DesignObject);

                if (Result.Success)
                {                   
                    // Result is replaced by the populate result, so a populate failure is what the
                    // caller gets back.
                    Result = DesignObject.PopulateFromDatabase(DesignID);
                    if (Result.Success)
                    {
                        // A fully populated design is kept with a 20 minute sliding expiry, so
                        // every access within the window resets the timer.
                        HttpRuntime.Cache.Insert("DesignObject" + DesignID.ToString(CultureInfo.InvariantCulture),
                                                        DesignObject, null,
                                                        Cache.NoAbsoluteExpiration,
                                                        TimeSpan.FromMinutes(20));
                    }
                    else
                    {
                        // A design that failed to populate is cached as a failure marker string,
                        // but only for one minute. Repeat requests skip the rebuild briefly, and a
                        // corrected database row is picked up soon after.
                        HttpRuntime.Cache.Insert("DesignObject" + DesignID.ToString(CultureInfo.InvariantCulture),
                                                        " PopulateFromDatabase failed.", null,
                                                        Cache.NoAbsoluteExpiration,
                                                        TimeSpan.FromMinutes(1));
                        
                    }
                    
                    
                }
                // If the controller type has no design class, nothing is cached and the build
                // failure is returned with DesignObject null.
                return Result;
            }
        }
        #endregion

        /// <summary>
        /// Set mode 0 or 2 or 1
        /// </summary>
        /// <param name="DesignId"></param>
        /// <returns></returns>
        private DesignOperationMode SetDesignModeByDesignId(int DesignId)
        {
            // Reads the design's stored input row to pick the mode before any design object
            // exists. It runs only on a cache miss in LoadDesignObjectFromDatabase.
            DesignOperationMode mode = DesignOperationMode.Normal;
            DesignInputDataSet.DesignInputsDataTable tblDesignData = new DesignInputDataSet.DesignInputsDataTable();
            DataSets.DesignInputDataSetTableAdapters.DesignInputsTableAdapter adapter = new DataSets.DesignInputDataSetTableAdapters.DesignInputsTableAdapter();
            tblDesignData = adapter.GetData(DesignId);
            
            // This uses the same rule as CreateNewDesign, but reads the stored inputs. It reads
            // the first input row directly, so the design must have one.
            if ((tblDesignData[0].NumberOfPhases > 1) && (tblDesignData[0].NumberOfOutputs == 1))
            {
                mode = DesignOperationMode.MultiPhase;
            }
            else if ((tblDesignData[0].NumberOfPhases == 1) && (tblDesignData[0].NumberOfOutputs > 1))
            {
                mode = DesignOperationMode.MultiVout;
            }
            return mode;
        }

        /// <summary>
        /// Gives the input spec rebuilt from the loaded design, or null when the design cannot
        /// load.
        /// </summary>
        public DesignInputNullable GetDesignSpecFromDesign(int DesignID)
        {
            ControllerTypes ControllerType;
            Design Design;

            OperationResult Result = LoadDesignObjectFromDatabase(DesignID, out ControllerType, out Design);
            if (!Result.Success)
            {
                return null;
            }

            return Design.GetDesignInputFromDesign();
        }

        /// <summary>
        /// NetList is set to an empty string first, so the early failures return an empty string,
        /// not an unassigned value.
        /// </summary>
        public OperationResult ExportToNetlist(int DesignID, out string NetList)
        {
            NetList = "";

            ControllerTypes ControllerType;
            Design Design;

            OperationResult Result = LoadDesignObjectFromDatabase(DesignID, out ControllerType, out Design);
            if (!Result.Success)
            {
                return Result;
            }

            // Devices whose design class does not support netlists are refused before GetNetList
            // is called.
            if (!Design.NetListSupported)
            {
                return new OperationResult(false, "Export to Netlist not yet supported for this device.");
            }

            // A failure from GetNetList is returned as is. On success, its message is replaced by
            // a fixed one.
            Result = Design.GetNetList(out NetList);
            if (!Result.Success)
                return Result;

            Result = new OperationResult(true, "NetList Export Success");
            return Result;
        }

        /// <summary>
        /// A design that cannot load reports false, the same as a device without netlist support.
        /// </summary>
        public bool NetListForDesignSupported(int DesignID)
        {
            ControllerTypes ControllerType;
            Design Design;

            OperationResult Result = LoadDesignObjectFromDatabase(DesignID, out ControllerType, out Design);
            if (!Result.Success)
            {
                return false;
            }

            return Design.NetListSupported;
        }

        /// <summary>
        /// The part number comes from the loaded design object. An empty string means the design
        /// could not load.
        /// </summary>
        public string GetControllerPartNumberByDesignID(int DesignID)
        {
            ControllerTypes ControllerType;
            Design Design;

            OperationResult Result = LoadDesignObjectFromDatabase(DesignID, out ControllerType, out Design);
            if (!Result.Success)
            {
                return "";
            }

            return Design.ControllerPartNumber;
        }

        #endregion

        #region What-If Operation
        /// <summary>
        /// The compensation parts table exchanged with the what-if and save methods. SocketID is
        /// the part's position in the design, which SaveChangesToCompensationComponents passes to
        /// Design.GetComponent.
        /// </summary>
        [Serializable]
        public class ComponentTable : DataTable
        {
            public ComponentTable()
            {
                // No column allows DBNull, so a row missing any of the four values is refused when
                // it is added to the table.
                DataColumn dc = new DataColumn();

                // SocketID and Units are read-only, so edits can change only the Name and Value of
                // a component row.
                dc.DataType = System.Type.GetType("System.Int32");
                dc.AllowDBNull = false;
                dc.Caption = "SocketID";
                dc.ColumnName = "SocketID";
                dc.ReadOnly = true;
                this.Columns.Add(dc);

                dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.String");
                dc.AllowDBNull = false;
                dc.Caption = "Name";
                dc.ColumnName = "Name";
                dc.ReadOnly = false;
                this.Columns.Add(dc);

                // Value is text here. SaveChangesToCompensationComponents parses it with the
                // invariant culture, so it must use a dot as the decimal separator.
                dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.String");
                dc.AllowDBNull = false;
                dc.Caption = "Value";
                dc.ColumnName = "Value";
                dc.ReadOnly = false;
                this.Columns.Add(dc);

                dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.String");
                dc.AllowDBNull = false;
                dc.Caption = "Units";
                dc.ColumnName = "Units";
                dc.ReadOnly = true;
                this.Columns.Add(dc);
            }
        }

        /// <summary>
        /// The compensation frequencies for one channel, one row per FrequencyTypes member. After a
        /// what-if run, GetDesignWhatIfAnalysis writes the crossover row's value.
        /// </summary>
        [Serializable]
        public class FrequencyTable : DataTable
        {
            /// <summary>
            /// These constants name the columns for callers. The constructor below repeats the same
            /// literal strings, so renaming a column means changing both.
            /// </summary>
            public const string frequencyType_ColumnName = "FrequencyType";
            public const string name_ColumnName = "Name";
            public const string value_ColumnName = "Value";
            public const string units_ColumnName = "Units";

            public FrequencyTable()
            {
                DataColumn dc = new DataColumn();

                // FrequencyType holds the integer value of a FrequencyTypes member and is cast
                // back when the crossover row is found.
                dc.DataType = System.Type.GetType("System.Int32");
                dc.AllowDBNull = false;
                dc.Caption = "FrequencyType";
                dc.ColumnName = "FrequencyType";
                dc.ReadOnly = false;
                this.Columns.Add(dc);

                dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.String");
                dc.AllowDBNull = false;
                dc.Caption = "Name";
                dc.ColumnName = "Name";
                dc.ReadOnly = false;
                this.Columns.Add(dc);

                // Value is a double here, unlike ComponentTable, so the rounded crossover from
                // Math.Round is stored without conversion.
                dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.Double");
                dc.AllowDBNull = false;
                dc.Caption = "Value";
                dc.ColumnName = "Value";
                dc.ReadOnly = false;
                this.Columns.Add(dc);

                dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.String");
                dc.AllowDBNull = false;
                dc.Caption = "Units";
                dc.ColumnName = "Units";
                dc.ReadOnly = false;
                this.Columns.Add(dc);
            }
        }

        /// <summary>
        /// A named scalar input for a what-if run. Its limits gate which values the setter stores.
        /// </summary>
        [Serializable]
        public class WhatIfCondition
        {
            private string _Name;
            private double _Value;
            private double _ValueMaxLimit;
            private double _ValueMinLimit;
            private string _Description;
            /// <summary>
            /// ReadOnly is a plain flag. None of the setters here check it.
            /// </summary>
            public bool ReadOnly;

            public string Name
            {
                get { return _Name; }
                set
                {
                    // A null name is ignored, so Name cannot be set back to null after
                    // construction.
                    if (value != null)
                    {
                        _Name = value;
                    }
                }
            }

            public double Value
            {
                get { return _Value; }
                set
                {
                    // Values outside the limits are silently ignored and the previous value is
                    // kept. Set the limits before the value.
                    if (value >= this._ValueMinLimit && value <= this._ValueMaxLimit)
                    {
                        _Value = value;
                    }
                }
            }

            /// <summary>
            /// Changing a limit does not re-check the current value, so a value can sit outside
            /// limits that are narrowed afterwards.
            /// </summary>
            public double ValueMaxLimit
            {
                get { return _ValueMaxLimit; }
                set
                {
                    _ValueMaxLimit = value;
                }
            }

            public double ValueMinLimit
            {
                get { return _ValueMinLimit; }
                set
                {
                    _ValueMinLimit = value;
                }
            }

            public string Description
            {
                get { return _Description; }
                set
                {
                    _Description = value;
                }
            }

            /// <summary>
            /// The limits span the whole double range, so any Value is accepted until narrower
            /// limits are set.
            /// </summary>
            public WhatIfCondition()
            {
                _Name = "Not Set";
                _Value = 0;
                _ValueMaxLimit = Double.MaxValue;
                _ValueMinLimit = Double.MinValue;
                _Description = "Not Set";
                ReadOnly = false;
            }
        }

        /// <summary>
        /// A what-if part with three limited quantities, a value, a parasitic resistance and a
        /// count, each with its own limit pair and read-only flag.
        /// </summary>
        [Serializable]
        public class WhatIfComponent
        {
            private string _Name;
            private string _Description;

            private double _Value;
            private double _ValueMaxLimit;
            private double _ValueMinLimit;
            private string _ValueUnits;
            public bool ValueReadOnly;

            /// <summary>
            /// The constructor and the default test case never set isDiode, so it starts false.
            /// </summary>
            public bool isDiode;

            private double _Resistance;
            private double _ResistanceMaxLimit;
            private double _ResistanceMinLimit;
            private string _ResistanceUnits;
            public bool ResistanceReadOnly;

            private int _Qty;
            private int _QtyMaxLimit;
            private int _QtyMinLimit;
            public bool QtyReadOnly;

            public string Name
            {
                get { return _Name; }
                set
                {
                    if (value != null)
                    {
                        _Name = value;
                    }
                }
            }

            public string Description
            {
                get { return _Description; }
                set
                {
                    _Description = value;
                }
            }

            public double Value
            {
                get { return _Value; }
                set
                {
                    // Same silent-reject rule as WhatIfCondition.Value. A value equal to either
                    // limit is accepted.
                    if (value >= this._ValueMinLimit && value <= this._ValueMaxLimit)
                    {
                        _Value = value;
                    }
                }
            }

            public double ValueMaxLimit
            {
                get { return _ValueMaxLimit; }
                set
                {
                    _ValueMaxLimit = value;
                }
            }

            public double ValueMinLimit
            {
                get { return _ValueMinLimit; }
                set
                {
                    _ValueMinLimit = value;
                }
            }

            public string ValueUnits
            {
                get { return _ValueUnits; }
                set
                {
                    _ValueUnits = value;
                }
            }

            public double Resistance
            {
                get { return _Resistance; }
                set
                {
                    // Resistance is checked the same way, against its own limit pair.
                    if (value >= this._ResistanceMinLimit && value <= this._ResistanceMaxLimit)
                    {
                        _Resistance = value;
                    }
                }
            }

            public double ResistanceMaxLimit
            {
                get { return _ResistanceMaxLimit; }
                set
                {
                    _ResistanceMaxLimit = value;
                }
            }

            public double ResistanceMinLimit
            {
                get { return _ResistanceMinLimit; }
                set
                {
                    _ResistanceMinLimit = value;
                }
            }

            public string ResistanceUnits
            {
                get { return _ResistanceUnits; }
                set
                {
                    _ResistanceUnits = value;
                }
            }

            public int Qty
            {
                get { return _Qty; }
                set
                {
                    // Qty uses integer limits. With the constructor's 0 to 10 range, setting 11
                    // keeps the old count and setting 10 is stored.
                    if (value >= this._QtyMinLimit && value <= this._QtyMaxLimit)
                    {
                        _Qty = value;
                    }
                }
            }

            public int QtyMaxLimit
            {
                get { return _QtyMaxLimit; }
                set
                {
                    _QtyMaxLimit = value;
                }
            }

            public int QtyMinLimit
            {
                get { return _QtyMinLimit; }
                set
                {
                    _QtyMinLimit = value;
                }
            }

            public WhatIfComponent()
            {
                Name = "Not Set";
                Description = "Not Set";
                // The limits are assigned before each value, so the value setters below accept the
                // defaults. Qty 0 fits its 0 to 10 range.
                ValueMaxLimit = 10;
                ValueMinLimit = 0;
                Value = 0;
                ValueReadOnly = false;
                ValueUnits = "Not Set";
                // Resistance defaults to 1, the bottom of its 1 to 10000 range.
                ResistanceMaxLimit = 10000;
                ResistanceMinLimit = 1;
                Resistance = 1;
                ResistanceReadOnly = false;
                ResistanceUnits = "mΩ";
                QtyMaxLimit = 10;
                QtyMinLimit = 0;
                QtyReadOnly = false;
                Qty = 0;
            }

            /// <summary>
            /// This writes the fields directly, bypassing the limits, so zero is stored even when
            /// the minimum is above zero.
            /// </summary>
            public void SetToEmptyComponent()
            {
                this._Value = 0;
                this._Resistance = 0;
                this._Qty = 0;
            }
        }

        /// <summary>
        /// The default what-if test case. Designs fill it through RetrieveDesignWhatIfTestCase and
        /// read it back through SetDesignWhatIfTestCase.
        /// </summary>
        [Serializable]
        public class WhatIfTestCase
        {
            /// <summary>
            /// Both tables map a Name string to an object, WhatIfCondition for Conditions and
            /// WhatIfComponent for Components. Hashtable is untyped, so readers must cast each
            /// entry.
            /// </summary>
            public Hashtable Conditions;
            public Hashtable Components;
            
            /// <summary>
            /// Components are added before conditions. The keys are the Name strings, so a
            /// duplicate name would make Hashtable.Add throw.
            /// </summary>
            public WhatIfTestCase()
            {
                Conditions = new Hashtable();
                Components = new Hashtable();

                AddComponentsToHashTable();
                AddConditionsToHashTable();
            }

            /// <summary>
            /// Adds four conditions, Vin, Vout, Load and SwitchingFreq. Each keeps the
            /// constructor's full double range and a value of 0.
            /// </summary>
            protected void AddConditionsToHashTable()
            {
                WhatIfCondition condition;

                condition = new WhatIfCondition();
                condition.Name = "Vin";
                Conditions.Add(condition.Name, condition);

                condition = new WhatIfCondition();
                condition.Name = "Vout";
                Conditions.Add(condition.Name, condition);

                condition = new WhatIfCondition();
                condition.Name = "Load";
                Conditions.Add(condition.Name, condition);

                condition = new WhatIfCondition();
                condition.Name = "SwitchingFreq";
                Conditions.Add(condition.Name, condition);
            }

            /// <summary>
            /// Adds six components: an inductor, three output capacitors, a high-side switch and a
            /// low-side rectifier. Each sets its limits before the value they gate.
            /// </summary>
            protected void AddComponentsToHashTable()
            {
                WhatIfComponent component;

                //Set up Inductor
                component = new WhatIfComponent();
                // The inductor keeps the constructor's 0 to 10 quantity range, which accepts 1.
                // QtyReadOnly marks the count as not editable.
                component.Name = "Inductor";
                component.ValueMaxLimit = 100000;
                component.ValueMinLimit = .01;
                // 10 lies inside the 0.01 to 100000 range just set, so it is stored.
                component.Value = 10;
                component.ValueUnits = "μH";
                component.ResistanceMaxLimit = 10000;
                component.ResistanceMinLimit = 1;
                component.Resistance = 50;
                component.ResistanceUnits = "mΩ";
                component.Qty = 1;
                component.QtyReadOnly = true;
                component.Description = "Inductor";
                Components.Add(component.Name, component);

                //Set up Output Caps
                component = new WhatIfComponent();
                component.Name = "OutputCap1";
                component.ValueMaxLimit = 100000;
                // All three capacitor minimums are 0, so a capacitor's value, resistance and count
                // may each be set to zero.
                component.ValueMinLimit = 0;
                component.Value = 100;
                component.ValueUnits = "μF";
                component.ResistanceMaxLimit = 10000;
                component.ResistanceMinLimit = 0;
                component.Resistance = 50;
                component.ResistanceUnits = "mΩ";
                // The quantity limit is widened to 100 before Qty is set. Otherwise the
                // constructor's limit of 10 would still apply.
                component.QtyMaxLimit = 100;
                component.QtyMinLimit = 0;
                component.Qty = 1;
                component.QtyReadOnly = false;
                component.Description = "OutputCap1";
                Components.Add(component.Name, component);

                component = new WhatIfComponent();
                component.Name = "OutputCap2";
                component.ValueMaxLimit = 100000;
                component.ValueMinLimit = 0;
                component.Value = 100;
                component.ValueUnits = "μF";
                component.ResistanceMaxLimit = 10000;
                component.ResistanceMinLimit = 0;
                component.Resistance = 50;
                component.ResistanceUnits = "mΩ";
                component.QtyMaxLimit = 100;
                component.QtyMinLimit = 0;
                component.Qty = 1;
                component.QtyReadOnly = false;
                component.Description = "OutputCap2";
                Components.Add(component.Name, component);

                component = new WhatIfComponent();
                component.Name = "OutputCap3";
                component.ValueMaxLimit = 100000;
                component.ValueMinLimit = 0;
                component.Value = 100;
                component.ValueUnits = "μF";
                component.ResistanceMaxLimit = 10000;
                component.ResistanceMinLimit = 0;
                component.Resistance = 50;
                component.ResistanceUnits = "mΩ";
                component.QtyMaxLimit = 100;
                component.QtyMinLimit = 0;
                component.Qty = 1;
                component.QtyReadOnly = false;
                component.Description = "OutputCap3";
                Components.Add(component.Name, component);

                component = new WhatIfComponent();
                component.Name = "HighSideSwitch";
                // The switch has no value to edit. Its limits are both 0, so only 0 can be stored.
                component.ValueMaxLimit = 0;
                component.ValueMinLimit = 0;
                component.Value = 0;
                component.ValueUnits = "";
                component.ValueReadOnly = true;
                component.ResistanceMaxLimit = 10000;
                component.ResistanceMinLimit = 1;
                component.Resistance = 10;
                component.ResistanceUnits = "mΩ";
                component.QtyMaxLimit = 100;
                // A minimum quantity of 1 keeps the switch count from being set to zero through
                // Qty.
                component.QtyMinLimit = 1;
                component.Qty = 1;
                component.QtyReadOnly = false;
                component.Description = "HighSideSwitch";
                Components.Add(component.Name, component);

                component = new WhatIfComponent();
                component.Name = "LowSideRectifier";
                component.ValueMaxLimit = 10;
                component.ValueMinLimit = .01;
                // Zero is below the 0.01 minimum, so this assignment is ignored. The value stays 0
                // only from the constructor.
                component.Value = 0;
                component.ValueUnits = "";
                component.ValueReadOnly = true;
                component.ResistanceMaxLimit = 10000;
                component.ResistanceMinLimit = 1;
                component.Resistance = 10;
                component.ResistanceUnits = "mΩ";
                component.QtyMaxLimit = 100;
                component.QtyMinLimit = 1;
                component.Qty = 1;
                component.QtyReadOnly = false;
                component.Description = "LowSideRectifier";
                Components.Add(component.Name, component);
            }
        }

        /// <summary>
        /// Runs one what-if pass on a channel. Depending on the mode, it fills the caller's test
        /// case, both tables, the lock flag, the curves and the ripple, duty cycle and minimum
        /// inductance outputs.
        /// </summary>
        public OperationResult GetDesignWhatIfAnalysis(int DesignID, WhatIfMode ModeOfOperation, ref WhatIfTestCase TestCase, ref ComponentTable Components, ref FrequencyTable Frequencies,ref bool isComponentsLocked, out LoopResponseCurve[] WhatIfCurves,out double ILpp, out double DutyCycle, out double MinLCalculated, out LoopDetails WhatIfDetails, int ChannelNum)
        {
            ControllerTypes ControllerType;
            Design Design;

            OperationResult Result = LoadDesignObjectFromDatabase(DesignID, out ControllerType, out Design);
            if (!Result.Success)
            {
                // On load failure each out value gets a neutral default: zeros, one empty curve
                // slot and unstable details. The ref arguments are left as passed.
                WhatIfCurves = new LoopResponseCurve[1];
                ILpp = 0;
                DutyCycle = 0;
                MinLCalculated = 0;
                WhatIfDetails = new LoopDetails();
                WhatIfDetails.isStable = false;
                return new OperationResult(false, "GetDesignWhatIfAnalysis Failed while building design, this controller is not supported.");
            }
            
            // The scalars are zeroed here, and each mode branch overwrites them through
            // RetrieveDesignWhatIfTestCaseOutputs.
            ILpp = 0;
            DutyCycle = 0;
            MinLCalculated = 0;

            // Reading from the real design drops the cached copy first, so the test case, tables
            // and curves come from a freshly loaded design and not from one altered by an earlier
            // what-if run.
            if (ModeOfOperation == WhatIfMode.GetDataFromRealDesign)
            {
                HttpRuntime.Cache.Remove("DesignObject" + DesignID);
                Design.RetrieveDesignWhatIfTestCase(ChannelNum, ref TestCase);
                Design.RetrieveDesignCompensationComponentsTable(ChannelNum, ref Components);
                Design.RetrieveDesignCompensationFrequenciesTable(ChannelNum, ref Frequencies);

                Design.RetrieveDesignWhatIfTestCaseOutputs(ChannelNum, out ILpp, out DutyCycle, out MinLCalculated);

                Result = Design.GetLoopResponseCurves(ControllerType, ChannelNum, out WhatIfCurves, out WhatIfDetails);
                // Only this mode reads the lock state from the design.
                isComponentsLocked = Design.isCompensationLocked(ChannelNum);
            }
            else if (ModeOfOperation == WhatIfMode.GetDataBasedOnNewComponents)
            {
                // The order here matters. The test case and edited components are applied first,
                // the tables are read back so they show the values the design accepted, and then
                // the calculations are forced before outputs and curves are read.
                Design.SetDesignWhatIfTestCase(ChannelNum, TestCase);
                // The edited table is applied to the channel's compensation parts before the
                // tables are read back.
                Design.SetDesignCompensationComponentsFromComponentTable(ChannelNum, Components);
                Design.RetrieveDesignCompensationComponentsTable(ChannelNum, ref Components);
                Design.RetrieveDesignCompensationFrequenciesTable(ChannelNum, ref Frequencies);

                Design.WhatIfAnalysisForceUpdateDesignCalculations(ChannelNum);

                Design.RetrieveDesignWhatIfTestCaseOutputs(ChannelNum, out ILpp, out DutyCycle, out MinLCalculated);

                Result = Design.GetLoopResponseCurves(ControllerType, ChannelNum, out WhatIfCurves, out WhatIfDetails);
                // Edited components are reported as unlocked no matter how the saved design was
                // set.
                isComponentsLocked = false;
            }
            else if (ModeOfOperation == WhatIfMode.GetDataBasedOnNewFrequencies)
            {
                // Both edit modes apply the test case before the compensation changes, so
                // condition edits such as Vin or Load are included in the recalculation.
                Design.SetDesignWhatIfTestCase(ChannelNum, TestCase);
                // Here the frequencies drive the result. Components are derived from the edited
                // frequency table, names are carried over from the component table, and then both
                // tables are refreshed from the design.
                Design.SetDesignCompensationComponentsFromFrequenciesTable(ChannelNum, Frequencies);
                Design.SetDesignCompensationComponentsNamesFromComponentTable(ref Components);
                Design.RetrieveDesignCompensationComponentsTable(ChannelNum, ref Components);
                Design.RetrieveDesignCompensationFrequenciesTable(ChannelNum, ref Frequencies);
                
                Design.WhatIfAnalysisForceUpdateDesignCalculations(ChannelNum);

                Design.RetrieveDesignWhatIfTestCaseOutputs(ChannelNum, out ILpp, out DutyCycle, out MinLCalculated);

                Result = Design.GetLoopResponseCurves(ControllerType, ChannelNum, out WhatIfCurves, out WhatIfDetails);
                isComponentsLocked = false;
            }
            else
            {
                // Only the three WhatIfMode values are handled; any other value throws.
                throw new Exception("Error in GetDesignWhatIfAnalysis - bad mode");
            }

            //stick the calculated crossover freq back in the table:
            for (int i = 0; i < Frequencies.Rows.Count; i++)
                if ((FrequencyTypes)Frequencies.Rows[i]["FrequencyType"] == FrequencyTypes.FreqCrossOver)
                {
                    // The crossover row is the one value written back after the curves are
                    // computed. It is rounded to whole units, for example 23456.7 becomes 23457.
                    // Only the first matching row is updated.
                    Frequencies.Rows[i]["Value"] = Math.Round(WhatIfDetails.CrossOverFreq);
                    break;
                }

            // The design was changed in memory by the what-if inputs. Removing it from the cache
            // afterwards keeps those trial values from leaking into later requests, which will
            // reload from the database.
            HttpRuntime.Cache.Remove("DesignObject" + DesignID);
            // The returned message is fixed. The curves, details and tables carry the actual
            // outcome.
            OperationResult Op = new OperationResult(true, "What if case successfully calculated.");
            return Op;
        }

        /// <summary>
        /// Writes each row of an edited component table back to the design as a replacement virtual
        /// part, then selects a new voltage-divider resistor. isComponentsLocked sets the lock on
        /// each replaced compensation part.
        /// </summary>
        public OperationResult SaveChangesToCompensationComponents(int channelNum, int DesignID, ComponentTable Components, bool isComponentsLocked)
        {
            ControllerTypes ControllerType;
            Design Design;

            OperationResult Result = LoadDesignObjectFromDatabase(DesignID, out ControllerType, out Design);

            int pos;
            string NewName;
            // NewCap and NewRes are reused across rows. Each select call assigns them through its
            // out parameter, to null when no part is found.
            Capacitor NewCap = null;
            Resistor NewRes = null;
            double NewValue;
            
            //set all the new components (already sorted out if it needs ph added or not by the editor:
            for (int i = 0; i < Components.Rows.Count; i++)
            {
                // SocketID is read back through ToString and int.Parse and used as the part's
                // position in the design.
                pos = int.Parse(Components.Rows[i]["SocketID"].ToString(),CultureInfo.InvariantCulture);
                NewName = Components.Rows[i]["Name"].ToString();
                Element el = Design.GetComponent(pos);
                // A row is skipped without error when its position holds no component, or holds
                // one that is neither a virtual capacitor nor a virtual resistor.
                if (el != null)
                {
                    if (el.ElementType == ElementTypes.VirtualCapacitor)
                    {
                        // Capacitor values in the table are in picofarads and are scaled to farads
                        // before the parts search. For example, "470" becomes 470 / 10^12 =
                        // 4.7e-10 F.
                        NewValue = double.Parse(Convert.ToString(Components.Rows[i]["Value"], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture) / Math.Pow(10, 12);
                        // The replacement keeps the old part's voltage rating and tolerance. No
                        // higher voltage rating is looked for (the last argument is false).
                        _SelectVirtualCapacitor(NewValue, ((Capacitor)el).VoltageRating, (ToleranceSpecifications)((Capacitor)el).Tolerance, out NewCap, false);
                        // If no capacitor matches, the method returns at once. Rows already
                        // handled have been passed to ChangeComponent, and the divider step is not
                        // reached.
                        if (NewCap != null)
                        {
                            // Quantity, visibility and the user's reference designator are copied
                            // onto the replacement so that swapping the part changes only its
                            // value and lock state.
                            NewCap.Quantity = el.Quantity;
                            NewCap.OverrideLock(isComponentsLocked);
                            NewCap.RefDes = NewName;
                            NewCap.isVisible = el.isVisible;
                            Design.ChangeComponent(pos, NewCap, true);
                        }
                        else
                            return new OperationResult(false, "New Cap Value " + Formatter.ConvertToUserFriendlyValue(NewValue.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Henrys) + " Couldn't be saved to database, no virtual package can handle this value!");
                    }
                    else if (el.ElementType == ElementTypes.VirtualResistor)
                    {
                        // Resistor values in the table are already in ohms, so no scaling is
                        // applied.
                        NewValue = double.Parse(Convert.ToString(Components.Rows[i]["Value"], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                        // The search uses the old part's wattage rating and tolerance, so only the
                        // value changes.
                        _SelectVirtualResistor(NewValue, ((Resistor)el).WattageRating, ((Resistor)el).Tolerance, out NewRes);
                        if (NewRes != null)
                        {
                            NewRes.Quantity = el.Quantity;
                            NewRes.OverrideLock(isComponentsLocked);
                            NewRes.RefDes = NewName;
                            NewRes.isVisible = el.isVisible;
                            Design.ChangeComponent(pos, NewRes, true);
                        }
                        else
                            return new OperationResult(false, "New Res Value " + Formatter.ConvertToUserFriendlyValue(NewValue.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Ohms) + " Couldn't be saved to database, no virtual package identified!");
                    }
                }
            }
            //no we must calculate a possible new output voltage selection:
            double Voltage;
            double MinVoltage;
            double MaxVoltage;
            // The compensation change can move the feedback network, so the divider resistor is
            // recalculated to keep the current output voltage.
            Design.GetOutputVoltage(channelNum, out Voltage, out MinVoltage, out MaxVoltage);
            double NewResValue;
            double NewResWattage;
            double NewOutV;
            Design.CalculateNewOutputVoltage(channelNum, Voltage, out NewResValue, out NewOutV, out NewResWattage);
            int VoltDivPosition;
            Design.GetVariableVoltageDividerPositionByChannel(channelNum, out VoltDivPosition);
            // A negative position means this channel has no adjustable divider, and the
            // recalculated resistor is not applied.
            if (VoltDivPosition >= 0)
            {
                // The cast assumes the divider position holds a Resistor. Any other element type
                // makes it throw InvalidCastException.
                Resistor OldRes = (Resistor)Design.GetComponent(VoltDivPosition);
                _SelectVirtualResistor(NewResValue, NewResWattage, OldRes.Tolerance, out NewRes);
                if (NewRes != null)
                {
                    NewRes.Quantity = OldRes.Quantity;
                    // The divider resistor keeps its own previous lock state, unlike the
                    // compensation parts, which take isComponentsLocked.
                    NewRes.OverrideLock(OldRes.isLocked);
                    NewRes.RefDes = OldRes.RefDes;
                    NewRes.isVisible = OldRes.isVisible;
                    Design.ChangeComponent(VoltDivPosition, NewRes, true);
                }
                else 
                    return new OperationResult(false, "New Res Value " + Formatter.ConvertToUserFriendlyValue(NewResValue.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Ohms) + " Couldn't be saved to database, no virtual package identified!");
            }
            return new OperationResult(true, "Saved Components Successfully.");
        }

        /// <summary>
        /// Gives the loaded design's calculated efficiency curve for one channel.
        /// </summary>
        public EfficiencyCurve GetDesignEfficiencyCurve(int DesignID, int ChannelNum)
        {
            ControllerTypes ControllerType;
            EfficiencyCurve EffCurve;
            Design Design;

            OperationResult Result = LoadDesignObjectFromDatabase(DesignID, out ControllerType, out Design);
            if (!Result.Success)
            {
                // Instead of null, a design that cannot load gives a curve with a single point of
                // (0, 0, 0).
                EffCurve = new EfficiencyCurve();
                EffCurve.AddGraphData(new EfficiencyGraphData(0, 0, 0));
                return EffCurve;
            }
                        
            EffCurve = Design.GetEfficiencyCurve(ChannelNum);
            return EffCurve;
         }

        /// <summary>
        /// AnalysisData stays null on either failure. Each failure returns a new failed result with
        /// the inner result merged in by +=.
        /// </summary>
        public OperationResult GetAnalysisInformation(int DesignID, out DataTable AnalysisData)
        {
            AnalysisData = null;
            ControllerTypes ControllerType;
            Design Design;

            OperationResult Result = LoadDesignObjectFromDatabase(DesignID, out ControllerType, out Design);
            if (!Result.Success)
            {
                OperationResult result = new OperationResult(false, "Get Analysis Information Failed for Design ID = " + DesignID.ToString(CultureInfo.InvariantCulture)+" !");
                result.AddToUserMessage("failed while trying to build design object from Controller Type.");
                result += Result;
                return result;
            }

             // The controller type from the load is passed on to the design's analysis.
             Result = Design.GetAnalysisInformation(ControllerType, out AnalysisData);
             if (!Result.Success)
             {
                 OperationResult result = new OperationResult(false, "Get Analysis Information Failed for Design ID = " + DesignID.ToString(CultureInfo.InvariantCulture) + " !");
                 result.AddToUserMessage("failed while trying to populate design object from database.");
                 result += Result;
                 return result;
             }
             Result = new OperationResult(true, "GetAnalysisInformation succeeded.");
            return Result;
        }
        
        #endregion

        #region Channel UI Operation
        /// <summary>
        /// -1 means the design could not load. Otherwise the design maps the element position to
        /// its channel number.
        /// </summary>
        public int GetChannelNumFromElementPosition(int DesignID, int ElementPosition)
        {
            ControllerTypes ControllerType;
            Design Design;

            OperationResult Result = LoadDesignObjectFromDatabase(DesignID, out ControllerType, out Design);
            if (!Result.Success)
            {
                return -1;
            }

            return Design.GetChannelNumFromElementPostion(ElementPosition);
        }

        /// <summary>
        /// All three outputs start at -1 and stay -1 when the design cannot load.
        /// </summary>
        public OperationResult OutputVoltageGet(int DesignID, int ChannelNum, out double VoltageOutput, out double VoltageOutputMinLimit,out double VoltageOutputMaxLimit)
        {
            VoltageOutput = -1;
            VoltageOutputMinLimit = -1;
            VoltageOutputMaxLimit = -1;

            ControllerTypes ControllerType;

            Design Design;

            OperationResult Result = LoadDesignObjectFromDatabase(DesignID, out ControllerType, out Design);
            if (!Result.Success)
            {
                OperationResult result = new OperationResult(false, "Get OutputVoltage Failed for Design ID = " + DesignID.ToString(CultureInfo.InvariantCulture) + " !");
                result.AddToUserMessage("failed while trying to build design object from Controller Type.");
                result += Result;
                return result;
            }

            // If this call fails, the outputs hold whatever the design wrote before failing.
            Result = Design.GetOutputVoltage(ChannelNum, out VoltageOutput, out VoltageOutputMinLimit, out VoltageOutputMaxLimit);
            if (!Result.Success)
            {
                OperationResult result = new OperationResult(false, "Get Output Voltage Failed for Design ID = " + DesignID.ToString(CultureInfo.InvariantCulture) + " !");
                result.AddToUserMessage("failed while trying to retrieve Voltage from Design.");
                result += Result;
                return result;
            }
            Result = new OperationResult(true, "GetOutputVoltage succeeded.");
            return Result;
        }

        /// <summary>
        /// Gets the information about the resistor on a per-channel basis for the UI
        /// </summary>
        /// 
        public OperationResult OutputVoltageCalculateNew(int DesignID, int ChannelNum, double DesiredVoltageOutput, out double CalculatedResistorValue, out double CalculatedOutputVoltage, out double CalculatedWattagRating)
        {
            // The three outputs start at -1 and stay -1 when the design cannot load.
            CalculatedOutputVoltage = -1;
            CalculatedResistorValue = -1;
            CalculatedWattagRating = -1;

            ControllerTypes ControllerType;
            Design Design;
            
            OperationResult Result = LoadDesignObjectFromDatabase(DesignID, out ControllerType, out Design);
            if (!Result.Success)
            {
                OperationResult result = new OperationResult(false, "Get CalculateNewOutputVoltage Failed for Design ID = " + DesignID.ToString(CultureInfo.InvariantCulture) + " !");
                result.AddToUserMessage("failed while trying to build design object from Controller Type.");
                result += Result;
                return result;
            }
            // The values come from the design. This method writes nothing back to the design or
            // the database.
            Result = Design.CalculateNewOutputVoltage(ChannelNum, DesiredVoltageOutput, out CalculatedResistorValue, out CalculatedOutputVoltage, out CalculatedWattagRating);
            if (!Result.Success)
            {
                OperationResult result = new OperationResult(false, "Get Output Voltage Failed for Design ID = " + DesignID.ToString(CultureInfo.InvariantCulture) + " !");
                result.AddToUserMessage("failed while trying to retrieve Voltage from Design.");
                result += Result;
                return result;
            }
            Result = new OperationResult(true, "CalculateNewOutputVoltage succeeded.");
            return Result;
        }

        /// <summary>
        /// Loads the design through the cache and gives the channel's divider position through
        /// Position.
        /// </summary>
        private void GetVariableVoltageDividerPositionByChannel(int DesignID, int ChannelNum, out int Position)
        {
            ControllerTypes ControllerType;
            Design Design;
            
            //build the design
            LoadDesignObjectFromDatabase(DesignID, out ControllerType, out Design);

            Design.GetVariableVoltageDividerPositionByChannel(ChannelNum, out Position); 
        }

        /// <summary>
        /// this calculation is necessarily optimized for speed, only works on format 332-pb which must be true if calling this function.
        /// </summary>
        /// <param name="DesignID"></param>
        /// <param name="Position"></param>
        /// <returns></returns>
        public OperationResult UpdateCompensationSelectionBasedOnNewPowerStage(int DesignID, int Position)
        {
            // The cached copy is dropped before loading so that the new power-stage part just
            // written to the database is part of the compensation update.
            System.Web.HttpRuntime.Cache.Remove("DesignObject" + DesignID);
            ControllerTypes ControllerType;
            Design Design;
            OperationResult Result = LoadDesignObjectFromDatabase(DesignID, out ControllerType, out Design);
            if (!Result.Success)
            {
                OperationResult result = new OperationResult(false, "Failed in UpdateCompensationSelection.");
                result.AddToUserMessage("while trying to build a Design Object From Controller Type");
                result += Result;
                return result;
            }
            //we return the result if the element that's being calculated isn't part of a compensation selection
            ElementRoles Role = Design.GetRoleByPartPosition(Position);
            bool CompensationApplicableToRole = false;
            // Only the inductor and output capacitor roles affect compensation. Any other part
            // returns success without recalculating.
            switch (Role)
            {
                case ElementRoles.Inductor:
                case ElementRoles.CapacitorOutBulk:
                case ElementRoles.CapacitorOutBulkExtra:
                case ElementRoles.CapacitorOutHighFreq:
                    CompensationApplicableToRole = true;
                    break;
                default:
                    CompensationApplicableToRole = false;
                    break;
            }
            if (!CompensationApplicableToRole)
            {
                return new OperationResult(true, "no Compensation adjustment needed");
            }

            // The channel is found from the same position, so only that channel's compensation is
            // recalculated.
            int ChannelNum = Design.GetChannelNumFromElementPostion(Position);

            // The update runs on the freshly loaded design, which was cached by the load and stays
            // in the cache after this call.
            Result = Design.UpdateCompensation(ChannelNum);
            if (!Result.Success)
            {
                OperationResult result = new OperationResult(false, "Failed in UpdateCompensationSelection.");
                result.AddToUserMessage("while updating the design element xRef table.");
                result += Result;
                return result;
            }
            Result = new OperationResult(true, "Successfully updated Compensation");
            return Result;
        }

        /// <summary>
        /// Loads the design and passes the enable flag and the new resistor and capacitor names to
        /// it for one channel.
        /// </summary>
        public OperationResult UpdateSnubberCircuitRC(int DesignID, int ChannelNum, bool Enabled, string NewResistorName, string NewCapacitorName)
        {
            ControllerTypes ControllerType;
            Design Design;

            OperationResult Result = LoadDesignObjectFromDatabase(DesignID, out ControllerType, out Design);
            if (!Result.Success)
            {
                OperationResult result = new OperationResult(false, "Failed in UpdateSnubberCircuit.");
                result.AddToUserMessage("while trying to build a Design Object From Controller Type");
                result += Result;
                return result;
            }

            // The design makes the snubber change. This method only wraps a failure with its own
            // message.
            Result = Design.UpdateSnubberCircuitRC(ChannelNum, Enabled, NewResistorName, NewCapacitorName);
            if (!Result.Success)
            {
                OperationResult result = new OperationResult(false, "Failed in UpdateSnubberCircuit.");
                result.AddToUserMessage("while updating the design element xRef table.");
                result += Result;
                return result;
            }

            Result = new OperationResult(true, "Successfully updated Compensation");
            return Result;
        }
        #endregion

        /// <summary>
        /// Same load-then-delegate pattern as GetAnalysisInformation. StressData stays null when
        /// either step fails.
        /// </summary>
        public OperationResult GetStressInformation(int DesignID, out DataTable StressData)
        {
            StressData = null;
            ControllerTypes ControllerType;
            Design Design;
            
            OperationResult Result = LoadDesignObjectFromDatabase(DesignID, out ControllerType, out Design);
            if (!Result.Success)
            {
                OperationResult result = new OperationResult(false, "Failed in Get Stress Information.");
                result.AddToUserMessage("while trying to build a Design Object From Controller Type");
                result += Result;
                return result;
            }

            Result = Design.GetStressInformation(ControllerType, out StressData);
            if (!Result.Success)
            {
                OperationResult result = new OperationResult(false, "Failed in Get Stress Information.");
                result.AddToUserMessage("while trying to calculate Stress info.");
                result += Result;
                return result;
            }

            Result = new OperationResult(true, "Get Strees Information Succeeded.");
            return Result;
        }
        #region difficult to categorize global actions

        /// <summary>
        /// Searches the database to find the closest match for a virtual Capacitor.  User must supply desired capacitance.  Min requirements for R
        /// and tolerance will either be set to defaults or sent in as an argument.  Voltage rating should be the maximum of that seen by the element
        /// and the part selected by the user.  Red button defaults cannot be justified by any calculation.
        /// </summary>
        /// <param name="DesiredCapValue"></param>
        /// <param name="DesiredCapVoltRating"></param>
        /// <param name="DesiredTolerance"></param>
        /// <param name="ReturnCap"></param>
        /// <param name="lookForHigherVoltageRating"></param>
        /// <returns></returns>
        public static OperationResult _SelectVirtualCapacitor(double DesiredCapValue, double DesiredCapVoltRating, ToleranceSpecifications DesiredTolerance, out Capacitor ReturnCap, bool lookForHigherVoltageRating)
        {
            // Negative capacitance or voltage rating is refused, as is an infinite capacitance, so
            // the decimal conversions below get finite values.
            if ((DesiredCapValue < 0) || (DesiredCapVoltRating < 0))
            {
                ReturnCap = null;
                return new OperationResult(false, "SelectVirtualCapacitor Failed due invalid inputs");
            }

            if (double.IsInfinity(DesiredCapValue))
            {
                ReturnCap = null;
                return new OperationResult(false, "SelectVirtualCapacitor Failed due invalid inputs");
            }

            if (DesiredCapVoltRating < 0)
            {
                ReturnCap = null;
                return new OperationResult(false, "SelectVirtualCapacitor Failed due to negative voltage rating.");
            }

            // An unset tolerance (zero or below) defaults to twenty percent for capacitors.
            if (DesiredTolerance <= 0)
            {
                //default tolerance if not yet specified:
                DesiredTolerance = ToleranceSpecifications.TwentyPercent;
            }

            DataSets.CapacitorDataSet.CapacitorViewDataTable CapDT = new DataSets.CapacitorDataSet.CapacitorViewDataTable();
            DataSets.CapacitorDataSetTableAdapters.CapacitorViewTableAdapter CapAD = new DataSets.CapacitorDataSetTableAdapters.CapacitorViewTableAdapter();
            // When asked, the voltage rating is raised to a standard rating at or above the
            // voltage the part sees before the search.
            if (lookForHigherVoltageRating)
            {
                DesiredCapVoltRating = Capacitor.FindReasonableVoltageRatingForVoltage(DesiredCapVoltRating);
            }

            // The value and rating go to the query as decimals, and the tolerance as its integer
            // value. A finite double above decimal's range of about 7.9e28 makes the conversion
            // throw OverflowException.
            CapDT = CapAD.GetDataBySelectCapacitorVirtualByValueAndVoltageAndTolerance((decimal)DesiredCapValue, (decimal)DesiredCapVoltRating, (int)DesiredTolerance);

            if (CapDT.Rows.Count < 1)
            {
                ReturnCap = null;
                return new OperationResult(false, "SelectVirtualCapacitor Failed, Couldn't find a Cap in the Database.");
            }

            // The part is created as a VirtualCapacitor and then filled from the chosen row's
            // GUID.
            ReturnCap = new Capacitor(ElementTypes.VirtualCapacitor);
            // The first row of the default view is taken as the best match, so the query's row
            // order decides which part is chosen.
            bool Success = ReturnCap.PopulateFromElementID((Guid)CapDT.DefaultView[0][CapDT.GUIDColumn.ColumnName]);
            // If populating fails, the new object is dropped, so ReturnCap is null whenever the
            // result is a failure.
            if (!Success)
            {
                ReturnCap = null;
                return new OperationResult(false, "SelectVirtualCapacitor Failed, Couldn't Populate Capacitor From Database.");
            }

            // The quantity is always 1. Callers that replace an existing part copy the old
            // quantity over it.
            ReturnCap.Quantity = 1; //number of phases, we changed this so if number of phases > 1, then quantity=1
            return new OperationResult(true, "SelectVirtualCapacitor Succeeded.");
        }

        /// <summary>
        /// Searches the database to find the closest match for a virtual Resistor.  User must supply at least the desired resistance.  Min requirements for 
        /// watt rating and tolerance will either be set to defaults or sent in as an argument
        /// </summary>
        /// <param name="DesiredResValue"></param>
        /// <param name="DesiredResWattRating"></param>
        /// <param name="DesiredTolerance"></param>
        /// <param name="ReturnRes"></param>
        /// <returns></returns>
        public static OperationResult _SelectVirtualResistor(double DesiredResValue, double DesiredResWattRating, ToleranceSpecifications DesiredTolerance, out Resistor ReturnRes)
        {
            // Only negative values are refused here. Zero passes through to the query.
            if ((DesiredResValue < 0))
            {
                ReturnRes = null;
                return new OperationResult(false, "SelectVirtualResistor Failed due invalid inputs");
            }

            // Values above 1e9 ohms are refused. The product 1*1000*1000*1000 is computed in int
            // and stays within its range.
            if (DesiredResValue > 1 * 1000 * 1000 * 1000)
            {
                ReturnRes = null;
                return new OperationResult(false, "SelectVirtualResistor Failed due a large value of resistor.");
            }

            if (DesiredResWattRating < 0)
            {
                ReturnRes = null;
                return new OperationResult(false, "SelectVirtualResistor Failed due to negative wattage rating.");
            }

            if (DesiredTolerance <= 0)
            {
                // An unset tolerance (zero or below) defaults to one percent for resistors, which
                // is tighter than the capacitor default.
                DesiredTolerance = ToleranceSpecifications.OnePercent;
            }

            ResistorDataSet.ResistorViewDataTable ResDT = new ResistorDataSet.ResistorViewDataTable();
            DataSets.ResistorDataSetTableAdapters.ResistorViewTableAdapter ResAD = new DataSets.ResistorDataSetTableAdapters.ResistorViewTableAdapter();

            // As with capacitors, the arguments go to the query as decimals and the tolerance as
            // its integer value. The 1e9 limit above keeps the value well inside decimal's range.
            ResDT = ResAD.GetDataByValueAndWattsAndTolerance((decimal)DesiredResValue, (decimal)DesiredResWattRating, (int)DesiredTolerance);

            if (ResDT.Rows.Count < 1)
            {
                ReturnRes = null;
                return new OperationResult(false, "SelectVirtualResistor Failed, Couldn't find a Res in the Database.");
            }

            // The resistor path uses the parameterless constructor and reads the GUID from the
            // typed table's first row, not from its default view.
            ReturnRes = new Resistor();
            // The first returned row is taken as the best match for value, wattage and tolerance.
            bool Success = ReturnRes.PopulateFromElementID(ResDT[0].GUID);
            if (!Success)
            {
                ReturnRes = null;
                return new OperationResult(false, "SelectVirtualResistor Failed, Couldn't Populate Resistor From Database.");
            }

            // The resistor is always returned with quantity 1. Callers replacing a part copy the
            // old quantity over it.
            ReturnRes.Quantity = 1;
            return new OperationResult(true, "SelectVirtualResistor Succeeded.");
        }
        #endregion


        /// <summary>
        /// Loads the design and asks it to recalculate the current limit resistor for the channel
        /// that owns the given position.
        /// </summary>
        public OperationResult UpdateCurrentLimitResistorSocket(int designId, int position)
        {
            // This instance only initializes the local. The load's out parameter replaces it, with
            // null on failure.
            Design design = new Design();
            ControllerTypes controllerType;

            OperationResult result = LoadDesignObjectFromDatabase(designId, out controllerType, out design);
            if (!result.Success)
            {
                OperationResult failResult = new OperationResult(false, "Failed when Updating Current Limit Resistor Calculations.");
                failResult.AddToUserMessage("while trying to build a Design Object From Controller Type");
                failResult += result;
                return failResult;
            }

            // The channel comes from the socket position, so the update applies only to the
            // channel that owns the changed part.
            int channelNum = design.GetChannelNumFromElementPostion(position);

            // The design recalculates the resistor for that one channel.
            result = design.UpdateCurrentLimitResistor(channelNum);
            if (!result.Success)
            {
                OperationResult failResult = new OperationResult(false, "when Updating Current Limit Resistor Calculations.");
                failResult.AddToUserMessage("while updating the design element xRef table.");
                failResult += result;
                return failResult;
            }

            result = new OperationResult(true, "Successfully updated Current Limit Resistor");
            return result;
        }

        /// <summary>
        /// Loads the design and asks it to update its remaining components for the channel that
        /// owns the given position.
        /// </summary>
        public OperationResult UpdateOtherComponents(int designId, int position)
        {
            Design design = new Design();
            ControllerTypes controllerType;

            OperationResult result = LoadDesignObjectFromDatabase(designId, out controllerType, out design);
            if (!result.Success)
            {
                OperationResult failResult = new OperationResult(false, "Failed when Updating other compoents.");
                failResult.AddToUserMessage("while trying to build a Design Object From Controller Type");
                failResult += result;
                return failResult;
            }

            int channelNum = design.GetChannelNumFromElementPostion(position);

            // The design decides which components to update after the change.
            result = design.UpdateOtherComponentsAfterDesignChange(channelNum);
            if (!result.Success)
            {
                OperationResult failResult = new OperationResult(false, "when Updating other components.");
                failResult.AddToUserMessage("while updating the design element xRef table.");
                failResult += result;
                return failResult;
            }

            result = new OperationResult(true, "Successfully updated other components.");
            return result;
        }

        /// <summary>
        /// Reports whether the design skips its loop calculations. A design that cannot load
        /// answers true.
        /// </summary>
        public bool SkipLoopCalculations(int designId)
        {
            // The placeholder is replaced by the load, which leaves it null when the load fails.
            Design design = new Design();
            ControllerTypes controllerType;
            this.LoadDesignObjectFromDatabase(designId, out controllerType, out design);
            // A design that failed to load counts as one whose loop calculations are skipped.
            return (design == null || design.SkipLoopCalculations());
        }

        /// <summary>
        /// The only virtual method here, so a subclass can override how clone sockets are found.
        /// </summary>
        public virtual IList<int> GetAvailableCloneSocketsByPosition(int designId, int position)
        {
            Design design = new Design();
            ControllerTypes controllerType;
            this.LoadDesignObjectFromDatabase(designId, out controllerType, out design);
            // The design is assumed to load; the result is not checked before use.
            return design.GetAvailableCloneSocketsByPosition(position);
        }

        /// <summary>
        /// Gives the measured efficiency data for a channel, or null when the design cannot load.
        /// </summary>
        public BoardMeasurementsDataSet GetMeasuredEfficiencyCurve(int designID, int ChannelNum)
        {
            ControllerTypes ControllerType;
            EfficiencyCurve EffCurve;
            Design Design;

            OperationResult Result = LoadDesignObjectFromDatabase(designID, out ControllerType, out Design);

            if (!Result.Success)
            {
                EffCurve = new EfficiencyCurve();
                EffCurve.AddGraphData(new EfficiencyGraphData(0, 0, 0));
                return null;
            }

            // The measured curve comes from the board data linked to the design, and null is
            // returned when the design cannot load.
            return Design.GetEfficiencyCurveMeasured(ChannelNum);
        }

        /// <summary>
        /// False when the design cannot load. Otherwise the design reports whether its efficiency
        /// has been calculated.
        /// </summary>
        public bool IsEfficiencyCalculated(int designID)
        {
            ControllerTypes ControllerType;
            EfficiencyCurve EffCurve;
            Design Design;

            OperationResult Result = LoadDesignObjectFromDatabase(designID, out ControllerType, out Design);
            if (!Result.Success)
            {
                EffCurve = new EfficiencyCurve();
                EffCurve.AddGraphData(new EfficiencyGraphData(0, 0, 0));
                return false;
            }
            return Design.IsEfficiencyCalculated();
        }

        /// <summary>
        /// False when the design cannot load. Otherwise the design decides whether measured loop
        /// data should be shown.
        /// </summary>
        public bool DisplayLoopMeasuredData(int designID)
        {
             ControllerTypes ControllerType;
            EfficiencyCurve EffCurve;
            Design Design;

            OperationResult Result = LoadDesignObjectFromDatabase(designID, out ControllerType, out Design);
            if (!Result.Success)
            {
                EffCurve = new EfficiencyCurve();
                EffCurve.AddGraphData(new EfficiencyGraphData(0, 0, 0));
                return false;
            }
            return Design.DisplayLoopMeasuredData();
        }

        /// <summary>
        /// Gives the measured loop data for a channel, with the crossover, gain margin and phase
        /// margin as out values.
        /// </summary>
        public BoardMeasurementsDataSet GetMeasuredLoopCurve(int designIdSelected, int channelNum, out double frequencyCrossover, out double gainMargin, out double phaseMargin)
        {
            // The three values start at zero and stay zero when the design cannot load. Null is
            // returned in that case.
            frequencyCrossover = 0;
            gainMargin = 0;
            phaseMargin = 0;
            ControllerTypes ControllerType;
            Design Design;

            OperationResult Result = LoadDesignObjectFromDatabase(designIdSelected, out ControllerType, out Design);
            if (!Result.Success)
            {
                return null;
            }
            return Design.GetLoopCurveMeasured(channelNum, out frequencyCrossover, out gainMargin, out phaseMargin);
        }
        #endregion
    }
}
