/*
 * Adds, updates and lists product categories, by id, segment or status, by forwarding each call to
 * a ProductCategoryDB repository created in the constructor. No result is altered here.
 */
using BusinessObject;
using System.Collections.Generic;
using BusinessManager.Interface;
using DataAccess.Interface;
using DataAccess.Entities;

namespace BusinessManager.Entities
{
    public class ProductCategoryManager : IProductCategoryManager
    {
        IProductCategoryDB _dbRepository;
        public ProductCategoryManager()
        {
            _dbRepository = new ProductCategoryDB();
        }
        /// <summary>
        /// Add and Update return nothing, so a failed save reaches the caller only as an exception
        /// from the repository.
        /// </summary>
        public void AddProductCategory(ProductCategoryMaster productcategory)
        {
            _dbRepository.AddProductCategory(productcategory);
        }

        public void UpdateProductCategory(ProductCategoryMaster productcategory)
        {
            _dbRepository.UpdateProductCategory(productcategory);
        }

        public ProductCategoryMaster GetByProductCategoryId(int ProductCategoryId)
        {
            return _dbRepository.GetByProductCategoryId(ProductCategoryId);
        }
        /// <summary>
        /// The segment id is forwarded unchecked; an unknown id yields whatever the repository
        /// returns.
        /// </summary>
        public List<ProductCategoryMaster> GetProductCategoryBySegmentId(int segmentId)
        {
            return _dbRepository.GetProductCategoryBySegmentId(segmentId);
        }
        public List<ProductCategoryMaster> GetAllProductCategoryList()
        {
            return _dbRepository.GetAllProductCategoryList();
        }

        public List<ProductCategoryMaster> GetAllProductCategoryByStatus(string status)
        {
            return _dbRepository.GetAllProductCategoryByStatus(status);
        }
    }
}
