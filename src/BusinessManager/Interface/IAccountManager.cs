/*
 * Declares the account operations callers can use: listing all accounts or those with a given
 * status, adding, updating, fetching by id, and checking whether a name may be used.
 */
using BusinessObject;
using System.Collections.Generic;

namespace BusinessManager.Interface
{
    public interface IAccountManager
    {
        List<AccountMaster> GetAllAccount();
        bool IsAccountNameAllow(string accountName, int accountId);
        List<AccountMaster> GetAllAccountByStatus(string status);
        void AddAccount(AccountMaster AccountMaster);
        void UpdateAccount(AccountMaster AccountMaster);
        AccountMaster GetByAccountId(int AccountId);
    }
}
