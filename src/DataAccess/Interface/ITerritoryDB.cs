/*
 * Declares insert, update and lookup operations for territories, their district mappings and the
 * districts available for mapping.
 */
using System.Collections.Generic;
using BusinessObject;

namespace DataAccess.Interface
{
    public interface ITerritoryDB
    {
        void Insert(TerritoryMaster territorymaster);
        void Update(TerritoryMaster territorymaster);
        TerritoryMaster GetByTerritoryId(int territory_id);
        /// <summary>
        /// This returns the TerritoryDistrictMaster mapping rows of one territory.
        /// </summary>
        List<TerritoryDistrictMaster> GetTerritoryDistrictByTerritoryId(int TerritoryId);
        List<TerritoryMaster> GetAllTerritory();
        List<TerritoryMaster> GetTerritoryList();
        /// <summary>
        /// The territory id is passed along with the name being checked.
        /// </summary>
        bool IsTerritoryNameAllow(string territoryName, int territoryId);
        List<TerritoryMaster> GetAllTerritoryByStateId(int stateId);
        List<TerritoryMaster> GetAllTerritoryByCountryId(int CountryId);
        /// <summary>
        /// This returns DistrictMaster rows; its single parameter is named stateId.
        /// </summary>
        List<DistrictMaster> GetDistrictByCountryIdNotInExistingTerritory(int stateId);
    }
}
