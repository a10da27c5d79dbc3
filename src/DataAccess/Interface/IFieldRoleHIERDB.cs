/*
 * Declares field role hierarchy operations: approval lookups by function id, and adding or listing
 * hierarchy entries where new and old field roles and the selected users are passed as strings.
 */
using System.Collections.Generic;
using BusinessObject;

namespace DataAccess.Interface
{
    public interface IFieldRoleHIERDB
    {
        ApprovalFNCMaster GetByFNCID(int FNC_ID);
        void AddFieldRoleHier(int FncId, string NewFieldRole, string OldFieldRole, string SelectedUserId, string CreatedBy);
        ApprovalHDRMaster GetByFieldRole(int FNC_ID, string FieldRole);
        List<FieldRoleHIERMaster> GetAllFieldRoleHier();
        List<UserMaster> GetAllUserList(int Fnc_Id, string FieldRole, string Action);
    }
}
