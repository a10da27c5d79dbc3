using System;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class FieldRoleHierDB : IFieldRoleHIERDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public ApprovalFNCMaster GetByFNCID(int FNC_ID)
        {
            throw new NotImplementedException();
        }

        public void AddFieldRoleHier(int FncId, string NewFieldRole, string OldFieldRole, string SelectedUserId, string CreatedBy)
        {
            throw new NotImplementedException();
        }

        public ApprovalHDRMaster GetByFieldRole(int FNC_ID, string FieldRole)
        {
            throw new NotImplementedException();
        }

        public List<FieldRoleHIERMaster> GetAllFieldRoleHier()
        {
            throw new NotImplementedException();
        }

        public List<UserMaster> GetAllUserList(int Fnc_Id, string FieldRole, string Action)
        {
            throw new NotImplementedException();
        }
    }
}
