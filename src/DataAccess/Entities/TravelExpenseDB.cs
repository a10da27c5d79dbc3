/*
 * Handles travel expense claims: their headers, line tables, attachments and extra "other" expense
 * rows, plus checks on claim dates. Claims are built on approved visit rows that ApprovedVisits
 * finds for a user. UserDesignationIds and UserNormIds map a user, through the employee's
 * designation, to approval levels and travel norms. GetTravelNormedValue prices a claim's visits
 * against those norms, and GetAllowNormedValue caps the claimed total at that priced amount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using BusinessObject;
using DataAccess.Interface;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Entities
{
    public class TravelExpenseDB : ITravelExpenseDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public List<TravelExpHDRMaster> GetTravelExpenseByUserId(int userId)
        {
            return _context.TravelExpHDRMaster.Where(e => e.USER_ID == userId).ToList();
        }

        public List<DSR_DTLMaster> GetApprovedDSRDTLByUserId(int userId, DateTime? fromdate, DateTime? todate)
        {
            return ApprovedVisits(userId, fromdate, todate).ToList();
        }

        public string InsertTravelExpenses(TravelExpHDRMaster travelExpHDRMaster)
        {
            TravelExpHDRMaster e = travelExpHDRMaster;
            // Date ranges count as inclusive. Claiming 5–7 against an existing 1–5 overlaps on day
            // 5 and is refused. The claim's own ID is excluded so it can be resaved.
            if (_context.TravelExpHDRMaster.Any(o => o.USER_ID == e.USER_ID && o.TRAVELEXP_ID != e.TRAVELEXP_ID && o.FROMDATE <= e.TODATE && o.TODATE >= e.FROMDATE))
            {
                return "These dates are already claimed.";
            }
            // TRAVELEXPLINES must be non-null here; the header total is the sum of its line
            // AMOUNTs.
            e.TOTALAMOUNT = e.TRAVELEXPLINES.Sum(l => l.AMOUNT);
            _context.Save(e);
            // The code needs the ID from the first Save; ID 7 gives "TE000007".
            e.TRAVELEXPCODE = "TE" + e.TRAVELEXP_ID.ToString("D6");
            foreach (string table in new[] { "TravelExpDetailMaster", "TravelTiffinMaster", "TravelLodgingMaster", "TravelOtherMaster", "TravelFareMaster" })
            {
                // The table names come only from the fixed array, and the ID goes in as a
                // parameter. Every line row of the claim is cleared so resaving replaces its
                // lines.
                _context.Database.ExecuteSqlRaw("DELETE FROM " + table + " WHERE TRAVELEXP_ID = {0}", e.TRAVELEXP_ID);
            }
            e.TRAVELEXPLINES.ForEach(l => l.TRAVELEXP_ID = e.TRAVELEXP_ID);
            _context.AddRange(e.TRAVELEXPLINES);
            _context.Save(e);
            return e.TRAVELEXPCODE;
        }

        public TravelExpHDRMaster GetByTravelExpId(int travelExpId)
        {
            return _context.TravelExpHDRMaster.FirstOrDefault(e => e.TRAVELEXP_ID == travelExpId);
        }

        public List<TravelTiffinMaster> GetTiffinExpBytrvlexpId(int trvlexpId)
        {
            return _context.TravelTiffinMaster.Where(l => l.TRAVELEXP_ID == trvlexpId).ToList();
        }

        public List<TravelLodgingMaster> GetLodgingExpBytrvlexpId(int trvlexpId)
        {
            return _context.TravelLodgingMaster.Where(l => l.TRAVELEXP_ID == trvlexpId).ToList();
        }

        public List<TravelOtherMaster> GetOtherExpBytrvlexpId(int trvlexpId)
        {
            return _context.TravelOtherMaster.Where(l => l.TRAVELEXP_ID == trvlexpId).ToList();
        }

        public List<TravelExpDetailMaster> GetTravelExpBytrvlexpId(int trvlexpId)
        {
            return _context.TravelExpDetailMaster.Where(l => l.TRAVELEXP_ID == trvlexpId).ToList();
        }

        public List<DSR_DTLMaster> GetTravelExpDSRDTLByUserId(int userId, DateTime? fromdate, DateTime? todate)
        {
            return GetDSRDTLByUserId(userId, fromdate, todate, 0);
        }

        public List<TravelFareMaster> GetFareBytrvlexpId(int trvlexpId)
        {
            return _context.TravelFareMaster.Where(l => l.TRAVELEXP_ID == trvlexpId).ToList();
        }

        public TravelExpApprovalMaster GetApprovalBytrvlexpId(int trvlexpId, int level)
        {
            return GetTravelApprovalList(trvlexpId).FirstOrDefault(a => a.LEVEL == level);
        }

        public List<TravelExpApprovalMaster> GetTravelApprovalList(int trvlexpId)
        {
            // Throws if the claim does not exist, since GetByTravelExpId then returns null.
            int userId = GetByTravelExpId(trvlexpId).USER_ID;
            // Levels come from approval setups for the claimant's designation, in LEVEL order.
            // Each STATUS is the recorded decision for that level, or null when there is none yet.
            return (from l in _context.TravelApprovalDtlMaster
                    join h in _context.TravelApprovalHdrMaster on l.TRAVELAPPROVALHDR_ID equals h.TRAVELAPPROVALHDR_ID
                    where UserDesignationIds(userId).Contains(h.DESIGNATION_ID)
                    orderby l.LEVEL
                    select new TravelExpApprovalMaster { TRAVELEXP_ID = trvlexpId, LEVEL = l.LEVEL, DESIGNATION_ID = l.DESIGNATION_ID, STATUS = _context.TravelExpApprovalMaster.Where(a => a.TRAVELEXP_ID == trvlexpId && a.LEVEL == l.LEVEL).Select(a => a.STATUS).FirstOrDefault() }).ToList();
        }

        public List<TravelExpNormedValMaster> GetTravelNormedValue(int trvlexpId, int userId)
        {
            // Visits are grouped by their DSR_HDR_ID, each with the class of its city. The lookup
            // runs in memory on the list, so one city query runs per visit.
            ILookup<int, int?> days = GetTravelExpById(userId, trvlexpId).ToLookup(v => v.DSR_HDR_ID, v => _context.CityMaster.Where(c => c.CITY_ID == v.CITY_ID).Select(c => c.CITYCLASS_ID).FirstOrDefault());
            // Only the first norm for the user's designation is used; with none, normId is 0.
            int normId = UserNormIds(userId).FirstOrDefault();
            // For each component and each header group, the highest amount among the norm rows
            // that apply is taken. A row applies if it is not city-class based or its class was
            // visited. Example: rows of 100 (any city) and 150 (class 2); a header that visited
            // class 2 gets 150, one that visited class 1 gets 100, so 250 in total.
            return new TravelNormsDB().GetAllTravelComponetByStatus(null, null, normId).GroupBy(n => n.TRAVELCOMPONENT_ID).Select(g => new TravelExpNormedValMaster
            {
                TRAVELCOMPONENT_ID = g.Key,
                TRAVELCOMPONENTNAME = g.First().TRAVELCOMPONENTNAME,
                NORMEDAMOUNT = days.Sum(day => g.Max(n => !n.ISCITYCLASS || day.Contains(n.CITYCLASS_ID) ? n.AMOUNT ?? 0 : 0))
            }).ToList();
        }

        public TravelExpNormedValMaster GetAllowNormedValue(int trvlexpId, int userId)
        {
            decimal normed = GetTravelNormedValue(trvlexpId, userId).Sum(n => n.NORMEDAMOUNT);
            // Example: normed 250 and claimed 300 allow 250.
            return new TravelExpNormedValMaster { NORMEDAMOUNT = normed, ALLOWEDAMOUNT = Math.Min(normed, GetByTravelExpId(trvlexpId).TOTALAMOUNT) };
        }

        public List<DSR_DTLMaster> GetTravelExpById(int userId, int trvlexpId)
        {
            return ApprovedVisits(userId, null, null).Where(v => _context.TravelExpDetailMaster.Any(l => l.DSR_DTL_ID == v.DSR_DTL_ID && l.TRAVELEXP_ID == trvlexpId)).ToList();
        }

        /// <summary>dtlxml: &lt;rows&gt;&lt;row AMOUNT="40.5" /&gt;&lt;/rows&gt;</summary>
        public string InsertOtherDtl(string dtlxml, string othrdate, string usercode, string createdBy)
        {
            // An unknown usercode stores USER_ID 0. Every child element of the root becomes one
            // row with the same date. DateTime.Parse follows the current culture, and a missing
            // AMOUNT attribute makes the decimal cast throw. Rows are saved one at a time, and the
            // message counts them.
            int userId = _context.UserMaster.FirstOrDefault(u => u.USERCODE == usercode)?.USER_ID ?? 0;
            List<TravelOtherDTLMaster> rows = XElement.Parse(dtlxml).Elements().Select(r => new TravelOtherDTLMaster { USER_ID = userId, EXPDATE = DateTime.Parse(othrdate), AMOUNT = (decimal)r.Attribute("AMOUNT") }).ToList();
            rows.ForEach(r => _context.Save(r));
            return rows.Count + " other expense(s) saved.";
        }

        public List<TravelOtherMaster> TravelOtherExpBytravelCode(string trvlExpCode)
        {
            return _context.TravelOtherMaster.Where(o => _context.TravelExpHDRMaster.Any(e => e.TRAVELEXP_ID == o.TRAVELEXP_ID && e.TRAVELEXPCODE == trvlExpCode)).ToList();
        }

        public string InsertUpdateOtherDTL(int otherExpId, int UserId, DateTime ExpDate)
        {
            // Bulk-updates without loading rows and returns the affected count. Only rows whose
            // EXPDATE equals the date at midnight match.
            return _context.TravelOtherDTLMaster.Where(o => o.USER_ID == UserId && o.EXPDATE == ExpDate.Date).ExecuteUpdate(s => s.SetProperty(o => o.TRAVELOTHER_ID, otherExpId)) + " other expense(s) attached.";
        }

        public List<TravelOtherDTLMaster> GetOtherDTLByDate(DateTime ExpDate, int UserId)
        {
            return _context.TravelOtherDTLMaster.Where(o => o.USER_ID == UserId && o.EXPDATE == ExpDate.Date).ToList();
        }

        public List<DSR_DTLMaster> GetDSRDTLByUserId(int userId, DateTime? fromdate, DateTime? todate, int trvlexpId)
        {
            // Keeps approved visits not already linked to another claim. Passing the claim being
            // edited keeps its own visits; passing 0 leaves only visits linked to no claim with a
            // nonzero ID.
            return ApprovedVisits(userId, fromdate, todate).Where(v => !_context.TravelExpDetailMaster.Any(l => l.DSR_DTL_ID == v.DSR_DTL_ID && l.TRAVELEXP_ID != trvlexpId)).ToList();
        }

        public string IsTravelDateExist(int UserId, DateTime FromDate)
        {
            // An empty string means the date is free.
            return _context.TravelExpHDRMaster.Any(e => e.USER_ID == UserId && e.FROMDATE <= FromDate.Date && e.TODATE >= FromDate.Date) ? "That date is already claimed." : "";
        }

        public List<TravelModeMaster> GetNormDTLById(int UserId)
        {
            return _context.TravelModeMaster.Where(t => _context.TravelNorms_ModeMapMaster.Any(m => m.TRAVELMODE_ID == t.TRAVELMODE_ID && UserNormIds(UserId).Contains(m.TRAVELNORMSHDR_ID))).ToList();
        }

        public void AddTravelAttechment(TravelAttechmentMaster travelAttechment)
        {
            _context.Save(travelAttechment);
        }

        public void DeleteTravelAttechment(int trvlexpid)
        {
            // Removes all of the claim's attachments at once, outside change tracking.
            _context.TravelAttechmentMaster.Where(a => a.TRAVELEXP_ID == trvlexpid).ExecuteDelete();
        }

        public List<TravelAttechmentMaster> GetTravelAttechmentList(int trvlexpId)
        {
            return _context.TravelAttechmentMaster.Where(a => a.TRAVELEXP_ID == trvlexpId).ToList();
        }

        IQueryable<DSR_DTLMaster> ApprovedVisits(int userId, DateTime? fromdate, DateTime? todate)
        {
            // A null fromdate or todate leaves that end of the plan-date range open. The visit
            // header's employee must be the user's employee.
            return from v in _context.DSR_DTLMaster
                   join h in _context.DSR_HDRMaster on v.DSR_HDR_ID equals h.DSR_HDR_ID
                   where v.STATUS == "A" && (fromdate == null || h.PLANDATE >= fromdate) && (todate == null || h.PLANDATE <= todate) && _context.UserMaster.Any(u => u.USER_ID == userId && u.EMP_ID == h.EMP_ID)
                   select v;
        }

        IQueryable<int> UserNormIds(int userId)
        {
            return _context.TravelNormsHDRMaster.Where(n => UserDesignationIds(userId).Contains(n.DESIGNATION_ID)).Select(n => n.TRAVELNORMSHDR_ID);
        }

        IQueryable<int?> UserDesignationIds(int userId)
        {
            // Yields the user's employee designation, which can be null.
            return from u in _context.UserMaster
                   join m in _context.EmployeeMaster on u.EMP_ID equals m.EMP_ID
                   where u.USER_ID == userId
                   select m.DESIGNATION_ID;
        }
    }
}
