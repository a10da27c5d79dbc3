using System;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class UserDB : IUserDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public UserMaster GetByUserId(int userId)
        {
            throw new NotImplementedException();
        }

        public List<UserMaster> GetAllUser()
        {
            throw new NotImplementedException();
        }

        public UserMaster ValidateUser(string username, string password)
        {
            throw new NotImplementedException();
        }

        public List<UserMaster> GetAllUserList(int userId)
        {
            throw new NotImplementedException();
        }

        public void AddUser(UserMaster userMaster, List<MenuPermissionMapMaster> menupermissionlist)
        {
            throw new NotImplementedException();
        }

        public void UpdateUser(UserMaster user, List<MenuPermissionMapMaster> menupermissionlist)
        {
            throw new NotImplementedException();
        }

        public bool IsUserNameAllow(string userCode, int userId)
        {
            throw new NotImplementedException();
        }

        public UserInfo GetUserInfoByuserId(int userId)
        {
            throw new NotImplementedException();
        }

        public bool IsDealerEmpExist(string Checkfor, int empId,int dealerId,int userId)
        {
            throw new NotImplementedException();
        }

        public List<OfficialInfo> GetOfficialInfoByUserId(int userId)
        {
            throw new NotImplementedException();
        }

        public UserMaster GetByUserCode(string UserCode)
        {
            throw new NotImplementedException();
        }

        public void ForgetPassworMail(UserMaster user)
        {
            throw new NotImplementedException();
        }

        public void UpdateForgotPassword(UserMaster usermaster)
        {
            throw new NotImplementedException();
        }

        public UserMaster GetUserByUserNameAndToken(string UserName, string ReturnToken)
        {
            throw new NotImplementedException();
        }

        public void AddUserPassword(UserPasswordMaster UserPasswordList)
        {
            throw new NotImplementedException();
        }

        public bool IsUserPasswordAllow(string Password, int UserId)
        {
            throw new NotImplementedException();
        }

        public List<VisitCountMaster> visitCountByUserId(int userId, DateTime? fromDate, DateTime? toDate)
        {
            throw new NotImplementedException();
        }

        public List<UserMaster> GetAllUserByStatus(string status)
        {
            throw new NotImplementedException();
        }

        public EmpAttendanceMaster GetTodayEmpAttendanceByID(int userId)
        {
            throw new NotImplementedException();
        }

        public void MarkAttendance(EmpAttendanceMaster empAttendanceMaster)
        {
            throw new NotImplementedException();
        }

        public UserLatLongMaster getUserLocByLocId(int LocId)
        {
            throw new NotImplementedException();
        }

        public List<UserMaster> GetAllEmployeeUserList(int userId)
        {
            throw new NotImplementedException();
        }

        public AppVersionMaster GetAppVersion()
        {
            throw new NotImplementedException();
        }

        public List<NotificationMaster> GetAllNotification()
        {
            throw new NotImplementedException();
        }
    }
}
