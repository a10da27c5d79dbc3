/*
 * Tests part-of-salary records and bills. The constructor saves, for employee 1 in financial year
 * 1, a yearly record of 5000 on account 3 and a submitted bill of 4000 for months 4 to 6. The
 * tests check approval, duplicate and remaining-amount validation, month overlap, and the Excel
 * import against that seed.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BusinessManager.Entities;
using BusinessObject;
using DataAccess;
using Xunit;

namespace BusinessManager.Tests
{
    public class PartOfSalaryTests : TestDatabase
    {
        PartOfSalaryManager _manager;

        public PartOfSalaryTests()
        {
            _manager = new();
            _manager.AddPartOfSalary(new POSHDRMaster { EMP_ID = 1, FINANCIALYEAR_ID = 1 }, new List<POSDTLMaster> { new() { ACCOUNT_ID = 3, AMOUNT = 5000 } });
            _manager.AddPartOfSalaryBill(new POS_Bill_HdrMaster { EMP_ID = 1, FINANCIALYEAR_ID = 1, CREATEDBY = 8 }, new List<POS_Bill_DtlMaster> { new() { ACCOUNT_ID = 3, FROMMONTH = 4, TOMONTH = 6, AMOUNT = 4000 } }, "Submit");
        }

        [Fact]
        public void ABillIsApproved()
        {
            // The listing supplies the bill header id. Its approval rows are then given a status
            // and saved.
            List<POSBillApprovalHdr> rows = _manager.GetAllPOSBillForApprovalByBILLHdrID(_manager.GetAllPOSHDRListBYScreenNumber(2, 9).Single().POSBILLHDRID);
            rows[0].STATUS = "Approved";
            _manager.ApprovePOSSalaryBill(rows);
            Assert.Equal("Approved", _manager.GetByPOSBILLHDRID(1).STATUS);
        }

        [Fact]
        public void OneRecordAYearAndClaimsOnlyWhatIsLeft()
        {
            Assert.True(_manager.ValidateDuplicateEmployee(1, 1, 0));
            Assert.False(_manager.ValidateDuplicateEmployee(1, 1, 1));
            // 5000 allowed minus 4000 billed leaves 1000 on account 3, so 1000 passes and 1001
            // fails.
            Assert.True(_manager.ValidateEmpExpense(1, 1, 7, 8, 3, 1000));
            Assert.False(_manager.ValidateEmpExpense(1, 1, 7, 8, 3, 1001));
        }

        [Fact]
        public void MonthsAreBilledOnceUnlessRejected()
        {
            // Months 6 to 8 overlap the billed 4 to 6 and are flagged, while 7 to 9 are not. Once
            // the bill is rejected, its months stop counting.
            Assert.True(_manager.ValidateEmpExpenseExist(1, 1, 3, 6, 8));
            Assert.False(_manager.ValidateEmpExpenseExist(1, 1, 3, 7, 9));
            _manager.ApprovePOSSalaryBill(new List<POSBillApprovalHdr> { new() { POSBILLHDRID = 1, STATUS = "Rejected" } });
            Assert.False(_manager.ValidateEmpExpenseExist(1, 1, 3, 6, 8));
        }

        [Fact]
        public void TheImportSkipsUnknownAndExistingEmployees()
        {
            // The import resolves code, year name and account name to ids. The 2025 row (year 2)
            // is imported, the 2024 row is skipped because employee 1 already has year 1, and the
            // E9 row is skipped because that code does not exist.
            foreach (object entity in new object[] { new EmployeeMaster { EMPCODE = "E1" }, new FinancialYearMaster { FINANCIALYEAR = "2024" }, new FinancialYearMaster { FINANCIALYEAR = "2025" }, new AccountMaster { ACCOUNTNAME = "Fuel" } })
            {
                new ZenviZoContext().Save(entity);
            }
            DataTable sheet = new();
            sheet.Columns.AddRange(new[] { new DataColumn("EMPCODE"), new DataColumn("FINANCIALYEAR"), new DataColumn("ACCOUNTNAME"), new DataColumn("AMOUNT") });
            sheet.Rows.Add("E1", "2025", "Fuel", "700");
            sheet.Rows.Add("E1", "2024", "Fuel", "700");
            sheet.Rows.Add("E9", "2025", "Fuel", "700");
            Assert.Equal(2, _manager.POS_ExcelImport(sheet, "7").Single().FINANCIALYEAR_ID);
            // The imported row becomes record 2 and carries the amount 700.
            Assert.Equal(700, _manager.GetAllPOSDetailByPOSID(2).Single().AMOUNT);
        }
    }
}
