/*
 * Reads and rewrites which users hold a field role within an approval function, using the
 * FieldRoleHIERMaster table plus lookups into the function and header tables. AddFieldRoleHier
 * moves a set of users from an old role to a new one, and GetAllUserList lists users with or
 * without that assignment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Entities
{
    public class FieldRoleHierDB : IFieldRoleHIERDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public ApprovalFNCMaster GetByFNCID(int FNC_ID)
        {
            return _context.ApprovalFNCMaster.FirstOrDefault(f => f.FNC_ID == FNC_ID);
        }

        public void AddFieldRoleHier(int FncId, string NewFieldRole, string OldFieldRole, string SelectedUserId, string CreatedBy)
        {
            // SelectedUserId is a comma list: "4,,9" yields [4, 9]. A non-numeric entry makes
            // int.Parse throw before anything is deleted.
            List<int> ids = SelectedUserId.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
            // ExecuteDelete runs at once in the database, so the old rows are gone before any new
            // row is saved.
            _context.FieldRoleHIERMaster.Where(h => h.FNC_ID == FncId && ids.Contains(h.USER_ID) && h.FIELDROLE == OldFieldRole).ExecuteDelete();
            foreach (int id in ids)
            {
                _context.Save(new FieldRoleHIERMaster { FNC_ID = FncId, FIELDROLE = NewFieldRole, USER_ID = id });
            }
        }

        public ApprovalHDRMaster GetByFieldRole(int FNC_ID, string FieldRole)
        {
            return _context.ApprovalHDRMaster.FirstOrDefault(h => h.FNC_ID == FNC_ID && h.FIELDROLE == FieldRole);
        }

        public List<FieldRoleHIERMaster> GetAllFieldRoleHier()
        {
            return _context.FieldRoleHIERMaster.ToList();
        }

        public List<UserMaster> GetAllUserList(int Fnc_Id, string FieldRole, string Action)
        {
            // For Action "ADD" in any letter case, the query returns users with no row for this
            // function and role, that is, candidates to add. For any other Action it returns only
            // users already assigned. Both are ordered by user code.
            bool adding = string.Equals(Action, "ADD", StringComparison.OrdinalIgnoreCase);
            return _context.UserMaster.Where(u => adding != _context.FieldRoleHIERMaster.Any(h => h.FNC_ID == Fnc_Id && h.FIELDROLE == FieldRole && h.USER_ID == u.USER_ID)).OrderBy(u => u.USERCODE).ToList();
        }
    }
}
