/*
 * Detail-line operations for DSR plans, each delegated to a DSR_DTLDB repository built in the
 * constructor. Lines can be read by id, by plan detail id or through the view lookup, and listed
 * all at once, by plan code, by plan id, or by plan id and user. They can be written singly, saved
 * as a batch with their header through insertdsrhdrdtl, or approved in bulk through ApproveDSRDTL.
 */
using BusinessManager.Interface;
using BusinessObject;
using DataAccess.Entities;
using DataAccess.Interface;
using System.Collections.Generic;

namespace BusinessManager.Entities
{
    public class DSR_DTLManager : IDSR_DTLManager
    {
        IDSR_DTLDB _dbRepository;
        public DSR_DTLManager()
        {
            _dbRepository = new DSR_DTLDB();
        }


        #region DSR_DTLMaster

        public void Insert(DSR_DTLMaster dsrdtlmaster)
        {
            _dbRepository.Insert(dsrdtlmaster);
        }

        public void Update(DSR_DTLMaster dsrdtlmaster)
        {
            _dbRepository.Update(dsrdtlmaster);
        }

        /// <summary>
        /// PLANID is passed separately from the detail object; the string returned is the
        /// repository's reply.
        /// </summary>
        public string UPDSiglesdr(DSR_DTLMaster dsrdtlmaster, int PLANID)
        {
            return _dbRepository.UPDSiglesdr(dsrdtlmaster, PLANID);
        }

        public List<DSR_DTLMaster> GetAlldsr_dtllist()
        {
            return _dbRepository.GetAlldsr_dtllist();
        }

        public DSR_DTLMaster GetPlandtlByPlanDtlId(int plandtlId)
        {
            return _dbRepository.GetPlandtlByPlanDtlId(plandtlId);
        }

        /// <summary>
        /// Overload of the parameterless GetAlldsr_dtllist that narrows the list to one PLANCODE.
        /// </summary>
        public List<DSR_DTLMaster> GetAlldsr_dtllist(string PLANCODE)
        {
            return _dbRepository.GetAlldsr_dtllist(PLANCODE);
        }


        #endregion
        #region DSR_DTLMaster

        /// <summary>
        /// The header and its detail list are saved in one repository call. ationtype, empId and
        /// dsrType go through unchanged, and the returned string is the repository's message.
        /// </summary>
        public string insertdsrhdrdtl(DSR_HDRMaster dsrhdrMaster, List<DSR_DTLMaster> dsrdtlMasterList, int ationtype, int empId, string dsrType)
        {
            return _dbRepository.insertdsrhdrdtl(dsrhdrMaster, dsrdtlMasterList, ationtype, empId, dsrType);
        }

        /// <summary>
        /// Of the two overloads, this one adds USERID to the PLANID filter, while the next one uses
        /// PLANID alone.
        /// </summary>
        public List<DSR_DTLMaster> Getdsr_dtllist(int PLANID, int USERID)
        {
            return _dbRepository.Getdsr_dtllist(PLANID, USERID);
        }

        public List<DSR_DTLMaster> Getdsr_dtllist(int PLANID)
        {
            return _dbRepository.Getdsr_dtllist(PLANID);
        }

        /// <summary>
        /// mode is passed through unchanged; the manager does not check its value or the list
        /// contents.
        /// </summary>
        public string ApproveDSRDTL(List<DSR_DTLMaster> dsrDTLList, int userId, string mode)
        {
            return _dbRepository.ApproveDSRDTL(dsrDTLList, userId, mode);
        }

        public DSR_DTLMaster GetById(int id)
        {
            return _dbRepository.GetById(id);
        }

        public DSR_DTLMaster GetdsrdtlByDsrDtlId_View(int DsrDtlId)
        {
            return _dbRepository.GetdsrdtlByDsrDtlId_View(DsrDtlId);
        }

        #endregion

    }
}
