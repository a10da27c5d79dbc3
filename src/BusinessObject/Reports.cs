using System;
using System.ComponentModel.DataAnnotations;

namespace BusinessObject
{
    public class ReportMaster
    {
    }

    public class DashboardMaster
    {
    }

    public class AccountOutstandingMaster
    {
        [Key]
        public int ACCOUNTOUTSTANDING_ID { get; set; }
        public string CUSTOMERNUMBER { get; set; }
        public string DOCUMENTNO { get; set; }
        public decimal? AMOUNT { get; set; }
    }

    public class AccountStatementMaster
    {
        [Key]
        public int ACCOUNTSTATEMENT_ID { get; set; }
        public string CUSTOMERNUMBER { get; set; }
        public string ACCOUNTDOCNO { get; set; }
        public DateTime? POSTINGDATE { get; set; }
        public decimal? AMOUNT { get; set; }
    }
}
