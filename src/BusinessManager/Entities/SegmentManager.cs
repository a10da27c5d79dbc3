/*
 * Passes segment create, update and lookup calls straight to a segment repository that it creates
 * itself, and adds no logic of its own.
 */
using BusinessObject;
using DataAccess.Entities;
using DataAccess.Interface;
using System.Collections.Generic;
using BusinessManager.Interface;

namespace BusinessManager.Entities
{
    public class SegmentManager : ISegmentManager
    {
        /// <summary>
        /// Created in the constructor and used by every method.
        /// </summary>
        private ISegmentDB _dbRepository;
        public SegmentManager()
        {
            _dbRepository = new SegmentDB();
        }

        public void AddSegment(SegmentMaster segment)
        {
            _dbRepository.AddSegment(segment);
        }

        public void UpdateSegment(SegmentMaster seg)
        {
            _dbRepository.UpdateSegment(seg);
        }

        public SegmentMaster GetBySegmentId(int SegmentId)
        {
            return _dbRepository.GetBySegmentId(SegmentId);
        }

        public List<SegmentMaster> GetAllSegmentList()
        {
            return _dbRepository.GetAllSegmentList();
        }

        /// <summary>
        /// The status string is passed on as given, and any filtering happens in the repository.
        /// </summary>
        public List<SegmentMaster> GetAllSegmentByStatus(string status)
        {
            return _dbRepository.GetAllSegmentByStatus(status);
        }
        /// <summary>
        /// Unlike the other getters, this one also takes a plant id and returns MainSegmentMaster
        /// items.
        /// </summary>
        public List<MainSegmentMaster> GetAllSegmentByStatus_DMS(string status, int plantId)
        {
            return _dbRepository.GetAllSegmentByStatus_DMS(status,plantId);
        }
    }
}
