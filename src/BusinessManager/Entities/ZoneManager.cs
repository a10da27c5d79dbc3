/*
 * Passes zone insert, update, lookups, name checks and state lists straight to a zone repository
 * that it creates itself, and adds no logic of its own.
 */
using BusinessObject;
using DataAccess.Entities;
using DataAccess.Interface;
using System.Collections.Generic;
using BusinessManager.Interface;

namespace BusinessManager.Entities
{
    public class ZoneManager : IZoneManager
    {
        /// <summary>
        /// The only collaborator, created in the constructor and used by every method.
        /// </summary>
        private IZoneDB _dbRepository;
        public ZoneManager()
        {
            _dbRepository = new ZoneDB();
        }

        public void Insert(ZoneMaster zonemaster)
        {
            _dbRepository.Insert(zonemaster);
        }

        public void Update(ZoneMaster zonemaster)
        {
            _dbRepository.Update(zonemaster);
        }

        public ZoneMaster GetByZoneId(int zone_id)
        {
            return _dbRepository.GetByZoneId(zone_id);
        }

       
        public List<ZoneMaster> GetZoneList()
        {
            return _dbRepository.GetZoneList();
        }

        /// <summary>
        /// Unlike the other name checks, this one also passes a country id along with the name and
        /// zone id.
        /// </summary>
        public bool IsZoneNameAllow(string zoneName, int zoneId, int countryID)
        {
            return _dbRepository.IsZoneNameAllow(zoneName, zoneId, countryID);
        }
        /// <summary>
        /// Returns the zone-to-state rows for one zone, as the repository gives them.
        /// </summary>
        public List<ZoneStateMaster> getZoneStatesByZonId(int zone_id)
        {
            return _dbRepository.getZoneStatesByZonId(zone_id);
        }

        public List<ZoneMaster> GetAllZoneByCountryId(int CountryId)
        {
            return _dbRepository.GetAllZoneByCountryId(CountryId);
        }

        /// <summary>
        /// Passes the country id on and returns the repository's state list unchanged.
        /// </summary>
        public List<StateMaster> GetStateByCountryIdNotInExistingZone(int CountryId)
        {
            return _dbRepository.GetStateByCountryIdNotInExistingZone(CountryId);
        }
    }
}
