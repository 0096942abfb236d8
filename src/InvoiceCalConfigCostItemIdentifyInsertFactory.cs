/*
 * Builds the insert stored procedure call for an InvoiceCalConfigCostItemIdentify, then reads the
 * generated key back into the same instance. Callers build the command with
 * ConstructInsertCommand, execute it, and only then call SetNewID, which reads the output
 * parameter the command has filled. The mapper translates parameter names back to entity property
 * names for the caller's use.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class InvoiceCalConfigCostItemIdentifyInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<InvoiceCalConfigCostItemIdentify>
    {
        /// <summary>
        /// For each nullable property, a null value selects the AddInParameter overload without a
        /// value argument, and a non-null value selects the overload that passes it.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, InvoiceCalConfigCostItemIdentify invoiceCalConfigCostItemIdentify)
        {
            DbCommand command = db.GetStoredProcCommand("InsertInvoiceCalConfigCostItemIdentify");

            // InvoiceCalConfigDetailID and LocationID are passed directly, with no null branch.
            db.AddInParameter(command, "invoiceCalConfigDetailID", DbType.Int32, invoiceCalConfigCostItemIdentify.InvoiceCalConfigDetailID);
            if (invoiceCalConfigCostItemIdentify.TableName == null) db.AddInParameter(command, "tableName", DbType.String); else db.AddInParameter(command, "tableName", DbType.String, invoiceCalConfigCostItemIdentify.TableName);
            if (invoiceCalConfigCostItemIdentify.FieldName == null) db.AddInParameter(command, "fieldName", DbType.String); else db.AddInParameter(command, "fieldName", DbType.String, invoiceCalConfigCostItemIdentify.FieldName);
            if (invoiceCalConfigCostItemIdentify.CreatedBy == null) db.AddInParameter(command, "createdBy", DbType.String); else db.AddInParameter(command, "createdBy", DbType.String, invoiceCalConfigCostItemIdentify.CreatedBy);
            // CreatedOn is compared with null, so it is a nullable date; a null value takes the
            // overload without a value.
            if (invoiceCalConfigCostItemIdentify.CreatedOn == null) db.AddInParameter(command, "createdOn", DbType.DateTime); else db.AddInParameter(command, "createdOn", DbType.DateTime, invoiceCalConfigCostItemIdentify.CreatedOn);
            // The new key comes back through this output parameter, which is why SetNewID reads it
            // after execution.
            db.AddOutParameter(command, "invoiceCalConfigCostItemIdentifyID", DbType.Int32, invoiceCalConfigCostItemIdentify.InvoiceCalConfigCostItemIdentifyID);
            db.AddInParameter(command, "locationID", DbType.Int32, invoiceCalConfigCostItemIdentify.LocationID);
            if (invoiceCalConfigCostItemIdentify.SourceQuery == null) db.AddInParameter(command, "sourceQuery", DbType.String); else db.AddInParameter(command, "sourceQuery", DbType.String, invoiceCalConfigCostItemIdentify.SourceQuery);
            // Flags and LabelText use Pascal-case parameter names, unlike the other camel-case
            // names here; the mapper keys follow the same spelling.
            if (invoiceCalConfigCostItemIdentify.Flags == null) db.AddInParameter(command, "Flags", DbType.Int32); else db.AddInParameter(command, "Flags", DbType.Int32, invoiceCalConfigCostItemIdentify.Flags);
            if (invoiceCalConfigCostItemIdentify.LabelText == null) db.AddInParameter(command, "LabelText", DbType.String); else db.AddInParameter(command, "LabelText", DbType.String, invoiceCalConfigCostItemIdentify.LabelText);

            return command;
        }

        /// <summary>
        /// Has to run after the command executes, because the output parameter has no value before
        /// then.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, InvoiceCalConfigCostItemIdentify invoiceCalConfigCostItemIdentify)
        {
            // The cast to int throws if the parameter value is not a boxed integer, for example
            // when it is DBNull.
            int invoiceCalConfigCostItemIdentifyID = (int)db.GetParameterValue(command, "InvoiceCalConfigCostItemIdentifyID");

            // Writes the key into the instance that was passed in, so the caller's own object
            // holds the new ID after the call.
            invoiceCalConfigCostItemIdentify.InvoiceCalConfigCostItemIdentifyID = invoiceCalConfigCostItemIdentifyID;
        }

        /// <summary>
        /// Case-sensitive: the keys match the parameter names as spelled above, including
        /// Pascal-case "Flags" and "LabelText"; any other name throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
            case "invoiceCalConfigCostItemIdentifyID":
                return "InvoiceCalConfigCostItemIdentifyID";
            case "invoiceCalConfigDetailID":
                return "InvoiceCalConfigDetailID";
            case "tableName":
                return "TableName";
            case "fieldName":
                return "FieldName";
            case "createdBy":
                return "CreatedBy";
            case "createdOn":
                return "CreatedOn";
            case "locationID":
                return "LocationID";
            case "sourceQuery":
                return "SourceQuery";
            case "Flags":
                return "Flags";
            case "LabelText":
                return "LabelText";
            default:
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }

}
