using System;
using System.Collections.Generic;
using System.Linq;
using BusinessManager.Entities;
using BusinessObject;
using DataAccess;
using Xunit;

namespace BusinessManager.Tests
{
    public class DailySalesReportTests : TestDatabase
    {
        static readonly DateTime Day = new DateTime(2026, 1, 5);

        static string Plan(DateTime day, int empId, params int[] cities)
        {
            return new DSR_DTLManager().insertdsrhdrdtl(new DSR_HDRMaster { PLANDATE = day, CREATEDBY = 9 }, Array.ConvertAll(cities, c => new DSR_DTLMaster { CITY_ID = c }).ToList(), 1, empId, "P");
        }

        [Fact]
        public void APlanIsSavedWithItsVisitsAndCitiesAndReadByUserAreaCodeAndDate()
        {
            ZenviZoContext db = new ZenviZoContext();
            DealerMaster dealer = new DealerMaster { DEALERNAME = "Shah Motors" };
            MarketVisitTypeMaster visitType = new MarketVisitTypeMaster { MARKETVISITTYPENAME = "Collection" };
            UserMaster user = new UserMaster { USERCODE = "u1", EMP_ID = 7 };
            db.Save(dealer);
            db.Save(visitType);
            db.Save(user);
            db.Save(new UserAreaMaster { USER_ID = user.USER_ID, CITY_ID = 3 });
            db.Save(new Employee_Address { EMP_ID = 7, CITY_ID = 3 });
            DSR_DTLManager visits = new DSR_DTLManager();
            DSR_HDRManager plans = new DSR_HDRManager();
            List<DSR_DTLMaster> planned = new List<DSR_DTLMaster>
            {
                new DSR_DTLMaster { CUSTOMERTYPE_ID = 0, CUSTOMER_ID = dealer.DEALER_ID, CITY_ID = 3, MARKETVISITTYPE_ID = visitType.MARKETVISITTYPE_ID },
                new DSR_DTLMaster { CUSTOMERTYPE_ID = 2, CITY_ID = 4 }
            };

            string code = visits.insertdsrhdrdtl(new DSR_HDRMaster { PLANDATE = Day, CREATEDBY = 9 }, planned, 1, 7, "P");

            DSR_HDRMaster plan = plans.GetExistingDsrForDate(Day.AddHours(10), user.USER_ID);
            Assert.Equal("DSR" + plan.DSR_HDR_ID.ToString("D6"), code);
            Assert.Equal(new[] { 3, 4 }, plans.getAttachedCityIds(plan.DSR_HDR_ID));
            Assert.Equal(2, visits.GetAlldsr_dtllist(code).Count);
            Assert.Equal(new int?[] { 3 }, visits.Getdsr_dtllist(plan.DSR_HDR_ID, user.USER_ID).ConvertAll(v => v.CITY_ID));
            Assert.Equal(plan.DSR_HDR_ID, Assert.Single(plans.GetDSR_listByUserArea(user.USER_ID)).DSR_HDR_ID);
            Assert.Single(plans.Getdsr_hdrlist("9", Day, Day, "P"));
            Assert.Empty(plans.Getdsr_hdrlist("9", Day.AddDays(1), null, "P"));
            DSR_DTLMaster view = visits.GetdsrdtlByDsrDtlId_View(planned[0].DSR_DTL_ID);
            Assert.Equal(("Shah Motors", "Collection"), (view.CUSTOMERNAME, view.MARKETVISITTYPENAME));
        }

        [Fact]
        public void ASecondPlanForTheSameDayIsRefusedWhileAnEditReplacesTheVisits()
        {
            string code = Plan(Day, 7, 1, 2);
            DSR_DTLManager visits = new DSR_DTLManager();
            DSR_HDRMaster plan = new DSR_HDRManager().GetDSRHdrByEmpIdAndPlanDate(7, Day);

            Assert.Equal("A plan already exists for that date.", Plan(Day, 7, 3));
            Assert.Equal(code, visits.insertdsrhdrdtl(plan, visits.Getdsr_dtllist(plan.DSR_HDR_ID).GetRange(1, 1), 2, 7, "P"));
            Assert.Equal(new int?[] { 2 }, visits.Getdsr_dtllist(plan.DSR_HDR_ID).ConvertAll(v => v.CITY_ID));
            Assert.StartsWith("DSR", Plan(Day, 8, 3));
        }

        [Fact]
        public void ReschedulingOntoADayThatHasAPlanIsRefused()
        {
            Plan(Day, 7);
            Plan(Day.AddDays(1), 7);
            DSR_HDRManager plans = new DSR_HDRManager();
            int id = plans.GetDSRHdrByEmpIdAndPlanDate(7, Day.AddDays(1)).DSR_HDR_ID;

            Assert.Equal("A plan already exists for that date.", plans.Rescheduledsr_hdr(id, Day, Day, Day, "9", 1));
            Assert.Equal("Plan rescheduled.", plans.Rescheduledsr_hdr(id, Day.AddDays(3), Day.AddHours(9), Day.AddHours(18), "9", 2));
            Assert.Equal(Day.AddDays(3), plans.GetByPlanHdrId(id).PLANDATE);
        }

        [Fact]
        public void DeletingAPlanCountsItselfItsVisitsAndItsCities()
        {
            string code = Plan(Day, 7, 1, 2, 2);
            DSR_HDRManager plans = new DSR_HDRManager();
            int id = plans.GetDSRHdrByEmpIdAndPlanDate(7, Day).DSR_HDR_ID;

            Assert.Equal(0, plans.Deletedsr_hdr(id, "DSR999999"));
            Assert.Equal(6, plans.Deletedsr_hdr(id, code));
            Assert.Null(plans.GetByPlanHdrId(id));
        }

        [Fact]
        public void ApprovingAndRejectingVisitsRecordsTheDecisionAndWhoMadeIt()
        {
            Plan(Day, 7, 1, 2);
            DSR_DTLManager visits = new DSR_DTLManager();
            List<DSR_DTLMaster> planned = visits.GetAlldsr_dtllist();

            Assert.Equal("1 visit(s) approved.", visits.ApproveDSRDTL(planned.GetRange(0, 1), 5, "A"));
            Assert.Equal("1 visit(s) rejected.", visits.ApproveDSRDTL(planned.GetRange(1, 1), 5, "R"));
            DSR_DTLMaster approved = visits.GetById(planned[0].DSR_DTL_ID);
            Assert.Equal(("A", 5), (approved.STATUS, approved.APPROVEDBY));
            Assert.NotNull(approved.APPROVEDDATE);
            Assert.Equal("R", visits.GetPlandtlByPlanDtlId(planned[1].DSR_DTL_ID).STATUS);
        }
    }
}
