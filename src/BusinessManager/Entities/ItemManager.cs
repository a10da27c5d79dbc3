/*
 * Handles item (part) records for the business layer: single and full lookups, per-plant lists,
 * SAP part and stock loads from DataTables, Excel-driven updates, and paged lists for a DataTables
 * grid. Each method forwards its arguments to the method of the same name on an ItemDB repository
 * built in the constructor and returns its result, adding no logic of its own.
 */
using BusinessObject;
using System.Collections.Generic;
using BusinessManager.Interface;
using DataAccess.Interface;
using DataAccess.Entities;
using System.Data;

namespace BusinessManager.Entities
{
    public class ItemManager : IItemManager
    {
        /// <summary>
        /// Assigned once in the constructor, and every call on this instance uses that ItemDB.
        /// </summary>
        IItemDB _dbRepository;
        public ItemManager()
        {
            _dbRepository = new ItemDB();
        }

        public void UpdateItem(PartMaster item)
        {
            _dbRepository.UpdateItem(item);
        }

        public PartMaster GetByItemId(int ItemId)
        {
            return _dbRepository.GetByItemId(ItemId);
        }

        public OemMaster GetOemById(int OemId)
        {
            return _dbRepository.GetOemById(OemId);
        }

        public UmoMaster GetUmoById(int UmoId)
        {
            return _dbRepository.GetUmoById(UmoId);
        }

        public VehicleTypeMaster GetVehicleTypeById(int VehicleTypeId)
        {
            return _dbRepository.GetVehicleTypeById(VehicleTypeId);
        }

        public List<PartMaster> GetAllItem()
        {
            return _dbRepository.GetAllItem();
        }

        public List<PartMaster> GetAllItemByPlantId(int plantId)
        {
            return _dbRepository.GetAllItemByPlantId(plantId);
        }


        /// <summary>
        /// The DataTable is a reference type, so the repository receives the caller's own table
        /// object, not a copy.
        /// </summary>
        public string insertSAPart(DataTable parttable)
        {
            return _dbRepository.insertSAPart(parttable);
        }

        public void updateStock(DataTable Stocktbl)
        {
            _dbRepository.updateStock(Stocktbl);
        }

        /// <summary>
        /// The ref counts are passed through, so whatever the repository writes into filteredCount
        /// and totalCount is what the caller sees afterwards.
        /// </summary>
        public List<PartMaster> GetAllPart_QuerableList(DataTables.Mvc.IDataTablesRequest requestModel, int PlantId, ref int filteredCount, ref int totalCount)
        {
            return _dbRepository.GetAllPart_QuerableList(requestModel, PlantId, ref filteredCount, ref totalCount);
        }

        public DataSet GetItemByPlantId(int plantId)
        {
            return _dbRepository.GetItemByPlantId(plantId);
        }

        /// <summary>
        /// Forwards the caller's table and the user id; nothing is returned, so failures surface
        /// only as exceptions.
        /// </summary>
        public void UpdateItemByExcel(DataTable populatedtabel, int userId)
        {
            _dbRepository.UpdateItemByExcel(populatedtabel, userId);
        }

        /// <summary>
        /// Takes no input and returns nothing; the whole effect lies in the repository call.
        /// </summary>
        public void ResetpriceSupport()
        {
            _dbRepository.ResetpriceSupport();
        }


    }
}
