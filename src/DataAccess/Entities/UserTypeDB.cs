/*
 * Adds user types through the context's Save and lists them, either all of them or those whose
 * status equals the given value exactly.
 */
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class UserTypeDB : IUserTypeDB
    {
        /// <summary>
        /// One context per instance, shared by the three methods.
        /// </summary>
        ZenviZoContext _context = new ZenviZoContext();

        public void AddUserType(UserTypeMaster usertypemaster)
        {
            _context.Save(usertypemaster);
        }

        public List<UserTypeMaster> GetAllUserType()
        {
            return _context.UserTypeMaster.ToList();
        }

        public List<UserTypeMaster> GetAllUserTypeByStatus(string status)
        {
            return _context.UserTypeMaster.Where(u => u.STATUS == status).ToList();
        }
    }
}
