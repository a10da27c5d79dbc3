using System;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class DepartmentDB : IDepartmentDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void AddDepartment(DepartmentMaster department)
        {
            throw new NotImplementedException();
        }

        public void UpdateDepartment(DepartmentMaster dept)
        {
            throw new NotImplementedException();
        }

        public DepartmentMaster GetByDepartmentId(int DepartmentId)
        {
            throw new NotImplementedException();
        }

        public List<DepartmentMaster> GetAllDepartment()
        {
            throw new NotImplementedException();
        }

        public bool IsDepartmentNameAllow(string departmentName, int departmentId)
        {
            throw new NotImplementedException();
        }

        public List<DepartmentMaster> GetAllDepartmentByStatus(string status)
        {
            throw new NotImplementedException();
        }
    }
}
