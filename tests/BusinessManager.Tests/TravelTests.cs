using System;
using System.Collections.Generic;
using BusinessManager.Entities;
using BusinessObject;
using DataAccess;
using Xunit;

namespace BusinessManager.Tests
{
    public class TravelTests : TestDatabase
    {
        static readonly DateTime Day = new DateTime(2026, 1, 5);

        static UserMaster UserWithApprovedVisits()
        {
            ZenviZoContext db = new ZenviZoContext();
            EmployeeMaster employee = new EmployeeMaster { DESIGNATION_ID = 4 };
            db.Save(employee);
            UserMaster user = new UserMaster { USERCODE = "E1", EMP_ID = employee.EMP_ID };
            db.Save(user);
            db.Save(new CityMaster { CITYCLASS_ID = 1 });
            db.Save(new CityMaster { CITYCLASS_ID = 2 });
            DSR_DTLManager visits = new DSR_DTLManager();
            visits.insertdsrhdrdtl(new DSR_HDRMaster { PLANDATE = Day }, new List<DSR_DTLMaster> { new DSR_DTLMaster { CITY_ID = 1 } }, 1, employee.EMP_ID, "P");
            visits.insertdsrhdrdtl(new DSR_HDRMaster { PLANDATE = Day.AddDays(1) }, new List<DSR_DTLMaster> { new DSR_DTLMaster { CITY_ID = 1 }, new DSR_DTLMaster { CITY_ID = 2 }, new DSR_DTLMaster { CITY_ID = 2 } }, 1, employee.EMP_ID, "P");
            visits.ApproveDSRDTL(visits.GetAlldsr_dtllist().GetRange(0, 3), 1, "A");
            return user;
        }

        static TravelExpHDRMaster Claim(int userId, int days, params TravelExpLine[] lines)
        {
            return new TravelExpHDRMaster { USER_ID = userId, FROMDATE = Day, TODATE = Day.AddDays(days), TRAVELEXPLINES = new List<TravelExpLine>(lines) };
        }

        [Fact]
        public void TravelModesAreSavedListedAndTheirNamesKeptUnique()
        {
            TravelModeManager modes = new TravelModeManager();
            TravelModeMaster bus = new TravelModeMaster { TRAVELMODENAME = "Bus", STATUS = "A" };
            modes.Insert(bus);
            modes.Insert(new TravelModeMaster { TRAVELMODENAME = "Train", STATUS = "I" });
            bus.TRAVELMODENAME = "Coach";
            modes.Update(bus);

            Assert.Equal("Coach", modes.GetByTravelModeId(bus.TRAVELMODE_ID).TRAVELMODENAME);
            Assert.Equal("Coach", Assert.Single(modes.GetAllTravelModeByStatus("A")).TRAVELMODENAME);
            Assert.Equal(2, modes.GetAllTravelMode().Count);
            Assert.False(modes.IsTravelModeNameAllow("TRAIN", bus.TRAVELMODE_ID));
            Assert.True(modes.IsTravelModeNameAllow("coach", bus.TRAVELMODE_ID));
        }

        [Fact]
        public void AnApprovalMappingIsReplacedReadAndDeleted()
        {
            TravelModeManager modes = new TravelModeManager();
            TravelApprovalHdrMaster mapping = new TravelApprovalHdrMaster { DESIGNATION_ID = 4 };
            modes.AddTravelApprovalDegignationMapping(mapping, new List<TravelApprovalDtlMaster> { new TravelApprovalDtlMaster { LEVEL = 1, DESIGNATION_ID = 5 } });
            modes.AddTravelApprovalDegignationMapping(mapping, new List<TravelApprovalDtlMaster> { new TravelApprovalDtlMaster { LEVEL = 2, DESIGNATION_ID = 6 }, new TravelApprovalDtlMaster { LEVEL = 1, DESIGNATION_ID = 5 } });

            Assert.Equal(new[] { 5, 6 }, modes.GetTravelApprovalDegignationMappingById(mapping.TRAVELAPPROVALHDR_ID).TRAVELAPPROVALDTLS.ConvertAll(l => l.DESIGNATION_ID));
            Assert.Single(modes.GetAllTravelApprovalDegignationMapping());
            Assert.True(modes.IsMappingExist(4));
            modes.DeleteTravelApprovalDesignationMapping(mapping.TRAVELAPPROVALHDR_ID);
            Assert.False(modes.IsMappingExist(4));
        }

        [Fact]
        public void ANormKeepsItsAmountsPerComponentAndCityClassAndItsModes()
        {
            ZenviZoContext db = new ZenviZoContext();
            db.Save(new TravelComponentMaster { TRAVELCOMPONENTNAME = "Daily allowance", ISCITYCLASS = true, STATUS = "A" });
            db.Save(new TravelComponentMaster { TRAVELCOMPONENTNAME = "Phone", STATUS = "A" });
            db.Save(new TravelComponentMaster { TRAVELCOMPONENTNAME = "Toll", STATUS = "I" });
            TravelNormsManager norms = new TravelNormsManager();
            TravelNormsHDRMaster norm = new TravelNormsHDRMaster { DESIGNATION_ID = 4, STATUS = "A" };

            Assert.Equal("Travel norm saved.", norms.AddTravelNorm(norm, new List<TravelNormsDTLMaster>
            {
                new TravelNormsDTLMaster { TRAVELCOMPONENT_ID = 1, CITYCLASS_ID = 1, AMOUNT = 300 },
                new TravelNormsDTLMaster { TRAVELCOMPONENT_ID = 1, CITYCLASS_ID = 2, AMOUNT = 200 },
                new TravelNormsDTLMaster { TRAVELCOMPONENT_ID = 2, AMOUNT = 50 }
            }, new List<TravelNorms_ModeMapMaster> { new TravelNorms_ModeMapMaster { TRAVELMODE_ID = 1 } }));

            int id = norm.TRAVELNORMSHDR_ID;
            Assert.Equal(new decimal?[] { 300, 200 }, norms.GetAllTravelComponetByStatus("A", "1", id).ConvertAll(c => c.AMOUNT));
            Assert.Equal(new decimal?[] { 50 }, norms.GetAllTravelComponetByStatus("A", "0", id).ConvertAll(c => c.AMOUNT));
            Assert.Equal(new decimal?[] { 50, null }, norms.GetAllNotCityClassTravelCompByTravelNormId(id, "0").ConvertAll(c => c.AMOUNT));
            Assert.Equal(3, norms.GetAllTravelNormsDTLByTravelNormId(id).Count);
            Assert.Single(norms.GetAllTravelNormsModeMapByTravelNormId(id));
            norms.DeleteTravelNorms(id);
            Assert.Empty(norms.GetAllTravelNorms());
            Assert.Empty(norms.GetAllTravelNormsDTLByTravelNormId(id));
        }

        [Fact]
        public void AClaimSavesItsLinesAndTotalOnTheApprovedVisitsOfItsPeriod()
        {
            UserMaster user = UserWithApprovedVisits();
            TravelExpenseManager expenses = new TravelExpenseManager();
            List<DSR_DTLMaster> approved = expenses.GetApprovedDSRDTLByUserId(user.USER_ID, Day, Day.AddDays(1));
            TravelExpHDRMaster claim = Claim(user.USER_ID, 0, new TravelExpDetailMaster { DSR_DTL_ID = approved[0].DSR_DTL_ID, AMOUNT = 100 }, new TravelFareMaster { AMOUNT = 50 },
                new TravelTiffinMaster { AMOUNT = 20 }, new TravelLodgingMaster { AMOUNT = 300 }, new TravelOtherMaster { AMOUNT = 5 });

            string code = expenses.InsertTravelExpenses(claim);
            int id = claim.TRAVELEXP_ID;
            Assert.Equal("TE" + id.ToString("D6"), code);
            Assert.Equal(3, approved.Count);
            Assert.Equal(475, Assert.Single(expenses.GetTravelExpenseByUserId(user.USER_ID)).TOTALAMOUNT);
            Assert.Equal(new decimal[] { 100, 50, 20, 300, 5 }, new[] { expenses.GetTravelExpBytrvlexpId(id)[0].AMOUNT, expenses.GetFareBytrvlexpId(id)[0].AMOUNT, expenses.GetTiffinExpBytrvlexpId(id)[0].AMOUNT, expenses.GetLodgingExpBytrvlexpId(id)[0].AMOUNT, expenses.GetOtherExpBytrvlexpId(id)[0].AMOUNT });
            Assert.Equal(approved[0].DSR_DTL_ID, Assert.Single(expenses.GetTravelExpById(user.USER_ID, id)).DSR_DTL_ID);
            Assert.Single(expenses.GetTravelExpDSRDTLByUserId(user.USER_ID, Day, Day.AddDays(1)));
            Assert.Equal(2, expenses.GetDSRDTLByUserId(user.USER_ID, Day, Day.AddDays(1), 0).Count);
            expenses.AddTravelAttechment(new TravelAttechmentMaster { TRAVELEXP_ID = id, FILENAME = "bill.pdf" });
            Assert.Single(expenses.GetTravelAttechmentList(id));
            expenses.DeleteTravelAttechment(id);
            Assert.Empty(expenses.GetTravelAttechmentList(id));
        }

        [Fact]
        public void AClaimOverADateAlreadyClaimedIsRefused()
        {
            TravelExpenseManager expenses = new TravelExpenseManager();
            expenses.InsertTravelExpenses(Claim(1, 2));

            Assert.Equal("A travel claim already covers these dates.", expenses.InsertTravelExpenses(Claim(1, 0)));
            Assert.Equal("A travel claim already covers 07-01-2026.", expenses.IsTravelDateExist(1, Day.AddDays(2)));
            Assert.Equal("", expenses.IsTravelDateExist(1, Day.AddDays(3)));
            Assert.StartsWith("TE", expenses.InsertTravelExpenses(Claim(2, 0)));
        }

        [Fact]
        public void TheNormAllowsItsAmountsPerClaimedDayAndCityClassAndCapsAClaimAboveIt()
        {
            UserMaster user = UserWithApprovedVisits();
            new TravelModeManager().Insert(new TravelModeMaster { TRAVELMODENAME = "Bus" });
            ZenviZoContext db = new ZenviZoContext();
            db.Save(new TravelComponentMaster { TRAVELCOMPONENTNAME = "Daily allowance", ISCITYCLASS = true });
            db.Save(new TravelComponentMaster { TRAVELCOMPONENTNAME = "Phone" });
            new TravelNormsManager().AddTravelNorm(new TravelNormsHDRMaster { DESIGNATION_ID = 4 }, new List<TravelNormsDTLMaster>
            {
                new TravelNormsDTLMaster { TRAVELCOMPONENT_ID = 1, CITYCLASS_ID = 1, AMOUNT = 300 },
                new TravelNormsDTLMaster { TRAVELCOMPONENT_ID = 1, CITYCLASS_ID = 2, AMOUNT = 200 },
                new TravelNormsDTLMaster { TRAVELCOMPONENT_ID = 2, AMOUNT = 50 }
            }, new List<TravelNorms_ModeMapMaster> { new TravelNorms_ModeMapMaster { TRAVELMODE_ID = 1 } });
            TravelExpenseManager expenses = new TravelExpenseManager();
            TravelExpHDRMaster claim = Claim(user.USER_ID, 1, new TravelExpDetailMaster { DSR_DTL_ID = 1, AMOUNT = 900 }, new TravelExpDetailMaster { DSR_DTL_ID = 2 }, new TravelExpDetailMaster { DSR_DTL_ID = 3 });
            expenses.InsertTravelExpenses(claim);

            Assert.Equal(new decimal[] { 600, 100 }, expenses.GetTravelNormedValue(claim.TRAVELEXP_ID, user.USER_ID).ConvertAll(n => n.NORMEDAMOUNT));
            TravelExpNormedValMaster allowed = expenses.GetAllowNormedValue(claim.TRAVELEXP_ID, user.USER_ID);
            Assert.Equal((700m, 900m, 700m), (allowed.NORMEDAMOUNT, allowed.CLAIMEDAMOUNT, allowed.ALLOWEDAMOUNT));
            Assert.Equal("Bus", Assert.Single(expenses.GetNormDTLById(user.USER_ID)).TRAVELMODENAME);
        }

        [Fact]
        public void TheApprovalLevelsOfAClaimComeFromItsDesignationWithTheirDecisions()
        {
            UserMaster user = UserWithApprovedVisits();
            new TravelModeManager().AddTravelApprovalDegignationMapping(new TravelApprovalHdrMaster { DESIGNATION_ID = 4 }, new List<TravelApprovalDtlMaster>
            {
                new TravelApprovalDtlMaster { LEVEL = 2, DESIGNATION_ID = 6 },
                new TravelApprovalDtlMaster { LEVEL = 1, DESIGNATION_ID = 5 }
            });
            TravelExpenseManager expenses = new TravelExpenseManager();
            TravelExpHDRMaster claim = Claim(user.USER_ID, 0);
            expenses.InsertTravelExpenses(claim);
            new ZenviZoContext().Save(new TravelExpApprovalMaster { TRAVELEXP_ID = claim.TRAVELEXP_ID, LEVEL = 1, STATUS = "A", APPROVEDBY = 3 });

            Assert.Equal(new[] { "A", null }, expenses.GetTravelApprovalList(claim.TRAVELEXP_ID).ConvertAll(a => a.STATUS));
            Assert.Equal(6, expenses.GetApprovalBytrvlexpId(claim.TRAVELEXP_ID, 2).DESIGNATION_ID);
        }

        [Fact]
        public void OtherExpensesEnteredByDateAreAttachedToAClaimLine()
        {
            UserMaster user = UserWithApprovedVisits();
            TravelExpenseManager expenses = new TravelExpenseManager();
            TravelExpHDRMaster claim = Claim(user.USER_ID, 0, new TravelOtherMaster { AMOUNT = 100.5m });
            string code = expenses.InsertTravelExpenses(claim);
            int otherId = expenses.TravelOtherExpBytravelCode(code)[0].TRAVELOTHER_ID;

            Assert.Equal("2 other expense(s) saved.", expenses.InsertOtherDtl("<rows><row EXPNAME=\"Parking\" AMOUNT=\"40.5\" /><row EXPNAME=\"Toll\" AMOUNT=\"60\" /></rows>", "2026-01-05", "E1", "1"));
            Assert.Equal("2 other expense(s) attached.", expenses.InsertUpdateOtherDTL(otherId, user.USER_ID, Day));
            List<TravelOtherDTLMaster> others = expenses.GetOtherDTLByDate(Day, user.USER_ID);
            Assert.Equal((100.5m, otherId), (others[0].AMOUNT + others[1].AMOUNT, others[1].TRAVELOTHER_ID.Value));
        }
    }
}
