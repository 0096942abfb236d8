/*
 * Turns a search identity into the search stored procedure call, adding its eight properties as
 * input parameters in camel-case names. The mapper turns those names back into the identity's
 * property names, so the parameter names and the switch cases must stay in step.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetInvoiceCalConfigCostItemIdentifySearchSelectionFactory : ISelectionFactory<GetInvoiceCalConfigCostItemIdentifySearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// A null domainObject makes the first property access throw NullReferenceException before
        /// any parameter is added.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetInvoiceCalConfigCostItemIdentifySearchIdentity domainObject)
        {
				DbCommand command = db.GetStoredProcCommand("GetInvoiceCalConfigCostItemIdentifySearch");
				
				// Parameter names here start in lower case, unlike the by-ID factories, so the
				// mapper below uses the same lower-case keys.
				db.AddInParameter(command, "invoiceCalConfigCostItemIdentifyID", DbType.Int32, domainObject.InvoiceCalConfigCostItemIdentifyID);
				db.AddInParameter(command, "invoiceCalConfigDetailID", DbType.Int32, domainObject.InvoiceCalConfigDetailID);
				db.AddInParameter(command, "tableName", DbType.String, domainObject.TableName);
				db.AddInParameter(command, "fieldName", DbType.String, domainObject.FieldName);
				db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
				db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
				db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
				// SortBy is sent as a string parameter value rather than built into the command
				// text.
				db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);

            return command;
        }

        /// <summary>
        /// Case-sensitive: for example "tableName" maps to "TableName", but "TableName" falls to
        /// the default case and throws ArgumentException.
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
            case "locationID":
                return "LocationID";
            case "currentPage":
                return "CurrentPage";
            case "pageSize":
                return "PageSize";
            case "sortBy":
                return "SortBy";
            default:
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }

}
