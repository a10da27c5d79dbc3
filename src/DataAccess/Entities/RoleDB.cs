/*
 * Keeps roles and their role-level menu permissions, which are the rows with USER_ID null; rows
 * tied to a user are left untouched. Saving a role replaces its whole permission set. Deleting a
 * role removes its permissions before the role itself.
 */
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Entities
{
    public class RoleDB : IRoleDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void AddRole(RoleMaster roleMaster, List<MenuPermissionMapMaster> menupermissionlist)
        {
            // The role is saved first so that a new role has its ROLE_ID before the permissions
            // are keyed to it.
            _context.Save(roleMaster);
            _context.MenuPermissionMapMaster.Where(p => p.ROLE_ID == roleMaster.ROLE_ID && p.USER_ID == null).ExecuteDelete();
            foreach (MenuPermissionMapMaster permission in menupermissionlist)
            {
                // Each entry is rewritten as a role-level row for this role, so the delete above
                // will match it on the next save.
                permission.MENUPERMISSION_ID = 0;
                permission.ROLE_ID = roleMaster.ROLE_ID;
                permission.USER_ID = null;
                _context.Save(permission);
            }
        }

        public void UpdateRole(RoleMaster role, List<MenuPermissionMapMaster> menupermissionlist)
        {
            AddRole(role, menupermissionlist);
        }

        public void DeleteRole(RoleMaster role)
        {
            // Only role-level rows are removed; permissions tied to individual users remain.
            _context.MenuPermissionMapMaster.Where(p => p.ROLE_ID == role.ROLE_ID && p.USER_ID == null).ExecuteDelete();
            _context.RoleMaster.Where(r => r.ROLE_ID == role.ROLE_ID).ExecuteDelete();
        }

        public RoleMaster GetByRoleId(int roleId)
        {
            return _context.RoleMaster.FirstOrDefault(r => r.ROLE_ID == roleId);
        }

        public List<RoleMaster> GetRoleList()
        {
            return _context.RoleMaster.OrderBy(r => r.ROLENAME).ToList();
        }

        public List<RoleMaster> GetallActiveRole()
        {
            return _context.RoleMaster.Where(r => r.STATUS == "A").OrderBy(r => r.ROLENAME).ToList();
        }

        public bool IsRoleNameAllow(string roleName, int roleId)
        {
            // Returns true when no other role uses the name. The role's own id is excluded so that
            // an update can keep the current name.
            return !_context.RoleMaster.Any(r => r.ROLENAME == roleName && r.ROLE_ID != roleId);
        }
    }
}
