/*
 * Reads queued SMS and mail records by status and sets a new status on a batch in one bulk update.
 */
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Entities
{
    public class MailManagerDB : IMailManagerDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public List<SmsMailMaster> GetAllSmsMailByStatus(string status)
        {
            return _context.SmsMailMaster.Where(m => m.STATUS == status).ToList();
        }

        public void UpdateSentMailStatus(List<SmsMailMaster> smsMailMasters, string status)
        {
            // Only each item's SMSMAIL_ID is used. The update runs at once in the database, and an
            // empty list changes nothing.
            List<int> ids = smsMailMasters.Select(m => m.SMSMAIL_ID).ToList();
            _context.SmsMailMaster.Where(m => ids.Contains(m.SMSMAIL_ID)).ExecuteUpdate(s => s.SetProperty(m => m.STATUS, status));
        }
    }
}
