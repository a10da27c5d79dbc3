/*
 * Checks travel modes, approval mappings, travel norms and travel-expense claims against a fresh
 * database holding employee 1 with designation 4 and user 1 linked to it. Claim submits a claim
 * for user 1 from Day through the given number of extra days, with the given lines. It returns the
 * manager's reply, either a claim number or a message. Norm amounts in the second test are worked
 * out per day and per visited city's class.
 */
using System;
using System.Linq;
using BusinessManager.Entities;
using BusinessObject;
using DataAccess;
using Xunit;

namespace BusinessManager.Tests
{
    public class TravelTests : TestDatabase
    {
        static readonly DateTime Day = new DateTime(2026, 1, 5);
        readonly ZenviZoContext _db;
        readonly TravelExpenseManager _expenses;

        public TravelTests()
        {
            _db = new ZenviZoContext();
            _db.Save(new EmployeeMaster { DESIGNATION_ID = 4 });
            _db.Save(new UserMaster { EMP_ID = 1 });
            _expenses = new TravelExpenseManager();
        }

        string Claim(int days, params TravelExpLine[] lines)
        {
            return _expenses.InsertTravelExpenses(new TravelExpHDRMaster { USER_ID = 1, FROMDATE = Day, TODATE = Day.AddDays(days), TRAVELEXPLINES = lines.ToList() });
        }

        [Fact]
        public void TravelModeNamesAreKeptUniqueAndAnApprovalMappingIsReplacedWithItsLevelsAndDeleted()
        {
            TravelModeManager modes = new TravelModeManager();
            modes.Insert(new TravelModeMaster { TRAVELMODENAME = "Coach" });
            // Name checks ignore case: id 0 stands for a new mode and clashes with Coach, while id
            // 1, Coach's own id, is allowed.
            Assert.False(modes.IsTravelModeNameAllow("COACH", 0));
            Assert.True(modes.IsTravelModeNameAllow("coach", 1));
            TravelApprovalHdrMaster mapping = new TravelApprovalHdrMaster { DESIGNATION_ID = 4 };
            // Levels 1 and 2 for designations 7 and 8.
            modes.AddTravelApprovalDegignationMapping(mapping, new[] { 7, 8 }.Select(d => new TravelApprovalDtlMaster { LEVEL = d - 6, DESIGNATION_ID = d }).ToList());
            // A second call for the same header replaces those levels with a single level 1 for
            // designation 9.
            modes.AddTravelApprovalDegignationMapping(mapping, new[] { new TravelApprovalDtlMaster { LEVEL = 1, DESIGNATION_ID = 9 } }.ToList());

            Assert.Equal(9, Assert.Single(modes.GetTravelApprovalDegignationMappingById(mapping.TRAVELAPPROVALHDR_ID).TRAVELAPPROVALDTLS).DESIGNATION_ID);
            Assert.True(modes.IsMappingExist(4));
            modes.DeleteTravelApprovalDesignationMapping(mapping.TRAVELAPPROVALHDR_ID);
            Assert.Empty(modes.GetAllTravelApprovalDegignationMapping());
            Assert.False(modes.IsMappingExist(4));
            Assert.Null(modes.GetTravelApprovalDegignationMappingById(mapping.TRAVELAPPROVALHDR_ID));
        }

        [Fact]
        public void TheNormAllowsItsAmountsPerDayAndCityClassAndCapsAClaim()
        {
            foreach (int i in new[] { 1, 2 })
            {
                // City i has class i and visit i is in city i, so the two visits cover classes 1
                // and 2.
                _db.Save(new CityMaster { CITYCLASS_ID = i });
                _db.Save(new DSR_HDRMaster { EMP_ID = 1 });
                _db.Save(new DSR_DTLMaster { DSR_HDR_ID = i, CITY_ID = i, STATUS = "A" });
            }
            _db.Save(new TravelComponentMaster { ISCITYCLASS = true });
            _db.Save(new TravelComponentMaster());
            // Component 1 depends on city class, 300 for class 1 and 200 for class 2; component 2
            // is a flat 50.
            new TravelNormsManager().AddTravelNorm(new TravelNormsHDRMaster { DESIGNATION_ID = 4 }, new[] { (1, 1, 300), (1, 2, 200), (2, 0, 50) }.Select(n => new TravelNormsDTLMaster { TRAVELCOMPONENT_ID = n.Item1, CITYCLASS_ID = n.Item2, AMOUNT = n.Item3 }).ToList(), new[] { new TravelNorms_ModeMapMaster() }.ToList());
            // A two-day claim, Day and the day after, asking 900 on visit 1.
            Claim(1, new TravelExpDetailMaster { DSR_DTL_ID = 1, AMOUNT = 900 }, new TravelExpDetailMaster { DSR_DTL_ID = 2 });

            // Component 1 sums its class amounts over the two visits, 300 + 200 = 500; component 2
            // gives 50 for each of the 2 days, 100.
            Assert.Equal(new decimal[] { 500, 100 }, _expenses.GetTravelNormedValue(1, 1).ConvertAll(n => n.NORMEDAMOUNT));
            // Allowed is 500 + 100 = 600, below the 900 claimed.
            Assert.Equal(600, _expenses.GetAllowNormedValue(1, 1).ALLOWEDAMOUNT);
        }

        [Fact]
        public void AClaimOverADateAlreadyClaimedIsRefused()
        {
            // First claim, Day to Day + 1, with a fare of 50 and another expense of 5.
            Assert.Equal("TE000001", Claim(1, new TravelFareMaster { AMOUNT = 50 }, new TravelOtherMaster { AMOUNT = 5 }));
            // A zero-day claim on Day overlaps the first one.
            Assert.Equal("These dates are already claimed.", Claim(0));
            Assert.Equal("That date is already claimed.", _expenses.IsTravelDateExist(1, Day.AddDays(1)));
            TravelExpHDRMaster claim = _expenses.GetByTravelExpId(1);
            // Keeps the saved fare lines and swaps the other expense for 7; resubmitting the
            // loaded claim keeps its number.
            claim.TRAVELEXPLINES = [.. _expenses.GetFareBytrvlexpId(1), new TravelOtherMaster { AMOUNT = 7 }];
            Assert.Equal("TE000001", _expenses.InsertTravelExpenses(claim));
            // Total is fare 50 + other 7 = 57, and only the new other line remains.
            Assert.Equal((57m, 7m), (_expenses.GetByTravelExpId(1).TOTALAMOUNT, _expenses.GetOtherExpBytrvlexpId(1).Single().AMOUNT));
        }
    }
}
