/*
 * Business-layer facade for dealer collections, built on a CollectionDB repository created in the
 * constructor. Most methods forward to that repository unchanged: collection headers and their
 * invoice detail lines, staging imports, deposit types, payment modes and dealer invoices.
 * PushCollectiontoSAP is the only method with logic of its own. It loads a collection, turns its
 * header and detail rows into SAPMigrator head and item arrays, and sends them through
 * SAPtoDMS.PushCollection. It then writes the reply back onto the header through UpdateHDR.
 * Collections are read by id, so a collection must already be saved through insertCollection
 * before it can be pushed.
 */
using BusinessManager.Interface;
using BusinessObject;
using DataAccess.Entities;
using DataAccess.Interface;
using log4net;
using SAPMigrator;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BusinessManager.Entities
{
    public class CollectionManager : ICollectionManager
    {
        
        ICollectionDB _dbRepository;
        IDealerDB _dealerRepository;
        IEmployeeDB _empRepository;
        /// <summary>
        /// All three repositories are created here with new, so every manager instance gets its own
        /// data-access objects and there is no way to supply others.
        /// </summary>
        public CollectionManager()
        {
            _dbRepository = new CollectionDB();
            _dealerRepository=new DealerDB();
            _empRepository =new EmployeeDB();
        }

        #region Collection Master
        /// <summary>
        /// Get Collection list
        /// </summary>
        /// <param name="userId">userId</param>
        /// <returns>Collection list</returns>
        public List<CollectionMaster> GetAllCollectionByUserId(int userId, DateTime? fromDate,DateTime? toDate, string category="")
        {
            // fromDate and toDate are nullable and category defaults to an empty string; all four
            // go to the repository unchanged, and the repository decides how missing bounds are
            // treated.
            return _dbRepository.GetAllCollectionByUserId(userId,fromDate,toDate,category);
        }

               
        /// <summary>
        /// Fetch Collection data on the basis of CollectionId
        /// </summary>
        /// <param name="CollectionId"></param>
        /// <returns></returns>
        public CollectionMaster GetCollectionByCollectionId(int CollectionId)
        {
            return _dbRepository.GetCollectionByCollectionId(CollectionId);
        }
        #endregion
       

        #region Collection Dtl
        /// <summary>
        /// Fetch Collection Dtl on the basis of CollectionId
        /// </summary>
        /// <param name="CollectionId"></param>
        /// <returns></returns>
        public List<CollectionDtlMaster> GetCollectionDtlByCollectionId(int CollectionId)
        {
            return _dbRepository.GetCollectionDtlByCollectionId(CollectionId);
        }

        /// <summary>
        /// This funtion use for create collection 
        /// </summary>
        /// <param name="model">collection master model</param>
        /// <param name="collectiondtlmodel">collection dtl master model</param>
        /// <param name="ActionName">action name</param>
        /// <param name="User_Id">user Id</param>
        /// <returns>success or not</returns>
        public string insertCollection(CollectionMaster model, List<CollectionDtlMaster> collectionDtlModel, string ActionName, int User_Id)
        {
            return _dbRepository.insertCollection(model, collectionDtlModel, ActionName, User_Id);
        }
        public List<CollectionMaster> GetPendinCollectionFromSAP()
        {
            return _dbRepository.GetPendinCollectionFromSAP();
        }
        public CollectionMaster GetSavedCollectionByDealerId(int dealerId)
        {
            return _dbRepository.GetSavedCollectionByDealerId(dealerId);
        }
        /// <summary>
        /// To Push Delaer Collection details to SAP
        /// </summary>
        ///  <param name="COLLECTIONID">Collection Id</param>
        /// <returns>Message whether sucess or not </returns>
        public string PushCollectiontoSAP(int COLLECTIONID)
        {
            // The status stays empty unless the SAP call is made and its reply is not TRUE. An
            // empty result therefore covers both a successful push and every case where nothing
            // was sent: no collection found, a status other than 2, a null code or a null detail
            // list.
            String status = "";

            // This uses the SAP-specific loader rather than GetCollectionByCollectionId. The
            // object it returns is the same one later changed and saved through UpdateHDR.
            CollectionMaster collectionmaster = _dbRepository.GetCollectionForSAPByCollectionId(COLLECTIONID);
            if (collectionmaster != null)
            {
                // Only collections whose COLLECTIONSTATUS equals 2 are sent; any other value
                // returns the empty status without touching the record.
                if (collectionmaster.COLLECTIONSTATUS == 2)
                {

                    Log.Debug(string.Format("Insert Collection number end for Collection number {0}", collectionmaster.COLLECTIONCODE));

                    // COLLECTIONCODE is the document key on both the head and every item, so a
                    // header without a code is skipped.
                    if (collectionmaster.COLLECTIONCODE != null)
                    {
                        Log.Debug(string.Format("Insert Collection to SAP start for Collection number {0}", collectionmaster.COLLECTIONCODE));

                        // Detail lines are reloaded by the id of the loaded header, and each line
                        // becomes one SAP item.
                        List<CollectionDtlMaster> COLLECTION_DTLDb = _dbRepository.GetCollectionDtlByCollectionId(collectionmaster.COLLECTIONID);
                     
                        // A new SAPtoDMS client is created for every push.
                        SAPtoDMS client = new SAPMigrator.SAPtoDMS();

                        List<SAPMigrator.CollectionHead> _CollectionHead = new List<SAPMigrator.CollectionHead>();
                        List<SAPMigrator.CollectionItem> _CollectionItem = new List<SAPMigrator.CollectionItem>();
                        if (COLLECTION_DTLDb != null && collectionmaster != null)
                        {
                            Log.Debug(string.Format("found po details success {0}", COLLECTION_DTLDb.Count()));

                            foreach (CollectionDtlMaster collectionDtl in COLLECTION_DTLDb)
                            {
                                // Each item copies the header's code and audit fields next to the
                                // line's invoice number, invoice date, cash discount and received
                                // amount. Dates go through Convert.ToDateTime and are written as
                                // yyyyMMdd, eight digits with no separators. Amounts are narrowed
                                // to float with Convert.ToSingle, and the second argument is
                                // passed as null.
                                _CollectionItem.Add(new SAPMigrator.CollectionItem(collectionmaster.COLLECTIONCODE,null,collectionDtl.INVOICENUMBER,Convert.ToDateTime(collectionDtl.INVOICEDATE).ToString("yyyyMMdd"),Convert.ToSingle(collectionDtl.CASHDISCOUNT),Convert.ToSingle(collectionDtl.RECIVEDAMOUNT), collectionmaster.CREATEDBY, Convert.ToDateTime(collectionmaster.CREATEDDATE).ToString("yyyyMMdd"), collectionmaster.MODIFIEDBY , Convert.ToDateTime(collectionmaster.MODIFIEDDATE).ToString("yyyyMMdd")));
                            }

                            // Exactly one head is built per push. The dealer code is prefixed with
                            // four zeros, so a code 12345 is sent as 000012345. The collection
                            // code is passed twice and one field is sent as null.
                            _CollectionHead.Add(new SAPMigrator.CollectionHead(collectionmaster.COLLECTIONCODE, collectionmaster.COLLECTIONCODE, "0000" +collectionmaster.DEALERCODE, collectionmaster.EMPCODE, collectionmaster.PAYMENTMODENAME, collectionmaster.DEPOSITTYPENAME, collectionmaster.BANKNAME, collectionmaster.C_REFDOCNO, Convert.ToDateTime(collectionmaster.C_REFDOCDATE).ToString("yyyyMMdd"), collectionmaster.SLIPNO, Convert.ToDateTime(collectionmaster.SLIPDATE).ToString("yyyyMMdd"), Convert.ToDateTime(collectionmaster.COLLECTIONDATE).ToString("yyyyMMdd"), Convert.ToSingle(collectionmaster.COLLECTIONAMOUNT), null, collectionmaster.REMARKS, collectionmaster.CREATEDBY, Convert.ToDateTime(collectionmaster.CREATEDDATE).ToString("yyyyMMdd"), collectionmaster.MODIFIEDBY, Convert.ToDateTime(collectionmaster.MODIFIEDDATE).ToString("yyyyMMdd"), collectionmaster.APPROVALREMARK, collectionmaster.DOCUMENTNAME, collectionmaster.DOCUMENTPATH));

                            SAPMigrator.CollectionItem[] collectionItems = _CollectionItem.ToArray();
                            SAPMigrator.CollectionHead[] collectionHeads = _CollectionHead.ToArray();
                            // PushCollection takes arrays rather than lists, and its string reply
                            // decides which branch below runs.
                            string message = client.PushCollection(collectionHeads, collectionItems);
                            Log.Debug(string.Format("insert Collection to sap success with message {0}", message));

                            // ToUpper makes the match case-insensitive, so true, True and TRUE all
                            // count as success; any other reply takes the failure branch.
                            if (message.ToUpper() == "TRUE")
                            {
                                Log.Debug(string.Format("update po status to DMS for Collection {0}", collectionmaster.COLLECTIONCODE));

                                // SAP_STATUS 1 marks success, and the reply text and the current
                                // local time are stored with it before the header is saved.
                                collectionmaster.SAP_STATUS = 1; // Executed
                                collectionmaster.SAP_ORDER_DATE = DateTime.Now;
                                collectionmaster.SAP_DOC_NOTE = message;

                                _dbRepository.UpdateHDR(collectionmaster);
                            }
                            else
                            {
                                status = "error";
                                // On failure SAP_STATUS is set to 0 and the same time and reply
                                // fields are filled, so a failed push is still recorded on the
                                // header.
                                collectionmaster.SAP_STATUS = 0;
                                collectionmaster.SAP_ORDER_DATE = DateTime.Now;
                                collectionmaster.SAP_DOC_NOTE = message;

                                _dbRepository.UpdateHDR(collectionmaster);
                            }
                        }
                    }
                }
            }
            return status;
        }
        /// <summary>
        /// The three InsertStgtoDms methods take no arguments and return nothing; each one only
        /// triggers the matching repository routine.
        /// </summary>
        public  void InsertStgtoDmsPART()
        {
            _dbRepository.InsertStgtoDmsPART();
        }
        public void InsertStgtoDmsDEALER()
        {
            _dbRepository.InsertStgtoDmsDEALER();
        }
        public void InsertStgtoDmsINVOICE()
        {
            _dbRepository.InsertStgtoDmsINVOICE();
        }
    #endregion
        #region SAP Member/Deposite Type
        /// <summary>
        /// Both lookup lists come from the collection repository rather than from separate masters.
        /// </summary>
        public List<DepositTypeMaster> GetAllDepositType()
        {
            return _dbRepository.GetAllDepositType();
        }
        public List<PaymentModeMaster> GetAllPaymentMode()
        {
            return _dbRepository.GetAllPaymentMode();
        }
        #endregion
        #region Invoice ReSetting
        /// <summary>
        /// All three invoice lookups below are keyed on a dealer id, including
        /// GetLineItemCollectionInfoInvoiceId, whose parameter is DealerId.
        /// </summary>
        public List<Invoice_HDRMaster> GetAllInvoiceByDealerId(int DealerId)
        {
            return _dbRepository.GetAllInvoiceByDealerId(DealerId);
        }

        public List<CollectionDtlMaster> GetLineItemCollectionInfoInvoiceId(int DealerId)
        {
            return _dbRepository.GetLineItemCollectionInfoInvoiceId(DealerId);
        }
        public List<Invoice_HDRMaster> GetAllPendingAmountInvoiceByDealerId(int DealerId)
        {
            return _dbRepository.GetAllPendingAmountInvoiceByDealerId(DealerId);
        }


        #endregion
    }
}
