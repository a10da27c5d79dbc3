/*
 * Handles dealer records and their addresses, product categories, targets and discounts. Dealer
 * lists come from three sources: the cities the user is mapped to, a chain of geography and
 * party-group filters, or a city list that can return dealers or prospects. A sync method adds or
 * updates a dealer by its code and replaces its discounts. The geography filters turn each level's
 * id into a city-id query from the context and keep dealers whose CITY_ID is in it.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Entities
{
    public class DealerDB : IDealerDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void UpdateDealer(DealerMaster dealer)
        {
            _context.Save(dealer);
        }

        public DealerMaster GetByDealerId(int DealerId)
        {
            return _context.DealerMaster.FirstOrDefault(d => d.DEALER_ID == DealerId);
        }

        public DealerMaster GetReleationPartyByDealerId(int DealerId)
        {
            // Looks up the dealer, then the dealer stored as its relation party; a missing dealer
            // or relation party leads to a lookup of id 0.
            return GetByDealerId(GetByDealerId(DealerId)?.RELATIONPARTY_ID ?? 0);
        }

        public List<DealerAddressMaster> GetDealerAddressByDealerId(int DealerId)
        {
            return _context.DealerAddressMaster.Where(a => a.DEALER_ID == DealerId).ToList();
        }

        public List<DealerProductCategoryMaster> GetAllDealerProductByDealerId(int DealerId)
        {
            return _context.DealerProductCategoryMaster.Where(p => p.DEALER_ID == DealerId).ToList();
        }

        public void AddDealerTarget(List<DealerTargetMaster> DealerTargetList)
        {
            // Each target is saved separately, in list order.
            DealerTargetList.ForEach(_context.Save);
        }

        public DealerMaster GetByDealerEmailId(string DealerEmailId)
        {
            return _context.DealerMaster.FirstOrDefault(d => d.EMAIL == DealerEmailId);
        }

        public DealerMaster GetDealerByDealerTargetId(int DealerTagetId)
        {
            return GetByDealerId(GetByDealerTargetId(DealerTagetId)?.DEALER_ID ?? 0);
        }

        public DealerTargetMaster GetByDealerTargetId(int DealerTargetId)
        {
            return _context.DealerTargetMaster.FirstOrDefault(t => t.DEALERTARGET_ID == DealerTargetId);
        }

        public void AddCategoryDealertarget(List<CategoryDealerTargetMaster> CategoryDealerTargetList)
        {
            CategoryDealerTargetList.ForEach(_context.Save);
        }

        public bool DeleteCategoryTarget(int DealerTargetId)
        {
            // True only if at least one category row was deleted.
            return _context.CategoryDealerTargetMaster.Where(c => c.DEALERTARGET_ID == DealerTargetId).ExecuteDelete() > 0;
        }

        public List<DealerMaster> GetAllDealerList()
        {
            return _context.DealerMaster.OrderBy(d => d.DEALERNAME).ToList();
        }

        public DataSet GetDealerDataset(int userId)
        {
            // The same fragment is used twice, and both @p0 placeholders take the single userId
            // argument.
            string inArea = "CITY_ID IN (SELECT CITY_ID FROM UserAreaMaster WHERE USER_ID = @p0)";
            // Gives two result sets: the dealers in the user's cities, then the addresses of those
            // dealers.
            return _context.GetDataSet("SELECT * FROM DealerMaster WHERE " + inArea + "; SELECT * FROM DealerAddressMaster WHERE DEALER_ID IN (SELECT DEALER_ID FROM DealerMaster WHERE " + inArea + ")", userId);
        }

        public List<DealerMaster> GetAllDealer(int userId)
        {
            // A null type means dealers of every type and status are returned.
            return GetAllDealerOfUserAreasByUserID(userId, null);
        }

        public bool IsDealerNameAllow(string dealerName, int dealerId)
        {
            return !_context.DealerMaster.Any(d => d.DEALERNAME == dealerName && d.DEALER_ID != dealerId);
        }

        public List<DealerMaster> GetAllDealerByStatus(int userId)
        {
            // Only dealers with STATUS "A" are kept.
            return GetDealerOfUserAreasByUserID(userId, null);
        }

        public List<DealerCategoryMaster> GetAllDealerCategoryByStatus(string status)
        {
            return _context.DealerCategoryMaster.Where(c => c.STATUS == status).ToList();
        }

        public List<DealerAddressMaster> GetAllDealerAddressList()
        {
            return _context.DealerAddressMaster.ToList();
        }

        public List<DealerProductCategoryMaster> GetAllDealerProductCategoryList()
        {
            return _context.DealerProductCategoryMaster.ToList();
        }

        public List<DealerMaster> GetDealerByZoneId(int id)
        {
            // The arguments are positional, and each wrapper sets just one filter; the group
            // wrapper below passes its id as the last one, partyGrpHdrId.
            return GetFilteredDealersByGeography(null, id, null, null, null, null, null, null);
        }

        public List<DealerMaster> GetDealerByTerritoryId(int id)
        {
            return GetFilteredDealersByGeography(null, null, id, null, null, null, null, null);
        }

        public List<DealerMaster> GetDealerByStateId(int id)
        {
            return GetFilteredDealersByGeography(null, null, null, id, null, null, null, null);
        }

        public List<DealerMaster> GetDealerByDistrictId(int id)
        {
            return GetFilteredDealersByGeography(null, null, null, null, id, null, null, null);
        }

        public List<DealerMaster> GetDealerByCityId(int id)
        {
            return GetFilteredDealersByGeography(null, null, null, null, null, id, null, null);
        }

        public List<DealerMaster> GetDealerByDealerGrpId(int id)
        {
            return GetFilteredDealersByGeography(null, null, null, null, null, null, null, id);
        }

        public List<DealerMaster> GetFilteredDealersByGeography(int? countryId, int? zoneId, int? territoryId, int? stateId, int? districtId, int? cityId, int? partyId, int? partyGrpHdrId)
        {
            // A null partyId or partyGrpHdrId leaves that filter out; a group id keeps only
            // dealers listed in that group.
            IQueryable<DealerMaster> dealers = _context.DealerMaster.Where(d => (partyId == null || d.DEALER_ID == partyId) && (partyGrpHdrId == null || _context.PartyGroupDtlMaster.Any(g => g.PARTYGROUPHDR_ID == partyGrpHdrId && g.DEALER_ID == d.DEALER_ID)));
            // The array order sets the level passed on: country 1, zone 2, state 3, territory 4,
            // district 5, city 6. State comes before territory here, not in parameter order.
            int?[] areaIds = { countryId, zoneId, stateId, territoryId, districtId, cityId };
            for (int i = 0; i < areaIds.Length; i++)
            {
                if (areaIds[i] != null)
                {
                    // cityIds is declared inside the loop, so each deferred Where keeps its own
                    // query. Filters stack up: zoneId 3 and cityId 17 mean a dealer must be in
                    // both level-2 "3" and level-6 "17".
                    IQueryable<int> cityIds = _context.GetAreaCityIds(i + 1, areaIds[i].ToString());
                    dealers = dealers.Where(d => cityIds.Contains((int)d.CITY_ID));
                }
            }
            return dealers.OrderBy(d => d.DEALERNAME).ToList();
        }

        public List<DealerMaster> GetDealerOfUserAreasByUserID(int userId, string TYPE)
        {
            // Loads the whole area list first, then keeps status "A" in memory.
            return GetAllDealerOfUserAreasByUserID(userId, TYPE).FindAll(d => d.STATUS == "A");
        }

        public DealerAddressMaster GetDealerDafultAddressByDealerId(int dealerId)
        {
            return _context.DealerAddressMaster.FirstOrDefault(a => a.DEALER_ID == dealerId && a.ISDEFAULT);
        }

        public List<DealerMaster> GetDealerByCityIds(string datafor, string cityids, int ProspectTypeId, int userId)
        {
            return GetAPICustomerByCityIds(datafor, cityids, ProspectTypeId, userId).ConvertAll(c => new DealerMaster { DEALER_ID = c.CUSTOMER_ID, DEALERCODE = c.CUSTOMERCODE, DEALERNAME = c.CUSTOMERNAME });
        }

        public List<Customer> GetAPICustomerByCityIds(string datafor, string cityids, int ProspectTypeId, int userId)
        {
            // Level 6 is used with the caller's cityids text as it is.
            IQueryable<int> cityIds = _context.GetAreaCityIds(6, cityids);
            // Matches "Dealer" in any letter case; any other value, null included, returns
            // prospects.
            if ("Dealer".Equals(datafor, StringComparison.OrdinalIgnoreCase))
            {
                return _context.DealerMaster.Where(d => cityIds.Contains((int)d.CITY_ID)).Select(d => new Customer { CUSTOMER_ID = d.DEALER_ID, CUSTOMERCODE = d.DEALERCODE, CUSTOMERNAME = d.DEALERNAME }).ToList();
            }
            // A ProspectTypeId of 0 means prospects of every type.
            return _context.ProspectMaster.Where(p => cityIds.Contains((int)p.CITY_ID) && (ProspectTypeId == 0 || p.PROSPECTTYPE_ID == ProspectTypeId))
                .Select(p => new Customer { CUSTOMER_ID = p.PROSPECT_ID, CUSTOMERTYPE_ID = p.PROSPECTTYPE_ID, CUSTOMERCODE = p.PROSPECTCODE, CUSTOMERNAME = p.PROSPECTNAME }).ToList();
        }

        public string insertSAPDealer(SAPDealerMaster sapDealerMaster, DateTime syncDate, List<SAPDealerDiscountMaster> SAPDealerDiscountList)
        {
            // Matches an existing dealer by DEALERCODE; when there is none, a new one starts as
            // type "Dealer" with status "A".
            DealerMaster dealer = _context.DealerMaster.FirstOrDefault(d => d.DEALERCODE == sapDealerMaster.DEALERCODE) ?? new DealerMaster { DEALERTYPE = "Dealer", STATUS = "A" };
            // Worked out before the save, while a new dealer still has id 0.
            string done = dealer.DEALER_ID == 0 ? "Inserted" : "Updated";
            dealer.DEALERCODE = sapDealerMaster.DEALERCODE;
            dealer.DEALERNAME = sapDealerMaster.DEALERNAME;
            dealer.EMAIL = sapDealerMaster.EMAIL;
            dealer.SYNCDATE = syncDate;
            _context.Save(dealer);
            // The dealer's discounts are fully replaced: old rows are deleted, then one row is
            // saved per incoming entry, so an empty list leaves none. This step uses the DEALER_ID
            // the dealer holds after the save.
            _context.DealerDiscountMaster.Where(d => d.DEALER_ID == dealer.DEALER_ID).ExecuteDelete();
            SAPDealerDiscountList.ForEach(s => _context.Save(new DealerDiscountMaster { DEALER_ID = dealer.DEALER_ID, CATEGORYCODE = s.CATEGORYCODE, DISCOUNT = s.DISCOUNT }));
            return done;
        }

        public List<DealerTargetMaster> GetDealerTargetByDealerIdAndYear(int DealerId, int Year)
        {
            return _context.DealerTargetMaster.Where(t => t.DEALER_ID == DealerId && t.YEAR == Year).ToList();
        }

        public List<CategoryDealerTargetMaster> CategoryWiseDealerTargetList(int DealerTargetId)
        {
            return _context.CategoryDealerTargetMaster.Where(c => c.DEALERTARGET_ID == DealerTargetId).ToList();
        }

        public List<DealerMaster> GetAllTransporters(int plantId)
        {
            return _context.DealerMaster.Where(d => d.PLANT_ID == plantId && d.DEALERTYPE == "Transporter").ToList();
        }

        public DealerMaster GetLastDealerDetail()
        {
            // The dealer with the latest SYNCDATE, or null if there are no dealers.
            return _context.DealerMaster.OrderByDescending(d => d.SYNCDATE).FirstOrDefault();
        }

        public List<DealerMaster> GetAllDealerOfUserAreasByUserID(int userId, string type)
        {
            IQueryable<int> cityIds = _context.GetUserCityIds(userId);
            // A null or empty type skips the type filter; the result is sorted by dealer name.
            return _context.DealerMaster.Where(d => cityIds.Contains((int)d.CITY_ID) && (string.IsNullOrEmpty(type) || d.DEALERTYPE == type)).OrderBy(d => d.DEALERNAME).ToList();
        }
    }
}
