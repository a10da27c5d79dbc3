using System;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class StateDB : IStateDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void Insert(StateMaster statemaster)
        {
            throw new NotImplementedException();
        }

        public void Update(StateMaster statemaster)
        {
            throw new NotImplementedException();
        }

        public StateMaster GetByStateId(int state_id)
        {
            throw new NotImplementedException();
        }

        public List<StateMaster> GetAllState()
        {
            throw new NotImplementedException();
        }

        public List<StateMaster> GetStateList()
        {
            throw new NotImplementedException();
        }

        public bool IsStateNameAllow(string stateName, int stateId)
        {
            throw new NotImplementedException();
        }

        public List<StateMaster> GetAllStateByCountryId(int countryId)
        {
            throw new NotImplementedException();
        }

        public List<StateMaster> GetAllStateByZoneId(int ZoneId)
        {
            throw new NotImplementedException();
        }
    }
}
