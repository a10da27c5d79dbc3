/*
 * Declares dashboard reads that each return a DataSet. They are filtered by a DashboardMaster,
 * with a ScreenNo for budget and sales, or by a user id for the API form.
 */
using System.Data;
using BusinessObject;

namespace DataAccess.Interface
{
    public interface IDashboardDB
    {
        DataSet GetCommonDashboardData(DashboardMaster obj);
        DataSet GetBudgetDashboardData(DashboardMaster obj, int ScreenNo);
        DataSet GetSalesDashboardData(DashboardMaster obj, int ScreenNo);
        DataSet GetComplaintDashboardData(DashboardMaster obj);
        DataSet GetDashboardDetailApi(int userId);
    }
}
