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
            _manager = new PartOfSalaryManager();
            _manager.AddPartOfSalary(new POSHDRMaster { EMP_ID = 1, FINANCIALYEAR_ID = 1 }, new List<POSDTLMaster> { new POSDTLMaster { ACCOUNT_ID = 3, AMOUNT = 5000 } });
            _manager.AddPartOfSalaryBill(new POS_Bill_HdrMaster { EMP_ID = 1, FINANCIALYEAR_ID = 1, CREATEDBY = 8 }, new List<POS_Bill_DtlMaster> { new POS_Bill_DtlMaster { ACCOUNT_ID = 3, FROMMONTH = 4, TOMONTH = 6, AMOUNT = 4000 } }, "Submit");
        }

        [Fact]
        public void ARecordIsBilledAndTheBillApproved()
        {
            Assert.Empty(_manager.GetAllPOSHDRListBYScreenNumber(2, 8));
            List<POSBillApprovalHdr> rows = _manager.GetAllPOSBillForApprovalByBILLHdrID(_manager.GetAllPOSHDRListBYScreenNumber(2, 9).Single().POSBILLHDRID);
            rows[0].STATUS = "Approved";
            _manager.ApprovePOSSalaryBill(rows);
            Assert.Equal("Approved", _manager.GetByPOSBILLHDRID(1).STATUS);
            Assert.Equal(4000, new ZenviZoContext().POSBillApprovalHdr.Single().APPROVEDAMOUNT);
        }

        [Fact]
        public void AnEmployeeHasOneRecordAYear()
        {
            Assert.True(_manager.ValidateDuplicateEmployee(1, 1, 0));
            Assert.False(_manager.ValidateDuplicateEmployee(1, 1, 1));
        }

        [Fact]
        public void ABillMayClaimOnlyWhatIsLeft()
        {
            Assert.True(_manager.ValidateEmpExpense(1, 1, 7, 8, 3, 1000));
            Assert.False(_manager.ValidateEmpExpense(1, 1, 7, 8, 3, 1001));
        }

        [Fact]
        public void MonthsBilledForAHeadCannotBeBilledAgainUnlessRejected()
        {
            Assert.True(_manager.ValidateEmpExpenseExist(1, 1, 3, 6, 8));
            Assert.False(_manager.ValidateEmpExpenseExist(1, 1, 3, 7, 9));
            Assert.False(_manager.ValidateEmpExpenseExist(1, 1, 2, 4, 6));
            _manager.ApprovePOSSalaryBill(new List<POSBillApprovalHdr> { new POSBillApprovalHdr { POSBILLHDRID = 1, STATUS = "Rejected" } });
            Assert.False(_manager.ValidateEmpExpenseExist(1, 1, 3, 6, 8));
        }

        [Fact]
        public void TheImportSkipsUnknownEmployees()
        {
            new ZenviZoContext().Save(new EmployeeMaster { EMPCODE = "E1" });
            new ZenviZoContext().Save(new FinancialYearMaster { FINANCIALYEAR = "2025" });
            new ZenviZoContext().Save(new AccountMaster { ACCOUNTNAME = "Fuel" });
            DataTable sheet = new DataTable();
            sheet.Columns.AddRange(new[] { new DataColumn("EMPCODE"), new DataColumn("FINANCIALYEAR"), new DataColumn("ACCOUNTNAME"), new DataColumn("AMOUNT") });
            sheet.Rows.Add("E1", "2025", "Fuel", "700");
            sheet.Rows.Add("E9", "2025", "Fuel", "700");
            Assert.Equal(1, _manager.POS_ExcelImport(sheet, "7").Single().EMP_ID);
            Assert.Equal(2, _manager.GetAllPOSDetailByPOSID(1).Count);
        }
    }
}
