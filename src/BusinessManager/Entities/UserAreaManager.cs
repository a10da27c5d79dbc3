/*
 * Passes user area calls straight to a user area repository that it creates itself. These cover
 * adding and removing an area, lookups by id or user, an existence check, and two filtered
 * lookups.
 */
using BusinessObject;
using DataAccess.Entities;
using DataAccess.Interface;
using System.Collections.Generic;
using BusinessManager.Interface;

namespace BusinessManager.Entities
{
    public class UserAreaManager : IUserAreaManager
    {
        /// <summary>
        /// The only collaborator, created in the constructor and used by every method.
        /// </summary>
        private IUserAreaDB _dbRepository;
        public UserAreaManager()
        {
            _dbRepository = new UserAreaDB();
        }

        public void Insert(UserAreaMaster userareamaster)
        {
            _dbRepository.Insert(userareamaster);
        }

        public void RemoveUserArea(UserAreaMaster userAreaMaster)
        {
            _dbRepository.RemoveUserArea(userAreaMaster);
        }

        public UserAreaMaster GetByUserAreaId(int UserAreaId)
        {
            return _dbRepository.GetByUserAreaId(UserAreaId);
        }
        public List<UserAreaMaster> GetAllUserArea()
        {
            return _dbRepository.GetAllUserArea();
        }
        /// <summary>
        /// User_Id is nullable and passed on unchanged, null included.
        /// </summary>
        public List<UserAreaMaster> GetAllUserAreaByUserId(int? User_Id)
        {
            return _dbRepository.GetAllUserAreaByUserId(User_Id);
        }

        /// <summary>
        /// Checks a user and city pair through the repository and returns its answer.
        /// </summary>
        public bool IsUserAreaExist(int User_Id, int City_Id)
        {
            return _dbRepository.IsUserAreaExist(User_Id, City_Id);
        }

        /// <summary>
        /// This filtered lookup returns Common_UserArea items, while the similar method below
        /// returns UserAreaMaster items.
        /// </summary>
        public List<Common_UserArea> GetAllUserAreaByFilterid(int TypeId, string PageName, string data, int userId)
        {
            return _dbRepository.GetAllUserAreaByFilterid(TypeId, PageName, data, userId);
        }


        public List<UserAreaMaster> GetAllUserDTLAreaByFilterid(int TypeId, string PageName, string data, int userid)
        {
            return _dbRepository.GetAllUserDTLAreaByFilterid(TypeId, PageName, data, userid);
        }
    }
}
