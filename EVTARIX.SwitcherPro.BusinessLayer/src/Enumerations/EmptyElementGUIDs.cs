using System;
using MelviDor.PartsLibrary;

namespace EVTARIX.SwitcherPro.BusinessLayer.Enumerations
{
    /// <summary>
    /// Each access is forwarded to the library repository singleton, so values are only available
    /// once LibraryManager is loaded.
    /// </summary>
    public static class EmptyElementGUIDs
    {//not really enums, but makes me feel more comfortable calling it such for the meantime
        public static Guid EmptyResistor { get { return LibraryManager.Instance.ElementRepository.EmptyResistor; } }
        public static Guid EmptyCapacitor { get { return LibraryManager.Instance.ElementRepository.EmptyCapacitor; } }
        public static Guid OptionalLine { get { return LibraryManager.Instance.ElementRepository.OptionalLine; } }
        public static Guid OpenResistor { get { return LibraryManager.Instance.ElementRepository.OpenResistor; } }
    }
}
