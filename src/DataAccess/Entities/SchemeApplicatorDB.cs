using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Entities
{
    public class SchemeApplicatorDB : ISchemeApplicatorDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public string AddSchemeApplicator(SchemeHDRMaster SCHEMEHDR, List<SchemePartyDetailMaster> SCHEMEDEALERDTL, List<SchemeItemDetailMaster> SCHEMEITEMDTL, List<SchemeSlabDetailMaster> SCHEMESLABDTL, List<SchemeItemGroupMaster> SchemeItemGroupList, List<SchemePartyGroupMaster> SchemePartyGroupList, string ActionName, int User_Id, string SchemeCode)
        {
            if (ActionName == "Create")
            {
                SCHEMEHDR.CREATEDBY = User_Id;
                SCHEMEHDR.STATUS = "P";
            }
            _context.Save(SCHEMEHDR);
            int id = SCHEMEHDR.SCHEME_ID;
            SCHEMEHDR.SCHEMECODE = string.IsNullOrEmpty(SchemeCode) ? "SC" + id.ToString("D6") : SchemeCode;
            _context.Save(SCHEMEHDR);
            _context.SchemePartyDetailMaster.Where(d => d.SCHEME_ID == id).ExecuteDelete();
            _context.SchemeItemDetailMaster.Where(d => d.SCHEME_ID == id).ExecuteDelete();
            _context.SchemeSlabDetailMaster.Where(d => d.SCHEME_ID == id).ExecuteDelete();
            _context.SchemeItemGroupMaster.Where(d => d.SCHEME_ID == id).ExecuteDelete();
            _context.SchemePartyGroupMaster.Where(d => d.SCHEME_ID == id).ExecuteDelete();
            SCHEMEDEALERDTL?.ForEach(d => _context.Add(d).Entity.SCHEME_ID = id);
            SCHEMEITEMDTL?.ForEach(d => _context.Add(d).Entity.SCHEME_ID = id);
            SCHEMESLABDTL?.ForEach(d => _context.Add(d).Entity.SCHEME_ID = id);
            SchemeItemGroupList?.ForEach(d => _context.Add(d).Entity.SCHEME_ID = id);
            SchemePartyGroupList?.ForEach(d => _context.Add(d).Entity.SCHEME_ID = id);
            _context.SaveChanges();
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
            List<int> dealers = DealerIds.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
            List<int> parts = ItemIds.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
            DataTable table = new DataTable("SchemeApplyMaster") { Columns = { "SCHEMECODE", { "DEALER_ID", typeof(int) }, { "PART_ID", typeof(int) } } };
            foreach (SchemeApplyMaster row in Coverage(Active().Where(s => s.APPLYON_ID == ApplyonId)).Where(c => c.CUSTOMERTYPE_ID == 0 && dealers.Contains(c.CUSTOMER_ID) && parts.Contains(c.PART_ID)))
            {
                table.Rows.Add(row.SCHEMECODE, row.CUSTOMER_ID, row.PART_ID);
            }
            return table;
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
            return _context.SchemeHDRMaster.Where(s => ScreenNo == 1 ? s.CREATEDBY == User_Id : s.STATUS == "P").ToList();
        }

        public List<SchemeApplyMaster> GetAllSchemeApplyList(string Status)
        {
            return Coverage(_context.SchemeHDRMaster.Where(s => s.STATUS == Status)).ToList();
        }

        public SalesOrderDetailMaster GetItemLineDiscount(int PARTID, int FROMID, int PROSPECTTYPRID, float PARTQTY, string dataFor)
        {
            decimal qty = (decimal)PARTQTY;
            SalesOrderDetailMaster line = (from c in Coverage(Active())
                                           join s in _context.SchemeSlabDetailMaster on c.SCHEME_ID equals s.SCHEME_ID
                                           where c.PART_ID == PARTID && c.CUSTOMER_ID == FROMID && c.CUSTOMERTYPE_ID == PROSPECTTYPRID && s.FROMQTY <= qty
                                           orderby s.DISCOUNT descending
                                           select new SalesOrderDetailMaster { SCHEME_ID = c.SCHEME_ID, SCHEMEDISCOUNT = s.DISCOUNT }).FirstOrDefault() ?? new SalesOrderDetailMaster { SCHEMEDISCOUNT = 0 };
            line.PART_ID = PARTID;
            line.QUANTITY = qty;
            return line;
        }

        public bool IsSchemeNameAllow(string schemename, int schemeId)
        {
            return !_context.SchemeHDRMaster.Any(s => s.SCHEMENAME == schemename && s.SCHEME_ID != schemeId);
        }

        public List<SchemeHDRMaster> GetSchemeHDRListByDealerId(int DealerId, string datafor)
        {
            bool isDealer = string.Equals(datafor, "Dealer", StringComparison.OrdinalIgnoreCase);
            IQueryable<SchemeApplyMaster> reach = Coverage(Active()).Where(c => c.CUSTOMER_ID == DealerId && (c.CUSTOMERTYPE_ID == 0) == isDealer);
            return Active().Where(s => reach.Any(c => c.SCHEME_ID == s.SCHEME_ID)).ToList();
        }

        IQueryable<SchemeHDRMaster> Active()
        {
            DateTime today = DateTime.Today;
            return _context.SchemeHDRMaster.Where(s => s.STATUS == "A" && s.FROMDATE <= today && s.TODATE >= today);
        }

        IQueryable<SchemeApplyMaster> Coverage(IQueryable<SchemeHDRMaster> schemes)
        {
            var parties = _context.SchemePartyDetailMaster.Select(p => new { p.SCHEME_ID, p.DEALER_ID, p.CUSTOMERTYPE_ID })
                .Concat(from g in _context.SchemePartyGroupMaster join d in _context.PartyGroupDtlMaster on g.PARTYGROUPHDR_ID equals d.PARTYGROUPHDR_ID select new { g.SCHEME_ID, d.DEALER_ID, CUSTOMERTYPE_ID = 0 });
            var items = _context.SchemeItemDetailMaster.Select(i => new { i.SCHEME_ID, i.PART_ID })
                .Concat(from g in _context.SchemeItemGroupMaster join d in _context.ItemGroupDetailMaster on g.ITEMGROUP_ID equals d.ITEMGROUP_ID select new { g.SCHEME_ID, d.PART_ID });
            return from s in schemes
                   join p in parties on s.SCHEME_ID equals p.SCHEME_ID
                   join i in items on s.SCHEME_ID equals i.SCHEME_ID
                   select new SchemeApplyMaster { SCHEME_ID = s.SCHEME_ID, SCHEMECODE = s.SCHEMECODE, SCHEMENAME = s.SCHEMENAME, CUSTOMER_ID = p.DEALER_ID, CUSTOMERTYPE_ID = p.CUSTOMERTYPE_ID, PART_ID = i.PART_ID };
        }
    }
}
