/*
 * Declares the operations for case types, complaint types and complaints. All of them exchange
 * objects from the BusinessObject namespace. Zone and employee mappings of a case type are looked
 * up by case type id plus a revision number. Complaints are saved as one header with a list of
 * detail lines. Their attachments, detail lines and approval history are read back by complaint or
 * detail id.
 */
using BusinessObject;
using System.Collections.Generic;

namespace BusinessManager.Interface
{
   public interface ICaseTypeManager
    {
        List<CaseTypeMaster> GetAllCaseType();
        List<CaseTypeMaster> GetAllCaseTypeByStatus(string status);
        void AddCaseType(CaseTypeMaster casetypemaster);
        void UpdateCaseType(CaseTypeMaster casetype);
        CaseTypeMaster GetByCaseTypeId(int CaseTypeId);
        /// <summary>
        /// Takes a name together with approval days and a plant id, so callers must supply all
        /// three to get the yes/no answer.
        /// </summary>
        bool IsCaseTypeNameExist(string casetypename, int approvaldays,int plantId);
        List<CaseTypeMaster> GetAllCaseTypeDeptRelationList(int userId);
        /// <summary>
        /// Zone and employee mappings go in as two lists in one call; their removal goes through
        /// DeleteCaseRelation, keyed by case type id and revision.
        /// </summary>
        void AddCaseRelation(List<CaseType_ZoneMappingMaster> CaseTypeZoneMappingMaster, List<CaseType_EmpMappingMaster> CaseTypeEmpMappingMaster);
        List<CaseType_ZoneMappingMaster> GetZoneMappingByCaseTypeId(int CaseTypeId, int Revision);
        /// <summary>
        /// Unlike the zone and employee lookups around it, category mappings take the case type id
        /// alone, with no revision.
        /// </summary>
        List<CaseType_CategoryMappingMaster> GetCategoryMappingByCaseTypeId(int CaseTypeId);
        List<CaseType_EmpMappingMaster> GetEmpMappingByCaseTypeId(int CaseTypeId, int Revision);
        List<Complaint_HDRMaster> GetAllComplaint(int UserId);

        List<ComplaintTypeMaster> GetAllComplaintTypeByStatus(string status);
        List<CaseTypeMaster> GetAllCaseTypeByComplaintTypeId(int ComplaintTypeId);
        /// <summary>
        /// Overload of the method above with a plant id; C# picks this one when two ints are
        /// passed.
        /// </summary>
        List<CaseTypeMaster> GetAllCaseTypeByComplaintTypeId(int ComplaintTypeId, int plantId);


        List<Invoice_HDRMaster> GetAllInvoiceList();
        /// <summary>
        /// Header, detail lines, acting user, approval value and remark travel together, and
        /// IsApproveBtn may be null. The result comes back as a string that the caller has to
        /// inspect.
        /// </summary>
        string AddComplaint(string ActionName, Complaint_HDRMaster COMPLAINTHDR, List<Complaint_DTLMaster> COMPLAINTDTL, int User_Id, decimal ApproveValue, string ApprovalRemark, int? IsApproveBtn);
        Complaint_HDRMaster GetComplaintHDRMasterByComplaintId(int ComplaintId);
        /// <summary>
        /// Same signature as the method above; the two differ only by name.
        /// </summary>
        Complaint_HDRMaster GetComplaintHDRMasterByComplaintIdNew(int ComplaintId);
        List<Complaint_DTL_AttachmentMaster> GetAllComplaintAttatchmentByComplaintId(int ComplaintId);

        List<Complaint_DTLMaster> GetAllComplaintDTLMasterByComplaintId(int ComplaintId);


        List<Complaint_HDRMaster> GetAllComplaintApprovalList(int UserId, int ScreenNo);
        List<Complaint_ApprovalMaster> GetComplaintDTLHistoryByComplaintId(int ComplaintId);

        List<Complaint_DTL_AttachmentMaster> GetComplaintDTLAttachmentByCDTLId(int CdtlId);
        ComplaintTypeMaster GetByComplainTypeId(int ComplaintId);
        List<CaseTypeMaster> GetAllCaseTypewithApprovalDaysByComplaintTypeId(int ComplaintTypeId, string status);
        List<CaseTypeMaster> GetAllCaseTypewithApprovalDaysByComplaintTypeIdPlantId(int ComplaintTypeId, int plantId, string status);

        /// <summary>
        /// ZoneId is passed as a string, unlike the int ids, and the answer is a string rather than
        /// a bool.
        /// </summary>
        string IsZoneExistByCaseTypeId(string ZoneId, int CaseTypeId, int Revision);

        void DeleteCaseRelation(int CaseTypeId, int Revision);
        bool IsComplaintApprovalExsist(int CaseTypeId, int CustomerId, int CustomerTypeId);

        void DeleteComplaint(int complaintId);
        /// <summary>
        /// Removing a part attachment needs the part id, the complaint id and the image path;
        /// DeleteMainAttatchment takes the complaint id alone.
        /// </summary>
        void DeletePartAttatchment(int PARTID, int COMPLAINTID, string IMAGEPATH);
        void DeleteMainAttatchment(int COMPLAINTID);
        void SaveComplaintAttatchment(TempComplaintAttatchmentMaster master);
        /// <summary>
        /// Temporary attachments are keyed by user, dealer and part together, the same triple
        /// DeleteComplaintTempAttatchment takes.
        /// </summary>
        TempComplaintAttatchmentMaster GetComplaintTempAttatchment(int userId,int dealerId,int partId);
        /// <summary>
        /// Same parameter list and string result as AddComplaint, so the two are told apart only by
        /// name.
        /// </summary>
        string AddAppComplaint(string ActionName, Complaint_HDRMaster COMPLAINTHDR, List<Complaint_DTLMaster> COMPLAINTDTL, int User_Id, decimal ApproveValue, string ApprovalRemark, int? IsApproveBtn);
        void DeleteComplaintTempAttatchment(int userId, int dealerId, int partId);
    }
}
