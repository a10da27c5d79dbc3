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

        public void UpdateProspect(ProspectMaster prospect, List<ProspectAddressMaster> prospectAddress, List<ProspectProductCategoryMaster> ProspectProduct)
        {
            _context.Save(prospect);
            _context.ProspectAddressMaster.Where(a => a.PROSPECT_ID == prospect.PROSPECT_ID).ExecuteDelete();
            _context.ProspectProductCategoryMaster.Where(p => p.PROSPECT_ID == prospect.PROSPECT_ID).ExecuteDelete();
            foreach (ProspectAddressMaster address in prospectAddress)
            {
                address.PROSPECTADDRESS_ID = 0;
                address.PROSPECT_ID = prospect.PROSPECT_ID;
                _context.Save(address);
            }
            foreach (ProspectProductCategoryMaster product in ProspectProduct)
            {
                product.PROSPECTPRODUCTCATEGORY_ID = 0;
                product.PROSPECT_ID = prospect.PROSPECT_ID;
                _context.Save(product);
            }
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
            return _context.ProspectTypeMaster.Where(t => t.STATUS == "A").OrderBy(t => t.PROSPECTTYPENAME).ToList();
        }

        public string GetNewProspectCode(int ProspectTypeId)
        {
            ProspectTypeMaster type = _context.ProspectTypeMaster.First(t => t.PROSPECTTYPE_ID == ProspectTypeId);
            return type.PREFIX + (_context.ProspectMaster.Count(p => p.PROSPECTTYPE_ID == ProspectTypeId) + 1).ToString("D6");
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
            return _context.ProspectMaster.Where(p => p.PROSPECTTYPE_ID == prospectTypeId && p.STATUS == "A").OrderBy(p => p.PROSPECTNAME).ToList();
        }

        public List<ProspectTypeMaster> GetAllProspectTypeByUserId(int UserId)
        {
            IQueryable<int> userTypeIds = _context.UserMaster.Where(u => u.USER_ID == UserId).Select(u => u.USERTYPE_ID);
            return _context.ProspectTypeMaster.Where(t => t.STATUS == "A" && _context.ProspectTypeUserTypeMaster.Any(m => m.PROSPECTTYPE_ID == t.PROSPECTTYPE_ID && userTypeIds.Contains(m.USERTYPE_ID))).OrderBy(t => t.PROSPECTTYPENAME).ToList();
        }

        public List<ProspectMaster> GetAllProspectByProspectTypeandCityId(int prospectTypeId, int CityId)
        {
            return _context.ProspectMaster.Where(p => p.PROSPECTTYPE_ID == prospectTypeId && p.CITY_ID == CityId).OrderBy(p => p.PROSPECTNAME).ToList();
        }

        public List<ProspectMaster> GetCustomerByCityIds(string datafor, string cityids, int ProspectTypeId, int userId)
        {
            return new DealerDB().GetAPICustomerByCityIds(datafor, cityids, ProspectTypeId, userId).ConvertAll(c => new ProspectMaster { PROSPECT_ID = c.CUSTOMER_ID, PROSPECTTYPE_ID = c.CUSTOMERTYPE_ID, PROSPECTCODE = c.CUSTOMERCODE, PROSPECTNAME = c.CUSTOMERNAME, CITY_ID = c.CITY_ID });
        }
    }
}
