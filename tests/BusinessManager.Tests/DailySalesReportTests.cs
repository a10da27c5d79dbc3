/*
 * Tests daily sales report plans through DSR_HDRManager and DSR_DTLManager. The tests cover saving
 * a plan with visits, approving and rejecting visits, editing and deleting a plan, and refusing a
 * second plan, or a reschedule, for a date that already has one. Plan builds one visit to customer
 * 1 per city for the given day and employee and returns the manager's answer.
 */
using System;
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
            return new DSR_DTLManager().insertdsrhdrdtl(new DSR_HDRMaster { PLANDATE = day }, cities.Select(c => new DSR_DTLMaster { CITY_ID = c, CUSTOMERTYPE_ID = 0, CUSTOMER_ID = 1 }).ToList(), 1, empId, "P");
        }

        [Fact]
        public void APlanIsSavedApprovedEditedAndDeletedWithItsVisitsAndCities()
        {
            new ZenviZoContext().Save(new DealerMaster { DEALERNAME = "Shah" });
            DSR_DTLManager visits = new DSR_DTLManager();

            // Three visits are saved for cities 3, 4 and 4, yet the attached city ids come back as
            // 3 and 4, each once.
            Assert.Equal("DSR000001", Plan(Day, 7, 3, 4, 4));
            Assert.Equal(new[] { 3, 4 }, new DSR_HDRManager().getAttachedCityIds(1));
            Assert.Equal("Shah", visits.GetdsrdtlByDsrDtlId_View(2).CUSTOMERNAME);
            // User 5 approves the first visit with "A" and then rejects the second with "R".
            Assert.Equal("1 visit(s) approved.", visits.ApproveDSRDTL(visits.Getdsr_dtllist(1).GetRange(0, 1), 5, "A"));
            visits.ApproveDSRDTL(visits.Getdsr_dtllist(1).GetRange(1, 1), 5, "R");
            Assert.Equal(("A", 5, "R"), (visits.GetById(1).STATUS, visits.GetById(1).APPROVEDBY, visits.GetById(2).STATUS));
            // Saving again with header id 1 and only the first visit keeps the plan code
            // DSR000001.
            Assert.Equal("DSR000001", visits.insertdsrhdrdtl(new DSR_HDRMaster { DSR_HDR_ID = 1, PLANDATE = Day }, visits.Getdsr_dtllist(1).GetRange(0, 1), 2, 7, "P"));
            Assert.Equal(3, new DSR_HDRManager().Deletedsr_hdr(1, "DSR000001"));
        }

        [Fact]
        public void ASecondPlanForADayIsRefusedAndSoIsReschedulingOntoIt()
        {
            Plan(Day, 7);
            Plan(Day.AddDays(1), 7);
            DSR_HDRManager plans = new DSR_HDRManager();

            Assert.Equal("A plan already exists for that date.", Plan(Day, 7));
            // Plan 2 is the next day's plan. Moving it onto Day, which already has plan 1, is
            // refused, while Day plus three is free.
            Assert.Equal("A plan already exists for that date.", plans.Rescheduledsr_hdr(2, Day, Day, Day, "9", 1));
            Assert.Equal("Plan rescheduled.", plans.Rescheduledsr_hdr(2, Day.AddDays(3), Day, Day, "9", 1));
        }
    }
}
