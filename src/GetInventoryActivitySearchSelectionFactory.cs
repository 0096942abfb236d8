/*
 * Turns a GetInventoryActivitySearchIdentity into a command for the GetInventoryActivitySearch
 * stored procedure, with one input parameter per identity property. It also translates those
 * parameter names back to property names when the database reports a validation error. The two
 * members must stay in step. Every name added in ConstructSelectCommand needs a case in
 * MapDbParameterToBusinessEntityProperty, or a validation error on that parameter turns into an
 * ArgumentException.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs a DbCommand object to retrieve the InventoryActivities matching the search parameters from the database 
    /// </summary>
    internal sealed class GetInventoryActivitySearchSelectionFactory : ISelectionFactory<GetInventoryActivitySearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members
        /// <summary>
        /// All seventeen parameters are added on every call, null or not. Unlike the insert
        /// factory, nullable values are passed directly instead of through the overload that takes
        /// no value. A null domainObject throws NullReferenceException at the first property read.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetInventoryActivitySearchIdentity domainObject)
        {
            // Application Block local variable.
            DbCommand command;
            command = db.GetStoredProcCommand("GetInventoryActivitySearch");

            // Names use lower camel case, unlike the "InventoryActivityID" spelling of the
            // single-record factories; the mapper below must use this same spelling.
            db.AddInParameter(command, "inventoryID", DbType.Int32, domainObject.InventoryID);
            db.AddInParameter(command, "transactionON", DbType.DateTime, domainObject.TransactionON);
            db.AddInParameter(command, "transactionBy", DbType.String, domainObject.TransactionBy);
            db.AddInParameter(command, "type", DbType.String, domainObject.Type);
            db.AddInParameter(command, "quantity", DbType.Decimal, domainObject.Quantity);
            db.AddInParameter(command, "cost", DbType.Decimal, domainObject.Cost);
            db.AddInParameter(command, "comment", DbType.String, domainObject.Comment);
            db.AddInParameter(command, "pONumber", DbType.String, domainObject.PONumber);
            db.AddInParameter(command, "receivedOn", DbType.DateTime, domainObject.ReceivedOn);
            db.AddInParameter(command, "receivedBy", DbType.String, domainObject.ReceivedBy);
            db.AddInParameter(command, "invoiceNumber", DbType.String, domainObject.InvoiceNumber);
            db.AddInParameter(command, "orderID", DbType.Int32, domainObject.OrderID);
            db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
            // Paging values are sent as given. For example, currentPage 2 with pageSize 25 arrives
            // as the integers 2 and 25, and no page arithmetic happens on this side.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            return command;
        }
        #endregion
        #region IDbToBusinessEntityName Members
        /// <summary>
        /// The repository's error handler calls this with the text before the first colon of a
        /// database validation message. For example, "cost" becomes "Cost", so the resulting
        /// exception names the entity property the caller set.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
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
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    // The ArgumentException carries the unknown name as its parameter name. When
                    // raised from the error handler, it replaces the original SqlException.
                    throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
