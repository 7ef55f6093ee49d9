/*
 * Declares the netlist adapter. It builds a control statement file for a given soft-start time and
 * rewrites single netlist lines for capacitors, inductors, resistors, MOSFETs and diodes. The
 * conversions for parasitic and multi-part elements record subcircuit definitions in a dictionary
 * passed by ref. Model lookups and include statements tie part numbers to model files.
 */
using System;
using System.Collections.Generic;
using MelviDor.ModelLibrary;

namespace EVTARIX.SwitcherPro.BusinessLayer.Netlister
{
    public interface INetlistAdapter
    {
        void BuildControlStatementFile(string filePath, decimal softStartTime);

        string ConvertCapacitorNetListLine(string capacitorNetListLine, string capValue);
        string ConvertIndcutorNetListLine(string inductorNetListLine, string inductorValue);
        string ConvertResistorNetListLine(string resistorNetListLine, string resistorValue);

        /// <summary>
        /// subCircuitDefinitions can be shared across these conversions, and because it is passed
        /// by ref the implementation may also replace the dictionary itself.
        /// </summary>
        string ConvertDCRInductorNetListLine(string inductorNetListLine, String subCktName, string refDes,
                                                                string indvalue, string resValue, ref Dictionary<string, string> subCircuitDefinitions);

        string ConvertESRMultiCapNetListLine(string capacitorNetListLine, String subCktName, string refDes,
                                                            string capValue, string resValue, int quantity, ref Dictionary<string, string> subCircuitDefinitions);


        string ConvertMultiMosFETNetlistLine(string multiNMosFETNetListLine, String subCktName, string refDes,
                                                            int quantity, String NMosfetPartNumber,  ref Dictionary<string, string> subCircuitDefinitions);

        string ConvertMultiDiodeNetlistLine(string multiDiodeNetListLine, String subCktName, string refDes,
                                                            int quantity, string DiodePartNumber, ref Dictionary<string, string> subCircuitDefinitions);

        /// <summary>
        /// ModelExists and GetModel are both keyed by part number and model type.
        /// </summary>
        bool ModelExists(string partNumber, Model.ModelType modelType);
        Model GetModel(string partNumber, Model.ModelType modelType);
        /// <summary>
        /// Include statements are gathered in the list passed by ref.
        /// </summary>
        void AddModelFileToIncludeStatements(string modelFileName, ref List<string> modelLibraryIncludeStatements);
    }
}
