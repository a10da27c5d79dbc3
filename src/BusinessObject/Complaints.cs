/*
 * Defines the complaint data shapes: complaint and case types, case-type mappings to zones,
 * employees and product categories, complaint headers, detail lines, attachments, approvals and
 * temporary attachments. Classes refer to one another only through shared int id properties such
 * as CASETYPE_ID and COMPLAINTID, with no navigation properties, so related rows must be looked up
 * by id. Properties marked [NotMapped] are left out of the table mapping and hold only values set
 * in memory.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BusinessObject
{
    public class ComplaintTypeMaster
    {
        [Key]
        public int COMPLAINTTYPE_ID { get; set; }
        public string COMPLAINTTYPENAME { get; set; }
        public string STATUS { get; set; }
    }

    public class CaseTypeMaster
    {
        [Key]
        public int CASETYPE_ID { get; set; }
        public string CASETYPENAME { get; set; }
        public int COMPLAINTTYPE_ID { get; set; }
        /// <summary>
        /// Nullable, so a case type can exist with no plant.
        /// </summary>
        public int? PLANT_ID { get; set; }
        public int APPROVALDAYS { get; set; }
        public string STATUS { get; set; }
        /// <summary>
        /// REVISION is not stored for case types, although the zone and employee mapping classes
        /// below store their own REVISION column.
        /// </summary>
        [NotMapped]
        public int REVISION { get; set; }
    }

    public class CaseType_ZoneMappingMaster
    {
        [Key]
        public int CASETYPEZONE_ID { get; set; }
        public int CASETYPE_ID { get; set; }
        public int ZONE_ID { get; set; }
        public int REVISION { get; set; }
    }

    public class CaseType_EmpMappingMaster
    {
        [Key]
        public int CASETYPEEMP_ID { get; set; }
        public int CASETYPE_ID { get; set; }
        public int EMP_ID { get; set; }
        public int REVISION { get; set; }
    }

    public class CaseType_CategoryMappingMaster
    {
        [Key]
        public int CASETYPECATEGORY_ID { get; set; }
        public int CASETYPE_ID { get; set; }
        public int PRODUCTCATEGORY_ID { get; set; }
    }

    public class Complaint_HDRMaster
    {
        [Key]
        public int COMPLAINTID { get; set; }
        public int CASETYPE_ID { get; set; }
        public int CUSTOMERTYPE_ID { get; set; }
        public int CUSTOMER_ID { get; set; }
        public string STATUS { get; set; }
        public int CREATEDBY { get; set; }
        [NotMapped]
        public string CUSTOMERNAME { get; set; }
        [NotMapped]
        public string CASETYPENAME { get; set; }
        /// <summary>
        /// Defaults to the local clock at construction, so a header built now and saved later keeps
        /// its creation time unless set again. Because it is nullable, it can still be cleared to
        /// null.
        /// </summary>
        public DateTime? COMPLAINTDATE { get; set; } = DateTime.Now;
    }

    public class Complaint_DTLMaster
    {
        [Key]
        public int COMPLAINTDTL_ID { get; set; }
        public int COMPLAINTID { get; set; }
        public int PART_ID { get; set; }
        public int? INVOICE_ID { get; set; }
    }

    public class Complaint_DTL_AttachmentMaster
    {
        [Key]
        public int ATTACHMENT_ID { get; set; }
        public int COMPLAINTID { get; set; }
        /// <summary>
        /// Nullable, so an attachment can point at a complaint and part without a specific detail
        /// row.
        /// </summary>
        public int? COMPLAINTDTL_ID { get; set; }
        public int PART_ID { get; set; }
        public string IMAGEPATH { get; set; }
    }

    public class Complaint_ApprovalMaster
    {
        [Key]
        public int COMPLAINTAPPROVAL_ID { get; set; }
        public int COMPLAINTID { get; set; }
        public int USER_ID { get; set; }
        public decimal APPROVEVALUE { get; set; }
        public string REMARK { get; set; }
        public string STATUS { get; set; }
        public DateTime? APPROVALDATE { get; set; } = DateTime.Now;
    }

    public class TempComplaintAttatchmentMaster
    {
        [Key]
        public int TEMPATTACHMENT_ID { get; set; }
        public int USER_ID { get; set; }
        public int DEALER_ID { get; set; }
        public int PART_ID { get; set; }
        public string IMAGEPATH { get; set; }
    }
}
