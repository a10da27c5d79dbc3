using System;
using System.Data;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class PartOfSalaryDB : IPartOfSalaryDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void AddPartOfSalary(POSHDRMaster poshdrmaster, List<POSDTLMaster> posdtllist)
        {
            throw new NotImplementedException();
        }

        public POSHDRMaster GetByPOSID(int POSID)
        {
            throw new NotImplementedException();
        }

        public void UpdateEmpExpDetail(POSHDRMaster poshdrmaster)
        {
            throw new NotImplementedException();
        }

        public List<POSHDRMaster> POS_ExcelImport(DataTable EmpExptbl, string CreatedBy)
        {
            throw new NotImplementedException();
        }

        public string AddPartOfSalaryBill(POS_Bill_HdrMaster posbillhdrmaster, List<POS_Bill_DtlMaster> posbilldtlmaster, string ActionName)
        {
            throw new NotImplementedException();
        }

        public POS_Bill_HdrMaster GetByPOSBILLHDRID(int PosBillHdrId)
        {
            throw new NotImplementedException();
        }

        public List<POSHDRMaster> GetAllPOS(int UserId)
        {
            throw new NotImplementedException();
        }

        public List<FinancialYearMaster> GetAllFinancialYearByStatus(string status)
        {
            throw new NotImplementedException();
        }

        public List<POSDTLMaster> GetAllPOSDetailByPOSID(int POSID)
        {
            throw new NotImplementedException();
        }

        public bool ValidateDuplicateEmployee(int EmployeeId, int FinancialYear, int POSID)
        {
            throw new NotImplementedException();
        }

        public List<POS_Bill_HdrMaster> GetAllPOSBill()
        {
            throw new NotImplementedException();
        }

        public List<POS_Bill_DtlMaster> GetAllPOSBillDetailByPOSBILLID(int PosBillHdrId)
        {
            throw new NotImplementedException();
        }

        public bool ValidateEmpSalaryBillExist(int EmployeeId, int FinancialYearId,int POSBILLHDRID)
        {
            throw new NotImplementedException();
        }

        public bool ValidateEmpExpense(int EmployeeId, int FinancialYearId, int FromMonth, int ToMonth, int AccountId, int Amount)
        {
            throw new NotImplementedException();
        }

        public bool ValidateEmpExpenseExist(int EmployeeId, int FinancialYearId, int AccountId, int FromMonth, int ToMonth)
        {
            throw new NotImplementedException();
        }

        public List<POS_Bill_HdrMaster> GetAllPOSHDRListBYScreenNumber(int ScreenNo, int User_Id)
        {
            throw new NotImplementedException();
        }

        public List<POSBillApprovalHdr> GetAllPOSBillForApprovalByBILLHdrID(int PosBillHdrId)
        {
            throw new NotImplementedException();
        }

        public void ApprovePOSSalaryBill(List<POSBillApprovalHdr> objlist)
        {
            throw new NotImplementedException();
        }
    }
}
