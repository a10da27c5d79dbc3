/*
 * Defines field force data: day and market visit types, daily sales report headers, visit lines
 * and planned cities, and travel modes, components, norms, approval levels, expense headers,
 * expense lines, approvals, attachments and normed values. Five expense line classes inherit
 * TRAVELEXP_ID and AMOUNT from the abstract TravelExpLine, and each adds its own key. That shared
 * base lets a header's in-memory TRAVELEXPLINES list hold any mix of them. Rows relate through int
 * id properties, and [NotMapped] properties are not stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BusinessObject
{
    public class DaytypeMaster
    {
        [Key]
        public int DAYTYPEID { get; set; }
        public string DAYTYPENAME { get; set; }
        public string STATUS { get; set; }
    }

    public class MarketVisitTypeMaster
    {
        [Key]
        public int MARKETVISITTYPE_ID { get; set; }
        public string MARKETVISITTYPENAME { get; set; }
        public string STATUS { get; set; }
    }

    public class DSR_HDRMaster
    {
        [Key]
        public int DSR_HDR_ID { get; set; }
        public string PLANCODE { get; set; }
        public int EMP_ID { get; set; }
        public int? CREATEDBY { get; set; }
        public DateTime? PLANDATE { get; set; }
        public int? DAYTYPEID { get; set; }
        public string STATUS { get; set; }
        public DateTime? PLANINTIME { get; set; }
        public DateTime? PLANOUTTIME { get; set; }
        public string DSRTYPE { get; set; }
    }

    public class DSR_DTLMaster
    {
        [Key]
        public int DSR_DTL_ID { get; set; }
        public int DSR_HDR_ID { get; set; }
        public int? CUSTOMER_ID { get; set; }
        public int? CUSTOMERTYPE_ID { get; set; }
        public int? CITY_ID { get; set; }
        public int? MARKETVISITTYPE_ID { get; set; }
        public DateTime? INTIME { get; set; }
        public DateTime? OUTTIME { get; set; }
        public string REMARKS { get; set; }
        public decimal? ORDERVALUE { get; set; }
        public string STATUS { get; set; }
        public int? APPROVEDBY { get; set; }
        public DateTime? APPROVEDDATE { get; set; }
        /// <summary>
        /// CUSTOMERNAME and MARKETVISITTYPENAME are kept only in memory beside CUSTOMER_ID and
        /// MARKETVISITTYPE_ID, which are the stored values.
        /// </summary>
        [NotMapped]
        public string CUSTOMERNAME { get; set; }
        [NotMapped]
        public string MARKETVISITTYPENAME { get; set; }
    }

    public class DSRPlannedCity
    {
        [Key]
        public int DSRPLANNEDCITY_ID { get; set; }
        /// <summary>
        /// Each row ties one city to one DSR header, so a header with three planned cities has
        /// three rows.
        /// </summary>
        public int DSR_HDR_ID { get; set; }
        public int CITY_ID { get; set; }
    }

    public class TravelModeMaster
    {
        [Key]
        public int TRAVELMODE_ID { get; set; }
        public string TRAVELMODENAME { get; set; }
        public string STATUS { get; set; }
    }

    public class TravelComponentMaster
    {
        [Key]
        public int TRAVELCOMPONENT_ID { get; set; }
        public string TRAVELCOMPONENTNAME { get; set; }
        public bool ISCITYCLASS { get; set; }
        public string STATUS { get; set; }
        /// <summary>
        /// CITYCLASS_ID and AMOUNT are not stored on the component, and both are nullable, so null
        /// means no value was set in memory.
        /// </summary>
        [NotMapped]
        public int? CITYCLASS_ID { get; set; }
        [NotMapped]
        public decimal? AMOUNT { get; set; }
    }

    public class TravelApprovalHdrMaster
    {
        [Key]
        public int TRAVELAPPROVALHDR_ID { get; set; }
        public int DESIGNATION_ID { get; set; }
        /// <summary>
        /// Not mapped and not initialized, so it stays null until filled, unlike TRAVELEXPLINES on
        /// TravelExpHDRMaster.
        /// </summary>
        [NotMapped]
        public List<TravelApprovalDtlMaster> TRAVELAPPROVALDTLS { get; set; }
    }

    public class TravelApprovalDtlMaster
    {
        [Key]
        public int TRAVELAPPROVALDTL_ID { get; set; }
        public int TRAVELAPPROVALHDR_ID { get; set; }
        /// <summary>
        /// An int with no range set here; TravelExpApprovalMaster carries a LEVEL field of the same
        /// type for an expense's approval rows.
        /// </summary>
        public int LEVEL { get; set; }
        public int DESIGNATION_ID { get; set; }
    }

    public class TravelNormsHDRMaster
    {
        [Key]
        public int TRAVELNORMSHDR_ID { get; set; }
        public int DESIGNATION_ID { get; set; }
        public string STATUS { get; set; }
    }

    public class TravelNormsDTLMaster
    {
        [Key]
        public int TRAVELNORMSDTL_ID { get; set; }
        public int TRAVELNORMSHDR_ID { get; set; }
        public int TRAVELCOMPONENT_ID { get; set; }
        /// <summary>
        /// Nullable, so a norm amount can apply without a city class.
        /// </summary>
        public int? CITYCLASS_ID { get; set; }
        public decimal AMOUNT { get; set; }
    }

    public class TravelNorms_ModeMapMaster
    {
        [Key]
        public int TRAVELNORMSMODE_ID { get; set; }
        public int TRAVELNORMSHDR_ID { get; set; }
        public int TRAVELMODE_ID { get; set; }
    }

    public class TravelExpHDRMaster
    {
        [Key]
        public int TRAVELEXP_ID { get; set; }
        public string TRAVELEXPCODE { get; set; }
        public int USER_ID { get; set; }
        public DateTime? FROMDATE { get; set; }
        public DateTime? TODATE { get; set; }
        public string STATUS { get; set; }
        /// <summary>
        /// Stored separately from the lines, and nothing in this class sums TRAVELEXPLINES into it.
        /// For example, adding a 150 tiffin line and a 1200 lodging line leaves TOTALAMOUNT at 0
        /// until code sets it to 1350.
        /// </summary>
        public decimal TOTALAMOUNT { get; set; }
        /// <summary>
        /// Starts as an empty list, so lines can be added without a null check. Because it is typed
        /// as TravelExpLine, it accepts any subclass, such as the five below, and it is not stored.
        /// </summary>
        [NotMapped]
        public List<TravelExpLine> TRAVELEXPLINES { get; set; } = new List<TravelExpLine>();
    }

    public class TravelExpDetailMaster : TravelExpLine
    {
        [Key]
        public int TRAVELEXPDTL_ID { get; set; }
        public int? DSR_DTL_ID { get; set; }
    }

    public class TravelTiffinMaster : TravelExpLine
    {
        [Key]
        public int TRAVELTIFFIN_ID { get; set; }
    }

    public class TravelLodgingMaster : TravelExpLine
    {
        [Key]
        public int TRAVELLODGING_ID { get; set; }
    }

    public class TravelOtherMaster : TravelExpLine
    {
        [Key]
        public int TRAVELOTHER_ID { get; set; }
    }

    public class TravelOtherDTLMaster
    {
        [Key]
        public int TRAVELOTHERDTL_ID { get; set; }
        public int USER_ID { get; set; }
        public DateTime? EXPDATE { get; set; }
        /// <summary>
        /// Does not inherit TravelExpLine and has no TRAVELEXP_ID; it links to a user, a date and,
        /// through the nullable TRAVELOTHER_ID, an other-expense row.
        /// </summary>
        public int? TRAVELOTHER_ID { get; set; }
        public decimal AMOUNT { get; set; }
    }

    public class TravelFareMaster : TravelExpLine
    {
        [Key]
        public int TRAVELFARE_ID { get; set; }
    }

    public class TravelExpApprovalMaster
    {
        [Key]
        public int TRAVELEXPAPPROVAL_ID { get; set; }
        public int TRAVELEXP_ID { get; set; }
        public int LEVEL { get; set; }
        public string STATUS { get; set; }
        [NotMapped]
        public int DESIGNATION_ID { get; set; }
    }

    public class TravelAttechmentMaster
    {
        [Key]
        public int TRAVELATTECHMENT_ID { get; set; }
        public int TRAVELEXP_ID { get; set; }
        public string FILENAME { get; set; }
        public string FILEPATH { get; set; }
    }

    /// <summary>
    /// Abstract, so it is never instantiated directly, and it has no [Key]; each subclass declares
    /// its own key property.
    /// </summary>
    public abstract class TravelExpLine
    {
        public int TRAVELEXP_ID { get; set; }
        public decimal AMOUNT { get; set; }
    }

    /// <summary>
    /// Keyless result shape returned by TravelExpenseManager.GetTravelNormedValue and
    /// GetAllowNormedValue, carrying both a normed and an allowed amount for each component.
    /// </summary>
    public class TravelExpNormedValMaster
    {
        public int TRAVELCOMPONENT_ID { get; set; }
        public string TRAVELCOMPONENTNAME { get; set; }
        public decimal NORMEDAMOUNT { get; set; }
        public decimal ALLOWEDAMOUNT { get; set; }
    }
}
