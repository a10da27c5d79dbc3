/*
 * Reads and writes account rows through one context object created with each instance, so every
 * query and Save on an instance shares that context's state. Both adding and updating hand the
 * entity to the context's Save.
 */
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class AccountDB : IAccountDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public List<AccountMaster> GetAllAccount()
        {
            return _context.AccountMaster.ToList();
        }

        public bool IsAccountNameAllow(string accountName, int accountId)
        {
            // True when no account other than accountId already holds the name. Passing the
            // account's own id lets it keep its current name.
            return !_context.AccountMaster.Any(a => a.ACCOUNTNAME == accountName && a.ACCOUNT_ID != accountId);
        }

        public List<AccountMaster> GetAllAccountByStatus(string status)
        {
            return _context.AccountMaster.Where(a => a.STATUS == status).ToList();
        }

        public void AddAccount(AccountMaster AccountMaster)
        {
            _context.Save(AccountMaster);
        }

        public void UpdateAccount(AccountMaster AccountMaster)
        {
            _context.Save(AccountMaster);
        }

        public AccountMaster GetByAccountId(int AccountId)
        {
            return _context.AccountMaster.FirstOrDefault(a => a.ACCOUNT_ID == AccountId);
        }
    }
}
