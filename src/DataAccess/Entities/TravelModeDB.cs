/*
 * Stores travel modes and the approval mappings in which a TravelApprovalHdrMaster header owns
 * TravelApprovalDtlMaster detail rows, all through one context per instance. Saving a mapping
 * replaces it in one transaction. First the old header and details with that header id are
 * deleted. Then the header is inserted to get its id, and the details are stamped with that id and
 * saved. Reading a mapping by id loads the header and then attaches its details sorted by LEVEL.
 */
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Entities
{
    public class TravelModeDB : ITravelModeDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void Insert(TravelModeMaster travelModeMaster)
        {
            _context.Save(travelModeMaster);
        }

        /// <summary>
        /// Goes through Save just as Insert does.
        /// </summary>
        public void Update(TravelModeMaster travelModeMaster)
        {
            _context.Save(travelModeMaster);
        }

        public TravelModeMaster GetByTravelModeId(int travelModeId)
        {
            return _context.TravelModeMaster.FirstOrDefault(m => m.TRAVELMODE_ID == travelModeId);
        }

        public List<TravelModeMaster> GetAllTravelMode()
        {
            return _context.TravelModeMaster.ToList();
        }

        public bool IsTravelModeNameAllow(string travelModeName, int travelModeId)
        {
            // True when no other mode has this name. The mode's own id is excluded, so keeping a
            // mode's current name is allowed.
            return !_context.TravelModeMaster.Any(m => m.TRAVELMODENAME == travelModeName && m.TRAVELMODE_ID != travelModeId);
        }

        public List<TravelModeMaster> GetAllTravelModeByStatus(string status)
        {
            return _context.TravelModeMaster.Where(m => m.STATUS == status).ToList();
        }

        public void AddTravelApprovalDegignationMapping(TravelApprovalHdrMaster travelApprovalHdrMaster, List<TravelApprovalDtlMaster> travelApprovalDtlMasterList)
        {
            // If any step throws before Commit, disposing the transaction rolls back the deletes
            // and inserts together.
            using var transaction = _context.Database.BeginTransaction();
            // Deleting first makes a save with an existing header id act as a replace. A header id
            // that matches nothing deletes nothing.
            DeleteTravelApprovalDesignationMapping(travelApprovalHdrMaster.TRAVELAPPROVALHDR_ID);
            _context.Add(travelApprovalHdrMaster);
            // SaveChanges here has the database assign the header id that the next line copies
            // onto each detail.
            _context.SaveChanges();
            travelApprovalDtlMasterList.ForEach(d => d.TRAVELAPPROVALHDR_ID = travelApprovalHdrMaster.TRAVELAPPROVALHDR_ID);
            _context.AddRange(travelApprovalDtlMasterList);
            _context.Save(travelApprovalHdrMaster);
            transaction.Commit();
        }

        public List<TravelApprovalHdrMaster> GetAllTravelApprovalDegignationMapping()
        {
            return _context.TravelApprovalHdrMaster.ToList();
        }

        public TravelApprovalHdrMaster GetTravelApprovalDegignationMappingById(int id)
        {
            TravelApprovalHdrMaster mapping = _context.TravelApprovalHdrMaster.FirstOrDefault(h => h.TRAVELAPPROVALHDR_ID == id);
            // When no header matches, the null-conditional assignment skips the detail query and
            // null is returned.
            mapping?.TRAVELAPPROVALDTLS = _context.TravelApprovalDtlMaster.Where(d => d.TRAVELAPPROVALHDR_ID == id).OrderBy(d => d.LEVEL).ToList();
            return mapping;
        }

        public void DeleteTravelApprovalDesignationMapping(int id)
        {
            // Details are deleted before their header, so no detail is left referring to a removed
            // header.
            _context.TravelApprovalDtlMaster.Where(d => d.TRAVELAPPROVALHDR_ID == id).ExecuteDelete();
            _context.TravelApprovalHdrMaster.Where(h => h.TRAVELAPPROVALHDR_ID == id).ExecuteDelete();
        }

        public bool IsMappingExist(int id)
        {
            // Checks by designation id, not by header id: true when any mapping exists for that
            // designation.
            return _context.TravelApprovalHdrMaster.Any(h => h.DESIGNATION_ID == id);
        }
    }
}
