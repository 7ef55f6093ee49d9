/*
 * Declares controller lookups by part number, by identifier or with no argument, each returning a
 * ControllerDataSet view table rather than a list.
 */
using System;
using MelviDor.PartsLibrary.Elements;

namespace MelviDor.PartsLibrary.Provider
{
    public interface IControllerRepository
    {
        ControllerDataSet.ControllerViewDataTable GetDataByPartNumber(string ControllerPartNumber);
        ControllerDataSet.ControllerViewDataTable GetDataControllerView();
        ControllerDataSet.ControllerViewDataTable GetDataSelectControllersByID(Guid ControllerGUID);
    }
}
