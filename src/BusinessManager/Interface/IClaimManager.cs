/*
 * Declares claim operations: claim reasons with their subcategory lists, claim headers and detail
 * lines, and the parts invoiced to a dealer. It also covers approval lists, attachment paths, and
 * calls that push a claim out or list claims still pending.
 */
using System.Collections.Generic;
using BusinessObject;
using System.Data;

namespace BusinessManager.Interface
{
  public interface IClaimManager
  {
      List<ClaimReasonMaster> GetAllClaimReason(string status);

      ClaimReasonMaster GetClaimReasonBYId(int claimReasonId);
      List<ClaimReasonSubcategoryMaster> GetClaimSubCatDtlByClaimReasonId(int claimReasonId);
      List<ClaimHdrMaster> GetAllClaimByUserID(int userId);
      List<PartMaster> GetAllInvoicedPartByDealerId(int DealerId);
      /// <summary>
      /// A new claim goes in as one header plus its detail list and a remark, and comes back as a
      /// string that the caller must inspect.
      /// </summary>
      string insertClaim(ClaimHdrMaster claimHdrMaster, List<ClaimDtlMaster> claimDtlMasterList,string remarks);

      List<ClaimDtlMaster> getClaimDetailByClaimId(int claimId);
      ClaimDtlMaster getClaimDetailByClaimDtlId(int claimdtlid);
      ClaimHdrMaster getClaimhdrByClaimId(int claimId);

      List<SubCategoryMaster> GetAllSubCategoryByFilterId(int UserAreaTypeId, string DataFor, string AreaId, int UserId);
      /// <summary>
      /// A reason is added together with its subcategory list and returns a string, while
      /// UpdateCalimReason takes the reason alone.
      /// </summary>
      string AddClaimReason(ClaimReasonMaster master, List<ClaimReasonSubcategoryMaster> claimReasonSubcategoryMasterList);
      PartMaster GetPartByPartId(int partId);
      List<ClaimHdrMaster> GetClaimListApprovelBasedByUserId(int userId);
      bool IsClaimReasonNameAllow(string ReasonName, int ReasonId);
      /// <summary>
      /// Takes a DataTable of parts with dealer and prospect type ids and returns a DataSet.
      /// ErrorMsg is a ref parameter, so the caller must pass a string variable that the method may
      /// overwrite. dataFor is optional.
      /// </summary>
      DataSet GetClaimDtlByPartTable(DataTable parttbl, int dealerid, int prospecttypeId,ref string ErrorMsg,string dataFor="");

      void UpdateCalimByClaimNumber(string ClaimNumber, string msg);
      void UpdateCalimReason(ClaimReasonMaster claimReasonMaster);
      /// <summary>
      /// Needs both the claim number and the claim id, whereas UpdateCalimByClaimNumber records a
      /// message by number alone.
      /// </summary>
      string PushClaimtoSAP(string claimno, int claimid);
      List<ClaimHdrMaster> GetPendinClaimFromSAP();
      List<ClaimReasonMaster> GetAllClaimReasonByPart(int partId);
      List<ClaimHdrMaster> GetAllClaimNotDraftAndPlantId(int plantId);
      void UpdateClaimAttachmentPath(string claimNumber, string pathToSave);
  }
}
