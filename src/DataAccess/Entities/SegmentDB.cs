/*
 * Reads and saves segment records, and lists the segments that have parts made at a given plant.
 * Add and update both go through the context's Save.
 */
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class SegmentDB : ISegmentDB
    {
        /// <summary>
        /// Context shared by all methods of this instance.
        /// </summary>
        ZenviZoContext _context = new ZenviZoContext();

        public void AddSegment(SegmentMaster segment)
        {
            _context.Save(segment);
        }

        public void UpdateSegment(SegmentMaster seg)
        {
            _context.Save(seg);
        }

        public SegmentMaster GetBySegmentId(int SegmentId)
        {
            return _context.SegmentMaster.FirstOrDefault(s => s.SEGMENT_ID == SegmentId);
        }

        public List<SegmentMaster> GetAllSegmentList()
        {
            return _context.SegmentMaster.ToList();
        }

        public List<SegmentMaster> GetAllSegmentByStatus(string status)
        {
            return _context.SegmentMaster.Where(s => s.STATUS == status).ToList();
        }

        public List<MainSegmentMaster> GetAllSegmentByStatus_DMS(string status, int plantId)
        {
            // Follows each plant part up through family, subcategory and product category to its
            // segment. Parts that are missing a link in this chain drop out of the inner joins.
            var segmentIds = from p in _context.PartMaster
                             join f in _context.PartFamilyMaster on p.PARTFAMILY_ID equals f.PARTFAMILY_ID
                             join s in _context.SubCategoryMaster on f.SUBCATEGORY_ID equals s.SUBCATEGORY_ID
                             join c in _context.ProductCategoryMaster on s.PRODUCTCATEGORY_ID equals c.PRODUCTCATEGORY_ID
                             where p.PLANT_ID == plantId
                             select c.SEGMENT_ID;
            // Contains treats the IDs as a set, so a segment with many parts still appears once.
            // The result is reshaped into MainSegmentMaster, with the segment ID and name as the
            // main segment's.
            return _context.SegmentMaster.Where(s => s.STATUS == status && segmentIds.Contains(s.SEGMENT_ID))
                .Select(s => new MainSegmentMaster { MAINSEGMENT_ID = s.SEGMENT_ID, MAINSEGMENTNAME = s.SEGMENTNAME, STATUS = s.STATUS }).ToList();
        }
    }
}
