/*
 * Gives the business layer a city API by forwarding every call, with its arguments unchanged, to
 * one CityDB repository made in the constructor, and returning that result as is. No method adds
 * validation, caching or error handling, so repository exceptions and null results reach the
 * caller directly. Filtering by district, state, zone, territory, country, user or dealer is all
 * decided below this class.
 */
using BusinessManager.Interface;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Entities;
using DataAccess.Interface;

namespace BusinessManager.Entities
{
    public class CityManager : ICityManager
    {
        /// <summary>
        /// Assigned once in the constructor and never replaced, so each CityManager works through
        /// its own CityDB instance.
        /// </summary>
        ICityDB _dbRepository;

        public CityManager()
        {
            _dbRepository = new CityDB();
        }

        public void Insert(CityMaster citymaster)
        {
            _dbRepository.Insert(citymaster);
        }

        public void Update(CityMaster citymaster)
        {
            _dbRepository.Update(citymaster);
        }

        public List<CityMaster> GetAllCity()
        {
            return _dbRepository.GetAllCity();
        }

        public List<CityMaster> GetCityList()
        {
            return _dbRepository.GetCityList();
        }

        public CityMaster GetByCityId(int city_id)
        {
            return _dbRepository.GetByCityId(city_id);
        }

        /// <summary>
        /// The yes/no answer comes straight from the repository; the manager neither trims nor
        /// changes the case of cityName before passing it on with cityId.
        /// </summary>
        public bool IsCityNameAllow(string cityName, int cityId)
        {
            return _dbRepository.IsCityNameAllow(cityName, cityId);
        }

        public List<CityMaster> GetAllCityByDistrictId(int districtId)
        {
            return _dbRepository.GetAllCityByDistrictId(districtId);
        }

        public List<CityMaster> GetAllCityByStatus(string status)
        {
            return _dbRepository.GetAllCityByStatus(status);
        }

        public List<CityMaster> GetAllCityByCountryId(int CountryId)
        {
            return _dbRepository.GetAllCityByCountryId(CountryId);
        }

        public List<CityMaster> GetAllCityByZoneId(int id)
        {
            return _dbRepository.GetAllCityByZoneId(id);
        }

        public List<CityMaster> GetAllCityByStateId(int id)
        {
            return _dbRepository.GetAllCityByStateId(id);
        }

        public List<CityMaster> GetAllCityByTerritoryId(int id)
        {
            return _dbRepository.GetAllCityByTerritoryId(id);
        }

        public List<CityMaster> GetAllCityByUserId(int UserId)
        {
            return _dbRepository.GetAllCityByUserId(UserId);
        }

        /// <summary>
        /// Returns one CityMaster rather than a list, and whatever the repository yields for an
        /// unmatched dealerId, including null, is passed back unchanged.
        /// </summary>
        public CityMaster GetCityByDealerId(int dealerId)
        {
            return _dbRepository.GetCityByDealerId(dealerId);
        }

        public List<CityClassMaster> GetAllCityClassByStatus(string status)
        {
            return _dbRepository.GetAllCityClassByStatus(status);
        }

        public bool IsProspectCodeExist(string code)
        {
            return _dbRepository.IsProspectCodeExist(code);
        }
    }
}
