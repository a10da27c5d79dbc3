/*
 * Maintains PIN codes with their city names attached, including server-side filtering and paging
 * for a DataTables grid.
 */
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataTables.Mvc;
using DataAccess.Interface;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Entities
{
    public class PinDB : IPinDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void Insert(PinMaster pinmaster)
        {
            _context.Save(pinmaster);
        }

        public void Update(PinMaster pinmaster)
        {
            _context.Save(pinmaster);
        }

        public PinMaster GetByPinId(int pin_id)
        {
            return _context.PinMaster.FirstOrDefault(p => p.PIN_ID == pin_id);
        }

        public List<PinMaster> GetAllPin()
        {
            return _context.PinMaster.ToList();
        }

        public List<PinMaster> GetPinList()
        {
            return WithCityName(_context.PinMaster);
        }

        public bool IsPinCodeAllow(string pinCode, int pinId)
        {
            // Returns true when no other record holds the code; pass the record's own id when
            // editing, 0 when new.
            return !_context.PinMaster.Any(p => p.PINCODE == pinCode && p.PIN_ID != pinId);
        }

        public List<PinMaster> GetAllPinCodeByCityId(int cityId)
        {
            return _context.PinMaster.Where(p => p.CITY_ID == cityId).ToList();
        }

        public List<PinMaster> GetAllPin_QuerableList(IDataTablesRequest requestModel, ref int filteredCount, ref int totalCount)
        {
            // Wraps the search text in % for a contains-style LIKE; a null or empty search gives
            // "%%", which matches every code.
            string search = "%" + requestModel.Search?.Value + "%";
            IQueryable<PinMaster> pins = _context.PinMaster;
            // The total is counted before filtering and the filtered count after it, because the
            // grid reports both.
            totalCount = pins.Count();
            pins = pins.Where(p => EF.Functions.Like(p.PINCODE, search) || _context.CityMaster.Any(c => c.CITY_ID == p.CITY_ID && EF.Functions.Like(c.CITYNAME, search)));
            filteredCount = pins.Count();
            // Paging applies after ordering by code: Start 20 with Length 10 returns the 21st to
            // 30th matches.
            return WithCityName(pins.OrderBy(p => p.PINCODE).Skip(requestModel.Start).Take(requestModel.Length));
        }

        List<PinMaster> WithCityName(IQueryable<PinMaster> pins)
        {
            // The inner join leaves out pins with no matching city, and each returned pin has
            // CITYNAME copied onto it.
            var rows = (from p in pins
                        join c in _context.CityMaster on p.CITY_ID equals c.CITY_ID
                        select new { p, c.CITYNAME }).ToList();
            rows.ForEach(r => r.p.CITYNAME = r.CITYNAME);
            return rows.ConvertAll(r => r.p);
        }
    }
}
