/*
 * Passes travel mode calls straight to a travel mode repository that it creates itself. Alongside
 * basic create, update and lookups, it forwards the approval designation mapping calls: saving a
 * header with its detail list, listing mappings, fetching one by id, deleting, and checking
 * whether one exists.
 */
using BusinessObject;
using DataAccess.Entities;
using DataAccess.Interface;
using System.Collections.Generic;
using BusinessManager.Interface;

namespace BusinessManager.Entities
{
    public class TravelModeManager : ITravelModeManager
    {
        /// <summary>
        /// The only collaborator, created in the constructor and used by every method.
        /// </summary>
        private ITravelModeDB _dbRepository;

        public TravelModeManager()
        {
            _dbRepository = new TravelModeDB();
        }

        public void Insert(TravelModeMaster travelModeMaster)
        {
            _dbRepository.Insert(travelModeMaster);
        }
        public void Update(TravelModeMaster travelModeMaster)
        {
            _dbRepository.Update(travelModeMaster);
        }

        public TravelModeMaster GetByTravelModeId(int travelModeId)
        {
            return _dbRepository.GetByTravelModeId(travelModeId);
        }

        public List<TravelModeMaster> GetAllTravelMode()
        {
            return _dbRepository.GetAllTravelMode();
        }

        /// <summary>
        /// The name and id are handed on unchecked, and the repository's boolean is returned.
        /// </summary>
        public bool IsTravelModeNameAllow(string travelModeName, int travelModeId)
        {
            return _dbRepository.IsTravelModeNameAllow(travelModeName, travelModeId);
        }


        public List<TravelModeMaster> GetAllTravelModeByStatus(string status)
        {
            return _dbRepository.GetAllTravelModeByStatus(status);
        }
        /// <summary>
        /// The header and its detail list are passed together in one call, so both are saved by the
        /// same repository method.
        /// </summary>
        public void AddTravelApprovalDegignationMapping(TravelApprovalHdrMaster travelApprovalHdrMaster, List<TravelApprovalDtlMaster> travelApprovalDtlMasterList)
        {
            _dbRepository.AddTravelApprovalDegignationMapping(travelApprovalHdrMaster, travelApprovalDtlMasterList);
        }


        public List<TravelApprovalHdrMaster> GetAllTravelApprovalDegignationMapping()
        {
            return _dbRepository.GetAllTravelApprovalDegignationMapping();
        }

        public TravelApprovalHdrMaster GetTravelApprovalDegignationMappingById(int id)
        {
            return _dbRepository.GetTravelApprovalDegignationMappingById(id);
        }

        /// <summary>
        /// Deletes by id through the repository. IsMappingExist below gives the repository's
        /// existence answer for an id.
        /// </summary>
        public void DeleteTravelApprovalDesignationMapping(int id)
        {
            _dbRepository.DeleteTravelApprovalDesignationMapping(id);
        }

        public bool IsMappingExist(int id)
        {
            return _dbRepository.IsMappingExist(id);
        }

    }
}
