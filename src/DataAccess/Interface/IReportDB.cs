/*
 * Declares the report queries. Every method returns an untyped DataSet instead of entity lists.
 * Twenty-one of them take a ReportMaster as the filter; the other four take int ids.
 */
using System.Data;
using BusinessObject;

namespace DataAccess.Interface
{
    public interface IReportDB
    {
        /// <summary>
        /// A DataSet can hold several tables and nothing here fixes their shape, so callers read
        /// the results by table index or column name.
        /// </summary>
        DataSet GetReportByFilter(ReportMaster obj);
        DataSet GetComplaintListByFilter(ReportMaster obj);
        DataSet GetSaleOrderReportByFilter(ReportMaster obj);
        DataSet GetClaimReportByFilter(ReportMaster obj);
        /// <summary>
        /// This is one of the four id-keyed reports; it takes only the claim id.
        /// </summary>
        DataSet GetClaimDtlByClaimId(int id);
        DataSet GetPendingOrderReportByFilter(ReportMaster obj);
        DataSet GetDispatchOrderReportByFilter(ReportMaster obj);
        DataSet GetDispatchOrderHDRByFilter(ReportMaster obj);
        /// <summary>
        /// This takes both a user id and a complaint id, unlike the single-id reports.
        /// </summary>
        DataSet GetComplaintReportData(int userId, int complaintId);
        DataSet GetAccountStatementReportByFilter(ReportMaster obj);
        DataSet GetAccountOutstandingReportByFilter(ReportMaster obj);
        DataSet GetBillWiseAgeingReportByFilter(ReportMaster obj);
        DataSet GetHitandMissSummaryReportByFilter(ReportMaster obj);
        DataSet GetCustomerComplaintReportByFilter(ReportMaster obj);
        DataSet GetComplaintStatusSummaryReportByFilter(ReportMaster obj);
        DataSet GetComplaintStatusCaseZoneReportByFilter(ReportMaster obj);
        DataSet GetComplaintHitAndMissDetailReportByFilter(ReportMaster obj);
        /// <summary>
        /// GetTravelReportById and GetTravelCommanReportById both take the same travel expense id.
        /// </summary>
        DataSet GetTravelReportById(int trvexpId);
        DataSet GetSaleReturnClaimSummary(ReportMaster obj);
        DataSet GetDailyTrackingReport(ReportMaster obj);
        DataSet GetRecivedRejectedWiseClaimSummary(ReportMaster obj);
        DataSet GetVolumeSchemeReportData(ReportMaster obj);
        DataSet GetDsrReportData(ReportMaster obj);
        DataSet GetTravelCommanReportById(int trvexpId);
        DataSet GetSchemePriceListReportData(ReportMaster obj);
    }
}
