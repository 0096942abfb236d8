/*
 * Turns a GetInvoiceCalConfigDetailCriteriaSearchIdentity into a call to the
 * GetInvoiceCalConfigDetailCriteriaSearch procedure, sending all nine properties as input
 * parameters, and maps each camelCase parameter name back to its PascalCase property for error
 * reporting. Every parameter is added on each call, whether or not its value is null, so the
 * procedure always receives the full set.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetInvoiceCalConfigDetailCriteriaSearchSelectionFactory : ISelectionFactory<GetInvoiceCalConfigDetailCriteriaSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, GetInvoiceCalConfigDetailCriteriaSearchIdentity domainObject)
        {
            var dbCommand = db.GetStoredProcCommand("GetInvoiceCalConfigDetailCriteriaSearch");
            // domainObject must not be null, because reading its first property would throw
            // NullReferenceException. Nullable values are handed over as they are, so a null is
            // not skipped.
            db.AddInParameter(dbCommand, "invoiceCalConfigDetailCriteriaID", DbType.Int32, domainObject.InvoiceCalConfigDetailCriteriaID);
            db.AddInParameter(dbCommand, "invoiceCalConfigDetailID", DbType.Int32, domainObject.InvoiceCalConfigDetailID);
            db.AddInParameter(dbCommand, "tableName", DbType.String, domainObject.TableName);
            db.AddInParameter(dbCommand, "fieldName", DbType.String, domainObject.FieldName);
            db.AddInParameter(dbCommand, "whereClause", DbType.String, domainObject.WhereClause);
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
            // CurrentPage and PageSize get no range check here, so 0 or a negative value reaches
            // the procedure as is.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Keys are the camelCase names used above and are matched case-sensitively;
                // renaming a parameter in ConstructSelectCommand without renaming it here makes
                // the mapper throw ArgumentException for that name.
                case "invoiceCalConfigDetailCriteriaID":
                    return "InvoiceCalConfigDetailCriteriaID";
                case "invoiceCalConfigDetailID":
                    return "InvoiceCalConfigDetailID";
                case "tableName":
                    return "TableName";
                case "fieldName":
                    return "FieldName";
                case "whereClause":
                    return "WhereClause";
                case "locationID":
                    return "LocationID";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
    }
}
