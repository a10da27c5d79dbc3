/*
 * Stores travel norms as a header with two kinds of child rows: per-component amounts
 * (TravelNormsDTLMaster) and travel-mode links (TravelNorms_ModeMapMaster). AddTravelNorm replaces
 * a norm in one transaction. It deletes the old header and its children, inserts the header to get
 * its generated id, stamps that id on both child lists and saves them.
 * GetAllTravelComponetByStatus lists travel components together with the amounts this norm sets.
 * The remaining getters each read one table filtered by id.
 */
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Entities
{
    public class TravelNormsDB : ITravelNormsDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public string AddTravelNorm(TravelNormsHDRMaster TravelNormHDRMaster, List<TravelNormsDTLMaster> TravelNormDTLMaster, List<TravelNorms_ModeMapMaster> TravelNormModeMapMaster)
        {
            // If an exception occurs before Commit, disposing the transaction rolls back the
            // deletes and inserts together.
            using var transaction = _context.Database.BeginTransaction();
            DeleteTravelNorms(TravelNormHDRMaster.TRAVELNORMSHDR_ID);
            _context.Add(TravelNormHDRMaster);
            // Saving the header first gives it the id that both child lists need.
            _context.SaveChanges();
            int id = TravelNormHDRMaster.TRAVELNORMSHDR_ID;
            TravelNormDTLMaster.ForEach(d => d.TRAVELNORMSHDR_ID = id);
            TravelNormModeMapMaster.ForEach(m => m.TRAVELNORMSHDR_ID = id);
            _context.AddRange(TravelNormDTLMaster);
            _context.AddRange(TravelNormModeMapMaster);
            _context.Save(TravelNormHDRMaster);
            transaction.Commit();
            // The same fixed message is returned whether the norm is new or replaced.
            return "Travel norm saved.";
        }

        public TravelNormsHDRMaster GetByTravelNormId(int TravelNormId)
        {
            return _context.TravelNormsHDRMaster.FirstOrDefault(n => n.TRAVELNORMSHDR_ID == TravelNormId);
        }

        public void DeleteTravelNorms(int Id)
        {
            // Both child tables are cleared before the header, so no child row refers to a removed
            // header. An id with no rows deletes nothing.
            _context.TravelNormsDTLMaster.Where(d => d.TRAVELNORMSHDR_ID == Id).ExecuteDelete();
            _context.TravelNorms_ModeMapMaster.Where(m => m.TRAVELNORMSHDR_ID == Id).ExecuteDelete();
            _context.TravelNormsHDRMaster.Where(n => n.TRAVELNORMSHDR_ID == Id).ExecuteDelete();
        }

        public List<TravelNormsHDRMaster> GetAllTravelNorms()
        {
            return _context.TravelNormsHDRMaster.ToList();
        }

        public List<TravelComponentMaster> GetAllTravelComponetByStatus(string status, string IsCityClassComp, int TravelNormId)
        {
            // Left join: a component appears once per detail row of this norm, for example twice
            // when amounts exist for two city classes. When the norm sets no amount, it appears
            // once with null CITYCLASS_ID and AMOUNT. A null status or IsCityClassComp drops that
            // filter. IsCityClassComp "1" keeps city-class components, and any other non-null
            // value keeps the rest.
            return (from c in _context.TravelComponentMaster
                    join d in _context.TravelNormsDTLMaster.Where(d => d.TRAVELNORMSHDR_ID == TravelNormId) on c.TRAVELCOMPONENT_ID equals d.TRAVELCOMPONENT_ID into amounts
                    from d in amounts.DefaultIfEmpty()
                    where (IsCityClassComp == null || c.ISCITYCLASS == (IsCityClassComp == "1")) && (status == null || c.STATUS == status)
                    select new TravelComponentMaster { TRAVELCOMPONENT_ID = c.TRAVELCOMPONENT_ID, TRAVELCOMPONENTNAME = c.TRAVELCOMPONENTNAME, ISCITYCLASS = c.ISCITYCLASS, STATUS = c.STATUS, CITYCLASS_ID = d.CITYCLASS_ID, AMOUNT = (decimal?)d.AMOUNT }).ToList();
        }

        public List<TravelNormsDTLMaster> GetAllTravelNormsDTLByTravelNormId(int TravelNormId)
        {
            return _context.TravelNormsDTLMaster.Where(d => d.TRAVELNORMSHDR_ID == TravelNormId).ToList();
        }

        public List<TravelNorms_ModeMapMaster> GetAllTravelNormsModeMapByTravelNormId(int TravelNorId)
        {
            return _context.TravelNorms_ModeMapMaster.Where(m => m.TRAVELNORMSHDR_ID == TravelNorId).ToList();
        }

        public List<TravelComponentMaster> GetAllNotCityClassTravelCompByTravelNormId(int TravelNormId, string IsCityClass)
        {
            // Passes a null status, so components of every status are returned; the flag argument
            // alone chooses city-class or other components.
            return GetAllTravelComponetByStatus(null, IsCityClass, TravelNormId);
        }
    }
}
