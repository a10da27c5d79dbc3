using System;
using System.Data;
using System.Collections.Generic;
using BusinessObject;
using DataAccess.Interface;

namespace DataAccess.Entities
{
    public class SalesOrderDB : ISalesOrderDB
    {
        ZenviZoContext _context = new ZenviZoContext();

        public List<SalesOrderMaster> GetAllSalesOrderByCreatedId(int CreatedId)
        {
            throw new NotImplementedException();
        }

        public List<SalesOrderMaster> GetAllPendingOrder()
        {
            throw new NotImplementedException();
        }

        public List<SAPSalesOrderMaster> GetSalesOrderDetailByPoNumber(string PoNumber)
        {
            throw new NotImplementedException();
        }

        public void UpdateSalesOrdrerByPoNumber(string PoNumber, string msg)
        {
            throw new NotImplementedException();
        }

        public string insertSalesOrder(SalesOrderMaster salesOrderMaster, List<SalesOrderDetailMaster> salesOrderDetailMasterList)
        {
            throw new NotImplementedException();
        }

        public string deleteSalesOrderDetails(int saleOrderHdrId, int partId)
        {
            throw new NotImplementedException();
        }

        public SalesOrderMaster GetSalesOrdrerByID(int PO_HDR_ID)
        {
            throw new NotImplementedException();
        }

        public List<SalesOrderDetailMaster> GetOrderDetailByOrderID(int OrderID)
        {
            throw new NotImplementedException();
        }

        public DataSet GetOrderDetailByPartTable(DataTable parttbl, int dealerid, int dealerAddId, int prospecttypeId, int poid, string usercode, ref string ErrorMsg, string dataFor)
        {
            throw new NotImplementedException();
        }

        public int GetPendingSalesOrdrerIdByUserId(int prospectID, int prospectTypeId)
        {
            throw new NotImplementedException();
        }

        public void UpdatePOHeader(SalesOrderMaster master)
        {
            throw new NotImplementedException();
        }

        public SalesOrderMaster GetOrderByOrderNumber(string OrderNumber)
        {
            throw new NotImplementedException();
        }

        public List<SalesOrderMaster> GetOrderListByBasePoNumber(string BasePONumber)
        {
            throw new NotImplementedException();
        }

        public void ExecutedealerJob(int id)
        {
            throw new NotImplementedException();
        }

        public DealerCreditTargetInfo GetDealerCreditTargetInfo(int DealerID)
        {
            throw new NotImplementedException();
        }

        public List<ApplySchemeMaster> ApplySchemeOnPO(string DEALERID, string PODTL, string dataFor, string ISINTERNALCALL, int POID)
        {
            throw new NotImplementedException();
        }

        public List<ProspectMaster> GetProspectByUserAreaAndPlantId(int userId, int PROSPECTTYPEID, string str)
        {
            throw new NotImplementedException();
        }

        public List<PartMaster> GetPartbyUserPlant(int PLANT_ID)
        {
            throw new NotImplementedException();
        }

        public List<SalesOrderMaster> GetOrdersOfPendingQty(int fromid, int prospectTypeId, int partId)
        {
            throw new NotImplementedException();
        }

        public List<SchemeHDRMaster> GetItemSchemesName(int pohdrid, int fromid, int prospectTypeId, int partId, float itemQty, string dataFor)
        {
            throw new NotImplementedException();
        }

        public DataSet DownloadSAPData(int DealerId, int DealerAdd, List<SalesOrderDetailMaster> salesOrderDetailMasterList)
        {
            throw new NotImplementedException();
        }

        public List<SalesOrderMaster> GetPoByUserArea(int UserId)
        {
            throw new NotImplementedException();
        }

        public void AddToCart(PoCartMaster master)
        {
            throw new NotImplementedException();
        }

        public PoCartMaster GetCartItemByID(int id)
        {
            throw new NotImplementedException();
        }

        public List<PoCartMaster> GetCartItemsByUserCustomerId(int userId, int customerId, int customerTypeId)
        {
            throw new NotImplementedException();
        }

        public void RemoveCartItem(int partId, int customerId, int customerTypeId, int userId)
        {
            throw new NotImplementedException();
        }

        public void UpdatePoAttachmentPath(string poNumber, string path)
        {
            throw new NotImplementedException();
        }

        public List<POScheduleDtlMaster> GetScheduleDetailofItem(int partid, int poDtlId)
        {
            throw new NotImplementedException();
        }

        public string insertScheduleDtail(int partid, int poId, decimal mrp, decimal discount, DataTable ScheduleDetail)
        {
            throw new NotImplementedException();
        }

        public void DeleteScheduleDetailofItm(int Id)
        {
            throw new NotImplementedException();
        }

        public string CheckScheduleDateValidation(int PoId, DateTime date)
        {
            throw new NotImplementedException();
        }

        public void DeleteScheduleDetailByPoid(int partid, int PoId)
        {
            throw new NotImplementedException();
        }

        public void DeleteAllPoDTLByPoId(int PoId)
        {
            throw new NotImplementedException();
        }

        public List<SalesOrderMaster> GetPOByDealerId(string DealerIds)
        {
            throw new NotImplementedException();
        }
    }
}
