/*
 * Reads and writes product division rows through one context instance per object. Adding and
 * updating both go through the context's Save, and the lookups filter on the division id or on an
 * exact status value.
 */
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class ProductDivisionDB : IProductDivisionDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void AddProductDivision(ProductDivisionMaster productdivision)
        {
            _context.Save(productdivision);
        }

        public void UpdateProductDivision(ProductDivisionMaster productdivision)
        {
            _context.Save(productdivision);
        }

        public ProductDivisionMaster GetByProductDivisionId(int ProductDivisionId)
        {
            // Returns null when no division has the id, so callers must check the result before
            // using it.
            return _context.ProductDivisionMaster.FirstOrDefault(p => p.PRODUCTDIVISION_ID == ProductDivisionId);
        }

        public List<ProductDivisionMaster> GetAllProductDivisionList()
        {
            return _context.ProductDivisionMaster.ToList();
        }

        public List<ProductDivisionMaster> GetAllProductDivisionByStatus(string status)
        {
            return _context.ProductDivisionMaster.Where(p => p.STATUS == status).ToList();
        }
    }
}
