/*
 * Saves and reads departments, filters them by status and checks that department names are unique.
 * Both add and update go through the context's Save.
 */
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class DepartmentDB : IDepartmentDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void AddDepartment(DepartmentMaster department)
        {
            _context.Save(department);
        }

        public void UpdateDepartment(DepartmentMaster dept)
        {
            _context.Save(dept);
        }

        public DepartmentMaster GetByDepartmentId(int DepartmentId)
        {
            // Gives null when no department has the id.
            return _context.DepartmentMaster.FirstOrDefault(d => d.DEPARTMENT_ID == DepartmentId);
        }

        public List<DepartmentMaster> GetAllDepartment()
        {
            return _context.DepartmentMaster.ToList();
        }

        public bool IsDepartmentNameAllow(string departmentName, int departmentId)
        {
            // True when no other department has this name; leaving out departmentId lets an edit
            // keep its current name.
            return !_context.DepartmentMaster.Any(d => d.DEPARTMENTNAME == departmentName && d.DEPARTMENT_ID != departmentId);
        }

        public List<DepartmentMaster> GetAllDepartmentByStatus(string status)
        {
            return _context.DepartmentMaster.Where(d => d.STATUS == status).ToList();
        }
    }
}
