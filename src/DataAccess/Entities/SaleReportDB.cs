using System;
using System.Data;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class SaleReportDB : ISaleReportDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public DataSet GetSaleReportData(DateTime? fromDate, DateTime? todate, int userId, int? areaTypeID, string areaId, string dataFor)
        {
            throw new NotImplementedException();
        }

        public DataSet GetOrderVsSale(DateTime? fromDate, DateTime? todate, int userId, int? areaTypeID, string areaId, string dataFor)
        {
            throw new NotImplementedException();
        }

        public DataSet GetTgtVsAch(DateTime? fromDate, DateTime? todate, int userId, int? areaTypeID, string areaId, string dataFor)
        {
            throw new NotImplementedException();
        }

        public DataSet GetProductWiseSale(DateTime? fromDate, DateTime? todate, int userId, int? areaTypeID, string areaId, string dataFor)
        {
            throw new NotImplementedException();
        }

        public DataSet GetSaleRegister(DateTime? fromDate, DateTime? todate, int userId, int? areaTypeID, string areaId, string dataFor)
        {
            throw new NotImplementedException();
        }

        public DataSet GetNPD(int userId, string year)
        {
            throw new NotImplementedException();
        }

        public DataSet GetPendingDa(DateTime? fromDate, DateTime? todate, int userId, int? areaTypeID, string areaId, string dataFor)
        {
            throw new NotImplementedException();
        }

        public DataSet GetStockPricList(int userId)
        {
            throw new NotImplementedException();
        }
    }
}
