/*
 * Declares collection operations: a user's collections over an optional date range, and a
 * collection with its detail lines. It also covers dealer invoices and pending amounts, saving a
 * collection with its details, and pushing collections out.
 */
using BusinessObject;
using System.Collections.Generic;
using System;

namespace BusinessManager.Interface
{
   public interface ICollectionManager
    {
        /// <summary>
        /// fromDate and toDate are nullable and category is optional, so callers may pass null
        /// dates and omit the category.
        /// </summary>
        List<CollectionMaster> GetAllCollectionByUserId(int userId, DateTime? fromDate, DateTime? toDate,string category="");
        List<DepositTypeMaster> GetAllDepositType();
        List<PaymentModeMaster> GetAllPaymentMode();
        CollectionMaster GetCollectionByCollectionId(int CollectionId);
        List<CollectionDtlMaster> GetCollectionDtlByCollectionId(int CollectionId);
        List<Invoice_HDRMaster> GetAllInvoiceByDealerId(int DealerId);
        List<CollectionDtlMaster> GetLineItemCollectionInfoInvoiceId(int DealerId);

        string insertCollection(CollectionMaster collectionMaster, List<CollectionDtlMaster> collectionDtlMasterList,string ActionName,int User_Id);
        List<Invoice_HDRMaster> GetAllPendingAmountInvoiceByDealerId(int DealerId);

        string PushCollectiontoSAP(int COLLECTIONID);
        List<CollectionMaster> GetPendinCollectionFromSAP();
        /// <summary>
        /// These three take no arguments and return nothing, so what they move is decided entirely
        /// by the implementing class.
        /// </summary>
        void InsertStgtoDmsPART();
        void InsertStgtoDmsDEALER();
        void InsertStgtoDmsINVOICE();

        CollectionMaster GetSavedCollectionByDealerId(int dealerId);
    }
}
