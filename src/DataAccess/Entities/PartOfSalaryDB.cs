/*
 * Records part-of-salary entitlements, a header per employee and financial year with per-account
 * amounts, and the bills claimed against them, including approval. Headers are saved before their
 * lines so each line can carry the header id. Bill checks compare a claim with the yearly
 * entitlement for one account, minus what non-rejected bills have already used. BillLines is the
 * shared query for that usage.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Entities
{
    public class PartOfSalaryDB : IPartOfSalaryDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void AddPartOfSalary(POSHDRMaster poshdrmaster, List<POSDTLMaster> posdtllist)
        {
            _context.Save(poshdrmaster);
            foreach (POSDTLMaster line in posdtllist)
            {
                // The header's POSID, read after its Save, ties each line to it.
                line.POSID = poshdrmaster.POSID;
                _context.Save(line);
            }
        }

        public POSHDRMaster GetByPOSID(int POSID)
        {
            return _context.POSHDRMaster.FirstOrDefault(h => h.POSID == POSID);
        }

        public void UpdateEmpExpDetail(POSHDRMaster poshdrmaster)
        {
            _context.Save(poshdrmaster);
        }

        /// <summary>
        /// Columns: EMPCODE, FINANCIALYEAR, ACCOUNTNAME, AMOUNT.
        /// </summary>
        public List<POSHDRMaster> POS_ExcelImport(DataTable EmpExptbl, string CreatedBy)
        {
            // Rows whose employee code, year or account name match nothing are dropped without
            // notice. Employee–year pairs that already have a header are skipped. The rest are
            // grouped so three rows for one employee and year become one header with three lines.
            var records = from r in EmpExptbl.AsEnumerable()
                          join e in _context.EmployeeMaster on r["EMPCODE"].ToString() equals e.EMPCODE
                          join y in _context.FinancialYearMaster on r["FINANCIALYEAR"].ToString() equals y.FINANCIALYEAR
                          join a in _context.AccountMaster on r["ACCOUNTNAME"].ToString() equals a.ACCOUNTNAME
                          where !ValidateDuplicateEmployee(e.EMP_ID, y.FINANCIALYEAR_ID, 0)
                          group new POSDTLMaster { ACCOUNT_ID = a.ACCOUNT_ID, AMOUNT = Convert.ToDecimal(r["AMOUNT"]) } by new { e.EMP_ID, y.FINANCIALYEAR_ID };
            List<POSHDRMaster> saved = new List<POSHDRMaster>();
            foreach (var record in records)
            {
                // CreatedBy must be numeric, or int.Parse throws.
                POSHDRMaster hdr = new POSHDRMaster { EMP_ID = record.Key.EMP_ID, FINANCIALYEAR_ID = record.Key.FINANCIALYEAR_ID, CREATEDBY = int.Parse(CreatedBy) };
                AddPartOfSalary(hdr, record.ToList());
                saved.Add(hdr);
            }
            return saved;
        }

        public string AddPartOfSalaryBill(POS_Bill_HdrMaster posbillhdrmaster, List<POS_Bill_DtlMaster> posbilldtlmaster, string ActionName)
        {
            // Any ActionName other than exactly "Submit" saves the bill as Draft.
            posbillhdrmaster.STATUS = ActionName == "Submit" ? "Submitted" : "Draft";
            _context.Save(posbillhdrmaster);
            List<int> keptLines = posbilldtlmaster.Select(l => l.POSBILLDTL_ID).ToList();
            // Stored lines absent from the passed list are deleted, then every passed line is
            // saved under this header. The bill's lines end up matching the list.
            _context.POS_Bill_DtlMaster.Where(l => l.POSBILLHDRID == posbillhdrmaster.POSBILLHDRID && !keptLines.Contains(l.POSBILLDTL_ID)).ExecuteDelete();
            foreach (POS_Bill_DtlMaster line in posbilldtlmaster)
            {
                line.POSBILLHDRID = posbillhdrmaster.POSBILLHDRID;
                _context.Save(line);
            }
            // Header id 42 gives "POSB000042"; ids above six digits simply print longer.
            return "POSB" + posbillhdrmaster.POSBILLHDRID.ToString("D6");
        }

        public POS_Bill_HdrMaster GetByPOSBILLHDRID(int PosBillHdrId)
        {
            return _context.POS_Bill_HdrMaster.FirstOrDefault(b => b.POSBILLHDRID == PosBillHdrId);
        }

        public List<POSHDRMaster> GetAllPOS(int UserId)
        {
            return _context.POSHDRMaster.Where(h => h.CREATEDBY == UserId).ToList();
        }

        public List<FinancialYearMaster> GetAllFinancialYearByStatus(string status)
        {
            return _context.FinancialYearMaster.Where(y => y.STATUS == status).ToList();
        }

        public List<POSDTLMaster> GetAllPOSDetailByPOSID(int POSID)
        {
            return _context.POSDTLMaster.Where(d => d.POSID == POSID).ToList();
        }

        public bool ValidateDuplicateEmployee(int EmployeeId, int FinancialYear, int POSID)
        {
            // Excluding POSID stops a header being edited from clashing with itself; pass 0 for a
            // new one.
            return _context.POSHDRMaster.Any(h => h.EMP_ID == EmployeeId && h.FINANCIALYEAR_ID == FinancialYear && h.POSID != POSID);
        }

        public List<POS_Bill_HdrMaster> GetAllPOSBill()
        {
            return _context.POS_Bill_HdrMaster.ToList();
        }

        public List<POS_Bill_DtlMaster> GetAllPOSBillDetailByPOSBILLID(int PosBillHdrId)
        {
            return _context.POS_Bill_DtlMaster.Where(d => d.POSBILLHDRID == PosBillHdrId).ToList();
        }

        public bool ValidateEmpSalaryBillExist(int EmployeeId, int FinancialYearId,int POSBILLHDRID)
        {
            return _context.POS_Bill_HdrMaster.Any(b => b.EMP_ID == EmployeeId && b.FINANCIALYEAR_ID == FinancialYearId && b.POSBILLHDRID != POSBILLHDRID);
        }

        public bool ValidateEmpExpense(int EmployeeId, int FinancialYearId, int FromMonth, int ToMonth, int AccountId, int Amount)
        {
            // Example: an entitlement of 12000 for the account with 5000 already billed allows any
            // Amount up to 7000.
            decimal yearly = _context.POSDTLMaster.Where(d => d.ACCOUNT_ID == AccountId
                && _context.POSHDRMaster.Any(h => h.POSID == d.POSID && h.EMP_ID == EmployeeId && h.FINANCIALYEAR_ID == FinancialYearId)).Sum(d => d.AMOUNT);
            return Amount <= yearly - BillLines(EmployeeId, FinancialYearId, AccountId).Sum(d => d.AMOUNT);
        }

        public bool ValidateEmpExpenseExist(int EmployeeId, int FinancialYearId, int AccountId, int FromMonth, int ToMonth)
        {
            // Month ranges overlap when each starts no later than the other ends: a bill for 4–6
            // overlaps a request for 6–8.
            return BillLines(EmployeeId, FinancialYearId, AccountId).Any(d => d.FROMMONTH <= ToMonth && d.TOMONTH >= FromMonth);
        }

        public List<POS_Bill_HdrMaster> GetAllPOSHDRListBYScreenNumber(int ScreenNo, int User_Id)
        {
            // ScreenNo 1 lists the user's own bills; any other value lists all submitted bills.
            return _context.POS_Bill_HdrMaster.Where(b => ScreenNo == 1 ? b.CREATEDBY == User_Id : b.STATUS == "Submitted").ToList();
        }

        public List<POSBillApprovalHdr> GetAllPOSBillForApprovalByBILLHdrID(int PosBillHdrId)
        {
            // Each approval row is prefilled with the claimed line amount as the approved amount.
            return GetAllPOSBillDetailByPOSBILLID(PosBillHdrId).ConvertAll(d => new POSBillApprovalHdr { POSBILLHDRID = PosBillHdrId, POSBILLDTL_ID = d.POSBILLDTL_ID, APPROVEDAMOUNT = d.AMOUNT });
        }

        public void ApprovePOSSalaryBill(List<POSBillApprovalHdr> objlist)
        {
            objlist.ForEach(a => _context.Save(a));
            // The bill id and new status come from the first item, so all items must belong to one
            // bill. An empty list throws here.
            _context.POS_Bill_HdrMaster.Where(b => b.POSBILLHDRID == objlist[0].POSBILLHDRID).ExecuteUpdate(s => s.SetProperty(b => b.STATUS, objlist[0].STATUS));
        }

        IQueryable<POS_Bill_DtlMaster> BillLines(int employeeId, int financialYearId, int accountId)
        {
            // Rejected bills do not count toward usage.
            return _context.POS_Bill_DtlMaster.Where(d => d.ACCOUNT_ID == accountId
                && _context.POS_Bill_HdrMaster.Any(b => b.POSBILLHDRID == d.POSBILLHDRID && b.EMP_ID == employeeId && b.FINANCIALYEAR_ID == financialYearId && b.STATUS != "Rejected"));
        }
    }
}
