/*
 * Country master operations for the business layer. Each method forwards its arguments unchanged
 * to a CountryDB created in the constructor and returns the repository's result, so any validation
 * or error handling happens there.
 */
using BusinessManager.Interface;
using BusinessObject;
using DataAccess.Entities;
using DataAccess.Interface;
using System.Collections.Generic;

namespace BusinessManager.Entities
{
    public class CountryManager: ICountryManager
    {

        /// <summary>
        /// Created once per manager in the constructor; no other implementation can be supplied.
        /// </summary>
        ICountryDB _dbRepository;
        public CountryManager()
        {
            _dbRepository = new CountryDB();
        }
        #region Country

        public void Insert(CountryMaster countrymaster)
        {
            _dbRepository.Insert(countrymaster);
        }

        public void Update(CountryMaster countrymaster)
        {
            _dbRepository.Update(countrymaster);
        }

        public CountryMaster GetByCountryId(int country_id)
        {
            return _dbRepository.GetByCountryId(country_id);
        }

        public List<CountryMaster> GetCountryList()
        {
            return _dbRepository.GetCountryList();
        }

        public List<CountryMaster> GetAllCountryByStatus(string status)
        {
            return _dbRepository.GetAllCountryByStatus(status);
        }

        /// <summary>
        /// The country id is passed along with the name, and the manager adds no rule of its own to
        /// the repository's answer.
        /// </summary>
        public bool IsCountryNameAllow(string countryName, int countryId)
        {
            return _dbRepository.IsCountryNameAllow(countryName, countryId);
        }

        #endregion

    }
}
