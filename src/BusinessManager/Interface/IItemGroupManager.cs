/*
 * Declares item group operations: a group header is saved or updated with its detail list. Parts
 * are reached step by step from product category to subcategory to part family to part. Filter
 * methods return items or user areas by type, page name and a data string.
 */
using System.Collections.Generic;
using BusinessObject;

namespace BusinessManager.Interface
{
  public  interface IItemGroupManager
  {
      List<ItemGroupMaster> GetAllItemGroupList(int plantid);
      List<PartFamilyMaster> GetAllPartFamilyByStatus(string status);
      List<PartMaster> GetAllPartByStatus(string status);
      List<SubCategoryMaster> GetAllSubCategoryByStatus(string status);

      string AddItemGroupDetail(ItemGroupMaster master, List<ItemGroupDetailMaster> itemGroupDetail);
      string UpdateItemGroupDetail(ItemGroupMaster master, List<ItemGroupDetailMaster> itemGroupDetail);

      ItemGroupMaster GetByitemGroupHDRId(int ItemGroupHDRId);
      List<ItemGroupDetailMaster> GetItemGroupDTLByitemGroupHDRId(int ItemGroupHDRId);
      List<SubCategoryMaster> GetSubCategoryByproductCategoryId(int productCategoryId);
      List<PartFamilyMaster> GetPartFamilyBysubCategoryId(int subCategoryId);
      List<PartMaster> GetPartBypartFamilyId(int PartFamilyId);

      /// <summary>
      /// Every filter id is nullable, so callers may pass null for any of them.
      /// </summary>
      List<PartMaster> GetItemList(int? SegmentId, int? ProductCategoryId, int? SubCategoryId, int? PartFamilyId, int? PartId, int? GroupId);
      List<ItemGroupMaster> GetAllExistingItemGroupList(int ItemGroupHDR_Id);

      List<ItemGroupMaster> GetAllItemGroupByStatus(string status);
      List<ItemGroupDetailMaster> GetAllItemDTLByFilterid(int TypeId, string PageName, string data, int userid);
      /// <summary>
      /// Overloads: six arguments with nullable segment, category and user pick this one; four
      /// arguments ending in an int user pick the one two lines down.
      /// </summary>
      List<Common_UserArea> GetAllItemDTLByFilter(int TypeId, string PageName, string data, int? SegmentId, int? CetagoryId, int? userId);
      List<PartMaster> GetAllItemPriceList_API(int? segmentId, int? cetagoryId, int? partId, int? userId);
      List<Common_UserArea> GetAllItemDTLByFilter(int TypeId, string PageName, string data, int UserId);
      bool IsItemGrpExist(string itemgroupname);
      /// <summary>
      /// InvoiceId is a string, while DealerId, CTYPEID and UserId are ints.
      /// </summary>
      List<PartMaster> GetAllPartByInvoiceid(string InvoiceId, int DealerId, int CTYPEID,int UserId);
      /// <summary>
      /// Both take the item group ids as one string and return a single int.
      /// </summary>
      int GetItemsbyItemGroupIds(string ItemGroupIds);
      int GetItemqtybyItemGroupIds(string ItemGroupIds);

  }
}
