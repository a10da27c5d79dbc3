/*
 * Declares insert, update and lookup operations for zones, their state mappings and the states not
 * yet mapped to a zone.
 */
using System.Collections.Generic;
using BusinessObject;

namespace DataAccess.Interface
{
    public interface IZoneDB
    {
        void Insert(ZoneMaster zonemaster);
        void Update(ZoneMaster zonemaster);
        ZoneMaster GetByZoneId(int zone_id);
        List<ZoneMaster> GetZoneList();
        /// <summary>
        /// The country id is passed along with the zone name and zone id.
        /// </summary>
        bool IsZoneNameAllow(string zoneName, int zoneId, int countryID);
        /// <summary>
        /// This returns ZoneStateMaster mapping rows, which ZenviZoContext.GetAreaCityIds uses to
        /// reach cities from zones.
        /// </summary>
        List<ZoneStateMaster> getZoneStatesByZonId(int zone_id);
        List<ZoneMaster> GetAllZoneByCountryId(int CountryId);
        List<StateMaster> GetStateByCountryIdNotInExistingZone(int CountryId);
    }
}
