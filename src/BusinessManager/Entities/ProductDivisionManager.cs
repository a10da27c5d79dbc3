/*
 * Adds, updates and lists product divisions by forwarding each call unchanged to a
 * ProductDivisionDB repository created in the constructor.
 */
using BusinessObject;
using System.Collections.Generic;
using BusinessManager.Interface;
using DataAccess.Interface;
using DataAccess.Entities;

namespace BusinessManager.Entities
{
    public class ProductDivisionManager : IProductDivisionManager
    {
        IProductDivisionDB _dbRepository;
        public ProductDivisionManager()
        {
            _dbRepository = new ProductDivisionDB();
        }
        /// <summary>
        /// Add and Update are void, so the only failure signal is an exception from the repository.
        /// </summary>
        public void AddProductDivision(ProductDivisionMaster productdivision)
        {
            _dbRepository.AddProductDivision(productdivision);
        }

        public void UpdateProductDivision(ProductDivisionMaster productdivision)
        {
            _dbRepository.UpdateProductDivision(productdivision);
        }

        public ProductDivisionMaster GetByProductDivisionId(int ProductDivisionId)
        {
            return _dbRepository.GetByProductDivisionId(ProductDivisionId);
        }
        public List<ProductDivisionMaster> GetAllProductDivisionList()
        {
            return _dbRepository.GetAllProductDivisionList();
        }

        /// <summary>
        /// The status string is passed as is, with no trimming or case change here.
        /// </summary>
        public List<ProductDivisionMaster> GetAllProductDivisionByStatus(string status)
        {
            return _dbRepository.GetAllProductDivisionByStatus(status);
        }
    }
}
