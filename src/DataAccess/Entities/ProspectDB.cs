/*
 * Manages prospects together with their addresses and product categories, plus prospect types and
 * customer lookups. Saving a prospect writes the header first and then replaces its child rows, so
 * the stored children always match the last lists passed in. List queries are limited to the
 * user's cities through the context's city lookup. Customer lookups go to DealerDB and, where
 * needed, are reshaped into ProspectMaster objects.
 */
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataTables.Mvc;
using DataAccess.Interface;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Entities
{
    public class ProspectDB : IProspectDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void AddProspect(ProspectMaster prospect, List<ProspectAddressMaster> prospectAddress, List<ProspectProductCategoryMaster> ProspectProduct)
        {
            UpdateProspect(prospect, prospectAddress, ProspectProduct);
        }

        /// <summary>
        /// Save runs first so that a new prospect has its PROSPECT_ID before the child rows are
        /// keyed to it. The existing addresses and categories are then bulk-deleted and fresh
        /// copies inserted. Only ADDRESS, CITY_ID and PRODUCTCATEGORY_ID are copied, so ids on the
        /// passed items are not reused. An empty list leaves the prospect with no rows of that
        /// kind.
        /// </summary>
        public void UpdateProspect(ProspectMaster prospect, List<ProspectAddressMaster> prospectAddress, List<ProspectProductCategoryMaster> ProspectProduct)
        {
            _context.Save(prospect);
            _context.ProspectAddressMaster.Where(a => a.PROSPECT_ID == prospect.PROSPECT_ID).ExecuteDelete();
            _context.ProspectProductCategoryMaster.Where(p => p.PROSPECT_ID == prospect.PROSPECT_ID).ExecuteDelete();
            prospectAddress.ForEach(a => _context.Save(new ProspectAddressMaster { PROSPECT_ID = prospect.PROSPECT_ID, ADDRESS = a.ADDRESS, CITY_ID = a.CITY_ID }));
            ProspectProduct.ForEach(p => _context.Save(new ProspectProductCategoryMaster { PROSPECT_ID = prospect.PROSPECT_ID, PRODUCTCATEGORY_ID = p.PRODUCTCATEGORY_ID }));
        }

        public ProspectMaster GetByProspectId(int ProspectId)
        {
            return _context.ProspectMaster.FirstOrDefault(p => p.PROSPECT_ID == ProspectId);
        }

        public List<ProspectAddressMaster> GetProspectAddressByProspectId(int ProspectId)
        {
            return _context.ProspectAddressMaster.Where(a => a.PROSPECT_ID == ProspectId).ToList();
        }

        public ProspectMaster GetProspectByProspectId(int prospectId)
        {
            return GetByProspectId(prospectId);
        }

        public List<Customer> GetAllCustomerByCityId(int CityId, string UserType)
        {
            return new DealerDB().GetAPICustomerByCityIds(UserType, CityId.ToString(), 0, 0);
        }

        public List<ProspectMaster> GetAllProspectList()
        {
            return _context.ProspectMaster.OrderBy(p => p.PROSPECTNAME).ToList();
        }

        /// <summary>
        /// totalCount counts the prospects in the user's cities before the search is applied, and
        /// filteredCount counts them after it. A null search value gives the pattern "%%". Example:
        /// Start 20 and Length 10 return the 21st to 30th matches in name order.
        /// </summary>
        public List<ProspectMaster> GetProspectList_Querable(IDataTablesRequest requestModel, int userId, ref int filteredCount, ref int totalCount)
        {
            IQueryable<int> cityIds = _context.GetUserCityIds(userId);
            IQueryable<ProspectMaster> prospects = _context.ProspectMaster.Where(p => cityIds.Contains((int)p.CITY_ID));
            totalCount = prospects.Count();
            string search = "%" + requestModel.Search?.Value + "%";
            prospects = prospects.Where(p => EF.Functions.Like(p.PROSPECTNAME, search) || EF.Functions.Like(p.PROSPECTCODE, search));
            filteredCount = prospects.Count();
            return prospects.OrderBy(p => p.PROSPECTNAME).Skip(requestModel.Start).Take(requestModel.Length).ToList();
        }

        public List<ProspectTypeMaster> GetAllActiveProspectType()
        {
            return _context.ProspectTypeMaster.Where(t => t.STATUS == "A").ToList();
        }

        public string GetNewProspectCode(int ProspectTypeId)
        {
            // The code is the type's PREFIX followed by the number of prospects of that type plus
            // one, padded to six digits: prefix "RT" with 41 existing prospects gives "RT000042".
            // If the type is not found, the prefix is null and only the digits remain.
            return _context.ProspectTypeMaster.FirstOrDefault(t => t.PROSPECTTYPE_ID == ProspectTypeId)?.PREFIX + (_context.ProspectMaster.Count(p => p.PROSPECTTYPE_ID == ProspectTypeId) + 1).ToString("D6");
        }

        public List<ProspectAddressMaster> GetAllProspectAddressList()
        {
            return _context.ProspectAddressMaster.ToList();
        }

        public List<ProspectProductCategoryMaster> GetAllProspectProductCategoryList()
        {
            return _context.ProspectProductCategoryMaster.ToList();
        }

        public List<ProspectProductCategoryMaster> GetProspectProductCategoryByProspectId(int ProspectId)
        {
            return _context.ProspectProductCategoryMaster.Where(p => p.PROSPECT_ID == ProspectId).ToList();
        }

        public List<ProspectMaster> GetAllActiveProspectByProspectType(int prospectTypeId)
        {
            return _context.ProspectMaster.Where(p => p.PROSPECTTYPE_ID == prospectTypeId && p.STATUS == "A").ToList();
        }

        public List<ProspectTypeMaster> GetAllProspectTypeByUserId(int UserId)
        {
            // Keeps the active types whose USERTYPE_ID equals the given user's type.
            return _context.ProspectTypeMaster.Where(t => t.STATUS == "A" && _context.UserMaster.Any(u => u.USER_ID == UserId && u.USERTYPE_ID == t.USERTYPE_ID)).ToList();
        }

        public List<ProspectMaster> GetAllProspectByProspectTypeandCityId(int prospectTypeId, int CityId)
        {
            return _context.ProspectMaster.Where(p => p.PROSPECTTYPE_ID == prospectTypeId && p.CITY_ID == CityId).ToList();
        }

        public List<ProspectMaster> GetCustomerByCityIds(string datafor, string cityids, int ProspectTypeId, int userId)
        {
            // Customer rows are mapped onto ProspectMaster so that dealers and prospects reach
            // callers in one shape. Only the id, type, code and name are carried over.
            return new DealerDB().GetAPICustomerByCityIds(datafor, cityids, ProspectTypeId, userId).ConvertAll(c => new ProspectMaster { PROSPECT_ID = c.CUSTOMER_ID, PROSPECTTYPE_ID = c.CUSTOMERTYPE_ID, PROSPECTCODE = c.CUSTOMERCODE, PROSPECTNAME = c.CUSTOMERNAME });
        }
    }
}
