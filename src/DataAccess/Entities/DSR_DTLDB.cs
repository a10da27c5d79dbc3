using System;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class DSR_DTLDB : IDSR_DTLDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void Insert(DSR_DTLMaster dsrdtlmaster)
        {
            throw new NotImplementedException();
        }

        public void Update(DSR_DTLMaster dsrdtlmaster)
        {
            throw new NotImplementedException();
        }

        public string UPDSiglesdr(DSR_DTLMaster dsrdtlmaster, int PLANID)
        {
            throw new NotImplementedException();
        }

        public List<DSR_DTLMaster> GetAlldsr_dtllist()
        {
            throw new NotImplementedException();
        }

        public DSR_DTLMaster GetPlandtlByPlanDtlId(int plandtlId)
        {
            throw new NotImplementedException();
        }

        public List<DSR_DTLMaster> GetAlldsr_dtllist(string PLANCODE)
        {
            throw new NotImplementedException();
        }

        public string insertdsrhdrdtl(DSR_HDRMaster dsrhdrMaster, List<DSR_DTLMaster> dsrdtlMasterList, int ationtype, int empId, string dsrType)
        {
            throw new NotImplementedException();
        }

        public List<DSR_DTLMaster> Getdsr_dtllist(int PLANID, int USERID)
        {
            throw new NotImplementedException();
        }

        public List<DSR_DTLMaster> Getdsr_dtllist(int PLANID)
        {
            throw new NotImplementedException();
        }

        public string ApproveDSRDTL(List<DSR_DTLMaster> dsrDTLList, int userId, string mode)
        {
            throw new NotImplementedException();
        }

        public DSR_DTLMaster GetById(int id)
        {
            throw new NotImplementedException();
        }

        public DSR_DTLMaster GetdsrdtlByDsrDtlId_View(int DsrDtlId)
        {
            throw new NotImplementedException();
        }
    }
}
