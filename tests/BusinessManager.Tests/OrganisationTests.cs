/*
 * Tests users, roles, menus, areas, attendance, field roles and employees. Most tests create users
 * through User and assert what each listing or check returns. Users get ids in creation order, so
 * the first user made in a test is 1. A user's own menu permissions take precedence over those of
 * the role, and name checks ignore case but exempt the row being edited.
 */
using System;
using System.Collections.Generic;
using BusinessManager.Entities;
using BusinessObject;
using DataAccess;
using Xunit;

namespace BusinessManager.Tests
{
    public class OrganisationTests : TestDatabase
    {
        ZenviZoContext _db;
        UserManager _users;

        public OrganisationTests()
        {
            _db = new ZenviZoContext();
            _users = new UserManager();
        }

        /// <summary>
        /// Every helper user gets password Pw1, user type 2 and creator 3. The menus array becomes
        /// the user's own permissions, and the id is read back from the saved object.
        /// </summary>
        int User(string code, string status = "A", int? roleId = null, int? empId = null, params MenuPermissionMapMaster[] menus)
        {
            UserMaster user = new UserMaster { USERCODE = code, PASSWORD = "Pw1", USERTYPE_ID = 2, ROLE_ID = roleId, EMP_ID = empId, CREATEDBY = 3, STATUS = status };
            _users.AddUser(user, new List<MenuPermissionMapMaster>(menus));
            return user.USER_ID;
        }

        [Fact]
        public void UsersSeeThemselvesAndTheirsOrAllAsAdmin()
        {
            _db.Save(new UserTypeMaster { USERTYPENAME = "Admin" });
            UserMaster boss = _users.GetByUserId(User("boss"));
            int ravi = User("ravi", empId: 7);
            int sita = User("sita", "I");
            Assert.Single(_users.GetAllUserList(ravi));
            Assert.Equal(3, _users.GetAllUserList(sita).Count);
            Assert.Single(_users.GetAllUserList(boss.USER_ID));
            // Admin is the only user type saved, so it is type 1. Moving boss to it widens his
            // list from himself to all three users.
            boss.USERTYPE_ID = 1;
            _users.UpdateUser(boss, new List<MenuPermissionMapMaster>());
            Assert.Equal(3, _users.GetAllUserList(boss.USER_ID).Count);
            // Only ravi has an employee id, so he is the single employee user.
            Assert.Equal(ravi, Assert.Single(_users.GetAllEmployeeUserList(sita)).USER_ID);
            Assert.Equal(sita, Assert.Single(_users.GetAllUserByStatus("I")).USER_ID);
            // The name clashes for ravi but not for sita's own row, even in another case.
            Assert.False(_users.IsUserNameAllow("Sita", ravi));
            Assert.True(_users.IsUserNameAllow("sita", sita));
            // Employee 7 is refused only when checked for ravi, the user who already holds it.
            Assert.True(_users.IsDealerEmpExist("Employee", 7, 0, sita));
            Assert.False(_users.IsDealerEmpExist("Employee", 7, 0, ravi));
        }

        [Fact]
        public void LoginNeedsTheExactPasswordOfAnActiveUser()
        {
            User("ravi");
            User("sita", "I");
            // User codes match regardless of case, but passwords must match exactly, and an
            // inactive user cannot log in.
            Assert.Equal("ravi", _users.ValidateUser("Ravi", "Pw1").USERCODE);
            Assert.Null(_users.ValidateUser("ravi", "pw1"));
            Assert.Null(_users.ValidateUser("sita", "Pw1"));
        }

        [Fact]
        public void APasswordUsedBeforeIsRefused()
        {
            // Password history is kept per user, so Old1 is refused only for user 1.
            _users.AddUserPassword(new UserPasswordMaster { USER_ID = 1, PASSWORD = "Old1" });
            Assert.False(_users.IsUserPasswordAllow("Old1", 1));
            Assert.True(_users.IsUserPasswordAllow("Old2", 1));
            Assert.True(_users.IsUserPasswordAllow("Old1", 2));
        }

        [Fact]
        public void AForgottenPasswordIsResetThroughAMailedToken()
        {
            _users.ForgetPassworMail(_users.GetByUserId(User("ravi")));
            MailManager mails = new MailManager();
            // The reset request queues one pending mail, and its body serves as the token below.
            SmsMailMaster mail = Assert.Single(mails.GetAllSmsMailByStatus("P"));
            Assert.Null(_users.GetUserByUserNameAndToken("ravi", "guess"));
            Assert.Null(_users.GetUserByUserNameAndToken("ravi", null));
            UserMaster ravi = _users.GetUserByUserNameAndToken("ravi", mail.BODY);
            ravi.PASSWORD = "New1";
            _users.UpdateForgotPassword(ravi);
            mails.UpdateSentMailStatus(new List<SmsMailMaster> { mail }, "S");
            // After the password update and the mail being marked S, the same token no longer
            // finds the user.
            Assert.Null(_users.GetUserByUserNameAndToken("ravi", mail.BODY));
            Assert.NotNull(_users.ValidateUser("ravi", "New1"));
            Assert.Empty(mails.GetAllSmsMailByStatus("P"));
        }

        [Fact]
        public void AUserOpensHisOwnActiveMenusElseHisRoles()
        {
            // Menus 1 and 2 are active, and menu 3 is inactive.
            foreach (string status in new[] { "A", "A", "I" })
            {
                _db.Save(new MenuMaster { STATUS = status });
            }
            RoleManager roles = new RoleManager();
            RoleMaster role = new RoleMaster { ROLENAME = "Sales", STATUS = "A" };
            roles.AddRole(role, new List<MenuPermissionMapMaster> { new MenuPermissionMapMaster { MENU_ID = 2, ISVIEW = true } });
            // The update replaces the role's permissions: menu 2 drops out, and menus 1 and 3 come
            // in.
            roles.UpdateRole(role, new List<MenuPermissionMapMaster> { new MenuPermissionMapMaster { MENU_ID = 1, ISVIEW = true }, new MenuPermissionMapMaster { MENU_ID = 3, ISVIEW = true } });
            roles.AddRole(new RoleMaster { ROLENAME = "Audit" }, new List<MenuPermissionMapMaster>());
            MenuManager menus = new MenuManager();
            int ravi = User("ravi", roleId: 1);
            // Ravi has no own permissions, so he gets the role's menus, filtered to the active
            // one, menu 1.
            Assert.Equal(1, Assert.Single(menus.GetMenuListByUserId(ravi)).MENU_ID);
            int sita = User("sita", roleId: 1, menus: new MenuPermissionMapMaster { MENU_ID = 2, ISVIEW = true, ISEDIT = true });
            // Sita's own permission on menu 2 replaces the role's menus entirely.
            Assert.Equal(2, Assert.Single(menus.GetMenuListByUserId(sita)).MENU_ID);
            // One entry per active menu, 1 then 2, with edit granted only on menu 2 from sita's
            // own permission.
            Assert.Equal(new[] { false, true }, menus.GetAllMenuListByUserId(sita).ConvertAll(m => m.ISEDIT));
            // Audit was added without a status, so only Sales counts as active.
            Assert.Equal("Sales", Assert.Single(roles.GetallActiveRole()).ROLENAME);
            Assert.False(roles.IsRoleNameAllow("audit", role.ROLE_ID));
            // Deleting Sales leaves Audit as the only role and takes away ravi's role-based menus.
            roles.DeleteRole(role);
            Assert.Equal("Audit", Assert.Single(roles.GetRoleList()).ROLENAME);
            Assert.Empty(menus.GetMenuListByUserId(ravi));
        }

        [Fact]
        public void UserAreasAreFilteredByLevelAndShownWithTheUser()
        {
            // City Surat lies in district 1 of state 1, which zone 1 covers and territory 2
            // includes. Bardez points to district 2, which has no row.
            _db.Save(new ZoneMaster { ZONENAME = "West", COUNTRY_ID = 1 });
            _db.Save(new ZoneStateMaster { ZONE_ID = 1, STATE_ID = 1 });
            _db.Save(new StateMaster());
            _db.Save(new DistrictMaster { DISTRICTNAME = "Surat", STATE_ID = 1 });
            _db.Save(new TerritoryDistrictMaster { TERRITORY_ID = 2, DISTRICT_ID = 1 });
            _db.Save(new CityMaster { CITYNAME = "Surat", DISTRICT_ID = 1 });
            _db.Save(new CityMaster { CITYNAME = "Bardez", DISTRICT_ID = 2 });
            _db.Save(new RoleMaster { ROLENAME = "Sales" });
            UserAreaManager areas = new UserAreaManager();
            int ravi = User("ravi", roleId: 1);
            // City 2 is added twice, and removing the third area row leaves one row per city.
            foreach (int city in new[] { 1, 2, 2 })
            {
                areas.Insert(new UserAreaMaster { USER_ID = ravi, CITY_ID = city });
            }
            areas.RemoveUserArea(areas.GetByUserAreaId(3));
            Assert.True(areas.IsUserAreaExist(ravi, 2));
            Assert.Equal(2, areas.GetAllUserAreaByUserId(ravi).Count);
            Assert.Equal("West", Assert.Single(areas.GetAllUserAreaByFilterid(1, "", "1", ravi)).NAME);
            Assert.Equal("Surat", Assert.Single(areas.GetAllUserAreaByFilterid(3, "", "1", ravi)).NAME);
            Assert.Equal("Surat", Assert.Single(areas.GetAllUserAreaByFilterid(4, "", "2", ravi)).NAME);
            Assert.Equal(1, Assert.Single(areas.GetAllUserDTLAreaByFilterid(2, "", "1", ravi)).CITY_ID);
            UserInfo info = _users.GetUserInfoByuserId(ravi);
            // The expected order, Bardez then Surat, differs from the insertion order of the
            // cities.
            Assert.Equal("Sales Bardez,Surat", info.ROLENAME + " " + string.Join(",", info.AREAS.ConvertAll(a => a.CITYNAME)));
        }

        [Fact]
        public void TodaysAttendanceAndVisitsInARangeAreCounted()
        {
            int ravi = User("ravi", empId: 7);
            // Yesterday's attendance is not today's, so the lookup returns null.
            _users.MarkAttendance(new EmpAttendanceMaster { USER_ID = ravi, ATTENDANCEDATE = DateTime.Today.AddDays(-1) });
            Assert.Null(_users.GetTodayEmpAttendanceByID(ravi));
            // Employee 7 has plans on 1, 1 and 9 January, and employee 8 has one on the 2nd. For 1
            // to 5 January, ravi counts only the two plans on the 1st, reported as a single row
            // with count 2.
            foreach (int day in new[] { 1, 1, 2, 9 })
            {
                DSR_HDRMaster plan = new DSR_HDRMaster { EMP_ID = day == 2 ? 8 : 7, PLANDATE = new DateTime(2026, 1, day) };
                _db.Save(plan);
                _db.Save(new DSR_DTLMaster { DSR_HDR_ID = plan.DSR_HDR_ID });
            }
            Assert.Equal(2, Assert.Single(_users.visitCountByUserId(ravi, new DateTime(2026, 1, 1), new DateTime(2026, 1, 5))).VISITCOUNT);
        }

        [Fact]
        public void FieldRolesMoveSelectedUsers()
        {
            User("ravi");
            User("sita");
            FieldRoleHierManager roles = new FieldRoleHierManager();
            // ASM takes users 1 and 2. ZM under ASM then takes user 2, leaving ravi as the only
            // ASM user and the only one offered for adding to ZM.
            roles.AddFieldRoleHier(1, "ASM", "", "1,2", "1");
            roles.AddFieldRoleHier(1, "ZM", "ASM", "2", "1");
            Assert.Equal("ravi", Assert.Single(roles.GetAllUserList(1, "ASM", "VIEW")).USERCODE);
            Assert.Equal("ravi", Assert.Single(roles.GetAllUserList(1, "ZM", "ADD")).USERCODE);
        }

        [Fact]
        public void EmployeesAreSavedWithAddressesAndFoundByAreaAndDepartment()
        {
            _db.Save(new DepartmentMaster { DEPARTMENTNAME = "Sales" });
            // City 1 lies in district 1 of state 1, which ties ravi's area to state 1.
            _db.Save(new CityMaster { DISTRICT_ID = 1 });
            _db.Save(new DistrictMaster { STATE_ID = 1 });
            _db.Save(new StateMaster());
            EmployeeManager employees = new EmployeeManager();
            EmployeeMaster ravi = new EmployeeMaster { EMPCODE = "E1", DEPARTMENT_ID = 1, PANNO = "N1" };
            employees.AddEmployee(ravi, new List<Employee_Address> { new Employee_Address { ADDRESS = "Ring Road" } });
            // Updating replaces the employee's addresses, so only Athwa remains.
            employees.UpdateEmployee(ravi, new List<Employee_Address> { new Employee_Address { ADDRESS = "Athwa" } });
            _db.Save(new UserAreaMaster { USER_ID = User("ravi", empId: ravi.EMP_ID), CITY_ID = 1 });
            Assert.Equal("Athwa", Assert.Single(_db.Employee_Address).ADDRESS);
            Assert.Equal("Sales", employees.GetEmpDtlByEmployeeId(ravi.EMP_ID).DEPARTMENTNAME);
            Assert.Single(employees.GetAllEmployeeOfDealerArea(1, "state", 1));
            Assert.Empty(employees.GetAllEmployeeOfDealerArea(1, "state", 2));
            Assert.Empty(employees.GetAllEmployeeOfDealerArea(2, "city", null));
            // PAN numbers clash regardless of case, except against the employee's own row.
            Assert.False(employees.IsEmployeePANNoAllow("n1", 0));
            Assert.True(employees.IsEmployeePANNoAllow("N1", ravi.EMP_ID));
        }
    }
}
