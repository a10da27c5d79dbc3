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
        readonly DealerManager _dealers = new DealerManager();

        static void Save(params object[] rows)
        {
            foreach (object row in rows)
            {
                new ZenviZoContext().Save(row);
            }
        }

        static List<string> Names(List<DealerMaster> dealers)
        {
            return dealers.ConvertAll(d => d.DEALERNAME);
        }

        [Fact]
        public void SapSyncAddsThenUpdatesTheDealerAndReplacesItsDiscounts()
        {
            List<SAPDealerDiscountMaster> discounts = new List<SAPDealerDiscountMaster> { new SAPDealerDiscountMaster { CATEGORYCODE = "C1", DISCOUNT = 5 } };
            Assert.Equal("Inserted", _dealers.insertSAPDealer(new SAPDealerMaster { DEALERCODE = "D1", DEALERNAME = "Alpha" }, new DateTime(2026, 1, 1), discounts));
            _dealers.insertSAPDealer(new SAPDealerMaster { DEALERCODE = "D2", DEALERNAME = "Gamma", EMAIL = "g@x.in" }, new DateTime(2025, 1, 1), discounts);
            discounts[0].DISCOUNT = 7;
            Assert.Equal("Updated", _dealers.insertSAPDealer(new SAPDealerMaster { DEALERCODE = "d1", DEALERNAME = "Beta" }, new DateTime(2026, 2, 1), discounts));

            DealerMaster beta = _dealers.GetLastDealerDetail();
            Assert.Equal(new[] { "Beta", "Gamma" }, Names(_dealers.GetAllDealerList()));
            Assert.Equal(7, new ZenviZoContext().DealerDiscountMaster.Single(d => d.DEALER_ID == beta.DEALER_ID).DISCOUNT);
            Assert.Equal("Gamma", _dealers.GetByDealerEmailId("g@x.in").DEALERNAME);
            Assert.False(_dealers.IsDealerNameAllow("GAMMA", beta.DEALER_ID));
            Assert.True(_dealers.IsDealerNameAllow("beta", beta.DEALER_ID));
            beta.RELATIONPARTY_ID = 2;
            _dealers.UpdateDealer(beta);
            Assert.Equal("Gamma", _dealers.GetReleationPartyByDealerId(beta.DEALER_ID).DEALERNAME);
        }
    }
}
