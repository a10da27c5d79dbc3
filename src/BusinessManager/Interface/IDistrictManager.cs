/*
 * Declares district insert, update, lookup by id and a name check with id, plus lists filtered by
 * state, country, territory or zone.
 */
using BusinessObject;
using System.Collections.Generic;

namespace BusinessManager.Interface
{
  public interface IDistrictManager
  {
      void Insert(DistrictMaster districtmaster);
      void Update(DistrictMaster districtmaster);
      /// <summary>
      /// GetAllDistrict and GetDistrictList share a signature and differ only by name.
      /// </summary>
      List<DistrictMaster> GetAllDistrict();
      List<DistrictMaster> GetDistrictList();
      DistrictMaster GetByDistrictId(int district_id);
      bool IsDistrictNameAllow(string districtName, int districtId);
      List<DistrictMaster> GetAllDistrictByStateId(int stateId);
      List<DistrictMaster> GetAllDistrictByCountryId(int CountryId);
      List<DistrictMaster> GetAllDistrictByTerritoryId(int TerritoryId);
      List<DistrictMaster> GetAllDistrictByZoneId(int ZoneId);
  }
}
