/*
 * Plan header operations for DSRs, with each call forwarded to a DSR_HDRMDB created in the
 * constructor. Headers can be fetched by plan id, by creator or employee together with a plan
 * date, by date and user, by creator, by user area, or through a filtered list. The manager also
 * exposes the planned cities attached to a header. Deletion returns the repository's int result
 * and rescheduling its string result, both unchanged.
 */
using BusinessManager.Interface;
using BusinessObject;
using DataAccess.Entities;
using DataAccess.Interface;
using System;
using System.Collections.Generic;

namespace BusinessManager.Entities
{
    public class DSR_HDRManager : IDSR_HDRManager
    {
        IDSR_HDRMDB _dbRepository;
        public DSR_HDRManager()
        {
            _dbRepository = new DSR_HDRMDB();
        }


        #region DSR_HDRMaster

        public void Insert(DSR_HDRMaster dsrhdrmaster)
        {
            _dbRepository.Insert(dsrhdrmaster);
        }

        public void Update(DSR_HDRMaster dsrhdrmaster)
        {
            _dbRepository.Update(dsrhdrmaster);
        }

        public List<DSR_HDRMaster> GetBydsr_hdrlist()
        {
            return _dbRepository.GetBydsr_hdrlist();
        }

        public DSR_HDRMaster GetByPlanHdrId(int planid)
        {
            return _dbRepository.GetByPlanHdrId(planid);
        }

        public DSR_HDRMaster GetDSRHdrByCreatorIdAndPlanDate(int _creatorId, DateTime _currentdate)
        {
            return _dbRepository.GetDSRHdrByCreatorIdAndPlanDate(_creatorId, _currentdate);
        }

        public DSR_HDRMaster GetDSRHdrByEmpIdAndPlanDate(int EMP_ID, DateTime PLANDATE)
        {
            return _dbRepository.GetDSRHdrByEmpIdAndPlanDate(EMP_ID, PLANDATE);
        }

        public List<DSR_HDRMaster> GetBydsr_hdrlistCreatedId(int CREATORID)
        {
            return _dbRepository.GetBydsr_hdrlistCreatedId(CREATORID);
        }

        /// <summary>
        /// Both PLANID and PLANCODE are sent to the repository, and the int it returns is passed
        /// back without interpretation.
        /// </summary>
        public int Deletedsr_hdr(int PLANID, string PLANCODE)
        {
            return _dbRepository.Deletedsr_hdr(PLANID, PLANCODE);
        }

        /// <summary>
        /// PLANDATE, PLANINTIME and PLANTOUTTIME are separate DateTime values forwarded as given;
        /// this layer does not compare them.
        /// </summary>
        public string Rescheduledsr_hdr(int PLANID, DateTime PLANDATE, DateTime PLANINTIME, DateTime PLANTOUTTIME, string CREATEDBY, int DAYTYPEID)
        {
            return _dbRepository.Rescheduledsr_hdr(PLANID, PLANDATE, PLANINTIME, PLANTOUTTIME, CREATEDBY, DAYTYPEID);
        }

        public List<DSR_HDRMaster> GetDSR_listByUserArea(int UserId)
        {
            return _dbRepository.GetDSR_listByUserArea(UserId);
        }

        /// <summary>
        /// fromDate and toDate may be null. CREATEDBY is a string here, unlike the int creator id
        /// taken by GetBydsr_hdrlistCreatedId.
        /// </summary>
        public List<DSR_HDRMaster> Getdsr_hdrlist(string CREATEDBY, DateTime? fromDate, DateTime? toDate, string dsrType)
        {
            return _dbRepository.Getdsr_hdrlist(CREATEDBY, fromDate, toDate, dsrType);
        }

        #endregion

        /// <summary>
        /// This method sits outside the region but uses the same repository; it returns whatever
        /// header the repository finds for that date and user.
        /// </summary>
        public DSR_HDRMaster GetExistingDsrForDate(DateTime date,int userId)
        {
            return _dbRepository.GetExistingDsrForDate(date, userId);
        }

        /// <summary>
        /// getAttachedCityIds returns plain ids, while getMappedCityByPlannedId returns
        /// DSRPlannedCity objects for the same header id. getMappedCityByplanedcitiesId fetches one
        /// such object by its own id.
        /// </summary>
        public List<int> getAttachedCityIds(int dsrHdrId)
        {
            return _dbRepository.getAttachedCityIds(dsrHdrId);
        }

        public List<DSRPlannedCity> getMappedCityByPlannedId(int dsrHdrId)
        {
            return _dbRepository.getMappedCityByPlannedId(dsrHdrId);
        }

        public DSRPlannedCity getMappedCityByplanedcitiesId(int planedCityId)
        {
            return _dbRepository.getMappedCityByplanedcitiesId(planedCityId);
        }
    }
}
