/*
 * Declares plain property classes for invoices, dealer collections, claims, SAP messages and
 * transfer data, approval levels and staging rows, with no behaviour of their own. A class with a
 * [Key] property is shaped as a table row, and the attribute marks its primary key.
 * SAPInvoiceDetailMaster and SAPRejectionOrderDetailMaster have no key and serve as plain data
 * shapes. Header and detail classes are tied only by properties that share a name and type, such
 * as INVOICE_ID or CLAIM_ID. There are no navigation properties, so keeping those values
 * consistent falls to the code that fills them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BusinessObject
{
    /// <summary>
    /// Invoice header row. INVOICENUMBER is text, while INVOICE_ID is the integer key. DEALER_ID is
    /// a non-nullable int, so an unset dealer reads as 0 rather than null.
    /// </summary>
    public class Invoice_HDRMaster
    {
        [Key]
        public int INVOICE_ID { get; set; }
        public string INVOICENUMBER { get; set; }
        public DateTime? INVOICEDATE { get; set; }
        public int DEALER_ID { get; set; }
        public decimal? INVOICEAMOUNT { get; set; }
        public DateTime? SYNCDATE { get; set; }
    }

    /// <summary>
    /// Invoice line row whose INVOICE_ID has the same name and type as the header key.
    /// </summary>
    public class Invoice_DTLMaster
    {
        [Key]
        public int INVOICEDTL_ID { get; set; }
        public int INVOICE_ID { get; set; }
        public int PART_ID { get; set; }
        /// <summary>
        /// QUANTITY is a non-nullable decimal that reads 0 when unset, but AMOUNT may be null, so a
        /// sum over AMOUNT has to deal with nulls.
        /// </summary>
        public decimal QUANTITY { get; set; }
        public decimal? AMOUNT { get; set; }
    }

    /// <summary>
    /// Collection header row. The status and SAP fields are nullable ints, so a new row starts with
    /// no status rather than 0. Payment mode, deposit type and bank are stored as name strings, not
    /// as the integer keys of PaymentModeMaster or DepositTypeMaster.
    /// </summary>
    public class CollectionMaster
    {
        [Key]
        public int COLLECTIONID { get; set; }
        public string COLLECTIONCODE { get; set; }
        public int DEALER_ID { get; set; }
        public int? COLLECTIONSTATUS { get; set; }
        public DateTime? COLLECTIONDATE { get; set; }
        public decimal? COLLECTIONAMOUNT { get; set; }
        public string PAYMENTMODENAME { get; set; }
        public string DEPOSITTYPENAME { get; set; }
        public string BANKNAME { get; set; }
        public string C_REFDOCNO { get; set; }
        public DateTime? C_REFDOCDATE { get; set; }
        public string SLIPNO { get; set; }
        public DateTime? SLIPDATE { get; set; }
        public string REMARKS { get; set; }
        public string APPROVALREMARK { get; set; }
        public string DOCUMENTNAME { get; set; }
        public string DOCUMENTPATH { get; set; }
        public string CREATEDBY { get; set; }
        public DateTime? CREATEDDATE { get; set; }
        public string MODIFIEDBY { get; set; }
        public DateTime? MODIFIEDDATE { get; set; }
        public int? SAP_STATUS { get; set; }
        public DateTime? SAP_ORDER_DATE { get; set; }
        public string SAP_DOC_NOTE { get; set; }
        /// <summary>
        /// DEALERCODE and EMPCODE carry [NotMapped], so they are not read from or written to the
        /// table. Only DEALER_ID and EMP_ID are stored, and any code value has to be set in memory.
        /// </summary>
        [NotMapped]
        public string DEALERCODE { get; set; }
        [NotMapped]
        public string EMPCODE { get; set; }
        public int? EMP_ID { get; set; }
    }

    /// <summary>
    /// Collection line row tied to its header by COLLECTIONID. INVOICE_ID is nullable, so a line
    /// can carry only the INVOICENUMBER and INVOICEDATE values without an integer invoice key.
    /// </summary>
    public class CollectionDtlMaster
    {
        [Key]
        public int COLLECTIONDTL_ID { get; set; }
        public int COLLECTIONID { get; set; }
        public int? INVOICE_ID { get; set; }
        public string INVOICENUMBER { get; set; }
        public DateTime? INVOICEDATE { get; set; }
        public decimal? CASHDISCOUNT { get; set; }
        public decimal? RECIVEDAMOUNT { get; set; }
    }

    public class DepositTypeMaster
    {
        [Key]
        public int DEPOSITTYPE_ID { get; set; }
        public string DEPOSITTYPENAME { get; set; }
        public string STATUS { get; set; }
    }

    public class PaymentModeMaster
    {
        [Key]
        public int PAYMENTMODE_ID { get; set; }
        public string PAYMENTMODENAME { get; set; }
        public string STATUS { get; set; }
    }

    public class ClaimReasonMaster
    {
        [Key]
        public int CLAIMREASON_ID { get; set; }
        public string CLAIMREASONNAME { get; set; }
        public string STATUS { get; set; }
    }

    /// <summary>
    /// Pairs one CLAIMREASON_ID with one SUBCATEGORY_ID. Both are non-nullable ints, and nothing in
    /// the type stops the same pair from being stored twice.
    /// </summary>
    public class ClaimReasonSubcategoryMaster
    {
        [Key]
        public int CLAIMREASONSUBCATEGORY_ID { get; set; }
        public int CLAIMREASON_ID { get; set; }
        public int SUBCATEGORY_ID { get; set; }
    }

    /// <summary>
    /// Claim header row. It keeps the invoice only as INVOICENO text and a date, with no integer
    /// invoice field. CLAIMSTATUSID and SAP_STATUS are nullable, so a new claim has no status until
    /// one is set.
    /// </summary>
    public class ClaimHdrMaster
    {
        [Key]
        public int CLAIM_ID { get; set; }
        public string CLAIMNO { get; set; }
        public int DEALER_ID { get; set; }
        public int? CLAIMSTATUSID { get; set; }
        public string INVOICENO { get; set; }
        public DateTime? INVOICEDATE { get; set; }
        public string GR_RRNO { get; set; }
        public DateTime? GRRRDATE { get; set; }
        public DateTime? CLAIMDATE { get; set; }
        public string REMARKS { get; set; }
        public int? SAP_STATUS { get; set; }
        public string SAP_DOC_NOTE { get; set; }
        public string ATTACHMENTPATH { get; set; }
    }

    /// <summary>
    /// Claim line sharing CLAIM_ID with the header key. Its QUANTITY is a non-nullable decimal that
    /// reads 0 when unset.
    /// </summary>
    public class ClaimDtlMaster
    {
        [Key]
        public int CLAIMDTL_ID { get; set; }
        public int CLAIM_ID { get; set; }
        public int PART_ID { get; set; }
        public decimal QUANTITY { get; set; }
    }

    /// <summary>
    /// Message row with free-text FUNCTIONTYPE and ERRORMSG. DATE is nullable, so a row can be
    /// saved without a timestamp.
    /// </summary>
    public class SAP_ErrorMaster
    {
        [Key]
        public int SAP_ERROR_ID { get; set; }
        public DateTime? DATE { get; set; }
        public string FUNCTIONTYPE { get; set; }
        public string ERRORMSG { get; set; }
    }

    /// <summary>
    /// Keyless invoice-line shape that names the invoice, customer and material by code strings. It
    /// carries no DEALER_ID or PART_ID like the keyed invoice rows do.
    /// </summary>
    public class SAPInvoiceDetailMaster
    {
        public string INVOICENUMBER { get; set; }
        public DateTime? INVOICEDATE { get; set; }
        public string CUSTOMERCODE { get; set; }
        public string MATERIALNUMBER { get; set; }
        public decimal QUANTITY { get; set; }
        public decimal? AMOUNT { get; set; }
    }

    /// <summary>
    /// Keyless rejection-line shape whose property names stand in mixed casing, with both name1 and
    /// Name present. Its numeric fields are non-nullable decimals, so a missing value reads as 0.
    /// </summary>
    public class SAPRejectionOrderDetailMaster
    {
        public string Customer { get; set; }
        public string name1 { get; set; }
        public string Name { get; set; }
        public string Region { get; set; }
        public string TransportZone { get; set; }
        public string DEALERCLASSIFICATION { get; set; }
        public string Material { get; set; }
        public string OldMaterialNumber { get; set; }
        public string Plant { get; set; }
        /// <summary>
        /// PostingDate is kept as a string, not a DateTime, so any parsing or date comparison rests
        /// with the code that reads it.
        /// </summary>
        public string PostingDate { get; set; }
        public string DocumentNumber { get; set; }
        public string BillingDocument { get; set; }
        public decimal Amount { get; set; }
        public decimal Quantity { get; set; }
        public string SalesUnit { get; set; }
        public decimal NetAmount { get; set; }
        public decimal STD_PACK { get; set; }
        public string MaterialGroup { get; set; }
        public string MaterialGroup1 { get; set; }
        public string MaterialGroup2 { get; set; }
        public string MaterialPriceGroup { get; set; }
        public string OEM_CODE { get; set; }
        public string VEHICLETYPECODE { get; set; }
        public string CATEGORYCODE { get; set; }
        public string SUBCATEGORYCODE { get; set; }
    }

    /// <summary>
    /// Approval level row that ties an FNC_ID to an APPROVALLEVEL number and a FIELDROLE text.
    /// FNC_ID has the same name and type as the ApprovalFNCMaster key. Nothing in the type makes a
    /// level unique per FNC_ID.
    /// </summary>
    public class ApprovalHDRMaster
    {
        [Key]
        public int APPROVALHDR_ID { get; set; }
        public int FNC_ID { get; set; }
        public int APPROVALLEVEL { get; set; }
        public string FIELDROLE { get; set; }
    }

    public class ApprovalFNCMaster
    {
        [Key]
        public int FNC_ID { get; set; }
        public string FNCNAME { get; set; }
    }

    /// <summary>
    /// Inherits all six SAPInvoiceDetailMaster properties and adds STGINVOICE_ID as its key. An
    /// instance can therefore be passed wherever the keyless shape is expected.
    /// </summary>
    public class StgInvoiceMaster : SAPInvoiceDetailMaster
    {
        [Key]
        public int STGINVOICE_ID { get; set; }
    }

    /// <summary>
    /// Staging part row that names plant, family and unit by text rather than by the integer ids
    /// used in PartMaster. MRP is non-nullable here, while PartMaster.MRP is nullable.
    /// </summary>
    public class StgPartMaster
    {
        [Key]
        public int STGPART_ID { get; set; }
        public string PARTNUMBER { get; set; }
        public string PARTNAME { get; set; }
        public string PLANTCODE { get; set; }
        public string PARTFAMILYNAME { get; set; }
        public string UMONAME { get; set; }
        public decimal MRP { get; set; }
    }

    /// <summary>
    /// Takes every property of SAPDealerMaster by inheritance and adds STGDEALER_ID as its key.
    /// </summary>
    public class StgDealerMaster : SAPDealerMaster
    {
        [Key]
        public int STGDEALER_ID { get; set; }
    }
}
