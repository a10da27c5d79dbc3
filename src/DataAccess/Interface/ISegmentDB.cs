/*
 * Declares add, update and lookup operations for segments.
 */
using System.Collections.Generic;
using BusinessObject;

namespace DataAccess.Interface
{
    public interface ISegmentDB
    {
        void AddSegment(SegmentMaster segment);
        void UpdateSegment(SegmentMaster seg);
        SegmentMaster GetBySegmentId(int SegmentId);
        List<SegmentMaster> GetAllSegmentList();
        List<SegmentMaster> GetAllSegmentByStatus(string status);
        /// <summary>
        /// Unlike GetAllSegmentByStatus, this returns MainSegmentMaster items and also takes a
        /// plant id.
        /// </summary>
        List<MainSegmentMaster> GetAllSegmentByStatus_DMS(string status, int plantId);
    }
}
