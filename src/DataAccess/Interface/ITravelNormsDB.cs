/*
 * Declares data access for travel norm headers, their detail rows and mode mappings, plus travel
 * component lookups.
 */
using System.Collections.Generic;
using BusinessObject;

namespace DataAccess.Interface
{
    public interface ITravelNormsDB
    {
        /// <summary>
        /// The header, its detail list and its mode-map list go in one call, and the result comes
        /// back as a string.
        /// </summary>
        string AddTravelNorm(TravelNormsHDRMaster TravelNormHDRMaster, List<TravelNormsDTLMaster> TravelNormDTLMaster, List<TravelNorms_ModeMapMaster> TravelNormModeMapMaster);
        TravelNormsHDRMaster GetByTravelNormId(int TravelNormId);
        void DeleteTravelNorms(int Id);
        List<TravelNormsHDRMaster> GetAllTravelNorms();
        /// <summary>
        /// The city-class flag is a string, and the norm id is passed too;
        /// GetAllNotCityClassTravelCompByTravelNormId takes the same pair in reverse order.
        /// </summary>
        List<TravelComponentMaster> GetAllTravelComponetByStatus(string status, string IsCityClassComp, int TravelNormId);
        List<TravelNormsDTLMaster> GetAllTravelNormsDTLByTravelNormId(int TravelNormId);
        List<TravelNorms_ModeMapMaster> GetAllTravelNormsModeMapByTravelNormId(int TravelNorId);
        List<TravelComponentMaster> GetAllNotCityClassTravelCompByTravelNormId(int TravelNormId, string IsCityClass);
    }
}
