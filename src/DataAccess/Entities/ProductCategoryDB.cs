using System;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class ProductCategoryDB : IProductCategoryDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void AddProductCategory(ProductCategoryMaster productcategory)
        {
            throw new NotImplementedException();
        }

        public void UpdateProductCategory(ProductCategoryMaster productcategory)
        {
            throw new NotImplementedException();
        }

        public ProductCategoryMaster GetByProductCategoryId(int ProductCategoryId)
        {
            throw new NotImplementedException();
        }

        public List<ProductCategoryMaster> GetProductCategoryBySegmentId(int segmentId)
        {
            throw new NotImplementedException();
        }

        public List<ProductCategoryMaster> GetAllProductCategoryList()
        {
            throw new NotImplementedException();
        }

        public List<ProductCategoryMaster> GetAllProductCategoryByStatus(string status)
        {
            throw new NotImplementedException();
        }
    }
}
