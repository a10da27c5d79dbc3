/*
 * Declares data access for travel expense headers and their detail, tiffin, lodging, other, fare,
 * approval, normed-value and attachment records, along with the DSR detail rows they draw on. Each
 * child list is fetched by the travel expense id.
 */
using System;
using System.Collections.Generic;
using BusinessObject;

namespace DataAccess.Interface
{
    public interface ITravelExpenseDB
    {
        List<TravelExpHDRMaster> GetTravelExpenseByUserId(int userId);
        /// <summary>
        /// This and GetTravelExpDSRDTLByUserId take a user id and nullable from and to dates;
        /// GetDSRDTLByUserId adds a travel expense id.
        /// </summary>
        List<DSR_DTLMaster> GetApprovedDSRDTLByUserId(int userId, DateTime? fromdate, DateTime? todate);
        /// <summary>
        /// This takes only the header and returns a string.
        /// </summary>
        string InsertTravelExpenses(TravelExpHDRMaster travelExpHDRMaster);
        TravelExpHDRMaster GetByTravelExpId(int travelExpId);
        List<TravelTiffinMaster> GetTiffinExpBytrvlexpId(int trvlexpId);
        List<TravelLodgingMaster> GetLodgingExpBytrvlexpId(int trvlexpId);
        List<TravelOtherMaster> GetOtherExpBytrvlexpId(int trvlexpId);
        List<TravelExpDetailMaster> GetTravelExpBytrvlexpId(int trvlexpId);
        List<DSR_DTLMaster> GetTravelExpDSRDTLByUserId(int userId, DateTime? fromdate, DateTime? todate);
        List<TravelFareMaster> GetFareBytrvlexpId(int trvlexpId);
        /// <summary>
        /// Approval is fetched for one level of one travel expense; GetTravelApprovalList returns
        /// all of them.
        /// </summary>
        TravelExpApprovalMaster GetApprovalBytrvlexpId(int trvlexpId, int level);
        List<TravelExpApprovalMaster> GetTravelApprovalList(int trvlexpId);
        List<TravelExpNormedValMaster> GetTravelNormedValue(int trvlexpId, int userId);
        TravelExpNormedValMaster GetAllowNormedValue(int trvlexpId, int userId);
        List<DSR_DTLMaster> GetTravelExpById(int userId, int trvlexpId);
        /// <summary>
        /// The detail arrives as an XML string named dtlxml, and the date is also passed as a
        /// string.
        /// </summary>
        string InsertOtherDtl(string dtlxml, string othrdate, string usercode, string createdBy);
        List<TravelOtherMaster> TravelOtherExpBytravelCode(string trvlExpCode);
        /// <summary>
        /// This returns a string and takes a DateTime, unlike InsertOtherDtl.
        /// </summary>
        string InsertUpdateOtherDTL(int otherExpId, int UserId, DateTime ExpDate);
        List<TravelOtherDTLMaster> GetOtherDTLByDate(DateTime ExpDate, int UserId);
        List<DSR_DTLMaster> GetDSRDTLByUserId(int userId, DateTime? fromdate, DateTime? todate, int trvlexpId);
        /// <summary>
        /// The result is a string, not a bool.
        /// </summary>
        string IsTravelDateExist(int UserId, DateTime FromDate);
        List<TravelModeMaster> GetNormDTLById(int UserId);
        /// <summary>
        /// The three attachment calls follow: add takes one record, while delete and list key on
        /// the travel expense id.
        /// </summary>
        void AddTravelAttechment(TravelAttechmentMaster travelAttechment);
        void DeleteTravelAttechment(int trvlexpid);
        List<TravelAttechmentMaster> GetTravelAttechmentList(int trvlexpId);
    }
}
