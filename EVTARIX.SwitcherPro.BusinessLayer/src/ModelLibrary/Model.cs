using System;
using System.IO;

namespace MelviDor.ModelLibrary
{
    /// <summary>
    /// Stands in for the maker's simulation model library: a model is a library file found through
    /// the path template ModelLibraryPath, whose $(PartNumber), $(Simulator) and $(ModelType)
    /// tokens name the part, the simulator and the kind of model.
    /// </summary>
    public class Model
    {
        public enum SimulatorType
        {
            PSPICE,
        }

        public enum ModelType
        {
            ELEMENT_MODEL,
            Pspice,
        }

        /// <summary>Path template of the model files; set at program start.</summary>
        public static string ModelLibraryPath { get; set; }

        /// <summary>Full path of the model library file.</summary>
        public string LibraryFilePath { get; private set; }

        /// <summary>Name of the first sub-circuit (or model) the library file defines.</summary>
        public string SubCircuitName { get; private set; }

        private static string GetLibraryFilePath(string partNumber, SimulatorType simulator, ModelType modelType)
        {
            if (string.IsNullOrEmpty(ModelLibraryPath) || string.IsNullOrEmpty(partNumber))
                return null;
            return ModelLibraryPath.Replace("$(PartNumber)", partNumber)
                .Replace("$(Simulator)", simulator.ToString())
                .Replace("$(ModelType)", modelType.ToString())
                .Replace('\\', Path.DirectorySeparatorChar);
        }

        public static bool Exists(string partNumber, SimulatorType simulator, ModelType modelType)
        {
            string path = GetLibraryFilePath(partNumber, simulator, modelType);
            return path != null && File.Exists(path);
        }

        /// <summary>The model of the part, or null when its library file does not exist.</summary>
        public static Model GetModel(string partNumber, SimulatorType simulator, ModelType modelType)
        {
            if (!Exists(partNumber, simulator, modelType))
                return null;
            Model model = new Model();
            model.LibraryFilePath = GetLibraryFilePath(partNumber, simulator, modelType);
            model.SubCircuitName = partNumber;
            foreach (string line in File.ReadAllLines(model.LibraryFilePath))
            {
                string[] words = line.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length > 1 && (words[0].Equals(".SUBCKT", StringComparison.OrdinalIgnoreCase) || words[0].Equals(".MODEL", StringComparison.OrdinalIgnoreCase)))
                {
                    model.SubCircuitName = words[1];
                    break;
                }
            }
            return model;
        }
    }
}
