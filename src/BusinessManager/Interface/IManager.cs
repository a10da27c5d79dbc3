using BusinessObject;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;

namespace BusinessManager.Interface
{
    /// <summary>
    /// InheritedExport makes MEF export every class that implements this interface, directly or
    /// through a base class, under the interface as its contract. Implementations need no Export
    /// attribute of their own. Removing this attribute drops them all from the container without a
    /// compile error. If two implementations end up in one catalog, a single Import of this
    /// contract fails with a cardinality mismatch. The same holds for each interface below that
    /// carries the attribute.
    /// </summary>
    [InheritedExport(typeof(IPartOfSalaryManager))]
    public interface IPartOfSalaryManager
    {
        List<POSHDRMaster> GetAllPOS(int UserId);
        void AddPartOfSalary(POSHDRMaster poshdrmaster, List<POSDTLMaster> posdtllist);
        POSHDRMaster GetByPOSID(int POSID);

        // to get financial year by status.
        List<FinancialYearMaster> GetAllFinancialYearByStatus(string status);
        List<POSDTLMaster> GetAllPOSDetailByPOSID(int POSID);
        void UpdateEmpExpDetail(POSHDRMaster poshdrmaster);
        /// <summary>
        /// EmployeeId, FinancialYear and POSID are all int, so a positional call with them out of
        /// order still compiles.
        /// </summary>
        bool ValidateDuplicateEmployee(int EmployeeId, int FinancialYear, int POSID);

        /// <summary>
        /// The imported rows arrive as an untyped DataTable, so its column names and types are an
        /// unchecked agreement between caller and implementation.
        /// </summary>
        List<POSHDRMaster> POS_ExcelImport(System.Data.DataTable EmpExptbl, string CreatedBy);
        List<POS_Bill_HdrMaster> GetAllPOSBill();
        /// <summary>
        /// ActionName is passed as a plain string. The values it accepts are not constrained by
        /// this signature.
        /// </summary>
        string AddPartOfSalaryBill(POS_Bill_HdrMaster posbillhdrmaster, List<POS_Bill_DtlMaster> posbilldtlmaster, string ActionName);

        POS_Bill_HdrMaster GetByPOSBILLHDRID(int PosBillHdrId);
        List<POS_Bill_DtlMaster> GetAllPOSBillDetailByPOSBILLID(int PosBillHdrId);
        /// <summary>
        /// All three arguments are int, so the compiler cannot catch them in the wrong order.
        /// </summary>
        bool ValidateEmpSalaryBillExist(int EmployeeId, int FinancialYearId, int POSBILLHDRID);
        /// <summary>
        /// Six int parameters in a row. FromMonth and ToMonth, or EmployeeId and FinancialYearId,
        /// can be swapped by a caller without any compiler error.
        /// </summary>
        bool ValidateEmpExpense(int EmployeeId, int FinancialYearId, int FromMonth, int ToMonth, int AccountId, int Amount);
        /// <summary>
        /// The argument order differs from ValidateEmpExpense above: AccountId comes before the two
        /// months here and after them there. Every argument is an int, so swapping the two orders
        /// compiles and silently checks the wrong values. Use named arguments when calling either
        /// method.
        /// </summary>
        bool ValidateEmpExpenseExist(int EmployeeId, int FinancialYearId, int AccountId, int FromMonth, int ToMonth);
        List<POS_Bill_HdrMaster> GetAllPOSHDRListBYScreenNumber(int ScreenNo, int User_Id);
        List<POSBillApprovalHdr> GetAllPOSBillForApprovalByBILLHdrID(int PosBillHdrId);
        void ApprovePOSSalaryBill(List<POSBillApprovalHdr> objlist);
    }
    [InheritedExport(typeof(IPartyGroupManager))]
    public interface IPartyGroupManager
    {
        string Insert(PartyGroupHdrMaster partyGroupHdrMaster);
        string Update(PartyGroupHdrMaster partyGroupHdrMaster);

        //To get list of PartyGroup
        List<PartyGroupHdrMaster> GetAllPartyGroup();

        //To get detail
        List<PartyGroupHdrMaster> GetPartyGroupList();

        /// <summary>
        /// GroupID is nullable, so callers may pass null here. What null selects is up to the
        /// implementation.
        /// </summary>
        PartyGroupHdrMaster GetPartyGroupById(int? GroupID);
        /// <summary>
        /// Both ids are nullable, and either may be passed as null.
        /// </summary>
        List<PartyGroupDtlMaster> GetPartiesOfPartyGrp(int? GroupID, int? plantId);

        // to get Party By FilterId
        List<PartyGroupDtlMaster> GetAllDealerDTLAreaByFilterid(int TypeId, string PageName, string data, int userid);

        bool IsPartyGrpExist(string PartyGrpName);

        List<PartyGroupHdrMaster> GetAllExistingPartyGroupList(int PartyGrpHDR_ID);
        // to get All Party By FilterId
        List<PartyGroupDtlMaster> GetAllPartyDTLByFilterid(int TypeId, string PageName, string data, int userid);
    }
    [InheritedExport(typeof(IPinManager))]
    public interface IPinManager
    {
        void Insert(PinMaster pinmaster);
        void Update(PinMaster pinmaster);

        //To get list of Pin Code
        List<PinMaster> GetAllPin();

        //To get detail
        List<PinMaster> GetPinList();
        PinMaster GetByPinId(int pin_id);
        bool IsPinCodeAllow(string pinCode, int pinId);
        List<PinMaster> GetAllPinCodeByCityId(int cityId);

        /// <summary>
        /// filteredCount and totalCount are ref, not out. Callers must initialise them before the
        /// call, and the implementation reports the counts by writing into them. The returned list
        /// carries only the rows, not the counts.
        /// </summary>
        List<PinMaster> GetAllPin_QuerableList(DataTables.Mvc.IDataTablesRequest requestModel, ref int filteredCount, ref int totalCount);
    }

    [InheritedExport(typeof(IPlantManager))]
    public interface IPlantManager
    {
        List<PlantMaster> GetAllPlantByStatus(string status);

        PlantMaster GetPlantById(int PlantId);

    }
    [InheritedExport(typeof(IProductCategoryManager))]
    public interface IProductCategoryManager
    {
        //To get detail
        List<ProductCategoryMaster> GetAllProductCategoryList();

        void AddProductCategory(ProductCategoryMaster productcategory);
        void UpdateProductCategory(ProductCategoryMaster productcategorymaster);

        ProductCategoryMaster GetByProductCategoryId(int ProductCategoryId);

        // to get all Product Category by status
        List<ProductCategoryMaster> GetAllProductCategoryByStatus(string status);

        // to get all Product Category by Segment id
        List<ProductCategoryMaster> GetProductCategoryBySegmentId(int segmentId);

    }
    [InheritedExport(typeof(IProductDivisionManager))]
    public interface IProductDivisionManager
    {
        //To get detail
        List<ProductDivisionMaster> GetAllProductDivisionList();

        void AddProductDivision(ProductDivisionMaster productdivision);
        void UpdateProductDivision(ProductDivisionMaster productdivision);

        ProductDivisionMaster GetByProductDivisionId(int ProductDivisionId);

        // to get all Product Division by status
        List<ProductDivisionMaster> GetAllProductDivisionByStatus(string status);

    }

    [InheritedExport(typeof(IProspectManager))]
    public interface IProspectManager
    {
        void AddProspect(ProspectMaster prospect,List<ProspectAddressMaster> prospectAddress, List<ProspectProductCategoryMaster> ProspectProduct);

        //To get all records of Prospect list 
        List<ProspectMaster> GetAllProspectList();
        /// <summary>
        /// Same ref counting rule as the pin list. Both counts must be assigned before the call and
        /// are read back afterwards, next to the returned page of prospects.
        /// </summary>
        List<ProspectMaster> GetProspectList_Querable(DataTables.Mvc.IDataTablesRequest requestModel, int userId, ref int filteredCount, ref int totalCount);
        void UpdateProspect(ProspectMaster prospect, List<ProspectAddressMaster> prospectAddress, List<ProspectProductCategoryMaster> ProspectProduct);

        //To get by Prospect by id
        ProspectMaster GetByProspectId(int ProspectId);

        //to get all Active Prospect Type
        List<ProspectTypeMaster> GetAllActiveProspectType();

        //to get Prospect Code
        string GetNewProspectCode(int ProspectTypeId);

        //To get all records of Prospect Address list 
        List<ProspectAddressMaster> GetAllProspectAddressList();

        //To get all records of Prospect Product Category list 
        List<ProspectProductCategoryMaster> GetAllProspectProductCategoryList();

        //To get Prospect Address by Prospect ID
        List<ProspectAddressMaster> GetProspectAddressByProspectId(int ProspectId);

        //To get Prospect Product Category by Prospect ID
        List<ProspectProductCategoryMaster> GetProspectProductCategoryByProspectId(int ProspectId);

        //To get all Active Prospct by Prospect Type id
        List<ProspectMaster> GetAllActiveProspectByProspectType(int prospectTypeId);

        ProspectMaster GetProspectByProspectId(int prospectId);

        List<ProspectTypeMaster> GetAllProspectTypeByUserId(int UserId);
        List<ProspectMaster> GetAllProspectByProspectTypeandCityId(int prospectTypeId, int CityId);
        List<Customer> GetAllCustomerByCityId(int CityId, string UserType);
        /// <summary>
        /// cityids is passed as a single string rather than a list, so callers must build it in the
        /// format the implementation expects.
        /// </summary>
        List<ProspectMaster> GetCustomerByCityIds(string datafor, string cityids, int ProspectTypeId, int userId);
        

    }



   
    [InheritedExport(typeof(IReportManager))]
    public interface IReportManager
    {
        /// <summary>
        /// Every report method here returns an untyped DataSet. Callers find tables and columns by
        /// index or name, so a change in the result shape shows up only at run time.
        /// </summary>
        System.Data.DataSet GetReportByFilter(ReportMaster obj);
        System.Data.DataSet GetComplaintListByFilter(ReportMaster obj);
        System.Data.DataSet GetSaleOrderReportByFilter(ReportMaster obj);
        System.Data.DataSet GetClaimReportByFilter(ReportMaster obj);
        System.Data.DataSet GetClaimDtlByClaimId(int id);
        System.Data.DataSet GetPendingOrderReportByFilter(ReportMaster
            obj);
        System.Data.DataSet GetDispatchOrderReportByFilter(ReportMaster obj);

        System.Data.DataSet GetDispatchOrderHDRByFilter(ReportMaster
            obj);
        System.Data.DataSet GetComplaintReportData(int userId, int complaintId);

        System.Data.DataSet GetAccountStatementReportByFilter(ReportMaster obj);

        System.Data.DataSet GetAccountOutstandingReportByFilter(ReportMaster obj);

        // To get Bill Wise Ageing Report
        System.Data.DataSet GetBillWiseAgeingReportByFilter(ReportMaster obj);

        System.Data.DataSet GetHitandMissSummaryReportByFilter(ReportMaster obj);

        System.Data.DataSet GetCustomerComplaintReportByFilter(ReportMaster obj);

        System.Data.DataSet GetComplaintStatusSummaryReportByFilter(ReportMaster obj);

        System.Data.DataSet GetComplaintStatusCaseZoneReportByFilter(ReportMaster obj);

        System.Data.DataSet GetComplaintHitAndMissDetailReportByFilter(ReportMaster obj);

        System.Data.DataSet GetTravelReportById(int trvexpId);

        System.Data.DataSet GetSaleReturnClaimSummary(ReportMaster obj);


        System.Data.DataSet GetDailyTrackingReport(ReportMaster obj);

        System.Data.DataSet GetRecivedRejectedWiseClaimSummary(ReportMaster obj);

        System.Data.DataSet GetVolumeSchemeReportData(ReportMaster obj);

        System.Data.DataSet GetDsrReportData(ReportMaster obj);

        System.Data.DataSet GetTravelCommanReportById(int trvexpId);

        System.Data.DataSet GetSchemePriceListReportData(ReportMaster obj);
    }


    [InheritedExport(typeof(IRoleManager))]
    public interface IRoleManager
    {

        void AddRole(RoleMaster roleMaster, List<MenuPermissionMapMaster> menupermissionlist);
        void UpdateRole(RoleMaster role, List<MenuPermissionMapMaster> menupermissionlist);
        void DeleteRole(RoleMaster role);

        
        
        //To get detail
        RoleMaster GetByRoleId(int roleId);
      
        List<RoleMaster> GetRoleList();


        // to get all active Role
        List<RoleMaster> GetallActiveRole();

        // to validate role name whether exist or not
        bool IsRoleNameAllow(string roleName, int roleId);

    }
    [InheritedExport(typeof(ISaleReportManager))]
    public interface ISaleReportManager
    {
        /// <summary>
        /// fromDate and todate are both DateTime?, so a caller can swap them without an error. null
        /// is a legal value for either date and for areaTypeID. The six methods below with this
        /// same parameter list have the same ordering risk.
        /// </summary>
        System.Data.DataSet GetSaleReportData(DateTime? fromDate, DateTime? todate, int userId, int? areaTypeID, string areaId, string dataFor);
        System.Data.DataSet GetOrderVsSale(DateTime? fromDate, DateTime? todate, int userId, int? areaTypeID, string areaId, string dataFor);
        System.Data.DataSet GetTgtVsAch(DateTime? fromDate, DateTime? todate, int userId, int? areaTypeID, string areaId, string dataFor);
        System.Data.DataSet GetProductWiseSale(DateTime? fromDate, DateTime? todate, int userId, int? areaTypeID, string areaId, string dataFor);
        System.Data.DataSet GetSaleRegister(DateTime? fromDate, DateTime? todate, int userId, int? areaTypeID, string areaId, string dataFor);
        System.Data.DataSet GetNPD(int userId, string year);

        System.Data.DataSet GetPendingDa(DateTime? fromDate, DateTime? todate, int userId, int? areaTypeID, string areaId, string dataFor);
        System.Data.DataSet GetStockPricList(int userId);
    }

 
    [InheritedExport(typeof(ISalesOrderManager))]
    public interface ISalesOrderManager
    {
        List<SalesOrderMaster> GetAllSalesOrderByCreatedId(int UserId);
        string insertSalesOrder(SalesOrderMaster salesOrderMaster, List<SalesOrderDetailMaster> salesOrderDetailMasterList);
        //delete sales order details
       string deleteSalesOrderDetails(int saleOrderHdrId, int partId);

        //to get sales order by id
        SalesOrderMaster GetSalesOrdrerByID(int PO_HDR_ID);

        //to get SalesOrderDetail by orderID
        List<SalesOrderDetailMaster> GetOrderDetailByOrderID(int OrderID);
        

        //To Get dealer credit and target info
        DealerCreditTargetInfo GetDealerCreditTargetInfo(int DealerID);

        //To Get scheme of PO
        List<ApplySchemeMaster> ApplySchemeOnPO(string DEALERID, string PODTL, string dataFor = "", string ISINTERNALCALL = "",int POID=0);

        List<ProspectMaster> GetProspectByUserAreaAndPlantId(int userId, int PROSPECTTYPEID, string str );

        List<PartMaster> GetPartbyUserPlant(int PLANT_ID);

        /// <summary>
        /// The default dataFor = "" belongs to the interface. A call made through the interface
        /// gets "" even if the implementing method declares another default. ErrorMsg is passed by
        /// ref, so the caller must assign it before the call, and any value the implementation
        /// writes back stays in the caller's variable.
        /// </summary>
        System.Data.DataSet GetOrderDetailByPartTable(System.Data.DataTable parttbl, int dealerid,int dealerAddId, int prospecttypeId, int poId, string usercode, ref string ErrorMsg, string dataFor="");

        //To get pending order id
        int GetPendingSalesOrdrerIdByUserId(int prospectID,int prospectTypeId);


        //To get list of orders of pending qty of partid
        List<SalesOrderMaster> GetOrdersOfPendingQty(int fromid, int prospectTypeId, int partId);

        //To get scheme list
        List<SchemeHDRMaster> GetItemSchemesName(int pohdrid, int fromid, int prospectTypeId, int partId, float itemQty, string dataFor = "");

        //to get the Sales order data for Main Transaction
        List<SalesOrderMaster> GetAllPendingOrder();

        //to get the Sales order data for Main Transaction
        List<SAPSalesOrderMaster> GetSalesOrderDetailByPoNumber(string PoNumber);


        //to update the Sales order data for Main Transaction
        void UpdateSalesOrdrerByPoNumber(string PoNumber,string msg);

        System.Data.DataSet DownloadSAPData(int DealerId, int DealerAdd, List<SalesOrderDetailMaster> salesOrderDetailMasterList);
        string PushPOtoSAP(SalesOrderMaster salesOrderMaster, string ponumber);

        List<SalesOrderMaster> GetPoByUserArea(int UserId);

        void AddToCart(PoCartMaster master);
        PoCartMaster GetCartItemByID(int id);
        /// <summary>
        /// userId comes first here, unlike RemoveCartItem, where it comes last.
        /// </summary>
        List<PoCartMaster> GetCartItemsByUserCustomerId(int userId, int customerId,int customerTypeId);
        /// <summary>
        /// Four int ids in a row. The order here is partId, customerId, customerTypeId, userId, but
        /// GetCartItemsByUserCustomerId puts userId first. Check each call against its own
        /// signature.
        /// </summary>
        void RemoveCartItem(int partId, int customerId, int customerTypeId, int userId);

        void UpdatePoAttachmentPath(string poNumber, string path);

        // To get Scheduled Detail
        List<POScheduleDtlMaster> GetScheduleDetailofItem(int partid, int poDtlId);
       /// <summary>
       /// partid, poId and the two decimal values are positional and share types within each pair.
       /// Swapping mrp and discount, or partid and poId, still compiles.
       /// </summary>
       string insertScheduleDtail(int partid, int poId, decimal mrp,decimal discount,
            System.Data.DataTable ScheduleDetail);

        void DeleteScheduleDetailofItm(int Id);

        string CheckScheduleDateValidation(int PoId, DateTime date);

        // to remove scheduled details of Item
        void DeleteScheduleDetailByPoid(int partid, int PoId);

        // to remove all Po Details
        void DeleteAllPoDTLByPoId(int PoId);
        /// <summary>
        /// DealerIds is one string, not a list of ints, so its format is not checked by the
        /// compiler.
        /// </summary>
        List<SalesOrderMaster> GetPOByDealerId(string DealerIds);

        void UpdatePOHeader(SalesOrderMaster master);

        SalesOrderMaster GetOrderByOrderNumber(string OrderNumber);

        List<SalesOrderMaster> GetOrderListByBasePoNumber(string BasePONumber);

        void ExecutedealerJob(int id);
    }

    // to maintain scheme register
    [InheritedExport(typeof(ISchemeApplicatorManager))]
    public interface ISchemeApplicatorManager
    {
        void UpdateScheme(SchemeHDRMaster schemehdr);

        List<SchemeHDRMaster> GetAllSchemeHDRList(int ScreenNo, int User_Id);

        /// <summary>
        /// Six lists, two ints and two strings are passed positionally. User_Id and SchemeCode come
        /// after ActionName, so keep that order when adding arguments.
        /// </summary>
        string AddSchemeApplicator(SchemeHDRMaster SCHEMEHDR, List<SchemePartyDetailMaster> SCHEMEDEALERDTL, List<SchemeItemDetailMaster> SCHEMEITEMDTL, List<SchemeSlabDetailMaster> SCHEMESLABDTL, List<SchemeItemGroupMaster> SchemeItemGroupList, List<SchemePartyGroupMaster> SchemePartyGroupList, string ActionName, int User_Id, string SchemeCode);

        SchemeHDRMaster GetBySchemeHDRId(int Scheme_Id);

        List<SchemePartyDetailMaster> GetSchemePartyDetailBySchemeId(int Scheme_Id);
        List<SchemeItemDetailMaster> GetSchemeItemDetailBySchemeId(int Scheme_Id);
        List<SchemeSlabDetailMaster> GetSchemeSlabDetailBySchemeId(int Scheme_Id);
        List<SchemeApplyMaster> GetAllSchemeApplyList(string Status);
        /// <summary>
        /// The default dataFor = "" applies to calls made through this interface, whatever default
        /// the implementation declares.
        /// </summary>
        SalesOrderDetailMaster GetItemLineDiscount(int  PARTID, int FROMID, int PROSPECTTYPRID, float PARTQTY, string dataFor ="");

        /// <summary>
        /// The result is an untyped DataTable. DealerIds and ItemIds are passed as strings rather
        /// than lists, so their format is an agreement between caller and implementation.
        /// </summary>
        System.Data.DataTable  CheckDealerPartExist(int ApplyonId, string DealerIds, string ItemIds );

        // to validate scheme name whether exist or not
        bool IsSchemeNameAllow(string schemename, int schemeId);
        /// <summary>
        /// The default datafor = "" is taken from the interface when a caller omits it.
        /// </summary>
        List<SchemeHDRMaster> GetSchemeHDRListByDealerId(int DealerId, string datafor="");

        //To get scheme item list by scheme i
        List<SchemeItemGroupMaster> GetSchemeItemGroupList(int schemeId);

        //To get scheme party list by schemeid
        List<SchemePartyGroupMaster> GetSchemePartyGroupList(int schemeId);
    }

    [InheritedExport(typeof(ISegmentManager))]
    public interface ISegmentManager
    {
        List<SegmentMaster> GetAllSegmentList();
        void AddSegment(SegmentMaster segment);
        void UpdateSegment(SegmentMaster seg);
        SegmentMaster GetBySegmentId(int SegmentId);

        // to get all segment by status
        List<SegmentMaster> GetAllSegmentByStatus(string status);

        // to get all segment by status
        List<MainSegmentMaster> GetAllSegmentByStatus_DMS(string status, int plantId);


    }


    [InheritedExport(typeof(IStateManager))]
    public interface IStateManager
    {
        void Insert(StateMaster statemaster);
        void Update(StateMaster statemaster);

        //To get list of StateMaster
        List<StateMaster> GetAllState();

        //To get detail
        List<StateMaster> GetStateList();
        StateMaster GetByStateId(int state_id);

        // to validate State name whether exist or not
        bool IsStateNameAllow(string stateName, int stateId);

        // to get all state on the basis of country id

        List<StateMaster> GetAllStateByCountryId(int countryId);

        List<StateMaster> GetAllStateByZoneId(int ZoneId);
    }

    [InheritedExport(typeof(ITerritoryManager))]
    public interface ITerritoryManager
    {
        void Insert(TerritoryMaster territorymaster);
        void Update(TerritoryMaster territorymaster);

        //To get list of TerritoryMaster
        List<TerritoryMaster> GetAllTerritory();

        //To get detail
        List<TerritoryMaster> GetTerritoryList();
        TerritoryMaster GetByTerritoryId(int territory_id);

        // to validate Territory name whether exist or not
        bool IsTerritoryNameAllow(string territoryName, int territoryId);

        // to get all territory on the basis of state id

        List<TerritoryMaster> GetAllTerritoryByStateId(int stateId);


        List<TerritoryMaster> GetAllTerritoryByCountryId(int CountryId);



        //TO get Districts added in Territory
        List<TerritoryDistrictMaster> GetTerritoryDistrictByTerritoryId(int TerritoryId);

        //TO get Districts of selected country and filtered
        List<DistrictMaster> GetDistrictByCountryIdNotInExistingTerritory(int stateId);

    }
    [InheritedExport(typeof(ITravelExpenseManager))]
    public interface ITravelExpenseManager
    {
        List<TravelExpHDRMaster> GetTravelExpenseByUserId(int userId);
        /// <summary>
        /// fromdate and todate are nullable and interchangeable as far as the compiler is
        /// concerned.
        /// </summary>
        List<DSR_DTLMaster> GetApprovedDSRDTLByUserId(int userId, DateTime? fromdate, DateTime? todate);


        string InsertTravelExpenses(TravelExpHDRMaster travelExpHDRMaster);

        //TO get travel expense detail by Id
        TravelExpHDRMaster GetByTravelExpId(int travelExpId);

        //TO get travel expense Tiffin detail by Id
        List<TravelTiffinMaster> GetTiffinExpBytrvlexpId(int trvlexpId);

        List<TravelLodgingMaster> GetLodgingExpBytrvlexpId(int trvlexpId);

        List<TravelOtherMaster> GetOtherExpBytrvlexpId(int trvlexpId);

        List<TravelExpDetailMaster> GetTravelExpBytrvlexpId(int trvlexpId);

        List<DSR_DTLMaster> GetTravelExpDSRDTLByUserId(int userId, DateTime? fromdate, DateTime? todate);
        List<TravelFareMaster> GetFareBytrvlexpId(int trvlexpId);
        // To get approval item detail
        TravelExpApprovalMaster GetApprovalBytrvlexpId(int trvlexpId, int level);
        List<TravelExpApprovalMaster> GetTravelApprovalList(int trvlexpId);

        // to get travel normed val
        List<TravelExpNormedValMaster> GetTravelNormedValue(int trvlexpId, int userId);

        // to get allowed normed value
        TravelExpNormedValMaster GetAllowNormedValue(int trvlexpId, int userId);

        //to get Dsr for travel exp edit
        List<DSR_DTLMaster> GetTravelExpById(int userId, int trvlexpId);

        string InsertOtherDtl(string dtlxml, string othrdate, string usercode, string createdBy);

        List<TravelOtherMaster> TravelOtherExpBytravelCode(string trvlExpCode);

        string InsertUpdateOtherDTL(int otherExpId, int UserId, DateTime ExpDate);

        List<TravelOtherDTLMaster> GetOtherDTLByDate(DateTime ExpDate, int UserId);

        /// <summary>
        /// Same nullable date pair as above, followed by two int ids that can also be swapped
        /// unnoticed.
        /// </summary>
        List<DSR_DTLMaster> GetDSRDTLByUserId(int userId, DateTime? fromdate, DateTime? todate, int trvlexpId);

        // To check if Travel exists for the emp on the selected date
        string IsTravelDateExist(int UserId, DateTime FromDate);

        // to get norm Dtl by userid
        List<TravelModeMaster> GetNormDTLById(int UserId);

        // TO add travel attechment
        void AddTravelAttechment(TravelAttechmentMaster travelAttechment);

        // To remove the travel attechments of travel exp id
        void DeleteTravelAttechment(int trvlexpid);

        // To get the travel attechments
        List<TravelAttechmentMaster> GetTravelAttechmentList(int trvlexpId);
    }
    [InheritedExport(typeof(ITravelModeManager))]
    public interface ITravelModeManager
    {
        void Insert(TravelModeMaster travelModeMaster);
        void Update(TravelModeMaster travelModeMaster);

        //To get detail
        TravelModeMaster GetByTravelModeId(int travelModeId);

        //To get list of TravelMaster
        List<TravelModeMaster> GetAllTravelMode();

        // to validate TravelModeMaster name whether exist or not
        bool IsTravelModeNameAllow(string travelModeName, int travelModeId);



        //To get list of TravelMaster by status
        List<TravelModeMaster> GetAllTravelModeByStatus(string status);


        // to add TravelApprovalDegignationMapping
        void AddTravelApprovalDegignationMapping(TravelApprovalHdrMaster travelApprovalHdrMaster, List<TravelApprovalDtlMaster> travelApprovalDtlMasterList);

        // to Get All TravelApprovalDegignationMapping
        List<TravelApprovalHdrMaster> GetAllTravelApprovalDegignationMapping();

        // to Get TravelApprovalDegignationMappingById
        TravelApprovalHdrMaster GetTravelApprovalDegignationMappingById(int id);

        // to Delete TravelApprovalDegignationMappingById
        void DeleteTravelApprovalDesignationMapping(int id);

        // to Validate Mapping with Designation
        bool IsMappingExist(int id);
    }
    [InheritedExport(typeof(ITravelNormsManager))]
    public interface ITravelNormsManager
    {
        List<TravelNormsHDRMaster> GetAllTravelNorms();
        string AddTravelNorm(TravelNormsHDRMaster TravelNormHDRMaster, List<TravelNormsDTLMaster> TravelNormDTLMaster, List<TravelNorms_ModeMapMaster> TravelNormModeMapMaster);
        /// <summary>
        /// status, IsCityClassComp and the id are positional. The two strings can be swapped
        /// without a compiler error.
        /// </summary>
        List<TravelComponentMaster> GetAllTravelComponetByStatus(string status, string IsCityClassComp, int TravelNormId);
        TravelNormsHDRMaster GetByTravelNormId(int TravelNormId);
        List<TravelNormsDTLMaster> GetAllTravelNormsDTLByTravelNormId(int TravelNormId);
        List<TravelNorms_ModeMapMaster> GetAllTravelNormsModeMapByTravelNormId(int TravelNorId);
        /// <summary>
        /// The string flag comes after the id here, while GetAllTravelComponetByStatus takes its
        /// string flag before the id.
        /// </summary>
        List<TravelComponentMaster> GetAllNotCityClassTravelCompByTravelNormId(int TravelNormId, string IsCityClass);
        void DeleteTravelNorms(int Id);
    }
  
    [InheritedExport(typeof(IUserAreaManager))]
    public interface IUserAreaManager
    {
        List<UserAreaMaster> GetAllUserArea();
        /// <summary>
        /// User_Id is nullable here but a plain int in IsUserAreaExist below.
        /// </summary>
        List<UserAreaMaster> GetAllUserAreaByUserId(int? User_Id);
        /// <summary>
        /// Both arguments are int and positional. A caller that swaps User_Id and City_Id compiles
        /// without error.
        /// </summary>
        bool IsUserAreaExist(int User_Id,int City_Id);
        void Insert(UserAreaMaster userareamaster);
        void RemoveUserArea(UserAreaMaster userAreaMaster);
        UserAreaMaster GetByUserAreaId(int UserAreaId);

        // to get user Area by filters
        List<Common_UserArea> GetAllUserAreaByFilterid(int TypeId, string PageName, string data, int userId);

        List<UserAreaMaster> GetAllUserDTLAreaByFilterid(int TypeId, string PageName, string data, int userid);

    }

    [InheritedExport(typeof(IUserManager))]
    public interface IUserManager
    {
        UserMaster GetByUserId(int userId);
        List<UserMaster> GetAllUser();
        UserMaster ValidateUser(string username, string password);

        List<UserMaster> GetAllUserList(int userId);
        void AddUser(UserMaster userMaster, List<MenuPermissionMapMaster> menupermissionlist);
        void UpdateUser(UserMaster user, List<MenuPermissionMapMaster> menupermissionlist);

        // to validate user name whether exist or not
        bool IsUserNameAllow(string userCode, int userId);

        // To Get User Informatio by user ID
        UserInfo GetUserInfoByuserId(int userId);

        // to check Employee seat validation as well as login user validation
        bool IsDealerEmpExist(string Checkfor, int empId,int dealerId,int userId);

        // to get all the official information of employee
        List<OfficialInfo> GetOfficialInfoByUserId(int userId);

        // to get detail by UserCode
        UserMaster GetByUserCode(string UserCode);

        //To mail user's forgot password
        void ForgetPassworMail(UserMaster user);

        //to Update for forgot password
        void UpdateForgotPassword(UserMaster usermaster);

        //to get user by UserName and Token
        UserMaster GetUserByUserNameAndToken(string UserName, string ReturnToken);

        //to add user password
        void AddUserPassword(UserPasswordMaster UserPasswordList);

        //to Check Password is already allow for user
        bool IsUserPasswordAllow(string Password, int UserId);

        /// <summary>
        /// fromDate and toDate are both nullable and of the same type, so their order is not
        /// checked by the compiler.
        /// </summary>
        List<VisitCountMaster> visitCountByUserId(int userId, DateTime? fromDate, DateTime? toDate);

        //TO get all user by status
        List<UserMaster> GetAllUserByStatus(string status);
        // to get today's user attendance
        EmpAttendanceMaster GetTodayEmpAttendanceByID(int userId);

        // to Mark attendance of user
        void MarkAttendance(EmpAttendanceMaster empAttendanceMaster);

        // to get user Location by locid
        UserLatLongMaster getUserLocByLocId(int LocId);

        // to get All user Employee List
        List<UserMaster> GetAllEmployeeUserList(int userId);

        //to get Current app version
        AppVersionMaster GetAppVersion();

        List<NotificationMaster> GetAllNotification();
    }

    [InheritedExport(typeof(IUserTypeManager))]
    public interface IUserTypeManager
    {
        
        void AddUserType(UserTypeMaster usertype);

        //To get list of UserTypeMaster
        List<UserTypeMaster> GetAllUserType();

        List<UserTypeMaster> GetAllUserTypeByStatus(string status);
    }

  
   



    [InheritedExport(typeof(IZoneManager))]
    public interface IZoneManager
    {
        void Insert(ZoneMaster zonemaster);
        void Update(ZoneMaster zonemaster);

        //To get list of ZoneMaster
        List<ZoneMaster> GetZoneList();

        ZoneMaster GetByZoneId(int zone_id);

        // to validate Zone name whether exist or not
        bool IsZoneNameAllow(string zoneName, int zoneId,int countryID);

        List<ZoneStateMaster> getZoneStatesByZonId(int zone_id);

        // to get all Zone on the basis of country id

        List<ZoneMaster> GetAllZoneByCountryId(int CountryId);

        // TO get States which are not added in Zone
        List<StateMaster> GetStateByCountryIdNotInExistingZone(int CountryId);



    }
}
