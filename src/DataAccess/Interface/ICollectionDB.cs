/*
 * Declares collection data operations: a user's collections with an optional date range and
 * category, headers and detail rows by id, and saving with an action name. It also declares
 * SAP-pending reads, header updates, three parameterless staging-to-DMS calls, payment lookups and
 * dealer invoice lists.
 */
using System;
using System.Collections.Generic;
using BusinessObject;

namespace DataAccess.Interface
{
    public interface ICollectionDB
    {
        /// <summary>
        /// Both dates are nullable, so callers may leave either end of the range unset.
        /// </summary>
        List<CollectionMaster> GetAllCollectionByUserId(int userId, DateTime? fromDate,DateTime? toDate, string category);
        CollectionMaster GetCollectionByCollectionId(int CollectionId);
        List<CollectionDtlMaster> GetCollectionDtlByCollectionId(int CollectionId);
        string insertCollection(CollectionMaster model, List<CollectionDtlMaster> collectionDtlModel, string ActionName, int User_Id);
        List<CollectionMaster> GetPendinCollectionFromSAP();
        CollectionMaster GetSavedCollectionByDealerId(int dealerId);
        CollectionMaster GetCollectionForSAPByCollectionId(int collectionId);
        void UpdateHDR(CollectionMaster collectionMaster);
        void InsertStgtoDmsPART();
        void InsertStgtoDmsDEALER();
        void InsertStgtoDmsINVOICE();
        List<DepositTypeMaster> GetAllDepositType();
        List<PaymentModeMaster> GetAllPaymentMode();
        List<Invoice_HDRMaster> GetAllInvoiceByDealerId(int DealerId);
        List<CollectionDtlMaster> GetLineItemCollectionInfoInvoiceId(int DealerId);
        List<Invoice_HDRMaster> GetAllPendingAmountInvoiceByDealerId(int DealerId);
    }
}
