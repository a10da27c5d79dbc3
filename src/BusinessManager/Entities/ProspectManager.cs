/*
 * Handles prospects: saving a prospect with its addresses and product categories, lookups by id,
 * type, city and user, paged grid lists, and new prospect codes. Each method forwards its
 * arguments unchanged to the method of the same name on a ProspectDB repository created in the
 * constructor and returns the repository's result. The class keeps no state beyond that repository
 * and adds no checks, so empty lists, unknown ids and exceptions pass straight through to the
 * caller.
 */
using BusinessManager.Interface;
using DataAccess.Interface;
using DataAccess.Entities;
using System.Collections.Generic;
using BusinessObject;

namespace BusinessManager.Entities
{
    public class ProspectManager : IProspectManager
    {
        IProspectDB _dbRepository;
        public ProspectManager()
        {
            _dbRepository = new ProspectDB();
        }

        /// <summary>
        /// The prospect, its address list and its product category list go to the repository
        /// together in one call.
        /// </summary>
        public void AddProspect(ProspectMaster prospect, List<ProspectAddressMaster> prospectAddress, List<ProspectProductCategoryMaster> ProspectProduct)
        {
            _dbRepository.AddProspect(prospect, prospectAddress, ProspectProduct);
        }

        /// <summary>
        /// Takes the same three parts as AddProspect, so an update supplies the full set of
        /// addresses and product categories, not just changes.
        /// </summary>
        public void UpdateProspect(ProspectMaster prospect, List<ProspectAddressMaster> prospectAddress, List<ProspectProductCategoryMaster> ProspectProduct)
        {
            _dbRepository.UpdateProspect(prospect, prospectAddress, ProspectProduct);
        }

        /// <summary>
        /// GetByProspectId and GetProspectByProspectId take the same id but call different
        /// repository methods, so their results need not match.
        /// </summary>
        public ProspectMaster GetByProspectId(int ProspectId)
        {
            return _dbRepository.GetByProspectId(ProspectId);
        }

        public List<ProspectAddressMaster> GetProspectAddressByProspectId(int ProspectId)
        {
            return _dbRepository.GetProspectAddressByProspectId(ProspectId);
        }

        public ProspectMaster GetProspectByProspectId(int prospectId)
        {
            return _dbRepository.GetProspectByProspectId(prospectId);
        }

        public List<Customer> GetAllCustomerByCityId(int CityId, string UserType)
        {
            return _dbRepository.GetAllCustomerByCityId(CityId, UserType);
        }

        public List<ProspectMaster> GetAllProspectList()
        {
            return _dbRepository.GetAllProspectList();
        }

        /// <summary>
        /// The ref counts pass through, so filteredCount and totalCount hold whatever the
        /// repository set when the call returns.
        /// </summary>
        public List<ProspectMaster> GetProspectList_Querable(DataTables.Mvc.IDataTablesRequest requestModel, int userId, ref int filteredCount, ref int totalCount)
        {
            return _dbRepository.GetProspectList_Querable(requestModel, userId, ref filteredCount, ref totalCount);
        }

        public List<ProspectTypeMaster> GetAllActiveProspectType()
        {
            return _dbRepository.GetAllActiveProspectType();
        }

        /// <summary>
        /// The code is produced by the repository from the prospect type id; nothing here formats
        /// or caches it.
        /// </summary>
        public string GetNewProspectCode(int ProspectTypeId)
        {
            return _dbRepository.GetNewProspectCode(ProspectTypeId);
        }

        public List<ProspectAddressMaster> GetAllProspectAddressList()
        {
            return _dbRepository.GetAllProspectAddressList();
        }

        public List<ProspectProductCategoryMaster> GetAllProspectProductCategoryList()
        {
            return _dbRepository.GetAllProspectProductCategoryList();
        }

        public List<ProspectProductCategoryMaster> GetProspectProductCategoryByProspectId(int ProspectId)
        {
            return _dbRepository.GetProspectProductCategoryByProspectId(ProspectId);
        }

        public List<ProspectMaster> GetAllActiveProspectByProspectType(int prospectTypeId)
        {
            return _dbRepository.GetAllActiveProspectByProspectType(prospectTypeId);
        }

        public List<ProspectTypeMaster> GetAllProspectTypeByUserId(int UserId)
        {
            return _dbRepository.GetAllProspectTypeByUserId(UserId);
        }

        public List<ProspectMaster> GetAllProspectByProspectTypeandCityId(int prospectTypeId, int CityId)
        {
            return _dbRepository.GetAllProspectByProspectTypeandCityId(prospectTypeId, CityId);
        }

        /// <summary>
        /// cityids arrives as one string and is not split or checked here. datafor, the type id and
        /// the user id are forwarded with it.
        /// </summary>
        public List<ProspectMaster> GetCustomerByCityIds(string datafor, string cityids, int ProspectTypeId, int userId)
        {
            return _dbRepository.GetCustomerByCityIds(datafor, cityids, ProspectTypeId, userId);
        }

    }
}
