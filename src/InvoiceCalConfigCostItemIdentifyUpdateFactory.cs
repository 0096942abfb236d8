/*
 * Builds the UpdateInvoiceCalConfigCostItemIdentify command from an entity and maps its parameter
 * names back to entity properties. The id, detail id and location id are always sent with their
 * values. Each of the seven other fields is checked first: a null string or an empty nullable is
 * added through the overload that takes no value, and otherwise the value is added. The
 * repository's Save passes this factory both to the base Save and, on a SqlException, to its error
 * handler as the name mapper.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class InvoiceCalConfigCostItemIdentifyUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<InvoiceCalConfigCostItemIdentify>
    {
        public DbCommand ConstructUpdateCommand(Database db, InvoiceCalConfigCostItemIdentify invoiceCalConfigCostItemIdentify)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateInvoiceCalConfigCostItemIdentify");

            db.AddInParameter(dbCommand, "invoiceCalConfigCostItemIdentifyID", DbType.Int32, invoiceCalConfigCostItemIdentify.InvoiceCalConfigCostItemIdentifyID);
            db.AddInParameter(dbCommand, "invoiceCalConfigDetailID", DbType.Int32, invoiceCalConfigCostItemIdentify.InvoiceCalConfigDetailID);
            // A null string is added without a value instead of passing null; an empty string is
            // not null and is sent as a value.
            if (invoiceCalConfigCostItemIdentify.TableName == null)
            {
                db.AddInParameter(dbCommand, "tableName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "tableName", DbType.String,invoiceCalConfigCostItemIdentify.TableName);
            }
            if (invoiceCalConfigCostItemIdentify.FieldName == null)
            {
                db.AddInParameter(dbCommand, "fieldName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "fieldName", DbType.String,invoiceCalConfigCostItemIdentify.FieldName);
            }
            if (invoiceCalConfigCostItemIdentify.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String,invoiceCalConfigCostItemIdentify.CreatedBy);
            }
            // CreatedOn and Flags are nullable, so HasValue decides which overload is used; when a
            // value is present, the nullable itself is passed as the value.
            if (!invoiceCalConfigCostItemIdentify.CreatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime,invoiceCalConfigCostItemIdentify.CreatedOn);
            }
            // LocationID is passed directly with no null check, like the two ids above.
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, invoiceCalConfigCostItemIdentify.LocationID);
            if (invoiceCalConfigCostItemIdentify.SourceQuery == null)
            {
                db.AddInParameter(dbCommand, "sourceQuery", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "sourceQuery", DbType.String,invoiceCalConfigCostItemIdentify.SourceQuery);
            }
            // Flags and LabelText use PascalCase parameter names, unlike the camelCase names of
            // the others, and the mapper below has to use the same spelling.
            if (!invoiceCalConfigCostItemIdentify.Flags.HasValue)
            {
                db.AddInParameter(dbCommand, "Flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "Flags", DbType.Int32,invoiceCalConfigCostItemIdentify.Flags);
            }
            if (invoiceCalConfigCostItemIdentify.LabelText == null)
            {
                db.AddInParameter(dbCommand, "LabelText", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "LabelText", DbType.String,invoiceCalConfigCostItemIdentify.LabelText);
            }
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Keys must equal the names used in ConstructUpdateCommand and are compared
                // case-sensitively: an error naming "createdOn" maps to "CreatedOn", while
                // "CreatedOn" throws ArgumentException.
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
                // Any name the command does not send reaches this branch, and the parameter name
                // becomes the exception's ParamName.
                default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
    }
}
