using System;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class DesignationDB : IDesignationDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void AddDesignation(DesignationMaster designation)
        {
            throw new NotImplementedException();
        }

        public void UpdateDesignation(DesignationMaster designation)
        {
            throw new NotImplementedException();
        }

        public DesignationMaster GetByDesignationId(int DesignationId)
        {
            throw new NotImplementedException();
        }

        public List<DesignationMaster> GetAllDesignation()
        {
            throw new NotImplementedException();
        }

        public bool IsDesignationNameAllow(string designationName, int designationId)
        {
            throw new NotImplementedException();
        }

        public List<DesignationMaster> GetAllDesignationByStatus(string status)
        {
            throw new NotImplementedException();
        }

        public List<DesignationMaster> GetDesignationListByStatus(string status)
        {
            throw new NotImplementedException();
        }
    }
}
