using System;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class CityDB : ICityDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void Insert(CityMaster citymaster)
        {
            throw new NotImplementedException();
        }

        public void Update(CityMaster citymaster)
        {
            throw new NotImplementedException();
        }

        public List<CityMaster> GetAllCity()
        {
            throw new NotImplementedException();
        }

        public List<CityMaster> GetCityList()
        {
            throw new NotImplementedException();
        }

        public CityMaster GetByCityId(int city_id)
        {
            throw new NotImplementedException();
        }

        public bool IsCityNameAllow(string cityName, int cityId)
        {
            throw new NotImplementedException();
        }

        public List<CityMaster> GetAllCityByDistrictId(int districtId)
        {
            throw new NotImplementedException();
        }

        public List<CityMaster> GetAllCityByStatus(string status)
        {
            throw new NotImplementedException();
        }

        public List<CityMaster> GetAllCityByCountryId(int CountryId)
        {
            throw new NotImplementedException();
        }

        public List<CityMaster> GetAllCityByZoneId(int id)
        {
            throw new NotImplementedException();
        }

        public List<CityMaster> GetAllCityByStateId(int id)
        {
            throw new NotImplementedException();
        }

        public List<CityMaster> GetAllCityByTerritoryId(int id)
        {
            throw new NotImplementedException();
        }

        public List<CityMaster> GetAllCityByUserId(int UserId)
        {
            throw new NotImplementedException();
        }

        public CityMaster GetCityByDealerId(int dealerId)
        {
            throw new NotImplementedException();
        }

        public List<CityClassMaster> GetAllCityClassByStatus(string status)
        {
            throw new NotImplementedException();
        }

        public bool IsProspectCodeExist(string code)
        {
            throw new NotImplementedException();
        }
    }
}
