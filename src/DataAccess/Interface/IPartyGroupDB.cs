/*
 * Declares insert, update, lookup and filter operations for party group headers and their party
 * detail rows; both Insert and Update return a string.
 */
using System.Collections.Generic;
using BusinessObject;

namespace DataAccess.Interface
{
    public interface IPartyGroupDB
    {
        string Insert(PartyGroupHdrMaster partyGroupHdrMaster);
        string Update(PartyGroupHdrMaster partyGroupHdrMaster);
        List<PartyGroupHdrMaster> GetAllPartyGroup();
        List<PartyGroupHdrMaster> GetPartyGroupList();
        /// <summary>
        /// GroupID is nullable here and in GetPartiesOfPartyGrp, so callers may pass null.
        /// </summary>
        PartyGroupHdrMaster GetPartyGroupById(int? GroupID);
        List<PartyGroupDtlMaster> GetPartiesOfPartyGrp(int? GroupID, int? plantId);
        /// <summary>
        /// This method and GetAllPartyDTLByFilterid take the same filter arguments: a type id, a
        /// page name, a data string and the user id.
        /// </summary>
        List<PartyGroupDtlMaster> GetAllDealerDTLAreaByFilterid(int TypeId, string PageName, string data, int userid);
        bool IsPartyGrpExist(string PartyGrpName);
        List<PartyGroupHdrMaster> GetAllExistingPartyGroupList(int PartyGrpHDR_ID);
        List<PartyGroupDtlMaster> GetAllPartyDTLByFilterid(int TypeId, string PageName, string data, int userid);
    }
}
