/*
 * Declares adding a user type and listing user types, either all of them or filtered by a status
 * string.
 */
using System.Collections.Generic;
using BusinessObject;

namespace DataAccess.Interface
{
    public interface IUserTypeDB
    {
        void AddUserType(UserTypeMaster usertypemaster);
        List<UserTypeMaster> GetAllUserType();
        List<UserTypeMaster> GetAllUserTypeByStatus(string status);
    }
}
