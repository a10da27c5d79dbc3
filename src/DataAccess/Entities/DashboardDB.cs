/*
 * Builds dashboard result sets by joining SQL fragments from ReportDB and SaleReportDB and running
 * them through one ReportDB instance with the dashboard filter object. Screen numbers pick between
 * a summary query and a detailed one.
 */
using System.Data;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class DashboardDB : IDashboardDB
    {
        ReportDB _reports = new ReportDB();

        public DataSet GetCommonDashboardData(DashboardMaster obj)
        {
            // Each subquery returns one row, so the result is a single row with ORDERS,
            // ORDERVALUE, SALES, CLAIMS and COMPLAINTS. IFNULL turns empty sums into 0. COMPLAINTS
            // reads from c, which the leading Complaints fragment has to define.
            return _reports.Query(obj, ReportDB.Complaints + "SELECT * FROM (SELECT COUNT(DISTINCT PO_ID) ORDERS,IFNULL(SUM(" + ReportDB.Value + "),0) ORDERVALUE" + ReportDB.Orders + "),(SELECT IFNULL(SUM(AMOUNT),0) SALES"
                + ReportDB.Invoices + "),(SELECT COUNT(DISTINCT CLAIM_ID) CLAIMS" + ReportDB.Claims + "),(SELECT COUNT(*) COMPLAINTS FROM c)");
        }

        public DataSet GetBudgetDashboardData(DashboardMaster obj, int ScreenNo)
        {
            // Screen 1 wraps the target-versus-achieved rows in totals; any other screen number
            // gets the raw rows.
            return _reports.Query(obj, ScreenNo == 1 ? "SELECT IFNULL(SUM(TARGET),0) TARGET,IFNULL(SUM(ACHIEVED),0) ACHIEVED FROM (" + SaleReportDB.TgtVsAch + ")" : SaleReportDB.TgtVsAch);
        }

        public DataSet GetSalesDashboardData(DashboardMaster obj, int ScreenNo)
        {
            return _reports.Query(obj, ScreenNo == 1 ? SaleReportDB.ByPeriod : SaleReportDB.OrderVsSale);
        }

        public DataSet GetComplaintDashboardData(DashboardMaster obj)
        {
            return _reports.GetComplaintStatusSummaryReportByFilter(obj);
        }

        public DataSet GetDashboardDetailApi(int userId)
        {
            // Only USER_ID is set, so every other filter field keeps its default value.
            return GetCommonDashboardData(new DashboardMaster { USER_ID = userId });
        }
    }
}
