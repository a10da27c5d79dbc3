/*
 * Gives read-only access to plants: both methods hand their argument to a PlantDB built in the
 * constructor and return its result unchanged, and this class has no insert or update path.
 */
using BusinessManager.Interface;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Entities;
using DataAccess.Interface;

namespace BusinessManager.Entities
{
    public class PlantManager : IPlantManager
    {
        IPlantDB _dbRepository;

        public PlantManager()
        {
            _dbRepository = new PlantDB();
        }

        public List<PlantMaster> GetAllPlantByStatus(string status)
        {
            return _dbRepository.GetAllPlantByStatus(status);
        }

        public PlantMaster GetPlantById(int PlantId)
        {
            return _dbRepository.GetPlantById(PlantId);
        }
    }
}
