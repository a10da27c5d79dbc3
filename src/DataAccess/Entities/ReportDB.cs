using System;
using System.Data;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class ReportDB : IReportDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public System.Data.DataSet GetReportByFilter(ReportMaster obj)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet GetComplaintListByFilter(ReportMaster obj)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet GetSaleOrderReportByFilter(ReportMaster obj)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet GetClaimReportByFilter(ReportMaster obj)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet GetClaimDtlByClaimId(int id)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet GetPendingOrderReportByFilter(ReportMaster obj)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet GetDispatchOrderReportByFilter(ReportMaster obj)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet GetDispatchOrderHDRByFilter(ReportMaster obj)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet GetComplaintReportData(int userId, int complaintId)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet GetAccountStatementReportByFilter(ReportMaster obj)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet GetAccountOutstandingReportByFilter(ReportMaster obj)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet GetBillWiseAgeingReportByFilter(ReportMaster obj)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet GetHitandMissSummaryReportByFilter(ReportMaster obj)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet GetCustomerComplaintReportByFilter(ReportMaster obj)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet GetComplaintStatusSummaryReportByFilter(ReportMaster obj)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet GetComplaintStatusCaseZoneReportByFilter(ReportMaster obj)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet GetComplaintHitAndMissDetailReportByFilter(ReportMaster obj)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet GetTravelReportById(int trvexpId)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet GetSaleReturnClaimSummary(ReportMaster obj)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet GetDailyTrackingReport(ReportMaster obj)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet GetRecivedRejectedWiseClaimSummary(ReportMaster obj)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet GetVolumeSchemeReportData(ReportMaster obj)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet GetDsrReportData(ReportMaster obj)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet GetTravelCommanReportById(int trvexpId)
        {
            throw new NotImplementedException();
        }

        public System.Data.DataSet GetSchemePriceListReportData(ReportMaster obj)
        {
            throw new NotImplementedException();
        }
    }
}
