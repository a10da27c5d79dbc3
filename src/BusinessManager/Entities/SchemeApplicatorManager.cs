/*
 * Passes scheme setup and lookup calls straight to its own scheme repository. It covers saving a
 * scheme with all its parts, reading the header, party, item, slab and group lists back by scheme
 * id, and a few checks and lookups. The class adds no logic, so every rule and result comes from
 * the repository.
 */
using BusinessObject;
using DataAccess.Entities;
using DataAccess.Interface;
using System;
using System.Collections.Generic;
using BusinessManager.Interface;
using System.Data;

namespace BusinessManager.Entities
{
    public class SchemeApplicatorManager : ISchemeApplicatorManager
    {
        /// <summary>
        /// The only collaborator, created in the constructor and used by every method.
        /// </summary>
        private ISchemeApplicatorDB _dbRepository;
        public SchemeApplicatorManager()
        {
            _dbRepository = new SchemeApplicatorDB();
        }

        /// <summary>
        /// Header, party, item, slab and both group lists go to the repository in one call, along
        /// with the action name, user id and scheme code. The repository's string result is
        /// returned unchanged.
        /// </summary>
        public string AddSchemeApplicator(SchemeHDRMaster SCHEMEHDR, List<SchemePartyDetailMaster> SCHEMEDEALERDTL, List<SchemeItemDetailMaster> SCHEMEITEMDTL, List<SchemeSlabDetailMaster> SCHEMESLABDTL, List<SchemeItemGroupMaster> SchemeItemGroupList, List<SchemePartyGroupMaster> SchemePartyGroupList, string ActionName, int User_Id, String SchemeCode)
        {
            return _dbRepository.AddSchemeApplicator(SCHEMEHDR, SCHEMEDEALERDTL, SCHEMEITEMDTL, SCHEMESLABDTL, SchemeItemGroupList, SchemePartyGroupList, ActionName, User_Id, SchemeCode);
        }
        public void UpdateScheme(SchemeHDRMaster schemehdr)
        {
            _dbRepository.UpdateScheme(schemehdr);
        }
        public SchemeHDRMaster GetBySchemeHDRId(int Scheme_Id)
        {
            return _dbRepository.GetBySchemHDRId(Scheme_Id);
        }

        public List<SchemePartyDetailMaster> GetSchemePartyDetailBySchemeId(int Scheme_Id)
        {
            return _dbRepository.GetSchemePartyDetailBySchemeId(Scheme_Id);
        }
        public List<SchemeItemDetailMaster> GetSchemeItemDetailBySchemeId(int Scheme_Id)
        {
            return _dbRepository.GetSchemeItemDetailBySchemeId(Scheme_Id);
        }
        public List<SchemeSlabDetailMaster> GetSchemeSlabDetailBySchemeId(int Scheme_Id)
        {
            return _dbRepository.GetSchemeSlabDetailBySchemeId(Scheme_Id);
        }
        /// <summary>
        /// Dealer and item ids arrive as single strings and are handed on unparsed, with the
        /// apply-on id, and the repository's DataTable comes back as is.
        /// </summary>
        public DataTable CheckDealerPartExist(int ApplyonId, string DealerIds, string ItemIds)
        {
            return _dbRepository.CheckDealerPartExist(ApplyonId, DealerIds, ItemIds);
        }
        public List<SchemeItemGroupMaster> GetSchemeItemGroupList(int schemeId)
        {
            return _dbRepository.GetSchemeItemGroupList(schemeId);
        }
        public List<SchemePartyGroupMaster> GetSchemePartyGroupList(int schemeId)
        {
            return _dbRepository.GetSchemePartyGroupList(schemeId);
        }
        /// <summary>
        /// Screen number and user id are passed through, so any per-screen or per-user selection
        /// happens in the repository.
        /// </summary>
        public List<SchemeHDRMaster> GetAllSchemeHDRList(int ScreenNo, int User_Id)
        {
            return _dbRepository.GetAllSchemeHDRList(ScreenNo, User_Id);
        }
        public List<SchemeApplyMaster> GetAllSchemeApplyList(string Status)
        {
            return _dbRepository.GetAllSchemeApplyList(Status);
        }

        /// <summary>
        /// Returns the repository's detail record for the given part, from-id, prospect type and
        /// quantity. dataFor defaults to an empty string.
        /// </summary>
        public SalesOrderDetailMaster GetItemLineDiscount(int PARTID, int FROMID, int PROSPECTTYPRID, float PARTQTY, string dataFor = "")
        {
            return _dbRepository.GetItemLineDiscount(PARTID, FROMID, PROSPECTTYPRID, PARTQTY, dataFor);
        }

        public bool IsSchemeNameAllow(string schemename, int schemeId)
        {
            return _dbRepository.IsSchemeNameAllow(schemename, schemeId);
        }
        /// <summary>
        /// datafor defaults to an empty string and is passed on with the dealer id.
        /// </summary>
        public List<SchemeHDRMaster> GetSchemeHDRListByDealerId(int DealerId, string datafor = "")
        {
            return _dbRepository.GetSchemeHDRListByDealerId(DealerId, datafor);
        }
    }
}
