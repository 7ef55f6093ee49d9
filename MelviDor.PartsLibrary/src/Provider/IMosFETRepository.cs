/*
 * Declares MOSFET lookups, each returning a list: by identifier, part number, recommendation,
 * several nullable criteria, or as internal parts of a controller.
 */
using System;
using System.Collections.Generic;
using MelviDor.PartsLibrary.Elements;

namespace MelviDor.PartsLibrary.Provider
{
    public interface IMosFETRepository
    {
        List<MosFET> GetDataMosFETview();
        List<MosFET> GetDataByID(Guid GUID);
        List<MosFET> GetDataByPartNumber(string PartNumber);
        /// <summary>
        /// IsTypeNFet is a nullable bool, so callers may pass true, false or null.
        /// </summary>
        List<MosFET> GetDataByTypeAndVoltageAndGateChargeAndForwardCurrentAndHeightAndMount(
            bool? IsTypeNFet,
            decimal? MinVoltage,
            decimal? MaxGateCharge,
            decimal? MinForwardCurrent,
            short? MaxHeight,
            byte? MountType
         );
        List<MosFET> GetDataByUserFriendly();

        /// <summary>
        /// The three internal lookups narrow in order: controller only, then position, then
        /// position and channel number.
        /// </summary>
        List<MosFET> GetInternalMosFETsDataByControllerID(Guid ControllerGUID);
        List<MosFET> GetInternalMosFETsDataByControllerIDAndPosition(Guid ControllerGUID, byte position);
        List<MosFET> GetInternalMosFETsDataByControllerIDAndPositionAndChannel(Guid ControllerGUID, byte position, int channelNo);

        List<MosFET> GetDataByRecommendedMosfets(decimal breakDownVoltage, decimal gateVoltage);
        

      }
}
