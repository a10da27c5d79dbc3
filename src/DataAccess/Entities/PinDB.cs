using System;
using System.Data;
using System.Collections.Generic;
using BusinessObject;
using DataTables.Mvc;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class PinDB : IPinDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void Insert(PinMaster pinmaster)
        {
            throw new NotImplementedException();
        }

        public void Update(PinMaster pinmaster)
        {
            throw new NotImplementedException();
        }

        public PinMaster GetByPinId(int pin_id)
        {
            throw new NotImplementedException();
        }

        public List<PinMaster> GetAllPin()
        {
            throw new NotImplementedException();
        }

        public List<PinMaster> GetPinList()
        {
            throw new NotImplementedException();
        }

        public bool IsPinCodeAllow(string pinCode, int pinId)
        {
            throw new NotImplementedException();
        }

        public List<PinMaster> GetAllPinCodeByCityId(int cityId)
        {
            throw new NotImplementedException();
        }

        public List<PinMaster> GetAllPin_QuerableList(IDataTablesRequest requestModel, ref int filteredCount, ref int totalCount)
        {
            throw new NotImplementedException();
        }
    }
}
