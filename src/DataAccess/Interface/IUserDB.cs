/*
 * Declares data access for users, covering login lookup, menu permissions, password history and
 * reset, attendance, location, visit counts, the app version and notifications.
 */
using System;
using System.Collections.Generic;
using BusinessObject;

namespace DataAccess.Interface
{
    public interface IUserDB
    {
        UserMaster GetByUserId(int userId);
        List<UserMaster> GetAllUser();
        /// <summary>
        /// Takes a user name and a password and returns a UserMaster rather than a bool.
        /// </summary>
        UserMaster ValidateUser(string username, string password);
        List<UserMaster> GetAllUserList(int userId);
        /// <summary>
        /// The user's menu permission list travels with the user in the add and update calls.
        /// </summary>
        void AddUser(UserMaster userMaster, List<MenuPermissionMapMaster> menupermissionlist);
        void UpdateUser(UserMaster user, List<MenuPermissionMapMaster> menupermissionlist);
        bool IsUserNameAllow(string userCode, int userId);
        UserInfo GetUserInfoByuserId(int userId);
        /// <summary>
        /// A Checkfor string chooses among the three ids passed with it.
        /// </summary>
        bool IsDealerEmpExist(string Checkfor, int empId,int dealerId,int userId);
        List<OfficialInfo> GetOfficialInfoByUserId(int userId);
        UserMaster GetByUserCode(string UserCode);
        void ForgetPassworMail(UserMaster user);
        void UpdateForgotPassword(UserMaster usermaster);
        /// <summary>
        /// The user is found by user name together with a token string.
        /// </summary>
        UserMaster GetUserByUserNameAndToken(string UserName, string ReturnToken);
        void AddUserPassword(UserPasswordMaster UserPasswordList);
        /// <summary>
        /// The password is checked against a user id and the answer is a bool.
        /// </summary>
        bool IsUserPasswordAllow(string Password, int UserId);
        /// <summary>
        /// Both date bounds are nullable.
        /// </summary>
        List<VisitCountMaster> visitCountByUserId(int userId, DateTime? fromDate, DateTime? toDate);
        List<UserMaster> GetAllUserByStatus(string status);
        EmpAttendanceMaster GetTodayEmpAttendanceByID(int userId);
        void MarkAttendance(EmpAttendanceMaster empAttendanceMaster);
        UserLatLongMaster getUserLocByLocId(int LocId);
        List<UserMaster> GetAllEmployeeUserList(int userId);
        AppVersionMaster GetAppVersion();
        List<NotificationMaster> GetAllNotification();
    }
}
