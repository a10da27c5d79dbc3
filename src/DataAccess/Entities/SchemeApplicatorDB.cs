using System;
using System.Data;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class SchemeApplicatorDB : ISchemeApplicatorDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public string AddSchemeApplicator(SchemeHDRMaster SCHEMEHDR, List<SchemePartyDetailMaster> SCHEMEDEALERDTL, List<SchemeItemDetailMaster> SCHEMEITEMDTL, List<SchemeSlabDetailMaster> SCHEMESLABDTL, List<SchemeItemGroupMaster> SchemeItemGroupList, List<SchemePartyGroupMaster> SchemePartyGroupList, string ActionName, int User_Id, string SchemeCode)
        {
            throw new NotImplementedException();
        }

        public void UpdateScheme(SchemeHDRMaster schemehdr)
        {
            throw new NotImplementedException();
        }

        public SchemeHDRMaster GetBySchemHDRId(int Scheme_Id)
        {
            throw new NotImplementedException();
        }

        public List<SchemePartyDetailMaster> GetSchemePartyDetailBySchemeId(int Scheme_Id)
        {
            throw new NotImplementedException();
        }

        public List<SchemeItemDetailMaster> GetSchemeItemDetailBySchemeId(int Scheme_Id)
        {
            throw new NotImplementedException();
        }

        public List<SchemeSlabDetailMaster> GetSchemeSlabDetailBySchemeId(int Scheme_Id)
        {
            throw new NotImplementedException();
        }

        public DataTable CheckDealerPartExist(int ApplyonId, string DealerIds, string ItemIds)
        {
            throw new NotImplementedException();
        }

        public List<SchemeItemGroupMaster> GetSchemeItemGroupList(int schemeId)
        {
            throw new NotImplementedException();
        }

        public List<SchemePartyGroupMaster> GetSchemePartyGroupList(int schemeId)
        {
            throw new NotImplementedException();
        }

        public List<SchemeHDRMaster> GetAllSchemeHDRList(int ScreenNo, int User_Id)
        {
            throw new NotImplementedException();
        }

        public List<SchemeApplyMaster> GetAllSchemeApplyList(string Status)
        {
            throw new NotImplementedException();
        }

        public SalesOrderDetailMaster GetItemLineDiscount(int PARTID, int FROMID, int PROSPECTTYPRID, float PARTQTY, string dataFor)
        {
            throw new NotImplementedException();
        }

        public bool IsSchemeNameAllow(string schemename, int schemeId)
        {
            throw new NotImplementedException();
        }

        public List<SchemeHDRMaster> GetSchemeHDRListByDealerId(int DealerId, string datafor)
        {
            throw new NotImplementedException();
        }
    }
}
