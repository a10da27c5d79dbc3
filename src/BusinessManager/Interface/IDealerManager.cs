/*
 * Declares dealer operations: lookups by id, email, target or related party, and lists by user,
 * status, transporter plant or geography level. It also covers addresses and product categories,
 * yearly targets with category splits, and saving a dealer record with its discount list. Some
 * reads return a DataSet or Customer objects instead of DealerMaster.
 */
using BusinessObject;
using System.Collections.Generic;
using System;
using System.Data;
namespace BusinessManager.Interface
{
    public interface IDealerManager
    {
        List<DealerMaster> GetAllDealer(int userId);
        List<DealerMaster> GetAllDealerList();
        void UpdateDealer(DealerMaster dealer);
        DealerMaster GetByDealerId(int DealerId);
        DealerMaster GetReleationPartyByDealerId(int DealerId);

        bool IsDealerNameAllow(string dealerName, int dealerId);
        List<DealerMaster> GetAllDealerByStatus(int userId);
        List<DealerCategoryMaster> GetAllDealerCategoryByStatus(string status);
        List<DealerAddressMaster> GetAllDealerAddressList();
        List<DealerProductCategoryMaster> GetAllDealerProductCategoryList();
        List<DealerAddressMaster> GetDealerAddressByDealerId(int DealerId);
        List<DealerProductCategoryMaster> GetAllDealerProductByDealerId(int DealerId);
        List<DealerMaster> GetDealerByZoneId(int id);
        List<DealerMaster> GetDealerByTerritoryId(int id);
        List<DealerMaster> GetDealerByStateId(int id);
        List<DealerMaster> GetDealerByDistrictId(int id);
        List<DealerMaster> GetDealerByCityId(int id);
        List<DealerMaster> GetDealerByDealerGrpId(int id);
        /// <summary>
        /// All eight ids are nullable, so callers may pass null for any of them.
        /// </summary>
        List<DealerMaster> GetFilteredDealersByGeography(int? countryId, int? zoneId, int? territoryId, int? stateId, int? districtId, int? cityId, int? partyId, int? partyGrpHdrId);
        List<DealerMaster> GetDealerOfUserAreasByUserID(int userId, string TYPE);
        DealerAddressMaster GetDealerDafultAddressByDealerId(int dealerId);
        /// <summary>
        /// cityids is one string rather than a list, and the next method takes the same four
        /// arguments but returns Customer objects.
        /// </summary>
        List<DealerMaster> GetDealerByCityIds(string datafor, string cityids, int ProspectTypeId,int userId);
        List<Customer> GetAPICustomerByCityIds(string datafor, string cityids, int ProspectTypeId, int userId);
        /// <summary>
        /// The dealer, a sync date and its discount list go in together, and a string comes back.
        /// </summary>
        string insertSAPDealer(SAPDealerMaster sapDealerMaster, DateTime syncDate,List<SAPDealerDiscountMaster> SAPDealerDiscountList);
        List<DealerTargetMaster> GetDealerTargetByDealerIdAndYear(int DealerId, int Year);
        /// <summary>
        /// Targets are written as a whole list per call, and the targets of one dealer are read
        /// back by dealer id and year.
        /// </summary>
        void AddDealerTarget(List<DealerTargetMaster> DealerTargetList);
        DealerMaster GetByDealerEmailId(string DealerEmailId);
        DealerMaster GetDealerByDealerTargetId(int DealerTagetId);
        DealerTargetMaster GetByDealerTargetId(int DealerTargetId);
        List<CategoryDealerTargetMaster> CategoryWiseDealerTargetList(int DealerTargetId);
        void AddCategoryDealertarget(List<CategoryDealerTargetMaster> CategoryDealerTargetList);

        /// <summary>
        /// Category targets are added as a list and removed by dealer target id; the removal
        /// reports a bool.
        /// </summary>
        bool DeleteCategoryTarget(int DealerTargetId);
        DataSet GetDealerDataset(int userId);
        List<DealerMaster> GetAllTransporters(int plantId);
        DealerMaster GetLastDealerDetail();
        List<DealerMaster> GetAllDealerOfUserAreasByUserID(int userId, string type);
    }
}
