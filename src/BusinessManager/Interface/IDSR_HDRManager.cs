/*
 * Declares operations on plan headers: insert and update, and lookups by creator or employee with
 * a date. It also covers a delete keyed by plan id and code, rescheduling with new times and day
 * type, and lists by creator, user area or an optional date range.
 */
using BusinessObject;
using System.Collections.Generic;
using System;

namespace BusinessManager.Interface
{
    public interface IDSR_HDRManager
    {
        void Insert(DSR_HDRMaster dsrhdrmaster);
        void Update(DSR_HDRMaster dsrhdrmaster);
        List<DSR_HDRMaster> GetBydsr_hdrlist();
        DSR_HDRMaster GetDSRHdrByCreatorIdAndPlanDate(int _creatorId, DateTime _currentdate);
        DSR_HDRMaster GetDSRHdrByEmpIdAndPlanDate(int EMP_ID, DateTime PLANDATE);
        DSR_HDRMaster GetByPlanHdrId(int planid);
        List<DSR_HDRMaster> GetBydsr_hdrlistCreatedId(int CREATORID);
        /// <summary>
        /// Needs both PLANID and PLANCODE and returns an int rather than nothing.
        /// </summary>
        int Deletedsr_hdr(int PLANID, string PLANCODE);
        string Rescheduledsr_hdr(int PLANID, DateTime PLANDATE, DateTime PLANINTIME, DateTime PLANTOUTTIME, string CREATEDBY, int DAYTYPEID);
        List<DSR_HDRMaster> GetDSR_listByUserArea(int UserId);
        List<DSR_HDRMaster> Getdsr_hdrlist(string CREATEDBY, DateTime? fromDate, DateTime? toDate, string dsrType);
        DSR_HDRMaster GetExistingDsrForDate(DateTime date,int userId);
        /// <summary>
        /// A header maps to planned cities, readable either as plain ids or as DSRPlannedCity
        /// objects.
        /// </summary>
        List<int> getAttachedCityIds(int dsrHdrId);
        List<DSRPlannedCity> getMappedCityByPlannedId(int dsrHdrId);
        DSRPlannedCity getMappedCityByplanedcitiesId(int planedCityId);
    }
}
