using System;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class InvoiceDB : IInvoiceDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void insertSAPError(SAP_ErrorMaster model)
        {
            throw new NotImplementedException();
        }

        public Invoice_HDRMaster GetByInvoiceId(int invoiceId)
        {
            throw new NotImplementedException();
        }

        public string insertInvoice(List<SAPInvoiceDetailMaster> invoiceDetailMasterList, DateTime syncDate)
        {
            throw new NotImplementedException();
        }

        public string insertDAInfo(SAP_DAInfoMaster SAPDAInfoMaster)
        {
            throw new NotImplementedException();
        }

        public void mergeDAInfo(List<SAP_DAInfoMaster> SAPDAInfoMasterList)
        {
            throw new NotImplementedException();
        }

        public SAP_DAInfoMaster getDAInfoByParameter(string MaterialNumber, string CustomerNumber, string InvoiceNumber)
        {
            throw new NotImplementedException();
        }

        public string oldinsertInvoice(List<SAPInvoiceDetailMaster> invoiceDetailMasterList, DateTime syncDate)
        {
            throw new NotImplementedException();
        }

        public AccountStatementMaster getAccInfoByParameter(string CustomerNumber, string AccountDocNo)
        {
            throw new NotImplementedException();
        }

        public void mergeAccountStatementInfo(List<AccountStatementMaster> SAPAccInfoMasterList)
        {
            throw new NotImplementedException();
        }

        public DateTime? getAccountStatementSyncDate()
        {
            throw new NotImplementedException();
        }

        public void mergeInvoice(List<SAPInvoiceDetailMaster> InvoiceDetailMaster)
        {
            throw new NotImplementedException();
        }

        public void InsertAccountInfo(AccountStatementMaster account)
        {
            throw new NotImplementedException();
        }

        public void InsertAccountOutstandingInfo(List<AccountOutstandingMaster> AccountOutstandingList)
        {
            throw new NotImplementedException();
        }

        public List<Invoice_HDRMaster> GetAllInvoiceByDealerId(int dealerId)
        {
            throw new NotImplementedException();
        }

        public SAP_DAInfoMaster GetLastDAInfoDetail()
        {
            throw new NotImplementedException();
        }

        public Invoice_HDRMaster GetLastInvoiceDetail()
        {
            throw new NotImplementedException();
        }

        public Invoice_HDRMaster oldGetLastInvoiceDetail()
        {
            throw new NotImplementedException();
        }

        public Invoice_DTLMaster GetQtyByInvcId(int PartId, int InvoiceId)
        {
            throw new NotImplementedException();
        }
    }
}
