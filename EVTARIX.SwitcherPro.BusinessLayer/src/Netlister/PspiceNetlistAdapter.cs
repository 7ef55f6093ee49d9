using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace EVTARIX.SwitcherPro.BusinessLayer.Netlister
{
    /// <summary>
    /// Class is used to build a netlist file for Pspice.
    /// </summary>
    public class PspiceNetlistAdapter : INetlistAdapter
    {
        /// <summary>
        /// The R value is mutable only through {C}/{R} params. These templates are split on "\r\n"
        /// by the converters, so their line breaks must stay CRLF and the line count must stay
        /// fixed.
        /// </summary>
        private string esrCapSubCktTemplate = ".subckt ESRCAP MINUS PLUS PARAMS: C=0 R=0 " +
            "\r\nC0 PLUS NET6 {C} " +
            "\r\nR0 NET6 MINUS {R} " +
            "\r\n.ends ESRCAP";

        /// <summary>
        /// Its line [1] is repeated once per part with {qty} as the index, so each parallel cap is
        /// its own ESRCAP instance.
        /// </summary>
        private string multiCapSubCktTemplate = ".subckt MULTICAP_{refDes} MINUS PLUS PARAMS: C=0 R=0 " +
            "\r\nX{refDes}_{qty} PLUS MINUS ESRCAP PARAMS: C={C} R={R} " +
            "\r\n.ends MULTICAP_{refDes}";


        private string multiNMosFETSubCktTemplate = ".subckt MULTINMOS_{refDes} D G S " +
            "\r\nX{refDes}_{qty} D G S {NMosFETModelName} " +
            "\r\n.ends MULTINMOS_{refDes}";

        private string multiDiodeSubCktTemplate = ".subckt MULTIDIODE_{refDes} MINUS PLUS " +
            "\r\nX{refDes}_{qty} PLUS MINUS {DiodeModelName} " +
            "\r\n.ends MULTIDIODE_{refDes}";

        /// <summary>
        /// The converter takes exactly four lines from this template, indexes 0 to 3, so adding or
        /// removing a line breaks it.
        /// </summary>
        private string dcrInductorSubcktTemplate = ".subckt DCRIND_{refDes} MINUS PLUS PARAMS: L=0 R=0 " +
            "\r\nL0 PLUS Net6 {L} " +
            "\r\nR0 Net6 MINUS {R} " +
            "\r\n.ends DCRIND_{refDes}";


        internal string EsrCapSubCktTemplate
        {
            get { return esrCapSubCktTemplate; }
        }

        internal string MultiCapSubCktTemplate
        {
            get { return multiCapSubCktTemplate; }
        }


        internal string MultiNMosFETSubCktTemplate
        {
            get
            {
                return multiNMosFETSubCktTemplate;
            }
        }

        public string MultiDiodeSubCktTemplate
        {
            get
            {
                return multiDiodeSubCktTemplate;
            }
        }

        internal string DcrInductorSubcktTemplate
        {
            get { return dcrInductorSubcktTemplate; }
        }

        /// <summary>
        /// Create the control statement file for this design. This file contains the option, 
        /// transient analysis and probe commands for the Pspice simulator.
        /// </summary>
        /// <param name="filePath">The full path to the control statement file.</param>
        /// <param name="slowStartTime">We calculate the total simulation time using the slow start time.</param>
        public virtual void BuildControlStatementFile(string filePath, decimal slowStartTime)
        {
            // The file is overwritten if it exists. The writer is not disposed when a write
            // throws, so the file handle stays open until finalization.
            StreamWriter controlStatementWriter = new StreamWriter(filePath);
            controlStatementWriter.WriteLine("*************");
            controlStatementWriter.WriteLine(".OPTION ITL1=1500 ITL2=400 ITL4=400");
            // The stop time is the slow-start time plus 0.5, in milliseconds, with a 20 ns maximum
            // step. Example: a slow start of 2 gives ".TRAN 0 2.5m 0 20n". The decimal is formatted
            // with the invariant culture, so the separator is always a period.
            controlStatementWriter.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, ".TRAN 0 {0}m 0 20n", slowStartTime + (decimal).5));
            controlStatementWriter.WriteLine(".PROBE V(*)");
            controlStatementWriter.Flush();
            controlStatementWriter.Close();
        }

        public string ConvertCapacitorNetListLine(string capacitorNetListLine, string capValue)
        {
            string capValueToReplace = "C={capValue}";
            string convertedCapNetListLine = string.Empty;
            // Returns an empty string, not the input, when the placeholder is absent, so callers
            // cannot tell an empty result from a missing placeholder.
            if (capacitorNetListLine.IndexOf(capValueToReplace )>= 0)
            {
                convertedCapNetListLine = capacitorNetListLine.Replace(capValueToReplace, capValue);
            }
            return convertedCapNetListLine;
        }

        public string ConvertIndcutorNetListLine(string inductorNetListLine, string inductorValue)
        {
            string inductorValueToReplace = "L={indValue}";
            string convertedInductorNetListLine = string.Empty;
            if (inductorNetListLine.IndexOf(inductorValueToReplace) >= 0)
            {
                convertedInductorNetListLine = inductorNetListLine.Replace(inductorValueToReplace, inductorValue);
            }
            return convertedInductorNetListLine;
        }

        public string ConvertResistorNetListLine(string resistorNetListLine, string resistorValue)
        {
            string resistorValueToReplace = "R={resValue}";
            string convertedResistorNetListLine = string.Empty;
            if (resistorNetListLine.IndexOf(resistorValueToReplace) >= 0)
            {
                convertedResistorNetListLine = resistorNetListLine.Replace(resistorValueToReplace, resistorValue);
            }
            return convertedResistorNetListLine;
        }

        /// <summary>
        /// Converts the Capacitor NetListLine to format accepted by Pspice.
        /// </summary>
        /// <param name="capacitorNetListLine">The capacitor NetListLine to be converted</param>
        /// <param name="subCktName">subCktName</param>
        /// <param name="refDes">Reference designator of the capacitor</param>
        /// <param name="capValue">Capacitance</param>
        /// <param name="resValue">ESR</param>
        /// <param name="quantity">Number of paralleled capacitors</param>
        /// <param name="subCircuitDefinitions">A list of subcircuit definitions that can 
        /// be appended to the end of the Pspice net list</param>
        /// <returns>Converted capacitor NetListLine accepted by Pspice</returns>
        public string ConvertESRMultiCapNetListLine(string capacitorNetListLine, string subCktName, string refDes, string capValue, string resValue, int quantity, ref Dictionary<string, string> subCircuitDefinitions)
        {
            StringBuilder sb = new StringBuilder(capacitorNetListLine);

            // section 1 makes NetListLine reference the multi-cap subcircuit
            string newCktName = subCktName + "_" + refDes;
            // This replaces every occurrence of subCktName in the line, including any inside the
            // refdes or node names that contain it.
            sb = sb.Replace(subCktName, newCktName);
            // Inserts PARAMS: only when C and R appear adjacent in exactly this form. Otherwise
            // the values are substituted without the keyword.
            sb = sb.Replace("C={capValue} R={capESRValue}", "PARAMS: C={capValue} R={capESRValue}");
            sb = sb.Replace("{capValue}", capValue);
            sb = sb.Replace("{capESRValue}", resValue);

            // section 2 creates a multicap subcircuit for this capacitor (capacitors need different R values)
            string[] multiCapSubCktLines = multiCapSubCktTemplate.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            StringBuilder multiCapNetListLineBuilder = new StringBuilder();
            // The Replace applies to the whole builder, which at this point holds only the header
            // line.
            multiCapNetListLineBuilder.AppendLine(multiCapSubCktLines[0]).Replace("{refDes}", refDes);
            // A quantity of zero or less yields a subcircuit with header and footer but no
            // instances.
            for (int i = 0; i < quantity; i++)
            {
                multiCapNetListLineBuilder.AppendLine(multiCapSubCktLines[1]
                    .Replace("{refDes}", refDes)
                    .Replace("{qty}", i.ToString()));
            }
            multiCapNetListLineBuilder.Append(multiCapSubCktLines[2].Replace("{refDes}", refDes));
            // Dictionary.Add throws ArgumentException when the same subCktName and refDes pair is
            // converted twice in one netlist.
            subCircuitDefinitions.Add(newCktName, multiCapNetListLineBuilder.ToString());

            // section 3 create the esrcap as a new subcircuit if necessary
            if (!subCircuitDefinitions.ContainsKey("ESRCap"))
            {
                subCircuitDefinitions.Add("ESRCap", esrCapSubCktTemplate);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Converts the MosFET NetListLine to format accepted by Pspice.
        /// </summary>
        /// <param name="multiNMosFETNetListLine">The MosFET NetListLine to be converted</param>
        /// <param name="subCktName">subCktName</param>
        /// <param name="refDes">Reference designator of the MosFET.</param>
        /// <param name="quantity">quantity</param>
        /// <param name="NMosfetPartNumber">NMosfet Part number</param>
        /// <param name="subCircuitDefinitions">A list of subcircuit definitions that can be appended to the end 
        /// of the Pspice net list</param>
        /// <returns>Converted MosFET NetListLine accepted by Pspice</returns>
        public string ConvertMultiMosFETNetlistLine(string multiNMosFETNetListLine, string subCktName, string refDes,
            int quantity, string NMosfetPartNumber,
            ref Dictionary<string, string> subCircuitDefinitions)
        {
            StringBuilder sb = new StringBuilder(multiNMosFETNetListLine);

            // section 1 makes NetListLine reference the multi-NMosFET subcircuit
            string newCktName = string.Format("{0}_{1}", subCktName, refDes);
            sb = sb.Replace(subCktName, newCktName);

            // section 2 creates a multi-NMosFET subcircuit for this MosFET (MosFETs need different ModelNames)
            string[] multiNMosFETSubCktLines = multiNMosFETSubCktTemplate.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            StringBuilder multiNMosFETNetListLineBuilder = new StringBuilder();
            multiNMosFETNetListLineBuilder.AppendLine(multiNMosFETSubCktLines[0]).Replace("{refDes}", refDes);
            for (int i = 0; i < quantity; i++)
            {
                string multiNMosFetSubCkt = multiNMosFETSubCktLines[1]
                    .Replace("{refDes}", refDes)
                    .Replace("{qty}", i.ToString());
                
                // The library is looked up again on every loop pass, although the part number is
                // the same each time.
                if (!MelviDor.ModelLibrary.Model.Exists(NMosfetPartNumber, MelviDor.ModelLibrary.Model.SimulatorType.PSPICE, MelviDor.ModelLibrary.Model.ModelType.ELEMENT_MODEL))
                {
                    //do not want to add the cktname to include statements
                    multiNMosFetSubCkt = multiNMosFetSubCkt.Replace("{NMosFETModelName}", NMosfetPartNumber);
                    multiNMosFETNetListLineBuilder.AppendLine(multiNMosFetSubCkt);
                    multiNMosFETNetListLineBuilder.AppendLine(string.Format("****** Model file not available for {0}",
                        NMosfetPartNumber)); //add comment
                }
                else
                {
                    multiNMosFetSubCkt = multiNMosFetSubCkt.Replace("{NMosFETModelName}",
                        MelviDor.ModelLibrary.Model.GetModel(NMosfetPartNumber, MelviDor.ModelLibrary.Model.SimulatorType.PSPICE, MelviDor.ModelLibrary.Model.ModelType.ELEMENT_MODEL).SubCircuitName);
                    multiNMosFETNetListLineBuilder.AppendLine(multiNMosFetSubCkt);
                    multiNMosFETNetListLineBuilder.AppendLine(string.Format("****** Model file for {0} can be found in the include files",
                        NMosfetPartNumber));
                }
            }
            multiNMosFETNetListLineBuilder.Append(multiNMosFETSubCktLines[2].Replace("{refDes}", refDes));
            // This throws on a duplicate key, just like the capacitor converter.
            subCircuitDefinitions.Add(newCktName, multiNMosFETNetListLineBuilder.ToString());
            return sb.ToString();
        }

        /// <summary>
        /// Converts the DCRInductor NetListLine to format accepted by Pspice.
        /// </summary>
        /// <param name="inductorNetListLine">The Inductor NetListLine to be converted</param>
        /// <param name="subCktName">subCktName</param>
        /// <param name="refDes">refDes</param>
        /// <param name="inductorValue">Inductance</param>
        /// <param name="resValue">resValue</param>
        /// <param name="subCircuitDefinitions">A list of subcircuit definitions that can 
        /// be appended to the end of the Pspice net list</param>
        /// <returns>Converted Inductor NetListLine accepted by Pspice</returns>
        public string ConvertDCRInductorNetListLine(string inductorNetListLine, string subCktName, string refDes,
            string inductorValue, string resValue, ref Dictionary<string, string> subCircuitDefinitions)
        {
            StringBuilder sb = new StringBuilder(inductorNetListLine);

            // section 1 makes NetListLine reference the DCR inductor subcircuit
            string newCktName = string.Format("{0}_{1}", subCktName, refDes);
            sb = sb.Replace(subCktName, newCktName);
            sb = sb.Replace("L={indValue} R={indDCRValue}", "PARAMS: L={indValue} R={indDCRValue}");
           
            sb = sb.Replace("{indValue}", inductorValue).Replace("{indDCRValue}", resValue);
           

            // section 2 creates a DCR inductor subcircuit for this inductor
            string[] multiDCRIndSubCktLines = DcrInductorSubcktTemplate.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            StringBuilder multiDCRIndSubckt = new StringBuilder();
            // Lines [1] and [2] are copied unchanged because the L and R values come in through
            // PARAMS on the instance line.
            multiDCRIndSubckt.AppendLine(multiDCRIndSubCktLines[0]).Replace("{refDes}", refDes);
            multiDCRIndSubckt.AppendLine(multiDCRIndSubCktLines[1]);
            multiDCRIndSubckt.AppendLine(multiDCRIndSubCktLines[2]);
            multiDCRIndSubckt.Append(multiDCRIndSubCktLines[3].Replace("{refDes}", refDes));
            subCircuitDefinitions.Add(newCktName, multiDCRIndSubckt.ToString());

            return sb.ToString();
        }

        public string ConvertMultiDiodeNetlistLine(string multiDiodeNetListLine, string subCktName, string refDes, int quantity, string DiodePartNumber, ref Dictionary<string, string> subCircuitDefinitions)
        {//"rDxx PLUS MINUS DiodeModelName"
            StringBuilder sb = new StringBuilder(multiDiodeNetListLine);
            string newCktName = subCktName + "_" + refDes;
            sb = sb.Replace(subCktName, newCktName);
            string[] multiDiodeSubCktLines = MultiDiodeSubCktTemplate.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            StringBuilder multiDiodeBuilder = new StringBuilder();
            multiDiodeBuilder.AppendLine(multiDiodeSubCktLines[0]).Replace("{refDes}", refDes);
            for (int i = 0; i < quantity; i++)
            {
                string multiDiodeSubckt = multiDiodeSubCktLines[1]
                    .Replace("{refDes}", refDes).Replace("{qty}", i.ToString());

                if (!MelviDor.ModelLibrary.Model.Exists(DiodePartNumber, MelviDor.ModelLibrary.Model.SimulatorType.PSPICE, MelviDor.ModelLibrary.Model.ModelType.ELEMENT_MODEL))
                {
                    //do not want to add the cktname to include statements
                    multiDiodeSubckt = multiDiodeSubckt.Replace("{DiodeModelName}", DiodePartNumber);
                        
                    multiDiodeBuilder.AppendLine(multiDiodeSubckt);
                    multiDiodeBuilder.AppendLine(string.Format("****** Model file not available for {0}",DiodePartNumber)); //add comment
                }
                else
                {
                    multiDiodeSubckt = multiDiodeSubckt.Replace("{DiodeModelName}", MelviDor.ModelLibrary.Model.GetModel(DiodePartNumber, MelviDor.ModelLibrary.Model.SimulatorType.PSPICE, MelviDor.ModelLibrary.Model.ModelType.ELEMENT_MODEL).SubCircuitName);
                    multiDiodeBuilder.AppendLine(multiDiodeSubckt);
                    multiDiodeBuilder.AppendLine(string.Format("****** Model file for {0} can be found in the include files", DiodePartNumber));
                }
            }
            multiDiodeBuilder.Append(multiDiodeSubCktLines[2].Replace("{refDes}", refDes));
            // This throws on a duplicate key, just like the other multi-part converters.
            subCircuitDefinitions.Add(newCktName, multiDiodeBuilder.ToString());
            return sb.ToString();
        }

        /// <summary>
        /// this is useful when we are exporting models from midas that could either 
        /// be
        /// 1. simple = composite element model
        /// 2. component = behavioral component model
        /// </summary>
        /// <param name="partNumber">Part number of the model</param>
        /// <param name="modelType">Type of the model</param>
        /// <returns>True if a Pspice model exists for the part number</returns>
        public bool ModelExists(string partNumber, MelviDor.ModelLibrary.Model.ModelType modelType)
        {
            return MelviDor.ModelLibrary.Model.Exists(partNumber, MelviDor.ModelLibrary.Model.SimulatorType.PSPICE, modelType);
        }

        /// <summary>
        /// returns the specified type of model for specified part number
        /// </summary>
        /// <param name="partNumber">Part number of the model</param>
        /// <param name="modelType">Type of the model</param>
        /// <returns>The Pspice model</returns>
        public MelviDor.ModelLibrary.Model GetModel(string partNumber, MelviDor.ModelLibrary.Model.ModelType modelType)
        {
            return MelviDor.ModelLibrary.Model.GetModel(partNumber, MelviDor.ModelLibrary.Model.SimulatorType.PSPICE, modelType);
        }

        /// <summary>
        /// Based on the model file name, an include line is added to the net list for simulation
        /// </summary>
        /// <param name="modelFileName">modelFileName</param>
        /// <param name="modelLibraryIncludeStatements"> modelIncludeStatements</param>
        public void AddModelFileToIncludeStatements(string modelFileName, ref List<string> modelLibraryIncludeStatements)
        {
            // The path is relative ("./"), so the model file must sit in the simulator's working
            // directory. Exact-string deduplication keeps each file included only once.
            string includeModelLib = string.Format("{0}{1}", ".lib ./", modelFileName);
            if (!modelLibraryIncludeStatements.Contains(includeModelLib))
            {
                modelLibraryIncludeStatements.Add(includeModelLib);
            }
        }
    }
}
