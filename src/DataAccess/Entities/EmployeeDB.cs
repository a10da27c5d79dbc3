using System;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class EmployeeDB : IEmployeeDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void AddEmployee(EmployeeMaster employee, List<Employee_Address> addressList)
        {
            throw new NotImplementedException();
        }

        public void UpdateEmployee(EmployeeMaster employee, List<Employee_Address> addressList)
        {
            throw new NotImplementedException();
        }

        public EmployeeMaster GetByEmployeeId(int EmployeeId)
        {
            throw new NotImplementedException();
        }

        public Employee_Address GetEmployeeAddressByEmpId(int EmployeeId)
        {
            throw new NotImplementedException();
        }

        public EmployeeMaster GetByEmailId(string EmailId)
        {
            throw new NotImplementedException();
        }

        public EmployeeMaster GetEmpDtlByEmployeeId(int EmployeeId)
        {
            throw new NotImplementedException();
        }

        public List<EmployeeMaster> GetAllEmployeeList(int userId)
        {
            throw new NotImplementedException();
        }

        public List<EmployeeMaster> GetAllEmployee()
        {
            throw new NotImplementedException();
        }

        public List<EmployeeMaster> GetAllEmployeeByStatus(string status)
        {
            throw new NotImplementedException();
        }

        public bool IsEmployeeNameAllow(string employeeCode, int employeeId)
        {
            throw new NotImplementedException();
        }

        public bool IsEmployeeMobileNumberAllow(string mobileNumber, int employeeId)
        {
            throw new NotImplementedException();
        }

        public bool IsEmployeeEmailAllow(string email, int employeeId)
        {
            throw new NotImplementedException();
        }

        public bool IsEmployeeBankACNoAllow(string bankAcNo, int employeeId)
        {
            throw new NotImplementedException();
        }

        public bool IsEmployeePFNoAllow(string PFNo, int employeeId)
        {
            throw new NotImplementedException();
        }

        public bool IsEmployeePANNoAllow(string PANNo, int employeeId)
        {
            throw new NotImplementedException();
        }

        public List<EmployeeMaster> GetAllEmpDetailByDeptId(int DepertmentId)
        {
            throw new NotImplementedException();
        }

        public List<EmployeeMaster> GetAllEmployeeOfDealerArea(int criteriaid, string criteria, int? depId)
        {
            throw new NotImplementedException();
        }
    }
}
