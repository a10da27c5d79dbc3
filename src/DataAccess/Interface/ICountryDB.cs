/*
 * Declares country data operations: insert, update, lookup by id, full and status-filtered lists,
 * and a name check that also takes a country id.
 */
using System.Collections.Generic;
using BusinessObject;

namespace DataAccess.Interface
{
    public interface ICountryDB
    {
        void Insert(CountryMaster countrymaster);
        void Update(CountryMaster countrymaster);
        CountryMaster GetByCountryId(int country_id);
        List<CountryMaster> GetCountryList();
        List<CountryMaster> GetAllCountryByStatus(string status);
        bool IsCountryNameAllow(string countryName, int countryId);
    }
}
