/*
 * Declares reading SMS and mail records by status and setting one status on a list of them.
 */
using System.Collections.Generic;
using BusinessObject;

namespace BusinessManager.Interface
{
  public  interface IMailManager
  {
      List<SmsMailMaster> GetAllSmsMailByStatus(string status);
      void UpdateSentMailStatus(List<SmsMailMaster> smsMailMasters, string status);
  }
}
