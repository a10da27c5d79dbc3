/*
 * Declares rows for sales orders with their lines and delivery schedules, a per-user cart, and
 * discount schemes with party, item, slab and group links. It also declares keyless shapes for
 * scheme lookups and SAP order data. An order line points at its order by PO_ID, and a schedule
 * row points at its line by PO_DTL_ID. Each scheme child row points back by SCHEME_ID. Order
 * header fields are mostly nullable, while line QUANTITY and PRICE are required decimals that read
 * 0 when unset.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace BusinessObject
{
    public class SalesOrderMaster
    {
        [Key]
        public int PO_ID { get; set; }
        public string PO_NUMBER { get; set; }
        public int? FROM_ID { get; set; }
        public int? CUSTOMERTYPE_ID { get; set; }
        public int? DEALER_ADDRESS_ID { get; set; }
        public int? PO_TYPE_ID { get; set; }
        public int? PO_STATUS { get; set; }
        public int? CREATEDBY { get; set; }
        public DateTime? PO_DATE { get; set; }
        public string REMARKS { get; set; }
        public string BASEPONUMBER { get; set; }
        public string SAPMESSAGE { get; set; }
        public string ATTACHMENTPATH { get; set; }
    }

    /// <summary>
    /// A line stores PRICE, an optional SCHEMEDISCOUNT and an optional SCHEME_ID separately, and no
    /// line total is stored.
    /// </summary>
    public class SalesOrderDetailMaster
    {
        [Key]
        public int PO_DTL_ID { get; set; }
        public int PO_ID { get; set; }
        public int PART_ID { get; set; }
        public decimal QUANTITY { get; set; }
        public decimal PRICE { get; set; }
        public decimal? SCHEMEDISCOUNT { get; set; }
        public int? SCHEME_ID { get; set; }
    }

    /// <summary>
    /// Several schedule rows can share one PO_DTL_ID, each with its own date and quantity. Nothing
    /// in the type checks that their sum matches the line QUANTITY.
    /// </summary>
    public class POScheduleDtlMaster
    {
        [Key]
        public int POSCHEDULE_ID { get; set; }
        public int PO_DTL_ID { get; set; }
        public DateTime? SCHEDULEDATE { get; set; }
        public decimal QUANTITY { get; set; }
    }

    /// <summary>
    /// Cart row per user, part and customer. Nothing in the type prevents two rows for the same
    /// part, so merging quantities rests with the code that writes them.
    /// </summary>
    public class PoCartMaster
    {
        [Key]
        public int POCART_ID { get; set; }
        public int USER_ID { get; set; }
        public int PART_ID { get; set; }
        public decimal QUANTITY { get; set; }
        public int CUSTOMER_ID { get; set; }
        public int CUSTOMERTYPE_ID { get; set; }
    }

    public class SchemeHDRMaster
    {
        [Key]
        public int SCHEME_ID { get; set; }
        public string SCHEMECODE { get; set; }
        public string SCHEMENAME { get; set; }
        public DateTime? FROMDATE { get; set; }
        public DateTime? TODATE { get; set; }
        public string STATUS { get; set; }
        public int? APPLYON_ID { get; set; }
        public int? CREATEDBY { get; set; }
    }

    public class SchemePartyDetailMaster
    {
        [Key]
        public int SCHEMEPARTY_ID { get; set; }
        public int SCHEME_ID { get; set; }
        public int DEALER_ID { get; set; }
    }

    public class SchemeItemDetailMaster
    {
        [Key]
        public int SCHEMEITEM_ID { get; set; }
        public int SCHEME_ID { get; set; }
        public int PART_ID { get; set; }
    }

    /// <summary>
    /// A slab stores only a lower FROMQTY and a DISCOUNT, with no upper bound and no unit for the
    /// discount.
    /// </summary>
    public class SchemeSlabDetailMaster
    {
        [Key]
        public int SCHEMESLAB_ID { get; set; }
        public int SCHEME_ID { get; set; }
        public decimal FROMQTY { get; set; }
        public decimal DISCOUNT { get; set; }
    }

    public class SchemeItemGroupMaster
    {
        [Key]
        public int SCHEMEITEMGROUP_ID { get; set; }
        public int SCHEME_ID { get; set; }
        public int ITEMGROUP_ID { get; set; }
    }

    public class SchemePartyGroupMaster
    {
        [Key]
        public int SCHEMEPARTYGROUP_ID { get; set; }
        public int SCHEME_ID { get; set; }
        public int PARTYGROUPHDR_ID { get; set; }
    }

    /// <summary>
    /// Keyless triple of scheme, dealer and part ids.
    /// </summary>
    public class SchemeApplyMaster
    {
        public int SCHEME_ID { get; set; }
        public int DEALER_ID { get; set; }
        public int PART_ID { get; set; }
    }

    /// <summary>
    /// Keyless pair of a part and an optional discount, named like
    /// SalesOrderDetailMaster.SCHEMEDISCOUNT.
    /// </summary>
    public class ApplySchemeMaster
    {
        public int PART_ID { get; set; }
        public decimal? SCHEMEDISCOUNT { get; set; }
    }

    /// <summary>
    /// Keyless order shape that carries dealer, part, plant and state as codes and names rather
    /// than ids. Its numeric fields, including SchemePercentage and SchemeAmount, are non-nullable
    /// decimals that read 0 when unset.
    /// </summary>
    public class SAPSalesOrderMaster
    {
        public string OrderNumber { get; set; }
        public string DealerCode { get; set; }
        public string CustomerName { get; set; }
        public string DealerClassification { get; set; }
        public string SapPartNumber { get; set; }
        public string OldPartNumber { get; set; }
        public string PlantCode { get; set; }
        public string StateCode { get; set; }
        public string TransportationZone { get; set; }
        public decimal StdAmount { get; set; }
        public decimal Quantity { get; set; }
        public string SalesUnit { get; set; }
        public decimal Amount { get; set; }
        public decimal Value { get; set; }
        public string OEM { get; set; }
        public string OEM_CODE { get; set; }
        public string VehicleType { get; set; }
        public string VEHICLETYPECODE { get; set; }
        public string ProductCategory { get; set; }
        public string CATEGORYCODE { get; set; }
        public string ProductSubcategory { get; set; }
        public string SUBCATEGORYCODE { get; set; }
        public string SchemeNo { get; set; }
        public decimal SchemePercentage { get; set; }
        public decimal SchemeAmount { get; set; }
    }
}
