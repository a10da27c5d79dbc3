/*
 * Declares designation add, update, lookup by id and a name check with id.
 * GetAllDesignationByStatus and GetDesignationListByStatus share one signature and differ only by
 * name.
 */
using System.Collections.Generic;
using BusinessObject;

namespace BusinessManager.Interface
{
    public interface IDesignationManager
    {
        List<DesignationMaster> GetAllDesignation();
        void AddDesignation(DesignationMaster designation);
        void UpdateDesignation(DesignationMaster designation);
        DesignationMaster GetByDesignationId(int DesignationId);
        bool IsDesignationNameAllow(string designationName, int designationId);
        List<DesignationMaster> GetAllDesignationByStatus(string status);
        List<DesignationMaster> GetDesignationListByStatus(string status);
    }

}
