using System;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class PartyGroupDB : IPartyGroupDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public List<PartyGroupHdrMaster> GetAllPartyGroup()
        {
            throw new NotImplementedException();
        }

        public string Insert(PartyGroupHdrMaster partyGroupHdrMaster)
        {
            throw new NotImplementedException();
        }

        public string Update(PartyGroupHdrMaster partyGroupHdrMaster)
        {
            throw new NotImplementedException();
        }

        public List<PartyGroupHdrMaster> GetPartyGroupList()
        {
            throw new NotImplementedException();
        }

        public PartyGroupHdrMaster GetPartyGroupById(int? GroupID)
        {
            throw new NotImplementedException();
        }

        public List<PartyGroupDtlMaster> GetPartiesOfPartyGrp(int? GroupID, int? plantId)
        {
            throw new NotImplementedException();
        }

        public List<PartyGroupDtlMaster> GetAllDealerDTLAreaByFilterid(int TypeId, string PageName, string data, int userid)
        {
            throw new NotImplementedException();
        }

        public bool IsPartyGrpExist(string PartyGrpName)
        {
            throw new NotImplementedException();
        }

        public List<PartyGroupHdrMaster> GetAllExistingPartyGroupList(int PartyGrpHDR_ID)
        {
            throw new NotImplementedException();
        }

        public List<PartyGroupDtlMaster> GetAllPartyDTLByFilterid(int TypeId, string PageName, string data, int userid)
        {
            throw new NotImplementedException();
        }
    }
}
