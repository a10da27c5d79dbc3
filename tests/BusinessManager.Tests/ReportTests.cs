/*
 * Exercises the report, sales-report and dashboard managers against one seeded sales area and
 * checks the figures they return. The constructor saves a shared geography, dealer, prospect, part
 * and employee set. Each test then adds its own transactions and compares a column of the returned
 * DataSet with values worked out by hand from that data. Rows refer to earlier rows by identity
 * values 1, 2, … taken in save order, so reordering arguments to Save changes which rows link up.
 * The last test also writes each Excel export to a temp file and reads it back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using BusinessManager.Entities;
using BusinessObject;
using DataAccess;
using OfficeOpenXml;
using Xunit;

namespace BusinessManager.Tests
{
    public class ReportTests : TestDatabase
    {
        /// <summary>
        /// Day is a mid-month date inside the reports' range; _march runs from Day minus nine days,
        /// 1 March, to End, 31 March.
        /// </summary>
        static readonly DateTime Day = new DateTime(2026, 3, 10), End = new DateTime(2026, 3, 31);
        readonly ReportMaster _march = new ReportMaster { USER_ID = 1, FROMDATE = Day.AddDays(-9), TODATE = End };
        readonly ReportManager _reports;

        public ReportTests()
        {
            // User 1's area is city 1, Pune, which sits in district 1, state 1 and zone North. The
            // second city, and the dealer placed in it, lie outside that area, and several
            // expected figures below leave that dealer's order out. Part 1 has MRP 100 and stock
            // 7, and employee Ravi is linked to user 1.
            Save(new UserAreaMaster { USER_ID = 1, CITY_ID = 1 }, new ZoneMaster { ZONENAME = "North" }, new ZoneStateMaster { ZONE_ID = 1, STATE_ID = 1 }, new StateMaster(), new DistrictMaster { STATE_ID = 1 },
                new CityMaster { CITYNAME = "Pune", DISTRICT_ID = 1 }, new CityMaster { DISTRICT_ID = 1 }, new DealerMaster { DEALERCODE = "D1", CITY_ID = 1 }, new DealerMaster { CITY_ID = 2 },
                new ProspectTypeMaster { PROSPECTTYPENAME = "Retailer" }, new ProspectMaster { PROSPECTTYPE_ID = 1, CITY_ID = 1 }, new PartMaster { MRP = 100, PLANT_ID = 1, STOCK = 7 },
                new EmployeeMaster { EMPNAME = "Ravi", PLANT_ID = 1 }, new UserMaster { EMP_ID = 1 });
            _reports = new ReportManager();
        }

        static void Save(params object[] rows)
        {
            // Each row goes through a new context's Save, in argument order, so identities follow
            // the order rows are listed.
            Array.ForEach(rows, new ZenviZoContext().Save);
        }

        static void Is(DataSet data, string column, params object[] expected)
        {
            // Compares one column of the DataSet's last table, row by row in the order returned,
            // so the expected values must also follow the report's row order.
            Assert.Equal(expected, data.Tables[data.Tables.Count - 1].AsEnumerable().Select(r => r[column]));
        }

        [Fact]
        public void OrdersSalesSchemesAndDashboardsSumTheAreasFigures()
        {
            // Order 1 is dealer D1's approved order (status 2) for five parts at 100 with scheme
            // discount 10. Order 2 belongs to dealer 2, outside the area, and order 3 is the
            // prospect's single part. The invoice bills two parts to D1 for 200, and the scheme's
            // slabs give 5 from quantity 1 and 8 from quantity 10.
            Save(new SalesOrderMaster { FROM_ID = 1, CUSTOMERTYPE_ID = 0, PO_DATE = Day, PO_STATUS = 2 }, new SalesOrderDetailMaster { PO_ID = 1, PART_ID = 1, QUANTITY = 5, PRICE = 100, SCHEMEDISCOUNT = 10 },
                new SalesOrderMaster { FROM_ID = 2, CUSTOMERTYPE_ID = 0, PO_DATE = Day }, new SalesOrderDetailMaster { PO_ID = 2, PART_ID = 1, QUANTITY = 9, PRICE = 100 },
                new SalesOrderMaster { FROM_ID = 1, CUSTOMERTYPE_ID = 1, PO_DATE = Day }, new SalesOrderDetailMaster { PO_ID = 3, PART_ID = 1, QUANTITY = 1, PRICE = 100 },
                new Invoice_HDRMaster { DEALER_ID = 1, INVOICEDATE = Day, INVOICEAMOUNT = 200 }, new Invoice_DTLMaster { INVOICE_ID = 1, PART_ID = 1, QUANTITY = 2, AMOUNT = 200 },
                new DealerTargetMaster { DEALER_ID = 1, YEAR = 2026, TARGETAMOUNT = 1000 }, new SAP_DAInfoMaster { CUSTOMERNUMBER = "D1", DANUMBER = "DA1" }, new SAP_DAInfoMaster { CUSTOMERNUMBER = "D1", INVOICENUMBER = "I1" },
                new SchemeHDRMaster { FROMDATE = Day, TODATE = End }, new SchemePartyDetailMaster { SCHEME_ID = 1, DEALER_ID = 1 }, new SchemeItemDetailMaster { SCHEME_ID = 1, PART_ID = 1 },
                new SchemeSlabDetailMaster { SCHEME_ID = 1, FROMQTY = 1, DISCOUNT = 5 }, new SchemeSlabDetailMaster { SCHEME_ID = 1, FROMQTY = 10, DISCOUNT = 8 });

            // 450 is order 1 after its discount and 100 is the prospect order; dealer 2's 9 × 100
            // = 900 is not expected here.
            Is(_reports.GetReportByFilter(_march), "AMOUNT", 450.0, 100.0);
            // Status "2" matches only order 1.
            Assert.Single(_reports.GetSaleOrderReportByFilter(new ReportMaster { USER_ID = 1, STATUS = "2" }).Tables[0].Rows);
            // Pending quantity is ordered less invoiced: D1 ordered 5 and was invoiced 2, giving
            // 3; the prospect's 1 was never invoiced.
            Is(_reports.GetPendingOrderReportByFilter(_march), "PENDINGQTY", 3.0, 1.0);
            // The single invoice's 200.
            Is(_reports.GetDispatchOrderHDRByFilter(_march), "AMOUNT", 200.0);
            Is(_reports.GetVolumeSchemeReportData(_march), "DISCOUNT", 5.0);
            // MRP 100 less each slab's discount gives 100 - 5 = 95 and 100 - 8 = 92.
            Is(_reports.GetSchemePriceListReportData(_march), "PRICE", 95.0, 92.0);

            SaleReportManager sales = new SaleReportManager();
            // Expects one row for the whole range, labelled by year and month.
            Is(sales.GetSaleReportData(Day, End, 1, null, null, "DEALER"), "PERIOD", "2026-03");
            // The only invoice is a dealer's, so no prospect sales are expected.
            Assert.Empty(sales.GetSaleRegister(Day, End, 1, null, null, "Prospect").Tables[0].Rows);
            // With these extra filter arguments both dealers' orders come back: 450 and 9 × 100 =
            // 900.
            Is(sales.GetOrderVsSale(Day, End, 1, 3, "1", "Dealer"), "ORDERVALUE", 450.0, 900.0);
            Is(sales.GetOrderVsSale(Day, End, 1, null, null, "Prospect"), "ORDERVALUE", 100.0);
            // Achieved is the 200 invoiced to D1 against its 1000 target.
            Is(sales.GetTgtVsAch(Day, End, 1, null, null, "Dealer"), "ACHIEVED", 200.0);
            Is(sales.GetProductWiseSale(Day, End, 1, null, null, "Dealer"), "QUANTITY", 2.0);
            Is(sales.GetNPD(1, "2026"), "QUANTITY", 2.0);
            // Only DA1 is expected, not the row carrying invoice number I1.
            Is(sales.GetPendingDa(null, null, 1, null, null, "Dealer"), "DANUMBER", "DA1");
            // Part 1's stock of 7.
            Is(sales.GetStockPricList(1), "STOCK", 7.0);

            DashboardManager dashboards = new DashboardManager();
            // Expected: 2 orders in the area, 450 + 100 = 550 of order value, 200 invoiced, and
            // two zero columns.
            Assert.Equal(new object[] { 2, 550.0, 200.0, 0, 0 }, dashboards.GetDashboardDetailApi(1).Tables[0].Rows[0].ItemArray);
            Is(dashboards.GetBudgetDashboardData(new DashboardMaster { USER_ID = 1 }, 1), "TARGET", 1000.0);
            Is(dashboards.GetSalesDashboardData(new DashboardMaster { USER_ID = 1 }, 2), "SALEVALUE", 200.0);
        }

        [Fact]
        public void ClaimsAndAccountsAreSummedAndAged()
        {
            // Claim 1 (status 3) has lines of 2 and 1 parts and claim 2 (status 4) one line of 4.
            // D1's statement holds 500 and -200, and two outstanding documents of 300 and 50 are
            // dated 1 January and Day.
            Save(new ClaimHdrMaster { DEALER_ID = 1, CLAIMDATE = Day, CLAIMSTATUSID = 3 }, new ClaimDtlMaster { CLAIM_ID = 1, PART_ID = 1, QUANTITY = 2 }, new ClaimDtlMaster { CLAIM_ID = 1, PART_ID = 1, QUANTITY = 1 },
                new ClaimHdrMaster { DEALER_ID = 1, CLAIMDATE = Day, CLAIMSTATUSID = 4 }, new ClaimDtlMaster { CLAIM_ID = 2, PART_ID = 1, QUANTITY = 4 },
                new AccountStatementMaster { CUSTOMERNUMBER = "D1", POSTINGDATE = Day.AddDays(-30), AMOUNT = 500 }, new AccountStatementMaster { CUSTOMERNUMBER = "D1", POSTINGDATE = Day, AMOUNT = -200 },
                new AccountOutstandingMaster { CUSTOMERNUMBER = "D1", AMOUNT = 300, DOCUMENTDATE = new DateTime(2026, 1, 1) }, new AccountOutstandingMaster { CUSTOMERNUMBER = "D1", AMOUNT = 50, DOCUMENTDATE = Day });

            // Claim amounts are quantity times part 1's MRP of 100: claim 1 is 3 × 100 = 300,
            // claim 2 is 4 × 100 = 400.
            Is(_reports.GetClaimReportByFilter(_march), "AMOUNT", 300.0, 400.0);
            // Filtering on status 4 keeps only claim 2.
            Is(_reports.GetClaimReportByFilter(new ReportMaster { USER_ID = 1, STATUS = "4" }), "QUANTITY", 4.0);
            Is(_reports.GetClaimDtlByClaimId(1), "QUANTITY", 2.0, 1.0);
            // Both claims together, 300 + 400 = 700.
            Is(_reports.GetSaleReturnClaimSummary(_march), "AMOUNT", 700.0);
            Is(_reports.GetRecivedRejectedWiseClaimSummary(_march), "QUANTITY", 3.0, 4.0);
            // 500 - 200 = 300.
            Is(_reports.GetAccountStatementReportByFilter(_march), "BALANCE", 300.0);
            // 300 + 50 = 350.
            Is(_reports.GetAccountOutstandingReportByFilter(_march), "OUTSTANDING", 350.0);
            // 1 January is 68 days before Day and 89 before End, so it falls in 61-90 against
            // either date; the document dated Day falls in 0-30.
            Is(_reports.GetBillWiseAgeingReportByFilter(_march), "BUCKET", "61-90", "0-30");
        }

        [Fact]
        public void ComplaintsDecidedWithinTheirCaseTypesDaysAreHits()
        {
            // Case type Leak allows 2 days. Complaint 1 was approved 2 days after it was raised
            // and complaint 2 was decided after 3. Complaint 3 is a still-submitted one from
            // customer type 1 with no date set.
            Save(new CaseTypeMaster { CASETYPENAME = "Leak", APPROVALDAYS = 2 },
                new Complaint_HDRMaster { CASETYPE_ID = 1, CUSTOMER_ID = 1, COMPLAINTDATE = Day, STATUS = "Approved" }, new Complaint_ApprovalMaster { COMPLAINTID = 1, APPROVALDATE = Day.AddDays(2) },
                new Complaint_HDRMaster { CASETYPE_ID = 1, CUSTOMER_ID = 1, COMPLAINTDATE = Day, STATUS = "Rejected" }, new Complaint_ApprovalMaster { COMPLAINTID = 2, APPROVALDATE = Day.AddDays(3) },
                new Complaint_HDRMaster { CASETYPE_ID = 1, CUSTOMER_ID = 1, CUSTOMERTYPE_ID = 1, STATUS = "Submitted" });

            // Only complaint 2 overran its 2 days, so there is one miss.
            Is(_reports.GetHitandMissSummaryReportByFilter(_march), "MISS", 1);
            Assert.Equal(new object[] { "North", 1, 1, 2, 1, 1 }, _reports.GetComplaintHitAndMissDetailReportByFilter(_march).Tables[0].Rows[0].ItemArray);
            Is(_reports.GetCustomerComplaintReportByFilter(new ReportMaster { USER_ID = 1 }), "COMPLAINTS", 1, 2);
            // Expects only the two complaints dated within the range, in this order.
            Is(_reports.GetComplaintStatusSummaryReportByFilter(_march), "STATUS", "Approved", "Rejected");
            // Filtering on Submitted keeps complaint 3, reported under zone North.
            Is(_reports.GetComplaintStatusCaseZoneReportByFilter(new ReportMaster { USER_ID = 1, STATUS = "Submitted" }), "ZONENAME", "North");
            Is(_reports.GetComplaintReportData(1, 2), "COMPLAINTID", 2);
            Is(new DashboardManager().GetComplaintDashboardData(new DashboardMaster { USER_ID = 1 }), "COMPLAINTS", 1, 1, 1);
            // A TODATE the day before Day leaves no complaint in the list.
            Assert.Empty(_reports.GetComplaintListByFilter(new ReportMaster { USER_ID = 1, TODATE = Day.AddDays(-1) }).Tables[0].Rows);
        }

        [Fact]
        public void VisitsAndTravelAreReportedAndExportsWriteWorkbooks()
        {
            // One plan on Day for employee 1 with a dealer visit worth 50 and a prospect visit,
            // both in city 1; the travel claim has a 30 line on visit 1 and a 40 fare.
            Save(new DSR_HDRMaster { EMP_ID = 1, PLANDATE = Day }, new DSR_DTLMaster { DSR_HDR_ID = 1, CUSTOMERTYPE_ID = 0, CITY_ID = 1, ORDERVALUE = 50 },
                new DSR_DTLMaster { DSR_HDR_ID = 1, CUSTOMER_ID = 1, CUSTOMERTYPE_ID = 1, CITY_ID = 1 }, new TravelExpHDRMaster { USER_ID = 1 },
                new TravelExpDetailMaster { TRAVELEXP_ID = 1, DSR_DTL_ID = 1, AMOUNT = 30 }, new TravelFareMaster { TRAVELEXP_ID = 1, AMOUNT = 40 });

            DataSet tracking = _reports.GetDailyTrackingReport(_march);
            // The first table lists each employee: id 1, Ravi.
            Assert.Equal(new object[] { 1, "Ravi" }, tracking.Tables[0].Rows[0].ItemArray);
            Assert.Equal(new object[] { 1, Day, 2, "P", 1, 1, 0, 50.0, 31, 1, 2, 2.0, 1, 1, 0, 50.0 }, tracking.Tables[1].Rows[0].ItemArray);
            // One row per visit line.
            Assert.Equal(2, _reports.GetDsrReportData(_march).Tables[0].Rows.Count);
            // The travel line's visit is in city 1, Pune.
            Is(_reports.GetTravelReportById(1), "CITYNAME", "Pune");
            // The fare's 40 comes before the detail line's 30.
            Is(_reports.GetTravelCommanReportById(1), "AMOUNT", 40.0, 30.0);

            // GetTempFileName creates an empty file; the exports write to that name with .xlsx
            // added, a path that does not yet exist.
            string path = Path.GetTempFileName() + ".xlsx";
            DataTable zones = new DataTable { Columns = { "ZONE", "Hit_Leak" }, Rows = { { "North", 1 } } };
            Action[] exports = { () => tracking.ExportToExcel_DailySaleReport("T", path, Color.Red, Day), () => zones.ExportToExcel("T", path, Color.Red), () => zones.NewExportToExcel("T", path, Color.Red),
                () => zones.ExportToExcelHitAndMissDetailReport("T", path, Color.Red), () => zones.EmptyExportToExcel("T", path, Color.Red) };
            // For each export, in order: the value expected at the given row and column of Sheet1;
            // the empty export writes its message at row 2.
            string[] cells = { "P", "North", "North", "North", "Record not founds" };
            int[] rows = { 6, 3, 4, 4, 2 }, columns = { 16, 1, 1, 1, 1 };
            // Fixes the current culture so any culture-dependent formatting in the exports comes
            // out the same on every machine.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            for (int i = 0; i < exports.Length; i++)
            {
                exports[i]();
                ExcelRange cell = new ExcelPackage(new FileInfo(path)).Workbook.Worksheets["Sheet1"].Cells;
                // Every export writes the title at A1.
                Assert.Equal("T", cell[1, 1].Value);
                Assert.Equal(cells[i], cell[rows[i], columns[i]].Value);
                // Deleting the file lets the next export start from a new workbook.
                File.Delete(path);
            }
            // The temp folder itself is not a writable file path, so the export is expected to
            // throw.
            Assert.ThrowsAny<Exception>(() => zones.ExportToExcel("T", Path.GetTempPath(), Color.Red));
        }
    }
}
