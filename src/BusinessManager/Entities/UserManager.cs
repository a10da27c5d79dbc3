/*
 * Forwards user, login, password, attendance, location and notification calls to a UserDB created
 * in the constructor, returning each repository result unchanged. The manager holds no session or
 * user state between calls, so each method is one independent repository call.
 */
using BusinessManager.Interface;
using System;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Entities;
using DataAccess.Interface;

namespace BusinessManager.Entities
{
    public class UserManager : IUserManager
    {
        /// <summary>
        /// Set once in the constructor; never reassigned or checked for null.
        /// </summary>
        IUserDB _dbRepository;

        public UserManager()
        {
            _dbRepository = new UserDB();
        }

        public UserMaster GetByUserId(int userId)
        {
            return _dbRepository.GetByUserId(userId);
        }

        public List<UserMaster> GetAllUser()
        {
            return _dbRepository.GetAllUser();
        }

        /// <summary>
        /// username and password reach the repository exactly as received. No trimming, encoding or
        /// comparison happens in this class, and the result for a failed match is whatever the
        /// repository returns.
        /// </summary>
        public UserMaster ValidateUser(string username, string password)
        {
            return _dbRepository.ValidateUser(username, password);
        }

        public List<UserMaster> GetAllUserList(int userId)
        {
            return _dbRepository.GetAllUserList(userId);
        }

        /// <summary>
        /// The user and its menu permission list go to the repository in one call, the same shape
        /// as RoleManager.AddRole.
        /// </summary>
        public void AddUser(UserMaster userMaster, List<MenuPermissionMapMaster> menupermissionlist)
        {
            _dbRepository.AddUser(userMaster, menupermissionlist);
        }

        public void UpdateUser(UserMaster user, List<MenuPermissionMapMaster> menupermissionlist)
        {
            _dbRepository.UpdateUser(user, menupermissionlist);
        }

        public bool IsUserNameAllow(string userCode, int userId)
        {
            return _dbRepository.IsUserNameAllow(userCode, userId);
        }

        public UserInfo GetUserInfoByuserId(int userId)
        {
            return _dbRepository.GetUserInfoByuserId(userId);
        }

        /// <summary>
        /// The three int ids follow Checkfor in the order empId, dealerId, userId; a swapped pair
        /// still compiles, so call sites must keep this order.
        /// </summary>
        public bool IsDealerEmpExist(string Checkfor, int empId,int dealerId,int userId)
        {
            return _dbRepository.IsDealerEmpExist(Checkfor, empId, dealerId, userId);
        }

        public List<OfficialInfo> GetOfficialInfoByUserId(int userId)
        {
            return _dbRepository.GetOfficialInfoByUserId(userId);
        }

        public UserMaster GetByUserCode(string UserCode)
        {
            return _dbRepository.GetByUserCode(UserCode);
        }

        /// <summary>
        /// Passes the UserMaster on and returns nothing, so this method reports no outcome to its
        /// caller; failures surface only as exceptions from the repository.
        /// </summary>
        public void ForgetPassworMail(UserMaster user)
        {
            _dbRepository.ForgetPassworMail(user);
        }

        public void UpdateForgotPassword(UserMaster usermaster)
        {
            _dbRepository.UpdateForgotPassword(usermaster);
        }

        public UserMaster GetUserByUserNameAndToken(string UserName, string ReturnToken)
        {
            return _dbRepository.GetUserByUserNameAndToken(UserName, ReturnToken);
        }

        public void AddUserPassword(UserPasswordMaster UserPasswordList)
        {
            _dbRepository.AddUserPassword(UserPasswordList);
        }

        /// <summary>
        /// Password is passed as received together with UserId, and the yes/no rule belongs to the
        /// repository.
        /// </summary>
        public bool IsUserPasswordAllow(string Password, int UserId)
        {
            return _dbRepository.IsUserPasswordAllow(Password, UserId);
        }

        /// <summary>
        /// A null fromDate or toDate is forwarded as null rather than replaced with a default.
        /// </summary>
        public List<VisitCountMaster> visitCountByUserId(int userId, DateTime? fromDate, DateTime? toDate)
        {
            return _dbRepository.visitCountByUserId(userId, fromDate, toDate);
        }

        public List<UserMaster> GetAllUserByStatus(string status)
        {
            return _dbRepository.GetAllUserByStatus(status);
        }

        /// <summary>
        /// Takes only a user id; the repository, not this class, decides which day counts as today.
        /// </summary>
        public EmpAttendanceMaster GetTodayEmpAttendanceByID(int userId)
        {
            return _dbRepository.GetTodayEmpAttendanceByID(userId);
        }

        public void MarkAttendance(EmpAttendanceMaster empAttendanceMaster)
        {
            _dbRepository.MarkAttendance(empAttendanceMaster);
        }

        public UserLatLongMaster getUserLocByLocId(int LocId)
        {
            return _dbRepository.getUserLocByLocId(LocId);
        }

        public List<UserMaster> GetAllEmployeeUserList(int userId)
        {
            return _dbRepository.GetAllEmployeeUserList(userId);
        }

        public AppVersionMaster GetAppVersion()
        {
            return _dbRepository.GetAppVersion();
        }

        public List<NotificationMaster> GetAllNotification()
        {
            return _dbRepository.GetAllNotification();
        }
    }
}
