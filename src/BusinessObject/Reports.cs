/*
 * Declares filter shapes for reports and dashboards, plus keyed rows for customer outstanding
 * documents and account statement entries.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace BusinessObject
{
    /// <summary>
    /// Keyless filter. Dates and most ids are nullable, but USER_ID and CUSTOMERTYPE_ID are plain
    /// ints that read 0 when unset. AREA_IDS is one string rather than a list, and this type fixes
    /// no format for it.
    /// </summary>
    public class ReportMaster
    {
        public DateTime? FROMDATE { get; set; }
        public DateTime? TODATE { get; set; }
        public int USER_ID { get; set; }
        public int? AREATYPE_ID { get; set; }
        public string AREA_IDS { get; set; }
        public int? CUSTOMER_ID { get; set; }
        public int CUSTOMERTYPE_ID { get; set; }
        public int? PLANT_ID { get; set; }
        public string STATUS { get; set; }
        public string DATAFOR { get; set; }
    }

    /// <summary>
    /// Adds nothing to ReportMaster and carries the same filter fields under a separate type.
    /// </summary>
    public class DashboardMaster : ReportMaster
    {
    }

    public class AccountOutstandingMaster
    {
        [Key]
        public int ACCOUNTOUTSTANDING_ID { get; set; }
        public string CUSTOMERNUMBER { get; set; }
        public string DOCUMENTNO { get; set; }
        public decimal? AMOUNT { get; set; }
        public DateTime? DOCUMENTDATE { get; set; }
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
