/*
 * Reads product categories by id, segment, status or all at once; adding and updating both pass
 * the entity to the context's Save.
 */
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
            // Returns every category under the segment, whatever its status.
            return _context.ProductCategoryMaster.Where(p => p.SEGMENT_ID == segmentId).ToList();
        }

        public List<ProductCategoryMaster> GetAllProductCategoryList()
        {
            return _context.ProductCategoryMaster.ToList();
        }

        public List<ProductCategoryMaster> GetAllProductCategoryByStatus(string status)
        {
            return _context.ProductCategoryMaster.Where(p => p.STATUS == status).ToList();
        }
    }
}
