/*
 * Defines dealer, prospect, party group and customer data shapes, plus plain transfer classes that
 * have no key. Dealers and prospects link to addresses and product categories through int id
 * properties rather than object references; dealers also link to targets and discounts the same
 * way. Nullable ids such as CITY_ID and PLANT_ID allow a row with no linked record. Classes
 * without a [Key] attribute carry values only and declare no primary key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BusinessObject
{
    public class DealerMaster
    {
        [Key]
        public int DEALER_ID { get; set; }
        public string DEALERCODE { get; set; }
        public string DEALERNAME { get; set; }
        public string EMAIL { get; set; }
        public int? DEALERCATEGORY_ID { get; set; }
        public int? PLANT_ID { get; set; }
        public int? CITY_ID { get; set; }
        public string STATUS { get; set; }
        public string DEALERTYPE { get; set; }
        public int? RELATIONPARTY_ID { get; set; }
        public DateTime? SYNCDATE { get; set; }
        /// <summary>
        /// Nullable, so a dealer with no credit limit is distinct from one whose limit is 0;
        /// DealerCreditTargetInfo below has no such distinction.
        /// </summary>
        public decimal? CREDITLIMIT { get; set; }
    }

    public class DealerAddressMaster
    {
        [Key]
        public int DEALER_ADDRESS_ID { get; set; }
        public int DEALER_ID { get; set; }
        public string ADDRESS { get; set; }
        public int? CITY_ID { get; set; }
        public string MAINDEALERCODE { get; set; }
        /// <summary>
        /// A plain bool; this class does not itself limit how many of one dealer's addresses are
        /// marked as default.
        /// </summary>
        public bool ISDEFAULT { get; set; }
    }

    public class DealerCategoryMaster
    {
        [Key]
        public int DEALERCATEGORY_ID { get; set; }
        public string DEALERCATEGORYNAME { get; set; }
        public string STATUS { get; set; }
    }

    public class DealerProductCategoryMaster
    {
        [Key]
        public int DEALERPRODUCTCATEGORY_ID { get; set; }
        public int DEALER_ID { get; set; }
        public int PRODUCTCATEGORY_ID { get; set; }
    }

    public class DealerTargetMaster
    {
        [Key]
        public int DEALERTARGET_ID { get; set; }
        public int DEALER_ID { get; set; }
        public int YEAR { get; set; }
        public decimal? TARGETAMOUNT { get; set; }
    }

    public class CategoryDealerTargetMaster
    {
        [Key]
        public int CATEGORYDEALERTARGET_ID { get; set; }
        /// <summary>
        /// Ties a product category to a DealerTargetMaster through DEALERTARGET_ID, so one target
        /// can be linked to several categories, one row each.
        /// </summary>
        public int DEALERTARGET_ID { get; set; }
        public int PRODUCTCATEGORY_ID { get; set; }
    }

    public class ProspectTypeMaster
    {
        [Key]
        public int PROSPECTTYPE_ID { get; set; }
        public string PROSPECTTYPENAME { get; set; }
        public string STATUS { get; set; }
        public string PREFIX { get; set; }
        public int? USERTYPE_ID { get; set; }
    }

    public class ProspectMaster
    {
        [Key]
        public int PROSPECT_ID { get; set; }
        public string PROSPECTCODE { get; set; }
        public string PROSPECTNAME { get; set; }
        public int PROSPECTTYPE_ID { get; set; }
        public int? CITY_ID { get; set; }
        public string STATUS { get; set; }
    }

    public class ProspectAddressMaster
    {
        [Key]
        public int PROSPECTADDRESS_ID { get; set; }
        public int PROSPECT_ID { get; set; }
        public string ADDRESS { get; set; }
        public int? CITY_ID { get; set; }
    }

    public class ProspectProductCategoryMaster
    {
        [Key]
        public int PROSPECTPRODUCTCATEGORY_ID { get; set; }
        public int PROSPECT_ID { get; set; }
        public int PRODUCTCATEGORY_ID { get; set; }
    }

    public class PartyGroupHdrMaster
    {
        [Key]
        public int PARTYGROUPHDR_ID { get; set; }
        public string PARTYGROUPNAME { get; set; }
        public string STATUS { get; set; }
        /// <summary>
        /// Not mapped and not initialized, so it is null until code fills it and loops over it need
        /// a null check, unlike TravelExpHDRMaster.TRAVELEXPLINES, which starts as an empty list.
        /// </summary>
        [NotMapped]
        public List<PartyGroupDtlMaster> PARTYGROUPDTLLIST { get; set; }
    }

    public class PartyGroupDtlMaster
    {
        [Key]
        public int PARTYGROUPDTL_ID { get; set; }
        public int PARTYGROUPHDR_ID { get; set; }
        public int DEALER_ID { get; set; }
        /// <summary>
        /// Filled only in memory beside DEALER_ID; it is not stored with the group detail row.
        /// </summary>
        [NotMapped]
        public string DEALERNAME { get; set; }
    }

    /// <summary>
    /// Has no [Key], so this class only carries a code, name and email, which DealerMaster also
    /// holds.
    /// </summary>
    public class SAPDealerMaster
    {
        public string DEALERCODE { get; set; }
        public string DEALERNAME { get; set; }
        public string EMAIL { get; set; }
    }

    /// <summary>
    /// Has the same CATEGORYCODE and DISCOUNT pair as DealerDiscountMaster, which adds DEALER_ID
    /// and a key, so turning one into the other needs the dealer id from elsewhere.
    /// </summary>
    public class SAPDealerDiscountMaster
    {
        public string CATEGORYCODE { get; set; }
        public decimal DISCOUNT { get; set; }
    }

    public class SAP_DAInfoMaster
    {
        [Key]
        public int DAINFO_ID { get; set; }
        public string MATERIALNUMBER { get; set; }
        public string CUSTOMERNUMBER { get; set; }
        public string INVOICENUMBER { get; set; }
        public string DANUMBER { get; set; }
    }

    /// <summary>
    /// Keyless; its CUSTOMER_ID and CUSTOMERTYPE_ID pair matches the fields of the same names on
    /// Complaint_HDRMaster and DSR_DTLMaster.
    /// </summary>
    public class Customer
    {
        public int CUSTOMER_ID { get; set; }
        public int CUSTOMERTYPE_ID { get; set; }
        public string CUSTOMERCODE { get; set; }
        public string CUSTOMERNAME { get; set; }
    }

    public class DealerCreditTargetInfo
    {
        /// <summary>
        /// All four values are non-nullable decimals, so an unset figure reads as 0 and cannot be
        /// told apart from a real zero.
        /// </summary>
        public decimal CREDITLIMIT { get; set; }
        public decimal OUTSTANDING { get; set; }
        public decimal TARGET { get; set; }
        public decimal ACHIEVED { get; set; }
    }

    public class DealerDiscountMaster
    {
        [Key]
        public int DEALERDISCOUNT_ID { get; set; }
        public int DEALER_ID { get; set; }
        public string CATEGORYCODE { get; set; }
        public decimal DISCOUNT { get; set; }
    }
}
