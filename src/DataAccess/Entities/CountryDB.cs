/*
 * Reads and writes country rows through a context the class creates for itself, with inserts and
 * updates both going to the context's Save. Lists come back sorted by country name. The name check
 * lets a form find out if a name is already taken before it saves.
 */
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class CountryDB : ICountryDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void Insert(CountryMaster countrymaster)
        {
            _context.Save(countrymaster);
        }

        public void Update(CountryMaster countrymaster)
        {
            _context.Save(countrymaster);
        }

        public CountryMaster GetByCountryId(int country_id)
        {
            // Gives null when no country has the id.
            return _context.CountryMaster.FirstOrDefault(c => c.COUNTRY_ID == country_id);
        }

        public List<CountryMaster> GetCountryList()
        {
            return _context.CountryMaster.OrderBy(c => c.COUNTRYNAME).ToList();
        }

        public List<CountryMaster> GetAllCountryByStatus(string status)
        {
            // The status is compared exactly, so only rows whose STATUS equals the given text are
            // returned, still sorted by name.
            return _context.CountryMaster.Where(c => c.STATUS == status).OrderBy(c => c.COUNTRYNAME).ToList();
        }

        /// <summary>
        /// Returns true when no other country already has the name; the row with countryId is left
        /// out, so an edit that keeps its own name still passes.
        /// </summary>
        public bool IsCountryNameAllow(string countryName, int countryId)
        {
            return !_context.CountryMaster.Any(c => c.COUNTRYNAME == countryName && c.COUNTRY_ID != countryId);
        }
    }
}
