/*
 * Maintains party group headers and their member parties, and provides the filter lists used when
 * choosing parties or dealers. Each method forwards to the method of the same name on a
 * PartyGroupDB repository created in the constructor and returns its result unchanged.
 */
using BusinessManager.Interface;
using DataAccess.Interface;
using BusinessObject;
using DataAccess.Entities;
using System.Collections.Generic;

namespace BusinessManager.Entities
{
    public class PartyGroupManager : IPartyGroupManager
    {
        IPartyGroupDB _dbRepository;
        public PartyGroupManager()
        {
            _dbRepository = new PartyGroupDB();
        }

        /// <summary>
        /// Insert and Update both return the repository's string result, with no checks added here.
        /// </summary>
        public string Insert(PartyGroupHdrMaster partyGroupHdrMaster)
        {
            return _dbRepository.Insert(partyGroupHdrMaster);
        }



        public string Update(PartyGroupHdrMaster partyGroupHdrMaster)
        {
            return _dbRepository.Update(partyGroupHdrMaster);
        }

        public List<PartyGroupHdrMaster> GetAllPartyGroup()
        {
            return _dbRepository.GetAllPartyGroup();
        }

        public List<PartyGroupHdrMaster> GetPartyGroupList()
        {
            return _dbRepository.GetPartyGroupList();
        }

        /// <summary>
        /// A null GroupID is forwarded as null; what it returns is up to the repository.
        /// </summary>
        public PartyGroupHdrMaster GetPartyGroupById(int? GroupID)
        {
            return _dbRepository.GetPartyGroupById(GroupID);
        }

        /// <summary>
        /// Both ids are nullable and reach the repository unchanged, null included.
        /// </summary>
        public List<PartyGroupDtlMaster> GetPartiesOfPartyGrp(int? GroupID, int? plantId)
        {
            return _dbRepository.GetPartiesOfPartyGrp(GroupID, plantId);
        }

        /// <summary>
        /// Has the same argument list as GetAllPartyDTLByFilterid below but calls a different
        /// repository method.
        /// </summary>
        public List<PartyGroupDtlMaster> GetAllDealerDTLAreaByFilterid(int TypeId, string PageName, string data, int userid)
        {
            return _dbRepository.GetAllDealerDTLAreaByFilterid(TypeId, PageName, data, userid);
        }

        /// <summary>
        /// The name is forwarded untouched, so matching rules belong to the repository.
        /// </summary>
        public bool IsPartyGrpExist(string PartyGrpName)
        {
            return _dbRepository.IsPartyGrpExist(PartyGrpName);
        }

        public List<PartyGroupHdrMaster> GetAllExistingPartyGroupList(int PartyGrpHDR_ID)
        {
            return _dbRepository.GetAllExistingPartyGroupList(PartyGrpHDR_ID);
        }

        public List<PartyGroupDtlMaster> GetAllPartyDTLByFilterid(int TypeId, string PageName, string data, int userid)
        {
            return _dbRepository.GetAllPartyDTLByFilterid(TypeId, PageName, data, userid);
        }
    }
}
