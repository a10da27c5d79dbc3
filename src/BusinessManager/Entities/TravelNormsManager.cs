/*
 * Passes travel norm calls straight to a travel norms repository that it creates itself. One call
 * saves a norm's header, detail rows and mode mappings together. Other calls read a norm, its
 * details and mode maps back by norm id, list components, or delete a norm.
 */
using BusinessObject;
using DataAccess.Entities;
using DataAccess.Interface;
using System.Collections.Generic;
using BusinessManager.Interface;

namespace BusinessManager.Entities
{
    public class TravelNormsManager : ITravelNormsManager
    {
        /// <summary>
        /// The only collaborator, created in the constructor and used by every method.
        /// </summary>
        private ITravelNormsDB _dbRepository;

        public TravelNormsManager()
        {
            _dbRepository = new TravelNormsDB();
        }

        /// <summary>
        /// Header, detail rows and mode mappings are saved in a single repository call, and its
        /// string result is returned unchanged.
        /// </summary>
        public string AddTravelNorm(TravelNormsHDRMaster TravelNormHDRMaster, List<TravelNormsDTLMaster> TravelNormDTLMaster, List<TravelNorms_ModeMapMaster> TravelNormModeMapMaster)
        {
            return _dbRepository.AddTravelNorm(TravelNormHDRMaster, TravelNormDTLMaster, TravelNormModeMapMaster);
        }

        public TravelNormsHDRMaster GetByTravelNormId(int TravelNormId)
        {
            return _dbRepository.GetByTravelNormId(TravelNormId);
        }

        public void DeleteTravelNorms(int Id)
        {
            _dbRepository.DeleteTravelNorms(Id);
        }

        public List<TravelNormsHDRMaster> GetAllTravelNorms()
        {
            return _dbRepository.GetAllTravelNorms();
        }
        /// <summary>
        /// Status, city-class flag and norm id are all passed as given, and the component list
        /// comes from the repository.
        /// </summary>
        public List<TravelComponentMaster> GetAllTravelComponetByStatus(string status, string IsCityClassComp, int TravelNormId)
        {
            return _dbRepository.GetAllTravelComponetByStatus(status, IsCityClassComp, TravelNormId);
        }
        public List<TravelNormsDTLMaster> GetAllTravelNormsDTLByTravelNormId(int TravelNormId)
        {
            return _dbRepository.GetAllTravelNormsDTLByTravelNormId(TravelNormId);
        }
        public List<TravelNorms_ModeMapMaster> GetAllTravelNormsModeMapByTravelNormId(int TravelNorId)
        {
            return _dbRepository.GetAllTravelNormsModeMapByTravelNormId(TravelNorId);
        }
        /// <summary>
        /// Passes the norm id and city-class flag on unchanged to the repository's component
        /// lookup.
        /// </summary>
        public List<TravelComponentMaster> GetAllNotCityClassTravelCompByTravelNormId(int TravelNormId, string IsCityClass)
        {
            return _dbRepository.GetAllNotCityClassTravelCompByTravelNormId(TravelNormId, IsCityClass);
        }
    }
}
