using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BusinessManager.Entities;
using BusinessObject;
using DataAccess;
using Xunit;

namespace BusinessManager.Tests
{
    public class FinanceTests : TestDatabase
    {
        static T Add<T>(T entity) where T : class
        {
            new ZenviZoContext().Save(entity);
            return entity;
        }

        static SAPInvoiceDetailMaster Row(string invoice, string part, decimal amount)
        {
            return new SAPInvoiceDetailMaster { INVOICENUMBER = invoice, INVOICEDATE = new DateTime(2026, 1, 5), CUSTOMERCODE = "D1", MATERIALNUMBER = part, QUANTITY = 2, AMOUNT = amount };
        }

        [Fact]
        public void SapInvoicesAreAddedThenUpdated()
        {
            DealerMaster dealer = Add(new DealerMaster { DEALERCODE = "D1" });
            PartMaster bolt = Add(new PartMaster { PARTNUMBER = "BOLT" });
            Add(new PartMaster { PARTNUMBER = "NUT" });
            InvoiceManager manager = new InvoiceManager();

            Assert.Equal("2 invoices synced", manager.insertInvoice(new List<SAPInvoiceDetailMaster> { Row("INV1", "bolt", 30), Row("INV1", "NUT", 20), Row("INV2", "BOLT", 5) }, new DateTime(2026, 1, 6)));
            Invoice_HDRMaster invoice = manager.GetLastInvoiceDetail();
            Assert.Equal(50m, invoice.INVOICEAMOUNT);
            Assert.Equal(2m, manager.GetQtyByInvcId(bolt.PART_ID, invoice.INVOICE_ID).QUANTITY);

            manager.mergeInvoice(new List<SAPInvoiceDetailMaster> { Row("INV1", "NUT", 12), Row("INV2", "BOLT", 5) });
            Assert.Equal(new[] { 12m, 5m }, manager.GetAllInvoiceByDealerId(dealer.DEALER_ID).Select(i => i.INVOICEAMOUNT.Value));
            Assert.Null(manager.GetQtyByInvcId(bolt.PART_ID, invoice.INVOICE_ID));
        }

        [Fact]
        public void SapDispatchAndAccountRowsAreMergedByTheirKeys()
        {
            InvoiceManager manager = new InvoiceManager();
            manager.mergeDAInfo(new List<SAP_DAInfoMaster> { new SAP_DAInfoMaster { MATERIALNUMBER = "M", CUSTOMERNUMBER = "C", INVOICENUMBER = "I", DANUMBER = "DA1" } });
            manager.mergeDAInfo(new List<SAP_DAInfoMaster> { new SAP_DAInfoMaster { MATERIALNUMBER = "m", CUSTOMERNUMBER = "C", INVOICENUMBER = "I", DANUMBER = "DA2" } });
            Assert.Equal("DA2", manager.getDAInfoByParameter("M", "C", "I").DANUMBER);
            Assert.Equal(1, manager.GetLastDAInfoDetail().DAINFO_ID);

            manager.mergeAccountStatementInfo(new List<AccountStatementMaster> { new AccountStatementMaster { CUSTOMERNUMBER = "C", ACCOUNTDOCNO = "A1", POSTINGDATE = new DateTime(2026, 2, 1) } });
            manager.mergeAccountStatementInfo(new List<AccountStatementMaster> { new AccountStatementMaster { CUSTOMERNUMBER = "C", ACCOUNTDOCNO = "A1", AMOUNT = 9, POSTINGDATE = new DateTime(2026, 3, 1) } });
            Assert.Equal(9m, manager.getAccInfoByParameter("C", "A1").AMOUNT);
            Assert.Equal(new DateTime(2026, 3, 1), manager.getAccountStatementSyncDate());

            manager.InsertAccountOutstandingInfo(new List<AccountOutstandingMaster> { new AccountOutstandingMaster { CUSTOMERNUMBER = "C", DOCUMENTNO = "O1" }, new AccountOutstandingMaster { CUSTOMERNUMBER = "C", DOCUMENTNO = "O2" } });
            manager.InsertAccountOutstandingInfo(new List<AccountOutstandingMaster> { new AccountOutstandingMaster { CUSTOMERNUMBER = "C", DOCUMENTNO = "O3" } });
            Assert.Equal(new[] { "O3" }, new ZenviZoContext().AccountOutstandingMaster.Select(a => a.DOCUMENTNO));
        }

        [Fact]
        public void CollectionIsDraftedApprovedAndPushedToSap()
        {
            DealerMaster dealer = Add(new DealerMaster { DEALERCODE = "D1", CITY_ID = 7 });
            Add(new UserAreaMaster { USER_ID = 3, CITY_ID = 7 });
            EmployeeMaster employee = Add(new EmployeeMaster { EMPCODE = "E9" });
            CollectionManager manager = new CollectionManager();
            CollectionMaster collection = new CollectionMaster { DEALER_ID = dealer.DEALER_ID, EMP_ID = employee.EMP_ID, COLLECTIONDATE = new DateTime(2026, 4, 2, 15, 0, 0), COLLECTIONAMOUNT = 10 };
            List<CollectionDtlMaster> lines = new List<CollectionDtlMaster> { new CollectionDtlMaster { INVOICENUMBER = "INV1", RECIVEDAMOUNT = 10 } };

            Assert.Equal("COL000001", manager.insertCollection(collection, lines, "Save", 3));
            Assert.Equal(collection.COLLECTIONID, manager.GetSavedCollectionByDealerId(dealer.DEALER_ID).COLLECTIONID);
            Assert.Empty(manager.GetPendinCollectionFromSAP());
            manager.insertCollection(collection, lines, "Approve", 3);
            Assert.Single(manager.GetPendinCollectionFromSAP());
            Assert.Single(manager.GetAllCollectionByUserId(3, new DateTime(2026, 4, 1), new DateTime(2026, 4, 2), "2"));
            Assert.Empty(manager.GetAllCollectionByUserId(3, null, null, "1"));
            Assert.Empty(manager.GetAllCollectionByUserId(4, null, null, ""));

            Assert.Equal("", manager.PushCollectiontoSAP(collection.COLLECTIONID));
            Assert.Empty(manager.GetPendinCollectionFromSAP());
            Assert.Single(manager.GetCollectionDtlByCollectionId(collection.COLLECTIONID));
        }

        [Fact]
        public void PendingAmountIsInvoiceLessApprovedCollections()
        {
            DealerMaster dealer = Add(new DealerMaster { DEALERCODE = "D1" });
            Invoice_HDRMaster open = Add(new Invoice_HDRMaster { DEALER_ID = dealer.DEALER_ID, INVOICENUMBER = "I1", INVOICEAMOUNT = 100 });
            Invoice_HDRMaster paid = Add(new Invoice_HDRMaster { DEALER_ID = dealer.DEALER_ID, INVOICENUMBER = "I2", INVOICEAMOUNT = 50 });
            CollectionManager manager = new CollectionManager();
            manager.insertCollection(new CollectionMaster { DEALER_ID = dealer.DEALER_ID }, new List<CollectionDtlMaster> { new CollectionDtlMaster { INVOICE_ID = open.INVOICE_ID, RECIVEDAMOUNT = 60, CASHDISCOUNT = 10 }, new CollectionDtlMaster { INVOICE_ID = paid.INVOICE_ID, RECIVEDAMOUNT = 50 } }, "Submit", 1);
            manager.insertCollection(new CollectionMaster { DEALER_ID = dealer.DEALER_ID }, new List<CollectionDtlMaster> { new CollectionDtlMaster { INVOICE_ID = open.INVOICE_ID, RECIVEDAMOUNT = 30 } }, "Save", 1);

            Invoice_HDRMaster pending = Assert.Single(manager.GetAllPendingAmountInvoiceByDealerId(dealer.DEALER_ID));
            Assert.Equal(30m, pending.PENDINGAMOUNT);
        }

        [Fact]
        public void StagingRowsMoveIntoPartsDealersAndInvoices()
        {
            Add(new PlantMaster { PLANTCODE = "P1" });
            Add(new DealerMaster { DEALERCODE = "D1", DEALERNAME = "Old" });
            Add(new StgDealerMaster { DEALERCODE = "d1", DEALERNAME = "New" });
            Add(new StgPartMaster { PARTNUMBER = "BOLT", PLANTCODE = "P1" });
            Add(new StgInvoiceMaster { INVOICENUMBER = "INV1", CUSTOMERCODE = "D1", MATERIALNUMBER = "BOLT", QUANTITY = 1, AMOUNT = 4 });
            CollectionManager manager = new CollectionManager();
            manager.InsertStgtoDmsDEALER();
            manager.InsertStgtoDmsPART();
            manager.InsertStgtoDmsINVOICE();

            ZenviZoContext context = new ZenviZoContext();
            Assert.Equal("New", context.DealerMaster.Single().DEALERNAME);
            Assert.Equal(1, context.PartMaster.Single().PLANT_ID);
            Assert.Equal(4m, context.Invoice_DTLMaster.Single().AMOUNT);
            Assert.False(context.StgDealerMaster.Any() || context.StgPartMaster.Any() || context.StgInvoiceMaster.Any());
        }

        [Fact]
        public void ClaimReasonsKeepUniqueNamesAndFollowPartSubCategories()
        {
            PartFamilyMaster family = Add(new PartFamilyMaster { SUBCATEGORY_ID = 5 });
            PartMaster part = Add(new PartMaster { PARTNUMBER = "BOLT", PARTFAMILY_ID = family.PARTFAMILY_ID });
            ClaimManager manager = new ClaimManager();
            ClaimReasonMaster reason = new ClaimReasonMaster { CLAIMREASONNAME = "Damaged", STATUS = "A" };

            Assert.Equal("Saved", manager.AddClaimReason(reason, new List<ClaimReasonSubcategoryMaster> { new ClaimReasonSubcategoryMaster { SUBCATEGORY_ID = 5 } }));
            Assert.Equal("Claim reason name already exists", manager.AddClaimReason(new ClaimReasonMaster { CLAIMREASONNAME = "DAMAGED" }, new List<ClaimReasonSubcategoryMaster>()));
            Assert.Equal("Damaged", Assert.Single(manager.GetAllClaimReasonByPart(part.PART_ID)).CLAIMREASONNAME);
            reason.STATUS = "I";
            manager.UpdateCalimReason(reason);
            Assert.Empty(manager.GetAllClaimReason("A"));
            Assert.Single(manager.GetClaimSubCatDtlByClaimReasonId(reason.CLAIMREASON_ID));
        }

        [Fact]
        public void ClaimsArePushedAndARefusalIsRecorded()
        {
            DealerMaster dealer = Add(new DealerMaster { DEALERCODE = "D1", PLANT_ID = 1 });
            DealerMaster uncoded = Add(new DealerMaster { PLANT_ID = 1 });
            PartMaster part = Add(new PartMaster { PARTNUMBER = "BOLT", PLANT_ID = Add(new PlantMaster { PLANTCODE = "P1" }).PLANT_ID, MRP = 3 });
            Invoice_HDRMaster invoice = Add(new Invoice_HDRMaster { DEALER_ID = dealer.DEALER_ID, INVOICENUMBER = "INV1" });
            Add(new Invoice_DTLMaster { INVOICE_ID = invoice.INVOICE_ID, PART_ID = part.PART_ID, QUANTITY = 5 });
            ClaimManager manager = new ClaimManager();
            DataTable parts = new DataTable();
            parts.Columns.Add("PARTNUMBER");
            parts.Rows.Add("bolt");
            parts.Rows.Add("NUT");
            string error = null;

            Assert.Equal("INV1", manager.GetClaimDtlByPartTable(parts, dealer.DEALER_ID, 0, ref error, "Dealer").Tables[0].Rows[0]["INVOICENUMBER"]);
            Assert.Equal("NUT", error);
            string number = Claim(manager, dealer, part);
            Assert.Equal("", manager.PushClaimtoSAP(number, 1));
            string refused = Claim(manager, uncoded, part);
            Assert.Equal("ERROR", manager.PushClaimtoSAP(refused, 2));
            Assert.Equal("Missing customer of claim 000002", manager.getClaimhdrByClaimId(2).SAP_DOC_NOTE);
            Assert.Equal(refused, Assert.Single(manager.GetPendinClaimFromSAP()).CLAIMNO);
            Assert.Equal(2, manager.GetAllClaimNotDraftAndPlantId(1).Count);
        }

        static string Claim(ClaimManager manager, DealerMaster dealer, PartMaster part)
        {
            ClaimHdrMaster claim = new ClaimHdrMaster { DEALER_ID = dealer.DEALER_ID, CLAIMSTATUSID = 4, INVOICENO = "INV1", INVOICEDATE = DateTime.Today, GRRRDATE = DateTime.Today };
            return manager.insertClaim(claim, new List<ClaimDtlMaster> { new ClaimDtlMaster { PART_ID = part.PART_ID, QUANTITY = 2 } }, "torn");
        }
    }
}
