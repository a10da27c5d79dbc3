/*
 * Declares department data operations: add, update, lookup by id, full and status-filtered lists,
 * and a name check that also takes a department id.
 */
using System.Collections.Generic;
using BusinessObject;

namespace DataAccess.Interface
{
    public interface IDepartmentDB
    {
        void AddDepartment(DepartmentMaster department);
        void UpdateDepartment(DepartmentMaster dept);
        DepartmentMaster GetByDepartmentId(int DepartmentId);
        List<DepartmentMaster> GetAllDepartment();
        bool IsDepartmentNameAllow(string departmentName, int departmentId);
        List<DepartmentMaster> GetAllDepartmentByStatus(string status);
    }
}
