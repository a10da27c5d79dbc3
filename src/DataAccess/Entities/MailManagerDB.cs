using System;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class MailManagerDB : IMailManagerDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public List<SmsMailMaster> GetAllSmsMailByStatus(string status)
        {
            throw new NotImplementedException();
        }

        public void UpdateSentMailStatus(List<SmsMailMaster> smsMailMasters, string status)
        {
            throw new NotImplementedException();
        }
    }
}
