/*
 * Passes territory calls straight to a territory repository that it creates itself. These cover
 * insert, update, lookups by id, state and country, district lists, and a name check. Nothing is
 * checked or transformed in this class.
 */
using BusinessObject;
using DataAccess.Entities;
using DataAccess.Interface;
using System.Collections.Generic;
using BusinessManager.Interface;

namespace BusinessManager.Entities
{
    public class TerritoryManager : ITerritoryManager
    {
        /// <summary>
        /// The only collaborator, created in the constructor and used by every method.
        /// </summary>
        private ITerritoryDB _dbRepository;
        public TerritoryManager()
        {
            _dbRepository = new TerritoryDB();
        }

        public void Insert(TerritoryMaster territorymaster)
        {
            _dbRepository.Insert(territorymaster);
        }

        public void Update(TerritoryMaster territorymaster)
        {
            _dbRepository.Update(territorymaster);
        }

        public TerritoryMaster GetByTerritoryId(int territory_id)
        {
            return _dbRepository.GetByTerritoryId(territory_id);
        }

        /// <summary>
        /// Returns the district rows linked to one territory, as the repository gives them.
        /// </summary>
        public List<TerritoryDistrictMaster> GetTerritoryDistrictByTerritoryId(int TerritoryId)
        {
            return _dbRepository.GetTerritoryDistrictByTerritoryId(TerritoryId);
        }
        public List<TerritoryMaster> GetAllTerritory()
        {
            return _dbRepository.GetAllTerritory();
        }
        public List<TerritoryMaster> GetTerritoryList()
        {
            return _dbRepository.GetTerritoryList();
        }

        /// <summary>
        /// The name and id are handed on unchecked, and the repository's boolean is returned.
        /// </summary>
        public bool IsTerritoryNameAllow(string territoryName, int territoryId)
        {
            return _dbRepository.IsTerritoryNameAllow(territoryName, territoryId);
        }

        public List<TerritoryMaster> GetAllTerritoryByStateId(int stateId)
        {
            return _dbRepository.GetAllTerritoryByStateId(stateId);
        }

        public List<TerritoryMaster> GetAllTerritoryByCountryId(int CountryId)
        {
            return _dbRepository.GetAllTerritoryByCountryId(CountryId);
        }

        /// <summary>
        /// Passes the state id to the repository's district lookup and returns its list as is.
        /// </summary>
        public List<DistrictMaster> GetDistrictByCountryIdNotInExistingTerritory(int stateId)
        {
            return _dbRepository.GetDistrictByCountryIdNotInExistingTerritory(stateId);
        }
    }
}
