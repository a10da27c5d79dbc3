/*
 * Declares two operations over SmsMailMaster records: a list query filtered by a status string,
 * and a call that passes a list of records along with a status.
 */
using System.Collections.Generic;
using BusinessObject;

namespace DataAccess.Interface
{
    public interface IMailManagerDB
    {
        List<SmsMailMaster> GetAllSmsMailByStatus(string status);
        void UpdateSentMailStatus(List<SmsMailMaster> smsMailMasters, string status);
    }
}
