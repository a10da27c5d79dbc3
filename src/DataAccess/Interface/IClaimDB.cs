/*
 * Declares claim data operations: claim reasons with subcategories, claim headers and details,
 * SAP-related status updates and rejection details, attachment paths, and lookups of parts and
 * subcategories. System.Data is imported because one method takes a DataTable and returns a
 * DataSet.
 */
using System.Data;
using System.Collections.Generic;
using BusinessObject;

namespace DataAccess.Interface
{
    public interface IClaimDB
    {
        List<ClaimReasonMaster> GetAllClaimReason(string status);
        ClaimReasonMaster GetClaimReasonBYId(int claimReasonId);
        List<ClaimReasonSubcategoryMaster> GetClaimSubCatDtlByClaimReasonId(int claimReasonId);
        List<ClaimHdrMaster> GetAllClaimByUserID(int userId);
        /// <summary>
        /// Takes the header, its detail rows and a remark, and returns a string; AddClaimReason
        /// likewise returns a string.
        /// </summary>
        string insertClaim(ClaimHdrMaster claimHdrMaster, List<ClaimDtlMaster> claimDtlMasterList, string remarks);
        ClaimHdrMaster getClaimhdrByClaimId(int claimId);
        List<SAPRejectionOrderDetailMaster> GetClaimDetailByClaimno(string claimno);
        void UpdateCalimByClaimNumber(string PoNumber, string msg);
        List<ClaimHdrMaster> GetPendinClaimFromSAP(int claimStatusId);
        List<ClaimDtlMaster> getClaimDetailByClaimId(int claimId);
        ClaimDtlMaster getClaimDetailByClaimDtlId(int claimdtlid);
        string AddClaimReason(ClaimReasonMaster master, List<ClaimReasonSubcategoryMaster> claimReasonSubcategoryMasterList);
        bool IsClaimReasonNameAllow(string ReasonName, int ReasonId);
        void UpdateCalimReason(ClaimReasonMaster claimReasonMaster);
        List<ClaimReasonMaster> GetAllClaimReasonByPart(int partId);
        void UpdateClaimAttachmentPath(string claimNumber, string pathToSave);
        List<ClaimHdrMaster> GetAllClaimNotDraftAndPlantId(int plantId);
        List<PartMaster> GetAllInvoicedPartByDealerId(int DealerId);
        List<SubCategoryMaster> GetAllSubCategoryByFilterId(int UserAreaTypeId, string DataFor, string AreaId, int UserId);
        PartMaster GetPartByPartId(int partId);
        List<ClaimHdrMaster> GetClaimListApprovelBasedByUserId(int userId);
        /// <summary>
        /// Takes the parts as a DataTable and returns a DataSet. ErrorMsg is passed by ref so the
        /// implementation can write a message back to the caller.
        /// </summary>
        DataSet GetClaimDtlByPartTable(DataTable parttbl, int dealerid, int prospecttypeId, ref string ErrorMsg, string dataFor);
    }
}
