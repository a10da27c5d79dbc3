/*
 * Declares dashboard reads that each return a DataSet, built from a DashboardMaster filter (with a
 * screen number for budget and sales) or from a user id alone.
 */
using BusinessObject;
using System.Data;

namespace BusinessManager.Interface
{
  public  interface IDashboardManager
  {
      DataSet GetCommonDashboardData(DashboardMaster obj);
      DataSet GetBudgetDashboardData(DashboardMaster obj, int ScreenNo);
      DataSet GetSalesDashboardData(DashboardMaster obj, int ScreenNo);
      DataSet GetComplaintDashboardData(DashboardMaster obj);
      DataSet GetDashboardDetailApi(int userId);
  }
}
