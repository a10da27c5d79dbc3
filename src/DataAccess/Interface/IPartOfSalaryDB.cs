/*
 * Declares data access for POS headers and details, POS bill headers and details, bill approvals
 * and financial years. The add calls take a header together with its detail list, and detail lists
 * are read back separately by the parent id. The Validate methods return a bool and take employee
 * and financial-year ids, plus month range and account for the expense checks.
 */
using System.Data;
using System.Collections.Generic;
using BusinessObject;

namespace DataAccess.Interface
{
    public interface IPartOfSalaryDB
    {
        /// <summary>
        /// The header and its detail rows are passed in one call rather than as separate inserts.
        /// </summary>
        void AddPartOfSalary(POSHDRMaster poshdrmaster, List<POSDTLMaster> posdtllist);
        POSHDRMaster GetByPOSID(int POSID);
        void UpdateEmpExpDetail(POSHDRMaster poshdrmaster);
        /// <summary>
        /// Takes rows already loaded into a DataTable, plus the creating user's name, and returns a
        /// list of headers.
        /// </summary>
        List<POSHDRMaster> POS_ExcelImport(DataTable EmpExptbl, string CreatedBy);
        /// <summary>
        /// Unlike AddPartOfSalary, this returns a string and takes an ActionName alongside the
        /// header and details.
        /// </summary>
        string AddPartOfSalaryBill(POS_Bill_HdrMaster posbillhdrmaster, List<POS_Bill_DtlMaster> posbilldtlmaster, string ActionName);
        POS_Bill_HdrMaster GetByPOSBILLHDRID(int PosBillHdrId);
        List<POSHDRMaster> GetAllPOS(int UserId);
        List<FinancialYearMaster> GetAllFinancialYearByStatus(string status);
        List<POSDTLMaster> GetAllPOSDetailByPOSID(int POSID);
        bool ValidateDuplicateEmployee(int EmployeeId, int FinancialYear, int POSID);
        List<POS_Bill_HdrMaster> GetAllPOSBill();
        List<POS_Bill_DtlMaster> GetAllPOSBillDetailByPOSBILLID(int PosBillHdrId);
        bool ValidateEmpSalaryBillExist(int EmployeeId, int FinancialYearId,int POSBILLHDRID);
        bool ValidateEmpExpense(int EmployeeId, int FinancialYearId, int FromMonth, int ToMonth, int AccountId, int Amount);
        bool ValidateEmpExpenseExist(int EmployeeId, int FinancialYearId, int AccountId, int FromMonth, int ToMonth);
        List<POS_Bill_HdrMaster> GetAllPOSHDRListBYScreenNumber(int ScreenNo, int User_Id);
        List<POSBillApprovalHdr> GetAllPOSBillForApprovalByBILLHdrID(int PosBillHdrId);
        /// <summary>
        /// Receives all approval rows for one call as a single list.
        /// </summary>
        void ApprovePOSSalaryBill(List<POSBillApprovalHdr> objlist);
    }
}
