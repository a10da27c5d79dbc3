using System;
using System.Data;
using System.Collections.Generic;
using BusinessObject;
using DataTables.Mvc;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class ItemDB : IItemDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void UpdateItem(PartMaster item)
        {
            throw new NotImplementedException();
        }

        public PartMaster GetByItemId(int ItemId)
        {
            throw new NotImplementedException();
        }

        public OemMaster GetOemById(int OemId)
        {
            throw new NotImplementedException();
        }

        public UmoMaster GetUmoById(int UmoId)
        {
            throw new NotImplementedException();
        }

        public VehicleTypeMaster GetVehicleTypeById(int VehicleTypeId)
        {
            throw new NotImplementedException();
        }

        public List<PartMaster> GetAllItem()
        {
            throw new NotImplementedException();
        }

        public List<PartMaster> GetAllItemByPlantId(int plantId)
        {
            throw new NotImplementedException();
        }

        public string insertSAPart(DataTable parttable)
        {
            throw new NotImplementedException();
        }

        public void updateStock(DataTable Stocktbl)
        {
            throw new NotImplementedException();
        }

        public List<PartMaster> GetAllPart_QuerableList(IDataTablesRequest requestModel, int PlantId, ref int filteredCount, ref int totalCount)
        {
            throw new NotImplementedException();
        }

        public DataSet GetItemByPlantId(int plantId)
        {
            throw new NotImplementedException();
        }

        public void UpdateItemByExcel(DataTable populatedtabel, int userId)
        {
            throw new NotImplementedException();
        }

        public void ResetpriceSupport()
        {
            throw new NotImplementedException();
        }
    }
}
