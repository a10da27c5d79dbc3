/*
 * Declares menu lists by status plus two per-user lists, GetMenuListByUserId and
 * GetAllMenuListByUserId, that share a signature and differ only by name.
 */
using System.Collections.Generic;
using BusinessObject;

namespace BusinessManager.Interface
{
    public interface IMenuManager
    {
        List<MenuMaster> GetAllMenuByStatus(string status);
        List<MenuMaster> GetMenuListByUserId(int userId);
        List<MenuMaster> GetAllMenuListByUserId(int userId);
    }
}
