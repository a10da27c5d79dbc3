/*
 * Day-type master and market-visit-type lookups, each forwarded to a DaytypeDB created in the
 * constructor.
 */
using BusinessManager.Interface;
using BusinessObject;
using DataAccess.Entities;
using DataAccess.Interface;
using System.Collections.Generic;

namespace BusinessManager.Entities
{
    public class DaytypeManager: IDaytypeManager
    {
        IDaytypeDB _dbRepository;
        public DaytypeManager()
        {
            _dbRepository = new DaytypeDB();
        }
       

        #region Daytype

        public void Insert(DaytypeMaster daytypemaster)
        {
            _dbRepository.Insert(daytypemaster);
        }

        public void Update(DaytypeMaster daytypemaster)
        {
            _dbRepository.Update(daytypemaster);
        }

        public List<DaytypeMaster> GetAllGetBydaytype()
        {
            return _dbRepository.GetAllGetBydaytype();
        }

        public DaytypeMaster GetBydaytypeId(int daytype_id)
        {
            return _dbRepository.GetBydaytypeId(daytype_id);
        }
        /// <summary>
        /// Market visit types come from the day-type repository, so both kinds of lookup share one
        /// data-access object.
        /// </summary>
        public List<MarketVisitTypeMaster> GetAllMarketVisitType()
        {
            return _dbRepository.GetAllMarketVisitType();
        }

        
        #endregion


    }
}
