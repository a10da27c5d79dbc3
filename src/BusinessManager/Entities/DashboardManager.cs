/*
 * Exposes dashboard queries as DataSet results by passing each DashboardMaster filter or user id
 * straight to one DashboardDB built in the constructor. The manager reads no tables from the
 * returned DataSet, so their number and layout are set by the repository alone.
 */
using BusinessManager.Interface;
using System.Data;
using BusinessObject;
using DataAccess.Entities;
using DataAccess.Interface;

namespace BusinessManager.Entities
{
    public class DashboardManager : IDashboardManager
    {
        IDashboardDB _dbRepository;

        public DashboardManager()
        {
            _dbRepository = new DashboardDB();
        }

        public DataSet GetCommonDashboardData(DashboardMaster obj)
        {
            return _dbRepository.GetCommonDashboardData(obj);
        }

        /// <summary>
        /// ScreenNo is forwarded untouched; this class places no range on it.
        /// </summary>
        public DataSet GetBudgetDashboardData(DashboardMaster obj, int ScreenNo)
        {
            return _dbRepository.GetBudgetDashboardData(obj, ScreenNo);
        }

        public DataSet GetSalesDashboardData(DashboardMaster obj, int ScreenNo)
        {
            return _dbRepository.GetSalesDashboardData(obj, ScreenNo);
        }

        public DataSet GetComplaintDashboardData(DashboardMaster obj)
        {
            return _dbRepository.GetComplaintDashboardData(obj);
        }

        public DataSet GetDashboardDetailApi(int userId)
        {
            return _dbRepository.GetDashboardDetailApi(userId);
        }
    }
}
