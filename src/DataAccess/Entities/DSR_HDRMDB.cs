using System;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class DSR_HDRMDB : IDSR_HDRMDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void Insert(DSR_HDRMaster dsrhdrmaster)
        {
            throw new NotImplementedException();
        }

        public void Update(DSR_HDRMaster dsrhdrmaster)
        {
            throw new NotImplementedException();
        }

        public List<DSR_HDRMaster> GetBydsr_hdrlist()
        {
            throw new NotImplementedException();
        }

        public DSR_HDRMaster GetByPlanHdrId(int planid)
        {
            throw new NotImplementedException();
        }

        public DSR_HDRMaster GetDSRHdrByCreatorIdAndPlanDate(int _creatorId, DateTime _currentdate)
        {
            throw new NotImplementedException();
        }

        public DSR_HDRMaster GetDSRHdrByEmpIdAndPlanDate(int EMP_ID, DateTime PLANDATE)
        {
            throw new NotImplementedException();
        }

        public List<DSR_HDRMaster> GetBydsr_hdrlistCreatedId(int CREATORID)
        {
            throw new NotImplementedException();
        }

        public int Deletedsr_hdr(int PLANID, string PLANCODE)
        {
            throw new NotImplementedException();
        }

        public string Rescheduledsr_hdr(int PLANID, DateTime PLANDATE, DateTime PLANINTIME, DateTime PLANTOUTTIME, string CREATEDBY, int DAYTYPEID)
        {
            throw new NotImplementedException();
        }

        public List<DSR_HDRMaster> GetDSR_listByUserArea(int UserId)
        {
            throw new NotImplementedException();
        }

        public List<DSR_HDRMaster> Getdsr_hdrlist(string CREATEDBY, DateTime? fromDate, DateTime? toDate, string dsrType)
        {
            throw new NotImplementedException();
        }

        public DSR_HDRMaster GetExistingDsrForDate(DateTime date,int userId)
        {
            throw new NotImplementedException();
        }

        public List<int> getAttachedCityIds(int dsrHdrId)
        {
            throw new NotImplementedException();
        }

        public List<DSRPlannedCity> getMappedCityByPlannedId(int dsrHdrId)
        {
            throw new NotImplementedException();
        }

        public DSRPlannedCity getMappedCityByplanedcitiesId(int planedCityId)
        {
            throw new NotImplementedException();
        }
    }
}
