/*
 * Declares invoice and SAP sync data operations. These include invoice insert and merge from SAP
 * detail lists with a sync date, DA info and account statement inserts, merges and parameter
 * lookups, and error logging. They also include last-record reads, dealer invoice lists and the
 * quantity per part and invoice. Methods prefixed "old" sit beside their current counterparts.
 */
using System;
using System.Collections.Generic;
using BusinessObject;

namespace DataAccess.Interface
{
    public interface IInvoiceDB
    {
        void insertSAPError(SAP_ErrorMaster model);
        Invoice_HDRMaster GetByInvoiceId(int invoiceId);
        string insertInvoice(List<SAPInvoiceDetailMaster> invoiceDetailMasterList, DateTime syncDate);
        string insertDAInfo(SAP_DAInfoMaster SAPDAInfoMaster);
        void mergeDAInfo(List<SAP_DAInfoMaster> SAPDAInfoMasterList);
        SAP_DAInfoMaster getDAInfoByParameter(string MaterialNumber, string CustomerNumber, string InvoiceNumber);
        string oldinsertInvoice(List<SAPInvoiceDetailMaster> invoiceDetailMasterList, DateTime syncDate);
        AccountStatementMaster getAccInfoByParameter(string CustomerNumber, string AccountDocNo);
        void mergeAccountStatementInfo(List<AccountStatementMaster> SAPAccInfoMasterList);
        /// <summary>
        /// The return type is nullable, so callers must allow for no sync date.
        /// </summary>
        DateTime? getAccountStatementSyncDate();
        void mergeInvoice(List<SAPInvoiceDetailMaster> InvoiceDetailMaster);
        void InsertAccountInfo(AccountStatementMaster account);
        void InsertAccountOutstandingInfo(List<AccountOutstandingMaster> AccountOutstandingList);
        List<Invoice_HDRMaster> GetAllInvoiceByDealerId(int dealerId);
        SAP_DAInfoMaster GetLastDAInfoDetail();
        Invoice_HDRMaster GetLastInvoiceDetail();
        Invoice_HDRMaster oldGetLastInvoiceDetail();
        Invoice_DTLMaster GetQtyByInvcId(int PartId, int InvoiceId);
    }
}
