using System;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class SegmentDB : ISegmentDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void AddSegment(SegmentMaster segment)
        {
            throw new NotImplementedException();
        }

        public void UpdateSegment(SegmentMaster seg)
        {
            throw new NotImplementedException();
        }

        public SegmentMaster GetBySegmentId(int SegmentId)
        {
            throw new NotImplementedException();
        }

        public List<SegmentMaster> GetAllSegmentList()
        {
            throw new NotImplementedException();
        }

        public List<SegmentMaster> GetAllSegmentByStatus(string status)
        {
            throw new NotImplementedException();
        }

        public List<MainSegmentMaster> GetAllSegmentByStatus_DMS(string status, int plantId)
        {
            throw new NotImplementedException();
        }
    }
}
