/*
 * Declares sales report queries that return untyped DataSets.
 */
using System;
using System.Data;

namespace DataAccess.Interface
{
    public interface ISaleReportDB
    {
        /// <summary>
        /// Six methods here share this parameter list: nullable from and to dates, a user id, a
        /// nullable area type id, an area id string and a dataFor string. The area pair has the
        /// same shape as the arguments ZenviZoContext.GetAreaCityIds takes.
        /// </summary>
        DataSet GetSaleReportData(DateTime? fromDate, DateTime? todate, int userId, int? areaTypeID, string areaId, string dataFor);
        DataSet GetOrderVsSale(DateTime? fromDate, DateTime? todate, int userId, int? areaTypeID, string areaId, string dataFor);
        DataSet GetTgtVsAch(DateTime? fromDate, DateTime? todate, int userId, int? areaTypeID, string areaId, string dataFor);
        DataSet GetProductWiseSale(DateTime? fromDate, DateTime? todate, int userId, int? areaTypeID, string areaId, string dataFor);
        DataSet GetSaleRegister(DateTime? fromDate, DateTime? todate, int userId, int? areaTypeID, string areaId, string dataFor);
        /// <summary>
        /// The year arrives as a string and there are no date or area filters.
        /// </summary>
        DataSet GetNPD(int userId, string year);
        DataSet GetPendingDa(DateTime? fromDate, DateTime? todate, int userId, int? areaTypeID, string areaId, string dataFor);
        /// <summary>
        /// This takes only the user id.
        /// </summary>
        DataSet GetStockPricList(int userId);
    }
}
