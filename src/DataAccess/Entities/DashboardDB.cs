using System;
using System.Data;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class DashboardDB : IDashboardDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public DataSet GetCommonDashboardData(DashboardMaster obj)
        {
            throw new NotImplementedException();
        }

        public DataSet GetBudgetDashboardData(DashboardMaster obj, int ScreenNo)
        {
            throw new NotImplementedException();
        }

        public DataSet GetSalesDashboardData(DashboardMaster obj, int ScreenNo)
        {
            throw new NotImplementedException();
        }

        public DataSet GetComplaintDashboardData(DashboardMaster obj)
        {
            throw new NotImplementedException();
        }

        public DataSet GetDashboardDetailApi(int userId)
        {
            throw new NotImplementedException();
        }
    }
}
