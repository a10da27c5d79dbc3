using System;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class TravelNormsDB : ITravelNormsDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public string AddTravelNorm(TravelNormsHDRMaster TravelNormHDRMaster, List<TravelNormsDTLMaster> TravelNormDTLMaster, List<TravelNorms_ModeMapMaster> TravelNormModeMapMaster)
        {
            throw new NotImplementedException();
        }

        public TravelNormsHDRMaster GetByTravelNormId(int TravelNormId)
        {
            throw new NotImplementedException();
        }

        public void DeleteTravelNorms(int Id)
        {
            throw new NotImplementedException();
        }

        public List<TravelNormsHDRMaster> GetAllTravelNorms()
        {
            throw new NotImplementedException();
        }

        public List<TravelComponentMaster> GetAllTravelComponetByStatus(string status, string IsCityClassComp, int TravelNormId)
        {
            throw new NotImplementedException();
        }

        public List<TravelNormsDTLMaster> GetAllTravelNormsDTLByTravelNormId(int TravelNormId)
        {
            throw new NotImplementedException();
        }

        public List<TravelNorms_ModeMapMaster> GetAllTravelNormsModeMapByTravelNormId(int TravelNorId)
        {
            throw new NotImplementedException();
        }

        public List<TravelComponentMaster> GetAllNotCityClassTravelCompByTravelNormId(int TravelNormId, string IsCityClass)
        {
            throw new NotImplementedException();
        }
    }
}
