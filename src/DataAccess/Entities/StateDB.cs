/*
 * Reads and saves state records. It can filter states by country or zone, label them with their
 * country name, and check that a name is unique.
 */
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class StateDB : IStateDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void Insert(StateMaster statemaster)
        {
            _context.Save(statemaster);
        }

        public void Update(StateMaster statemaster)
        {
            _context.Save(statemaster);
        }

        public StateMaster GetByStateId(int state_id)
        {
            return _context.StateMaster.FirstOrDefault(s => s.STATE_ID == state_id);
        }

        public List<StateMaster> GetAllState()
        {
            return _context.StateMaster.ToList();
        }

        public List<StateMaster> GetStateList()
        {
            // The inner join leaves out states whose COUNTRY_ID has no country row.
            var rows = (from s in _context.StateMaster
                        join c in _context.CountryMaster on s.COUNTRY_ID equals c.COUNTRY_ID
                        select new { s, c.COUNTRYNAME }).ToList();
            // The name is copied after ToList, in memory, so the query itself only returns the
            // pairs.
            rows.ForEach(r => r.s.COUNTRYNAME = r.COUNTRYNAME);
            return rows.ConvertAll(r => r.s);
        }

        public bool IsStateNameAllow(string stateName, int stateId)
        {
            // True when no other state uses the name; the state's own ID is excluded so editing it
            // keeps its name.
            return !_context.StateMaster.Any(s => s.STATENAME == stateName && s.STATE_ID != stateId);
        }

        public List<StateMaster> GetAllStateByCountryId(int countryId)
        {
            return _context.StateMaster.Where(s => s.COUNTRY_ID == countryId).ToList();
        }

        public List<StateMaster> GetAllStateByZoneId(int ZoneId)
        {
            // Zone membership comes from the ZoneStateMaster link rows, not from a column on the
            // state.
            return _context.StateMaster.Where(s => _context.ZoneStateMaster.Any(z => z.ZONE_ID == ZoneId && z.STATE_ID == s.STATE_ID)).ToList();
        }
    }
}
