/*
 * Serves item group maintenance and the lookups that feed it: the category, sub-category, part
 * family and part chains, item lists, filter lists and price lists. Every method hands its
 * arguments unchanged to the method of the same name on an ItemGroupMasterDB repository created in
 * the constructor, and returns that method's result. Nothing is validated or caught here. Null
 * filters, empty strings and repository exceptions pass straight through. The manager keeps no
 * state of its own beyond the one repository.
 */
using BusinessManager.Interface;
using DataAccess.Interface;
using DataAccess.Entities;
using BusinessObject;
using System.Collections.Generic;

namespace BusinessManager.Entities
{
    public class ItemGroupManager : IItemGroupManager
    {
        /// <summary>
        /// Set only by the constructor, so each ItemGroupManager always uses its own
        /// ItemGroupMasterDB instance.
        /// </summary>
        IItemGroupMasterDB _dbRepository;
        public ItemGroupManager()
        {
            _dbRepository = new ItemGroupMasterDB();
        }
        /// <summary>
        /// The header and its detail rows travel together in one call. The returned string comes
        /// from the repository.
        /// </summary>
        public string AddItemGroupDetail(ItemGroupMaster master, List<ItemGroupDetailMaster> itemGroupDetail)
        {
            return _dbRepository.AddItemGroupDetail(master, itemGroupDetail);
        }
        /// <summary>
        /// Takes the same header-plus-detail pair as AddItemGroupDetail, so callers build both
        /// before updating.
        /// </summary>
        public string UpdateItemGroupDetail(ItemGroupMaster master, List<ItemGroupDetailMaster> itemGroupDetail)
        {
            return _dbRepository.UpdateItemGroupDetail(master, itemGroupDetail);
        }
        public ItemGroupMaster GetByitemGroupHDRId(int ItemGroupHDRId)
        {
            return _dbRepository.GetByitemGroupHDRId(ItemGroupHDRId);
        }
        public List<ItemGroupDetailMaster> GetItemGroupDTLByitemGroupHDRId(int ItemGroupHDRId)
        {
            return _dbRepository.GetItemGroupDTLByitemGroupHDRId(ItemGroupHDRId);
        }
        public List<SubCategoryMaster> GetSubCategoryByproductCategoryId(int productCategoryId)
        {
            return _dbRepository.GetSubCategoryByproductCategoryId(productCategoryId);
        }
        public List<PartFamilyMaster> GetPartFamilyBysubCategoryId(int subCategoryId)
        {
            return _dbRepository.GetPartFamilyBysubCategoryId(subCategoryId);
        }
        public List<PartMaster> GetPartBypartFamilyId(int PartFamilyId)
        {
            return _dbRepository.GetPartBypartFamilyId(PartFamilyId);
        }
        /// <summary>
        /// Each of the six nullable filters is forwarded in this exact order, null included. How a
        /// null filter narrows or widens the result is decided by the repository.
        /// </summary>
        public List<PartMaster> GetItemList(int? SegmentId, int? ProductCategoryId, int? SubCategoryId, int? PartFamilyId, int? PartId, int? GroupId)
        {
            return _dbRepository.GetItemList(SegmentId, ProductCategoryId, SubCategoryId, PartFamilyId, PartId, GroupId);
        }
        /// <summary>
        /// The ids arrive as one string and are not split or checked here. The int is the
        /// repository's result unchanged.
        /// </summary>
        public int GetItemsbyItemGroupIds(string ItemGroupIds)
        {
            return _dbRepository.GetItemsbyItemGroupIds(ItemGroupIds);
        }
        public int GetItemqtybyItemGroupIds(string ItemGroupIds)
        {
            return _dbRepository.GetItemqtybyItemGroupIds(ItemGroupIds);
        }
        public List<ItemGroupMaster> GetAllItemGroupList(int plantid)
        {
            return _dbRepository.GetAllItemGroupList(plantid);
        }
        public List<PartFamilyMaster> GetAllPartFamilyByStatus(string status)
        {
            return _dbRepository.GetAllPartFamilyByStatus(status);
        }
        public List<PartMaster> GetAllPartByStatus(string status)
        {
            return _dbRepository.GetAllPartByStatus(status);
        }
        public List<SubCategoryMaster> GetAllSubCategoryByStatus(string status)
        {
            return _dbRepository.GetAllSubCategoryByStatus(status);
        }
        public List<ItemGroupMaster> GetAllExistingItemGroupList(int ItemGroupHDR_Id)
        {
            return _dbRepository.GetAllExistingItemGroupList(ItemGroupHDR_Id);
        }
        public List<ItemGroupMaster> GetAllItemGroupByStatus(string status)
        {
            return _dbRepository.GetAllItemGroupByStatus(status);

        }
        /// <summary>
        /// Same four arguments as the first GetAllItemDTLByFilter overload, but it calls a
        /// different repository method and returns detail rows rather than Common_UserArea entries.
        /// </summary>
        public List<ItemGroupDetailMaster> GetAllItemDTLByFilterid(int TypeId, string PageName, string data, int userid)
        {
            return _dbRepository.GetAllItemDTLByFilterid(TypeId, PageName, data, userid);
        }

        public List<Common_UserArea> GetAllItemDTLByFilter(int TypeId, string PageName, string data, int UserId)
        {
            return _dbRepository.GetAllItemDTLByFilter(TypeId, PageName, data, UserId);
        }

        /// <summary>
        /// The name string is forwarded without trimming or case change, so any matching rules live
        /// in the repository.
        /// </summary>
        public bool IsItemGrpExist(string itemgroupname)
        {
            return _dbRepository.IsItemGrpExist(itemgroupname);
        }
        /// <summary>
        /// InvoiceId is taken as a string here and passed on as one, alongside the dealer, CTYPEID
        /// and user ids.
        /// </summary>
        public List<PartMaster> GetAllPartByInvoiceid(string InvoiceId, int DealerId, int CTYPEID, int UserId)
        {
            return _dbRepository.GetAllPartByInvoiceid(InvoiceId, DealerId, CTYPEID, UserId);
        }


        /// <summary>
        /// An overload of GetAllItemDTLByFilter chosen by its longer argument list. It adds
        /// nullable segment and category ids and makes the user id nullable, each forwarded
        /// unchanged.
        /// </summary>
        public List<Common_UserArea> GetAllItemDTLByFilter(int TypeId, string PageName, string data, int? SegmentId, int? CetagoryId, int? userId)
        {
            return _dbRepository.GetAllItemDTLByFilter(TypeId, PageName, data, SegmentId, CetagoryId, userId);
        }

        /// <summary>
        /// All four ids are nullable and reach the repository in the order segment, category, part,
        /// user.
        /// </summary>
        public List<PartMaster> GetAllItemPriceList_API(int? segmentId, int? cetagoryId, int? partId, int? userId)
        {
            return _dbRepository.GetAllItemPriceList_API(segmentId, cetagoryId, partId, userId);
        }
    }
}
