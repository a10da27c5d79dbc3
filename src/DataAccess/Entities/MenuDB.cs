/*
 * Builds the active menu list for a user with view, add and edit flags, taken from the user's own
 * permission rows or from the role's rows.
 */
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class MenuDB : IMenuDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public List<MenuMaster> GetAllMenuByStatus(string status)
        {
            return _context.MenuMaster.Where(m => m.STATUS == status).OrderBy(m => m.MENU_ID).ToList();
        }

        public List<MenuMaster> GetMenuListByUserId(int userId)
        {
            // Returns only active menus the user may view.
            return GetAllMenuListByUserId(userId).FindAll(m => m.ISVIEW);
        }

        public List<MenuMaster> GetAllMenuListByUserId(int userId)
        {
            IQueryable<MenuPermissionMapMaster> permissions = _context.MenuPermissionMapMaster.Where(p => p.USER_ID == userId);
            // User-specific rows win outright. Role rows (USER_ID null, matching the user's
            // ROLE_ID) apply only when the user has none; the two sets are never mixed.
            if (!permissions.Any())
            {
                permissions = _context.MenuPermissionMapMaster.Where(p => p.USER_ID == null && _context.UserMaster.Any(u => u.USER_ID == userId && u.ROLE_ID == p.ROLE_ID));
            }
            List<MenuPermissionMapMaster> flags = permissions.ToList();
            List<MenuMaster> menus = GetAllMenuByStatus("A");
            foreach (MenuMaster menu in menus)
            {
                // A menu with no permission row gets a fresh map object, so all three of its flags
                // end up false.
                MenuPermissionMapMaster flag = flags.Find(p => p.MENU_ID == menu.MENU_ID) ?? new MenuPermissionMapMaster();
                menu.ISVIEW = flag.ISVIEW;
                menu.ISADD = flag.ISADD;
                menu.ISEDIT = flag.ISEDIT;
            }
            return menus;
        }
    }
}
