/*
 * Builds the stored-procedure call that searches order items, and maps its parameter names back to
 * property names. The repository's GetOrderItemSearch packs its arguments into a
 * GetOrderItemSearchIdentity and passes it, with a new GetOrderItemSearchSelectionFactory, to the
 * base Find. ConstructSelectCommand turns each criterion, plus the paging and sort values, into an
 * input parameter of "GetOrderItemSearch". When the database reports a validation error,
 * HandleSqlException calls MapDbParameterToBusinessEntityProperty on this factory to turn the
 * reported parameter name into an entity property name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Carries the search criteria as one object, because the selection-factory contract takes a
    /// single domain object. Every member is nullable, and a null criterion is passed to the
    /// procedure as it is.
    /// </summary>
    internal class GetOrderItemSearchIdentity
    {
        /// <summary>
        /// Takes 21 positional arguments that must keep the order the repository passes. Many
        /// neighbours share a type, such as int? receivedQty and int? orderQty, so swapping two of
        /// them still compiles and silently searches on the wrong column.
        /// </summary>
        public GetOrderItemSearchIdentity(int? itemID, string invoiceNumber, decimal? salesTax, decimal? itemCost, decimal? actualCost, int? receivedQty, DateTime? receivedOn, string receivedBy, int? orderQty, string status, string partNumber, string lotNumber, string serialNumber, DateTime? expirationDate, int? inventoryID, bool? active, int? flags, int? orderID, int? currentPage, int? pageSize, string sortBy)
        {
            this.ItemID = itemID;
            this.InvoiceNumber = invoiceNumber;
            this.SalesTax = salesTax;
            this.ItemCost = itemCost;
            this.ActualCost = actualCost;
            this.ReceivedQty = receivedQty;
            this.ReceivedOn = receivedOn;
            this.ReceivedBy = receivedBy;
            this.OrderQty = orderQty;
            this.Status = status;
            this.PartNumber = partNumber;
            this.LotNumber = lotNumber;
            this.SerialNumber = serialNumber;
            this.ExpirationDate = expirationDate;
            this.InventoryID = inventoryID;
            this.Active = active;
            this.Flags = flags;
            this.OrderID = orderID;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        public int? ItemID { get; set; }
        public string InvoiceNumber { get; set; }
        public decimal? SalesTax { get; set; }
        public decimal? ItemCost { get; set; }
        public decimal? ActualCost { get; set; }
        public int? ReceivedQty { get; set; }
        public DateTime? ReceivedOn { get; set; }
        public string ReceivedBy { get; set; }
        public int? OrderQty { get; set; }
        public string Status { get; set; }
        public string PartNumber { get; set; }
        public string LotNumber { get; set; }
        public string SerialNumber { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public int? InventoryID { get; set; }
        public bool? Active { get; set; }
        public int? Flags { get; set; }
        public int? OrderID { get; set; }
        /// <summary>
        /// CurrentPage, PageSize and SortBy are not criteria on an order item's fields. They are
        /// passed through to the procedure as their own parameters.
        /// </summary>
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
    }

    /// <summary>
    /// Stateless, so the repository creates a new one for each call. It implements both interfaces
    /// so the same object builds the command and translates error parameter names.
    /// </summary>
    internal sealed class GetOrderItemSearchSelectionFactory : ISelectionFactory<GetOrderItemSearchIdentity>, IDbToBusinessEntityNameMapper   
    {

    #region Public Methods

        public GetOrderItemSearchSelectionFactory() { }

        /// <summary>
        /// Every property goes straight into AddInParameter with no null branch, unlike the insert
        /// and update factories. Each parameter name string must match the procedure's own
        /// parameter name, and each DbType must match the property's type.
        /// </summary>
        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, GetOrderItemSearchIdentity domainObject)
        {
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("GetOrderItemSearch");

            db.AddInParameter(dbCommand, "itemID", DbType.Int32, domainObject.ItemID);
            db.AddInParameter(dbCommand, "invoiceNumber", DbType.String, domainObject.InvoiceNumber);
            db.AddInParameter(dbCommand, "salesTax", DbType.Decimal, domainObject.SalesTax);
            db.AddInParameter(dbCommand, "itemCost", DbType.Decimal, domainObject.ItemCost);
            db.AddInParameter(dbCommand, "actualCost", DbType.Decimal, domainObject.ActualCost);
            db.AddInParameter(dbCommand, "receivedQty", DbType.Int32, domainObject.ReceivedQty);
            db.AddInParameter(dbCommand, "receivedOn", DbType.DateTime, domainObject.ReceivedOn);
            db.AddInParameter(dbCommand, "receivedBy", DbType.String, domainObject.ReceivedBy);
            db.AddInParameter(dbCommand, "orderQty", DbType.Int32, domainObject.OrderQty);
            db.AddInParameter(dbCommand, "status", DbType.String, domainObject.Status);
            db.AddInParameter(dbCommand, "partNumber", DbType.String, domainObject.PartNumber);
            db.AddInParameter(dbCommand, "lotNumber", DbType.String, domainObject.LotNumber);
            db.AddInParameter(dbCommand, "serialNumber", DbType.String, domainObject.SerialNumber);
            db.AddInParameter(dbCommand, "expirationDate", DbType.DateTime, domainObject.ExpirationDate);
            db.AddInParameter(dbCommand, "inventoryID", DbType.Int32, domainObject.InventoryID);
            db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(dbCommand, "orderID", DbType.Int32, domainObject.OrderID);
            // The paging and sort inputs are appended last, after the filter criteria.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            return dbCommand;
        }

        /// <summary>
        /// The switch is case-sensitive. For example, "itemID" returns "ItemID", while "ItemID"
        /// falls to default and throws. Because HandleSqlException calls this method, an
        /// unrecognised name there produces an ArgumentException instead of a validation exception.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "itemID":
                    return "ItemID";
                case "invoiceNumber":
                    return "InvoiceNumber";
                case "salesTax":
                    return "SalesTax";
                case "itemCost":
                    return "ItemCost";
                case "actualCost":
                    return "ActualCost";
                case "receivedQty":
                    return "ReceivedQty";
                case "receivedOn":
                    return "ReceivedOn";
                case "receivedBy":
                    return "ReceivedBy";
                case "orderQty":
                    return "OrderQty";
                case "status":
                    return "Status";
                case "partNumber":
                    return "PartNumber";
                case "lotNumber":
                    return "LotNumber";
                case "serialNumber":
                    return "SerialNumber";
                case "expirationDate":
                    return "ExpirationDate";
                case "inventoryID":
                    return "InventoryID";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                case "orderID":
                    return "OrderID";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    // The message comes from the shared GenericResources text, and the offending
                    // name is passed as the paramName argument.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

    #endregion Public Methods

    }
}
