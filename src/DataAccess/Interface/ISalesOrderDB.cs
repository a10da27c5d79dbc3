/*
 * Declares data access for sales orders and their detail lines, item schedules, the order cart,
 * scheme application and a few SAP-named lookups. Orders are inserted as a header plus a detail
 * list. Many lookups key on combinations of prospect id, prospect type id and part id rather than
 * a single id.
 */
using System;
using System.Data;
using System.Collections.Generic;
using BusinessObject;

namespace DataAccess.Interface
{
    public interface ISalesOrderDB
    {
        List<SalesOrderMaster> GetAllSalesOrderByCreatedId(int CreatedId);
        List<SalesOrderMaster> GetAllPendingOrder();
        List<SAPSalesOrderMaster> GetSalesOrderDetailByPoNumber(string PoNumber);
        void UpdateSalesOrdrerByPoNumber(string PoNumber, string msg);
        /// <summary>
        /// The header and its detail list go in one call, and the result comes back as a string.
        /// </summary>
        string insertSalesOrder(SalesOrderMaster salesOrderMaster, List<SalesOrderDetailMaster> salesOrderDetailMasterList);
        string deleteSalesOrderDetails(int saleOrderHdrId, int partId);
        SalesOrderMaster GetSalesOrdrerByID(int PO_HDR_ID);
        List<SalesOrderDetailMaster> GetOrderDetailByOrderID(int OrderID);
        /// <summary>
        /// Part rows arrive as a DataTable. ErrorMsg is passed by ref, so the implementation can
        /// return a message string alongside the DataSet.
        /// </summary>
        DataSet GetOrderDetailByPartTable(DataTable parttbl, int dealerid, int dealerAddId, int prospecttypeId, int poid, string usercode, ref string ErrorMsg, string dataFor);
        /// <summary>
        /// This returns an int id rather than an order object.
        /// </summary>
        int GetPendingSalesOrdrerIdByUserId(int prospectID, int prospectTypeId);
        void UpdatePOHeader(SalesOrderMaster master);
        SalesOrderMaster GetOrderByOrderNumber(string OrderNumber);
        List<SalesOrderMaster> GetOrderListByBasePoNumber(string BasePONumber);
        void ExecutedealerJob(int id);
        DealerCreditTargetInfo GetDealerCreditTargetInfo(int DealerID);
        /// <summary>
        /// The dealer id, detail lines and internal-call flag are all passed as strings; only POID
        /// is an int.
        /// </summary>
        List<ApplySchemeMaster> ApplySchemeOnPO(string DEALERID, string PODTL, string dataFor, string ISINTERNALCALL, int POID);
        List<ProspectMaster> GetProspectByUserAreaAndPlantId(int userId, int PROSPECTTYPEID, string str);
        List<PartMaster> GetPartbyUserPlant(int PLANT_ID);
        List<SalesOrderMaster> GetOrdersOfPendingQty(int fromid, int prospectTypeId, int partId);
        /// <summary>
        /// The item quantity is a float here, as is PARTQTY in
        /// ISchemeApplicatorDB.GetItemLineDiscount.
        /// </summary>
        List<SchemeHDRMaster> GetItemSchemesName(int pohdrid, int fromid, int prospectTypeId, int partId, float itemQty, string dataFor);
        DataSet DownloadSAPData(int DealerId, int DealerAdd, List<SalesOrderDetailMaster> salesOrderDetailMasterList);
        List<SalesOrderMaster> GetPoByUserArea(int UserId);
        /// <summary>
        /// The cart calls follow: AddToCart and GetCartItemByID work on one PoCartMaster, while
        /// listing and removal key on user, customer and customer type.
        /// </summary>
        void AddToCart(PoCartMaster master);
        PoCartMaster GetCartItemByID(int id);
        List<PoCartMaster> GetCartItemsByUserCustomerId(int userId, int customerId, int customerTypeId);
        /// <summary>
        /// Removal names the item by part, customer, customer type and user rather than by cart row
        /// id.
        /// </summary>
        void RemoveCartItem(int partId, int customerId, int customerTypeId, int userId);
        void UpdatePoAttachmentPath(string poNumber, string path);
        List<POScheduleDtlMaster> GetScheduleDetailofItem(int partid, int poDtlId);
        /// <summary>
        /// Price and discount are decimals, and the schedule rows arrive as a DataTable; the
        /// outcome comes back as a string.
        /// </summary>
        string insertScheduleDtail(int partid, int poId, decimal mrp, decimal discount, DataTable ScheduleDetail);
        void DeleteScheduleDetailofItm(int Id);
        /// <summary>
        /// The date check returns a string, not a bool.
        /// </summary>
        string CheckScheduleDateValidation(int PoId, DateTime date);
        void DeleteScheduleDetailByPoid(int partid, int PoId);
        void DeleteAllPoDTLByPoId(int PoId);
        /// <summary>
        /// DealerIds is a single string rather than a list.
        /// </summary>
        List<SalesOrderMaster> GetPOByDealerId(string DealerIds);
    }
}
