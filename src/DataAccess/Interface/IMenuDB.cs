/*
 * Declares three MenuMaster list queries: one filtered by a status string and two keyed by a user
 * id.
 */
using System.Collections.Generic;
using BusinessObject;

namespace DataAccess.Interface
{
    public interface IMenuDB
    {
        List<MenuMaster> GetAllMenuByStatus(string status);
        List<MenuMaster> GetMenuListByUserId(int userId);
        List<MenuMaster> GetAllMenuListByUserId(int userId);
    }
}
