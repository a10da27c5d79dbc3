using System;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class ProductDivisionDB : IProductDivisionDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void AddProductDivision(ProductDivisionMaster productdivision)
        {
            throw new NotImplementedException();
        }

        public void UpdateProductDivision(ProductDivisionMaster productdivision)
        {
            throw new NotImplementedException();
        }

        public ProductDivisionMaster GetByProductDivisionId(int ProductDivisionId)
        {
            throw new NotImplementedException();
        }

        public List<ProductDivisionMaster> GetAllProductDivisionList()
        {
            throw new NotImplementedException();
        }

        public List<ProductDivisionMaster> GetAllProductDivisionByStatus(string status)
        {
            throw new NotImplementedException();
        }
    }
}
