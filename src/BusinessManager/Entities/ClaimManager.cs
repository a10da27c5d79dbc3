/*
 * Handles claim reasons, claim headers and details, and sends claims in status 4 to SAP as
 * rejection orders. Most methods forward to a ClaimDB repository unchanged. PushClaimtoSAP reads
 * the claim header, builds one rejection-order record per claim-detail row, sends all of them in a
 * single PushRejection call to SAPMigrator.SAPtoDMS, and writes the outcome back to the claim
 * through UpdateCalimByClaimNumber. A second repository, InvoiceDB, records SAP errors caught
 * during that push.
 */
using BusinessObject;
using DataAccess.Entities;
using DataAccess.Interface;
using System;
using System.Collections.Generic;
using System.Linq;
using DB = DataAccess.Interface;
using System.Data;

namespace BusinessManager.Entities
{
  public  class ClaimManager : Interface.IClaimManager
    {
        IClaimDB _dbRepository;
        /// <summary>
        /// Both repositories are created in the constructor; _invoiceRepository is used only in the
        /// catch block of PushClaimtoSAP.
        /// </summary>
        DB.IInvoiceDB _invoiceRepository;

        public ClaimManager()
        {
            _dbRepository = new ClaimDB();
            _invoiceRepository = new InvoiceDB();
        }

        public List<ClaimReasonMaster> GetAllClaimReason(string status)
        {
            return _dbRepository.GetAllClaimReason(status);
        }

        public ClaimReasonMaster GetClaimReasonBYId(int claimReasonId)
        {
            return _dbRepository.GetClaimReasonBYId(claimReasonId);
        }

        public List<ClaimReasonSubcategoryMaster> GetClaimSubCatDtlByClaimReasonId(int claimReasonId)
        {
            return _dbRepository.GetClaimSubCatDtlByClaimReasonId(claimReasonId);
        }

        public List<ClaimHdrMaster> GetAllClaimByUserID(int userId)
        {
            return _dbRepository.GetAllClaimByUserID(userId);
        }

        public string insertClaim(ClaimHdrMaster claimHdrMaster, List<ClaimDtlMaster> claimDtlMasterList, string remarks)
        {
            return _dbRepository.insertClaim(claimHdrMaster,claimDtlMasterList, remarks);
        }

        /// <summary>
        /// Returns an empty string both when the push succeeds and when nothing is sent (no header
        /// found, null claimno, or a status other than 4). Returns "ERROR" when SAP answers
        /// anything but TRUE or when an exception is thrown while building or sending the records.
        /// </summary>
        public string PushClaimtoSAP(string claimno,int claimid)
        {
            string ret = "";
            // The header is loaded by claimid, while detail rows and status updates use claimno,
            // so both arguments must name the same claim.
            ClaimHdrMaster clmaster = _dbRepository.getClaimhdrByClaimId(claimid);
             Log.Debug($"Insert claim to SAP start for claim number {claimno}");
            if (clmaster != null && claimno !=null)
            {
                // Only status 4 is sent, the same value that GetPendinClaimFromSAP passes to the
                // repository.
                if (clmaster.CLAIMSTATUSID== 4)
                {
                    
              
                string clmno = string.Empty;
            SAPMigrator.SAPtoDMS client = new SAPMigrator.SAPtoDMS();
            List<SAPMigrator.RejectionOrderDetails> RejectionOrderDetailsList = new List<SAPMigrator.RejectionOrderDetails>();
           List <BusinessObject.SAPRejectionOrderDetailMaster> claimDetails = new List<BusinessObject.SAPRejectionOrderDetailMaster>();
            try
            {
                 // An empty detail list still reaches PushRejection, as an empty array.
                 claimDetails = _dbRepository.GetClaimDetailByClaimno(claimno);
                    Log.Debug($"found claim details counts {claimDetails.Count()}");
                    foreach (var item in claimDetails)
                {
                    // Digits of the claim number, e.g. CLM-00123 gives 00123; the result is the
                    // same on every pass of the loop.
                    clmno = ExtractNumber(claimno);
                    // Header fields are repeated on every record. GRRRDATE and INVOICEDATE are
                    // read with .Value and formatted as eight-digit yyyyMMdd, so a null date
                    // throws InvalidOperationException and lands in the catch block. Amount,
                    // NetAmount and STD_PACK are narrowed to float by Convert.ToSingle.
                    RejectionOrderDetailsList.Add(new SAPMigrator.RejectionOrderDetails(
                        item.Customer, item.Material, item.PostingDate, item.Plant, item.DocumentNumber, item.BillingDocument, item.name1, item.Region, item.TransportZone, item.Name,item.OldMaterialNumber, Convert.ToSingle(item.Amount), item.Quantity,
                        item.SalesUnit, Convert.ToSingle(item.NetAmount), Convert.ToSingle(item.STD_PACK), item.MaterialGroup1, item.MaterialGroup2,
                        item.MaterialPriceGroup, item.MaterialGroup, clmaster.GR_RRNO, clmaster.GRRRDATE.Value.ToString("yyyyMMdd"),
                        clmno, clmaster.INVOICENO, clmaster.INVOICEDATE.Value.ToString("yyyyMMdd"), item.DEALERCLASSIFICATION, item.OEM_CODE,
                        item.VEHICLETYPECODE, item.CATEGORYCODE, item.SUBCATEGORYCODE)
                        );
                }
                    var masterList = RejectionOrderDetailsList.ToArray();
                   var res =  client.PushRejection(masterList);
                    Log.Debug($"insert claim to sap success with message {res}");
                    // Upper-casing makes true, True and TRUE all count as success; a null response
                    // throws here and goes to the catch block.
                    if (res.ToUpper()== "TRUE")
                {
                    _dbRepository.UpdateCalimByClaimNumber(claimno, res.ToUpper());
                        Log.Debug($"update claim status to DMS for claim {claimno}");

                    }
                else
                {
                    // On an answer other than TRUE, the raw response text is stored against the
                    // claim.
                    ret = "ERROR";
                    _dbRepository.UpdateCalimByClaimNumber(claimno, res);
                }
            }
            catch (Exception ex)
            {
                 // The exception message is stored on the claim and also in a SAP_ErrorMaster row
                 // tagged PUSH Rejection, stamped with the current local time.
                 _dbRepository.UpdateCalimByClaimNumber(claimno, ex.Message);
                    Log.Debug($"Error from sap {ex.Message}");
                    SAP_ErrorMaster objSapError = new SAP_ErrorMaster();
                 objSapError.DATE = DateTime.Now;
                 objSapError.FUNCTIONTYPE = "PUSH Rejection";
                 objSapError.ERRORMSG = ex.Message;
                 _invoiceRepository.insertSAPError(objSapError);
                ret = "ERROR";
            }
            }
                
            }
            return ret;
        }

        public List<ClaimHdrMaster> GetPendinClaimFromSAP()
        {
            // Fixed status 4, the only status PushClaimtoSAP sends.
            return _dbRepository.GetPendinClaimFromSAP(4);

        }

        public List<ClaimDtlMaster> getClaimDetailByClaimId(int claimId)
        {
            return _dbRepository.getClaimDetailByClaimId(claimId);

        }
        public ClaimDtlMaster getClaimDetailByClaimDtlId(int claimdtlid)
        {
            return _dbRepository.getClaimDetailByClaimDtlId(claimdtlid);

        }

        public ClaimHdrMaster getClaimhdrByClaimId(int claimId)
        {
            return _dbRepository.getClaimhdrByClaimId( claimId);

        }

        public string AddClaimReason(ClaimReasonMaster master, List<ClaimReasonSubcategoryMaster> claimReasonSubcategoryMasterList)
        {
            return _dbRepository.AddClaimReason(master, claimReasonSubcategoryMasterList);
        }

        public bool IsClaimReasonNameAllow(string ReasonName, int ReasonId)
        {
          return   _dbRepository.IsClaimReasonNameAllow(ReasonName,ReasonId);
      
        }

        /// <summary>
        /// Keeps, in order, only the characters for which Char.IsDigit is true, which includes
        /// non-ASCII decimal digits; an empty string gives an empty string, and null throws
        /// ArgumentNullException from Where.
        /// </summary>
        public string ExtractNumber(string original)
        {
            return new string(original.Where(c => Char.IsDigit(c)).ToArray());
        }

        public void UpdateCalimByClaimNumber(string PoNumber, string msg)
        {
             _dbRepository.UpdateCalimByClaimNumber(PoNumber,msg);
        }

        public void UpdateCalimReason(ClaimReasonMaster claimReasonMaster)
        {
           _dbRepository.UpdateCalimReason(claimReasonMaster);
        }

        public List<ClaimReasonMaster> GetAllClaimReasonByPart(int partId)
        {
           return  _dbRepository.GetAllClaimReasonByPart(partId);
        }

        public void UpdateClaimAttachmentPath(string claimNumber, string pathToSave)
        {
           _dbRepository.UpdateClaimAttachmentPath(claimNumber, pathToSave);
        }

        public List<ClaimHdrMaster> GetAllClaimNotDraftAndPlantId(int plantId)
        {
           return  _dbRepository.GetAllClaimNotDraftAndPlantId(plantId);
        }

        public List<PartMaster> GetAllInvoicedPartByDealerId(int DealerId)
        {
            return _dbRepository.GetAllInvoicedPartByDealerId(DealerId);
        }

        public List<SubCategoryMaster> GetAllSubCategoryByFilterId(int UserAreaTypeId, string DataFor, string AreaId, int UserId)
        {
            return _dbRepository.GetAllSubCategoryByFilterId(UserAreaTypeId, DataFor, AreaId, UserId);
        }

        public PartMaster GetPartByPartId(int partId)
        {
            return _dbRepository.GetPartByPartId(partId);
        }

        public List<ClaimHdrMaster> GetClaimListApprovelBasedByUserId(int userId)
        {
            return _dbRepository.GetClaimListApprovelBasedByUserId(userId);
        }

        /// <summary>
        /// ErrorMsg is passed by reference, so any message the repository writes is visible to the
        /// caller; dataFor defaults to an empty string.
        /// </summary>
        public DataSet GetClaimDtlByPartTable(DataTable parttbl, int dealerid, int prospecttypeId, ref string ErrorMsg, string dataFor = "")
        {
            return _dbRepository.GetClaimDtlByPartTable(parttbl, dealerid, prospecttypeId, ref ErrorMsg, dataFor);
        }
    }
}
