/*
 * Gives the business layer its invoice, DA info, SAP error and account statement operations
 * through IInvoiceManager. Every method passes its arguments unchanged to the method of the same
 * name on one InvoiceDB repository and returns that method's result. The constructor creates the
 * repository, and all calls on the same manager instance share it. No checks, conversions or
 * exception handling happen here, so nulls, empty lists and repository exceptions reach the caller
 * exactly as the repository leaves them.
 */
using BusinessManager.Interface;
using DataAccess.Interface;
using DataAccess.Entities;
using BusinessObject;
using System.Collections.Generic;
using System;

namespace BusinessManager.Entities
{
    public class InvoiceManager : IInvoiceManager
    {
        /// <summary>
        /// Declared as the interface but assigned only in the constructor, so this manager always
        /// works against an InvoiceDB, and a caller cannot supply another repository.
        /// </summary>
        IInvoiceDB _dbRepository;
        public InvoiceManager()
        {
            _dbRepository = new InvoiceDB();
        }

        public Invoice_HDRMaster GetByInvoiceId(int invoiceId)
        {
            return _dbRepository.GetByInvoiceId(invoiceId);
        }
        /// <summary>
        /// The list and syncDate are handed over as given, with no empty-list or date check. The
        /// returned string is produced by the repository, not built here.
        /// </summary>
        public string insertInvoice(List<SAPInvoiceDetailMaster> invoiceDetailMasterList, DateTime syncDate)
        {
            return _dbRepository.insertInvoice(invoiceDetailMasterList,syncDate);
        }
        public string insertDAInfo(SAP_DAInfoMaster SAPDAInfoMaster)
        {
            return _dbRepository.insertDAInfo(SAPDAInfoMaster);
        }
        /// <summary>
        /// The whole list goes to the repository in one call. Nothing is returned, so the caller
        /// learns of a failure only through an exception the repository throws.
        /// </summary>
        public void mergeDAInfo(List<SAP_DAInfoMaster> SAPDAInfoMasterList)
        {
            _dbRepository.mergeDAInfo(SAPDAInfoMasterList);
        }
        public SAP_DAInfoMaster getDAInfoByParameter(string MaterialNumber, string CustomerNumber, string InvoiceNumber)
        {
            return _dbRepository.getDAInfoByParameter(MaterialNumber, CustomerNumber, InvoiceNumber);
        }
        public void insertSAPError(SAP_ErrorMaster model)
        {
            _dbRepository.insertSAPError(model);
        }
        public string oldinsertInvoice(List<SAPInvoiceDetailMaster> invoiceDetailMasterList, DateTime syncDate)
        {
            return _dbRepository.oldinsertInvoice(invoiceDetailMasterList, syncDate);
        }

        public AccountStatementMaster getAccInfoByParameter(string CustomerNumber, string AccountDocNo)
        {
            return _dbRepository.getAccInfoByParameter(CustomerNumber, AccountDocNo);
        }
        public void mergeAccountStatementInfo(List<AccountStatementMaster> SAPAccInfoMasterList)
        {
            _dbRepository.mergeAccountStatementInfo(SAPAccInfoMasterList);
        }

        /// <summary>
        /// The nullable result is returned as is, so callers must handle null themselves; no
        /// default date is substituted here.
        /// </summary>
        public DateTime? getAccountStatementSyncDate()
        {
            return _dbRepository.getAccountStatementSyncDate();
        }

        public void mergeInvoice(List<SAPInvoiceDetailMaster> InvoiceDetailMaster)
        {
            _dbRepository.mergeInvoice(InvoiceDetailMaster);
        }

        public void InsertAccountInfo(AccountStatementMaster account)
        {
            _dbRepository.InsertAccountInfo(account);
        }

        public void InsertAccountOutstandingInfo(List<AccountOutstandingMaster> AccountOutstandingList)
        {
            _dbRepository.InsertAccountOutstandingInfo(AccountOutstandingList);
        }

        public List<Invoice_HDRMaster> GetAllInvoiceByDealerId(int dealerId)
        {
            return _dbRepository.GetAllInvoiceByDealerId(dealerId);
        }

        public SAP_DAInfoMaster GetLastDAInfoDetail()
        {
            return _dbRepository.GetLastDAInfoDetail();
        }

        public Invoice_HDRMaster GetLastInvoiceDetail()
        {
            return _dbRepository.GetLastInvoiceDetail();
        }

        public Invoice_HDRMaster oldGetLastInvoiceDetail()
        {
            return _dbRepository.oldGetLastInvoiceDetail();
        }

        /// <summary>
        /// The part id comes first and the invoice id second, the same order the repository method
        /// takes.
        /// </summary>
        public Invoice_DTLMaster GetQtyByInvcId(int PartId, int InvoiceId)
        {
            return _dbRepository.GetQtyByInvcId(PartId, InvoiceId);
        }
    }
}
