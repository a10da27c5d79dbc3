/*
 * Department master operations, each forwarded unchanged to a DepartmentDB created in the
 * constructor, with no validation or caching in this layer.
 */
using BusinessManager.Interface;
using BusinessObject;
using DataAccess.Entities;
using DataAccess.Interface;
using System.Collections.Generic;

namespace BusinessManager.Entities
{
    public class DepartmentManager : IDepartmentManager
    {
        IDepartmentDB _dbRepository;
        public DepartmentManager()
        {
            _dbRepository = new DepartmentDB();
        }

        #region Department
        /// <summary>
        /// Add and Update return nothing, so a failure can reach the caller only as an exception
        /// thrown by the repository.
        /// </summary>
        public void AddDepartment(DepartmentMaster department)
        {
            _dbRepository.AddDepartment(department);
        }

        
        public void UpdateDepartment(DepartmentMaster dept)
        {
            _dbRepository.UpdateDepartment(dept);
        }


        public DepartmentMaster GetByDepartmentId(int DepartmentId)
        {
            return _dbRepository.GetByDepartmentId(DepartmentId);
        }

        public List<DepartmentMaster> GetAllDepartment()
        {
            return _dbRepository.GetAllDepartment();
        }

        /// <summary>
        /// The department id is passed with the name, as in the other name checks, and the
        /// repository's bool is returned as is.
        /// </summary>
        public bool IsDepartmentNameAllow(string departmentName, int departmentId)
        {
            return _dbRepository.IsDepartmentNameAllow(departmentName, departmentId);
        }

        /// <summary>
        /// status is a string filter handed to the repository as it is; GetAllDepartment takes no
        /// filter.
        /// </summary>
        public List<DepartmentMaster> GetAllDepartmentByStatus(string status)
        {
            return _dbRepository.GetAllDepartmentByStatus(status);
        }
        #endregion

    }
}
