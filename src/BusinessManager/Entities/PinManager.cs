/*
 * Maintains PIN code records: insert, update, lookups by id or city, a duplicate check, and a
 * paged list for a DataTables grid. Every call is forwarded to a PinDB repository created in the
 * constructor.
 */
using BusinessManager.Interface;
using DataAccess.Interface;
using DataAccess.Entities;
using BusinessObject;
using System.Collections.Generic;

namespace BusinessManager.Entities
{
    public class PinManager : IPinManager
    {
        IPinDB _dbRepository;
        public PinManager()
        {
            _dbRepository = new PinDB();
        }


        #region Insert Method
        public void Insert(PinMaster pinmaster)
        {
            _dbRepository.Insert(pinmaster);
        }
        #endregion

        #region update Method

        public void Update(PinMaster pinmaster)
        {
            _dbRepository.Update(pinmaster);
        }

        #endregion

        #region GetByPinId
        public PinMaster GetByPinId(int pin_id)
        {
            return _dbRepository.GetByPinId(pin_id);
        }
        #endregion

        #region GetAll

        public List<PinMaster> GetAllPin()
        {
            return _dbRepository.GetAllPin();
        }

        public List<PinMaster> GetPinList()
        {
            return _dbRepository.GetPinList();
        }
        #endregion

        /// <summary>
        /// Passes the code together with the record's own id, so the repository can judge the code
        /// relative to that record. The bool is returned unchanged.
        /// </summary>
        public bool IsPinCodeAllow(string pinCode, int pinId)
        {
            return _dbRepository.IsPinCodeAllow(pinCode, pinId);
        }

        public List<PinMaster> GetAllPinCodeByCityId(int cityId)
        {
            return _dbRepository.GetAllPinCodeByCityId(cityId);
        }

        /// <summary>
        /// The ref counts pass through, so values the repository writes to filteredCount and
        /// totalCount come back to the caller.
        /// </summary>
        public List<PinMaster> GetAllPin_QuerableList(DataTables.Mvc.IDataTablesRequest requestModel, ref int filteredCount, ref int totalCount)
        {
            return _dbRepository.GetAllPin_QuerableList(requestModel, ref filteredCount, ref totalCount);
        }
    }
}
