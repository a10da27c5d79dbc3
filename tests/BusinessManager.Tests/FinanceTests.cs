/*
 * Exercises the invoice, collection and claim managers, with prerequisite rows seeded straight
 * through the context before each manager is called. Within each test, later calls build on
 * earlier ones. The asserted ids (invoice 1, collection 1, claim CLM000001) therefore rely on rows
 * being numbered from 1 in insertion order. The assertions pin case-insensitive matching of part
 * and document codes, duplicate SAP rows folding into one invoice, collection settlement and the
 * results of SAP pushes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BusinessManager.Entities;
using BusinessObject;
using DataAccess;
using DataAccess.Entities;
using Xunit;

namespace BusinessManager.Tests
{
    public class FinanceTests : TestDatabase
    {
        /// <summary>
        /// Saves through a fresh context and returns the same instance, so an id set by the save
        /// can be read from the result, as when a plant is added inline to supply a part's
        /// PLANT_ID.
        /// </summary>
        static T Add<T>(T entity) where T : class
        {
            new ZenviZoContext().Save(entity);
            return entity;
        }

        [Fact]
        public void SapInvoicesAndAccountRowsAreAddedThenUpdated()
        {
            Add(new DealerMaster { DEALERCODE = "D1" });
            Add(new PartMaster { PARTNUMBER = "BOLT" });
            InvoiceManager manager = new InvoiceManager();
            SAPInvoiceDetailMaster row = new SAPInvoiceDetailMaster { INVOICENUMBER = "I1", CUSTOMERCODE = "D1", MATERIALNUMBER = "bolt", AMOUNT = 5 };
            // The same row is passed twice with material "bolt" against part BOLT, and one invoice
            // is expected with amount 5 + 5 = 10.
            Assert.Equal("1 invoices synced", manager.insertInvoice(new List<SAPInvoiceDetailMaster> { row, row }, DateTime.Today));
            Assert.Equal(10m, manager.GetLastInvoiceDetail().INVOICEAMOUNT);
            row.MATERIALNUMBER = "NUT";
            // Merging the row again with the unknown material NUT leaves invoice 1 at 5 and with
            // no quantity row for part 1.
            manager.mergeInvoice(new List<SAPInvoiceDetailMaster> { row });
            Assert.Equal(5m, manager.GetByInvoiceId(1).INVOICEAMOUNT);
            Assert.Null(manager.GetQtyByInvcId(1, 1));
            // Two passes use the same customer and document with amounts 0 then 1. The later
            // lookup finds 1, so a repeated key updates the row, and the outstanding table still
            // ends with one row.
            for (int i = 0; i < 2; i++)
            {
                manager.mergeAccountStatementInfo(new List<AccountStatementMaster> { new AccountStatementMaster { CUSTOMERNUMBER = "C", ACCOUNTDOCNO = "A", AMOUNT = i } });
                manager.InsertAccountOutstandingInfo(new List<AccountOutstandingMaster> { new AccountOutstandingMaster { CUSTOMERNUMBER = "C" } });
            }
            // Document "a" is looked up in lowercase against the stored "A".
            Assert.Equal(1m, manager.getAccInfoByParameter("C", "a").AMOUNT);
            Assert.Single(new ZenviZoContext().AccountOutstandingMaster);
        }

        [Fact]
        public void ApprovedCollectionIsPushedAndLowersThePendingAmount()
        {
            // User 3 is mapped to the dealer's city 7. User 4 has no mapping and later sees no
            // collections.
            Add(new DealerMaster { DEALERCODE = "D1", CITY_ID = 7 });
            Add(new UserAreaMaster { USER_ID = 3, CITY_ID = 7 });
            Add(new Invoice_HDRMaster { DEALER_ID = 1, INVOICEAMOUNT = 100 });
            Add(new Invoice_HDRMaster { DEALER_ID = 1, INVOICEAMOUNT = 50 });
            CollectionManager manager = new CollectionManager();
            CollectionMaster collection = new CollectionMaster { DEALER_ID = 1 };
            List<CollectionDtlMaster> lines = new List<CollectionDtlMaster> { new CollectionDtlMaster { INVOICE_ID = 1, RECIVEDAMOUNT = 60, CASHDISCOUNT = 10 }, new CollectionDtlMaster { INVOICE_ID = 2, RECIVEDAMOUNT = 50 } };
            // Saving returns the generated collection number, COL plus a six-digit sequence. After
            // a plain save, both invoices still count as pending.
            Assert.Equal("COL000001", manager.insertCollection(collection, lines, "Save", 3));
            Assert.Equal(2, manager.GetAllPendingAmountInvoiceByDealerId(1).Count);
            Assert.Equal(1, manager.GetSavedCollectionByDealerId(1).COLLECTIONID);
            // On approval, invoice 2 is covered by 50 received against 50 owed. Invoice 1 has 60
            // received plus 10 discount against 100 and stays pending.
            manager.insertCollection(collection, lines, "Approve", 3);
            Assert.Equal(1, manager.GetAllPendingAmountInvoiceByDealerId(1).Single().INVOICE_ID);
            Assert.Single(manager.GetAllCollectionByUserId(3, null, DateTime.Today, "2"));
            Assert.Empty(manager.GetAllCollectionByUserId(4, null, null));
            // An empty string is the expected result here, in contrast to "ERROR" for the refused
            // claim below. Afterwards nothing is pending from SAP.
            Assert.Equal("", manager.PushCollectiontoSAP(1));
            Assert.Empty(manager.GetPendinCollectionFromSAP());
        }

        [Fact]
        public void StagingRowsMoveIntoPartsDealersAndInvoices()
        {
            Add(new PlantMaster { PLANTCODE = "P1" });
            Add(new StgDealerMaster { DEALERCODE = "D1" });
            Add(new StgPartMaster { PARTNUMBER = "BOLT", PLANTCODE = "P1" });
            // Plant P9 has no row, so this part is expected not to become a part, yet every
            // staging table still ends empty.
            Add(new StgPartMaster { PARTNUMBER = "ZZ", PLANTCODE = "P9" });
            Add(new StgInvoiceMaster { INVOICENUMBER = "I1", CUSTOMERCODE = "D1", MATERIALNUMBER = "BOLT" });
            CollectionManager manager = new CollectionManager();
            manager.InsertStgtoDmsDEALER();
            manager.InsertStgtoDmsPART();
            // Invoices are moved last, and the detail row is expected to carry PART_ID 1, the part
            // created by the step before.
            manager.InsertStgtoDmsINVOICE();
            ZenviZoContext context = new ZenviZoContext();
            // A moved part takes the id of the plant named by its code, and moved parts and
            // dealers both get status A.
            Assert.Equal((1, "A", "A"), (context.PartMaster.Single().PLANT_ID, context.PartMaster.Single().STATUS, context.DealerMaster.Single().STATUS));
            Assert.Equal(1, context.Invoice_DTLMaster.Single().PART_ID);
            Assert.False(context.StgDealerMaster.Any() || context.StgPartMaster.Any() || context.StgInvoiceMaster.Any());
        }

        [Fact]
        public void ClaimsArePushedAndARefusalIsRecorded()
        {
            Add(new DealerMaster { DEALERCODE = "D1" });
            // This second dealer has no code. The claim raised for it is the one SAP refuses, with
            // a missing-customer note.
            Add(new DealerMaster());
            Add(new PartFamilyMaster { SUBCATEGORY_ID = 5 });
            Add(new OemMaster { OEM_CODE = "TML" });
            // The inner Add returns the saved plant, so its generated id becomes the part's plant.
            Add(new PartMaster { PARTNUMBER = "BOLT", PARTFAMILY_ID = 1, OEM_ID = 1, PLANT_ID = Add(new PlantMaster()).PLANT_ID });
            Add(new Invoice_HDRMaster { DEALER_ID = 1, INVOICENUMBER = "I1" });
            Add(new Invoice_DTLMaster { INVOICE_ID = 1, PART_ID = 1 });
            ClaimManager manager = new ClaimManager();
            Assert.Equal("Saved", manager.AddClaimReason(new ClaimReasonMaster { CLAIMREASONNAME = "Torn" }, new List<ClaimReasonSubcategoryMaster> { new ClaimReasonSubcategoryMaster { SUBCATEGORY_ID = 5 } }));
            // Reason names are compared without regard to case, so TORN clashes with Torn.
            Assert.Equal("Claim reason name already exists", manager.AddClaimReason(new ClaimReasonMaster { CLAIMREASONNAME = "TORN" }, null));
            // Part 1 is in family 1, which belongs to subcategory 5, the subcategory attached to
            // the reason, so one reason is returned.
            Assert.Single(manager.GetAllClaimReasonByPart(1));
            DataTable parts = new DataTable();
            parts.Columns.Add("PARTNUMBER");
            parts.Rows.Add("bolt");
            parts.Rows.Add("NUT");
            string error = null;
            // Unmatched part numbers are reported through the ref string instead of failing the
            // call. "bolt" finds the invoiced part, and NUT ends up in error.
            Assert.Equal("I1", manager.GetClaimDtlByPartTable(parts, 1, 0, ref error).Tables[0].Rows[0]["INVOICENUMBER"]);
            Assert.Equal("NUT", error);
            // Claims are numbered in creation order: dealer 1 gets CLM000001 and the codeless
            // dealer 2 gets CLM000002.
            foreach (int dealer in new[] { 1, 2 })
            {
                manager.insertClaim(new ClaimHdrMaster { DEALER_ID = dealer, CLAIMSTATUSID = 4, INVOICEDATE = DateTime.Today, GRRRDATE = DateTime.Today }, new List<ClaimDtlMaster> { new ClaimDtlMaster { PART_ID = 1 } }, "");
            }
            // The OEM code reaches the claim detail through part 1's OEM_ID.
            Assert.Equal("TML", new ClaimDB().GetClaimDetailByClaimno("CLM000001").Single().OEM_CODE);
            Assert.Equal("", manager.PushClaimtoSAP("CLM000001", 1));
            Assert.Equal("ERROR", manager.PushClaimtoSAP("CLM000002", 2));
            Assert.Equal("Missing customer of claim 000002", manager.GetPendinClaimFromSAP().Single().SAP_DOC_NOTE);
        }
    }
}
