/*
 * Declares two PlantMaster lookups: a list filtered by a status string and a single plant by id.
 */
using System.Collections.Generic;
using BusinessObject;

namespace DataAccess.Interface
{
    public interface IPlantDB
    {
        List<PlantMaster> GetAllPlantByStatus(string status);
        PlantMaster GetPlantById(int PlantId);
    }
}
