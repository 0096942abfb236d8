/*
 * Builds the "UpdateOrderItem" call from an OrderItem. It follows the same null handling as the
 * insert factory, but sends the key as an input parameter and adds no output parameter. The
 * repository's Save uses it to build the command, and HandleSqlException uses the same object to
 * map parameter names in validation errors back to OrderItem properties.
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
    /// Unlike the other factories here, this class is not sealed. It is stateless, and the
    /// repository creates one for each Save call.
    /// </summary>
    internal class OrderItemUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<OrderItem>
    {

    #region Public Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="OrderItemUpdateFactory"/> class.
        /// </summary>
        public OrderItemUpdateFactory() { }

        /// <summary>
        /// The parameters are added in the same order as the insert factory's, with orderItemID
        /// first. Each parameter name string must match the procedure's own parameter name.
        /// </summary>
        public System.Data.Common.DbCommand ConstructUpdateCommand(Database db, OrderItem orderItem)
        {
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("UpdateOrderItem");
            // The key is always passed and identifies which row to change. An entity that was
            // never inserted still sends whatever value OrderItemID currently holds.
            db.AddInParameter(dbCommand, "orderItemID", DbType.Int32, orderItem.OrderItemID);
            db.AddInParameter(dbCommand, "itemID", DbType.Int32, orderItem.ItemID);

            // A nullable value type with no value adds the parameter without a value. Otherwise,
            // the value is passed. For example, a set CreatedOn sends that date.
            if (!orderItem.CreatedOn.HasValue)
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, orderItem.CreatedOn);

            // Strings are tested against null. Any non-null string is sent as its value.
            if (orderItem.CreatedBy == null)
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "createdBy", DbType.String, orderItem.CreatedBy);

            if (!orderItem.LastUpdatedOn.HasValue)
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, orderItem.LastUpdatedOn);

            if (orderItem.LastUpdatedBy == null)
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, orderItem.LastUpdatedBy);

            if (orderItem.InvoiceNumber == null)
                db.AddInParameter(dbCommand, "invoiceNumber", DbType.String);
            else
                db.AddInParameter(dbCommand, "invoiceNumber", DbType.String, orderItem.InvoiceNumber);

            // Decimal columns follow the same two-overload pattern: without a value when SalesTax
            // has none, otherwise with it.
            if (!orderItem.SalesTax.HasValue)
                db.AddInParameter(dbCommand, "salesTax", DbType.Decimal);
            else
                db.AddInParameter(dbCommand, "salesTax", DbType.Decimal, orderItem.SalesTax);

            if (!orderItem.ItemCost.HasValue)
                db.AddInParameter(dbCommand, "itemCost", DbType.Decimal);
            else
                db.AddInParameter(dbCommand, "itemCost", DbType.Decimal, orderItem.ItemCost);

            if (!orderItem.ActualCost.HasValue)
                db.AddInParameter(dbCommand, "actualCost", DbType.Decimal);
            else
                db.AddInParameter(dbCommand, "actualCost", DbType.Decimal, orderItem.ActualCost);

            if (!orderItem.ReceivedQty.HasValue)
                db.AddInParameter(dbCommand, "receivedQty", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "receivedQty", DbType.Int32, orderItem.ReceivedQty);

            if (!orderItem.ReceivedOn.HasValue)
                db.AddInParameter(dbCommand, "receivedOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "receivedOn", DbType.DateTime, orderItem.ReceivedOn);

            if (orderItem.ReceivedBy == null)
                db.AddInParameter(dbCommand, "receivedBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "receivedBy", DbType.String, orderItem.ReceivedBy);

            if (!orderItem.OrderQty.HasValue)
                db.AddInParameter(dbCommand, "orderQty", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "orderQty", DbType.Int32, orderItem.OrderQty);

            if (orderItem.Status == null)
                db.AddInParameter(dbCommand, "status", DbType.String);
            else
                db.AddInParameter(dbCommand, "status", DbType.String, orderItem.Status);

            if (orderItem.PartNumber == null)
                db.AddInParameter(dbCommand, "partNumber", DbType.String);
            else
                db.AddInParameter(dbCommand, "partNumber", DbType.String, orderItem.PartNumber);

            if (orderItem.LotNumber == null)
                db.AddInParameter(dbCommand, "lotNumber", DbType.String);
            else
                db.AddInParameter(dbCommand, "lotNumber", DbType.String, orderItem.LotNumber);

            if (orderItem.SerialNumber == null)
                db.AddInParameter(dbCommand, "serialNumber", DbType.String);
            else
                db.AddInParameter(dbCommand, "serialNumber", DbType.String, orderItem.SerialNumber);

            if (!orderItem.ExpirationDate.HasValue)
                db.AddInParameter(dbCommand, "expirationDate", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "expirationDate", DbType.DateTime, orderItem.ExpirationDate);

            if (!orderItem.InventoryID.HasValue)
                db.AddInParameter(dbCommand, "inventoryID", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "inventoryID", DbType.Int32, orderItem.InventoryID);

            // Active is always passed directly, with no HasValue branch.
            db.AddInParameter(dbCommand, "active", DbType.Boolean, orderItem.Active);

            if (!orderItem.Flags.HasValue)
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "flags", DbType.Int32, orderItem.Flags);

            // OrderID is passed with no branch. Because there is no output parameter, nothing is
            // read back after the update.
            db.AddInParameter(dbCommand, "orderID", DbType.Int32, orderItem.OrderID);
            return dbCommand;
        }

        /// <summary>
        /// The switch is case-sensitive. For example, "orderID" returns "OrderID", and anything
        /// unlisted throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "orderItemID":
                    return "OrderItemID";
                case "itemID":
                    return "ItemID";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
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
                default:
                    // This exception replaces the validation exception HandleSqlException would
                    // otherwise have thrown.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

    #endregion Public Methods

    }
}
