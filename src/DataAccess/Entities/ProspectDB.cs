using System;
using System.Data;
using System.Collections.Generic;
using BusinessObject;
using DataTables.Mvc;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class ProspectDB : IProspectDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void AddProspect(ProspectMaster prospect, List<ProspectAddressMaster> prospectAddress, List<ProspectProductCategoryMaster> ProspectProduct)
        {
            throw new NotImplementedException();
        }

        public void UpdateProspect(ProspectMaster prospect, List<ProspectAddressMaster> prospectAddress, List<ProspectProductCategoryMaster> ProspectProduct)
        {
            throw new NotImplementedException();
        }

        public ProspectMaster GetByProspectId(int ProspectId)
        {
            throw new NotImplementedException();
        }

        public List<ProspectAddressMaster> GetProspectAddressByProspectId(int ProspectId)
        {
            throw new NotImplementedException();
        }

        public ProspectMaster GetProspectByProspectId(int prospectId)
        {
            throw new NotImplementedException();
        }

        public List<Customer> GetAllCustomerByCityId(int CityId, string UserType)
        {
            throw new NotImplementedException();
        }

        public List<ProspectMaster> GetAllProspectList()
        {
            throw new NotImplementedException();
        }

        public List<ProspectMaster> GetProspectList_Querable(IDataTablesRequest requestModel, int userId, ref int filteredCount, ref int totalCount)
        {
            throw new NotImplementedException();
        }

        public List<ProspectTypeMaster> GetAllActiveProspectType()
        {
            throw new NotImplementedException();
        }

        public string GetNewProspectCode(int ProspectTypeId)
        {
            throw new NotImplementedException();
        }

        public List<ProspectAddressMaster> GetAllProspectAddressList()
        {
            throw new NotImplementedException();
        }

        public List<ProspectProductCategoryMaster> GetAllProspectProductCategoryList()
        {
            throw new NotImplementedException();
        }

        public List<ProspectProductCategoryMaster> GetProspectProductCategoryByProspectId(int ProspectId)
        {
            throw new NotImplementedException();
        }

        public List<ProspectMaster> GetAllActiveProspectByProspectType(int prospectTypeId)
        {
            throw new NotImplementedException();
        }

        public List<ProspectTypeMaster> GetAllProspectTypeByUserId(int UserId)
        {
            throw new NotImplementedException();
        }

        public List<ProspectMaster> GetAllProspectByProspectTypeandCityId(int prospectTypeId, int CityId)
        {
            throw new NotImplementedException();
        }

        public List<ProspectMaster> GetCustomerByCityIds(string datafor, string cityids, int ProspectTypeId, int userId)
        {
            throw new NotImplementedException();
        }
    }
}
