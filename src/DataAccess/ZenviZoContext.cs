/*
 * Gives the data layer one Entity Framework Core context over a single SQLite file. Every business
 * table is exposed as a DbSet, queries run without change tracking, decimals are stored as double
 * and text columns compare without regard to case. The first instance built for a connection
 * string creates the schema; later instances skip that step. Save writes a detached entity and
 * then empties the tracker, which matches the detached objects that no-tracking queries hand out.
 * GetUserCityIds and GetAreaCityIds return unexecuted city-id queries for other queries to filter
 * on. GetDataSet bypasses the model and turns raw SQL results into typed DataTables through
 * ColumnType.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using BusinessObject;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;

namespace DataAccess
{
    public class ZenviZoContext : DbContext
    {
        /// <summary>
        /// OnConfiguring, GetDataSet and the constructor's creation check all read this value.
        /// Because it is public and static, it is shared by every instance and thread, and
        /// assigning it moves all three to another database file.
        /// </summary>
        public static string ConnectionString = "Data Source=ZenviZo.db";
        /// <summary>
        /// Holds the connection strings for which EnsureCreated has already been requested in this
        /// process. It is static, so it is shared by all instances and guarded by the lock in the
        /// constructor.
        /// </summary>
        static readonly HashSet<string> _createdDatabases = new HashSet<string>();
        /// <summary>
        /// Matches the whole string only: a four-digit year, two-digit month and two-digit day
        /// joined by dashes, optionally followed by a space and a two-digit hour:minute:second time
        /// with an optional fraction. A 'T' separator, a time zone suffix or surrounding spaces
        /// make the match fail, so such text stays a string in GetDataSet.
        /// </summary>
        static readonly Regex _datePattern = new Regex(@"^\d{4}-\d{2}-\d{2}( \d{2}:\d{2}:\d{2}(\.\d+)?)?$");

        public ZenviZoContext()
        {
            // The lock is held across EnsureCreated, so a second thread constructing a context at
            // the same moment waits until the schema exists instead of racing to create it.
            lock (_createdDatabases)
            {
                // HashSet.Add returns true only for a string not seen before, so EnsureCreated
                // runs once per connection string per process rather than on every construction.
                // The string is recorded before the call, so an exception from EnsureCreated is
                // not retried by later instances.
                if (_createdDatabases.Add(ConnectionString))
                {
                    // EnsureCreated builds the tables of this model only when the database has
                    // none and otherwise leaves the schema untouched. New DbSets or changed
                    // columns therefore do not reach a file that already has tables.
                    Database.EnsureCreated();
                }
            }
        }

        /// <summary>
        /// Each DbSet maps to one table named after the property, which is EF Core's default, and
        /// EnsureCreated creates all of them. A type added here gets a table only in a database
        /// created afterwards.
        /// </summary>
        public DbSet<CountryMaster> CountryMaster { get; set; }
        public DbSet<ZoneMaster> ZoneMaster { get; set; }
        public DbSet<ZoneStateMaster> ZoneStateMaster { get; set; }
        public DbSet<StateMaster> StateMaster { get; set; }
        public DbSet<DistrictMaster> DistrictMaster { get; set; }
        public DbSet<CityClassMaster> CityClassMaster { get; set; }
        public DbSet<CityMaster> CityMaster { get; set; }
        public DbSet<PinMaster> PinMaster { get; set; }
        public DbSet<TerritoryMaster> TerritoryMaster { get; set; }
        public DbSet<TerritoryDistrictMaster> TerritoryDistrictMaster { get; set; }
        public DbSet<UserMaster> UserMaster { get; set; }
        public DbSet<UserTypeMaster> UserTypeMaster { get; set; }
        public DbSet<RoleMaster> RoleMaster { get; set; }
        public DbSet<MenuMaster> MenuMaster { get; set; }
        public DbSet<MenuPermissionMapMaster> MenuPermissionMapMaster { get; set; }
        public DbSet<UserAreaMaster> UserAreaMaster { get; set; }
        public DbSet<UserPasswordMaster> UserPasswordMaster { get; set; }
        public DbSet<EmpAttendanceMaster> EmpAttendanceMaster { get; set; }
        public DbSet<UserLatLongMaster> UserLatLongMaster { get; set; }
        public DbSet<AppVersionMaster> AppVersionMaster { get; set; }
        public DbSet<NotificationMaster> NotificationMaster { get; set; }
        public DbSet<SmsMailMaster> SmsMailMaster { get; set; }
        public DbSet<DepartmentMaster> DepartmentMaster { get; set; }
        public DbSet<DesignationMaster> DesignationMaster { get; set; }
        public DbSet<EmployeeMaster> EmployeeMaster { get; set; }
        public DbSet<Employee_Address> Employee_Address { get; set; }
        public DbSet<FieldRoleHIERMaster> FieldRoleHIERMaster { get; set; }
        public DbSet<PlantMaster> PlantMaster { get; set; }
        public DbSet<MainSegmentMaster> MainSegmentMaster { get; set; }
        public DbSet<SegmentMaster> SegmentMaster { get; set; }
        public DbSet<ProductCategoryMaster> ProductCategoryMaster { get; set; }
        public DbSet<ProductDivisionMaster> ProductDivisionMaster { get; set; }
        public DbSet<SubCategoryMaster> SubCategoryMaster { get; set; }
        public DbSet<PartFamilyMaster> PartFamilyMaster { get; set; }
        public DbSet<OemMaster> OemMaster { get; set; }
        public DbSet<UmoMaster> UmoMaster { get; set; }
        public DbSet<VehicleTypeMaster> VehicleTypeMaster { get; set; }
        public DbSet<PartMaster> PartMaster { get; set; }
        public DbSet<ItemGroupMaster> ItemGroupMaster { get; set; }
        public DbSet<ItemGroupDetailMaster> ItemGroupDetailMaster { get; set; }
        public DbSet<DealerMaster> DealerMaster { get; set; }
        public DbSet<DealerAddressMaster> DealerAddressMaster { get; set; }
        public DbSet<DealerCategoryMaster> DealerCategoryMaster { get; set; }
        public DbSet<DealerProductCategoryMaster> DealerProductCategoryMaster { get; set; }
        public DbSet<DealerTargetMaster> DealerTargetMaster { get; set; }
        public DbSet<CategoryDealerTargetMaster> CategoryDealerTargetMaster { get; set; }
        public DbSet<ProspectTypeMaster> ProspectTypeMaster { get; set; }
        public DbSet<ProspectMaster> ProspectMaster { get; set; }
        public DbSet<ProspectAddressMaster> ProspectAddressMaster { get; set; }
        public DbSet<ProspectProductCategoryMaster> ProspectProductCategoryMaster { get; set; }
        public DbSet<PartyGroupHdrMaster> PartyGroupHdrMaster { get; set; }
        public DbSet<PartyGroupDtlMaster> PartyGroupDtlMaster { get; set; }
        public DbSet<SalesOrderMaster> SalesOrderMaster { get; set; }
        public DbSet<SalesOrderDetailMaster> SalesOrderDetailMaster { get; set; }
        public DbSet<POScheduleDtlMaster> POScheduleDtlMaster { get; set; }
        public DbSet<PoCartMaster> PoCartMaster { get; set; }
        public DbSet<SchemeHDRMaster> SchemeHDRMaster { get; set; }
        public DbSet<SchemePartyDetailMaster> SchemePartyDetailMaster { get; set; }
        public DbSet<SchemeItemDetailMaster> SchemeItemDetailMaster { get; set; }
        public DbSet<SchemeSlabDetailMaster> SchemeSlabDetailMaster { get; set; }
        public DbSet<SchemeItemGroupMaster> SchemeItemGroupMaster { get; set; }
        public DbSet<SchemePartyGroupMaster> SchemePartyGroupMaster { get; set; }
        public DbSet<Invoice_HDRMaster> Invoice_HDRMaster { get; set; }
        public DbSet<Invoice_DTLMaster> Invoice_DTLMaster { get; set; }
        public DbSet<CollectionMaster> CollectionMaster { get; set; }
        public DbSet<CollectionDtlMaster> CollectionDtlMaster { get; set; }
        public DbSet<DepositTypeMaster> DepositTypeMaster { get; set; }
        public DbSet<PaymentModeMaster> PaymentModeMaster { get; set; }
        public DbSet<ClaimReasonMaster> ClaimReasonMaster { get; set; }
        public DbSet<ClaimReasonSubcategoryMaster> ClaimReasonSubcategoryMaster { get; set; }
        public DbSet<ClaimHdrMaster> ClaimHdrMaster { get; set; }
        public DbSet<ClaimDtlMaster> ClaimDtlMaster { get; set; }
        public DbSet<SAP_ErrorMaster> SAP_ErrorMaster { get; set; }
        public DbSet<ApprovalHDRMaster> ApprovalHDRMaster { get; set; }
        public DbSet<ApprovalFNCMaster> ApprovalFNCMaster { get; set; }
        public DbSet<ComplaintTypeMaster> ComplaintTypeMaster { get; set; }
        public DbSet<CaseTypeMaster> CaseTypeMaster { get; set; }
        public DbSet<CaseType_ZoneMappingMaster> CaseType_ZoneMappingMaster { get; set; }
        public DbSet<CaseType_EmpMappingMaster> CaseType_EmpMappingMaster { get; set; }
        public DbSet<CaseType_CategoryMappingMaster> CaseType_CategoryMappingMaster { get; set; }
        public DbSet<Complaint_HDRMaster> Complaint_HDRMaster { get; set; }
        public DbSet<Complaint_DTLMaster> Complaint_DTLMaster { get; set; }
        public DbSet<Complaint_DTL_AttachmentMaster> Complaint_DTL_AttachmentMaster { get; set; }
        public DbSet<Complaint_ApprovalMaster> Complaint_ApprovalMaster { get; set; }
        public DbSet<TempComplaintAttatchmentMaster> TempComplaintAttatchmentMaster { get; set; }
        public DbSet<DaytypeMaster> DaytypeMaster { get; set; }
        public DbSet<MarketVisitTypeMaster> MarketVisitTypeMaster { get; set; }
        public DbSet<DSR_HDRMaster> DSR_HDRMaster { get; set; }
        public DbSet<DSR_DTLMaster> DSR_DTLMaster { get; set; }
        public DbSet<DSRPlannedCity> DSRPlannedCity { get; set; }
        public DbSet<TravelModeMaster> TravelModeMaster { get; set; }
        public DbSet<TravelComponentMaster> TravelComponentMaster { get; set; }
        public DbSet<TravelApprovalHdrMaster> TravelApprovalHdrMaster { get; set; }
        public DbSet<TravelApprovalDtlMaster> TravelApprovalDtlMaster { get; set; }
        public DbSet<TravelNormsHDRMaster> TravelNormsHDRMaster { get; set; }
        public DbSet<TravelNormsDTLMaster> TravelNormsDTLMaster { get; set; }
        public DbSet<TravelNorms_ModeMapMaster> TravelNorms_ModeMapMaster { get; set; }
        public DbSet<TravelExpHDRMaster> TravelExpHDRMaster { get; set; }
        public DbSet<TravelExpDetailMaster> TravelExpDetailMaster { get; set; }
        public DbSet<TravelTiffinMaster> TravelTiffinMaster { get; set; }
        public DbSet<TravelLodgingMaster> TravelLodgingMaster { get; set; }
        public DbSet<TravelOtherMaster> TravelOtherMaster { get; set; }
        public DbSet<TravelOtherDTLMaster> TravelOtherDTLMaster { get; set; }
        public DbSet<TravelFareMaster> TravelFareMaster { get; set; }
        public DbSet<TravelExpApprovalMaster> TravelExpApprovalMaster { get; set; }
        public DbSet<TravelAttechmentMaster> TravelAttechmentMaster { get; set; }
        public DbSet<AccountMaster> AccountMaster { get; set; }
        public DbSet<FinancialYearMaster> FinancialYearMaster { get; set; }
        public DbSet<POSHDRMaster> POSHDRMaster { get; set; }
        public DbSet<POSDTLMaster> POSDTLMaster { get; set; }
        public DbSet<POS_Bill_HdrMaster> POS_Bill_HdrMaster { get; set; }
        public DbSet<POS_Bill_DtlMaster> POS_Bill_DtlMaster { get; set; }
        public DbSet<POSBillApprovalHdr> POSBillApprovalHdr { get; set; }
        public DbSet<SAP_DAInfoMaster> SAP_DAInfoMaster { get; set; }
        public DbSet<AccountStatementMaster> AccountStatementMaster { get; set; }
        public DbSet<AccountOutstandingMaster> AccountOutstandingMaster { get; set; }
        public DbSet<StgInvoiceMaster> StgInvoiceMaster { get; set; }
        public DbSet<StgPartMaster> StgPartMaster { get; set; }
        public DbSet<StgDealerMaster> StgDealerMaster { get; set; }
        public DbSet<DealerDiscountMaster> DealerDiscountMaster { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // This runs for each context instance and reads the static ConnectionString at that
            // moment. With NoTracking, query results are detached: changing a queried entity and
            // then calling SaveChanges writes nothing, so changes must go through Save or Update.
            // Loading the same row twice also yields two separate objects.
            optionsBuilder.UseSqlite(ConnectionString).UseQueryTrackingBehavior(QueryTrackingBehavior.NoTracking);
        }

        protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
        {
            // SQLite has no decimal type. Storing decimals as REAL lets SQLite compare, order and
            // sum them numerically in translated queries, at the cost of binary floating point, in
            // which a value such as 0.1 is not held exactly.
            configurationBuilder.Properties<decimal>().HaveConversion<double>();
            // Every string column is created with the NOCASE collation, so equality, ordering,
            // unique indexes and raw SQL in GetDataSet ignore the case of ASCII letters: 'abc'
            // equals 'ABC'. Non-ASCII letters still compare by case. This affects only schemas
            // that EnsureCreated creates.
            configurationBuilder.Properties<string>().UseCollation("NOCASE");
        }

        /// <summary>
        /// Adds the entity when its key is not set, else updates it; saves and clears the change tracker.
        /// </summary>
        public void Save<T>(T entity) where T : class
        {
            // Update marks the entity, and every entity reachable from it, as Modified when its
            // key has a value and as Added when a store-generated key is unset. Modified means all
            // mapped columns are written, not only the changed ones, so a property left null or at
            // its default on the passed object overwrites the stored value.
            Update(entity);
            // After an insert, EF Core writes the generated key back into the entity, so a second
            // Save of the same object updates the row the first one created.
            SaveChanges();
            // This drops every tracked entry. Without it, a later Save on this context of a
            // different object with the same key would fail, because that key would already be
            // tracked.
            ChangeTracker.Clear();
        }

        /// <summary>
        /// The cities of the user's areas.
        /// </summary>
        public IQueryable<int> GetUserCityIds(int userId)
        {
            // The query is returned unexecuted, so it can be embedded in another query, for
            // example through Contains, and runs there as a subquery. A city listed twice for the
            // user appears twice, and an unknown user gives an empty set.
            return UserAreaMaster.Where(a => a.USER_ID == userId).Select(a => a.CITY_ID);
        }

        /// <summary>
        /// The cities of the areas named by comma-separated ids of one level:
        /// 1 country, 2 zone, 3 state, 4 territory, 5 district, else city.
        /// </summary>
        public IQueryable<int> GetAreaCityIds(int? areaTypeId, string areaIds)
        {
            // Parsing happens at call time, before any query runs. Null or empty input gives an
            // empty list, and empty entries are dropped, so '3,,7,' gives 3 and 7. A non-numeric
            // entry makes int.Parse throw FormatException here. With an empty list, every branch
            // below matches no city.
            List<int> ids = (areaIds ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
            // These are inner joins, so a city whose district is missing from DistrictMaster, or
            // whose district's state is missing from StateMaster, is left out in every branch even
            // when its own id is listed. Each row carries the id of every level, so one Where per
            // level can filter it.
            var cities = from c in CityMaster
                         join d in DistrictMaster on c.DISTRICT_ID equals d.DISTRICT_ID
                         join s in StateMaster on d.STATE_ID equals s.STATE_ID
                         select new { c.CITY_ID, c.DISTRICT_ID, d.STATE_ID, s.COUNTRY_ID };
            // areaTypeId is nullable. Null, and any value outside 1 to 5, falls to the default
            // branch, which treats the ids as city ids.
            switch (areaTypeId)
            {
                case 1:
                    // The captured id list is translated into an SQL IN test, so the filter runs
                    // in SQLite rather than in memory.
                    return cities.Where(c => ids.Contains(c.COUNTRY_ID)).Select(c => c.CITY_ID);
                case 2:
                    // Zones reach cities only through ZoneStateMaster rows. A city qualifies when
                    // its state is mapped to any listed zone; for example, ids 2 and 4 select the
                    // cities of every state mapped to zone 2 or zone 4.
                    return cities.Where(c => ZoneStateMaster.Any(z => ids.Contains(z.ZONE_ID) && z.STATE_ID == c.STATE_ID)).Select(c => c.CITY_ID);
                case 3:
                    return cities.Where(c => ids.Contains(c.STATE_ID)).Select(c => c.CITY_ID);
                case 4:
                    // Territories reach cities the same way, through TerritoryDistrictMaster rows
                    // matched on the city's district.
                    return cities.Where(c => TerritoryDistrictMaster.Any(t => ids.Contains(t.TERRITORY_ID) && t.DISTRICT_ID == c.DISTRICT_ID)).Select(c => c.CITY_ID);
                case 5:
                    return cities.Where(c => ids.Contains(c.DISTRICT_ID)).Select(c => c.CITY_ID);
                default:
                    return cities.Where(c => ids.Contains(c.CITY_ID)).Select(c => c.CITY_ID);
            }
        }

        /// <summary>
        /// Runs SQL with the parameters @p0, @p1, ... and returns one table a SELECT. Whole-number columns come
        /// back as Int32 and columns of stored dates as DateTime.
        /// </summary>
        public DataSet GetDataSet(string sql, params object[] parameters)
        {
            DataSet dataSet = new DataSet();
            // This opens its own SqliteConnection from the static ConnectionString instead of
            // using this context's connection. It therefore runs outside any transaction the
            // context holds, and the connection closes when the using block ends.
            using (SqliteConnection connection = new SqliteConnection(ConnectionString))
            {
                connection.Open();
                SqliteCommand command = connection.CreateCommand();
                command.CommandText = sql;
                for (int i = 0; i < parameters.Length; i++)
                {
                    // Parameters are positional: the i-th argument binds to @p followed by i. For
                    // example, GetDataSet("... WHERE X = @p0 AND Y = @p1", 5, "A") binds 5 to @p0
                    // and "A" to @p1. A null argument is sent as DBNull, so the SQL sees NULL.
                    command.Parameters.AddWithValue("@p" + i, parameters[i] ?? DBNull.Value);
                }
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    // Each pass handles one result set, so SQL holding several SELECT statements
                    // yields one DataTable per statement, in order.
                    do
                    {
                        // All rows of a result are buffered first because each column's type is
                        // inferred from its values, and a DataTable column's type must be fixed
                        // before any row is added.
                        List<object[]> rows = new List<object[]>();
                        while (reader.Read())
                        {
                            object[] values = new object[reader.FieldCount];
                            // GetValues returns each value in its SQLite storage form: INTEGER as
                            // long, REAL as double, TEXT as string, BLOB as byte[] and NULL as
                            // DBNull. Storage is per value, so one column can mix types, which is
                            // why ColumnType inspects every value.
                            reader.GetValues(values);
                            rows.Add(values);
                        }
                        DataTable table = new DataTable();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            string name = reader.GetName(i);
                            // A repeated column name, such as two ID columns from a join, gets its
                            // position appended because DataTable column names must be unique; a
                            // second ID at index 3 becomes ID3. NULLs are left out of type
                            // inference, so a column of only NULLs, or any column of a result with
                            // no rows, is typed object.
                            table.Columns.Add(table.Columns.Contains(name) ? name + i : name, ColumnType(rows.Select(r => r[i]).Where(v => v != DBNull.Value).ToList()));
                        }
                        // Rows.Add converts each value to its column's type, so long values land
                        // as Int32 and date-shaped strings as DateTime, while NULLs stay DBNull.
                        rows.ForEach(r => table.Rows.Add(r));
                        dataSet.Tables.Add(table);
                    }
                    while (reader.NextResult());
                }
            }
            return dataSet;
        }

        /// <summary>
        /// Picks a DataTable column type from the non-null values of one column. The checks run in
        /// order and the first one that fits wins. For example, 1 and 2 give int; 1 and 3000000000
        /// give long; 1 and 2.5 give double; two date-shaped strings give DateTime; two other
        /// strings give string; a string mixed with a number gives object.
        /// </summary>
        static Type ColumnType(List<object> values)
        {
            if (values.Count == 0)
            {
                return typeof(object);
            }
            if (values.All(v => v is long))
            {
                // An all-integer column narrows to Int32 only when every value fits that range. A
                // single value outside it keeps the whole column Int64.
                return values.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? typeof(int) : typeof(long);
            }
            if (values.All(v => v is long || v is double))
            {
                // Integers mixed with reals widen to double, so every value converts without
                // losing a fractional part.
                return typeof(double);
            }
            // This is reached only when not all values are numeric, and it requires every value to
            // be a string matching _datePattern. A TEXT column whose values merely look like dates
            // also becomes DateTime. A matching string that is not a real calendar date then makes
            // Rows.Add throw.
            if (values.All(v => v is string && _datePattern.IsMatch((string)v)))
            {
                return typeof(DateTime);
            }
            // Otherwise the column keeps a CLR type only when all values share it, such as all
            // byte[] for BLOBs or all string; any mix falls back to object. values[0] exists
            // because the empty case returned earlier.
            return values.All(v => v.GetType() == values[0].GetType()) ? values[0].GetType() : typeof(object);
        }
    }
}
