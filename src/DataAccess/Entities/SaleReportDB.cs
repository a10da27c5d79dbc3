/*
 * Sales reports that wrap their filter arguments in a ReportMaster and run their SQL through
 * ReportDB.Query, reusing its Invoices, Orders and Value fragments and its placeholders. Filter
 * turns a null dataFor into an empty string. In that case the dealer flag @p6 is false, and the
 * invoice parts gated by @p6 return no rows.
 */
using System;
using System.Data;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class SaleReportDB : ISaleReportDB
    {
        ReportDB _reports = new ReportDB();

        /// <summary>
        /// Groups invoice lines by the year and month of INVOICEDATE and counts the distinct
        /// invoices in each period.
        /// </summary>
        internal const string ByPeriod = "SELECT strftime('%Y-%m',INVOICEDATE) PERIOD,COUNT(DISTINCT INVOICE_ID) INVOICES,SUM(AMOUNT) AMOUNT" + ReportDB.Invoices + " GROUP BY 1";
        internal const string OrderVsSale = "SELECT CUSTOMERCODE,CUSTOMERNAME,SUM(O) ORDERVALUE,SUM(S) SALEVALUE FROM (SELECT u.*," + ReportDB.Value + " O,0 S" + ReportDB.Orders
            + " AND (u.T=0)=@p6 UNION ALL SELECT u.*,0,AMOUNT" + ReportDB.Invoices + ") GROUP BY ID,T";
        internal const string TgtVsAch = "SELECT CUSTOMERCODE,CUSTOMERNAME,SUM(TARGETAMOUNT) TARGET,(SELECT IFNULL(SUM(INVOICEAMOUNT),0) FROM Invoice_HDRMaster WHERE DEALER_ID=u.ID AND date(INVOICEDATE) BETWEEN @p0 AND @p1) ACHIEVED "
            + "FROM DealerTargetMaster JOIN #C u ON u.ID=DEALER_ID AND u.T=0 WHERE @p6 AND CITY_ID IN (#A) AND YEAR BETWEEN strftime('%Y',@p0) AND strftime('%Y',@p1) GROUP BY u.ID";

        static ReportMaster Filter(DateTime? fromDate, DateTime? todate, int userId, int? areaTypeID, string areaId, string dataFor)
        {
            return new ReportMaster { FROMDATE = fromDate, TODATE = todate, USER_ID = userId, AREATYPE_ID = areaTypeID, AREA_IDS = areaId, DATAFOR = dataFor ?? "" };
        }

        DataSet ProductSales(ReportMaster filter, string where)
        {
            return _reports.Query(filter, "SELECT PARTNUMBER,PARTNAME,SUM(QUANTITY) QUANTITY,SUM(AMOUNT) AMOUNT" + ReportDB.Invoices + where + " GROUP BY PART_ID");
        }

        public DataSet GetSaleReportData(DateTime? fromDate, DateTime? todate, int userId, int? areaTypeID, string areaId, string dataFor)
        {
            return _reports.Query(Filter(fromDate, todate, userId, areaTypeID, areaId, dataFor), ByPeriod);
        }

        public DataSet GetOrderVsSale(DateTime? fromDate, DateTime? todate, int userId, int? areaTypeID, string areaId, string dataFor)
        {
            return _reports.Query(Filter(fromDate, todate, userId, areaTypeID, areaId, dataFor), OrderVsSale);
        }

        public DataSet GetTgtVsAch(DateTime? fromDate, DateTime? todate, int userId, int? areaTypeID, string areaId, string dataFor)
        {
            return _reports.Query(Filter(fromDate, todate, userId, areaTypeID, areaId, dataFor), TgtVsAch);
        }

        public DataSet GetProductWiseSale(DateTime? fromDate, DateTime? todate, int userId, int? areaTypeID, string areaId, string dataFor)
        {
            return ProductSales(Filter(fromDate, todate, userId, areaTypeID, areaId, dataFor), "");
        }

        public DataSet GetSaleRegister(DateTime? fromDate, DateTime? todate, int userId, int? areaTypeID, string areaId, string dataFor)
        {
            return _reports.GetDispatchOrderReportByFilter(Filter(fromDate, todate, userId, areaTypeID, areaId, dataFor));
        }

        public DataSet GetNPD(int userId, string year)
        {
            int y = int.Parse(year);
            // Lists the parts invoiced in the given year that had no invoice before the start of
            // that year. DATAFOR stays null here, so the dealer flag is true. A non-numeric year
            // makes int.Parse throw.
            return ProductSales(new ReportMaster { USER_ID = userId, FROMDATE = new DateTime(y, 1, 1), TODATE = new DateTime(y, 12, 31) },
                " AND PART_ID NOT IN (SELECT PART_ID FROM Invoice_DTLMaster JOIN Invoice_HDRMaster USING(INVOICE_ID) WHERE date(INVOICEDATE)<@p0)");
        }

        public DataSet GetPendingDa(DateTime? fromDate, DateTime? todate, int userId, int? areaTypeID, string areaId, string dataFor)
        {
            // Keeps dealer DA entries whose invoice number is null or empty.
            return _reports.Query(Filter(fromDate, todate, userId, areaTypeID, areaId, dataFor), "SELECT DANUMBER,CUSTOMERCODE,CUSTOMERNAME,MATERIALNUMBER,PARTNAME FROM SAP_DAInfoMaster JOIN #C u ON CUSTOMERCODE=CUSTOMERNUMBER AND T=0 "
                + "LEFT JOIN PartMaster ON PARTNUMBER=MATERIALNUMBER WHERE @p6 AND IFNULL(INVOICENUMBER,'')='' AND u.CITY_ID IN (#A)");
        }

        public DataSet GetStockPricList(int userId)
        {
            // Lists parts from the plants linked to the user through either the employee record or
            // the dealer record, selected with @p7.
            return _reports.Query(new ReportMaster { USER_ID = userId }, "SELECT PARTNUMBER,PARTNAME,MRP,STOCK FROM PartMaster WHERE PLANT_ID IN (SELECT PLANT_ID FROM UserMaster JOIN EmployeeMaster USING(EMP_ID) WHERE USER_ID=@p7 "
                + "UNION SELECT PLANT_ID FROM UserMaster JOIN DealerMaster USING(DEALER_ID) WHERE USER_ID=@p7) ORDER BY 1");
        }
    }
}
