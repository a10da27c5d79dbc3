/*
 * Business-layer entry point for dealer data, forwarding every call to a DealerDB created in the
 * constructor. It covers dealer records and addresses, product categories, yearly and
 * category-wise targets, and lists filtered by user, status, geography or city. It also handles
 * the SAP dealer import and transporters. No method adds checks or transforms data; results come
 * back exactly as the repository produces them, including the DataSet from GetDealerDataset and
 * the Customer list for the API.
 */
using BusinessManager.Interface;
using BusinessObject;
using DataAccess.Entities;
using DataAccess.Interface;
using System;
using System.Collections.Generic;
using System.Data;

namespace BusinessManager.Entities
{
    public class DealerManager : IDealerManager
    {
        IDealerDB _dbRepository;
        public DealerManager()
        {
            _dbRepository = new DealerDB();
        }

        #region Dealer
        public void UpdateDealer(DealerMaster dealer)
        {
            _dbRepository.UpdateDealer(dealer);
        }

        public DealerMaster GetByDealerId(int DealerId)
        {
            return _dbRepository.GetByDealerId(DealerId);
        }

        /// <summary>
        /// Takes the same DealerId key as GetByDealerId but calls a separate repository query.
        /// </summary>
        public DealerMaster GetReleationPartyByDealerId(int DealerId)
        {
            return _dbRepository.GetReleationPartyByDealerId(DealerId);
        }
        #endregion
        #region Dealer Address        
        public List<DealerAddressMaster> GetDealerAddressByDealerId(int DealerId)
        {
            return _dbRepository.GetDealerAddressByDealerId(DealerId);
        }


        #endregion

        #region Dealer Product
        public List<DealerProductCategoryMaster> GetAllDealerProductByDealerId(int DealerId)
        {
            return _dbRepository.GetAllDealerProductByDealerId(DealerId);
        }


        #endregion

        #region Dealer Target

        /// <summary>
        /// Targets are written as a whole list in one repository call; category-level targets go
        /// separately through AddCategoryDealertarget.
        /// </summary>
        public void AddDealerTarget(List<DealerTargetMaster> DealerTargetList)
        {
            _dbRepository.AddDealerTarget(DealerTargetList);
        }

        public DealerMaster GetByDealerEmailId(string DealerEmailId)
        {
           return _dbRepository.GetByDealerEmailId(DealerEmailId);
        }

        /// <summary>
        /// Looks a dealer up from one of its target ids, while GetByDealerTargetId returns the
        /// target record itself.
        /// </summary>
        public DealerMaster GetDealerByDealerTargetId(int DealerTagetId)
        {
            return _dbRepository.GetDealerByDealerTargetId(DealerTagetId);

        }

        public DealerTargetMaster GetByDealerTargetId(int DealerTargetId)
        {
            return _dbRepository.GetByDealerTargetId(DealerTargetId);
        }

        public void AddCategoryDealertarget(List<CategoryDealerTargetMaster> CategoryDealerTargetList)
        {
            _dbRepository.AddCategoryDealertarget(CategoryDealerTargetList);
        }

        /// <summary>
        /// Returns the repository's bool for the given dealer target id unchanged.
        /// </summary>
        public bool DeleteCategoryTarget(int DealerTargetId)
        {
            return _dbRepository.DeleteCategoryTarget(DealerTargetId);
        }


        #endregion

        #region Dealer List
        public List<DealerMaster> GetAllDealerList()
        {
            return _dbRepository.GetAllDealerList();
        }

        /// <summary>
        /// Returns a System.Data DataSet rather than typed objects, so the repository sets the
        /// shape of its tables.
        /// </summary>
        public DataSet GetDealerDataset(int userId)
        {
           return  _dbRepository.GetDealerDataset(userId);
        }

        #endregion

        #region Dealer Status

        public List<DealerMaster> GetAllDealer(int userId)
        {
            return _dbRepository.GetAllDealer(userId);
        }

        public bool IsDealerNameAllow(string dealerName, int dealerId)
        {
            return _dbRepository.IsDealerNameAllow(dealerName, dealerId);
        }

        /// <summary>
        /// The only argument is a user id; no status value is passed to the repository.
        /// </summary>
        public List<DealerMaster> GetAllDealerByStatus(int userId)
        {
            return _dbRepository.GetAllDealerByStatus(userId);
        }

        public List<DealerCategoryMaster> GetAllDealerCategoryByStatus(string status)
        {
            return _dbRepository.GetAllDealerCategoryByStatus(status);
        }

        #endregion

        #region DealerAddress Status
        public List<DealerAddressMaster> GetAllDealerAddressList()
        {
            return _dbRepository.GetAllDealerAddressList();
        }
        #endregion


        #region DealerProductCategory Status
        public List<DealerProductCategoryMaster> GetAllDealerProductCategoryList()
        {
            return _dbRepository.GetAllDealerProductCategoryList();
        }
        #endregion

        #region Dealer Geography Wise

        /// <summary>
        /// Each of these geography lookups takes one id for a single level;
        /// GetFilteredDealersByGeography below accepts all levels at once.
        /// </summary>
        public List<DealerMaster> GetDealerByZoneId(int id)
        {
            return _dbRepository.GetDealerByZoneId(id);
        }

        public List<DealerMaster> GetDealerByTerritoryId(int id)
        {
            return _dbRepository.GetDealerByTerritoryId(id);
        }

        public List<DealerMaster> GetDealerByStateId(int id)
        {
            return _dbRepository.GetDealerByStateId(id);
        }

        public List<DealerMaster> GetDealerByDistrictId(int id)
        {
            return _dbRepository.GetDealerByDistrictId(id);
        }

        public List<DealerMaster> GetDealerByCityId(int id)
        {
            return _dbRepository.GetDealerByCityId(id);
        }

        public List<DealerMaster> GetDealerByDealerGrpId(int id)
        {
            return _dbRepository.GetDealerByDealerGrpId(id);
        }

        /// <summary>
        /// Every filter is nullable, and all eight are forwarded as they are, so the repository
        /// decides how a null level is treated.
        /// </summary>
        public List<DealerMaster> GetFilteredDealersByGeography(int? countryId, int? zoneId, int? territoryId, int? stateId, int? districtId, int? cityId, int? partyId, int? partyGrpHdrId)
        {
            return _dbRepository.GetFilteredDealersByGeography(countryId, zoneId, territoryId, stateId, districtId, cityId, partyId, partyGrpHdrId);
        }

        /// <summary>
        /// TYPE is a free string passed through unchanged; GetAllDealerOfUserAreasByUserID further
        /// down takes the same pair of arguments.
        /// </summary>
        public List<DealerMaster> GetDealerOfUserAreasByUserID(int userId, string TYPE)
        {
            return _dbRepository.GetDealerOfUserAreasByUserID(userId, TYPE);
        }

        public DealerAddressMaster GetDealerDafultAddressByDealerId(int dealerId)
        {
            return _dbRepository.GetDealerDafultAddressByDealerId(dealerId);
        }
        
        /// <summary>
        /// cityids is one string rather than a list, so any splitting happens in the repository;
        /// datafor and ProspectTypeId go along with the user id.
        /// </summary>
        public List<DealerMaster> GetDealerByCityIds(string datafor, string cityids, int ProspectTypeId, int userId)
        {

            return _dbRepository.GetDealerByCityIds(datafor, cityids, ProspectTypeId, userId);
        }

        /// <summary>
        /// Takes the same four arguments as GetDealerByCityIds but returns Customer objects from a
        /// separate repository method.
        /// </summary>
        public List<Customer> GetAPICustomerByCityIds(string datafor, string cityids, int ProspectTypeId, int userId)
        {

            return _dbRepository.GetAPICustomerByCityIds(datafor, cityids, ProspectTypeId, userId);
        }

        /// <summary>
        /// The dealer, its sync date and its discount rows are sent in one call, and the string
        /// reply comes from the repository.
        /// </summary>
        public string insertSAPDealer(SAPDealerMaster sapDealerMaster, DateTime syncDate, List<SAPDealerDiscountMaster> SAPDealerDiscountList)
        {
            return _dbRepository.insertSAPDealer(sapDealerMaster, syncDate, SAPDealerDiscountList);
        }
        #endregion

        #region Dealer Target

        /// <summary>
        /// Filters targets by dealer and by a year given as an int.
        /// </summary>
        public List<DealerTargetMaster> GetDealerTargetByDealerIdAndYear (int DealerId, int Year)
        {
            return _dbRepository.GetDealerTargetByDealerIdAndYear(DealerId, Year);
        }

        /// <summary>
        /// Returns the category split for one dealer target, the read side of
        /// AddCategoryDealertarget.
        /// </summary>
        public List<CategoryDealerTargetMaster> CategoryWiseDealerTargetList(int DealerTargetId)
        {
            return _dbRepository.CategoryWiseDealerTargetList(DealerTargetId);
        }

        #endregion
        #region Get All Transportes
        /// <summary>
        /// Transporters are returned as DealerMaster rows filtered by plant id.
        /// </summary>
        public List<DealerMaster> GetAllTransporters(int plantId)
        {
            return _dbRepository.GetAllTransporters(plantId);
        }
        /// <summary>
        /// Takes no argument; the repository decides which dealer counts as last.
        /// </summary>
        public DealerMaster GetLastDealerDetail()
        {
            return _dbRepository.GetLastDealerDetail();
        }
        public List<DealerMaster> GetAllDealerOfUserAreasByUserID(int userId, string type)
        {
            return _dbRepository.GetAllDealerOfUserAreasByUserID(userId, type);
        }
        #endregion
    }
}
