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

        public ComplaintTests()
        {
            _manager = new CaseTypeManager();
        }

        static void Save(params object[] entities)
        {
            foreach (object entity in entities)
            {
                new ZenviZoContext().Save(entity);
            }
        }

        void Add(string action, Complaint_HDRMaster complaint, int userId, params Complaint_DTLMaster[] lines)
        {
            _manager.AddComplaint(action, complaint, lines.ToList(), userId, 1500, null, 1);
        }

        void Relate(int zoneId)
        {
            _manager.AddCaseRelation(new List<CaseType_ZoneMappingMaster> { new CaseType_ZoneMappingMaster { CASETYPE_ID = 1, ZONE_ID = zoneId } }, new List<CaseType_EmpMappingMaster> { new CaseType_EmpMappingMaster { CASETYPE_ID = 1, EMP_ID = 4 } });
        }

        [Fact]
        public void CaseTypesAreListedAndTheirNamesChecked()
        {
            _manager.AddCaseType(new CaseTypeMaster { CASETYPENAME = "Leak", COMPLAINTTYPE_ID = 1, PLANT_ID = 2, APPROVALDAYS = 7, STATUS = "A" });
            Assert.Single(_manager.GetAllCaseTypewithApprovalDaysByComplaintTypeIdPlantId(1, 2, "A"));
            Assert.True(_manager.IsCaseTypeNameExist("LEAK", 7, 2));
            Assert.False(_manager.IsCaseTypeNameExist("Leak", 5, 2));
        }

        [Fact]
        public void AZoneBelongsToOneRevisionOfACaseType()
        {
            Save(new ZoneMaster { ZONENAME = "North" });
            Relate(1);
            Assert.Equal("North", _manager.IsZoneExistByCaseTypeId("1,2", 1, 2));
            Assert.Equal("", _manager.IsZoneExistByCaseTypeId("1,2", 1, 1));
            _manager.DeleteCaseRelation(1, 1);
            Assert.Equal("", _manager.IsZoneExistByCaseTypeId("1", 1, 2));
        }

        [Fact]
        public void AComplaintGoesToTheApproverOfItsZone()
        {
            Save(new ZoneStateMaster { ZONE_ID = 6, STATE_ID = 9 }, new DistrictMaster { STATE_ID = 9 }, new CityMaster { DISTRICT_ID = 1 }, new DealerMaster { DEALERNAME = "Ravi", CITY_ID = 1 }, new UserMaster { EMP_ID = 4 });
            Relate(6);
            Complaint_HDRMaster complaint = new Complaint_HDRMaster { CASETYPE_ID = 1, CUSTOMER_ID = 1 };
            Add("Save", complaint, 5);
            Assert.Empty(_manager.GetAllComplaintApprovalList(1, 1));
            Add("Submit", complaint, 5);
            Assert.Single(_manager.GetAllComplaintApprovalList(1, 1));
            Add("Approve", complaint, 1);
            Assert.Equal("Ravi", _manager.GetComplaintHDRMasterByComplaintIdNew(1).CUSTOMERNAME);
            Assert.Equal("Approved", _manager.GetComplaintDTLHistoryByComplaintId(1).Single().STATUS);
            Assert.Empty(_manager.GetAllComplaintApprovalList(1, 1));
        }

        [Fact]
        public void AComplaintWaitsForApprovalWhileSubmitted()
        {
            Complaint_HDRMaster complaint = new Complaint_HDRMaster { CASETYPE_ID = 1, CUSTOMER_ID = 3 };
            Add("Save", complaint, 5);
            Assert.False(_manager.IsComplaintApprovalExsist(1, 3, 0));
            Add("Submit", complaint, 5);
            Assert.True(_manager.IsComplaintApprovalExsist(1, 3, 0));
            Assert.False(_manager.IsComplaintApprovalExsist(1, 3, 1));
            Add("Approve", complaint, 6);
            Assert.False(_manager.IsComplaintApprovalExsist(1, 3, 0));
        }

        [Fact]
        public void TemporaryAttachmentsMoveOntoTheSavedComplaint()
        {
            _manager.SaveComplaintAttatchment(new TempComplaintAttatchmentMaster { USER_ID = 5, DEALER_ID = 3, PART_ID = 4, IMAGEPATH = "a.jpg" });
            Complaint_DTLMaster line = new Complaint_DTLMaster { PART_ID = 4 };
            Add("Save", new Complaint_HDRMaster { CUSTOMER_ID = 3 }, 5, line);
            Assert.Null(_manager.GetComplaintTempAttatchment(5, 3, 4));
            Assert.Equal("a.jpg", _manager.GetComplaintDTLAttachmentByCDTLId(line.COMPLAINTDTL_ID).Single().IMAGEPATH);
        }
    }
}
