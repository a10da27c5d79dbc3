/*
 * Declares data access for travel modes and for the header/detail mapping of travel approval
 * designations.
 */
using System.Collections.Generic;
using BusinessObject;

namespace DataAccess.Interface
{
    public interface ITravelModeDB
    {
        void Insert(TravelModeMaster travelModeMaster);
        void Update(TravelModeMaster travelModeMaster);
        TravelModeMaster GetByTravelModeId(int travelModeId);
        List<TravelModeMaster> GetAllTravelMode();
        /// <summary>
        /// The mode id is passed along with the name being checked.
        /// </summary>
        bool IsTravelModeNameAllow(string travelModeName, int travelModeId);
        List<TravelModeMaster> GetAllTravelModeByStatus(string status);
        /// <summary>
        /// The mapping header and its detail list are passed in one call.
        /// </summary>
        void AddTravelApprovalDegignationMapping(TravelApprovalHdrMaster travelApprovalHdrMaster, List<TravelApprovalDtlMaster> travelApprovalDtlMasterList);
        List<TravelApprovalHdrMaster> GetAllTravelApprovalDegignationMapping();
        TravelApprovalHdrMaster GetTravelApprovalDegignationMappingById(int id);
        void DeleteTravelApprovalDesignationMapping(int id);
        /// <summary>
        /// This takes an int id and answers with a bool.
        /// </summary>
        bool IsMappingExist(int id);
    }
}
