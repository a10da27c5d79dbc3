/*
 * Declares employee operations: add and update with an address list, and lookups by id or email.
 * It also covers lists by user, status, department or dealer area, and six checks that each take a
 * value with the employee id.
 */
using System.Collections.Generic;
using BusinessObject;

namespace BusinessManager.Interface
{
    public interface IEmployeeManager
    {
        List<EmployeeMaster> GetAllEmployeeList(int userId);
        /// <summary>
        /// Add and update both take a full address list, while GetEmployeeAddressByEmpId returns a
        /// single Employee_Address.
        /// </summary>
        void AddEmployee(EmployeeMaster employee, List<Employee_Address> addressList);
        void UpdateEmployee(EmployeeMaster employee, List<Employee_Address> addressList);
        EmployeeMaster GetByEmployeeId(int EmployeeId);
        Employee_Address GetEmployeeAddressByEmpId(int EmployeeId);
        List<EmployeeMaster> GetAllEmployee();
        List<EmployeeMaster> GetAllEmployeeByStatus(string status);
        bool IsEmployeeNameAllow(string employeeCode, int employeeId);
        bool IsEmployeeMobileNumberAllow(string mobileNumber, int employeeId);
        bool IsEmployeeEmailAllow(string email, int employeeId);
        bool IsEmployeeBankACNoAllow(string bankAcNo, int employeeId);
        bool IsEmployeePFNoAllow(string PFNo, int employeeId);
        bool IsEmployeePANNoAllow(string PANNo, int employeeId);
        List<EmployeeMaster> GetAllEmpDetailByDeptId(int DepertmentId);
        /// <summary>
        /// criteriaId comes with a string criteria, and depId is nullable, so a call may pass no
        /// department.
        /// </summary>
        List<EmployeeMaster> GetAllEmployeeOfDealerArea(int criteriaId, string criteria, int? depId);
        EmployeeMaster GetByEmailId(string EmailId);
        EmployeeMaster GetEmpDtlByEmployeeId(int EmployeeId);
    }
}
