using System;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class TravelExpenseDB : ITravelExpenseDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public List<TravelExpHDRMaster> GetTravelExpenseByUserId(int userId)
        {
            throw new NotImplementedException();
        }

        public List<DSR_DTLMaster> GetApprovedDSRDTLByUserId(int userId, DateTime? fromdate, DateTime? todate)
        {
            throw new NotImplementedException();
        }

        public string InsertTravelExpenses(TravelExpHDRMaster travelExpHDRMaster)
        {
            throw new NotImplementedException();
        }

        public TravelExpHDRMaster GetByTravelExpId(int travelExpId)
        {
            throw new NotImplementedException();
        }

        public List<TravelTiffinMaster> GetTiffinExpBytrvlexpId(int trvlexpId)
        {
            throw new NotImplementedException();
        }

        public List<TravelLodgingMaster> GetLodgingExpBytrvlexpId(int trvlexpId)
        {
            throw new NotImplementedException();
        }

        public List<TravelOtherMaster> GetOtherExpBytrvlexpId(int trvlexpId)
        {
            throw new NotImplementedException();
        }

        public List<TravelExpDetailMaster> GetTravelExpBytrvlexpId(int trvlexpId)
        {
            throw new NotImplementedException();
        }

        public List<DSR_DTLMaster> GetTravelExpDSRDTLByUserId(int userId, DateTime? fromdate, DateTime? todate)
        {
            throw new NotImplementedException();
        }

        public List<TravelFareMaster> GetFareBytrvlexpId(int trvlexpId)
        {
            throw new NotImplementedException();
        }

        public TravelExpApprovalMaster GetApprovalBytrvlexpId(int trvlexpId, int level)
        {
            throw new NotImplementedException();
        }

        public List<TravelExpApprovalMaster> GetTravelApprovalList(int trvlexpId)
        {
            throw new NotImplementedException();
        }

        public List<TravelExpNormedValMaster> GetTravelNormedValue(int trvlexpId, int userId)
        {
            throw new NotImplementedException();
        }

        public TravelExpNormedValMaster GetAllowNormedValue(int trvlexpId, int userId)
        {
            throw new NotImplementedException();
        }

        public List<DSR_DTLMaster> GetTravelExpById(int userId, int trvlexpId)
        {
            throw new NotImplementedException();
        }

        public string InsertOtherDtl(string dtlxml, string othrdate, string usercode, string createdBy)
        {
            throw new NotImplementedException();
        }

        public List<TravelOtherMaster> TravelOtherExpBytravelCode(string trvlExpCode)
        {
            throw new NotImplementedException();
        }

        public string InsertUpdateOtherDTL(int otherExpId, int UserId, DateTime ExpDate)
        {
            throw new NotImplementedException();
        }

        public List<TravelOtherDTLMaster> GetOtherDTLByDate(DateTime ExpDate, int UserId)
        {
            throw new NotImplementedException();
        }

        public List<DSR_DTLMaster> GetDSRDTLByUserId(int userId, DateTime? fromdate, DateTime? todate, int trvlexpId)
        {
            throw new NotImplementedException();
        }

        public string IsTravelDateExist(int UserId, DateTime FromDate)
        {
            throw new NotImplementedException();
        }

        public List<TravelModeMaster> GetNormDTLById(int UserId)
        {
            throw new NotImplementedException();
        }

        public void AddTravelAttechment(TravelAttechmentMaster travelAttechment)
        {
            throw new NotImplementedException();
        }

        public void DeleteTravelAttechment(int trvlexpid)
        {
            throw new NotImplementedException();
        }

        public List<TravelAttechmentMaster> GetTravelAttechmentList(int trvlexpId)
        {
            throw new NotImplementedException();
        }
    }
}
