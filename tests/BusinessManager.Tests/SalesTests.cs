using System;
using System.Data;
using BusinessManager.Entities;
using BusinessObject;
using DataAccess;
using Xunit;

namespace BusinessManager.Tests
{
    public class SalesTests : TestDatabase
    {
        readonly SalesOrderManager _orders;
        readonly SchemeApplicatorManager _schemes;

        public SalesTests()
        {
            _orders = new SalesOrderManager();
            _schemes = new SchemeApplicatorManager();
            ZenviZoContext db = new ZenviZoContext();
            db.Save(new PlantMaster { PLANTCODE = "PL1" });
            db.Save(new PartMaster { PARTNUMBER = "P-1", PLANT_ID = 1, MRP = 100 });
            db.Save(new DealerMaster { DEALERCODE = "D1" });
            db.Save(new DealerAddressMaster { DEALER_ID = 1 });
        }

        SalesOrderMaster Order(int status)
        {
            SalesOrderMaster order = new SalesOrderMaster { FROM_ID = 1, CUSTOMERTYPE_ID = 0, DEALER_ADDRESS_ID = 1, PO_TYPE_ID = 1, PO_STATUS = status, PO_DATE = new DateTime(2026, 6, 10, 15, 0, 0) };
            _orders.insertSalesOrder(order, [new() { PART_ID = 1, QUANTITY = 4, PRICE = 100, SCHEMEDISCOUNT = 5 }]);
            return order;
        }

        void Scheme(string status)
        {
            SchemeHDRMaster scheme = new SchemeHDRMaster { SCHEMENAME = "Monsoon", FROMDATE = DateTime.Today, TODATE = DateTime.Today, APPLYON_ID = 1 };
            _schemes.AddSchemeApplicator(scheme, [new() { DEALER_ID = 1 }], [new() { PART_ID = 1 }], [new() { FROMQTY = 10, DISCOUNT = 5 }, new() { FROMQTY = 50, DISCOUNT = 8 }], null, null, "Create", 7, "");
            scheme.STATUS = status;
            _schemes.UpdateScheme(scheme);
        }

        [Fact]
        public void AnApprovedOrderIsSavedReadBackAndPushedToSap()
        {
            SalesOrderMaster order = Order(2);

            Assert.Equal(4m, Assert.Single(_orders.GetOrderDetailByOrderID(order.PO_ID)).QUANTITY);
            SAPSalesOrderMaster row = Assert.Single(_orders.GetSalesOrderDetailByPoNumber("PO000001"));
            Assert.Equal(("D1", "P-1", "PL1", 380m, 20m), (row.DealerCode, row.SapPartNumber, row.PlantCode, row.Value, row.SchemeAmount));
            Assert.Equal("", _orders.PushPOtoSAP(order, "PO000001"));
            Assert.Equal("TRUE", _orders.GetOrderByOrderNumber("PO000001").SAPMESSAGE);
            Assert.Empty(_orders.GetAllPendingOrder());
        }

        [Fact]
        public void AnOrderNotYetApprovedIsNotPushed()
        {
            SalesOrderMaster order = Order(1);
            _orders.PushPOtoSAP(order, order.PO_NUMBER);
            Assert.Null(_orders.GetSalesOrdrerByID(order.PO_ID).SAPMESSAGE);
        }

        [Fact]
        public void SchemesWaitForApprovalAndThenReachTheirDealersAndParts()
        {
            Scheme("P");
            Assert.Equal("SC000001", Assert.Single(_schemes.GetAllSchemeHDRList(2, 0)).SCHEMECODE);
            Assert.False(_schemes.IsSchemeNameAllow("MONSOON", 0));
            Assert.Empty(_schemes.GetSchemeHDRListByDealerId(1, "Dealer"));

            Scheme("A");
            Assert.Single(_schemes.GetSchemeHDRListByDealerId(1, "Dealer"));
            Assert.Equal(1, _schemes.CheckDealerPartExist(1, "1,2", "1").Rows.Count);
            Assert.Equal(0, _schemes.CheckDealerPartExist(2, "1", "1").Rows.Count);
        }

        [Fact]
        public void TheLineDiscountIsThatOfTheBestSlabTheQuantityReaches()
        {
            Scheme("A");
            Assert.Equal(0m, _schemes.GetItemLineDiscount(1, 1, 0, 9).SCHEMEDISCOUNT);
            Assert.Equal(5m, _schemes.GetItemLineDiscount(1, 1, 0, 49).SCHEMEDISCOUNT);
            Assert.Equal(8m, _schemes.GetItemLineDiscount(1, 1, 0, 60).SCHEMEDISCOUNT);
            Assert.Equal(0m, _schemes.GetItemLineDiscount(1, 1, 3, 60).SCHEMEDISCOUNT);
        }

        [Fact]
        public void UnknownPartNumbersAreNamedAndKnownOnesPriced()
        {
            DataTable parts = new DataTable { Columns = { "PARTNUMBER", "QUANTITY" }, Rows = { { "p-1", "2" }, { "NOPE", "1" } } };
            string error = null;
            DataTable lines = _orders.GetOrderDetailByPartTable(parts, 1, 1, 0, 0, "U1", ref error, "Dealer").Tables[0];
            Assert.Equal((1, 1, 100m), (lines.Rows.Count, lines.Rows[0].Field<int>("PART_ID"), lines.Rows[0].Field<decimal>("PRICE")));
            Assert.Equal("Unknown part numbers: NOPE", error);
        }

        [Fact]
        public void ScheduleDatesMayNotPrecedeTheOrderDate()
        {
            int poId = Order(0).PO_ID;
            DataTable schedule = new DataTable { Columns = { "SCHEDULEDATE", "QUANTITY" }, Rows = { { "2026-06-10", "3" }, { "2026-07-01", "5" } } };
            Assert.Equal("Schedule saved", _orders.insertScheduleDtail(1, poId, 100, 5, schedule));
            SalesOrderDetailMaster line = Assert.Single(_orders.GetOrderDetailByOrderID(poId));
            Assert.Equal((8m, 2), (line.QUANTITY, _orders.GetScheduleDetailofItem(1, line.PO_DTL_ID).Count));

            schedule.Rows.Add("2026-06-09", "1");
            Assert.NotEqual("Schedule saved", _orders.insertScheduleDtail(1, poId, 100, 5, schedule));
            Assert.Equal(2, _orders.GetScheduleDetailofItem(1, line.PO_DTL_ID).Count);
        }
    }
}
