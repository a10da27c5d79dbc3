/*
 * Covers the country, state, district, zone, territory, city and pin managers over one hierarchy
 * that the constructor seeds. xUnit builds a new instance per test, so every test starts from this
 * seed. Zone 1 holds Goa (state 1), and territory 1 holds Nagpur (district 2). The cities are Pune
 * in Pune district, Wardha in Nagpur and Howrah in Kolkata under Bengal. Tests query down this
 * tree and check which names each level offers or refuses.
 */
using System.Collections.Generic;
using System.Linq;
using BusinessManager.Entities;
using BusinessObject;
using DataAccess;
using DataTables.Mvc;
using Xunit;

namespace BusinessManager.Tests
{
    public class GeographyTests : TestDatabase
    {
        /// <summary>
        /// Kept as a field because one test edits its STATE_IDS and passes the same object to
        /// Update.
        /// </summary>
        ZoneMaster _zone = new ZoneMaster { ZONENAME = "West", COUNTRY_ID = 1, STATE_IDS = new List<int> { 1 } };

        public GeographyTests()
        {
            DistrictManager districts = new DistrictManager();
            CityManager cities = new CityManager();
            new CountryManager().Insert(new CountryMaster { COUNTRYNAME = "India" });
            new StateManager().Insert(new StateMaster { STATENAME = "Goa", COUNTRY_ID = 1 });
            new StateManager().Insert(new StateMaster { STATENAME = "Bengal", COUNTRY_ID = 1 });
            districts.Insert(new DistrictMaster { DISTRICTNAME = "Pune", STATE_ID = 1 });
            districts.Insert(new DistrictMaster { DISTRICTNAME = "Nagpur", STATE_ID = 1 });
            districts.Insert(new DistrictMaster { DISTRICTNAME = "Kolkata", STATE_ID = 2 });
            new ZoneManager().Insert(_zone);
            new TerritoryManager().Insert(new TerritoryMaster { TERRITORYNAME = "Vidarbha", STATE_ID = 1, DISTRICT_IDS = new List<int> { 2 } });
            cities.Insert(new CityMaster { CITYNAME = "Pune", DISTRICT_ID = 1 });
            cities.Insert(new CityMaster { CITYNAME = "Wardha", DISTRICT_ID = 2 });
            cities.Insert(new CityMaster { CITYNAME = "Howrah", DISTRICT_ID = 3 });
        }

        [Fact]
        public void EveryLevelListsWhatLiesBelowIt()
        {
            CityManager cities = new CityManager();
            new ZenviZoContext().Save(new UserAreaMaster { USER_ID = 7, CITY_ID = 2 });
            new ZenviZoContext().Save(new DealerMaster { CITY_ID = 3 });

            // Zone 1 reaches Goa, then its districts Pune and Nagpur, then their cities Pune and
            // Wardha, so both zone counts are 2. Territory 1 reaches only Wardha.
            Assert.Equal("Goa", new StateManager().GetAllStateByZoneId(1)[0].STATENAME);
            Assert.Equal(2, new DistrictManager().GetAllDistrictByZoneId(1).Count);
            Assert.Equal(2, cities.GetAllCityByZoneId(1).Count);
            Assert.Equal("Wardha", cities.GetAllCityByTerritoryId(1)[0].CITYNAME);
            Assert.Equal(3, cities.GetAllCityByCountryId(1).Count);
            Assert.Equal("Wardha", cities.GetAllCityByUserId(7)[0].CITYNAME);
            // The dealer saved here is dealer 1 and sits in city 3, Howrah.
            Assert.Equal("Howrah", cities.GetCityByDealerId(1).CITYNAME);
            // Howrah is the only city in Bengal, and the list is expected to hold it third.
            Assert.Equal("Bengal", cities.GetCityList()[2].STATENAME);
        }

        [Fact]
        public void OnlyUnmappedStatesAndDistrictsAreOffered()
        {
            ZoneManager zones = new ZoneManager();
            // Goa is already in zone 1, so only Bengal is offered. Nagpur is already in territory
            // 1, so Pune is the first free district.
            Assert.Equal("Bengal", zones.GetStateByCountryIdNotInExistingZone(1)[0].STATENAME);
            Assert.Equal("Pune", new TerritoryManager().GetDistrictByCountryIdNotInExistingTerritory(1)[0].DISTRICTNAME);

            // Updating with Bengal alone replaces the zone's state mapping, which frees Goa again.
            _zone.STATE_IDS = new List<int> { 2 };
            zones.Update(_zone);

            Assert.Equal(2, zones.getZoneStatesByZonId(1)[0].STATE_ID);
            Assert.Equal("Goa", zones.GetStateByCountryIdNotInExistingZone(1)[0].STATENAME);
        }

        [Fact]
        public void CountriesAreSavedListedAndTheirNamesKeptUnique()
        {
            CountryManager manager = new CountryManager();
            CountryMaster nepal = new CountryMaster { COUNTRYNAME = "Nepal", STATUS = "A" };
            manager.Insert(nepal);
            nepal.COUNTRYNAME = "Bhutan";
            manager.Update(nepal);

            Assert.Equal("Bhutan", manager.GetByCountryId(nepal.COUNTRY_ID).COUNTRYNAME);
            Assert.Equal(new[] { "Bhutan" }, manager.GetAllCountryByStatus("A").ConvertAll(c => c.COUNTRYNAME));
            Assert.Equal(2, manager.GetCountryList().Count);
            // Country names clash regardless of case with another row, but a row may keep its own
            // name.
            Assert.False(manager.IsCountryNameAllow("INDIA", nepal.COUNTRY_ID));
            Assert.True(manager.IsCountryNameAllow("bhutan", nepal.COUNTRY_ID));
        }

        [Fact]
        public void NamesAreRefusedWhenAnotherRowHasThem()
        {
            ZoneManager zones = new ZoneManager();
            // Zone names clash case-insensitively unless the match is the zone being edited (id
            // 1). The same name under country 2 is allowed.
            Assert.False(zones.IsZoneNameAllow("WEST", 0, 1));
            Assert.True(zones.IsZoneNameAllow("west", 1, 1));
            Assert.True(zones.IsZoneNameAllow("West", 0, 2));
            Assert.False(new StateManager().IsStateNameAllow("bengal", 1));
        }

        [Fact]
        public void PinsArePagedAndSearchedByCodeAndCity()
        {
            PinManager pins = new PinManager();
            pins.Insert(new PinMaster { PINCODE = "411001", CITY_ID = 1 });
            pins.Insert(new PinMaster { PINCODE = "411002", CITY_ID = 1 });
            pins.Insert(new PinMaster { PINCODE = "442001", CITY_ID = 2 });
            // "pune" matches city Pune regardless of case, so pins 411001 and 411002 match
            // (filtered 2 of 3). Start 1 then skips the first, leaving only 411002.
            DefaultDataTablesRequest request = new DefaultDataTablesRequest { Start = 1, Length = 5, Search = new Search { Value = "pune" } };
            int filtered = 0, total = 0;

            PinMaster pin = pins.GetAllPin_QuerableList(request, ref filtered, ref total).Single();
            Assert.Equal(("411002", "Pune", 2, 3), (pin.PINCODE, pin.CITYNAME, filtered, total));
            // An existing pin code is refused for a new row, id 0.
            Assert.False(pins.IsPinCodeAllow("442001", 0));
        }
    }
}
