using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Entities
{
    public class PartyGroupDB : IPartyGroupDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public List<PartyGroupHdrMaster> GetAllPartyGroup()
        {
            return _context.PartyGroupHdrMaster.Where(g => g.STATUS == "A").OrderBy(g => g.PARTYGROUPNAME).ToList();
        }

        public string Insert(PartyGroupHdrMaster partyGroupHdrMaster)
        {
            return Update(partyGroupHdrMaster);
        }

        public string Update(PartyGroupHdrMaster partyGroupHdrMaster)
        {
            if (_context.PartyGroupHdrMaster.Any(g => g.PARTYGROUPNAME == partyGroupHdrMaster.PARTYGROUPNAME && g.PARTYGROUPHDR_ID != partyGroupHdrMaster.PARTYGROUPHDR_ID))
            {
                return "Party group " + partyGroupHdrMaster.PARTYGROUPNAME + " already exists.";
            }
            _context.Save(partyGroupHdrMaster);
            if (partyGroupHdrMaster.PARTYGROUPDTLLIST != null)
            {
                _context.PartyGroupDtlMaster.Where(d => d.PARTYGROUPHDR_ID == partyGroupHdrMaster.PARTYGROUPHDR_ID).ExecuteDelete();
                foreach (PartyGroupDtlMaster party in partyGroupHdrMaster.PARTYGROUPDTLLIST)
                {
                    _context.Save(new PartyGroupDtlMaster { PARTYGROUPHDR_ID = partyGroupHdrMaster.PARTYGROUPHDR_ID, DEALER_ID = party.DEALER_ID });
                }
            }
            return "Party group saved.";
        }

        public List<PartyGroupHdrMaster> GetPartyGroupList()
        {
            return _context.PartyGroupHdrMaster.OrderBy(g => g.PARTYGROUPNAME).ToList();
        }

        public PartyGroupHdrMaster GetPartyGroupById(int? GroupID)
        {
            return _context.PartyGroupHdrMaster.FirstOrDefault(g => g.PARTYGROUPHDR_ID == GroupID);
        }

        public List<PartyGroupDtlMaster> GetPartiesOfPartyGrp(int? GroupID, int? plantId)
        {
            return (from p in _context.PartyGroupDtlMaster
                    join d in _context.DealerMaster on p.DEALER_ID equals d.DEALER_ID
                    where p.PARTYGROUPHDR_ID == GroupID && (plantId == null || d.PLANT_ID == plantId)
                    orderby d.DEALERNAME
                    select new PartyGroupDtlMaster { PARTYGROUPDTL_ID = p.PARTYGROUPDTL_ID, PARTYGROUPHDR_ID = p.PARTYGROUPHDR_ID, DEALER_ID = p.DEALER_ID, DEALERNAME = d.DEALERNAME }).ToList();
        }

        public List<PartyGroupDtlMaster> GetAllDealerDTLAreaByFilterid(int TypeId, string PageName, string data, int userid)
        {
            List<DealerMaster> userDealers = new DealerDB().GetAllDealer(userid);
            return GetAllPartyDTLByFilterid(TypeId, PageName, data, userid).FindAll(p => userDealers.Exists(d => d.DEALER_ID == p.DEALER_ID));
        }

        public bool IsPartyGrpExist(string PartyGrpName)
        {
            return _context.PartyGroupHdrMaster.Any(g => g.PARTYGROUPNAME == PartyGrpName);
        }

        public List<PartyGroupHdrMaster> GetAllExistingPartyGroupList(int PartyGrpHDR_ID)
        {
            return _context.PartyGroupHdrMaster.Where(g => g.PARTYGROUPHDR_ID != PartyGrpHDR_ID).OrderBy(g => g.PARTYGROUPNAME).ToList();
        }

        public List<PartyGroupDtlMaster> GetAllPartyDTLByFilterid(int TypeId, string PageName, string data, int userid)
        {
            IQueryable<int> cityIds = _context.GetAreaCityIds(TypeId, data);
            return _context.DealerMaster.Where(d => cityIds.Contains((int)d.CITY_ID)).OrderBy(d => d.DEALERNAME).Select(d => new PartyGroupDtlMaster { DEALER_ID = d.DEALER_ID, DEALERNAME = d.DEALERNAME }).ToList();
        }
    }
}
