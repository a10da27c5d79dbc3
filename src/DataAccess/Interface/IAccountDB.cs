/*
 * Declares account data operations: listing all accounts or those with a status, a name check that
 * also takes an account id, add, update and lookup by id.
 */
using System.Collections.Generic;
using BusinessObject;

namespace DataAccess.Interface
{
    public interface IAccountDB
    {
        List<AccountMaster> GetAllAccount();
        bool IsAccountNameAllow(string accountName, int accountId);
        List<AccountMaster> GetAllAccountByStatus(string status);
        void AddAccount(AccountMaster AccountMaster);
        void UpdateAccount(AccountMaster AccountMaster);
        AccountMaster GetByAccountId(int AccountId);
    }
}
