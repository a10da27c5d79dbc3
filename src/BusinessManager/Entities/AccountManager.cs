/*
 * Passes account-master reads, writes and the name check straight to an AccountDB repository and
 * adds no logic of its own.
 */
using System.Collections.Generic;
using DataAccess.Entities;
using DataAccess.Interface;
using BusinessObject;

namespace BusinessManager.Entities
{
  public   class AccountManager : BusinessManager.Interface.IAccountManager
    {
       /// <summary>
       /// Set only by the constructor; every method forwards its arguments to it unchanged and
       /// returns its result, so repository exceptions reach the caller.
       /// </summary>
       IAccountDB _dbRepository;


        public List<AccountMaster> GetAllAccount()
        {
           return _dbRepository.GetAllAccount();
        }

        public bool IsAccountNameAllow(string accountName, int accountId)
        {
            return _dbRepository.IsAccountNameAllow(accountName, accountId);
        }

        public List<AccountMaster> GetAllAccountByStatus(string status)
        {
            return _dbRepository.GetAllAccountByStatus(status);
        }

        /// <summary>
        /// Creates a concrete AccountDB directly, so each AccountManager holds its own repository
        /// instance.
        /// </summary>
        public AccountManager()
        {
            _dbRepository = new AccountDB();

        }

        public void AddAccount(AccountMaster AccountMaster)
        {
            _dbRepository.AddAccount(AccountMaster);
        }

        public void UpdateAccount(AccountMaster AccountMaster)
        {
            _dbRepository.UpdateAccount(AccountMaster);
        }

        public AccountMaster GetByAccountId(int AccountId)
        {
            return _dbRepository.GetByAccountId(AccountId);
        }
    }

}
