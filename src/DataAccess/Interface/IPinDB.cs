/*
 * Declares create, update, lookup and paged-list operations for PinMaster records.
 */
using System.Collections.Generic;
using BusinessObject;
using DataTables.Mvc;

namespace DataAccess.Interface
{
    public interface IPinDB
    {
        void Insert(PinMaster pinmaster);
        void Update(PinMaster pinmaster);
        PinMaster GetByPinId(int pin_id);
        List<PinMaster> GetAllPin();
        List<PinMaster> GetPinList();
        bool IsPinCodeAllow(string pinCode, int pinId);
        List<PinMaster> GetAllPinCodeByCityId(int cityId);
        /// <summary>
        /// filteredCount and totalCount are passed by ref, so one call returns both the page of
        /// rows and the two counts a DataTables request reports.
        /// </summary>
        List<PinMaster> GetAllPin_QuerableList(IDataTablesRequest requestModel, ref int filteredCount, ref int totalCount);
    }
}
