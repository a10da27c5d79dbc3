using System.Data;
using BusinessObject;

namespace DataAccess.Interface
{
    public interface IReportDB
    {
        System.Data.DataSet GetReportByFilter(ReportMaster obj);
        System.Data.DataSet GetComplaintListByFilter(ReportMaster obj);
        System.Data.DataSet GetSaleOrderReportByFilter(ReportMaster obj);
        System.Data.DataSet GetClaimReportByFilter(ReportMaster obj);
        System.Data.DataSet GetClaimDtlByClaimId(int id);
        System.Data.DataSet GetPendingOrderReportByFilter(ReportMaster obj);
        System.Data.DataSet GetDispatchOrderReportByFilter(ReportMaster obj);
        System.Data.DataSet GetDispatchOrderHDRByFilter(ReportMaster obj);
        System.Data.DataSet GetComplaintReportData(int userId, int complaintId);
        System.Data.DataSet GetAccountStatementReportByFilter(ReportMaster obj);
        System.Data.DataSet GetAccountOutstandingReportByFilter(ReportMaster obj);
        System.Data.DataSet GetBillWiseAgeingReportByFilter(ReportMaster obj);
        System.Data.DataSet GetHitandMissSummaryReportByFilter(ReportMaster obj);
        System.Data.DataSet GetCustomerComplaintReportByFilter(ReportMaster obj);
        System.Data.DataSet GetComplaintStatusSummaryReportByFilter(ReportMaster obj);
        System.Data.DataSet GetComplaintStatusCaseZoneReportByFilter(ReportMaster obj);
        System.Data.DataSet GetComplaintHitAndMissDetailReportByFilter(ReportMaster obj);
        System.Data.DataSet GetTravelReportById(int trvexpId);
        System.Data.DataSet GetSaleReturnClaimSummary(ReportMaster obj);
        System.Data.DataSet GetDailyTrackingReport(ReportMaster obj);
        System.Data.DataSet GetRecivedRejectedWiseClaimSummary(ReportMaster obj);
        System.Data.DataSet GetVolumeSchemeReportData(ReportMaster obj);
        System.Data.DataSet GetDsrReportData(ReportMaster obj);
        System.Data.DataSet GetTravelCommanReportById(int trvexpId);
        System.Data.DataSet GetSchemePriceListReportData(ReportMaster obj);
    }
}
