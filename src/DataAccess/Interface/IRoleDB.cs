/*
 * Declares role maintenance and lookups. Add and update carry the role's menu permission list in
 * the same call.
 */
using System.Collections.Generic;
using BusinessObject;

namespace DataAccess.Interface
{
    public interface IRoleDB
    {
        /// <summary>
        /// The menu permissions are passed with the role; DeleteRole, by contrast, takes only the
        /// role.
        /// </summary>
        void AddRole(RoleMaster roleMaster, List<MenuPermissionMapMaster> menupermissionlist);
        void UpdateRole(RoleMaster role, List<MenuPermissionMapMaster> menupermissionlist);
        void DeleteRole(RoleMaster role);
        RoleMaster GetByRoleId(int roleId);
        List<RoleMaster> GetRoleList();
        List<RoleMaster> GetallActiveRole();
        /// <summary>
        /// The role id is passed along with the name being checked.
        /// </summary>
        bool IsRoleNameAllow(string roleName, int roleId);
    }
}
