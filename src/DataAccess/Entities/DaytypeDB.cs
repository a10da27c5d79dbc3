/*
 * Reads and saves day types and lists the market visit types. Both insert and update go through
 * the context's Save.
 */
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class DaytypeDB : IDaytypeDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void Insert(DaytypeMaster daytypemaster)
        {
            _context.Save(daytypemaster);
        }

        public void Update(DaytypeMaster daytypemaster)
        {
            _context.Save(daytypemaster);
        }

        public List<DaytypeMaster> GetAllGetBydaytype()
        {
            return _context.DaytypeMaster.ToList();
        }

        public DaytypeMaster GetBydaytypeId(int daytype_id)
        {
            // Gives null when no day type has the id.
            return _context.DaytypeMaster.FirstOrDefault(d => d.DAYTYPEID == daytype_id);
        }

        public List<MarketVisitTypeMaster> GetAllMarketVisitType()
        {
            // Returns all market visit types; the list is not filtered or sorted.
            return _context.MarketVisitTypeMaster.ToList();
        }
    }
}
