// Stand-in for the SAP PI web-service client: it sends nothing and answers "TRUE" when every row carries
// its document number and customer, otherwise a message naming what is missing.
using System.Collections.Generic;

namespace SAPMigrator
{
    public class SAPtoDMS
    {
        public string PushSO(SalesOrderDetails[] salesOrders, string stateCode)
        {
            List<string> missing = new List<string>();
            foreach (SalesOrderDetails row in salesOrders)
            {
                Check(missing, row.OrderNumber, "order number");
                Check(missing, row.DealerCode, "customer of order " + row.OrderNumber);
            }
            return Answer(missing, salesOrders.Length);
        }

        public string PushCollection(CollectionHead[] heads, CollectionItem[] items)
        {
            List<string> missing = new List<string>();
            foreach (CollectionHead head in heads)
            {
                Check(missing, head.CollectionCode, "collection code");
                Check(missing, head.CustomerCode, "customer of collection " + head.CollectionCode);
            }
            foreach (CollectionItem item in items)
            {
                Check(missing, item.CollectionCode, "collection code of an item");
            }
            return Answer(missing, heads.Length);
        }

        public string PushRejection(RejectionOrderDetails[] rejections)
        {
            List<string> missing = new List<string>();
            foreach (RejectionOrderDetails row in rejections)
            {
                Check(missing, row.ClaimNumber, "claim number");
                Check(missing, row.Customer, "customer of claim " + row.ClaimNumber);
            }
            return Answer(missing, rejections.Length);
        }

        static void Check(List<string> missing, string value, string what)
        {
            if (string.IsNullOrWhiteSpace(value) && !missing.Contains(what))
            {
                missing.Add(what);
            }
        }

        static string Answer(List<string> missing, int count)
        {
            if (count == 0)
            {
                return "No rows to send";
            }
            return missing.Count == 0 ? "TRUE" : "Missing " + string.Join(", ", missing);
        }
    }

    public class SalesOrderDetails
    {
        public SalesOrderDetails(string dealerCode, string sapPartNumber, string plantCode, string orderNumber, string runYear, string stateCode, string transportationZone, string customerName, string oldPartNumber, decimal stdAmount, decimal quantity, string salesUnit, decimal amount, decimal value, string oEM, string vehicleType, string productCategory, string productSubcategory, string schemeNo, float schemePercentage, float schemeAmount, string dealerClassification, string reference, string mainDealerCode, string oemCode, string vehicleTypeCode, string categoryCode, string subCategoryCode)
        {
            DealerCode = dealerCode;
            OrderNumber = orderNumber;
        }

        public string DealerCode { get; }
        public string OrderNumber { get; }
    }

    public class CollectionHead
    {
        public CollectionHead(string collectionCode, string documentNumber, string customerCode, string employeeCode, string paymentMode, string depositType, string bankName, string referenceDocumentNumber, string referenceDocumentDate, string slipNumber, string slipDate, string collectionDate, float collectionAmount, string sapDocumentNumber, string remarks, string createdBy, string createdDate, string modifiedBy, string modifiedDate, string approvalRemark, string documentName, string documentPath)
        {
            CollectionCode = collectionCode;
            CustomerCode = customerCode;
        }

        public string CollectionCode { get; }
        public string CustomerCode { get; }
    }

    public class CollectionItem
    {
        public CollectionItem(string collectionCode, string sapDocumentNumber, string invoiceNumber, string invoiceDate, float cashDiscount, float receivedAmount, string createdBy, string createdDate, string modifiedBy, string modifiedDate)
        {
            CollectionCode = collectionCode;
        }

        public string CollectionCode { get; }
    }

    public class RejectionOrderDetails
    {
        public RejectionOrderDetails(string customer, string material, string postingDate, string plant, string documentNumber, string billingDocument, string name1, string region, string transportZone, string name, string oldMaterialNumber, float amount, decimal quantity, string salesUnit, float netAmount, float stdPack, string materialGroup1, string materialGroup2, string materialPriceGroup, string materialGroup, string grRrNumber, string grRrDate, string claimNumber, string invoiceNumber, string invoiceDate, string dealerClassification, string oemCode, string vehicleTypeCode, string categoryCode, string subCategoryCode)
        {
            Customer = customer;
            ClaimNumber = claimNumber;
        }

        public string Customer { get; }
        public string ClaimNumber { get; }
    }
}
