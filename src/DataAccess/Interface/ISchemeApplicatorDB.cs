/*
 * Declares data access for scheme headers and their party, item, slab, item-group and party-group
 * child lists, plus checks used when applying schemes.
 */
using System.Data;
using System.Collections.Generic;
using BusinessObject;

namespace DataAccess.Interface
{
    public interface ISchemeApplicatorDB
    {
        /// <summary>
        /// The header and all five child lists are passed in one call, together with an action
        /// name, the user id and the scheme code; the result is a string.
        /// </summary>
        string AddSchemeApplicator(SchemeHDRMaster SCHEMEHDR, List<SchemePartyDetailMaster> SCHEMEDEALERDTL, List<SchemeItemDetailMaster> SCHEMEITEMDTL, List<SchemeSlabDetailMaster> SCHEMESLABDTL, List<SchemeItemGroupMaster> SchemeItemGroupList, List<SchemePartyGroupMaster> SchemePartyGroupList, string ActionName, int User_Id, string SchemeCode);
        void UpdateScheme(SchemeHDRMaster schemehdr);
        SchemeHDRMaster GetBySchemHDRId(int Scheme_Id);
        List<SchemePartyDetailMaster> GetSchemePartyDetailBySchemeId(int Scheme_Id);
        List<SchemeItemDetailMaster> GetSchemeItemDetailBySchemeId(int Scheme_Id);
        List<SchemeSlabDetailMaster> GetSchemeSlabDetailBySchemeId(int Scheme_Id);
        /// <summary>
        /// Dealer and item ids arrive as strings, and the result is a raw DataTable.
        /// </summary>
        DataTable CheckDealerPartExist(int ApplyonId, string DealerIds, string ItemIds);
        List<SchemeItemGroupMaster> GetSchemeItemGroupList(int schemeId);
        List<SchemePartyGroupMaster> GetSchemePartyGroupList(int schemeId);
        List<SchemeHDRMaster> GetAllSchemeHDRList(int ScreenNo, int User_Id);
        List<SchemeApplyMaster> GetAllSchemeApplyList(string Status);
        /// <summary>
        /// This returns a SalesOrderDetailMaster. The quantity is a float, and dataFor is a string,
        /// as in GetItemSchemesName.
        /// </summary>
        SalesOrderDetailMaster GetItemLineDiscount(int PARTID, int FROMID, int PROSPECTTYPRID, float PARTQTY, string dataFor);
        /// <summary>
        /// The scheme id is passed along with the name being checked.
        /// </summary>
        bool IsSchemeNameAllow(string schemename, int schemeId);
        List<SchemeHDRMaster> GetSchemeHDRListByDealerId(int DealerId, string datafor);
    }
}
