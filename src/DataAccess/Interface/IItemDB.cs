/*
 * Declares item data operations, including DataTable-based part import, stock and Excel updates, a
 * price support reset and a DataTables paged query.
 */
using System.Data;
using System.Collections.Generic;
using BusinessObject;
using DataTables.Mvc;

namespace DataAccess.Interface
{
    public interface IItemDB
    {
        void UpdateItem(PartMaster item);
        PartMaster GetByItemId(int ItemId);
        OemMaster GetOemById(int OemId);
        UmoMaster GetUmoById(int UmoId);
        VehicleTypeMaster GetVehicleTypeById(int VehicleTypeId);
        List<PartMaster> GetAllItem();
        List<PartMaster> GetAllItemByPlantId(int plantId);
        string insertSAPart(DataTable parttable);
        void updateStock(DataTable Stocktbl);
        /// <summary>
        /// A paged listing driven by an IDataTablesRequest; filteredCount and totalCount are passed
        /// by ref so both counts come back with the page.
        /// </summary>
        List<PartMaster> GetAllPart_QuerableList(IDataTablesRequest requestModel, int PlantId, ref int filteredCount, ref int totalCount);
        DataSet GetItemByPlantId(int plantId);
        void UpdateItemByExcel(DataTable populatedtabel, int userId);
        void ResetpriceSupport();
    }
}
