/*
 * Exposes case-type setup, case-type mappings to zones, employees and categories, and complaint
 * records with their attachments, by forwarding every call to one CaseTypeMasterDB repository. No
 * method checks, transforms or caches anything: arguments go to the repository unchanged, and its
 * results or exceptions come straight back. The repository is created in the constructor and kept
 * in a single field for the manager's lifetime. Several methods take a Revision together with the
 * case-type id, so mapping reads and deletes address one revision of a case type's relations.
 */
using BusinessObject;
using DataAccess.Entities;
using DataAccess.Interface;
using System.Collections.Generic;

namespace BusinessManager.Entities
{
  public  class CaseTypeManager : Interface.ICaseTypeManager
    {
        /// <summary>
        /// Typed as the interface but always assigned a CaseTypeMasterDB by the constructor; no
        /// other code sets it.
        /// </summary>
        ICaseTypeMasterDB _dbRepository;

        /// <summary>
        /// Builds the repository eagerly, so constructing the manager creates a CaseTypeMasterDB
        /// even if no method is called afterwards.
        /// </summary>
        public CaseTypeManager()
        {
            _dbRepository = new CaseTypeMasterDB();
        }

        public void AddCaseType(CaseTypeMaster casetypemaster)
        {
            _dbRepository.AddCaseType(casetypemaster);
        }

        public void UpdateCaseType(CaseTypeMaster casetype)
        {
            _dbRepository.UpdateCaseType(casetype);
        }

        public CaseTypeMaster GetByCaseTypeId(int CaseTypeId)
        {
            return _dbRepository.GetByCaseTypeId(CaseTypeId);
        }

        /// <summary>
        /// Hands both mapping lists to the repository in one call, zone mappings first and employee
        /// mappings second; category mappings are not part of this call.
        /// </summary>
        public void AddCaseRelation(List<CaseType_ZoneMappingMaster> CaseTypeZoneMappingMaster,
         List<CaseType_EmpMappingMaster> CaseTypeEmpMappingMaster)
        {
            _dbRepository.AddCaseRelation(CaseTypeZoneMappingMaster, CaseTypeEmpMappingMaster);
        }

        /// <summary>
        /// Returns the repository's string result unchanged; the action name, user, approval value,
        /// remark and nullable approve-button flag are all passed through, so
        /// CaseTypeMasterDB.AddComplaint alone decides what they mean.
        /// </summary>
        public string AddComplaint(string ActionName, Complaint_HDRMaster COMPLAINTHDR, List<Complaint_DTLMaster> COMPLAINTDTL,
       int User_Id, decimal ApproveValue, string ApprovalRemark, int? IsApproveBtn)
        {
            return _dbRepository.AddComplaint(ActionName, COMPLAINTHDR, COMPLAINTDTL, User_Id, ApproveValue, ApprovalRemark, IsApproveBtn);
        }

        public Complaint_HDRMaster GetComplaintHDRMasterByComplaintId(int ComplaintId)
        {
            return _dbRepository.GetComplaintHDRMasterByComplaintId(ComplaintId);
        }

        /// <summary>
        /// Takes the same parameter as GetComplaintHDRMasterByComplaintId but calls a different
        /// repository method, so switching between the two changes which repository query runs.
        /// </summary>
        public Complaint_HDRMaster GetComplaintHDRMasterByComplaintIdNew(int ComplaintId)
        {
            return _dbRepository.GetComplaintHDRMasterByComplaintIdNew(ComplaintId);
        }

        public List<Complaint_DTL_AttachmentMaster> GetAllComplaintAttatchmentByComplaintId(int ComplaintId)
        {
            return _dbRepository.GetAllComplaintAttatchmentByComplaintId(ComplaintId);
        }

        public ComplaintTypeMaster GetByComplainTypeId(int ComplaintId)
        {
            return _dbRepository.GetByComplainTypeId(ComplaintId);
        }

        /// <summary>
        /// Same signature as AddComplaint but forwards to AddAppComplaint on the repository, so any
        /// difference between the two lies in the repository.
        /// </summary>
        public string AddAppComplaint(string ActionName, Complaint_HDRMaster COMPLAINTHDR, List<Complaint_DTLMaster> COMPLAINTDTL,
              int User_Id, decimal ApproveValue, string ApprovalRemark, int? IsApproveBtn)
        {
            return _dbRepository.AddAppComplaint(ActionName, COMPLAINTHDR, COMPLAINTDTL, User_Id, ApproveValue, ApprovalRemark, IsApproveBtn);
        }

        public List<CaseTypeMaster> GetAllCaseType()
        {
            return _dbRepository.GetAllCaseType();
        }

        public List<CaseTypeMaster> GetAllCaseTypeByStatus(string status)
        {
            return _dbRepository.GetAllCaseTypeByStatus(status);
        }

        /// <summary>
        /// Passes the approval days and plant id along with the name, so the repository's existence
        /// check can depend on all three values.
        /// </summary>
        public bool IsCaseTypeNameExist(string casetypename, int approvaldays, int plantId)
        {
            return _dbRepository.IsCaseTypeNameExist(casetypename, approvaldays, plantId);
        }

        public List<CaseTypeMaster> GetAllCaseTypeDeptRelationList(int userId)
        {
            return _dbRepository.GetAllCaseTypeDeptRelationList(userId);
        }

        public List<CaseType_ZoneMappingMaster> GetZoneMappingByCaseTypeId(int CaseTypeId,int Revision )
        {
            return _dbRepository.GetZoneMappingByCaseTypeId(CaseTypeId,Revision);
        }

        public List<CaseType_CategoryMappingMaster> GetCategoryMappingByCaseTypeId(int CaseTypeId)
        {
            return _dbRepository.GetCategoryMappingByCaseTypeId(CaseTypeId);
        }

        public List<CaseType_EmpMappingMaster> GetEmpMappingByCaseTypeId(int CaseTypeId, int Revision)
        {
            return _dbRepository.GetEmpMappingByCaseTypeId(CaseTypeId,Revision);
        }

        public List<Complaint_HDRMaster> GetAllComplaint(int UserId)
        {
            return _dbRepository.GetAllComplaint(UserId);
        }

        public bool IsComplaintApprovalExsist(int CaseTypeId, int CustomerId, int CustomerTypeId)
        {
            return _dbRepository.IsComplaintApprovalExsist(CaseTypeId, CustomerId, CustomerTypeId);
        }

        public List<ComplaintTypeMaster> GetAllComplaintTypeByStatus(string status)
        {
            return _dbRepository.GetAllComplaintTypeByStatus(status);
        }

        public List<CaseTypeMaster> GetAllCaseTypeByComplaintTypeId(int ComplaintTypeId)
        {
            return _dbRepository.GetAllCaseTypeByComplaintTypeId(ComplaintTypeId);
        }

        /// <summary>
        /// Overload that adds plantId; the one-argument version above calls a different repository
        /// overload rather than this one.
        /// </summary>
        public List<CaseTypeMaster> GetAllCaseTypeByComplaintTypeId(int ComplaintTypeId,int plantId)
        {
            return _dbRepository.GetAllCaseTypeByComplaintTypeId(ComplaintTypeId,plantId);
        }

        /// <summary>
        /// Returns invoice headers from the case-type repository, not from an invoice repository.
        /// </summary>
        public List<Invoice_HDRMaster> GetAllInvoiceList()
        {
            return _dbRepository.GetAllInvoiceList();
        }

        public List<Complaint_DTLMaster> GetAllComplaintDTLMasterByComplaintId(int ComplaintId)
        {
            return _dbRepository.GetAllComplaintDTLMasterByComplaintId(ComplaintId);
        }

        public List<Complaint_HDRMaster> GetAllComplaintApprovalList(int UserId, int ScreenNo)
        {
            return _dbRepository.GetAllComplaintApprovalList(UserId, ScreenNo);
        }

        public List<Complaint_ApprovalMaster> GetComplaintDTLHistoryByComplaintId(int ComplaintId)
        {
            return _dbRepository.GetComplaintDTLHistoryByComplaintId(ComplaintId);
        }

        public List<Complaint_DTL_AttachmentMaster> GetComplaintDTLAttachmentByCDTLId(int CdtlId)
        {
            return _dbRepository.GetComplaintDTLAttachmentByCDTLId(CdtlId);
        }

        public List<CaseTypeMaster> GetAllCaseTypewithApprovalDaysByComplaintTypeId(int ComplaintTypeId, string status)
        {
            return _dbRepository.GetAllCaseTypewithApprovalDaysByComplaintTypeId(ComplaintTypeId, status);
        }
        public List<CaseTypeMaster> GetAllCaseTypewithApprovalDaysByComplaintTypeIdPlantId(int ComplaintTypeId, int plantId, string status)
        {
            return _dbRepository.GetAllCaseTypewithApprovalDaysByComplaintTypeIdPlantId(ComplaintTypeId, plantId, status);
        }

        /// <summary>
        /// Takes the zone ids as one string rather than a list and returns the repository's string
        /// answer as it is.
        /// </summary>
        public string IsZoneExistByCaseTypeId(string ZoneIds, int CaseTypeId,int Revision)
        {
            return _dbRepository.IsZoneExistByCaseTypeId(ZoneIds,CaseTypeId,Revision);
        }

        /// <summary>
        /// Takes the same case-type id and revision pair that the zone and employee mapping reads
        /// use.
        /// </summary>
        public void DeleteCaseRelation(int CaseTypeId,int Revision)
        {
            _dbRepository.DeleteCaseRelation(CaseTypeId,Revision);
        }

        public void DeleteComplaint(int complaintId)
        {
            _dbRepository.DeleteComplaint(complaintId);
        }

        public void DeletePartAttatchment(int PARTID, int COMPLAINTID, string IMAGEPATH)
        {
            _dbRepository.DeletePartAttatchment(PARTID, COMPLAINTID, IMAGEPATH);
        }

        public void DeleteMainAttatchment(int COMPLAINTID)
        {
            _dbRepository.DeleteMainAttatchment(COMPLAINTID);
        }

        /// <summary>
        /// The read and delete below are keyed by user, dealer and part id, so the same three
        /// values must be passed to find or remove a saved temporary attachment.
        /// </summary>
        public void SaveComplaintAttatchment(TempComplaintAttatchmentMaster master)
        {
            _dbRepository.SaveComplaintAttatchment(master);

        }

        public TempComplaintAttatchmentMaster GetComplaintTempAttatchment(int userId, int dealerId, int partId)
        {
            return _dbRepository.GetComplaintTempAttatchment(userId, dealerId, partId);
        }

        public void DeleteComplaintTempAttatchment(int userId, int dealerId, int partId)
        {
            _dbRepository.DeleteComplaintTempAttatchment(userId, dealerId, partId);

        }
    }
}
