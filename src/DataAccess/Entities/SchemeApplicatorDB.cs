/*
 * Saves promotional schemes and answers which schemes apply to which dealers and parts.
 * AddSchemeApplicator stores a header and replaces its five child lists of parties, items, slabs,
 * item groups and party groups. Active narrows headers to those with status "A" that are in force
 * today. Coverage expands each scheme into (scheme, dealer, part) rows, and the discount, dealer
 * and overlap lookups all filter those rows.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using BusinessObject;
using DataAccess.Interface;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Entities
{
    public class SchemeApplicatorDB : ISchemeApplicatorDB
    {
        /// <summary>
        /// One context per instance, shared by every method here, so entities it tracks carry over
        /// between calls unless cleared.
        /// </summary>
        ZenviZoContext _context = new ZenviZoContext();

        /// <summary>
        /// CREATEDBY, STATUS and SCHEMECODE are filled only when null, so resaving an existing
        /// scheme keeps them. The header is saved first because SCHEME_ID is read back and stamped
        /// on every child row.
        /// </summary>
        public string AddSchemeApplicator(SchemeHDRMaster SCHEMEHDR, List<SchemePartyDetailMaster> SCHEMEDEALERDTL, List<SchemeItemDetailMaster> SCHEMEITEMDTL, List<SchemeSlabDetailMaster> SCHEMESLABDTL, List<SchemeItemGroupMaster> SchemeItemGroupList, List<SchemePartyGroupMaster> SchemePartyGroupList, string ActionName, int User_Id, string SchemeCode)
        {
            SCHEMEHDR.CREATEDBY ??= User_Id;
            SCHEMEHDR.STATUS ??= "P";
            _context.Save(SCHEMEHDR);
            int id = SCHEMEHDR.SCHEME_ID;
            // Example: ID 42 gives "SC000042"; IDs above 999999 produce more than six digits.
            SCHEMEHDR.SCHEMECODE ??= "SC" + id.ToString("D6");
            _context.Save(SCHEMEHDR);
            // ExecuteDelete runs at once, while the Add calls below wait for SaveChanges, so the
            // new rows are not caught by these deletes.
            _context.SchemePartyDetailMaster.Where(d => d.SCHEME_ID == id).ExecuteDelete();
            _context.SchemeItemDetailMaster.Where(d => d.SCHEME_ID == id).ExecuteDelete();
            _context.SchemeSlabDetailMaster.Where(d => d.SCHEME_ID == id).ExecuteDelete();
            _context.SchemeItemGroupMaster.Where(d => d.SCHEME_ID == id).ExecuteDelete();
            _context.SchemePartyGroupMaster.Where(d => d.SCHEME_ID == id).ExecuteDelete();
            // A null list adds nothing, so that child kind ends up empty for the scheme.
            SCHEMEDEALERDTL?.ForEach(d => _context.Add(d).Entity.SCHEME_ID = id);
            SCHEMEITEMDTL?.ForEach(d => _context.Add(d).Entity.SCHEME_ID = id);
            SCHEMESLABDTL?.ForEach(d => _context.Add(d).Entity.SCHEME_ID = id);
            SchemeItemGroupList?.ForEach(d => _context.Add(d).Entity.SCHEME_ID = id);
            SchemePartyGroupList?.ForEach(d => _context.Add(d).Entity.SCHEME_ID = id);
            _context.SaveChanges();
            // Detaching everything stops the shared context from holding these entities into later
            // calls.
            _context.ChangeTracker.Clear();
            return SCHEMEHDR.SCHEMECODE;
        }

        public void UpdateScheme(SchemeHDRMaster schemehdr)
        {
            _context.Save(schemehdr);
        }

        public SchemeHDRMaster GetBySchemHDRId(int Scheme_Id)
        {
            return _context.SchemeHDRMaster.FirstOrDefault(s => s.SCHEME_ID == Scheme_Id);
        }

        public List<SchemePartyDetailMaster> GetSchemePartyDetailBySchemeId(int Scheme_Id)
        {
            return _context.SchemePartyDetailMaster.Where(s => s.SCHEME_ID == Scheme_Id).ToList();
        }

        public List<SchemeItemDetailMaster> GetSchemeItemDetailBySchemeId(int Scheme_Id)
        {
            return _context.SchemeItemDetailMaster.Where(s => s.SCHEME_ID == Scheme_Id).ToList();
        }

        public List<SchemeSlabDetailMaster> GetSchemeSlabDetailBySchemeId(int Scheme_Id)
        {
            return _context.SchemeSlabDetailMaster.Where(s => s.SCHEME_ID == Scheme_Id).ToList();
        }

        public DataTable CheckDealerPartExist(int ApplyonId, string DealerIds, string ItemIds)
        {
            // Empty entries are dropped, so "3,,5" gives [3, 5]; a non-numeric entry makes
            // int.Parse throw.
            List<int> dealers = DealerIds.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
            List<int> parts = ItemIds.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
            List<int> schemes = Coverage(Active().Where(s => s.APPLYON_ID == ApplyonId)).Where(c => dealers.Contains(c.DEALER_ID) && parts.Contains(c.PART_ID)).Select(c => c.SCHEME_ID).ToList();
            // The ID list is sent as one JSON array parameter, which json_each turns back into
            // rows. An empty list becomes "[]" and matches no header.
            return _context.GetDataSet("SELECT * FROM SchemeHDRMaster WHERE SCHEME_ID IN (SELECT value FROM json_each(@p0))", JsonSerializer.Serialize(schemes)).Tables[0];
        }

        public List<SchemeItemGroupMaster> GetSchemeItemGroupList(int schemeId)
        {
            return _context.SchemeItemGroupMaster.Where(s => s.SCHEME_ID == schemeId).ToList();
        }

        public List<SchemePartyGroupMaster> GetSchemePartyGroupList(int schemeId)
        {
            return _context.SchemePartyGroupMaster.Where(s => s.SCHEME_ID == schemeId).ToList();
        }

        public List<SchemeHDRMaster> GetAllSchemeHDRList(int ScreenNo, int User_Id)
        {
            // ScreenNo 1 lists the user's own schemes; any other value lists status "P", the
            // default AddSchemeApplicator gives new schemes.
            return _context.SchemeHDRMaster.Where(s => ScreenNo == 1 ? s.CREATEDBY == User_Id : s.STATUS == "P").ToList();
        }

        public List<SchemeApplyMaster> GetAllSchemeApplyList(string Status)
        {
            return Coverage(_context.SchemeHDRMaster.Where(s => s.STATUS == Status)).ToList();
        }

        public SalesOrderDetailMaster GetItemLineDiscount(int PARTID, int FROMID, int PROSPECTTYPRID, float PARTQTY, string dataFor)
        {
            decimal qty = (decimal)PARTQTY;
            // The PROSPECTTYPRID == 0 test does not involve a row, so any other value makes the
            // query match no scheme.
            IQueryable<int> schemes = Coverage(Active()).Where(c => c.PART_ID == PARTID && c.DEALER_ID == FROMID && PROSPECTTYPRID == 0).Select(c => c.SCHEME_ID);
            // Only FROMQTY bounds a slab, and the highest discount wins. Example: slabs from 10 at
            // 5 and from 50 at 8, quantity 30: only the first qualifies, so 5. With no slab,
            // SCHEME_ID is null and the discount is 0.
            SchemeSlabDetailMaster slab = _context.SchemeSlabDetailMaster.Where(s => schemes.Contains(s.SCHEME_ID) && s.FROMQTY <= qty).OrderByDescending(s => s.DISCOUNT).FirstOrDefault();
            return new SalesOrderDetailMaster { PART_ID = PARTID, QUANTITY = qty, SCHEME_ID = slab?.SCHEME_ID, SCHEMEDISCOUNT = slab?.DISCOUNT ?? 0 };
        }

        public bool IsSchemeNameAllow(string schemename, int schemeId)
        {
            // The scheme's own ID is excluded, so it can be saved again under its current name.
            return !_context.SchemeHDRMaster.Any(s => s.SCHEMENAME == schemename && s.SCHEME_ID != schemeId);
        }

        public List<SchemeHDRMaster> GetSchemeHDRListByDealerId(int DealerId, string datafor)
        {
            var reach = Coverage(Active()).Where(c => c.DEALER_ID == DealerId);
            return Active().Where(s => reach.Any(c => c.SCHEME_ID == s.SCHEME_ID)).ToList();
        }

        IQueryable<SchemeHDRMaster> Active()
        {
            return _context.SchemeHDRMaster.Where(s => s.STATUS == "A" && s.FROMDATE <= DateTime.Today && s.TODATE >= DateTime.Today);
        }

        /// <summary>
        /// A dealer comes from a direct party row or from a party group's member rows. A part comes
        /// from a direct item row or from an item group's detail. Concat keeps duplicates, so one
        /// pair can appear twice.
        /// </summary>
        IQueryable<SchemeApplyMaster> Coverage(IQueryable<SchemeHDRMaster> schemes)
        {
            var parties = _context.SchemePartyDetailMaster.Select(p => new { p.SCHEME_ID, p.DEALER_ID }).Concat(
                from g in _context.SchemePartyGroupMaster join d in _context.PartyGroupDtlMaster on g.PARTYGROUPHDR_ID equals d.PARTYGROUPHDR_ID select new { g.SCHEME_ID, d.DEALER_ID });
            // A group detail covers a part by exact PART_ID, by a non-null PARTFAMILY_ID, or by
            // the subcategory of the part's family.
            var items = _context.SchemeItemDetailMaster.Select(i => new { i.SCHEME_ID, i.PART_ID }).Concat(
                from g in _context.SchemeItemGroupMaster
                join d in _context.ItemGroupDetailMaster on g.ITEMGROUP_ID equals d.ITEMGROUP_ID
                from p in _context.PartMaster
                where d.PART_ID == p.PART_ID || d.PARTFAMILY_ID != null && d.PARTFAMILY_ID == p.PARTFAMILY_ID || _context.PartFamilyMaster.Any(f => f.PARTFAMILY_ID == p.PARTFAMILY_ID && f.SUBCATEGORY_ID == d.SUBCATEGORY_ID)
                select new { g.SCHEME_ID, p.PART_ID });
            // Joining both lists on the scheme gives every dealer × part pair: 2 dealers and 3
            // parts give 6 rows. A scheme that lacks either list gives none.
            return from s in schemes
                   join p in parties on s.SCHEME_ID equals p.SCHEME_ID
                   join i in items on s.SCHEME_ID equals i.SCHEME_ID
                   select new SchemeApplyMaster { SCHEME_ID = s.SCHEME_ID, DEALER_ID = p.DEALER_ID, PART_ID = i.PART_ID };
        }
    }
}
