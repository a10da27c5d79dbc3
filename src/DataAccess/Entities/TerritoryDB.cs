/*
 * Saves territories together with their district links and reads territories by state, country or
 * ID. Insert and Update share one path, which saves the territory and then replaces its
 * TerritoryDistrictMaster rows. GetDistrictByCountryIdNotInExistingTerritory lists districts that
 * no territory holds yet.
 */
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Entities
{
    public class TerritoryDB : ITerritoryDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void Insert(TerritoryMaster territorymaster)
        {
            // Insert is the same as Update; the context's Save handles both new and existing rows.
            Update(territorymaster);
        }

        public void Update(TerritoryMaster territorymaster)
        {
            // Saved first so TERRITORY_ID is available for the link rows below.
            _context.Save(territorymaster);
            // A null DISTRICT_IDS leaves the existing links untouched; an empty one removes them
            // all.
            if (territorymaster.DISTRICT_IDS != null)
            {
                // Runs at once, outside change tracking, before the new links are saved.
                _context.TerritoryDistrictMaster.Where(t => t.TERRITORY_ID == territorymaster.TERRITORY_ID).ExecuteDelete();
                foreach (int districtId in territorymaster.DISTRICT_IDS)
                {
                    _context.Save(new TerritoryDistrictMaster { TERRITORY_ID = territorymaster.TERRITORY_ID, DISTRICT_ID = districtId });
                }
            }
        }

        public TerritoryMaster GetByTerritoryId(int territory_id)
        {
            return _context.TerritoryMaster.FirstOrDefault(t => t.TERRITORY_ID == territory_id);
        }

        public List<TerritoryDistrictMaster> GetTerritoryDistrictByTerritoryId(int TerritoryId)
        {
            return _context.TerritoryDistrictMaster.Where(t => t.TERRITORY_ID == TerritoryId).ToList();
        }

        public List<TerritoryMaster> GetAllTerritory()
        {
            return _context.TerritoryMaster.ToList();
        }

        public List<TerritoryMaster> GetTerritoryList()
        {
            // Territories whose STATE_ID has no state row are dropped by the inner join; the state
            // name is set in memory after ToList.
            var rows = (from t in _context.TerritoryMaster
                        join s in _context.StateMaster on t.STATE_ID equals s.STATE_ID
                        select new { t, s.STATENAME }).ToList();
            rows.ForEach(r => r.t.STATENAME = r.STATENAME);
            return rows.ConvertAll(r => r.t);
        }

        public bool IsTerritoryNameAllow(string territoryName, int territoryId)
        {
            return !_context.TerritoryMaster.Any(t => t.TERRITORYNAME == territoryName && t.TERRITORY_ID != territoryId);
        }

        public List<TerritoryMaster> GetAllTerritoryByStateId(int stateId)
        {
            return _context.TerritoryMaster.Where(t => t.STATE_ID == stateId).ToList();
        }

        public List<TerritoryMaster> GetAllTerritoryByCountryId(int CountryId)
        {
            // A territory belongs to a country through its state's COUNTRY_ID.
            return _context.TerritoryMaster.Where(t => _context.StateMaster.Any(s => s.STATE_ID == t.STATE_ID && s.COUNTRY_ID == CountryId)).ToList();
        }

        public List<DistrictMaster> GetDistrictByCountryIdNotInExistingTerritory(int stateId)
        {
            // Filters by the given state ID. A district linked to any territory is excluded,
            // including the territory being edited.
            return _context.DistrictMaster.Where(d => d.STATE_ID == stateId && !_context.TerritoryDistrictMaster.Any(t => t.DISTRICT_ID == d.DISTRICT_ID)).ToList();
        }
    }
}
