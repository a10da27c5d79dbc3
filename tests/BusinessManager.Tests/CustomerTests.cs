/*
 * Tests DealerManager, PartyGroupManager and ProspectManager against the test database. The tests
 * cover SAP dealer sync, dealer lists by user area, type, geography and city, yearly targets,
 * party groups, and prospect codes and paging. Save and SaveDealers seed the rows. Assertions
 * refer to them by generated ids expected to run 1, 2, ... in save order, so dealer A is 1 and T
 * is 4. Names keeps list order, so each expected array also fixes the order the managers return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessManager.Entities;
using BusinessObject;
using DataAccess;
using DataTables.Mvc;
using Xunit;

namespace BusinessManager.Tests
{
    public class CustomerTests : TestDatabase
    {
        static void Save(params object[] rows)
        {
            // The method group is bound to a single context created once per call, so all rows in
            // a call are saved through the same ZenviZoContext.
            Array.ForEach(rows, new ZenviZoContext().Save);
        }

        static List<string> Names(List<DealerMaster> dealers)
        {
            return dealers.ConvertAll(d => d.DEALERNAME);
        }

        static void SaveDealers()
        {
            // Seeds dealers A, B and T in city 1 and C in city 2. A and T are active and in plant
            // 3, and T is a transporter. User 9 covers city 1, and cities 1 and 2 lie under
            // districts 1 and 2 of states 1 and 2.
            Save(new DealerMaster { DEALERNAME = "A", CITY_ID = 1, STATUS = "A", PLANT_ID = 3 }, new DealerMaster { DEALERNAME = "B", CITY_ID = 1 }, new DealerMaster { DEALERNAME = "C", CITY_ID = 2 },
                new DealerMaster { DEALERNAME = "T", CITY_ID = 1, STATUS = "A", DEALERTYPE = "Transporter", PLANT_ID = 3 }, new UserAreaMaster { USER_ID = 9, CITY_ID = 1 },
                new StateMaster(), new StateMaster(), new DistrictMaster { STATE_ID = 1 }, new DistrictMaster { STATE_ID = 2 }, new CityMaster { DISTRICT_ID = 1 }, new CityMaster { DISTRICT_ID = 2 });
        }

        [Fact]
        public void SapSyncAddsThenUpdatesAndNamesStayUnique()
        {
            DealerManager dealers = new DealerManager();
            List<SAPDealerDiscountMaster> discounts = new() { new() { DISCOUNT = 5 } };
            Assert.Equal("Inserted", dealers.insertSAPDealer(new() { DEALERCODE = "D1", DEALERNAME = "Alpha" }, DateTime.Today, discounts));
            dealers.insertSAPDealer(new() { DEALERCODE = "D2", DEALERNAME = "Gamma" }, DateTime.MinValue, discounts);
            discounts[0].DISCOUNT = 7;
            // "d1" finds the dealer saved as "D1", so the code match ignores case. The sync
            // replaces its name, and its discount goes from 5 to 7.
            Assert.Equal("Updated", dealers.insertSAPDealer(new() { DEALERCODE = "d1", DEALERNAME = "Beta", EMAIL = "b@x" }, DateTime.Today, discounts));

            DealerMaster beta = dealers.GetByDealerEmailId("b@x");
            // Beta is expected as the last dealer even though Gamma, whose sync date is
            // DateTime.MinValue, was inserted later.
            Assert.Equal("Beta", dealers.GetLastDealerDetail().DEALERNAME);
            Assert.Equal(7, new ZenviZoContext().DealerDiscountMaster.Single(d => d.DEALER_ID == beta.DEALER_ID).DISCOUNT);
            // "GAMMA" belongs to another dealer and is refused. "beta" is this dealer's own name
            // and is allowed in any case.
            Assert.False(dealers.IsDealerNameAllow("GAMMA", beta.DEALER_ID));
            Assert.True(dealers.IsDealerNameAllow("beta", beta.DEALER_ID));
        }

        [Fact]
        public void DealersAreListedByUserAreaTypeGeographyAndCity()
        {
            DealerManager dealers = new DealerManager();
            SaveDealers();
            Save(new DealerAddressMaster { DEALER_ID = 1, MAINDEALERCODE = "M1" }, new DealerAddressMaster { DEALER_ID = 3 }, new ZoneStateMaster { ZONE_ID = 1, STATE_ID = 2 },
                new PartyGroupDtlMaster { PARTYGROUPHDR_ID = 1, DEALER_ID = 1 }, new ProspectMaster { PROSPECTNAME = "P", PROSPECTTYPE_ID = 2, CITY_ID = 2 });

            // User 9 covers only city 1, so C is left out. The status list also drops B, which has
            // no status, and the type match on "transporter" ignores case.
            Assert.Equal(new[] { "A", "B", "T" }, Names(dealers.GetAllDealer(9)));
            Assert.Equal(new[] { "A", "T" }, Names(dealers.GetAllDealerByStatus(9)));
            Assert.Equal(new[] { "T" }, Names(dealers.GetDealerOfUserAreasByUserID(9, "transporter")));
            Assert.Equal(new[] { "T" }, Names(dealers.GetAllTransporters(3)));
            // Table 1 holds addresses of the user's dealers. Dealer 1's M1 is there, but dealer
            // 3's address is not, because C lies outside city 1.
            Assert.Equal("M1", dealers.GetDealerDataset(9).Tables[1].Rows.Cast<System.Data.DataRow>().Single()["MAINDEALERCODE"]);
            // Zone 1 holds state 2, whose district 2 holds city 2, so only C is returned.
            Assert.Equal(new[] { "C" }, Names(dealers.GetDealerByZoneId(1)));
            // Of the dealers in state 1, district 1 and city 1, only A belongs to party group 1.
            Assert.Equal(new[] { "A" }, Names(dealers.GetFilteredDealersByGeography(null, null, null, 1, 1, 1, null, 1)));
            Assert.Equal(new[] { "C" }, Names(dealers.GetDealerByCityIds("DEALER", "2", 0, 0)));
            // Prospect P has type 2 and city 2, so asking for type 2 prospects in cities 1 and 2
            // returns it as a Customer.
            Assert.Equal(new[] { "P" }, dealers.GetAPICustomerByCityIds("Prospect", "1,2", 2, 0).ConvertAll(c => c.CUSTOMERNAME));
        }

        [Fact]
        public void TargetsAreSavedPerYearAndSplitByCategory()
        {
            DealerManager dealers = new DealerManager();
            dealers.AddDealerTarget(new() { new() { DEALER_ID = 3, YEAR = 2026 }, new() { DEALER_ID = 3, YEAR = 2025 } });
            // Only dealer 3's 2026 target matches the year, so Single succeeds.
            int id = dealers.GetDealerTargetByDealerIdAndYear(3, 2026).Single().DEALERTARGET_ID;
            dealers.AddCategoryDealertarget(new() { new() { DEALERTARGET_ID = id } });

            Assert.Single(dealers.CategoryWiseDealerTargetList(id));
            // The first delete removes the category row and returns true. The second finds nothing
            // and returns false.
            Assert.True(dealers.DeleteCategoryTarget(id));
            Assert.False(dealers.DeleteCategoryTarget(id));
        }

        [Fact]
        public void PartyGroupsRefuseATakenNameAndListParties()
        {
            PartyGroupManager groups = new PartyGroupManager();
            SaveDealers();
            PartyGroupHdrMaster north = new() { PARTYGROUPNAME = "North", PARTYGROUPDTLLIST = new() { new() { DEALER_ID = 4 }, new() { DEALER_ID = 1 } } };
            groups.Insert(north);
            groups.Insert(new() { PARTYGROUPNAME = "South" });
            // The name check ignores case, so "north" is refused once North exists.
            Assert.Equal("Party group name already exists.", groups.Insert(new() { PARTYGROUPNAME = "north" }));
            // Dropping dealer 4 (T) before Update leaves A as the group's only party in plant 3.
            north.PARTYGROUPDTLLIST.RemoveAt(0);
            Assert.Equal("Party group saved.", groups.Update(north));

            Assert.True(groups.IsPartyGrpExist("SOUTH"));
            Assert.Equal("A", groups.GetPartiesOfPartyGrp(north.PARTYGROUPHDR_ID, 3).Single().DEALERNAME);
            // With user 0, all four dealers of cities 1 and 2 are counted. With user 9, the
            // expected count of three matches the dealers in user 9's city 1.
            Assert.Equal(4, groups.GetAllPartyDTLByFilterid(3, "", "1,2", 0).Count);
            Assert.Equal(3, groups.GetAllDealerDTLAreaByFilterid(3, "", "1,2", 9).Count);
        }

        [Fact]
        public void ProspectsAreNumberedPerTypeSavedAndPagedByUserArea()
        {
            ProspectManager prospects = new ProspectManager();
            // Type 1 is RT, tied to user type 2, and type 2 is MC. Axle and Bolt (type 2) are in
            // city 1, and Axe is in city 2. User 1 has user type 2 and covers city 1.
            Save(new ProspectTypeMaster { PREFIX = "RT", STATUS = "A", USERTYPE_ID = 2 }, new ProspectTypeMaster { PREFIX = "MC", STATUS = "A" }, new UserMaster { USERTYPE_ID = 2 },
                new UserAreaMaster { USER_ID = 1, CITY_ID = 1 }, new ProspectMaster { PROSPECTNAME = "Axle", PROSPECTTYPE_ID = 2, CITY_ID = 1 },
                new ProspectMaster { PROSPECTNAME = "Bolt", PROSPECTCODE = "MAXI", PROSPECTTYPE_ID = 2, CITY_ID = 1 }, new ProspectMaster { PROSPECTNAME = "Axe", PROSPECTTYPE_ID = 2, CITY_ID = 2 });
            ProspectMaster shop = new() { PROSPECTTYPE_ID = 1, CITY_ID = 1 };
            prospects.AddProspect(shop, new() { new() { ADDRESS = "Old" } }, new());
            // The update passes the stored address plus a new one, and both are expected to
            // remain.
            prospects.UpdateProspect(shop, prospects.GetProspectAddressByProspectId(shop.PROSPECT_ID).Append(new() { ADDRESS = "New" }).ToList(), new());
            int filtered = 0, total = 0;

            // A code is the prefix plus six digits: RT000002 follows the one RT prospect, and
            // MC000004 follows the three MC prospects.
            Assert.Equal("RT000002", prospects.GetNewProspectCode(1));
            Assert.Equal("MC000004", prospects.GetNewProspectCode(2));
            Assert.Equal(new[] { "Old", "New" }, prospects.GetAllProspectAddressList().ConvertAll(a => a.ADDRESS));
            Assert.Equal("RT", prospects.GetAllProspectTypeByUserId(1).Single().PREFIX);
            // User 1 sees Axle, Bolt and the new shop, so total is 3. "ax" matches Axle by name
            // and Bolt by its code MAXI, so filtered is 2. Start 1 skips Axle, and Length -1
            // leaves the rest, which is Bolt.
            Assert.Equal("Bolt", prospects.GetProspectList_Querable(new DefaultDataTablesRequest { Start = 1, Length = -1, Search = new() { Value = "ax" } }, 1, ref filtered, ref total).Single().PROSPECTNAME);
            Assert.Equal((2, 3), (filtered, total));
        }
    }
}
