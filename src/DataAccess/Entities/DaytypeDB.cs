using System;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class DaytypeDB : IDaytypeDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void Insert(DaytypeMaster daytypemaster)
        {
            throw new NotImplementedException();
        }

        public void Update(DaytypeMaster daytypemaster)
        {
            throw new NotImplementedException();
        }

        public List<DaytypeMaster> GetAllGetBydaytype()
        {
            throw new NotImplementedException();
        }

        public DaytypeMaster GetBydaytypeId(int daytype_id)
        {
            throw new NotImplementedException();
        }

        public List<MarketVisitTypeMaster> GetAllMarketVisitType()
        {
            throw new NotImplementedException();
        }
    }
}
