/*
 * Declares data access for prospects, their addresses, their product categories and prospect
 * types. Add and update take the prospect together with both child lists, and each child list can
 * be read back separately by prospect id.
 */
using System.Collections.Generic;
using BusinessObject;
using DataTables.Mvc;

namespace DataAccess.Interface
{
    public interface IProspectDB
    {
        /// <summary>
        /// The address list and the product category list travel with the prospect in one call;
        /// UpdateProspect takes the same three arguments.
        /// </summary>
        void AddProspect(ProspectMaster prospect, List<ProspectAddressMaster> prospectAddress, List<ProspectProductCategoryMaster> ProspectProduct);
        void UpdateProspect(ProspectMaster prospect, List<ProspectAddressMaster> prospectAddress, List<ProspectProductCategoryMaster> ProspectProduct);
        ProspectMaster GetByProspectId(int ProspectId);
        List<ProspectAddressMaster> GetProspectAddressByProspectId(int ProspectId);
        ProspectMaster GetProspectByProspectId(int prospectId);
        /// <summary>
        /// This lookup returns Customer objects rather than ProspectMaster and takes a UserType
        /// string with the city id.
        /// </summary>
        List<Customer> GetAllCustomerByCityId(int CityId, string UserType);
        List<ProspectMaster> GetAllProspectList();
        /// <summary>
        /// filteredCount and totalCount are passed by ref, so the page and both counts come back
        /// from one call.
        /// </summary>
        List<ProspectMaster> GetProspectList_Querable(IDataTablesRequest requestModel, int userId, ref int filteredCount, ref int totalCount);
        List<ProspectTypeMaster> GetAllActiveProspectType();
        /// <summary>
        /// The new code is returned as a string, keyed only by the prospect type id.
        /// </summary>
        string GetNewProspectCode(int ProspectTypeId);
        List<ProspectAddressMaster> GetAllProspectAddressList();
        List<ProspectProductCategoryMaster> GetAllProspectProductCategoryList();
        List<ProspectProductCategoryMaster> GetProspectProductCategoryByProspectId(int ProspectId);
        List<ProspectMaster> GetAllActiveProspectByProspectType(int prospectTypeId);
        List<ProspectTypeMaster> GetAllProspectTypeByUserId(int UserId);
        List<ProspectMaster> GetAllProspectByProspectTypeandCityId(int prospectTypeId, int CityId);
        /// <summary>
        /// The city ids arrive as a single string, not a list, together with a datafor string, a
        /// prospect type id and a user id.
        /// </summary>
        List<ProspectMaster> GetCustomerByCityIds(string datafor, string cityids, int ProspectTypeId, int userId);
    }
}
