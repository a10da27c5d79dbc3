/*
 * Declares row classes for the product catalogue: plants, segments, categories, sub-categories,
 * part families, OEMs, units, vehicle types and parts, plus item groups and their lines.
 * Categories hold a SEGMENT_ID, sub-categories a PRODUCTCATEGORY_ID and part families a
 * SUBCATEGORY_ID, forming a chain of non-nullable int ids. A part must name a PLANT_ID, while its
 * family, OEM, unit and vehicle-type ids are nullable. MainSegmentMaster and ProductDivisionMaster
 * hold no id of another class and are not referenced by one here.
 */
using System.ComponentModel.DataAnnotations;

namespace BusinessObject
{
    public class PlantMaster
    {
        [Key]
        public int PLANT_ID { get; set; }
        public string PLANTCODE { get; set; }
        public string PLANTNAME { get; set; }
        public string STATUS { get; set; }
    }

    public class MainSegmentMaster
    {
        [Key]
        public int MAINSEGMENT_ID { get; set; }
        public string MAINSEGMENTNAME { get; set; }
        public string STATUS { get; set; }
    }

    public class SegmentMaster
    {
        [Key]
        public int SEGMENT_ID { get; set; }
        public string SEGMENTNAME { get; set; }
        public string STATUS { get; set; }
    }

    public class ProductCategoryMaster
    {
        [Key]
        public int PRODUCTCATEGORY_ID { get; set; }
        public string PRODUCTCATEGORYNAME { get; set; }
        public string CATEGORYCODE { get; set; }
        /// <summary>
        /// SEGMENT_ID is a plain int, so a category built without one reads 0 rather than null.
        /// </summary>
        public int SEGMENT_ID { get; set; }
        public string STATUS { get; set; }
    }

    public class ProductDivisionMaster
    {
        [Key]
        public int PRODUCTDIVISION_ID { get; set; }
        public string PRODUCTDIVISIONNAME { get; set; }
        public string STATUS { get; set; }
    }

    public class SubCategoryMaster
    {
        [Key]
        public int SUBCATEGORY_ID { get; set; }
        public string SUBCATEGORYNAME { get; set; }
        public string SUBCATEGORYCODE { get; set; }
        public int PRODUCTCATEGORY_ID { get; set; }
        public string STATUS { get; set; }
    }

    public class PartFamilyMaster
    {
        [Key]
        public int PARTFAMILY_ID { get; set; }
        public string PARTFAMILYNAME { get; set; }
        public int SUBCATEGORY_ID { get; set; }
        public string STATUS { get; set; }
    }

    public class OemMaster
    {
        [Key]
        public int OEM_ID { get; set; }
        public string OEMNAME { get; set; }
        public string OEM_CODE { get; set; }
        public string STATUS { get; set; }
    }

    public class UmoMaster
    {
        [Key]
        public int UMO_ID { get; set; }
        public string UMONAME { get; set; }
        public string STATUS { get; set; }
    }

    public class VehicleTypeMaster
    {
        [Key]
        public int VEHICLETYPE_ID { get; set; }
        public string VEHICLETYPENAME { get; set; }
        public string VEHICLETYPECODE { get; set; }
        public string STATUS { get; set; }
    }

    /// <summary>
    /// MRP, STOCK and PRICESUPPORT are nullable decimals, so C# lifted arithmetic yields null when
    /// any operand is null. For example, an MRP of 100 times a null STOCK gives null, not 0.
    /// </summary>
    public class PartMaster
    {
        [Key]
        public int PART_ID { get; set; }
        public string PARTNUMBER { get; set; }
        public string PARTNAME { get; set; }
        public int PLANT_ID { get; set; }
        public int? PARTFAMILY_ID { get; set; }
        public int? OEM_ID { get; set; }
        public int? UMO_ID { get; set; }
        public int? VEHICLETYPE_ID { get; set; }
        public decimal? MRP { get; set; }
        public string STATUS { get; set; }
        public decimal? STOCK { get; set; }
        public decimal? PRICESUPPORT { get; set; }
    }

    public class ItemGroupMaster
    {
        [Key]
        public int ITEMGROUP_ID { get; set; }
        public string ITEMGROUPNAME { get; set; }
        public string STATUS { get; set; }
        /// <summary>
        /// PLANT_ID is nullable, so an item group need not belong to a plant.
        /// </summary>
        public int? PLANT_ID { get; set; }
    }

    /// <summary>
    /// An item group line must name a PART_ID, while SUBCATEGORY_ID and PARTFAMILY_ID are optional.
    /// QUANTITY is an int here, unlike the decimal quantities on order and invoice lines.
    /// </summary>
    public class ItemGroupDetailMaster
    {
        [Key]
        public int ITEMGROUPDETAIL_ID { get; set; }
        public int ITEMGROUP_ID { get; set; }
        public int PART_ID { get; set; }
        public int? SUBCATEGORY_ID { get; set; }
        public int? PARTFAMILY_ID { get; set; }
        public int QUANTITY { get; set; }
    }
}
