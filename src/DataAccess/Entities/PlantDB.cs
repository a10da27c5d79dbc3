using System;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class PlantDB : IPlantDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public List<PlantMaster> GetAllPlantByStatus(string status)
        {
            throw new NotImplementedException();
        }

        public PlantMaster GetPlantById(int PlantId)
        {
            throw new NotImplementedException();
        }
    }
}
