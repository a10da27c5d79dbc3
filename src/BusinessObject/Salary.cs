/*
 * Declares rows for accounts and financial years and for two header-and-detail pairs, each tied to
 * an employee and a financial year. Each detail holds an ACCOUNT_ID and a non-nullable AMOUNT.
 * POSBillApprovalHdr points at a bill header and one bill detail. It records an APPROVEDAMOUNT
 * kept apart from the billed AMOUNT.
 */
using System.ComponentModel.DataAnnotations;

namespace BusinessObject
{
    public class AccountMaster
    {
        [Key]
        public int ACCOUNT_ID { get; set; }
        public string ACCOUNTNAME { get; set; }
        public string STATUS { get; set; }
    }

    public class FinancialYearMaster
    {
        [Key]
        public int FINANCIALYEAR_ID { get; set; }
        public string FINANCIALYEAR { get; set; }
        public string STATUS { get; set; }
    }

    public class POSHDRMaster
    {
        [Key]
        public int POSID { get; set; }
        public int EMP_ID { get; set; }
        public int FINANCIALYEAR_ID { get; set; }
        public string STATUS { get; set; }
        public int CREATEDBY { get; set; }
    }

    public class POSDTLMaster
    {
        [Key]
        public int POSDTL_ID { get; set; }
        public int POSID { get; set; }
        public int ACCOUNT_ID { get; set; }
        public decimal AMOUNT { get; set; }
    }

    public class POS_Bill_HdrMaster
    {
        [Key]
        public int POSBILLHDRID { get; set; }
        public int EMP_ID { get; set; }
        public int FINANCIALYEAR_ID { get; set; }
        public string STATUS { get; set; }
        public int CREATEDBY { get; set; }
    }

    public class POS_Bill_DtlMaster
    {
        [Key]
        public int POSBILLDTL_ID { get; set; }
        public int POSBILLHDRID { get; set; }
        public int ACCOUNT_ID { get; set; }
        public decimal AMOUNT { get; set; }
        /// <summary>
        /// FROMMONTH and TOMONTH are plain ints with no range attribute, so nothing in the type
        /// limits their values or keeps FROMMONTH no later than TOMONTH.
        /// </summary>
        public int FROMMONTH { get; set; }
        public int TOMONTH { get; set; }
    }

    /// <summary>
    /// One approval row names both POSBILLHDRID and POSBILLDTL_ID, so approval is recorded per
    /// detail line within a bill.
    /// </summary>
    public class POSBillApprovalHdr
    {
        [Key]
        public int POSBILLAPPROVAL_ID { get; set; }
        public int POSBILLHDRID { get; set; }
        public int POSBILLDTL_ID { get; set; }
        public decimal APPROVEDAMOUNT { get; set; }
        public string STATUS { get; set; }
    }
}
