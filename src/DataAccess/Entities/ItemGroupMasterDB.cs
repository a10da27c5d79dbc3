using System;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class ItemGroupMasterDB : IItemGroupMasterDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public string AddItemGroupDetail(ItemGroupMaster master, List<ItemGroupDetailMaster> itemGroupDetail)
        {
            throw new NotImplementedException();
        }

        public string UpdateItemGroupDetail(ItemGroupMaster master, List<ItemGroupDetailMaster> itemGroupDetail)
        {
            throw new NotImplementedException();
        }

        public ItemGroupMaster GetByitemGroupHDRId(int ItemGroupHDRId)
        {
            throw new NotImplementedException();
        }

        public List<ItemGroupDetailMaster> GetItemGroupDTLByitemGroupHDRId(int ItemGroupHDRId)
        {
            throw new NotImplementedException();
        }

        public List<SubCategoryMaster> GetSubCategoryByproductCategoryId(int productCategoryId)
        {
            throw new NotImplementedException();
        }

        public List<PartFamilyMaster> GetPartFamilyBysubCategoryId(int subCategoryId)
        {
            throw new NotImplementedException();
        }

        public List<PartMaster> GetPartBypartFamilyId(int PartFamilyId)
        {
            throw new NotImplementedException();
        }

        public List<PartMaster> GetItemList(int? SegmentId, int? ProductCategoryId, int? SubCategoryId, int? PartFamilyId, int? PartId, int? GroupId)
        {
            throw new NotImplementedException();
        }

        public int GetItemsbyItemGroupIds(string ItemGroupIds)
        {
            throw new NotImplementedException();
        }

        public int GetItemqtybyItemGroupIds(string ItemGroupIds)
        {
            throw new NotImplementedException();
        }

        public List<ItemGroupMaster> GetAllItemGroupList(int plantid)
        {
            throw new NotImplementedException();
        }

        public List<PartFamilyMaster> GetAllPartFamilyByStatus(string status)
        {
            throw new NotImplementedException();
        }

        public List<PartMaster> GetAllPartByStatus(string status)
        {
            throw new NotImplementedException();
        }

        public List<SubCategoryMaster> GetAllSubCategoryByStatus(string status)
        {
            throw new NotImplementedException();
        }

        public List<ItemGroupMaster> GetAllExistingItemGroupList(int ItemGroupHDR_Id)
        {
            throw new NotImplementedException();
        }

        public List<ItemGroupMaster> GetAllItemGroupByStatus(string status)
        {
            throw new NotImplementedException();
        }

        public List<ItemGroupDetailMaster> GetAllItemDTLByFilterid(int TypeId, string PageName, string data, int userid)
        {
            throw new NotImplementedException();
        }

        public List<Common_UserArea> GetAllItemDTLByFilter(int TypeId, string PageName, string data, int UserId)
        {
            throw new NotImplementedException();
        }

        public bool IsItemGrpExist(string itemgroupname)
        {
            throw new NotImplementedException();
        }

        public List<PartMaster> GetAllPartByInvoiceid(string InvoiceId, int DealerId, int CTYPEID, int UserId)
        {
            throw new NotImplementedException();
        }

        public List<Common_UserArea> GetAllItemDTLByFilter(int TypeId, string PageName, string data, int? SegmentId, int? CetagoryId, int? userId)
        {
            throw new NotImplementedException();
        }

        public List<PartMaster> GetAllItemPriceList_API(int? segmentId, int? cetagoryId, int? partId, int? userId)
        {
            throw new NotImplementedException();
        }
    }
}
