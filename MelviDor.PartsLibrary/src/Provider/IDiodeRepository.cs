/*
 * Declares diode lookups by identifier, part number, breakdown voltage or several criteria, each
 * returning a list of Diode.
 */
using System;
using System.Collections.Generic;
using MelviDor.PartsLibrary.Elements;

namespace MelviDor.PartsLibrary.Provider
{
    public interface IDiodeRepository
    {
        List<Diode> GetData();
        List<Diode> GetDataUserFriendlyValues();
        List<Diode> GetDataByID(Guid DiodeID);
        List<Diode> GetDataByPartNumber(string PartNumber);

        /// <summary>
        /// Only the mount type may be null here; voltage, current, type and priority must be
        /// supplied.
        /// </summary>
        List<Diode> GetDataByVinCurrentMountAndPriority(
            decimal Vin,
            decimal Current,
            byte TypeID,
            byte? MountTypeID,
            byte Priority);

        List<Diode> GetDataByRecommendedDiodes(decimal breakDownVoltage);
    }
}
