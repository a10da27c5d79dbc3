/*
 * Field role hierarchy operations for approval functions, each delegated to a FieldRoleHierDB
 * created in the constructor.
 */
using BusinessManager.Interface;
using BusinessObject;
using DataAccess.Entities;
using DataAccess.Interface;
using System;
using System.Collections.Generic;

namespace BusinessManager.Entities
{
    public class FieldRoleHierManager : IFieldRoleHierManager
    {
        IFieldRoleHIERDB _dbRepository;
        public FieldRoleHierManager()
        {
            _dbRepository = new FieldRoleHierDB();
        }

        #region Field Rolw Hierarchy

        public ApprovalFNCMaster GetByFNCID(int FNC_ID)
        {
            return _dbRepository.GetByFNCID(FNC_ID);
        }

        /// <summary>
        /// The old and new field roles, the selected user ids and the creator are all strings
        /// forwarded in one call. SelectedUserId is a single string, so the repository interprets
        /// its format.
        /// </summary>
        public void AddFieldRoleHier(int FncId, string NewFieldRole, string OldFieldRole, string SelectedUserId, string CreatedBy)
        {
            _dbRepository.AddFieldRoleHier(FncId, NewFieldRole, OldFieldRole, SelectedUserId, CreatedBy);
        }

        public ApprovalHDRMaster GetByFieldRole(int FNC_ID, string FieldRole)
        {
            return _dbRepository.GetByFieldRole(FNC_ID, FieldRole);
        }

        public List<FieldRoleHIERMaster> GetAllFieldRoleHier()
        {
            return _dbRepository.GetAllFieldRoleHier();
        }

        /// <summary>
        /// Action is forwarded together with the function id and field role; the repository sets
        /// which values it accepts.
        /// </summary>
        public List<UserMaster> GetAllUserList(int Fnc_Id, string FieldRole, string Action)
        {
            return _dbRepository.GetAllUserList(Fnc_Id, FieldRole, Action);
        }

        #endregion
    }
}
