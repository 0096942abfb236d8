/*
 * Builds the UpdateInventoryActivity stored-procedure command from an InventoryActivity entity.
 * ConstructUpdateCommand adds one input parameter per field, using the AddInParameter overload
 * without a value for null fields and the overload with a value otherwise.
 * MapDbParameterToBusinessEntityProperty translates those parameter names back to entity property
 * names. The two methods share only the parameter names, which must agree letter for letter.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
 internal class InventoryActivityUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<InventoryActivity>
    {
        public InventoryActivityUpdateFactory()
        {
            
        }

        /// <summary>
        /// Parameters are added in a fixed order: the two IDs first, then the remaining fields,
        /// with active near the end and flags last. Nineteen parameters are added in all, one per
        /// case in the mapper.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, InventoryActivity inventoryActivity)
        {
            DbCommand dbC = db.GetStoredProcCommand("UpdateInventoryActivity");     
            // InventoryActivityID and InventoryID are added without any null test, unlike most
            // fields below, so their values are always sent as given.
            db.AddInParameter(dbC, "inventoryActivityID",DbType.Int32, inventoryActivity.InventoryActivityID);
            db.AddInParameter(dbC, "inventoryID",DbType.Int32, inventoryActivity.InventoryID);
			// Nullable value fields are tested with HasValue. When a field is empty, the parameter
			// is added with only a name and a DbType; otherwise the value is supplied. For
			// example, a Cost of 12.50 gives cost = 12.50, while a null Cost adds cost with no
			// value.
			if (inventoryActivity.TransactionON.HasValue == false)
				db.AddInParameter(dbC, "transactionON", DbType.DateTime);
			else
				db.AddInParameter(dbC, "transactionON",DbType.DateTime, inventoryActivity.TransactionON);
			// String fields use a null test instead of HasValue. An empty string is not null, so
			// it is sent as a value.
			if (inventoryActivity.TransactionBy == null) 
                db.AddInParameter(dbC, "transactionBy",DbType.String);
			else
                db.AddInParameter(dbC, "transactionBy",DbType.String, inventoryActivity.TransactionBy);
			if (inventoryActivity.Type == null) 
                db.AddInParameter(dbC, "type",DbType.String);
			else
                db.AddInParameter(dbC, "type",DbType.String, inventoryActivity.Type);
			if (inventoryActivity.Quantity.HasValue == false)
				db.AddInParameter(dbC, "quantity", DbType.Decimal);
			else
				db.AddInParameter(dbC, "quantity",DbType.Decimal, inventoryActivity.Quantity);
			if (inventoryActivity.Cost.HasValue == false)
				db.AddInParameter(dbC, "cost", DbType.Decimal);
			else
				db.AddInParameter(dbC, "cost",DbType.Decimal, inventoryActivity.Cost);
			if (inventoryActivity.Comment == null) 
                db.AddInParameter(dbC, "comment",DbType.String);
			else
                db.AddInParameter(dbC, "comment",DbType.String, inventoryActivity.Comment);
			if (inventoryActivity.PONumber == null) 
                db.AddInParameter(dbC, "pONumber",DbType.String);
			else
                db.AddInParameter(dbC, "pONumber",DbType.String, inventoryActivity.PONumber);
			if (inventoryActivity.ReceivedOn.HasValue == false)
				db.AddInParameter(dbC, "receivedOn", DbType.DateTime);
			else
				db.AddInParameter(dbC, "receivedOn",DbType.DateTime, inventoryActivity.ReceivedOn);
			if (inventoryActivity.ReceivedBy == null) 
                db.AddInParameter(dbC, "receivedBy",DbType.String);
			else
                db.AddInParameter(dbC, "receivedBy",DbType.String, inventoryActivity.ReceivedBy);
			if (inventoryActivity.InvoiceNumber == null) 
                db.AddInParameter(dbC, "invoiceNumber",DbType.String);
			else
                db.AddInParameter(dbC, "invoiceNumber",DbType.String, inventoryActivity.InvoiceNumber);
			if (inventoryActivity.OrderID.HasValue == false)
				db.AddInParameter(dbC, "orderID", DbType.Int32);
			else
				db.AddInParameter(dbC, "orderID",DbType.Int32, inventoryActivity.OrderID);
			if (inventoryActivity.CreatedOn.HasValue == false)
				db.AddInParameter(dbC, "createdOn", DbType.DateTime);
			else
				db.AddInParameter(dbC, "createdOn",DbType.DateTime, inventoryActivity.CreatedOn);
			if (inventoryActivity.CreatedBy == null) 
                db.AddInParameter(dbC, "createdBy",DbType.String);
			else
                db.AddInParameter(dbC, "createdBy",DbType.String, inventoryActivity.CreatedBy);
			if (inventoryActivity.LastUpdatedOn.HasValue == false)
				db.AddInParameter(dbC, "lastUpdatedOn", DbType.DateTime);
			else
				db.AddInParameter(dbC, "lastUpdatedOn",DbType.DateTime, inventoryActivity.LastUpdatedOn);
			if (inventoryActivity.LastUpdatedBy == null) 
                db.AddInParameter(dbC, "lastUpdatedBy",DbType.String);
			else
                db.AddInParameter(dbC, "lastUpdatedBy",DbType.String, inventoryActivity.LastUpdatedBy);
            // Active is passed directly, like the IDs, as DbType.Boolean.
            db.AddInParameter(dbC, "active",DbType.Boolean, inventoryActivity.Active);
			if (inventoryActivity.Flags.HasValue == false)
				db.AddInParameter(dbC, "flags", DbType.Int32);
			else
				db.AddInParameter(dbC, "flags",DbType.Int32, inventoryActivity.Flags);

            return dbC;
        }

        /// <summary>
        /// Names are matched exactly, so the unusual casing must be kept: "transactionON" maps to
        /// TransactionON and "pONumber" maps to PONumber. A name such as "transactionOn" or
        /// "poNumber" would throw ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "inventoryActivityID":
                    return "InventoryActivityID";
                case "inventoryID":
                    return "InventoryID";
                case "transactionON":
                    return "TransactionON";
                case "transactionBy":
                    return "TransactionBy";
                case "type":
                    return "Type";
                case "quantity":
                    return "Quantity";
                case "cost":
                    return "Cost";
                case "comment":
                    return "Comment";
                case "pONumber":
                    return "PONumber";
                case "receivedOn":
                    return "ReceivedOn";
                case "receivedBy":
                    return "ReceivedBy";
                case "invoiceNumber":
                    return "InvoiceNumber";
                case "orderID":
                    return "OrderID";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }


    }
}
