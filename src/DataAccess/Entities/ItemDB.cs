/*
 * Reads and writes parts and a few related lookups through one ZenviZoContext per instance, so
 * every method of an instance shares its change tracking. DataTables drive three bulk paths.
 * insertSAPart upserts parts row by row and reports counts. updateStock sets stock per part number
 * and plant code, and UpdateItemByExcel sets MRP by part number. Those two use ExecuteUpdate,
 * which writes to the database without loading entities, so parts this context already tracks keep
 * their old values in memory. GetAllPart_QuerableList serves one plant's parts as a searchable,
 * paged grid.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using BusinessObject;
using DataTables.Mvc;
using DataAccess.Interface;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Entities
{
    public class ItemDB : IItemDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public void UpdateItem(PartMaster item)
        {
            _context.Save(item);
        }

        public PartMaster GetByItemId(int ItemId)
        {
            return _context.PartMaster.FirstOrDefault(p => p.PART_ID == ItemId);
        }

        public OemMaster GetOemById(int OemId)
        {
            return _context.OemMaster.FirstOrDefault(o => o.OEM_ID == OemId);
        }

        public UmoMaster GetUmoById(int UmoId)
        {
            return _context.UmoMaster.FirstOrDefault(u => u.UMO_ID == UmoId);
        }

        public VehicleTypeMaster GetVehicleTypeById(int VehicleTypeId)
        {
            return _context.VehicleTypeMaster.FirstOrDefault(v => v.VEHICLETYPE_ID == VehicleTypeId);
        }

        public List<PartMaster> GetAllItem()
        {
            return _context.PartMaster.ToList();
        }

        public List<PartMaster> GetAllItemByPlantId(int plantId)
        {
            return _context.PartMaster.Where(p => p.PLANT_ID == plantId).ToList();
        }

        /// <summary>
        /// Columns: PARTNUMBER, PARTNAME, PLANTCODE, PARTFAMILYNAME, UMONAME, MRP.
        /// </summary>
        public string insertSAPart(DataTable parttable)
        {
            // Counts parts created in this call; the updated count is derived at the end as rows
            // minus added minus refused.
            int added = 0;
            var refused = new List<string>();
            foreach (DataRow row in parttable.Rows)
            {
                string number = row["PARTNUMBER"].ToString();
                // The plant is matched by its code. A row whose code names no plant is recorded in
                // refused by part number and skipped, so nothing is written for it.
                int? plantId = _context.PlantMaster.FirstOrDefault(p => p.PLANTCODE == row["PLANTCODE"].ToString())?.PLANT_ID;
                if (plantId == null)
                {
                    refused.Add(number);
                    continue;
                }
                // A part is identified by part number together with plant, so the same number in
                // two plants gives two parts. When none is found, a new active part ("A") for that
                // plant is built.
                PartMaster part = _context.PartMaster.FirstOrDefault(p => p.PARTNUMBER == number && p.PLANT_ID == plantId) ?? new PartMaster { PARTNUMBER = number, PLANT_ID = plantId.Value, STATUS = "A" };
                // A newly built part still has PART_ID 0, so it is counted as added.
                added += part.PART_ID == 0 ? 1 : 0;
                part.PARTNAME = row["PARTNAME"].ToString();
                // Family and UMO are looked up by name. A name that matches nothing sets the id to
                // null; it does not keep the old id.
                part.PARTFAMILY_ID = _context.PartFamilyMaster.FirstOrDefault(f => f.PARTFAMILYNAME == row["PARTFAMILYNAME"].ToString())?.PARTFAMILY_ID;
                part.UMO_ID = _context.UmoMaster.FirstOrDefault(u => u.UMONAME == row["UMONAME"].ToString())?.UMO_ID;
                // An empty or DBNull MRP keeps the part's current value. Any other value must
                // convert to decimal, or Convert.ToDecimal throws and the remaining rows are not
                // processed.
                part.MRP = row["MRP"] is DBNull or "" ? part.MRP : Convert.ToDecimal(row["MRP"]);
                _context.Save(part);
            }
            // Example: five rows with two new parts and one unknown plant code for part P9 give "2
            // added, 2 updated, unknown plant for P9".
            return added + " added, " + (parttable.Rows.Count - added - refused.Count) + " updated" + (refused.Count > 0 ? ", unknown plant for " + string.Join(", ", refused) : "");
        }

        /// <summary>
        /// Columns: PARTNUMBER, PLANTCODE, STOCK.
        /// </summary>
        public void updateStock(DataTable Stocktbl)
        {
            foreach (DataRow row in Stocktbl.Rows)
            {
                // Each row becomes one UPDATE, with the plant code checked through a subquery on
                // PlantMaster. A pair that matches no part changes nothing and raises no error.
                _context.PartMaster.Where(p => p.PARTNUMBER == row["PARTNUMBER"].ToString() && _context.PlantMaster.Any(l => l.PLANT_ID == p.PLANT_ID && l.PLANTCODE == row["PLANTCODE"].ToString()))
                    .ExecuteUpdate(s => s.SetProperty(p => p.STOCK, Convert.ToDecimal(row["STOCK"])));
            }
        }

        public List<PartMaster> GetAllPart_QuerableList(IDataTablesRequest requestModel, int PlantId, ref int filteredCount, ref int totalCount)
        {
            // totalCount counts every part of the plant before the search is applied, and
            // filteredCount counts them after it.
            var parts = _context.PartMaster.Where(p => p.PLANT_ID == PlantId);
            totalCount = parts.Count();
            // A missing search gives "%%", which matches any non-null number or name. The text is
            // not escaped, so % and _ in it act as LIKE wildcards.
            string search = "%" + requestModel.Search?.Value + "%";
            parts = parts.Where(p => EF.Functions.Like(p.PARTNUMBER, search) || EF.Functions.Like(p.PARTNAME, search));
            filteredCount = parts.Count();
            // Sorting before Skip and Take keeps pages stable. Example: Start 20 and Length 10
            // return the 21st to 30th matches.
            return parts.OrderBy(p => p.PARTNUMBER).Skip(requestModel.Start).Take(requestModel.Length).ToList();
        }

        public DataSet GetItemByPlantId(int plantId)
        {
            return _context.GetDataSet("SELECT PARTNUMBER, PARTNAME, MRP FROM PartMaster WHERE PLANT_ID = @p0", plantId);
        }

        /// <summary>
        /// Columns: PARTNUMBER, MRP.
        /// </summary>
        public void UpdateItemByExcel(DataTable populatedtabel, int userId)
        {
            foreach (DataRow row in populatedtabel.AsEnumerable().Where(r => r["MRP"] is not (DBNull or "")))
            {
                // Matches on part number alone, so that number's part in every plant gets the same
                // MRP.
                _context.PartMaster.Where(p => p.PARTNUMBER == row["PARTNUMBER"].ToString()).ExecuteUpdate(s => s.SetProperty(p => p.MRP, Convert.ToDecimal(row["MRP"])));
            }
        }

        public void ResetpriceSupport()
        {
            // Clears PRICESUPPORT on every part in one statement, for all plants.
            _context.PartMaster.ExecuteUpdate(s => s.SetProperty(p => p.PRICESUPPORT, (decimal?)null));
        }
    }
}
