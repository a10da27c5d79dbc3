/*
 * Covers the part-of-salary workflow: headers and details, Excel import of employee expenses,
 * salary bills, duplicate and limit checks, and bill approval. Every method passes its arguments
 * unchanged to the method of the same name on a PartOfSalaryDB repository created in the
 * constructor and returns its result. Validation answers come back as the repository's bool, and
 * this class enforces nothing itself. No state is kept besides the repository, so any order
 * between the check, save and approve calls rests with the callers.
 */
using BusinessManager.Interface;
using DataAccess.Interface;
using DataAccess.Entities;
using System.Collections.Generic;
using BusinessObject;
using System.Data;

namespace BusinessManager.Entities
{
    public class PartOfSalaryManager : IPartOfSalaryManager
    {
        IPartOfSalaryDB _dbRepository;
        public PartOfSalaryManager()
        {
            _dbRepository = new PartOfSalaryDB();
        }
        /// <summary>
        /// The header and its detail list are saved through a single repository call; nothing is
        /// returned.
        /// </summary>
        public void AddPartOfSalary(POSHDRMaster poshdrmaster, List<POSDTLMaster> posdtllist)
        {
            _dbRepository.AddPartOfSalary(poshdrmaster, posdtllist);
        }

        public POSHDRMaster GetByPOSID(int POSID)
        {
            return _dbRepository.GetByPOSID(POSID);
        }


        public void UpdateEmpExpDetail(POSHDRMaster poshdrmaster)
        {
            _dbRepository.UpdateEmpExpDetail(poshdrmaster);
        }
        /// <summary>
        /// The table and CreatedBy pass through, and the list the repository builds from the import
        /// is returned unchanged.
        /// </summary>
        public List<POSHDRMaster> POS_ExcelImport(DataTable EmpExptbl, string CreatedBy)
        {
            return _dbRepository.POS_ExcelImport(EmpExptbl, CreatedBy);
        }
        /// <summary>
        /// ActionName goes to the repository along with the header and details. The string result
        /// is the repository's.
        /// </summary>
        public string AddPartOfSalaryBill(POS_Bill_HdrMaster posbillhdrmaster, List<POS_Bill_DtlMaster> posbilldtlmaster, string ActionName)
        {
            return _dbRepository.AddPartOfSalaryBill(posbillhdrmaster, posbilldtlmaster, ActionName);
        }

        public POS_Bill_HdrMaster GetByPOSBILLHDRID(int PosBillHdrId)
        {
            return _dbRepository.GetByPOSBILLHDRID(PosBillHdrId);
        }

        public List<POSHDRMaster> GetAllPOS(int UserId)
        {
            return _dbRepository.GetAllPOS(UserId);
        }

        public List<FinancialYearMaster> GetAllFinancialYearByStatus(string status)
        {
            return _dbRepository.GetAllFinancialYearByStatus(status);
        }

        public List<POSDTLMaster> GetAllPOSDetailByPOSID(int POSID)
        {
            return _dbRepository.GetAllPOSDetailByPOSID(POSID);
        }

        /// <summary>
        /// The POSID is passed with the employee and financial year, so the repository can tell
        /// apart the record being edited. The bool is returned as given.
        /// </summary>
        public bool ValidateDuplicateEmployee(int EmployeeId, int FinancialYear, int POSID)
        {
            return _dbRepository.ValidateDuplicateEmployee(EmployeeId, FinancialYear, POSID);
        }


        public List<POS_Bill_HdrMaster> GetAllPOSBill()
        {
            return _dbRepository.GetAllPOSBill();
        }

        public List<POS_Bill_DtlMaster> GetAllPOSBillDetailByPOSBILLID(int PosBillHdrId)
        {
            return _dbRepository.GetAllPOSBillDetailByPOSBILLID(PosBillHdrId);
        }

        public bool ValidateEmpSalaryBillExist(int EmployeeId, int FinancialYearId,int POSBILLHDRID)
        {
            return _dbRepository.ValidateEmpSalaryBillExist(EmployeeId, FinancialYearId, POSBILLHDRID);
        }


        /// <summary>
        /// The argument order here is employee, year, FromMonth, ToMonth, AccountId, Amount.
        /// ValidateEmpExpenseExist below puts AccountId before the months, so callers must follow
        /// each signature.
        /// </summary>
        public bool ValidateEmpExpense(int EmployeeId, int FinancialYearId, int FromMonth, int ToMonth, int AccountId, int Amount)
        {
            return _dbRepository.ValidateEmpExpense(EmployeeId, FinancialYearId, FromMonth, ToMonth, AccountId, Amount);
        }
        /// <summary>
        /// Same values as ValidateEmpExpense minus Amount, in the order employee, year, account,
        /// from month, to month.
        /// </summary>
        public bool ValidateEmpExpenseExist(int EmployeeId, int FinancialYearId, int AccountId, int FromMonth, int ToMonth)
        {
            return _dbRepository.ValidateEmpExpenseExist(EmployeeId, FinancialYearId, AccountId, FromMonth, ToMonth);
        }

        public List<POS_Bill_HdrMaster> GetAllPOSHDRListBYScreenNumber(int ScreenNo, int User_Id)
        {
            return _dbRepository.GetAllPOSHDRListBYScreenNumber(ScreenNo, User_Id);
        }
        public List<POSBillApprovalHdr> GetAllPOSBillForApprovalByBILLHdrID(int PosBillHdrId)
        {
            return _dbRepository.GetAllPOSBillForApprovalByBILLHdrID(PosBillHdrId);
        }

        /// <summary>
        /// The whole approval list goes to the repository in one call, with no return value.
        /// </summary>
        public void ApprovePOSSalaryBill(List<POSBillApprovalHdr> objlist)
        {
            _dbRepository.ApprovePOSSalaryBill(objlist);
        }
    }
}
