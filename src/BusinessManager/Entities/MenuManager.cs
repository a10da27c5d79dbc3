/*
 * Supplies menu lists, filtered by status or by user id, by forwarding each request to a MenuDB
 * repository created in the constructor.
 */
using BusinessManager.Interface;
using DataAccess.Interface;
using DataAccess.Entities;
using BusinessObject;
using System.Collections.Generic;

namespace BusinessManager.Entities
{
    public class MenuManager : IMenuManager
    {
        IMenuDB _dbRepository;
        public MenuManager()
        {
            _dbRepository = new MenuDB();
        }
        public List<MenuMaster> GetAllMenuByStatus(string status)
        {
            return _dbRepository.GetAllMenuByStatus(status);
        }
        /// <summary>
        /// GetMenuListByUserId and GetAllMenuListByUserId take the same user id but call different
        /// repository methods, so their results can differ.
        /// </summary>
        public List<MenuMaster> GetMenuListByUserId(int userId)
        {
            return _dbRepository.GetMenuListByUserId(userId);
        }
        public List<MenuMaster> GetAllMenuListByUserId(int userId)
        {
            return _dbRepository.GetAllMenuListByUserId(userId);
        }
    }
}
