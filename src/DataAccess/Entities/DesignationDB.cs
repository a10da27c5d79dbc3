/*
 * Saves and reads designations, lists them by status and checks that names are unique. Add and
 * update both go through the context's Save, and the two status list methods return the same
 * thing.
 */
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class DesignationDB : IDesignationDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void AddDesignation(DesignationMaster designation)
        {
            _context.Save(designation);
        }

        public void UpdateDesignation(DesignationMaster designation)
        {
            _context.Save(designation);
        }

        public DesignationMaster GetByDesignationId(int DesignationId)
        {
            // Gives null when no designation has the id.
            return _context.DesignationMaster.FirstOrDefault(d => d.DESIGNATION_ID == DesignationId);
        }

        public List<DesignationMaster> GetAllDesignation()
        {
            return _context.DesignationMaster.ToList();
        }

        public bool IsDesignationNameAllow(string designationName, int designationId)
        {
            // True when no other designation has this name; the row with designationId is left
            // out, so an unchanged name passes on edit.
            return !_context.DesignationMaster.Any(d => d.DESIGNATIONNAME == designationName && d.DESIGNATION_ID != designationId);
        }

        public List<DesignationMaster> GetAllDesignationByStatus(string status)
        {
            return _context.DesignationMaster.Where(d => d.STATUS == status).ToList();
        }

        public List<DesignationMaster> GetDesignationListByStatus(string status)
        {
            // Same result as GetAllDesignationByStatus, which it calls.
            return GetAllDesignationByStatus(status);
        }
    }
}
