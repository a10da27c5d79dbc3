/*
 * Forwards travel expense operations to a TravelExpenseDB created in the constructor. These cover
 * headers and their tiffin, lodging, fare, other and detail lines by trvlexpId, approvals, normed
 * values, inserts of expenses and other-expense details, and attachments. Every method passes its
 * arguments unchanged, and each non-void method returns the repository's result as is. Several
 * insert and check calls therefore return strings whose meaning the repository sets; nothing here
 * converts them.
 */
using BusinessManager.Interface;
using System;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Entities;
using DataAccess.Interface;

namespace BusinessManager.Entities
{
    public class TravelExpenseManager : ITravelExpenseManager
    {
        /// <summary>
        /// Assigned only in the constructor; no method guards against it, or its arguments, being
        /// null.
        /// </summary>
        ITravelExpenseDB _dbRepository;

        public TravelExpenseManager()
        {
            _dbRepository = new TravelExpenseDB();
        }

        public List<TravelExpHDRMaster> GetTravelExpenseByUserId(int userId)
        {
            return _dbRepository.GetTravelExpenseByUserId(userId);
        }

        /// <summary>
        /// A null fromdate or todate is forwarded as null; the manager fills in no default range.
        /// </summary>
        public List<DSR_DTLMaster> GetApprovedDSRDTLByUserId(int userId, DateTime? fromdate, DateTime? todate)
        {
            return _dbRepository.GetApprovedDSRDTLByUserId(userId, fromdate, todate);
        }

        /// <summary>
        /// The returned string comes straight from the repository and is not parsed or checked
        /// here.
        /// </summary>
        public string InsertTravelExpenses(TravelExpHDRMaster travelExpHDRMaster)
        {
            return _dbRepository.InsertTravelExpenses(travelExpHDRMaster);
        }

        public TravelExpHDRMaster GetByTravelExpId(int travelExpId)
        {
            return _dbRepository.GetByTravelExpId(travelExpId);
        }

        public List<TravelTiffinMaster> GetTiffinExpBytrvlexpId(int trvlexpId)
        {
            return _dbRepository.GetTiffinExpBytrvlexpId(trvlexpId);
        }

        public List<TravelLodgingMaster> GetLodgingExpBytrvlexpId(int trvlexpId)
        {
            return _dbRepository.GetLodgingExpBytrvlexpId(trvlexpId);
        }

        public List<TravelOtherMaster> GetOtherExpBytrvlexpId(int trvlexpId)
        {
            return _dbRepository.GetOtherExpBytrvlexpId(trvlexpId);
        }

        public List<TravelExpDetailMaster> GetTravelExpBytrvlexpId(int trvlexpId)
        {
            return _dbRepository.GetTravelExpBytrvlexpId(trvlexpId);
        }

        public List<DSR_DTLMaster> GetTravelExpDSRDTLByUserId(int userId, DateTime? fromdate, DateTime? todate)
        {
            return _dbRepository.GetTravelExpDSRDTLByUserId(userId, fromdate, todate);
        }

        public List<TravelFareMaster> GetFareBytrvlexpId(int trvlexpId)
        {
            return _dbRepository.GetFareBytrvlexpId(trvlexpId);
        }

        /// <summary>
        /// level is passed with no range check; TravelExpApprovalMaster and TravelApprovalDtlMaster
        /// carry a LEVEL field of the same int type.
        /// </summary>
        public TravelExpApprovalMaster GetApprovalBytrvlexpId(int trvlexpId, int level)
        {
            return _dbRepository.GetApprovalBytrvlexpId(trvlexpId, level);
        }

        public List<TravelExpApprovalMaster> GetTravelApprovalList(int trvlexpId)
        {
            return _dbRepository.GetTravelApprovalList(trvlexpId);
        }

        /// <summary>
        /// Returns a list of TravelExpNormedValMaster for the same trvlexpId and userId pair that
        /// GetAllowNormedValue below turns into a single result, and both keep the argument order
        /// trvlexpId then userId.
        /// </summary>
        public List<TravelExpNormedValMaster> GetTravelNormedValue(int trvlexpId, int userId)
        {
            return _dbRepository.GetTravelNormedValue(trvlexpId, userId);
        }

        public TravelExpNormedValMaster GetAllowNormedValue(int trvlexpId, int userId)
        {
            return _dbRepository.GetAllowNormedValue(trvlexpId, userId);
        }

        public List<DSR_DTLMaster> GetTravelExpById(int userId, int trvlexpId)
        {
            return _dbRepository.GetTravelExpById(userId, trvlexpId);
        }

        public string InsertOtherDtl(string dtlxml, string othrdate, string usercode, string createdBy)
        {
            return _dbRepository.InsertOtherDtl(dtlxml, othrdate, usercode, createdBy);
        }

        public List<TravelOtherMaster> TravelOtherExpBytravelCode(string trvlExpCode)
        {
            return _dbRepository.TravelOtherExpBytravelCode(trvlExpCode);
        }

        /// <summary>
        /// The argument order is otherExpId, UserId, ExpDate, while GetOtherDTLByDate below takes
        /// ExpDate first; the two int ids here can be swapped without a compile error.
        /// </summary>
        public string InsertUpdateOtherDTL(int otherExpId, int UserId, DateTime ExpDate)
        {
            return _dbRepository.InsertUpdateOtherDTL(otherExpId, UserId, ExpDate);
        }

        public List<TravelOtherDTLMaster> GetOtherDTLByDate(DateTime ExpDate, int UserId)
        {
            return _dbRepository.GetOtherDTLByDate(ExpDate, UserId);
        }

        public List<DSR_DTLMaster> GetDSRDTLByUserId(int userId, DateTime? fromdate, DateTime? todate, int trvlexpId)
        {
            return _dbRepository.GetDSRDTLByUserId(userId, fromdate, todate, trvlexpId);
        }

        /// <summary>
        /// Returns a string rather than a bool, so callers must interpret the repository's text
        /// themselves.
        /// </summary>
        public string IsTravelDateExist(int UserId, DateTime FromDate)
        {
            return _dbRepository.IsTravelDateExist(UserId, FromDate);
        }

        public List<TravelModeMaster> GetNormDTLById(int UserId)
        {
            return _dbRepository.GetNormDTLById(UserId);
        }

        public void AddTravelAttechment(TravelAttechmentMaster travelAttechment)
        {
            _dbRepository.AddTravelAttechment(travelAttechment);
        }

        /// <summary>
        /// Takes the travel expense id rather than an attachment id, so the repository receives an
        /// expense-level key for the deletion.
        /// </summary>
        public void DeleteTravelAttechment(int trvlexpid)
        {
            _dbRepository.DeleteTravelAttechment(trvlexpid);
        }

        public List<TravelAttechmentMaster> GetTravelAttechmentList(int trvlexpId)
        {
            return _dbRepository.GetTravelAttechmentList(trvlexpId);
        }
    }
}
