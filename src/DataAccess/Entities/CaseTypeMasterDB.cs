/*
 * Manages case types, their zone and employee mappings grouped by revision, and complaints with
 * their lines, attachments and approvals, all through one context per instance. AddCaseRelation
 * stamps a fresh revision on a batch of mappings, and the revision-taking queries and
 * DeleteCaseRelation then work on one revision at a time. AddComplaint saves a header, syncs its
 * lines, then moves the user's temporary attachments onto the complaint and deletes the temporary
 * rows. GetAllComplaintApprovalList decides which complaints an employee sees by joining their
 * case-type mappings through zones, states, districts and cities to each complaint's customer
 * city.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Entities
{
    public class CaseTypeMasterDB : ICaseTypeMasterDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void AddCaseType(CaseTypeMaster casetypemaster)
        {
            _context.Save(casetypemaster);
        }

        public void UpdateCaseType(CaseTypeMaster casetype)
        {
            _context.Save(casetype);
        }

        public CaseTypeMaster GetByCaseTypeId(int CaseTypeId)
        {
            return _context.CaseTypeMaster.FirstOrDefault(c => c.CASETYPE_ID == CaseTypeId);
        }

        public void AddCaseRelation(List<CaseType_ZoneMappingMaster> CaseTypeZoneMappingMaster, List<CaseType_EmpMappingMaster> CaseTypeEmpMappingMaster)
        {
            // The next revision is taken for the case type of the first zone mapping: the highest
            // stored revision plus one, or 1 when none exist, because Max over no rows gives null
            // and null + 1 stays null. Existing revisions 1 and 2 give 3. An empty zone list
            // throws on the [0] index.
            int revision = _context.CaseType_ZoneMappingMaster.Where(z => z.CASETYPE_ID == CaseTypeZoneMappingMaster[0].CASETYPE_ID).Max(z => (int?)z.REVISION) + 1 ?? 1;
            CaseTypeZoneMappingMaster.ForEach(z => z.REVISION = revision);
            // Employee mappings get the same revision as the zone mappings, so both lists can
            // later be fetched and deleted together by revision.
            CaseTypeEmpMappingMaster.ForEach(e => e.REVISION = revision);
            _context.AddRange(CaseTypeZoneMappingMaster.Concat<object>(CaseTypeEmpMappingMaster));
            // Both lists go in one SaveChanges. The tracker is then cleared so these entities are
            // not carried into later calls on this instance's shared context.
            _context.SaveChanges();
            _context.ChangeTracker.Clear();
        }

        public string AddComplaint(string ActionName, Complaint_HDRMaster COMPLAINTHDR, List<Complaint_DTLMaster> COMPLAINTDTL, int User_Id, decimal ApproveValue, string ApprovalRemark, int? IsApproveBtn)
        {
            // The Approve action touches only the approval history and the header status; the
            // lines passed in are ignored.
            if (ActionName == "Approve")
            {
                // Any IsApproveBtn other than 1, including null, counts as a rejection.
                string status = IsApproveBtn == 1 ? "Approved" : "Rejected";
                _context.Save(new Complaint_ApprovalMaster { COMPLAINTID = COMPLAINTHDR.COMPLAINTID, USER_ID = User_Id, APPROVEVALUE = ApproveValue, REMARK = ApprovalRemark, STATUS = status });
                // ExecuteUpdate writes the status straight to the database, so a header already
                // tracked by the context keeps its old STATUS in memory.
                _context.Complaint_HDRMaster.Where(c => c.COMPLAINTID == COMPLAINTHDR.COMPLAINTID).ExecuteUpdate(s => s.SetProperty(c => c.STATUS, status));
                // The reference is CMP plus the id padded to at least six digits: id 42 gives
                // CMP000042, and larger ids keep all their digits.
                return "CMP" + COMPLAINTHDR.COMPLAINTID.ToString("D6");
            }
            // Submit gives Submitted; any other action saves as Draft. CREATEDBY is rewritten to
            // the current user on every save.
            COMPLAINTHDR.STATUS = ActionName == "Submit" ? "Submitted" : "Draft";
            COMPLAINTHDR.CREATEDBY = User_Id;
            _context.Save(COMPLAINTHDR);
            List<int> keptLines = COMPLAINTDTL.Select(l => l.COMPLAINTDTL_ID).ToList();
            // Stored lines of this complaint whose ids are absent from the incoming list are
            // deleted. Lines the caller dropped disappear, and the listed ones are saved again
            // below.
            _context.Complaint_DTLMaster.Where(l => l.COMPLAINTID == COMPLAINTHDR.COMPLAINTID && !keptLines.Contains(l.COMPLAINTDTL_ID)).ExecuteDelete();
            foreach (Complaint_DTLMaster line in COMPLAINTDTL)
            {
                line.COMPLAINTID = COMPLAINTHDR.COMPLAINTID;
                _context.Save(line);
            }
            // The user's temporary attachments for this customer are loaded into a list before the
            // loop. Deleting temp rows inside the loop therefore does not disturb it, and every
            // fetched row is copied even if an earlier pass already deleted it from the table.
            foreach (TempComplaintAttatchmentMaster temp in _context.TempComplaintAttatchmentMaster.Where(t => t.USER_ID == User_Id && t.DEALER_ID == COMPLAINTHDR.CUSTOMER_ID).ToList())
            {
                // Each attachment links to the first saved line with the same part. With no such
                // line, COMPLAINTDTL_ID stays null, which is the form DeleteMainAttatchment treats
                // as a main attachment.
                _context.Save(new Complaint_DTL_AttachmentMaster { COMPLAINTID = COMPLAINTHDR.COMPLAINTID, COMPLAINTDTL_ID = COMPLAINTDTL.Find(d => d.PART_ID == temp.PART_ID)?.COMPLAINTDTL_ID, PART_ID = temp.PART_ID, IMAGEPATH = temp.IMAGEPATH });
                DeleteComplaintTempAttatchment(User_Id, temp.DEALER_ID, temp.PART_ID);
            }
            return "CMP" + COMPLAINTHDR.COMPLAINTID.ToString("D6");
        }

        public Complaint_HDRMaster GetComplaintHDRMasterByComplaintId(int ComplaintId)
        {
            return _context.Complaint_HDRMaster.FirstOrDefault(c => c.COMPLAINTID == ComplaintId);
        }

        public Complaint_HDRMaster GetComplaintHDRMasterByComplaintIdNew(int ComplaintId)
        {
            // Throws if no complaint has this id, because the result is used below without a null
            // check.
            Complaint_HDRMaster complaint = GetComplaintHDRMasterByComplaintId(ComplaintId);
            complaint.CASETYPENAME = GetByCaseTypeId(complaint.CASETYPE_ID)?.CASETYPENAME;
            // CUSTOMERTYPE_ID 0 reads the name from dealers, and any other value from prospects.
            // Max returns the single name, or null when no row matches.
            complaint.CUSTOMERNAME = complaint.CUSTOMERTYPE_ID == 0
                ? _context.DealerMaster.Where(d => d.DEALER_ID == complaint.CUSTOMER_ID).Max(d => d.DEALERNAME)
                : _context.ProspectMaster.Where(p => p.PROSPECT_ID == complaint.CUSTOMER_ID).Max(p => p.PROSPECTNAME);
            return complaint;
        }

        public List<Complaint_DTL_AttachmentMaster> GetAllComplaintAttatchmentByComplaintId(int ComplaintId)
        {
            return _context.Complaint_DTL_AttachmentMaster.Where(a => a.COMPLAINTID == ComplaintId).ToList();
        }

        public ComplaintTypeMaster GetByComplainTypeId(int ComplaintId)
        {
            return _context.ComplaintTypeMaster.FirstOrDefault(c => c.COMPLAINTTYPE_ID == ComplaintId);
        }

        public string AddAppComplaint(string ActionName, Complaint_HDRMaster COMPLAINTHDR, List<Complaint_DTLMaster> COMPLAINTDTL, int User_Id, decimal ApproveValue, string ApprovalRemark, int? IsApproveBtn)
        {
            return AddComplaint(ActionName, COMPLAINTHDR, COMPLAINTDTL, User_Id, ApproveValue, ApprovalRemark, IsApproveBtn);
        }

        public List<CaseTypeMaster> GetAllCaseType()
        {
            return _context.CaseTypeMaster.ToList();
        }

        public List<CaseTypeMaster> GetAllCaseTypeByStatus(string status)
        {
            // Loads every case type and filters by status in memory.
            return GetAllCaseType().FindAll(c => c.STATUS == status);
        }

        public bool IsCaseTypeNameExist(string casetypename, int approvaldays, int plantId)
        {
            // All three values must match, so the same name with different approval days or a
            // different plant does not count as existing.
            return _context.CaseTypeMaster.Any(c => c.CASETYPENAME == casetypename && c.APPROVALDAYS == approvaldays && c.PLANT_ID == plantId);
        }

        public List<CaseTypeMaster> GetAllCaseTypeDeptRelationList(int userId)
        {
            // Returns one row per distinct case type and revision present in the zone mappings,
            // with the revision carried on the returned CaseTypeMaster.
            return (from z in _context.CaseType_ZoneMappingMaster
                    join c in _context.CaseTypeMaster on z.CASETYPE_ID equals c.CASETYPE_ID
                    select new CaseTypeMaster { CASETYPE_ID = c.CASETYPE_ID, CASETYPENAME = c.CASETYPENAME, REVISION = z.REVISION }).Distinct().ToList();
        }

        public List<CaseType_ZoneMappingMaster> GetZoneMappingByCaseTypeId(int CaseTypeId,int Revision)
        {
            return _context.CaseType_ZoneMappingMaster.Where(z => z.CASETYPE_ID == CaseTypeId && z.REVISION == Revision).ToList();
        }

        public List<CaseType_CategoryMappingMaster> GetCategoryMappingByCaseTypeId(int CaseTypeId)
        {
            return _context.CaseType_CategoryMappingMaster.Where(c => c.CASETYPE_ID == CaseTypeId).ToList();
        }

        public List<CaseType_EmpMappingMaster> GetEmpMappingByCaseTypeId(int CaseTypeId, int Revision)
        {
            return _context.CaseType_EmpMappingMaster.Where(e => e.CASETYPE_ID == CaseTypeId && e.REVISION == Revision).ToList();
        }

        public List<Complaint_HDRMaster> GetAllComplaint(int UserId)
        {
            return _context.Complaint_HDRMaster.Where(c => c.CREATEDBY == UserId).ToList();
        }

        public bool IsComplaintApprovalExsist(int CaseTypeId, int CustomerId, int CustomerTypeId)
        {
            // True when a Submitted complaint already exists for this case type and customer;
            // drafts and other statuses do not count.
            return _context.Complaint_HDRMaster.Any(c => c.CASETYPE_ID == CaseTypeId && c.CUSTOMER_ID == CustomerId && c.CUSTOMERTYPE_ID == CustomerTypeId && c.STATUS == "Submitted");
        }

        public List<ComplaintTypeMaster> GetAllComplaintTypeByStatus(string status)
        {
            return _context.ComplaintTypeMaster.Where(c => c.STATUS == status).ToList();
        }

        public List<CaseTypeMaster> GetAllCaseTypeByComplaintTypeId(int ComplaintTypeId)
        {
            return _context.CaseTypeMaster.Where(c => c.COMPLAINTTYPE_ID == ComplaintTypeId).ToList();
        }

        public List<CaseTypeMaster> GetAllCaseTypeByComplaintTypeId(int ComplaintTypeId,int plantId)
        {
            // Fetches by complaint type in the database, then narrows to the plant in memory.
            return GetAllCaseTypeByComplaintTypeId(ComplaintTypeId).FindAll(c => c.PLANT_ID == plantId);
        }

        public List<Invoice_HDRMaster> GetAllInvoiceList()
        {
            return _context.Invoice_HDRMaster.ToList();
        }

        public List<Complaint_DTLMaster> GetAllComplaintDTLMasterByComplaintId(int ComplaintId)
        {
            return _context.Complaint_DTLMaster.Where(d => d.COMPLAINTID == ComplaintId).ToList();
        }

        public List<Complaint_HDRMaster> GetAllComplaintApprovalList(int UserId, int ScreenNo)
        {
            // This is the employee linked to the user. Max yields null when the user does not
            // exist, and a null employee then matches no mapping.
            int? empId = _context.UserMaster.Where(u => u.USER_ID == UserId).Max(u => u.EMP_ID);
            // Pairs each case type with every city reachable from this employee's mappings. The
            // path runs employee mapping, zone mapping of the same case type and revision, states
            // in that zone, districts of those states, then cities of those districts.
            var zoneCities = from e in _context.CaseType_EmpMappingMaster
                             join z in _context.CaseType_ZoneMappingMaster on new { e.CASETYPE_ID, e.REVISION } equals new { z.CASETYPE_ID, z.REVISION }
                             join s in _context.ZoneStateMaster on z.ZONE_ID equals s.ZONE_ID
                             join d in _context.DistrictMaster on s.STATE_ID equals d.STATE_ID
                             join y in _context.CityMaster on d.DISTRICT_ID equals y.DISTRICT_ID
                             where e.EMP_ID == empId
                             select new { e.CASETYPE_ID, y.CITY_ID };
            // Dealers and prospects form one set keyed by id and type. Dealers use type 0 and
            // prospects their PROSPECTTYPE_ID, matching how CUSTOMERTYPE_ID is compared on the
            // complaint.
            var customers = _context.DealerMaster.Select(d => new { ID = d.DEALER_ID, TYPE = 0, d.CITY_ID }).Concat(_context.ProspectMaster.Select(p => new { ID = p.PROSPECT_ID, TYPE = p.PROSPECTTYPE_ID, p.CITY_ID }));
            // ScreenNo 1 lists only Submitted complaints; any other value lists everything except
            // Draft. A complaint is kept when its customer's city is among the cities mapped to
            // this employee for the complaint's case type. For example, an employee mapped to case
            // type 4 in a zone containing city 10 sees case-type-4 complaints from customers in
            // city 10.
            return _context.Complaint_HDRMaster.Where(c => (ScreenNo == 1 ? c.STATUS == "Submitted" : c.STATUS != "Draft")
                && customers.Any(u => u.ID == c.CUSTOMER_ID && u.TYPE == c.CUSTOMERTYPE_ID && zoneCities.Any(z => z.CASETYPE_ID == c.CASETYPE_ID && z.CITY_ID == u.CITY_ID))).ToList();
        }

        public List<Complaint_ApprovalMaster> GetComplaintDTLHistoryByComplaintId(int ComplaintId)
        {
            return _context.Complaint_ApprovalMaster.Where(a => a.COMPLAINTID == ComplaintId).ToList();
        }

        public List<Complaint_DTL_AttachmentMaster> GetComplaintDTLAttachmentByCDTLId(int CdtlId)
        {
            return _context.Complaint_DTL_AttachmentMaster.Where(a => a.COMPLAINTDTL_ID == CdtlId).ToList();
        }

        public List<CaseTypeMaster> GetAllCaseTypewithApprovalDaysByComplaintTypeId(int ComplaintTypeId, string status)
        {
            // Returns the case types of the complaint type that have the given status, each as a
            // full entity including its approval days.
            return GetAllCaseTypeByComplaintTypeId(ComplaintTypeId).FindAll(c => c.STATUS == status);
        }

        public List<CaseTypeMaster> GetAllCaseTypewithApprovalDaysByComplaintTypeIdPlantId(int ComplaintTypeId, int plantId, string status)
        {
            return GetAllCaseTypeByComplaintTypeId(ComplaintTypeId, plantId).FindAll(c => c.STATUS == status);
        }

        public string IsZoneExistByCaseTypeId(string ZoneIds, int CaseTypeId,int Revision)
        {
            // Parses a comma-separated id list, skipping empty entries, so "3,,5" gives 3 and 5. A
            // non-numeric entry throws FormatException.
            List<int> ids = ZoneIds.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
            // Returns the comma-joined names of requested zones already mapped to this case type
            // in a revision other than the given one, or an empty string when there are none.
            return string.Join(",", _context.ZoneMaster.Where(z => ids.Contains(z.ZONE_ID)
                && _context.CaseType_ZoneMappingMaster.Any(m => m.ZONE_ID == z.ZONE_ID && m.CASETYPE_ID == CaseTypeId && m.REVISION != Revision)).Select(z => z.ZONENAME));
        }

        public void DeleteCaseRelation(int CaseTypeId,int Revision)
        {
            // ExecuteDelete runs each delete at once against the database, outside SaveChanges,
            // and only for this one revision.
            _context.CaseType_ZoneMappingMaster.Where(z => z.CASETYPE_ID == CaseTypeId && z.REVISION == Revision).ExecuteDelete();
            _context.CaseType_EmpMappingMaster.Where(e => e.CASETYPE_ID == CaseTypeId && e.REVISION == Revision).ExecuteDelete();
        }

        public void DeleteComplaint(int complaintId)
        {
            // Lines are deleted before the header, so no line is left pointing to a removed
            // complaint.
            _context.Complaint_DTLMaster.Where(d => d.COMPLAINTID == complaintId).ExecuteDelete();
            _context.Complaint_HDRMaster.Where(c => c.COMPLAINTID == complaintId).ExecuteDelete();
        }

        public void DeletePartAttatchment(int PARTID, int COMPLAINTID, string IMAGEPATH)
        {
            _context.Complaint_DTL_AttachmentMaster.Where(a => a.PART_ID == PARTID && a.COMPLAINTID == COMPLAINTID && a.IMAGEPATH == IMAGEPATH).ExecuteDelete();
        }

        public void DeleteMainAttatchment(int COMPLAINTID)
        {
            // Main attachments are those with no line id, as AddComplaint creates when no line has
            // the attachment's part.
            _context.Complaint_DTL_AttachmentMaster.Where(a => a.COMPLAINTID == COMPLAINTID && a.COMPLAINTDTL_ID == null).ExecuteDelete();
        }

        public void SaveComplaintAttatchment(TempComplaintAttatchmentMaster master)
        {
            _context.Save(master);
        }

        public TempComplaintAttatchmentMaster GetComplaintTempAttatchment(int userId, int dealerId, int partId)
        {
            return _context.TempComplaintAttatchmentMaster.FirstOrDefault(t => t.USER_ID == userId && t.DEALER_ID == dealerId && t.PART_ID == partId);
        }

        public void DeleteComplaintTempAttatchment(int userId, int dealerId, int partId)
        {
            // Removes every temp row for this user, dealer and part, not just one.
            _context.TempComplaintAttatchmentMaster.Where(t => t.USER_ID == userId && t.DEALER_ID == dealerId && t.PART_ID == partId).ExecuteDelete();
        }
    }
}
