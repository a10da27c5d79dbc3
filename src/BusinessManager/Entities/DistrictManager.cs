/*
 * Forwards each district operation to a DistrictDB created once in the constructor, passing
 * arguments and results through unchanged. Lookups by state, country, territory or zone are
 * separate repository calls, and none is combined or cached here, so asking for two of them makes
 * two repository calls.
 */
using BusinessManager.Interface;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Entities;
using DataAccess.Interface;

namespace BusinessManager.Entities
{
    public class DistrictManager : IDistrictManager
    {
        /// <summary>
        /// Set only in the constructor; every method depends on it being non-null.
        /// </summary>
        IDistrictDB _dbRepository;

        public DistrictManager()
        {
            _dbRepository = new DistrictDB();
        }

        public void Insert(DistrictMaster districtmaster)
        {
            _dbRepository.Insert(districtmaster);
        }

        public void Update(DistrictMaster districtmaster)
        {
            _dbRepository.Update(districtmaster);
        }

        public List<DistrictMaster> GetAllDistrict()
        {
            return _dbRepository.GetAllDistrict();
        }

        public List<DistrictMaster> GetDistrictList()
        {
            return _dbRepository.GetDistrictList();
        }

        public DistrictMaster GetByDistrictId(int district_id)
        {
            return _dbRepository.GetByDistrictId(district_id);
        }

        /// <summary>
        /// Insert and Update here do not call this check, so a caller that wants the name test must
        /// make it before saving.
        /// </summary>
        public bool IsDistrictNameAllow(string districtName, int districtId)
        {
            return _dbRepository.IsDistrictNameAllow(districtName, districtId);
        }

        public List<DistrictMaster> GetAllDistrictByStateId(int stateId)
        {
            return _dbRepository.GetAllDistrictByStateId(stateId);
        }

        public List<DistrictMaster> GetAllDistrictByCountryId(int CountryId)
        {
            return _dbRepository.GetAllDistrictByCountryId(CountryId);
        }

        public List<DistrictMaster> GetAllDistrictByTerritoryId(int TerritoryId)
        {
            return _dbRepository.GetAllDistrictByTerritoryId(TerritoryId);
        }

        public List<DistrictMaster> GetAllDistrictByZoneId(int ZoneId)
        {
            return _dbRepository.GetAllDistrictByZoneId(ZoneId);
        }
    }
}
