/*
 * Handles claim reasons and their subcategory links, claim headers and lines, and lookups limited
 * to the cities returned by the context's GetUserCityIds and GetAreaCityIds. insertClaim saves a
 * header, derives its claim number from the stored id and deletes lines the caller dropped.
 * GetClaimDetailByClaimno flattens a claim into export rows. UpdateCalimByClaimNumber writes back
 * a status flag that GetPendinClaimFromSAP later reads. GetClaimDtlByPartTable runs raw SQL to
 * match requested part numbers to a dealer's invoices and reports the numbers it could not find.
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
    public class ClaimDB : IClaimDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public List<ClaimReasonMaster> GetAllClaimReason(string status)
        {
            return _context.ClaimReasonMaster.Where(r => r.STATUS == status).ToList();
        }

        public ClaimReasonMaster GetClaimReasonBYId(int claimReasonId)
        {
            return _context.ClaimReasonMaster.FirstOrDefault(r => r.CLAIMREASON_ID == claimReasonId);
        }

        public List<ClaimReasonSubcategoryMaster> GetClaimSubCatDtlByClaimReasonId(int claimReasonId)
        {
            return _context.ClaimReasonSubcategoryMaster.Where(s => s.CLAIMREASON_ID == claimReasonId).ToList();
        }

        public List<ClaimHdrMaster> GetAllClaimByUserID(int userId)
        {
            IQueryable<int> cities = _context.GetUserCityIds(userId);
            // Keeps claims of dealers located in the user's cities. A dealer with no city is
            // compared as city 0.
            return _context.ClaimHdrMaster.Where(c => _context.DealerMaster.Any(d => d.DEALER_ID == c.DEALER_ID && cities.Contains(d.CITY_ID ?? 0))).ToList();
        }

        public string insertClaim(ClaimHdrMaster claimHdrMaster, List<ClaimDtlMaster> claimDtlMasterList, string remarks)
        {
            claimHdrMaster.REMARKS = remarks;
            // Fills the date only when the caller left it empty, so edits keep the original date.
            claimHdrMaster.CLAIMDATE ??= DateTime.Now;
            _context.Save(claimHdrMaster);
            // The number is built from CLAIM_ID after the first Save and then saved again. For
            // example, id 57 gives CLM000057, and later edits rebuild the same value.
            claimHdrMaster.CLAIMNO = "CLM" + claimHdrMaster.CLAIM_ID.ToString("D6");
            _context.Save(claimHdrMaster);
            List<int> keptLines = claimDtlMasterList.Select(l => l.CLAIMDTL_ID).ToList();
            // Stored lines of this claim that are missing from the incoming list are deleted
            // before the listed lines are saved.
            _context.ClaimDtlMaster.Where(l => l.CLAIM_ID == claimHdrMaster.CLAIM_ID && !keptLines.Contains(l.CLAIMDTL_ID)).ExecuteDelete();
            foreach (ClaimDtlMaster line in claimDtlMasterList)
            {
                line.CLAIM_ID = claimHdrMaster.CLAIM_ID;
                _context.Save(line);
            }
            return claimHdrMaster.CLAIMNO;
        }

        public ClaimHdrMaster getClaimhdrByClaimId(int claimId)
        {
            return _context.ClaimHdrMaster.FirstOrDefault(c => c.CLAIM_ID == claimId);
        }

        public List<SAPRejectionOrderDetailMaster> GetClaimDetailByClaimno(string claimno)
        {
            // Header, lines, dealer, part and plant are inner joins. Unit, family, subcategory,
            // category, OEM and vehicle type are left joins, so a missing one yields null codes
            // instead of dropping the line. Amount is the part MRP, or 0 when unset, and NetAmount
            // is MRP times quantity: 250 with quantity 4 gives 1000.
            return (from h in _context.ClaimHdrMaster
                    join l in _context.ClaimDtlMaster on h.CLAIM_ID equals l.CLAIM_ID
                    join d in _context.DealerMaster on h.DEALER_ID equals d.DEALER_ID
                    join p in _context.PartMaster on l.PART_ID equals p.PART_ID
                    join t in _context.PlantMaster on p.PLANT_ID equals t.PLANT_ID
                    from u in _context.UmoMaster.Where(x => x.UMO_ID == p.UMO_ID).DefaultIfEmpty()
                    from f in _context.PartFamilyMaster.Where(x => x.PARTFAMILY_ID == p.PARTFAMILY_ID).DefaultIfEmpty()
                    from sc in _context.SubCategoryMaster.Where(x => x.SUBCATEGORY_ID == f.SUBCATEGORY_ID).DefaultIfEmpty()
                    from c in _context.ProductCategoryMaster.Where(x => x.PRODUCTCATEGORY_ID == sc.PRODUCTCATEGORY_ID).DefaultIfEmpty()
                    from oe in _context.OemMaster.Where(x => x.OEM_ID == p.OEM_ID).DefaultIfEmpty()
                    from v in _context.VehicleTypeMaster.Where(x => x.VEHICLETYPE_ID == p.VEHICLETYPE_ID).DefaultIfEmpty()
                    where h.CLAIMNO == claimno
                    select new SAPRejectionOrderDetailMaster
                    {
                        // Region is the state code reached through the dealer's city, district and
                        // state, or null when that chain breaks.
                        Region = (from ci in _context.CityMaster join ds in _context.DistrictMaster on ci.DISTRICT_ID equals ds.DISTRICT_ID join st in _context.StateMaster on ds.STATE_ID equals st.STATE_ID where ci.CITY_ID == d.CITY_ID select st.STATECODE).FirstOrDefault(),
                        SalesUnit = u.UMONAME, OEM_CODE = oe.OEM_CODE, VEHICLETYPECODE = v.VEHICLETYPECODE, CATEGORYCODE = c.CATEGORYCODE, SUBCATEGORYCODE = sc.SUBCATEGORYCODE,
                        Customer = d.DEALERCODE, name1 = d.DEALERNAME, Name = d.DEALERNAME, Material = p.PARTNUMBER, OldMaterialNumber = p.PARTNUMBER,
                        Plant = t.PLANTCODE, PostingDate = h.CLAIMDATE.Value.ToString("yyyyMMdd"), DocumentNumber = h.CLAIMNO, BillingDocument = h.INVOICENO,
                        Quantity = l.QUANTITY, Amount = p.MRP ?? 0, NetAmount = (p.MRP ?? 0) * l.QUANTITY
                    }).ToList();
        }

        public void UpdateCalimByClaimNumber(string PoNumber, string msg)
        {
            // Exactly "TRUE" (case-sensitive) sets the status flag to 1 and anything else sets 0.
            // The raw message is stored as the note.
            _context.ClaimHdrMaster.Where(c => c.CLAIMNO == PoNumber).ExecuteUpdate(s => s.SetProperty(c => c.SAP_STATUS, msg == "TRUE" ? 1 : 0).SetProperty(c => c.SAP_DOC_NOTE, msg));
        }

        public List<ClaimHdrMaster> GetPendinClaimFromSAP(int claimStatusId)
        {
            // Returns claims in the given status whose flag from UpdateCalimByClaimNumber is not
            // 1.
            return _context.ClaimHdrMaster.Where(c => c.CLAIMSTATUSID == claimStatusId && c.SAP_STATUS != 1).ToList();
        }

        public List<ClaimDtlMaster> getClaimDetailByClaimId(int claimId)
        {
            return _context.ClaimDtlMaster.Where(d => d.CLAIM_ID == claimId).ToList();
        }

        public ClaimDtlMaster getClaimDetailByClaimDtlId(int claimdtlid)
        {
            return _context.ClaimDtlMaster.FirstOrDefault(d => d.CLAIMDTL_ID == claimdtlid);
        }

        public string AddClaimReason(ClaimReasonMaster master, List<ClaimReasonSubcategoryMaster> claimReasonSubcategoryMasterList)
        {
            // A duplicate name returns this message without saving anything.
            if (!IsClaimReasonNameAllow(master.CLAIMREASONNAME, master.CLAIMREASON_ID))
            {
                return "Claim reason name already exists";
            }
            _context.Save(master);
            foreach (ClaimReasonSubcategoryMaster s in claimReasonSubcategoryMasterList)
            {
                // Each subcategory link takes the reason id after the master has been saved.
                s.CLAIMREASON_ID = master.CLAIMREASON_ID;
                _context.Save(s);
            }
            return "Saved";
        }

        public bool IsClaimReasonNameAllow(string ReasonName, int ReasonId)
        {
            return !_context.ClaimReasonMaster.Any(r => r.CLAIMREASONNAME == ReasonName && r.CLAIMREASON_ID != ReasonId);
        }

        public void UpdateCalimReason(ClaimReasonMaster claimReasonMaster)
        {
            _context.Save(claimReasonMaster);
        }

        public List<ClaimReasonMaster> GetAllClaimReasonByPart(int partId)
        {
            // Finds the subcategories of the part's family and returns the reasons linked to any
            // of them.
            IQueryable<int> subCategories = _context.PartFamilyMaster.Where(f => _context.PartMaster.Any(p => p.PART_ID == partId && p.PARTFAMILY_ID == f.PARTFAMILY_ID)).Select(f => f.SUBCATEGORY_ID);
            return _context.ClaimReasonMaster.Where(r => _context.ClaimReasonSubcategoryMaster.Any(s => s.CLAIMREASON_ID == r.CLAIMREASON_ID && subCategories.Contains(s.SUBCATEGORY_ID))).ToList();
        }

        public void UpdateClaimAttachmentPath(string claimNumber, string pathToSave)
        {
            _context.ClaimHdrMaster.Where(c => c.CLAIMNO == claimNumber).ExecuteUpdate(s => s.SetProperty(c => c.ATTACHMENTPATH, pathToSave));
        }

        public List<ClaimHdrMaster> GetAllClaimNotDraftAndPlantId(int plantId)
        {
            // Returns claims with a status other than 1 whose dealer belongs to the plant.
            return _context.ClaimHdrMaster.Where(c => c.CLAIMSTATUSID != 1 && _context.DealerMaster.Any(d => d.DEALER_ID == c.DEALER_ID && d.PLANT_ID == plantId)).ToList();
        }

        public List<PartMaster> GetAllInvoicedPartByDealerId(int DealerId)
        {
            IQueryable<int> invoices = _context.Invoice_HDRMaster.Where(h => h.DEALER_ID == DealerId).Select(h => h.INVOICE_ID);
            // Returns parts that appear on any invoice line of the dealer's invoices, each part
            // once.
            return _context.PartMaster.Where(p => _context.Invoice_DTLMaster.Any(d => d.PART_ID == p.PART_ID && invoices.Contains(d.INVOICE_ID))).ToList();
        }

        public List<SubCategoryMaster> GetAllSubCategoryByFilterId(int UserAreaTypeId, string DataFor, string AreaId, int UserId)
        {
            // An empty or null AreaId falls back to the user's own cities; otherwise the area type
            // and id select the cities.
            IQueryable<int> cities = string.IsNullOrEmpty(AreaId) ? _context.GetUserCityIds(UserId) : _context.GetAreaCityIds(UserAreaTypeId, AreaId);
            // DataFor "Dealer", in any letter case, uses dealer product categories; any other
            // value uses prospect ones. Both are limited to customers in the selected cities.
            IQueryable<int> categories = string.Equals(DataFor, "Dealer", StringComparison.OrdinalIgnoreCase)
                ? _context.DealerProductCategoryMaster.Where(c => _context.DealerMaster.Any(d => d.DEALER_ID == c.DEALER_ID && cities.Contains(d.CITY_ID ?? 0))).Select(c => c.PRODUCTCATEGORY_ID)
                : _context.ProspectProductCategoryMaster.Where(c => _context.ProspectMaster.Any(p => p.PROSPECT_ID == c.PROSPECT_ID && cities.Contains(p.CITY_ID ?? 0))).Select(c => c.PRODUCTCATEGORY_ID);
            return _context.SubCategoryMaster.Where(s => categories.Contains(s.PRODUCTCATEGORY_ID)).ToList();
        }

        public PartMaster GetPartByPartId(int partId)
        {
            return _context.PartMaster.FirstOrDefault(p => p.PART_ID == partId);
        }

        public List<ClaimHdrMaster> GetClaimListApprovelBasedByUserId(int userId)
        {
            // Loads the user's claims, then keeps those with status 2 in memory.
            return GetAllClaimByUserID(userId).Where(c => c.CLAIMSTATUSID == 2).ToList();
        }

        /// <summary>
        /// parttbl column: PARTNUMBER.
        /// </summary>
        public DataSet GetClaimDtlByPartTable(DataTable parttbl, int dealerid, int prospecttypeId, ref string ErrorMsg, string dataFor)
        {
            // Requested part numbers are upper-cased, and a null PARTNUMBER cell throws.
            List<string> numbers = parttbl.AsEnumerable().Select(r => r.Field<string>("PARTNUMBER").ToUpper()).ToList();
            // The numbers are passed as one JSON array that json_each expands into rows, and
            // grouping by part with MAX(INVOICEDATE) returns one row per matched part. When
            // prospecttypeId is not 0, the query uses dealer id 0.
            DataSet data = _context.GetDataSet(@"SELECT p.PART_ID, PARTNUMBER, h.INVOICE_ID, INVOICENUMBER, MAX(INVOICEDATE) AS INVOICEDATE, QUANTITY
                FROM json_each(@p0) JOIN PartMaster p ON PARTNUMBER = value JOIN Invoice_DTLMaster d ON d.PART_ID = p.PART_ID
                JOIN Invoice_HDRMaster h ON h.INVOICE_ID = d.INVOICE_ID AND DEALER_ID = @p1 GROUP BY p.PART_ID", JsonSerializer.Serialize(numbers), prospecttypeId == 0 ? dealerid : 0);
            // ErrorMsg lists requested numbers with no returned row, comma-separated and without
            // duplicates. For example, asking for ab1 and X2 when only X2 is found gives AB1.
            ErrorMsg = string.Join(", ", numbers.Except(data.Tables[0].AsEnumerable().Select(r => r.Field<string>("PARTNUMBER").ToUpper())));
            return data;
        }
    }
}
