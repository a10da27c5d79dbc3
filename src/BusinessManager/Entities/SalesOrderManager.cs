/*
 * Gives callers one entry point for sales order work. Most methods hand their arguments to the
 * sales order repository and return its result unchanged. PushPOtoSAP is the only method with its
 * own logic. It takes an order with PO_STATUS 2 and PO_TYPE_ID 1, reloads its stored detail lines
 * by PO number, and looks up the dealer and dealer address. It then sends the lines to SAP in one
 * PushSO call and writes SAP's reply back onto the order. If anything in that path throws, it
 * records an SAP error row through the invoice repository and returns "ERROR" instead of
 * rethrowing.
 */
using BusinessObject;
using DataAccess.Entities;
using DataAccess.Interface;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BusinessManager.Interface;
using SAPMigrator;

namespace BusinessManager.Entities
{
    public class SalesOrderManager : ISalesOrderManager
    {
        /// <summary>
        /// Repository behind nearly every method here. It also receives the SAP reply that
        /// PushPOtoSAP writes back onto the order.
        /// </summary>
        private ISalesOrderDB _dbRepository;
        /// <summary>
        /// Used only by PushPOtoSAP, to find the dealer address and the dealer record for the
        /// order.
        /// </summary>
        private IDealerDB _dealerRepository;
        private IItemDB _itemRepository;
        /// <summary>
        /// Used only in PushPOtoSAP's catch block, to store an SAP_ErrorMaster row when the push
        /// throws.
        /// </summary>
        private IInvoiceDB _invoiceRepository;


        /// <summary>
        /// Builds concrete repository instances directly, so each manager owns its own set and none
        /// can be passed in from outside.
        /// </summary>
        public SalesOrderManager()
        {
            _dbRepository = new SalesOrderDB();
            _dealerRepository = new DealerDB();
            _itemRepository = new ItemDB();
            _invoiceRepository = new InvoiceDB();
        }

        /// <summary>
        /// Like most members below, this returns the repository's result as it is, with no
        /// filtering or caching in this class.
        /// </summary>
        public List<SalesOrderMaster> GetAllSalesOrderByCreatedId(int CreatedId)
        {
            return _dbRepository.GetAllSalesOrderByCreatedId(CreatedId);
        }

        public List<SalesOrderMaster> GetAllPendingOrder()
        {
            return _dbRepository.GetAllPendingOrder();
        }

        public List<SAPSalesOrderMaster> GetSalesOrderDetailByPoNumber(string PoNumber)
        {
            return _dbRepository.GetSalesOrderDetailByPoNumber(PoNumber);
        }

        public void UpdateSalesOrdrerByPoNumber(string PoNumber, string msg)
        {
            _dbRepository.UpdateSalesOrdrerByPoNumber(PoNumber, msg);
        }

        /// <summary>
        /// Saves the header and lines in one repository call, logs the PO number the repository
        /// produces and returns it. PushPOtoSAP later reads lines back by that number.
        /// </summary>
        public string insertSalesOrder(SalesOrderMaster salesOrderMaster, List<SalesOrderDetailMaster> salesOrderDetailMasterList)
        {

            string ponumber = _dbRepository.insertSalesOrder(salesOrderMaster, salesOrderDetailMasterList);
            Log.Debug(string.Format("Insert PO end for po number {0}", ponumber));
            return ponumber;
        }

        public string deleteSalesOrderDetails(int saleOrderHdrId, int partId)
        {
            return _dbRepository.deleteSalesOrderDetails(saleOrderHdrId, partId);
        }
        /// <summary>
        /// Returns an empty string when nothing was sent or SAP answered TRUE. Returns "ERROR" when
        /// SAP answered anything else or an exception occurred. It never rethrows.
        /// </summary>
        public string PushPOtoSAP(SalesOrderMaster salesOrderMaster, string ponumber)
        {
            string flag = "";
            // A null order, or any status other than 2 or type other than 1, skips the whole push
            // and returns the empty flag.
            if (salesOrderMaster != null && salesOrderMaster.PO_STATUS == 2 && salesOrderMaster.PO_TYPE_ID == 1)
            {
                Log.Debug(string.Format("Insert PO to SAP start for po number {0}", ponumber));
                try
                {
                    // Loads every dealer address and keeps the one whose id matches the order's
                    // DEALER_ADDRESS_ID. Its MAINDEALERCODE goes onto every SAP line below.
                    var selected_da = _dealerRepository.GetAllDealerAddressList().Where(m => m.DEALER_ADDRESS_ID == salesOrderMaster.DEALER_ADDRESS_ID).FirstOrDefault();
                    var dealer = _dealerRepository.GetByDealerId(Convert.ToInt32(salesOrderMaster.FROM_ID));
                    // If no dealer matches FROM_ID, nothing is sent, no reply is written and the
                    // flag stays empty.
                    if (dealer != null)
                    {
                        Log.Debug(string.Format("Po Send by dealer name {0}", dealer.DEALERNAME));
                        string soOrderlineIdno = string.Empty;

                        SAPMigrator.SAPtoDMS sapdms = new SAPMigrator.SAPtoDMS();
                        List<SAPMigrator.SalesOrderDetails> salesOrderDetails = new List<SAPMigrator.SalesOrderDetails>();
                        List<SAPSalesOrderMaster> poDetailList = new List<SAPSalesOrderMaster>();
                        // Lines are read back from storage by PO number rather than taken from the
                        // caller, so they must already be saved under ponumber. A null result
                        // sends nothing and returns the empty flag.
                        poDetailList = _dbRepository.GetSalesOrderDetailByPoNumber(ponumber);

                        if (poDetailList != null)
                        {
                            Log.Debug(string.Format("found Total Pending po details count {0}", poDetailList.Count()));
                            foreach (var item in poDetailList)
                            {
                                // The order header's REMARKS text is sent as the run year on every
                                // line.
                                string RUN_YEAR = salesOrderMaster.REMARKS;
                                // The line id sent to SAP is just the digits of the order number,
                                // so "PO-12A34" gives "1234".
                                soOrderlineIdno = this.ExtractNumber(item.OrderNumber);
                                // Scheme percentage and amount are narrowed to float. The main
                                // dealer code gets four leading zeros, so "D17" becomes "0000D17".
                                // One slot is filled with an empty string.
                                salesOrderDetails.Add(new SAPMigrator.SalesOrderDetails(item.DealerCode, item.SapPartNumber, item.PlantCode, soOrderlineIdno, RUN_YEAR, item.StateCode, item.TransportationZone, item.CustomerName, item.OldPartNumber, item.StdAmount, item.Quantity, item.SalesUnit, item.Amount, item.Value, item.OEM, item.VehicleType, item.ProductCategory, item.ProductSubcategory, item.SchemeNo, Convert.ToSingle(item.SchemePercentage), Convert.ToSingle(item.SchemeAmount), item.DealerClassification, "", "0000" + selected_da.MAINDEALERCODE, item.OEM_CODE, item.VEHICLETYPECODE, item.CATEGORYCODE, item.SUBCATEGORYCODE));

                            }
                            SAPMigrator.SalesOrderDetails[] salesOrderDetailArray = salesOrderDetails.ToArray();
                            // The whole batch goes in a single call, using the first line's state
                            // code for all lines. With an empty list, the index here throws and
                            // control passes to the catch below.
                            string sapreturnMessage = sapdms.PushSO(salesOrderDetailArray, poDetailList[0].StateCode);

                            Log.Debug(string.Format("insert po to sap success with message {0}", sapreturnMessage));
                            // The reply is upper-cased before comparing, so "true" and "True" both
                            // count as success.
                            if (sapreturnMessage.ToUpper() == "TRUE")
                            {
                                // Both branches store the upper-cased SAP reply on the order. Only
                                // the failure branch changes the returned flag.
                                _dbRepository.UpdateSalesOrdrerByPoNumber(ponumber, sapreturnMessage.ToUpper());
                                Log.Debug(string.Format("update po status to DMS for po {0}", ponumber));
                            }
                            else
                            {
                                _dbRepository.UpdateSalesOrdrerByPoNumber(ponumber, sapreturnMessage.ToUpper());
                                Log.Debug(string.Format("Fail {0}", ponumber));
                                flag = "ERROR";
                            }
                        }
                    }
                }
                catch (Exception ex)
                {

                    // Any exception in the lookups, the line building or the push is stored as a
                    // "PUSH PO" row with the local time and message. The caller only sees "ERROR".
                    SAP_ErrorMaster objSapError = new SAP_ErrorMaster();
                    objSapError.DATE = DateTime.Now;
                    objSapError.FUNCTIONTYPE = "PUSH PO";
                    objSapError.ERRORMSG = ex.Message;
                    _invoiceRepository.insertSAPError(objSapError);

                    flag = "ERROR";
                    return flag;
                }
            }
            return flag;
        }

        public SalesOrderMaster GetSalesOrdrerByID(int PO_HDR_ID)
        {
            return _dbRepository.GetSalesOrdrerByID(PO_HDR_ID);
        }
        public List<SalesOrderDetailMaster> GetOrderDetailByOrderID(int OrderID)
        {
            return _dbRepository.GetOrderDetailByOrderID(OrderID);
        }

        /// <summary>
        /// ErrorMsg is passed by reference so the repository can set it for the caller. dataFor
        /// defaults to an empty string.
        /// </summary>
        public DataSet GetOrderDetailByPartTable(DataTable parttbl, int dealerid, int dealerAddId, int prospecttypeId, int poid, string usercode, ref string ErrorMsg, string dataFor = "")
        {
            return _dbRepository.GetOrderDetailByPartTable(parttbl, dealerid, dealerAddId, prospecttypeId, poid, usercode, ref ErrorMsg, dataFor);
        }
        public int GetPendingSalesOrdrerIdByUserId(int prospectID, int prospectTypeId)
        {
            return _dbRepository.GetPendingSalesOrdrerIdByUserId(prospectID, prospectTypeId);

        }

        /// <summary>
        /// Keeps only the digit characters, in their original order. For example, "SO/0045-B" gives
        /// "0045", and a string with no digits gives an empty string.
        /// </summary>
        public String ExtractNumber(string original)
        {
            return new string(original.Where(c => Char.IsDigit(c)).ToArray());
        }
        public void UpdatePOHeader(SalesOrderMaster master)
        {
            _dbRepository.UpdatePOHeader(master);
        }

        public SalesOrderMaster GetOrderByOrderNumber(string OrderNumber)
        {
            return _dbRepository.GetOrderByOrderNumber(OrderNumber);
        }

        public List<SalesOrderMaster> GetOrderListByBasePoNumber(string BasePONumber)
        {
            return _dbRepository.GetOrderListByBasePoNumber(BasePONumber);
        }
        public void ExecutedealerJob(int id)
        {
            _dbRepository.ExecutedealerJob(id);
        }

        public DealerCreditTargetInfo GetDealerCreditTargetInfo(int DealerID)
        {
            return _dbRepository.GetDealerCreditTargetInfo(DealerID);
        }
        /// <summary>
        /// The optional arguments default to empty strings and POID 0, and they are handed on
        /// unchanged.
        /// </summary>
        public List<ApplySchemeMaster> ApplySchemeOnPO(string DEALERID, string PODTL, string dataFor = "", string ISINTERNALCALL = "", int POID = 0)
        {
            return _dbRepository.ApplySchemeOnPO(DEALERID, PODTL, dataFor, ISINTERNALCALL, POID);
        }


        public List<ProspectMaster> GetProspectByUserAreaAndPlantId(int userId, int PROSPECTTYPEID, string str)
        {
            return _dbRepository.GetProspectByUserAreaAndPlantId(userId, PROSPECTTYPEID, str);
        }
        public List<PartMaster> GetPartbyUserPlant(int PLANT_ID)
        {
            return _dbRepository.GetPartbyUserPlant(PLANT_ID);
        }

        public List<SalesOrderMaster> GetOrdersOfPendingQty(int fromid, int prospectTypeId, int partId)
        {
            return _dbRepository.GetOrdersOfPendingQty(fromid, prospectTypeId, partId);
        }

        /// <summary>
        /// itemQty is a float and dataFor defaults to an empty string. Both go to the repository as
        /// they are.
        /// </summary>
        public List<SchemeHDRMaster> GetItemSchemesName(int pohdrid, int fromid, int prospectTypeId, int partId, float itemQty, string dataFor = "")
        {
            return _dbRepository.GetItemSchemesName(pohdrid, fromid, prospectTypeId, partId, itemQty, dataFor);
        }
        /// <summary>
        /// The dealer, the address and the in-memory line list are passed straight through. The
        /// DataSet returned is the repository's.
        /// </summary>
        public DataSet DownloadSAPData(int DealerId, int DealerAdd, List<SalesOrderDetailMaster> salesOrderDetailMasterList)
        {
            return _dbRepository.DownloadSAPData(DealerId, DealerAdd, salesOrderDetailMasterList);
        }

        public List<SalesOrderMaster> GetPoByUserArea(int UserId)
        {
            return _dbRepository.GetPoByUserArea(UserId);
        }
        public void AddToCart(PoCartMaster master)
        {
            _dbRepository.AddToCart(master);
        }
        public PoCartMaster GetCartItemByID(int id)
        {
            return _dbRepository.GetCartItemByID(id);
        }
        public List<PoCartMaster> GetCartItemsByUserCustomerId(int userId, int customerId, int customerTypeId)
        {
            return _dbRepository.GetCartItemsByUserCustomerId(userId, customerId, customerTypeId);
        }
        public void RemoveCartItem(int partId, int customerId, int customerTypeId, int userId)
        {
            _dbRepository.RemoveCartItem(partId, customerId, customerTypeId, userId);
        }

        public void UpdatePoAttachmentPath(string poNumber, string path)
        {
            _dbRepository.UpdatePoAttachmentPath(poNumber, path);
        }
        public List<POScheduleDtlMaster> GetScheduleDetailofItem(int partid, int poDtlId)
        {
            return _dbRepository.GetScheduleDetailofItem(partid, poDtlId);
        }
        /// <summary>
        /// Passes the price figures and the schedule rows as a DataTable in one call, and returns
        /// the repository's string result.
        /// </summary>
        public string insertScheduleDtail(int partid, int poId, decimal mrp, decimal discount, DataTable ScheduleDetail)
        {
            return _dbRepository.insertScheduleDtail(partid, poId, mrp, discount, ScheduleDetail);
        }
        public void DeleteScheduleDetailofItm(int Id)
        {
            _dbRepository.DeleteScheduleDetailofItm(Id);
        }

        public string CheckScheduleDateValidation(int PoId, DateTime date)
        {
            return _dbRepository.CheckScheduleDateValidation(PoId, date);
        }
        public void DeleteScheduleDetailByPoid(int partid, int PoId)
        {
            _dbRepository.DeleteScheduleDetailByPoid(partid, PoId);
        }

        public void DeleteAllPoDTLByPoId(int PoId)
        {
            _dbRepository.DeleteAllPoDTLByPoId(PoId);
        }

        public List<SalesOrderMaster> GetPOByDealerId(string DealerIds)
        {
            return _dbRepository.GetPOByDealerId(DealerIds);

        }
    }
}
