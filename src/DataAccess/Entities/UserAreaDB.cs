using System;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class UserAreaDB : IUserAreaDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public bool IsUserAreaExist(int User_Id, int City_Id)
        {
            throw new NotImplementedException();
        }

        public void Insert(UserAreaMaster userareamaster)
        {
            throw new NotImplementedException();
        }

        public void RemoveUserArea(UserAreaMaster userAreaMaster)
        {
            throw new NotImplementedException();
        }

        public UserAreaMaster GetByUserAreaId(int UserAreaId)
        {
            throw new NotImplementedException();
        }

        public List<UserAreaMaster> GetAllUserArea()
        {
            throw new NotImplementedException();
        }

        public List<UserAreaMaster> GetAllUserAreaByUserId(int? User_Id)
        {
            throw new NotImplementedException();
        }

        public List<Common_UserArea> GetAllUserAreaByFilterid(int TypeId, string PageName, string data, int userId)
        {
            throw new NotImplementedException();
        }

        public List<UserAreaMaster> GetAllUserDTLAreaByFilterid(int TypeId, string PageName, string data, int userid)
        {
            throw new NotImplementedException();
        }
    }
}
