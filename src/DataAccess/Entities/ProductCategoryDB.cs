using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class ProductCategoryDB : IProductCategoryDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void AddProductCategory(ProductCategoryMaster productcategory)
        {
            _context.Save(productcategory);
        }

        public void UpdateProductCategory(ProductCategoryMaster productcategory)
        {
            _context.Save(productcategory);
        }

        public ProductCategoryMaster GetByProductCategoryId(int ProductCategoryId)
        {
            return _context.ProductCategoryMaster.FirstOrDefault(p => p.PRODUCTCATEGORY_ID == ProductCategoryId);
        }

        public List<ProductCategoryMaster> GetProductCategoryBySegmentId(int segmentId)
        {
            return _context.ProductCategoryMaster.Where(p => p.SEGMENT_ID == segmentId).OrderBy(p => p.PRODUCTCATEGORYNAME).ToList();
        }

        public List<ProductCategoryMaster> GetAllProductCategoryList()
        {
            var rows = (from p in _context.ProductCategoryMaster
                        join s in _context.SegmentMaster on p.SEGMENT_ID equals s.SEGMENT_ID
                        orderby p.PRODUCTCATEGORYNAME
                        select new { p, s.SEGMENTNAME }).ToList();
            rows.ForEach(r => r.p.SEGMENTNAME = r.SEGMENTNAME);
            return rows.ConvertAll(r => r.p);
        }

        public List<ProductCategoryMaster> GetAllProductCategoryByStatus(string status)
        {
            return _context.ProductCategoryMaster.Where(p => p.STATUS == status).OrderBy(p => p.PRODUCTCATEGORYNAME).ToList();
        }
    }
}
