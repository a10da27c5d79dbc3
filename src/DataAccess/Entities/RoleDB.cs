using System;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class RoleDB : IRoleDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void AddRole(RoleMaster roleMaster, List<MenuPermissionMapMaster> menupermissionlist)
        {
            throw new NotImplementedException();
        }

        public void UpdateRole(RoleMaster role, List<MenuPermissionMapMaster> menupermissionlist)
        {
            throw new NotImplementedException();
        }

        public void DeleteRole(RoleMaster role)
        {
            throw new NotImplementedException();
        }

        public RoleMaster GetByRoleId(int roleId)
        {
            throw new NotImplementedException();
        }

        public List<RoleMaster> GetRoleList()
        {
            throw new NotImplementedException();
        }

        public List<RoleMaster> GetallActiveRole()
        {
            throw new NotImplementedException();
        }

        public bool IsRoleNameAllow(string roleName, int roleId)
        {
            throw new NotImplementedException();
        }
    }
}
