/*
 * Declares invoice reads by id or dealer and batch writes that insert or merge lists of invoice
 * detail or DA info records. It also covers storing account statements and outstanding amounts,
 * plus getters for the last invoice and last DA record.
 */
using BusinessObject;
using System.Collections.Generic;
using System;
using System.Resources;

namespace BusinessManager.Interface
{
    public interface IInvoiceManager
    {
        Invoice_HDRMaster GetByInvoiceId(int invoiceid);
        List<Invoice_HDRMaster> GetAllInvoiceByDealerId(int dealerId);
        string insertInvoice(List<SAPInvoiceDetailMaster> invoiceDetailMasterList, DateTime syncDate);
        string insertDAInfo(SAP_DAInfoMaster SAPDAInfoMaster);
        void mergeDAInfo(List<SAP_DAInfoMaster> SAPDAInfoMasterList);
        /// <summary>
        /// A DA info record is looked up by material, customer and invoice number together.
        /// </summary>
        SAP_DAInfoMaster getDAInfoByParameter(string MaterialNumber, string CustomerNumber, string InvoiceNumber);
        SAP_DAInfoMaster GetLastDAInfoDetail();
        Invoice_HDRMaster GetLastInvoiceDetail();
        void insertSAPError(SAP_ErrorMaster model);
        /// <summary>
        /// oldGetLastInvoiceDetail and oldinsertInvoice match the signatures of
        /// GetLastInvoiceDetail and insertInvoice and differ only by name.
        /// </summary>
        Invoice_HDRMaster oldGetLastInvoiceDetail();
        string oldinsertInvoice(List<SAPInvoiceDetailMaster> invoiceDetailMasterList, DateTime syncDate);
        AccountStatementMaster getAccInfoByParameter(string CustomerNumber, string AccountDocNo);        
        void mergeAccountStatementInfo(List<AccountStatementMaster> SAPAccInfoMasterList);
        /// <summary>
        /// Returns DateTime?, so callers must handle null.
        /// </summary>
        DateTime? getAccountStatementSyncDate();
        Invoice_DTLMaster GetQtyByInvcId(int PartId, int InvoiceId);
        void mergeInvoice(List<SAPInvoiceDetailMaster> InvoiceDetailMaster);
        void InsertAccountInfo(AccountStatementMaster account);
        void InsertAccountOutstandingInfo(List<AccountOutstandingMaster> AccountOutstandingList);
    }
}
