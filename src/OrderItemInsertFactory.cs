/*
 * Builds the "InsertOrderItem" call from an OrderItem and copies the key the database generates
 * back onto that entity. ConstructInsertCommand adds an input parameter for each column and one
 * Int32 output parameter for the new key. SetNewID reads that output, so it is only meaningful
 * after the command built by ConstructInsertCommand has been executed. The repository's Add uses
 * this factory, and HandleSqlException uses the same object to map names in validation errors.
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
    /// Stateless and sealed. The repository holds it by its concrete type, so one variable serves
    /// both as the insert factory and as the error-name mapper.
    /// </summary>
    internal sealed class OrderItemInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<OrderItem>
    {

    #region Public Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="OrderItemInsertFactory"/> class.
        /// </summary>
        public OrderItemInsertFactory() { }

        /// <summary>
        /// For each optional property, the method chooses between two AddInParameter overloads.
        /// When the property has no value, it uses the overload without a value argument. Otherwise
        /// it uses the overload that passes the value. ItemID, Active and OrderID have no such
        /// branch and are always passed directly.
        /// </summary>
        public System.Data.Common.DbCommand ConstructInsertCommand(Database db, OrderItem orderItem)
        {
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("InsertOrderItem");

            // The first parameter is itemID. The key is not an input here, because the database
            // supplies it.
            db.AddInParameter(dbCommand, "itemID", DbType.Int32, orderItem.ItemID);
            // Nullable value types are tested with HasValue. For example, a null CreatedOn adds
            // "createdOn" with no value, and a set CreatedOn adds it with the date.
            if (!orderItem.CreatedOn.HasValue)
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, orderItem.CreatedOn);

            // Strings are reference types, so they are tested against null instead of HasValue.
            // Any non-null string, whatever its content, is passed as the value.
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

            // Active is passed directly with no value check, in contrast to the optional
            // properties above.
            db.AddInParameter(dbCommand, "active", DbType.Boolean, orderItem.Active);

            if (!orderItem.Flags.HasValue)
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "flags", DbType.Int32, orderItem.Flags);

            // OrderID links the item to its order and, like ItemID, is always passed.
            db.AddInParameter(dbCommand, "orderID", DbType.Int32, orderItem.OrderID);
            // The output parameter has size 4, the byte width of an Int32. After execution, it
            // holds the key that SetNewID reads.
            db.AddOutParameter(dbCommand, "orderItemID", DbType.Int32, 4);
            return dbCommand;
        }

        /// <summary>
        /// The unboxing cast succeeds only if the parameter value is a boxed Int32. A DBNull or
        /// other value type throws InvalidCastException.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, OrderItem orderItem)
        {           
            int idFromDb = (int)db.GetParameterValue(command, "OrderItemID");
            // Writes the key onto the same instance that was inserted, so the caller's object
            // carries its new ID without a second lookup.
            orderItem.OrderItemID = idFromDb;
        }

        /// <summary>
        /// Unlike ConstructInsertCommand's inputs, this list also covers "orderItemID", so an error
        /// naming the output parameter still maps to a property.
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
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

    #endregion Public Methods

    }
}
