/*
 * Handles user accounts: login checks, visible-user lists, creation with menu permissions, profile
 * details, password reset tokens, password history, visit counts, attendance and a few app-wide
 * lookups. All methods share the instance's single context. Writes go through the context's Save,
 * or through ExecuteUpdate and ExecuteDelete, which act in the database immediately. The reset
 * flow has three steps. ForgetPassworMail stores a token and queues a mail,
 * GetUserByUserNameAndToken matches the token, and UpdateForgotPassword sets the new password and
 * clears the token.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Entities
{
    public class UserDB : IUserDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public UserMaster GetByUserId(int userId)
        {
            return _context.UserMaster.FirstOrDefault(u => u.USER_ID == userId);
        }

        public List<UserMaster> GetAllUser()
        {
            return _context.UserMaster.OrderBy(u => u.USERCODE).ToList();
        }

        public UserMaster ValidateUser(string username, string password)
        {
            // The password is compared under the BINARY collation, so letter case must match. Only
            // users with STATUS "A" can pass, and a null result means no match.
            return _context.UserMaster.FirstOrDefault(u => u.USERCODE == username && EF.Functions.Collate(u.PASSWORD, "BINARY") == password && u.STATUS == "A");
        }

        public List<UserMaster> GetAllUserList(int userId)
        {
            // A user counts as admin when its user type is named exactly "Admin". Admins get every
            // user; others get themselves plus the users whose CREATEDBY is their id. For example,
            // non-admin user 7 who created users 12 and 15 gets 7, 12 and 15, sorted by code.
            bool admin = _context.UserMaster.Any(u => u.USER_ID == userId && _context.UserTypeMaster.Any(t => t.USERTYPE_ID == u.USERTYPE_ID && t.USERTYPENAME == "Admin"));
            return _context.UserMaster.Where(u => admin || u.USER_ID == userId || u.CREATEDBY == userId).OrderBy(u => u.USERCODE).ToList();
        }

        public void AddUser(UserMaster userMaster, List<MenuPermissionMapMaster> menupermissionlist)
        {
            // The user row is saved first, and its USER_ID as it stands after Save keys the
            // permission rows below.
            _context.Save(userMaster);
            // All the user's existing permissions are deleted before the new list is written, so
            // the list replaces them rather than adding to them. An empty list leaves the user
            // with none. A null list throws at the foreach, after the user save and the delete
            // have already run.
            _context.MenuPermissionMapMaster.Where(p => p.USER_ID == userMaster.USER_ID).ExecuteDelete();
            foreach (MenuPermissionMapMaster permission in menupermissionlist)
            {
                // Zeroing the id clears any id the incoming row carried, including ids of rows
                // just deleted, before the row is bound to this user and saved.
                permission.MENUPERMISSION_ID = 0;
                permission.USER_ID = userMaster.USER_ID;
                _context.Save(permission);
            }
        }

        public void UpdateUser(UserMaster user, List<MenuPermissionMapMaster> menupermissionlist)
        {
            // Update shares the whole save-and-replace-permissions path with AddUser.
            AddUser(user, menupermissionlist);
        }

        public bool IsUserNameAllow(string userCode, int userId)
        {
            // Returns true when no other user has this code. The user with id userId is excluded,
            // so a record keeps its own code on edit: user 5 re-saving code X, owned only by user
            // 5, is allowed.
            return !_context.UserMaster.Any(u => u.USERCODE == userCode && u.USER_ID != userId);
        }

        public UserInfo GetUserInfoByuserId(int userId)
        {
            // Each lookup name is a subquery that yields null when the related row is missing; the
            // whole result is null for an unknown user.
            UserInfo info = _context.UserMaster.Where(u => u.USER_ID == userId).Select(u => new UserInfo
            {
                USERCODE = u.USERCODE,
                USERTYPENAME = _context.UserTypeMaster.Where(t => t.USERTYPE_ID == u.USERTYPE_ID).Select(t => t.USERTYPENAME).FirstOrDefault(),
                ROLENAME = _context.RoleMaster.Where(r => r.ROLE_ID == u.ROLE_ID).Select(r => r.ROLENAME).FirstOrDefault(),
                EMPNAME = _context.EmployeeMaster.Where(e => e.EMP_ID == u.EMP_ID).Select(e => e.EMPNAME).FirstOrDefault(),
                DEALERNAME = _context.DealerMaster.Where(d => d.DEALER_ID == u.DEALER_ID).Select(d => d.DEALERNAME).FirstOrDefault()
            }).FirstOrDefault();
            if (info != null)
            {
                // Areas come from a separate query and are filled in only for a found user.
                info.AREAS = GetOfficialInfoByUserId(userId);
            }
            return info;
        }

        public bool IsDealerEmpExist(string Checkfor, int empId,int dealerId,int userId)
        {
            // Any casing of "Dealer" checks the dealer id, and every other value of Checkfor
            // checks the employee id. The user being edited is excluded in both cases.
            bool dealer = string.Equals(Checkfor, "Dealer", StringComparison.OrdinalIgnoreCase);
            return _context.UserMaster.Any(u => u.USER_ID != userId && (dealer ? u.DEALER_ID == dealerId : u.EMP_ID == empId));
        }

        public List<OfficialInfo> GetOfficialInfoByUserId(int userId)
        {
            // The inner join drops area rows whose city has no row in CityMaster.
            return (from a in _context.UserAreaMaster
                    join c in _context.CityMaster on a.CITY_ID equals c.CITY_ID
                    where a.USER_ID == userId
                    orderby c.CITYNAME
                    select new OfficialInfo { CITY_ID = c.CITY_ID, CITYNAME = c.CITYNAME }).ToList();
        }

        public UserMaster GetByUserCode(string UserCode)
        {
            return _context.UserMaster.FirstOrDefault(u => u.USERCODE == UserCode);
        }

        public void ForgetPassworMail(UserMaster user)
        {
            user.TOKEN = Guid.NewGuid().ToString("N");
            // The token is written to the database immediately and also stays on the passed
            // object, so the mail body below carries the same value. The "N" format gives 32 hex
            // digits without hyphens.
            _context.UserMaster.Where(u => u.USER_ID == user.USER_ID).ExecuteUpdate(s => s.SetProperty(u => u.TOKEN, user.TOKEN));
            _context.Save(new SmsMailMaster { MAILTO = user.EMAIL, SUBJECT = "Password reset", BODY = user.TOKEN, STATUS = "P" });
        }

        public void UpdateForgotPassword(UserMaster usermaster)
        {
            // Setting the new password also nulls the token, so the same reset token cannot be
            // matched again.
            _context.UserMaster.Where(u => u.USER_ID == usermaster.USER_ID).ExecuteUpdate(s => s.SetProperty(u => u.PASSWORD, usermaster.PASSWORD).SetProperty(u => u.TOKEN, (string)null));
        }

        public UserMaster GetUserByUserNameAndToken(string UserName, string ReturnToken)
        {
            // The explicit null check stops a null ReturnToken from matching users whose token was
            // cleared, since EF Core compares against a null parameter with IS NULL semantics.
            return _context.UserMaster.FirstOrDefault(u => u.USERCODE == UserName && u.TOKEN != null && u.TOKEN == ReturnToken);
        }

        public void AddUserPassword(UserPasswordMaster UserPasswordList)
        {
            _context.Save(UserPasswordList);
        }

        public bool IsUserPasswordAllow(string Password, int UserId)
        {
            // Returns true when the password matches none of this user's stored entries under the
            // BINARY collation, so a change of letter case alone counts as a new password.
            return !_context.UserPasswordMaster.Any(p => p.USER_ID == UserId && EF.Functions.Collate(p.PASSWORD, "BINARY") == Password);
        }

        public List<VisitCountMaster> visitCountByUserId(int userId, DateTime? fromDate, DateTime? toDate)
        {
            // Counts detail rows per plan date across the headers of the user's employee. Headers
            // without details form no group, and a null bound leaves that side of the range open.
            // Two headers on one date with 3 details each give a count of 6 for that date.
            return (from h in _context.DSR_HDRMaster
                    join u in _context.UserMaster on h.EMP_ID equals u.EMP_ID
                    join d in _context.DSR_DTLMaster on h.DSR_HDR_ID equals d.DSR_HDR_ID
                    where u.USER_ID == userId && (fromDate == null || h.PLANDATE >= fromDate) && (toDate == null || h.PLANDATE <= toDate)
                    group d by h.PLANDATE into g
                    orderby g.Key
                    select new VisitCountMaster { VISITDATE = g.Key, VISITCOUNT = g.Count() }).ToList();
        }

        public List<UserMaster> GetAllUserByStatus(string status)
        {
            return _context.UserMaster.Where(u => u.STATUS == status).OrderBy(u => u.USERCODE).ToList();
        }

        public EmpAttendanceMaster GetTodayEmpAttendanceByID(int userId)
        {
            // Matches from midnight today up to, but not including, midnight tomorrow, by the
            // application machine's local clock. When several rows match, the first one found is
            // returned.
            return _context.EmpAttendanceMaster.FirstOrDefault(a => a.USER_ID == userId && a.ATTENDANCEDATE >= DateTime.Today && a.ATTENDANCEDATE < DateTime.Today.AddDays(1));
        }

        public void MarkAttendance(EmpAttendanceMaster empAttendanceMaster)
        {
            _context.Save(empAttendanceMaster);
        }

        public UserLatLongMaster getUserLocByLocId(int LocId)
        {
            return _context.UserLatLongMaster.FirstOrDefault(l => l.LOC_ID == LocId);
        }

        public List<UserMaster> GetAllEmployeeUserList(int userId)
        {
            // Filters in memory after GetAllUserList has loaded the full visible list, keeping
            // only users linked to an employee.
            return GetAllUserList(userId).FindAll(u => u.EMP_ID != null);
        }

        public AppVersionMaster GetAppVersion()
        {
            // The highest APPVERSION_ID is taken as the current version; the result is null when
            // the table is empty.
            return _context.AppVersionMaster.OrderByDescending(v => v.APPVERSION_ID).FirstOrDefault();
        }

        public List<NotificationMaster> GetAllNotification()
        {
            return _context.NotificationMaster.Where(n => n.STATUS == "A").ToList();
        }
    }
}
