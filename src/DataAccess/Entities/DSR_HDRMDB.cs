/*
 * Manages DSR plan headers and the planned-city rows hung on them. It finds plans by id, creator,
 * employee and date, or by the areas of the user. It deletes a plan with its children, and moves a
 * plan to a new date only when that employee has no other plan on that date. The date lookups
 * compare only the date part, so the time of day does not matter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Entities
{
    public class DSR_HDRMDB : IDSR_HDRMDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void Insert(DSR_HDRMaster dsrhdrmaster)
        {
            _context.Save(dsrhdrmaster);
        }

        public void Update(DSR_HDRMaster dsrhdrmaster)
        {
            _context.Save(dsrhdrmaster);
        }

        public List<DSR_HDRMaster> GetBydsr_hdrlist()
        {
            return _context.DSR_HDRMaster.ToList();
        }

        public DSR_HDRMaster GetByPlanHdrId(int planid)
        {
            return _context.DSR_HDRMaster.FirstOrDefault(h => h.DSR_HDR_ID == planid);
        }

        public DSR_HDRMaster GetDSRHdrByCreatorIdAndPlanDate(int _creatorId, DateTime _currentdate)
        {
            // Returns the first header from that creator on the same calendar day, or null if
            // there is none.
            return _context.DSR_HDRMaster.FirstOrDefault(h => h.CREATEDBY == _creatorId && h.PLANDATE.Value.Date == _currentdate.Date);
        }

        public DSR_HDRMaster GetDSRHdrByEmpIdAndPlanDate(int EMP_ID, DateTime PLANDATE)
        {
            return _context.DSR_HDRMaster.FirstOrDefault(h => h.EMP_ID == EMP_ID && h.PLANDATE.Value.Date == PLANDATE.Date);
        }

        public List<DSR_HDRMaster> GetBydsr_hdrlistCreatedId(int CREATORID)
        {
            return _context.DSR_HDRMaster.Where(h => h.CREATEDBY == CREATORID).ToList();
        }

        public int Deletedsr_hdr(int PLANID, string PLANCODE)
        {
            IQueryable<DSR_HDRMaster> plans = _context.DSR_HDRMaster.Where(h => h.DSR_HDR_ID == PLANID && h.PLANCODE == PLANCODE);
            // The plans query is run again inside each delete, so visits and planned cities must
            // go before the header; if the header went first, the child filters would match
            // nothing. The result is the sum of all deleted rows: for example 4 visits, 2 cities
            // and 1 header give 7. If the id and code do not match, nothing is deleted and the
            // result is 0.
            return _context.DSR_DTLMaster.Where(d => plans.Any(h => h.DSR_HDR_ID == d.DSR_HDR_ID)).ExecuteDelete() + _context.DSRPlannedCity.Where(c => plans.Any(h => h.DSR_HDR_ID == c.DSR_HDR_ID)).ExecuteDelete() + plans.ExecuteDelete();
        }

        public string Rescheduledsr_hdr(int PLANID, DateTime PLANDATE, DateTime PLANINTIME, DateTime PLANTOUTTIME, string CREATEDBY, int DAYTYPEID)
        {
            DSR_HDRMaster plan = GetByPlanHdrId(PLANID);
            // Uses the same clash rule as saving a plan: the move is allowed when the date is free
            // or is already held by this same plan.
            if ((GetDSRHdrByEmpIdAndPlanDate(plan.EMP_ID, PLANDATE)?.DSR_HDR_ID ?? PLANID) != PLANID)
            {
                return "A plan already exists for that date.";
            }
            // Only the date part is stored, while the in and out times keep their full values.
            plan.PLANDATE = PLANDATE.Date;
            plan.PLANINTIME = PLANINTIME;
            plan.PLANOUTTIME = PLANTOUTTIME;
            plan.DAYTYPEID = DAYTYPEID;
            _context.Save(plan);
            return "Plan rescheduled.";
        }

        public List<DSR_HDRMaster> GetDSR_listByUserArea(int UserId)
        {
            // A header is listed when its employee has any address in one of the user's cities.
            return _context.DSR_HDRMaster.Where(h => _context.Employee_Address.Any(a => a.EMP_ID == h.EMP_ID && _context.GetUserCityIds(UserId).Any(c => c == a.CITY_ID))).ToList();
        }

        public List<DSR_HDRMaster> Getdsr_hdrlist(string CREATEDBY, DateTime? fromDate, DateTime? toDate, string dsrType)
        {
            // A null fromDate or toDate leaves that side open, and both bounds are inclusive;
            // CREATEDBY arrives as text and is turned into an int.
            return _context.DSR_HDRMaster.Where(h => h.CREATEDBY == int.Parse(CREATEDBY) && h.DSRTYPE == dsrType && (fromDate == null || h.PLANDATE >= fromDate) && (toDate == null || h.PLANDATE <= toDate)).ToList();
        }

        public DSR_HDRMaster GetExistingDsrForDate(DateTime date,int userId)
        {
            // Finds the employee through the user record; an unknown user gives employee id 0 for
            // the lookup.
            return GetDSRHdrByEmpIdAndPlanDate(_context.UserMaster.FirstOrDefault(u => u.USER_ID == userId)?.EMP_ID ?? 0, date);
        }

        public List<int> getAttachedCityIds(int dsrHdrId)
        {
            return getMappedCityByPlannedId(dsrHdrId).ConvertAll(c => c.CITY_ID);
        }

        public List<DSRPlannedCity> getMappedCityByPlannedId(int dsrHdrId)
        {
            return _context.DSRPlannedCity.Where(c => c.DSR_HDR_ID == dsrHdrId).ToList();
        }

        public DSRPlannedCity getMappedCityByplanedcitiesId(int planedCityId)
        {
            return _context.DSRPlannedCity.FirstOrDefault(c => c.DSRPLANNEDCITY_ID == planedCityId);
        }
    }
}
