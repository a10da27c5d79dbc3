/*
 * Declares country insert, update, lookup by id, lists with and without a status filter, and a
 * name check that takes the country id with the name.
 */
using BusinessObject;
using System.Collections.Generic;

namespace BusinessManager.Interface
{
 public interface ICountryManager
 {
     void Insert(CountryMaster countrymaster);
     void Update(CountryMaster countrymaster);
     List<CountryMaster> GetCountryList();
     List<CountryMaster> GetAllCountryByStatus(string status);
     CountryMaster GetByCountryId(int country_id);
     bool IsCountryNameAllow(string countryName,int countryId);
 }
}
