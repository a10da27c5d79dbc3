/*
 * Employee master operations forwarded to an EmployeeDB created in the constructor. Adds and
 * updates send the employee together with its address list in one repository call. Reads cover
 * single employees, addresses, email lookups, and lists by user, status, department or dealer
 * area. The Is...Allow checks each pass a field value with the employee id, and the manager adds
 * no rules or transformations of its own.
 */
using BusinessManager.Interface;
using BusinessObject;
using DataAccess.Entities;
using DataAccess.Interface;
using System.Collections.Generic;

namespace BusinessManager.Entities
{
    public class EmployeeManager : IEmployeeManager
    {
        IEmployeeDB _dbRepository;
        public EmployeeManager()
        {
            _dbRepository = new EmployeeDB();
        }

        #region Employee
        /// <summary>
        /// The employee and its addresses travel together, so the repository handles both in one
        /// call.
        /// </summary>
        public void AddEmployee(EmployeeMaster employee, List<Employee_Address> addressList)
        {
            _dbRepository.AddEmployee(employee, addressList);
        }


        public void UpdateEmployee(EmployeeMaster employee, List<Employee_Address> addressList)
        {
            _dbRepository.UpdateEmployee(employee, addressList);
        }

        public EmployeeMaster GetByEmployeeId(int EmployeeId)
        {
            return _dbRepository.GetByEmployeeId(EmployeeId);
        }

        /// <summary>
        /// Returns a single Employee_Address, even though AddEmployee and UpdateEmployee take a
        /// list.
        /// </summary>
        public Employee_Address GetEmployeeAddressByEmpId(int EmployeeId)
        {
            return _dbRepository.GetEmployeeAddressByEmpId(EmployeeId);
        }


        public EmployeeMaster GetByEmailId(string EmailId)
        {
            return _dbRepository.GetByEmailId(EmailId);
        }
        #endregion

        /// <summary>
        /// A second lookup by employee id next to GetByEmployeeId; the two call separate repository
        /// methods.
        /// </summary>
        public EmployeeMaster GetEmpDtlByEmployeeId(int EmployeeId)
        {
            return _dbRepository.GetEmpDtlByEmployeeId(EmployeeId);
        }

        public List<EmployeeMaster> GetAllEmployeeList(int userId)
        {
            return _dbRepository.GetAllEmployeeList(userId);
        }

        public List<EmployeeMaster> GetAllEmployee()
        {
            return _dbRepository.GetAllEmployee();
        }

        public List<EmployeeMaster> GetAllEmployeeByStatus(string status)
        {
            return _dbRepository.GetAllEmployeeByStatus(status);
        }

        #region Check Exist
        /// <summary>
        /// Each check hands the value and the employee id to its own repository method; here the
        /// value passed is an employee code.
        /// </summary>
        public bool IsEmployeeNameAllow(string employeeCode, int employeeId)
        {
            return _dbRepository.IsEmployeeNameAllow(employeeCode, employeeId);
        }

        public bool IsEmployeeMobileNumberAllow(string mobileNumber, int employeeId)
        {
            return _dbRepository.IsEmployeeMobileNumberAllow(mobileNumber, employeeId);
        }

        public bool IsEmployeeEmailAllow(string email, int employeeId)
        {
            return _dbRepository.IsEmployeeEmailAllow(email, employeeId);
        }

        public bool IsEmployeeBankACNoAllow(string bankAcNo, int employeeId)
        {
            return _dbRepository.IsEmployeeBankACNoAllow(bankAcNo, employeeId);
        }

        public bool IsEmployeePFNoAllow(string PFNo, int employeeId)
        {
            return _dbRepository.IsEmployeePFNoAllow(PFNo, employeeId);
        }

        public bool IsEmployeePANNoAllow(string PANNo, int employeeId)
        {
            return _dbRepository.IsEmployeePANNoAllow(PANNo, employeeId);
        }
        #endregion

        public List<EmployeeMaster> GetAllEmpDetailByDeptId(int DepertmentId)
        {
            return _dbRepository.GetAllEmpDetailByDeptId(DepertmentId);
        }
        /// <summary>
        /// criteriaid and criteria together are passed to the repository, and depId may be null and
        /// is forwarded as it is.
        /// </summary>
        public List<EmployeeMaster> GetAllEmployeeOfDealerArea(int criteriaid, string criteria, int? depId)
        {
            return _dbRepository.GetAllEmployeeOfDealerArea(criteriaid, criteria,depId);
        }

    }
}
