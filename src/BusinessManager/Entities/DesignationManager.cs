/*
 * Designation master operations, each forwarded unchanged to a DesignationDB created in the
 * constructor.
 */
using BusinessManager.Interface;
using BusinessObject;
using DataAccess.Entities;
using DataAccess.Interface;
using System.Collections.Generic;

namespace BusinessManager.Entities
{
    public class DesignationManager : IDesignationManager
    {
        IDesignationDB _dbRepository;
        public DesignationManager()
        {
            _dbRepository = new DesignationDB();
        }

        #region Designation
        public void AddDesignation(DesignationMaster designation)
        {
            _dbRepository.AddDesignation(designation);
        }

        public void UpdateDesignation(DesignationMaster designation)
        {
            _dbRepository.UpdateDesignation(designation);
        }

        public DesignationMaster GetByDesignationId(int DesignationId)
        {
            return _dbRepository.GetByDesignationId(DesignationId);
        }

        public List<DesignationMaster> GetAllDesignation()
        {
            return _dbRepository.GetAllDesignation();
        }

        /// <summary>
        /// Both the name and the designation's own id reach the repository, which alone decides the
        /// bool returned.
        /// </summary>
        public bool IsDesignationNameAllow(string designationName, int designationId)
        {
            return _dbRepository.IsDesignationNameAllow(designationName, designationId);
        }

        /// <summary>
        /// The two status-based lists take the same string argument but call different repository
        /// methods; this layer neither merges nor compares their results.
        /// </summary>
        public List<DesignationMaster> GetAllDesignationByStatus(string status)
        {
            return _dbRepository.GetAllDesignationByStatus(status);
        }

        public List<DesignationMaster> GetDesignationListByStatus(string status)
        {
            return _dbRepository.GetDesignationListByStatus(status);
        }

        #endregion

    }
}
