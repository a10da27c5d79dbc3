/*
 * Builds report queries as raw SQLite text and returns the results as DataSets. Query expands two
 * placeholders before running a query. #C becomes a derived table that unites dealers (T = 0) and
 * prospects (T = their prospect type) under shared ID, code, name and city columns; joining on
 * both ID and T keeps a dealer and a prospect with the same number apart. #A becomes the
 * comma-separated ids of the cities the user may see. Filter values fill @p0 to @p7 by position,
 * and SaleReportDB reuses the FROM fragments defined here.
 */
using System;
using System.Data;
using System.Linq;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class ReportDB : IReportDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        const string Customers = "(SELECT DEALER_ID ID,0 T,DEALERCODE CUSTOMERCODE,DEALERNAME CUSTOMERNAME,CITY_ID FROM DealerMaster UNION ALL SELECT PROSPECT_ID,PROSPECTTYPE_ID,PROSPECTCODE,PROSPECTNAME,CITY_ID FROM ProspectMaster)";
        /// <summary>
        /// Gives the line value after the scheme discount: quantity 10, price 50 and discount 20
        /// give 10*50*80/100 = 400. A null discount counts as zero.
        /// </summary>
        internal const string Value = "QUANTITY*PRICE*(100-IFNULL(SCHEMEDISCOUNT,0))/100";
        internal const string Orders = " FROM SalesOrderMaster JOIN SalesOrderDetailMaster d USING(PO_ID) JOIN PartMaster USING(PART_ID) JOIN #C u ON u.ID=FROM_ID AND u.T=CUSTOMERTYPE_ID WHERE u.CITY_ID IN (#A) AND date(PO_DATE) BETWEEN @p0 AND @p1 AND (@p2 IS NULL OR PO_STATUS=@p2) AND (@p3 IS NULL OR FROM_ID=@p3 AND CUSTOMERTYPE_ID=@p4) AND (@p5 IS NULL OR PLANT_ID=@p5)";
        internal const string Invoices = " FROM Invoice_HDRMaster JOIN Invoice_DTLMaster USING(INVOICE_ID) JOIN PartMaster USING(PART_ID) JOIN #C u ON u.ID=DEALER_ID AND u.T=0 WHERE @p6 AND u.CITY_ID IN (#A) AND date(INVOICEDATE) BETWEEN @p0 AND @p1 AND (@p3 IS NULL OR DEALER_ID=@p3) AND (@p5 IS NULL OR PLANT_ID=@p5)";
        internal const string Claims = " FROM ClaimHdrMaster JOIN ClaimDtlMaster USING(CLAIM_ID) JOIN PartMaster USING(PART_ID) JOIN #C u ON u.ID=DEALER_ID AND u.T=0 WHERE u.CITY_ID IN (#A) AND date(CLAIMDATE) BETWEEN @p0 AND @p1 AND (@p2 IS NULL OR CLAIMSTATUSID=@p2) AND (@p3 IS NULL OR DEALER_ID=@p3)";
        const string ClaimTotals = ",COUNT(DISTINCT CLAIM_ID) CLAIMS,SUM(QUANTITY) QUANTITY,SUM(QUANTITY*MRP) AMOUNT";
        const string Outstanding = " FROM AccountOutstandingMaster JOIN #C u ON CUSTOMERCODE=CUSTOMERNUMBER AND T=0 WHERE CITY_ID IN (#A) AND (@p3 IS NULL OR ID=@p3)";
        /// <summary>
        /// The CTE c holds one row per complaint. Each row has a number such as CMP000042 for id
        /// 42, a zone found through the customer's city, and a RESULT. RESULT is Open when there is
        /// no approval, Hit when the first approval came within APPROVALDAYS of the complaint date,
        /// and Miss otherwise. Example: a complaint on day 1 with its first approval on day 4 and
        /// APPROVALDAYS 5 is a Hit.
        /// </summary>
        internal const string Complaints = "WITH c AS (SELECT h.COMPLAINTID,'CMP'||printf('%06d',h.COMPLAINTID) COMPLAINTNO,COMPLAINTDATE,h.STATUS,CUSTOMERCODE,CUSTOMERNAME,CASETYPE_ID,CASETYPENAME,"
            + "(SELECT ZONENAME FROM ZoneMaster JOIN ZoneStateMaster USING(ZONE_ID) JOIN DistrictMaster USING(STATE_ID) JOIN CityMaster y USING(DISTRICT_ID) WHERE y.CITY_ID=u.CITY_ID) ZONENAME,"
            + "CASE WHEN D IS NULL THEN 'Open' WHEN julianday(date(D))-julianday(date(COMPLAINTDATE))<=APPROVALDAYS THEN 'Hit' ELSE 'Miss' END RESULT FROM Complaint_HDRMaster h JOIN CaseTypeMaster USING(CASETYPE_ID) "
            + "JOIN #C u ON u.ID=CUSTOMER_ID AND u.T=CUSTOMERTYPE_ID LEFT JOIN (SELECT COMPLAINTID,MIN(APPROVALDATE) D FROM Complaint_ApprovalMaster GROUP BY 1) USING(COMPLAINTID) WHERE u.CITY_ID IN (#A) "
            + "AND date(COMPLAINTDATE) BETWEEN @p0 AND @p1 AND (@p2 IS NULL OR h.STATUS=@p2) AND (@p3 IS NULL OR CUSTOMER_ID=@p3 AND CUSTOMERTYPE_ID=@p4) AND (@p5 IS NULL OR PLANT_ID=@p5)) ";
        /// <summary>
        /// Two statements, so the DataSet gets two tables: the expense header, then one total per
        /// component. The five detail sources are united under the labels Travel, Fare, Tiffin,
        /// Lodging and Other.
        /// </summary>
        const string Travel = "SELECT TRAVELEXPCODE,USERCODE,EMPNAME,FROMDATE,TODATE,h.STATUS,TOTALAMOUNT FROM TravelExpHDRMaster h JOIN UserMaster USING(USER_ID) LEFT JOIN EmployeeMaster USING(EMP_ID) WHERE TRAVELEXP_ID=@p0;"
            + "SELECT COMPONENT,SUM(AMOUNT) AMOUNT FROM (SELECT TRAVELEXP_ID,'Travel' COMPONENT,AMOUNT FROM TravelExpDetailMaster UNION ALL SELECT TRAVELEXP_ID,'Fare',AMOUNT FROM TravelFareMaster UNION ALL SELECT TRAVELEXP_ID,'Tiffin',AMOUNT FROM TravelTiffinMaster "
            + "UNION ALL SELECT TRAVELEXP_ID,'Lodging',AMOUNT FROM TravelLodgingMaster UNION ALL SELECT TRAVELEXP_ID,'Other',AMOUNT FROM TravelOtherMaster) WHERE TRAVELEXP_ID=@p0 GROUP BY 1";

        internal DataSet Query(ReportMaster f, string sql)
        {
            string cities = string.Join(",", string.IsNullOrEmpty(f.AREA_IDS) ? _context.GetUserCityIds(f.USER_ID) : _context.GetAreaCityIds(f.AREATYPE_ID, f.AREA_IDS));
            return _context.GetDataSet(sql.Replace("#C", Customers).Replace("#A", cities), (f.FROMDATE ?? DateTime.MinValue).ToString("yyyy-MM-dd"), (f.TODATE ?? DateTime.Today).ToString("yyyy-MM-dd"),
                f.STATUS, f.CUSTOMER_ID, f.CUSTOMERTYPE_ID, f.PLANT_ID, f.DATAFOR == null || f.DATAFOR.Equals("Dealer", StringComparison.OrdinalIgnoreCase), f.USER_ID);
        }

        DataSet ComplaintCounts(ReportMaster obj, string keys, string columns = "")
        {
            // Groups the complaint CTE by the given key columns, with any extra columns placed
            // after the keys. SUM over a comparison counts the matching rows, because SQLite
            // treats true as 1 and false as 0.
            return Query(obj, Complaints + "SELECT " + keys + columns + ",COUNT(*) COMPLAINTS,SUM(RESULT='Hit') HIT,SUM(RESULT='Miss') MISS FROM c GROUP BY " + keys);
        }

        public DataSet GetReportByFilter(ReportMaster obj)
        {
            return Query(obj, "SELECT PO_ID,PO_NUMBER,PO_DATE,PO_STATUS,CUSTOMERCODE,CUSTOMERNAME,SUM(" + Value + ") AMOUNT" + Orders + " GROUP BY PO_ID");
        }

        public DataSet GetComplaintListByFilter(ReportMaster obj)
        {
            return Query(obj, Complaints + "SELECT * FROM c");
        }

        public DataSet GetSaleOrderReportByFilter(ReportMaster obj)
        {
            return Query(obj, "SELECT PO_NUMBER,PO_DATE,CUSTOMERCODE,CUSTOMERNAME,PARTNUMBER,PARTNAME,QUANTITY,PRICE,SCHEMEDISCOUNT," + Value + " AMOUNT" + Orders);
        }

        public DataSet GetClaimReportByFilter(ReportMaster obj)
        {
            return Query(obj, "SELECT CLAIM_ID,CLAIMNO,CLAIMDATE,CLAIMSTATUSID,CUSTOMERCODE,CUSTOMERNAME,INVOICENO" + ClaimTotals + Claims + " GROUP BY CLAIM_ID");
        }

        public DataSet GetClaimDtlByClaimId(int id)
        {
            return _context.GetDataSet("SELECT CLAIMDTL_ID,PARTNUMBER,PARTNAME,QUANTITY,MRP,QUANTITY*MRP AMOUNT FROM ClaimDtlMaster JOIN PartMaster USING(PART_ID) WHERE CLAIM_ID=@p0", id);
        }

        public DataSet GetPendingOrderReportByFilter(ReportMaster obj)
        {
            // For each customer and part, ORDERQTY sums the ordered quantity and DISPATCHQTY sums
            // the quantity invoiced in the same date range. Only dealers (u.T = 0) can have
            // dispatches, so prospect orders stay fully pending. Example: 10 ordered and 4
            // invoiced give PENDINGQTY 6; rows with nothing left are dropped.
            return Query(obj, "SELECT *,ORDERQTY-DISPATCHQTY PENDINGQTY FROM (SELECT CUSTOMERCODE,CUSTOMERNAME,PARTNUMBER,PARTNAME,SUM(QUANTITY) ORDERQTY,(SELECT IFNULL(SUM(i.QUANTITY),0) FROM Invoice_DTLMaster i "
                + "JOIN Invoice_HDRMaster USING(INVOICE_ID) WHERE i.PART_ID=d.PART_ID AND u.T=0 AND DEALER_ID=u.ID AND date(INVOICEDATE) BETWEEN @p0 AND @p1) DISPATCHQTY" + Orders + " GROUP BY u.T,u.ID,d.PART_ID) WHERE ORDERQTY>DISPATCHQTY");
        }

        public DataSet GetDispatchOrderReportByFilter(ReportMaster obj)
        {
            return Query(obj, "SELECT INVOICENUMBER,INVOICEDATE,CUSTOMERCODE,CUSTOMERNAME,PARTNUMBER,PARTNAME,QUANTITY,AMOUNT" + Invoices);
        }

        public DataSet GetDispatchOrderHDRByFilter(ReportMaster obj)
        {
            return Query(obj, "SELECT INVOICE_ID,INVOICENUMBER,INVOICEDATE,CUSTOMERCODE,CUSTOMERNAME,SUM(AMOUNT) AMOUNT" + Invoices + " GROUP BY INVOICE_ID");
        }

        public DataSet GetComplaintReportData(int userId, int complaintId)
        {
            // Returns three tables: the complaint row from the CTE, its parts with any invoice
            // number, and its approvals. Only the user id is set, so the complaint must lie in the
            // user's cities and be dated no later than today.
            return Query(new ReportMaster { USER_ID = userId }, Complaints + "SELECT * FROM c WHERE COMPLAINTID=" + complaintId + ";SELECT PARTNUMBER,PARTNAME,INVOICENUMBER FROM Complaint_DTLMaster "
                + "JOIN PartMaster USING(PART_ID) LEFT JOIN Invoice_HDRMaster USING(INVOICE_ID) WHERE COMPLAINTID=" + complaintId + ";SELECT * FROM Complaint_ApprovalMaster WHERE COMPLAINTID=" + complaintId);
        }

        public DataSet GetAccountStatementReportByFilter(ReportMaster obj)
        {
            // The running BALANCE is computed over all postings up to @p1, and only then does the
            // outer filter drop postings before @p0. The first balance shown therefore includes
            // earlier postings: postings of 100 and then -30, with only the -30 in range, show -30
            // with balance 70. Only dealer codes (T = 0) match.
            return Query(obj, "SELECT * FROM (SELECT CUSTOMERCODE,CUSTOMERNAME,ACCOUNTDOCNO,POSTINGDATE,AMOUNT,SUM(AMOUNT) OVER (PARTITION BY ID ORDER BY POSTINGDATE,ACCOUNTSTATEMENT_ID) BALANCE "
                + "FROM AccountStatementMaster JOIN #C u ON CUSTOMERCODE=CUSTOMERNUMBER AND T=0 WHERE CITY_ID IN (#A) AND (@p3 IS NULL OR ID=@p3) AND date(POSTINGDATE)<=@p1) WHERE date(POSTINGDATE)>=@p0");
        }

        public DataSet GetAccountOutstandingReportByFilter(ReportMaster obj)
        {
            return Query(obj, "SELECT CUSTOMERCODE,CUSTOMERNAME,SUM(AMOUNT) OUTSTANDING" + Outstanding + " GROUP BY ID");
        }

        public DataSet GetBillWiseAgeingReportByFilter(ReportMaster obj)
        {
            // DAYS counts from the document date to the report end date. An unpaid document dated
            // 45 days before @p1 falls into the '31-60' bucket.
            return Query(obj, "SELECT *,CASE WHEN DAYS<=30 THEN '0-30' WHEN DAYS<=60 THEN '31-60' WHEN DAYS<=90 THEN '61-90' ELSE 'Over 90' END BUCKET FROM (SELECT CUSTOMERCODE,CUSTOMERNAME,DOCUMENTNO,DOCUMENTDATE,AMOUNT,"
                + "CAST(julianday(@p1)-julianday(date(DOCUMENTDATE)) AS INT) DAYS" + Outstanding + ")");
        }

        public DataSet GetHitandMissSummaryReportByFilter(ReportMaster obj)
        {
            return ComplaintCounts(obj, "CASETYPENAME");
        }

        public DataSet GetCustomerComplaintReportByFilter(ReportMaster obj)
        {
            return ComplaintCounts(obj, "CUSTOMERCODE,CUSTOMERNAME");
        }

        public DataSet GetComplaintStatusSummaryReportByFilter(ReportMaster obj)
        {
            return ComplaintCounts(obj, "STATUS");
        }

        public DataSet GetComplaintStatusCaseZoneReportByFilter(ReportMaster obj)
        {
            return ComplaintCounts(obj, "ZONENAME,CASETYPENAME,STATUS");
        }

        public DataSet GetComplaintHitAndMissDetailReportByFilter(ReportMaster obj)
        {
            // Adds a Hit column and a Miss column for each case type. Case type 3 named Leak
            // yields SUM(CASETYPE_ID=3 AND RESULT='Hit') "Hit_Leak" and the matching Miss column.
            // Double quotes are removed from the names so that a name cannot close the quoted
            // column name early.
            return ComplaintCounts(obj, "ZONENAME", string.Concat(_context.CaseTypeMaster.ToList().SelectMany(t => new[] { "Hit", "Miss" }
                .Select(r => $",SUM(CASETYPE_ID={t.CASETYPE_ID} AND RESULT='{r}') \"{r}_{t.CASETYPENAME?.Replace("\"", "")}\""))));
        }

        public DataSet GetTravelReportById(int trvexpId)
        {
            // Adds a third table to the two travel tables, with one row per visit line giving its
            // plan date and city.
            return _context.GetDataSet(Travel + ";SELECT PLANDATE,CITYNAME,AMOUNT FROM TravelExpDetailMaster JOIN DSR_DTLMaster USING(DSR_DTL_ID) JOIN DSR_HDRMaster USING(DSR_HDR_ID) LEFT JOIN CityMaster USING(CITY_ID) WHERE TRAVELEXP_ID=@p0", trvexpId);
        }

        public DataSet GetSaleReturnClaimSummary(ReportMaster obj)
        {
            return Query(obj, "SELECT CUSTOMERCODE,CUSTOMERNAME" + ClaimTotals + Claims + " GROUP BY u.ID");
        }

        public DataSet GetDailyTrackingReport(ReportMaster obj)
        {
            // A CTE belongs only to the statement it begins, so this text is repeated before each
            // of the two statements. v has one row per employee and day. Each row holds visit
            // counts split into dealer, Retailer and Mechanic visits, the summed order value, and
            // 'P' as attendance. Only employees linked to the filtered cities are included.
            string visits = "WITH v AS (SELECT EMP_ID,date(PLANDATE) STARTDATE,COUNT(DSR_DTL_ID) DATEWISEVISIT,'P' ATTENDANCE,IFNULL(SUM(CUSTOMERTYPE_ID=0),0) DEALERVISIT,IFNULL(SUM(PROSPECTTYPENAME='Retailer'),0) RETAILERVISIT,"
                + "IFNULL(SUM(PROSPECTTYPENAME='Mechanic'),0) MECHANICVISIT,IFNULL(SUM(ORDERVALUE),0) ORDERCOLLECTION FROM DSR_HDRMaster LEFT JOIN DSR_DTLMaster USING(DSR_HDR_ID) LEFT JOIN ProspectTypeMaster ON PROSPECTTYPE_ID=CUSTOMERTYPE_ID "
                + "WHERE date(PLANDATE) BETWEEN @p0 AND @p1 AND EMP_ID IN (SELECT EMP_ID FROM UserMaster JOIN UserAreaMaster USING(USER_ID) WHERE CITY_ID IN (#A)) GROUP BY 1,2) ";
            // NOOFWORKINGDAY is the number of calendar days from @p0 to @p1 inclusive, so a 30-day
            // range gives 30. WORKINGDAYS counts only the days that have rows. AVERAGEVISIT
            // multiplies by 1.0 to avoid integer division: 25 visits over 10 days give 2.5.
            return Query(obj, visits + "SELECT DISTINCT EMP_ID,EMPNAME FROM v JOIN EmployeeMaster USING(EMP_ID);" + visits + "SELECT *,CAST(julianday(@p1)-julianday(@p0)+1 AS INT) NOOFWORKINGDAY,COUNT(*) OVER w WORKINGDAYS,"
                + "SUM(DATEWISEVISIT) OVER w TOTALVISIT,ROUND(SUM(DATEWISEVISIT) OVER w*1.0/COUNT(*) OVER w,2) AVERAGEVISIT,SUM(DEALERVISIT) OVER w TOTALDEALERVISIT,SUM(RETAILERVISIT) OVER w TOTALRETAILERVISIT,"
                + "SUM(MECHANICVISIT) OVER w TOTALMECHANICVISIT,SUM(ORDERCOLLECTION) OVER w TOTALORDERVALUE FROM v WINDOW w AS (PARTITION BY EMP_ID)");
        }

        public DataSet GetRecivedRejectedWiseClaimSummary(ReportMaster obj)
        {
            return Query(obj, "SELECT CLAIMSTATUSID" + ClaimTotals + Claims + " GROUP BY 1");
        }

        public DataSet GetVolumeSchemeReportData(ReportMaster obj)
        {
            // The inner query sums, for each scheme party, the quantity invoiced within the
            // scheme's dates for the scheme's parts, or 0 when there is none. The outer query
            // takes the highest discount among the slabs whose FROMQTY is reached. Example: slabs
            // 100→2 and 500→5 with a quantity of 320 give 2. Below every slab, DISCOUNT is null.
            return Query(obj, "SELECT SCHEMECODE,SCHEMENAME,CUSTOMERCODE,CUSTOMERNAME,QUANTITY,(SELECT MAX(DISCOUNT) FROM SchemeSlabDetailMaster l WHERE l.SCHEME_ID=x.SCHEME_ID AND FROMQTY<=QUANTITY) DISCOUNT FROM (SELECT s.SCHEME_ID,SCHEMECODE,SCHEMENAME,CUSTOMERCODE,CUSTOMERNAME,"
                + "IFNULL(SUM(i.QUANTITY),0) QUANTITY FROM SchemeHDRMaster s JOIN SchemePartyDetailMaster p USING(SCHEME_ID) JOIN #C u ON u.ID=p.DEALER_ID AND u.T=0 LEFT JOIN (Invoice_HDRMaster h JOIN Invoice_DTLMaster i USING(INVOICE_ID)) "
                + "ON h.DEALER_ID=u.ID AND date(INVOICEDATE) BETWEEN date(s.FROMDATE) AND date(s.TODATE) AND i.PART_ID IN (SELECT PART_ID FROM SchemeItemDetailMaster WHERE SCHEME_ID=s.SCHEME_ID) "
                + "WHERE u.CITY_ID IN (#A) AND date(s.FROMDATE)<=@p1 AND date(s.TODATE)>=@p0 AND (@p2 IS NULL OR s.STATUS=@p2) GROUP BY s.SCHEME_ID,u.ID) x");
        }

        public DataSet GetDsrReportData(ReportMaster obj)
        {
            // The customer join is a LEFT JOIN so visits without a matching customer still appear,
            // and the city filter uses the visit line's own city.
            return Query(obj, "SELECT PLANCODE,PLANDATE,EMPCODE,EMPNAME,CUSTOMERCODE,CUSTOMERNAME,MARKETVISITTYPENAME,INTIME,OUTTIME,ORDERVALUE,REMARKS,d.STATUS FROM DSR_HDRMaster JOIN EmployeeMaster USING(EMP_ID) "
                + "JOIN DSR_DTLMaster d USING(DSR_HDR_ID) LEFT JOIN #C u ON u.ID=CUSTOMER_ID AND u.T=CUSTOMERTYPE_ID LEFT JOIN MarketVisitTypeMaster USING(MARKETVISITTYPE_ID) "
                + "WHERE d.CITY_ID IN (#A) AND date(PLANDATE) BETWEEN @p0 AND @p1 AND (@p2 IS NULL OR d.STATUS=@p2)");
        }

        public DataSet GetTravelCommanReportById(int trvexpId)
        {
            return _context.GetDataSet(Travel, trvexpId);
        }

        public DataSet GetSchemePriceListReportData(ReportMaster obj)
        {
            // PRICE applies the slab discount to MRP: MRP 200 at a discount of 10 gives 180. Rows
            // are sorted by scheme code, part number and FROMQTY.
            return Query(obj, "SELECT SCHEMECODE,SCHEMENAME,PARTNUMBER,PARTNAME,MRP,FROMQTY,DISCOUNT,MRP*(100-DISCOUNT)/100 PRICE FROM SchemeHDRMaster s JOIN SchemeItemDetailMaster USING(SCHEME_ID) JOIN PartMaster p USING(PART_ID) "
                + "JOIN SchemeSlabDetailMaster USING(SCHEME_ID) WHERE date(FROMDATE)<=@p1 AND date(TODATE)>=@p0 AND (@p2 IS NULL OR s.STATUS=@p2) AND (@p5 IS NULL OR PLANT_ID=@p5) ORDER BY 1,3,6");
        }
    }
}
