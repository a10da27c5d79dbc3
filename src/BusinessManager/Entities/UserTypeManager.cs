/*
 * Passes user type creation and listing calls straight to a user type repository that it creates
 * itself, with no logic in between.
 */
using BusinessObject;
using DataAccess.Entities;
using DataAccess.Interface;
using System.Collections.Generic;
using BusinessManager.Interface;

namespace BusinessManager.Entities
{
    public class UserTypeManager : IUserTypeManager
    {
        /// <summary>
        /// Created in the constructor and used by every method.
        /// </summary>
        private IUserTypeDB _dbRepository;

        public UserTypeManager()
        {
            _dbRepository = new UserTypeDB();
        }

        public void AddUserType(UserTypeMaster usertypemaster)
        {
            _dbRepository.AddUserType(usertypemaster);
        }

        public List<UserTypeMaster> GetAllUserType()
        {
            return _dbRepository.GetAllUserType();
        }

        /// <summary>
        /// The status string goes to the repository unchanged.
        /// </summary>
        public List<UserTypeMaster> GetAllUserTypeByStatus(string status)
        {
            return _dbRepository.GetAllUserTypeByStatus(status);
        }
    }
}
