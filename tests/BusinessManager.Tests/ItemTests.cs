/*
 * Tests part import, stock and price updates, paging, and item groups. The constructor seeds plant
 * P1, the chain Brakes category, Pads subcategory and Disc family, unit Nos, and parts A1 and B2
 * imported from a sheet. Table builds each sheet from a compact string. Assertions rely on ids
 * following save order, so the next imported part is part 3.
 */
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
        ItemGroupManager _groups;
        ZenviZoContext _context;

        public ItemTests()
        {
            _context = new ZenviZoContext();
            _items = new ItemManager();
            _groups = new ItemGroupManager();
            _context.Save(new PlantMaster { PLANTCODE = "P1" });
            _context.Save(new ProductCategoryMaster { PRODUCTCATEGORYNAME = "Brakes", SEGMENT_ID = 1 });
            _context.Save(new SubCategoryMaster { SUBCATEGORYNAME = "Pads", PRODUCTCATEGORY_ID = 1 });
            _context.Save(new PartFamilyMaster { PARTFAMILYNAME = "Disc", SUBCATEGORY_ID = 1 });
            _context.Save(new UmoMaster { UMONAME = "Nos" });
            _items.insertSAPart(Table("A1,Pad A,P1,Disc,Nos,10;B2,Pad B,P1,Disc,Nos,20"));
        }

        /// <summary>
        /// Rows are split on ';' and cells on ','. Every cell is a string, so an empty trailing
        /// cell such as "Nos," yields an empty string rather than null.
        /// </summary>
        static DataTable Table(string rows, string columns = "PARTNUMBER,PARTNAME,PLANTCODE,PARTFAMILYNAME,UMONAME,MRP")
        {
            DataTable table = new DataTable();
            table.Columns.AddRange(columns.Split(',').Select(c => new DataColumn(c)).ToArray());
            foreach (string row in rows.Split(';'))
            {
                table.Rows.Add(row.Split(','));
            }
            return table;
        }

        [Fact]
        public void ImportAddsUpdatesAndRefuses()
        {
            // A1 is updated and C3 is added even though family Drum and unit Box were never
            // seeded. D4 names an unknown plant and is reported by part number instead of saved.
            string result = _items.insertSAPart(Table("A1,Pad A+,P1,Disc,Nos,12;C3,Pad C,P1,Drum,Box,5;D4,Pad D,XX,Disc,Nos,5"));
            // Re-importing A1 with an empty MRP leaves the previous 12 in place, as the assertion
            // below shows.
            _items.insertSAPart(Table("A1,Pad A+,P1,Disc,Nos,"));
            PartMaster a1 = _items.GetByItemId(1);
            Assert.Equal("1 added, 1 updated, unknown plant for D4", result);
            Assert.Equal(("Pad A+", 12m, 1, "Nos", 3), (a1.PARTNAME, a1.MRP.Value, a1.PARTFAMILY_ID.Value, _items.GetUmoById(a1.UMO_ID.Value).UMONAME, _items.GetAllItemByPlantId(1).Count));
        }

        [Fact]
        public void StockAndPricesAreSet()
        {
            _context.Save(new PlantMaster { PLANTCODE = "P2" });
            // The same part number under plant P2 becomes a separate part, id 3.
            _items.insertSAPart(Table("A1,Pad A,P2,Disc,Nos,10"));
            // Stock is keyed by part number and plant, so only the P2 copy gets 7 and A1 in P1
            // stays null.
            _items.updateStock(Table("A1,P2,7", "PARTNUMBER,PLANTCODE,STOCK"));
            // Part numbers are given in lowercase, and B2's price cell is empty; the test expects
            // MRP 15 on part 3.
            _items.UpdateItemByExcel(Table("a1,15;b2,", "PARTNUMBER,MRP"), 1);
            // Part 2 gets price support 3, and the reset is then expected to clear it to null.
            _items.UpdateItem(new PartMaster { PART_ID = 2, PRICESUPPORT = 3 });
            _items.ResetpriceSupport();

            Assert.Equal((null, 7m, 15m, null), (_items.GetByItemId(1).STOCK, _items.GetByItemId(3).STOCK, _items.GetByItemId(3).MRP, _items.GetByItemId(2).PRICESUPPORT));
            DataTable sheet = _items.GetItemByPlantId(1).Tables[0];
            Assert.Equal((1, 15.0, 2), (sheet.Rows.Count, sheet.Rows[0].Field<double>("MRP"), _groups.GetAllPartByStatus("A").Count));
        }

        [Fact]
        public void PartsArePagedAndSearched()
        {
            int filtered = 0, total = 0;
            // "pad" matches Pad A and Pad B (2 of 2), and start 1 with length 1 returns only the
            // second.
            var request = new DefaultDataTablesRequest { Start = 1, Length = 1, Search = new Search { Value = "pad" } };
            Assert.Equal("B2", _items.GetAllPart_QuerableList(request, 1, ref filtered, ref total).Single().PARTNUMBER);
            Assert.Equal((2, 2), (filtered, total));
            // "a1" matches one part, which start 1 skips, so the page is empty while filtered is
            // 1.
            request.Search.Value = "a1";
            Assert.Equal((0, 1, 2), (_items.GetAllPart_QuerableList(request, 1, ref filtered, ref total).Count, filtered, total));
        }

        [Fact]
        public void GroupsHaveUniqueNames()
        {
            var pads = new ItemGroupMaster { ITEMGROUPNAME = "Pads", PLANT_ID = 1 };
            _groups.AddItemGroupDetail(pads, _groups.GetAllItemDTLByFilterid(5, "", "1", 1));
            // Duplicate group names are refused regardless of case, with a message that echoes the
            // submitted name.
            Assert.Equal(("pads exists", true), (_groups.AddItemGroupDetail(new ItemGroupMaster { ITEMGROUPNAME = "pads" }, null), _groups.IsItemGrpExist("PADS")));
            _groups.AddItemGroupDetail(new ItemGroupMaster { ITEMGROUPNAME = "Disc" }, _groups.GetAllItemDTLByFilterid(3, "", "1", 1));
            // Updating replaces the Pads group's details with part 2 at quantity 5.
            _groups.UpdateItemGroupDetail(pads, new List<ItemGroupDetailMaster> { new ItemGroupDetailMaster { PART_ID = 2, QUANTITY = 5 } });

            Assert.Equal((2, 5), (_groups.GetItemsbyItemGroupIds("2"), _groups.GetItemqtybyItemGroupIds("1,2")));
            Assert.Equal(2, _groups.GetItemGroupDTLByitemGroupHDRId(1).Single().PART_ID);
            Assert.Equal("Pad B", _groups.GetItemList(1, null, null, null, null, 1).Single().PARTNAME);
            Assert.Equal(("Disc", "Pads"), (_groups.GetAllExistingItemGroupList(1).Single().ITEMGROUPNAME, _groups.GetAllItemGroupList(1).Single().ITEMGROUPNAME));
        }

        [Fact]
        public void LookupsAndPartLists()
        {
            _context.Save(new Invoice_HDRMaster { DEALER_ID = 5 });
            _context.Save(new Invoice_DTLMaster { INVOICE_ID = 1, PART_ID = 2 });
            // Renaming part 1 to A shows in the part names listed below.
            _items.UpdateItem(new PartMaster { PART_ID = 1, PARTNAME = "A", PARTFAMILY_ID = 1 });

            // The first argument picks the catalogue level: 1 yields the category Brakes, and 4
            // yields part names.
            Assert.Equal(("Brakes", 0), (_groups.GetAllItemDTLByFilter(1, "", "1", 1).Single().NAME, _groups.GetAllItemDTLByFilter(1, "", "1", null, 2, null).Count));
            Assert.Equal(new[] { "A", "Pad B" }, _groups.GetAllItemDTLByFilter(4, "", "1", 1).ConvertAll(a => a.NAME));
            Assert.Equal((1, 1, 2), (_groups.GetSubCategoryByproductCategoryId(1).Count, _groups.GetPartFamilyBysubCategoryId(1).Count, _groups.GetPartBypartFamilyId(1).Count));
            Assert.Equal(2, _groups.GetAllItemPriceList_API(1, 1, null, 1).Single().PART_ID);
            // Invoice 1 for dealer 5 holds only part 2, which is the part returned.
            Assert.Equal((2, 0), (_groups.GetAllPartByInvoiceid("1", 5, 0, 1).Single().PART_ID, _groups.GetAllPartByInvoiceid("1", 5, 3, 1).Count));
        }
    }
}
