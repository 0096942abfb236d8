/*
 * Builds the InsertInventoryActivity stored-procedure command from an InventoryActivity, reads the
 * new ID back from an output parameter, and maps parameter names to property names for validation
 * errors. The required order is ConstructInsertCommand, then execution of that command, then
 * SetNewID on the same command object, because the ID exists only in that command's output
 * parameter. Most fields are added either with their value or, when null, through the overload
 * that takes no value, so the command always carries the full parameter list. InventoryID and
 * Active are passed straight through without that null branch.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs a DbCommand object that can be used to insert a new InventoryActivity into the database. 
    /// </summary>
    internal sealed class InventoryActivityInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<InventoryActivity>
    {
        #region IInsertFactory Members
        /// <summary>
        /// A null inventoryActivity throws NullReferenceException at the first property read.
        /// InventoryActivityID is not sent as an input; it appears only as the output parameter
        /// added at the end.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, InventoryActivity inventoryActivity)
        {
            DbCommand command;
            command = db.GetStoredProcCommand("InsertInventoryActivity");

            db.AddInParameter(command, "inventoryID", DbType.Int32, inventoryActivity.InventoryID);
            // For a null nullable value, the overload without a value still adds a typed parameter
            // under the same name. A set value is passed as the nullable itself.
            if (!inventoryActivity.TransactionON.HasValue)
            {
                 db.AddInParameter(command, "transactionON", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "transactionON", DbType.DateTime, inventoryActivity.TransactionON);
            }

            // Strings branch on null only, so an empty string is sent as a value and not treated
            // as missing.
            if (inventoryActivity.TransactionBy == null)
            {
                 db.AddInParameter(command, "transactionBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "transactionBy", DbType.String, inventoryActivity.TransactionBy);
            }

            if (inventoryActivity.Type == null)
            {
                 db.AddInParameter(command, "type", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "type", DbType.String, inventoryActivity.Type);
            }

            if (!inventoryActivity.Quantity.HasValue)
            {
                 db.AddInParameter(command, "quantity", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(command, "quantity", DbType.Decimal, inventoryActivity.Quantity);
            }

            if (!inventoryActivity.Cost.HasValue)
            {
                 db.AddInParameter(command, "cost", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(command, "cost", DbType.Decimal, inventoryActivity.Cost);
            }

            if (inventoryActivity.Comment == null)
            {
                 db.AddInParameter(command, "comment", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "comment", DbType.String, inventoryActivity.Comment);
            }

            if (inventoryActivity.PONumber == null)
            {
                 db.AddInParameter(command, "pONumber", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "pONumber", DbType.String, inventoryActivity.PONumber);
            }

            if (!inventoryActivity.ReceivedOn.HasValue)
            {
                 db.AddInParameter(command, "receivedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "receivedOn", DbType.DateTime, inventoryActivity.ReceivedOn);
            }

            if (inventoryActivity.ReceivedBy == null)
            {
                 db.AddInParameter(command, "receivedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "receivedBy", DbType.String, inventoryActivity.ReceivedBy);
            }

            if (inventoryActivity.InvoiceNumber == null)
            {
                 db.AddInParameter(command, "invoiceNumber", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "invoiceNumber", DbType.String, inventoryActivity.InvoiceNumber);
            }

            if (!inventoryActivity.OrderID.HasValue)
            {
                 db.AddInParameter(command, "orderID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "orderID", DbType.Int32, inventoryActivity.OrderID);
            }

            // CreatedOn and the other audit fields are sent as the entity holds them; this factory
            // fills in no timestamps or user names itself.
            if (!inventoryActivity.CreatedOn.HasValue)
            {
                 db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, inventoryActivity.CreatedOn);
            }

            if (inventoryActivity.CreatedBy == null)
            {
                 db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, inventoryActivity.CreatedBy);
            }

            if (!inventoryActivity.LastUpdatedOn.HasValue)
            {
                 db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, inventoryActivity.LastUpdatedOn);
            }

            if (inventoryActivity.LastUpdatedBy == null)
            {
                 db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, inventoryActivity.LastUpdatedBy);
            }

            // Active has no null branch, unlike the fields around it, so its value goes through
            // exactly as the entity holds it.
            db.AddInParameter(command, "active", DbType.Boolean, inventoryActivity.Active);

            if (!inventoryActivity.Flags.HasValue)
            {
                 db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, inventoryActivity.Flags);
            }

            // Size 4 is the byte width of an Int32. SetNewID reads the generated ID from this
            // parameter after the command has run.
            db.AddOutParameter(command, "inventoryActivityID", DbType.Int32, 4);
   
            return command;
        }

        /// <summary>
        /// Needs the same DbCommand that ConstructInsertCommand returned, after execution, so that
        /// the output parameter has been filled. The unboxing cast to Int32 throws if the parameter
        /// holds DBNull.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, InventoryActivity inventoryActivity)
        {
            Int32 id = (Int32)db.GetParameterValue(command, "InventoryActivityID");
            // Writes the ID into the caller's own object, so the instance passed to the
            // repository's Add carries its database key once the insert is done.
            inventoryActivity.InventoryActivityID = id;
        }
        #endregion
        #region IDbToBusinessEntityName Members
        /// <summary>
        /// Also covers the output parameter, so a validation error naming inventoryActivityID maps
        /// to InventoryActivityID. The other cases mirror the input names added above.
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
                    throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
