/*
 * Reads plants by status or by id.
 */
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class PlantDB : IPlantDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public List<PlantMaster> GetAllPlantByStatus(string status)
        {
            return _context.PlantMaster.Where(p => p.STATUS == status).ToList();
        }

        public PlantMaster GetPlantById(int PlantId)
        {
            return _context.PlantMaster.FirstOrDefault(p => p.PLANT_ID == PlantId);
        }
    }
}
