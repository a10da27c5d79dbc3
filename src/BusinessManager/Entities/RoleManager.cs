/*
 * Forwards role maintenance and lookups to a RoleDB created in the constructor. AddRole and
 * UpdateRole pass the role and its menu permission list in one call, so the repository alone
 * decides how the two are stored together.
 */
using BusinessManager.Interface;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Entities;
using DataAccess.Interface;

namespace BusinessManager.Entities
{
    public class RoleManager : IRoleManager
    {
        IRoleDB _dbRepository;

        public RoleManager()
        {
            _dbRepository = new RoleDB();
        }

        public void AddRole(RoleMaster roleMaster, List<MenuPermissionMapMaster> menupermissionlist)
        {
            _dbRepository.AddRole(roleMaster, menupermissionlist);
        }

        public void UpdateRole(RoleMaster role, List<MenuPermissionMapMaster> menupermissionlist)
        {
            _dbRepository.UpdateRole(role, menupermissionlist);
        }

        /// <summary>
        /// Receives the whole RoleMaster, not just an id, and passes it on without checking which
        /// fields are set.
        /// </summary>
        public void DeleteRole(RoleMaster role)
        {
            _dbRepository.DeleteRole(role);
        }

        public RoleMaster GetByRoleId(int roleId)
        {
            return _dbRepository.GetByRoleId(roleId);
        }

        public List<RoleMaster> GetRoleList()
        {
            return _dbRepository.GetRoleList();
        }

        public List<RoleMaster> GetallActiveRole()
        {
            return _dbRepository.GetallActiveRole();
        }

        public bool IsRoleNameAllow(string roleName, int roleId)
        {
            return _dbRepository.IsRoleNameAllow(roleName, roleId);
        }
    }
}
