using System;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class DistrictDB : IDistrictDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void Insert(DistrictMaster districtmaster)
        {
            throw new NotImplementedException();
        }

        public void Update(DistrictMaster districtmaster)
        {
            throw new NotImplementedException();
        }

        public List<DistrictMaster> GetAllDistrict()
        {
            throw new NotImplementedException();
        }

        public List<DistrictMaster> GetDistrictList()
        {
            throw new NotImplementedException();
        }

        public DistrictMaster GetByDistrictId(int district_id)
        {
            throw new NotImplementedException();
        }

        public bool IsDistrictNameAllow(string districtName, int districtId)
        {
            throw new NotImplementedException();
        }

        public List<DistrictMaster> GetAllDistrictByStateId(int stateId)
        {
            throw new NotImplementedException();
        }

        public List<DistrictMaster> GetAllDistrictByCountryId(int CountryId)
        {
            throw new NotImplementedException();
        }

        public List<DistrictMaster> GetAllDistrictByTerritoryId(int TerritoryId)
        {
            throw new NotImplementedException();
        }

        public List<DistrictMaster> GetAllDistrictByZoneId(int ZoneId)
        {
            throw new NotImplementedException();
        }
    }
}
