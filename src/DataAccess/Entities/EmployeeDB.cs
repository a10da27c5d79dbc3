/*
 * Stores employees and their addresses, checks that key fields are unique, and lists employees by
 * department or area. Area lists link employees to cities through user accounts and each user's
 * area rows. Only employees with a user mapped to a matching city are returned. Saving an employee
 * always replaces the full set of address rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Entities
{
    public class EmployeeDB : IEmployeeDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void AddEmployee(EmployeeMaster employee, List<Employee_Address> addressList)
        {
            // The employee is saved first, so that EMP_ID can be read for the address rows below.
            _context.Save(employee);
            // All existing addresses are deleted, so the given list becomes the full set; an empty
            // list leaves the employee with no address.
            _context.Employee_Address.Where(a => a.EMP_ID == employee.EMP_ID).ExecuteDelete();
            foreach (Employee_Address address in addressList)
            {
                // The id is cleared, because the rows with the old ids were just deleted.
                address.EMPADDRESS_ID = 0;
                address.EMP_ID = employee.EMP_ID;
                _context.Save(address);
            }
        }

        public void UpdateEmployee(EmployeeMaster employee, List<Employee_Address> addressList)
        {
            // Updating works the same way as adding, including the full address replacement.
            AddEmployee(employee, addressList);
        }

        public EmployeeMaster GetByEmployeeId(int EmployeeId)
        {
            return _context.EmployeeMaster.FirstOrDefault(e => e.EMP_ID == EmployeeId);
        }

        public Employee_Address GetEmployeeAddressByEmpId(int EmployeeId)
        {
            // An employee can have several addresses; this returns the first match or null.
            return _context.Employee_Address.FirstOrDefault(a => a.EMP_ID == EmployeeId);
        }

        public EmployeeMaster GetByEmailId(string EmailId)
        {
            return _context.EmployeeMaster.FirstOrDefault(e => e.EMAIL == EmailId);
        }

        public EmployeeMaster GetEmpDtlByEmployeeId(int EmployeeId)
        {
            // A missing employee is returned as null with no names added; a department or
            // designation that does not match leaves that name null.
            EmployeeMaster employee = GetByEmployeeId(EmployeeId);
            if (employee != null)
            {
                employee.DEPARTMENTNAME = _context.DepartmentMaster.Where(d => d.DEPARTMENT_ID == employee.DEPARTMENT_ID).Select(d => d.DEPARTMENTNAME).FirstOrDefault();
                employee.DESIGNATIONNAME = _context.DesignationMaster.Where(d => d.DESIGNATION_ID == employee.DESIGNATION_ID).Select(d => d.DESIGNATIONNAME).FirstOrDefault();
            }
            return employee;
        }

        public List<EmployeeMaster> GetAllEmployeeList(int userId)
        {
            // Gets the user's cities and lists employees whose users cover any of them, with no
            // department filter.
            return EmployeesOfCities(_context.GetUserCityIds(userId), null);
        }

        public List<EmployeeMaster> GetAllEmployee()
        {
            return _context.EmployeeMaster.OrderBy(e => e.EMPNAME).ToList();
        }

        public List<EmployeeMaster> GetAllEmployeeByStatus(string status)
        {
            return _context.EmployeeMaster.Where(e => e.STATUS == status).OrderBy(e => e.EMPNAME).ToList();
        }

        public bool IsEmployeeNameAllow(string employeeCode, int employeeId)
        {
            // Checks EMPCODE, not the name: true when no other employee has the code. The same
            // pattern, leaving out the employee's own id, is used in the checks below.
            return !_context.EmployeeMaster.Any(e => e.EMPCODE == employeeCode && e.EMP_ID != employeeId);
        }

        public bool IsEmployeeMobileNumberAllow(string mobileNumber, int employeeId)
        {
            return !_context.EmployeeMaster.Any(e => e.MOBILENO == mobileNumber && e.EMP_ID != employeeId);
        }

        public bool IsEmployeeEmailAllow(string email, int employeeId)
        {
            return !_context.EmployeeMaster.Any(e => e.EMAIL == email && e.EMP_ID != employeeId);
        }

        public bool IsEmployeeBankACNoAllow(string bankAcNo, int employeeId)
        {
            return !_context.EmployeeMaster.Any(e => e.BANKACNO == bankAcNo && e.EMP_ID != employeeId);
        }

        public bool IsEmployeePFNoAllow(string PFNo, int employeeId)
        {
            return !_context.EmployeeMaster.Any(e => e.PFNO == PFNo && e.EMP_ID != employeeId);
        }

        public bool IsEmployeePANNoAllow(string PANNo, int employeeId)
        {
            return !_context.EmployeeMaster.Any(e => e.PANNO == PANNo && e.EMP_ID != employeeId);
        }

        public List<EmployeeMaster> GetAllEmpDetailByDeptId(int DepertmentId)
        {
            return _context.EmployeeMaster.Where(e => e.DEPARTMENT_ID == DepertmentId).OrderBy(e => e.EMPNAME).ToList();
        }

        public List<EmployeeMaster> GetAllEmployeeOfDealerArea(int criteriaid, string criteria, int? depId)
        {
            // Turns the criteria name into an area level, from COUNTRY 1 to DISTRICT 5, in any
            // letter case. An unknown or null criteria gives level 0.
            int level = Array.IndexOf(new[] { "COUNTRY", "ZONE", "STATE", "TERRITORY", "DISTRICT" }, criteria?.ToUpper()) + 1;
            return EmployeesOfCities(_context.GetAreaCityIds(level, criteriaid.ToString()), depId);
        }

        List<EmployeeMaster> EmployeesOfCities(IQueryable<int> cities, int? depId)
        {
            // An employee is included when any linked user has an area row in one of the cities. A
            // null depId means every department, and the list is sorted by name.
            return _context.EmployeeMaster.Where(e => (depId == null || e.DEPARTMENT_ID == depId) && _context.UserMaster.Any(u => u.EMP_ID == e.EMP_ID && _context.UserAreaMaster.Any(a => a.USER_ID == u.USER_ID && cities.Contains(a.CITY_ID)))).OrderBy(e => e.EMPNAME).ToList();
        }
    }
}
