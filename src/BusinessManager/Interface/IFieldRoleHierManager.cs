/*
 * Declares reads and one write for field role hierarchies, where a function id and a field role
 * string together pick an approval header.
 */
using BusinessObject;
using System.Collections.Generic;

namespace BusinessManager.Interface
{
    public interface IFieldRoleHierManager
    {
        List<FieldRoleHIERMaster> GetAllFieldRoleHier();
        ApprovalFNCMaster GetByFNCID(int FNC_ID);
        List<UserMaster> GetAllUserList(int Fnc_Id, string FieldRole, string Action);
        /// <summary>
        /// Both the new and the old role names are passed, and the selected users arrive as one
        /// string.
        /// </summary>
        void AddFieldRoleHier(int FncId, string NewFieldRole, string OldFieldRole, string SelectedUserId, string CreatedBy);
        ApprovalHDRMaster GetByFieldRole(int FNC_ID, string FieldRole);
    }
}
