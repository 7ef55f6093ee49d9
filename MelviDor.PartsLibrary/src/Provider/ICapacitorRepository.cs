/*
 * Declares capacitor lookups by identifier, part number, recommendation or several criteria, each
 * returning a list of Capacitor.
 */
using System;
using System.Collections.Generic;
using MelviDor.PartsLibrary.Elements;

namespace MelviDor.PartsLibrary.Provider
{
    public interface ICapacitorRepository
    {
        List<Capacitor> GetData();
        List<Capacitor> GetDataByID(Guid GUID);
        List<Capacitor> GetDataByPartNumber(string partNumber);

        /// <summary>
        /// All ten criteria are nullable; what a null criterion means is left to the implementing
        /// class.
        /// </summary>
        List<Capacitor> GetDataBySelectCapacitorOutput(
            decimal? MaxValue, decimal? MinValue, byte? TypeID,
            decimal? VoltageRating, decimal? ACCurrentRating, decimal? MinESR,
            decimal? MaxESR, byte? Tolerance, short? MaxHeight, byte? RegionID);

        List<Capacitor> GetDataUserFriendlyValues();
        List<Capacitor> GetDataByRecommendedCapacitors(decimal? capVoltageRating);
    }
}
