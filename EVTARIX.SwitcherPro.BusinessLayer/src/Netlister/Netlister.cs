/*
 * Builds a SPICE-style netlist for a stored design and returns the paths of every file written for
 * it. BuildNetlistFiles creates or empties a temp folder named after the design ID and reads the
 * design from the web cache. It then walks the main-circuit entries of an XML template chosen by
 * the first component's part number. Each entry is rewritten through the INetlistAdapter using the
 * design socket found by parsing its RefDes against the nested DefaultRefDes enum that
 * GetDefaultRefDesEnum locates by reflection. Model libraries and a control statement file go into
 * the same folder; GetSoftStartTime reads the designID field that BuildNetlistFiles sets, so it
 * must run after it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.IO;
using System.Xml;
using System.Web;
using System.Reflection;

using EVTARIX.SwitcherPro.DataSets ;
using EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using MelviDor.ModelLibrary;

namespace EVTARIX.SwitcherPro.BusinessLayer.Netlister
{
    public class Netlister
    {
        #region Members

        /// <summary>
        /// Set at the start of BuildNetlistFiles and read by GetSoftStartTime to pick the cached
        /// analysis table, so it holds the ID of the most recent build.
        /// </summary>
        private int designID;
                                
        /// <summary>
        /// Per-design output folder for the current build; it ends with a directory separator so
        /// file names can be appended to it by plain string concatenation.
        /// </summary>
        private string tempNetListOutputFolder = string.Empty;

        /// <summary>
        /// Folder searched for "&lt;partNumber&gt;Template.xml" files, both here and in
        /// IsNetlistable.
        /// </summary>
        private string netlistTemplateFolderPath;

        /// <summary>
        /// Rewrites template lines, supplies simulation models and writes the control file; its
        /// runtime type also decides whether the input pulse source is emitted.
        /// </summary>
        private INetlistAdapter netListAdapter;

        #endregion

        /// <summary>
        /// True only when the part number is non-empty and its template exists, using the same file
        /// naming that BuildNetlistFiles loads, so a true result means the template file is present
        /// at the time of the check.
        /// </summary>
        public static bool IsNetlistable(string tiPartNumber, string netlistTemplateFolderPath)
        {
            return (!string.IsNullOrEmpty(tiPartNumber) && File.Exists(Path.Combine(netlistTemplateFolderPath, tiPartNumber + "Template.xml")));
        }

        /// <summary>
        /// constructor.
        /// </summary>
        public Netlister(INetlistAdapter netListAdapter, string netlistTemplateFolderPath)
        {
            this.netlistTemplateFolderPath = netlistTemplateFolderPath;
            this.netListAdapter = netListAdapter;
        }

       
        /// <summary>
        /// Private function to delete all the files in the given directory.
        /// </summary>
        /// <param name="directoryPath"></param>
        private void DeleteAllFilesInTheDirectory(string directoryPath)
        {
            // Directory.GetFiles is not recursive, so only files at the top level are deleted and
            // subfolders are left in place.
            string[] files = System.IO.Directory.GetFiles(directoryPath);
            foreach (string file in files)
            {
                System.IO.File.Delete(file);
            }
        }

        /// <summary>
        /// Public method to build the netlist based on the specific template, and return the paths of the
        /// netlist, control statement and model files.
        /// </summary>
        /// <param name="designID"></param>
        /// <param name="isMissingAnyModel"></param>
        /// <returns></returns>
        public string[] BuildNetlistFiles(int designID, ref bool isMissingAnyModel)
        {
            // Reset first so the flag reports only models missing in this build; any model lookup
            // below that fails sets it back to true.
            isMissingAnyModel = false;
            this.designID = designID;

            // For design 42 this gives "<temp>/42/"; each design ID has its own folder, and a
            // later build for the same ID reuses it.
            tempNetListOutputFolder = Path.Combine(Path.GetTempPath(), this.designID.ToString()) + Path.DirectorySeparatorChar; ;
            if (!Directory.Exists(tempNetListOutputFolder))
            {
                Directory.CreateDirectory(tempNetListOutputFolder);
            }
            else //Clear the existing files before writing the new ones
            {
                // Emptying the folder lets the controller model be copied without a collision and
                // keeps files from a previous build out of this one.
                DeleteAllFilesInTheDirectory(tempNetListOutputFolder);
            }

            // Keyed by circuit name, with the main circuit stored under "MainCkt"; Dictionary.Add
            // throws if the template repeats a name.
            Dictionary<string, XmlNode> subcktsDictionary = new Dictionary<string, XmlNode>();
            // Passed by ref to the adapter's subcircuit conversions so they can register extra
            // subcircuit definitions, which are appended after the main circuit at the end.
            Dictionary<string, string> additionalSubCircuitDictionary = new Dictionary<string, string>();
            // Returned in the order added: copied model libraries, then the control file, and the
            // netlist last.
            List<string> fileNames = new List<string>();
            // Filled by the adapter with one include line per copied model file, emitted at the
            // top of the netlist.
            List<string> includeBlocks = new List<string>();

            Design design;
            
            ControllerTypes controllerType = ControllerTypes.UnsupportedDevice;

            DesignEngine  designEngine = new DesignEngine();
            // The design used below comes from the cache read on the next line, so a
            // "DesignObject"+designID entry must be present; the cast yields null without one.
            designEngine.LoadDesignObjectFromDatabase(designID, out controllerType, out design);

            //load the design object from the application memory
            design = (Design)(System.Web.HttpRuntime.Cache["DesignObject" + designID]);
     
            //initialize the default ref des
            Type defaultRefDesEnum = GetDefaultRefDesEnum(design);
                        
            // The first component of channel 0 supplies the part number that names the template,
            // the netlist file and the control file; an empty list throws here.
            List <Element> listElements =design.Channels.getComponents(0);
            string tiPartNumber = listElements[0].PartNumber;


            Element element;
            int refDesType;
            // For part "P" and design 42 this is "<temp>/42/P_42_Netlist.cir".
            string netListFilePath = String.Format(tempNetListOutputFolder + tiPartNumber + "_{0}_Netlist.cir", designID);

            StringBuilder netListBuilder = new StringBuilder();



            
            // Same name that IsNetlistable checks; doc.Load throws if the file is missing.
            string schematicTemplateFilePath = Path.Combine(netlistTemplateFolderPath, tiPartNumber + "Template.xml");

            //collect the different instances of the circuits (each subckt and the main circuit) that are listed in the custom template file 
            XmlDocument doc = new System.Xml.XmlDocument();
            doc.Load(schematicTemplateFilePath);
            // Only the first Circuits element is read; children marked MainCkt and named Main are
            // stored under "MainCkt", Subckt children under their Name, and any other kind is
            // skipped.
            XmlNode xmlCircuits = doc.GetElementsByTagName("Circuits")[0];
            foreach (XmlNode node in xmlCircuits.ChildNodes)
            {
                // Every child of Circuits must carry an InstanceType attribute; a missing
                // attribute returns null from the indexer and throws on .Value.
                if (node.Attributes["InstanceType"].Value.ToString() == "MainCkt" && node.Attributes["Name"].Value.ToString() == "Main")
                {
                    subcktsDictionary.Add("MainCkt", node);
                }
                else if (node.Attributes["InstanceType"].Value.ToString() == "Subckt")
                {
                    subcktsDictionary.Add(node.Attributes["Name"].Value.ToString(), node);
                }
            }

            string refDes, elementType, instanceType, netListLine, subcktName, modelFileName, modelPath, modelFilePath;

            
            //collect the  elements for netlisting from the MainSubcircuit's ref-des list
            XmlNode mainSubCkt = subcktsDictionary["MainCkt"];                      

            // Each entry needs RefDes, ElementType, InstanceType and SubcktName attributes; its
            // inner text is the template line that is rewritten and appended.
            foreach (XmlNode netListLineNode in mainSubCkt.ChildNodes)
            {
                refDes = netListLineNode.Attributes["RefDes"].Value.ToString();
                elementType = netListLineNode.Attributes["ElementType"].Value.ToString();
                instanceType = netListLineNode.Attributes["InstanceType"].Value.ToString();
                netListLine = netListLineNode.InnerText.ToString();
                subcktName = netListLineNode.Attributes["SubcktName"].Value.ToString();

                //the controller is netlisted with its own simulation model

                if (refDes == "U1")
                {
                    // The "U1" name is resolved to its numeric socket ID through the device's
                    // DefaultRefDes enum; Enum.Parse throws if the enum has no such member.
                    refDesType = (int)Enum.Parse(defaultRefDesEnum, ("U1"));
                    element = design.GetSocket(refDesType).Component;

                    // Same folder as tempNetListOutputFolder, without the trailing separator, so
                    // the model lands next to the netlist.
                    modelFilePath = Path.Combine(Path.GetTempPath(), designID.ToString());

                    modelFileName = String.Format("{0}{1}", element.PartNumber, ".lib");
                     
                    modelPath = Path.Combine(modelFilePath, modelFileName);
                    
                    // With a Pspice model, the library is copied, included and the part number in
                    // the line replaced by the model's subcircuit name. Without one, only the flag
                    // is set and the line keeps the raw part number.
                    if (netListAdapter.ModelExists(element.PartNumber, Model.ModelType.Pspice))
                    {
                        // The folder was cleared above and the controller is copied first, so its
                        // model file is never there yet; later sockets skip a model already copied.
                        File.Copy(netListAdapter.GetModel(element.PartNumber, Model.ModelType.Pspice).LibraryFilePath, modelPath);
                        
                        netListAdapter.AddModelFileToIncludeStatements(modelFileName, ref includeBlocks);
                        fileNames.Add(modelPath);
                        netListLine = netListLine.Replace(element.PartNumber, netListAdapter.GetModel(element.PartNumber, Model.ModelType.Pspice).SubCircuitName);
                    }
                    else
                    {
                        isMissingAnyModel = true;
                    }
                    // The controller line is written whether or not its model was found.
                    netListBuilder.AppendLine(netListLine);
                }
                else if (instanceType == "DefaultInstance")
                {
                    // A non-empty real capacitor is always written; a virtual one only when its
                    // value is non-zero; an empty real capacitor's line is dropped.
                    if (elementType == "Capacitor")
                    {
                        refDesType = (int)Enum.Parse(defaultRefDesEnum, refDes);
                        element = design.GetSocket(refDesType).Component;
                        if (!element.isEmpty() && element.ElementType != ElementTypes.VirtualCapacitor)
                        {
                            // Invariant culture keeps a '.' decimal separator whatever the server
                            // locale, so a value such as 2.2E-05 stays parseable by the simulator.
                            netListLine = netListAdapter.ConvertCapacitorNetListLine(netListLine, ((Capacitor)element).Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                            netListBuilder.AppendLine(netListLine);
                        }
                        //add supporting support for virtual capacitor
                        else if (element.ElementType == ElementTypes.VirtualCapacitor && ((Capacitor)element).Value != 0)
                        {
                            netListLine = netListAdapter.ConvertCapacitorNetListLine(netListLine, ((Capacitor)element).Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                            netListBuilder.AppendLine(netListLine);
                        }
                    }

                    else if (elementType == "Resistor")
                    {
                        refDesType = (int)Enum.Parse(defaultRefDesEnum, refDes);
                        element = design.GetSocket(refDesType).Component;
                        // A zero-valued resistor drops its line; the cast throws if the socket
                        // holds something other than a Resistor.
                        if (((Resistor)element).Value != 0)
                        {
                            netListLine = netListAdapter.ConvertResistorNetListLine(netListLine, ((Resistor)element).Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                            netListBuilder.AppendLine(netListLine);
                        }   
                    }
                }
                else if (instanceType == "SubcktCall")
                {
                    // Subcircuit calls pass the template's SubcktName and RefDes so the adapter
                    // can build a per-instance subcircuit and add it to
                    // additionalSubCircuitDictionary.
                    if (elementType == "ParallelCaps")
                    {
                        refDesType = (int)Enum.Parse(defaultRefDesEnum, refDes);
                        element = design.GetSocket(refDesType).Component;
                        if (!element.isEmpty())
                        {
                            // Value, maximum ESR and quantity together describe the parallel
                            // capacitor bank.
                            netListLine = netListAdapter.ConvertESRMultiCapNetListLine(netListLine, subcktName, refDes,
                                                                                            ((Capacitor)element).Value.ToString(System.Globalization.CultureInfo.InvariantCulture),
                                                                                            ((Capacitor)element).MaxESR.ToString(System.Globalization.CultureInfo.InvariantCulture),
                                                                                            element.Quantity, ref additionalSubCircuitDictionary);
                            netListBuilder.AppendLine(netListLine);
                        }
                    }
                    else if (elementType == "ParallelMosFETs")
                    {
                        refDesType = (int)Enum.Parse(defaultRefDesEnum, refDes);
                        element = design.GetSocket(refDesType).Component;
                        if (!element.isEmpty())
                        {
                            // Quantity and part number describe the parallel MOSFETs; the model
                            // handling below mirrors the controller's.
                            netListLine = netListAdapter.ConvertMultiMosFETNetlistLine(netListLine, subcktName, refDes, element.Quantity, element.PartNumber , ref additionalSubCircuitDictionary);

                            modelFilePath = Path.Combine(Path.GetTempPath(), designID.ToString());

                            modelFileName = String.Format("{0}{1}", element.PartNumber, ".lib");

                            modelPath = Path.Combine(modelFilePath, modelFileName);

                            if (netListAdapter.ModelExists(element.PartNumber, Model.ModelType.Pspice))
                            {
                                // Several sockets can share a part number, so the library is
                                // copied, included and listed only once per part; without the
                                // check the second copy would throw.
                                if (!File.Exists(modelPath))
                                {
                                    File.Copy(netListAdapter.GetModel(element.PartNumber, Model.ModelType.Pspice).LibraryFilePath, modelPath);
                                    netListAdapter.AddModelFileToIncludeStatements(modelFileName, ref includeBlocks);
                                    fileNames.Add(modelPath);
                                }
                                
                                // The name replacement still runs when the file was copied
                                // earlier, so every line that uses the part gets the model's
                                // subcircuit name.
                                netListLine = netListLine.Replace(element.PartNumber, netListAdapter.GetModel(element.PartNumber, Model.ModelType.Pspice).SubCircuitName);
                            }
                            else
                            {
                                isMissingAnyModel = true;
                            }

                            netListBuilder.AppendLine(netListLine);
                        }
                    }
                    else if (elementType == "ParallelDiodes")
                    {
                        refDesType = (int)Enum.Parse(defaultRefDesEnum, refDes);
                        element = design.GetSocket(refDesType).Component;
                        if (!element.isEmpty())
                        {
                            netListLine = netListAdapter.ConvertMultiDiodeNetlistLine(netListLine, subcktName, refDes, element.Quantity, element.PartNumber, ref additionalSubCircuitDictionary);

                            modelFilePath = Path.Combine(Path.GetTempPath(), designID.ToString());

                            modelFileName = String.Format("{0}{1}", element.PartNumber, ".lib");

                            modelPath = Path.Combine(modelFilePath, modelFileName);

                            if (netListAdapter.ModelExists(element.PartNumber, Model.ModelType.Pspice))
                            {
                                // Same single-copy rule as for the MOSFETs; diodes and MOSFETs
                                // with the same part number also share one library file.
                                if (!File.Exists(modelPath))
                                {
                                    File.Copy(netListAdapter.GetModel(element.PartNumber, Model.ModelType.Pspice).LibraryFilePath, modelPath);

                                    netListAdapter.AddModelFileToIncludeStatements(modelFileName, ref includeBlocks);
                                    fileNames.Add(modelPath);
                                }
                                netListLine = netListLine.Replace(element.PartNumber, netListAdapter.GetModel(element.PartNumber, Model.ModelType.Pspice).SubCircuitName);
                            }
                            else
                            {
                                isMissingAnyModel = true;
                            }

                            netListBuilder.AppendLine(netListLine);
                        }
                    }
                    else if (elementType == "DCRInductor")
                    {
                        refDesType = (int)Enum.Parse(defaultRefDesEnum, refDes);
                        element = design.GetSocket(refDesType).Component;
                        // Unlike the other subcircuit types there is no empty check, so this line
                        // is always written and the cast requires an Inductor in the socket.
                        netListLine = netListAdapter.ConvertDCRInductorNetListLine(netListLine, subcktName, refDes, 
                                                                                        ((Inductor)element).Value.ToString(System.Globalization.CultureInfo.InvariantCulture),
                                                                                        ((Inductor)element).DCR.ToString(System.Globalization.CultureInfo.InvariantCulture),
                                                                                        ref additionalSubCircuitDictionary);
                        netListBuilder.AppendLine(netListLine);
                    }
                    
                }
                else
                {
                    // Any InstanceType other than DefaultInstance or SubcktCall fails the whole
                    // build, while an unknown ElementType within those two is silently skipped.
                    throw new Exception("Cannot netlist element " + refDes);
                }
            }

            //add all model files to the include statements
            StringBuilder includeStatements = new StringBuilder().AppendLine("**************");
            // Include lines come before the control file include and the circuit lines.
            foreach (string line in includeBlocks)
            {
                includeStatements.AppendLine(line);
            }
            includeStatements.AppendLine();

            string controlFilename, controlFilePath;
            // add control file
            controlFilename = tiPartNumber + "ControlStatements.cir";
            // Plain concatenation works because the folder path ends with a separator.
            controlFilePath = tempNetListOutputFolder + controlFilename;
            // The control file is written with the soft-start time, which is 0 when the analysis
            // data has none.
            netListAdapter.BuildControlStatementFile(controlFilePath, GetSoftStartTime());
            
            fileNames.Add(controlFilePath);
            // The relative "./" include works because the control file is written to the same
            // folder as the netlist.
            includeStatements.AppendLine(".include ./"+controlFilename);
            
            // Rebuilt so that the include header precedes the element lines collected in the loop.
            netListBuilder = new StringBuilder().AppendLine(includeStatements.ToString()).Append(netListBuilder.ToString()); ;

            
            DesignInputNullable input = design.GetDesignInputFromDesign();

        

            // Load resistance is Vout divided by IoutMax, e.g. 3.3 V at 3 A gives 1.1 ohm between
            // VOUT and ground.
            netListBuilder.AppendLine(string.Format(@"R_Load VOUT 0 {0}", Convert.ToString((input.GetChannel(0).Vout) / (input.GetChannel(0).IoutMax), System.Globalization.CultureInfo.InvariantCulture)));
            netListBuilder.AppendLine("********************************");
            // Lines starting with '*' are SPICE comments, so this guidance block is emitted as
            // text and does not change the circuit.
            netListBuilder.AppendLine("*** IF THERE IS VARIABLE FREQUENCY SETTINGS PIN (e.g RT/CLK)");
            netListBuilder.AppendLine("*** THE FOLLOWING R_TIMING RESISTOR NEED TO BE ADDED EXPLICITLY");
            netListBuilder.AppendLine("*R_Timing RT 0 function(FSW) * Add Resistor RT with value as a function of FSW");
            netListBuilder.AppendLine("                             * Refer to TPS54620 data sheet page 13 equation 4 for the Timing Resistor Function");
            netListBuilder.AppendLine("                             * If an equation cannot be found use the graph (e.g: Fig 20 in the data sheet of TPS54620)");

            //input voltage source " V0":
            if (netListAdapter is PspiceNetlistAdapter)
            {
                // Only for the Pspice adapter: a PULSE source on VIN from 0 V to VinMin with no
                // delay, 100 µs rise and fall, 1.6 ms width and a 1 s period.
                netListBuilder.AppendLine(string.Format("V0 {0} 0 PULSE 0 {1} 0 100u 100u 1.6m 1", "VIN", Convert.ToString(input.GetChannel(0).VinMin, System.Globalization.CultureInfo.InvariantCulture)));
            }




            
             // Each extra subcircuit definition goes after the main circuit, preceded by two blank
             // lines and a separator row.
             foreach (KeyValuePair<string, string> subcktKeyValuePair in additionalSubCircuitDictionary)
             {
                 netListBuilder.AppendLine("").AppendLine("").AppendLine("**************");
                 netListBuilder.AppendLine(subcktKeyValuePair.Value);
             }
             

            //Writing the netlist file
            using (StreamWriter netListFile = new StreamWriter(netListFilePath))
            {
                netListFile.Write(netListBuilder.ToString());
                netListFile.Flush();
                netListFile.Close();
            }
            // The netlist path is added last, after the models and the control file.
            fileNames.Add(netListFilePath);


            return fileNames.ToArray();
        }

        /// <summary>
        /// Get ref des instance type for current device
        /// </summary>
        /// <param name="_Design"></param>
        /// <returns></returns>
        private Type GetDefaultRefDesEnum(Design _Design)
        {
            //use reflection to find the correct nested enum for this design type
            Assembly thisDLLAssembly = Assembly.GetExecutingAssembly();
            // Reflection names nested types with '+', so "Namespace.DesignX+DefaultRefDes" is
            // tried first and then the same name on each base class.
            string designClassFullName = _Design.GetType().ToString();
            Type defaultRefDesTypeThisDevice = null;

            //loop up list of classes until we find DefaultRefDes enum for this design type
            while (defaultRefDesTypeThisDevice == null)
            {
                //enum name is a nested class of the design class
                defaultRefDesTypeThisDevice = thisDLLAssembly.GetType(designClassFullName + "+DefaultRefDes");

                // GetType searches only the executing assembly, so the design class or one of its
                // bases in that assembly must declare DefaultRefDes.
                if (defaultRefDesTypeThisDevice == null)
                {
                    //get next inherited class for the design
                    designClassFullName = thisDLLAssembly.GetType(designClassFullName).BaseType.ToString();
                }
            }

            // The nearest declaration wins, so a subclass enum hides one on its base class.
            return defaultRefDesTypeThisDevice;
        }

        /// <summary>
        /// this function gets the simulation's end soft start time.
        /// </summary>       
        /// <returns></returns>
        private decimal GetSoftStartTime()
        {
            DataTable dtAnalysisTable = null;
            DesignEngine designEngine;
            
            // A cached analysis table is copied so the filter below works on a private table;
            // otherwise the table is loaded by design ID.
            if (System.Web.HttpRuntime.Cache["Analysis" + designID] != null)                  
            {
                dtAnalysisTable = ((DataTable)System.Web.HttpRuntime.Cache["Analysis" + designID]).Copy();
            }
            else
            {
                designEngine = new DesignEngine();
                dtAnalysisTable = null;
                designEngine.GetAnalysisInformation(designID, out dtAnalysisTable);
            }
   
            // Only the first row whose Parameter is 'Slow Start' is used.
            DataRow[] filterRows = dtAnalysisTable.Select("Parameter = 'Slow Start'");
            if (filterRows.Length != 0)
            {
                decimal nominalSoftStartTime = 0;
                // TryParse uses the current culture, and a value that fails to parse falls through
                // to 0.
                if (decimal.TryParse(filterRows[0]["Default Input Nominal"].ToString(), out nominalSoftStartTime))
                {
                    return nominalSoftStartTime;
                }
            }

            // 0 means no soft-start row was found or its value could not be read.
            return 0;
        }
    }
}
