using System;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class AccountDB : IAccountDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public List<AccountMaster> GetAllAccount()
        {
            throw new NotImplementedException();
        }

        public bool IsAccountNameAllow(string accountName, int accountId)
        {
            throw new NotImplementedException();
        }

        public List<AccountMaster> GetAllAccountByStatus(string status)
        {
            throw new NotImplementedException();
        }

        public void AddAccount(AccountMaster AccountMaster)
        {
            throw new NotImplementedException();
        }

        public void UpdateAccount(AccountMaster AccountMaster)
        {
            throw new NotImplementedException();
        }

        public AccountMaster GetByAccountId(int AccountId)
        {
            throw new NotImplementedException();
        }
    }
}
