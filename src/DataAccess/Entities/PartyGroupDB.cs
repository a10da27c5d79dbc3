/*
 * Maintains party groups: a named header plus a list of dealers. Insert and Update share one path
 * that checks the name, saves the header and replaces its dealers when a list is supplied. Dealer
 * lookups for a group, an area filter or a user go through DealerDB and the context's area helper.
 */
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
            return _context.PartyGroupHdrMaster.Where(g => g.STATUS == "A").ToList();
        }

        public string Insert(PartyGroupHdrMaster partyGroupHdrMaster)
        {
            return Update(partyGroupHdrMaster);
        }

        public string Update(PartyGroupHdrMaster partyGroupHdrMaster)
        {
            // The name must be unique among other groups; excluding the group's own id lets an
            // update keep its name. On a clash nothing is saved.
            if (_context.PartyGroupHdrMaster.Any(g => g.PARTYGROUPNAME == partyGroupHdrMaster.PARTYGROUPNAME && g.PARTYGROUPHDR_ID != partyGroupHdrMaster.PARTYGROUPHDR_ID))
            {
                return "Party group name already exists.";
            }
            _context.Save(partyGroupHdrMaster);
            // A null list leaves stored dealers untouched, while an empty list deletes them all.
            if (partyGroupHdrMaster.PARTYGROUPDTLLIST != null)
            {
                _context.PartyGroupDtlMaster.Where(d => d.PARTYGROUPHDR_ID == partyGroupHdrMaster.PARTYGROUPHDR_ID).ExecuteDelete();
                partyGroupHdrMaster.PARTYGROUPDTLLIST.ForEach(p => _context.Save(new PartyGroupDtlMaster { PARTYGROUPHDR_ID = partyGroupHdrMaster.PARTYGROUPHDR_ID, DEALER_ID = p.DEALER_ID }));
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
            // A null GroupID is passed on as 0, and a null plantId means no plant filter.
            return new DealerDB().GetDealerByDealerGrpId(GroupID ?? 0).FindAll(d => plantId == null || d.PLANT_ID == plantId).ConvertAll(d => new PartyGroupDtlMaster { DEALER_ID = d.DEALER_ID, DEALERNAME = d.DEALERNAME });
        }

        public List<PartyGroupDtlMaster> GetAllDealerDTLAreaByFilterid(int TypeId, string PageName, string data, int userid)
        {
            List<DealerMaster> userDealers = new DealerDB().GetAllDealer(userid);
            // Keeps only area-matched dealers that GetAllDealer also returns for this user.
            return GetAllPartyDTLByFilterid(TypeId, PageName, data, userid).FindAll(p => userDealers.Exists(d => d.DEALER_ID == p.DEALER_ID));
        }

        public bool IsPartyGrpExist(string PartyGrpName)
        {
            return _context.PartyGroupHdrMaster.Any(g => g.PARTYGROUPNAME == PartyGrpName);
        }

        public List<PartyGroupHdrMaster> GetAllExistingPartyGroupList(int PartyGrpHDR_ID)
        {
            return _context.PartyGroupHdrMaster.Where(g => g.PARTYGROUPHDR_ID != PartyGrpHDR_ID).ToList();
        }

        public List<PartyGroupDtlMaster> GetAllPartyDTLByFilterid(int TypeId, string PageName, string data, int userid)
        {
            // City ids come from the context's GetAreaCityIds for this TypeId and data; dealers in
            // those cities are returned.
            IQueryable<int> cityIds = _context.GetAreaCityIds(TypeId, data);
            return _context.DealerMaster.Where(d => cityIds.Contains((int)d.CITY_ID)).Select(d => new PartyGroupDtlMaster { DEALER_ID = d.DEALER_ID, DEALERNAME = d.DEALERNAME }).ToList();
        }
    }
}
