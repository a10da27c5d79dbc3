/*
 * Declares day type insert, update, lookup by id and a full list, plus a list of market visit
 * types.
 */
using BusinessObject;
using System.Collections.Generic;

namespace BusinessManager.Interface
{
 public interface IDaytypeManager
 {
     void Insert(DaytypeMaster daytypemaster);
     void Update(DaytypeMaster daytypemaster);
     DaytypeMaster GetBydaytypeId(int daytype_id);
     List<DaytypeMaster> GetAllGetBydaytype();
     List<MarketVisitTypeMaster> GetAllMarketVisitType();
    
 }
}
