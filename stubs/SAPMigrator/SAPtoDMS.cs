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
            SapPartNumber = sapPartNumber;
            PlantCode = plantCode;
            OrderNumber = orderNumber;
            RunYear = runYear;
            StateCode = stateCode;
            TransportationZone = transportationZone;
            CustomerName = customerName;
            OldPartNumber = oldPartNumber;
            StdAmount = stdAmount;
            Quantity = quantity;
            SalesUnit = salesUnit;
            Amount = amount;
            Value = value;
            OEM = oEM;
            VehicleType = vehicleType;
            ProductCategory = productCategory;
            ProductSubcategory = productSubcategory;
            SchemeNo = schemeNo;
            SchemePercentage = schemePercentage;
            SchemeAmount = schemeAmount;
            DealerClassification = dealerClassification;
            Reference = reference;
            MainDealerCode = mainDealerCode;
            OemCode = oemCode;
            VehicleTypeCode = vehicleTypeCode;
            CategoryCode = categoryCode;
            SubCategoryCode = subCategoryCode;
        }

        public string DealerCode { get; }
        public string SapPartNumber { get; }
        public string PlantCode { get; }
        public string OrderNumber { get; }
        public string RunYear { get; }
        public string StateCode { get; }
        public string TransportationZone { get; }
        public string CustomerName { get; }
        public string OldPartNumber { get; }
        public decimal StdAmount { get; }
        public decimal Quantity { get; }
        public string SalesUnit { get; }
        public decimal Amount { get; }
        public decimal Value { get; }
        public string OEM { get; }
        public string VehicleType { get; }
        public string ProductCategory { get; }
        public string ProductSubcategory { get; }
        public string SchemeNo { get; }
        public float SchemePercentage { get; }
        public float SchemeAmount { get; }
        public string DealerClassification { get; }
        public string Reference { get; }
        public string MainDealerCode { get; }
        public string OemCode { get; }
        public string VehicleTypeCode { get; }
        public string CategoryCode { get; }
        public string SubCategoryCode { get; }
    }

    public class CollectionHead
    {
        public CollectionHead(string collectionCode, string documentNumber, string customerCode, string employeeCode, string paymentMode, string depositType, string bankName, string referenceDocumentNumber, string referenceDocumentDate, string slipNumber, string slipDate, string collectionDate, float collectionAmount, string sapDocumentNumber, string remarks, string createdBy, string createdDate, string modifiedBy, string modifiedDate, string approvalRemark, string documentName, string documentPath)
        {
            CollectionCode = collectionCode;
            DocumentNumber = documentNumber;
            CustomerCode = customerCode;
            EmployeeCode = employeeCode;
            PaymentMode = paymentMode;
            DepositType = depositType;
            BankName = bankName;
            ReferenceDocumentNumber = referenceDocumentNumber;
            ReferenceDocumentDate = referenceDocumentDate;
            SlipNumber = slipNumber;
            SlipDate = slipDate;
            CollectionDate = collectionDate;
            CollectionAmount = collectionAmount;
            SapDocumentNumber = sapDocumentNumber;
            Remarks = remarks;
            CreatedBy = createdBy;
            CreatedDate = createdDate;
            ModifiedBy = modifiedBy;
            ModifiedDate = modifiedDate;
            ApprovalRemark = approvalRemark;
            DocumentName = documentName;
            DocumentPath = documentPath;
        }

        public string CollectionCode { get; }
        public string DocumentNumber { get; }
        public string CustomerCode { get; }
        public string EmployeeCode { get; }
        public string PaymentMode { get; }
        public string DepositType { get; }
        public string BankName { get; }
        public string ReferenceDocumentNumber { get; }
        public string ReferenceDocumentDate { get; }
        public string SlipNumber { get; }
        public string SlipDate { get; }
        public string CollectionDate { get; }
        public float CollectionAmount { get; }
        public string SapDocumentNumber { get; }
        public string Remarks { get; }
        public string CreatedBy { get; }
        public string CreatedDate { get; }
        public string ModifiedBy { get; }
        public string ModifiedDate { get; }
        public string ApprovalRemark { get; }
        public string DocumentName { get; }
        public string DocumentPath { get; }
    }

    public class CollectionItem
    {
        public CollectionItem(string collectionCode, string sapDocumentNumber, string invoiceNumber, string invoiceDate, float cashDiscount, float receivedAmount, string createdBy, string createdDate, string modifiedBy, string modifiedDate)
        {
            CollectionCode = collectionCode;
            SapDocumentNumber = sapDocumentNumber;
            InvoiceNumber = invoiceNumber;
            InvoiceDate = invoiceDate;
            CashDiscount = cashDiscount;
            ReceivedAmount = receivedAmount;
            CreatedBy = createdBy;
            CreatedDate = createdDate;
            ModifiedBy = modifiedBy;
            ModifiedDate = modifiedDate;
        }

        public string CollectionCode { get; }
        public string SapDocumentNumber { get; }
        public string InvoiceNumber { get; }
        public string InvoiceDate { get; }
        public float CashDiscount { get; }
        public float ReceivedAmount { get; }
        public string CreatedBy { get; }
        public string CreatedDate { get; }
        public string ModifiedBy { get; }
        public string ModifiedDate { get; }
    }

    public class RejectionOrderDetails
    {
        public RejectionOrderDetails(string customer, string material, string postingDate, string plant, string documentNumber, string billingDocument, string name1, string region, string transportZone, string name, string oldMaterialNumber, float amount, decimal quantity, string salesUnit, float netAmount, float stdPack, string materialGroup1, string materialGroup2, string materialPriceGroup, string materialGroup, string grRrNumber, string grRrDate, string claimNumber, string invoiceNumber, string invoiceDate, string dealerClassification, string oemCode, string vehicleTypeCode, string categoryCode, string subCategoryCode)
        {
            Customer = customer;
            Material = material;
            PostingDate = postingDate;
            Plant = plant;
            DocumentNumber = documentNumber;
            BillingDocument = billingDocument;
            Name1 = name1;
            Region = region;
            TransportZone = transportZone;
            Name = name;
            OldMaterialNumber = oldMaterialNumber;
            Amount = amount;
            Quantity = quantity;
            SalesUnit = salesUnit;
            NetAmount = netAmount;
            StdPack = stdPack;
            MaterialGroup1 = materialGroup1;
            MaterialGroup2 = materialGroup2;
            MaterialPriceGroup = materialPriceGroup;
            MaterialGroup = materialGroup;
            GrRrNumber = grRrNumber;
            GrRrDate = grRrDate;
            ClaimNumber = claimNumber;
            InvoiceNumber = invoiceNumber;
            InvoiceDate = invoiceDate;
            DealerClassification = dealerClassification;
            OemCode = oemCode;
            VehicleTypeCode = vehicleTypeCode;
            CategoryCode = categoryCode;
            SubCategoryCode = subCategoryCode;
        }

        public string Customer { get; }
        public string Material { get; }
        public string PostingDate { get; }
        public string Plant { get; }
        public string DocumentNumber { get; }
        public string BillingDocument { get; }
        public string Name1 { get; }
        public string Region { get; }
        public string TransportZone { get; }
        public string Name { get; }
        public string OldMaterialNumber { get; }
        public float Amount { get; }
        public decimal Quantity { get; }
        public string SalesUnit { get; }
        public float NetAmount { get; }
        public float StdPack { get; }
        public string MaterialGroup1 { get; }
        public string MaterialGroup2 { get; }
        public string MaterialPriceGroup { get; }
        public string MaterialGroup { get; }
        public string GrRrNumber { get; }
        public string GrRrDate { get; }
        public string ClaimNumber { get; }
        public string InvoiceNumber { get; }
        public string InvoiceDate { get; }
        public string DealerClassification { get; }
        public string OemCode { get; }
        public string VehicleTypeCode { get; }
        public string CategoryCode { get; }
        public string SubCategoryCode { get; }
    }
}
