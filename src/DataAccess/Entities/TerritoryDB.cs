using System;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class TerritoryDB : ITerritoryDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void Insert(TerritoryMaster territorymaster)
        {
            throw new NotImplementedException();
        }

        public void Update(TerritoryMaster territorymaster)
        {
            throw new NotImplementedException();
        }

        public TerritoryMaster GetByTerritoryId(int territory_id)
        {
            throw new NotImplementedException();
        }

        public List<TerritoryDistrictMaster> GetTerritoryDistrictByTerritoryId(int TerritoryId)
        {
            throw new NotImplementedException();
        }

        public List<TerritoryMaster> GetAllTerritory()
        {
            throw new NotImplementedException();
        }

        public List<TerritoryMaster> GetTerritoryList()
        {
            throw new NotImplementedException();
        }

        public bool IsTerritoryNameAllow(string territoryName, int territoryId)
        {
            throw new NotImplementedException();
        }

        public List<TerritoryMaster> GetAllTerritoryByStateId(int stateId)
        {
            throw new NotImplementedException();
        }

        public List<TerritoryMaster> GetAllTerritoryByCountryId(int CountryId)
        {
            throw new NotImplementedException();
        }

        public List<DistrictMaster> GetDistrictByCountryIdNotInExistingTerritory(int stateId)
        {
            throw new NotImplementedException();
        }
    }
}
