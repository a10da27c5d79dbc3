/*
 * Reads and writes cities and resolves city lists by area or by user. The context's GetAreaCityIds
 * and GetUserCityIds build the id queries, and GetAllCityIn composes each one into a single city
 * query.
 */
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class CityDB : ICityDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void Insert(CityMaster citymaster)
        {
            _context.Save(citymaster);
        }

        public void Update(CityMaster citymaster)
        {
            _context.Save(citymaster);
        }

        public List<CityMaster> GetAllCity()
        {
            return _context.CityMaster.ToList();
        }

        public List<CityMaster> GetCityList()
        {
            // The inner joins drop cities whose district or state row is missing. After loading,
            // the district and state names are copied onto the city entities so callers get them
            // on CityMaster.
            var rows = (from c in _context.CityMaster
                        join d in _context.DistrictMaster on c.DISTRICT_ID equals d.DISTRICT_ID
                        join s in _context.StateMaster on d.STATE_ID equals s.STATE_ID
                        select new { c, d.DISTRICTNAME, s.STATENAME }).ToList();
            rows.ForEach(r => { r.c.DISTRICTNAME = r.DISTRICTNAME; r.c.STATENAME = r.STATENAME; });
            return rows.ConvertAll(r => r.c);
        }

        public CityMaster GetByCityId(int city_id)
        {
            return _context.CityMaster.FirstOrDefault(c => c.CITY_ID == city_id);
        }

        public bool IsCityNameAllow(string cityName, int cityId)
        {
            // True when no city with another id holds the name. Passing the city's own id lets it
            // keep its current name.
            return !_context.CityMaster.Any(c => c.CITYNAME == cityName && c.CITY_ID != cityId);
        }

        public List<CityMaster> GetAllCityByDistrictId(int districtId)
        {
            return _context.CityMaster.Where(c => c.DISTRICT_ID == districtId).ToList();
        }

        public List<CityMaster> GetAllCityByStatus(string status)
        {
            return _context.CityMaster.Where(c => c.STATUS == status).ToList();
        }

        public List<CityMaster> GetAllCityByCountryId(int CountryId)
        {
            // Each area lookup passes its own type code (1 here, 2 for zone, 3 for state, 4 for
            // territory) together with the id as text.
            return GetAllCityIn(_context.GetAreaCityIds(1, CountryId.ToString()));
        }

        public List<CityMaster> GetAllCityByZoneId(int id)
        {
            return GetAllCityIn(_context.GetAreaCityIds(2, id.ToString()));
        }

        public List<CityMaster> GetAllCityByStateId(int id)
        {
            return GetAllCityIn(_context.GetAreaCityIds(3, id.ToString()));
        }

        public List<CityMaster> GetAllCityByTerritoryId(int id)
        {
            return GetAllCityIn(_context.GetAreaCityIds(4, id.ToString()));
        }

        public List<CityMaster> GetAllCityByUserId(int UserId)
        {
            return GetAllCityIn(_context.GetUserCityIds(UserId));
        }

        List<CityMaster> GetAllCityIn(IQueryable<int> cityIds)
        {
            // The id query runs as a subquery, so the city list comes back in one database round
            // trip.
            return _context.CityMaster.Where(c => cityIds.Contains(c.CITY_ID)).ToList();
        }

        public CityMaster GetCityByDealerId(int dealerId)
        {
            // Returns null when the dealer does not exist or its city id matches no city.
            return _context.CityMaster.FirstOrDefault(c => _context.DealerMaster.Any(d => d.DEALER_ID == dealerId && d.CITY_ID == c.CITY_ID));
        }

        public List<CityClassMaster> GetAllCityClassByStatus(string status)
        {
            return _context.CityClassMaster.Where(c => c.STATUS == status).ToList();
        }

        public bool IsProspectCodeExist(string code)
        {
            // True when any prospect already uses exactly this code.
            return _context.ProspectMaster.Any(p => p.PROSPECTCODE == code);
        }
    }
}
