/*
 * Reads and writes user-to-city area rows and builds area choices for area pickers. All methods
 * query through the one context created with the instance. GetAllUserAreaByFilterid turns a
 * comma-separated id string into the areas one level below the chosen parent level.
 * GetAllUserDTLAreaByFilterid narrows a user's existing area rows to the cities the context
 * derives from the same type and id string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Entities
{
    public class UserAreaDB : IUserAreaDB
    {
        /// <summary>
        /// Created with the instance and shared by every method here.
        /// </summary>
        ZenviZoContext _context = new ZenviZoContext();

        public bool IsUserAreaExist(int User_Id, int City_Id)
        {
            return _context.UserAreaMaster.Any(a => a.USER_ID == User_Id && a.CITY_ID == City_Id);
        }

        public void Insert(UserAreaMaster userareamaster)
        {
            _context.Save(userareamaster);
        }

        public void RemoveUserArea(UserAreaMaster userAreaMaster)
        {
            // Only the id of the passed entity is used. ExecuteDelete runs the delete in the
            // database straight away, without loading or tracking the row.
            _context.UserAreaMaster.Where(a => a.USERAREA_ID == userAreaMaster.USERAREA_ID).ExecuteDelete();
        }

        public UserAreaMaster GetByUserAreaId(int UserAreaId)
        {
            return _context.UserAreaMaster.FirstOrDefault(a => a.USERAREA_ID == UserAreaId);
        }

        public List<UserAreaMaster> GetAllUserArea()
        {
            return _context.UserAreaMaster.ToList();
        }

        public List<UserAreaMaster> GetAllUserAreaByUserId(int? User_Id)
        {
            // A null User_Id makes the first condition true for every row, so all user areas come
            // back; otherwise only that user's rows are returned.
            return _context.UserAreaMaster.Where(a => User_Id == null || a.USER_ID == User_Id).ToList();
        }

        public List<Common_UserArea> GetAllUserAreaByFilterid(int TypeId, string PageName, string data, int userId)
        {
            // Null data is treated as empty, and blank entries such as the trailing one in "4,9,"
            // are dropped. A non-numeric entry makes int.Parse throw FormatException. With no ids,
            // Contains matches nothing and the result is empty.
            List<int> ids = (data ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
            IQueryable<Common_UserArea> areas;
            // TypeId picks the level the ids belong to. With 1, country ids give zones; with 2,
            // zone ids give states through the zone-state mapping. With 3, state ids give
            // districts; with 4, territory ids give districts through the territory-district
            // mapping. Any other value treats the ids as districts and gives cities.
            switch (TypeId)
            {
                case 1:
                    areas = _context.ZoneMaster.Where(z => ids.Contains(z.COUNTRY_ID)).Select(z => new Common_UserArea { ID = z.ZONE_ID, NAME = z.ZONENAME });
                    break;
                case 2:
                    areas = _context.StateMaster.Where(s => _context.ZoneStateMaster.Any(z => ids.Contains(z.ZONE_ID) && z.STATE_ID == s.STATE_ID)).Select(s => new Common_UserArea { ID = s.STATE_ID, NAME = s.STATENAME });
                    break;
                case 3:
                    areas = _context.DistrictMaster.Where(d => ids.Contains(d.STATE_ID)).Select(d => new Common_UserArea { ID = d.DISTRICT_ID, NAME = d.DISTRICTNAME });
                    break;
                case 4:
                    areas = _context.DistrictMaster.Where(d => _context.TerritoryDistrictMaster.Any(t => ids.Contains(t.TERRITORY_ID) && t.DISTRICT_ID == d.DISTRICT_ID)).Select(d => new Common_UserArea { ID = d.DISTRICT_ID, NAME = d.DISTRICTNAME });
                    break;
                default:
                    areas = _context.CityMaster.Where(c => ids.Contains(c.DISTRICT_ID)).Select(c => new Common_UserArea { ID = c.CITY_ID, NAME = c.CITYNAME });
                    break;
            }
            // Each branch only builds a query; ordering by name and ToList then run it once
            // against whichever source was chosen.
            return areas.OrderBy(a => a.NAME).ToList();
        }

        public List<UserAreaMaster> GetAllUserDTLAreaByFilterid(int TypeId, string PageName, string data, int userid)
        {
            IQueryable<int> cities = _context.GetAreaCityIds(TypeId, data);
            // Keeps only this user's rows whose city is among the ids the context returns for
            // TypeId and data.
            return _context.UserAreaMaster.Where(a => a.USER_ID == userid && cities.Contains(a.CITY_ID)).ToList();
        }
    }
}
