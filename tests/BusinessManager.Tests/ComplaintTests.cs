/*
 * Tests complaint handling in CaseTypeManager against the database that TestDatabase provides. The
 * tests cover case-type names and zone mappings, a complaint's lines and approval queue as it goes
 * from Save to Submit to Approve, and the move of temporary attachments onto complaint lines.
 * xUnit builds a new instance for each test, so every test gets its own manager and the
 * constructor's relation of case type 1 to zone 1 and employee 4. Assertions refer to rows by
 * generated ids that are expected to start at 1 in save order.
 */
using System.Collections.Generic;
using System.Linq;
using BusinessManager.Entities;
using BusinessObject;
using DataAccess;
using Xunit;

namespace BusinessManager.Tests
{
    public class ComplaintTests : TestDatabase
    {
        CaseTypeManager _manager;
        /// <summary>
        /// Every Add call reuses this one header object, so successive actions in a test act on the
        /// same complaint.
        /// </summary>
        Complaint_HDRMaster _complaint = new() { CASETYPE_ID = 1, CUSTOMER_ID = 1 };

        public ComplaintTests()
        {
            _manager = new();
            _manager.AddCaseRelation(new List<CaseType_ZoneMappingMaster> { new() { CASETYPE_ID = 1, ZONE_ID = 1 } }, new List<CaseType_EmpMappingMaster> { new() { CASETYPE_ID = 1, EMP_ID = 4 } });
        }

        void Add(string action, int userId, params Complaint_DTLMaster[] lines)
        {
            // Passes the action name, the shared header, the given lines and the acting user; the
            // remaining arguments are the same in every test.
            _manager.AddComplaint(action, _complaint, lines.ToList(), userId, 1500, null, 1);
        }

        [Fact]
        public void AZoneBelongsToOneRevisionOfACaseType()
        {
            _manager.AddCaseType(new CaseTypeMaster { CASETYPENAME = "Leak", COMPLAINTTYPE_ID = 1, PLANT_ID = 2, APPROVALDAYS = 7, STATUS = "A" });
            new ZenviZoContext().Save(new ZoneMaster { ZONENAME = "North" });
            // Expected: "LEAK" matches the saved "Leak" with 7 and plant 2, so the name check
            // ignores case; the same name with 5 as the second argument does not match.
            Assert.True(_manager.IsCaseTypeNameExist("LEAK", 7, 2));
            Assert.False(_manager.IsCaseTypeNameExist("Leak", 5, 2));
            Assert.Equal(1, _manager.GetAllCaseTypeDeptRelationList(1).Single().REVISION);
            // With 2 as the last argument, the call returns "North", the name of zone 1, which is
            // already mapped to case type 1; with 1, it returns an empty string.
            Assert.Equal("North", _manager.IsZoneExistByCaseTypeId("1,2", 1, 2));
            Assert.Equal("", _manager.IsZoneExistByCaseTypeId("1,2", 1, 1));
            _manager.DeleteCaseRelation(1, 1);
            Assert.Empty(_manager.GetAllCaseTypeDeptRelationList(1));
        }

        [Fact]
        public void AComplaintKeepsItsLastLinesAndWaitsForItsZonesApproverWhileSubmitted()
        {
            ZenviZoContext db = new ZenviZoContext();
            // Seeds the chain zone 1, state 1, district 1, city 1. Dealer Ravi (id 1, the
            // complaint's customer) is in city 1, and a second dealer is in city 2, outside the
            // zone.
            db.Save(new UserMaster { EMP_ID = 4 });
            db.Save(new ZoneStateMaster { ZONE_ID = 1, STATE_ID = 1 });
            db.Save(new DistrictMaster { STATE_ID = 1 });
            db.Save(new CityMaster { DISTRICT_ID = 1 });
            db.Save(new DealerMaster { DEALERNAME = "Ravi", CITY_ID = 1 });
            db.Save(new DealerMaster { DEALERNAME = "Out of the zone", CITY_ID = 2 });
            Complaint_DTLMaster kept = new() { PART_ID = 2 };
            Add("Save", 5, new() { PART_ID = 1 }, kept);
            Assert.False(_manager.IsComplaintApprovalExsist(1, 1, 0));
            // Submitting with only the kept line replaces the saved lines, so only part 2 remains.
            Add("Submit", 5, kept);
            // A submitted complaint for customer 2, outside zone 1, is written directly, so the
            // single-entry approval list shows it is left out.
            db.Save(new Complaint_HDRMaster { CASETYPE_ID = 1, CUSTOMER_ID = 2, STATUS = "Submitted" });
            Assert.Equal(2, _manager.GetAllComplaintDTLMasterByComplaintId(1).Single().PART_ID);
            Assert.Single(_manager.GetAllComplaintApprovalList(1, 1));
            Assert.True(_manager.IsComplaintApprovalExsist(1, 1, 0));
            Assert.False(_manager.IsComplaintApprovalExsist(1, 1, 1));
            // User 1 approves without lines. Afterwards the history shows Approved and the
            // complaint has left the approval list.
            Add("Approve", 1);
            Assert.Equal("Approved", _manager.GetComplaintDTLHistoryByComplaintId(1).Single().STATUS);
            Assert.Equal("Ravi", _manager.GetComplaintHDRMasterByComplaintIdNew(1).CUSTOMERNAME);
            Assert.Empty(_manager.GetAllComplaintApprovalList(1, 1));
        }

        [Fact]
        public void TemporaryAttachmentsMoveOntoTheLines()
        {
            _manager.SaveComplaintAttatchment(new TempComplaintAttatchmentMaster { USER_ID = 5, DEALER_ID = 1, PART_ID = 4 });
            Complaint_DTLMaster line = new() { PART_ID = 4 };
            Add("Save", 5, line);
            // Saving a part 4 line for user 5 and dealer 1 is expected to remove the matching
            // temporary attachment and attach it to the line. The save sets the line's id on the
            // line object itself.
            Assert.Null(_manager.GetComplaintTempAttatchment(5, 1, 4));
            Assert.Single(_manager.GetComplaintDTLAttachmentByCDTLId(line.COMPLAINTDTL_ID));
        }
    }
}
