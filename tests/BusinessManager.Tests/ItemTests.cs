using System.Collections.Generic;
using System.Data;
using System.Linq;
using BusinessManager.Entities;
using BusinessObject;
using DataAccess;
using DataTables.Mvc;
using Xunit;

namespace BusinessManager.Tests
{
    public class ItemTests : TestDatabase
    {
        ItemManager _items;

        public ItemTests()
        {
            _items = new ItemManager();
        }

        static DataTable Table(string columns, params object[][] rows)
        {
            DataTable table = new DataTable();
            foreach (string column in columns.Split(','))
            {
                table.Columns.Add(column);
            }
            foreach (object[] row in rows)
            {
                table.Rows.Add(row);
            }
            return table;
        }

        string Import(params object[][] rows)
        {
            return _items.insertSAPart(Table("PARTNUMBER,PARTNAME,PLANTCODE,PARTFAMILYNAME,UMONAME,MRP", rows));
        }

        void Seed()
        {
            ZenviZoContext context = new ZenviZoContext();
            context.Save(new PlantMaster { PLANTCODE = "P1" });
            context.Save(new SegmentMaster { SEGMENTNAME = "Auto" });
            context.Save(new ProductCategoryMaster { PRODUCTCATEGORYNAME = "Brakes", SEGMENT_ID = 1 });
            context.Save(new SubCategoryMaster { SUBCATEGORYNAME = "Pads", PRODUCTCATEGORY_ID = 1 });
            context.Save(new PartFamilyMaster { PARTFAMILYNAME = "Disc", SUBCATEGORY_ID = 1 });
            context.Save(new UmoMaster { UMONAME = "Nos" });
            Import(new object[] { "A1", "Pad A", "P1", "Disc", "Nos", 10 }, new object[] { "B2", "Pad B", "P1", "Disc", "Nos", 20 });
        }

        [Fact]
        public void ImportAddsNewPartsUpdatesKnownOnesAndReportsUnknownPlants()
        {
            Seed();
            string result = Import(new object[] { "A1", "Pad A+", "P1", "Disc", "Nos", 12 }, new object[] { "C3", "Pad C", "P1", "Drum", "Box", 5 }, new object[] { "D4", "Pad D", "XX", "Disc", "Nos", 5 });

            Assert.Equal("1 added, 1 updated, unknown plant for D4", result);
            PartMaster a1 = _items.GetByItemId(1);
            Assert.Equal(("Pad A+", 12m, 1, "Nos"), (a1.PARTNAME, a1.MRP.Value, a1.PARTFAMILY_ID.Value, _items.GetUmoById(a1.UMO_ID.Value).UMONAME));
            Assert.Null(_items.GetByItemId(3).PARTFAMILY_ID);
            Assert.Equal(3, _items.GetAllItemByPlantId(1).Count);
            a1.STATUS = "I";
            _items.UpdateItem(a1);
            Assert.Equal(new[] { "Pad B", "Pad C" }, new ItemGroupManager().GetAllPartByStatus("A").ConvertAll(p => p.PARTNAME));
        }

        [Fact]
        public void StockAndPricesAreSetByPartNumberAndSupportIsReset()
        {
            Seed();
            new ZenviZoContext().Save(new PlantMaster { PLANTCODE = "P2" });
            Import(new object[] { "A1", "Pad A", "P2", "Disc", "Nos", 10 });
            _items.updateStock(Table("PARTNUMBER,PLANTCODE,STOCK", new object[] { "A1", "P2", 7 }));
            _items.UpdateItemByExcel(Table("PARTNUMBER,MRP", new object[] { "a1", 15 }), 1);
            _items.UpdateItem(new PartMaster { PART_ID = 2, PARTNUMBER = "B2", PLANT_ID = 1, PRICESUPPORT = 3 });
            _items.ResetpriceSupport();

            Assert.Equal((null, 7m, 15m), (_items.GetByItemId(1).STOCK, _items.GetByItemId(3).STOCK, _items.GetByItemId(3).MRP));
            Assert.Null(_items.GetByItemId(2).PRICESUPPORT);
            DataTable sheet = _items.GetItemByPlantId(1).Tables[0];
            Assert.Equal((2, 15.0), (sheet.Rows.Count, sheet.Rows[0].Field<double>("MRP")));
        }

        [Fact]
        public void PartsArePagedAndSearchedWithinThePlant()
        {
            Seed();
            int filtered = 0, total = 0;
            DefaultDataTablesRequest request = new DefaultDataTablesRequest { Start = 1, Length = 1, Search = new Search { Value = "pad" } };
            Assert.Equal("B2", _items.GetAllPart_QuerableList(request, 1, ref filtered, ref total)[0].PARTNUMBER);
            Assert.Equal((2, 2), (filtered, total));
            request.Search.Value = "a1";
            Assert.Empty(_items.GetAllPart_QuerableList(request, 1, ref filtered, ref total));
            Assert.Equal((1, 2), (filtered, total));
        }

        [Fact]
        public void ItemGroupsKeepUniqueNamesAndCountTheirParts()
        {
            Seed();
            ItemGroupManager groups = new ItemGroupManager();
            ItemGroupMaster pads = new ItemGroupMaster { ITEMGROUPNAME = "Pads", PLANT_ID = 1 };
            groups.AddItemGroupDetail(pads, new List<ItemGroupDetailMaster> { new ItemGroupDetailMaster { PART_ID = 1 } });
            Assert.Equal("Item group pads already exists", groups.AddItemGroupDetail(new ItemGroupMaster { ITEMGROUPNAME = "pads" }, new List<ItemGroupDetailMaster>()));
            Assert.True(groups.IsItemGrpExist("PADS"));
            groups.AddItemGroupDetail(new ItemGroupMaster { ITEMGROUPNAME = "Disc" }, groups.GetAllItemDTLByFilterid(3, "", "1", 1));
            groups.UpdateItemGroupDetail(pads, new List<ItemGroupDetailMaster> { new ItemGroupDetailMaster { PART_ID = 2, QUANTITY = 5 } });

            Assert.Equal((2, 5), (groups.GetItemsbyItemGroupIds("2"), groups.GetItemqtybyItemGroupIds("1,2")));
            Assert.Equal("Pad B", groups.GetItemList(1, null, null, null, null, 1).Single().PARTNAME);
            Assert.Single(groups.GetItemGroupDTLByitemGroupHDRId(1));
            Assert.Equal("Disc", groups.GetAllExistingItemGroupList(1).Single().ITEMGROUPNAME);
            Assert.Equal("Pads", groups.GetAllItemGroupList(1).Single().ITEMGROUPNAME);
        }

        [Fact]
        public void LookupsGoOneLevelDownAndPartsComeFromPricesAndInvoices()
        {
            Seed();
            ItemGroupManager groups = new ItemGroupManager();
            ZenviZoContext context = new ZenviZoContext();
            context.Save(new Invoice_HDRMaster { DEALER_ID = 5 });
            context.Save(new Invoice_DTLMaster { INVOICE_ID = 1, PART_ID = 2 });
            _items.UpdateItem(new PartMaster { PART_ID = 1, PARTNAME = "Pad A", PLANT_ID = 1, PARTFAMILY_ID = 1 });

            Assert.Equal("Brakes", groups.GetAllItemDTLByFilter(1, "", "1", 1).Single().NAME);
            Assert.Empty(groups.GetAllItemDTLByFilter(1, "", "1", 2, null, null));
            Assert.Equal(new[] { "Pad A", "Pad B" }, groups.GetAllItemDTLByFilter(4, "", "1", 1).ConvertAll(a => a.NAME));
            Assert.Equal("Disc", groups.GetPartFamilyBysubCategoryId(groups.GetSubCategoryByproductCategoryId(1).Single().SUBCATEGORY_ID).Single().PARTFAMILYNAME);
            Assert.Equal(2, groups.GetPartBypartFamilyId(1).Count);
            Assert.Equal("Pad B", groups.GetAllItemPriceList_API(1, 1, null, 1).Single().PARTNAME);
            Assert.Equal("Pad B", groups.GetAllPartByInvoiceid("1", 5, 0, 1).Single().PARTNAME);
            Assert.Empty(groups.GetAllPartByInvoiceid("1", 5, 3, 1));
        }
    }
}
