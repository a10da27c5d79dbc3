/*
 * Checks sales-order and scheme handling against a fresh database seeded with plant PL1, part P-1
 * at MRP 100 in family 1, dealer D1 in city 1 and one dealer address. Order inserts an order
 * through SalesOrderManager, and the first one is numbered PO000001. The tests then push orders
 * with PushPOtoSAP, apply scheme slabs, map part-number tables to order lines and add delivery
 * schedules. Identity values follow save order, so the ids passed around depend on the sequence of
 * Save calls.
 */
using System;
using System.Data;
using System.Linq;
using BusinessManager.Entities;
using BusinessObject;
using DataAccess;
using Xunit;

namespace BusinessManager.Tests
{
    public class SalesTests : TestDatabase
    {
        readonly SalesOrderManager _orders;

        public SalesTests()
        {
            _orders = new SalesOrderManager();
            ZenviZoContext db = new ZenviZoContext();
            db.Save(new PlantMaster { PLANTCODE = "PL1" });
            db.Save(new PartMaster { PARTNUMBER = "P-1", PLANT_ID = 1, MRP = 100, PARTFAMILY_ID = 1 });
            db.Save(new DealerMaster { DEALERCODE = "D1", CITY_ID = 1 });
            db.Save(new DealerAddressMaster { DEALER_ID = 1 });
        }

        /// <summary>
        /// Inserts an order from dealer 1 dated 10 June 2026 with one line of 4 parts at 100 and
        /// scheme discount 5, and returns the header as the manager left it.
        /// </summary>
        SalesOrderMaster Order(int status)
        {
            SalesOrderMaster order = new SalesOrderMaster { FROM_ID = 1, CUSTOMERTYPE_ID = 0, DEALER_ADDRESS_ID = 1, PO_TYPE_ID = 1, PO_STATUS = status, PO_DATE = new DateTime(2026, 6, 10) };
            _orders.insertSalesOrder(order, [new() { PART_ID = 1, QUANTITY = 4, PRICE = 100, SCHEMEDISCOUNT = 5 }]);
            return order;
        }

        [Fact]
        public void OnlyApprovedOrdersArePushedToSap()
        {
            // Status 2 is the approved order pushed below.
            SalesOrderMaster approved = Order(2);
            // Saved after the order, these give city 1 a state with code MH and part family 1 a
            // category with code BRK, which the returned row reads through.
            Array.ForEach(new object[] { new StateMaster { STATECODE = "MH" }, new DistrictMaster { STATE_ID = 1 }, new CityMaster { DISTRICT_ID = 1 }, new ProductCategoryMaster { CATEGORYCODE = "BRK" }, new SubCategoryMaster { PRODUCTCATEGORY_ID = 1 }, new PartFamilyMaster { SUBCATEGORY_ID = 1 } }, new ZenviZoContext().Save);
            SAPSalesOrderMaster row = Assert.Single(_orders.GetSalesOrderDetailByPoNumber("PO000001"));
            // Value is 4 × 100 = 400 less 20 of scheme discount, 380.
            Assert.Equal(("D1", "PL1", 380m, "MH", "BRK"), (row.DealerCode, row.PlantCode, row.Value, row.StateCode, row.CATEGORYCODE));

            // An empty string marks a successful push; an unknown PO number gives ERROR.
            Assert.Equal("", _orders.PushPOtoSAP(approved, "PO000001"));
            Assert.Equal("ERROR", _orders.PushPOtoSAP(approved, "PO000009"));
            // Status 1 is not approved, so its SAPMESSAGE is expected to stay null while the
            // pushed order's becomes TRUE.
            _orders.PushPOtoSAP(Order(1), "PO000002");
            Assert.Equal("TRUE", _orders.GetOrderByOrderNumber("PO000001").SAPMESSAGE);
            Assert.Null(_orders.GetOrderByOrderNumber("PO000002").SAPMESSAGE);
        }

        [Fact]
        public void ApprovedSchemesGiveTheBestSlabReached()
        {
            SchemeApplicatorManager schemes = new SchemeApplicatorManager();
            // Dated today so the scheme is in force for the discount lookups.
            SchemeHDRMaster scheme = new SchemeHDRMaster { FROMDATE = DateTime.Today, TODATE = DateTime.Today, APPLYON_ID = 1 };
            // Part family 1 falls in subcategory 3, which item group 4 covers, so P-2 (part 2)
            // reaches the scheme through the item group; P-3 (part 3) has no family and does not.
            new ZenviZoContext().Save(new PartFamilyMaster { SUBCATEGORY_ID = 3 });
            new ZenviZoContext().Save(new PartMaster { PARTNUMBER = "P-2", PARTFAMILY_ID = 1 });
            new ZenviZoContext().Save(new ItemGroupDetailMaster { ITEMGROUP_ID = 4, SUBCATEGORY_ID = 3 });
            new ZenviZoContext().Save(new PartMaster { PARTNUMBER = "P-3" });
            // Dealer 1, part 1, slabs of 5 from quantity 10 and 8 from 50, and item group 4.
            schemes.AddSchemeApplicator(scheme, [new() { DEALER_ID = 1 }], [new() { PART_ID = 1 }], [new() { FROMQTY = 10, DISCOUNT = 5 }, new() { FROMQTY = 50, DISCOUNT = 8 }], [new() { ITEMGROUP_ID = 4 }], null, "Create", 7, "");
            Assert.Equal("SC000001", Assert.Single(schemes.GetAllSchemeHDRList(2, 0)).SCHEMECODE);
            // A new scheme is not yet approved, so dealer 1 does not see it.
            Assert.Empty(schemes.GetSchemeHDRListByDealerId(1, "Dealer"));

            // Status A approves it.
            scheme.STATUS = "A";
            schemes.UpdateScheme(scheme);
            Assert.Single(schemes.GetSchemeHDRListByDealerId(1, "Dealer"));
            Assert.Equal(1, schemes.CheckDealerPartExist(1, "1,2", "1").Rows.Count);
            // Quantity 9 is below the first slab, 49 reaches only the 10 slab and 60 reaches the
            // 50 slab, giving 0, 5 and 8.
            Assert.Equal(new decimal?[] { 0, 5, 8 }, new[] { 9f, 49f, 60f }.Select(q => schemes.GetItemLineDiscount(1, 1, 0, q).SCHEMEDISCOUNT));
            Assert.Equal(new decimal?[] { 5, 0 }, new[] { 2, 3 }.Select(p => schemes.GetItemLineDiscount(p, 1, 0, 10).SCHEMEDISCOUNT));
            // "1:10" is part 1 at quantity 10, earning 5; passing Prospect instead yields 0.
            Assert.Equal(5, _orders.ApplySchemeOnPO("1", "1:10").Single().SCHEMEDISCOUNT);
            Assert.Equal(0, _orders.ApplySchemeOnPO("1", "1:10", "Prospect").Single().SCHEMEDISCOUNT);
        }

        [Fact]
        public void UnknownPartNumbersAreNamed()
        {
            // Part numbers match regardless of case: p-1 finds P-1 at its MRP of 100, while NOPE
            // is left out and named in the error.
            DataTable parts = new DataTable { Columns = { "PARTNUMBER", "QUANTITY" }, Rows = { { "p-1", "2" }, { "NOPE", "1" } } };
            string error = null;
            DataTable lines = _orders.GetOrderDetailByPartTable(parts, 1, 1, 0, 0, "U1", ref error, "Dealer").Tables[0];
            Assert.Equal((1, 100m), (lines.Rows.Count, lines.Rows[0].Field<decimal>("PRICE")));
            Assert.Equal("Unknown part numbers: NOPE", error);
        }

        [Fact]
        public void ScheduleDatesMayNotPrecedeTheOrderDate()
        {
            int poId = Order(0).PO_ID;
            // Two schedule rows, 3 and 5, the first on the order date itself.
            DataTable schedule = new DataTable { Columns = { "SCHEDULEDATE", "QUANTITY" }, Rows = { { "2026-06-10", "3" }, { "2026-07-01", "5" } } };
            Assert.Equal("Saved", _orders.insertScheduleDtail(1, poId, 100, 5, schedule));
            // Price 90 with quantity 0; the expected quantity of 8 on the second line comes from
            // the schedule rows, 3 + 5.
            Assert.Equal("Saved", _orders.insertScheduleDtail(2, poId, 90, 0, schedule));
            Assert.Equal((8m, 90m), (_orders.GetOrderDetailByOrderID(poId)[1].QUANTITY, _orders.GetOrderDetailByOrderID(poId)[1].PRICE));
            schedule.Rows.Add("2026-06-09", "1");
            Assert.NotEqual("Saved", _orders.insertScheduleDtail(1, poId, 100, 5, schedule));
            Assert.Equal(2, _orders.GetScheduleDetailofItem(1, _orders.GetOrderDetailByOrderID(poId)[0].PO_DTL_ID).Count);
        }
    }
}
