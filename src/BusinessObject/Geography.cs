/*
 * Declares row classes for a place hierarchy in which each child holds its parent's id as a
 * non-nullable int. States sit under a country, districts under a state, cities under a district
 * and pin codes under a city. Zones and territories hold a COUNTRY_ID or STATE_ID. Each also
 * carries an unmapped id list whose entries match the pair rows in ZoneStateMaster and
 * TerritoryDistrictMaster. Several classes add an unmapped parent name for display, which is not
 * stored with the row and is null on a new instance.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BusinessObject
{
    public class CountryMaster
    {
        [Key]
        public int COUNTRY_ID { get; set; }
        public string COUNTRYNAME { get; set; }
        public string STATUS { get; set; }
    }

    public class ZoneMaster
    {
        [Key]
        public int ZONE_ID { get; set; }
        public string ZONENAME { get; set; }
        public int COUNTRY_ID { get; set; }
        public string STATUS { get; set; }
        /// <summary>
        /// STATE_IDS is not stored with the zone, so saving a zone does not save this list. The
        /// stored zone-to-state links are the ZONE_ID and STATE_ID pairs in ZoneStateMaster.
        /// </summary>
        [NotMapped]
        public List<int> STATE_IDS { get; set; }
    }

    public class ZoneStateMaster
    {
        [Key]
        public int ZONESTATE_ID { get; set; }
        public int ZONE_ID { get; set; }
        public int STATE_ID { get; set; }
    }

    public class StateMaster
    {
        [Key]
        public int STATE_ID { get; set; }
        public string STATENAME { get; set; }
        public string STATECODE { get; set; }
        public int COUNTRY_ID { get; set; }
        public string STATUS { get; set; }
        [NotMapped]
        public string COUNTRYNAME { get; set; }
    }

    public class DistrictMaster
    {
        [Key]
        public int DISTRICT_ID { get; set; }
        public string DISTRICTNAME { get; set; }
        public int STATE_ID { get; set; }
        public string STATUS { get; set; }
        [NotMapped]
        public string STATENAME { get; set; }
    }

    public class CityClassMaster
    {
        [Key]
        public int CITYCLASS_ID { get; set; }
        public string CITYCLASSNAME { get; set; }
        public string STATUS { get; set; }
    }

    public class CityMaster
    {
        [Key]
        public int CITY_ID { get; set; }
        public string CITYNAME { get; set; }
        public int DISTRICT_ID { get; set; }
        /// <summary>
        /// CITYCLASS_ID is nullable, so a city may have no class, but an unset DISTRICT_ID reads as
        /// 0.
        /// </summary>
        public int? CITYCLASS_ID { get; set; }
        public string STATUS { get; set; }
        [NotMapped]
        public string DISTRICTNAME { get; set; }
        [NotMapped]
        public string STATENAME { get; set; }
    }

    public class PinMaster
    {
        [Key]
        public int PIN_ID { get; set; }
        /// <summary>
        /// PINCODE is text, so leading zeros are kept as entered.
        /// </summary>
        public string PINCODE { get; set; }
        public int CITY_ID { get; set; }
        public string STATUS { get; set; }
        [NotMapped]
        public string CITYNAME { get; set; }
    }

    public class TerritoryMaster
    {
        [Key]
        public int TERRITORY_ID { get; set; }
        public string TERRITORYNAME { get; set; }
        public int STATE_ID { get; set; }
        public string STATUS { get; set; }
        [NotMapped]
        public string STATENAME { get; set; }
        /// <summary>
        /// DISTRICT_IDS is not persisted, the same as ZoneMaster.STATE_IDS. The
        /// territory-to-district pairs are held in TerritoryDistrictMaster rows.
        /// </summary>
        [NotMapped]
        public List<int> DISTRICT_IDS { get; set; }
    }

    public class TerritoryDistrictMaster
    {
        [Key]
        public int TERRITORYDISTRICT_ID { get; set; }
        public int TERRITORY_ID { get; set; }
        public int DISTRICT_ID { get; set; }
    }
}
