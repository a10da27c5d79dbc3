/*
 * Maintains item groups and resolves parts through the hierarchy part → family → subcategory →
 * category → segment. Each group has a header and detail rows pointing at a subcategory, a part
 * family or a part. GetItemList is the shared filtered query: part lookups and group item counts
 * call it with different filters set. AddItemGroupDetail serves both create and update: it checks
 * the name, saves the header and replaces all its details. GetAllItemDTLByFilter steps one level
 * down the hierarchy from a comma list of parent ids.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Entities
{
    public class ItemGroupMasterDB : IItemGroupMasterDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public string AddItemGroupDetail(ItemGroupMaster master, List<ItemGroupDetailMaster> itemGroupDetail)
        {
            // The name must be unique among other groups; excluding the group's own ITEMGROUP_ID
            // lets an update keep its name. On a clash nothing is saved and the message ends in "
            // exists".
            if (_context.ItemGroupMaster.Any(g => g.ITEMGROUPNAME == master.ITEMGROUPNAME && g.ITEMGROUP_ID != master.ITEMGROUP_ID))
            {
                return master.ITEMGROUPNAME + " exists";
            }
            _context.Save(master);
            // Stored details are deleted in the database, and every passed detail is saved again
            // with its id reset to 0. The group's details afterwards are exactly the list passed
            // in.
            _context.ItemGroupDetailMaster.Where(d => d.ITEMGROUP_ID == master.ITEMGROUP_ID).ExecuteDelete();
            foreach (ItemGroupDetailMaster detail in itemGroupDetail)
            {
                detail.ITEMGROUPDETAIL_ID = 0;
                detail.ITEMGROUP_ID = master.ITEMGROUP_ID;
                _context.Save(detail);
            }
            return master.ITEMGROUPNAME + " saved";
        }

        public string UpdateItemGroupDetail(ItemGroupMaster master, List<ItemGroupDetailMaster> itemGroupDetail)
        {
            return AddItemGroupDetail(master, itemGroupDetail);
        }

        public ItemGroupMaster GetByitemGroupHDRId(int ItemGroupHDRId)
        {
            return _context.ItemGroupMaster.FirstOrDefault(g => g.ITEMGROUP_ID == ItemGroupHDRId);
        }

        public List<ItemGroupDetailMaster> GetItemGroupDTLByitemGroupHDRId(int ItemGroupHDRId)
        {
            return _context.ItemGroupDetailMaster.Where(d => d.ITEMGROUP_ID == ItemGroupHDRId).ToList();
        }

        public List<SubCategoryMaster> GetSubCategoryByproductCategoryId(int productCategoryId)
        {
            return _context.SubCategoryMaster.Where(s => s.PRODUCTCATEGORY_ID == productCategoryId).ToList();
        }

        public List<PartFamilyMaster> GetPartFamilyBysubCategoryId(int subCategoryId)
        {
            return _context.PartFamilyMaster.Where(f => f.SUBCATEGORY_ID == subCategoryId).ToList();
        }

        public List<PartMaster> GetPartBypartFamilyId(int PartFamilyId)
        {
            return GetItemList(null, null, null, PartFamilyId, null, null);
        }

        public List<PartMaster> GetItemList(int? SegmentId, int? ProductCategoryId, int? SubCategoryId, int? PartFamilyId, int? PartId, int? GroupId)
        {
            // Inner joins drop parts lacking a full family–subcategory–category chain. A null
            // filter is ignored. GroupId keeps a part when any detail row of that group names the
            // part, its family or its subcategory.
            return (from p in _context.PartMaster
                    join f in _context.PartFamilyMaster on p.PARTFAMILY_ID equals f.PARTFAMILY_ID
                    join s in _context.SubCategoryMaster on f.SUBCATEGORY_ID equals s.SUBCATEGORY_ID
                    join c in _context.ProductCategoryMaster on s.PRODUCTCATEGORY_ID equals c.PRODUCTCATEGORY_ID
                    where (SegmentId == null || c.SEGMENT_ID == SegmentId) && (ProductCategoryId == null || c.PRODUCTCATEGORY_ID == ProductCategoryId)
                        && (SubCategoryId == null || s.SUBCATEGORY_ID == SubCategoryId) && (PartFamilyId == null || f.PARTFAMILY_ID == PartFamilyId) && (PartId == null || p.PART_ID == PartId)
                        && (GroupId == null || _context.ItemGroupDetailMaster.Any(d => d.ITEMGROUP_ID == GroupId && (d.PART_ID == p.PART_ID || d.PARTFAMILY_ID == f.PARTFAMILY_ID || d.SUBCATEGORY_ID == s.SUBCATEGORY_ID)))
                    select p).ToList();
        }

        /// <summary>
        /// Parses "3,,7" as [3, 7]; a non-numeric entry throws FormatException.
        /// </summary>
        static List<int> Ids(string ids)
        {
            return ids.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
        }

        public int GetItemsbyItemGroupIds(string ItemGroupIds)
        {
            // Adds up per-group counts, so a part reached through two listed groups counts twice.
            return Ids(ItemGroupIds).Sum(id => GetItemList(null, null, null, null, null, id).Count);
        }

        public int GetItemqtybyItemGroupIds(string ItemGroupIds)
        {
            // Returns the total QUANTITY over every detail row of the listed groups.
            return _context.ItemGroupDetailMaster.Where(d => Ids(ItemGroupIds).Contains(d.ITEMGROUP_ID)).Sum(d => d.QUANTITY);
        }

        public List<ItemGroupMaster> GetAllItemGroupList(int plantid)
        {
            return _context.ItemGroupMaster.Where(g => g.PLANT_ID == plantid).ToList();
        }

        public List<PartFamilyMaster> GetAllPartFamilyByStatus(string status)
        {
            return _context.PartFamilyMaster.Where(f => f.STATUS == status).ToList();
        }

        public List<PartMaster> GetAllPartByStatus(string status)
        {
            return _context.PartMaster.Where(p => p.STATUS == status).ToList();
        }

        public List<SubCategoryMaster> GetAllSubCategoryByStatus(string status)
        {
            return _context.SubCategoryMaster.Where(s => s.STATUS == status).ToList();
        }

        public List<ItemGroupMaster> GetAllExistingItemGroupList(int ItemGroupHDR_Id)
        {
            return _context.ItemGroupMaster.Where(g => g.ITEMGROUP_ID != ItemGroupHDR_Id).ToList();
        }

        public List<ItemGroupMaster> GetAllItemGroupByStatus(string status)
        {
            return _context.ItemGroupMaster.Where(g => g.STATUS == status).ToList();
        }

        public List<ItemGroupDetailMaster> GetAllItemDTLByFilterid(int TypeId, string PageName, string data, int userid)
        {
            // TypeId 2 fills SUBCATEGORY_ID, 3 fills PARTFAMILY_ID, and anything above 3 fills
            // PART_ID. The other ids stay null or 0.
            return GetAllItemDTLByFilter(TypeId, PageName, data, userid).ConvertAll(a => new ItemGroupDetailMaster { SUBCATEGORY_ID = TypeId == 2 ? a.ID : null, PARTFAMILY_ID = TypeId == 3 ? a.ID : null, PART_ID = TypeId > 3 ? a.ID : 0 });
        }

        public List<Common_UserArea> GetAllItemDTLByFilter(int TypeId, string PageName, string data, int UserId)
        {
            return GetAllItemDTLByFilter(TypeId, PageName, data, null, null, UserId);
        }

        public bool IsItemGrpExist(string itemgroupname)
        {
            return _context.ItemGroupMaster.Any(g => g.ITEMGROUPNAME == itemgroupname);
        }

        public List<PartMaster> GetAllPartByInvoiceid(string InvoiceId, int DealerId, int CTYPEID, int UserId)
        {
            // Returns parts appearing on any listed invoice that belongs to DealerId. A non-zero
            // CTYPEID fails the condition for every part, so the result is empty.
            return _context.PartMaster.Where(p => CTYPEID == 0 && _context.Invoice_DTLMaster.Any(d => d.PART_ID == p.PART_ID && Ids(InvoiceId).Contains(d.INVOICE_ID)
                && _context.Invoice_HDRMaster.Any(h => h.INVOICE_ID == d.INVOICE_ID && h.DEALER_ID == DealerId))).ToList();
        }

        public List<Common_UserArea> GetAllItemDTLByFilter(int TypeId, string PageName, string data, int? SegmentId, int? CetagoryId, int? userId)
        {
            List<int> ids = Ids(data);
            // data holds parent ids and results sit one level below them. Type 1 gives categories
            // of segments, narrowed by CetagoryId when given. Type 2 gives subcategories of
            // categories, 3 gives families of subcategories, and 4 gives parts of families. Any
            // other value returns parts whose own id is listed.
            switch (TypeId)
            {
                case 1:
                    return _context.ProductCategoryMaster.Where(c => ids.Contains(c.SEGMENT_ID) && (CetagoryId == null || c.PRODUCTCATEGORY_ID == CetagoryId))
                        .Select(c => new Common_UserArea { ID = c.PRODUCTCATEGORY_ID, NAME = c.PRODUCTCATEGORYNAME }).ToList();
                case 2:
                    return _context.SubCategoryMaster.Where(s => ids.Contains(s.PRODUCTCATEGORY_ID)).Select(s => new Common_UserArea { ID = s.SUBCATEGORY_ID, NAME = s.SUBCATEGORYNAME }).ToList();
                case 3:
                    return _context.PartFamilyMaster.Where(f => ids.Contains(f.SUBCATEGORY_ID)).Select(f => new Common_UserArea { ID = f.PARTFAMILY_ID, NAME = f.PARTFAMILYNAME }).ToList();
                default:
                    return _context.PartMaster.Where(p => ids.Contains(TypeId == 4 ? p.PARTFAMILY_ID.Value : p.PART_ID)).Select(p => new Common_UserArea { ID = p.PART_ID, NAME = p.PARTNAME }).ToList();
            }
        }

        public List<PartMaster> GetAllItemPriceList_API(int? segmentId, int? cetagoryId, int? partId, int? userId)
        {
            // The MRP filter runs in memory after the hierarchy query has loaded its parts.
            return GetItemList(segmentId, cetagoryId, null, null, partId, null).FindAll(p => p.MRP != null);
        }
    }
}
