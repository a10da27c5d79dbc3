using System;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class ZoneDB : IZoneDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void Insert(ZoneMaster zonemaster)
        {
            throw new NotImplementedException();
        }

        public void Update(ZoneMaster zonemaster)
        {
            throw new NotImplementedException();
        }

        public ZoneMaster GetByZoneId(int zone_id)
        {
            throw new NotImplementedException();
        }

        public List<ZoneMaster> GetZoneList()
        {
            throw new NotImplementedException();
        }

        public bool IsZoneNameAllow(string zoneName, int zoneId, int countryID)
        {
            throw new NotImplementedException();
        }

        public List<ZoneStateMaster> getZoneStatesByZonId(int zone_id)
        {
            throw new NotImplementedException();
        }

        public List<ZoneMaster> GetAllZoneByCountryId(int CountryId)
        {
            throw new NotImplementedException();
        }

        public List<StateMaster> GetStateByCountryIdNotInExistingZone(int CountryId)
        {
            throw new NotImplementedException();
        }
    }
}
