using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class DealerDB : IDealerDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void UpdateDealer(DealerMaster dealer)
        {
            throw new NotImplementedException();
        }

        public DealerMaster GetByDealerId(int DealerId)
        {
            return _context.DealerMaster.FirstOrDefault(d => d.DEALER_ID == DealerId);
        }

        public DealerMaster GetReleationPartyByDealerId(int DealerId)
        {
            throw new NotImplementedException();
        }

        public List<DealerAddressMaster> GetDealerAddressByDealerId(int DealerId)
        {
            throw new NotImplementedException();
        }

        public List<DealerProductCategoryMaster> GetAllDealerProductByDealerId(int DealerId)
        {
            throw new NotImplementedException();
        }

        public void AddDealerTarget(List<DealerTargetMaster> DealerTargetList)
        {
            throw new NotImplementedException();
        }

        public DealerMaster GetByDealerEmailId(string DealerEmailId)
        {
            throw new NotImplementedException();
        }

        public DealerMaster GetDealerByDealerTargetId(int DealerTagetId)
        {
            throw new NotImplementedException();
        }

        public DealerTargetMaster GetByDealerTargetId(int DealerTargetId)
        {
            throw new NotImplementedException();
        }

        public void AddCategoryDealertarget(List<CategoryDealerTargetMaster> CategoryDealerTargetList)
        {
            throw new NotImplementedException();
        }

        public bool DeleteCategoryTarget(int DealerTargetId)
        {
            throw new NotImplementedException();
        }

        public List<DealerMaster> GetAllDealerList()
        {
            throw new NotImplementedException();
        }

        public DataSet GetDealerDataset(int userId)
        {
            throw new NotImplementedException();
        }

        public List<DealerMaster> GetAllDealer(int userId)
        {
            throw new NotImplementedException();
        }

        public bool IsDealerNameAllow(string dealerName, int dealerId)
        {
            throw new NotImplementedException();
        }

        public List<DealerMaster> GetAllDealerByStatus(int userId)
        {
            throw new NotImplementedException();
        }

        public List<DealerCategoryMaster> GetAllDealerCategoryByStatus(string status)
        {
            throw new NotImplementedException();
        }

        public List<DealerAddressMaster> GetAllDealerAddressList()
        {
            return _context.DealerAddressMaster.ToList();
        }

        public List<DealerProductCategoryMaster> GetAllDealerProductCategoryList()
        {
            throw new NotImplementedException();
        }

        public List<DealerMaster> GetDealerByZoneId(int id)
        {
            throw new NotImplementedException();
        }

        public List<DealerMaster> GetDealerByTerritoryId(int id)
        {
            throw new NotImplementedException();
        }

        public List<DealerMaster> GetDealerByStateId(int id)
        {
            throw new NotImplementedException();
        }

        public List<DealerMaster> GetDealerByDistrictId(int id)
        {
            throw new NotImplementedException();
        }

        public List<DealerMaster> GetDealerByCityId(int id)
        {
            throw new NotImplementedException();
        }

        public List<DealerMaster> GetDealerByDealerGrpId(int id)
        {
            throw new NotImplementedException();
        }

        public List<DealerMaster> GetFilteredDealersByGeography(int? countryId, int? zoneId, int? territoryId, int? stateId, int? districtId, int? cityId, int? partyId, int? partyGrpHdrId)
        {
            throw new NotImplementedException();
        }

        public List<DealerMaster> GetDealerOfUserAreasByUserID(int userId, string TYPE)
        {
            throw new NotImplementedException();
        }

        public DealerAddressMaster GetDealerDafultAddressByDealerId(int dealerId)
        {
            throw new NotImplementedException();
        }

        public List<DealerMaster> GetDealerByCityIds(string datafor, string cityids, int ProspectTypeId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<Customer> GetAPICustomerByCityIds(string datafor, string cityids, int ProspectTypeId, int userId)
        {
            throw new NotImplementedException();
        }

        public string insertSAPDealer(SAPDealerMaster sapDealerMaster, DateTime syncDate, List<SAPDealerDiscountMaster> SAPDealerDiscountList)
        {
            throw new NotImplementedException();
        }

        public List<DealerTargetMaster> GetDealerTargetByDealerIdAndYear(int DealerId, int Year)
        {
            throw new NotImplementedException();
        }

        public List<CategoryDealerTargetMaster> CategoryWiseDealerTargetList(int DealerTargetId)
        {
            throw new NotImplementedException();
        }

        public List<DealerMaster> GetAllTransporters(int plantId)
        {
            throw new NotImplementedException();
        }

        public DealerMaster GetLastDealerDetail()
        {
            throw new NotImplementedException();
        }

        public List<DealerMaster> GetAllDealerOfUserAreasByUserID(int userId, string type)
        {
            throw new NotImplementedException();
        }
    }
}
