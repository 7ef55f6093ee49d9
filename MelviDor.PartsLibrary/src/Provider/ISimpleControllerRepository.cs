/*
 * Declares simple-controller lookups with no filter, by identifier, by part number or by four
 * nullable values, each returning a ControllerSimpleDataSet table.
 */
using System;
using MelviDor.PartsLibrary.Elements;

namespace MelviDor.PartsLibrary.Provider
{
    public interface ISimpleControllerRepository
    {
        ControllerSimpleDataSet.ControllerSimpleDataTable GetData();

        ControllerSimpleDataSet.ControllerSimpleDataTable GetDataBy(
            decimal? Vout , 
            decimal? IoutMax,
            decimal? VinMin,
            decimal? VinMax);

        ControllerSimpleDataSet.ControllerSimpleDataTable GetDataByID(Guid GUID);
        ControllerSimpleDataSet.ControllerSimpleDataTable GetDataByNumber(string PartNumber);
    }
}
