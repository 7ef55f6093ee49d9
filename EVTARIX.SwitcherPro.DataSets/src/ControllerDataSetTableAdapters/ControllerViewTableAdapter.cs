/*
 * Passes controller queries straight to the controller repository of the LibraryManager singleton,
 * which builds and returns the tables.
 */
using System;
using MelviDor.PartsLibrary;
using MelviDor.PartsLibrary.Elements;

namespace EVTARIX.SwitcherPro.DataSets.ControllerDataSetTableAdapters
{
    /// <summary>
    /// Serves the controllers of the parts libraries (LibraryManager) as ControllerViewDataTables.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    public class ControllerViewTableAdapter
    {
        public virtual ControllerDataSet.ControllerViewDataTable GetDataControllerView()
        {
            return LibraryManager.Instance.ControllerRepository.GetDataControllerView();
        }

        public virtual ControllerDataSet.ControllerViewDataTable GetDataSelectControllersByID(Nullable<Guid> ControllerGUID)
        {
            // ControllerGUID must have a value: reading Value of an empty Nullable throws
            // InvalidOperationException before the repository is reached.
            return LibraryManager.Instance.ControllerRepository.GetDataSelectControllersByID(ControllerGUID.Value);
        }
    }
}
