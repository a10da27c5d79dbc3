using System;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class CaseTypeMasterDB : ICaseTypeMasterDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void AddCaseType(CaseTypeMaster casetypemaster)
        {
            throw new NotImplementedException();
        }

        public void UpdateCaseType(CaseTypeMaster casetype)
        {
            throw new NotImplementedException();
        }

        public CaseTypeMaster GetByCaseTypeId(int CaseTypeId)
        {
            throw new NotImplementedException();
        }

        public void AddCaseRelation(List<CaseType_ZoneMappingMaster> CaseTypeZoneMappingMaster, List<CaseType_EmpMappingMaster> CaseTypeEmpMappingMaster)
        {
            throw new NotImplementedException();
        }

        public string AddComplaint(string ActionName, Complaint_HDRMaster COMPLAINTHDR, List<Complaint_DTLMaster> COMPLAINTDTL, int User_Id, decimal ApproveValue, string ApprovalRemark, int? IsApproveBtn)
        {
            throw new NotImplementedException();
        }

        public Complaint_HDRMaster GetComplaintHDRMasterByComplaintId(int ComplaintId)
        {
            throw new NotImplementedException();
        }

        public Complaint_HDRMaster GetComplaintHDRMasterByComplaintIdNew(int ComplaintId)
        {
            throw new NotImplementedException();
        }

        public List<Complaint_DTL_AttachmentMaster> GetAllComplaintAttatchmentByComplaintId(int ComplaintId)
        {
            throw new NotImplementedException();
        }

        public ComplaintTypeMaster GetByComplainTypeId(int ComplaintId)
        {
            throw new NotImplementedException();
        }

        public string AddAppComplaint(string ActionName, Complaint_HDRMaster COMPLAINTHDR, List<Complaint_DTLMaster> COMPLAINTDTL, int User_Id, decimal ApproveValue, string ApprovalRemark, int? IsApproveBtn)
        {
            throw new NotImplementedException();
        }

        public List<CaseTypeMaster> GetAllCaseType()
        {
            throw new NotImplementedException();
        }

        public List<CaseTypeMaster> GetAllCaseTypeByStatus(string status)
        {
            throw new NotImplementedException();
        }

        public bool IsCaseTypeNameExist(string casetypename, int approvaldays, int plantId)
        {
            throw new NotImplementedException();
        }

        public List<CaseTypeMaster> GetAllCaseTypeDeptRelationList(int userId)
        {
            throw new NotImplementedException();
        }

        public List<CaseType_ZoneMappingMaster> GetZoneMappingByCaseTypeId(int CaseTypeId,int Revision)
        {
            throw new NotImplementedException();
        }

        public List<CaseType_CategoryMappingMaster> GetCategoryMappingByCaseTypeId(int CaseTypeId)
        {
            throw new NotImplementedException();
        }

        public List<CaseType_EmpMappingMaster> GetEmpMappingByCaseTypeId(int CaseTypeId, int Revision)
        {
            throw new NotImplementedException();
        }

        public List<Complaint_HDRMaster> GetAllComplaint(int UserId)
        {
            throw new NotImplementedException();
        }

        public bool IsComplaintApprovalExsist(int CaseTypeId, int CustomerId, int CustomerTypeId)
        {
            throw new NotImplementedException();
        }

        public List<ComplaintTypeMaster> GetAllComplaintTypeByStatus(string status)
        {
            throw new NotImplementedException();
        }

        public List<CaseTypeMaster> GetAllCaseTypeByComplaintTypeId(int ComplaintTypeId)
        {
            throw new NotImplementedException();
        }

        public List<CaseTypeMaster> GetAllCaseTypeByComplaintTypeId(int ComplaintTypeId,int plantId)
        {
            throw new NotImplementedException();
        }

        public List<Invoice_HDRMaster> GetAllInvoiceList()
        {
            throw new NotImplementedException();
        }

        public List<Complaint_DTLMaster> GetAllComplaintDTLMasterByComplaintId(int ComplaintId)
        {
            throw new NotImplementedException();
        }

        public List<Complaint_HDRMaster> GetAllComplaintApprovalList(int UserId, int ScreenNo)
        {
            throw new NotImplementedException();
        }

        public List<Complaint_ApprovalMaster> GetComplaintDTLHistoryByComplaintId(int ComplaintId)
        {
            throw new NotImplementedException();
        }

        public List<Complaint_DTL_AttachmentMaster> GetComplaintDTLAttachmentByCDTLId(int CdtlId)
        {
            throw new NotImplementedException();
        }

        public List<CaseTypeMaster> GetAllCaseTypewithApprovalDaysByComplaintTypeId(int ComplaintTypeId, string status)
        {
            throw new NotImplementedException();
        }

        public List<CaseTypeMaster> GetAllCaseTypewithApprovalDaysByComplaintTypeIdPlantId(int ComplaintTypeId, int plantId, string status)
        {
            throw new NotImplementedException();
        }

        public string IsZoneExistByCaseTypeId(string ZoneIds, int CaseTypeId,int Revision)
        {
            throw new NotImplementedException();
        }

        public void DeleteCaseRelation(int CaseTypeId,int Revision)
        {
            throw new NotImplementedException();
        }

        public void DeleteComplaint(int complaintId)
        {
            throw new NotImplementedException();
        }

        public void DeletePartAttatchment(int PARTID, int COMPLAINTID, string IMAGEPATH)
        {
            throw new NotImplementedException();
        }

        public void DeleteMainAttatchment(int COMPLAINTID)
        {
            throw new NotImplementedException();
        }

        public void SaveComplaintAttatchment(TempComplaintAttatchmentMaster master)
        {
            throw new NotImplementedException();
        }

        public TempComplaintAttatchmentMaster GetComplaintTempAttatchment(int userId, int dealerId, int partId)
        {
            throw new NotImplementedException();
        }

        public void DeleteComplaintTempAttatchment(int userId, int dealerId, int partId)
        {
            throw new NotImplementedException();
        }
    }
}
