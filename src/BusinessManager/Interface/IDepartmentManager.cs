/*
 * Declares department add, update, lookup by id, full and status-filtered lists, and a name check
 * that takes the department id with the name.
 */
using BusinessObject;
using System.Collections.Generic;

namespace BusinessManager.Interface
{
    public interface IDepartmentManager
    {
        List<DepartmentMaster> GetAllDepartment();
        
        void UpdateDepartment(DepartmentMaster dept);
        DepartmentMaster GetByDepartmentId(int DepartmentId);
        void AddDepartment(DepartmentMaster department);
        bool IsDepartmentNameAllow(string departmentName, int departmentId);
        List<DepartmentMaster> GetAllDepartmentByStatus(string status);
    }
}
