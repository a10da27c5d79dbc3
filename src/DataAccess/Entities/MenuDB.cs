using System;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class MenuDB : IMenuDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public List<MenuMaster> GetAllMenuByStatus(string status)
        {
            throw new NotImplementedException();
        }

        public List<MenuMaster> GetMenuListByUserId(int userId)
        {
            throw new NotImplementedException();
        }

        public List<MenuMaster> GetAllMenuListByUserId(int userId)
        {
            throw new NotImplementedException();
        }
    }
}
