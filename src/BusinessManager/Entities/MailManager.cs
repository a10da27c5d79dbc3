/*
 * Reads SMS/mail queue entries by status and writes a new status back for a list of them. Both
 * calls go straight to a MailManagerDB created in the constructor.
 */
using BusinessManager.Interface;
using DataAccess.Interface;
using DataAccess.Entities;
using BusinessObject;
using System.Collections.Generic;

namespace BusinessManager.Entities
{
    public class MailManager : IMailManager
    {
        IMailManagerDB _dbRepository;
        public MailManager()
        {
            _dbRepository = new MailManagerDB();
        }

        public List<SmsMailMaster> GetAllSmsMailByStatus(string status)
        {
            return _dbRepository.GetAllSmsMailByStatus(status);
        }

        /// <summary>
        /// One status value is applied to the whole list in a single repository call.
        /// </summary>
        public void UpdateSentMailStatus(List<SmsMailMaster> smsMailMasters, string status)
        {
            _dbRepository.UpdateSentMailStatus(smsMailMasters, status);
        }
    }
}
