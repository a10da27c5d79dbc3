/*
 * Passes state insert, update, lookup and name-check calls straight to a state repository that it
 * creates itself. It adds no logic, so each result is exactly what the repository returns.
 */
using BusinessObject;
using DataAccess.Entities;
using DataAccess.Interface;
using System.Collections.Generic;
using BusinessManager.Interface;

namespace BusinessManager.Entities
{
    public class StateManager : IStateManager
    {
        /// <summary>
        /// The only collaborator, created in the constructor and used by every method.
        /// </summary>
        private IStateDB _dbRepository;
        public StateManager()
        {
            _dbRepository = new StateDB();
        }

        public void Insert(StateMaster statemaster)
        {
            _dbRepository.Insert(statemaster);
        }

        public void Update(StateMaster statemaster)
        {
            _dbRepository.Update(statemaster);
        }

        public StateMaster GetByStateId(int state_id)
        {
            return _dbRepository.GetByStateId(state_id);
        }

        public List<StateMaster> GetAllState()
        {
            return _dbRepository.GetAllState();
        }
        public List<StateMaster> GetStateList()
        {
            return _dbRepository.GetStateList();
        }

        /// <summary>
        /// Returns the repository's answer for the name and id pair, with no check in this class.
        /// </summary>
        public bool IsStateNameAllow(string stateName, int stateId)
        {
            return _dbRepository.IsStateNameAllow(stateName, stateId);
        }
        public List<StateMaster> GetAllStateByCountryId(int countryId)
        {
            return _dbRepository.GetAllStateByCountryId(countryId);
        }

        /// <summary>
        /// Looks up states by zone id rather than country id, again with no logic here.
        /// </summary>
        public List<StateMaster> GetAllStateByZoneId(int ZoneId)
        {
            return _dbRepository.GetAllStateByZoneId(ZoneId);
        }
    }
}
