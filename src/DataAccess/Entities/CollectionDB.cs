/*
 * Manages payment collections: listing filtered by the user's cities, saving a header with its
 * lines, and per-invoice totals that decide which of a dealer's invoices still have money
 * outstanding. insertCollection sets COLLECTIONSTATUS to 0, 1 or 2 from the action name, and the
 * draft, pending and collected-amount queries filter on those values. The InsertStgto methods copy
 * staging rows into the main tables through ItemDB, DealerDB and InvoiceDB, then empty the staging
 * table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Entities
{
    public class CollectionDB : ICollectionDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public List<CollectionMaster> GetAllCollectionByUserId(int userId, DateTime? fromDate,DateTime? toDate, string category)
        {
            // A category that is not an integer, including null, turns off the status filter.
            bool anyStatus = !int.TryParse(category, out int status);
            // The end date becomes the midnight after it and is compared with <, so all of
            // toDate's day is included whatever its time part.
            DateTime? until = toDate?.Date.AddDays(1);
            IQueryable<int> cities = _context.GetUserCityIds(userId);
            return _context.CollectionMaster.Where(c => _context.DealerMaster.Any(d => d.DEALER_ID == c.DEALER_ID && cities.Contains(d.CITY_ID ?? 0))
                && (fromDate == null || c.COLLECTIONDATE >= fromDate) && (until == null || c.COLLECTIONDATE < until) && (anyStatus || c.COLLECTIONSTATUS == status)).ToList();
        }

        public CollectionMaster GetCollectionByCollectionId(int CollectionId)
        {
            return _context.CollectionMaster.FirstOrDefault(c => c.COLLECTIONID == CollectionId);
        }

        public List<CollectionDtlMaster> GetCollectionDtlByCollectionId(int CollectionId)
        {
            return _context.CollectionDtlMaster.Where(d => d.COLLECTIONID == CollectionId).ToList();
        }

        public string insertCollection(CollectionMaster model, List<CollectionDtlMaster> collectionDtlModel, string ActionName, int User_Id)
        {
            // Approve gives 2, Submit gives 1, and anything else or null gives 0, matched
            // case-insensitively by upper-casing.
            model.COLLECTIONSTATUS = ActionName?.ToUpper() switch { "APPROVE" => 2, "SUBMIT" => 1, _ => 0 };
            model.MODIFIEDBY = User_Id.ToString();
            model.MODIFIEDDATE = DateTime.Now;
            // Creation fields and the collection date are filled only when empty, so re-saving
            // keeps them.
            model.CREATEDBY ??= model.MODIFIEDBY;
            model.CREATEDDATE ??= model.MODIFIEDDATE;
            model.COLLECTIONDATE ??= model.MODIFIEDDATE;
            _context.Save(model);
            // The code is COL plus the stored id padded to six digits: 42 gives COL000042.
            model.COLLECTIONCODE = "COL" + model.COLLECTIONID.ToString("D6");
            _context.Save(model);
            // All stored lines are deleted, and every incoming line is saved again with its id
            // reset to 0.
            _context.CollectionDtlMaster.Where(d => d.COLLECTIONID == model.COLLECTIONID).ExecuteDelete();
            foreach (CollectionDtlMaster line in collectionDtlModel)
            {
                line.COLLECTIONDTL_ID = 0;
                line.COLLECTIONID = model.COLLECTIONID;
                _context.Save(line);
            }
            return model.COLLECTIONCODE;
        }

        public List<CollectionMaster> GetPendinCollectionFromSAP()
        {
            return _context.CollectionMaster.Where(c => c.COLLECTIONSTATUS == 2 && c.SAP_STATUS != 1).ToList();
        }

        public CollectionMaster GetSavedCollectionByDealerId(int dealerId)
        {
            // Returns the first draft (status 0) collection of the dealer, or null.
            return _context.CollectionMaster.FirstOrDefault(c => c.DEALER_ID == dealerId && c.COLLECTIONSTATUS == 0);
        }

        public CollectionMaster GetCollectionForSAPByCollectionId(int collectionId)
        {
            CollectionMaster c = GetCollectionByCollectionId(collectionId);
            if (c != null)
            {
                // Each code comes back null when the dealer or employee row is missing.
                c.DEALERCODE = _context.DealerMaster.Where(d => d.DEALER_ID == c.DEALER_ID).Select(d => d.DEALERCODE).FirstOrDefault();
                c.EMPCODE = _context.EmployeeMaster.Where(e => e.EMP_ID == c.EMP_ID).Select(e => e.EMPCODE).FirstOrDefault();
            }
            return c;
        }

        public void UpdateHDR(CollectionMaster collectionMaster)
        {
            _context.Save(collectionMaster);
        }

        public void InsertStgtoDmsPART()
        {
            new ItemDB().insertSAPart(_context.GetDataSet("SELECT * FROM StgPartMaster").Tables[0]);
            // Staging is emptied only after the copy returns, so a copy that throws leaves its
            // rows in place.
            _context.StgPartMaster.ExecuteDelete();
        }

        public void InsertStgtoDmsDEALER()
        {
            _context.StgDealerMaster.ToList().ForEach(d => new DealerDB().insertSAPDealer(d, DateTime.Now, new List<SAPDealerDiscountMaster>()));
            _context.StgDealerMaster.ExecuteDelete();
        }

        public void InsertStgtoDmsINVOICE()
        {
            new InvoiceDB().mergeInvoice(_context.StgInvoiceMaster.ToList<SAPInvoiceDetailMaster>());
            _context.StgInvoiceMaster.ExecuteDelete();
        }

        public List<DepositTypeMaster> GetAllDepositType()
        {
            return _context.DepositTypeMaster.ToList();
        }

        public List<PaymentModeMaster> GetAllPaymentMode()
        {
            return _context.PaymentModeMaster.ToList();
        }

        public List<Invoice_HDRMaster> GetAllInvoiceByDealerId(int DealerId)
        {
            return new InvoiceDB().GetAllInvoiceByDealerId(DealerId);
        }

        public List<CollectionDtlMaster> GetLineItemCollectionInfoInvoiceId(int DealerId)
        {
            // Draft collections (status 0) are left out. Received amounts and cash discounts are
            // summed per invoice, with nulls counted as 0.
            return (from d in _context.CollectionDtlMaster
                    join c in _context.CollectionMaster on d.COLLECTIONID equals c.COLLECTIONID
                    where c.DEALER_ID == DealerId && c.COLLECTIONSTATUS > 0
                    group d by d.INVOICE_ID into g
                    select new CollectionDtlMaster { INVOICE_ID = g.Key, RECIVEDAMOUNT = g.Sum(x => x.RECIVEDAMOUNT ?? 0), CASHDISCOUNT = g.Sum(x => x.CASHDISCOUNT ?? 0) }).ToList();
        }

        public List<Invoice_HDRMaster> GetAllPendingAmountInvoiceByDealerId(int DealerId)
        {
            List<CollectionDtlMaster> collected = GetLineItemCollectionInfoInvoiceId(DealerId);
            // An invoice stays in the list while its amount exceeds received plus discount. An
            // invoice of 1000 with 900 received and 50 discount is pending; with a discount of 100
            // it is not. Invoices with no collections sum to 0.
            return GetAllInvoiceByDealerId(DealerId).FindAll(i => i.INVOICEAMOUNT > collected.Where(c => c.INVOICE_ID == i.INVOICE_ID).Sum(c => c.RECIVEDAMOUNT + c.CASHDISCOUNT));
        }
    }
}
