/*
 * Declares designation data operations: add, update, lookup by id, a name check that also takes a
 * designation id, and two separately named status-filtered lists.
 */
using System.Collections.Generic;
using BusinessObject;

namespace DataAccess.Interface
{
    public interface IDesignationDB
    {
        void AddDesignation(DesignationMaster designation);
        void UpdateDesignation(DesignationMaster designation);
        DesignationMaster GetByDesignationId(int DesignationId);
        List<DesignationMaster> GetAllDesignation();
        bool IsDesignationNameAllow(string designationName, int designationId);
        List<DesignationMaster> GetAllDesignationByStatus(string status);
        List<DesignationMaster> GetDesignationListByStatus(string status);
    }
}
