using System;
using System.Data;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class ClaimDB : IClaimDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public List<ClaimReasonMaster> GetAllClaimReason(string status)
        {
            throw new NotImplementedException();
        }

        public ClaimReasonMaster GetClaimReasonBYId(int claimReasonId)
        {
            throw new NotImplementedException();
        }

        public List<ClaimReasonSubcategoryMaster> GetClaimSubCatDtlByClaimReasonId(int claimReasonId)
        {
            throw new NotImplementedException();
        }

        public List<ClaimHdrMaster> GetAllClaimByUserID(int userId)
        {
            throw new NotImplementedException();
        }

        public string insertClaim(ClaimHdrMaster claimHdrMaster, List<ClaimDtlMaster> claimDtlMasterList, string remarks)
        {
            throw new NotImplementedException();
        }

        public ClaimHdrMaster getClaimhdrByClaimId(int claimId)
        {
            throw new NotImplementedException();
        }

        public List<SAPRejectionOrderDetailMaster> GetClaimDetailByClaimno(string claimno)
        {
            throw new NotImplementedException();
        }

        public void UpdateCalimByClaimNumber(string PoNumber, string msg)
        {
            throw new NotImplementedException();
        }

        public List<ClaimHdrMaster> GetPendinClaimFromSAP(int claimStatusId)
        {
            throw new NotImplementedException();
        }

        public List<ClaimDtlMaster> getClaimDetailByClaimId(int claimId)
        {
            throw new NotImplementedException();
        }

        public ClaimDtlMaster getClaimDetailByClaimDtlId(int claimdtlid)
        {
            throw new NotImplementedException();
        }

        public string AddClaimReason(ClaimReasonMaster master, List<ClaimReasonSubcategoryMaster> claimReasonSubcategoryMasterList)
        {
            throw new NotImplementedException();
        }

        public bool IsClaimReasonNameAllow(string ReasonName, int ReasonId)
        {
            throw new NotImplementedException();
        }

        public void UpdateCalimReason(ClaimReasonMaster claimReasonMaster)
        {
            throw new NotImplementedException();
        }

        public List<ClaimReasonMaster> GetAllClaimReasonByPart(int partId)
        {
            throw new NotImplementedException();
        }

        public void UpdateClaimAttachmentPath(string claimNumber, string pathToSave)
        {
            throw new NotImplementedException();
        }

        public List<ClaimHdrMaster> GetAllClaimNotDraftAndPlantId(int plantId)
        {
            throw new NotImplementedException();
        }

        public List<PartMaster> GetAllInvoicedPartByDealerId(int DealerId)
        {
            throw new NotImplementedException();
        }

        public List<SubCategoryMaster> GetAllSubCategoryByFilterId(int UserAreaTypeId, string DataFor, string AreaId, int UserId)
        {
            throw new NotImplementedException();
        }

        public PartMaster GetPartByPartId(int partId)
        {
            throw new NotImplementedException();
        }

        public List<ClaimHdrMaster> GetClaimListApprovelBasedByUserId(int userId)
        {
            throw new NotImplementedException();
        }

        public DataSet GetClaimDtlByPartTable(DataTable parttbl, int dealerid, int prospecttypeId, ref string ErrorMsg, string dataFor)
        {
            throw new NotImplementedException();
        }
    }
}
