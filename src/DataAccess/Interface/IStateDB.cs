/*
 * Declares insert, update and lookup operations for states. Lists can be read whole, by country id
 * or by zone id, and there is a check keyed by state name and id.
 */
using System.Collections.Generic;
using BusinessObject;

namespace DataAccess.Interface
{
    public interface IStateDB
    {
        void Insert(StateMaster statemaster);
        void Update(StateMaster statemaster);
        StateMaster GetByStateId(int state_id);
        List<StateMaster> GetAllState();
        List<StateMaster> GetStateList();
        bool IsStateNameAllow(string stateName, int stateId);
        List<StateMaster> GetAllStateByCountryId(int countryId);
        List<StateMaster> GetAllStateByZoneId(int ZoneId);
    }
}
