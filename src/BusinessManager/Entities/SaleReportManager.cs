/*
 * Serves sales report data: sales, order versus sale, target versus achievement, product-wise
 * sales, sale register, NPD, pending DA and stock price lists. Each method forwards its arguments
 * to the method of the same name on a SaleReportDB repository built in the constructor and returns
 * the resulting DataSet unchanged.
 */
using BusinessManager.Interface;
using DataAccess.Interface;
using DataAccess.Entities;
using BusinessObject;
using System.Data;
using System;

namespace BusinessManager.Entities
{
    public class SaleReportManager : ISaleReportManager
    {
        ISaleReportDB _dbRepository;
        public SaleReportManager()
        {
            _dbRepository = new SaleReportDB();
        }

        /// <summary>
        /// Five of the report methods share this parameter list. The nullable dates and area type
        /// id reach the repository as null when absent, and the area id travels as a string.
        /// </summary>
        public DataSet GetSaleReportData(DateTime? fromDate, DateTime? todate, int userId, int? areaTypeID, string areaId, string dataFor)
        {
            return _dbRepository.GetSaleReportData(fromDate, todate, userId, areaTypeID, areaId, dataFor);
        }

        public DataSet GetOrderVsSale(DateTime? fromDate, DateTime? todate, int userId, int? areaTypeID, string areaId, string dataFor)
        {
            return _dbRepository.GetOrderVsSale(fromDate, todate, userId, areaTypeID, areaId, dataFor);
        }

        public DataSet GetTgtVsAch(DateTime? fromDate, DateTime? todate, int userId, int? areaTypeID, string areaId, string dataFor)
        {
            return _dbRepository.GetTgtVsAch(fromDate, todate, userId, areaTypeID, areaId, dataFor);
        }

        public DataSet GetProductWiseSale(DateTime? fromDate, DateTime? todate, int userId, int? areaTypeID, string areaId, string dataFor)
        {
            return _dbRepository.GetProductWiseSale(fromDate, todate, userId, areaTypeID, areaId, dataFor);
        }

        public DataSet GetSaleRegister(DateTime? fromDate, DateTime? todate, int userId, int? areaTypeID, string areaId, string dataFor)
        {
            return _dbRepository.GetSaleRegister(fromDate, todate, userId, areaTypeID, areaId, dataFor);

        }
        /// <summary>
        /// The year is passed as a string with no parsing or range check here.
        /// </summary>
        public DataSet GetNPD(int userId, string year)
        {
            return _dbRepository.GetNPD(userId, year);
        }
        public DataSet GetPendingDa(DateTime? fromDate, DateTime? todate, int userId, int? areaTypeID, string areaId, string dataFor)
        {
            return _dbRepository.GetPendingDa(fromDate, todate, userId, areaTypeID, areaId, dataFor);
        }
        /// <summary>
        /// Needs only the user id; no date or area filters are passed.
        /// </summary>
        public DataSet GetStockPricList(int userId)
        {
            return _dbRepository.GetStockPricList(userId);
        }
    }
}
