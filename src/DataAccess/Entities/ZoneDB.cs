/*
 * Maintains zones and their state mappings. Insert and Update share one path that saves the zone
 * and, when a state list is supplied, replaces the zone's mapping rows. The remaining methods read
 * zones, mappings and the states not yet mapped.
 */
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Entities
{
    public class ZoneDB : IZoneDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void Insert(ZoneMaster zonemaster)
        {
            Update(zonemaster);
        }

        public void Update(ZoneMaster zonemaster)
        {
            _context.Save(zonemaster);
            // A null STATE_IDS leaves the existing mapping untouched, while an empty list deletes
            // it entirely. Each entry, duplicates included, is saved as its own row keyed by the
            // zone id read after Save.
            if (zonemaster.STATE_IDS != null)
            {
                _context.ZoneStateMaster.Where(z => z.ZONE_ID == zonemaster.ZONE_ID).ExecuteDelete();
                foreach (int stateId in zonemaster.STATE_IDS)
                {
                    _context.Save(new ZoneStateMaster { ZONE_ID = zonemaster.ZONE_ID, STATE_ID = stateId });
                }
            }
        }

        public ZoneMaster GetByZoneId(int zone_id)
        {
            return _context.ZoneMaster.FirstOrDefault(z => z.ZONE_ID == zone_id);
        }

        public List<ZoneMaster> GetZoneList()
        {
            return _context.ZoneMaster.ToList();
        }

        public bool IsZoneNameAllow(string zoneName, int zoneId, int countryID)
        {
            // Names clash only within the same country, and the zone being edited is excluded from
            // the check.
            return !_context.ZoneMaster.Any(z => z.ZONENAME == zoneName && z.COUNTRY_ID == countryID && z.ZONE_ID != zoneId);
        }

        public List<ZoneStateMaster> getZoneStatesByZonId(int zone_id)
        {
            return _context.ZoneStateMaster.Where(z => z.ZONE_ID == zone_id).ToList();
        }

        public List<ZoneMaster> GetAllZoneByCountryId(int CountryId)
        {
            return _context.ZoneMaster.Where(z => z.COUNTRY_ID == CountryId).ToList();
        }

        public List<StateMaster> GetStateByCountryIdNotInExistingZone(int CountryId)
        {
            // A state mapped to any zone is left out, whatever that zone's country.
            return _context.StateMaster.Where(s => s.COUNTRY_ID == CountryId && !_context.ZoneStateMaster.Any(z => z.STATE_ID == s.STATE_ID)).ToList();
        }
    }
}
