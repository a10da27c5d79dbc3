/*
 * Loads invoice, delivery and account data from an external feed into local tables and reads it
 * back. insertInvoice drives the main path: mergeInvoice groups incoming detail rows by invoice
 * number, saves one header per known dealer and rebuilds its lines, and insertInvoice then stamps
 * the sync date on those headers. The delivery-info and account-statement merges look up an
 * existing record by a natural key and copy its id onto the row before saving. Outstanding
 * balances are replaced per customer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Entities
{
    public class InvoiceDB : IInvoiceDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void insertSAPError(SAP_ErrorMaster model)
        {
            _context.Save(model);
        }

        public Invoice_HDRMaster GetByInvoiceId(int invoiceId)
        {
            return _context.Invoice_HDRMaster.FirstOrDefault(i => i.INVOICE_ID == invoiceId);
        }

        public string insertInvoice(List<SAPInvoiceDetailMaster> invoiceDetailMasterList, DateTime syncDate)
        {
            mergeInvoice(invoiceDetailMasterList);
            List<string> numbers = invoiceDetailMasterList.Select(r => r.INVOICENUMBER).ToList();
            // ExecuteUpdate returns the number of headers updated, so the message counts only
            // invoices stored after the merge. Example: three numbers, one with an unknown dealer
            // and no earlier header, gives "2 invoices synced".
            return _context.Invoice_HDRMaster.Where(i => numbers.Contains(i.INVOICENUMBER)).ExecuteUpdate(s => s.SetProperty(i => i.SYNCDATE, syncDate)) + " invoices synced";
        }

        public string insertDAInfo(SAP_DAInfoMaster SAPDAInfoMaster)
        {
            _context.Save(SAPDAInfoMaster);
            return "Saved";
        }

        public void mergeDAInfo(List<SAP_DAInfoMaster> SAPDAInfoMasterList)
        {
            foreach (SAP_DAInfoMaster row in SAPDAInfoMasterList)
            {
                // A match on material, customer and invoice number puts the stored DAINFO_ID on
                // the row; with no match the id is set to 0.
                row.DAINFO_ID = getDAInfoByParameter(row.MATERIALNUMBER, row.CUSTOMERNUMBER, row.INVOICENUMBER)?.DAINFO_ID ?? 0;
                insertDAInfo(row);
            }
        }

        public SAP_DAInfoMaster getDAInfoByParameter(string MaterialNumber, string CustomerNumber, string InvoiceNumber)
        {
            return _context.SAP_DAInfoMaster.FirstOrDefault(d => d.MATERIALNUMBER == MaterialNumber && d.CUSTOMERNUMBER == CustomerNumber && d.INVOICENUMBER == InvoiceNumber);
        }

        public string oldinsertInvoice(List<SAPInvoiceDetailMaster> invoiceDetailMasterList, DateTime syncDate)
        {
            return insertInvoice(invoiceDetailMasterList, syncDate);
        }

        public AccountStatementMaster getAccInfoByParameter(string CustomerNumber, string AccountDocNo)
        {
            return _context.AccountStatementMaster.FirstOrDefault(a => a.CUSTOMERNUMBER == CustomerNumber && a.ACCOUNTDOCNO == AccountDocNo);
        }

        public void mergeAccountStatementInfo(List<AccountStatementMaster> SAPAccInfoMasterList)
        {
            foreach (AccountStatementMaster row in SAPAccInfoMasterList)
            {
                // Follows the same pattern, keyed on customer number and account document number.
                row.ACCOUNTSTATEMENT_ID = getAccInfoByParameter(row.CUSTOMERNUMBER, row.ACCOUNTDOCNO)?.ACCOUNTSTATEMENT_ID ?? 0;
                InsertAccountInfo(row);
            }
        }

        public DateTime? getAccountStatementSyncDate()
        {
            // Returns the latest posting date; because the column is nullable, an empty table
            // gives null.
            return _context.AccountStatementMaster.Max(a => a.POSTINGDATE);
        }

        public void mergeInvoice(List<SAPInvoiceDetailMaster> InvoiceDetailMaster)
        {
            // Each group is one invoice. Date and customer come from its first row, and the amount
            // is the sum of all its rows: rows of 100 and 250 give INVOICEAMOUNT 350.
            foreach (var rows in InvoiceDetailMaster.GroupBy(r => r.INVOICENUMBER))
            {
                DealerMaster dealer = _context.DealerMaster.FirstOrDefault(d => d.DEALERCODE == rows.First().CUSTOMERCODE);
                // Groups whose customer code matches no dealer are skipped, with no header or
                // lines written.
                if (dealer != null)
                {
                    Invoice_HDRMaster invoice = _context.Invoice_HDRMaster.FirstOrDefault(i => i.INVOICENUMBER == rows.Key) ?? new Invoice_HDRMaster { INVOICENUMBER = rows.Key };
                    invoice.INVOICEDATE = rows.First().INVOICEDATE;
                    invoice.DEALER_ID = dealer.DEALER_ID;
                    invoice.INVOICEAMOUNT = rows.Sum(r => r.AMOUNT);
                    _context.Save(invoice);
                    // Runs after the header Save and uses the INVOICE_ID read from it. Deleting
                    // every existing line first means a re-sent invoice replaces its lines instead
                    // of adding to them.
                    _context.Invoice_DTLMaster.Where(d => d.INVOICE_ID == invoice.INVOICE_ID).ExecuteDelete();
                    // Each row yields at most one line, for the first part with a matching number.
                    // Rows with an unknown material number yield none.
                    _context.AddRange(rows.SelectMany(r => _context.PartMaster.Where(p => p.PARTNUMBER == r.MATERIALNUMBER).Take(1)
                        .Select(p => new Invoice_DTLMaster { INVOICE_ID = invoice.INVOICE_ID, PART_ID = p.PART_ID, QUANTITY = r.QUANTITY, AMOUNT = r.AMOUNT })).ToList());
                    _context.SaveChanges();
                }
            }
        }

        public void InsertAccountInfo(AccountStatementMaster account)
        {
            _context.Save(account);
        }

        public void InsertAccountOutstandingInfo(List<AccountOutstandingMaster> AccountOutstandingList)
        {
            List<string> customers = AccountOutstandingList.Select(a => a.CUSTOMERNUMBER).ToList();
            // Deletes all stored rows for every customer in the list, then inserts the list, so
            // each customer's balances become exactly the new set.
            _context.AccountOutstandingMaster.Where(a => customers.Contains(a.CUSTOMERNUMBER)).ExecuteDelete();
            _context.AddRange(AccountOutstandingList);
            _context.SaveChanges();
        }

        public List<Invoice_HDRMaster> GetAllInvoiceByDealerId(int dealerId)
        {
            return _context.Invoice_HDRMaster.Where(i => i.DEALER_ID == dealerId).OrderByDescending(i => i.INVOICEDATE).ToList();
        }

        public SAP_DAInfoMaster GetLastDAInfoDetail()
        {
            return _context.SAP_DAInfoMaster.OrderByDescending(d => d.DAINFO_ID).FirstOrDefault();
        }

        public Invoice_HDRMaster GetLastInvoiceDetail()
        {
            return _context.Invoice_HDRMaster.OrderByDescending(i => i.SYNCDATE).FirstOrDefault();
        }

        public Invoice_HDRMaster oldGetLastInvoiceDetail()
        {
            return GetLastInvoiceDetail();
        }

        public Invoice_DTLMaster GetQtyByInvcId(int PartId, int InvoiceId)
        {
            return _context.Invoice_DTLMaster.FirstOrDefault(d => d.PART_ID == PartId && d.INVOICE_ID == InvoiceId);
        }
    }
}
