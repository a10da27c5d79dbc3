using System;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class UserTypeDB : IUserTypeDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void AddUserType(UserTypeMaster usertypemaster)
        {
            throw new NotImplementedException();
        }

        public List<UserTypeMaster> GetAllUserType()
        {
            throw new NotImplementedException();
        }

        public List<UserTypeMaster> GetAllUserTypeByStatus(string status)
        {
            throw new NotImplementedException();
        }
    }
}
