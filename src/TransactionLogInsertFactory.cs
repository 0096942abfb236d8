/*
 * Turns a TransactionLog into a call of the InsertTransactionLog stored procedure, then copies the
 * key the procedure returns back onto the same object. TransactionLogRepository.Add passes this
 * factory to the base Add, which builds the command with ConstructInsertCommand, runs it and then
 * calls SetNewID, so SetNewID relies on the output parameter set up in ConstructInsertCommand.
 * MapDbParameterToBusinessEntityProperty serves HandleSqlException when the procedure raises a
 * validation error naming a parameter.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds no state; everything a call needs comes from its arguments.
    /// </summary>
    internal sealed class TransactionLogInsertFactory : IInsertFactory<TransactionLog>
    {
        public DbCommand ConstructInsertCommand(Database db, TransactionLog transactionLog)
        {
            // Parameters are added in a fixed order, each with a camelCase name that must match
            // the procedure.
            DbCommand command = db.GetStoredProcCommand("InsertTransactionLog");


            // For a null property the overload without a value is used, so the parameter is still
            // declared and the procedure always gets the full set; only the non-null branch
            // supplies a value.
            if (transactionLog.BelongTo == null)
                db.AddInParameter(command, "belongTo", DbType.String);
            else
                db.AddInParameter(command, "belongTo", DbType.String, transactionLog.BelongTo);

            if (transactionLog.RecordID == null)
                db.AddInParameter(command, "recordID", DbType.String);
            else
                db.AddInParameter(command, "recordID", DbType.String, transactionLog.RecordID);

            if (transactionLog.SourceSystemName == null)
                db.AddInParameter(command, "sourceSystemName", DbType.String);
            else
                db.AddInParameter(command, "sourceSystemName", DbType.String, transactionLog.SourceSystemName);

            if (transactionLog.ExternalTransactionID == null)
                db.AddInParameter(command, "externalTransactionID", DbType.String);
            else
                db.AddInParameter(command, "externalTransactionID", DbType.String, transactionLog.ExternalTransactionID);

            if (transactionLog.Description == null)
                db.AddInParameter(command, "description", DbType.String);
            else
                db.AddInParameter(command, "description", DbType.String, transactionLog.Description);

            if (transactionLog.Type == null)
                db.AddInParameter(command, "type", DbType.String);
            else
                db.AddInParameter(command, "type", DbType.String, transactionLog.Type);

            // Value-type properties use the same pattern: a null int?, short?, long? or DateTime?
            // goes through the valueless overload, and a present value is passed with its matching
            // DbType.
            if (transactionLog.StatusID == null)
                db.AddInParameter(command, "statusID", DbType.Int32);
            else
                db.AddInParameter(command, "statusID", DbType.Int32, transactionLog.StatusID);

            if (transactionLog.ErrorMessage == null)
                db.AddInParameter(command, "errorMessage", DbType.String);
            else
                db.AddInParameter(command, "errorMessage", DbType.String, transactionLog.ErrorMessage);

            if (transactionLog.SentDate == null)
                db.AddInParameter(command, "sentDate", DbType.DateTime);
            else
                db.AddInParameter(command, "sentDate", DbType.DateTime, transactionLog.SentDate);

            if (transactionLog.SentCount == null)
                db.AddInParameter(command, "sentCount", DbType.Int16);
            else
                db.AddInParameter(command, "sentCount", DbType.Int16, transactionLog.SentCount);

            if (transactionLog.ConfirmedDate == null)
                db.AddInParameter(command, "confirmedDate", DbType.DateTime);
            else
                db.AddInParameter(command, "confirmedDate", DbType.DateTime, transactionLog.ConfirmedDate);

            if (transactionLog.DivisionID == null)
                db.AddInParameter(command, "divisionID", DbType.Int16);
            else
                db.AddInParameter(command, "divisionID", DbType.Int16, transactionLog.DivisionID);

            if (transactionLog.MessageFormat == null)
                db.AddInParameter(command, "messageFormat", DbType.String);
            else
                db.AddInParameter(command, "messageFormat", DbType.String, transactionLog.MessageFormat);

            // Message is sent on insert although the search criteria do not include it.
            if (transactionLog.Message == null)
                db.AddInParameter(command, "message", DbType.String);
            else
                db.AddInParameter(command, "message", DbType.String, transactionLog.Message);

            if (transactionLog.ProcessedOn == null)
                db.AddInParameter(command, "processedOn", DbType.DateTime);
            else
                db.AddInParameter(command, "processedOn", DbType.DateTime, transactionLog.ProcessedOn);

            if (transactionLog.ProcessedBy == null)
                db.AddInParameter(command, "processedBy", DbType.String);
            else
                db.AddInParameter(command, "processedBy", DbType.String, transactionLog.ProcessedBy);

            if (transactionLog.Flags == null)
                db.AddInParameter(command, "flags", DbType.Int32);
            else
                db.AddInParameter(command, "flags", DbType.Int32, transactionLog.Flags);

            // Audit fields are taken from the object as given; any value this method sends for
            // CreatedOn, CreatedBy, LastUpdatedOn or LastUpdatedBy comes from the caller, since
            // nothing here fills them in.
            if (transactionLog.CreatedOn == null)
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(command, "createdOn", DbType.DateTime, transactionLog.CreatedOn);

            if (transactionLog.CreatedBy == null)
                db.AddInParameter(command, "createdBy", DbType.String);
            else
                db.AddInParameter(command, "createdBy", DbType.String, transactionLog.CreatedBy);

            if (transactionLog.LastUpdatedOn == null)
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, transactionLog.LastUpdatedOn);

            if (transactionLog.LastUpdatedBy == null)
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, transactionLog.LastUpdatedBy);

            if (transactionLog.SourceSystemID == null)
                db.AddInParameter(command, "sourceSystemID", DbType.Int64);
            else
                db.AddInParameter(command, "sourceSystemID", DbType.Int64, transactionLog.SourceSystemID);

            // The new key comes back through an output parameter; its size, 8, is the byte width
            // of the Int64 type it holds.
            db.AddOutParameter(command, "transactionLogID", DbType.Int64, 8);

            return command;
        }

        /// <summary>
        /// Must run after the command has executed, because the output parameter only holds the new
        /// key once the procedure has returned.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, TransactionLog transactionLog)
        {
            // The unboxing cast needs the parameter value to be a boxed long; any other value
            // throws InvalidCastException, so the procedure must set the output for every
            // successful insert.
            long parameterValue = (long)db.GetParameterValue(command, "TransactionLogID");

            // set the identity
            transactionLog.TransactionLogID = parameterValue;
        }

        /// <summary>
        /// Covers every insert parameter, plus the output transactionLogID, so a validation error
        /// raised on any of them can name the property; for example "divisionID:..." maps to
        /// "DivisionID".
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Matching is case-sensitive: the output parameter is declared as
                // "transactionLogID", and only that spelling maps here.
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
                case "message":
                    return "Message";
                case "processedOn":
                    return "ProcessedOn";
                case "processedBy":
                    return "ProcessedBy";
                case "flags":
                    return "Flags";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "sourceSystemID":
                    return "SourceSystemID";
                case "sourceSystemName":
                    return "SourceSystemName";
                case "externalTransactionID":
                    return "ExternalTransactionID";
                // A name not listed throws ArgumentException carrying the unmatched name, which
                // takes the place of the validation exception HandleSqlException would otherwise
                // raise.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                                                              Generic.GenericResources.InvalidParameterName,
                                                              new object[] { }),
                                                dbParameter);
            }
        }
    }
}
