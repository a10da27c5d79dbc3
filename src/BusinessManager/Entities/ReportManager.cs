/*
 * Serves report data as DataSet objects by forwarding each request to one ReportDB built in the
 * constructor. Most methods take a ReportMaster, which is passed on as the same reference rather
 * than a copy. The claim, complaint and travel lookups take plain integer ids instead. Nothing
 * here inspects, merges or reshapes the returned tables, so the repository alone sets the table
 * count and column layout that callers see.
 */
using BusinessManager.Interface;
using System.Data;
using BusinessObject;
using DataAccess.Entities;
using DataAccess.Interface;

namespace BusinessManager.Entities
{
    public class ReportManager : IReportManager
    {
        /// <summary>
        /// Created once per ReportManager and kept for its lifetime; no method checks it, or the
        /// incoming filter, for null.
        /// </summary>
        IReportDB _dbRepository;

        public ReportManager()
        {
            _dbRepository = new ReportDB();
        }

        /// <summary>
        /// The manager sets no defaults on obj, so any field the caller leaves unset reaches the
        /// repository that way.
        /// </summary>
        public DataSet GetReportByFilter(ReportMaster obj)
        {
            return _dbRepository.GetReportByFilter(obj);
        }

        public DataSet GetComplaintListByFilter(ReportMaster obj)
        {
            return _dbRepository.GetComplaintListByFilter(obj);
        }

        public DataSet GetSaleOrderReportByFilter(ReportMaster obj)
        {
            return _dbRepository.GetSaleOrderReportByFilter(obj);
        }

        public DataSet GetClaimReportByFilter(ReportMaster obj)
        {
            return _dbRepository.GetClaimReportByFilter(obj);
        }

        /// <summary>
        /// Takes a bare claim id instead of a ReportMaster, so no other filter field can narrow or
        /// widen its result.
        /// </summary>
        public DataSet GetClaimDtlByClaimId(int id)
        {
            return _dbRepository.GetClaimDtlByClaimId(id);
        }

        public DataSet GetPendingOrderReportByFilter(ReportMaster obj)
        {
            return _dbRepository.GetPendingOrderReportByFilter(obj);
        }

        public DataSet GetDispatchOrderReportByFilter(ReportMaster obj)
        {
            return _dbRepository.GetDispatchOrderReportByFilter(obj);
        }

        public DataSet GetDispatchOrderHDRByFilter(ReportMaster obj)
        {
            return _dbRepository.GetDispatchOrderHDRByFilter(obj);
        }

        /// <summary>
        /// Both arguments are int, so swapping userId and complaintId still compiles; the
        /// repository receives them in exactly the order written here.
        /// </summary>
        public DataSet GetComplaintReportData(int userId, int complaintId)
        {
            return _dbRepository.GetComplaintReportData(userId, complaintId);
        }

        public DataSet GetAccountStatementReportByFilter(ReportMaster obj)
        {
            return _dbRepository.GetAccountStatementReportByFilter(obj);
        }

        public DataSet GetAccountOutstandingReportByFilter(ReportMaster obj)
        {
            return _dbRepository.GetAccountOutstandingReportByFilter(obj);
        }

        public DataSet GetBillWiseAgeingReportByFilter(ReportMaster obj)
        {
            return _dbRepository.GetBillWiseAgeingReportByFilter(obj);
        }

        public DataSet GetHitandMissSummaryReportByFilter(ReportMaster obj)
        {
            return _dbRepository.GetHitandMissSummaryReportByFilter(obj);
        }

        public DataSet GetCustomerComplaintReportByFilter(ReportMaster obj)
        {
            return _dbRepository.GetCustomerComplaintReportByFilter(obj);
        }

        public DataSet GetComplaintStatusSummaryReportByFilter(ReportMaster obj)
        {
            return _dbRepository.GetComplaintStatusSummaryReportByFilter(obj);
        }

        public DataSet GetComplaintStatusCaseZoneReportByFilter(ReportMaster obj)
        {
            return _dbRepository.GetComplaintStatusCaseZoneReportByFilter(obj);
        }

        public DataSet GetComplaintHitAndMissDetailReportByFilter(ReportMaster obj)
        {
            return _dbRepository.GetComplaintHitAndMissDetailReportByFilter(obj);
        }

        /// <summary>
        /// This method and GetTravelCommanReportById take the same trvexpId but call different
        /// repository methods, and neither falls back to the other.
        /// </summary>
        public DataSet GetTravelReportById(int trvexpId)
        {
            return _dbRepository.GetTravelReportById(trvexpId);
        }

        public DataSet GetSaleReturnClaimSummary(ReportMaster obj)
        {
            return _dbRepository.GetSaleReturnClaimSummary(obj);
        }

        public DataSet GetDailyTrackingReport(ReportMaster obj)
        {
            return _dbRepository.GetDailyTrackingReport(obj);
        }

        public DataSet GetRecivedRejectedWiseClaimSummary(ReportMaster obj)
        {
            return _dbRepository.GetRecivedRejectedWiseClaimSummary(obj);
        }

        /// <summary>
        /// As with every method here, any exception the repository raises propagates unchanged,
        /// since the manager has no try/catch.
        /// </summary>
        public DataSet GetVolumeSchemeReportData(ReportMaster obj)
        {
            return _dbRepository.GetVolumeSchemeReportData(obj);
        }

        public DataSet GetDsrReportData(ReportMaster obj)
        {
            return _dbRepository.GetDsrReportData(obj);
        }

        public DataSet GetTravelCommanReportById(int trvexpId)
        {
            return _dbRepository.GetTravelCommanReportById(trvexpId);
        }

        public DataSet GetSchemePriceListReportData(ReportMaster obj)
        {
            return _dbRepository.GetSchemePriceListReportData(obj);
        }
    }
}
