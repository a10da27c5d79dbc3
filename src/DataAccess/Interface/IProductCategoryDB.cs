/*
 * Declares add, update and lookup operations for ProductCategoryMaster records, including lists
 * filtered by status.
 */
using System.Collections.Generic;
using BusinessObject;

namespace DataAccess.Interface
{
    public interface IProductCategoryDB
    {
        void AddProductCategory(ProductCategoryMaster productcategory);
        void UpdateProductCategory(ProductCategoryMaster productcategory);
        ProductCategoryMaster GetByProductCategoryId(int ProductCategoryId);
        /// <summary>
        /// This is the only lookup here keyed by a segment id rather than a category id.
        /// </summary>
        List<ProductCategoryMaster> GetProductCategoryBySegmentId(int segmentId);
        List<ProductCategoryMaster> GetAllProductCategoryList();
        List<ProductCategoryMaster> GetAllProductCategoryByStatus(string status);
    }
}
