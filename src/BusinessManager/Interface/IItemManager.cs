/*
 * Declares part reads by id or plant, and update. It also covers lookups of OEM, unit and vehicle
 * type records, and bulk writes from DataTables for parts, stock and spreadsheet updates.
 */
using System.Collections.Generic;
using BusinessObject;
using System.Data;
using DataTables.Mvc;

namespace BusinessManager.Interface
{
    public interface IItemManager
    {
        List<PartMaster> GetAllItem();
        List<PartMaster> GetAllItemByPlantId(int plantId);
        void UpdateItem(PartMaster item);
        PartMaster GetByItemId(int ItemId);
        OemMaster GetOemById(int OemId);
        UmoMaster GetUmoById(int UmoId);
        VehicleTypeMaster GetVehicleTypeById(int VehicleTypeId);
        string insertSAPart(DataTable parttable);
        void updateStock(DataTable Stocktbl);
        /// <summary>
        /// Pages parts for a DataTables.Mvc request. filteredCount and totalCount are ref, so the
        /// caller passes variables the method can write counts into.
        /// </summary>
        List<PartMaster> GetAllPart_QuerableList(IDataTablesRequest requestModel, int PlantId, ref int filteredCount, ref int totalCount);
        DataSet GetItemByPlantId(int plantId);
        void UpdateItemByExcel(DataTable populatedtabel, int userId);
        void ResetpriceSupport();
    }
}
