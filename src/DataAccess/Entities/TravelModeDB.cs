using System;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class TravelModeDB : ITravelModeDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void Insert(TravelModeMaster travelModeMaster)
        {
            throw new NotImplementedException();
        }

        public void Update(TravelModeMaster travelModeMaster)
        {
            throw new NotImplementedException();
        }

        public TravelModeMaster GetByTravelModeId(int travelModeId)
        {
            throw new NotImplementedException();
        }

        public List<TravelModeMaster> GetAllTravelMode()
        {
            throw new NotImplementedException();
        }

        public bool IsTravelModeNameAllow(string travelModeName, int travelModeId)
        {
            throw new NotImplementedException();
        }

        public List<TravelModeMaster> GetAllTravelModeByStatus(string status)
        {
            throw new NotImplementedException();
        }

        public void AddTravelApprovalDegignationMapping(TravelApprovalHdrMaster travelApprovalHdrMaster, List<TravelApprovalDtlMaster> travelApprovalDtlMasterList)
        {
            throw new NotImplementedException();
        }

        public List<TravelApprovalHdrMaster> GetAllTravelApprovalDegignationMapping()
        {
            throw new NotImplementedException();
        }

        public TravelApprovalHdrMaster GetTravelApprovalDegignationMappingById(int id)
        {
            throw new NotImplementedException();
        }

        public void DeleteTravelApprovalDesignationMapping(int id)
        {
            throw new NotImplementedException();
        }

        public bool IsMappingExist(int id)
        {
            throw new NotImplementedException();
        }
    }
}
