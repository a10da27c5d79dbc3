using System;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class CollectionDB : ICollectionDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public List<CollectionMaster> GetAllCollectionByUserId(int userId, DateTime? fromDate,DateTime? toDate, string category)
        {
            throw new NotImplementedException();
        }

        public CollectionMaster GetCollectionByCollectionId(int CollectionId)
        {
            throw new NotImplementedException();
        }

        public List<CollectionDtlMaster> GetCollectionDtlByCollectionId(int CollectionId)
        {
            throw new NotImplementedException();
        }

        public string insertCollection(CollectionMaster model, List<CollectionDtlMaster> collectionDtlModel, string ActionName, int User_Id)
        {
            throw new NotImplementedException();
        }

        public List<CollectionMaster> GetPendinCollectionFromSAP()
        {
            throw new NotImplementedException();
        }

        public CollectionMaster GetSavedCollectionByDealerId(int dealerId)
        {
            throw new NotImplementedException();
        }

        public CollectionMaster GetCollectionForSAPByCollectionId(int collectionId)
        {
            throw new NotImplementedException();
        }

        public void UpdateHDR(CollectionMaster collectionMaster)
        {
            throw new NotImplementedException();
        }

        public void InsertStgtoDmsPART()
        {
            throw new NotImplementedException();
        }

        public void InsertStgtoDmsDEALER()
        {
            throw new NotImplementedException();
        }

        public void InsertStgtoDmsINVOICE()
        {
            throw new NotImplementedException();
        }

        public List<DepositTypeMaster> GetAllDepositType()
        {
            throw new NotImplementedException();
        }

        public List<PaymentModeMaster> GetAllPaymentMode()
        {
            throw new NotImplementedException();
        }

        public List<Invoice_HDRMaster> GetAllInvoiceByDealerId(int DealerId)
        {
            throw new NotImplementedException();
        }

        public List<CollectionDtlMaster> GetLineItemCollectionInfoInvoiceId(int DealerId)
        {
            throw new NotImplementedException();
        }

        public List<Invoice_HDRMaster> GetAllPendingAmountInvoiceByDealerId(int DealerId)
        {
            throw new NotImplementedException();
        }
    }
}
