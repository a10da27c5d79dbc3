/*
 * Handles sales orders from the cart through order lines and delivery schedules to the SAP export.
 * An order header is saved first to get its id and number; lines and schedules are then keyed to
 * it. Deletions remove schedules before lines. Scheme discounts come from SchemeApplicatorDB. The
 * SAP side reads dealer orders (customer type 0) and records the SAP response in SAPMESSAGE.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using BusinessObject;
using DataAccess.Interface;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Entities
{
    public class SalesOrderDB : ISalesOrderDB
    {
        ZenviZoContext _context = new ZenviZoContext();
        ISchemeApplicatorDB _schemes = new SchemeApplicatorDB();

        public List<SalesOrderMaster> GetAllSalesOrderByCreatedId(int CreatedId)
        {
            return _context.SalesOrderMaster.Where(o => o.CREATEDBY == CreatedId).ToList();
        }

        public List<SalesOrderMaster> GetAllPendingOrder()
        {
            // Pending means status 2 with SAPMESSAGE other than "TRUE". EF Core's default null
            // handling also includes orders that have no message, which is the value
            // ExecutedealerJob resets to.
            return _context.SalesOrderMaster.Where(o => o.PO_STATUS == 2 && o.SAPMESSAGE != "TRUE").ToList();
        }

        public List<SAPSalesOrderMaster> GetSalesOrderDetailByPoNumber(string PoNumber)
        {
            // The inner joins to detail, dealer, part and plant drop any line that lacks one of
            // them. Scheme, unit, family, category, OEM and vehicle type are left joins and may be
            // null. Only dealer orders (CUSTOMERTYPE_ID 0) qualify. Example: quantity 10, price 50
            // and discount 20 give Value 400 and SchemeAmount 100.
            return (from o in _context.SalesOrderMaster
                    join d in _context.SalesOrderDetailMaster on o.PO_ID equals d.PO_ID
                    join dl in _context.DealerMaster on o.FROM_ID equals dl.DEALER_ID
                    join p in _context.PartMaster on d.PART_ID equals p.PART_ID
                    join pl in _context.PlantMaster on p.PLANT_ID equals pl.PLANT_ID
                    from s in _context.SchemeHDRMaster.Where(x => x.SCHEME_ID == d.SCHEME_ID).DefaultIfEmpty()
                    from u in _context.UmoMaster.Where(x => x.UMO_ID == p.UMO_ID).DefaultIfEmpty()
                    from f in _context.PartFamilyMaster.Where(x => x.PARTFAMILY_ID == p.PARTFAMILY_ID).DefaultIfEmpty()
                    from sc in _context.SubCategoryMaster.Where(x => x.SUBCATEGORY_ID == f.SUBCATEGORY_ID).DefaultIfEmpty()
                    from c in _context.ProductCategoryMaster.Where(x => x.PRODUCTCATEGORY_ID == sc.PRODUCTCATEGORY_ID).DefaultIfEmpty()
                    from oe in _context.OemMaster.Where(x => x.OEM_ID == p.OEM_ID).DefaultIfEmpty()
                    from v in _context.VehicleTypeMaster.Where(x => x.VEHICLETYPE_ID == p.VEHICLETYPE_ID).DefaultIfEmpty()
                    where o.PO_NUMBER == PoNumber && o.CUSTOMERTYPE_ID == 0
                    select new SAPSalesOrderMaster
                    {
                        // The state code is found from the dealer's city through its district and
                        // state.
                        StateCode = (from ci in _context.CityMaster join ds in _context.DistrictMaster on ci.DISTRICT_ID equals ds.DISTRICT_ID join st in _context.StateMaster on ds.STATE_ID equals st.STATE_ID where ci.CITY_ID == dl.CITY_ID select st.STATECODE).FirstOrDefault(),
                        SalesUnit = u.UMONAME, OEM = oe.OEMNAME, OEM_CODE = oe.OEM_CODE, VehicleType = v.VEHICLETYPENAME, VEHICLETYPECODE = v.VEHICLETYPECODE,
                        ProductCategory = c.PRODUCTCATEGORYNAME, CATEGORYCODE = c.CATEGORYCODE, ProductSubcategory = sc.SUBCATEGORYNAME, SUBCATEGORYCODE = sc.SUBCATEGORYCODE,
                        OrderNumber = o.PO_NUMBER, DealerCode = dl.DEALERCODE, CustomerName = dl.DEALERNAME, SapPartNumber = p.PARTNUMBER, PlantCode = pl.PLANTCODE, StdAmount = p.MRP ?? 0, Quantity = d.QUANTITY, Amount = d.PRICE, SchemeNo = s.SCHEMECODE, SchemePercentage = d.SCHEMEDISCOUNT ?? 0,
                        Value = d.QUANTITY * d.PRICE * (100 - (d.SCHEMEDISCOUNT ?? 0)) / 100, SchemeAmount = d.QUANTITY * d.PRICE * (d.SCHEMEDISCOUNT ?? 0) / 100
                    }).ToList();
        }

        public void UpdateSalesOrdrerByPoNumber(string PoNumber, string msg)
        {
            _context.SalesOrderMaster.Where(o => o.PO_NUMBER == PoNumber).ExecuteUpdate(s => s.SetProperty(o => o.SAPMESSAGE, msg));
        }

        public string insertSalesOrder(SalesOrderMaster salesOrderMaster, List<SalesOrderDetailMaster> salesOrderDetailMasterList)
        {
            // The first Save is what makes PO_ID available. A number such as PO000123 for id 123
            // is generated only if none was given, and the second Save stores it before the lines
            // are keyed to the id.
            _context.Save(salesOrderMaster);
            salesOrderMaster.PO_NUMBER ??= "PO" + salesOrderMaster.PO_ID.ToString("D6");
            _context.Save(salesOrderMaster);
            salesOrderDetailMasterList.ForEach(l => { l.PO_ID = salesOrderMaster.PO_ID; _context.Save(l); });
            return salesOrderMaster.PO_NUMBER;
        }

        public string deleteSalesOrderDetails(int saleOrderHdrId, int partId)
        {
            // Schedules belong to the detail line, so they are removed first, while the line still
            // exists to match them. Returns "Not found" when no line matched.
            DeleteScheduleDetailByPoid(partId, saleOrderHdrId);
            return _context.SalesOrderDetailMaster.Where(d => d.PO_ID == saleOrderHdrId && d.PART_ID == partId).ExecuteDelete() > 0 ? "Deleted" : "Not found";
        }

        public SalesOrderMaster GetSalesOrdrerByID(int PO_HDR_ID)
        {
            return _context.SalesOrderMaster.FirstOrDefault(o => o.PO_ID == PO_HDR_ID);
        }

        public List<SalesOrderDetailMaster> GetOrderDetailByOrderID(int OrderID)
        {
            return _context.SalesOrderDetailMaster.Where(d => d.PO_ID == OrderID).ToList();
        }

        /// <summary>
        /// parttbl columns: PARTNUMBER, QUANTITY.
        /// </summary>
        public DataSet GetOrderDetailByPartTable(DataTable parttbl, int dealerid, int dealerAddId, int prospecttypeId, int poid, string usercode, ref string ErrorMsg, string dataFor)
        {
            // Builds one row per known part, using MRP as the price and the scheme discount for
            // the requested quantity. Unknown part numbers are skipped and collected in ErrorMsg
            // as "Unknown part numbers: A, B". The returned set holds a single table named
            // SalesOrderDetailMaster.
            DataTable lines = new DataTable("SalesOrderDetailMaster") { Columns = { { "PART_ID", typeof(int) }, { "QUANTITY", typeof(decimal) }, { "PRICE", typeof(decimal) }, { "SCHEMEDISCOUNT", typeof(decimal) } } };
            ErrorMsg = "";
            foreach (DataRow row in parttbl.Rows)
            {
                PartMaster part = _context.PartMaster.FirstOrDefault(p => p.PARTNUMBER == row["PARTNUMBER"].ToString());
                if (part == null)
                {
                    ErrorMsg += (ErrorMsg == "" ? "Unknown part numbers: " : ", ") + row["PARTNUMBER"];
                    continue;
                }
                lines.Rows.Add(part.PART_ID, row["QUANTITY"], part.MRP, _schemes.GetItemLineDiscount(part.PART_ID, dealerid, prospecttypeId, Convert.ToSingle(row["QUANTITY"]), dataFor).SCHEMEDISCOUNT);
            }
            return new DataSet { Tables = { lines } };
        }

        public int GetPendingSalesOrdrerIdByUserId(int prospectID, int prospectTypeId)
        {
            // Returns 0 when the customer has no order with status 0. When there are several, it
            // returns whichever the database yields first.
            return _context.SalesOrderMaster.Where(o => o.FROM_ID == prospectID && o.CUSTOMERTYPE_ID == prospectTypeId && o.PO_STATUS == 0).Select(o => o.PO_ID).FirstOrDefault();
        }

        public void UpdatePOHeader(SalesOrderMaster master)
        {
            _context.Save(master);
        }

        public SalesOrderMaster GetOrderByOrderNumber(string OrderNumber)
        {
            return _context.SalesOrderMaster.FirstOrDefault(o => o.PO_NUMBER == OrderNumber);
        }

        public List<SalesOrderMaster> GetOrderListByBasePoNumber(string BasePONumber)
        {
            return _context.SalesOrderMaster.Where(o => o.BASEPONUMBER == BasePONumber).ToList();
        }

        public void ExecutedealerJob(int id)
        {
            _context.SalesOrderMaster.Where(o => o.PO_ID == id).ExecuteUpdate(s => s.SetProperty(o => o.SAPMESSAGE, (string)null));
        }

        /// <summary>
        /// OUTSTANDING is all invoices minus all collections: 5000 invoiced and 3200 collected give
        /// 1800. TARGET and ACHIEVED cover only the current calendar year, and a missing sum counts
        /// as zero.
        /// </summary>
        public DealerCreditTargetInfo GetDealerCreditTargetInfo(int DealerID)
        {
            var invoices = _context.Invoice_HDRMaster.Where(i => i.DEALER_ID == DealerID);
            return new DealerCreditTargetInfo
            {
                CREDITLIMIT = _context.DealerMaster.Where(d => d.DEALER_ID == DealerID).Sum(d => d.CREDITLIMIT) ?? 0,
                OUTSTANDING = (invoices.Sum(i => i.INVOICEAMOUNT) ?? 0) - (_context.CollectionMaster.Where(c => c.DEALER_ID == DealerID).Sum(c => c.COLLECTIONAMOUNT) ?? 0),
                TARGET = _context.DealerTargetMaster.Where(t => t.DEALER_ID == DealerID && t.YEAR == DateTime.Today.Year).Sum(t => t.TARGETAMOUNT) ?? 0,
                ACHIEVED = invoices.Where(i => i.INVOICEDATE.Value.Year == DateTime.Today.Year).Sum(i => i.INVOICEAMOUNT) ?? 0
            };
        }

        /// <summary>
        /// PODTL holds the order lines as "PART_ID:QUANTITY", separated by commas.
        /// </summary>
        public List<ApplySchemeMaster> ApplySchemeOnPO(string DEALERID, string PODTL, string dataFor, string ISINTERNALCALL, int POID)
        {
            // "12:5,40:2.5" yields discounts for part 12 at quantity 5 and part 40 at quantity
            // 2.5. Empty entries are skipped, and a malformed entry or DEALERID makes the parse
            // throw. The customer type passed is 1 for "Prospect" and 0 otherwise.
            return PODTL.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(l => l.Split(':')).Select(l => _schemes.GetItemLineDiscount(int.Parse(l[0]), int.Parse(DEALERID), dataFor == "Prospect" ? 1 : 0, float.Parse(l[1]), dataFor))
                .Select(d => new ApplySchemeMaster { PART_ID = d.PART_ID, SCHEMEDISCOUNT = d.SCHEMEDISCOUNT }).ToList();
        }

        public List<ProspectMaster> GetProspectByUserAreaAndPlantId(int userId, int PROSPECTTYPEID, string str)
        {
            var cities = _context.GetUserCityIds(userId);
            return _context.ProspectMaster.Where(p => p.PROSPECTTYPE_ID == PROSPECTTYPEID && cities.Any(c => c == p.CITY_ID) && EF.Functions.Like(p.PROSPECTNAME, "%" + str + "%")).ToList();
        }

        public List<PartMaster> GetPartbyUserPlant(int PLANT_ID)
        {
            return _context.PartMaster.Where(p => p.PLANT_ID == PLANT_ID).ToList();
        }

        public List<SalesOrderMaster> GetOrdersOfPendingQty(int fromid, int prospectTypeId, int partId)
        {
            return _context.SalesOrderMaster.Where(o => o.FROM_ID == fromid && o.CUSTOMERTYPE_ID == prospectTypeId && o.SAPMESSAGE != "TRUE" && _context.SalesOrderDetailMaster.Any(d => d.PO_ID == o.PO_ID && d.PART_ID == partId)).ToList();
        }

        public List<SchemeHDRMaster> GetItemSchemesName(int pohdrid, int fromid, int prospectTypeId, int partId, float itemQty, string dataFor)
        {
            // Uses the scheme picked by the discount lookup; the list is empty when no scheme has
            // that id.
            int? schemeId = _schemes.GetItemLineDiscount(partId, fromid, prospectTypeId, itemQty, dataFor).SCHEME_ID;
            return _context.SchemeHDRMaster.Where(s => s.SCHEME_ID == schemeId).ToList();
        }

        public DataSet DownloadSAPData(int DealerId, int DealerAdd, List<SalesOrderDetailMaster> salesOrderDetailMasterList)
        {
            // The lines are passed as one JSON array and expanded by SQLite's json_each. The ->>
            // operator reads each property by its serialized name, so the JSON keys must match the
            // entity's property names. Each line is paired with its part number and the dealer's
            // code.
            return _context.GetDataSet("SELECT d.DEALERCODE, p.PARTNUMBER, l.value ->> 'QUANTITY' QUANTITY, l.value ->> 'PRICE' PRICE, l.value ->> 'SCHEMEDISCOUNT' SCHEMEDISCOUNT"
                + " FROM json_each(@p1) l JOIN PartMaster p ON p.PART_ID = l.value ->> 'PART_ID' JOIN DealerMaster d ON d.DEALER_ID = @p0", DealerId, JsonSerializer.Serialize(salesOrderDetailMasterList));
        }

        public List<SalesOrderMaster> GetPoByUserArea(int UserId)
        {
            var cities = _context.GetUserCityIds(UserId);
            // Returns dealer orders whose dealer's city is among the user's cities.
            return _context.SalesOrderMaster.Where(o => o.CUSTOMERTYPE_ID == 0 && _context.DealerMaster.Any(d => d.DEALER_ID == o.FROM_ID && cities.Any(c => c == d.CITY_ID))).ToList();
        }

        public void AddToCart(PoCartMaster master)
        {
            _context.Save(master);
        }

        public PoCartMaster GetCartItemByID(int id)
        {
            return _context.PoCartMaster.FirstOrDefault(c => c.POCART_ID == id);
        }

        public List<PoCartMaster> GetCartItemsByUserCustomerId(int userId, int customerId, int customerTypeId)
        {
            return _context.PoCartMaster.Where(c => c.USER_ID == userId && c.CUSTOMER_ID == customerId && c.CUSTOMERTYPE_ID == customerTypeId).ToList();
        }

        public void RemoveCartItem(int partId, int customerId, int customerTypeId, int userId)
        {
            // Removes every cart row that matches the part, user and customer, not just one.
            _context.PoCartMaster.Where(c => c.PART_ID == partId && c.USER_ID == userId && c.CUSTOMER_ID == customerId && c.CUSTOMERTYPE_ID == customerTypeId).ExecuteDelete();
        }

        public void UpdatePoAttachmentPath(string poNumber, string path)
        {
            _context.SalesOrderMaster.Where(o => o.PO_NUMBER == poNumber).ExecuteUpdate(s => s.SetProperty(o => o.ATTACHMENTPATH, path));
        }

        public List<POScheduleDtlMaster> GetScheduleDetailofItem(int partid, int poDtlId)
        {
            return _context.POScheduleDtlMaster.Where(s => s.PO_DTL_ID == poDtlId).ToList();
        }

        /// <summary>
        /// ScheduleDetail columns: SCHEDULEDATE, QUANTITY.
        /// </summary>
        public string insertScheduleDtail(int partid, int poId, decimal mrp, decimal discount, DataTable ScheduleDetail)
        {
            // Each schedule row is read into an entity, and the earliest date is checked against
            // the order date. An empty table gives a null minimum, which becomes DateTime.MaxValue
            // and passes the check.
            var schedules = ScheduleDetail.AsEnumerable().Select(r => new POScheduleDtlMaster { SCHEDULEDATE = Convert.ToDateTime(r["SCHEDULEDATE"]), QUANTITY = Convert.ToDecimal(r["QUANTITY"]) }).ToList();
            string error = CheckScheduleDateValidation(poId, schedules.Min(s => s.SCHEDULEDATE) ?? DateTime.MaxValue);
            if (error != "")
            {
                return error;
            }
            // An existing line for the part is reused unchanged, so its price and quantity stay as
            // they are. Otherwise a new line is built whose quantity is the schedule total, e.g.
            // schedules of 4 and 6 give 10.
            SalesOrderDetailMaster line = _context.SalesOrderDetailMaster.FirstOrDefault(d => d.PO_ID == poId && d.PART_ID == partid) ?? new SalesOrderDetailMaster { PO_ID = poId, PART_ID = partid, PRICE = mrp, SCHEMEDISCOUNT = discount, QUANTITY = schedules.Sum(s => s.QUANTITY) };
            _context.Save(line);
            // The line is saved first so that its PO_DTL_ID is set before each schedule takes it.
            schedules.ForEach(s => { s.PO_DTL_ID = line.PO_DTL_ID; _context.Save(s); });
            return "Saved";
        }

        public void DeleteScheduleDetailofItm(int Id)
        {
            _context.POScheduleDtlMaster.Where(s => s.POSCHEDULE_ID == Id).ExecuteDelete();
        }

        public string CheckScheduleDateValidation(int PoId, DateTime date)
        {
            // An unknown order or a missing order date makes the comparison false, so the check
            // passes with "". A schedule dated one day before the order date returns the error
            // text.
            return date.Date < GetSalesOrdrerByID(PoId)?.PO_DATE?.Date ? "Date before the order date" : "";
        }

        public void DeleteScheduleDetailByPoid(int partid, int PoId)
        {
            // partid 0 removes the schedules of every line in the order; any other value removes
            // only those of that part's line.
            _context.POScheduleDtlMaster.Where(s => _context.SalesOrderDetailMaster.Any(d => d.PO_DTL_ID == s.PO_DTL_ID && d.PO_ID == PoId && (partid == 0 || d.PART_ID == partid))).ExecuteDelete();
        }

        public void DeleteAllPoDTLByPoId(int PoId)
        {
            // Schedules go first so they can still be found through their lines.
            DeleteScheduleDetailByPoid(0, PoId);
            _context.SalesOrderDetailMaster.Where(d => d.PO_ID == PoId).ExecuteDelete();
        }

        public List<SalesOrderMaster> GetPOByDealerId(string DealerIds)
        {
            // "3,7" becomes ids 3 and 7, and an order with a null FROM_ID is compared as 0. A
            // non-numeric entry throws.
            List<int> ids = DealerIds.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
            return _context.SalesOrderMaster.Where(o => o.CUSTOMERTYPE_ID == 0 && ids.Contains(o.FROM_ID ?? 0)).ToList();
        }
    }
}
