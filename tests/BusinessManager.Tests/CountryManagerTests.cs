using BusinessManager.Entities;
using BusinessObject;
using Xunit;

namespace BusinessManager.Tests
{
    public class CountryManagerTests : TestDatabase
    {
        [Fact]
        public void CountriesAreSavedListedAndTheirNamesKeptUnique()
        {
            CountryManager manager = new CountryManager();
            CountryMaster india = new CountryMaster { COUNTRYNAME = "India", STATUS = "A" };
            manager.Insert(india);
            manager.Insert(new CountryMaster { COUNTRYNAME = "Nepal", STATUS = "I" });

            india.COUNTRYNAME = "Bharat";
            manager.Update(india);

            Assert.Equal("Bharat", manager.GetByCountryId(india.COUNTRY_ID).COUNTRYNAME);
            Assert.Equal(new[] { "Bharat" }, manager.GetAllCountryByStatus("A").ConvertAll(c => c.COUNTRYNAME));
            Assert.Equal(2, manager.GetCountryList().Count);
            Assert.False(manager.IsCountryNameAllow("NEPAL", india.COUNTRY_ID));
            Assert.True(manager.IsCountryNameAllow("bharat", india.COUNTRY_ID));
        }
    }
}
