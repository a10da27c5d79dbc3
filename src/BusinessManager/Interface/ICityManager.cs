/*
 * Declares city insert, update and lookups by id or dealer, name and prospect code checks, and
 * city lists. The lists can be filtered by status, user, city class or a country, zone, state,
 * district or territory id.
 */
using BusinessObject;
using System.Collections.Generic;

namespace BusinessManager.Interface
{
  public interface ICityManager
  {
      void Insert(CityMaster citymaster);
      void Update(CityMaster citymaster);
      List<CityMaster> GetAllCity();
      List<CityMaster> GetCityList();
      CityMaster GetByCityId(int city_id);
      /// <summary>
      /// Takes both a name and a city id; the same name-plus-id shape recurs in the country,
      /// district, department, designation and dealer checks.
      /// </summary>
      bool IsCityNameAllow(string cityName, int cityId);
      List<CityMaster> GetAllCityByDistrictId(int districtId);
      List<CityMaster> GetAllCityByStatus(string status);
      List<CityMaster> GetAllCityByCountryId(int CountryId);
      List<CityMaster> GetAllCityByZoneId(int id);
      List<CityMaster> GetAllCityByStateId(int id);
      List<CityMaster> GetAllCityByTerritoryId(int id);

      List<CityMaster> GetAllCityByUserId(int UserId);
      CityMaster GetCityByDealerId(int dealerId);
      List<CityClassMaster> GetAllCityClassByStatus(string status);
      bool IsProspectCodeExist(string code);
  }
}
