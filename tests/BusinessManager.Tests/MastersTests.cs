/*
 * Checks the simple named masters: status filtering and case-insensitive name uniqueness for
 * departments and accounts. It also checks which segments a plant offers, reached from plant to
 * part, family, subcategory, category and segment.
 */
using System.Linq;
using BusinessManager.Entities;
using BusinessObject;
using DataAccess;
using Xunit;

namespace BusinessManager.Tests
{
    public class MastersTests : TestDatabase
    {
        [Fact]
        public void NamedMastersAreUpdatedFilteredByStatusAndKeptUnique()
        {
            DepartmentManager departments = new DepartmentManager();
            DepartmentMaster sales = new DepartmentMaster { DEPARTMENTNAME = "Sales", STATUS = "A" };
            departments.AddDepartment(sales);
            // The inactive department drops out of the active list, but its name still blocks a
            // new department.
            sales.STATUS = "I";
            departments.UpdateDepartment(sales);
            AccountManager accounts = new AccountManager();
            accounts.AddAccount(new AccountMaster { ACCOUNTNAME = "Fuel", STATUS = "A" });

            Assert.Empty(departments.GetAllDepartmentByStatus("A"));
            Assert.False(departments.IsDepartmentNameAllow("SALES", 0));
            Assert.Equal("Fuel", accounts.GetAllAccountByStatus("A").Single().ACCOUNTNAME);
            Assert.False(accounts.IsAccountNameAllow("FUEL", 0));
        }

        [Fact]
        public void APlantOffersOnlyTheActiveSegmentsOfItsParts()
        {
            SegmentManager segments = new SegmentManager();
            segments.AddSegment(new SegmentMaster { SEGMENTNAME = "Tractor", STATUS = "A" });
            segments.AddSegment(new SegmentMaster { SEGMENTNAME = "Truck", STATUS = "A" });
            new ProductCategoryManager().AddProductCategory(new ProductCategoryMaster { SEGMENT_ID = 1 });
            ZenviZoContext context = new ZenviZoContext();
            context.Save(new SubCategoryMaster { PRODUCTCATEGORY_ID = 1 });
            context.Save(new PartFamilyMaster { SUBCATEGORY_ID = 1 });
            // Plant 1's only part leads to segment Tractor. Truck has no category, and plant 2 has
            // no parts, so neither is offered.
            context.Save(new PartMaster { PLANT_ID = 1, PARTFAMILY_ID = 1 });

            Assert.Equal("Tractor", segments.GetAllSegmentByStatus_DMS("A", 1).Single().MAINSEGMENTNAME);
            Assert.Empty(segments.GetAllSegmentByStatus_DMS("I", 1));
            Assert.Empty(segments.GetAllSegmentByStatus_DMS("A", 2));
        }
    }
}
