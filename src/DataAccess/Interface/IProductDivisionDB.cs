/*
 * Declares add, update and lookup operations for ProductDivisionMaster records. The lookups return
 * either the full list or a list filtered by a status string.
 */
using System.Collections.Generic;
using BusinessObject;

namespace DataAccess.Interface
{
    public interface IProductDivisionDB
    {
        void AddProductDivision(ProductDivisionMaster productdivision);
        void UpdateProductDivision(ProductDivisionMaster productdivision);
        ProductDivisionMaster GetByProductDivisionId(int ProductDivisionId);
        List<ProductDivisionMaster> GetAllProductDivisionList();
        List<ProductDivisionMaster> GetAllProductDivisionByStatus(string status);
    }
}
