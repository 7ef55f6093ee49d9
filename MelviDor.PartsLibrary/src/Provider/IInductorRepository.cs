/*
 * Declares inductor lookups, each returning a list: by identifier, by current rating, or by ranges
 * of value, RMS and saturation ratings, height and region.
 */
using System;
using System.Collections.Generic;
using MelviDor.PartsLibrary.Elements;

namespace MelviDor.PartsLibrary.Provider
{
    public interface IInductorRepository
    {
        List<Inductor> GetData();
        List<Inductor> GetDataByID(Guid GUID);
         List<Inductor> GetDataByValueAndRmsAndSATandHeightAndRegion(
            decimal? MaxValue,
            decimal? MinValue, 
            decimal? RMSRatingMin, 
            decimal? RMSRatingMax, 
            decimal? SATRatingMin, 
            decimal? SATRatingMax, 
            short? MaxHeight,
            byte? RegionID);

        /// <summary>
        /// Takes the same eight criteria as the method above, in the same order, with a nullable
        /// DCRMax added as the last argument.
        /// </summary>
        List<Inductor> GetDataByValueAndRmsAndSATandHeightAndRegionAndDCR(
            decimal? MaxValue, 
            decimal? MinValue, 
            decimal? RMSRatingMin, 
            decimal? RMSRatingMax, 
            decimal? SATRatingMin,
            decimal? SATRatingMax,
            short? MaxHeight,
            byte? RegionID,
            decimal? DCRMax);
         List<Inductor> GetDataUserFriendlyValues();
         /// <summary>
         /// Both current arguments are non-nullable, unlike the criteria of the two range searches.
         /// </summary>
         List<Inductor> GetDataByRecommendedInductors(decimal currentRating, decimal currentRatingHigherLim);
    }
}
