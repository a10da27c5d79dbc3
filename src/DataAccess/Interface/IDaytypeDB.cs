/*
 * Declares insert, update, listing and id lookup for day types, plus a list of market visit types.
 */
using System.Collections.Generic;
using BusinessObject;

namespace DataAccess.Interface
{
    public interface IDaytypeDB
    {
        void Insert(DaytypeMaster daytypemaster);
        void Update(DaytypeMaster daytypemaster);
        List<DaytypeMaster> GetAllGetBydaytype();
        DaytypeMaster GetBydaytypeId(int daytype_id);
        List<MarketVisitTypeMaster> GetAllMarketVisitType();
    }
}
