/*
 * Turns a GetTransactionLogSearchIdentity into a call of the GetTransactionLogSearch stored
 * procedure and maps the procedure's parameter names back to identity property names. The
 * repository passes the selection factory to Find to run the query, and on a SqlException it
 * passes the same factory to HandleSqlException. There, for a validation error, the text before
 * the first ':' in the SQL message is looked up here so the error can name the property.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Stateless, so a new instance per call, as the repository creates, shares nothing between
    /// searches.
    /// </summary>
    internal sealed class GetTransactionLogSearchSelectionFactory : ISelectionFactory<GetTransactionLogSearchIdentity>
    {
        public DbCommand ConstructSelectCommand(Database db, GetTransactionLogSearchIdentity domainObject)
        {
            // The procedure name and each parameter name below must match the database procedure
            // exactly; any mismatch only surfaces at execution time.
            DbCommand command = db.GetStoredProcCommand("GetTransactionLogSearch");
            // Every criterion is always added, null or not, so the procedure always receives all
            // 26 parameters; a missing one would fail the call rather than act as "no filter".
            db.AddInParameter(command, "transactionLogID", DbType.Int64, domainObject.TransactionLogID);
            db.AddInParameter(command, "belongTo", DbType.String, domainObject.BelongTo);
            // RecordID is a string on the identity and is sent as DbType.String.
            db.AddInParameter(command, "recordID", DbType.String, domainObject.RecordID);
            db.AddInParameter(command, "description", DbType.String, domainObject.Description);
            db.AddInParameter(command, "type", DbType.String, domainObject.Type);
            db.AddInParameter(command, "statusID", DbType.Int32, domainObject.StatusID);
            db.AddInParameter(command, "errorMessage", DbType.String, domainObject.ErrorMessage);
            // Each DbType mirrors the identity's CLR type: DateTime? to DateTime, short? to Int16,
            // int? to Int32, long? to Int64, so values are not narrowed.
            db.AddInParameter(command, "sentDate", DbType.DateTime, domainObject.SentDate);
            db.AddInParameter(command, "sentCount", DbType.Int16, domainObject.SentCount);
            db.AddInParameter(command, "confirmedDate", DbType.DateTime, domainObject.ConfirmedDate);
            db.AddInParameter(command, "divisionID", DbType.Int16, domainObject.DivisionID);
            db.AddInParameter(command, "messageFormat", DbType.String, domainObject.MessageFormat);
            db.AddInParameter(command, "processedOn", DbType.DateTime, domainObject.ProcessedOn);
            db.AddInParameter(command, "processedBy", DbType.String, domainObject.ProcessedBy);
            db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(command, "sourceSystemID", DbType.Int64, domainObject.SourceSystemID);
            // Paging and sort values are passed through unchanged; any defaulting for a null page
            // or size is left to the procedure.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            db.AddInParameter(command, "createdOnFrom", DbType.DateTime, domainObject.CreatedOnFrom);
            db.AddInParameter(command, "createdOnTo", DbType.DateTime, domainObject.CreatedOnTo);
            db.AddInParameter(command, "sourceSystemName", DbType.String, domainObject.SourceSystemName);
            db.AddInParameter(command, "externalTransactionID", DbType.String, domainObject.ExternalTransactionID);
            db.AddInParameter(command, "content", DbType.String, domainObject.Content);
            db.AddInParameter(command, "processedOnFrom", DbType.DateTime, domainObject.ProcessedOnFrom);
            db.AddInParameter(command, "processedOnTo", DbType.DateTime, domainObject.ProcessedOnTo);

            return command;
        }

        /// <summary>
        /// Used only when translating a database validation error; for example, a message
        /// "statusID:must be positive" splits into "statusID", which maps to "StatusID".
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The switch is case-sensitive, so only the camelCase spellings used in
            // ConstructSelectCommand match; "StatusID" or "statusid" falls to the default.
            switch (dbParameter)
            {
                case "transactionLogID":
                    return "TransactionLogID";
                case "belongTo":
                    return "BelongTo";
                case "recordID":
                    return "RecordID";
                case "description":
                    return "Description";
                case "type":
                    return "Type";
                case "statusID":
                    return "StatusID";
                case "errorMessage":
                    return "ErrorMessage";
                case "sentDate":
                    return "SentDate";
                case "sentCount":
                    return "SentCount";
                case "confirmedDate":
                    return "ConfirmedDate";
                case "divisionID":
                    return "DivisionID";
                case "messageFormat":
                    return "MessageFormat";
                case "processedOn":
                    return "ProcessedOn";
                case "processedBy":
                    return "ProcessedBy";
                case "flags":
                    return "Flags";
                case "sourceSystemID":
                    return "SourceSystemID";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                case "createdOnFrom":
                    return "CreatedOnFrom";
                case "createdOnTo":
                    return "CreatedOnTo";
                case "sourceSystemName":
                    return "SourceSystemName";
                case "externalTransactionID":
                    return "ExternalTransactionID";
                case "content":
                    return "Content";
                case "processedOnFrom":
                    return "ProcessedOnFrom";
                case "processedOnTo":
                    return "ProcessedOnTo";
                // An unknown name throws ArgumentException with the unmatched name as ParamName;
                // inside HandleSqlException this replaces the repository validation exception that
                // would otherwise have been thrown.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                                                              Generic.GenericResources.InvalidParameterName,
                                                              new object[] { }),
                                                dbParameter);
            }
        }
    }
}
