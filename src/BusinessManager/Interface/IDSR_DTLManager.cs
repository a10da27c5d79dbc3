/*
 * Declares operations on DSR detail rows: single-row insert and update, and saving a header with
 * its whole row list in one call. It also covers listing rows by plan id, code or user, and
 * approving a list of rows for one user.
 */
using BusinessObject;
using System.Collections.Generic;

namespace BusinessManager.Interface
{
  public  interface IDSR_DTLManager
  {
      void Insert(DSR_DTLMaster dsrdtlmaster);
      void Update(DSR_DTLMaster dsrdtlmaster);
      string UPDSiglesdr(DSR_DTLMaster dsrdtlmaster, int PLANID);
      List<DSR_DTLMaster> GetAlldsr_dtllist();
      List<DSR_DTLMaster> GetAlldsr_dtllist(string PLANCODE);
      DSR_DTLMaster GetPlandtlByPlanDtlId(int planDTlId);
      string insertdsrhdrdtl(DSR_HDRMaster dsrhdrMaster, List<DSR_DTLMaster> dsrdtlMasterList, int ationtype, int empId, string dsrType);
      List<DSR_DTLMaster> Getdsr_dtllist(int PLANID, int USERID);
      /// <summary>
      /// The two Getdsr_dtllist overloads differ only in the extra user id, so two ints pick the
      /// one above.
      /// </summary>
      List<DSR_DTLMaster> Getdsr_dtllist(int PLANID);
      string ApproveDSRDTL(List<DSR_DTLMaster> dsrDTLList, int userId, string mode);
      DSR_DTLMaster GetById(int id);
      DSR_DTLMaster GetdsrdtlByDsrDtlId_View(int DsrDtlId);
  }
}
