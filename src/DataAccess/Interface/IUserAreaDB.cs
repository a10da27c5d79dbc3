/*
 * Declares data access for user area records. There is no update call; records are inserted and
 * removed.
 */
using System.Collections.Generic;
using BusinessObject;

namespace DataAccess.Interface
{
    public interface IUserAreaDB
    {
        void Insert(UserAreaMaster userareamaster);
        void RemoveUserArea(UserAreaMaster userAreaMaster);
        UserAreaMaster GetByUserAreaId(int UserAreaId);
        List<UserAreaMaster> GetAllUserArea();
        /// <summary>
        /// This checks one user id against one city id.
        /// </summary>
        bool IsUserAreaExist(int User_Id, int City_Id);
        /// <summary>
        /// User_Id is nullable.
        /// </summary>
        List<UserAreaMaster> GetAllUserAreaByUserId(int? User_Id);
        /// <summary>
        /// This returns Common_UserArea items and takes the same four filter arguments as
        /// GetAllUserDTLAreaByFilterid.
        /// </summary>
        List<Common_UserArea> GetAllUserAreaByFilterid(int TypeId, string PageName, string data, int userId);
        List<UserAreaMaster> GetAllUserDTLAreaByFilterid(int TypeId, string PageName, string data, int userid);
    }
}
