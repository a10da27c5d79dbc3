/*
 * Stores daily sales report (DSR) visit rows, each tied to a plan header through DSR_HDR_ID. It
 * also saves a whole plan at once: the header, its visit rows and its planned-city rows. Plan
 * saving checks for a clash of employee and date through a DSR_HDRMDB instance, and then rebuilds
 * the child rows. Other methods list visits by plan or by the user's cities, approve or reject
 * visits in bulk, and fill display names for one visit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Entities
{
    public class DSR_DTLDB : IDSR_DTLDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void Insert(DSR_DTLMaster dsrdtlmaster)
        {
            _context.Save(dsrdtlmaster);
        }

        public void Update(DSR_DTLMaster dsrdtlmaster)
        {
            _context.Save(dsrdtlmaster);
        }

        /// <summary>
        /// Points the visit at the given plan before saving it and always returns the same message.
        /// </summary>
        public string UPDSiglesdr(DSR_DTLMaster dsrdtlmaster, int PLANID)
        {
            dsrdtlmaster.DSR_HDR_ID = PLANID;
            _context.Save(dsrdtlmaster);
            return "Visit updated.";
        }

        public List<DSR_DTLMaster> GetAlldsr_dtllist()
        {
            return _context.DSR_DTLMaster.ToList();
        }

        public DSR_DTLMaster GetPlandtlByPlanDtlId(int plandtlId)
        {
            return GetById(plandtlId);
        }

        public List<DSR_DTLMaster> GetAlldsr_dtllist(string PLANCODE)
        {
            // Picks visits whose header has the given plan code, by checking the header table
            // inside the query.
            return _context.DSR_DTLMaster.Where(d => _context.DSR_HDRMaster.Any(h => h.DSR_HDR_ID == d.DSR_HDR_ID && h.PLANCODE == PLANCODE)).ToList();
        }

        public string insertdsrhdrdtl(DSR_HDRMaster dsrhdrMaster, List<DSR_DTLMaster> dsrdtlMasterList, int ationtype, int empId, string dsrType)
        {
            DSR_HDRMaster plan = dsrhdrMaster;
            // An action type of 1 clears the id, so the header is handled as a new plan; any other
            // value keeps the id it came with.
            plan.DSR_HDR_ID = ationtype == 1 ? 0 : plan.DSR_HDR_ID;
            // When the employee has no plan on that date, the ?? falls back to the plan's own id
            // and the check passes. Example: editing plan 12 when plan 15 already has that date
            // gives 15 != 12, so the save is refused. PLANDATE must not be null here.
            if ((new DSR_HDRMDB().GetDSRHdrByEmpIdAndPlanDate(empId, plan.PLANDATE.Value)?.DSR_HDR_ID ?? plan.DSR_HDR_ID) != plan.DSR_HDR_ID)
            {
                return "A plan already exists for that date.";
            }
            plan.EMP_ID = empId;
            plan.DSRTYPE = dsrType;
            _context.Save(plan);
            // Built from the id the plan holds after the first save, padded to six digits: id 42
            // gives "DSR000042".
            plan.PLANCODE = "DSR" + plan.DSR_HDR_ID.ToString("D6");
            // The planned-city rows are cleared and rebuilt from the incoming visits, so the
            // cities always follow the current visit list.
            _context.DSRPlannedCity.Where(c => c.DSR_HDR_ID == plan.DSR_HDR_ID).ExecuteDelete();
            List<int> keptVisits = dsrdtlMasterList.Select(d => d.DSR_DTL_ID).ToList();
            // Visits of this plan that are missing from the incoming list are deleted;
            // ExecuteDelete runs straight against the database.
            _context.DSR_DTLMaster.Where(d => d.DSR_HDR_ID == plan.DSR_HDR_ID && !keptVisits.Contains(d.DSR_DTL_ID)).ExecuteDelete();
            // Adds one planned-city row per distinct non-null city among the visits, so three
            // visits in two cities give two rows.
            _context.AddRange(dsrdtlMasterList.Where(d => d.CITY_ID != null).Select(d => d.CITY_ID.Value).Distinct().Select(c => new DSRPlannedCity { DSR_HDR_ID = plan.DSR_HDR_ID, CITY_ID = c }));
            _context.Save(plan);
            // Each visit gets the plan id and is saved on its own; the message UPDSiglesdr returns
            // is ignored.
            dsrdtlMasterList.ForEach(d => UPDSiglesdr(d, plan.DSR_HDR_ID));
            return plan.PLANCODE;
        }

        public List<DSR_DTLMaster> Getdsr_dtllist(int PLANID, int USERID)
        {
            // Keeps only the plan's visits whose city is one of the user's cities, as
            // GetUserCityIds reports them.
            return _context.DSR_DTLMaster.Where(d => d.DSR_HDR_ID == PLANID && _context.GetUserCityIds(USERID).Any(c => c == d.CITY_ID)).ToList();
        }

        public List<DSR_DTLMaster> Getdsr_dtllist(int PLANID)
        {
            return _context.DSR_DTLMaster.Where(d => d.DSR_HDR_ID == PLANID).ToList();
        }

        public string ApproveDSRDTL(List<DSR_DTLMaster> dsrDTLList, int userId, string mode)
        {
            // Sets status, approver and time on every listed visit in one bulk update, then adds
            // the count to a message: 3 rows with mode "A" give "3 visit(s) approved.". Any other
            // mode is stored as given and gets the "rejected" wording.
            return _context.DSR_DTLMaster.Where(d => dsrDTLList.Select(x => x.DSR_DTL_ID).Contains(d.DSR_DTL_ID)).ExecuteUpdate(s => s.SetProperty(d => d.STATUS, mode).SetProperty(d => d.APPROVEDBY, userId).SetProperty(d => d.APPROVEDDATE, DateTime.Now)) + (mode == "A" ? " visit(s) approved." : " visit(s) rejected.");
        }

        public DSR_DTLMaster GetById(int id)
        {
            return _context.DSR_DTLMaster.FirstOrDefault(d => d.DSR_DTL_ID == id);
        }

        public DSR_DTLMaster GetdsrdtlByDsrDtlId_View(int DsrDtlId)
        {
            DSR_DTLMaster visit = GetById(DsrDtlId);
            // A CUSTOMERTYPE_ID of 0 means the customer id is looked up as a dealer; any other
            // value means a prospect. The name stays null if there is no match.
            visit.CUSTOMERNAME = visit.CUSTOMERTYPE_ID == 0 ? _context.DealerMaster.Where(c => c.DEALER_ID == visit.CUSTOMER_ID).Select(c => c.DEALERNAME).FirstOrDefault() : _context.ProspectMaster.Where(c => c.PROSPECT_ID == visit.CUSTOMER_ID).Select(c => c.PROSPECTNAME).FirstOrDefault();
            visit.MARKETVISITTYPENAME = _context.MarketVisitTypeMaster.Where(m => m.MARKETVISITTYPE_ID == visit.MARKETVISITTYPE_ID).Select(m => m.MARKETVISITTYPENAME).FirstOrDefault();
            return visit;
        }
    }
}
