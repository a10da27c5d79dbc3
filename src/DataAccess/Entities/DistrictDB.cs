/*
 * Saves and reads districts and lists them by state, country, territory or zone. The country and
 * zone lookups go through the state a district belongs to. The territory lookup uses the
 * territory-district mapping table. One list also copies in the state name for display.
 */
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class DistrictDB : IDistrictDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void Insert(DistrictMaster districtmaster)
        {
            _context.Save(districtmaster);
        }

        public void Update(DistrictMaster districtmaster)
        {
            _context.Save(districtmaster);
        }

        public List<DistrictMaster> GetAllDistrict()
        {
            return _context.DistrictMaster.ToList();
        }

        public List<DistrictMaster> GetDistrictList()
        {
            // An inner join, so a district whose STATE_ID matches no state is left out of this
            // list.
            var rows = (from d in _context.DistrictMaster
                        join s in _context.StateMaster on d.STATE_ID equals s.STATE_ID
                        select new { d, s.STATENAME }).ToList();
            // Copies the joined state name onto each district object before it is returned.
            rows.ForEach(r => r.d.STATENAME = r.STATENAME);
            return rows.ConvertAll(r => r.d);
        }

        public DistrictMaster GetByDistrictId(int district_id)
        {
            return _context.DistrictMaster.FirstOrDefault(d => d.DISTRICT_ID == district_id);
        }

        public bool IsDistrictNameAllow(string districtName, int districtId)
        {
            // True when no other district has this name; the district's own id is left out, so an
            // edit can keep its name.
            return !_context.DistrictMaster.Any(d => d.DISTRICTNAME == districtName && d.DISTRICT_ID != districtId);
        }

        public List<DistrictMaster> GetAllDistrictByStateId(int stateId)
        {
            return _context.DistrictMaster.Where(d => d.STATE_ID == stateId).ToList();
        }

        public List<DistrictMaster> GetAllDistrictByCountryId(int CountryId)
        {
            // Picks districts whose state belongs to the given country.
            return _context.DistrictMaster.Where(d => _context.StateMaster.Any(s => s.STATE_ID == d.STATE_ID && s.COUNTRY_ID == CountryId)).ToList();
        }

        public List<DistrictMaster> GetAllDistrictByTerritoryId(int TerritoryId)
        {
            // Uses the territory-district mapping, so a district shows up once for each territory
            // that lists it.
            return _context.DistrictMaster.Where(d => _context.TerritoryDistrictMaster.Any(t => t.TERRITORY_ID == TerritoryId && t.DISTRICT_ID == d.DISTRICT_ID)).ToList();
        }

        public List<DistrictMaster> GetAllDistrictByZoneId(int ZoneId)
        {
            // A district is matched when its state is mapped to the zone.
            return _context.DistrictMaster.Where(d => _context.ZoneStateMaster.Any(z => z.ZONE_ID == ZoneId && z.STATE_ID == d.STATE_ID)).ToList();
        }
    }
}
